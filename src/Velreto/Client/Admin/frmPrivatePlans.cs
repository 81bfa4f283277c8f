/*
 * Lets the user pick a private plan from the facility's insurance list and saves it as the list
 * price plan for the current organization unit. Initialize binds a view of the table that is
 * filtered and sorted by name, then preselects the current plan. OK validates the choice, stores
 * it through the server and leaves its ID in ListPricePlanID for the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Chooses the private plan whose prices bed pricing shows as list prices (the
	/// ListPricePlanID of the facility), and stores it (Maintenance.SetListPricePlan).
	/// </summary>
	public class frmPrivatePlans : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblPlan;
		private Velreto.Client.Common.CustomComboBox cmbPlan;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public int ListPricePlanID;

		public frmPrivatePlans()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Offers the plans (xInsuranceID 3) of the insurance table given.
		/// </summary>
		public void Initialize(DataTable dtPrivate, int ListPricePlanID)
		{
			this.ListPricePlanID = ListPricePlanID;
			cmbPlan.DisplayMember = "Name";
			cmbPlan.ValueMember = "InsuranceID";
			cmbPlan.DataSource = new DataView(dtPrivate, "xInsuranceID = 3", "Name", DataViewRowState.CurrentRows);
			// An ID of zero or less means no plan is set, so the combo starts with nothing chosen.
			if (ListPricePlanID > 0)
				cmbPlan.SelectedValue = ListPricePlanID;
			else
				cmbPlan.SelectedIndex = -1;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (cmbPlan.SelectedValue == null)
			{
				MessageBox.Show("Please select a plan.", "List Price Plan");
				return;
			}
			ListPricePlanID = (int)cmbPlan.SelectedValue;
			SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			new Velreto.Server.Maintenance().SetListPricePlan(sc.OrgUnitID, ListPricePlanID, sc.GenerateKey());
			// Setting DialogResult closes the modal dialog. When nothing is selected, the return
			// above keeps the dialog open.
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblPlan = new System.Windows.Forms.Label();
			this.lblPlan.Location = new System.Drawing.Point(12, 16);
			this.lblPlan.Size = new System.Drawing.Size(100, 20);
			this.lblPlan.Name = "lblPlan";
			this.lblPlan.Text = "List price plan:";
			this.Controls.Add(this.lblPlan);
			this.cmbPlan = new Velreto.Client.Common.CustomComboBox();
			this.cmbPlan.Location = new System.Drawing.Point(116, 12);
			this.cmbPlan.Size = new System.Drawing.Size(260, 21);
			this.cmbPlan.Name = "cmbPlan";
			this.cmbPlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Controls.Add(this.cmbPlan);
			this.btnOK = new System.Windows.Forms.Button();
			this.btnOK.Location = new System.Drawing.Point(220, 52);
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.Controls.Add(this.btnOK);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCancel.Location = new System.Drawing.Point(301, 52);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.btnCancel);

			this.ClientSize = new System.Drawing.Size(388, 88);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPrivatePlans";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "List Price Plan";
		}
	}
}
