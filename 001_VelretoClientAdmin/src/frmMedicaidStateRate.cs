using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// The average Medicaid rates of a state by effective date (Maintenance.GetMedicaidAverageStateRate
	/// and SetMedicaidAverageStateRate).
	/// </summary>
	public class frmMedicaidStateRate : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGridView dgvRates;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnClose;

		private DataSet dsRates;
		private int xStateID;

		public frmMedicaidStateRate()
		{
			InitializeComponent();
		}

		public void Initialize(int xStateID)
		{
			this.xStateID = xStateID;
			dsRates = new Velreto.Server.Maintenance().GetMedicaidAverageStateRate(xStateID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			dgvRates.DataSource = dsRates.Tables[0];
			foreach (DataGridViewColumn col in dgvRates.Columns)
				col.Visible = !col.Name.EndsWith("ID");
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			dgvRates.EndEdit();
			this.BindingContext[dsRates.Tables[0]].EndCurrentEdit();
			foreach (DataRow row in dsRates.Tables[0].Rows)
			{
				if (row.RowState == DataRowState.Deleted) continue;
				if (row["EffectiveDate"] == DBNull.Value || row["Rate"] == DBNull.Value)
				{
					MessageBox.Show("Every rate needs an effective date and a rate.", "State Rate");
					return;
				}
				if (row.RowState == DataRowState.Added) row["xStateID"] = xStateID;
			}
			if (dsRates.HasChanges())
				new Velreto.Server.Maintenance().SetMedicaidAverageStateRate(dsRates.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			Initialize(xStateID);
		}

		private void InitializeComponent()
		{
			this.dgvRates = new System.Windows.Forms.DataGridView();
			this.dgvRates.Location = new System.Drawing.Point(8, 8);
			this.dgvRates.Size = new System.Drawing.Size(440, 240);
			this.dgvRates.Name = "dgvRates";
			this.dgvRates.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.Controls.Add(this.dgvRates);
			this.btnSave = new System.Windows.Forms.Button();
			this.btnSave.Location = new System.Drawing.Point(292, 256);
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.Name = "btnSave";
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.Controls.Add(this.btnSave);
			this.btnClose = new System.Windows.Forms.Button();
			this.btnClose.Location = new System.Drawing.Point(373, 256);
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.Name = "btnClose";
			this.btnClose.Text = "Close";
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton = this.btnClose;
			this.Controls.Add(this.btnClose);

			this.ClientSize = new System.Drawing.Size(456, 288);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMedicaidStateRate";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Medicaid State Average Rate";
		}
	}
}
