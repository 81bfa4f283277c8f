/*
 * Drives two order screens the way a user would, then checks what reaches the server. The first
 * test counts the resident's orders and opens the order-set selector. A WinForms timer then
 * reaches into the modal review dialog once it is visible: it fills the instructions on the first
 * panel, steps to the next panel and returns. Afterwards exactly two orders must have been added,
 * each with its type. The second test fills the order view for a medication, picks a default full
 * order, saves, and reads the order's XML information back.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Velreto.Client.EMR;
using Velreto.Client.EMROrders;
using Xunit;

namespace Velreto.Client.Tests
{
	/// <summary>
	/// Orders (EMROrders) against the server stand-in: an order set applied to a resident through its
	/// review (each order added as reviewed), the drug database's order view (a medication and one
	/// of its full orders become the order's OrderInfo).
	/// </summary>
	public partial class EMROrdersTests
	{
		/// <summary>The one order panel the review shows.</summary>
		private static pnlOrderEntry ReviewPanel(Form review)
		{
			// Only the review's top-level controls are searched. A panel nested inside another
			// container is not found, and the method throws.
			foreach (Control c in review.Controls)
				if (c is pnlOrderEntry) return (pnlOrderEntry)c;
			throw new InvalidOperationException("no order panel");
		}

		[Fact]
		public void OrderSetReviewedOrderIsAddedToTheResidentAsReviewed()
		{
			ClientContext cc = new ClientContext();
			// The cached client context is what both order forms read when they are built, so it
			// is set before either form is created.
			cc.Set(3, 0);
			Cache.SetCacheObject("ClientContext", cc);
			string key = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey();
			// The row count before the review is the baseline; the test later expects exactly two
			// more rows, one for each order in the set.
			int before = new Velreto.Server.EMROrder().EMROrderManagementSelect(3, 1, 1, 1, 1, key).Tables["EMROrder"].Rows.Count;
			using (Velreto.Client.Orders.frmOrderSetSelect frm = new Velreto.Client.Orders.frmOrderSetSelect())
			{
				frm.Initialize(new EMRChartData(cc));
				Field<ListBox>(frm, "lstSets").SelectedValue = 2;
				string[] shown = new string[2];
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
				timer.Interval = 200;
				// The review dialog is modal, so btnReview_Click blocks until it closes. The
				// timer's ticks run inside that dialog's message loop, which is the only point
				// where the test can act on it.
				timer.Tick += delegate
				{
					foreach (Form f in Application.OpenForms)
						if (f is frmOrderSetReview && f.Visible)
						{
							// Stopping first keeps a later tick from acting on the dialog a second
							// time while it is closing.
							timer.Stop();
							pnlOrderEntry first = ReviewPanel(f);
							shown[0] = first.GetType().Name;
							Field<TextBox>(first, "txtInstructions").Text = "Not over 2 g a day";
							// Next is enabled before its handler is called, so the step runs
							// whatever the button's state was.
							Field<Control>(f, "btnNext").Enabled = true;
							Call(f, "btnNext_Click", f, EventArgs.Empty);
							shown[1] = ReviewPanel(f).GetType().Name;
							Call(f, "btnReturn_Click", f, EventArgs.Empty);
							return;
						}
				};
				timer.Start();
				Call(frm, "btnReview_Click", frm, EventArgs.Empty);
				// The timer is disposed only after the modal review has returned.
				timer.Dispose();
				Assert.Equal(DialogResult.OK, frm.DialogResult);
				Assert.Equal(new[] { "pnlOrderMedication", "pnlOrderTreatment" }, shown);
			}
			DataTable orders = new Velreto.Server.EMROrder().EMROrderManagementSelect(3, 1, 1, 1, 1, key).Tables["EMROrder"];
			Assert.Equal(before + 2, orders.Rows.Count);
			// Assert.Single also fails on a duplicate, so the set must have added the medication
			// exactly once.
			DataRow med = Assert.Single(orders.Select("Description LIKE 'Acetaminophen*'"));
			Assert.Equal("Not over 2 g a day", med["Instructions"]);
			Assert.Equal(1, Convert.ToInt32(med["OrderType"]));
			Assert.Single(orders.Select("Description = 'Pain assessment every shift' AND OrderType = 4"));
		}

		[Fact]
		public void FullOrderChosenInTheOrderViewBecomesTheOrdersDrugInformation()
		{
			ClientContext cc = new ClientContext();
			cc.Set(3, 0);
			Cache.SetCacheObject("ClientContext", cc);
			using (frmOrderView view = new frmOrderView())
			{
				view.Initialize("acetaminophen", true, false, DateTime.Today, new EMRChartData(cc));
				view.Show();
				Field<CheckBox>(view, "chkPRN").Checked = true;
				// The 102 passed here is the value the test later expects back as FULL_ORDER_ID in
				// the order's XML.
				view.SetupMedDefault(11, 102);
				Call(view, "btnSave_Click", view, EventArgs.Empty);
				Assert.Equal(DialogResult.OK, view.DialogResult);
				Assert.Equal("acetaminophen 325 mg tablet: 1 tablet by mouth every 4 hours as needed for pain", view.OrderDescription);
				Assert.Equal(1, view.PRN_ID);
				System.Xml.XmlDocument info = new System.Xml.XmlDocument();
				info.LoadXml(view.OrderInfo);
				Assert.Equal("102", info.SelectSingleNode("/OrderInfo/FULL_ORDER_ID").InnerText);
				Assert.Equal("every 4 hours", info.SelectSingleNode("/OrderInfo/FREQ_INT").InnerText);
				Assert.Equal(325m, decimal.Parse(info.SelectSingleNode("/OrderInfo/DOSE_AMOUNT").InnerText, System.Globalization.CultureInfo.InvariantCulture));
			}
		}
	}
}
