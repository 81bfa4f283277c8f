/*
 * Shows a medication administration record tab: a bold title over a read-only grid. A subclass
 * supplies the title and the order types to show. Initialize fetches the episode's orders from the
 * server, deletes rows of other order types, and binds the grid to ScheduleHelper's
 * next-administration table. HideIds hides the two id columns both right after binding and
 * whenever binding completes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// The chart's medication administration record tab (PanelMAR): the resident's running orders of
	/// the record's order types with the date each is next due (ScheduleHelper).
	/// </summary>
	public class PanelAdministrationRecord : Velreto.Client.Common.CustomUserControl
	{
		/// <summary>
		/// Order types kept by Initialize; a row is shown only if its OrderType is one of these.
		/// </summary>
		private int[] OrderTypes;
		private DataGridView grdRecord;
		private Label lblTitle;

		/// <summary>
		/// Protected, so only a subclass can build the tab and must give it its order types.
		/// </summary>
		protected PanelAdministrationRecord(string Title, params int[] OrderTypes)
		{
			this.OrderTypes = OrderTypes;
			this.grdRecord = new DataGridView();
			this.lblTitle = new Label();
			this.SuspendLayout();
			this.lblTitle.Text = Title;
			this.lblTitle.Dock = DockStyle.Top;
			this.lblTitle.Height = 24;
			this.lblTitle.Font = new Font(this.Font, FontStyle.Bold);
			this.grdRecord.Dock = DockStyle.Fill;
			this.grdRecord.Name = "grdRecord";
			this.grdRecord.ReadOnly = true;
			this.grdRecord.AllowUserToAddRows = false;
			this.grdRecord.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			// the chart builds the tab before it is on a form: the grid makes its columns only then
			this.grdRecord.DataBindingComplete += delegate { HideIds(); };
			this.Controls.Add(this.grdRecord);
			// The title is added after the grid, so it docks first and takes the top 24 pixels,
			// leaving the grid to fill the rest.
			this.Controls.Add(this.lblTitle);
			this.BackColor = SystemColors.Window;
			this.Size = new Size(784, 550);
			this.ResumeLayout(false);
		}

		public void Initialize(EMRChartData objChartData)
		{
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.Server.EMROrder oOrder = new Velreto.Server.EMROrder();
			DataSet ds = oOrder.EMROrderManagementSelect(objChartData.cc.EpisodeID, 1, 0, 0, 0, sContext.GenerateKey());
			if (ds != null && ds.Tables.Contains("EMROrder"))
			{
				DataTable dt = ds.Tables["EMROrder"];
				// Select() returns an array, so rows can be deleted while the loop runs. Example:
				// with only Medication among OrderTypes, a Therapy row is deleted.
				foreach (DataRow dr in dt.Select())
				{
					if (Array.IndexOf(OrderTypes, Convert.ToInt32(dr["OrderType"])) < 0)
					{
						dr.Delete();
					}
				}
				// AcceptChanges removes the deleted rows for good, so the schedule helper never
				// sees them.
				dt.AcceptChanges();
			}
			grdRecord.DataSource = new ScheduleHelper().NextAdministrationSchedule(ds, sContext.ClinicianID);
			// Covers the case where the grid already has columns at binding; otherwise
			// DataBindingComplete hides them later.
			HideIds();
		}

		private void HideIds()
		{
			if (grdRecord.Columns.Contains("EMROrderID")) grdRecord.Columns["EMROrderID"].Visible = false;
			if (grdRecord.Columns.Contains("ClinicianID")) grdRecord.Columns["ClinicianID"].Visible = false;
		}

		public int RowCount
		{
			// Expects the grid's source to be the DataTable bound in Initialize; before any
			// binding the count is 0.
			get { return grdRecord.DataSource == null ? 0 : ((DataTable)grdRecord.DataSource).Rows.Count; }
		}
	}
}
