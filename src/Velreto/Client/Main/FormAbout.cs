/*
 * The dialog's text box stays empty until Initialize runs, so a caller creates the form, calls
 * Initialize and then shows it. OK is both the accept button and the button that closes the form
 * with OK.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Velreto.Client.Main
{
    /// <summary>
    /// Help > About: the program's and the library's versions, the server it talks to and the
    /// server's instance name, and who is logged in where.
    /// </summary>
    public class FormAbout : Form
    {
        private TextBox txtInfo;

        public FormAbout()
        {
            InitializeComponent();
        }

        public void Initialize()
        {
            SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // The program version comes from the running assembly and the library version from the
            // assembly that defines Cache, so the two lines can show different numbers.
            txtInfo.Text = "ZenleZa Financials" + Environment.NewLine
                + "Program version: " + Assembly.GetExecutingAssembly().GetName().Version + Environment.NewLine
                + "Library version: " + typeof(Cache).Assembly.GetName().Version + Environment.NewLine
                + "Server: " + Cache.URL + Environment.NewLine
                + "Server instance: " + Cache.InstanceName + Environment.NewLine
                + "User: " + sContext.UserName + Environment.NewLine
                + "Facility: " + sContext.OrgUnitName + Environment.NewLine
                + "Workstation: " + sContext.WorkstationID;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            txtInfo = new TextBox();
            txtInfo.Multiline = true;
            txtInfo.ReadOnly = true;
            txtInfo.Location = new Point(12, 12);
            txtInfo.Size = new Size(360, 140);
            this.Controls.Add(txtInfo);

            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.Location = new Point(297, 160);
            btnOK.DialogResult = DialogResult.OK;
            this.Controls.Add(btnOK);

            this.AcceptButton = btnOK;
            this.ClientSize = new Size(384, 194);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "FormAbout";
            this.Text = "About";
            this.ResumeLayout(false);
        }
    }
}
