using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Quick entry of bed prices: one ucQBedPrice row per subplan of the chosen plan for one bed
	/// service (Maintenance.QuickEntryTripleBedSelect), holding its current price. Save writes the
	/// price of each row given an allowable price, from the effective date
	/// (Maintenance.TripleServiceUpdate). Medicaid insurances also enable the rate and category codes.
	/// </summary>
	public class frmQuickEntryBedPricing : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblStartDate;
		private DateTimePickerCustom dtpcStartDate;
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.Panel pnlPrices;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;

		private int ServiceID;

		public frmQuickEntryBedPricing()
		{
			InitializeComponent();
		}

		public void Initialize(bool Medicaid, int InsuranceID, int ServiceID)
		{
			this.ServiceID = ServiceID;
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			DataTable dtPrices = new Velreto.Server.Maintenance().QuickEntryTripleBedSelect(sc.OrgUnitID, InsuranceID, ServiceID, sc.GenerateKey()).Tables[0];
			DataView dvBillable = new DataView(((DataSet)Cache.GetCacheObject("ServiceSupport")).Tables["xBillableStatus"]);
			DataView dvCategoryCode = new DataView(((DataSet)Cache.GetCacheObject("BillingSupport")).Tables["xMedicaidCategoryCode"]);
			DataView dvRateCode = new DataView(((DataSet)Cache.GetCacheObject("BillingSupport")).Tables["xMedicaidRateCode"]);
			for (int i = 0; i < dtPrices.Rows.Count; i++)
			{
				ucQBedPrice uc = new ucQBedPrice();
				uc.Location = new System.Drawing.Point(0, i * uc.Height);
				pnlPrices.Controls.Add(uc);
				uc.Initialize(dtPrices.Rows[i], Medicaid, dvBillable, dvCategoryCode, dvRateCode);
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if (dtpcStartDate.Text.Length == 0 || !dtpcStartDate.CheckValidDate())
			{
				MessageBox.Show("Effective Date required", "Quick Entry");
				return;
			}
			System.Collections.Generic.List<ucQBedPrice> priced = new System.Collections.Generic.List<ucQBedPrice>();
			foreach (ucQBedPrice uc in pnlPrices.Controls)
			{
				// A row showing accommodation specific pricing, or given no allowable price, is left as it is.
				if (!uc.txtAllowable.Visible || uc.txtAllowable.Text.Length == 0) continue;
				if (uc.cmbBillable.SelectedValue == null)
				{
					MessageBox.Show("Billable Status required for " + uc.lblSubplan.Text, "Quick Entry");
					return;
				}
				// The row refuses a price on leaving its box, but focus need not stay there (under Mono it moves
				// on), so a price the row does not accept is refused here, with its message, before any row is written.
				decimal price;
				if (!Decimal.TryParse(uc.txtAllowable.Text, System.Globalization.NumberStyles.Currency, null, out price))
				{
					MessageBox.Show("Invalid Allowable Amount");
					uc.txtAllowable.Focus();
					return;
				}
				if (uc.txtReimbursement.Text.Length > 0 && !Decimal.TryParse(uc.txtReimbursement.Text, System.Globalization.NumberStyles.Currency, null, out price))
				{
					MessageBox.Show("Invalid Reimburse Amount");
					uc.txtReimbursement.Focus();
					return;
				}
				priced.Add(uc);
			}
			if (priced.Count == 0)
			{
				MessageBox.Show("No prices were entered.", "Quick Entry");
				return;
			}
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			Velreto.Server.Maintenance m = new Velreto.Server.Maintenance();
			foreach (ucQBedPrice uc in priced)
			{
				decimal allowable = Decimal.Parse(uc.txtAllowable.Text, System.Globalization.NumberStyles.Currency);
				decimal reimbursement = uc.txtReimbursement.Text.Length == 0 ? allowable : Decimal.Parse(uc.txtReimbursement.Text, System.Globalization.NumberStyles.Currency);
				// The row's price is updated; a cleared row (Tag 0) adds a new one.
				m.TripleServiceUpdate(Convert.ToInt32(uc.Tag), ServiceID, sc.OrgUnitID, uc.InsuranceID,
					DateTime.SpecifyKind(DateTime.Parse(dtpcStartDate.Text), DateTimeKind.Unspecified), (int)uc.cmbBillable.SelectedValue,
					reimbursement, allowable, 0, uc.cmbMedicaidRateCode.SelectedIndex < 0 ? 0 : (int)uc.cmbMedicaidRateCode.SelectedValue,
					uc.cmbMedicaidCategoryCode.SelectedIndex < 0 ? 0 : (int)uc.cmbMedicaidCategoryCode.SelectedValue, 0, 0, 0, sc.GenerateKey());
			}
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblStartDate.Location = new System.Drawing.Point(8, 12);
			this.lblStartDate.Size = new System.Drawing.Size(80, 16);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Text = "Effective Date";
			this.Controls.Add(this.lblStartDate);
			this.dtpcStartDate = new DateTimePickerCustom();
			this.dtpcStartDate.AccessibleName = "Effective Date";
			this.dtpcStartDate.Location = new System.Drawing.Point(92, 8);
			this.dtpcStartDate.LowCalendar = ((short)(0));
			this.dtpcStartDate.MonthOnly = false;
			this.dtpcStartDate.Name = "dtpcStartDate";
			this.dtpcStartDate.Size = new System.Drawing.Size(104, 24);
			this.Controls.Add(this.dtpcStartDate);
			// Column headings above the rows, at the ucQBedPrice fields' places.
			string[] headings = { "Subplan", "Billable Status", "Reimburse", "Allowable", "Medicaid Rate Code", "Category Code" };
			int[] left = { 0, 127, 253, 319, 385, 543 }, width = { 120, 120, 64, 64, 152, 104 };
			for (int i = 0; i < headings.Length; i++)
			{
				this.lblHeader = new System.Windows.Forms.Label();
				this.lblHeader.Location = new System.Drawing.Point(12 + left[i], 42);
				this.lblHeader.Size = new System.Drawing.Size(width[i], 16);
				this.lblHeader.Text = headings[i];
				this.Controls.Add(this.lblHeader);
			}
			this.pnlPrices = new System.Windows.Forms.Panel();
			this.pnlPrices.AutoScroll = true;
			this.pnlPrices.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlPrices.Location = new System.Drawing.Point(8, 60);
			this.pnlPrices.Size = new System.Drawing.Size(704, 300);
			this.pnlPrices.Name = "pnlPrices";
			this.Controls.Add(this.pnlPrices);
			this.btnSave = new System.Windows.Forms.Button();
			this.btnSave.Location = new System.Drawing.Point(556, 368);
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.Name = "btnSave";
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.Controls.Add(this.btnSave);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.Location = new System.Drawing.Point(637, 368);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnCancel);

			// Scaled as its ucQBedPrice rows are, so the headings stay above their fields.
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(720, 400);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmQuickEntryBedPricing";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Quick Entry Bed Pricing";
			this.ResumeLayout(false);
		}
	}
}
