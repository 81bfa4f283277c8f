using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Careplan Administration page of PanelFacilityAdmin: the care plan settings of the facility,
	/// read by Maintenance.CPAdminSelect and saved by CPAdminUpdate.
	/// </summary>
	public class PanelCPAdmin : Velreto.Client.Common.CustomUserControl, iFacilitySetup
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.DataGridView dgvCPAdmin;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;

		private DataSet dsCPAdmin;
		private bool editmode;
		private bool bLoading;

		public PanelCPAdmin()
		{
			InitializeComponent();
		}

		public bool EditMode
		{
			get { return editmode; }
		}

		/// <summary>
		/// Loads the care plan settings of the facility from the server; unsaved edits are dropped.
		/// </summary>
		public bool Initialize()
		{
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			if (sc.CheckAccess("Careplan Administration", "", 0, true) != 2)
			{
				this.Visible = false;
				return false;
			}
			bLoading = true;
			Velreto.Server.Maintenance m = new Velreto.Server.Maintenance();
			dsCPAdmin = m.CPAdminSelect(sc.OrgUnitID, sc.GenerateKey());
			// Rows added here belong to the facility logged in to.
			if (dsCPAdmin.Tables["CPAdmin"].Columns.Contains("FacilityID"))
				dsCPAdmin.Tables["CPAdmin"].Columns["FacilityID"].DefaultValue = sc.OrgUnitID;
			dgvCPAdmin.DataSource = dsCPAdmin.Tables["CPAdmin"];
			dsCPAdmin.Tables["CPAdmin"].RowChanged += new DataRowChangeEventHandler(Table_Changed);
			dsCPAdmin.Tables["CPAdmin"].RowDeleted += new DataRowChangeEventHandler(Table_Changed);
			foreach (DataGridViewColumn col in dgvCPAdmin.Columns)
				col.Visible = !col.Name.EndsWith("ID");
			SetEditMode(false);
			bLoading = false;
			this.Visible = true;
			return true;
		}

		private void SetEditMode(bool value)
		{
			editmode = value;
			btnSave.Enabled = value;
			btnCancel.Enabled = value;
		}

		private bool IsValid()
		{
			foreach (DataRow row in dsCPAdmin.Tables["CPAdmin"].Rows)
			{
				if (row.RowState == DataRowState.Deleted) continue;
				if (row["Description"] == DBNull.Value || row["Description"].ToString().Trim().Length == 0)
				{
					MessageBox.Show("A description is required.");
					return false;
				}
			}
			return true;
		}

		private void Table_Changed(object sender, DataRowChangeEventArgs e)
		{
			if (!bLoading) SetEditMode(true);
		}

		/// <summary>
		/// Sends only the changed rows, then loads again so new rows carry their server IDs.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			dgvCPAdmin.EndEdit();
			this.BindingContext[dsCPAdmin.Tables["CPAdmin"]].EndCurrentEdit();
			if (!IsValid()) return;
			if (dsCPAdmin.HasChanges())
			{
				SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
				Velreto.Server.Maintenance m = new Velreto.Server.Maintenance();
				m.CPAdminUpdate(dsCPAdmin.GetChanges(), sc.GenerateKey());
			}
			Initialize();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			if (DialogResult.Yes == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				Initialize();
		}

		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.dgvCPAdmin = new System.Windows.Forms.DataGridView();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgvCPAdmin)).BeginInit();
			this.SuspendLayout();
			this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Size = new System.Drawing.Size(500, 20);
			this.lblTitle.Text = "Careplan Administration";
			this.dgvCPAdmin.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvCPAdmin.AllowUserToAddRows = true;
			this.dgvCPAdmin.AllowUserToDeleteRows = false;
			this.dgvCPAdmin.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvCPAdmin.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvCPAdmin.Location = new System.Drawing.Point(8, 32);
			this.dgvCPAdmin.Name = "dgvCPAdmin";
			this.dgvCPAdmin.Size = new System.Drawing.Size(776, 490);
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.Location = new System.Drawing.Point(614, 532);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(704, 532);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.dgvCPAdmin);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.Name = "PanelCPAdmin";
			this.Size = new System.Drawing.Size(792, 574);
			((System.ComponentModel.ISupportInitialize)(this.dgvCPAdmin)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
