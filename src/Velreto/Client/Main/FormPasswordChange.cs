/*
 * Checks only that the new password is not empty and matches its confirmation. Whether the current
 * password is right is left to the server, which identifies the user by name. Change succeeds only
 * on a zero result, and only then is NewPassword filled.
 */
using System.Windows.Forms;

namespace Velreto.Client.Main
{
    /// <summary>
    /// Changes a user's password on the server (UserSecurity.ChangePassword): the current
    /// password, the new one twice. On OK, NewPassword holds the new password.
    /// </summary>
    public class FormPasswordChange : FormSecretChange
    {
        /// <summary>
        /// Both fields stay empty until Initialize and a successful change fill them, so
        /// NewPassword is empty after a failed or abandoned attempt.
        /// </summary>
        private string mstrUserName = string.Empty;
        private string mstrNewPassword = string.Empty;

        public FormPasswordChange() : base("FormPasswordChange", "password", "Change Password", 130, 180)
        {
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

        protected override bool Change()
        {
            if (txtNew.Text.Length == 0)
            {
                MessageBox.Show("The new password is required.", "Change Password");
                txtNew.Focus();
                return false;
            }
            if (txtNew.Text != txtConfirm.Text)
            {
                MessageBox.Show("The new password and its confirmation do not match.", "Change Password");
                txtConfirm.Focus();
                return false;
            }

            SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // The current password is sent exactly as typed, with no local check, so an empty one
            // is passed on as well.
            int intResult = new Velreto.Server.UserSecurity().ChangePassword(mstrUserName, txtOld.Text, txtNew.Text, sContext.GenerateKey());
            if (intResult != 0)
            {
                // Nonzero results are login return codes. INVALID_PASSWORD gets a plain message,
                // and any other code is shown by name.
                SecurityContext.LoginReturnCodes enmResult = (SecurityContext.LoginReturnCodes)intResult;
                MessageBox.Show(enmResult == SecurityContext.LoginReturnCodes.INVALID_PASSWORD
                    ? "The current password is incorrect."
                    : "The password could not be changed (" + enmResult.ToString() + ").", "Change Password");
                return false;
            }
            mstrNewPassword = txtNew.Text;
            return true;
        }
    }
}
