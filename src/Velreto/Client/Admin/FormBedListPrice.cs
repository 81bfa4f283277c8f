/*
 * Modal price dialog. OK sets DialogResult only after the text parses as a non-negative decimal,
 * so the caller should read txtPrice only once the form has returned OK. Cancel closes through its
 * own DialogResult.
 */
using System;
using System.Windows.Forms;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Dialog of PanelListBed that asks for the new price of an existing list price record.
	/// OK closes only when the price can be read.
	/// </summary>
	public class FormBedListPrice : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblPrice;
		internal System.Windows.Forms.TextBox txtPrice;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public FormBedListPrice()
		{
			InitializeComponent();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			decimal price;
			// Text such as "abc" or "-1" keeps the dialog open, while "0" is accepted.
			if (!Decimal.TryParse(txtPrice.Text, out price) || price < 0)
			{
				MessageBox.Show("Please enter a valid price.");
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblPrice = new System.Windows.Forms.Label();
			this.txtPrice = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblPrice.Location = new System.Drawing.Point(12, 16);
			this.lblPrice.Size = new System.Drawing.Size(100, 20);
			this.lblPrice.Text = "Price:";
			this.txtPrice.Location = new System.Drawing.Point(120, 12);
			this.txtPrice.Name = "txtPrice";
			this.txtPrice.Size = new System.Drawing.Size(120, 21);
			this.btnOK.Location = new System.Drawing.Point(80, 52);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(165, 52);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(256, 88);
			this.Controls.Add(this.lblPrice);
			this.Controls.Add(this.txtPrice);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormBedListPrice";
			this.ShowInTaskbar = false;
			this.Text = "Edit List Price";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
