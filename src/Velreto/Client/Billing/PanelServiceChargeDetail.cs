/*
 * Loads one service charge batch and lists its charges through PanelBatchEntries. The user can set
 * a default service, add charges through frmServiceEntry and edit the selected charge in place.
 * Initialize must run first: it fills dsService and dsBatch. dsService is read by the group and
 * service lists, SetDropDowns, the code chooser and each CtrlAncillaryCharge. dsBatch's header
 * gives the defaults AddEntries passes on. RefreshDetail reloads dsDetail after every add, save or
 * delete. Selecting a grid row replaces ctrlCharge, and its edit, delete and Save Charge events
 * all act on the grid's current row.
 */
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
// chosen, with the service chosen here as its default group (Code chooses it by its HCPCS code,
// FormServiceCodeChoose); Delete Entry removes the selected charge. The selected charge is edited in a
// CtrlAncillaryCharge below the list and saved by Save Charge. Next shows PanelServiceChargePost, Cancel goes back to the batches (ParentPanel).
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
		/// <summary>
		/// The full service list, loaded once in Initialize and shared by both combo boxes, the
		/// code chooser's lookups and every CtrlAncillaryCharge.
		/// </summary>
		private DataSet dsService;
		private System.Windows.Forms.Label lblService;
		private Velreto.Client.Common.CustomComboBox cmbGroup;
		private Velreto.Client.Common.CustomComboBox cmbService;
		private Velreto.Client.Common.VelretoButton btnhcpcs;
		/// <summary>
		/// Rebuilt for each selected row by dgDetail_SelectionChanged; null when no row is current.
		/// </summary>
		private CtrlAncillaryCharge ctrlCharge;
		private Velreto.Client.Common.VelretoButton btnSaveCharge;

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

			// dsService is loaded before anything that filters it: the group list here,
			// SetDropDowns and the service list built by cmbGroup_SelectedIndexChanged. The group
			// list takes the rows with xServiceID 0, a ParentID above 1 and a ListPriceCount above
			// 0.
			this.dsService = new DataSet("ServiceDS");
			this.dsService.Tables.Add(BillingUtil.GetServiceList());
			this.cmbGroup.DataSource = new DataView(this.dsService.Tables["Service"], "ParentID > 1 AND xServiceID = 0 AND ListPriceCount > 0",
				"ServiceIDName", DataViewRowState.CurrentRows);
			this.cmbGroup.ValueMember = "ServiceID";
			this.cmbGroup.DisplayMember = "ServiceIDName";
			this.cmbGroup.SelectedIndex = -1;

			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			this.dsBatch = objBilling.GetServiceChargeBatchSingle(BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// Takes the first header row, so the batch must exist. A missing DefaultServiceID
			// becomes -1, which matches no row in SetDropDowns, so both lists stay unselected.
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
			// The group is set first because its change handler replaces the service list. A
			// service set before that would be lost with the old list.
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
			// Missing amounts count as zero, but Quantity must be present in every row. Quantities
			// 2 and 1 with amounts 30.00 and null give "Entered: 2 charges, quantity 3, $30.00"
			// under a US culture.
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
			this.btnhcpcs = new Velreto.Client.Common.VelretoButton();
			this.btnSaveCharge = new Velreto.Client.Common.VelretoButton();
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
			// btnhcpcs
			// 
			this.btnhcpcs.Location = new System.Drawing.Point(456, 71);
			this.btnhcpcs.Name = "btnhcpcs";
			this.btnhcpcs.Size = new System.Drawing.Size(49, 23);
			this.btnhcpcs.TabIndex = 6;
			this.btnhcpcs.Text = "Code";
			this.btnhcpcs.Click += new System.EventHandler(this.btnhcpcs_Click);
			// 
			// btnSaveCharge
			// 
			this.btnSaveCharge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSaveCharge.Enabled = false;
			this.btnSaveCharge.Location = new System.Drawing.Point(692, 520);
			this.btnSaveCharge.Name = "btnSaveCharge";
			this.btnSaveCharge.Size = new System.Drawing.Size(100, 28);
			this.btnSaveCharge.Text = "Save Charge";
			this.btnSaveCharge.Click += new System.EventHandler(this.btnSaveCharge_Click);
			// 
			// btnAdd, dgDetail
			// 
			this.btnAdd.Location = new System.Drawing.Point(456, 36);
			this.dgDetail.AccessibleName = "Service Charges";
			this.dgDetail.Location = new System.Drawing.Point(8, 104);
			this.dgDetail.Size = new System.Drawing.Size(784, 368);
			this.dgDetail.SelectionChanged += new System.EventHandler(this.dgDetail_SelectionChanged);
			// 
			// PanelServiceChargeDetail
			// 
			this.Controls.Add(this.lblService);
			this.Controls.Add(this.cmbGroup);
			this.Controls.Add(this.cmbService);
			this.Controls.Add(this.btnhcpcs);
			this.Controls.Add(this.btnSaveCharge);
			this.Name = "PanelServiceChargeDetail";
			this.DeletePrompt = "Delete this charge?";
			this.DeleteCaption = "Service Charge Batch";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void cmbGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// With no group chosen, the filter uses ParentID 0. Replacing the DataSource drops any
			// service chosen before, which is why SetDropDowns sets the group first.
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
			// The batch header is copied so the defaults set for this dialog never change dsBatch
			// itself. A chosen service overrides the batch's default service, and a missing
			// default service date falls back to the entry date.
			DataSet dsDefaults = this.dsBatch.Copy();
			DataRow drBatch = dsDefaults.Tables["ServiceChargeBatchSingle"].Rows[0];
			if (this.cmbService.SelectedIndex >= 0)
				drBatch["DefaultServiceID"] = this.cmbService.SelectedValue;
			if (drBatch["DefaultServiceDate"] == DBNull.Value)
				drBatch["DefaultServiceDate"] = drBatch["BatchEntryDate"];
			frmServiceEntry frm = new frmServiceEntry();
			frm.StartPosition = FormStartPosition.CenterParent;
			// The resident list must have a selection bound to rows that carry EpisodeID, the
			// names, EpisodeNumber and the episode dates. Missing dates go as SqlDateTime.Null and
			// a missing Restorative as 0, and CRAssessment counts only when it is 1.
			frm.Initialize((int)drv["EpisodeID"], drv["LastName"] + ", " + drv["FirstName"], drv["EpisodeNumber"].ToString(),
				drv["BeginDate"] == DBNull.Value ? SqlDateTime.Null : new SqlDateTime((DateTime)drv["BeginDate"]),
				drv["EndDate"] == DBNull.Value ? SqlDateTime.Null : new SqlDateTime((DateTime)drv["EndDate"]),
				dsDefaults, drBatch["Restorative"] == DBNull.Value ? 0 : (int)drBatch["Restorative"],
				drBatch["CRAssessment"] != DBNull.Value && (int)drBatch["CRAssessment"] == 1, this.dsService, this.BatchID, "", null);
			frm.ShowDialog(this.ParentForm);
			// The list reloads whenever Saved is zero or more; the dialog's own result is not
			// read.
			if (frm.Saved >= 0)
				this.RefreshDetail();
		}

		/// <summary>
		/// The default service chosen by its HCPCS code; the chooser sets it through SetDropDowns.
		/// </summary>
		private void btnhcpcs_Click(object sender, System.EventArgs e)
		{
			// The chooser opens with the HCPCS code of the selected service, or with empty text
			// when none is selected or its row is not found. Its date is the batch's default
			// service date, or else the entry date.
			string codes = "";
			if (this.cmbService.SelectedIndex > -1)
			{
				DataRow[] drdt = this.dsService.Tables["Service"].Select("ServiceID=" + this.cmbService.SelectedValue.ToString());
				if (drdt.Length > 0)
					codes = drdt[0]["HCPCSCodeName"].ToString();
			}
			DataRow drBatch = this.dsBatch.Tables["ServiceChargeBatchSingle"].Rows[0];
			DateTime ServiceDate = (DateTime)(drBatch["DefaultServiceDate"] == DBNull.Value ? drBatch["BatchEntryDate"] : drBatch["DefaultServiceDate"]);
			// The button's name minus its first three characters, lower-cased, is the chooser's
			// first argument: "btnhcpcs" gives "hcpcs", so renaming the button changes that value.
			// The dialog's result is not read.
			FormServiceCodeChoose fcc = new FormServiceCodeChoose(((Button)sender).Name.Substring(3).ToLower(), this, ServiceDate, codes);
			fcc.StartPosition = FormStartPosition.CenterParent;
			fcc.ShowDialog(this.ParentForm);
		}

		/// <summary>
		/// The charge selected in the list, in its own line control.
		/// </summary>
		private void dgDetail_SelectionChanged(object sender, System.EventArgs e)
		{
			// The old line control is removed and disposed before a new one is made, so only one
			// sits under the grid. Save stays disabled until the new control reports an edit.
			if (this.ctrlCharge != null)
			{
				this.Controls.Remove(this.ctrlCharge);
				this.ctrlCharge.Dispose();
				this.ctrlCharge = null;
			}
			this.btnSaveCharge.Enabled = false;
			// Nothing is built when no row is current, or before Initialize has loaded dsService.
			if (this.dgDetail.CurrentRow == null || this.dsService == null)
				return;
			this.ctrlCharge = new CtrlAncillaryCharge();
			this.ctrlCharge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ctrlCharge.Location = new System.Drawing.Point(8, this.dgDetail.Bottom + 4);
			this.Controls.Add(this.ctrlCharge);
			this.ctrlCharge.Initialize(this.dsService, ((DataRowView)this.dgDetail.CurrentRow.DataBoundItem).Row);
			// The handlers are attached after Initialize, so filling the control with the row's
			// values cannot mark it dirty or enable Save.
			this.ctrlCharge.OnEdit += new CtrlAncillaryCharge.EditHandler(this.ctrlCharge_OnEdit);
			this.ctrlCharge.OnDelete += new CtrlAncillaryCharge.DeleteHandler(this.ctrlCharge_OnDelete);
		}

		private void ctrlCharge_OnEdit(object ControlField, System.EventArgs EditArgs)
		{
			this.ctrlCharge.isDirty = true;
			this.btnSaveCharge.Enabled = true;
		}

		private void ctrlCharge_OnDelete(object ControlField, System.EventArgs DeleteArgs)
		{
			// This path calls DeleteEntry directly on the grid's current row and reloads the list
			// at once.
			this.DeleteEntry((DataRowView)this.dgDetail.CurrentRow.DataBoundItem);
			this.RefreshDetail();
		}

		/// <summary>
		/// The edited charge, sent as frmServiceEntry sends a line (the server prices it again).
		/// </summary>
		private void btnSaveCharge_Click(object sender, System.EventArgs e)
		{
			string errors = this.ctrlCharge.isValid();
			if (errors.Length > 0)
			{
				MessageBox.Show("Please correct the following errors:\r\n" + errors);
				return;
			}
			// The charge comes from the grid's current row, the same row ctrlCharge was built
			// from.
			DataRow drCharge = ((DataRowView)this.dgDetail.CurrentRow.DataBoundItem).Row;
			DataSet dsCharge = new DataSet("DetailDS");
			// Clone copies the columns but no rows, so the original row's ItemArray fits the new
			// row. Only the edited fields are then overwritten, and Amount is zeroed.
			DataTable dtCharge = drCharge.Table.Clone();
			dtCharge.TableName = "DetailRecord";
			dsCharge.Tables.Add(dtCharge);
			DataRow drDetail = dtCharge.NewRow();
			drDetail.ItemArray = drCharge.ItemArray;
			drDetail["ServiceID"] = this.ctrlCharge.ServiceID;
			drDetail["ServiceTime"] = this.ctrlCharge.Minutes;
			drDetail["Restorative"] = this.ctrlCharge.Restorative;
			drDetail["CRFlag"] = this.ctrlCharge.CRFlag;
			drDetail["Concurrent"] = this.ctrlCharge.Concurrent;
			drDetail["xHCPCSModifierID"] = this.ctrlCharge.Modifier;
			drDetail["Amount"] = 0;
			drDetail["UserName"] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName;
			dtCharge.Rows.Add(drDetail);
			CommonFunctions.TZProcessDataSet(dsCharge, "server", "server");
			int Saved = new Velreto.Server.Billing().ServiceChargeDetailUpdate(dsCharge, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// A result of -3 shows a message, but the list is reloaded either way.
			if (Saved == -3)
				MessageBox.Show("This batch is no longer valid for adding items.");
			this.RefreshDetail();
		}

		protected override void DeleteEntry(DataRowView drv)
		{
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			// Passes the user's name and 0 along with the charge ID; the list is not reloaded
			// here.
			objBilling.ServiceChargeDetailDelete((int)drv["ServiceChargeDetailID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, 0,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
		}

		protected override void MoveToPost()
		{
			PanelServiceChargePost objPanel = new PanelServiceChargePost();
			// MoveTo places the post panel before its Initialize runs, the same order this panel's
			// Initialize needs for this.Parent.
			this.MoveTo(objPanel);
			objPanel.Initialize(this.BatchID, this);
		}

		protected override void MoveToBatches()
		{
			PanelSwitch.Show(this.ParentPanel);
			// The batch list is shown, then reinitialized with this batch's ID.
			this.ParentPanel.Initialize(this.BatchID);
		}
	}
}
