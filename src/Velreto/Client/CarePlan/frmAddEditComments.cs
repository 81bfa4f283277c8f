/*
 * Adds or edits one care-plan progress note for a resident episode. The caller runs Initialize
 * first. It checks access, fills the type, source, clinician, discipline and topic lists, and for
 * an existing note asks the server for an edit lock. After that the caller shows the dialog. Save
 * runs IsValid, packs the checked IDs into a DataSet, converts the note time to server time, calls
 * UpdateComments and queues an audit event. Cancel clears the lock after confirmation unless the
 * dialog is read-only. The IDs, bReadOnly, LockPeriod and the approach pair are set by Initialize
 * and the buttons, and are read again at save, while note text travels as Base64 through EncodeRTF
 * and DecodeRTF.
 */
namespace Velreto.Client.CarePlan
{
    using Velreto.Client.Common;
    using Velreto.Client.EMR;
    using Velreto.Client.EMRSecurity;
    using Velreto.ServerProxy;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Add/edit dialog for a progress note. Initialize must be called, and return true, before the
    /// dialog is shown.
    /// </summary>
    public class frmAddEditComments : Form
    {
        /// <summary>
        /// Starts as the caller's value. Initialize can force it to true on a source mismatch or a
        /// declined takeover. It decides whether Save is enabled and whether Cancel clears a lock.
        /// </summary>
        private bool bReadOnly;
        private VelretoButton btnCancel;
        private VelretoButton btnDelete;
        private VelretoButton btnSave;
        private VelretoButton btnSetAll;
        private VelretoButton btnTemplate;
        /// <summary>
        /// 0 means no approach is linked.
        /// </summary>
        private int CPApproachID = 0;
        /// <summary>
        /// Identifies the lock in CPCommentsLock and CPCommentsLockClear, and is also passed to
        /// UpdateComments.
        /// </summary>
        private int CPCommentSetID;
        /// <summary>
        /// Keeps the caller's value for the life of the dialog. 0 takes the new-note branch in
        /// Initialize, and any value above 0 makes the audit data say "Edit".
        /// </summary>
        private int CPCommentsID;
        private CheckBox chkRemoveSource;
        private CustomComboBox cmbAMPM;
        private CustomComboBox cmbSource;
        private IContainer components = null;
        private CustomComboBox cmbType;
        private DateTimePickerCustom dtpcDate;
        /// <summary>
        /// Sent to UpdateComments and used for the audit event data. The approach selector reads
        /// the episode from ClientContext instead.
        /// </summary>
        private int EpisodeID;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox grpApproach;
        private Label label1;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label lblCreateDate;
        private Label lblCreateUser;
        private Label lblInfo;
        private Label lblModifyDate;
        private Label lblModifyUser;
        private Label lblSource;
        /// <summary>
        /// -1 means no time window applies to the note.
        /// </summary>
        private int LockPeriod = -1;
        /// <summary>
        /// -1 means cancelled and 0 means the save was refused; otherwise this holds the value
        /// UpdateComments returned.
        /// </summary>
        public int ReturnStat;
        /// <summary>
        /// Read only when saving, as an argument to UpdateComments.
        /// </summary>
        private int ResidentID;
        private CustomRTF customRTF1;
        private VelretoButton btnApproachSelect;
        private CheckBoxList chkDiscipline;
        private CheckBoxList chkTopic;
        private CheckBoxList chkClinician;
        private TextBox txtApproach;
        private TextBox txtTime;
        /// <summary>
        /// Paired with CPApproachID. Select, clear and the edit load always set both together, and
        /// the text box mirrors this field.
        /// </summary>
        private string ApproachText = "";
        /// <summary>
        /// The caller's source context. For a new note it decides whether the source combo or the
        /// "Remove Source" box is shown. For an edit it can force read-only mode, and it is the
        /// source ID sent on save unless the combo or the checkbox overrides it.
        /// </summary>
        private int SourceContextID;

