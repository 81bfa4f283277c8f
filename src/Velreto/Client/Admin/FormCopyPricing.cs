/*
 * Dialog that copies the prices of one insurance to another from an effective date, optionally
 * limited to one service group. Initialize stores the source insurance and pricing type and points
 * the insurance picker at the current facility. It also builds the service-group list with an All
 * row at the top. Copy validates the target and the date, calls the server and reports how many
 * prices were copied.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Copies the prices of one insurance (bed prices when PricingType is 1, service prices when
	/// it is 0) to another insurance from an effective date (Maintenance.TripleServiceCopy).
	/// </summary>
	public class FormCopyPricing : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Label lblGroup;
		private Velreto.Client.Common.ctlInsuranceDisplay ctlInsuranceTo;
		private Velreto.Client.Common.DateTimePickerCustom dtpcDate;
		private Velreto.Client.Common.CustomComboBox cmbServiceGroup;
		private System.Windows.Forms.Button btnCopy;
		private System.Windows.Forms.Button btnCancel;

		private int InsuranceFrom;
		/// <summary>
		/// Passed through to TripleServiceCopy unchanged.
		/// </summary>
		private int PricingType;

		public FormCopyPricing()
		{
			InitializeComponent();
		}

		public void Initialize(string InsuranceName, int InsuranceID, int PricingType)
		{
			InsuranceFrom = InsuranceID;
			this.PricingType = PricingType;
			lblFrom.Text = "Copy from: " + InsuranceName;
			ctlInsuranceTo.FacilityID = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
			DataTable dtGroups = ((DataSet)Cache.GetCacheObject("ServiceSupport")).Tables["Service"].Copy();
			// Lists only rows with xServiceID 0, sorted by Name. ToTable gives a separate table,
			// so the All row added below never reaches the cached data.
			DataView dv = new DataView(dtGroups, "xServiceID = 0", "Name", DataViewRowState.CurrentRows);
			DataTable dt = dv.ToTable();
			DataRow all = dt.NewRow();
			all["ServiceID"] = 0;
			all["Name"] = "All";
			// All is inserted at index 0 with ServiceID 0, so it is the first entry and the
			// selection binding starts on. SelectedValue stays 0 unless the user picks a group.
			dt.Rows.InsertAt(all, 0);
			cmbServiceGroup.DisplayMember = "Name";
			cmbServiceGroup.ValueMember = "ServiceID";
			cmbServiceGroup.DataSource = dt;
		}

		private void btnCopy_Click(object sender, EventArgs e)
		{
			DateTime date;
			// Rejects an empty choice (ID 0 or below) and copying an insurance onto itself.
			if (ctlInsuranceTo.InsuranceID <= 0 || ctlInsuranceTo.InsuranceID == InsuranceFrom)
			{
				MessageBox.Show("Please select the insurance to copy to.", "Copy Pricing");
				return;
			}
			if (!DateTime.TryParse(dtpcDate.Text, out date))
			{
				MessageBox.Show("Please enter a valid effective date.", "Copy Pricing");
				return;
			}
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			// SpecifyKind marks the parsed date as Unspecified, so it is sent as entered with no
			// local or UTC kind attached.
			int copied = new Velreto.Server.Maintenance().TripleServiceCopy(InsuranceFrom, ctlInsuranceTo.InsuranceID, (int)cmbServiceGroup.SelectedValue, DateTime.SpecifyKind(date, DateTimeKind.Unspecified), sc.OrgUnitID, PricingType, sc.OrgUnitID, sc.GenerateKey());
			MessageBox.Show(copied + " price(s) copied.", "Copy Pricing");
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblFrom = new System.Windows.Forms.Label();
			this.lblFrom.Location = new System.Drawing.Point(12, 12);
			this.lblFrom.Size = new System.Drawing.Size(420, 20);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Text = "";
			this.Controls.Add(this.lblFrom);
			this.lblTo = new System.Windows.Forms.Label();
			this.lblTo.Location = new System.Drawing.Point(12, 44);
			this.lblTo.Size = new System.Drawing.Size(100, 20);
			this.lblTo.Name = "lblTo";
			this.lblTo.Text = "Copy to:";
			this.Controls.Add(this.lblTo);
			this.ctlInsuranceTo = new Velreto.Client.Common.ctlInsuranceDisplay();
			this.ctlInsuranceTo.Location = new System.Drawing.Point(116, 40);
			this.ctlInsuranceTo.Size = new System.Drawing.Size(382, 29);
			this.ctlInsuranceTo.Name = "ctlInsuranceTo";
			this.Controls.Add(this.ctlInsuranceTo);
			this.lblDate = new System.Windows.Forms.Label();
			this.lblDate.Location = new System.Drawing.Point(12, 82);
			this.lblDate.Size = new System.Drawing.Size(100, 20);
			this.lblDate.Name = "lblDate";
			this.lblDate.Text = "Effective date:";
			this.Controls.Add(this.lblDate);
			this.dtpcDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.dtpcDate.Location = new System.Drawing.Point(116, 78);
			this.dtpcDate.Size = new System.Drawing.Size(120, 21);
			this.dtpcDate.Name = "dtpcDate";
			this.Controls.Add(this.dtpcDate);
			this.lblGroup = new System.Windows.Forms.Label();
			this.lblGroup.Location = new System.Drawing.Point(12, 114);
			this.lblGroup.Size = new System.Drawing.Size(100, 20);
			this.lblGroup.Name = "lblGroup";
			this.lblGroup.Text = "Service group:";
			this.Controls.Add(this.lblGroup);
			this.cmbServiceGroup = new Velreto.Client.Common.CustomComboBox();
			this.cmbServiceGroup.Location = new System.Drawing.Point(116, 110);
			this.cmbServiceGroup.Size = new System.Drawing.Size(260, 21);
			this.cmbServiceGroup.Name = "cmbServiceGroup";
			this.cmbServiceGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Controls.Add(this.cmbServiceGroup);
			this.btnCopy = new System.Windows.Forms.Button();
			this.btnCopy.Location = new System.Drawing.Point(342, 148);
			this.btnCopy.Size = new System.Drawing.Size(75, 23);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Text = "Copy";
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			this.Controls.Add(this.btnCopy);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.Location = new System.Drawing.Point(423, 148);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnCancel);

			this.ClientSize = new System.Drawing.Size(510, 184);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCopyPricing";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Copy Pricing";
		}
	}
}
