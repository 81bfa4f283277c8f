/*
 * Checks the typed PINs locally, then asks the server to replace the old PIN with the new one for
 * the user given to Initialize. Change returns true only when the server answers 0, and only then
 * is NewPIN set. Otherwise it shows the reason, focuses the offending box and returns false.
 */
using System.Windows.Forms;

namespace Velreto.Client.Main
{
    /// <summary>
    /// Changes a user's PIN (the number used with a hardware key) on the server
    /// (UserSecurity.ChangePIN): the current PIN, the new one twice, digits only. On OK, NewPIN
    /// holds the new PIN.
    /// </summary>
    public class FormPINChange : FormSecretChange
    {
        /// <summary>
        /// Both hold int.MinValue until Initialize and a successful change set them, so NewPIN
        /// reads int.MinValue if no change went through.
        /// </summary>
        private int mintUserID = int.MinValue;
        private int mintNewPIN = int.MinValue;

        public FormPINChange() : base("FormPINChange", "PIN", "Change PIN", 110, 120)
        {
        }

        public int NewPIN
        {
            get { return mintNewPIN; }
        }

        public void Initialize(string pstrMessage, int pintUserID)
        {
            lblMessage.Text = pstrMessage;
            mintUserID = pintUserID;
        }

        protected override bool Change()
        {
            int intOldPIN, intNewPIN;
            // The new PIN is parsed to an int, so "0123" becomes 123. Negative numbers and text
            // that does not fit an int are refused.
            if (!int.TryParse(txtNew.Text, out intNewPIN) || intNewPIN < 0)
            {
                MessageBox.Show("The new PIN must be a number.", "Change PIN");
                txtNew.Focus();
                return false;
            }
            // The comparison is done on the text, not the numbers, so "0123" and "123" count as
            // different.
            if (txtNew.Text != txtConfirm.Text)
            {
                MessageBox.Show("The new PIN and its confirmation do not match.", "Change PIN");
                txtConfirm.Focus();
                return false;
            }
            // A non-numeric current PIN is rejected here without any call to the server.
            if (!int.TryParse(txtOld.Text, out intOldPIN))
            {
                MessageBox.Show("The current PIN is incorrect.", "Change PIN");
                txtOld.Focus();
                return false;
            }

            SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            int intResult = new Velreto.Server.UserSecurity().ChangePIN(mintUserID, intOldPIN, intNewPIN, sContext.GenerateKey());
            if (intResult != 0)
            {
                // A nonzero result is read as a login return code. INVALID_PIN gets the plain
                // message, and any other code is shown by name.
                SecurityContext.LoginReturnCodes enmResult = (SecurityContext.LoginReturnCodes)intResult;
                MessageBox.Show(enmResult == SecurityContext.LoginReturnCodes.INVALID_PIN
                    ? "The current PIN is incorrect."
                    : "The PIN could not be changed (" + enmResult.ToString() + ").", "Change PIN");
                return false;
            }
            mintNewPIN = intNewPIN;
            return true;
        }
    }
}