        /// <summary>
        /// Only builds the controls. None of the lists are filled until Initialize runs.
        /// </summary>
        public frmAddEditComments()
        {
            this.InitializeComponent();
        }
        private void btnApproachSelect_Click(object sender, EventArgs e)
        {
            Velreto.Client.CarePlan.FormCarePlan_RO ro = new Velreto.Client.CarePlan.FormCarePlan_RO();
            // The selector gets the episode from ClientContext, not this.EpisodeID.
            ro.Initialize(((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, 0, this.CPApproachID);
            // ShowDialog throws InvalidOperationException on a form that is already visible, and
            // hiding it first rules that out.
            ro.Visible = false;
            ro.StartPosition = FormStartPosition.CenterParent;
            // Only OK copies both the ID and the text, so a cancelled selection never leaves a new
            // ID with old text.
            if (ro.ShowDialog(this) == DialogResult.OK)
            {
                this.CPApproachID = ro.CPApproachID;
                this.ApproachText = ro.ApproachText;
            }
            // After a cancelled selection the box shows the previous approach text again.
            this.txtApproach.Text = this.ApproachText;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Answering No leaves the dialog open with every edit kept, and any lock stays held.
            if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                if (!this.bReadOnly)
                {
                    // Read-only mode never takes a lock, so there is nothing to clear.
                    new Velreto.Server.Careplan().CPCommentsLockClear(this.CPCommentSetID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                }
                // -1 marks a cancel, kept apart from 0 for a failed save.
                this.ReturnStat = -1;
                // Closing ends ShowDialog for the caller, who then reads ReturnStat.
                base.Close();
            }
        }
        /// <summary>
        /// Changes only local state. The server hears of it only when Save sends CPApproachID.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Clearing sends approach ID 0 on save.
            this.CPApproachID = 0;
            this.ApproachText = "";
            this.txtApproach.Text = this.ApproachText;
        }
        /// <summary>
        /// When IsValid fails, nothing is sent and the dialog stays open. IsValid may already have
        /// rewritten an empty time to 12:00 AM before it returns.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.IsValid())
            {
                // The table and column names are what UpdateComments receives for the clinician,
                // discipline and topic links.
                DataSet dsSelections = new DataSet();
                DataTable clinicianTable = new DataTable("Clinician");
                DataTable disciplineTable = new DataTable("Discipline");
                DataTable topicTable = new DataTable("Topic");
                clinicianTable.Columns.Add(new DataColumn("ClinicianID", typeof(int)));
                disciplineTable.Columns.Add(new DataColumn("xCPDisciplineID", typeof(int)));
                topicTable.Columns.Add(new DataColumn("xProgressNoteTopicID", typeof(int)));
                dsSelections.Tables.Add(clinicianTable);
                dsSelections.Tables.Add(disciplineTable);
                dsSelections.Tables.Add(topicTable);
                
                // GetChecked returns the IDs given as the fourth AddItem argument, stored as
                // strings and parsed back to int. A non-numeric value would throw.
                for (int i = 0; i < this.chkClinician.GetChecked().Count; i++)
                {
                    DataRow row = dsSelections.Tables["Clinician"].NewRow();
                    row["ClinicianID"] = Convert.ToInt32(this.chkClinician.GetChecked()[i].ToString());
                    dsSelections.Tables["Clinician"].Rows.Add(row);
                }
                // The same pattern runs for disciplines. With none checked, the table is still
                // present but has no rows, so the server always receives all three tables.
                for (int j = 0; j < this.chkDiscipline.GetChecked().Count; j++)
                {
                    DataRow row = dsSelections.Tables["Discipline"].NewRow();
                    row["xCPDisciplineID"] = Convert.ToInt32(this.chkDiscipline.GetChecked()[j].ToString());
                    dsSelections.Tables["Discipline"].Rows.Add(row);
                }
                // IsValid has already required at least one checked topic, so this table always
                // gets one row or more.
                for (int k = 0; k < this.chkTopic.GetChecked().Count; k++)
                {
                    DataRow row = dsSelections.Tables["Topic"].NewRow();
                    row["xProgressNoteTopicID"] = Convert.ToInt32(this.chkTopic.GetChecked()[k].ToString());
                    dsSelections.Tables["Topic"].Rows.Add(row);
                }
                // The AM/PM mapping must match IsValid: index 1 is PM and anything else is AM. For
                // example, "02:30" with index 1 parses as 2:30 PM. The result is converted from
                // facility time to server time before sending.
                DateTime dt = CommonFunctions.TZConvertDate(DateTime.Parse(this.dtpcDate.Text + " " + this.txtTime.Text + ((this.cmbAMPM.SelectedIndex == 1) ? "PM" : "AM")), "facility", "server");
                // The source sent depends on the state. A visible combo, which appears only for a
                // new note with no context, sends its value. Otherwise "Remove Source" sends 0, or
                // else the context passed to Initialize. On edit the combo is hidden and the
                // checkbox disabled, so SourceContextID is sent.
                int saveResult = new Velreto.Server.Careplan().UpdateComments(this.CPCommentsID, this.EpisodeID, this.ResidentID, this.CPCommentSetID, this.customRTF1.GetText(), this.EncodeRTF(this.customRTF1.GetRTF()), dt, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, (int)this.cmbType.SelectedValue, this.cmbSource.Visible ? ((int)this.cmbSource.SelectedValue) : (this.chkRemoveSource.Checked ? 0 : this.SourceContextID), this.CPApproachID, dsSelections, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // A result of 0 or less means the server refused the save. ReturnStat becomes 0 so
                // the caller sees a failure instead of a negative value. The dialog closes either
                // way.
                if (saveResult <= 0)
                {
                    MessageBox.Show("Save could not be completed. Another user has taken control of this note.");
                    saveResult = 0;
                }
                else
                {
                    // If the description cannot be read, the type name stays empty in the audit
                    // data, while TypeID is still recorded.
                    String type = "";
                    try
                    {
                        type = ((DataRowView)this.cmbType.SelectedItem)["Description"].ToString();
                    }
                    catch { }
                    // The source name follows the same three-way choice as the source ID sent to
                    // UpdateComments: the combo row's Name, "None" when removed, or the label text
                    // filled in by Initialize.
                    string src = this.cmbSource.Visible ? ((DataRowView)this.cmbSource.SelectedItem)["Name"].ToString() : (this.chkRemoveSource.Checked ? "None" : this.lblSource.Text);
                    // The audit data records names and IDs of type and source. EditType comes from
                    // the CPCommentsID field as set at the start of Initialize.
                    string addlData = Velreto.Client.EMR.Common.BuildEventData("Type=" + type + ",Source=" + src + ",TypeID=" + ((int)this.cmbType.SelectedValue).ToString() +
                                        ",SourceID=" + (this.cmbSource.Visible ? this.cmbSource.SelectedValue.ToString() : (this.chkRemoveSource.Checked ? "0" : this.SourceContextID.ToString())) +
                                        ",EditType=" + (this.CPCommentsID > 0 ? "Edit" : "Add"), this.EpisodeID);
                    // Queued only after a positive save result, so a refused save leaves no audit
                    // entry.
                    Velreto.Client.EMR.Common.InsertQueue(12, addlData);
                }
                // At this point saveResult is either the server's positive result or 0, never
                // negative, so -1 stays reserved for Cancel.
                this.ReturnStat = saveResult;
                base.Close();
            }
        }
        /// <summary>
        /// Acts on the discipline list only and leaves clinicians and topics alone. The caption,
        /// not the actual checked state, chooses between checking and clearing, so after manual
        /// changes one press may have no visible effect on some boxes.
        /// </summary>
        private void btnSetAll_Click(object sender, EventArgs e)
        {
            // Each entry's ToString is used as the key for SetChecked.
            ArrayList checkBoxes = this.chkDiscipline.GetCheckBoxes();
            // The button caption doubles as the toggle state. Changing the "Set All" or "Clear
            // All" text without changing this comparison breaks the toggle.
            if (this.btnSetAll.Text == "Set All")
            {
                foreach (object key in checkBoxes)
                {
                    this.chkDiscipline.SetChecked(key.ToString(), true);
                }
                this.btnSetAll.Text = "Clear All";
            }
            else
            {
                foreach (object key in checkBoxes)
                {
                    this.chkDiscipline.SetChecked(key.ToString(), false);
                }
                this.btnSetAll.Text = "Set All";
            }
        }
        private void btnTemplate_Click(object sender, EventArgs e)
        {
            // An empty note is replaced without asking. A note with text asks first, and answering
            // No keeps it.
            if (customRTF1.GetText().Length > 0 && MessageBox.Show("Selecting a template will clear the current note and replace it with the selected template. Are you sure you want to continue?", "Select Template?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
            {
                return;
            }
            // The picker opens only after the replace question is settled, so answering No never
            // shows it.
            frmSelectCPTemplate tc = new frmSelectCPTemplate();
            tc.StartPosition = FormStartPosition.CenterParent;
            tc.Initialize();
            tc.ShowDialog(this.ParentForm);
            // A cancelled picker leaves the current note unchanged, even after the user agreed to
            // replace it.
            if (tc.DialogResult == DialogResult.OK)
            {
                int tempID = tc.CPCommentTemplateID;
                // The wait cursor covers both the server fetch and the decode below.
                Cursor.Current = Cursors.WaitCursor;
                // The template is fetched by the ID the picker returned, from EMROrder rather than
                // Careplan.
                DataSet data = new Velreto.Server.EMROrder().CPCommentTemplateGetRTF(tempID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                string strRTF = "";
                // If the template row or column is missing, the note is set from the empty initial
                // string.
                try
                {
                    strRTF = data.Tables[0].Rows[0]["TemplateRTF"].ToString();
                }
                catch { }
                customRTF1.SetRTF(DecodeRTF(strRTF));
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Stored RTF is Base64 of ASCII bytes; "QUI=" decodes to "AB". Invalid Base64 makes
        /// FromBase64String throw FormatException.
        /// </summary>
        public string DecodeRTF(string CodedRTF)
        {
            Byte[] data = Convert.FromBase64String(CodedRTF);
            // ASCII decoding turns any byte above 127 into '?', so a round trip through EncodeRTF
            // and DecodeRTF preserves only ASCII RTF exactly.
            return Encoding.ASCII.GetString(data);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Encoding.ASCII writes characters outside ASCII as '?'. This must stay the inverse of
        /// DecodeRTF, which reads the stored notes and templates.
        /// </summary>
        public string EncodeRTF(string RTF)
        {
            // Save sends the result as the stored CommentRTF, and DecodeRTF later reads it back in
            // the edit branch of Initialize.
            Byte[] data = Encoding.ASCII.GetBytes(RTF);
            return Convert.ToBase64String(data);
        }
        /// <summary>
        /// Builds and places every control and wires the six button Click handlers and the time
        /// box's Leave handler. Lists, selections and enabled states are set later by Initialize.
        /// With ControlBox off, the title bar has no close button, so Save and Cancel are the
        /// normal ways out.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAddEditComments));
            this.groupBox1 = new GroupBox();
            this.cmbSource = new CustomComboBox();
            this.chkRemoveSource = new CheckBox();
            this.lblSource = new Label();
            this.label1 = new Label();
            this.lblInfo = new Label();
            this.groupBox2 = new GroupBox();
            this.btnTemplate = new VelretoButton();
            this.grpApproach = new GroupBox();
            this.btnDelete = new VelretoButton();
            this.label12 = new Label();
            this.btnApproachSelect = new VelretoButton();
            this.txtApproach = new TextBox();
            this.label11 = new Label();
            this.chkTopic = new CheckBoxList();
            this.btnSetAll = new VelretoButton();
            this.btnCancel = new VelretoButton();
            this.btnSave = new VelretoButton();
            this.chkDiscipline = new CheckBoxList();
            this.chkClinician = new CheckBoxList();
            this.label6 = new Label();
            this.label5 = new Label();
            this.cmbType = new CustomComboBox();
            this.cmbAMPM = new CustomComboBox();
            this.txtTime = new TextBox();
            this.label3 = new Label();
            this.dtpcDate = new DateTimePickerCustom();
            this.label2 = new Label();
            this.label4 = new Label();
            this.customRTF1 = new CustomRTF();
            this.lblModifyUser = new Label();
            this.lblModifyDate = new Label();
            this.lblCreateUser = new Label();
            this.lblCreateDate = new Label();
            this.label9 = new Label();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label10 = new Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpApproach.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.cmbSource);
            this.groupBox1.Controls.Add(this.chkRemoveSource);
            this.groupBox1.Controls.Add(this.lblSource);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(12, 0x1a);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x2c4, 40);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.cmbSource.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbSource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSource.FormattingEnabled = true;
            this.cmbSource.Location = new Point(0x38, 13);
            this.cmbSource.Name = "cmbSource";
            this.cmbSource.Size = new Size(0xbf, 0x15);
            this.cmbSource.TabIndex = 6;
            this.chkRemoveSource.AccessibleName = "Remove Source";
            this.chkRemoveSource.AutoSize = true;
            this.chkRemoveSource.Location = new Point(0x257, 15);
            this.chkRemoveSource.Name = "chkRemoveSource";
            this.chkRemoveSource.Size = new Size(0x67, 0x11);
            this.chkRemoveSource.TabIndex = 2;
            this.chkRemoveSource.Text = "Remove Source";
            this.chkRemoveSource.UseVisualStyleBackColor = true;
            this.lblSource.AutoSize = true;
            this.lblSource.Location = new Point(0x42, 0x10);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new Size(0, 13);
            this.lblSource.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 0x10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x2c, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Source:";
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new Point(0x192, 9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(0, 13);
            this.lblInfo.TabIndex = 1;
            this.groupBox2.Controls.Add(this.btnTemplate);
            this.groupBox2.Controls.Add(this.grpApproach);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.chkTopic);
            this.groupBox2.Controls.Add(this.btnSetAll);
            this.groupBox2.Controls.Add(this.btnCancel);
            this.groupBox2.Controls.Add(this.btnSave);
            this.groupBox2.Controls.Add(this.chkDiscipline);
            this.groupBox2.Controls.Add(this.chkClinician);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.cmbType);
            this.groupBox2.Controls.Add(this.cmbAMPM);
            this.groupBox2.Controls.Add(this.txtTime);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.dtpcDate);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.customRTF1);
            this.groupBox2.Location = new Point(12, 0x49);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x2c4, 0x1ba);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.btnTemplate.AccessibleName = "Template";
            this.btnTemplate.BackColor = SystemColors.ButtonFace;
            this.btnTemplate.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnTemplate.Icon = "";
            this.btnTemplate.Location = new Point(0x26c, 0xcd);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.ReadOnlyDisabled = false;
            this.btnTemplate.Size = new Size(0x52, 0x17);
            this.btnTemplate.TabIndex = 70;
            this.btnTemplate.Text = "Template";
            this.btnTemplate.UseVisualStyleBackColor = false;
            this.btnTemplate.Click += new EventHandler(this.btnTemplate_Click);
            this.grpApproach.Controls.Add(this.btnDelete);
            this.grpApproach.Controls.Add(this.label12);
            this.grpApproach.Controls.Add(this.btnApproachSelect);
            this.grpApproach.Controls.Add(this.txtApproach);
            this.grpApproach.Location = new Point(0x10, 0x18f);
            this.grpApproach.Name = "grpApproach";
            this.grpApproach.Size = new Size(0x202, 0x24);
            this.grpApproach.TabIndex = 0x45;
            this.grpApproach.TabStop = false;
            this.btnDelete.AccessibleName = "Clear Approach";
            this.btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDelete.BackColor = SystemColors.ButtonFace;
            this.btnDelete.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnDelete.Icon = "del_16";
            this.btnDelete.Location = new Point(0x1e8, 9);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ReadOnlyDisabled = false;
            this.btnDelete.Size = new Size(0x17, 0x17);
            this.btnDelete.TabIndex = 0x1c;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.label12.AutoSize = true;
            this.label12.Location = new Point(6, 14);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x59, 13);
            this.label12.TabIndex = 0x1b;
            this.label12.Text = "Select Approach:";
            this.btnApproachSelect.AccessibleName = "Select Approach";
            this.btnApproachSelect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnApproachSelect.BackColor = SystemColors.ButtonFace;
            this.btnApproachSelect.Font = new Font("Verdana", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnApproachSelect.Icon = "";
            this.btnApproachSelect.Location = new Point(0x1c6, 9);
            this.btnApproachSelect.Name = "btnApproachSelect";
            this.btnApproachSelect.ReadOnlyDisabled = false;
            this.btnApproachSelect.Size = new Size(0x20, 0x17);
            this.btnApproachSelect.TabIndex = 0x19;
            this.btnApproachSelect.Text = "...";
            this.btnApproachSelect.UseVisualStyleBackColor = true;
            this.btnApproachSelect.Click += new EventHandler(this.btnApproachSelect_Click);
            this.txtApproach.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtApproach.Enabled = false;
            this.txtApproach.Location = new Point(0x6b, 11);
            this.txtApproach.Name = "txtApproach";
            this.txtApproach.Size = new Size(0x155, 20);
            this.txtApproach.TabIndex = 0x1a;
            this.label11.AutoSize = true;
            this.label11.Location = new Point(0x1a6, 0xd3);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x51, 13);
            this.label11.TabIndex = 0x18;
            this.label11.Text = "Topic/Category";
            this.chkTopic.AccessibleName = "Discipline";
            this.chkTopic.AutoScroll = true;
            this.chkTopic.BackColor = SystemColors.Window;
            this.chkTopic.BorderStyle = BorderStyle.FixedSingle;
            this.chkTopic.EnableInside = true;
            this.chkTopic.HasChanged = false;
            this.chkTopic.LabelSize = 3;
            this.chkTopic.ListType = Velreto.Client.Common.CheckBoxListType.OnlyThese;
            this.chkTopic.Location = new Point(0x1a9, 0xe4);
            this.chkTopic.Name = "chkTopic";
            this.chkTopic.Size = new Size(0xc4, 0xa5);
            this.chkTopic.TabIndex = 0x17;
            this.btnSetAll.AccessibleName = "Set All";
            this.btnSetAll.BackColor = SystemColors.ButtonFace;
            this.btnSetAll.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnSetAll.Icon = "";
            this.btnSetAll.Location = new Point(0x147, 0xcd);
            this.btnSetAll.Name = "btnSetAll";
            this.btnSetAll.ReadOnlyDisabled = false;
            this.btnSetAll.Size = new Size(0x52, 0x17);
            this.btnSetAll.TabIndex = 0x16;
            this.btnSetAll.Text = "Set All";
            this.btnSetAll.UseVisualStyleBackColor = false;
            this.btnSetAll.Click += new EventHandler(this.btnSetAll_Click);
            this.btnCancel.BackColor = SystemColors.ButtonFace;
            this.btnCancel.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new Point(0x26e, 0x193);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new Size(80, 0x20);
            this.btnCancel.TabIndex = 0x15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.BackColor = SystemColors.ButtonFace;
            this.btnSave.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSave.Location = new Point(0x218, 0x193);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new Size(80, 0x20);
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.chkDiscipline.AccessibleName = "Discipline";
            this.chkDiscipline.AutoScroll = true;
            this.chkDiscipline.BackColor = SystemColors.Window;
            this.chkDiscipline.BorderStyle = BorderStyle.FixedSingle;
            this.chkDiscipline.EnableInside = true;
            this.chkDiscipline.HasChanged = false;
            this.chkDiscipline.LabelSize = 3;
            this.chkDiscipline.ListType = Velreto.Client.Common.CheckBoxListType.OnlyThese;
            this.chkDiscipline.Location = new Point(0xde, 0xe4);
            this.chkDiscipline.Name = "chkDiscipline";
            this.chkDiscipline.Size = new Size(184, 0xa5);
            this.chkDiscipline.TabIndex = 11;
            this.chkClinician.AccessibleName = "Clinician";
            this.chkClinician.AutoScroll = true;
            this.chkClinician.BackColor = SystemColors.Window;
            this.chkClinician.BorderStyle = BorderStyle.FixedSingle;
            this.chkClinician.EnableInside = true;
            this.chkClinician.HasChanged = false;
            this.chkClinician.LabelSize = 3;
            this.chkClinician.ListType = Velreto.Client.Common.CheckBoxListType.OnlyThese;
            this.chkClinician.Location = new Point(0x11, 0xe4);
            this.chkClinician.Name = "chkClinician";
            this.chkClinician.Size = new Size(184, 0xa5);
            this.chkClinician.TabIndex = 10;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0xdb, 0xd4);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x34, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Discipline";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(14, 0xd4);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x2e, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Clinician";
            this.cmbType.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new Point(0x106, 0x1c);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size(0xbf, 0x15);
            this.cmbType.TabIndex = 5;
            this.cmbAMPM.AccessibleName = "Time";
            this.cmbAMPM.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbAMPM.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAMPM.FormattingEnabled = true;
            this.cmbAMPM.Location = new Point(0xc3, 0x1c);
            this.cmbAMPM.Name = "cmbAMPM";
            this.cmbAMPM.Size = new Size(0x34, 0x15);
            this.cmbAMPM.TabIndex = 4;
            this.txtTime.AccessibleName = "Time";
            this.txtTime.Location = new Point(0x7b, 0x1d);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new Size(0x42, 20);
            this.txtTime.TabIndex = 3;
            this.txtTime.Leave += new EventHandler(this.txtTime_Leave);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(120, 13);
            this.label3.Name = "label3";
            this.label3.Size = new Size(30, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Time";
            this.dtpcDate.AccessibleName = "Date";
            this.dtpcDate.Location = new Point(0x10, 0x1c);
            this.dtpcDate.LowCalendar = 0;
            this.dtpcDate.MonthOnly = false;
            this.dtpcDate.Name = "dtpcDate";
            this.dtpcDate.Size = new Size(0x65, 0x18);
            this.dtpcDate.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(13, 13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(30, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Date";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x103, 12);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x1f, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Type";
            this.customRTF1.IsReadOnly = false;
            this.customRTF1.Label = "";
            this.customRTF1.Location = new Point(0x10, 0x1d);
            this.customRTF1.Name = "customRTF1";
            this.customRTF1.PlainText = "";
            this.customRTF1.RTF = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fcharset0 Microsoft Sans Serif;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs17\\par\r\n}\r\n";
            this.customRTF1.Size = new Size(0x2ae, 0xac);
            this.customRTF1.SpellcheckLevel = Velreto.Client.Common.SpellcheckLevels.Medium;
            this.customRTF1.TabIndex = 7;
            this.lblModifyUser.AutoSize = true;
            this.lblModifyUser.Location = new Point(0x132, 9);
            this.lblModifyUser.Name = "lblModifyUser";
            this.lblModifyUser.Size = new Size(0, 13);
            this.lblModifyUser.TabIndex = 0x13;
            this.lblModifyDate.AutoSize = true;
            this.lblModifyDate.Location = new Point(0x299, 9);
            this.lblModifyDate.Name = "lblModifyDate";
            this.lblModifyDate.Size = new Size(0, 13);
            this.lblModifyDate.TabIndex = 0x12;
            this.lblCreateUser.AutoSize = true;
            this.lblCreateUser.Location = new Point(0x56, 9);
            this.lblCreateUser.Name = "lblCreateUser";
            this.lblCreateUser.Size = new Size(0, 13);
            this.lblCreateUser.TabIndex = 0x11;
            this.lblCreateDate.AutoSize = true;
            this.lblCreateDate.Location = new Point(0x207, 9);
            this.lblCreateDate.Name = "lblCreateDate";
            this.lblCreateDate.Size = new Size(0, 13);
            this.lblCreateDate.TabIndex = 0x10;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(570, 10);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x4a, 13);
            this.label9.TabIndex = 14;
            this.label9.Text = "Last Updated:";
            this.label9.Visible = false;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(20, 9);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x3e, 13);
            this.label8.TabIndex = 13;
            this.label8.Text = "Created By:";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0x1be, 10);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x49, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Date Created:";
            this.label7.Visible = false;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(0xd3, 9);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x59, 13);
            this.label10.TabIndex = 15;
            this.label10.Text = "Last Updated By:";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            base.ClientSize = new Size(0x2dc, 0x218);
            base.ControlBox = false;
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.lblInfo);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.lblModifyDate);
            base.Controls.Add(this.lblModifyUser);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.lblCreateDate);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.lblCreateUser);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label10);
            base.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MinimizeBox = false;
            base.Name = "frmAddEditComments";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.Text = "Progress Notes";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpApproach.ResumeLayout(false);
            this.grpApproach.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        /// <summary>
        /// Prepares the dialog. SourceContextID is the caller's source; dsData holds the lookup and
        /// link tables; CPCommentsID 0 means a new note; dsPrepop is an optional Prepop table to
        /// copy from; LockPeriod is the window in hours. It returns false when access is denied,
        /// when the lock call returns no rows, or when the record status is negative. A true result
        /// means the form is ready to show.
        /// </summary>
        public bool Initialize(int SourceContextID, DataSet dsData, int CPCommentsID, int CPCommentSetID, bool bReadOnly, int EpisodeID, int ResidentID, DataSet dsPrepop, int LockPeriod)
        {
            // A level above 2 on "Add/Edit Progress Notes" refuses the dialog before any field is
            // set. The caller must check the result.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Add/Edit Progress Notes", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE)
            {
                return false;
            }
            else
            {
                // A result of exactly 3 from the functional-security check disables only the
                // Template button. Any other value leaves it as designed.
                if (((EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext")).CheckFunctionalSecurity("Resident Chart", "Progress Note Templates", "", "", "") == 3)
                {
                    btnTemplate.Enabled = false;
                }
                this.LockPeriod = LockPeriod;
                this.EpisodeID = EpisodeID;
                this.ResidentID = ResidentID;
                this.bReadOnly = bReadOnly;
                // Centers the form on the screen before the caller shows it.
                base.CenterToScreen();
                this.CPCommentsID = CPCommentsID;
                this.CPCommentSetID = CPCommentSetID;
                this.SourceContextID = SourceContextID;
                // These are cleared so a new note shows no creation or modification details. The
                // edit branch fills them from the loaded row.
                this.dtpcDate.Text = "";
                this.txtTime.Text = "";
                this.lblCreateDate.Text = "";
                this.lblCreateUser.Text = "";
                this.lblModifyDate.Text = "";
                this.lblModifyUser.Text = "";
                // The combo is rebuilt so that index 0 is AM and index 1 is PM. IsValid, Save and
                // both default-time paths rely on that order.
                this.cmbAMPM.Items.Clear();
                this.cmbAMPM.Items.Add("AM");
                this.cmbAMPM.Items.Add("PM");
                this.cmbAMPM.SelectedIndex = 0;
                this.chkRemoveSource.Checked = false;
                // This builds a DataView row filter that removes each comment type the user lacks
                // rights to, joined by " AND ". If none are removed, the empty filter shows every
                // type. Lacking "Type Disciplinary" and "Type Monthly Summary" gives
                // "xCPCommentTypeID <> 2 AND xCPCommentTypeID <> 3".
                string typeFilter = "";
                // Each sub-function denied above READ_WRITE adds one exclusion. That is the same
                // "greater than 2 refuses" test used for the dialog as a whole.
                if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Add/Edit Progress Notes", "Type Disciplinary", 0, false) > (int)AccessLevel.READ_WRITE)
                {
                    if (typeFilter.Length > 0)
                    {
                        typeFilter = typeFilter + " AND ";
                    }
                    typeFilter = typeFilter + "xCPCommentTypeID <> 2";
                }
                if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Add/Edit Progress Notes", "Type Interdisciplinary", 0, false) > (int)AccessLevel.READ_WRITE)
                {
                    if (typeFilter.Length > 0)
                    {
                        typeFilter = typeFilter + " AND ";
                    }
                    typeFilter = typeFilter + "xCPCommentTypeID <> 1";
                }
                if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Add/Edit Progress Notes", "Type Monthly Summary", 0, false) > (int)AccessLevel.READ_WRITE)
                {
                    if (typeFilter.Length > 0)
                    {
                        typeFilter = typeFilter + " AND ";
                    }
                    typeFilter = typeFilter + "xCPCommentTypeID <> 3";
                }
                if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Add/Edit Progress Notes", "Type Administrative", 0, false) > (int)AccessLevel.READ_WRITE)
                {
                    if (typeFilter.Length > 0)
                    {
                        typeFilter = typeFilter + " AND ";
                    }
                    typeFilter = typeFilter + "xCPCommentTypeID <> 4";
                }
                if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Add/Edit Progress Notes", "Type 24 Hour", 0, false) > (int)AccessLevel.READ_WRITE)
                {
                    if (typeFilter.Length > 0)
                    {
                        typeFilter = typeFilter + " AND ";
                    }
                    typeFilter = typeFilter + "xCPCommentTypeID <> 5";
                }
                // The discipline list, "Set All" and the clinician list are enabled only at level
                // exactly 2.
                if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Add/Edit Progress Notes", "Discipline Select", 0, false) == (int)AccessLevel.READ_WRITE)
                {
                    this.chkDiscipline.Enabled = true;
                }
                else
                {
                    this.chkDiscipline.Enabled = false;
                }
                if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Add/Edit Progress Notes", "Set All", 0, false) == (int)AccessLevel.READ_WRITE)
                {
                    this.btnSetAll.Enabled = true;
                }
                else
                {
                    this.btnSetAll.Enabled = false;
                }
                if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Add/Edit Progress Notes", "Clinician Select", 0, false) == (int)AccessLevel.READ_WRITE)
                {
                    this.chkClinician.Enabled = true;
                }
                else
                {
                    this.chkClinician.Enabled = false;
                }
                // The filtered view is also sorted by Description, so the combo lists only the
                // permitted types in alphabetical order.
                this.cmbType.DataSource = new DataView(dsData.Tables["xCPCommentType"], typeFilter, "Description", DataViewRowState.CurrentRows);
                this.cmbType.DisplayMember = "Description";
                this.cmbType.ValueMember = "xCPCommentTypeID";
                // No type is preselected, so staff must choose one; IsValid rejects index -1.
                this.cmbType.SelectedIndex = -1;
                // "> -1" keeps the row with ID 0, so it can be chosen as a source.
                this.cmbSource.DataSource = new DataView(dsData.Tables["xCPRuleType"], "xCPRuleTypeID > -1", "SortOrder, Name", DataViewRowState.CurrentRows);
                this.cmbSource.ValueMember = "xCPRuleTypeID";
                this.cmbSource.DisplayMember = "Name";
                // Index 0 preselects the first row in "SortOrder, Name" order. When the combo is
                // visible and staff do not change it, that row's ID is the source saved.
                this.cmbSource.SelectedIndex = 0;
                // CPCommentsID 0 takes the new-note branch, where defaults or prepop data are
                // used. Any other value loads the stored note and may take a lock.
                if (CPCommentsID == 0)
                {
                    this.chkRemoveSource.Enabled = true;
                    // With no context, staff pick the source from the combo. With a context, the
                    // source is fixed, shown as label text, and only removing it is offered.
                    if (SourceContextID == 0)
                    {
                        this.cmbSource.Visible = true;
                        this.chkRemoveSource.Visible = false;
                    }
                    else
                    {
                        this.cmbSource.Visible = false;
                        this.chkRemoveSource.Visible = true;
                        // If no rule type matches the context, lblSource keeps its previous text,
                        // and Save audits that text as the source name.
                        DataRow[] sourceRows = dsData.Tables["xCPRuleType"].Select("xCPRuleTypeID=" + SourceContextID.ToString());
                        if (sourceRows.GetLength(0) > 0)
                        {
                            this.lblSource.Text = sourceRows[0]["Name"].ToString();
                        }
                    }
                    // Defaults for a new note use facility time. "hh" is 12-hour and AM/PM goes to
                    // the combo, so 14:05 shows "02:05" with PM at index 1.
                    DateTime facilityNow = CommonFunctions.TZConvertDate(DateTime.Now + Cache.tsOffset, "local", "facility");
                    this.dtpcDate.Text = facilityNow.ToString("MM/dd/yyyy");
                    this.txtTime.Text = facilityNow.ToString("hh:mm");
                    this.cmbAMPM.SelectedIndex = (facilityNow.ToString("tt") == "AM") ? 0 : 1;
                    // A prepopulated note copies the text and the clinician, discipline and topic
                    // links of the note in the Prepop row. SelectedText goes in as raw RTF, while
                    // stored CommentRTF is Base64 and is decoded.
                    if (dsPrepop != null && dsPrepop.Tables["Prepop"].Rows.Count > 0)
                    {
                        DataRow row = dsPrepop.Tables["Prepop"].Rows[0];
                        this.customRTF1.SetRTF(row["SelectedText"].ToString());
                        try
                        {
                            // Type 5 may be absent when the type filter removed it. Any exception
                            // from this assignment is ignored so the prepop still loads.
                            this.cmbType.SelectedValue = 5;
                        }
                        catch { }
                        // The source note's links are read from dsData by the CPCommentsID in the
                        // Prepop row, not from dsPrepop, so dsData must already hold those link
                        // rows.
                        DataView prepopClinicians = new DataView(dsData.Tables["XREFCPCommentsClinician"], "CPCommentsID=" + row["CPCommentsID"].ToString(), "ClinicianLastName", DataViewRowState.CurrentRows);
                        DataView prepopDisciplines = new DataView(dsData.Tables["XREFCPCommentsDiscipline"], "CPCommentsID=" + row["CPCommentsID"].ToString(), "DisciplineText", DataViewRowState.CurrentRows);
                        DataView prepopTopics = new DataView(dsData.Tables["XREFCPCommentsTopic"], "CPCommentsID=" + row["CPCommentsID"].ToString(), "SortOrder", DataViewRowState.CurrentRows);
                        // IDs already added as checked are recorded so that the full list below
                        // adds only the rest, unchecked, and never adds an item twice.
                        // Hashtable.Add throws on a duplicate key. The topic loop swallows that
                        // exception; the clinician and discipline loops do not.
                        Hashtable checkedIDs = new Hashtable();
                        // Linked clinicians show as "Last, First" built from two columns, while
                        // the rest of the clinicians use the ClinicianName column.
                        foreach (DataRowView clinician in prepopClinicians)
                        {
                            this.chkClinician.AddItem(clinician["ClinicianLastName"].ToString() + ", " + clinician["ClinicianFirstName"].ToString(), false, true, clinician["ClinicianID"].ToString(), "");
                            checkedIDs.Add((int)clinician["ClinicianID"], (int)clinician["ClinicianID"]);
                        }
                        foreach (DataRowView clinician in new DataView(dsData.Tables["Clinician"], "ClinicianID > 0", "ClinicianName", DataViewRowState.CurrentRows))
                        {
                            if (!checkedIDs.ContainsKey((int)clinician["ClinicianID"]))
                            {
                                this.chkClinician.AddItem(clinician["ClinicianName"].ToString(), false, false, clinician["ClinicianID"].ToString(), "");
                            }
                        }
                        // Clearing the table reuses it, so a discipline ID equal to an earlier
                        // clinician ID is not mistaken for one already added.
                        checkedIDs.Clear();
                        foreach (DataRowView discipline in prepopDisciplines)
                        {
                            this.chkDiscipline.AddItem(discipline["DisciplineText"].ToString(), false, true, discipline["xCPDisciplineID"].ToString(), "");
                            checkedIDs.Add((int)discipline["xCPDisciplineID"], (int)discipline["xCPDisciplineID"]);
                        }
                        foreach (DataRowView discipline in new DataView(dsData.Tables["xCPDiscipline"], "xCPDisciplineID > 0", "Description", DataViewRowState.CurrentRows))
                        {
                            if (!checkedIDs.ContainsKey((int)discipline["xCPDisciplineID"]))
                            {
                                this.chkDiscipline.AddItem(discipline["Description"].ToString(), false, false, discipline["xCPDisciplineID"].ToString(), "");
                            }
                        }
                        checkedIDs.Clear();
                        // Topics here are added in master-list order with a check flag, unlike
                        // clinicians and disciplines, whose linked items come first.
                        foreach (DataRowView topic in prepopTopics)
                        {
                            try
                            {
                                checkedIDs.Add((int)topic["xProgressNoteTopicID"], (int)topic["xProgressNoteTopicID"]);
                            }
                            catch { }
                        }
                        // Only master-list rows are added here. A linked topic missing from
                        // xProgressNoteTopic therefore does not appear at all, whereas linked
                        // clinicians and disciplines are always added.
                        foreach (DataRowView topic in new DataView(dsData.Tables["xProgressNoteTopic"], "xProgressNoteTopicID > 0", "SortOrder", DataViewRowState.CurrentRows))
                        {
                            if (!checkedIDs.ContainsKey((int)topic["xProgressNoteTopicID"]))
                            {
                                this.chkTopic.AddItem(topic["Description"].ToString(), false, false, topic["xProgressNoteTopicID"].ToString(), "");
                            }
                            else
                            {
                                this.chkTopic.AddItem(topic["Description"].ToString(), false, true, topic["xProgressNoteTopicID"].ToString(), "");
                            }
                        }
                    }
                    else
                    {
                        // A fresh note checks the current user's clinician, that clinician's
                        // disciplines from the cached ClinicianSupport set, and topic ID 1.
                        int clinicianID = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).ClinicianID;
                        // Only rows with ID above 0 are listed. If the user's ClinicianID is 0 or
                        // not in the list, no clinician starts checked.
                        foreach (DataRowView clinician in new DataView(dsData.Tables["Clinician"], "ClinicianID > 0", "ClinicianName", DataViewRowState.CurrentRows))
                        {
                            if ((int)clinician["ClinicianID"] == clinicianID)
                            {
                                this.chkClinician.AddItem(clinician["ClinicianName"].ToString(), false, true, clinician["ClinicianID"].ToString(), "");
                            }
                            else
                            {
                                this.chkClinician.AddItem(clinician["ClinicianName"].ToString(), false, false, clinician["ClinicianID"].ToString(), "");
                            }
                        }
                        // Copy() means the view filters a private copy instead of the cached
                        // DataSet.
                        DataView clinicianDisciplines = new DataView(((DataSet)Cache.GetCacheObject("ClinicianSupport")).Copy().Tables["XREFClinicianDiscipline"], "ClinicianID = " + clinicianID, "xCPDisciplineID", DataViewRowState.CurrentRows);
                        DataView disciplines = new DataView(dsData.Tables["xCPDiscipline"], "xCPDisciplineID > 0", "Description", DataViewRowState.CurrentRows);
                        bool matched = false;
                        // Each discipline is checked against every clinician-discipline link until
                        // the first match. For example, with disciplines 3 and 7 and a clinician
                        // linked only to 7, 3 is added unchecked and 7 checked.
                        foreach (DataRowView discipline in disciplines)
                        {
                            foreach (DataRowView clinicianDiscipline in clinicianDisciplines)
                            {
                                if ((int)discipline["xCPDisciplineID"] == (int)clinicianDiscipline["xCPDisciplineID"])
                                {
                                    this.chkDiscipline.AddItem(discipline["Description"].ToString(), false, true, discipline["xCPDisciplineID"].ToString(), "");
                                    matched = true;
                                    break;
                                }
                            }
                            if (!matched)
                            {
                                this.chkDiscipline.AddItem(discipline["Description"].ToString(), false, false, discipline["xCPDisciplineID"].ToString(), "");
                            }
                            // The flag is reset for each discipline, so one match does not mark
                            // later ones.
                            matched = false;
                        }
                        // Topic 1 starts checked only if it survives the "> 0" filter and is
                        // present in xProgressNoteTopic. Otherwise no topic is checked and IsValid
                        // will ask for one.
                        foreach (DataRowView topic in new DataView(dsData.Tables["xProgressNoteTopic"], "xProgressNoteTopicID > 0", "SortOrder", DataViewRowState.CurrentRows))
                        {
                            if ((int)topic["xProgressNoteTopicID"] == 1)
                            {
                                this.chkTopic.AddItem(topic["Description"].ToString(), false, true, topic["xProgressNoteTopicID"].ToString(), "");
                            }
                            else
                            {
                                this.chkTopic.AddItem(topic["Description"].ToString(), false, false, topic["xProgressNoteTopicID"].ToString(), "");
                            }
                        }
                    }
                }
                else
                {
                    // On edit the source cannot change. The combo is hidden and "Remove Source"
                    // stays visible but disabled and unchecked, so Save sends SourceContextID.
                    this.cmbSource.Visible = false;
                    this.chkRemoveSource.Enabled = false;
                    // commentView starts from the caller's dsData and is replaced by the lock
                    // result when a lock is taken.
                    DataView commentView = new DataView(dsData.Tables["CPComments"], "CPCommentsID=" + CPCommentsID.ToString(), "", DataViewRowState.CurrentRows);
                    // A null CPApproachID fails the cast and falls back to 0, meaning no approach.
                    try
                    {
                        this.CPApproachID = (int)commentView[0]["CPApproachID"];
                    }
                    catch { this.CPApproachID = 0; }
                    // This is outside the try, so a missing CPComments row throws here.
                    this.ApproachText = commentView[0]["Title"].ToString();
                    this.txtApproach.Text = this.ApproachText;
                    DataView commentClinicians = new DataView(dsData.Tables["XREFCPCommentsClinician"], "CPCommentsID=" + CPCommentsID.ToString(), "ClinicianLastName", DataViewRowState.CurrentRows);
                    DataView commentDisciplines = new DataView(dsData.Tables["XREFCPCommentsDiscipline"], "CPCommentsID=" + CPCommentsID.ToString(), "DisciplineText", DataViewRowState.CurrentRows);
                    // A note whose stored source differs from the caller's context opens
                    // read-only. A context of 0 or less skips this check.
                    if (SourceContextID != (int)commentView[0]["xCPRuleTypeID"] && SourceContextID > 0)
                    {
                        this.bReadOnly = true;
                        this.lblInfo.Text = "READ-ONLY MODE: Source does not match current context";
                    }
                    // The lock is requested only when not read-only. Cancel relies on the same
                    // flag when deciding whether to clear a lock.
                    if (!this.bReadOnly)
                    {
                        Velreto.Server.Careplan service = new Velreto.Server.Careplan();
                        // The third argument is 0 on the first attempt and 1 on the retry after
                        // the user agrees to take control. ReturnStat is not re-read after the
                        // retry, so the takeover result is taken as given.
                        DataSet data = service.CPCommentsLock(this.CPCommentSetID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                        // An empty CPComments table in the lock result aborts the load. ReturnStat
                        // is not set here.
                        if (data.Tables["CPComments"].Rows.Count == 0)
                        {
                            MessageBox.Show("Error loading data for edit.");
                            return false;
                        }
                        else
                        {
                            // A negative ReturnStat in the lock result means another user holds
                            // the note, and the user is offered a takeover.
                            if ((int)data.Tables["CPComments"].Rows[0]["ReturnStat"] < 0)
                            {
                                if (MessageBox.Show("Another user has control of this note. Would you like to take control?", "Take Control?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    // The retry replaces data, so the checks and loading below use
                                    // the takeover result.
                                    data = service.CPCommentsLock(this.CPCommentSetID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, 1, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                                }
                                else
                                {
                                    // Declining continues with the data from the first lock call,
                                    // so the note is still shown, with Save disabled.
                                    this.bReadOnly = true;
                                    this.lblInfo.Text = "READ-ONLY MODE: Note is locked by another user.";
                                }

                            }
                            // This is checked after any takeover, so a negative RecordStatus
                            // aborts the load even when this user now holds the lock.
                            if ((int)data.Tables["CPComments"].Rows[0]["RecordStatus"] < 0)
                            {
                                MessageBox.Show("Comment is in a state that cannot be updated.");
                                return false;
                            }
                            else
                            {
                                // Only data returned by the lock call is converted from server to
                                // facility time here. In read-only mode commentView still reads dsData
                                // unchanged.
                                CommonFunctions.TZProcessDataSet(data, "server", "facility");
                                // This assigns the parameter, not this.CPCommentsID. Only the
                                // filters just below use the ID returned by the lock call. The
                                // field keeps the caller's value, which decides Edit versus Add in
                                // the audit data and which ID UpdateComments receives.
                                CPCommentsID = (int)data.Tables["CPComments"].Rows[0]["CPCommentsID"];
                                // The view over the lock result has no filter, so row 0 is the
                                // first row the lock call returned.
                                commentView = new DataView(data.Tables["CPComments"], "", "", DataViewRowState.CurrentRows);
                                commentClinicians = new DataView(data.Tables["XREFCPCommentsClinician"], "CPCommentsID=" + CPCommentsID.ToString(), "ClinicianLastName", DataViewRowState.CurrentRows);
                                commentDisciplines = new DataView(data.Tables["XREFCPCommentsDiscipline"], "CPCommentsID=" + CPCommentsID.ToString(), "DisciplineText", DataViewRowState.CurrentRows);
                            }
                        }
                    }
                    // When no row is available, the date, time, labels and lists stay as cleared
                    // above, and the lists stay empty.
                    if (commentView.Count > 0)
                    {
                        this.lblCreateUser.Text = commentView[0]["CreateUser"].ToString();
                        this.lblModifyUser.Text = commentView[0]["ModifyUser"].ToString();
                        // Date, time and AM/PM come from ModifyDate. An edit shows the
                        // last-modified time as the note time, and Save writes that time back
                        // unless staff change it.
                        this.dtpcDate.Text = DateTime.Parse(commentView[0]["ModifyDate"].ToString()).ToString("MM/dd/yyyy");
                        this.txtTime.Text = DateTime.Parse(commentView[0]["ModifyDate"].ToString()).ToString("hh:mm");
                        this.cmbAMPM.SelectedIndex = (DateTime.Parse(commentView[0]["ModifyDate"].ToString()).ToString("tt") == "PM") ? 1 : 0;
                        this.cmbType.SelectedValue = Convert.ToInt32(commentView[0]["xCPCommentTypeID"].ToString());
                        // CommentRTF is stored as Base64, so it goes through DecodeRTF; an invalid
                        // Base64 value throws FormatException here.
                        this.customRTF1.SetRTF(DecodeRTF(commentView[0]["CommentRTF"].ToString()));
                        // The source name is looked up in dsData even when commentView comes from
                        // the lock result.
                        DataRow[] sourceRows = dsData.Tables["xCPRuleType"].Select("xCPRuleTypeID=" + commentView[0]["xCPRuleTypeID"].ToString());
                        if (sourceRows.GetLength(0) > 0)
                        {
                            this.lblSource.Text = sourceRows[0]["Name"].ToString();
                        }
                        // As in the prepop branch, linked items are added first and checked, then
                        // the rest unchecked. Here all three Add loops run without a try, so a
                        // repeated linked ID throws.
                        Hashtable checkedIDs = new Hashtable();
                        foreach (DataRowView clinician in commentClinicians)
                        {
                            this.chkClinician.AddItem(clinician["ClinicianLastName"].ToString() + ", " + clinician["ClinicianFirstName"].ToString(), false, true, clinician["ClinicianID"].ToString(), "");
                            checkedIDs.Add((int)clinician["ClinicianID"], (int)clinician["ClinicianID"]);
                        }
                        foreach (DataRowView clinician in new DataView(dsData.Tables["Clinician"], "ClinicianID > 0", "ClinicianName", DataViewRowState.CurrentRows))
                        {
                            if (!checkedIDs.ContainsKey((int)clinician["ClinicianID"]))
                            {
                                this.chkClinician.AddItem(clinician["ClinicianName"].ToString(), false, false, clinician["ClinicianID"].ToString(), "");
                            }
                        }
                        checkedIDs.Clear();
                        foreach (DataRowView discipline in commentDisciplines)
                        {
                            this.chkDiscipline.AddItem(discipline["DisciplineText"].ToString(), false, true, discipline["xCPDisciplineID"].ToString(), "");
                            checkedIDs.Add((int)discipline["xCPDisciplineID"], (int)discipline["xCPDisciplineID"]);
                        }
                        foreach (DataRowView discipline in new DataView(dsData.Tables["xCPDiscipline"], "xCPDisciplineID > 0", "Description", DataViewRowState.CurrentRows))
                        {
                            if (!checkedIDs.ContainsKey((int)discipline["xCPDisciplineID"]))
                            {
                                this.chkDiscipline.AddItem(discipline["Description"].ToString(), false, false, discipline["xCPDisciplineID"].ToString(), "");
                            }
                        }
                        checkedIDs.Clear();
                        // Topic links are always read from dsData, filtered by CPCommentsID, which
                        // may be the ID returned by the lock call. Clinician and discipline links
                        // come from the lock result when a lock was taken.
                        foreach (DataRowView topic in new DataView(dsData.Tables["XREFCPCommentsTopic"], "CPCommentsID=" + CPCommentsID.ToString(), "SortOrder", DataViewRowState.CurrentRows))
                        {
                            this.chkTopic.AddItem(topic["Description"].ToString(), false, true, topic["xProgressNoteTopicID"].ToString(), "");
                            checkedIDs.Add((int)topic["xProgressNoteTopicID"], (int)topic["xProgressNoteTopicID"]);
                        }
                        foreach (DataRowView topic in new DataView(dsData.Tables["xProgressNoteTopic"], "xProgressNoteTopicID > 0", "SortOrder", DataViewRowState.CurrentRows))
                        {
                            if (!checkedIDs.ContainsKey((int)topic["xProgressNoteTopicID"]))
                            {
                                this.chkTopic.AddItem(topic["Description"].ToString(), false, false, topic["xProgressNoteTopicID"].ToString(), "");
                            }
                        }
                    }
                }
                // This runs after the source and lock checks, which may have set bReadOnly.
                // SetPanelSecurity is applied last, over these settings.
                if (this.bReadOnly)
                {
                    this.btnSave.Enabled = false;
                }
                else
                {
                    this.btnSave.Enabled = true;
                }
                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(base.Controls, "Add/Edit Progress Notes");
                // True tells the caller the form is filled and may be shown.
                return true;
            }
        }
        /// <summary>
        /// Errors are collected so one message lists them all. An empty time is not an error: it is
        /// filled in as 12:00 AM on the form itself.
        /// </summary>
        private bool IsValid()
        {
            TimeSpan elapsed;
            string errors = "";
            // A non-empty date is checked by CheckValidDate, and an empty one is reported as
            // required.
            if (this.dtpcDate.Text.Length > 0)
            {
                if (!this.dtpcDate.CheckValidDate())
                {
                    errors = errors + "Invalid Date\r\n";
                }
            }
            else
            {
                errors = errors + "Date required\r\n";
            }
            if (this.txtTime.Text.Length > 0)
            {
                if (!Format.CheckTime(this.txtTime.Text))
                {
                    errors = errors + "Invalid Time\r\n";
                }
            }
            else
            {
                this.txtTime.Text = "12:00";
                this.cmbAMPM.SelectedIndex = 0;
            }
            if (this.cmbType.SelectedIndex < 0)
            {
                errors = errors + "Type required\r\n";
            }
            if (this.customRTF1.GetText().Length == 0)
            {
                errors = errors + "Note required\r\n";
            }
            // Only topics are required. Clinicians and disciplines may all be left unchecked.
            if (this.chkTopic.GetChecked().Count <= 0)
            {
                errors = errors + "Topic required\r\n";
            }
            // The parse runs only when the earlier checks passed, so date and time are known to be
            // valid.
            if (errors.Length == 0)
            {
                // This uses the same clock expression as the defaults set in Initialize, Now plus
                // Cache.tsOffset converted local to facility. The future check and the lock window
                // therefore compare facility time with facility time.
                DateTime facilityNow = CommonFunctions.TZConvertDate(DateTime.Now + Cache.tsOffset, "local", "facility");
                DateTime noteTime = DateTime.Parse(this.dtpcDate.Text + " " + this.txtTime.Text + ((this.cmbAMPM.SelectedIndex == 0) ? "AM" : "PM"));
                // The note time has no seconds while facilityNow does, so a note timed in the
                // current minute is not in the future and passes.
                if (DateTime.Compare(noteTime, facilityNow) > 0)
                {
                    errors = errors + "Date and Time of note cannot be in the future.\r\n";
                }
                // LockPeriod is a window in hours, and -1 (the field default) turns the check off.
                // Holders of "Progress Note Lock Override" at level 2 skip it. With LockPeriod 24,
                // a note timed 23.5 hours ago passes and one 24 hours ago fails. With 0, every
                // note fails, because any past time gives TotalHours >= 0 and future times are
                // already rejected above.
                if ((this.LockPeriod >= 0) && (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Progress Note Lock Override", "", 0, false) != (int)AccessLevel.READ_WRITE))
                {
                    // A negative elapsed time cannot occur here, because future times were
                    // rejected above.
                    elapsed = facilityNow.Subtract(noteTime);
                    if (elapsed.TotalHours >= this.LockPeriod)
                    {
                        errors = errors + "The progress note you are trying to add is outside of the approved date and time period.  Please contact your administrator for help.";
                    }
                }
            }
            if (errors.Length > 0)
            {
                // One message box shows every collected error, one per line, and the dialog stays
                // open.
                MessageBox.Show(errors);
                return false;
            }
            else return true;
        }
        /// <summary>
        /// Only valid times are normalised; invalid text is left for IsValid to report.
        /// </summary>
        private void txtTime_Leave(object sender, EventArgs e)
        {
            // The handler is attached only to txtTime, so the sender cast always succeeds.
            if (Format.CheckTime(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = Format.TextTime(((TextBox)sender).Text);
            }
        }
    }
}
