using System;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;
using System.Windows.Forms;

using Velreto.Client.Common;

//
// PanelServiceChargeDetail
//
// Second step of an ancillary (service) charge batch: the batch's charges, one line a service given to a
// resident. Add Entries opens frmServiceEntry (the quick entry of up to ten services) for the resident
// chosen, with the service chosen here as its default group; Delete Entry removes the selected charge.
// Next shows PanelServiceChargePost, Cancel goes back to the batches (ParentPanel).
//

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Panel for the charges of a service charge batch.
	/// </summary>
	public class PanelServiceChargeDetail : PanelBatchEntries<PanelServiceChargeBatch>
	{
		private int BatchID;
		private DataSet dsBatch;
		private DataSet dsDetail;
		private DataSet dsService;
		private System.Windows.Forms.Label lblService;
		private Velreto.Client.Common.CustomComboBox cmbGroup;
		private Velreto.Client.Common.CustomComboBox cmbService;

		public PanelServiceChargeDetail()
		{
			InitializeComponent();
		}

		public void Initialize(int BatchID, PanelServiceChargeBatch ParentPanel)
		{
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Service Charge Batch", "", 0, true) == (int)Velreto.Client.Common.AccessLevel.NO_ACCESS)
			{
				this.Visible = false;
				return;
			}
			this.BatchID = BatchID;
			this.ParentPanel = ParentPanel;
			this.Parent.Text = "Ancillary Charge Detail";

			this.dsService = new DataSet("ServiceDS");
			this.dsService.Tables.Add(BillingUtil.GetServiceList());
			this.cmbGroup.DataSource = new DataView(this.dsService.Tables["Service"], "ParentID > 1 AND xServiceID = 0 AND ListPriceCount > 0",
				"ServiceIDName", DataViewRowState.CurrentRows);
			this.cmbGroup.ValueMember = "ServiceID";
			this.cmbGroup.DisplayMember = "ServiceIDName";
			this.cmbGroup.SelectedIndex = -1;

			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			this.dsBatch = objBilling.GetServiceChargeBatchSingle(BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			DataRow drBatch = this.dsBatch.Tables["ServiceChargeBatchSingle"].Rows[0];
			this.lblBatch.Text = "Batch " + BatchID.ToString() + "   Entry Date: " + ((DateTime)drBatch["BatchEntryDate"]).ToString("MM/dd/yyyy")
				+ "   Charges: " + drBatch["TotalCharges"].ToString() + "   Quantity: " + drBatch["TotalQuantity"].ToString()
				+ "   Amount: " + Convert.ToDecimal(drBatch["TotalAmount"]).ToString("C");
			this.SetDropDowns(drBatch["DefaultServiceID"] == DBNull.Value ? -1 : (int)drBatch["DefaultServiceID"]);
			this.RefreshDetail();
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Service Charge Batch");
			this.Visible = true;
		}

		/// <summary>
		/// Chooses the service (and its group) new entries default to.
		/// </summary>
		public void SetDropDowns(int ServiceID)
		{
			DataRow[] drs = this.dsService.Tables["Service"].Select("ServiceID=" + ServiceID.ToString());
			if (drs.Length == 0)
				return;
			this.cmbGroup.SelectedValue = (int)drs[0]["ParentID"];
			this.cmbService.SelectedValue = ServiceID;
		}

		/// <summary>
		/// The batch's residents and its charges so far.
		/// </summary>
		protected override void RefreshDetail()
		{
			Cursor.Current = Cursors.WaitCursor;
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			this.dsDetail = objBilling.GetServiceChargeDetail(this.BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			this.ShowResidents(this.dsDetail.Tables["Residents"]);

			DataTable dtDetail = this.dsDetail.Tables["ServiceChargeDetail"];
			string[] shown = { "LastName", "FirstName", "ServiceDate", "ServiceName", "Quantity", "ServiceTime", "Amount" };
			this.ShowEntries(dtDetail, "ServiceChargeDetailID", shown, "Amount", "ServiceDate");
			int Quantity = 0;
			decimal Amount = 0;
			foreach (DataRow dr in dtDetail.Rows)
			{
				Quantity += Convert.ToInt32(dr["Quantity"]);
				Amount += dr["Amount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["Amount"]);
			}
			this.lblTotals.Text = "Entered: " + dtDetail.Rows.Count.ToString() + " charges, quantity " + Quantity.ToString() + ", " + Amount.ToString("C");
			Cursor.Current = Cursors.Default;
		}

		#region Component Designer generated code
		/// <summary>
		/// The default service (group and service) between the resident and the charges.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblService = new System.Windows.Forms.Label();
			this.cmbGroup = new Velreto.Client.Common.CustomComboBox();
			this.cmbService = new Velreto.Client.Common.CustomComboBox();
			this.SuspendLayout();
			// 
			// lblService
			// 
			this.lblService.AutoSize = true;
			this.lblService.Location = new System.Drawing.Point(8, 76);
			this.lblService.Name = "lblService";
			this.lblService.Size = new System.Drawing.Size(52, 13);
			this.lblService.TabIndex = 3;
			this.lblService.Text = "Service:";
			// 
			// cmbGroup
			// 
			this.cmbGroup.AccessibleName = "Service Group";
			this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGroup.Location = new System.Drawing.Point(80, 72);
			this.cmbGroup.Name = "cmbGroup";
			this.cmbGroup.Size = new System.Drawing.Size(160, 21);
			this.cmbGroup.TabIndex = 4;
			this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
			// 
			// cmbService
			// 
			this.cmbService.AccessibleName = "Service";
			this.cmbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbService.Location = new System.Drawing.Point(248, 72);
			this.cmbService.Name = "cmbService";
			this.cmbService.Size = new System.Drawing.Size(200, 21);
			this.cmbService.TabIndex = 5;
			// 
			// btnAdd, dgDetail
			// 
			this.btnAdd.Location = new System.Drawing.Point(456, 36);
			this.dgDetail.AccessibleName = "Service Charges";
			this.dgDetail.Location = new System.Drawing.Point(8, 104);
			this.dgDetail.Size = new System.Drawing.Size(784, 408);
			// 
			// PanelServiceChargeDetail
			// 
			this.Controls.Add(this.lblService);
			this.Controls.Add(this.cmbGroup);
			this.Controls.Add(this.cmbService);
			this.Name = "PanelServiceChargeDetail";
			this.DeletePrompt = "Delete this charge?";
			this.DeleteCaption = "Service Charge Batch";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void cmbGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int ParentID = this.cmbGroup.SelectedIndex >= 0 ? (int)this.cmbGroup.SelectedValue : 0;
			this.cmbService.DataSource = new DataView(this.dsService.Tables["Service"],
				"xServiceID = 1 AND ListPriceCount > 0 AND ParentID = " + ParentID.ToString(), "ServiceIDName", DataViewRowState.CurrentRows);
			this.cmbService.ValueMember = "ServiceID";
			this.cmbService.DisplayMember = "ServiceIDName";
		}

		/// <summary>
		/// The quick entry for the resident chosen; the batch's default service is the one chosen here.
		/// </summary>
		protected override void AddEntries()
		{
			DataRowView drv = (DataRowView)this.cmbResident.SelectedItem;
			DataSet dsDefaults = this.dsBatch.Copy();
			DataRow drBatch = dsDefaults.Tables["ServiceChargeBatchSingle"].Rows[0];
			if (this.cmbService.SelectedIndex >= 0)
				drBatch["DefaultServiceID"] = this.cmbService.SelectedValue;
			if (drBatch["DefaultServiceDate"] == DBNull.Value)
				drBatch["DefaultServiceDate"] = drBatch["BatchEntryDate"];
			frmServiceEntry frm = new frmServiceEntry();
			frm.StartPosition = FormStartPosition.CenterParent;
			frm.Initialize((int)drv["EpisodeID"], drv["LastName"] + ", " + drv["FirstName"], drv["EpisodeNumber"].ToString(),
				drv["BeginDate"] == DBNull.Value ? SqlDateTime.Null : new SqlDateTime((DateTime)drv["BeginDate"]),
				drv["EndDate"] == DBNull.Value ? SqlDateTime.Null : new SqlDateTime((DateTime)drv["EndDate"]),
				dsDefaults, drBatch["Restorative"] == DBNull.Value ? 0 : (int)drBatch["Restorative"],
				drBatch["CRAssessment"] != DBNull.Value && (int)drBatch["CRAssessment"] == 1, this.dsService, this.BatchID, "", null);
			frm.ShowDialog(this.ParentForm);
			if (frm.Saved >= 0)
				this.RefreshDetail();
		}

		protected override void DeleteEntry(DataRowView drv)
		{
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			objBilling.ServiceChargeDetailDelete((int)drv["ServiceChargeDetailID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, 0,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
		}

		protected override void MoveToPost()
		{
			PanelServiceChargePost objPanel = new PanelServiceChargePost();
			this.MoveTo(objPanel);
			objPanel.Initialize(this.BatchID, this);
		}

		protected override void MoveToBatches()
		{
			PanelSwitch.Show(this.ParentPanel);
			this.ParentPanel.Initialize(this.BatchID);
		}
	}
}
