/*
 * Asks for a whole number of days and hands it back through Duration. Initialize prefills the box.
 * OK validates the text and stores it trimmed, while Cancel leaves Duration as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Asks for a program duration in days. Duration holds the whole number entered ("" when the
	/// box is left empty) once the dialog closes with OK.
	/// </summary>
	public class FormNumberEntry : System.Windows.Forms.Form
	{
		private Label lblDuration;
		private TextBox txtDuration;
		private Button btnOK;
		private Button btnCancel;
		public string Duration = string.Empty;

		public FormNumberEntry()
		{
			InitializeComponent();
		}

		public void Initialize(string sDuration)
		{
			txtDuration.Text = sDuration;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string value = txtDuration.Text.Trim();
			int days;
			// Empty text is accepted and stored as "". Otherwise "14" passes, while "0", "-3" and
			// "2.5" fail and keep the dialog open.
			if (value.Length > 0 && (!int.TryParse(value, out days) || days < 1))
			{
				MessageBox.Show("Duration must be a whole number of days.");
				return;
			}
			Duration = value;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void InitializeComponent()
		{
			this.lblDuration = new Label();
			this.txtDuration = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lblDuration.Location = new Point(12, 16);
			this.lblDuration.Size = new Size(110, 20);
			this.lblDuration.Text = "Duration (days)";
			this.txtDuration.Location = new Point(126, 13);
			this.txtDuration.Size = new Size(80, 20);
			this.txtDuration.Name = "txtDuration";
			this.btnOK.Location = new Point(50, 48);
			this.btnOK.Size = new Size(75, 26);
			this.btnOK.Text = "OK";
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new Point(131, 48);
			this.btnCancel.Size = new Size(75, 26);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(220, 84);
			this.Controls.Add(this.lblDuration);
			this.Controls.Add(this.txtDuration);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormNumberEntry";
			this.Text = "Calculate Expected End Date";
			this.ResumeLayout(false);
		}
	}
}
