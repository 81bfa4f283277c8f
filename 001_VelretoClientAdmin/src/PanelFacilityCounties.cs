using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// County Administration page of PanelFacilityAdmin: the counties the facility works with,
	/// read by Maintenance.GetFacilityAdmin_County and saved by SetFacilityAdmin_County.
	/// </summary>
	public class PanelFacilityCounties : Velreto.Client.Common.CustomUserControl, iFacilitySetup
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.DataGridView dgvCounty;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;

		private DataSet dsCounty;
		private bool editmode;
		private bool bLoading;

		public PanelFacilityCounties()
		{
			InitializeComponent();
		}

		public bool EditMode
		{
			get { return editmode; }
		}

		/// <summary>
		/// Loads the counties of the facility from the server; unsaved edits are dropped.
		/// </summary>
		public bool Initialize()
		{
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			if (sc.CheckAccess("County Administration", "", 0, true) != 2)
			{
				this.Visible = false;
				return false;
			}
			bLoading = true;
			Velreto.Server.Maintenance m = new Velreto.Server.Maintenance();
			dsCounty = m.GetFacilityAdmin_County(sc.OrgUnitID, sc.GenerateKey());
			// Rows added here belong to the facility logged in to.
			if (dsCounty.Tables["County"].Columns.Contains("FacilityID"))
				dsCounty.Tables["County"].Columns["FacilityID"].DefaultValue = sc.OrgUnitID;
			dgvCounty.DataSource = dsCounty.Tables["County"];
			dsCounty.Tables["County"].RowChanged += new DataRowChangeEventHandler(Table_Changed);
			dsCounty.Tables["County"].RowDeleted += new DataRowChangeEventHandler(Table_Changed);
			foreach (DataGridViewColumn col in dgvCounty.Columns)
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
			foreach (DataRow row in dsCounty.Tables["County"].Rows)
			{
				if (row.RowState == DataRowState.Deleted) continue;
				if (row["Name"] == DBNull.Value || row["Name"].ToString().Trim().Length == 0)
				{
					MessageBox.Show("A county name is required.");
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
			dgvCounty.EndEdit();
			this.BindingContext[dsCounty.Tables["County"]].EndCurrentEdit();
			if (!IsValid()) return;
			if (dsCounty.HasChanges())
			{
				SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
				Velreto.Server.Maintenance m = new Velreto.Server.Maintenance();
				m.SetFacilityAdmin_County(dsCounty.GetChanges(), sc.GenerateKey());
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
			this.dgvCounty = new System.Windows.Forms.DataGridView();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgvCounty)).BeginInit();
			this.SuspendLayout();
			this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Size = new System.Drawing.Size(500, 20);
			this.lblTitle.Text = "Counties";
			this.dgvCounty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvCounty.AllowUserToAddRows = true;
			this.dgvCounty.AllowUserToDeleteRows = false;
			this.dgvCounty.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvCounty.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvCounty.Location = new System.Drawing.Point(8, 32);
			this.dgvCounty.Name = "dgvCounty";
			this.dgvCounty.Size = new System.Drawing.Size(776, 490);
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
			this.Controls.Add(this.dgvCounty);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.Name = "PanelFacilityCounties";
			this.Size = new System.Drawing.Size(792, 574);
			((System.ComponentModel.ISupportInitialize)(this.dgvCounty)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
