/*
 * Edits one workflow event action, held as an XML "Action" element with Type, EventData and
 * Description attributes and a Parameters child. Initialize reads that element, fills the
 * action-type combo from a server call and the event-data combo from a hashtable, and copies the
 * parameters into a private document. The Options button hands those parameters to a type-specific
 * dialog and takes back its result, and isValid checks the fields and then rebuilds NodeAction
 * from the current UI state. Delete asks for confirmation and raises OnDelete so the host can
 * remove the control. Initialize must run first, because the handlers depend on the fields it
 * sets.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    public partial class CtrlEMRWFEventAction : CustomUserControl
    {
        //Event Delegate
        public delegate void DeleteHandler(object ControlField, EventArgs RefreshArgs);

        //Event Handlers
        public event DeleteHandler OnDelete;

        /// <summary>
        /// Input to Initialize, and replaced by a newly built element each time isValid succeeds,
        /// so the host should read it only after isValid returns true.
        /// </summary>
        public XmlNode NodeAction;
        /// <summary>
        /// Standalone copy of the Parameters element. Its root is that element, which is why the
        /// rebuild reads FirstChild.InnerXml. The options dialogs replace it.
        /// </summary>
        private XmlDocument NodesActionParms;
        private Hashtable hEvents;
        /// <summary>
        /// Set by the action-type combo's SelectedIndexChanged handler, and set to -1 when the
        /// stored action has no type.
        /// </summary>
        public int xEMRWFActionTypeID;
        /// <summary>
        /// Holds the display string chosen in the event-data combo, not a hashtable key.
        /// </summary>
        public string EventData;
        private DataRow drEvent;

        public CtrlEMRWFEventAction()
        {
            InitializeComponent();
        }

        public void Initialize(Hashtable EventNames, XmlNode NodeAction, DataRow drEvent)
        {
            this.NodeAction = NodeAction;
            hEvents = EventNames;
            this.drEvent = drEvent;

            //Grab the Action XML
            var actionParms = new XmlDocument();
            // Copying into a separate document keeps dialog edits out of NodeAction until the
            // rebuild. An action without a Parameters child makes SelectSingleNode return null and
            // this line throws.
            actionParms.LoadXml(this.NodeAction.SelectSingleNode("Parameters").OuterXml);
            NodesActionParms = actionParms;

            //Get Action Types
            Velreto.ServerProxy.EMR EMRWebService = new Velreto.Server.EMR();
            // The cached SecurityContext supplies the org unit and key for the server call.
            DataSet dsResults =
                EMRWebService.EMRWFGetActionTypes(0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            cmbActionType.ValueMember = "xEMRWFActionTypeID";
            cmbActionType.DisplayMember = "Name";
            cmbActionType.DataSource = dsResults.Tables["xEMRWFActionType"];

            //Set the Action Type Selected
            if (this.NodeAction.Attributes["Type"].Value != "")
            {
                // Selecting the stored type raises SelectedIndexChanged, which sets
                // xEMRWFActionTypeID. The positive-id check below relies on this. A non-numeric
                // Type attribute throws here.
                cmbActionType.SelectedValue = Convert.ToInt32(this.NodeAction.Attributes["Type"].Value);
            }
            else
            {
                // An untyped action starts at -1 with Options disabled until the user picks a
                // type.
                xEMRWFActionTypeID = -1;
                btnOptions.Enabled = false;
            }

            //Set the Parameters
            EventData = this.NodeAction.Attributes["EventData"].Value;

            //Populate Event Data Combobox
            foreach (DictionaryEntry myEntry in hEvents)
            {
                // Only the hashtable values are added, so EventData must equal one of these
                // strings to be selected below.
                cmbEventData.Items.Add(myEntry.Value.ToString());
            }

            //Set Data Defaults 
            if (xEMRWFActionTypeID > 0)
            {
                // Re-selects the type and locks the combo, so an action that already has a type
                // cannot switch to another.
                cmbActionType.SelectedValue = xEMRWFActionTypeID;
                if (xEMRWFActionTypeID > -1) cmbActionType.Enabled = false;
            }
            else
            {
                // No row has the value -1, so the selection clears. The change handler ignores
                // index -1, which leaves the id at -1.
                cmbActionType.SelectedValue = -1;
            }

            if (EventData != string.Empty)
            {
                cmbEventData.SelectedItem = EventData;
            }
            else { cmbEventData.SelectedIndex = -1; }

            // A missing Description attribute yields null and .Value throws. The empty catch then
            // leaves the box blank.
            try
            {
                tbxDescription.Text = this.NodeAction.Attributes["Description"].Value;
            }
            catch
            { }

            // The caption comes from the control's Name, which the host assigns.
            groupBox1.Text = Name;


        }



        /// <summary>
        /// Each handled type opens a modal dialog seeded with the current parameters and the event
        /// row, then adopts the dialog's ActionParms. A type without a branch does nothing.
        /// InsertDocument, GenerateDocument and UpdateDashboard share one dialog class.
        /// </summary>
        private void btnOptions_Click(object sender, EventArgs e)
        {

            //Insert Document
            if (xEMRWFActionTypeID == (int)EMRWFActionType.InsertDocument)
            {

                FormEMRWFActionOptionsEdit frmAOTypeAdd = new FormEMRWFActionOptionsEdit();
                frmAOTypeAdd.InitializeXML(xEMRWFActionTypeID, NodesActionParms, drEvent);
                frmAOTypeAdd.Visible = false;
                frmAOTypeAdd.StartPosition = FormStartPosition.CenterParent;
                frmAOTypeAdd.ShowDialog(ParentForm);
                // Parameters are replaced however the dialog closed, so the result of a cancel
                // depends on what the dialog leaves in ActionParms.
                NodesActionParms = frmAOTypeAdd.ActionParms;
                // A validated option locks the type, which keeps the saved parameters consistent
                // with the type they were built for.
                if (frmAOTypeAdd.ValidatedOption)
                {
                    cmbActionType.Enabled = false;
                }
                return;
                //Generating Documents
            }
            if (xEMRWFActionTypeID == (int)EMRWFActionType.GenerateDocument)
            {
                FormEMRWFActionOptionsEdit frmAOTypeAdd = new FormEMRWFActionOptionsEdit();
                frmAOTypeAdd.InitializeXML(xEMRWFActionTypeID, NodesActionParms, drEvent);
                frmAOTypeAdd.Visible = false;
                frmAOTypeAdd.StartPosition = FormStartPosition.CenterParent;
                frmAOTypeAdd.ShowDialog(ParentForm);
                NodesActionParms = frmAOTypeAdd.ActionParms;
                if (frmAOTypeAdd.ValidatedOption)
                {
                    cmbActionType.Enabled = false;
                }
                return;
                //Dashboard
            }
            if (xEMRWFActionTypeID == (int)EMRWFActionType.UpdateDashboard)
            {
                FormEMRWFActionOptionsEdit frmAOTypeAdd = new FormEMRWFActionOptionsEdit();
                frmAOTypeAdd.InitializeXML(xEMRWFActionTypeID, NodesActionParms, drEvent);
                frmAOTypeAdd.Visible = false;
                frmAOTypeAdd.StartPosition = FormStartPosition.CenterParent;
                frmAOTypeAdd.ShowDialog(ParentForm);
                NodesActionParms = frmAOTypeAdd.ActionParms;
                if (frmAOTypeAdd.ValidatedOption)
                {
                    cmbActionType.Enabled = false;
                }
                return;
                //Admininstrative Task
            }
            // Administrative tasks use their own dialog class, but the same
            // initialize/show/read-back sequence.
            if (xEMRWFActionTypeID == (int)EMRWFActionType.CreateAdministrativeTask)
            {
                FormEMRWFAdminTaskCreate frmAOTypeAdd = new FormEMRWFAdminTaskCreate();
                frmAOTypeAdd.InitializeXML(xEMRWFActionTypeID, NodesActionParms, drEvent);
                frmAOTypeAdd.Visible = false;
                frmAOTypeAdd.StartPosition = FormStartPosition.CenterParent;
                frmAOTypeAdd.ShowDialog(ParentForm);
                NodesActionParms = frmAOTypeAdd.ActionParms;
                if (frmAOTypeAdd.ValidatedOption)
                {
                    cmbActionType.Enabled = false;
                }
                return;
                //Task Items
            }
            if (xEMRWFActionTypeID == (int)EMRWFActionType.CreateTaskItem)
            {
                FormEMRWFTaskItem frmAOTypeAdd = new FormEMRWFTaskItem();
                frmAOTypeAdd.InitializeXML(xEMRWFActionTypeID, NodesActionParms, drEvent);
                frmAOTypeAdd.Visible = false;
                frmAOTypeAdd.StartPosition = FormStartPosition.CenterParent;
                frmAOTypeAdd.ShowDialog(ParentForm);
                NodesActionParms = frmAOTypeAdd.ActionParms;
                if (frmAOTypeAdd.ValidatedOption)
                {
                    cmbActionType.Enabled = false;
                }
                return;
            }

            if (xEMRWFActionTypeID == (int)EMRWFActionType.TaskSetUpdate)
            {
                // Task set updates follow the same sequence with FormEMRWFTaskSet.
                FormEMRWFTaskSet frmEMRWFTaskSet = new FormEMRWFTaskSet();
                frmEMRWFTaskSet.InitializeXML(xEMRWFActionTypeID, NodesActionParms, drEvent);
                frmEMRWFTaskSet.Visible = false;
                frmEMRWFTaskSet.StartPosition = FormStartPosition.CenterParent;
                frmEMRWFTaskSet.ShowDialog(ParentForm);
                NodesActionParms = frmEMRWFTaskSet.ActionParms;
                if (frmEMRWFTaskSet.ValidatedOption)
                {
                    cmbActionType.Enabled = false;
                }
                return;
            }


        }

        /// <summary>
        /// Deleting only raises OnDelete; removing the control is left to subscribers. If nothing
        /// subscribes, confirming has no effect.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            //Delete This Trigger
            var answer = MessageBox.Show("Are you sure you want to delete this Event Action?", "Delete Event Action?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (answer == DialogResult.Yes)
            {
                if (OnDelete != null)
                {
                    OnDelete(this, new EventArgs());
                }
            }
        }

        private void cmbActionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1, as when the selection is cleared, keeps the previous id and the
            // Options state.
            if (cmbActionType.SelectedIndex >= 0)
            {
                xEMRWFActionTypeID = Convert.ToInt32(cmbActionType.SelectedValue.ToString());
                btnOptions.Enabled = true;
            }

            return;
        }



        private void cmbEventData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the visible text, and the rebuild writes that text into the EventData
            // attribute.
            EventData = cmbEventData.SelectedItem.ToString();
        }

        /// <summary>
        /// Builds a new Action element in a fresh document from the combos, the description box and
        /// NodesActionParms. For example, type 3 with description "Notify" gives &lt;Action
        /// Type="3" EventData="..."
        /// Description="Notify"&gt;&lt;Parameters&gt;...&lt;/Parameters&gt;&lt;/Action&gt;.
        /// </summary>
        private void RebuildEventActionXml()
        {
            var NDoc = new XmlDocument();
            //Create Root Node
            XmlNode NRootNode = NDoc.CreateElement("Action");
            //Create and Append Type
            XmlAttribute NType = NDoc.CreateAttribute("Type");
            // isValid only calls this after confirming a type is selected, so SelectedValue is
            // set.
            NType.Value = cmbActionType.SelectedValue.ToString();
            NRootNode.Attributes.Append(NType);
            //Create and Append EventData
            NType = NDoc.CreateAttribute("EventData");
            NType.Value = EventData;
            NRootNode.Attributes.Append(NType);
            //Create and Append Description
            NType = NDoc.CreateAttribute("Description");
            NType.Value = tbxDescription.Text;
            NRootNode.Attributes.Append(NType);
            //Create and Append Parameters
            NRootNode.AppendChild(NDoc.CreateElement("Parameters"));
            ((XmlElement)NRootNode.LastChild).InnerXml = NodesActionParms.FirstChild.InnerXml;
            // The new node belongs to NDoc and has no parent, so a host placing it in another
            // document must import it first.
            NodeAction = NRootNode;

            return;
        }

        /// <summary>
        /// Collects every missing-field message before showing a single box. For example, no type
        /// and an empty description give two lines. NodeAction is rebuilt only when nothing is
        /// missing.
        /// </summary>
        public bool isValid()
        {
            string sbErrors = string.Empty;

            //Validate Entry Fields
            if (cmbActionType.SelectedIndex == -1) //Must select an Action Type
            { sbErrors = "Field \"Action Type\" is Required\n"; }

            //Validate Entry Fields
            if (cmbEventData.SelectedIndex == -1) //Must select the Event Data
            { sbErrors = sbErrors + "Field \"Event Data\" is Required\n"; }

            if (tbxDescription.Text.Length == 0) //Must enter a Description
            { sbErrors = sbErrors + "Field \"Action Description\" is Required\n"; }

            
            // An empty error string means all three checks passed.
            if (sbErrors.Length == 0)
            {
                //Build the XML to return
                RebuildEventActionXml();

                return true;
            }
            else
            { MessageBox.Show("Please Correct the following errors:\n " + sbErrors, this.Name + " Errors:", MessageBoxButtons.OK); }


            // On failure NodeAction keeps its previous value.
            return false;


        }



    }
}
