/*
 * Edits one workflow event held as an XML Event element with Type and Name attributes and a
 * Conditions child. Initialize loads the event types from the server into the combo box, selects
 * the stored type and copies the Conditions child into a separate document. The conditions dialog
 * replaces that copy only when it closes with OK. Edits stay in the controls and that copy until
 * isValid passes, which then rebuilds NodeEvent from them, so the owner must call isValid before
 * reading NodeEvent. The delete button only raises OnDelete, and removing the control is left to
 * its subscriber.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Client.EMR;
using System.Xml;
using System.Data;
using Velreto.ServerProxy;
using Velreto.Client;
using Velreto.Server;

    namespace Velreto.Client.EMR
    {
        public class CtrlEMRWFEvent : Velreto.Client.Common.CustomUserControl
        {
            /// <summary>
            /// Holds the input event element until isValid succeeds; after that it holds a new
            /// element owned by a private XmlDocument, so adding it to another document needs
            /// ImportNode.
            /// </summary>
            public XmlNode NodeEvent;
            /// <summary>
            /// Working copy of the Conditions element; its FirstChild is that element, whose inner
            /// XML RebuildEventXml copies back into the event.
            /// </summary>
            public XmlDocument NodeConditions;
            private DataSet dsEventFields;
            private DataRow drEvent;
            /// <summary>
            /// The name as read in Initialize; later edits to the text box do not update it.
            /// </summary>
            public string strEventName;
            public int xEMRWFEventType;
            private DataSet dsEventType;
            /// <summary>
            /// Only the values are read, and each is compared by ToString against the typed name.
            /// </summary>
            private Hashtable htEvents;
            /// <summary>
            /// True while Initialize fills the controls, so setting the name text there skips the
            /// duplicate-name check.
            /// </summary>
            public bool isInit = false;

            private System.ComponentModel.IContainer components = null;
            private System.Windows.Forms.GroupBox groupBox1;
            private System.Windows.Forms.Label label1;
            private Velreto.Client.Common.VelretoButton btnConditions;
            private Velreto.Client.Common.CustomComboBox cmbEventType;
            private System.Windows.Forms.Label label2;
            private Velreto.Client.Common.VelretoButton btnDelete;
            private System.Windows.Forms.TextBox tbxEventName;

        public CtrlEMRWFEvent()
        {
            InitializeComponent();
        }

        public delegate void SetDeleteHandler(object ControlField, EventArgs RefreshArgs);
        public event SetDeleteHandler OnDelete;

        /// <summary>
        /// Precondition: NodeEvent has Type and Name attributes and a Conditions child; if any of
        /// them is missing, a NullReferenceException is thrown below.
        /// </summary>
        public void Initialize(XmlNode NodeEvent, Hashtable htEvents)
        {
            isInit = true;
            this.NodeEvent= NodeEvent;
            this.htEvents = htEvents;
            
            this.groupBox1.Text = this.Name;
            
            Velreto.Server.EMR currentServer = new Velreto.Server.EMR();

            // The event types are fetched on every call; the combo is bound to their xEMRWFEvent
            // table, and btnConditional_Click later searches that same table.
            dsEventType = currentServer.EMRWFEventsSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            cmbEventType.ValueMember = "xEMRWFEventID";
            cmbEventType.DisplayMember = "Name";
            cmbEventType.DataSource = dsEventType.Tables["xEMRWFEvent"];
            cmbEventType.SelectedIndex = -1;

            // An empty Type leaves nothing selected; otherwise, for example, Type "3" selects the
            // row whose xEMRWFEventID is 3.
            if (this.NodeEvent.Attributes["Type"].Value != "")
            {
                cmbEventType.SelectedValue = Convert.ToInt32(this.NodeEvent.Attributes["Type"].Value);

            }
            else
            {
                cmbEventType.SelectedIndex = -1;
            }

            tbxEventName.Text = this.NodeEvent.Attributes["Name"].Value;
            strEventName = tbxEventName.Text;

            //Get the Event Conditions
            NodeConditions = new XmlDocument();
            XmlNode NodeEventConditions = this.NodeEvent.SelectSingleNode("Conditions");

            // LoadXml of the OuterXml gives an independent copy, so edits in the dialog never
            // touch NodeEvent directly.
            NodeConditions.LoadXml(NodeEventConditions.OuterXml);

            this.Visible = true;
            isInit = false;

        }

        private void btnConditional_Click(object sender, EventArgs e)
        {
            // The combo is bound to the same table, so a selection always has a matching row; if
            // several rows share the ID, the loop keeps the last one.
            if( cmbEventType.SelectedIndex >= 0)
            {
                //LOad up the DataSet for this event to determine 
                //the avalable data elements
                foreach( DataRow r in dsEventType.Tables["xEMRWFEvent"].Rows )
                {
                    if( Convert.ToInt32(r["xEMRWFEventID"]) == Convert.ToInt32(cmbEventType.SelectedValue) )
                    {
                        drEvent = r;
                    }
                }
                Velreto.Server.EMR currentServer = new Velreto.Server.EMR();

                // The fields that conditions can use come from a separate server call, made each
                // time the dialog opens.
                dsEventFields = currentServer.EMRWFEventDataSetBuilder(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                frmEMRWFEventCondtional ff = new frmEMRWFEventCondtional();
                ff.Text = "Event Conditional:" + cmbEventType.Text;
                ff.Initialize(NodeConditions, drEvent, dsEventFields);
                ff.Visible = false;
                ff.StartPosition = FormStartPosition.CenterParent;
                // Mono disables a form whose handle exists when its modal loop starts (Initialize showed it): enable it once shown.
                ff.VisibleChanged += delegate { if (ff.Visible) ff.Enabled = true; };
                ff.ShowDialog(this.ParentForm);
                // Any result other than OK keeps the previous conditions.
                if( ff.DialogResult == DialogResult.OK)
                {
                    //Set our Conditional Copy
                    NodeConditions = ff.Conditions;

                }

            }
            else
            {
                MessageBox.Show("You must first select an Event Type");
            }

        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (OnDelete != null)
                OnDelete(this, new EventArgs());
        }

        /// <summary>
        /// Called only from isValid, which has already checked that a type is selected, so
        /// SelectedValue is not null here. For type 3 named Admit the result is Event Type="3"
        /// Name="Admit" with a Conditions child holding the inner XML copied from NodeConditions.
        /// </summary>
        private void RebuildEventXml()
        {
            //Rebuild the Event Xml
            XmlDocument docEventNode = new XmlDocument();
            XmlElement     nodeEvent;
            XmlAttribute   attrAttribute;

            nodeEvent = docEventNode.CreateElement("Event");

            attrAttribute = docEventNode.CreateAttribute("Type");
            attrAttribute.Value = cmbEventType.SelectedValue.ToString();
            nodeEvent.Attributes.Append(attrAttribute);

            attrAttribute = docEventNode.CreateAttribute("Name");
            attrAttribute.Value = tbxEventName.Text;
            nodeEvent.Attributes.Append(attrAttribute);

            nodeEvent.AppendChild(docEventNode.CreateElement("Conditions"));

            ((XmlElement)nodeEvent.LastChild).InnerXml =   NodeConditions.FirstChild.InnerXml;

            NodeEvent = nodeEvent;
        }

        /// <summary>
        /// Collects every message before showing a single box; on success it rebuilds NodeEvent as
        /// a side effect.
        /// </summary>
        public bool isValid()
        {
            String sVal = String.Empty;
            //EventTypeCheck
            if (cmbEventType.SelectedIndex < 0)
                sVal = "You must select and Event Type\n";

            if (tbxEventName.Text == "")
                sVal +="You must Enter an Event Description\n";

            if (sVal == "" )
            {
                RebuildEventXml();
                return true;
            }
            else
            {
                MessageBox.Show("Please Correct the following errors:\n " + sVal, this.Name + " Errors:", MessageBoxButtons.OK);
                return false;
        
            }
        }

        private void tbxEventName_TextChanged(object sender, EventArgs e)
        {
            // Each value equal to the typed text shows a warning and clears the box; clearing
            // raises this handler again with empty text.
            if (!isInit)
            {
                foreach (DictionaryEntry de in htEvents)
                {
                    if (tbxEventName.Text == de.Value.ToString())
                    {
                        MessageBox.Show("Duplicate Event Name, Enter another Name");
                        tbxEventName.Text = "";
                    }
        
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the combo, a name box limited to 50 characters, and the Condition...
        /// and delete buttons, all inside one group box.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbxEventName = new System.Windows.Forms.TextBox();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.btnConditions = new Velreto.Client.Common.VelretoButton();
            this.cmbEventType = new Velreto.Client.Common.CustomComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbxEventName);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.btnConditions);
            this.groupBox1.Controls.Add(this.cmbEventType);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(1, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(462, 66);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // tbxEventName
            // 
            this.tbxEventName.Location = new System.Drawing.Point(194, 36);
            this.tbxEventName.MaxLength = 50;
            this.tbxEventName.Name = "tbxEventName";
            this.tbxEventName.Size = new System.Drawing.Size(145, 20);
            this.tbxEventName.TabIndex = 18;
            this.tbxEventName.TextChanged += new System.EventHandler(this.tbxEventName_TextChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.Location = new System.Drawing.Point(434, 33);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ReadOnlyDisabled = false;
            this.btnDelete.Size = new System.Drawing.Size(24, 24);
            this.btnDelete.TabIndex = 15;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnConditions
            // 
            this.btnConditions.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnConditions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConditions.Icon = "";
            this.btnConditions.Location = new System.Drawing.Point(345, 33);
            this.btnConditions.Name = "btnConditions";
            this.btnConditions.ReadOnlyDisabled = false;
            this.btnConditions.Size = new System.Drawing.Size(87, 24);
            this.btnConditions.TabIndex = 1;
            this.btnConditions.Text = "Condition...";
            this.btnConditions.UseVisualStyleBackColor = false;
            this.btnConditions.Click += new System.EventHandler(this.btnConditional_Click);
            // 
            // cmbEventType
            // 
            this.cmbEventType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEventType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEventType.FormattingEnabled = true;
            this.cmbEventType.Location = new System.Drawing.Point(7, 36);
            this.cmbEventType.Name = "cmbEventType";
            this.cmbEventType.Size = new System.Drawing.Size(181, 21);
            this.cmbEventType.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(191, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Event Description";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Event Type";
            // 
            // CtrlEMRWFEvent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Name = "CtrlEMRWFEvent";
            this.Size = new System.Drawing.Size(464, 69);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
