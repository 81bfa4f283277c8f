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
	public class PanelServiceChargeDetail : CustomUserControl
	{
		/// <summary>
		/// Public because the post and finish panels reach the batches through it.
		/// </summary>
		public PanelServiceChargeBatch ParentPanel;
		private int BatchID;
		private DataSet dsBatch;
		private DataSet dsDetail;
		private DataSet dsService;
		private System.Windows.Forms.Label lblBatch;
		private System.Windows.Forms.Label lblResident;
		private Velreto.Client.Common.CustomComboBox cmbResident;
		private System.Windows.Forms.Label lblService;
		private Velreto.Client.Common.CustomComboBox cmbGroup;
		private Velreto.Client.Common.CustomComboBox cmbService;
		private VelretoButton btnAdd;
		private System.Windows.Forms.DataGridView dgDetail;
		private VelretoButton btnDeleteEntry;
		private System.Windows.Forms.Label lblTotals;
		private VelretoButton btnNext;
		private VelretoButton btnCancel;
		private System.ComponentModel.Container components = null;

		public PanelServiceChargeDetail()
		{
			InitializeComponent();
		}

		public bool CheckEditMode()
		{
			return false;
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
		private void RefreshDetail()
		{
			Cursor.Current = Cursors.WaitCursor;
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			this.dsDetail = objBilling.GetServiceChargeDetail(this.BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			DataTable dtResidents = this.dsDetail.Tables["Residents"];
			if (!dtResidents.Columns.Contains("ResidentName"))
				dtResidents.Columns.Add("ResidentName", typeof(string), "LastName + ', ' + FirstName + ' (' + EpisodeNumber + ')'");
			int EpisodeID = this.cmbResident.SelectedIndex >= 0 ? (int)this.cmbResident.SelectedValue : 0;
			this.cmbResident.DataSource = new DataView(dtResidents, "", "LastName, FirstName", DataViewRowState.CurrentRows);
			this.cmbResident.DisplayMember = "ResidentName";
			this.cmbResident.ValueMember = "EpisodeID";
			if (EpisodeID > 0)
				this.cmbResident.SelectedValue = EpisodeID;

			DataTable dtDetail = this.dsDetail.Tables["ServiceChargeDetail"];
			this.dgDetail.DataSource = new DataView(dtDetail, "", "ServiceChargeDetailID", DataViewRowState.CurrentRows);
			string[] shown = { "LastName", "FirstName", "ServiceDate", "ServiceName", "Quantity", "ServiceTime", "Amount" };
			foreach (DataGridViewColumn col in this.dgDetail.Columns)
			{
				col.Visible = Array.IndexOf(shown, col.Name) >= 0;
				if (col.Name == "Amount")
					col.DefaultCellStyle.Format = "C";
				if (col.Name == "ServiceDate")
					col.DefaultCellStyle.Format = "MM/dd/yyyy";
			}
			for (int i = 0; i < shown.Length; i++)
			{
				if (this.dgDetail.Columns.Contains(shown[i]))
					this.dgDetail.Columns[shown[i]].DisplayIndex = i;
			}
			int Quantity = 0;
			decimal Amount = 0;
			foreach (DataRow dr in dtDetail.Rows)
			{
				Quantity += Convert.ToInt32(dr["Quantity"]);
				Amount += dr["Amount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["Amount"]);
			}
			this.lblTotals.Text = "Entered: " + dtDetail.Rows.Count.ToString() + " charges, quantity " + Quantity.ToString() + ", " + Amount.ToString("C");
			this.btnDeleteEntry.Enabled = dtDetail.Rows.Count > 0;
			Cursor.Current = Cursors.Default;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.lblBatch = new System.Windows.Forms.Label();
			this.lblResident = new System.Windows.Forms.Label();
			this.cmbResident = new Velreto.Client.Common.CustomComboBox();
			this.lblService = new System.Windows.Forms.Label();
			this.cmbGroup = new Velreto.Client.Common.CustomComboBox();
			this.cmbService = new Velreto.Client.Common.CustomComboBox();
			this.btnAdd = new Velreto.Client.Common.VelretoButton();
			this.dgDetail = new System.Windows.Forms.DataGridView();
			this.btnDeleteEntry = new Velreto.Client.Common.VelretoButton();
			this.lblTotals = new System.Windows.Forms.Label();
			this.btnNext = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgDetail)).BeginInit();
			this.SuspendLayout();
			// 
			// lblBatch
			// 
			this.lblBatch.AutoSize = true;
			this.lblBatch.Location = new System.Drawing.Point(8, 12);
			this.lblBatch.Name = "lblBatch";
			this.lblBatch.Size = new System.Drawing.Size(400, 13);
			this.lblBatch.TabIndex = 0;
			// 
			// lblResident
			// 
			this.lblResident.AutoSize = true;
			this.lblResident.Location = new System.Drawing.Point(8, 44);
			this.lblResident.Name = "lblResident";
			this.lblResident.Size = new System.Drawing.Size(52, 13);
			this.lblResident.TabIndex = 1;
			this.lblResident.Text = "Resident:";
			// 
			// cmbResident
			// 
			this.cmbResident.AccessibleName = "Resident";
			this.cmbResident.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbResident.Location = new System.Drawing.Point(80, 40);
			this.cmbResident.Name = "cmbResident";
			this.cmbResident.Size = new System.Drawing.Size(260, 21);
			this.cmbResident.TabIndex = 2;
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
			// btnAdd
			// 
			this.btnAdd.AccessibleName = "Add Entries Button";
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAdd.Location = new System.Drawing.Point(456, 36);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(100, 28);
			this.btnAdd.TabIndex = 6;
			this.btnAdd.Text = "Add Entries";
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// dgDetail
			// 
			this.dgDetail.AccessibleName = "Service Charges";
			this.dgDetail.AllowUserToAddRows = false;
			this.dgDetail.AllowUserToDeleteRows = false;
			this.dgDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dgDetail.Location = new System.Drawing.Point(8, 104);
			this.dgDetail.MultiSelect = false;
			this.dgDetail.Name = "dgDetail";
			this.dgDetail.ReadOnly = true;
			this.dgDetail.RowHeadersVisible = false;
			this.dgDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgDetail.Size = new System.Drawing.Size(784, 408);
			this.dgDetail.TabIndex = 7;
			// 
			// btnDeleteEntry
			// 
			this.btnDeleteEntry.AccessibleName = "Delete Entry Button";
			this.btnDeleteEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDeleteEntry.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDeleteEntry.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDeleteEntry.Location = new System.Drawing.Point(8, 520);
			this.btnDeleteEntry.Name = "btnDeleteEntry";
			this.btnDeleteEntry.Size = new System.Drawing.Size(100, 28);
			this.btnDeleteEntry.TabIndex = 8;
			this.btnDeleteEntry.Text = "Delete Entry";
			this.btnDeleteEntry.UseVisualStyleBackColor = false;
			this.btnDeleteEntry.Click += new System.EventHandler(this.btnDeleteEntry_Click);
			// 
			// lblTotals
			// 
			this.lblTotals.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTotals.AutoSize = true;
			this.lblTotals.Location = new System.Drawing.Point(120, 528);
			this.lblTotals.Name = "lblTotals";
			this.lblTotals.Size = new System.Drawing.Size(200, 13);
			this.lblTotals.TabIndex = 9;
			// 
			// btnNext
			// 
			this.btnNext.AccessibleName = "Next Button";
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnNext.Icon = "arrow_fwd_vista_24";
			this.btnNext.Location = new System.Drawing.Point(712, 560);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(80, 32);
			this.btnNext.TabIndex = 11;
			this.btnNext.Text = "Next";
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.Location = new System.Drawing.Point(624, 560);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// PanelServiceChargeDetail
			// 
			this.Controls.Add(this.lblBatch);
			this.Controls.Add(this.lblResident);
			this.Controls.Add(this.cmbResident);
			this.Controls.Add(this.lblService);
			this.Controls.Add(this.cmbGroup);
			this.Controls.Add(this.cmbService);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.dgDetail);
			this.Controls.Add(this.btnDeleteEntry);
			this.Controls.Add(this.lblTotals);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.Name = "PanelServiceChargeDetail";
			this.Size = new System.Drawing.Size(800, 600);
			((System.ComponentModel.ISupportInitialize)(this.dgDetail)).EndInit();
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
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			if (this.cmbResident.SelectedIndex < 0)
			{
				MessageBox.Show("Resident required");
				return;
			}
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

		private void btnDeleteEntry_Click(object sender, System.EventArgs e)
		{
			if (this.dgDetail.CurrentRow == null)
				return;
			DataRowView drv = (DataRowView)this.dgDetail.CurrentRow.DataBoundItem;
			if (MessageBox.Show("Delete this charge?", "Service Charge Batch", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
				objBilling.ServiceChargeDetailDelete((int)drv["ServiceChargeDetailID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, 0,
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				this.RefreshDetail();
			}
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			PanelServiceChargePost objPanel = new PanelServiceChargePost();
			objPanel.Dock = DockStyle.Fill;
			this.Parent.Controls.Add(objPanel);
			ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			if (PanelList.Count > 0)
			{
				((Control)PanelList[0]).Visible = false;
				PanelList.RemoveAt(0);
			}
			PanelList.Add(objPanel);
			objPanel.Initialize(this.BatchID, this);
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			if (PanelList.Count > 0)
			{
				((Control)PanelList[0]).Visible = false;
				PanelList.RemoveAt(0);
			}
			PanelList.Add(this.ParentPanel);
			this.ParentPanel.Initialize(this.BatchID);
		}
	}
}
