using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// A setup page that edits one table of the facility in a grid (PanelCPAdmin,
	/// PanelFacilityCounties, PanelMDSMapping, PanelGroupDefaults, PanelSummarizationGroup): each
	/// page names its title, security name, table, the column a row needs and the message when it
	/// is empty, the ID columns it hides, and the Maintenance calls that read and save the table.
	/// </summary>
	public abstract class PanelGridEdit : Velreto.Client.Common.CustomUserControl
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.DataGridView dgvGrid;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;

		private DataSet dsGrid;
		private bool editmode;
		private bool bLoading;

		protected PanelGridEdit()
		{
			InitializeComponent();
			this.lblTitle.Text = Title;
			this.Name = GetType().Name;
		}

		/// <summary>The heading of the page.</summary>
		protected abstract string Title { get; }
		/// <summary>The page's name in the user's rights; only full access (2) opens it.</summary>
		protected abstract string SecurityName { get; }
		/// <summary>The table of the data set the grid edits.</summary>
		protected abstract string TableName { get; }
		/// <summary>The column no row may leave empty, and the message when one does.</summary>
		protected abstract string RequiredColumn { get; }
		protected abstract string RequiredMessage { get; }
		/// <summary>Columns whose names end in this are not shown.</summary>
		protected abstract string HiddenIDSuffix { get; }
		/// <summary>Reads the table from the server.</summary>
		protected abstract DataSet SelectRows(Velreto.Server.Maintenance m, SecurityContext sc);
		/// <summary>Sends the changed rows to the server.</summary>
		protected abstract void SaveRows(Velreto.Server.Maintenance m, DataSet changes, SecurityContext sc);

		public bool EditMode
		{
			get { return editmode; }
		}

		/// <summary>
		/// Loads the table from the server; unsaved edits are dropped.
		/// </summary>
		public bool Initialize()
		{
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			if (sc.CheckAccess(SecurityName, "", 0, true) != (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return false;
			}
			bLoading = true;
			Velreto.Server.Maintenance m = new Velreto.Server.Maintenance();
			dsGrid = SelectRows(m, sc);
			DataTable table = dsGrid.Tables[TableName];
			// Rows added here belong to the facility logged in to.
			if (table.Columns.Contains("FacilityID"))
				table.Columns["FacilityID"].DefaultValue = sc.OrgUnitID;
			dgvGrid.DataSource = table;
			table.RowChanged += new DataRowChangeEventHandler(Table_Changed);
			table.RowDeleted += new DataRowChangeEventHandler(Table_Changed);
			foreach (DataGridViewColumn col in dgvGrid.Columns)
				col.Visible = !col.Name.EndsWith(HiddenIDSuffix);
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
			foreach (DataRow row in dsGrid.Tables[TableName].Rows)
			{
				if (row.RowState == DataRowState.Deleted) continue;
				if (row[RequiredColumn] == DBNull.Value || row[RequiredColumn].ToString().Trim().Length == 0)
				{
					MessageBox.Show(RequiredMessage);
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
			dgvGrid.EndEdit();
			this.BindingContext[dsGrid.Tables[TableName]].EndCurrentEdit();
			if (!IsValid()) return;
			if (dsGrid.HasChanges())
			{
				SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
				SaveRows(new Velreto.Server.Maintenance(), dsGrid.GetChanges(), sc);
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
			this.dgvGrid = new System.Windows.Forms.DataGridView();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgvGrid)).BeginInit();
			this.SuspendLayout();
			this.lblTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Size = new System.Drawing.Size(500, 20);
			this.dgvGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvGrid.AllowUserToAddRows = true;
			this.dgvGrid.AllowUserToDeleteRows = false;
			this.dgvGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvGrid.Location = new System.Drawing.Point(8, 32);
			this.dgvGrid.Name = "dgvGrid";
			this.dgvGrid.Size = new System.Drawing.Size(776, 490);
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
			this.Controls.Add(this.dgvGrid);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.Size = new System.Drawing.Size(792, 574);
			((System.ComponentModel.ISupportInitialize)(this.dgvGrid)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
