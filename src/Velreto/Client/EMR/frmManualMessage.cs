/*
 * Composes a message to one or more facility users and sends it. The recipient table (ID, Name) is
 * created in the constructor, so it is never null. It is replaced either through the Recipients
 * property or by the To... dialog, and each replacement rebinds the list box. Initialize stores
 * the episode and binds the list. Send first runs Validate. Only when that returns an empty string
 * does it join the recipient IDs and call EMRWFSendMessage.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Writes a message to chosen users: recipients (FormRecipients over the facility's users),
    /// subject and text are required; Send stores it through EMRWFSendMessage.
    /// </summary>
    public class frmManualMessage : Form
    {
        private int mintEpisodeID;
        /// <summary>
        /// Rows with a string ID and a display Name; the ID column is what gets sent.
        /// </summary>
        private DataTable dtRecipients;
        private ListBox lstRecipients;
        private Button btnRecipients;
        private TextBox txtSubject;
        private TextBox txtMessage;
        private Button btnSend;
        private Button btnCancel;

        public frmManualMessage()
        {
            Label lblTo = new Label();
            lblTo.Text = "To:";
            lblTo.SetBounds(12, 12, 60, 20);
            lstRecipients = new ListBox();
            lstRecipients.SetBounds(76, 12, 310, 60);
            btnRecipients = new Button();
            btnRecipients.Text = "To...";
            btnRecipients.SetBounds(392, 12, 80, 26);
            btnRecipients.Click += new EventHandler(btnRecipients_Click);
            Label lblSubject = new Label();
            lblSubject.Text = "Subject:";
            lblSubject.SetBounds(12, 84, 60, 20);
            txtSubject = new TextBox();
            txtSubject.Name = "txtSubject";
            txtSubject.SetBounds(76, 82, 396, 22);
            txtMessage = new TextBox();
            txtMessage.Name = "txtMessage";
            txtMessage.Multiline = true;
            txtMessage.SetBounds(12, 112, 460, 180);
            btnSend = new Button();
            btnSend.Name = "btnSend";
            btnSend.Text = "Send";
            btnSend.SetBounds(316, 300, 75, 26);
            btnSend.Click += new EventHandler(btnSend_Click);
            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(397, 300, 75, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { lblTo, lstRecipients, btnRecipients, lblSubject, txtSubject, txtMessage, btnSend, btnCancel });
            this.CancelButton = btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 336);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            // Built here so Validate and Send work even if Recipients is never set.
            dtRecipients = new DataTable("Recipients");
            dtRecipients.Columns.Add("ID", typeof(string));
            dtRecipients.Columns.Add("Name", typeof(string));
        }

        /// <summary>EpisodeID 0: a message about no particular resident.</summary>
        public void Initialize(int EpisodeID)
        {
            mintEpisodeID = EpisodeID;
            BindRecipients();
        }

        /// <summary>The recipients the message goes to (ID, Name).</summary>
        public DataTable Recipients
        {
            get { return dtRecipients; }
            // Setting the table rebinds at once, so the list box always shows the current
            // recipients.
            set { dtRecipients = value; BindRecipients(); }
        }

        private void BindRecipients()
        {
            lstRecipients.DataSource = dtRecipients;
            lstRecipients.DisplayMember = "Name";
            lstRecipients.ValueMember = "ID";
        }

        private void btnRecipients_Click(object sender, EventArgs e)
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            DataSet dsUsers = new Velreto.Server.EMR().EMRWFGetFacilityUsers(sc.OrgUnitID, sc.GenerateKey());
            FormRecipients f = new FormRecipients();
            // FormRecipients receives the facility's users together with the current recipients.
            f.Initialize(dsUsers, dtRecipients);
            f.StartPosition = FormStartPosition.CenterParent;
            f.ShowDialog(this);
            // The recipient table is replaced by the dialog's table and the list is rebound.
            dtRecipients = f.dtRecipients;
            BindRecipients();
        }

        /// <summary>
        /// Empty when the message can be sent, else what is missing.
        /// </summary>
        public string Validate(string Subject, string Message)
        {
            // All problems are collected rather than stopping at the first. No recipients and a
            // blank subject give two lines.
            string s = "";
            if (dtRecipients.Rows.Count == 0) s += "Please choose at least one recipient.\n";
            if (Subject.Trim().Length == 0) s += "Please enter a subject.\n";
            if (Message.Trim().Length == 0) s += "Please enter a message.\n";
            return s;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            string err = Validate(txtSubject.Text, txtMessage.Text);
            if (err.Length > 0)
            {
                MessageBox.Show(err, "Send Message");
                return;
            }
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            System.Collections.Generic.List<string> ids = new System.Collections.Generic.List<string>();
            foreach (DataRow dr in dtRecipients.Rows)
            {
                // The IDs are joined with "|" below. IDs "12" and "40" are sent as "12|40".
                ids.Add(dr["ID"].ToString());
            }
            new Velreto.Server.EMR().EMRWFSendMessage(sc.UserID, sc.OrgUnitID, mintEpisodeID, string.Join("|", ids.ToArray()), txtSubject.Text, txtMessage.Text, sc.GenerateKey());
            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
