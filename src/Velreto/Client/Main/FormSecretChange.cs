using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Main
{
    /// <summary>
    /// The dialog FormPasswordChange and FormPINChange share: a message, the current value and the new
    /// one twice (hidden), OK and Cancel. OK asks the form to change the value on the server; when it
    /// has, the user is told and the dialog closes with OK.
    /// </summary>
    public abstract class FormSecretChange : Form
    {
        protected Label lblMessage;
        protected TextBox txtOld;
        protected TextBox txtNew;
        protected TextBox txtConfirm;
        private readonly string mstrWhat;

        /// <param name="pstrWhat">what is changed, as the labels name it ("password", "PIN")</param>
        protected FormSecretChange(string pstrName, string pstrWhat, string pstrTitle, int pintLabelWidth, int pintFieldWidth)
        {
            mstrWhat = pstrWhat;
            this.SuspendLayout();
            int intWidth = 12 + pintLabelWidth + 4 + pintFieldWidth + 14;
            lblMessage = new Label();
            lblMessage.Location = new Point(12, 10);
            lblMessage.Size = new Size(intWidth - 26, 30);
            this.Controls.Add(lblMessage);
            txtOld = AddField("Current " + pstrWhat + ":", 44, pintLabelWidth, pintFieldWidth);
            txtNew = AddField("New " + pstrWhat + ":", 74, pintLabelWidth, pintFieldWidth);
            txtConfirm = AddField("Confirm " + pstrWhat + ":", 104, pintLabelWidth, pintFieldWidth);

            Button btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.Location = new Point(intWidth - 170, 140);
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.Add(btnOK);

            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(intWidth - 89, 140);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(btnCancel);

            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(intWidth, 176);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = pstrName;
            this.Text = pstrTitle;
            this.ResumeLayout(false);
        }

        private TextBox AddField(string pstrLabel, int pintTop, int pintLabelWidth, int pintFieldWidth)
        {
            Label lbl = new Label();
            lbl.Text = pstrLabel;
            lbl.Location = new Point(12, pintTop + 3);
            lbl.Size = new Size(pintLabelWidth, 20);
            this.Controls.Add(lbl);
            TextBox txt = new TextBox();
            txt.Location = new Point(16 + pintLabelWidth, pintTop);
            txt.Size = new Size(pintFieldWidth, 20);
            txt.UseSystemPasswordChar = true;
            this.Controls.Add(txt);
            return txt;
        }

        /// <summary>Checks the fields and changes the value on the server; false (after telling the
        /// user why) leaves the dialog open.</summary>
        protected abstract bool Change();

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!Change())
                return;
            MessageBox.Show("Your " + mstrWhat + " has been changed.", this.Text);
            this.DialogResult = DialogResult.OK;
        }
    }
}
