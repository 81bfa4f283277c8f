/*
 * A one-row pricing editor built from a single DataRow. Initialize binds the three combo boxes to
 * the views it is given, then fills the label, the ID fields and Tag from the row. If the row's
 * accommodation ID is nonzero, every input is hidden and only a notice is shown; otherwise the
 * stored prices and codes are loaded. The Leave handlers put typed amounts back into currency
 * form, and ClearControl empties the inputs. Controls are public fields, so the host reads the
 * edited values directly.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	public class ucQBedPrice : System.Windows.Forms.UserControl
	{
		public int InsuranceID;
		public int XREFInsuranceServiceLocationID;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		public Velreto.Client.Common.CustomComboBox cmbMedicaidRateCode;
		public Velreto.Client.Common.CustomComboBox cmbMedicaidCategoryCode;
		public System.Windows.Forms.Label lblSubplan;
		public Velreto.Client.Common.CustomComboBox cmbBillable;
		public System.Windows.Forms.TextBox txtAllowable;
		public System.Windows.Forms.TextBox txtReimbursement;
		public System.Windows.Forms.Label lblPricingExists;
		private Velreto.Client.Common.VelretoButton btnClear;

		public ucQBedPrice()
		{
			InitializeComponent();
		}

		public void Initialize(DataRow dr, bool MedicaidYes, DataView dvBillable, DataView dvCategoryCode, DataView dvRateCode)
		{
			cmbBillable.DataSource = dvBillable;
			cmbBillable.ValueMember = "xBillableStatusID";
			cmbBillable.DisplayMember = "Description";
			// Each combo gets its own BindingContext, so its selection is not tied to another
			// control bound to the same DataView through the form's shared context.
			cmbBillable.BindingContext = new BindingContext();

			cmbMedicaidCategoryCode.DataSource = dvCategoryCode;
			cmbMedicaidCategoryCode.ValueMember = "xMedicaidCategoryCodeID";
			cmbMedicaidCategoryCode.DisplayMember = "Description";
			cmbMedicaidCategoryCode.BindingContext = new BindingContext();

			cmbMedicaidRateCode.DataSource = dvRateCode;
			cmbMedicaidRateCode.ValueMember = "xMedicaidRateCodeID";
			cmbMedicaidRateCode.DisplayMember = "Description";
			cmbMedicaidRateCode.BindingContext = new BindingContext();

			// The rate and category code combos can be edited only when MedicaidYes is true; the
			// billable combo stays enabled either way.
			cmbMedicaidRateCode.Enabled = cmbMedicaidCategoryCode.Enabled = MedicaidYes;

			lblSubplan.Text = dr["Name"].ToString();
			// Tag holds the ID as a string here, but ClearControl later replaces it with the
			// integer 0.
			this.Tag = dr["XREFInsuranceServiceLocationID"].ToString();
			// These casts throw if the column holds DBNull or a type other than Int32.
			XREFInsuranceServiceLocationID = (int)dr["XREFInsuranceServiceLocationID"];
			InsuranceID = (int)dr["InsuranceID"];

			// A nonzero xAccomodationID hides every input and the clear button, so this row cannot
			// be edited.
			if ((Int32)dr["xAccomodationID"] != 0)
			{
				lblPricingExists.Visible = true;
				txtReimbursement.Visible = false;
				txtAllowable.Visible = false;
				cmbBillable.Visible = false;
				cmbMedicaidRateCode.Visible = false;
				cmbMedicaidCategoryCode.Visible = false;
				btnClear.Visible = false;
			}
			else
			{
				lblPricingExists.Visible = false;
				// A DBNull column gives an empty string, which leaves the box blank. A stored 12.5
				// is shown as "$12.50" under en-US.
				if (dr["ReimbursementPrice"].ToString().Length > 0)
				{
					txtReimbursement.Text = Convert.ToDecimal(dr["ReimbursementPrice"].ToString()).ToString("C");
				}
				else
				{
					txtReimbursement.Text = "";
				}

				if (dr["Allowable"].ToString().Length > 0)
				{
					txtAllowable.Text = Convert.ToDecimal(dr["Allowable"].ToString()).ToString("C");
				}
				else
				{
					txtAllowable.Text = "";
				}
				cmbBillable.SelectedValue = (Int32)dr["xBillableStatusID"];
				cmbMedicaidRateCode.SelectedValue = (Int32)dr["xMedicaidRateCodeID"];
				cmbMedicaidCategoryCode.SelectedValue = (Int32)dr["xMedicaidCategoryCodeID"];
				btnClear.Visible = true;
			}
		}

		private void txtReimbursement_Leave(object sender, System.EventArgs e)
		{
			Decimal dAmount = 0;
			if (txtReimbursement.Text.Length > 0)
			{
				try
				{
					// Currency style accepts a symbol, grouping and parentheses. The round trip
					// through "C" rounds to the culture's currency digits, so under en-US
					// "1234.567" becomes 1234.57 and is shown as "$1,234.57".
					dAmount = Decimal.Parse(txtReimbursement.Text, System.Globalization.NumberStyles.Currency);
					dAmount = Decimal.Parse(dAmount.ToString("C"), System.Globalization.NumberStyles.Currency);
				}
				catch
				{
					// On a parse failure the typed text is left as is and focus goes back to the
					// box.
					MessageBox.Show("Invalid Reimburse Amount");
					txtReimbursement.Focus();
					return;
				}
				txtReimbursement.Text = dAmount.ToString("C");
			}
			else
			{
				txtReimbursement.Text = "";
			}
		}

		/// <summary>
		/// Follows the same rules as txtReimbursement_Leave, applied to the allowable amount.
		/// </summary>
		private void txtAllowable_Leave(object sender, System.EventArgs e)
		{
			Decimal dAmount = 0;
			if (txtAllowable.Text.Length > 0)
			{
				try
				{
					dAmount = Decimal.Parse(txtAllowable.Text, System.Globalization.NumberStyles.Currency);
					dAmount = Decimal.Parse(dAmount.ToString("C"), System.Globalization.NumberStyles.Currency);
				}
				catch
				{
					MessageBox.Show("Invalid Allowable Amount");
					txtAllowable.Focus();
					return;
				}
				txtAllowable.Text = dAmount.ToString("C");
			}
			else
			{
				txtAllowable.Text = "";
			}
		}
		public void ClearControl()
		{
			this.Tag = 0;
			// The billable combo is reset by value, while the two code combos lose their selection
			// entirely.
			cmbBillable.SelectedValue = -2;
			txtAllowable.Text = "";
			txtReimbursement.Text = "";
			cmbMedicaidCategoryCode.SelectedIndex = -1;
			cmbMedicaidRateCode.SelectedIndex = -1;
		}
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			ClearControl();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.cmbMedicaidRateCode = new Velreto.Client.Common.CustomComboBox();
			this.cmbMedicaidCategoryCode = new Velreto.Client.Common.CustomComboBox();
			this.lblSubplan = new System.Windows.Forms.Label();
			this.cmbBillable = new Velreto.Client.Common.CustomComboBox();
			this.txtAllowable = new System.Windows.Forms.TextBox();
			this.txtReimbursement = new System.Windows.Forms.TextBox();
			this.lblPricingExists = new System.Windows.Forms.Label();
			this.btnClear = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.panel1.Location = new System.Drawing.Point(0, 32);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(681, 1);
			this.panel1.TabIndex = 11;
			// 
			// cmbMedicaidRateCode
			// 
			this.cmbMedicaidRateCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMedicaidRateCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMedicaidRateCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbMedicaidRateCode.ItemHeight = 15;
			this.cmbMedicaidRateCode.Items.AddRange(new object[] {
																"",
																"Yes",
																"No"});
			this.cmbMedicaidRateCode.Location = new System.Drawing.Point(385, 6);
			this.cmbMedicaidRateCode.Name = "cmbMedicaidRateCode";
			this.cmbMedicaidRateCode.Size = new System.Drawing.Size(152, 21);
			this.cmbMedicaidRateCode.TabIndex = 4;
			// 
			// cmbMedicaidCategoryCode
			// 
			this.cmbMedicaidCategoryCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMedicaidCategoryCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMedicaidCategoryCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbMedicaidCategoryCode.ItemHeight = 15;
			this.cmbMedicaidCategoryCode.Items.AddRange(new object[] {
																 "",
																 "Yes",
																 "No"});
			this.cmbMedicaidCategoryCode.Location = new System.Drawing.Point(543, 6);
			this.cmbMedicaidCategoryCode.Name = "cmbMedicaidCategoryCode";
			this.cmbMedicaidCategoryCode.Size = new System.Drawing.Size(104, 21);
			this.cmbMedicaidCategoryCode.TabIndex = 5;
			// 
			// lblSubplan
			// 
			this.lblSubplan.AutoSize = true;
			this.lblSubplan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSubplan.Location = new System.Drawing.Point(3, 9);
			this.lblSubplan.Name = "lblSubplan";
			this.lblSubplan.Size = new System.Drawing.Size(31, 13);
			this.lblSubplan.TabIndex = 5;
			this.lblSubplan.Text = "XXX";
			// 
			// cmbBillable
			// 
			this.cmbBillable.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbBillable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBillable.Location = new System.Drawing.Point(127, 6);
			this.cmbBillable.Name = "cmbBillable";
			this.cmbBillable.Size = new System.Drawing.Size(120, 21);
			this.cmbBillable.TabIndex = 1;
			// 
			// txtAllowable
			// 
			this.txtAllowable.Location = new System.Drawing.Point(319, 6);
			this.txtAllowable.MaxLength = 15;
			this.txtAllowable.Name = "txtAllowable";
			this.txtAllowable.Size = new System.Drawing.Size(60, 20);
			this.txtAllowable.TabIndex = 3;
			this.txtAllowable.Leave += new System.EventHandler(this.txtAllowable_Leave);
			// 
			// txtReimbursement
			// 
			this.txtReimbursement.Location = new System.Drawing.Point(253, 6);
			this.txtReimbursement.MaxLength = 15;
			this.txtReimbursement.Name = "txtReimbursement";
			this.txtReimbursement.Size = new System.Drawing.Size(60, 20);
			this.txtReimbursement.TabIndex = 2;
			this.txtReimbursement.Leave += new System.EventHandler(this.txtReimbursement_Leave);
			// 
			// lblPricingExists
			// 
			this.lblPricingExists.AutoSize = true;
			this.lblPricingExists.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPricingExists.Location = new System.Drawing.Point(200, 9);
			this.lblPricingExists.Name = "lblPricingExists";
			this.lblPricingExists.Size = new System.Drawing.Size(346, 13);
			this.lblPricingExists.TabIndex = 6;
			this.lblPricingExists.Text = "Accomodation Specific Pricing Exists for this Effective Date";
			// 
			// btnClear
			// 
			this.btnClear.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnClear.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnClear.Icon = "del_16";
			this.btnClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClear.Location = new System.Drawing.Point(653, 3);
			this.btnClear.Name = "btnClear";
			this.btnClear.ReadOnlyDisabled = false;
			this.btnClear.Size = new System.Drawing.Size(24, 24);
			this.btnClear.TabIndex = 25;
			this.btnClear.Text = "Go";
			this.btnClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnClear.UseVisualStyleBackColor = false;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// ucQBedPrice
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.txtAllowable);
			this.Controls.Add(this.txtReimbursement);
			this.Controls.Add(this.cmbBillable);
			this.Controls.Add(this.lblSubplan);
			this.Controls.Add(this.cmbMedicaidCategoryCode);
			this.Controls.Add(this.cmbMedicaidRateCode);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblPricingExists);
			this.Name = "ucQBedPrice";
			this.Size = new System.Drawing.Size(681, 33);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
