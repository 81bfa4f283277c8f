/*
 * Lets a user edit one workflow action's options, an alert/notification or a task, held as an Xml
 * document whose root element has sections such as Priority, Subject, Message, Link, Recipients,
 * Events, Actions and Reminders. One of the three Initialize methods fills ActionParms from the
 * server's blank template, a stored action or the caller's Xml. AdjustForm then lays out the
 * dialog for the action type, and LoadUI copies each section into the controls and into the
 * working documents NodeEvents, NodeActions and NodeReminders. Event and action rows are user
 * controls drawn from those documents; each add or delete rebuilds the Xml from the controls and
 * redraws them. On Save, isValid and BuildOptionXml write the controls back into the root's
 * existing elements, and the result goes to the server only for a positive workflow ID.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.ServerProxy;
using Velreto.Server;
using Velreto.Client;
using System.Xml;
using System;
using System.Collections;
using System.Collections.Generic;
using Telerik.WinControls.UI;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Edits the options of a workflow action: an alert/notification or a task.
    /// The options are held as Xml in ActionParms.
    /// </summary>
    public class FormEMRWFActionOptionsEdit : Form
    {
        /// <summary>
        /// Above 0 the action is saved to the server on Save; -1 marks an Xml-only edit.
        /// </summary>
        private int EMRWFWorkflowID = 0;
        private int xEMRWFEventTypeID;
        /// <summary>
        /// Chooses the alert or task layout in AdjustForm and is sent with the update on Save.
        /// </summary>
        private int xEMRWFActionTypeID;
        /// <summary>
        /// The server's reply; its first table's first row supplies either ActionSchema or
        /// Parameters.
        /// </summary>
        private DataSet dsAction;
        /// <summary>
        /// Holds the "Users" and "Roles" tables, and is also handed whole to the recipients dialog.
        /// </summary>
        private DataSet dsUsers;
        /// <summary>
        /// Public so the caller can read the edited options after the dialog closes with OK.
        /// </summary>
        public XmlDocument ActionParms;
        /// <summary>
        /// Maps position keys to event names; handed to every event and action control.
        /// </summary>
        private Hashtable htEvents;
        /// <summary>
        /// Each of these three documents holds a copy of one section as its root element, so edits
        /// stay out of ActionParms until BuildOptionXml copies them back.
        /// </summary>
        private XmlDocument NodeEvents;
        private XmlDocument NodeActions;
        private XmlDocument NodeReminders;
        /// <summary>
        /// Stays null until a Recipients section is loaded or the recipients dialog returns a
        /// table; shares the columns of dtFacUsers.
        /// </summary>
        private DataTable dtRecipients;
        /// <summary>
        /// Users and roles merged into one list that stored recipients are looked up in.
        /// </summary>
        private DataTable dtFacUsers;
        /// <summary>
        /// Passed to the token dialogs and the action controls.
        /// </summary>
        private DataRow drEvent = null;
        /// <summary>
        /// Becomes true only in btnSave_Click after validation and Xml building succeed; none of
        /// the Initialize methods reset it.
        /// </summary>
        public bool ValidatedOption = false;
        /// <summary>
        /// The last value returned by the menu tree dialog.
        /// </summary>
        private string strMenuLink = string.Empty;
        /// <summary>
        /// Set by AdjustForm from the action type and written into the MessageType element on Save.
        /// </summary>
        private int MessageType;

        public FormEMRWFActionOptionsEdit()
        {
            InitializeComponent();
        }

        private int _EMRWFActionID = 0;
        /// <summary>
        /// 0 for an action not yet saved; set from the server's reply after saving.
        /// </summary>
        public int EMRWFActionID
        {
            get
            {
                return _EMRWFActionID;
            }
            set
            {
                _EMRWFActionID = value;
            }
        }

        /// <summary>
        /// Fetched from the cache under the key "SecurityContext" each time it is read.
        /// </summary>
        private SecurityContext CurrentContext
        {
            get
            {
                // Supplies the OrgUnitID and key sent with each server call.
                return (SecurityContext)Cache.GetCacheObject("SecurityContext");
            }
        }

        /// <summary>
        ///  For Blank Actions 
        /// </summary>
        /// <param name="EMRWFWorkflowID"></param>
        /// <param name="xEMRWFEventTypeID"></param>
        /// <param name="xEMRWFActionTypeID"></param>
        /// <param name="drEvent"></param>
        public void Initialize(int EMRWFWorkflowID, int xEMRWFEventTypeID, int xEMRWFActionTypeID, DataRow drEvent)
        {
            // The form is hidden during the server call and shown again before its layout and
            // controls are filled.
            this.Visible = false;
            this.EMRWFWorkflowID = EMRWFWorkflowID;
            this.xEMRWFEventTypeID = xEMRWFEventTypeID;
            this.xEMRWFActionTypeID = xEMRWFActionTypeID;
            // Clears any ID left from an earlier use of the same form, so Save creates a new
            // action.
            this._EMRWFActionID = 0;
            this.drEvent = drEvent;
            Velreto.Server.EMR proxy = new Velreto.Server.EMR();
            // Every server call passes the context's OrgUnitID and a key generated for that call.
            dsAction = proxy.EMRWFGetActionTypes(xEMRWFActionTypeID, CurrentContext.OrgUnitID, CurrentContext.GenerateKey());
            ActionParms = new XmlDocument();
            // The action type's ActionSchema is the blank template. The first row must exist.
            ActionParms.LoadXml(dsAction.Tables[0].Rows[0]["ActionSchema"].ToString());

            this.Visible = true;
            this.AdjustForm();
            this.LoadUI();
        }
        /// <summary>
        /// For Existing Actions
        /// </summary>
        /// <param name="EMRWFWorkflowID"></param>
        /// <param name="EMRWFActionID"></param>
        /// <param name="xEMRWFActionTypeID"></param>
        /// <param name="isNew"></param>
        /// <param name="drEvent"></param>
        public void Initialize(int EMRWFWorkflowID, int EMRWFActionID, int xEMRWFActionTypeID, bool isNew, DataRow drEvent)
        {
            this.Visible = false;

            // The action ID given here is the one EMRWFActionUpdate will overwrite on Save.
            this._EMRWFActionID = EMRWFActionID;
            this.EMRWFWorkflowID = EMRWFWorkflowID;
            this.xEMRWFActionTypeID = xEMRWFActionTypeID;
            this.drEvent = drEvent;

            Velreto.Server.EMR proxy = new Velreto.Server.EMR();
            //Get the existing action
            dsAction = proxy.EMRWFGetSingleAction(this._EMRWFActionID, CurrentContext.OrgUnitID, CurrentContext.GenerateKey());
            ActionParms = new XmlDocument();
            // An existing action's stored Parameters replace the template.
            ActionParms.LoadXml(dsAction.Tables[0].Rows[0]["Parameters"].ToString());

            this.Visible = true;
            this.AdjustForm();
            this.LoadUI();
        }



        /// <summary>
        /// For actions held as Xml. An empty Xml is replaced by the schema of the action type.
        /// </summary>
        /// <param name="xEMRWFActionTypeID"></param>
        /// <param name="inActionParms"></param>
        /// <param name="drEvent"></param>
        public void InitializeXML(int xEMRWFActionTypeID, XmlDocument inActionParms, DataRow drEvent)
        {
            this.Visible = false;

            // -1 keeps btnSave_Click from calling the server. The caller reads the result from
            // ActionParms instead.
            this.EMRWFWorkflowID = -1;
            this.drEvent = drEvent;
            this.xEMRWFActionTypeID = xEMRWFActionTypeID;

            // An Xml whose root has no child elements counts as empty and is replaced by the blank
            // schema of the action type. Otherwise the caller's own document is kept, so the edits
            // made on Save land in that same object.
            if (!inActionParms.FirstChild.HasChildNodes)
            {
                // Only the blank case needs the server; a filled document is used without any
                // call.
                Velreto.Server.EMR proxy = new Velreto.Server.EMR();
                //Get the schema for this action type as New
                dsAction = proxy.EMRWFGetActionTypes(xEMRWFActionTypeID, CurrentContext.OrgUnitID, CurrentContext.GenerateKey());
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(dsAction.Tables[0].Rows[0]["ActionSchema"].ToString());
                this.ActionParms = doc;
            }
            else
            {
                this.ActionParms = inActionParms;
            }

            this.Visible = true;
            this.AdjustForm();
            this.LoadUI();
        }


        private void AdjustForm()
        {
            // Alerts have no due time or task events. Their panels are hidden, and the controls
            // below move up by the height of pnlReminders. For example, groupBox1 moves from y 269
            // to 240, and the buttons go to 329 - 29 + 7 = 307.
            if (this.xEMRWFActionTypeID == (int)EMRWFActionType.Send_Message)
            {
                this.Text = "Alert/Notification Creation";
                // MessageType is written into the MessageType element by BuildOptionXml.
                MessageType = (int)EMRWFMessageType.AlertNote;
                this.pnlReminders.Enabled = pnlReminders.Visible = false;
                // The message group takes the place of the hidden reminders panel, moving from y
                // 131 to 102.
                this.grpMessage.Location = new Point(this.grpMessage.Location.X, pnlReminders.Location.Y);
                this.grpTaskEvents.Enabled = grpTaskEvents.Visible = false;
                this.groupBox1.Location = new Point(this.groupBox1.Location.X,((this.groupBox1.Location.Y - this.pnlReminders.Size.Height)));
                // The top of the hidden task group marks where the buttons go, less the panel
                // height plus a small gap.
                this.btnSave.Location = new Point(this.btnSave.Location.X, this.grpTaskEvents.Location.Y - this.pnlReminders.Size.Height + 7);
                this.btnCancel.Location = new Point(this.btnCancel.Location.X, this.grpTaskEvents.Location.Y - this.pnlReminders.Size.Height + 7);
                // Size is the outer window size and replaces the designer's taller client area.
                this.Size = new Size(520, 370);
            }
            else
            {
                this.Text = "Task Creation Pop-up";
                // The designer leaves the task group disabled, so only tasks turn it on.
                grpTaskEvents.Enabled = true;
                MessageType = (int)EMRWFMessageType.Task;
            }
        }

        private void LoadUI()
        {
            Velreto.Server.EMR proxy = new Velreto.Server.EMR();

            // Facility users and roles are loaded on every LoadUI call, before the sections are
            // read.
            dsUsers = proxy.EMRWFGetFacilityUsers(CurrentContext.OrgUnitID, CurrentContext.GenerateKey());

            // Merging Facility Users and Roles into a single data table
            dtFacUsers = dsUsers.Tables["Users"].Copy();
            foreach (DataRow dr in dsUsers.Tables["Roles"].Rows)
            {
                DataRow dr2 = dtFacUsers.NewRow();
                dr2["Name"] = dr["Name"];
                dr2["ID"] = dr["ID"];
                dtFacUsers.Rows.Add(dr2);
            }

            // Only direct children of the root element are read, and names not handled below are
            // skipped; a missing Priority element leaves every radio button unchecked, which
            // isValid then reports.
            foreach (XmlNode node in ActionParms.ChildNodes[0])
            {
                switch (node.Name)
                {
                    case "Priority":
                        // Only "9" and "19" map to Low and Medium; any other stored value shows as
                        // High and is saved back as "29".
                        if (node.InnerText == "9") this.radLow.Checked = true;
                        else if (node.InnerText == "19") this.radMedium.Checked = true;
                        else this.radHigh.Checked = true;
                        break;
                    case "Subject":
                        this.tbxSubject.Text = node.InnerText;
                        break;
                    case "Message":
                        this.tbxMessage.Text = node.InnerText;
                        break;
                    case "Link":
                        // The Link element must carry Menu, Extra and Text attributes. Menu and
                        // Extra are shown joined by '^', for example Menu "M" with Extra "E" shows
                        // "M^E".
                        if (node.Attributes["Extra"].Value != "")
                        {
                            this.txtMenuLink.Text = node.Attributes["Menu"].Value + "^" + node.Attributes["Extra"].Value;
                        }
                        else
                        {
                            this.txtMenuLink.Text = node.Attributes["Menu"].Value;
                        }
                        this.tbxText.Text = node.Attributes["Text"].Value;
                        break;
                    case "Recipients":
                        // Clone copies only the columns. A stored recipient that is not among the
                        // current facility users and roles is not listed. Because Save rebuilds
                        // the recipients from the list, that recipient is dropped on the next
                        // save.
                        dtRecipients = dtFacUsers.Clone();
                        // Every Recipient child must carry Type and ID attributes.
                        foreach (XmlNode child in node)
                        {
                            // Stored Type 1, 2 and 3 become the ID prefixes A, B and C; any other
                            // Type is used as it stands. For example, Type "2" with ID "15" is
                            // looked up as "B15".
                            string recipType = child.Attributes["Type"].Value;
                            switch (recipType)
                            {
                                case "1":
                                    recipType = "A";
                                    break;
                                case "2":
                                    recipType = "B";
                                    break;
                                case "3":
                                    recipType = "C";
                                    break;
                            }
                            recipType += child.Attributes["ID"].Value;
                            // Quotes are doubled because the value sits inside a DataTable.Select
                            // string literal.
                            DataRow[] recips = dtFacUsers.Select("ID = '" + recipType.Replace("'", "''") + "'");
                            // Each matching row is copied into the recipients table, so two stored
                            // entries for the same ID list it twice.
                            foreach (DataRow dr in recips)
                            {
                                DataRow dr2 = dtRecipients.NewRow();
                                dr2["Name"] = dr["Name"].ToString();
                                dr2["ID"] = dr["ID"].ToString();
                                dtRecipients.Rows.Add(dr2);
                            }
                        }
                        // Bound to the table itself here, in stored order; the recipients dialog
                        // later binds a view sorted by Name instead.
                        this.lstRecipients.DataSource = dtRecipients;
                        this.lstRecipients.DisplayMember = "Name";
                        this.lstRecipients.ValueMember = "ID";
                        break;
                    case "Events":
                        if (node == null)
                        {
                            XmlDocument NewEventNode = new XmlDocument();
                            NewEventNode.LoadXml("<Events />");
                            NodeEvents = NewEventNode;
                        }
                        else
                        {
                            // The section is copied into its own document, so NodeEvents is not
                            // linked to ActionParms.
                            NodeEvents = new XmlDocument();
                            NodeEvents.LoadXml(node.OuterXml);
                            // The lookup table has to exist before DisplayEvents and
                            // DisplayActions hand it to their controls.
                            BuildEventHash();
                        }
                        break;
                    case "Actions":
                        if (node == null)
                        {
                            BuildReminderXml();
                        }
                        else
                        {
                            // A copy as well; changes reach ActionParms only through
                            // BuildOptionXml.
                            NodeActions = new XmlDocument();
                            NodeActions.LoadXml(node.OuterXml);
                        }
                        break;
                    case "Reminders":
                        if (node == null)
                        {
                            XmlDocument newReminder = new XmlDocument();
                            newReminder.LoadXml("<Reminders><Due Days=\"\" Hours=\"\" Minutes=\"\" /></Reminders>");
                            NodeReminders = newReminder;
                        }
                        else
                        {
                            // The copy's root is Reminders, which DisplayReminders reads through
                            // /Reminders/Due.
                            NodeReminders = new XmlDocument();
                            NodeReminders.LoadXml(node.OuterXml);
                        }
                        break;
                }
            }
            // Events must be displayed before actions, because each action control receives
            // htEvents, which is built from the events.
            DisplayEvents();
            DisplayActions();
            // Runs last because, without a Reminders section, it calls BuildReminderXml, which
            // also adds a blank section to ActionParms.
            DisplayReminders();
        }

        private void BuildReminderXml()
        {
            // Build node to reminder/due action
            if (ActionParms.GetElementsByTagName("Reminders").Count == 0)
            {
                // Adding the blank section to ActionParms lets BuildOptionXml find and fill it on
                // Save; the Due attributes start empty.
                XmlDocument reminderNode = new XmlDocument();
                reminderNode.LoadXml("<Reminders><Due Days=\"\" Hours=\"\" Minutes=\"\" /></Reminders>");
                NodeReminders = reminderNode;
                // Appends Reminders as the last child of the root element.
                ActionParms.ChildNodes[0].InsertAfter(ActionParms.ImportNode(NodeReminders.SelectSingleNode("Reminders"), true), ActionParms.ChildNodes[0].LastChild);
            }
            else
            {
                XmlDocument reminderNode = new XmlDocument();
                reminderNode.LoadXml(ActionParms.SelectSingleNode("Reminders").OuterXml);
                NodeReminders = reminderNode;
            }
        }

        private void DisplayReminders()
        {
            if (NodeReminders == null || NodeReminders.OuterXml == string.Empty) BuildReminderXml();

            // Absolute path from the document, so NodeReminders' root must be Reminders.
            XmlNode dueNode = NodeReminders.SelectSingleNode("/Reminders/Due");

            // Load Default Values
            int days = 0;
            try { days = Convert.ToInt32(dueNode.SelectSingleNode("@Days").Value); }
            catch { }

            int hours = 0;
            try { hours = Convert.ToInt32(dueNode.SelectSingleNode("@Hours").Value); }
            catch { }

            int minutes = 0;
            try { minutes = Convert.ToInt32(dueNode.SelectSingleNode("@Minutes").Value); }
            catch { }

            // Set Form Values
            this.numDueDays.Value = days;
            this.numDueHours.Value = hours;

            // The minutes are matched as text against the items "0", "15", "30" and "45".
            this.cboDueMinutes.SelectedItem = minutes.ToString();
        }


        private void btnMenuLink_Click(object sender, System.EventArgs e)
        {
            // The tree dialog starts from the current link text.
            FormEMRWFActionTree optionTree = new FormEMRWFActionTree();
            optionTree.Visible = false;
            optionTree.Initialize(-1, this.txtMenuLink.Text);
            optionTree.StartPosition = FormStartPosition.CenterParent;
            optionTree.ShowDialog(this);
            // Whatever ReturnVal holds when the dialog closes replaces the link text; the text box
            // is disabled, so this dialog and btnDelete are the only ways to change it.
            strMenuLink = optionTree.ReturnVal;
            this.txtMenuLink.Text = strMenuLink;
        }

        #region Events Process

        private void DisplayEvents()
        {
            //If there is no NodeEvents create a blank one (used for new actoptions)
            if (NodeEvents == null)
            {
                XmlDocument newEventNode = new XmlDocument();
                newEventNode.LoadXml("<Events />");
                NodeEvents = newEventNode;
            }

            //Remove old controls first
            for (int i = this.panelEvents.Controls.Count; i > 0; i--)
            {
                try
                {
                    Control ctrl = this.panelEvents.Controls[i - 1];
                    panelEvents.Controls.Remove(ctrl);
                    ctrl.Dispose();
                }
                catch
                { }
            }

            // Clears anything the loop above left behind, so the panel is empty before redrawing.
            this.panelEvents.Controls.Clear();

            // Controls are stacked 1 pixel apart from y 1; for example two controls 40 high sit at
            // y 1 and y 42.
            int height = 1;
            int margin = 1;
            int eventQty = 0;

            //Add Controls for each event
            foreach (XmlNode node in NodeEvents.SelectNodes("Events/Event"))
            {
                CtrlEMRWFEvent ctrlEvent = new CtrlEMRWFEvent();
                ctrlEvent.OnDelete += new CtrlEMRWFEvent.SetDeleteHandler(event_OnDelete);
                this.panelEvents.Controls.Add(ctrlEvent);
                // Names run "Event-1", "Event-2" and so on in Xml order.
                ctrlEvent.Name = "Event-" + (eventQty+1).ToString();
                // Each control gets its own Event node and the name lookup.
                ctrlEvent.Initialize(node, htEvents);
                ctrlEvent.Location = new Point(1, height);
                height += ctrlEvent.Height + margin;
                eventQty += 1;
            }

            // Control whether the add event action button can be clicked
            if (eventQty > 0) this.btnAddAction.Enabled = true;
            else this.btnAddAction.Enabled = false;
        }

        private void DisplayActions()
        {
            //If there is no NodeActions create a blank one (used for new actoptions)
            if (NodeActions == null)
            {
                // Mirrors DisplayEvents so a missing Actions section shows an empty panel.
                XmlDocument newEventNode = new XmlDocument();
                newEventNode.LoadXml("<Actions />");
                NodeActions = newEventNode;
            }

            //Remove old controls first
            for (int i = this.panelActions.Controls.Count; i > 0; i--)
            {
                try
                {
                    Control ctrl = this.panelActions.Controls[i - 1];
                    panelActions.Controls.Remove(ctrl);
                    ctrl.Dispose();
                }
                catch
                { }
            }

            this.panelActions.Controls.Clear();

            int height = 1;
            int margin = 1;
            int actionQty = 0;

            //Add Controls for each action
            foreach (XmlNode node in NodeActions.SelectNodes("Actions/Action"))
            {
                CtrlEMRWFEventAction ctrlEventAction = new CtrlEMRWFEventAction();
                ctrlEventAction.OnDelete += new CtrlEMRWFEventAction.DeleteHandler(action_OnDelete);
                this.panelActions.Controls.Add(ctrlEventAction);
                ctrlEventAction.Name = "Action-" + (actionQty+1).ToString();
                // htEvents can still be null here when no Events section was loaded.
                ctrlEventAction.Initialize(htEvents, node, drEvent);
                ctrlEventAction.Location = new Point(1, height);
                height += ctrlEventAction.Height + margin;
                actionQty += 1;
            }
        }

        /// <summary>
        /// Rebuilds the Events Xml from the event controls, in panel order. It stops at the first
        /// invalid control and returns false. At that point the Events node holds only the events
        /// before that control, and htEvents is not rebuilt.
        /// </summary>
        private bool RebuildEventsXml()
        {
            bool success = true;
            // OriginalNode is the same document as NodeEvents, not a copy, so the edits below land
            // in NodeEvents directly.
            XmlDocument OriginalNode = NodeEvents;
            XmlNode parentNode = OriginalNode.SelectSingleNode("Events");

            //clear out node
            parentNode.RemoveAll();

            //loop through controls repoluating xml sections
            foreach (CtrlEMRWFEvent ctrlEvent in panelEvents.Controls)
            {
                if (ctrlEvent.isValid())
                {
                    parentNode.AppendChild(OriginalNode.CreateElement("Event"));
                    XmlNode newChild = parentNode.LastChild;
                    XmlAttribute xEvent = OriginalNode.CreateAttribute("Type");
                    XmlNode tempNode = ctrlEvent.NodeEvent;
                    // The control's NodeEvent must carry Type and Name attributes.
                    xEvent.Value = tempNode.Attributes["Type"].Value;
                    newChild.Attributes.Append(xEvent);
                    xEvent = OriginalNode.CreateAttribute("Name");
                    xEvent.Value = tempNode.Attributes["Name"].Value;
                    newChild.Attributes.Append(xEvent);
                    newChild.AppendChild(OriginalNode.CreateElement("Conditions"));
                    XmlNode conditions = newChild.LastChild;
                    //loop through conditions and add then appropriately.
                    foreach (XmlNode condition in ctrlEvent.NodeEvent.FirstChild.ChildNodes)
                    {
                        conditions.AppendChild(OriginalNode.CreateElement("Condition"));
                        XmlNode _condition2 = conditions.LastChild;
                        foreach (XmlAttribute att in condition.Attributes)
                        {
                            xEvent = OriginalNode.CreateAttribute(att.Name);
                            xEvent.Value = att.Value;
                            _condition2.Attributes.Append(xEvent);
                        }
                    }
                }
                else
                {
                    success = false;
                    return success;
                }
            }
            NodeEvents = OriginalNode;
            // Rebuilt after the Xml so the position keys follow the new order.
            BuildEventHash();
            return success;
        }

        /// <summary>
        /// Keys are "Event0", "Event1" and so on, by position in the Events node. Deleting an event
        /// renumbers every event after it.
        /// </summary>
        private void BuildEventHash()
        {
            // Every child of Events must have a Name attribute; for example events "Lab" and
            // "Visit" give Event0 to "Lab" and Event1 to "Visit". Keys are by position, so
            // duplicate names do not clash.
            XmlNode node = NodeEvents.SelectSingleNode("Events");
            htEvents = new Hashtable();
            int i = 0;
            foreach (XmlNode childnode in node)
            {
                htEvents.Add("Event" + i.ToString(), childnode.Attributes["Name"].Value);
                i++;
            }
        }

        /// <summary>
        /// Rebuilds the Actions Xml from the action controls in panel order, in the same way
        /// RebuildEventsXml does for events: it stops at the first invalid control and returns
        /// false, leaving only the actions before it, and no lookup table is rebuilt.
        /// </summary>
        private bool RebuildEventActionsXml()
        {
            bool success = true;
            XmlDocument OriginalNode = NodeActions;
            XmlNode parentNode = OriginalNode.SelectSingleNode("Actions");

            //clear out node
            parentNode.RemoveAll();

            //loop through controls repoluating xml sections
            foreach (CtrlEMRWFEventAction ctrlEventAction in panelActions.Controls)
            {
                // Each control's NodeAction must carry Type, EventData and Description attributes.
                if (ctrlEventAction.isValid())
                {
                    parentNode.AppendChild(OriginalNode.CreateElement("Action"));
                    XmlNode newChild = parentNode.LastChild;
                    XmlAttribute xEventAction = OriginalNode.CreateAttribute("Type");
                    XmlNode tempNode = ctrlEventAction.NodeAction;
                    xEventAction.Value = tempNode.Attributes["Type"].Value;
                    newChild.Attributes.Append(xEventAction);
                    xEventAction = OriginalNode.CreateAttribute("EventData");
                    xEventAction.Value = tempNode.Attributes["EventData"].Value;
                    newChild.Attributes.Append(xEventAction);
                    xEventAction = OriginalNode.CreateAttribute("Description");
                    xEventAction.Value = tempNode.Attributes["Description"].Value;
                    newChild.Attributes.Append(xEventAction);
                    // InnerXml replaces only the children, so the three attributes set above are
                    // kept.
                    newChild.InnerXml = ctrlEventAction.NodeAction.InnerXml;
                }
                else
                {
                    success = false;
                    return success;
                }
            }
            NodeActions = OriginalNode;
            return success;
        }

        private void btnAddEvent_Click(object sender, EventArgs e)
        {
            //Rebuild Xml only if there are events
            if (panelEvents.Controls.Count > 0)
            {
                // Current control edits are saved into the Xml first because DisplayEvents redraws
                // every control from it; an invalid event blocks adding until it is fixed or
                // deleted.
                if (!this.RebuildEventsXml()) return;
            }

            XmlDocument OriginalNode = NodeEvents;
            // LastChild of the document is its root Events element, because NodeEvents is always
            // loaded from a single element's Xml.
            XmlNode parentNode = OriginalNode.LastChild;

            // A new event starts with empty Type and Name and an empty Conditions element.
            parentNode.AppendChild(OriginalNode.CreateElement("Event"));
            XmlNode newChild = parentNode.LastChild;
            XmlAttribute xEvent = OriginalNode.CreateAttribute("Type");
            xEvent.Value = "";
            newChild.Attributes.Append(xEvent);
            xEvent = OriginalNode.CreateAttribute("Name");
            xEvent.Value = "";
            newChild.Attributes.Append(xEvent);
            newChild.AppendChild(OriginalNode.CreateElement("Conditions"));

            NodeEvents = OriginalNode;
            DisplayEvents();
        }

        private void event_OnDelete(object ctrlEvent, System.EventArgs RefreshArgs)
        {
            CtrlEMRWFEvent ctrl = (CtrlEMRWFEvent)ctrlEvent;
            // The control is removed before the rebuild, so the deleted event drops out of the Xml
            // that DisplayEvents redraws from.
            this.panelEvents.Controls.Remove(ctrl);
            //Rebuild Xml
            if (this.RebuildEventsXml())
                this.DisplayEvents();
        }

        #endregion

        private void btnAddAction_Click(object sender, EventArgs e)
        {
            //Rebuild Xml
            RebuildEventsXml();

            //Rebuild Xml only if there are actions
            if (panelActions.Controls.Count > 0)
            {
                if (!this.RebuildEventActionsXml()) return;
            }

            XmlDocument OriginalNode = NodeActions;
            // LastChild is the Actions root element, for the same reason as in btnAddEvent_Click.
            XmlNode parentNode = OriginalNode.LastChild;

            parentNode.AppendChild(OriginalNode.CreateElement("Action"));
            XmlNode newChild = parentNode.LastChild;
            XmlAttribute xEvent = OriginalNode.CreateAttribute("Type");
            xEvent.Value = "";
            newChild.Attributes.Append(xEvent);
            xEvent = OriginalNode.CreateAttribute("EventData");
            xEvent.Value = "";
            newChild.Attributes.Append(xEvent);
            xEvent = OriginalNode.CreateAttribute("Description");
            xEvent.Value = "";
            newChild.Attributes.Append(xEvent);
            // A new action starts with empty attributes and an empty Parameters element.
            newChild.AppendChild(OriginalNode.CreateElement("Parameters"));

            NodeActions = OriginalNode;
            DisplayActions();
        }

        private void action_OnDelete(object ctrlEventAction, System.EventArgs RefreshArgs)
        {
            CtrlEMRWFEventAction ctrl = (CtrlEMRWFEventAction)ctrlEventAction;
            // The control is taken out before the rebuild, so its action drops out of the Xml that
            // DisplayActions redraws from.
            this.panelActions.Controls.Remove(ctrl);

            if (this.RebuildEventActionsXml())
                this.DisplayActions();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // && short-circuits, so ActionParms is not touched while required fields are missing.
            if (isValid() && BuildOptionXml())
            {
                // Save Directly if we have an existing workflow
                if (this.EMRWFWorkflowID > 0)
                {
                    Velreto.Server.EMR proxy = new Velreto.Server.EMR();
                    // The returned ID replaces _EMRWFActionID, so a new action (0) gets the ID it
                    // was saved under.
                    _EMRWFActionID = proxy.EMRWFActionUpdate(this.EMRWFWorkflowID, this._EMRWFActionID, this.xEMRWFActionTypeID, CurrentContext.OrgUnitID, ActionParms.OuterXml.ToString(), CurrentContext.GenerateKey());
                }

                // Set only when validation and Xml building both succeed.
                ValidatedOption = true;
                // Setting DialogResult closes the dialog when it is shown modally.
                DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #region Validate Functions

        /// <summary>
        /// Writes the control values back into ActionParms section by section and returns false if
        /// the Events, Actions or Reminders rebuild fails. Sections are edited in place, so a false
        /// result can still leave other sections changed, including in a document the caller passed
        /// to InitializeXML.
        /// </summary>
        private bool BuildOptionXml()
        {
            bool success = true;
            // New elements and attributes must be created by the document that will hold them, so
            // OriginalNode, the same document as ActionParms, creates them.
            XmlDocument OriginalNode = ActionParms;
            // Only elements already in the root are written, so a field missing from the schema is
            // never added. ChildNodes[0] has to be the root element, so nothing may come before it
            // in the document.
            foreach (XmlNode node in ActionParms.ChildNodes[0])
            {
                switch (node.Name)
                {
                    case "MessageType":
                        // The number comes from the EMRWFMessageType value chosen in AdjustForm.
                        node.InnerText = MessageType.ToString();
                        break;
                    case "Priority":
                        // isValid has already required one checked button, so one of these
                        // branches always writes the value.
                        if (radLow.Checked)
                        {
                            node.InnerText = "9";
                        }
                        else if (radMedium.Checked)
                        {
                            node.InnerText = "19";
                        }
                        else if (radHigh.Checked)
                        {
                            node.InnerText = "29";
                        }
                        break;
                    case "Subject":
                        node.InnerText = tbxSubject.Text;
                        break;
                    case "Message":
                        node.InnerText = tbxMessage.Text;
                        break;
                    case "Link":
                        if ((txtMenuLink.Text).Contains("^"))
                        {
                            // The split is at the first '^', so Extra may contain '^' but Menu may
                            // not.
                            int index = txtMenuLink.Text.IndexOf('^');
                            // For example "M^E^X" gives Menu "M" and Extra "E^X", and "M^" gives
                            // Menu "M" and an empty Extra.
                            node.Attributes["Menu"].Value = (txtMenuLink.Text).Substring(0, index);
                            node.Attributes["Extra"].Value = (txtMenuLink.Text).Substring(index + 1);
                        }
                        else
                        {
                            node.Attributes["Menu"].Value = txtMenuLink.Text;
                            node.Attributes["Extra"].Value = "";
                        }
                        node.Attributes["Text"].Value = tbxText.Text;
                        break;
                    case "Recipients":
                        // XmlElement.RemoveAll drops the attributes of the section as well as its
                        // children. Only what is rebuilt below survives.
                        node.RemoveAll();
                        // isValid has already required at least one item, and each item is a
                        // DataRowView because the list gets its items only through a bound table
                        // or view.
                        foreach (DataRowView dr in this.lstRecipients.Items)
                        {
                            // This reverses the load mapping: the first character is the type and
                            // the rest is the ID. For example, "B15" gives Type "2" and ID "15".
                            // An ID must have at least one character for Substring(0, 1).
                            string type = dr["ID"].ToString();
                            // A first letter other than A, B or C is kept as the Type; for example
                            // "Z7" gives Type "Z" and ID "7".
                            string subType = type.Substring(0, 1);
                            string subID = type.Substring(1, type.Length - 1);
                            switch (subType)
                            {
                                case "A":
                                    subType = "1";
                                    break;
                                case "B":
                                    subType = "2";
                                    break;
                                case "C":
                                    subType = "3";
                                    break;
                                default:
                                    break;
                            }
                            node.AppendChild(OriginalNode.CreateElement("Recipient"));
                            XmlElement newChild = (XmlElement)node.LastChild;
                            XmlAttribute xRecipients = OriginalNode.CreateAttribute("Type");
                            xRecipients.Value = subType;
                            newChild.Attributes.Append(xRecipients);
                            xRecipients = OriginalNode.CreateAttribute("ID");
                            xRecipients.Value = subID;
                            newChild.Attributes.Append(xRecipients);
                        }
                        break;
                    case "Events":
                        // If a rebuild fails, its section in ActionParms is left as it was.
                        // success turns false, but the other sections are still written.
                        if (RebuildEventsXml())
                        {
                            // NodeEvents' first child is its Events root, so only the rebuilt
                            // Event elements are copied in.
                            node.RemoveAll();
                            node.InnerXml = NodeEvents.FirstChild.InnerXml;
                        }
                        else
                        {
                            success = false;
                        }
                        break;
                    case "Actions":
                        if (RebuildEventActionsXml())
                        {
                            node.RemoveAll();
                            node.InnerXml = NodeActions.FirstChild.InnerXml;
                        }
                        else
                        {
                            success = false;
                        }
                        break;
                    case "Reminders":
                        // Unlike Events and Actions, this section is cleared before its rebuild,
                        // so a failed rebuild leaves Reminders empty.
                        node.RemoveAll();
                        if (RebuildReminderActionsXml())
                        {
                            // NodeReminders' first child is its Reminders root, so its inner Xml
                            // is the new Due element.
                            node.InnerXml = NodeReminders.FirstChild.InnerXml;
                        }
                        else
                        {
                            success = false;
                        }
                        break;
                    default:
                        break;
                }
            }
            ActionParms = OriginalNode;
            return success;
        }

        /// <summary>
        /// Replaces NodeReminders with a Reminders document holding one Due element built from the
        /// days, hours and minutes controls, and returns false only if building or parsing throws.
        /// </summary>
        private bool RebuildReminderActionsXml()
        {
            // A null document is created here so LoadXml below always has a target.
            if (NodeReminders == null) NodeReminders = new XmlDocument();
            try
            {
                string dueNode = "";
                string remindersNode = "";
                // With no minutes selected, 0 is written. For example, 2 days, 3 hours and 15
                // minutes give <Due Days="2" Hours="3" Minutes="15" DateTime="-1" />.
                if (this.cboDueMinutes.SelectedIndex == -1)
                {
                    dueNode = string.Format("<Due Days=\"{0}\" Hours=\"{1}\" Minutes=\"{2}\" DateTime=\"-1\" />",
                   this.numDueDays.Value, this.numDueHours.Value, "0");
                }
                else
                {
                    dueNode = string.Format("<Due Days=\"{0}\" Hours=\"{1}\" Minutes=\"{2}\" DateTime=\"-1\" />",
                   this.numDueDays.Value, this.numDueHours.Value, this.cboDueMinutes.SelectedItem.ToString());
                }
                // The whole Reminders document is replaced, so any other reminder content is not
                // kept.
                NodeReminders.LoadXml(string.Format("<Reminders>\n\t{0}\n\t{1}\n</Reminders>", dueNode, remindersNode));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Collects every missing-field message before showing them in one box; for example an
        /// empty subject and no recipients give two lines and a false result.
        /// </summary>
        private bool isValid()
        {
            string err = "";
            if (!this.radLow.Checked && !this.radMedium.Checked && !this.radHigh.Checked)
            {
                err = err + "Field \"Priority\" is Required.\n";
            }
            // Only an exactly empty subject counts as missing; spaces pass.
            if (this.tbxSubject.Text == "")
            {
                err = err + "Field \"Subject\" is Required.\n";
            }
            // This is only a warning and does not block Save. The textbox itself allows up to 150
            // characters.
            if (this.tbxSubject.Text.Length > 100)
                MessageBox.Show("Warning: Based on the length of the subject of your message, the subject line may be truncated to 100 characters", "Alert", MessageBoxButtons.OK);
            if (this.tbxMessage.Text == "")
            {
                err = err + "Field \"Message\" is Required.\n";
            }
            // Counts the listed recipients, whatever table or view they come from.
            if (this.lstRecipients.Items.Count == 0)
            {
                err = err + "Field \"Recipient\" is Required.\n";
            }
            if (err != "")
            {
                MessageBox.Show(err, "Errors Please Correct", MessageBoxButtons.OK);
                return false;
            }
            return true;
        }

        #endregion

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // BuildOptionXml then writes empty Menu and Extra attributes.
            this.txtMenuLink.Text = "";
        }

        private void btnRecipients_Click(object sender, EventArgs e)
        {
            FormRecipients recipients = new FormRecipients();
            // The dialog gets all users and roles and the current recipients table, which is null
            // if no Recipients section was loaded.
            recipients.Initialize(this.dsUsers, this.dtRecipients);
            recipients.Visible = false;
            recipients.StartPosition = FormStartPosition.CenterParent;
            recipients.ShowDialog(this);
            // The table the dialog returns replaces the current one however the dialog was closed.
            dtRecipients = recipients.dtRecipients;
            // The data source is cleared before Items.Clear, because a ListBox rejects changes to
            // Items while it is data-bound. The new view lists the recipients sorted by Name.
            this.lstRecipients.DataSource = null;
            this.lstRecipients.Items.Clear();
            // Empty filter, sorted by Name, showing only current rows so deleted rows are hidden.
            DataView dvRecipients = new DataView(dtRecipients, "", "Name", DataViewRowState.CurrentRows);
            this.lstRecipients.DataSource = dvRecipients;
            this.lstRecipients.ValueMember = "ID";
            this.lstRecipients.DisplayMember = "Name";
        }

        private void btnMessageToken_Click(object sender, EventArgs e)
        {
            FormToken token = new FormToken();
            // The token dialog gets the event row, the current text and the caret position.
            token.Initialize(this.drEvent, this.tbxMessage.Text,this.tbxMessage.SelectionStart);
            token.Visible = false;
            token.StartPosition = FormStartPosition.CenterParent;
            token.ShowDialog(this);
            // ReturnVal replaces the whole message text, and the caret moves to its end.
            this.tbxMessage.Text = token.ReturnVal;
            this.tbxMessage.SelectionStart = this.tbxMessage.Text.Length;
            this.tbxMessage.ScrollToCaret();

        }

        private void btnSubjectToken_Click(object sender, EventArgs e)
        {
            FormToken token = new FormToken();
            token.Initialize(this.drEvent, this.tbxSubject.Text,this.tbxSubject.SelectionStart);
            token.Visible = false;
            token.StartPosition = FormStartPosition.CenterParent;
            token.ShowDialog(this);
            this.tbxSubject.Text = token.ReturnVal;
            // The subject box is single-line, so only the caret is moved to the end.
            this.tbxSubject.SelectionStart = this.tbxSubject.Text.Length;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds components that Dispose releases with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tbxSubject;
        private System.Windows.Forms.TextBox tbxMessage;
        private System.Windows.Forms.ListBox lstRecipients;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private System.Windows.Forms.Label label6;
        private Velreto.Client.Common.VelretoButton btnMenuLink;
        private System.Windows.Forms.TextBox txtMenuLink;
        private Velreto.Client.Common.VelretoButton btnDelete;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radHigh;
        private System.Windows.Forms.RadioButton radMedium;
        private System.Windows.Forms.RadioButton radLow;
        private Velreto.Client.Common.VelretoButton btnRecipients;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private Velreto.Client.Common.VelretoButton btnAddEvent;
        private System.Windows.Forms.Panel panelEvents;
        private Velreto.Client.Common.VelretoButton btnAddAction;
        private System.Windows.Forms.Panel panelActions;
        private System.Windows.Forms.GroupBox grpTaskEvents;
        private Velreto.Client.Common.VelretoButton btnSubjectToken;
        private Velreto.Client.Common.VelretoButton btnMessageToken;
        private System.Windows.Forms.Panel pnlReminders;
        private System.Windows.Forms.NumericUpDown numDueDays;
        private System.Windows.Forms.NumericUpDown numDueHours;
        private System.Windows.Forms.ComboBox cboDueMinutes;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox grpMessage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxText;
        private System.Windows.Forms.Label label7;

        /// <summary>
        /// Releases the designer's components before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls at fixed positions; AdjustForm computes the alert layout from these
        /// positions and sizes, so moving controls here changes that layout too.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEMRWFActionOptionsEdit));
            this.tbxSubject = new System.Windows.Forms.TextBox();
            this.tbxMessage = new System.Windows.Forms.TextBox();
            this.lstRecipients = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbxText = new System.Windows.Forms.TextBox();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.txtMenuLink = new System.Windows.Forms.TextBox();
            this.btnMenuLink = new Velreto.Client.Common.VelretoButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radHigh = new System.Windows.Forms.RadioButton();
            this.radMedium = new System.Windows.Forms.RadioButton();
            this.radLow = new System.Windows.Forms.RadioButton();
            this.btnRecipients = new Velreto.Client.Common.VelretoButton();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnAddEvent = new Velreto.Client.Common.VelretoButton();
            this.panelEvents = new System.Windows.Forms.Panel();
            this.btnAddAction = new Velreto.Client.Common.VelretoButton();
            this.panelActions = new System.Windows.Forms.Panel();
            this.grpTaskEvents = new System.Windows.Forms.GroupBox();
            this.btnSubjectToken = new Velreto.Client.Common.VelretoButton();
            this.btnMessageToken = new Velreto.Client.Common.VelretoButton();
            this.pnlReminders = new System.Windows.Forms.Panel();
            this.numDueDays = new System.Windows.Forms.NumericUpDown();
            this.numDueHours = new System.Windows.Forms.NumericUpDown();
            this.cboDueMinutes = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.grpMessage = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpTaskEvents.SuspendLayout();
            this.pnlReminders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDueDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDueHours)).BeginInit();
            this.grpMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbxSubject
            // 
            this.tbxSubject.AllowDrop = true;
            this.tbxSubject.Location = new System.Drawing.Point(6, 28);
            this.tbxSubject.MaxLength = 150;
            this.tbxSubject.Name = "tbxSubject";
            this.tbxSubject.Size = new System.Drawing.Size(423, 20);
            this.tbxSubject.TabIndex = 4;
            // 
            // tbxMessage
            // 
            this.tbxMessage.AllowDrop = true;
            this.tbxMessage.Location = new System.Drawing.Point(6, 67);
            this.tbxMessage.Multiline = true;
            this.tbxMessage.Name = "tbxMessage";
            this.tbxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxMessage.Size = new System.Drawing.Size(423, 60);
            this.tbxMessage.TabIndex = 5;
            // 
            // lstRecipients
            // 
            this.lstRecipients.FormattingEnabled = true;
            this.lstRecipients.Location = new System.Drawing.Point(153, 26);
            this.lstRecipients.Name = "lstRecipients";
            this.lstRecipients.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstRecipients.Size = new System.Drawing.Size(317, 69);
            this.lstRecipients.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(150, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Recipients";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Subject";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Message";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbxText);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.txtMenuLink);
            this.groupBox1.Controls.Add(this.btnMenuLink);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new System.Drawing.Point(8, 269);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(498, 59);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Contoso System Link";
            // 
            // tbxText
            // 
            this.tbxText.Location = new System.Drawing.Point(6, 32);
            this.tbxText.Name = "tbxText";
            this.tbxText.Size = new System.Drawing.Size(190, 20);
            this.tbxText.TabIndex = 16;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.Location = new System.Drawing.Point(463, 30);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ReadOnlyDisabled = false;
            this.btnDelete.Size = new System.Drawing.Size(31, 23);
            this.btnDelete.TabIndex = 15;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtMenuLink
            // 
            this.txtMenuLink.Enabled = false;
            this.txtMenuLink.Location = new System.Drawing.Point(202, 32);
            this.txtMenuLink.Name = "txtMenuLink";
            this.txtMenuLink.Size = new System.Drawing.Size(222, 20);
            this.txtMenuLink.TabIndex = 14;
            // 
            // btnMenuLink
            // 
            this.btnMenuLink.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnMenuLink.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenuLink.Icon = "";
            this.btnMenuLink.Location = new System.Drawing.Point(430, 30);
            this.btnMenuLink.Name = "btnMenuLink";
            this.btnMenuLink.ReadOnlyDisabled = false;
            this.btnMenuLink.Size = new System.Drawing.Size(31, 23);
            this.btnMenuLink.TabIndex = 13;
            this.btnMenuLink.Text = "...";
            this.btnMenuLink.UseVisualStyleBackColor = false;
            this.btnMenuLink.Click += new System.EventHandler(this.btnMenuLink_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(201, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Menu";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "Link Text";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(340, 639);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(426, 639);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radHigh);
            this.groupBox2.Controls.Add(this.radMedium);
            this.groupBox2.Controls.Add(this.radLow);
            this.groupBox2.Location = new System.Drawing.Point(11, 20);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(133, 75);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            // 
            // radHigh
            // 
            this.radHigh.AutoSize = true;
            this.radHigh.Location = new System.Drawing.Point(10, 55);
            this.radHigh.Name = "radHigh";
            this.radHigh.Size = new System.Drawing.Size(47, 17);
            this.radHigh.TabIndex = 2;
            this.radHigh.TabStop = true;
            this.radHigh.Text = "High";
            this.radHigh.UseVisualStyleBackColor = true;
            // 
            // radMedium
            // 
            this.radMedium.AutoSize = true;
            this.radMedium.Location = new System.Drawing.Point(10, 32);
            this.radMedium.Name = "radMedium";
            this.radMedium.Size = new System.Drawing.Size(62, 17);
            this.radMedium.TabIndex = 1;
            this.radMedium.TabStop = true;
            this.radMedium.Text = "Medium";
            this.radMedium.UseVisualStyleBackColor = true;
            // 
            // radLow
            // 
            this.radLow.AutoSize = true;
            this.radLow.Location = new System.Drawing.Point(10, 9);
            this.radLow.Name = "radLow";
            this.radLow.Size = new System.Drawing.Size(45, 17);
            this.radLow.TabIndex = 0;
            this.radLow.TabStop = true;
            this.radLow.Text = "Low";
            this.radLow.UseVisualStyleBackColor = true;
            // 
            // btnRecipients
            // 
            this.btnRecipients.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRecipients.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecipients.Icon = "";
            this.btnRecipients.Location = new System.Drawing.Point(473, 72);
            this.btnRecipients.Name = "btnRecipients";
            this.btnRecipients.ReadOnlyDisabled = false;
            this.btnRecipients.Size = new System.Drawing.Size(31, 23);
            this.btnRecipients.TabIndex = 19;
            this.btnRecipients.Text = "...";
            this.btnRecipients.UseVisualStyleBackColor = false;
            this.btnRecipients.Click += new System.EventHandler(this.btnRecipients_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(296, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Task Events:  These Events must occur to complete the task";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 162);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(348, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "Task Actions:  These Actions will be triggered when the task is complete";
            // 
            // btnAddEvent
            // 
            this.btnAddEvent.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddEvent.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddEvent.Icon = "add_16";
            this.btnAddEvent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddEvent.Location = new System.Drawing.Point(367, 12);
            this.btnAddEvent.Name = "btnAddEvent";
            this.btnAddEvent.Padding = new System.Windows.Forms.Padding(0, 0, 9, 0);
            this.btnAddEvent.ReadOnlyDisabled = false;
            this.btnAddEvent.Size = new System.Drawing.Size(100, 24);
            this.btnAddEvent.TabIndex = 0;
            this.btnAddEvent.Text = "Add Event";
            this.btnAddEvent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddEvent.UseVisualStyleBackColor = false;
            this.btnAddEvent.Click += new System.EventHandler(this.btnAddEvent_Click);
            // 
            // panelEvents
            // 
            this.panelEvents.AutoScroll = true;
            this.panelEvents.Location = new System.Drawing.Point(6, 41);
            this.panelEvents.Name = "panelEvents";
            this.panelEvents.Size = new System.Drawing.Size(486, 110);
            this.panelEvents.TabIndex = 1;
            // 
            // btnAddAction
            // 
            this.btnAddAction.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddAction.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddAction.Icon = "add_16";
            this.btnAddAction.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddAction.Location = new System.Drawing.Point(367, 157);
            this.btnAddAction.Name = "btnAddAction";
            this.btnAddAction.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.btnAddAction.ReadOnlyDisabled = false;
            this.btnAddAction.Size = new System.Drawing.Size(100, 24);
            this.btnAddAction.TabIndex = 2;
            this.btnAddAction.Text = "Add Action";
            this.btnAddAction.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddAction.UseVisualStyleBackColor = false;
            this.btnAddAction.Click += new System.EventHandler(this.btnAddAction_Click);
            // 
            // panelActions
            // 
            this.panelActions.AutoScroll = true;
            this.panelActions.Location = new System.Drawing.Point(6, 186);
            this.panelActions.Name = "panelActions";
            this.panelActions.Size = new System.Drawing.Size(486, 110);
            this.panelActions.TabIndex = 3;
            // 
            // grpTaskEvents
            // 
            this.grpTaskEvents.Controls.Add(this.panelActions);
            this.grpTaskEvents.Controls.Add(this.btnAddAction);
            this.grpTaskEvents.Controls.Add(this.panelEvents);
            this.grpTaskEvents.Controls.Add(this.btnAddEvent);
            this.grpTaskEvents.Controls.Add(this.label10);
            this.grpTaskEvents.Controls.Add(this.label9);
            this.grpTaskEvents.Enabled = false;
            this.grpTaskEvents.Location = new System.Drawing.Point(7, 329);
            this.grpTaskEvents.Name = "grpTaskEvents";
            this.grpTaskEvents.Size = new System.Drawing.Size(498, 303);
            this.grpTaskEvents.TabIndex = 17;
            this.grpTaskEvents.TabStop = false;
            // 
            // btnSubjectToken
            // 
            this.btnSubjectToken.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSubjectToken.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubjectToken.Icon = "";
            this.btnSubjectToken.Location = new System.Drawing.Point(435, 26);
            this.btnSubjectToken.Name = "btnSubjectToken";
            this.btnSubjectToken.ReadOnlyDisabled = false;
            this.btnSubjectToken.Size = new System.Drawing.Size(57, 23);
            this.btnSubjectToken.TabIndex = 20;
            this.btnSubjectToken.Text = "Tokens";
            this.btnSubjectToken.UseVisualStyleBackColor = false;
            this.btnSubjectToken.Click += new System.EventHandler(this.btnSubjectToken_Click);
            // 
            // btnMessageToken
            // 
            this.btnMessageToken.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnMessageToken.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMessageToken.Icon = "";
            this.btnMessageToken.Location = new System.Drawing.Point(435, 65);
            this.btnMessageToken.Name = "btnMessageToken";
            this.btnMessageToken.ReadOnlyDisabled = false;
            this.btnMessageToken.Size = new System.Drawing.Size(57, 23);
            this.btnMessageToken.TabIndex = 21;
            this.btnMessageToken.Text = "Tokens";
            this.btnMessageToken.UseVisualStyleBackColor = false;
            this.btnMessageToken.Click += new System.EventHandler(this.btnMessageToken_Click);
            // 
            // pnlReminders
            // 
            this.pnlReminders.Controls.Add(this.numDueDays);
            this.pnlReminders.Controls.Add(this.numDueHours);
            this.pnlReminders.Controls.Add(this.cboDueMinutes);
            this.pnlReminders.Controls.Add(this.label12);
            this.pnlReminders.Controls.Add(this.label11);
            this.pnlReminders.Controls.Add(this.label8);
            this.pnlReminders.Controls.Add(this.label5);
            this.pnlReminders.Location = new System.Drawing.Point(11, 102);
            this.pnlReminders.Name = "pnlReminders";
            this.pnlReminders.Size = new System.Drawing.Size(488, 29);
            this.pnlReminders.TabIndex = 27;
            // 
            // numDueDays
            // 
            this.numDueDays.Location = new System.Drawing.Point(88, 4);
            this.numDueDays.Name = "numDueDays";
            this.numDueDays.Size = new System.Drawing.Size(45, 20);
            this.numDueDays.TabIndex = 40;
            // 
            // numDueHours
            // 
            this.numDueHours.Location = new System.Drawing.Point(174, 4);
            this.numDueHours.Name = "numDueHours";
            this.numDueHours.Size = new System.Drawing.Size(45, 20);
            this.numDueHours.TabIndex = 39;
            // 
            // cboDueMinutes
            // 
            this.cboDueMinutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDueMinutes.FormattingEnabled = true;
            this.cboDueMinutes.Items.AddRange(new object[] {
            "0",
            "15",
            "30",
            "45"});
            this.cboDueMinutes.Location = new System.Drawing.Point(265, 3);
            this.cboDueMinutes.Name = "cboDueMinutes";
            this.cboDueMinutes.Size = new System.Drawing.Size(67, 21);
            this.cboDueMinutes.TabIndex = 36;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(338, 6);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(146, 13);
            this.label12.TabIndex = 30;
            this.label12.Text = "minutes from Task generation";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(225, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(33, 13);
            this.label11.TabIndex = 31;
            this.label11.Text = "hours";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(139, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 13);
            this.label8.TabIndex = 32;
            this.label8.Text = "days";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 28;
            this.label5.Text = "Due in";
            // 
            // grpMessage
            // 
            this.grpMessage.Controls.Add(this.tbxMessage);
            this.grpMessage.Controls.Add(this.btnSubjectToken);
            this.grpMessage.Controls.Add(this.btnMessageToken);
            this.grpMessage.Controls.Add(this.tbxSubject);
            this.grpMessage.Controls.Add(this.label3);
            this.grpMessage.Controls.Add(this.label4);
            this.grpMessage.Location = new System.Drawing.Point(7, 131);
            this.grpMessage.Name = "grpMessage";
            this.grpMessage.Size = new System.Drawing.Size(498, 134);
            this.grpMessage.TabIndex = 28;
            this.grpMessage.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 29;
            this.label1.Text = "Priority";
            // 
            // FormEMRWFActionOptionsEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(510, 678);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grpMessage);
            this.Controls.Add(this.pnlReminders);
            this.Controls.Add(this.btnRecipients);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lstRecipients);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.grpTaskEvents);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormEMRWFActionOptionsEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Task Creation Pop-Up";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpTaskEvents.ResumeLayout(false);
            this.grpTaskEvents.PerformLayout();
            this.pnlReminders.ResumeLayout(false);
            this.pnlReminders.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDueDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDueHours)).EndInit();
            this.grpMessage.ResumeLayout(false);
            this.grpMessage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
