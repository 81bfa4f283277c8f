using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Summarization Groups page of PanelService: the groups services are summarized under on
	/// bills, read by Maintenance.GetSummarizationGroups and saved by SetSummarizationGroup.
	/// </summary>
	public class PanelSummarizationGroup : Velreto.Client.Common.CustomUserControl, iServiceAdmin
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.DataGridView dgvGroup;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;

		private DataSet dsGroup;
		private bool editmode;
		private bool bLoading;

		public PanelSummarizationGroup()
		{
			InitializeComponent();
		}

		public bool EditMode
		{
			get { return editmode; }
		}

		/// <summary>
		/// Loads the summarization groups from the server; unsaved edits are dropped.
		/// </summary>
		public bool Initialize()
		{
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			if (sc.CheckAccess("Service Summarization Groups", "", 0, true) != 2)
			{
				this.Visible = false;
				return false;
			}
			bLoading = true;
			Velreto.Server.Maintenance m = new Velreto.Server.Maintenance();
			dsGroup = m.GetSummarizationGroups(sc.GenerateKey());
			// Rows added here belong to the facility logged in to.
			if (dsGroup.Tables["SummarizationGroup"].Columns.Contains("FacilityID"))
				dsGroup.Tables["SummarizationGroup"].Columns["FacilityID"].DefaultValue = sc.OrgUnitID;
			dgvGroup.DataSource = dsGroup.Tables["SummarizationGroup"];
			dsGroup.Tables["SummarizationGroup"].RowChanged += new DataRowChangeEventHandler(Table_Changed);
			dsGroup.Tables["SummarizationGroup"].RowDeleted += new DataRowChangeEventHandler(Table_Changed);
			foreach (DataGridViewColumn col in dgvGroup.Columns)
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
			foreach (DataRow row in dsGroup.Tables["SummarizationGroup"].Rows)
			{
				if (row.RowState == DataRowState.Deleted) continue;
				if (row["Name"] == DBNull.Value || row["Name"].ToString().Trim().Length == 0)
				{
					MessageBox.Show("A group name is required.");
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
			dgvGroup.EndEdit();
			this.BindingContext[dsGroup.Tables["SummarizationGroup"]].EndCurrentEdit();
			if (!IsValid()) return;
			if (dsGroup.HasChanges())
			{
				SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
				Velreto.Server.Maintenance m = new Velreto.Server.Maintenance();
				m.SetSummarizationGroup(dsGroup.GetChanges(), sc.GenerateKey());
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
			this.dgvGroup = new System.Windows.Forms.DataGridView();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).BeginInit();
			this.SuspendLayout();
			this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Size = new System.Drawing.Size(500, 20);
			this.lblTitle.Text = "Summarization Groups";
			this.dgvGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvGroup.AllowUserToAddRows = true;
			this.dgvGroup.AllowUserToDeleteRows = false;
			this.dgvGroup.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvGroup.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvGroup.Location = new System.Drawing.Point(8, 32);
			this.dgvGroup.Name = "dgvGroup";
			this.dgvGroup.Size = new System.Drawing.Size(776, 490);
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
			this.Controls.Add(this.dgvGroup);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.Name = "PanelSummarizationGroup";
			this.Size = new System.Drawing.Size(792, 574);
			((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
