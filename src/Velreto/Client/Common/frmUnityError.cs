/*
 * An error dialog: Initialize puts the exception's Message in the bold label and its full ToString
 * text in the scrolling details box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    /// <summary>
    /// Shows an error the pages caught (typically from a server call): its message, and the
    /// details (type, inner errors and stack trace) under it.
    /// </summary>
    public class frmUnityError : Form
    {
        private Label lblMessage;
        private TextBox txtDetails;

        public frmUnityError()
        {
            InitializeComponent();
        }

        public void Initialize(Exception pException)
        {
            lblMessage.Text = pException.Message;
            // A multiline TextBox breaks lines on CR LF, so line feeds in the exception text are
            // widened to Environment.NewLine.
            txtDetails.Text = pException.ToString().Replace("\n", Environment.NewLine);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lblMessage = new Label();
            lblMessage.Location = new Point(12, 12);
            lblMessage.Size = new Size(456, 48);
            lblMessage.Font = new Font("Verdana", 9F, FontStyle.Bold);
            this.Controls.Add(lblMessage);

            txtDetails = new TextBox();
            txtDetails.Location = new Point(12, 66);
            txtDetails.Size = new Size(456, 180);
            txtDetails.Multiline = true;
            txtDetails.ReadOnly = true;
            txtDetails.ScrollBars = ScrollBars.Both;
            this.Controls.Add(txtDetails);

            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.Location = new Point(393, 256);
            btnOK.DialogResult = DialogResult.OK;
            this.Controls.Add(btnOK);

            this.AcceptButton = btnOK;
            this.ClientSize = new Size(480, 292);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmUnityError";
            this.Text = "Error";
            this.ResumeLayout(false);
        }
    }
}
