using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// The general ledger accounts an insurance uses for single service groups, in place of its
	/// own (Maintenance.GetXREFInsuranceServiceGroupGL and SetXREFInsuranceServiceGroupGL).
	/// PartB is 1 for a Medicare part B insurance, which keeps its own list.
	/// </summary>
	public class frmInsuranceEditServiceGroupGL : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGridView dgvGL;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnClose;

		private DataSet dsGL;
		private int InsuranceID;
		private int PartB;

		public frmInsuranceEditServiceGroupGL()
		{
			InitializeComponent();
		}

		public void Initialize(int InsuranceID, int PartB)
		{
			this.InsuranceID = InsuranceID;
			this.PartB = PartB;
			dsGL = new Velreto.Server.Maintenance().GetXREFInsuranceServiceGroupGL(InsuranceID, PartB, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			DataTable dt = dsGL.Tables[0];
			if (dt.Columns.Contains("InsuranceID"))
				dt.Columns["InsuranceID"].DefaultValue = InsuranceID;
			dgvGL.DataSource = dt;
			foreach (DataGridViewColumn col in dgvGL.Columns)
				col.Visible = !col.Name.StartsWith("XREF") && col.Name != "InsuranceID";
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			dgvGL.EndEdit();
			this.BindingContext[dsGL.Tables[0]].EndCurrentEdit();
			if (dsGL.HasChanges())
				new Velreto.Server.Maintenance().SetXREFInsuranceServiceGroupGL(dsGL.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			Initialize(InsuranceID, PartB);
		}

		private void InitializeComponent()
		{
			this.dgvGL = new System.Windows.Forms.DataGridView();
			this.dgvGL.Location = new System.Drawing.Point(8, 8);
			this.dgvGL.Size = new System.Drawing.Size(560, 280);
			this.dgvGL.Name = "dgvGL";
			this.dgvGL.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.Controls.Add(this.dgvGL);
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
			this.Name = "frmInsuranceEditServiceGroupGL";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Service Group GL Accounts";
		}
	}
}
