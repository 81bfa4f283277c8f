/*
 * Shows one message read-only and reports what the user did through public fields that the caller
 * reads after the dialog closes. Initialize loads the message with MessageSingleSelect and fills
 * the fields. It also reads the optional EpisodeID, Status and Linkage columns. A valid Linkage
 * shows a link label. Clicking the link closes the dialog with ActiveLink set. Complete updates
 * the status on the server and closes the dialog with RefreshInbox and Action set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// One inbox message: sender, date, subject, text and its link. Complete marks it done
    /// (RefreshInbox, Action "Complete"); following the link closes the dialog with ActiveLink set.
    /// </summary>
    public class frmMessageDetail : Form
    {
        /// <summary>
        /// Empty unless the link was clicked; then it holds the first Link element's XML.
        /// </summary>
        public string ActiveLink = "";
        public int EpisodeID = 0;
        public bool RefreshInbox = false;
        public string Action = "";

        private int mintMessageID;
        /// <summary>
        /// The Link element's outer XML, kept until the link is clicked.
        /// </summary>
        private string mstrLink = "";
        private TextBox txtFrom;
        private TextBox txtDate;
        private TextBox txtSubject;
        private TextBox txtMessage;
        private LinkLabel lblLink;
        private Button btnComplete;
        private Button btnClose;

        public frmMessageDetail()
        {
            // Each call adds a caption label and a read-only box at the given top. The rows are 28
            // pixels apart.
            txtFrom = Field("From:", 12);
            txtDate = Field("Date:", 40);
            txtSubject = Field("Subject:", 68);
            txtMessage = new TextBox();
            txtMessage.Multiline = true;
            txtMessage.ReadOnly = true;
            txtMessage.ScrollBars = ScrollBars.Vertical;
            txtMessage.SetBounds(12, 100, 460, 180);
            lblLink = new LinkLabel();
            lblLink.SetBounds(12, 288, 460, 20);
            lblLink.Visible = false;
            lblLink.LinkClicked += new LinkLabelLinkClickedEventHandler(lblLink_LinkClicked);
            btnComplete = new Button();
            btnComplete.Name = "btnComplete";
            btnComplete.Text = "Complete";
            btnComplete.SetBounds(316, 316, 75, 26);
            btnComplete.Click += new EventHandler(btnComplete_Click);
            btnClose = new Button();
            btnClose.Text = "Close";
            btnClose.SetBounds(397, 316, 75, 26);
            btnClose.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { txtMessage, lblLink, btnComplete, btnClose });
            this.CancelButton = btnClose;
            this.Text = "Message";
            this.ClientSize = new System.Drawing.Size(484, 352);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        private TextBox Field(string Caption, int Top)
        {
            Label l = new Label();
            l.Text = Caption;
            l.SetBounds(12, Top + 3, 60, 20);
            TextBox t = new TextBox();
            t.ReadOnly = true;
            t.SetBounds(76, Top, 396, 22);
            this.Controls.Add(l);
            this.Controls.Add(t);
            return t;
        }

        public void Initialize(int MessageID)
        {
            Initialize(MessageID, false);
        }

        public void Initialize(int MessageID, bool EpisodeOnly)
        {
            mintMessageID = MessageID;
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            DataSet ds = new Velreto.Server.EMR().MessageSingleSelect(MessageID, sc.UserID, sc.GenerateKey());
            // When no message comes back, the fields stay empty and Complete is disabled.
            if (ds == null || !ds.Tables.Contains("MessageInfo") || ds.Tables["MessageInfo"].Rows.Count == 0)
            {
                btnComplete.Enabled = false;
                return;
            }
            DataRow dr = ds.Tables["MessageInfo"].Rows[0];
            txtFrom.Text = dr["Sender"].ToString();
            DateTime created;
            // A date that does not parse is left blank rather than raising an error.
            txtDate.Text = DateTime.TryParse(dr["CreateDate"].ToString(), out created) ? created.ToString("MM/dd/yyyy hh:mm tt") : "";
            txtSubject.Text = dr["Subject"].ToString();
            txtMessage.Text = dr["Message"].ToString();
            // Optional columns are checked first, so a result without them still loads.
            if (dr.Table.Columns.Contains("EpisodeID") && dr["EpisodeID"] != DBNull.Value)
            {
                EpisodeID = Convert.ToInt32(dr["EpisodeID"]);
            }
            // An already completed message cannot be completed again.
            if (dr.Table.Columns.Contains("Status") && dr["Status"].ToString() == "Complete")
            {
                btnComplete.Enabled = false;
            }
            if (dr.Table.Columns.Contains("Linkage") && dr["Linkage"].ToString().Length > 0)
            {
                try
                {
                    XmlDocument xd = new XmlDocument();
                    // With no resolver, the XML parser resolves no external entities or DTDs.
                    xd.XmlResolver = null;
                    // Linkage is wrapped in a Links root, so a fragment with several Link elements
                    // still parses; only the first is used.
                    xd.LoadXml("<Links>" + dr["Linkage"].ToString() + "</Links>");
                    XmlElement xe = (XmlElement)xd.SelectSingleNode("/Links/Link");
                    // The label shows the Text attribute, or Menu when Text is empty. For example,
                    // a Link with Menu="Chart" and no Text reads "Chart".
                    lblLink.Text = xe.GetAttribute("Text").Length > 0 ? xe.GetAttribute("Text") : xe.GetAttribute("Menu");
                    mstrLink = xe.OuterXml;
                    lblLink.Visible = true;
                }
                catch (XmlException)
                {
                }
            }
        }

        private void lblLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ActiveLink = mstrLink;
            this.DialogResult = DialogResult.OK;
        }

        private void btnComplete_Click(object sender, EventArgs e)
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // The status is written before the flags are set, so the caller refreshes only after
            // the server call returned.
            new Velreto.Server.EMR().EMRWFUpdateMessageStatus(mintMessageID, "Complete", sc.UserID, sc.GenerateKey());
            RefreshInbox = true;
            Action = "Complete";
            this.DialogResult = DialogResult.OK;
        }
    }
}
