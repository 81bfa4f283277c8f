/*
 * A Windows Forms control for editing one workflow step. The user checks one of thirteen task
 * types, describes the task, and can fill a detail panel whose XML is kept in Detail. Initialize
 * fills an in-memory task table keyed by EventTypeID. GetSelectedIndex caches the checked type ID
 * in _selectedIndex, which other members then read. Save pulls the panel's details into Detail,
 * IsValid checks the step, GetEventXML builds an Event element, and delete and detail requests go
 * to the owner through the two events.
 */
namespace Velreto.Client.EMR
{
    using Velreto.Client.Common;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Security;
    using System.Windows.Forms;
    using System.Xml;

    public class CtrlMessageEvent : CustomUserControl
    {
        /// <summary>
        /// Type ID of the checked task (an EventTypeID, not a list position), or -1; only
        /// GetSelectedIndex refreshes it, so callers invoke that first.
        /// </summary>
        private int _selectedIndex;
        private int _episodeId;
        /// <summary>
        /// Key of the step whose details were last opened through SetEventDetails.
        /// </summary>
        private int _editID;
        private VelretoButton btnClear;
        private VelretoButton btnDetails;
        private CtrlEMRCheckboxList cmbEvent;
        private IContainer components;
        /// <summary>
        /// Task types, one row per EventTypeID with its workflow event ID and a DetailType, where
        /// -1 means the task takes no details.
        /// </summary>
        private DataTable dtEventType;
        /// <summary>
        /// Detail XML for the step, with a Details root element; empty when no details are set.
        /// </summary>
        public string Detail = "";
        private PanelEventDetail eventDetail;
        private GroupBox grpDetails;
        /// <summary>
        /// False while Initialize fills the list, so the check-change handler does nothing until
        /// setup ends.
        /// </summary>
        private bool Initialized;
        /// <summary>
        /// Zero-based step number; IsValid reports it as Key + 1.
        /// </summary>
        public int Key;
        private Label label1;
        private Label label2;
        private TextBox txtEventText;

        public event EventDeleteHandler OnEventDelete;

        public event EventDetailHandler OnEventDetail;

        /// <summary>
        /// The primary key on EventTypeID lets Rows.Find look rows up by type ID.
        /// </summary>
        public CtrlMessageEvent()
        {
            this.InitializeComponent();
            this.dtEventType = new DataTable("EventType");
            this.dtEventType.Columns.Add(new DataColumn("EventTypeID", typeof(int)));
            this.dtEventType.Columns.Add(new DataColumn("Description", typeof(string)));
            this.dtEventType.Columns.Add(new DataColumn("xEMRWFEventID", typeof(int)));
            this.dtEventType.Columns.Add(new DataColumn("DetailType", typeof(int)));
            this.dtEventType.PrimaryKey = new DataColumn[] { this.dtEventType.Columns["EventTypeID"] };
        }

        /// <summary>
        /// On Yes, passes this step's Key to the OnEventDelete subscriber, which does the removal;
        /// nothing happens without a handler.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if ((MessageBox.Show("Are you sure you want to remove this event?", "Remove Event?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) && (this.OnEventDelete != null))
            {
                this.OnEventDelete(this, new EventDetailArgs(this.Key, 0, ""));
            }
        }

        /// <summary>
        /// Acts only when something listens to OnEventDetail and a task is checked.
        /// </summary>
        private void btnDetails_Click(object sender, EventArgs e)
        {
            if ((this.OnEventDetail != null) && (this.cmbEvent.GetChecked().Count > 0))
            {
                this.SetEventDetails(this.GetSelectedIndex());
            }
        }

