/*
 * Lets a user create or edit one workflow item tied to a single event type: its name, description,
 * Active/Inactive status, "On Success"/"On Failure" target workflows, its actions and its rule-set
 * conditions. Initialize must run first; it loads the workflow row, the list of target workflows,
 * the event field definitions, the actions and the rule library from Server.EMR, then binds them
 * to the controls. A new item (id 0) starts disabled and inactive; the first Save creates the
 * record, takes the returned id and unlocks the action, conditional, status, goto and rules
 * controls. Each server call passes the OrgUnitID and a key taken from the cached SecurityContext.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Server;
using Velreto.ServerProxy;
using Velreto.Client.Common;

using System.Xml;
namespace Velreto.Client.EMR
{
	public class frmEMRWFWorkFlowItem : System.Windows.Forms.Form
	{
        VelretoButton btnConditional;
        Label label1;
        TextBox tbxWFName;
        Label label2;
        TextBox tbxWFDescription;
        GroupBox groupBox1;
        CustomComboBox cmbEventType;
        Label label3;
        /// <summary>
        /// Workflow being edited; 0 means the record is not yet saved, and btnSave_Click replaces
        /// it with the id returned by EMRWFWorkflowUpdate.
        /// </summary>
        public int EMRWFWorkflowID = 0;
        Panel panel1;
        private int xEMRWFEventID = 0;
        
        /// <summary>
        /// Rows of the workflow's actions; refreshed by DisplayActions and read by isValid for the
        /// approve-action check.
        /// </summary>
        private DataSet dsActions;
        /// <summary>
        /// Table 0 holds the workflow's own row (Name, Description, NextWFAction, NextWFNoAction,
        /// RecordStatus); table 1 is the list of workflows both goto combos bind to.
        /// </summary>
        private DataSet dsWorkflowItem;
        /// <summary>
        /// Rule library holding the RuleSets, RuleSetsRules and Rules tables; reloaded by
        /// RebuildRuleData after any rule-set change.
        /// </summary>
        private DataSet dsLibrary;
        private DataSet dsEvents;
        private DataSet dsEventFields;
        
        VelretoButton btnAddAction;
        private VelretoButton btnSave;
        private VelretoButton btnCancel;
        private GroupBox groupBox2;
        private RadioButton radInactive;
        private RadioButton radActive;
        private Label label4;
        private Label label5;
        private CustomComboBox cmbPCPass;
        private CustomComboBox cmbPCFail;
        /// <summary>
        /// Stays false until RebuildRuleData has loaded dsLibrary, so UpdateRuleSets cannot build
        /// the tree from a null library.
        /// </summary>
        private bool DataLoaded = false;
        private GroupBox gbRules;
        private TreeView tvRules;
        /// <summary>
        /// Row of dsEvents for this item's event; passed to the action, conditional and action-add
        /// forms. Stays null if no row matches.
        /// </summary>
        private DataRow drEvent;
        private Label label6;
        private VelretoButton btnAddRuleSet;
        private VelretoButton btnEditRuleSet;
        private VelretoButton btnDeleteRuleSet;
        /// <summary>
        /// False while the workflow is unsaved; it decides whether Save creates the record or
        /// updates it and closes.
        /// </summary>
        private bool EditMode = true;
        
		public frmEMRWFWorkFlowItem()
		{
			InitializeComponent();
		}
		/// <summary>
		/// The caller passes the event, the workflow (0 for new) and the shared event table. Order
		/// matters: ProcessControl and the Name/Description fill need dsWorkflowItem loaded first,
		/// and the rules tree needs dsLibrary from RebuildRuleData.
		/// </summary>
		public void Initialize(int xEMRWFEventID, int EMRWFWorkflowID, DataSet dsEvents)
		{
            this.EMRWFWorkflowID = EMRWFWorkflowID;
            this.xEMRWFEventID = xEMRWFEventID;
            this.dsEvents = dsEvents;

            // New item: forced Inactive with editing controls off until the first save gives it an
            // id.
            if (EMRWFWorkflowID == 0)
            {
                EditMode = false;
                radInactive.Checked = true;
                EnableUI(EditMode);
            }

				
			// ValueMember and DisplayMember are set before DataSource so the combo binds on the
			// right columns; the event is then fixed by disabling the combo.
			cmbEventType.ValueMember = "xEMRWFEventID";
			cmbEventType.DisplayMember = "Name";
			cmbEventType.DataSource = dsEvents.Tables["xEMRWFEvent"];

            cmbEventType.SelectedValue = xEMRWFEventID;
            cmbEventType.Enabled = false;


            // Keeps the last row whose id matches; with unique ids that is the only match.
            foreach (DataRow dr in dsEvents.Tables["xEMRWFEvent"].Rows)
            {
                if (Convert.ToInt32(dr["xEMRWFEventID"]) == xEMRWFEventID)
                {
                    drEvent = dr;
                }
            }

            

			Server.EMR ser = new Velreto.Server.EMR();
			dsWorkflowItem = (DataSet)ser.EMRWFWorkflowItemSelect(EMRWFWorkflowID,xEMRWFEventID,((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID,((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            dsEventFields = (DataSet)ser.EMRWFEventDataSetBuilder(((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
			
			ProcessControl();
			if(EditMode)
			{
				// In edit mode this expects table 0 to contain the workflow's row.
				tbxWFName.Text = dsWorkflowItem.Tables[0].Rows[0]["Name"].ToString();
				tbxWFDescription.Text= dsWorkflowItem.Tables[0].Rows[0]["Description"].ToString();
			}

			DisplayActions();

            RebuildRuleData();

            Visible = true;
		}
		

		private void btnConditional_Click(object sender, System.EventArgs e)
		{
            frmEMRWFEventCondtional form = new frmEMRWFEventCondtional();
            form.Text = "Event Conditional:" + cmbEventType.SelectedText.ToString();
            form.Initialize(EMRWFWorkflowID, drEvent, this.dsEventFields);
            form.Visible = false;
			form.StartPosition = FormStartPosition.CenterParent;
            // Mono disables a form whose handle exists when its modal loop starts (Initialize showed it): enable it once shown.
            form.VisibleChanged += delegate { if (form.Visible) form.Enabled = true; };
            form.ShowDialog(this);
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// -10 is the status written for an inactive workflow; ProcessControl treats any
			// RecordStatus of 0 or more as Active.
			int state = -10;
			Server.EMR ser = new Velreto.Server.EMR();

			// First save of a new item: it is always stored with state -10, and the form stays
			// open in edit mode so actions and conditions can be added to the new id.
			if (!EditMode)
			{
				if (isValid())
				{
                    EMRWFWorkflowID = ser.EMRWFWorkflowUpdate(EMRWFWorkflowID, xEMRWFEventID, tbxWFName.Text, tbxWFDescription.Text, state, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, Convert.ToInt32(cmbPCPass.SelectedValue), Convert.ToInt32(cmbPCFail.SelectedValue), ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
					EditMode = true;
					radInactive.Checked = true;
					EnableUI(EditMode);
				}
			}
			else
			{
				if (isValid())
				{
                    // Only in edit mode can the status be Active (state 0); otherwise -10 is kept.
                    if (this.radActive.Checked)
                    {
                        state = 0;
                    }
                    EMRWFWorkflowID = ser.EMRWFWorkflowUpdate(EMRWFWorkflowID, xEMRWFEventID, tbxWFName.Text, tbxWFDescription.Text, state, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, Convert.ToInt32(cmbPCPass.SelectedValue), Convert.ToInt32(cmbPCFail.SelectedValue), ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    this.Close();
				}
			}
			
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult closes the form when it was opened with ShowDialog.
			this.DialogResult = DialogResult.Cancel;
		}

		
		/// <summary>
		/// The name and description boxes and Save stay enabled in both modes; only controls that
		/// need a saved workflow id are switched.
		/// </summary>
		private void EnableUI(bool EditMode)
		{
			btnAddAction.Enabled = EditMode;
            btnConditional.Enabled = EditMode;
            this.radActive.Enabled = EditMode;
            cmbPCFail.Enabled = EditMode;
            cmbPCPass.Enabled = EditMode;
            gbRules.Enabled = EditMode;
		}
		
		/// <summary>
		/// Keeps the two buttons opposite. The handlers do not loop, because CheckedChanged only
		/// fires when the value actually changes.
		/// </summary>
		private void radActive_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.radActive.Checked)
			{
				this.radInactive.Checked = false;
			}
			else
			{
				this.radInactive.Checked = true;
			}
		}

		private void radInactive_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.radInactive.Checked)
			{
				this.radActive.Checked = false;
			}
			else
			{
				this.radActive.Checked = true;
			}
		}
        /// <summary>
        /// True means the auto-approve check passes: either there is no approve action on the save
        /// event, or a "Complete" Save Type condition was found. It is reset at the start of
        /// each call to isValid.
        /// </summary>
        private bool hasApproveDocumentAction = true;
		/// <summary>
		/// Builds one message from all missing required fields; only the first line lacks a leading
		/// newline. Field errors are reported before the approve-action check, and either one
		/// returns false with a message box.
		/// </summary>
		private Boolean isValid()
		{
			string errMsg = string.Empty;
			hasApproveDocumentAction = true;
            
			if (this.tbxWFName.Text.Length == 0) errMsg = "\"Workflow Name\" is Required";
			if (this.tbxWFDescription.Text.Length == 0)errMsg+="\n\"Workflow Description\" is Required";

			if(cmbPCPass.SelectedIndex == -1){errMsg+="\n\"On Success Goto\" is Required";}
			if(cmbPCFail.SelectedIndex == -1){errMsg+="\n\"On Failure Goto\" is Required";}
            // check to see if this workflow uses an approve Document Action and if the Saved doc is configured as complete.
            
            
                // a doc action has been configured for approveDocument, need to check for existing Save document conditional
                if (this.EMRWFWorkflowID > 0)
                {
                    // The workflow's conditions come back as XML; the Save Type rule is looked up
                    // under Conditions/Condition by its TestDesc attribute.
                    XmlDocument cond = new XmlDocument();
                    Server.EMR ser = new Velreto.Server.EMR();
                    cond.LoadXml((string)ser.EMRWFConditionSelect(EMRWFWorkflowID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey()));

                    // check Workflow for Save Document Events
                    foreach (DataRow drAction in dsActions.Tables[0].Rows)
                    {
                        // 1 is the xEMREMFEventID for Document Save, 3 is the Action Type ID for document Approve.
                        if (this.xEMRWFEventID == 1 && (int)drAction["xEMRWFActionTypeID"] == 3)
                        {
                            // Each approve action resets the flag and checks again. Only the first
                            // Save Type condition node is examined, and it passes only when its
                            // Value attribute is exactly "Complete".
                            hasApproveDocumentAction = false;

                            XmlNodeList saveType = cond.SelectNodes("Conditions/Condition[@TestDesc='Save Type']");
                            if (saveType.Count > 0)
                            {
                                foreach (XmlAttribute act in saveType[0].Attributes)
                                {
                                    if (act.Name == "Value" && act.Value == "Complete")
                                    {
                                        hasApproveDocumentAction = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            


            
            if (errMsg != string.Empty)
			{
				MessageBox.Show(errMsg,"Validation Error",System.Windows.Forms.MessageBoxButtons.OK);
				return false;
			}
            if (this.xEMRWFEventID == 1 && !hasApproveDocumentAction)
            {
                // workflow does not have a Condition to check if Document has been saved as Complete.
                MessageBox.Show("This workflow is set to AutoApprove Saved Documents, but does not have a Workflow Condition for \r\n\"Save Type\"  or the \"Save Type\" Condition is set as \"Incomplete\"", "Warning: Workflow is set to AutoApprove Incomplete Documents", System.Windows.Forms.MessageBoxButtons.OK);
                return false;
            }
			return true;
		}
		/// <summary>
		/// Actions are re-read after the dialog closes, whatever the user did in it, so the panel
		/// matches the server.
		/// </summary>
		private void btnAddAction_Click(object sender, System.EventArgs e)
		{
			FormEMRWFActionAdd1 formAdd = new FormEMRWFActionAdd1();
			
            formAdd.Initialize(EMRWFWorkflowID,xEMRWFEventID,drEvent);
			formAdd.Visible = false;
			formAdd.StartPosition = FormStartPosition.CenterParent;
            formAdd.ShowDialog(this);


			
			DisplayActions();
		}


		/// <summary>
		/// Rebuilds the action panel from scratch. It is also called by every action control's
		/// OnSetRefresh, so a change inside one action redraws all of them.
		/// </summary>
		private void DisplayActions()
		{
            Server.EMR ser = new Velreto.Server.EMR();
            dsActions = (DataSet)ser.EMRWFActionSelect(EMRWFWorkflowID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
            

			// remove controls from panel before adding any new controls
			int p = panel1.Controls.Count;
			// Controls are removed from the last index down so the remaining indexes stay valid,
			// and each one is disposed to free its handle.
			while (p > 0)
			{
				try
				{
					Control cc = panel1.Controls[p - 1];
					panel1.Controls.Remove(cc);
					cc.Dispose();
				}
				catch
				{
				}
			
				p--;
			}
			panel1.Controls.Clear();


			Hashtable htbl = new Hashtable();
			// Add new controls to panel
			int i = 0;
			int dy = 0; //  height
			int dx = 3; // y padding between controls
			// Controls are stacked at X 15; each Y is the sum of the earlier heights plus 3 per
			// gap. For three 40-pixel controls the Y values are 0, 43 and 86, and panel1's
			// AutoScroll handles overflow.
			foreach (DataRow dr in dsActions.Tables[0].Rows)
			{
                CtrlEMRWFAction act = new CtrlEMRWFAction ();
                act.OnSetRefresh += new CtrlEMRWFAction.SetRefreshEventHandler(act_OnSetRefresh);

				// add Control to panel
				panel1.Controls.Add(act);

                // Initialize is called after the control is added to the panel, with the action's
                // id and type taken from the row.
                act.Initialize(EMRWFWorkflowID, Convert.ToInt32(dr["EMRWFActionID"].ToString()), Convert.ToInt32(dr["xEMRWFActionTypeID"].ToString()), drEvent);
                
				// set controls properties
                act.Name = "Act" + i.ToString();
				Point pnt = new Point ();
				pnt.X = 15;
				pnt.Y = dy;
				act.Location = pnt;

                dy += act.Height + dx;

				// add to hashtable
                htbl.Add(act.Name, act);
					
				// next action
				i++;
			}

		}

        private void act_OnSetRefresh(object ControlField, EventArgs RefreshArgs)
        {
            DisplayActions();
        }
		/// <summary>
		/// Both combos bind to dsWorkflowItem.Tables[1]. When the workflow row is missing (anything
		/// but exactly one row), selectedItem stays 0 and the combos select the value 0.
		/// </summary>
		private void ProcessControl()
		{
			int selectedItem = 0;

            cmbPCPass.ValueMember = "EMRWFWorkflowID";
            cmbPCPass.DisplayMember = "Name";
            cmbPCPass.DataSource = dsWorkflowItem.Tables[1];

			if(dsWorkflowItem.Tables[0].Rows.Count == 1)
			{
                selectedItem = Convert.ToInt32(dsWorkflowItem.Tables[0].Rows[0]["NextWFAction"]);
                if ((int)dsWorkflowItem.Tables[0].Rows[0]["RecordStatus"] >= 0) { radActive.Checked = true; }
                else { radInactive.Checked = true; }
			}

            cmbPCPass.SelectedValue = selectedItem;

            // Both combos use the same table, so in a shared BindingContext they would share one
            // position and choosing a target in one would move the other.
            cmbPCFail.BindingContext = new BindingContext(); // prevent control being linked to Actions.

            cmbPCFail.ValueMember = "EMRWFWorkflowID";
            cmbPCFail.DisplayMember = "Name";
            cmbPCFail.DataSource = dsWorkflowItem.Tables[1];

            if(dsWorkflowItem.Tables[0].Rows.Count == 1)
			{
                selectedItem = Convert.ToInt32(dsWorkflowItem.Tables[0].Rows[0]["NextWFNoAction"]);
			}
            cmbPCFail.SelectedValue = selectedItem;
		}

        /// <summary>
        /// The dialog gets copies of the library tables, so its edits never touch dsLibrary.
        /// Rule-set id 0 asks for a new set, and a positive ReturnVal signals that something was
        /// saved.
        /// </summary>
        private void btnAddRuleSet_Click ( object sender, EventArgs e )
        {
            frmRuleSetAddEdit form = new frmRuleSetAddEdit ( );
            form.Initialize ( dsLibrary.Tables["RuleSetsRules"].Copy (), dsLibrary.Tables["Rules"].Copy (), 0, EMRWFWorkflowID);
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog ( this );

            if ( form.ReturnVal > 0 )
            {
                // RebuildRuleData already rebuilds the tree through UpdateRuleSets; the calls
                // after it build the same tree again from the same data.
                RebuildRuleData ( );
                UpdateRuleSets ( );
                BuildRuleSetTree ( );

            }
        }

        private void btnEditRuleSet_Click ( object sender, EventArgs e )
        {
            // No selection gives a null node, and the NullReferenceException is caught to yield 0.
            // Rule child nodes carry their parent's rule-set id, so selecting a rule edits its
            // set.
            EMRWFRuleSetNode node = ( EMRWFRuleSetNode ) tvRules.SelectedNode;
            int ruleSetId;
            
            try
            {
                ruleSetId = node.EMRWFRuleSetID; 
            }
            catch
            {
                ruleSetId = 0;
            }

            if ( ruleSetId > 0 )
            {
                frmRuleSetAddEdit form = new frmRuleSetAddEdit ( );
                form.Initialize ( dsLibrary.Tables["RuleSetsRules"].Copy (), dsLibrary.Tables["Rules"].Copy (), ruleSetId, EMRWFWorkflowID );
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowDialog ( this );

                if ( form.ReturnVal > 0 )
                {
                    RebuildRuleData ( );
                    UpdateRuleSets ( );
                    BuildRuleSetTree ( );

                }
            }
            else
            {
                MessageBox.Show ( "Please select a Rule Set." );
            }
        }

        /// <summary>
        /// Marks the library as loaded before the reload, so its own UpdateRuleSets call builds the
        /// tree.
        /// </summary>
        private void RebuildRuleData ( )
        {
            DataLoaded = true;
            Server.EMR ser = new Velreto.Server.EMR();
            dsLibrary = new DataSet ( );
            dsLibrary = ( DataSet ) ser.EMRWFLibrarySelect( ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey () );
            UpdateRuleSets ( );
        }

        /// <summary>
        /// Top-level nodes are this workflow's rule sets sorted by name. Children are their rules
        /// sorted by RuleName, with " AND" on every rule except the last. For rules A, B and C the
        /// labels read "A AND", "B AND", "C". MainID holds the set id on a set node and CPRuleID on
        /// a rule node.
        /// </summary>
        private void BuildRuleSetTree ( )
        {
            this.tvRules.Nodes.Clear ( );

            foreach ( DataRowView ruleset in new DataView( dsLibrary.Tables["RuleSets"], "EMRWFWorkflowID = " + EMRWFWorkflowID.ToString(), "RuleSetName", DataViewRowState.CurrentRows ) )
            {
                EMRWFRuleSetNode rsnode = new EMRWFRuleSetNode ( ruleset["RuleSetName"].ToString () );
                rsnode.EMRWFRuleSetID = ( int ) ruleset["EMRWFRuleSetID"];
                rsnode.MainID = ( int ) ruleset["EMRWFRuleSetID"];
                DataView rules = new DataView ( dsLibrary.Tables["RuleSetsRules"], "EMRWFRuleSetID=" + ruleset["EMRWFRuleSetID"].ToString (), "RuleName", DataViewRowState.CurrentRows );
                int nc = rules.Count;
                foreach ( DataRowView rule in rules )
                {
                    string addAnd;
                    if ( nc == 1 )
                    {
                        addAnd = "";
                    }
                    else
                    {
                        addAnd = " AND";
                    }
                    EMRWFRuleSetNode rnode = new EMRWFRuleSetNode ( rule["RuleName"].ToString () + addAnd );
                    rnode.EMRWFRuleSetID = ( int ) rule["EMRWFRuleSetID"];
                    rnode.MainID = ( int ) rule["CPRuleID"];
                    rsnode.Nodes.Add ( rnode );
                    nc -= 1;
                }
                this.tvRules.Nodes.Add ( rsnode );
            }
        }

        /// <summary>
        /// Public entry to redraw the tree; it does nothing until dsLibrary has been loaded.
        /// </summary>
        public void UpdateRuleSets ( )
        {
            if ( DataLoaded )
            {
                BuildRuleSetTree ( );
            }
        }

        /// <summary>
        /// Uses the same selection rule as editing, so deleting from a selected rule removes its
        /// whole rule set after a Yes confirmation.
        /// </summary>
        private void btnDeleteRuleSet_Click ( object sender, EventArgs e )
        {
            EMRWFRuleSetNode node = ( EMRWFRuleSetNode ) tvRules.SelectedNode;
            int ruleSetId;

            try
            {
                ruleSetId = node.EMRWFRuleSetID;
            }
            catch
            {
                ruleSetId = 0;
            }

            if ( ruleSetId > 0 )
            {

                if ( MessageBox.Show ( "Are you sure you want to remove the selected Rule Set?", "Remove Rule Set?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1 ) == System.Windows.Forms.DialogResult.Yes )
                {
                    Server.EMR ser = new Velreto.Server.EMR();
                    ser.EMRWFRuleSetRemove (   ruleSetId, ((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey ( ) );
                    RebuildRuleData ( );
                    UpdateRuleSets ( );
                    BuildRuleSetTree ( );
                }
            }
            else
            {
                MessageBox.Show ( "Please select a Rule Set." );
            }
        }
       

        

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only a managed dispose releases the designer components; the base Form then frees
            // its own resources.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEMRWFWorkFlowItem));
            this.label1 = new System.Windows.Forms.Label();
            this.tbxWFName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxWFDescription = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnAddAction = new Velreto.Client.Common.VelretoButton();
            this.btnConditional = new Velreto.Client.Common.VelretoButton();
            this.cmbEventType = new Velreto.Client.Common.CustomComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radInactive = new System.Windows.Forms.RadioButton();
            this.radActive = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.gbRules = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnAddRuleSet = new Velreto.Client.Common.VelretoButton();
            this.btnEditRuleSet = new Velreto.Client.Common.VelretoButton();
            this.btnDeleteRuleSet = new Velreto.Client.Common.VelretoButton();
            this.tvRules = new System.Windows.Forms.TreeView();
            this.cmbPCFail = new Velreto.Client.Common.CustomComboBox();
            this.cmbPCPass = new Velreto.Client.Common.CustomComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbRules.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Workflow Name";
            // 
            // tbxWFName
            // 
            this.tbxWFName.Location = new System.Drawing.Point(10, 30);
            this.tbxWFName.Name = "tbxWFName";
            this.tbxWFName.Size = new System.Drawing.Size(213, 20);
            this.tbxWFName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Description";
            // 
            // tbxWFDescription
            // 
            this.tbxWFDescription.Location = new System.Drawing.Point(10, 74);
            this.tbxWFDescription.Multiline = true;
            this.tbxWFDescription.Name = "tbxWFDescription";
            this.tbxWFDescription.Size = new System.Drawing.Size(418, 45);
            this.tbxWFDescription.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnAddAction);
            this.groupBox1.Controls.Add(this.btnConditional);
            this.groupBox1.Controls.Add(this.cmbEventType);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(10, 183);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(418, 62);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Event";
            // 
            // btnAddAction
            // 
            this.btnAddAction.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddAction.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddAction.Icon = "add_16";
            this.btnAddAction.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddAction.Location = new System.Drawing.Point(320, 31);
            this.btnAddAction.Name = "btnAddAction";
            this.btnAddAction.ReadOnlyDisabled = false;
            this.btnAddAction.Size = new System.Drawing.Size(93, 24);
            this.btnAddAction.TabIndex = 1;
            this.btnAddAction.Text = "Add Action";
            this.btnAddAction.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddAction.UseVisualStyleBackColor = false;
            this.btnAddAction.Click += new System.EventHandler(this.btnAddAction_Click);
            // 
            // btnConditional
            // 
            this.btnConditional.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnConditional.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConditional.Icon = "";
            this.btnConditional.Location = new System.Drawing.Point(233, 31);
            this.btnConditional.Name = "btnConditional";
            this.btnConditional.ReadOnlyDisabled = false;
            this.btnConditional.Size = new System.Drawing.Size(82, 24);
            this.btnConditional.TabIndex = 0;
            this.btnConditional.Text = "Conditional";
            this.btnConditional.UseVisualStyleBackColor = false;
            this.btnConditional.Click += new System.EventHandler(this.btnConditional_Click);
            // 
            // cmbEventType
            // 
            this.cmbEventType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEventType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEventType.FormattingEnabled = true;
            this.cmbEventType.Location = new System.Drawing.Point(7, 33);
            this.cmbEventType.Name = "cmbEventType";
            this.cmbEventType.Size = new System.Drawing.Size(220, 21);
            this.cmbEventType.TabIndex = 3;
            this.cmbEventType.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Event Type";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Location = new System.Drawing.Point(7, 251);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(421, 184);
            this.panel1.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(262, 637);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 7;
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
            this.btnCancel.Location = new System.Drawing.Point(348, 637);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radInactive);
            this.groupBox2.Controls.Add(this.radActive);
            this.groupBox2.Location = new System.Drawing.Point(278, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(150, 44);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Workflow Status";
            // 
            // radInactive
            // 
            this.radInactive.AutoSize = true;
            this.radInactive.Location = new System.Drawing.Point(75, 17);
            this.radInactive.Name = "radInactive";
            this.radInactive.Size = new System.Drawing.Size(63, 17);
            this.radInactive.TabIndex = 1;
            this.radInactive.TabStop = true;
            this.radInactive.Text = "Inactive";
            this.radInactive.UseVisualStyleBackColor = true;
            this.radInactive.CheckedChanged += new System.EventHandler(this.radInactive_CheckedChanged);
            // 
            // radActive
            // 
            this.radActive.AutoSize = true;
            this.radActive.Location = new System.Drawing.Point(15, 17);
            this.radActive.Name = "radActive";
            this.radActive.Size = new System.Drawing.Size(55, 17);
            this.radActive.TabIndex = 0;
            this.radActive.TabStop = true;
            this.radActive.Text = "Active";
            this.radActive.UseVisualStyleBackColor = true;
            this.radActive.CheckedChanged += new System.EventHandler(this.radActive_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "On Success Goto:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(220, 131);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "On Failure Goto:";
            // 
            // gbRules
            // 
            this.gbRules.Controls.Add(this.label6);
            this.gbRules.Controls.Add(this.btnAddRuleSet);
            this.gbRules.Controls.Add(this.btnEditRuleSet);
            this.gbRules.Controls.Add(this.btnDeleteRuleSet);
            this.gbRules.Controls.Add(this.tvRules);
            this.gbRules.Location = new System.Drawing.Point(7, 448);
            this.gbRules.Name = "gbRules";
            this.gbRules.Size = new System.Drawing.Size(421, 179);
            this.gbRules.TabIndex = 22;
            this.gbRules.TabStop = false;
            this.gbRules.Text = "Conditions: ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(7, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "When";
            // 
            // btnAddRuleSet
            // 
            this.btnAddRuleSet.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddRuleSet.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddRuleSet.Icon = "add_16";
            this.btnAddRuleSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddRuleSet.Location = new System.Drawing.Point(55, 14);
            this.btnAddRuleSet.Name = "btnAddRuleSet";
            this.btnAddRuleSet.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAddRuleSet.ReadOnlyDisabled = false;
            this.btnAddRuleSet.Size = new System.Drawing.Size(75, 26);
            this.btnAddRuleSet.TabIndex = 6;
            this.btnAddRuleSet.Text = "Add";
            this.btnAddRuleSet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddRuleSet.UseVisualStyleBackColor = false;
            this.btnAddRuleSet.Click += new System.EventHandler(this.btnAddRuleSet_Click);
            // 
            // btnEditRuleSet
            // 
            this.btnEditRuleSet.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEditRuleSet.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditRuleSet.Icon = "edit_16";
            this.btnEditRuleSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditRuleSet.Location = new System.Drawing.Point(136, 14);
            this.btnEditRuleSet.Name = "btnEditRuleSet";
            this.btnEditRuleSet.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEditRuleSet.ReadOnlyDisabled = false;
            this.btnEditRuleSet.Size = new System.Drawing.Size(75, 26);
            this.btnEditRuleSet.TabIndex = 5;
            this.btnEditRuleSet.Text = "Edit";
            this.btnEditRuleSet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEditRuleSet.UseVisualStyleBackColor = false;
            this.btnEditRuleSet.Click += new System.EventHandler(this.btnEditRuleSet_Click);
            // 
            // btnDeleteRuleSet
            // 
            this.btnDeleteRuleSet.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDeleteRuleSet.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteRuleSet.Icon = "del_16";
            this.btnDeleteRuleSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteRuleSet.Location = new System.Drawing.Point(217, 14);
            this.btnDeleteRuleSet.Name = "btnDeleteRuleSet";
            this.btnDeleteRuleSet.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDeleteRuleSet.ReadOnlyDisabled = false;
            this.btnDeleteRuleSet.Size = new System.Drawing.Size(75, 26);
            this.btnDeleteRuleSet.TabIndex = 4;
            this.btnDeleteRuleSet.Text = "Delete";
            this.btnDeleteRuleSet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteRuleSet.UseVisualStyleBackColor = false;
            this.btnDeleteRuleSet.Click += new System.EventHandler(this.btnDeleteRuleSet_Click);
            // 
            // tvRules
            // 
            this.tvRules.Location = new System.Drawing.Point(7, 44);
            this.tvRules.Name = "tvRules";
            this.tvRules.Size = new System.Drawing.Size(405, 123);
            this.tvRules.TabIndex = 3;
            // 
            // cmbPCFail
            // 
            this.cmbPCFail.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPCFail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPCFail.FormattingEnabled = true;
            this.cmbPCFail.Location = new System.Drawing.Point(223, 147);
            this.cmbPCFail.Name = "cmbPCFail";
            this.cmbPCFail.Size = new System.Drawing.Size(205, 21);
            this.cmbPCFail.TabIndex = 4;
            // 
            // cmbPCPass
            // 
            this.cmbPCPass.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPCPass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPCPass.FormattingEnabled = true;
            this.cmbPCPass.Location = new System.Drawing.Point(10, 147);
            this.cmbPCPass.Name = "cmbPCPass";
            this.cmbPCPass.Size = new System.Drawing.Size(205, 21);
            this.cmbPCPass.TabIndex = 3;
            // 
            // frmEMRWFWorkFlowItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(435, 678);
            this.ControlBox = false;
            this.Controls.Add(this.gbRules);
            this.Controls.Add(this.cmbPCFail);
            this.Controls.Add(this.cmbPCPass);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tbxWFDescription);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxWFName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEMRWFWorkFlowItem";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Workflow Item";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbRules.ResumeLayout(false);
            this.gbRules.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
