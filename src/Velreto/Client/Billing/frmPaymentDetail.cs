/*
 * Edits the annotations of one payment line in labelled fields laid out by AddRow. Initialize
 * fills the fields from the caller's values. OK copies the fields into the public members and
 * closes with OK. Cancel leaves those members as they were: for all but GLAccountID that is their
 * empty defaults, not the values given to Initialize.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// The notes of a standard payment batch line: pend codes, claim reference, check number, pend
	/// status, GL account and notes. The caller reads the properties back after OK.
	/// </summary>
	public class frmPaymentDetail : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox txtPendCode1;
		private System.Windows.Forms.TextBox txtPendCode2;
		private System.Windows.Forms.TextBox txtPendCode3;
		private System.Windows.Forms.TextBox txtClaimReference;
		private System.Windows.Forms.TextBox txtCheckNumber;
		private System.Windows.Forms.ComboBox cmbPendStatus;
		private System.Windows.Forms.TextBox txtGLAccount;
		private System.Windows.Forms.TextBox txtNotes;
		private Common.VelretoButton btnOK;
		private Common.VelretoButton btnCancel;

		public string PendCode1 = "";
		public string PendCode2 = "";
		public string PendCode3 = "";
		public string ClaimReferenceNumber = "";
		public string CheckNumber = "";
		public int xPaymentPendStatusID;
		public string Notes = "";
		/// <summary>
		/// Set only by Initialize and left unchanged by OK, so it returns the value passed in even
		/// when the GL Account text is edited.
		/// </summary>
		public int GLAccountID;
		public string GLAccount = "";

		public frmPaymentDetail()
		{
			InitializeComponent();
		}

		public void Initialize(DataSet dsPayments, string PendCode1, string PendCode2, string PendCode3, string ClaimReferenceNumber,
			string CheckNumber, int xPaymentPendStatusID, string Notes, int GLAccountID, string GLAccount)
		{
			txtPendCode1.Text = PendCode1;
			txtPendCode2.Text = PendCode2;
			txtPendCode3.Text = PendCode3;
			txtClaimReference.Text = ClaimReferenceNumber;
			txtCheckNumber.Text = CheckNumber;
			// 0 none, 1 pended, 2 denied (as the remittance posting sets them)
			cmbPendStatus.Items.AddRange(new object[] { "", "Pended", "Denied" });
			// An out-of-range ID, such as 5 or -1, shows index 0, the blank item.
			cmbPendStatus.SelectedIndex = xPaymentPendStatusID >= 0 && xPaymentPendStatusID <= 2 ? xPaymentPendStatusID : 0;
			txtGLAccount.Text = GLAccount;
			txtNotes.Text = Notes;
			this.GLAccountID = GLAccountID;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			PendCode1 = txtPendCode1.Text;
			PendCode2 = txtPendCode2.Text;
			PendCode3 = txtPendCode3.Text;
			ClaimReferenceNumber = txtClaimReference.Text;
			CheckNumber = txtCheckNumber.Text;
			// The stored ID is the item index; no selection (-1) is stored as 0.
			xPaymentPendStatusID = cmbPendStatus.SelectedIndex < 0 ? 0 : cmbPendStatus.SelectedIndex;
			GLAccount = txtGLAccount.Text;
			Notes = txtNotes.Text;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Each row sits 28 px below the one before. The field starts 2 px above its label to line
		/// up the text, so row 3 puts the label at y=96 and the field at y=94.
		/// </summary>
		private Label AddRow(string Caption, Control Field, int Row, int Width)
		{
			Label label = new Label();
			label.Location = new System.Drawing.Point(8, 12 + 28 * Row);
			label.Size = new System.Drawing.Size(110, 16);
			label.Text = Caption + ":";
			Field.AccessibleName = Caption;
			Field.Location = new System.Drawing.Point(120, 10 + 28 * Row);
			Field.Size = new System.Drawing.Size(Width, 20);
			// The tab order follows the rows from 0 to 7, with OK at 8 and Cancel at 9 after them.
			Field.TabIndex = Row;
			this.Controls.Add(label);
			this.Controls.Add(Field);
			return label;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.txtPendCode1 = new System.Windows.Forms.TextBox();
			this.txtPendCode2 = new System.Windows.Forms.TextBox();
			this.txtPendCode3 = new System.Windows.Forms.TextBox();
			this.txtClaimReference = new System.Windows.Forms.TextBox();
			this.txtCheckNumber = new System.Windows.Forms.TextBox();
			this.cmbPendStatus = new System.Windows.Forms.ComboBox();
			this.txtGLAccount = new System.Windows.Forms.TextBox();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.btnOK = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			this.txtPendCode1.Name = "txtPendCode1";
			this.txtPendCode2.Name = "txtPendCode2";
			this.txtPendCode3.Name = "txtPendCode3";
			this.txtClaimReference.Name = "txtClaimReference";
			this.txtCheckNumber.Name = "txtCheckNumber";
			this.cmbPendStatus.Name = "cmbPendStatus";
			this.cmbPendStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.txtGLAccount.Name = "txtGLAccount";
			this.txtNotes.Name = "txtNotes";
			this.AddRow("Pend Code 1", this.txtPendCode1, 0, 80);
			this.AddRow("Pend Code 2", this.txtPendCode2, 1, 80);
			this.AddRow("Pend Code 3", this.txtPendCode3, 2, 80);
			this.AddRow("Claim Reference", this.txtClaimReference, 3, 160);
			this.AddRow("Check Number", this.txtCheckNumber, 4, 160);
			this.AddRow("Pend Status", this.cmbPendStatus, 5, 120);
			this.AddRow("GL Account", this.txtGLAccount, 6, 160);
			this.AddRow("Notes", this.txtNotes, 7, 260);
			this.btnOK.Location = new System.Drawing.Point(214, 236);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 32);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new System.Drawing.Point(300, 236);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(390, 276);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPaymentDetail";
			this.ShowInTaskbar = false;
			this.Text = "Payment Detail";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
