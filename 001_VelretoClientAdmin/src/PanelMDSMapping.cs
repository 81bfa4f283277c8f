using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// MDS Mapping page of PanelCensusAdmin: maps the marital status codes of the facility to the
	/// MDS codes, read by Maintenance.GetFacilityAdmin_MDSMaritalStatusMapping and saved by
	/// SetFacilityAdmin_MDSMaritalStatusMapping.
	/// </summary>
	public class PanelMDSMapping : Velreto.Client.Common.CustomUserControl, iCensusAdmin
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.DataGridView dgvMDSMapping;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;

		private DataSet dsMDSMapping;
		private bool editmode;
		private bool bLoading;

		public PanelMDSMapping()
		{
			InitializeComponent();
		}

		public bool EditMode
		{
			get { return editmode; }
		}

		/// <summary>
		/// Loads the marital status mapping of the facility from the server; unsaved edits are dropped.
		/// </summary>
		public bool Initialize()
		{
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			if (sc.CheckAccess("MDS Mapping Administration", "", 0, true) != 2)
			{
				this.Visible = false;
				return false;
			}
			bLoading = true;
			Velreto.Server.Maintenance m = new Velreto.Server.Maintenance();
			dsMDSMapping = m.GetFacilityAdmin_MDSMaritalStatusMapping(sc.OrgUnitID, sc.GenerateKey());
			// Rows added here belong to the facility logged in to.
			if (dsMDSMapping.Tables["MDSMaritalStatusMapping"].Columns.Contains("FacilityID"))
				dsMDSMapping.Tables["MDSMaritalStatusMapping"].Columns["FacilityID"].DefaultValue = sc.OrgUnitID;
			dgvMDSMapping.DataSource = dsMDSMapping.Tables["MDSMaritalStatusMapping"];
			dsMDSMapping.Tables["MDSMaritalStatusMapping"].RowChanged += new DataRowChangeEventHandler(Table_Changed);
			dsMDSMapping.Tables["MDSMaritalStatusMapping"].RowDeleted += new DataRowChangeEventHandler(Table_Changed);
			foreach (DataGridViewColumn col in dgvMDSMapping.Columns)
				col.Visible = !col.Name.EndsWith("MappingID");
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
			foreach (DataRow row in dsMDSMapping.Tables["MDSMaritalStatusMapping"].Rows)
			{
				if (row.RowState == DataRowState.Deleted) continue;
				if (row["MDSCode"] == DBNull.Value || row["MDSCode"].ToString().Trim().Length == 0)
				{
					MessageBox.Show("An MDS code is required.");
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
			dgvMDSMapping.EndEdit();
			this.BindingContext[dsMDSMapping.Tables["MDSMaritalStatusMapping"]].EndCurrentEdit();
			if (!IsValid()) return;
			if (dsMDSMapping.HasChanges())
			{
				SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
				Velreto.Server.Maintenance m = new Velreto.Server.Maintenance();
				m.SetFacilityAdmin_MDSMaritalStatusMapping(dsMDSMapping.GetChanges(), sc.GenerateKey());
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
			this.dgvMDSMapping = new System.Windows.Forms.DataGridView();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgvMDSMapping)).BeginInit();
			this.SuspendLayout();
			this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Size = new System.Drawing.Size(500, 20);
			this.lblTitle.Text = "MDS Marital Status Mapping";
			this.dgvMDSMapping.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvMDSMapping.AllowUserToAddRows = true;
			this.dgvMDSMapping.AllowUserToDeleteRows = false;
			this.dgvMDSMapping.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvMDSMapping.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvMDSMapping.Location = new System.Drawing.Point(8, 32);
			this.dgvMDSMapping.Name = "dgvMDSMapping";
			this.dgvMDSMapping.Size = new System.Drawing.Size(776, 490);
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
			this.Controls.Add(this.dgvMDSMapping);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.Name = "PanelMDSMapping";
			this.Size = new System.Drawing.Size(792, 574);
			((System.ComponentModel.ISupportInitialize)(this.dgvMDSMapping)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
