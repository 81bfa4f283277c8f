using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Group Defaults page of PanelService: the default values a service group gives new service
	/// entries, read by Maintenance.ServiceGroupDefaultSelect and saved by ServiceGroupDefaultSet.
	/// </summary>
	public class PanelGroupDefaults : Velreto.Client.Common.CustomUserControl, iServiceAdmin
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.DataGridView dgvDefaults;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;

		private DataSet dsDefaults;
		private bool editmode;
		private bool bLoading;

		public PanelGroupDefaults()
		{
			InitializeComponent();
		}

		public bool EditMode
		{
			get { return editmode; }
		}

		/// <summary>
		/// Loads the service group defaults from the server; unsaved edits are dropped.
		/// </summary>
		public bool Initialize()
		{
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			if (sc.CheckAccess("Service Group Defaults", "", 0, true) != 2)
			{
				this.Visible = false;
				return false;
			}
			bLoading = true;
			Velreto.Server.Maintenance m = new Velreto.Server.Maintenance();
			dsDefaults = m.ServiceGroupDefaultSelect(sc.GenerateKey());
			// Rows added here belong to the facility logged in to.
			if (dsDefaults.Tables["ServiceGroupDefault"].Columns.Contains("FacilityID"))
				dsDefaults.Tables["ServiceGroupDefault"].Columns["FacilityID"].DefaultValue = sc.OrgUnitID;
			dgvDefaults.DataSource = dsDefaults.Tables["ServiceGroupDefault"];
			dsDefaults.Tables["ServiceGroupDefault"].RowChanged += new DataRowChangeEventHandler(Table_Changed);
			dsDefaults.Tables["ServiceGroupDefault"].RowDeleted += new DataRowChangeEventHandler(Table_Changed);
			foreach (DataGridViewColumn col in dgvDefaults.Columns)
				col.Visible = !col.Name.EndsWith("DefaultID");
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
			foreach (DataRow row in dsDefaults.Tables["ServiceGroupDefault"].Rows)
			{
				if (row.RowState == DataRowState.Deleted) continue;
				if (row["ServiceID"] == DBNull.Value || row["ServiceID"].ToString().Trim().Length == 0)
				{
					MessageBox.Show("A service is required.");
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
			dgvDefaults.EndEdit();
			this.BindingContext[dsDefaults.Tables["ServiceGroupDefault"]].EndCurrentEdit();
			if (!IsValid()) return;
			if (dsDefaults.HasChanges())
			{
				SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
				Velreto.Server.Maintenance m = new Velreto.Server.Maintenance();
				m.ServiceGroupDefaultSet(dsDefaults.GetChanges(), sc.GenerateKey());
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
			this.dgvDefaults = new System.Windows.Forms.DataGridView();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgvDefaults)).BeginInit();
			this.SuspendLayout();
			this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Size = new System.Drawing.Size(500, 20);
			this.lblTitle.Text = "Service Group Defaults";
			this.dgvDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvDefaults.AllowUserToAddRows = true;
			this.dgvDefaults.AllowUserToDeleteRows = false;
			this.dgvDefaults.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvDefaults.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvDefaults.Location = new System.Drawing.Point(8, 32);
			this.dgvDefaults.Name = "dgvDefaults";
			this.dgvDefaults.Size = new System.Drawing.Size(776, 490);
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
			this.Controls.Add(this.dgvDefaults);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.Name = "PanelGroupDefaults";
			this.Size = new System.Drawing.Size(792, 574);
			((System.ComponentModel.ISupportInitialize)(this.dgvDefaults)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
