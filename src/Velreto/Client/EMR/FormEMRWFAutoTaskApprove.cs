/*
 * Edits the parameter XML of a workflow action that sends a task to chosen recipients and requires
 * a set number of approvals. An Initialize overload loads ActionParms from the action type's
 * schema, from a saved action's Parameters, or from XML passed in by the caller. LoadUI then
 * fetches users, roles and events from the server and walks the root element's children to fill
 * the controls, keeping separate copies of the Events, Actions and Reminders sections. On Save,
 * isValid checks the fields and BuildOptionXml writes the control values back into ActionParms,
 * regenerating Events, Actions and Reminders from the approval count and due time. When a workflow
 * ID above zero is set, the XML is sent to the server and the returned action ID is kept.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Collections;

namespace Velreto.Client.EMR
{
    public partial class FormEMRWFAutoTaskApprove : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by the Initialize overloads; InitializeXML sets it to -1, so btnSave_Click skips the
        /// server update and only rewrites ActionParms.
        /// </summary>
        private int EMRWFWorkflowID;

        private int xEMRWFEventTypeID;
        private int xEMRWFActionTypeID;
        private int _EMRWFActionID;

        /// <summary>
        /// Reset to 0 by the first Initialize overload; after a save to the server it holds the ID
        /// the server returned, for the caller to read.
        /// </summary>
        public int EMRWFActionID
        {
            get { return _EMRWFActionID; }
            set { _EMRWFActionID = value; }
        }

        /// <summary>
        /// Only the first row of the first table is read, for either its ActionSchema or its
        /// Parameters column; an empty result throws before LoadUI runs.
        /// </summary>
        private DataSet dsAction;
        /// <summary>
        /// Must contain "Users" and "Roles" tables with Name and ID columns; it is also passed
        /// whole to FormRecipients.
        /// </summary>
        private DataSet dsUsers;

        /// <summary>
        /// Public so the caller can read the edited XML after the dialog returns OK; its root
        /// element's children (Priority, Subject, Link, Recipients and so on) drive both LoadUI and
        /// BuildOptionXml.
        /// </summary>
        public XmlDocument ActionParms;

        /// <summary>
        /// Filled by BuildEventHash with keys "Event0", "Event1" and so on, mapped to each Event
        /// element's Name.
        /// </summary>
        private Hashtable htEvents;
        private XmlDocument NodeEvents;
        private XmlDocument NodeActions;
        /// <summary>
        /// Same columns as dtFacUsers; replaced by the table FormRecipients hands back.
        /// </summary>
        private DataTable dtRecipients;
        /// <summary>
        /// The Users table with every role row appended, so a single lookup by ID finds either kind
        /// of recipient.
        /// </summary>
        private DataTable dtFacUsers;

        /// <summary>
        /// Handed to FormToken by both token buttons.
        /// </summary>
        private DataRow drEvent;
        private DataSet dsEvents;
        private XmlDocument NodeReminders;

        private string strMenuLink = string.Empty;

        public FormEMRWFAutoTaskApprove()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens a new action: the default parameter XML comes from the action type's ActionSchema,
        /// and the action ID is reset to 0 so the first save sends 0 to the server.
        /// </summary>
        public void Initialize(int EMRWFWorkflowID, int xEMRWFEventTypeID, int xEMRWFActionTypeID, DataRow drEvent)
        {
            // The form is hidden while the server call and XML load run, and shown again before
            // LoadUI fills the controls.
            Visible = false;
            this.EMRWFWorkflowID = EMRWFWorkflowID;
            this.xEMRWFEventTypeID = xEMRWFEventTypeID;
            this.xEMRWFActionTypeID = xEMRWFActionTypeID;
            this._EMRWFActionID = 0;
            this.drEvent = drEvent;

            Velreto.Server.EMR api = new Velreto.Server.EMR();

            dsAction = api.EMRWFGetActionTypes(xEMRWFActionTypeID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            ActionParms = new XmlDocument();
            ActionParms.LoadXml(dsAction.Tables[0].Rows[0]["ActionSchema"].ToString());
            Visible = true;

            LoadUI();
        }

        /// <summary>
        /// Opens a saved action: the XML comes from that action's stored Parameters column instead
        /// of the type schema.
        /// </summary>
        public void Initialize(int EMRWFWorkflowID, int EMRWFActionID, int xEMRWFActionTypeID, bool isNew, DataRow drEvent)
        {
            Visible = false;
            this._EMRWFActionID = EMRWFActionID;
            this.EMRWFWorkflowID = EMRWFWorkflowID;
            this.xEMRWFActionTypeID = xEMRWFActionTypeID;
            this.drEvent = drEvent;

            Velreto.Server.EMR api = new Velreto.Server.EMR();

            dsAction = api.EMRWFGetSingleAction(this._EMRWFActionID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            ActionParms = new XmlDocument();
            ActionParms.LoadXml(dsAction.Tables[0].Rows[0]["Parameters"].ToString());
            Visible = true;

            LoadUI();
        }

        /// <summary>
        /// Edits XML owned by the caller with no workflow attached. If the root's first child has
        /// no children, the type schema is loaded instead; otherwise ActionParms is the caller's
        /// own document object, so BuildOptionXml changes it in place.
        /// </summary>
        public void InitializeXML(int xEMRWFActionTypeID, XmlDocument inActionParms)
        {
            Visible = false;
            EMRWFWorkflowID = -1;

            if (inActionParms.FirstChild.HasChildNodes == false)
            {
                Velreto.Server.EMR api = new Velreto.Server.EMR();

                dsAction = api.EMRWFGetActionTypes(xEMRWFActionTypeID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(dsAction.Tables[0].Rows[0]["ActionSchema"].ToString());
                ActionParms = xmlDoc;
            }
            else
            {
                ActionParms = inActionParms;
            }

            Visible = true;

            LoadUI();
        }

        /// <summary>
        /// Needs ActionParms to be loaded first, which is why every Initialize path calls this
        /// last.
        /// </summary>
        private void LoadUI()
        {
            Velreto.Server.EMR api = new Velreto.Server.EMR();

            dsUsers = api.EMRWFGetFacilityUsers(((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            dsEvents = api.EMRWFEventsSelect(((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // The Copy keeps Users untouched in dsUsers, which FormRecipients still needs in its
            // original form.
            dtFacUsers = dsUsers.Tables["Users"].Copy();
            foreach (DataRow dr in dsUsers.Tables["Roles"].Rows)
            {
                DataRow drNew = dtFacUsers.NewRow();
                drNew["Name"] = dr["Name"];
                drNew["ID"] = dr["ID"];
                dtFacUsers.Rows.Add(drNew);
            }

            // Only direct children of the root element are examined; elements with other names are
            // left as they are.
            foreach (XmlNode xn in ActionParms.ChildNodes[0])
            {
                string strNodeName = xn.Name;
                switch (strNodeName)
                {
                    case "Priority":
                        // "9" selects Low and "19" selects Medium; any other text, including
                        // empty, selects High.
                        if (xn.InnerText == "9")
                            radLow.Checked = true;
                        else if (xn.InnerText == "19")
                            radMedium.Checked = true;
                        else
                            radHigh.Checked = true;
                        break;
                    case "Subject":
                        // An empty Subject is replaced by a default token template that
                        // FormToken-style tokens fill in later.
                        if (xn.InnerText == "")
                            tbxSubject.Text = "Document Approval: ~#~DocumentType~#~, ~#~EntryDate~#~, ~|~ResidentFirstName~|~ ~|~ResidentMI~|~ ~|~ResidentLastName~|~, Episode#: ~|~EpisodeNumber~|~, Resident#: ~|~ResidentNumber~|~";
                        else
                            tbxSubject.Text = xn.InnerText;
                        break;
                    case "Message":
                        tbxMessage.Text = xn.InnerText;
                        break;
                    case "Link":
                        // The Link element must carry Menu, Extra and Text attributes. Menu and
                        // Extra are shown joined by a caret, which BuildOptionXml splits again; an
                        // empty Extra shows a default link value instead.
                        if (xn.Attributes["Extra"].Value != "")
                        {
                            txtMenuLink.Text = xn.Attributes["Menu"].Value + "^" + xn.Attributes["Extra"].Value;
                        }
                        else
                        {
                            txtMenuLink.Text = "EMR\\Resident Chart^:::~#~DocumentID~#~:::~#~GroupFlag~#~";
                        }

                        tbxText.Text = xn.Attributes["Text"].Value;
                        break;
                    case "Recipients":
                        // Clone copies the columns but no rows.
                        dtRecipients = dtFacUsers.Clone();
                        string types, strID;
                        foreach (XmlNode node in xn)
                        {
                            types = node.Attributes["Type"].Value;

                            // Type codes map to letter prefixes: 1 to A, 2 to B, 3 to C; for
                            // example Type="2" ID="7" becomes "B7" and is matched against
                            // dtFacUsers' ID column. Other codes are used as they are.
                            if (types == "1")
                                types = "A";
                            else if (types == "2")
                                types = "B";
                            else if (types == "3")
                                types = "C";

                            strID = types + node.Attributes["ID"].Value;

                            // Quotes are doubled so the ID is a valid DataTable filter literal; a
                            // recipient listed twice in the XML is added twice.
                            foreach (DataRow dr in dtFacUsers.Select("ID = '" + strID.Replace("'", "''") + "'"))
                            {
                                DataRow drNew = dtRecipients.NewRow();
                                drNew["Name"] = dr["Name"].ToString();
                                drNew["ID"] = dr["ID"].ToString();
                                dtRecipients.Rows.Add(drNew);
                            }
                        }
                        lstRecipients.DataSource = dtRecipients;
                        lstRecipients.DisplayMember = "Name";
                        lstRecipients.ValueMember = "ID";
                        break;
                    case "Events":
                        if (xn == null)
                        {
                            XmlDocument xmlDocEvent = new XmlDocument();
                            xmlDocEvent.LoadXml("<Events />");
                            NodeEvents = xmlDocEvent;
                        }
                        else
                        {
                            // Parsed into its own document so RebuildEventsXml can rewrite it; the
                            // approval count shown is the number of Event children, e.g. three
                            // Event elements show "3".
                            NodeEvents = new XmlDocument();
                            NodeEvents.LoadXml(xn.OuterXml);
                            XmlNodeList xnList = NodeEvents.SelectNodes("Events/Event");
                            txtApprovals.Text = xnList.Count.ToString();
                        }
                        break;

                    case "Actions":
                        if (xn == null)
                        {
                            XmlDocument xmlDocActions = new XmlDocument();
                            xmlDocActions.LoadXml("<Actions />");
                            NodeActions = xmlDocActions;
                        }
                        else
                        {
                            // Kept only so RebuildEventActionsXml has a document to rewrite; its
                            // content is replaced entirely on save.
                            NodeActions = new XmlDocument();
                            NodeActions.LoadXml(xn.OuterXml);
                        }
                        break;
                    case "Reminders":
                        if (xn == null)
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.LoadXml("<Reminders><Due Days=\"\" Hours=\"\" Minutes=\"\" /><Warning Days=\"\" Hours=\"\" Minutes=\"\" /></Reminders>");
                            NodeReminders = xmlDoc;
                        }
                        else
                        {
                            // DisplayReminders reads the Due element from this copy.
                            NodeReminders = new XmlDocument();
                            NodeReminders.LoadXml(xn.OuterXml);
                        }
                        break;
                }
            }

            // Run after the loop because the source XML may have no Reminders element, which
            // DisplayReminders then creates.
            DisplayReminders();
        }

        /// <summary>
        /// The tree dialog starts from the current link text, and whatever it returns replaces that
        /// text.
        /// </summary>
        private void btnMenuLink_Click(object sender, EventArgs e)
        {
            FormEMRWFActionTree frmTree = new FormEMRWFActionTree();

            frmTree.Visible = false;
            frmTree.Initialize(-1, this.txtMenuLink.Text);
            frmTree.StartPosition = FormStartPosition.CenterParent;
            frmTree.ShowDialog(this);

            strMenuLink = frmTree.ReturnVal;
            this.txtMenuLink.Text = strMenuLink;
        }

        /// <summary>
        /// When ActionParms has no Reminders element, one with empty Due attributes is appended as
        /// the root's last child, so BuildOptionXml later finds a Reminders node to fill; otherwise
        /// the existing element is copied.
        /// </summary>
        private void BuildReminderXml()
        {
            XmlDocument xmlDoc;

            if (ActionParms.GetElementsByTagName("Reminders").Count == 0)
            {
                xmlDoc = new XmlDocument();
                xmlDoc.LoadXml("<Reminders><Due Days=\"\" Hours=\"\" Minutes=\"\" /></Reminders>");
                NodeReminders = xmlDoc;
                ActionParms.ChildNodes[0].InsertAfter(ActionParms.ImportNode(NodeReminders.SelectSingleNode("Reminders"), true), ActionParms.ChildNodes[0].LastChild);
            }
            else
            {
                xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(ActionParms.SelectSingleNode("Reminders").OuterXml);
                NodeReminders = xmlDoc;
            }
        }

        /// <summary>
        /// Rebuilds the Reminders document from the controls; with no minutes selected "0" is
        /// written. Example: 2 days, 5 hours and "30" give Due Days="2" Hours="5" Minutes="30"
        /// DateTime="-1". Only Due is written because the warning part is empty. A load failure
        /// returns false, which BuildOptionXml reports as failure.
        /// </summary>
        private bool RebuildReminderActionsXml()
        {
            if (NodeReminders == null) NodeReminders = new XmlDocument();

            try
            {
                string strDue, strWarn;

                if (cboDueMinutes.SelectedIndex == -1)
                    strDue = string.Format("<Due Days=\"{0}\" Hours=\"{1}\" Minutes=\"{2}\" DateTime=\"-1\" />", numDueDays.Value, numDueHours.Value, "0");
                else
                    strDue = string.Format("<Due Days=\"{0}\" Hours=\"{1}\" Minutes=\"{2}\" DateTime=\"-1\" />", numDueDays.Value, numDueHours.Value, cboDueMinutes.SelectedItem.ToString());

                strWarn = "";

                NodeReminders.LoadXml(string.Format("<Reminders>\n\t{0}\n\t{1}\n</Reminders>", strDue, strWarn));
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// The local ints shadow the control fields of the same name, hence the this. prefix below.
        /// Each attribute is parsed on its own, so a missing, empty or non-numeric value becomes 0.
        /// </summary>
        private void DisplayReminders()
        {
            if (NodeReminders == null || NodeReminders.OuterXml == string.Empty)
                BuildReminderXml();

            XmlNode xn = NodeReminders.SelectSingleNode("/Reminders/Due");
            int numDueDays = 0; try { numDueDays = Convert.ToInt32(xn.SelectSingleNode("@Days").Value); }
            catch { }
            int numDueHours = 0; try { numDueHours = Convert.ToInt32(xn.SelectSingleNode("@Hours").Value); }
            catch { }
            int numDueMinutes = 0; try { numDueMinutes = Convert.ToInt32(xn.SelectSingleNode("@Minutes").Value); }
            catch { }



            // NumericUpDown throws if the value exceeds its Maximum: 90 days here, and the default
            // 100 for hours.
            this.numDueDays.Value = numDueDays;
            this.numDueHours.Value = numDueHours;
            // Only "15", "30" and "45" exist in the list; 0 or any other value leaves no
            // selection, which RebuildReminderActionsXml then saves as "0".
            this.cboDueMinutes.SelectedItem = numDueMinutes.ToString();
        }

        /// <summary>
        /// Uses the ID of the event named 'User Approve', the last one if several match and 0 if
        /// none. Events is cleared and one Event is added per required approval; e.g. "2" yields
        /// "Approval Item Number0" and "Approval Item Number1", each with conditions on the
        /// DocumentID and GroupFlag tokens. Needs NodeEvents from LoadUI and a numeric count, which
        /// isValid checks first.
        /// </summary>
        private bool RebuildEventsXml()
        {
            int intEID = 0;
            foreach (DataRow dr in dsEvents.Tables[0].Select("Name = 'User Approve'"))
            {
                intEID = (int)dr["xEMRWFEventID"];
            }

            XmlDocument _xmlDoc = NodeEvents;
            XmlNode _xmlNode = _xmlDoc.SelectSingleNode("Events");

            XmlAttribute xmlAttr;

            _xmlNode.RemoveAll();

            for (int i = 0; i < Convert.ToInt32(txtApprovals.Text); i++)
            {
                _xmlNode.AppendChild(_xmlDoc.CreateElement("Event"));
                XmlNode _xmlNodeAction = _xmlNode.LastChild;
                xmlAttr = _xmlDoc.CreateAttribute("Type");
                xmlAttr.Value = intEID.ToString();
                _xmlNodeAction.Attributes.Append(xmlAttr);
                xmlAttr = _xmlDoc.CreateAttribute("Name");
                xmlAttr.Value = "Approval Item Number" + i.ToString();
                _xmlNodeAction.Attributes.Append(xmlAttr);
                _xmlNodeAction.InnerXml =
@"<Conditions><Condition TestType=""Event"" Test=""/EventData/DocumentID/text()"" TestDesc=""Document"" Operator=""="" Value=""~#~DocumentID~#~"" ValueType="""" ValueDesc=""~#~DocumentID~#~"" /><Condition TestType=""Event"" Test=""/EventData/GroupFlag/text()"" TestDesc=""GroupFlag"" Operator=""="" Value=""~#~GroupFlag~#~"" ValueType="""" ValueDesc=""~#~GroupFlag~#~"" /></Conditions>";
            }
            NodeEvents = _xmlDoc;

            return true;
        }

        private void BuildEventHash()
        {
            XmlNode xnEvents = NodeEvents.SelectSingleNode("Events");

            htEvents = new Hashtable();
            int iCnt = 0;
            foreach (XmlNode xn in xnEvents)
            {
                htEvents.Add("Event" + iCnt.ToString(), xn.Attributes["Name"].Value);
                iCnt++;
            }
        }

        /// <summary>
        /// Writes a single Action with Type "3" whose EventData names the last approval event: for
        /// 3 approvals, EventData is "Approval Item Number2" and Description is "Approval3", so the
        /// action is tied to the final Event that RebuildEventsXml created.
        /// </summary>
        private bool RebuildEventActionsXml()
        {
            XmlDocument xmlDoc = NodeActions;
            XmlNode n = xmlDoc.SelectSingleNode("Actions");

            XmlAttribute xmlAttr;

            n.RemoveAll();

            n.AppendChild(xmlDoc.CreateElement("Action"));
            XmlNode xmlNode = n.LastChild;

            xmlAttr = xmlDoc.CreateAttribute("Type");
            xmlAttr.Value = "3";
            xmlNode.Attributes.Append(xmlAttr);

            xmlAttr = xmlDoc.CreateAttribute("EventData");
            xmlAttr.Value = "Approval Item Number" + ((Convert.ToInt32(txtApprovals.Text) - 1).ToString());
            xmlNode.Attributes.Append(xmlAttr);

            xmlAttr = xmlDoc.CreateAttribute("Description");
            xmlAttr.Value = "Approval" + txtApprovals.Text;
            xmlNode.Attributes.Append(xmlAttr);

            xmlNode.InnerXml =
"<Parameters>"
+ "<DocumentID>~#~DocumentID~#~</DocumentID>"
+ "<GroupFlag>~#~GroupFlag~#~</GroupFlag>"
+ "</Parameters>";

            NodeActions = xmlDoc;

            return true;
        }

        /// <summary>
        /// If validation or the XML rebuild fails, DialogResult stays unset and the dialog remains
        /// open for correction.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (isValid())
            {
                if (BuildOptionXml())
                {
                    if (EMRWFWorkflowID > 0)
                    {
                        Velreto.Server.EMR api = new Velreto.Server.EMR();

                        // Storing the returned ID makes a later save of the same dialog send that
                        // ID rather than 0.
                        _EMRWFActionID = api.EMRWFActionUpdate(EMRWFWorkflowID, _EMRWFActionID, 5, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, ActionParms.OuterXml.ToString(), ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    }

                    // Setting DialogResult on a modal form closes it and returns OK to the caller.
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Updates ActionParms in place, touching only the elements already present; MessageType is
        /// always written as "1". Any rebuild that returns false makes the whole build fail.
        /// </summary>
        private bool BuildOptionXml()
        {
            bool isGood = true;

            XmlDocument xmlDoc = ActionParms;
            string node;
            string strType, strID;
            XmlAttribute xmlAttr;

            foreach (XmlNode xn in xmlDoc.ChildNodes[0])
            {
                switch (xn.Name)
                {
                    case "MessageType":
                        xn.InnerText = "1";
                        break;
                    case "Priority":
                        if (radLow.Checked)
                            xn.InnerText = "9";
                        else if (radMedium.Checked)
                            xn.InnerText = "19";
                        else if (radHigh.Checked)
                            xn.InnerText = "29";
                        break;
                    case "Subject":
                        xn.InnerText = tbxSubject.Text;
                        break;
                    case "Message":
                        xn.InnerText = tbxMessage.Text;
                        break;
                    case "Link":
                        // Splits at the first caret: "EMR\Resident Chart^:::x" gives Menu
                        // "EMR\Resident Chart" and Extra ":::x". Without a caret Extra is emptied,
                        // which LoadUI shows as the default link on the next open.
                        if (txtMenuLink.Text.Contains("^"))
                        {
                            int intPos = txtMenuLink.Text.IndexOf('^');
                            xn.Attributes["Menu"].Value = txtMenuLink.Text.Substring(0, intPos);
                            xn.Attributes["Extra"].Value = txtMenuLink.Text.Substring(intPos + 1);
                        }
                        else
                        {
                            xn.Attributes["Menu"].Value = txtMenuLink.Text;
                            xn.Attributes["Extra"].Value = "";
                        }

                        xn.Attributes["Text"].Value = tbxText.Text;
                        break;
                    case "Recipients":
                        xn.RemoveAll();
                        // Items are DataRowViews whether the list is bound to a DataTable from
                        // LoadUI or a DataView from btnRecipients_Click. The letter prefix maps
                        // back to a type code, e.g. "B7" becomes Type "2", ID "7".
                        foreach (DataRowView drv in lstRecipients.Items)
                        {
                            node = drv["ID"].ToString();
                            strType = node.Substring(0, 1);
                            strID = node.Substring(1, node.Length - 1);

                            if (strType == "A")
                                strType = "1";
                            else if (strType == "B")
                                strType = "2";
                            else if (strType == "C")
                                strType = "3";

                            xn.AppendChild(xmlDoc.CreateElement("Recipient"));
                            XmlElement xe = (XmlElement)xn.LastChild;

                            xmlAttr = xmlDoc.CreateAttribute("Type");
                            xmlAttr.Value = strType;
                            xe.Attributes.Append(xmlAttr);

                            xmlAttr = xmlDoc.CreateAttribute("ID");
                            xmlAttr.Value = strID;
                            xe.Attributes.Append(xmlAttr);
                        }
                        break;
                    case "Events":
                        xn.RemoveAll();
                        if (RebuildEventsXml())
                        {
                            // The Events element is refilled with the children of the rebuilt
                            // document's root.
                            xn.InnerXml = NodeEvents.FirstChild.InnerXml;
                        }
                        else
                        {
                            isGood = false;
                        }
                        break;
                    case "Actions":
                        xn.RemoveAll();
                        if (RebuildEventActionsXml())
                        {
                            xn.InnerXml = NodeActions.FirstChild.InnerXml;
                        }
                        else
                        {
                            isGood = false;
                        }
                        break;
                    case "Reminders":
                        xn.RemoveAll();
                        if (RebuildReminderActionsXml())
                        {
                            // NodeReminders' first child is the Reminders element, since the
                            // string it was loaded from begins with it.
                            xn.InnerXml = NodeReminders.FirstChild.InnerXml;
                        }
                        else
                        {
                            isGood = false;
                        }
                        break;
                }
            }
            ActionParms = xmlDoc;

            if (isGood)
                return true;
            else
                return false; ;
        }

        /// <summary>
        /// All errors are gathered into one message box. A subject longer than 100 characters only
        /// shows a warning and does not block saving.
        /// </summary>
        private bool isValid()
        {
            string strErr = "";
            if (!radLow.Checked && !radMedium.Checked && !radHigh.Checked)
            {
                strErr = strErr + "Field \"Priority\" is Required." + "\n";
            }
            if (tbxSubject.Text == "")
            {
                strErr = strErr + "Field \"Subject\" is Required." + "\n";
            }
            else if (tbxSubject.Text.Length > 100)
            {
                MessageBox.Show("Warning: Based on the length of the subject of your message, the subject line may be truncated to 100 characters", "Alert", MessageBoxButtons.OK);
            }
            if (tbxMessage.Text == "")
            {
                strErr = strErr + "Field \"Message\" is Required." + "\n";
            }
            if (lstRecipients.Items.Count == 0)
            {
                strErr = strErr + "Field \"Recipient\" is Required." + "\n";
            }

            try
            {
                // "abc" fails conversion and is reported as non-numeric; "0" or a negative number
                // is reported as too small.
                if (Convert.ToInt32(txtApprovals.Text) < 1)
                    strErr = strErr + "Field \"Number of Approvals\" must be greater than 0." + "\n";
            }
            catch
            {
                strErr = strErr + "Field \"Number of Approvals\" must be numeric." + "\n";
            }




            if (strErr != "")
            {
                MessageBox.Show(strErr, "Errors Please Correct", MessageBoxButtons.OK);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Save then writes an empty Menu and an empty Extra to the Link element.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.txtMenuLink.Text = "";
        }

        /// <summary>
        /// The picker gets the full user and role data plus the current selection, and its table
        /// replaces dtRecipients.
        /// </summary>
        private void btnRecipients_Click(object sender, EventArgs e)
        {
            FormRecipients formRec = new FormRecipients();

            formRec.Initialize(dsUsers, dtRecipients);
            formRec.Visible = false;
            formRec.StartPosition = FormStartPosition.CenterParent;
            formRec.ShowDialog(this);

            dtRecipients = formRec.dtRecipients;

            // The binding is removed before Items.Clear, because a ListBox does not allow its
            // items to be cleared while a DataSource is set.
            lstRecipients.DataSource = null;
            lstRecipients.Items.Clear();

            // Binding through a view sorted by Name lists the recipients alphabetically without
            // changing dtRecipients itself.
            DataView dv = new DataView(dtRecipients, "", "Name", DataViewRowState.CurrentRows);

            this.lstRecipients.DataSource = dv;
            this.lstRecipients.ValueMember = "ID";
            this.lstRecipients.DisplayMember = "Name";
        }

        /// <summary>
        /// FormToken gets the event row, the current text and the caret position, and its ReturnVal
        /// replaces the whole message text.
        /// </summary>
        private void btnMessageToken_Click(object sender, EventArgs e)
        {
            FormToken formToken = new FormToken();
            formToken.Initialize(drEvent, tbxMessage.Text, tbxMessage.SelectionStart);
            formToken.Visible = false;
            formToken.StartPosition = FormStartPosition.CenterParent;
            formToken.ShowDialog(this);
            tbxMessage.Text = formToken.ReturnVal;
        }

        /// <summary>
        /// Same as the message token flow, applied to the subject box.
        /// </summary>
        private void btnSubjectToken_Click(object sender, EventArgs e)
        {
            FormToken formToken = new FormToken();
            formToken.Initialize(drEvent, tbxSubject.Text, tbxSubject.SelectionStart);
            formToken.Visible = false;
            formToken.StartPosition = FormStartPosition.CenterParent;
            formToken.ShowDialog(this);
            tbxSubject.Text = formToken.ReturnVal;
        }
    }
}
