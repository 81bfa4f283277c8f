/*
 * Shows the care plan library as a tree of problems, goals and approaches loaded from the server,
 * and lets an administrator link, unlink, flag and edit entries and manage the rule sets of one
 * problem. Initialize checks access, loads the shared dsLibrary and dsLookup through RebuildData,
 * draws the tree with BuildTree and sets the action menu with SetupMenu. The tree-changing
 * handlers call a Velreto.Server.Careplan method and then repeat the RebuildData, BuildTree,
 * SetupMenu and HideRuleSets sequence, redrawing from fresh data with the touched node, its parent
 * or nothing selected. The rule-set area works on CPProblemLibraryID, which SetupMenu copies from
 * the selected node, and opens or closes through RulesExpanded and UpdateRuleSets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.Data;
using Velreto.Server;

using Velreto.Client.Common;

namespace Velreto.Client.CarePlan
{
    /// <summary>
    /// Admin panel showing the care plan library as a three-level tree: problems (TypeID 1), goals
    /// under them (TypeID 2) and approaches under goals (TypeID 3). A rule-set area below it works
    /// on the problem of the last selected node.
    /// </summary>
    public class PanelLibrary : Velreto.Client.Common.CustomUserControl
    {
        /// <summary>
        /// Main library tree. Every node in it is built by BuildTree as a CareplanLibraryNode,
        /// which is why the handlers cast SelectedNode to that type without checking.
        /// </summary>
        private System.Windows.Forms.TreeView treeView1;
        private Velreto.Client.Common.VelretoButton btnExpand;
        /// <summary>
        /// Opens cmnuAction. SetupMenu enables it only while data is loaded and a node is selected.
        /// </summary>
        private Velreto.Client.Common.MenuButton btnAction;
        /// <summary>
        /// Shared menu for btnAction and right-clicks on the tree. SetupMenu addresses its items by
        /// index, so their order matters.
        /// </summary>
        private ContextMenu cmnuAction;
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbRules;
        private Velreto.Client.Common.VelretoButton btnRulesDelete;
        private Velreto.Client.Common.VelretoButton btnRulesEdit;
        private Velreto.Client.Common.VelretoButton btnRulesAdd;
        /// <summary>
        /// Rule-set tree. BuildRuleSetTree fills it with CareplanRuleSetNode objects, two levels
        /// deep: sets, then their rules.
        /// </summary>
        private System.Windows.Forms.TreeView tvRules;
        private Velreto.Client.Common.VelretoButton btnRulesCollapse;
        private System.Windows.Forms.Label lblRuleSetCollapse;
        private Velreto.Client.Common.VelretoButton btnRulesExpand;
        private System.Windows.Forms.Label lblRuleSetExpand;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private Velreto.Client.Common.VelretoButton btnProblem;
        private Velreto.Client.Common.VelretoButton btnGoal;
        private System.Windows.Forms.MenuItem menuItem3;
        private Velreto.Client.Common.VelretoButton btnApproach;

        /// <summary>
        /// Taken from the client cache in Initialize. It supplies the org unit for loading and a
        /// fresh key for every server call, so Initialize must run before any handler that talks to
        /// the server.
        /// </summary>
        private SecurityContext sContext;

        /// <summary>
        /// Passed to every editor dialog. Only frmAEL_OnSetWSReadonly sets it to true.
        /// </summary>
        private bool bReadOnly;

        protected override void Dispose(bool disposing)
        {
            // components owns imageList1, which was created with this container, so the image list
            // is released here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region AccessCode
        /// <summary>
        /// Encoding.ASCII turns every character outside ASCII into '?' before Base64, so DecodeRTF
        /// cannot restore them.
        /// </summary>
        public string EncodeRTF(string RTF)
        {
            // ASCII gives one byte per character. A 7-character RTF string becomes 7 bytes and
            // then ceil(7 / 3) * 4 = 12 Base64 characters.
            byte[] toEncodeAsBytes = System.Text.Encoding.ASCII.GetBytes(RTF);
            return System.Convert.ToBase64String(toEncodeAsBytes);
        }

        /// <summary>
        /// FromBase64String throws FormatException on input that is not valid Base64.
        /// </summary>
        public string DecodeRTF(string CodedRTF)
        {
            // Every 4 Base64 characters give back up to 3 bytes. The 12 characters above return
            // the 7 bytes.
            byte[] encodedDataAsBytes = System.Convert.FromBase64String(CodedRTF);
            // Any byte above 127 is turned into '?' by the ASCII decoder.
            return System.Text.Encoding.ASCII.GetString(encodedDataAsBytes);
        }
        #endregion

        #region PublicMethods

        /// <summary>
        /// Entry point for the panel. The constructor only builds controls, and sContext, dsLibrary
        /// and dsLookup are filled from here.
        /// </summary>
        public void Initialize()
        {
            // Cached once and reused by every later handler.
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // Any access result above 2 hides the panel and returns before loading anything, so
            // dsLibrary stays null and DataLoaded stays at its previous value.
            if (sContext.CheckAccess("Careplan Library", "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
                this.Visible = false;
                return;
            }
            this.Visible = true;
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // Resets all state before the load, so calling Initialize again starts from a clean
            // panel.
            bReadOnly = false;
            DataLoaded = false;
            dsLibrary = null;
            treeView1.Nodes.Clear();
            this.Visible = true;

            // DataLoaded is still false at this point, so UpdateRuleSets only hides the rule-set
            // controls.
            RulesExpanded = false;
            UpdateRuleSets();

            // This first call runs with DataLoaded false and disables the action and expand
            // buttons. The second call, after RebuildData sets DataLoaded, enables them again for
            // the loaded data.
            SetupMenu();
            // Loads the data and sets DataLoaded. BuildTree needs dsLibrary filled, so it must
            // come after this.
            RebuildData();
            // Type 0 draws every problem with nothing selected.
            BuildTree(0, 0, 0, 0);
            SetupMenu();
            // Hides the rule-set controls, including the expand button, until a node is selected.
            // AfterSelect then calls UpdateRuleSets, which shows the expand button again.
            HideRuleSets();

            // Runs after the visibility changes above and uses the same access name as the
            // CheckAccess call.
            sContext.SetPanelSecurity(Controls, "Careplan Library");

            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        #endregion

        #region PrivateMethods

        /// <summary>
        /// Drives the expand/collapse toggle. BuildTree resets it to true, so the first click after
        /// any rebuild expands everything.
        /// </summary>
        private bool mblnIsCollapsed = true;

        /// <summary>
        /// Must be called after every rebuild and selection change. It is the only code that
        /// enables btnAction, sets the menu texts for the node type and copies the node's problem
        /// into CPProblemLibraryID for the rule-set area.
        /// </summary>
        private void SetupMenu()
        {
            if (DataLoaded == false)
            {
                btnAction.Enabled = false;
                // With no data, the tree is empty, so there is nothing to act on or expand.
                btnExpand.Enabled = false;
            }
            else
            {
                btnExpand.Enabled = true;
                if (this.treeView1.SelectedNode == null)
                {
                    btnAction.Enabled = false;
                }
                else
                {
                    btnAction.Enabled = true;
                    // Safe to cast because BuildTree adds nothing but CareplanLibraryNode objects.
                    CareplanLibraryNode Loc = (CareplanLibraryNode)treeView1.SelectedNode;

                    // Menu positions 0, 1 and 2 are menuItem1 (assign), menuItem2 (remove) and
                    // menuItem3 (recommendation), as set in InitializeComponent. All three are
                    // re-enabled here so that disabling for one node type does not carry over to
                    // the next selection.
                    cmnuAction.MenuItems[0].Enabled = true;
                    cmnuAction.MenuItems[1].Enabled = true;
                    cmnuAction.MenuItems[2].Enabled = true;
                    cmnuAction.MenuItems[2].Text = "Set as &Recommendation";

                    // Any other TypeID keeps the texts and enabled states set just above.
                    switch (Loc.TypeID)
                    {
                        // A problem has no link above it to remove or recommend. The remove and
                        // recommendation handlers also act only on types 2 and 3.
                        case 1:  //Prob
                            cmnuAction.MenuItems[0].Text = "Assign &New Goal";
                            cmnuAction.MenuItems[1].Enabled = false;
                            cmnuAction.MenuItems[2].Enabled = false;
                            break;
                        case 2:  //Goal
                            cmnuAction.MenuItems[0].Text = "Assign &New Approach";
                            break;
                        // Approaches are the lowest level, so nothing can be assigned under them.
                        case 3:  //Approach
                            cmnuAction.MenuItems[0].Text = "Assign &New";
                            cmnuAction.MenuItems[0].Enabled = false;
                            break;
                    }

                    // Problems always carry 0 (set in BuildTree), so only goals and approaches can
                    // show the remove text.
                    if (Loc.MandatoryFlag == 1)
                    {
                        cmnuAction.MenuItems[2].Text = "Remove &Recommendation";
                    }

                    // The title is rewritten only when the problem changes. Handlers set
                    // CPProblemLibraryID to 0 before rebuilding so that the next selection
                    // rewrites it.
                    if (CPProblemLibraryID != Loc.CPProblemLibraryID)
                    {
                        this.gbRules.Text = "Rule Sets: " + Loc.CPProblemLibraryTitle;
                    }
                    // Goals and approaches carry their problem's ID. Selecting goal 8 under
                    // problem 5 therefore sets CPProblemLibraryID to 5, and the rule-set area
                    // shows problem 5's sets.
                    CPProblemLibraryID = Loc.CPProblemLibraryID;
                    CPProblemLibraryTitle = Loc.CPProblemLibraryTitle;
                }
            }
        }

        /// <summary>
        /// Holds the library tables (CPProblem, CPGoal, CPApproach, XREFCPPGALibrary, RuleSets,
        /// RuleSetsRules, Rules, the approach discipline and document-type tables) plus the two
        /// copied lookup tables. It is replaced as a whole on every RebuildData and never edited in
        /// place.
        /// </summary>
        private DataSet dsLibrary;
        /// <summary>
        /// Set to true by RebuildData. SetupMenu, treeView1_MouseDown and UpdateRuleSets all do
        /// nothing useful until it is true.
        /// </summary>
        private bool DataLoaded;
        /// <summary>
        /// Passed as-is to the editor and picker dialogs.
        /// </summary>
        private DataSet dsLookup;
        /// <summary>
        /// Problem whose rule sets are listed. BuildRuleSetTree filters on it, so at 0 it lists
        /// only sets stored with problem ID 0.
        /// </summary>
        private int CPProblemLibraryID;
        private string CPProblemLibraryTitle = "";

        /// <summary>
        /// Reloads the library and lookups from the server. It also collapses the rule-set area, so
        /// callers that want it open must set RulesExpanded after this call.
        /// </summary>
        private void RebuildData()
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Set before loading so that UpdateRuleSets at the end of this method treats the data
            // as loaded.
            DataLoaded = true;

            bReadOnly = false;

            Velreto.Server.Careplan sr = new Velreto.Server.Careplan();

            dsLibrary = new DataSet();
            // Both server calls use the org unit from the security context, each with its own new
            // key.
            dsLibrary = sr.LibrarySelect(sContext.OrgUnitID, 0, sContext.GenerateKey());
            dsLookup = sr.LookupSelect(sContext.OrgUnitID, sContext.GenerateKey());
            // A DataTable can belong to only one DataSet, so the lookup tables are copied before
            // being added to dsLibrary.
            dsLibrary.Tables.Add(dsLookup.Tables["xCPDiscipline"].Copy());
            dsLibrary.Tables.Add(dsLookup.Tables["FacilityAttribute"].Copy());

            RulesExpanded = false;
            // With DataLoaded true and RulesExpanded false, this shows the expand label and button
            // and hides the group.
            UpdateRuleSets();
            Cursor.Current = System.Windows.Forms.Cursors.Default;
            return;
        }

        public bool CheckEditMode()
        {
            bool rt = false;
            return rt;
        }

        /// <summary>
        /// Rebuilds the whole tree from dsLibrary, then selects the node named by typeID and the
        /// IDs of its path. typeID 0 leaves nothing selected. Problems are sorted by title.
        /// </summary>
        public void BuildTree(int typeID, int ProblemID, int GoalID, int ApproachID)
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Clearing the nodes also drops the current selection, so only the search below can
            // select anything.
            treeView1.Nodes.Clear();

            // CurrentRows leaves out deleted rows. The empty filter keeps every problem, and
            // sorting is by Title.
            foreach (DataRowView Row_Prob in new DataView(dsLibrary.Tables["CPProblem"], "", "Title", DataViewRowState.CurrentRows))
            {
                CareplanLibraryNode tvParentNode;
                // Problems get the status marker but no mandatory marker, because the mandatory
                // flag belongs to a link row.
                tvParentNode = new CareplanLibraryNode(Row_Prob["Title"].ToString() + " " + GetTypeString((int)Row_Prob["RecordStatus"]));
                // For a problem, MainID and CPProblemLibraryID hold the same ID.
                tvParentNode.MainID = (int)Row_Prob["CPProblemLibraryID"];
                tvParentNode.ParentID = 0;
                tvParentNode.TypeID = 1;
                // Only problem nodes get StrengthFlag. menuItem2_Click reads it only for type 1.
                tvParentNode.StrengthFlag = (int)Row_Prob["StrengthFlag"];
                tvParentNode.Status = (int)Row_Prob["RecordStatus"];
                tvParentNode.ForeColor = GetColor((int)Row_Prob["RecordStatus"]);
                tvParentNode.CPProblemLibraryID = (int)Row_Prob["CPProblemLibraryID"];
                tvParentNode.CPProblemLibraryTitle = Row_Prob["Title"].ToString();
                tvParentNode.MandatoryFlag = 0;


                // The search after the loop repeats this selection once all nodes are in the tree.
                if ((typeID == 1) && (ProblemID == (int)Row_Prob["CPProblemLibraryID"]))
                {
                    this.treeView1.SelectedNode = tvParentNode;
                }

                // Goal links are cross-reference rows whose approach ID is 0. A goal or approach
                // ID with no matching row is skipped without a node.
                foreach (DataRowView Row_Goal in new DataView(dsLibrary.Tables["XREFCPPGALibrary"], "CPApproachLibraryID = 0 AND CPProblemLibraryID = " + Row_Prob["CPProblemLibraryID"].ToString(), "", DataViewRowState.CurrentRows))
                {
                    // The goal ID from the link row is put straight into the filter text. The
                    // first matching goal row is used.
                    DataRow[] dr = dsLibrary.Tables["CPGoal"].Select("CPGoalLibraryID = " + Row_Goal["CPGoalLibraryID"].ToString());

                    if (dr.GetLength(0) > 0)
                    {
                        CareplanLibraryNode cNode;
                        // The status marker comes from the goal row and the mandatory marker from
                        // the link row.
                        cNode = new CareplanLibraryNode(dr[0]["Title"].ToString() + " " + GetTypeString((int)dr[0]["RecordStatus"]) + " " + GetMandatoryString((int)Row_Goal["MandatoryFlag"]));
                        cNode.MainID = (int)dr[0]["CPGoalLibraryID"];
                        cNode.ParentID = tvParentNode.MainID;
                        cNode.TypeID = 2;
                        cNode.Status = (int)dr[0]["RecordStatus"];
                        cNode.ForeColor = GetColor((int)dr[0]["RecordStatus"]);
                        // This lets a selected goal drive the rule-set area for its problem.
                        cNode.CPProblemLibraryID = tvParentNode.MainID;
                        cNode.CPProblemLibraryTitle = tvParentNode.CPProblemLibraryTitle;
                        // Taken from the link, so the same goal can be flagged under one problem
                        // and not under another.
                        cNode.MandatoryFlag = (int)Row_Goal["MandatoryFlag"];

                        // For a goal target only its problem is expanded, which is enough to make
                        // the goal visible.
                        if ((typeID == 2) && (GoalID == (int)dr[0]["CPGoalLibraryID"]) && (ProblemID == tvParentNode.MainID))
                        {
                            tvParentNode.Expand();
                        }

                        // This view also matches the goal's own link row (approach ID 0). That row
                        // adds no node when the approach lookup for ID 0 finds nothing.
                        foreach (DataRowView Row_App in new DataView(dsLibrary.Tables["XREFCPPGALibrary"], "CPGoalLibraryID = " + dr[0]["CPGoalLibraryID"].ToString() + " AND CPProblemLibraryID = " + Row_Prob["CPProblemLibraryID"].ToString(), "", DataViewRowState.CurrentRows))
                        {
                            DataRow[] dr1 = dsLibrary.Tables["CPApproach"].Select("CPApproachLibraryID = " + Row_App["CPApproachLibraryID"].ToString());

                            if (dr1.GetLength(0) > 0)
                            {
                                CareplanLibraryNode aNode;
                                // Like goals, approaches take their status from the approach row
                                // and their mandatory flag from the link row.
                                aNode = new CareplanLibraryNode(dr1[0]["Title"].ToString() + " " + GetTypeString((int)dr1[0]["RecordStatus"]) + " " + GetMandatoryString((int)Row_App["MandatoryFlag"]));
                                aNode.MainID = (int)dr1[0]["CPApproachLibraryID"];
                                aNode.ParentID = cNode.MainID;
                                aNode.TypeID = 3;
                                aNode.Status = (int)dr1[0]["RecordStatus"];
                                aNode.ForeColor = GetColor((int)dr1[0]["RecordStatus"]);
                                // Approaches also point at their top-level problem, so selecting
                                // one shows that problem's rule sets.
                                aNode.CPProblemLibraryID = tvParentNode.CPProblemLibraryID;
                                aNode.CPProblemLibraryTitle = tvParentNode.CPProblemLibraryTitle;
                                aNode.MandatoryFlag = (int)Row_App["MandatoryFlag"];

                                // Every ID on the path must match, so an approach linked under two
                                // goals is expanded only along the requested path.
                                if ((typeID == 3) && (ApproachID == (int)dr1[0]["CPApproachLibraryID"]) && (GoalID == cNode.MainID) && (ProblemID == tvParentNode.MainID))
                                {
                                    tvParentNode.Expand();
                                    cNode.Expand();
                                }

                                // Children are attached before the parent is added to the tree, so
                                // each problem enters the tree fully built.
                                cNode.Nodes.Add(aNode);
                            }
                        }
                        tvParentNode.Nodes.Add(cNode);
                    }
                }

                treeView1.Nodes.Add(tvParentNode);
            }

            // Matching uses every ID on the path, because the same goal or approach can be linked
            // under several problems. For example, typeID 3 with IDs (5, 8, 12) selects approach
            // 12 only under goal 8 of problem 5.
            if (typeID > 0)
            {
                // Problems are searched only at the top level.
                if (typeID == 1)
                {
                    foreach (TreeNode tn in treeView1.Nodes)
                    {
                        if (((CareplanLibraryNode)tn).MainID == ProblemID && ((CareplanLibraryNode)tn).TypeID == typeID)
                        {
                            treeView1.SelectedNode = tn;
                            break;
                        }
                    }
                }
                else if (typeID == 2)
                {
                    // Goals are searched one level down, and their parent problem's ID must also
                    // match.
                    foreach (TreeNode tn in treeView1.Nodes)
                    {
                        if (tn.Nodes.Count > 0)
                        {
                            foreach (TreeNode tn1 in tn.Nodes)
                            {
                                if (((CareplanLibraryNode)tn1).MainID == GoalID && ((CareplanLibraryNode)tn1).TypeID == typeID && ((CareplanLibraryNode)tn).MainID == ProblemID)
                                {
                                    treeView1.SelectedNode = tn1;
                                    // break leaves only the innermost loop, and the outer loops
                                    // keep scanning.
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Approaches are searched two levels down, and the goal and problem IDs must
                    // both match.
                    foreach (TreeNode tn in treeView1.Nodes)
                    {
                        if (tn.Nodes.Count > 0)
                        {
                            foreach (TreeNode tn1 in tn.Nodes)
                            {
                                if (tn1.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tn2 in tn1.Nodes)
                                    {
                                        if (((CareplanLibraryNode)tn2).MainID == ApproachID && ((CareplanLibraryNode)tn2).TypeID == typeID && ((CareplanLibraryNode)tn1).MainID == GoalID && ((CareplanLibraryNode)tn).MainID == ProblemID)
                                        {
                                            treeView1.SelectedNode = tn2;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }

            this.mblnIsCollapsed = true;
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// RecordStatus -1 is drawn blue. 0 and every other value are drawn black.
        /// </summary>
        private System.Drawing.Color GetColor(int Type)
        {
            // Starts as black, so statuses that no case matches stay black.
            System.Drawing.Color rt = System.Drawing.Color.Black;

            switch (Type)
            {
                case -1:
                    rt = System.Drawing.Color.Blue;
                    break;
                case 0:
                    rt = System.Drawing.Color.Black;
                    break;
            }

            return rt;
        }

        /// <summary>
        /// Returns "(I)" for RecordStatus -1 and an empty string otherwise. Node texts therefore
        /// end in spaces, e.g. "Pain" + " " + "" + " " + "" gives "Pain  ".
        /// </summary>
        private string GetTypeString(int Type)
        {
            string rt = "";

            switch (Type)
            {
                case -1:
                    rt = "(I)";
                    break;
            }

            return rt;
        }

        /// <summary>
        /// Returns "(M)" for flag 1 and an empty string otherwise. For example, "Walk daily" with
        /// status 0 and flag 1 becomes "Walk daily" + " " + "" + " " + "(M)" = "Walk daily  (M)".
        /// </summary>
        private String GetMandatoryString(int MandatoryFlag)
        {
            string rt = "";

            switch (MandatoryFlag)
            {
                case 1:
                    rt = "(M)";
                    break;
            }

            return rt;
        }
       
        #endregion

        #region Constructor

        public PanelLibrary()
        {
            // Builds the controls only. No data is loaded until Initialize.
            InitializeComponent();
        }

        #endregion

        #region EventHandlers

        #region Initial Selection Events

        private void btnGo_Click(object sender, System.EventArgs e)
        {
            // Clearing the problem ID makes the next selection rewrite the rule-set title.
            CPProblemLibraryID = 0;
            CPProblemLibraryTitle = "";

            // Full reload from the server, then a redraw with nothing selected.
            RebuildData();
            BuildTree(0, 0, 0, 0);
            SetupMenu();
            HideRuleSets();
        }

        #endregion

        private void btnAddProblem_Click(object sender, System.EventArgs e)
        {
            frmAddEditLibrary frmAELibrary = new frmAddEditLibrary();
            // ID 0 with an empty title and type 1: the same shape of call that menuItem1_Click
            // makes for a new record one level down.
            frmAELibrary.Initialize(0, "", 1, "", bReadOnly, dsLookup, null, 0);
            frmAELibrary.OnSetWSReadonly += new frmAddEditLibrary.SetWSReadonlyEventHandler(frmAEL_OnSetWSReadonly);
            frmAELibrary.OnSetWSReload += new frmAddEditLibrary.SetWSReloadEventHandler(frmAEL_OnSetWSReload);
            frmAELibrary.StartPosition = FormStartPosition.CenterParent;
            frmAELibrary.ShowDialog(this.ParentForm);
        }

        /// <summary>
        /// Once raised, read-only applies to every editor opened later, until Initialize or
        /// RebuildData clears bReadOnly.
        /// </summary>
        private void frmAEL_OnSetWSReadonly(object frmAddEditLibrary, EventArgs ReadonlyArgs)
        {
            bReadOnly = true;
        }

        private void frmAEL_OnSetWSReload(object frmAELibrary, EventArgs ReloadArgs)
        {
        }

        /// <summary>
        /// The menu is attached only while a node is selected. SetupMenu also disables the button
        /// when there is no selection.
        /// </summary>
        private void btnAction_Click(object sender, System.EventArgs e)
        {
            if (this.treeView1.SelectedNode != null)
            {
                btnAction.ContextMenu = cmnuAction;
            }
            else
            {
                btnAction.ContextMenu = null;
            }
        }

        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            if (this.treeView1.SelectedNode != null)
            {
                CareplanLibraryNode Node = (CareplanLibraryNode)this.treeView1.SelectedNode;

                // Approaches are the lowest level, so type 3 opens nothing.
                if (Node.TypeID < 3)
                {
                    frmAddEditLibrary frmAELibrary = new frmAddEditLibrary();
                    frmAELibrary.OnSetWSReadonly += new frmAddEditLibrary.SetWSReadonlyEventHandler(frmAEL_OnSetWSReadonly);
                    frmAELibrary.OnSetWSReload += new frmAddEditLibrary.SetWSReloadEventHandler(frmAEL_OnSetWSReload);
                    // One level down from the selection: a problem (1) gives 2, and a goal (2)
                    // gives 3.
                    frmAELibrary.Initialize(0, "", Node.TypeID + 1, "", bReadOnly, dsLookup, null, 0);
                    frmAELibrary.StartPosition = FormStartPosition.CenterParent;
                    frmAELibrary.ShowDialog(this.ParentForm);
                }
            }
        }

        /// <summary>
        /// Opens the editor on the selected node's record. Approaches also get copies of their
        /// discipline and document-type tables, and only problems pass a StrengthFlag.
        /// </summary>
        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            if (this.treeView1.SelectedNode != null)
            {
                CareplanLibraryNode Node = (CareplanLibraryNode)this.treeView1.SelectedNode;
                DataRow[] dr;
                // Stays empty for problems and goals but is still passed to the editor.
                DataSet dsDisciplines = new DataSet("ApproachDS");

                if (Node.TypeID == 1)
                {
                    dr = dsLibrary.Tables["CPProblem"].Select("CPProblemLibraryID = " + Node.MainID.ToString(), "", DataViewRowState.CurrentRows);
                }
                else if (Node.TypeID == 2)
                {
                    dr = dsLibrary.Tables["CPGoal"].Select("CPGoalLibraryID = " + Node.MainID.ToString(), "", DataViewRowState.CurrentRows);
                }
                else
                {
                    dr = dsLibrary.Tables["CPApproach"].Select("CPApproachLibraryID = " + Node.MainID.ToString(), "", DataViewRowState.CurrentRows);
                    // Only approaches get these two tables, as copies taken from dsLibrary.
                    dsDisciplines.Tables.Add(dsLibrary.Tables["CPApproachDiscipline"].Copy());
                    dsDisciplines.Tables.Add(dsLibrary.Tables["XREFCPApproachLibraryxEMRDocumentType"].Copy());
                }

                // If the record row is missing from dsLibrary, no editor opens.
                if (dr.GetLength(0) > 0)
                {
                    frmAddEditLibrary frmAELibrary = new frmAddEditLibrary();
                    frmAELibrary.OnSetWSReadonly += new frmAddEditLibrary.SetWSReadonlyEventHandler(frmAEL_OnSetWSReadonly);
                    frmAELibrary.OnSetWSReload += new frmAddEditLibrary.SetWSReloadEventHandler(frmAEL_OnSetWSReload);
                    // DescriptionRTF is passed as stored, with no EncodeRTF or DecodeRTF step
                    // here.
                    frmAELibrary.Initialize(Node.MainID, dr[0]["Title"].ToString(), Node.TypeID, dr[0]["DescriptionRTF"].ToString(), bReadOnly, dsLookup, dsDisciplines, Node.TypeID == 1 ? (int)dr[0]["StrengthFlag"] : 0);
                    frmAELibrary.StartPosition = FormStartPosition.CenterParent;
                    frmAELibrary.ShowDialog(this.ParentForm);
                }
            }
        }

        /// <summary>
        /// Order matters: SetupMenu copies the node's problem ID into CPProblemLibraryID before
        /// UpdateRuleSets builds the rule-set tree from it.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SetupMenu();
            UpdateRuleSets();
        }

        /// <summary>
        /// Setting SelectedNode raises AfterSelect, which reruns SetupMenu, so the menu texts match
        /// the clicked node before the menu is shown.
        /// </summary>
        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            if (DataLoaded)
            {
                // Refreshes the button and menu state on every mouse press, before the right-click
                // check.
                SetupMenu();
                if (e.Button == MouseButtons.Right)
                {
                    // A right-click on empty space shows no menu and leaves the selection as it
                    // was.
                    if (treeView1.GetNodeAt(e.X, e.Y) != null)
                    {
                        treeView1.SelectedNode = treeView1.GetNodeAt(e.X, e.Y);
                        cmnuAction.Show(treeView1, new Point(e.X, e.Y));
                    }
                }
            }
        }

        private void btnExpand_Click(object sender, System.EventArgs e)
        {
            if (this.mblnIsCollapsed)
            {
                // ExpandAll and CollapseAll affect every level at once.
                treeView1.ExpandAll();
            }
            else
            {
                treeView1.CollapseAll();
            }
            this.mblnIsCollapsed = !this.mblnIsCollapsed;
        }

        /// <summary>
        /// Starts from everything hidden, then shows either the expand button or the group with its
        /// tree, according to RulesExpanded. Nothing shows until data is loaded.
        /// </summary>
        public void UpdateRuleSets()
        {
            HideRuleSets();
            if (DataLoaded)
            {
                HideRulesExpand(RulesExpanded);
                if (RulesExpanded)
                {
                    // The rule-set tree is built only while the area is open, so a collapsed area
                    // stays unfilled.
                    BuildRuleSetTree();
                }
            }
        }

        /// <summary>
        /// HideRulesExpand(false) shows the expand label and button, and the next two lines hide
        /// them again, so no rule-set control stays visible.
        /// </summary>
        public void HideRuleSets()
        {
            HideRulesExpand(false);
            lblRuleSetExpand.Visible = false;
            btnRulesExpand.Visible = false;
        }

        private void btnRulesCollapse_Click(object sender, EventArgs e)
        {
            RulesExpanded = false;
            UpdateRuleSets();
        }

        private void btnRulesExpand_Click(object sender, EventArgs e)
        {
            // Opening builds the list for the current CPProblemLibraryID through UpdateRuleSets.
            RulesExpanded = true;
            UpdateRuleSets();
        }

        /// <summary>
        /// true shows the group and the collapse button. false shows the expand button. The main
        /// tree ends 15 px above whichever button is shown. At the designer size that is 268 - 48 -
        /// 15 = 205 px, or 566 - 48 - 15 = 503 px.
        /// </summary>
        private void HideRulesExpand(bool bHide)
        {
            gbRules.Visible = bHide;
            lblRuleSetCollapse.Visible = bHide;
            btnRulesCollapse.Visible = bHide;
            lblRuleSetExpand.Visible = !bHide;
            btnRulesExpand.Visible = !bHide;
            if (bHide)
            {
                // The collapse button sits above the group. Ending the tree there keeps the tree
                // and the group from overlapping.
                this.treeView1.Height = btnRulesCollapse.Top - this.treeView1.Top - 15;
            }
            else
            {
                this.treeView1.Height = btnRulesExpand.Top - this.treeView1.Top - 15;
            }
        }

        private void btnRulesAdd_Click(object sender, EventArgs e)
        {
            frmRuleSetAddEdit frmRuleSetAE = new frmRuleSetAddEdit();
            // The dialog gets its own copies of the rule tables. It is given 0 as the set ID,
            // where btnRulesEdit_Click gives the selected set's ID.
            frmRuleSetAE.Initialize(dsLibrary.Tables["RuleSetsRules"].Copy(), dsLibrary.Tables["Rules"].Copy(), CPProblemLibraryID, CPProblemLibraryTitle, 0);
            frmRuleSetAE.StartPosition = FormStartPosition.CenterParent;
            frmRuleSetAE.ShowDialog(this.ParentForm);
            // The tree is reloaded only when the dialog reports a positive ReturnVal.
            // RulesExpanded is set after RebuildData because RebuildData collapses the area.
            if (frmRuleSetAE.ReturnVal > 0)
            {
                RebuildData();
                // The reload closes the area, so it is reopened here to show the changed sets.
                RulesExpanded = true;
                UpdateRuleSets();
                BuildRuleSetTree();
            }
        }

        private void btnRulesEdit_Click(object sender, EventArgs e)
        {
            // A selected rule node carries its set's CPRuleSetID, so selecting a rule edits the
            // whole set. With no selection, reading the ID throws, and the catch turns that into
            // 0.
            CareplanRuleSetNode Selection = (CareplanRuleSetNode)this.tvRules.SelectedNode;

            int CPRuleSetID;
            try
            {
                CPRuleSetID = Selection.CPRuleSetID;
            }
            catch
            {
                CPRuleSetID = 0;
            }

            // A zero ID, from no selection or from a node whose set ID is 0, leads to the prompt
            // instead of the dialog.
            if (CPRuleSetID > 0)
            {
                frmRuleSetAddEdit frmRuleSetAE = new frmRuleSetAddEdit();
                frmRuleSetAE.Initialize(dsLibrary.Tables["RuleSetsRules"].Copy(), dsLibrary.Tables["Rules"].Copy(), CPProblemLibraryID, CPProblemLibraryTitle, CPRuleSetID);
                frmRuleSetAE.StartPosition = FormStartPosition.CenterParent;
                frmRuleSetAE.ShowDialog(this.ParentForm);
                if (frmRuleSetAE.ReturnVal > 0)
                {
                    RebuildData();
                    RulesExpanded = true;
                    UpdateRuleSets();
                    BuildRuleSetTree();
                }
            }
            else
            {
                MessageBox.Show("Please select a Rule Set.");
            }
        }

        /// <summary>
        /// Whether the rule-set group is open. Initialize and RebuildData set it to false, the
        /// rule-set change handlers set it to true, and only UpdateRuleSets reads it.
        /// </summary>
        bool RulesExpanded;

        /// <summary>
        /// Lists the rule sets of CPProblemLibraryID by name, each with its rules by name.
        /// </summary>
        private void BuildRuleSetTree()
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            tvRules.Nodes.Clear();

            // Sets are filtered by the shared problem ID and sorted by RuleSetName.
            foreach (DataRowView RuleSet in new DataView(dsLibrary.Tables["RuleSets"], "CPProblemLibraryID=" + CPProblemLibraryID.ToString(), "RuleSetName", DataViewRowState.CurrentRows))
            {
                CareplanRuleSetNode RuleSetParentNode;
                RuleSetParentNode = new CareplanRuleSetNode(RuleSet["RuleSetName"].ToString());
                // Set nodes hold the set ID in both CPRuleSetID and MainID.
                RuleSetParentNode.CPRuleSetID = (int)RuleSet["CPRuleSetID"];
                RuleSetParentNode.CPProblemLibraryID = (int)RuleSet["CPProblemLibraryID"];
                RuleSetParentNode.MainID = (int)RuleSet["CPRuleSetID"];

                DataView dv = new DataView(dsLibrary.Tables["RuleSetsRules"], "CPRuleSetID=" + RuleSet["CPRuleSetID"].ToString(), "RuleName", DataViewRowState.CurrentRows);
                // Taken before the loop so that the countdown below can tell which rule comes
                // last.
                int Count = dv.Count;
                foreach (DataRowView RuleSetRule in dv)
                {
                    // Every rule except the last gets " AND". Count counts down, so rules A, B, C
                    // show as "A AND", "B AND", "C".
                    string sAND;
                    if (Count == 1)
                        sAND = "";
                    else
                        sAND = " AND";
                    CareplanRuleSetNode RuleSetChildNode;
                    RuleSetChildNode = new CareplanRuleSetNode(RuleSetRule["RuleName"].ToString() + sAND);
                    RuleSetChildNode.CPRuleSetID = (int)RuleSetRule["CPRuleSetID"];
                    RuleSetChildNode.CPProblemLibraryID = (int)RuleSetRule["CPProblemLibraryID"];
                    // Child nodes hold the rule ID in MainID, while set nodes hold the set ID
                    // there.
                    RuleSetChildNode.MainID = (int)RuleSetRule["CPRuleID"];
                    RuleSetParentNode.Nodes.Add(RuleSetChildNode);
                    Count--;
                }
                tvRules.Nodes.Add(RuleSetParentNode);
            }
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void btnRulesDelete_Click(object sender, EventArgs e)
        {
            // A null selection makes the property read throw, which the catch turns into 0, giving
            // the prompt below.
            CareplanRuleSetNode Selection = (CareplanRuleSetNode)this.tvRules.SelectedNode;

            int CPRuleSetID;
            try
            {
                CPRuleSetID = Selection.CPRuleSetID;
            }
            catch
            {
                CPRuleSetID = 0;
            }

            if (CPRuleSetID > 0)
            {
                // Nothing is removed unless the user answers Yes.
                if (MessageBox.Show("Are you sure you want to remove the selected Rule Set?", "Remove Rule Set?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    Velreto.Server.Careplan sr = new Velreto.Server.Careplan();
                    // The removal happens only on the server. dsLibrary is refreshed by the full
                    // reload that follows, not edited locally.
                    sr.RuleSetRemove(CPRuleSetID, sContext.GenerateKey());
                    RebuildData();
                    RulesExpanded = true;
                    UpdateRuleSets();
                    BuildRuleSetTree();
                }
            }
            else
            {
                MessageBox.Show("Please select a Rule Set.");
            }
        }

        /// <summary>
        /// Links an existing record one level below the selected problem or goal. From a problem,
        /// the insert has approach ID 0, which is the goal-link form BuildTree reads. If nothing is
        /// picked, the tree is rebuilt with the original node selected.
        /// </summary>
        private void menuItem1_Click_1(object sender, EventArgs e)
        {
            if (this.treeView1.SelectedNode != null)
            {
                CareplanLibraryNode Node = (CareplanLibraryNode)this.treeView1.SelectedNode;

                if ((Node.TypeID == 1) || (Node.TypeID == 2))
                {
                    frmLibrarySelectAdmin LibSelAdmin = new frmLibrarySelectAdmin();
                    // Asks the picker for records of the type one level below the selection.
                    LibSelAdmin.Intialize(Node.TypeID + 1, dsLookup, 0);
                    LibSelAdmin.StartPosition = FormStartPosition.CenterParent;
                    LibSelAdmin.ShowDialog(this.ParentForm);

                    int ProblemID = 0;
                    int GoalID = 0;
                    int ApproachID = 0;
                    int TypeID;

                    TypeID = Node.TypeID;

                    if (Node.TypeID == 1)
                    {
                        ProblemID = Node.MainID;
                    }
                    else if (Node.TypeID == 2)
                    {
                        // A goal's parent node is always its problem, so the link being added is
                        // identified by problem and goal.
                        ProblemID = ((CareplanLibraryNode)Node.Parent).MainID;
                        GoalID = Node.MainID;
                    }

                    if (LibSelAdmin.LibraryID > 0)
                    {
                        if (Node.TypeID == 1)
                        {
                            GoalID = LibSelAdmin.LibraryID;
                        }
                        else if (Node.TypeID == 2)
                        {
                            ApproachID = LibSelAdmin.LibraryID;
                        }

                        Velreto.Server.Careplan sr = new Velreto.Server.Careplan();
                        // Worked case: picking approach 12 for goal 8 under problem 5 inserts (5,
                        // 8, 12). BuildTree(3, 5, 8, 12) then selects the new approach, with
                        // problem 5 and goal 8 expanded.
                        sr.LibraryXREFInsert(ProblemID, GoalID, ApproachID, this.sContext.GenerateKey());

                        // Moves the selection target down to the newly linked child.
                        TypeID = Node.TypeID + 1;
                    }

                    CPProblemLibraryID = 0;
                    CPProblemLibraryTitle = "";
                    
                    RebuildData();
                    // If nothing was picked, TypeID still equals the original type, so the same
                    // node is selected again.
                    BuildTree(TypeID, ProblemID, GoalID, ApproachID);
                    SetupMenu();
                    HideRuleSets();
                }
            }
        }

        /// <summary>
        /// Removes the link of a goal or approach, not the record itself. Problems cannot be
        /// removed here.
        /// </summary>
        private void menuItem2_Click_1(object sender, EventArgs e)
        {
            if (this.treeView1.SelectedNode != null)
            {
                CareplanLibraryNode Node = (CareplanLibraryNode)this.treeView1.SelectedNode;

                // Problems have no link above them, so only goals and approaches get here.
                if ((Node.TypeID == 2) || (Node.TypeID == 3))
                {
                    if (MessageBox.Show("Are you sure you want to remove the selected item?", "Remove Item?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        int ProblemID = 0;
                        int GoalID = 0;
                        int ApproachID = 0;
                        int TypeID;

                        TypeID = Node.TypeID;

                        if (Node.TypeID == 2)
                        {
                            // Removing goal 8 from problem 5 sends (5, 8, 0), the goal-link form
                            // with approach ID 0.
                            ProblemID = ((CareplanLibraryNode)Node.Parent).MainID;
                            GoalID = Node.MainID;
                        }
                        else if (Node.TypeID == 3)
                        {
                            // Relies on the fixed depth: an approach's parent is a goal, and the
                            // goal's parent is a problem.
                            ProblemID = ((CareplanLibraryNode)((CareplanLibraryNode)Node.Parent).Parent).MainID;
                            GoalID = ((CareplanLibraryNode)Node.Parent).MainID;
                            ApproachID = Node.MainID;
                        }

                        Velreto.Server.Careplan sr = new Velreto.Server.Careplan();
                        // Only the link row is deleted on the server. The goal or approach record
                        // stays in the library.
                        sr.LibraryXREFDelete(ProblemID, GoalID, ApproachID, this.sContext.GenerateKey());

                        // Selects the parent, because the removed node is gone. Removing approach
                        // A from goal G under problem P calls BuildTree(2, P, G, A), and A is
                        // ignored for type 2.
                        TypeID = Node.TypeID - 1;

                        CPProblemLibraryID = 0;
                        CPProblemLibraryTitle = "";
                        
                        RebuildData();
                        // A removed goal gives TypeID 1, so its problem is selected. The goal ID
                        // passed along is not used for type 1.
                        BuildTree(TypeID, ProblemID, GoalID, ApproachID);
                        SetupMenu();
                        HideRuleSets();
                    }
                }
            }
        }

        #endregion

        #region Components

        /// <summary>
        /// Designer layout. It connects menuItem1, menuItem2 and menuItem3 to menuItem1_Click_1,
        /// menuItem2_Click_1 and menuItem3_Click, and it connects treeView1's AfterSelect and
        /// MouseDown events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelLibrary));
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnExpand = new Velreto.Client.Common.VelretoButton();
            this.btnAction = new Velreto.Client.Common.MenuButton();
            this.cmnuAction = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.lblRuleSetCollapse = new System.Windows.Forms.Label();
            this.btnRulesCollapse = new Velreto.Client.Common.VelretoButton();
            this.gbRules = new System.Windows.Forms.GroupBox();
            this.tvRules = new System.Windows.Forms.TreeView();
            this.btnRulesAdd = new Velreto.Client.Common.VelretoButton();
            this.btnRulesEdit = new Velreto.Client.Common.VelretoButton();
            this.btnRulesDelete = new Velreto.Client.Common.VelretoButton();
            this.btnRulesExpand = new Velreto.Client.Common.VelretoButton();
            this.lblRuleSetExpand = new System.Windows.Forms.Label();
            this.btnProblem = new Velreto.Client.Common.VelretoButton();
            this.btnGoal = new Velreto.Client.Common.VelretoButton();
            this.btnApproach = new Velreto.Client.Common.VelretoButton();
            this.gbRules.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(20, 48);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(756, 216);
            this.treeView1.TabIndex = 14;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "p_active.ico");
            this.imageList1.Images.SetKeyName(1, "g_active.ico");
            this.imageList1.Images.SetKeyName(2, "a_active.ico");
            this.imageList1.Images.SetKeyName(3, "s_active.ico");
            // 
            // btnExpand
            // 
            this.btnExpand.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnExpand.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExpand.Icon = "plusminus_24";
            this.btnExpand.Location = new System.Drawing.Point(108, 12);
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.ReadOnlyDisabled = false;
            this.btnExpand.Size = new System.Drawing.Size(34, 34);
            this.btnExpand.TabIndex = 12;
            this.btnExpand.UseVisualStyleBackColor = false;
            this.btnExpand.Click += new System.EventHandler(this.btnExpand_Click);
            // 
            // btnAction
            // 
            this.btnAction.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAction.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAction.Icon = "";
            this.btnAction.Location = new System.Drawing.Point(19, 16);
            this.btnAction.Name = "btnAction";
            this.btnAction.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.btnAction.ReadOnlyDisabled = false;
            this.btnAction.Size = new System.Drawing.Size(75, 26);
            this.btnAction.TabIndex = 11;
            this.btnAction.Text = "Action";
            this.btnAction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAction.UseVisualStyleBackColor = false;
            this.btnAction.Click += new System.EventHandler(this.btnAction_Click);
            // 
            // cmnuAction
            // 
            this.cmnuAction.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2,
            this.menuItem3});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "Assign &New";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click_1);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "Remove";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click_1);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 2;
            this.menuItem3.Text = "Set as &Recommendation";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // lblRuleSetCollapse
            // 
            this.lblRuleSetCollapse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRuleSetCollapse.AutoSize = true;
            this.lblRuleSetCollapse.Font = new System.Drawing.Font("Verdana", 12F);
            this.lblRuleSetCollapse.Location = new System.Drawing.Point(17, 272);
            this.lblRuleSetCollapse.Name = "lblRuleSetCollapse";
            this.lblRuleSetCollapse.Size = new System.Drawing.Size(86, 18);
            this.lblRuleSetCollapse.TabIndex = 19;
            this.lblRuleSetCollapse.Text = "Rule Sets";
            // 
            // btnRulesCollapse
            // 
            this.btnRulesCollapse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRulesCollapse.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRulesCollapse.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRulesCollapse.Icon = "";
            this.btnRulesCollapse.Location = new System.Drawing.Point(109, 268);
            this.btnRulesCollapse.Name = "btnRulesCollapse";
            this.btnRulesCollapse.ReadOnlyDisabled = false;
            this.btnRulesCollapse.Size = new System.Drawing.Size(32, 26);
            this.btnRulesCollapse.TabIndex = 20;
            this.btnRulesCollapse.Text = "-";
            this.btnRulesCollapse.UseVisualStyleBackColor = false;
            this.btnRulesCollapse.Click += new System.EventHandler(this.btnRulesCollapse_Click);
            // 
            // gbRules
            // 
            this.gbRules.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbRules.Controls.Add(this.tvRules);
            this.gbRules.Controls.Add(this.btnRulesAdd);
            this.gbRules.Controls.Add(this.btnRulesEdit);
            this.gbRules.Controls.Add(this.btnRulesDelete);
            this.gbRules.Location = new System.Drawing.Point(24, 304);
            this.gbRules.Name = "gbRules";
            this.gbRules.Size = new System.Drawing.Size(752, 256);
            this.gbRules.TabIndex = 21;
            this.gbRules.TabStop = false;
            this.gbRules.Text = "Rule Sets: ";
            // 
            // tvRules
            // 
            this.tvRules.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvRules.Location = new System.Drawing.Point(8, 24);
            this.tvRules.Name = "tvRules";
            this.tvRules.Size = new System.Drawing.Size(736, 194);
            this.tvRules.TabIndex = 3;
            // 
            // btnRulesAdd
            // 
            this.btnRulesAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRulesAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRulesAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRulesAdd.Icon = "add_16";
            this.btnRulesAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRulesAdd.Location = new System.Drawing.Point(507, 224);
            this.btnRulesAdd.Name = "btnRulesAdd";
            this.btnRulesAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnRulesAdd.ReadOnlyDisabled = true;
            this.btnRulesAdd.Size = new System.Drawing.Size(75, 26);
            this.btnRulesAdd.TabIndex = 2;
            this.btnRulesAdd.Text = "Add";
            this.btnRulesAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRulesAdd.UseVisualStyleBackColor = false;
            this.btnRulesAdd.Click += new System.EventHandler(this.btnRulesAdd_Click);
            // 
            // btnRulesEdit
            // 
            this.btnRulesEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRulesEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRulesEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRulesEdit.Icon = "edit_16";
            this.btnRulesEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRulesEdit.Location = new System.Drawing.Point(588, 224);
            this.btnRulesEdit.Name = "btnRulesEdit";
            this.btnRulesEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnRulesEdit.ReadOnlyDisabled = true;
            this.btnRulesEdit.Size = new System.Drawing.Size(75, 26);
            this.btnRulesEdit.TabIndex = 1;
            this.btnRulesEdit.Text = "Edit";
            this.btnRulesEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRulesEdit.UseVisualStyleBackColor = false;
            this.btnRulesEdit.Click += new System.EventHandler(this.btnRulesEdit_Click);
            // 
            // btnRulesDelete
            // 
            this.btnRulesDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRulesDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRulesDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRulesDelete.Icon = "del_16";
            this.btnRulesDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRulesDelete.Location = new System.Drawing.Point(669, 224);
            this.btnRulesDelete.Name = "btnRulesDelete";
            this.btnRulesDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnRulesDelete.ReadOnlyDisabled = true;
            this.btnRulesDelete.Size = new System.Drawing.Size(75, 26);
            this.btnRulesDelete.TabIndex = 0;
            this.btnRulesDelete.Text = "Delete";
            this.btnRulesDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRulesDelete.UseVisualStyleBackColor = false;
            this.btnRulesDelete.Click += new System.EventHandler(this.btnRulesDelete_Click);
            // 
            // btnRulesExpand
            // 
            this.btnRulesExpand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRulesExpand.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRulesExpand.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRulesExpand.Icon = "";
            this.btnRulesExpand.Location = new System.Drawing.Point(108, 566);
            this.btnRulesExpand.Name = "btnRulesExpand";
            this.btnRulesExpand.ReadOnlyDisabled = false;
            this.btnRulesExpand.Size = new System.Drawing.Size(32, 26);
            this.btnRulesExpand.TabIndex = 23;
            this.btnRulesExpand.Text = "+";
            this.btnRulesExpand.UseVisualStyleBackColor = false;
            this.btnRulesExpand.Click += new System.EventHandler(this.btnRulesExpand_Click);
            // 
            // lblRuleSetExpand
            // 
            this.lblRuleSetExpand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRuleSetExpand.AutoSize = true;
            this.lblRuleSetExpand.Font = new System.Drawing.Font("Verdana", 12F);
            this.lblRuleSetExpand.Location = new System.Drawing.Point(16, 570);
            this.lblRuleSetExpand.Name = "lblRuleSetExpand";
            this.lblRuleSetExpand.Size = new System.Drawing.Size(86, 18);
            this.lblRuleSetExpand.TabIndex = 22;
            this.lblRuleSetExpand.Text = "Rule Sets";
            // 
            // btnProblem
            // 
            this.btnProblem.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnProblem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProblem.Icon = "";
            this.btnProblem.Image = ((System.Drawing.Image)(resources.GetObject("btnProblem.Image")));
            this.btnProblem.Location = new System.Drawing.Point(198, 16);
            this.btnProblem.Name = "btnProblem";
            this.btnProblem.ReadOnlyDisabled = false;
            this.btnProblem.Size = new System.Drawing.Size(32, 26);
            this.btnProblem.TabIndex = 24;
            this.btnProblem.UseVisualStyleBackColor = false;
            this.btnProblem.Click += new System.EventHandler(this.btnProblem_Click);
            // 
            // btnGoal
            // 
            this.btnGoal.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnGoal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGoal.Icon = "";
            this.btnGoal.Image = ((System.Drawing.Image)(resources.GetObject("btnGoal.Image")));
            this.btnGoal.Location = new System.Drawing.Point(236, 16);
            this.btnGoal.Name = "btnGoal";
            this.btnGoal.ReadOnlyDisabled = false;
            this.btnGoal.Size = new System.Drawing.Size(32, 26);
            this.btnGoal.TabIndex = 25;
            this.btnGoal.UseVisualStyleBackColor = false;
            this.btnGoal.Click += new System.EventHandler(this.btnGoal_Click);
            // 
            // btnApproach
            // 
            this.btnApproach.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnApproach.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApproach.Icon = "";
            this.btnApproach.Image = ((System.Drawing.Image)(resources.GetObject("btnApproach.Image")));
            this.btnApproach.Location = new System.Drawing.Point(274, 16);
            this.btnApproach.Name = "btnApproach";
            this.btnApproach.ReadOnlyDisabled = false;
            this.btnApproach.Size = new System.Drawing.Size(32, 26);
            this.btnApproach.TabIndex = 26;
            this.btnApproach.UseVisualStyleBackColor = false;
            this.btnApproach.Click += new System.EventHandler(this.btnApproach_Click);
            // 
            // PanelLibrary
            // 
            this.AccessibleName = "Careplan Library";
            this.Controls.Add(this.btnApproach);
            this.Controls.Add(this.btnGoal);
            this.Controls.Add(this.btnProblem);
            this.Controls.Add(this.btnRulesExpand);
            this.Controls.Add(this.lblRuleSetExpand);
            this.Controls.Add(this.gbRules);
            this.Controls.Add(this.btnRulesCollapse);
            this.Controls.Add(this.lblRuleSetCollapse);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.btnAction);
            this.Controls.Add(this.btnExpand);
            this.Name = "PanelLibrary";
            this.Size = new System.Drawing.Size(800, 600);
            this.gbRules.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The three picker buttons differ only in the type they pass: 1 for problems, 2 for goals,
        /// 3 for approaches.
        /// </summary>
        private void btnProblem_Click(object sender, EventArgs e)
        {
            OpenLibrarySelectAdmin(1);
        }

        private void btnGoal_Click(object sender, EventArgs e)
        {
            OpenLibrarySelectAdmin(2);
        }

        private void btnApproach_Click(object sender, EventArgs e)
        {
            OpenLibrarySelectAdmin(3);
        }

        /// <summary>
        /// Opens the picker in mode 1, then always reloads from scratch, whatever the dialog did.
        /// The previous selection is lost.
        /// </summary>
        private void OpenLibrarySelectAdmin(int pintType)
        {
            frmLibrarySelectAdmin LibSelAdmin = new frmLibrarySelectAdmin();
            // The button's type is passed straight to the picker, along with the shared lookups.
            LibSelAdmin.Intialize(pintType, dsLookup, 1);
            LibSelAdmin.StartPosition = FormStartPosition.CenterParent;
            LibSelAdmin.ShowDialog(this.ParentForm);

            // Cleared so the next selection rewrites the rule-set title.
            CPProblemLibraryID = 0;
            CPProblemLibraryTitle = "";

            RebuildData();
            BuildTree(0, 0, 0, 0);
            SetupMenu();
            HideRuleSets();
        }

        /// <summary>
        /// Toggles the recommendation flag on the selected link: flag 1 sends 0, and any other
        /// value sends 1. The same node is then selected again.
        /// </summary>
        private void menuItem3_Click(object sender, EventArgs e)
        {
            if (this.treeView1.SelectedNode != null)
            {
                CareplanLibraryNode Node = (CareplanLibraryNode)this.treeView1.SelectedNode;

                if ((Node.TypeID == 2) || (Node.TypeID == 3))
                {
                    // RebuildData and BuildTree set the cursor back to Default when they finish.
                    Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                    int ProblemID = 0;
                    int GoalID = 0;
                    int ApproachID = 0;
                    int TypeID;

                    TypeID = Node.TypeID;

                    if (Node.TypeID == 2)
                    {
                        ProblemID = ((CareplanLibraryNode)Node.Parent).MainID;
                        GoalID = Node.MainID;
                    }
                    else if (Node.TypeID == 3)
                    {
                        // Uses the fixed depth: the approach's parent is a goal, and the goal's
                        // parent is a problem.
                        ProblemID = ((CareplanLibraryNode)((CareplanLibraryNode)Node.Parent).Parent).MainID;
                        GoalID = ((CareplanLibraryNode)Node.Parent).MainID;
                        ApproachID = Node.MainID;
                    }

                    Velreto.Server.Careplan sr = new Velreto.Server.Careplan();
                    // Only the flag on the link row changes. The record itself is untouched.
                    sr.LibraryXREFUpdate(ProblemID, GoalID, ApproachID, (Node.MandatoryFlag == 1 ? 0 : 1), this.sContext.GenerateKey());

                    RebuildData();
                    // TypeID is unchanged, so the same node is selected again. For goal 8 under
                    // problem 5 this is BuildTree(2, 5, 8, 0), and the new "(M)" marker shows at
                    // once.
                    BuildTree(TypeID, ProblemID, GoalID, ApproachID);
                    SetupMenu();
                    HideRuleSets();
                }
            }
        }
    }
}
