/*
 * Shows one task or message in a fixed dialog and lets the user change its recipients. Initialize
 * must run first: it takes a row from the task list, fetches the full message from the server and
 * merges its MessageInfo, Action, Criteria and Recipient tables into messageData, then fills the
 * controls. The recipients button edits a copy of the Recipient table in FormRecipients and
 * compares its IDs with the current ones. It sends the additions and removals to the server and
 * reloads the local table. Clicking the link copies the stored link text into ActiveLink and
 * closes the form, so the caller can read ActiveLink and EpisodeID afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Read-only view of one task or message. It also lets the user edit recipients and pick a
    /// linked item, which is returned through ActiveLink.
    /// </summary>
    public class frmTaskManagerDetail : System.Windows.Forms.Form
    {
        /// <summary>
        /// Typed copy of the message as loaded by Initialize. Its Recipient table is replaced after
        /// each accepted recipient change, so it tracks what was last sent to the server.
        /// </summary>
        private dsMessage messageData;

        /// <summary>
        /// The list row given to Initialize. The due date and the completion fields are read from
        /// here rather than from messageData.
        /// </summary>
        private dsTaskManagerList.MessagesRow messageRow;

        /// <summary>
        /// Role and user tables for the recipients dialog. The field is null until the first click
        /// on the recipients button and is kept for later clicks.
        /// </summary>
        private DataSet userList;

        /// <summary>
        /// Cleared to empty each time the details are filled, and set only when the link label is
        /// clicked.
        /// </summary>
        public string ActiveLink = "";

        /// <summary>
        /// Raw Linkage text from the message. It stays empty unless the text parsed and yielded a
        /// Link Text attribute.
        /// </summary>
        private string StoredLink = "";

        /// <summary>
        /// Copied from the loaded message so the caller can read it after the dialog closes.
        /// </summary>
        public int EpisodeID;

        private IContainer components;

        private GroupBox groupBox1;

        private Label lblStatus;

        private Label label5;

        private Label lblPriority;

        private Label label4;

        private TextBox txtEpisodeInfo;

        private TextBox txtSubject;

        private TextBox txtMessage;

        private TextBox txtDate;

        private TextBox txtTo;

        private TextBox txtFrom;

        private Label label3;

        private Label label2;

        private Label label1;

        private GroupBox groupBox2;

        private Velreto.Client.Common.VelretoButton btnClose;

        private Velreto.Client.Common.DataGridViewCustom dgCompletion;

        private Velreto.Client.Common.DataGridViewCustom dgActions;

        private DataGridViewTextBoxColumn Description;

        private DataGridViewTextBoxColumn Event;

        private DataGridViewTextBoxColumn ModifyUser;

        private DataGridViewTextBoxColumn ModifyDate;

        private Velreto.Client.Common.VelretoButton btnAddRecipients;

        private Label lblDueDate;

        private Label lblDue;

        private LinkLabel lblLink;

        public frmTaskManagerDetail()
        {
            this.InitializeComponent();
            this.CenterToScreen();
        }

        /// <summary>
        /// Loads the full message from the server for the row chosen in the list, then fills the
        /// form.
        /// </summary>
        public void Initialize(dsTaskManagerList.MessagesRow message)
        {
            this.messageRow = message;
            // The message is looked up by the list row's EMRWFMessageID, with the user ID and a
            // key taken from the cached SecurityContext.
            DataSet dataSet = new Velreto.Server.EMR().MessageSingleSelect(this.messageRow.EMRWFMessageID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            this.messageData = new dsMessage();
            // Each result table is found by name and merged into the matching typed table, one
            // table at a time.
            this.messageData.MessageInfo.Merge(dataSet.Tables["MessageInfo"]);
            this.messageData.Action.Merge(dataSet.Tables["Action"]);
            this.messageData.Criteria.Merge(dataSet.Tables["Criteria"]);
            this.messageData.Recipient.Merge(dataSet.Tables["Recipient"]);
            this.FillMessageDetails();
        }

        private void FillMessageDetails()
        {
            DateTime? nullable;
            string text;
            DateTime? nullable2;
            // With no MessageInfo row, every field stays blank and the grids are left unbound.
            if (this.messageData.MessageInfo.Rows.Count > 0)
            {

                // Only the first MessageInfo row is used, even if the server returns more.
                dsMessage.MessageInfoRow messageInfoRow = (dsMessage.MessageInfoRow)this.messageData.MessageInfo.Rows[0];
                this.txtFrom.Text = messageInfoRow.Sender;
                // Shown as month/day/year with a 12-hour clock and an AM/PM marker.
                this.txtDate.Text = messageInfoRow.CreateDate.ToString("MM/dd/yyyy hh:mm tt");
                this.txtSubject.Text = messageInfoRow.Subject;
                this.txtMessage.Text = messageInfoRow.Message;
                this.ActiveLink = "";
                this.EpisodeID = messageInfoRow.EpisodeID;
                // Resident and episode text is shown only when a resident name is present.
                if (messageInfoRow.ResidentName.Length > 0)
                {
                    this.txtEpisodeInfo.Text = string.Concat("Resident: ", messageInfoRow.ResidentName, " Resident #: ", messageInfoRow.ResidentNumber, " Episode #: ", messageInfoRow.EpisodeNumber);
                }
                // The DueDate column is checked for DBNull before it is read, because the typed
                // row accessor throws when the column is null.
                if (this.messageRow["DueDate"] != DBNull.Value)
                {
                    nullable2 = new DateTime?(this.messageRow.DueDate);
                }
                else
                {
                    DateTime? dateTime = null;
                    nullable2 = dateTime;
                }
                nullable = nullable2;
                // A due date whose year is exactly 100 years past the current year counts as no
                // due date, so the due labels stay hidden. A due date of null gets the same
                // treatment.
                if (nullable.HasValue && nullable.Value.Year != DateTime.Now.Year + 100)
                {
                    this.lblDue.Visible = true;
                    this.lblDueDate.Visible = true;
                    // The label is formatted from the list row's DueDate in the same pattern as
                    // the created date.
                    this.lblDueDate.Text = this.messageRow.DueDate.ToString("MM/dd/yyyy hh:mm tt");
                }
                if (messageInfoRow.Linkage.Length > 0)
                {
                    try
                    {
                        XmlDocument xmlDocument = new XmlDocument();
                        // With no resolver, external DTDs and entities in the stored text are not
                        // fetched.
                        xmlDocument.XmlResolver = null;
                        // Linkage is wrapped in a <Links> root so the stored text can be parsed
                        // even if it has several Link elements. Only the first Link's Text
                        // attribute is shown.
                        xmlDocument.LoadXml(string.Concat("<Links>", messageInfoRow.Linkage, "</Links>"));
                        // If no Link element carries a Text attribute, SelectSingleNode returns
                        // null and reading Value throws. That lands in the empty catch as well, so
                        // StoredLink stays empty.
                        this.lblLink.Text = xmlDocument.SelectSingleNode("/Links/Link/@Text").Value.ToString();
                        // StoredLink is set only after parsing succeeds. If parsing fails, the
                        // label keeps its designer text and a click hands back an empty
                        // ActiveLink.
                        this.StoredLink = messageInfoRow.Linkage;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // With no linkage the label is both disabled and hidden, so it can't be
                    // clicked.
                    this.lblLink.Enabled = false;
                    this.lblLink.Visible = false;
                }
                // Each recipient name is put on its own line. txtTo starts empty, so the text is
                // only these names.
                foreach (DataRow row in this.messageData.Recipient.Rows)
                {
                    this.txtTo.Text = string.Concat(this.txtTo.Text, row["Name"].ToString(), "\r\n");
                }
                this.lblPriority.Text = messageInfoRow.Priority;
                text = "";
                // Completion details come from the list row passed to Initialize, not from the
                // freshly loaded message.
                if (messageInfoRow.Status == "Complete")
                {
                    text = string.Format("{0}  Completed By: {1}  Completed On: {2}", messageInfoRow.Status, this.messageRow.CompletedBy, this.messageRow.CompletedOn);
                }
                else
                {
                    text = messageInfoRow.Status;
                }
                this.lblStatus.Text = text;
                if (this.lblStatus.Left + this.lblStatus.Width > this.lblDue.Left)
                {
                    int left = this.lblDue.Left - (this.lblStatus.Left + this.lblStatus.Width);
                    this.lblDue.Left = this.lblDue.Left + (left + 8);
                    this.lblDueDate.Left = this.lblDueDate.Left + (left + 8);
                    this.lblDueDate.Width = this.lblDueDate.Width - (left + 8);
                }
                // With column generation off, only the designer columns show. They bind through
                // their DataPropertyName (Description, ModifyUser, ModifyDate) to the Criteria and
                // Action tables.
                this.dgCompletion.AutoGenerateColumns = false;
                this.dgCompletion.DataSource = this.messageData.Criteria;
                this.dgActions.AutoGenerateColumns = false;
                this.dgActions.DataSource = this.messageData.Action;
                return;
            }
            return;
        }

        private void lblLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The caller reads ActiveLink after the dialog closes. An empty value means no link
            // was chosen.
            this.ActiveLink = this.StoredLink;
            // Closing here ends the dialog with ActiveLink set. If StoredLink was never set, the
            // caller sees an empty value.
            base.Close();
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Closing with OK leaves ActiveLink as FillMessageDetails left it, which is empty.
            base.Close();
        }

        private void btnAddRecipients_Click(object sender, EventArgs e)
        {
            // A server object made for the lookup below is reused for the update further down.
            Velreto.Server.EMR eMR = null;
            // The role and user lists are fetched once per form and reused on later clicks. The
            // tables are renamed to the names the recipients dialog uses.
            if (this.userList == null)
            {
                eMR = new Velreto.Server.EMR();
                int userID = ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserID;
                int orgUnitID = ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID;
                this.userList = eMR.SelectRoleLeadsByUser(orgUnitID, userID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                this.userList.Tables[0].TableName = "Roles";
                this.userList.Tables[1].TableName = "Users";
            }
            FormRecipients formRecipient = new FormRecipients();
            // The dialog gets a copy, so its edits don't touch messageData.Recipient until the
            // server update is made.
            formRecipient.Initialize(this.userList, this.messageData.Recipient.Copy());
            formRecipient.Visible = false;
            formRecipient.StartPosition = FormStartPosition.CenterParent;
            // The dialog result is not checked, so the comparison below runs however the dialog
            // was closed. If the table comes back unchanged, both lists stay empty.
            formRecipient.ShowDialog(this);
            // For example, with current IDs {A, B} and dialog IDs {B, C}, the loops below give
            // removed = [A] and added = [C].
            List<string> addedIDs = new List<string>();
            List<string> removedIDs = new List<string>();
            // Collects the IDs that were present before and are missing from the dialog's result.
            // These are the removals.
            foreach (DataRow row in this.messageData.Recipient.Rows)
            {
                string recipientID = row["ID"].ToString();
                // IDs are compared as strings through a quoted DataTable.Select filter, so each ID
                // is matched by its text form.
                if (formRecipient.dtRecipients.Select(string.Concat("ID = '", recipientID, "'")).Length != 0)
                {
                    continue;
                }
                removedIDs.Add(recipientID);
            }
            // Collects the IDs in the dialog's result that were not present before. These are the
            // additions.
            foreach (DataRow row1 in formRecipient.dtRecipients.Rows)
            {
                string recipientID = row1["ID"].ToString();
                if (this.messageData.Recipient.Select(string.Concat("ID = '", recipientID, "'")).Length != 0)
                {
                    continue;
                }
                addedIDs.Add(recipientID);
            }
            // The task must keep at least one recipient. The count is current rows plus added
            // minus removed. For example, with 2 current recipients, removing both gives 2 + 0 - 2
            // = 0, so the change is refused and nothing is sent to the server.
            if (this.messageData.Recipient.Rows.Count + addedIDs.Count - removedIDs.Count <= 0)
            {
                MessageBox.Show("This task must have at least one recipient. Delete the task or mark it completed if the task is no longer valid.", "", MessageBoxButtons.OK);
            }
            else
            {
                // The message ID comes from the loaded MessageInfo row, not from the list row.
                int eMRWFMessageID = this.messageData.MessageInfo[0].EMRWFMessageID;
                if (eMR == null)
                {
                    // Created here only when the user lists were already cached, so no lookup made
                    // one this time.
                    eMR = new Velreto.Server.EMR();
                }
                // The added and removed IDs are each sent as a single "|"-joined string.
                eMR.TaskUpdateRecipientList(eMRWFMessageID, string.Join("|", addedIDs.ToArray()), string.Join("|", removedIDs.ToArray()), ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // The local list is replaced with the dialog's table. AcceptChanges leaves the
                // merged rows unmodified so they are not seen as pending edits.
                this.messageData.Recipient.Clear();
                // Clear and then Merge make the local table hold exactly the dialog's rows. This
                // matches the adds and removes just sent to the server.
                this.messageData.Recipient.Merge(formRecipient.dtRecipients);
                this.messageData.Recipient.AcceptChanges();
                // The To box is rebuilt from the new table, one name per line, in the same way
                // FillMessageDetails builds it.
                this.txtTo.Clear();
                foreach (DataRow row2 in this.messageData.Recipient.Rows)
                {
                    this.txtTo.Text = string.Concat(this.txtTo.Text, row2["Name"].ToString(), "\r\n");
                }
            }
            eMR = null;
        }

        /// <summary>
        /// Releases the designer's component container as well as the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. lblDue and lblDueDate start hidden, and lblLink starts with
        /// placeholder text that stays if the link can't be read. The control box is off, so the
        /// dialog closes through the OK button or the link. The Event column of the completion grid
        /// binds to the Description column of the Criteria table.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Velreto.Client.EMR.frmTaskManagerDetail));
            this.groupBox1 = new GroupBox();
            this.lblDueDate = new Label();
            this.lblDue = new Label();
            this.btnAddRecipients = new Velreto.Client.Common.VelretoButton();
            this.lblStatus = new Label();
            this.label5 = new Label();
            this.lblPriority = new Label();
            this.label4 = new Label();
            this.txtEpisodeInfo = new TextBox();
            this.txtSubject = new TextBox();
            this.txtMessage = new TextBox();
            this.txtDate = new TextBox();
            this.txtTo = new TextBox();
            this.txtFrom = new TextBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.dgActions = new Velreto.Client.Common.DataGridViewCustom();
            this.Description = new DataGridViewTextBoxColumn();
            this.dgCompletion = new Velreto.Client.Common.DataGridViewCustom();
            this.Event = new DataGridViewTextBoxColumn();
            this.ModifyUser = new DataGridViewTextBoxColumn();
            this.ModifyDate = new DataGridViewTextBoxColumn();
            this.lblLink = new LinkLabel();
            this.btnClose = new Velreto.Client.Common.VelretoButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.dgActions).BeginInit();
            ((ISupportInitialize)this.dgCompletion).BeginInit();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.lblDueDate);
            this.groupBox1.Controls.Add(this.lblDue);
            this.groupBox1.Controls.Add(this.btnAddRecipients);
            this.groupBox1.Controls.Add(this.lblStatus);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lblPriority);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtEpisodeInfo);
            this.groupBox1.Controls.Add(this.txtSubject);
            this.groupBox1.Controls.Add(this.txtMessage);
            this.groupBox1.Controls.Add(this.txtDate);
            this.groupBox1.Controls.Add(this.txtTo);
            this.groupBox1.Controls.Add(this.txtFrom);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(13, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(649, 385);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Task / Message Details";
            this.lblDueDate.Location = new System.Drawing.Point(542, 133);
            this.lblDueDate.Name = "lblDueDate";
            this.lblDueDate.Size = new System.Drawing.Size(95, 13);
            this.lblDueDate.TabIndex = 39;
            this.lblDueDate.TextAlign = ContentAlignment.TopRight;
            this.lblDueDate.Visible = false;
            this.lblDue.AutoSize = true;
            this.lblDue.Location = new System.Drawing.Point(489, 133);
            this.lblDue.Name = "lblDue";
            this.lblDue.Size = new System.Drawing.Size(56, 13);
            this.lblDue.TabIndex = 38;
            this.lblDue.Text = "Due Date:";
            this.lblDue.Visible = false;
            this.btnAddRecipients.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddRecipients.Font = new System.Drawing.Font("Verdana", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnAddRecipients.Icon = "";
            this.btnAddRecipients.Location = new System.Drawing.Point(606, 96);
            this.btnAddRecipients.Name = "btnAddRecipients";
            this.btnAddRecipients.ReadOnlyDisabled = false;
            this.btnAddRecipients.Size = new System.Drawing.Size(31, 23);
            this.btnAddRecipients.TabIndex = 34;
            this.btnAddRecipients.Text = "...";
            this.btnAddRecipients.UseVisualStyleBackColor = false;
            this.btnAddRecipients.Click += new System.EventHandler(this.btnAddRecipients_Click);
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(148, 133);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 13);
            this.lblStatus.TabIndex = 33;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(102, 133);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "Status:";
            this.lblPriority.AutoSize = true;
            this.lblPriority.Location = new System.Drawing.Point(62, 133);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(0, 13);
            this.lblPriority.TabIndex = 31;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 133);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 30;
            this.label4.Text = "Priority:";
            this.txtEpisodeInfo.BackColor = System.Drawing.SystemColors.Window;
            this.txtEpisodeInfo.BorderStyle = BorderStyle.None;
            this.txtEpisodeInfo.Location = new System.Drawing.Point(14, 187);
            this.txtEpisodeInfo.Name = "txtEpisodeInfo";
            this.txtEpisodeInfo.ReadOnly = true;
            this.txtEpisodeInfo.Size = new System.Drawing.Size(623, 13);
            this.txtEpisodeInfo.TabIndex = 29;
            this.txtEpisodeInfo.TabStop = false;
            this.txtSubject.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubject.BorderStyle = BorderStyle.None;
            this.txtSubject.Location = new System.Drawing.Point(65, 165);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.ReadOnly = true;
            this.txtSubject.Size = new System.Drawing.Size(574, 13);
            this.txtSubject.TabIndex = 28;
            this.txtSubject.TabStop = false;
            this.txtMessage.BackColor = System.Drawing.SystemColors.Window;
            this.txtMessage.Location = new System.Drawing.Point(13, 206);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.ScrollBars = ScrollBars.Vertical;
            this.txtMessage.Size = new System.Drawing.Size(623, 166);
            this.txtMessage.TabIndex = 27;
            this.txtMessage.TabStop = false;
            this.txtDate.BorderStyle = BorderStyle.None;
            this.txtDate.Location = new System.Drawing.Point(525, 27);
            this.txtDate.Name = "txtDate";
            this.txtDate.ReadOnly = true;
            this.txtDate.Size = new System.Drawing.Size(111, 13);
            this.txtDate.TabIndex = 26;
            this.txtDate.TabStop = false;
            this.txtTo.BorderStyle = BorderStyle.None;
            this.txtTo.Location = new System.Drawing.Point(62, 54);
            this.txtTo.Multiline = true;
            this.txtTo.Name = "txtTo";
            this.txtTo.ReadOnly = true;
            this.txtTo.ScrollBars = ScrollBars.Vertical;
            this.txtTo.Size = new System.Drawing.Size(538, 65);
            this.txtTo.TabIndex = 25;
            this.txtTo.TabStop = false;
            this.txtFrom.BorderStyle = BorderStyle.None;
            this.txtFrom.Location = new System.Drawing.Point(62, 27);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.ReadOnly = true;
            this.txtFrom.Size = new System.Drawing.Size(382, 13);
            this.txtFrom.TabIndex = 24;
            this.txtFrom.TabStop = false;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 165);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "Subject:";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 22;
            this.label2.Text = "To:";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "From:";
            this.groupBox2.Controls.Add(this.dgActions);
            this.groupBox2.Controls.Add(this.dgCompletion);
            this.groupBox2.Location = new System.Drawing.Point(13, 420);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(649, 256);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Completion Information";
            this.dgActions.AllowUserToAddRows = false;
            this.dgActions.AllowUserToDeleteRows = false;
            this.dgActions.AllowUserToResizeColumns = false;
            this.dgActions.AllowUserToResizeRows = false;
            this.dgActions.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgActions.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgActions.BorderStyle = BorderStyle.None;
            this.dgActions.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgActions.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgActions.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.dgActions.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgActions.Columns.AddRange(new DataGridViewColumn[] { this.Description });
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dgActions.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgActions.EnableHeadersVisualStyles = false;
            this.dgActions.EpisodeNumber = "";
            this.dgActions.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgActions.IsKeyStrokeEnabled = false;
            this.dgActions.KeyStrokeSearchField = "";
            this.dgActions.Location = new System.Drawing.Point(6, 136);
            this.dgActions.MultipleEpisodes = false;
            this.dgActions.MultiSelect = false;
            this.dgActions.Name = "dgActions";
            this.dgActions.PanelName = "";
            this.dgActions.ReadOnly = true;
            this.dgActions.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgActions.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgActions.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgActions.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgActions.RowTemplate.Height = 18;
            this.dgActions.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgActions.Size = new System.Drawing.Size(630, 110);
            this.dgActions.TabIndex = 0;
            this.Description.DataPropertyName = "Description";
            this.Description.HeaderText = "These actions occur when the task is complete:";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.dgCompletion.AllowUserToAddRows = false;
            this.dgCompletion.AllowUserToDeleteRows = false;
            this.dgCompletion.AllowUserToResizeColumns = false;
            this.dgCompletion.AllowUserToResizeRows = false;
            this.dgCompletion.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgCompletion.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgCompletion.BorderStyle = BorderStyle.None;
            this.dgCompletion.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgCompletion.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgCompletion.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgCompletion.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgCompletion.Columns.AddRange(new DataGridViewColumn[] { this.Event, this.ModifyUser, this.ModifyDate });
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            this.dgCompletion.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgCompletion.EnableHeadersVisualStyles = false;
            this.dgCompletion.EpisodeNumber = "";
            this.dgCompletion.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgCompletion.IsKeyStrokeEnabled = false;
            this.dgCompletion.KeyStrokeSearchField = "";
            this.dgCompletion.Location = new System.Drawing.Point(7, 20);
            this.dgCompletion.MultipleEpisodes = false;
            this.dgCompletion.MultiSelect = false;
            this.dgCompletion.Name = "dgCompletion";
            this.dgCompletion.PanelName = "";
            this.dgCompletion.ReadOnly = true;
            this.dgCompletion.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgCompletion.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgCompletion.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgCompletion.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgCompletion.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            this.dgCompletion.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.dgCompletion.RowTemplate.Height = 18;
            this.dgCompletion.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgCompletion.Size = new System.Drawing.Size(630, 110);
            this.dgCompletion.TabIndex = 0;
            this.Event.DataPropertyName = "Description";
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.Event.DefaultCellStyle = dataGridViewCellStyle6;
            this.Event.HeaderText = "Task is Completed When:";
            this.Event.Name = "Event";
            this.Event.ReadOnly = true;
            this.ModifyUser.DataPropertyName = "ModifyUser";
            this.ModifyUser.HeaderText = "Completed By:";
            this.ModifyUser.Name = "ModifyUser";
            this.ModifyUser.ReadOnly = true;
            this.ModifyDate.DataPropertyName = "ModifyDate";
            this.ModifyDate.HeaderText = "Completion Date / Time:";
            this.ModifyDate.Name = "ModifyDate";
            this.ModifyDate.ReadOnly = true;
            this.lblLink.AutoSize = true;
            this.lblLink.Location = new System.Drawing.Point(10, 698);
            this.lblLink.Name = "lblLink";
            this.lblLink.Size = new System.Drawing.Size(82, 13);
            this.lblLink.TabIndex = 12;
            this.lblLink.TabStop = true;
            this.lblLink.Text = "Application Link";
            this.lblLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblLink_LinkClicked);
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnClose.Icon = "check_24";
            this.btnClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(582, 692);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new Padding(0, 0, 22, 0);
            this.btnClose.ReadOnlyDisabled = false;
            this.btnClose.Size = new System.Drawing.Size(80, 32);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "OK";
            this.btnClose.TextAlign = ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            base.ClientSize = new System.Drawing.Size(681, 736);
            base.ControlBox = false;
            base.Controls.Add(this.lblLink);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
            base.Name = "frmTaskManagerDetail";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.Text = "Task / Message Details";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize)this.dgActions).EndInit();
            ((ISupportInitialize)this.dgCompletion).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
