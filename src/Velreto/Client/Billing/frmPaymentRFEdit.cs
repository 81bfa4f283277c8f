/*
 * Edits the amount and notes of every payment detail row sharing one SummaryID, writing straight
 * into the caller's DataSet. Initialize must run before the dialog is shown. It selects the rows
 * and fills the fields from the first of them. OK parses the amount as currency and writes it, the
 * description and NoteFlag to each selected row. Cancel leaves the rows untouched.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Edits a resident fund line of a payment batch by episode: its amount and description.
	/// </summary>
	public class frmPaymentRFEdit : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblAmount;
		private System.Windows.Forms.TextBox txtAmount;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private Common.VelretoButton btnOK;
		private Common.VelretoButton btnCancel;
		private DataRow[] rowsFund;

		public frmPaymentRFEdit()
		{
			InitializeComponent();
		}

		public void Initialize(DataSet dsPayments, int SummaryID)
		{
			// The filter reads "SummaryID=<n>". The rows returned are the table's own rows, so
			// edits in btnOK_Click change the caller's table.
			rowsFund = dsPayments.Tables["PaymentDetail"].Select("SummaryID=" + SummaryID.ToString());
			// With no matching rows the fields stay blank, and OK later writes nothing but still
			// returns OK.
			if (rowsFund.Length > 0)
			{
				this.Text = "Resident Fund - " + rowsFund[0]["ServiceName"].ToString();
				// "C" uses the current culture's currency format, e.g. 12.5 becomes "$12.50" in
				// en-US, which the Currency number style in btnOK_Click parses back.
				txtAmount.Text = Convert.ToDecimal(rowsFund[0]["Amount"]).ToString("C");
				txtDescription.Text = rowsFund[0]["Notes"].ToString();
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			decimal Amount;
			// A null format provider means the current culture; text that fails to parse keeps the
			// dialog open.
			if (!decimal.TryParse(txtAmount.Text, System.Globalization.NumberStyles.Currency, null, out Amount))
			{
				MessageBox.Show("Invalid Amount");
				return;
			}
			foreach (DataRow r in rowsFund)
			{
				r["Amount"] = Amount;
				r["Notes"] = txtDescription.Text;
				// NoteFlag is 1 when any description text was entered, and 0 when the box is
				// empty.
				r["NoteFlag"] = txtDescription.Text.Length > 0 ? 1 : 0;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblAmount = new System.Windows.Forms.Label();
			this.txtAmount = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.btnOK = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			this.lblAmount.Location = new System.Drawing.Point(8, 12);
			this.lblAmount.Size = new System.Drawing.Size(80, 16);
			this.lblAmount.Text = "Amount:";
			this.txtAmount.AccessibleName = "Amount";
			this.txtAmount.Location = new System.Drawing.Point(92, 10);
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(100, 20);
			this.txtAmount.TabIndex = 0;
			this.lblDescription.Location = new System.Drawing.Point(8, 40);
			this.lblDescription.Size = new System.Drawing.Size(80, 16);
			this.lblDescription.Text = "Description:";
			this.txtDescription.AccessibleName = "Description";
			this.txtDescription.Location = new System.Drawing.Point(92, 38);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(260, 20);
			this.txtDescription.TabIndex = 1;
			this.btnOK.Location = new System.Drawing.Point(186, 70);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 32);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new System.Drawing.Point(272, 70);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(362, 110);
			this.Controls.Add(this.lblAmount);
			this.Controls.Add(this.txtAmount);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPaymentRFEdit";
			this.ShowInTaskbar = false;
			this.Text = "Resident Fund";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
