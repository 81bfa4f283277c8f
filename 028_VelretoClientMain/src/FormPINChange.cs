using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Main
{
    /// <summary>
    /// Changes a user's PIN (the number used with a hardware key) on the server
    /// (UserSecurity.ChangePIN): the current PIN, the new one twice, digits only. On OK, NewPIN
    /// holds the new PIN.
    /// </summary>
    public class FormPINChange : Form
    {
        private Label lblMessage;
        private TextBox txtOldPIN;
        private TextBox txtNewPIN;
        private TextBox txtConfirmPIN;
        private int mintUserID = int.MinValue;
        private int mintNewPIN = int.MinValue;

        public FormPINChange()
        {
            InitializeComponent();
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

        private TextBox AddField(string pstrLabel, int pintTop)
        {
            Label lbl = new Label();
            lbl.Text = pstrLabel;
            lbl.Location = new Point(12, pintTop + 3);
            lbl.Size = new Size(110, 20);
            this.Controls.Add(lbl);
            TextBox txt = new TextBox();
            txt.Location = new Point(126, pintTop);
            txt.Size = new Size(120, 20);
            txt.UseSystemPasswordChar = true;
            this.Controls.Add(txt);
            return txt;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lblMessage = new Label();
            lblMessage.Location = new Point(12, 10);
            lblMessage.Size = new Size(240, 30);
            this.Controls.Add(lblMessage);
            txtOldPIN = AddField("Current PIN:", 44);
            txtNewPIN = AddField("New PIN:", 74);
            txtConfirmPIN = AddField("Confirm PIN:", 104);

            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.Location = new Point(90, 140);
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.Add(btnOK);

            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(171, 140);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(btnCancel);

            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(260, 176);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "FormPINChange";
            this.Text = "Change PIN";
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int intOldPIN, intNewPIN;
            if (!int.TryParse(txtNewPIN.Text, out intNewPIN) || intNewPIN < 0)
            {
                MessageBox.Show("The new PIN must be a number.", "Change PIN");
                txtNewPIN.Focus();
                return;
            }
            if (txtNewPIN.Text != txtConfirmPIN.Text)
            {
                MessageBox.Show("The new PIN and its confirmation do not match.", "Change PIN");
                txtConfirmPIN.Focus();
                return;
            }
            if (!int.TryParse(txtOldPIN.Text, out intOldPIN))
            {
                MessageBox.Show("The current PIN is incorrect.", "Change PIN");
                txtOldPIN.Focus();
                return;
            }

            SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            int intResult = new Velreto.Server.UserSecurity().ChangePIN(mintUserID, intOldPIN, intNewPIN, sContext.GenerateKey());
            if (intResult != 0)
            {
                SecurityContext.LoginReturnCodes enmResult = (SecurityContext.LoginReturnCodes)intResult;
                MessageBox.Show(enmResult == SecurityContext.LoginReturnCodes.INVALID_PIN
                    ? "The current PIN is incorrect."
                    : "The PIN could not be changed (" + enmResult.ToString() + ").", "Change PIN");
                return;
            }
            mintNewPIN = intNewPIN;
            MessageBox.Show("Your PIN has been changed.", "Change PIN");
            this.DialogResult = DialogResult.OK;
        }
    }
}
