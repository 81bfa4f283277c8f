/*
 * Shows and edits the entries of one manual A/R batch on top of PanelBatchEntries, which calls
 * back into RefreshDetail, AddEntries, DeleteEntry, MoveToPost and MoveToBatches. Initialize must
 * run first. It stores ProcessManualARID and ParentPanel, which every later call reads, and it
 * loads the data. RefreshDetail keeps dsDetail and BatchDate current. AddEntries passes BatchDate
 * to the entry dialog and reloads after a save. Both moves pass the batch ID on, so the next panel
 * reopens the same batch.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

//
// PanelManualARDetail
//
// Second step of A/R Manual Entry: the batch's entries, one line a charge (resident, bill date, payor,
// service, amount). Add Entries opens frmARManualEntry for the resident chosen, Delete Entry removes the
// selected line; Next shows PanelManualARPost, Cancel goes back to the batch list (ParentPanel).
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Panel for the entries of a manual A/R batch.
	/// </summary>
	public class PanelManualARDetail : PanelBatchEntries<PanelManualAR>
	{
		private int ProcessManualARID;
		private DateTime BatchDate;
		private DataSet dsDetail;

		public PanelManualARDetail()
		{
			this.dgDetail.AccessibleName = "A/R Manual Entries";
			this.Name = "PanelManualARDetail";
			this.DeletePrompt = "Delete this entry?";
			this.DeleteCaption = "A/R Manual Entry";
		}

		/// <summary>
		/// Returns early with the panel hidden when the user has no access, and leaves the ID and
		/// parent unset. Must be called after the panel has a parent, since it sets
		/// this.Parent.Text. The ID is stored before RefreshDetail, which reads it.
		/// </summary>
		public void Initialize(int ProcessManualARID, PanelManualAR ParentPanel)
		{
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("AR Manual Entry", "", 0, true) == (int)Velreto.Client.Common.AccessLevel.NO_ACCESS)
			{
				this.Visible = false;
				return;
			}
			this.ProcessManualARID = ProcessManualARID;
			this.ParentPanel = ParentPanel;
			this.Parent.Text = "A/R Manual Entry";
			this.RefreshDetail();
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "AR Manual Entry");
			this.Visible = true;
		}

		/// <summary>
		/// The batch, its residents and its entries so far.
		/// </summary>
		protected override void RefreshDetail()
		{
			Cursor.Current = Cursors.WaitCursor;
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			this.dsDetail = objBilling.ProcessManualARDetailSelect(this.ProcessManualARID,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// Takes the first BaseInfo row as the batch header, so the server must return at least
			// one. Its BatchDate is kept for AddEntries.
			DataRow drBatch = this.dsDetail.Tables["BaseInfo"].Rows[0];
			this.BatchDate = (DateTime)drBatch["BatchDate"];
			this.lblBatch.Text = "Batch " + this.ProcessManualARID.ToString() + "   Batch Date: " + this.BatchDate.ToString("MM/dd/yyyy")
				+ "   Entries: " + drBatch["NumTrans"].ToString() + "   Units: " + drBatch["Units"].ToString()
				+ "   Quantity: " + drBatch["Quantity"].ToString() + "   Amount: " + Convert.ToDecimal(drBatch["TotalAmount"]).ToString("C");

			this.ShowResidents(this.dsDetail.Tables["Residents"]);

			DataTable dtDetail = this.dsDetail.Tables["DetailInfo"];
			string[] shown = { "LastName", "FirstName", "BillDate", "InsuranceName", "ServiceName", "Units", "Quantity", "ChargeAmount" };
			this.ShowEntries(dtDetail, "ProcessManualARDetailID", shown, "ChargeAmount", "BillDate");
			// The footer total is summed here from the loaded rows, apart from the header's server
			// TotalAmount. Every ChargeAmount must be non-null, since Convert.ToDecimal does not
			// accept DBNull. Rows of 10.00, 25.50 and 4.50 show "Entered: 3 entries, $40.00" under
			// a US culture.
			decimal Amount = 0;
			foreach (DataRow dr in dtDetail.Rows)
			{
				Amount += Convert.ToDecimal(dr["ChargeAmount"]);
			}
			this.lblTotals.Text = "Entered: " + dtDetail.Rows.Count.ToString() + " entries, " + Amount.ToString("C");
			Cursor.Current = Cursors.Default;
		}

		protected override void AddEntries()
		{
			// The resident list must have a selection, because its SelectedValue is cast straight
			// to int. Only an OK result reloads the list.
			frmARManualEntry frm = new frmARManualEntry(this.ProcessManualARID, this.BatchDate, (int)this.cmbResident.SelectedValue, this.cmbResident.Text);
			if (frm.ShowDialog(this.ParentForm) == DialogResult.OK)
			{
				this.RefreshDetail();
			}
		}

		protected override void DeleteEntry(DataRowView drv)
		{
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			// Only the server delete happens here; nothing is reloaded in this method.
			objBilling.ProcessManualARDetailDelete((int)drv["ProcessManualARDetailID"],
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
		}

		protected override void MoveToPost()
		{
			PanelManualARPost objPanel = new PanelManualARPost();
			// MoveTo places the new panel before its Initialize runs. This panel's own Initialize
			// needs that order, since it writes to this.Parent.
			this.MoveTo(objPanel);
			objPanel.Initialize(this.ProcessManualARID, this);
		}

		protected override void MoveToBatches()
		{
			PanelSwitch.Show(this.ParentPanel);
			// The batch list is shown first and then reinitialized with this batch's ID.
			this.ParentPanel.Initialize(this.ProcessManualARID);
		}
	}
}
