/*
 * A modal dialog that shows the workstation and asks for a support user name and password. The OK
 * button sets DialogResult only after both fields are filled, so an OK result always comes with
 * both values present.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    /// <summary>
    /// The help desk login: after the shared "helpdesklogin" account has passed, the support
    /// person enters their own name and password, which SecurityContext keeps for the access log
    /// (SupportUser, SupportPassword). Both are required for OK.
    /// </summary>
    public class frmSupportLogin : Form
    {
        private TextBox txtUser;
        private TextBox txtPassword;
        private Label lblWorkstation;

        public frmSupportLogin(string WorkstationID)
        {
            InitializeComponent();
            lblWorkstation.Text = "Workstation: " + WorkstationID;
        }

        public string SupportUser
        {
            // Trimmed, so a name of only spaces counts as missing; the password is returned
            // exactly as typed.
            get { return txtUser.Text.Trim(); }
        }

        public string SupportPassword
        {
            get { return txtPassword.Text; }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lblWorkstation = new Label();
            lblWorkstation.Location = new Point(12, 10);
            lblWorkstation.Size = new Size(300, 18);
            this.Controls.Add(lblWorkstation);

            Label lblUser = new Label();
            lblUser.Text = "Support user:";
            lblUser.Location = new Point(12, 40);
            lblUser.Size = new Size(100, 20);
            this.Controls.Add(lblUser);
            txtUser = new TextBox();
            txtUser.Location = new Point(116, 38);
            txtUser.Size = new Size(196, 20);
            this.Controls.Add(txtUser);

            Label lblPassword = new Label();
            lblPassword.Text = "Password:";
            lblPassword.Location = new Point(12, 70);
            lblPassword.Size = new Size(100, 20);
            this.Controls.Add(lblPassword);
            txtPassword = new TextBox();
            txtPassword.Location = new Point(116, 68);
            txtPassword.Size = new Size(196, 20);
            txtPassword.UseSystemPasswordChar = true;
            this.Controls.Add(txtPassword);

            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.Location = new Point(156, 102);
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.Add(btnOK);

            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(237, 102);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(btnCancel);

            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(324, 136);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSupportLogin";
            this.Text = "Support Login";
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Leaving DialogResult unset keeps the dialog open after the message.
            if (SupportUser.Length == 0 || SupportPassword.Length == 0)
            {
                MessageBox.Show("Your support user name and password are required.", "Support Login");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