        /// <summary>
        /// GetSelectedIndex in the condition refreshes _selectedIndex before either branch reads
        /// it. An open panel is re-initialized for the new task; otherwise the Details button
        /// returns to regular weight and is enabled by the new task's DetailType.
        /// </summary>
        private void cmbEvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Initialized && (this.GetSelectedIndex() != -1))
            {
                if (this.eventDetail.Visible)
                {
                    this.SetEventDetails(this._selectedIndex);
                }
                else
                {
                    this.btnDetails.Font = new Font(this.btnDetails.Font, FontStyle.Regular);
                    this.EnableDetailsButton();
                }
            }
        }

        /// <summary>
        /// Disables the button only for a row with negative DetailType; a null row leaves it
        /// enabled, and errors reading the row are ignored.
        /// </summary>
        private void EnableDetailsButton(DataRow drCheck)
        {
            try
            {
                if ((drCheck != null) && (((int) drCheck["DetailType"]) < 0))
                {
                    this.btnDetails.Enabled = false;
                }
                else
                {
                    this.btnDetails.Enabled = true;
                }
            }
            catch
            {
            }
        }

        private void EnableDetailsButton()
        {
            DataRow drCheck = this.dtEventType.Rows.Find(this._selectedIndex);
            this.EnableDetailsButton(drCheck);
        }

        public int EventType
        {
            get
            {
                return this.GetSelectedIndex();
            }
        }

        public string EventText
        {
            get
            {
                return this.txtEventText.Text;
            }
        }

        public int EpisodeID
        {
            get
            {
                return this._episodeId;
            }
            set
            {
                this._episodeId = value;
            }
        }

        public int EditID
        {
            get
            {
                return this._editID;
            }
        }

        /// <summary>
        /// Calls GetSelectedIndex first, so the lookup uses the fresh type ID; returns -1 when
        /// nothing is checked.
        /// </summary>
        protected int DetailType
        {
            get
            {
                if (this.GetSelectedIndex() == -1)
                {
                    return -1;
                }
                return (int) this.dtEventType.Rows.Find(this._selectedIndex)["DetailType"];
            }
        }

        /// <summary>
        /// Needs a checked task, and Detail must hold the nodes the chosen type reads. Conditions
        /// are added by type ID: type 4 gets SaveType Complete, EditType Add and DocumentTypeID;
        /// type 10 gets DocumentID and, if present, Section; types 7 and 8 get none. Type comes
        /// from xEMRWFEventID and the task text is XML-escaped.
        /// </summary>
        public string GetEventXML()
        {
            DataRow row = this.dtEventType.Rows.Find(this.GetSelectedIndex());
            XmlDocument document = new XmlDocument();
            if (this.Detail.Length > 0)
            {
                document.LoadXml(this.Detail);
            }
            string str = ("<Event Type=\"" + row["xEMRWFEventID"].ToString() + "\" Name=\"" + SecurityElement.Escape(this.txtEventText.Text) + "\">") + "<Conditions>";
            if ((this.EventType == 2) || (this.EventType == 4))
            {
                str = str + "<Condition TestType=\"Event\" Test=\"/EventData/SaveType/text()\" TestDesc=\"Save Type\" Operator=\"=\" Value=\"Complete\" ValueType=\"\" ValueDesc=\"Complete\"/>";
            }
            if ((this.EventType == 3) || (this.EventType == 4))
            {
                str = str + "<Condition TestType=\"Event\" Test=\"/EventData/EditType/text()\" TestDesc=\"Edit Type\" Operator=\"=\" Value=\"Add\" ValueType=\"\" ValueDesc=\"Add\"/>";
            }
            if (((this.EventType == 3) || (this.EventType == 4)) || (this.EventType == 6))
            {
                str = str + "<Condition TestType=\"Event\" Test=\"/EventData/DocumentTypeID/text()\" TestDesc=\"Document Type\" Operator=\"=\" Value=\"" + document.SelectSingleNode("/Details/DocumentTypeID/text()").Value.ToString() + "\" ValueType=\"\" ValueDesc=\"Type\"/>";
            }
            if ((((((this.EventType == 1) || (this.EventType == 2)) || (this.EventType == 5)) || (((this.EventType == 9) || (this.EventType == 10)) || (this.EventType == 11))) || ((this.EventType == 12) || (this.EventType == 13))))
            {
                str = str + "<Condition TestType=\"Event\" Test=\"/EventData/DocumentID/text()\" TestDesc=\"Document\" Operator=\"=\" Value=\"" + document.SelectSingleNode("/Details/DocumentID/text()").Value.ToString() + "\" ValueType=\"\" ValueDesc=\"DocumentID\"/>";
            }
            if ((this.EventType == 10) || (this.EventType == 13))
            {
                string sectionID = "";
                try
                {
                    // The section is optional. If it is missing, the catch leaves sectionID empty and
                    // no section condition is added.
                    sectionID = document.SelectSingleNode("/Details/Section/text()").Value.ToString();
                }
                catch
                {
                }
                if (sectionID.Length > 0)
                {
                    str = str + "<Condition TestType=\"Event\" Test=\"/EventData/Section/text()\" TestDesc=\"Document\" Operator=\"=\" Value=\"" + sectionID + "\" ValueType=\"\" ValueDesc=\"SectionID\"/>";
                }
            }
            str = str + "</Conditions>";
            return (str + "</Event>");
        }

        /// <summary>
        /// Call only once: rows are added on every call, and a repeated EventTypeID is rejected by
        /// the primary key. The item matching EventType is checked and sets the button state; the
        /// panel is shown only for non-empty Details on a type that takes details.
        /// </summary>
        public void Initialize(int EventType, int Key, string EventText, string Details)
        {
            this.Initialized = false;
            this.Key = Key;
            this.txtEventText.Text = EventText;
            this.dtEventType.Rows.Add(new object[] { 1, "Resident Chart: Edit and save this document for the resident", 1, 0 });
            this.dtEventType.Rows.Add(new object[] { 2, "Resident Chart: Complete this document for the resident", 1, 0 });
            this.dtEventType.Rows.Add(new object[] { 3, "Resident Chart: Create a new document of this type for the resident", 1, 1 });
            this.dtEventType.Rows.Add(new object[] { 4, "Resident Chart: Create a new document and complete the document of this type for the resident", 1, 1 });
            this.dtEventType.Rows.Add(new object[] { 5, "Resident Chart: View this document for the resident", 0x17, 0 });
            this.dtEventType.Rows.Add(new object[] { 6, "Resident Chart: View any document for the resident of this document type", 0x17, 1 });
            this.dtEventType.Rows.Add(new object[] { 7, "Census: View resident's diagnosis", 4, -1 });
            this.dtEventType.Rows.Add(new object[] { 8, "MDS: Create an MDS for the resident", 5, -1 });
            this.dtEventType.Rows.Add(new object[] { 9, "MDS: View this MDS for the resident", 11, 2 });
            this.dtEventType.Rows.Add(new object[] { 10, "MDS: Fill out this section for this MDS for the resident", 6, 3 });
            this.dtEventType.Rows.Add(new object[] { 11, "MDS: Score this MDS for the resident", 8, 2 });
            this.dtEventType.Rows.Add(new object[] { 12, "MDS: Sign the RAPS signatures for this MDS for the resident", 9, 2 });
            this.dtEventType.Rows.Add(new object[] { 13, "MDS: Mark this section complete for this MDS for the resident", 7, 3 });
            this.dtEventType.TableName = "Types";
            new DataView(this.dtEventType, "", "EventTypeID", DataViewRowState.CurrentRows);
            foreach (DataRow row in this.dtEventType.Rows)
            {
                // Each item's value is its EventTypeID string, which GetSelectedIndex parses back.
                bool isSelected = ((int) row["EventTypeID"]) == EventType;
                this.cmbEvent.AddItem(row["Description"].ToString(), false, isSelected, row["EventTypeID"].ToString(), "");
                if (isSelected)
                {
                    this.EnableDetailsButton(row);
                }
            }
            this.SetDetail(Details);
            this.eventDetail.Initialize(this.DetailType, this.EpisodeID, this.Detail);
            if (Details != string.Empty)
            {
                if (this.DetailType == -1)
                {
                    this.btnDetails.Enabled = false;
                }
                else
                {
                    this.eventDetail.Visible = true;
                }
            }
            this.Initialized = true;
        }

        /// <summary>
        /// Returns an empty string when valid, otherwise a message. With Key 0 and no text: "Step
        /// 1: Describe Task is required." With text but nothing checked, Find returns null,
        /// indexing it throws, and the catch gives the pick-a-task message. A task with DetailType
        /// -1 passes without details.
        /// </summary>
        public string IsValid()
        {
            string str = "";
            if (this.txtEventText.Text.Length == 0)
            {
                str = str + "Step " + (this.Key + 1).ToString() + ": Describe Task is required.\r\n";
            }
            if (str.Length == 0)
            {
                try
                {
                    if (((int) this.dtEventType.Rows.Find(this.GetSelectedIndex())["DetailType"]) >= 0)
                    {
                        if (this.Detail.Length == 0)
                        {
                            str = "Event Detail is required for '" + this.txtEventText.Text + "'\r\n";
                        }
                    }
                    else
                    {
                        return str;
                    }
                }
                catch
                {
                    str = "Step " + (this.Key + 1).ToString() + ": You must Pick a Task from the list.";
                }
            }
            return str;
        }

        /// <summary>
        /// Bolds the Details button when detail text is present; an empty value does not reset the
        /// font.
        /// </summary>
        public void SetDetail(string Detail)
        {
            this.Detail = Detail;
            if (Detail.Length > 0)
            {
                this.btnDetails.Font = new Font(this.btnDetails.Font, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Shows and re-initializes the panel and records this step as the one being edited. Then
        /// raises OnEventDetail with the key, detail type and current Detail.
        /// </summary>
        private void SetEventDetails(int selectedIndex)
        {
            if (selectedIndex != -1)
            {
                DataRow row = this.dtEventType.Rows.Find(selectedIndex);
                this.eventDetail.Visible = true;
                this.eventDetail.Initialize(this.DetailType, this.EpisodeID, this.Detail);
                this._editID = this.Key;
                if (this.OnEventDetail != null)
                {
                    this.OnEventDetail(this, new EventDetailArgs(this.Key, this.DetailType, this.Detail));
                }
            }
        }

        /// <summary>
        /// Only the first checked item counts; its value is parsed as an int and cached in
        /// _selectedIndex, a side effect other members rely on.
        /// </summary>
        public int GetSelectedIndex()
        {
            if (this.cmbEvent.GetChecked().Count > 0)
            {
                this._selectedIndex = Convert.ToInt32(this.cmbEvent.GetChecked()[0].ToString());
            }
            else
            {
                this._selectedIndex = -1;
            }
            return this._selectedIndex;
        }

        /// <summary>
        /// Changing the key also pulls the panel's current details into Detail.
        /// </summary>
        public void SetKey(int Key)
        {
            this.Key = Key;
            this.Save();
        }

        /// <summary>
        /// Copies details from the panel only for a checked task that takes details; otherwise
        /// Detail is unchanged.
        /// </summary>
        public void Save()
        {
            if (this.DetailType > -1)
            {
                string details = this.eventDetail.GetDetails();
                this.SetDetail(details);
            }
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
        /// Wires the checkbox list's CheckChanged to cmbEvent_SelectedIndexChanged and the Details
        /// and remove buttons to their click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtEventText = new TextBox();
            this.btnDetails = new VelretoButton();
            this.label1 = new Label();
            this.grpDetails = new GroupBox();
            this.eventDetail = new PanelEventDetail();
            this.label2 = new Label();
            this.cmbEvent = new CtrlEMRCheckboxList();
            this.btnClear = new VelretoButton();
            this.grpDetails.SuspendLayout();
            base.SuspendLayout();
            this.txtEventText.Location = new Point(0x177, 0x17);
            this.txtEventText.MaxLength = 50;
            this.txtEventText.Name = "txtEventText";
            this.txtEventText.Size = new Size(0xd6, 20);
            this.txtEventText.TabIndex = 1;
            this.btnDetails.BackColor = SystemColors.ButtonFace;
            this.btnDetails.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnDetails.Icon = "";
            this.btnDetails.Location = new Point(0x253, 0x15);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Size = new Size(0x4a, 0x18);
            this.btnDetails.TabIndex = 2;
            this.btnDetails.Text = "Details...";
            this.btnDetails.UseVisualStyleBackColor = false;
            this.btnDetails.Click += new EventHandler(this.btnDetails_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x174, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x4c, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Describe Task";
            this.grpDetails.Controls.Add(this.eventDetail);
            this.grpDetails.Location = new Point(0x178, 50);
            this.grpDetails.Name = "grpDetails";
            this.grpDetails.Size = new Size(0x14b, 340);
            this.grpDetails.TabIndex = 0x10;
            this.grpDetails.TabStop = false;
            this.grpDetails.Text = "Details";
            this.eventDetail.Location = new Point(6, 0x13);
            this.eventDetail.Name = "eventDetail";
            this.eventDetail.Size = new Size(0x135, 0x13a);
            this.eventDetail.TabIndex = 0;
            this.eventDetail.Visible = false;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(9, 7);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x37, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Pick Task";
            this.cmbEvent.AutoScroll = true;
            this.cmbEvent.BackColor = SystemColors.Window;
            this.cmbEvent.BorderStyle = BorderStyle.FixedSingle;
            this.cmbEvent.EnableInside = true;
            this.cmbEvent.Font = new Font("Times New Roman", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbEvent.HasChanged = false;
            this.cmbEvent.LabelSize = 3;
            this.cmbEvent.ListType = CheckBoxListType.CheckBox;
            this.cmbEvent.Location = new Point(9, 0x17);
            this.cmbEvent.Name = "cmbEvent";
            this.cmbEvent.Size = new Size(360, 0x16f);
            this.cmbEvent.TabIndex = 15;
            this.cmbEvent.ToolTip = null;
            this.cmbEvent.CheckChanged += new EventHandler(this.cmbEvent_SelectedIndexChanged);
            this.btnClear.BackColor = SystemColors.ButtonFace;
            this.btnClear.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnClear.Icon = "del_16";
            this.btnClear.Location = new Point(0x2a3, 0x15);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(0x20, 0x18);
            this.btnClear.TabIndex = 0x11;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            base.Controls.Add(this.btnClear);
            base.Controls.Add(this.grpDetails);
            base.Controls.Add(this.cmbEvent);
            base.Controls.Add(this.btnDetails);
            base.Controls.Add(this.txtEventText);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Name = "CtrlMessageEvent";
            base.Size = new Size(0x2cb, 0x18f);
            this.grpDetails.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public delegate void EventDeleteHandler(object CtrlMessageEvent, EventDetailArgs DeleteArgs);

        public delegate void EventDetailHandler(object CtrlMessageEvent, EventDetailArgs DetailArgs);
    }
}
