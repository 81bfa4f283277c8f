using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Quick entry of bed prices: every bed of the facility for one insurance and bed service
	/// (Maintenance.QuickEntryTripleBedSelect), with a start date and prices to fill in. Save adds
	/// a price for each bed given one (Maintenance.TripleServiceUpdate). Medicaid insurances also
	/// show the rate and category codes.
	/// </summary>
	public class frmQuickEntryBedPricing : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGridView dgvBeds;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;

		private DataTable dtBeds;
		private int InsuranceID;
		private int ServiceID;

		public frmQuickEntryBedPricing()
		{
			InitializeComponent();
		}

		public void Initialize(bool Medicaid, int InsuranceID, int ServiceID)
		{
			this.InsuranceID = InsuranceID;
			this.ServiceID = ServiceID;
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			dtBeds = new Velreto.Server.Maintenance().QuickEntryTripleBedSelect(sc.OrgUnitID, InsuranceID, ServiceID, sc.GenerateKey()).Tables[0];
			dgvBeds.DataSource = dtBeds;
			foreach (DataGridViewColumn col in dgvBeds.Columns)
			{
				col.Visible = !col.Name.EndsWith("ID") || (Medicaid && (col.Name == "xMedicaidRateCodeID" || col.Name == "xMedicaidCategoryCodeID"));
				col.ReadOnly = col.Name == "BedName";
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			dgvBeds.EndEdit();
			this.BindingContext[dtBeds].EndCurrentEdit();
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.Server.Maintenance m = new Velreto.Server.Maintenance();
			int saved = 0;
			foreach (DataRow row in dtBeds.Rows)
			{
				if (row.RowState != DataRowState.Modified) continue;
				if (row["StartDate"] == DBNull.Value || row["Allowable"] == DBNull.Value)
				{
					MessageBox.Show("Each bed given a price needs a start date and an allowable price.", "Quick Entry");
					return;
				}
				decimal allowable = Convert.ToDecimal(row["Allowable"]);
				decimal reimbursement = row["ReimbursementPrice"] == DBNull.Value ? allowable : Convert.ToDecimal(row["ReimbursementPrice"]);
				m.TripleServiceUpdate(0, ServiceID, sc.OrgUnitID, InsuranceID, DateTime.SpecifyKind((DateTime)row["StartDate"], DateTimeKind.Unspecified),
					Convert.ToInt32(row["xBillableStatusID"]), reimbursement, allowable, Convert.ToInt32(row["xAccomodationID"]),
					Convert.ToInt32(row["xMedicaidRateCodeID"]), Convert.ToInt32(row["xMedicaidCategoryCodeID"]), 0, 0, 0, sc.GenerateKey());
				saved++;
			}
			if (saved == 0)
			{
				MessageBox.Show("No prices were entered.", "Quick Entry");
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.dgvBeds = new System.Windows.Forms.DataGridView();
			this.dgvBeds.Location = new System.Drawing.Point(8, 8);
			this.dgvBeds.Size = new System.Drawing.Size(620, 360);
			this.dgvBeds.Name = "dgvBeds";
			this.dgvBeds.AllowUserToAddRows = false;
			this.dgvBeds.AllowUserToDeleteRows = false;
			this.dgvBeds.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.Controls.Add(this.dgvBeds);
			this.btnSave = new System.Windows.Forms.Button();
			this.btnSave.Location = new System.Drawing.Point(472, 376);
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.Name = "btnSave";
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.Controls.Add(this.btnSave);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.Location = new System.Drawing.Point(553, 376);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnCancel);

			this.ClientSize = new System.Drawing.Size(636, 408);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmQuickEntryBedPricing";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Quick Entry Bed Pricing";
		}
	}
}
