/*
 * Loads all formulary plans from the server into a read-only grid that selects one whole row at a
 * time, and returns the plan chosen. Initialize must run before the dialog is shown so that
 * dtPlans is set. Select copies the current row's ID and name into the public fields and closes
 * with OK; Cancel leaves those fields unset.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Chooses the drug formulary plan of an insurance (Maintenance.FormularyPlanSelect).
	/// FormularyPlanID and FormularyPlan hold the choice after OK.
	/// </summary>
	public class frmSelectFormularyPlan : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGridView dgvPlans;
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.Button btnCancel;

		public int FormularyPlanID;
		public string FormularyPlan;
		private DataTable dtPlans;

		public frmSelectFormularyPlan()
		{
			InitializeComponent();
		}

		public void Initialize()
		{
			dtPlans = new Velreto.Server.Maintenance().FormularyPlanSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()).Tables["FormularyPlan"];
			dgvPlans.DataSource = dtPlans;
			// Columns ending in ID, such as FormularyPlanID, are hidden but stay bound, so Select
			// can still read them.
			foreach (DataGridViewColumn col in dgvPlans.Columns)
				col.Visible = !col.Name.EndsWith("ID");
		}

		private void btnSelect_Click(object sender, EventArgs e)
		{
			if (dgvPlans.CurrentRow == null || dgvPlans.CurrentRow.Index < 0 || dgvPlans.CurrentRow.Index >= dtPlans.Rows.Count)
			{
				MessageBox.Show("Please select a formulary plan.", "Formulary Plan");
				return;
			}
			// DataBoundItem is a DataRowView because the grid is bound to a DataTable.
			DataRowView drv = (DataRowView)dgvPlans.CurrentRow.DataBoundItem;
			FormularyPlanID = Convert.ToInt32(drv["FormularyPlanID"]);
			FormularyPlan = drv["Name"].ToString();
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.dgvPlans = new System.Windows.Forms.DataGridView();
			this.dgvPlans.Location = new System.Drawing.Point(8, 8);
			this.dgvPlans.Size = new System.Drawing.Size(440, 240);
			this.dgvPlans.Name = "dgvPlans";
			this.dgvPlans.ReadOnly = true;
			this.dgvPlans.AllowUserToAddRows = false;
			this.dgvPlans.MultiSelect = false;
			this.dgvPlans.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvPlans.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.Controls.Add(this.dgvPlans);
			this.btnSelect = new System.Windows.Forms.Button();
			this.btnSelect.Location = new System.Drawing.Point(292, 256);
			this.btnSelect.Size = new System.Drawing.Size(75, 23);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Text = "Select";
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			this.Controls.Add(this.btnSelect);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.Location = new System.Drawing.Point(373, 256);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnCancel);

			this.ClientSize = new System.Drawing.Size(456, 288);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSelectFormularyPlan";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Formulary Plan";
		}
	}
}
