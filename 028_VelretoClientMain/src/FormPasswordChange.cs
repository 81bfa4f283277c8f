using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Main
{
    /// <summary>
    /// Changes a user's password on the server (UserSecurity.ChangePassword): the current
    /// password, the new one twice. On OK, NewPassword holds the new password.
    /// </summary>
    public class FormPasswordChange : Form
    {
        private Label lblMessage;
        private TextBox txtOldPassword;
        private TextBox txtNewPassword;
        private TextBox txtConfirmPassword;
        private string mstrUserName = string.Empty;
        private string mstrNewPassword = string.Empty;

        public FormPasswordChange()
        {
            InitializeComponent();
        }

        public string NewPassword
        {
            get { return mstrNewPassword; }
        }

        public void Initialize(string pstrMessage, string pstrUserName)
        {
            lblMessage.Text = pstrMessage;
            mstrUserName = pstrUserName;
            this.Text = "Change Password - " + pstrUserName;
        }

        private TextBox AddField(string pstrLabel, int pintTop)
        {
            Label lbl = new Label();
            lbl.Text = pstrLabel;
            lbl.Location = new Point(12, pintTop + 3);
            lbl.Size = new Size(130, 20);
            this.Controls.Add(lbl);
            TextBox txt = new TextBox();
            txt.Location = new Point(146, pintTop);
            txt.Size = new Size(180, 20);
            txt.UseSystemPasswordChar = true;
            this.Controls.Add(txt);
            return txt;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lblMessage = new Label();
            lblMessage.Location = new Point(12, 10);
            lblMessage.Size = new Size(314, 30);
            this.Controls.Add(lblMessage);
            txtOldPassword = AddField("Current password:", 44);
            txtNewPassword = AddField("New password:", 74);
            txtConfirmPassword = AddField("Confirm password:", 104);

            Button btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Location = new Point(170, 140);
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.Add(btnOK);

            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(251, 140);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(btnCancel);

            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(340, 176);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "FormPasswordChange";
            this.Text = "Change Password";
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtNewPassword.Text.Length == 0)
            {
                MessageBox.Show("The new password is required.", "Change Password");
                txtNewPassword.Focus();
                return;
            }
            if (txtNewPassword.Text != txtConfirmPassword.Text)
            {
                MessageBox.Show("The new password and its confirmation do not match.", "Change Password");
                txtConfirmPassword.Focus();
                return;
            }

            SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            int intResult = new Velreto.Server.UserSecurity().ChangePassword(mstrUserName, txtOldPassword.Text, txtNewPassword.Text, sContext.GenerateKey());
            if (intResult != 0)
            {
                SecurityContext.LoginReturnCodes enmResult = (SecurityContext.LoginReturnCodes)intResult;
                MessageBox.Show(enmResult == SecurityContext.LoginReturnCodes.INVALID_PASSWORD
                    ? "The current password is incorrect."
                    : "The password could not be changed (" + enmResult.ToString() + ").", "Change Password");
                return;
            }
            mstrNewPassword = txtNewPassword.Text;
            MessageBox.Show("Your password has been changed.", "Change Password");
            this.DialogResult = DialogResult.OK;
        }
    }
}
