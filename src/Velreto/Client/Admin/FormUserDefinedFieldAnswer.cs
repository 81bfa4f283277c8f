/*
 * Modal prompt for one answer text: txtAnswer is internal so the owning panel can read it after
 * ShowDialog returns OK, OK rejects empty or whitespace-only input but returns the text untrimmed,
 * and Cancel closes through its DialogResult.
 */
using System;
using System.Windows.Forms;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Dialog of PanelUserDefinedField that asks for one answer (choice) of a user defined field.
	/// OK closes only when an answer is entered.
	/// </summary>
	public class FormUserDefinedFieldAnswer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblAnswer;
		internal System.Windows.Forms.TextBox txtAnswer;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public FormUserDefinedFieldAnswer()
		{
			InitializeComponent();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (txtAnswer.Text.Trim().Length == 0)
			{
				MessageBox.Show("Please enter an answer.");
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblAnswer = new System.Windows.Forms.Label();
			this.txtAnswer = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblAnswer.Location = new System.Drawing.Point(12, 16);
			this.lblAnswer.Size = new System.Drawing.Size(100, 20);
			this.lblAnswer.Text = "Answer:";
			this.txtAnswer.Location = new System.Drawing.Point(120, 12);
			this.txtAnswer.Name = "txtAnswer";
			this.txtAnswer.Size = new System.Drawing.Size(250, 21);
			this.btnOK.Location = new System.Drawing.Point(210, 52);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(295, 52);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(386, 88);
			this.Controls.Add(this.lblAnswer);
			this.Controls.Add(this.txtAnswer);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormUserDefinedFieldAnswer";
			this.ShowInTaskbar = false;
			this.Text = "Add Answer";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
