/*
 * Turns a login result code into the user-facing response: failures show a message box, and two
 * output flags tell the caller whether to retry the login or quit the application. An expired
 * password or PIN opens a modal change dialog instead, and a completed change turns the code into
 * success. The short overload forwards to the full one and throws away its outputs. The methods
 * are static and share no state, so the caller's job is to pass in the code and then read back
 * pCode and the flags.
 */
using Velreto.Client.Common;
using System.Windows.Forms;
using static Velreto.Client.SecurityContext;

namespace Velreto.Client.Main
{
    public class clsCommonAuthentication
    {

        /// <summary>
        /// Convenience overload that discards the retry, exit and new-credential outputs. It passes
        /// int.MinValue as the PIN-change user ID, so a PIN_EXPIRED result here opens the PIN
        /// dialog without a user ID.
        /// </summary>
        public static void RespondToLoginResult(ref LoginReturnCodes pCode, Form requestingForm, string pstrPasswordChangeUserName)
        {
            // These locals exist only to fill the out parameters, and their values are dropped
            // when the call returns.
            bool blnTryAgain;
            bool blnExitApp;
            string strNewPW;
            int intNewPIN;
            RespondToLoginResult(ref pCode, requestingForm, pstrPasswordChangeUserName, int.MinValue, out blnTryAgain, out blnExitApp, out strNewPW, out intNewPIN);
        }

        /// <summary>
        /// pCode is by ref because a completed password or PIN change rewrites it to LOGIN_SUCCESS. The
        /// caller should read pCode again after the call instead of the value it passed in.
        /// </summary>
        public static void RespondToLoginResult(ref LoginReturnCodes pCode, Form requestingForm, string pstrPasswordChangeUserName, int pintPINChangeUserID, out bool blnTryAgain, out bool blnExitApp, out string strNewPW, out int intNewPIN)
        {
            // C# requires every out parameter to be assigned on every path, so the defaults are
            // set up front. A case that sets nothing, such as ACCOUNT_LOCKED, returns with both
            // blnTryAgain and blnExitApp false, so the caller neither retries nor exits.
            blnTryAgain = false;
            blnExitApp = false;
            strNewPW = string.Empty;
            intNewPIN = int.MinValue;

            switch (pCode)
            {
                // On success nothing is shown and every output keeps its default.
                case LoginReturnCodes.LOGIN_SUCCESS:
                    break;
                case LoginReturnCodes.INVALID_CARD_SERIAL_NUMBER:
                    MessageBox.Show("The smart card has been inactivated. Please contact your system administrator.");
                    break;
                // Locked, deactivated and terminated accounts share one message and set neither
                // flag.
                case LoginReturnCodes.ACCOUNT_LOCKED:
                case LoginReturnCodes.ACCOUNT_DEACTIVATED:
                case LoginReturnCodes.ACCOUNT_TERMINATED:
                    MessageBox.Show("This User Account has been disabled. Please contact your system administrator.");
                    break;
                case LoginReturnCodes.INVALID_USERNAME:
                    // blnTryAgain is set only here, for INVALID_PASSWORD and INVALID_PIN, and in
                    // the default case.
                    blnTryAgain = true;
                    MessageBox.Show("The username you have specified is not valid. Please try again or contact your system administrator.");
                    break;
                case LoginReturnCodes.INVALID_PASSWORD:
                    blnTryAgain = true;
                    MessageBox.Show("You password is incorrect. Please try again or contact your system administrator.");
                    break;
                case LoginReturnCodes.INVALID_USER_ID:
                    // INVALID_USER_ID, INVALID_ORG_UNIT and UNAUTHORIZED_WORKSTATION show a
                    // message and leave both flags false, even though the facility message asks
                    // the user to try again.
                    MessageBox.Show("Your hardware key is not authorized to use the application. Please contact your system administrator.");
                    break;
                case LoginReturnCodes.INVALID_PIN:
                    blnTryAgain = true;
                    MessageBox.Show("Your PIN is incorrect. Please try again or contact your system administrator.");
                    break;
                case LoginReturnCodes.INVALID_ORG_UNIT:
                    MessageBox.Show("The facility entered is not valid for your user account. Please try again or contact your system administrator.");
                    break;
                case LoginReturnCodes.UNAUTHORIZED_WORKSTATION:
                    MessageBox.Show("This workstation is not authorized to use the application. Please contact your system administrator.");
                    break;
                case LoginReturnCodes.APPLICATION_LOCKED:
                    // blnExitApp is set only for APPLICATION_LOCKED and PATCH_NEEDED.
                    blnExitApp = true;
                    MessageBox.Show("The application has been locked by an administrator. Please try again later.");
                    break;
                case LoginReturnCodes.PATCH_NEEDED:
                    blnExitApp = true;
                    MessageBox.Show("The application has not been restarted since the application files were updated. Please restart the application to retrieve the current software version.");
                    break;
                case LoginReturnCodes.PASSWORD_EXPIRED:
                    FormPasswordChange frmPasswordChangeObj = new FormPasswordChange();
                    // The dialog is told which user's password to change through
                    // pstrPasswordChangeUserName.
                    frmPasswordChangeObj.Initialize("Your password has expired. Please change it now.", pstrPasswordChangeUserName);

                    frmPasswordChangeObj.StartPosition = FormStartPosition.CenterParent;
                    // Modal, owned by requestingForm. Cancel or any result other than OK leaves
                    // pCode as PASSWORD_EXPIRED and strNewPW empty, and both flags stay
                    // false.
                    DialogResult frmDialogResult = frmPasswordChangeObj.ShowDialog(requestingForm);
                    if (frmDialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        // Rewriting pCode makes the caller see LOGIN_SUCCESS, and the new password
                        // is passed back through strNewPW.
                        pCode = LoginReturnCodes.LOGIN_SUCCESS;
                        strNewPW = frmPasswordChangeObj.NewPassword;
                    }
                    break;

                case LoginReturnCodes.PIN_EXPIRED:
                    FormPINChange frmPINChangeObj = new FormPINChange();
                    // The dialog gets pintPINChangeUserID unchanged, so a call through the short
                    // overload passes int.MinValue here.
                    frmPINChangeObj.Initialize("Your PIN has expired. Please change it now.", pintPINChangeUserID);
                    frmPINChangeObj.StartPosition = FormStartPosition.CenterParent;
                    // Same pattern as the password dialog. Without OK, intNewPIN stays
                    // int.MinValue and pCode stays PIN_EXPIRED.
                    DialogResult frmDialogResult2 = frmPINChangeObj.ShowDialog(requestingForm);
                    if (frmDialogResult2 == System.Windows.Forms.DialogResult.OK)
                    {
                        pCode = LoginReturnCodes.LOGIN_SUCCESS;
                        // The new PIN goes back to the caller through intNewPIN, which is
                        // int.MinValue whenever no PIN change completed.
                        intNewPIN = frmPINChangeObj.NewPIN;
                    }
                    break;

                default:
                    // The default case covers any code not listed above and treats it as a
                    // retryable generic failure, without exiting.
                    blnTryAgain = true;
                    MessageBox.Show("Login Failed. Please try again.");
                    break;
            }

        }

    }

}
