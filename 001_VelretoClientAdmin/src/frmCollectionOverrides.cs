using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// The collection status tasks a payor overrides (Maintenance.CollectionPayorStatusTaskOverride_Select
	/// and _Update), for the payor of the insurance being edited and the insurance above it.
	/// </summary>
	public class frmCollectionOverrides : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGridView dgvOverrides;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnClose;

		private DataSet dsOverrides;
		private int PayorID;
		private int ParentPayorID;

		public frmCollectionOverrides()
		{
			InitializeComponent();
		}

		public void Initialize(int PayorID, int ParentPayorID)
		{
			this.PayorID = PayorID;
			this.ParentPayorID = ParentPayorID;
			dsOverrides = new Velreto.Server.Maintenance().CollectionPayorStatusTaskOverride_Select(PayorID, ParentPayorID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			DataTable dt = dsOverrides.Tables[0];
			if (dt.Columns.Contains("PayorID"))
				dt.Columns["PayorID"].DefaultValue = PayorID;
			dgvOverrides.DataSource = dt;
			foreach (DataGridViewColumn col in dgvOverrides.Columns)
				col.Visible = !col.Name.EndsWith("OverrideID") && col.Name != "PayorID";
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			dgvOverrides.EndEdit();
			this.BindingContext[dsOverrides.Tables[0]].EndCurrentEdit();
			if (dsOverrides.HasChanges())
				new Velreto.Server.Maintenance().CollectionPayorStatusTaskOverride_Update(dsOverrides.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			Initialize(PayorID, ParentPayorID);
		}

		private void InitializeComponent()
		{
			this.dgvOverrides = new System.Windows.Forms.DataGridView();
			this.dgvOverrides.Location = new System.Drawing.Point(8, 8);
			this.dgvOverrides.Size = new System.Drawing.Size(560, 280);
			this.dgvOverrides.Name = "dgvOverrides";
			this.dgvOverrides.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.Controls.Add(this.dgvOverrides);
			this.btnSave = new System.Windows.Forms.Button();
			this.btnSave.Location = new System.Drawing.Point(412, 296);
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.Name = "btnSave";
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.Controls.Add(this.btnSave);
			this.btnClose = new System.Windows.Forms.Button();
			this.btnClose.Location = new System.Drawing.Point(493, 296);
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.Name = "btnClose";
			this.btnClose.Text = "Close";
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton = this.btnClose;
			this.Controls.Add(this.btnClose);

			this.ClientSize = new System.Drawing.Size(576, 328);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCollectionOverrides";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Collection Overrides";
		}
	}
}
