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
	public class PanelManualARDetail : CustomUserControl
	{
		/// <summary>
		/// Public because the post and finish panels reach the batch list through it.
		/// </summary>
		public PanelManualAR ParentPanel;
		private int ProcessManualARID;
		private DateTime BatchDate;
		private DataSet dsDetail;
		private System.Windows.Forms.Label lblBatch;
		private System.Windows.Forms.Label lblResident;
		private Velreto.Client.Common.CustomComboBox cmbResident;
		private VelretoButton btnAdd;
		private System.Windows.Forms.DataGridView dgDetail;
		private VelretoButton btnDeleteEntry;
		private System.Windows.Forms.Label lblTotals;
		private VelretoButton btnNext;
		private VelretoButton btnCancel;
		private System.ComponentModel.Container components = null;

		public PanelManualARDetail()
		{
			InitializeComponent();
		}

		public bool CheckEditMode()
		{
			return false;
		}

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
		private void RefreshDetail()
		{
			Cursor.Current = Cursors.WaitCursor;
			Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
			this.dsDetail = objBilling.ProcessManualARDetailSelect(this.ProcessManualARID,
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			DataRow drBatch = this.dsDetail.Tables["BaseInfo"].Rows[0];
			this.BatchDate = (DateTime)drBatch["BatchDate"];
			this.lblBatch.Text = "Batch " + this.ProcessManualARID.ToString() + "   Batch Date: " + this.BatchDate.ToString("MM/dd/yyyy")
				+ "   Entries: " + drBatch["NumTrans"].ToString() + "   Units: " + drBatch["Units"].ToString()
				+ "   Quantity: " + drBatch["Quantity"].ToString() + "   Amount: " + Convert.ToDecimal(drBatch["TotalAmount"]).ToString("C");

			DataTable dtResidents = this.dsDetail.Tables["Residents"];
			if (!dtResidents.Columns.Contains("ResidentName"))
			{
				dtResidents.Columns.Add("ResidentName", typeof(string), "LastName + ', ' + FirstName + ' (' + EpisodeNumber + ')'");
			}
			int EpisodeID = this.cmbResident.SelectedIndex >= 0 ? (int)this.cmbResident.SelectedValue : 0;
			this.cmbResident.DataSource = new DataView(dtResidents, "", "LastName, FirstName", DataViewRowState.CurrentRows);
			this.cmbResident.DisplayMember = "ResidentName";
			this.cmbResident.ValueMember = "EpisodeID";
			if (EpisodeID > 0)
				this.cmbResident.SelectedValue = EpisodeID;

			DataTable dtDetail = this.dsDetail.Tables["DetailInfo"];
			this.dgDetail.DataSource = new DataView(dtDetail, "", "ProcessManualARDetailID", DataViewRowState.CurrentRows);
			string[] shown = { "LastName", "FirstName", "BillDate", "InsuranceName", "ServiceName", "Units", "Quantity", "ChargeAmount" };
			foreach (DataGridViewColumn col in this.dgDetail.Columns)
			{
				col.Visible = Array.IndexOf(shown, col.Name) >= 0;
				if (col.Name == "ChargeAmount")
					col.DefaultCellStyle.Format = "C";
				if (col.Name == "BillDate")
					col.DefaultCellStyle.Format = "MM/dd/yyyy";
			}
			for (int i = 0; i < shown.Length; i++)
			{
				if (this.dgDetail.Columns.Contains(shown[i]))
					this.dgDetail.Columns[shown[i]].DisplayIndex = i;
			}
			decimal Amount = 0;
			foreach (DataRow dr in dtDetail.Rows)
			{
				Amount += Convert.ToDecimal(dr["ChargeAmount"]);
			}
			this.lblTotals.Text = "Entered: " + dtDetail.Rows.Count.ToString() + " entries, " + Amount.ToString("C");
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
			// btnAdd
			// 
			this.btnAdd.AccessibleName = "Add Entries Button";
			this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAdd.Location = new System.Drawing.Point(350, 36);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(100, 28);
			this.btnAdd.TabIndex = 3;
			this.btnAdd.Text = "Add Entries";
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// dgDetail
			// 
			this.dgDetail.AccessibleName = "A/R Manual Entries";
			this.dgDetail.AllowUserToAddRows = false;
			this.dgDetail.AllowUserToDeleteRows = false;
			this.dgDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dgDetail.Location = new System.Drawing.Point(8, 72);
			this.dgDetail.MultiSelect = false;
			this.dgDetail.Name = "dgDetail";
			this.dgDetail.ReadOnly = true;
			this.dgDetail.RowHeadersVisible = false;
			this.dgDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgDetail.Size = new System.Drawing.Size(784, 440);
			this.dgDetail.TabIndex = 4;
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
			this.btnDeleteEntry.TabIndex = 5;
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
			this.lblTotals.TabIndex = 6;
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
			this.btnNext.TabIndex = 8;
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
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// PanelManualARDetail
			// 
			this.Controls.Add(this.lblBatch);
			this.Controls.Add(this.lblResident);
			this.Controls.Add(this.cmbResident);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.dgDetail);
			this.Controls.Add(this.btnDeleteEntry);
			this.Controls.Add(this.lblTotals);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.Name = "PanelManualARDetail";
			this.Size = new System.Drawing.Size(800, 600);
			((System.ComponentModel.ISupportInitialize)(this.dgDetail)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			if (this.cmbResident.SelectedIndex < 0)
			{
				MessageBox.Show("Resident required");
				return;
			}
			frmARManualEntry frm = new frmARManualEntry(this.ProcessManualARID, this.BatchDate, (int)this.cmbResident.SelectedValue, this.cmbResident.Text);
			if (frm.ShowDialog(this.ParentForm) == DialogResult.OK)
			{
				this.RefreshDetail();
			}
		}

		private void btnDeleteEntry_Click(object sender, System.EventArgs e)
		{
			if (this.dgDetail.CurrentRow == null)
			{
				return;
			}
			DataRowView drv = (DataRowView)this.dgDetail.CurrentRow.DataBoundItem;
			if (MessageBox.Show("Delete this entry?", "A/R Manual Entry", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
				objBilling.ProcessManualARDetailDelete((int)drv["ProcessManualARDetailID"],
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				this.RefreshDetail();
			}
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			PanelManualARPost objPanel = new PanelManualARPost();
			objPanel.Dock = DockStyle.Fill;
			this.Parent.Controls.Add(objPanel);
			ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			if (PanelList.Count > 0)
			{
				((Control)PanelList[0]).Visible = false;
				PanelList.RemoveAt(0);
			}
			PanelList.Add(objPanel);
			objPanel.Initialize(this.ProcessManualARID, this);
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
			this.ParentPanel.Initialize(this.ProcessManualARID);
		}
	}
}
