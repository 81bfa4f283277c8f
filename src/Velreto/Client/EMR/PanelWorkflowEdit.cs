/*
 * Lets a user choose an event, lock it on the server, and then list, add, edit, delete and reorder
 * that event's workflow steps in a read-only grid. Initialize must run first: it reads OrgUnitID,
 * UserID and UserName from the cached SecurityContext and loads the event list that feeds
 * cmbEvent. Choosing an event runs the lock handshake, which sets ReadWrite. RefreshData then
 * reloads the steps, binds them through dvGridData sorted by ProcessOrder and restores the
 * selected step, and EnableUI turns buttons on or off from the row count and ReadWrite. Each
 * action calls Velreto.Server.EMR and then RefreshData, and the buttons act on EMRWFWorkflowID,
 * which follows the grid's current row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    public class PanelWorkflowEdit : Velreto.Client.Common.CustomUserControl
    {
        #region ClassDataMembers		

        /// <summary>
        /// Event rows from EMRWFEventsSelect, loaded once in Initialize; they fill cmbEvent and are
        /// handed to the step dialog by Add and Edit.
        /// </summary>
        private DataSet dsEvents;
        /// <summary>
        /// Steps of the current event, replaced on every RefreshData, which adds the display-only
        /// Action and NoAction columns to its first table. The move buttons index this table's rows
        /// directly by the grid position.
        /// </summary>
        private DataSet dsWorkflowItems;
        /// <summary>
        /// Holds whatever the latest lock call returned; only the result of EMRWFCheckEventLock is
        /// read.
        /// </summary>
        private DataSet dsEventLock;
        /// <summary>
        /// Event whose steps are shown, 0 until an event above index 0 is chosen. While above 0 it
        /// is passed to the lock call with 2 when another event is chosen or the panel's visibility
        /// changes.
        /// </summary>
        private int xEMRWFEventID = 0;
        /// <summary>
        /// ID of the step that Edit, Delete and the move buttons act on; it follows the grid's
        /// current row and survives RefreshData, so the same step stays selected.
        /// </summary>
        private int EMRWFWorkflowID = 0;

        /// <summary>
        /// Sorted view of dsWorkflowItems bound to the grid; the position of its CurrencyManager is
        /// the selected row.
        /// </summary>
        private DataView dvGridData;

        /// <summary>
        /// Outcome of the lock handshake: false only when another user holds the event lock and the
        /// user declined to take it over, and EnableUI then turns off every button once the grid
        /// has rows.
        /// </summary>
        private bool ReadWrite = true;

        /// <summary>
        /// Mirrors chkShowAll; RefreshData sends -10 instead of 0 as the status when it is true.
        /// </summary>
        private bool ShowAll = true;

        /// <summary>
        /// Filled from the cached SecurityContext in Initialize and passed to every server and lock
        /// call.
        /// </summary>
        public int OrgUnitID;

        /// <summary>
        /// Also filled in Initialize; UserName is compared, ignoring case, with the lock holder's
        /// name to decide whether the lock belongs to someone else.
        /// </summary>
        public int UserID;
        public string UserName;

        private System.Windows.Forms.Label label1;
        private Velreto.Client.Common.DataGridCustom dgdWorkflowItems;
        private Velreto.Client.Common.CustomComboBox cmbEvent;
        private Velreto.Client.Common.VelretoButton btnAdd;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Velreto.Client.Common.VelretoButton btnDelete;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkShowAll;
        private Velreto.Client.Common.VelretoButton btnDown;
        private Velreto.Client.Common.VelretoButton btnUp;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #endregion ClassDataMembers

        #region ClassConstructors


        // The default constructor
        public PanelWorkflowEdit()
        {
            // Only builds and wires the controls; no data is loaded until Initialize is called.
            InitializeComponent();
        }

        #endregion ClassConstructors

        #region ClassMethods

        public void Initialize()
        {
            // The cached SecurityContext is fetched again for each value and for each key passed
            // to the server; the cast needs that cache entry to be a SecurityContext.
            OrgUnitID = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
            UserID = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID;
            UserName = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName;

            Velreto.Server.EMR server = new Velreto.Server.EMR();

            dsEvents = server.EMRWFEventsSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // The designer leaves the box unchecked, so this raises chkShowAll_CheckedChanged and
            // a RefreshData runs here, before cmbEvent has a data source.
            chkShowAll.CheckState = CheckState.Checked;

            this.cmbEvent.ValueMember = "xEMRWFEventID";
            this.cmbEvent.DisplayMember = "Name";
            // The handler acts only on indexes above 0, so the first event in the list, selected
            // when the list is bound, never loads steps.
            this.cmbEvent.DataSource = dsEvents.Tables["xEMRWFEvent"];
            // -1 turns off every button until an event is chosen; the grid stays enabled.
            EnableUI(-1, false);
            // With no step saved, the first RefreshData after an event is chosen selects the
            // view's first row.
            EMRWFWorkflowID = 0;
            this.Visible = true;
        }

        /// <summary>
        /// tValue is the combo index, with -1 meaning no event; any other value falls through to
        /// the row-count rules, and the ReadWrite parameter hides the field of the same name. With
        /// no rows only Add is on, even when ReadWrite is false. With one row Down stays off, and
        /// with more rows everything is on. When ReadWrite is false and rows exist, every button
        /// goes off but the grid stays enabled, so rows can still be selected.
        /// </summary>
        private void EnableUI(int tValue, bool ReadWrite)
        {
            if (tValue == -1)
            {
                btnDown.Enabled = false;
                btnUp.Enabled = false;
                btnAdd.Enabled = false;
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                dgdWorkflowItems.Enabled = true;
            }
            else
            {
                if (this.dgdWorkflowItems.VisibleRowCount == 0)
                {
                    btnDown.Enabled = false;
                    btnUp.Enabled = false;
                    btnAdd.Enabled = true;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    dgdWorkflowItems.Enabled = true;
                }

                if (this.dgdWorkflowItems.VisibleRowCount == 1)
                {
                    if (ReadWrite)
                    {
                        btnDown.Enabled = false;
                        btnUp.Enabled = true;
                        btnAdd.Enabled = true;
                        btnEdit.Enabled = true;
                        btnDelete.Enabled = true;
                        dgdWorkflowItems.Enabled = true;
                    }
                    else
                    {
                        btnDown.Enabled = false;
                        btnUp.Enabled = false;
                        btnAdd.Enabled = false;
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        dgdWorkflowItems.Enabled = true;
                    }
                }

                if (this.dgdWorkflowItems.VisibleRowCount > 1)
                {
                    if (ReadWrite)
                    {
                        btnDown.Enabled = true;
                        btnUp.Enabled = true;
                        btnAdd.Enabled = true;
                        btnEdit.Enabled = true;
                        btnDelete.Enabled = true;
                        dgdWorkflowItems.Enabled = true;
                    }
                    else
                    {
                        btnDown.Enabled = false;
                        btnUp.Enabled = false;
                        btnAdd.Enabled = false;
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        dgdWorkflowItems.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the lock handshake for the newly chosen event and loads its steps. Index 0 is
        /// ignored entirely, so the previous event, its lock and its grid stay as they were.
        /// </summary>
        private void cmbEvent_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.cmbEvent.SelectedIndex > 0)
            {
                bool lockedBySomeOneElse = false;
                string lockedBy = string.Empty;
                Velreto.Server.EMR server = new Velreto.Server.EMR();

                // Before switching, the lock call with 2 is made for the event that was shown; it
                // is skipped on the first choice, when xEMRWFEventID is still 0.
                if (xEMRWFEventID > 0)
                {
                    dsEventLock = server.EMRWFApplyEventLock(xEMRWFEventID, OrgUnitID, UserID, UserName, 2);
                }

                xEMRWFEventID = Convert.ToInt32(this.cmbEvent.SelectedValue);

                dsEventLock = server.EMRWFCheckEventLock(xEMRWFEventID, OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // No lock row means the event is free. A lock row holding this user's own name,
                // compared ignoring case, also counts as free, so the user simply relocks it
                // below.
                if (dsEventLock.Tables[0].Rows.Count < 1)
                {
                    lockedBySomeOneElse = false;
                }
                else
                {
                    if (String.Compare(dsEventLock.Tables[0].Rows[0]["Username"].ToString(), UserName, true) != 0)
                    {
                        lockedBySomeOneElse = true;
                        lockedBy = dsEventLock.Tables[0].Rows[0]["Username"].ToString();
                    }
                }

                if (lockedBySomeOneElse == true)
                {
                    // Another user holds the lock, and FormForceLockEvent names them. Only
                    // ReturnType 1 takes the lock over with 1 and allows editing; any other answer
                    // leaves the event read-only and makes no lock call.
                    FormForceLockEvent f = new FormForceLockEvent(lockedBy);
                    f.StartPosition = FormStartPosition.CenterParent;
                    f.ShowDialog(this.ParentForm);
                    if (f.ReturnType == 1)
                    {
                        dsEventLock = server.EMRWFApplyEventLock(Convert.ToInt32(this.cmbEvent.SelectedValue), OrgUnitID, UserID, UserName, 1);
                        ReadWrite = true;
                    }
                    else
                    {
                        ReadWrite = false;
                    }
                }
                else
                {
                    // Free, or already held by this user: the lock is applied with 0 and editing
                    // is allowed.
                    dsEventLock = server.EMRWFApplyEventLock(Convert.ToInt32(this.cmbEvent.SelectedValue), OrgUnitID, UserID, UserName, 0);
                    ReadWrite = true;
                }

                // RefreshData must run before EnableUI, which reads the rebound grid's row count.
                RefreshData();
                EnableUI(this.cmbEvent.SelectedIndex, ReadWrite);

                CurrencyManager cm = (CurrencyManager)this.BindingContext[dvGridData];
                try
                {
                    // Replaces the step that RefreshData restored with the view's first row; an
                    // empty view makes the index throw, and the catch leaves 0.
                    EMRWFWorkflowID = (int)dvGridData[0]["EMRWFWorkflowID"];
                }
                catch
                {
                    EMRWFWorkflowID = 0;
                }
            }
        }
        /// <summary>
        /// Always false; each action here calls the server at once, and the panel holds no unsaved
        /// edits.
        /// </summary>
        public bool CheckEditMode()
        {
            return false;
        }

        /// <summary>
        /// Reloads the current event's steps, adds text columns for the grid, rebinds, and
        /// reselects the step in EMRWFWorkflowID. It takes the event from cmbEvent rather than
        /// xEMRWFEventID and needs OrgUnitID and the security context set by Initialize.
        /// </summary>
        public void RefreshData()
        {

            // Kept so the step chosen before the refresh can be selected again after rebinding.
            int selectedID = EMRWFWorkflowID;

            Velreto.Server.EMR server = new Velreto.Server.EMR();

            int Status = 0;
            if (ShowAll)
                Status = -10;

            dsWorkflowItems = null;
            dsWorkflowItems = server.EMRWFWorkflowSelectAll(OrgUnitID, Status
                                                           , Convert.ToInt32(this.cmbEvent.SelectedValue)
                                                           , ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            DataColumn dc = new DataColumn("Action", System.Type.GetType("System.String"));
            dsWorkflowItems.Tables[0].Columns.Add(dc);

            dc = new DataColumn("NoAction", System.Type.GetType("System.String"));
            dsWorkflowItems.Tables[0].Columns.Add(dc);

            foreach (DataRow dr in dsWorkflowItems.Tables[0].Rows)
            {
                // Each step's pass and fail targets become display text: -1 shows Stop, 0 shows
                // Next, and any other value shows the step ID, so 42 becomes "42". The casts need
                // int values; a DBNull in either column throws InvalidCastException.
                int ActionValue = (int)dr["NextWFAction"];

                switch (ActionValue)
                {
                    case -1:
                        dr["Action"] = "Stop";
                        break;
                    case 0:
                        dr["Action"] = "Next";
                        break;
                    default:
                        dr["Action"] = dr["NextWFAction"].ToString();
                        break;
                }

                ActionValue = (int)dr["NextWFNoAction"];

                switch (ActionValue)
                {
                    case -1:
                        dr["NoAction"] = "Stop";
                        break;
                    case 0:
                        dr["NoAction"] = "Next";
                        break;
                    default:
                        dr["NoAction"] = dr["NextWFNoAction"].ToString();
                        break;
                }
            }

            //Set the DataView.  Needed for Database Updates
            dvGridData = new DataView(dsWorkflowItems.Tables[0], "", "ProcessOrder", DataViewRowState.CurrentRows);

            this.dgdWorkflowItems.PanelName = "Workflow Editor";

            // The table style is built once per control and reused by later refreshes. Its
            // MappingName must match the returned table's name, or the grid ignores the style and
            // shows default columns.
            if (this.dgdWorkflowItems.TableStyles.Count == 0)
            {
                DataGridTableStyle ts1 = new DataGridTableStyle();
                ts1.RowHeadersVisible = false;

                // EMR.EMRWFWorkflow
                ts1.MappingName = "EMRWFWorkflow";

                // ProcessOrder Column
                DataGridColumnStyle cs2 = new DataGridTextBoxColumnCustom();
                cs2.MappingName = "ProcessOrder"; cs2.HeaderText = "Process Order"; cs2.Width = 100;
                this.AddGridColumn(cs2, ts1);

                // EMRWFWorkflowID Column
                DataGridColumnStyle cs1 = new DataGridTextBoxColumnCustom();
                cs1.MappingName = "EMRWFWorkflowID"; cs1.HeaderText = "Workflow ID"; cs1.Width = 75;
                this.AddGridColumn(cs1, ts1);

                // Name Column
                DataGridColumnStyle cs3 = new DataGridTextBoxColumnCustom();
                cs3.MappingName = "Name"; cs3.HeaderText = "Workflow Name"; cs3.Width = 225;
                this.AddGridColumn(cs3, ts1);

                // Inactive Column
                DataGridNotesColumn cs5 = new DataGridNotesColumn();
                cs5.ImageIndex = 1;
                cs5.MappingName = "Inactive"; cs5.HeaderText = "Inactive"; cs5.Width = 45;
                this.AddGridColumn(cs5, ts1);

                // Action Column
                DataGridColumnStyle cs6 = new DataGridTextBoxColumnCustom();
                // The Pass and Fail columns show the text built above rather than the raw
                // NextWFAction and NextWFNoAction values.
                cs6.MappingName = "Action"; cs6.HeaderText = "Pass Workflow ID"; cs6.Width = 100;
                this.AddGridColumn(cs6, ts1);

                // NoAction Column
                DataGridColumnStyle cs7 = new DataGridTextBoxColumnCustom();
                cs7.MappingName = "NoAction"; cs7.HeaderText = "Fail Workflow ID"; cs7.Width = 100;
                this.AddGridColumn(cs7, ts1);

                // Add the table style
                this.dgdWorkflowItems.TableStyles.Add(ts1);
            }

            // Clearing the source first forces a fresh binding to the new view, which starts at
            // position 0.
            this.dgdWorkflowItems.DataSource = null;
            this.dgdWorkflowItems.DataSource = dvGridData;
            // Rebinding can raise CurrentCellChanged, whose handler overwrites EMRWFWorkflowID
            // with the row at the new position, so the saved ID is put back.
            EMRWFWorkflowID = selectedID;

            CurrencyManager cm = (CurrencyManager)this.BindingContext[dvGridData];
            // With nothing saved the first row is taken; a position above 0 wins over the saved
            // ID.
            if (EMRWFWorkflowID == 0 && cm.Position == 0)
            {
                EMRWFWorkflowID = (int)dvGridData[0]["EMRWFWorkflowID"];
            }
            else if (cm.Position > 0)
            {
                EMRWFWorkflowID = (int)dvGridData[cm.Position]["EMRWFWorkflowID"];
            }

            // Moves to the saved step wherever it now sorts, then reads the ID back from the
            // actual position so that EMRWFWorkflowID matches the highlighted row even when the
            // step is gone. After the step with ID 57 moves from index 3 up to 2, PositionGrid
            // finds 57 at index 2 and the selection follows it.
            PositionGrid(EMRWFWorkflowID);
            if (cm.Position >= 0 && cm.Position < dvGridData.Count)
            {
                EMRWFWorkflowID = (int)dvGridData[cm.Position]["EMRWFWorkflowID"];
            }
        }

        private void AddGridColumn(DataGridColumnStyle cs, DataGridTableStyle ts)
        {
            ts.GridColumnStyles.Add(cs);
        }

        /// <summary>
        /// Refuses the move when the table row at position - 1 names EMRWFWorkflowID as its pass or
        /// fail target. If that row has NextWFAction 57 and the selected ID is 57, the message is
        /// shown and nothing is sent.
        /// </summary>
        private void btnUp_Click(object sender, System.EventArgs e)
        {
            //Get current position
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dvGridData];
            if (cm.Position > 0)
            {
                //Get the next workflowid from org item in the row above the one we are attempting to move
                int TestValue = (int)dsWorkflowItems.Tables[0].Rows[cm.Position - 1]["NextWFAction"];
                int TestValue1 = (int)dsWorkflowItems.Tables[0].Rows[cm.Position - 1]["NextWFNoAction"];
                //test to make sure that it is not the same as the workflowid we are about to move
                if (EMRWFWorkflowID != TestValue && EMRWFWorkflowID != TestValue1)
                {
                    MoveWorkflowItem(cm.Position, -1);
                }
                else
                {
                    MessageBox.Show("Cannot Move this Workflow Item, Pass/Fail Action Order Violation");
                }
            }
            else
            {
                MessageBox.Show("The item is already First");
            }
        }

        /// <summary>
        /// Mirror of btnUp_Click: the move is refused when the table row at position + 1 is the
        /// selected row's own pass or fail target. The bound uses the table's row count, and at the
        /// last row "already Last" is shown.
        /// </summary>
        private void btnDown_Click(object sender, System.EventArgs e)
        {
            //Get current position
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dvGridData];
            if (cm.Position < (dsWorkflowItems.Tables[0].Rows.Count - 1))
            {
                //Get the workflowid for the item we are attempting to move
                int TestValue = (int)dsWorkflowItems.Tables[0].Rows[cm.Position]["NextWFAction"];
                int TestValue1 = (int)dsWorkflowItems.Tables[0].Rows[cm.Position]["NextWFNoAction"];
                //Get the workflowid for the row below the selected row.

                int TestValue2 = (int)dsWorkflowItems.Tables[0].Rows[cm.Position + 1]["EMRWFWorkflowID"];

                //test to make sure that it is not the same as the next action for the item we are trying to move
                if (TestValue2 != TestValue && TestValue2 != TestValue1)
                {
                    MoveWorkflowItem(cm.Position, 1);
                }
                else
                {
                    MessageBox.Show("Cannot Move this Workflow Item, Pass/Fail Action Order Violation");
                }
            }
            else
            {
                MessageBox.Show("The item is already Last");
            }
        }

        /// <summary>
        /// Sends the current and new row indexes with xEMRWFEventID; moving the third row up sends
        /// 2 and 1. RefreshData then reloads the order with EMRWFWorkflowID still naming the moved
        /// step, so the selection follows it.
        /// </summary>
        private void MoveWorkflowItem(int CurPos, int Direction)
        {
            string FileName = string.Empty;

            Velreto.Server.EMR server = new Velreto.Server.EMR();

            int NewValue = CurPos + Direction;

            server.EMRWFWorkflowUpdateProcessOrder(xEMRWFEventID, CurPos, NewValue
                                                  , OrgUnitID
                                                  , ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            RefreshData();
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            frmEMRWFWorkFlowItem f = new frmEMRWFWorkFlowItem();
            // 0 as the workflow ID opens the dialog for a new step.
            f.Initialize(xEMRWFEventID, 0, dsEvents);
            f.Visible = false;
            f.StartPosition = FormStartPosition.CenterParent;
            // Mono disables a form whose handle exists when its modal loop starts (Initialize showed it): enable it once shown.
            f.VisibleChanged += delegate { if (f.Visible) f.Enabled = true; };
            f.ShowDialog(this.ParentForm);
            // The dialog's EMRWFWorkflowID becomes the selection, so RefreshData positions on that
            // step if it is listed; the reload runs whatever the dialog's outcome.
            EMRWFWorkflowID = f.EMRWFWorkflowID;
            RefreshData();
            EnableUI(this.cmbEvent.SelectedIndex, ReadWrite);
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            // The row is not removed locally: its record status is set to -99 on the server and
            // RefreshData reloads. EMRWFWorkflowID still holds that ID, so the grid reselects it
            // only if the reload still returns the row; otherwise the first row is selected.
            if (DialogResult.Yes == MessageBox.Show("Are you sure you want to Delete this Workflow?", "Delete Verification?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
            {
                Velreto.Server.EMR server = new Velreto.Server.EMR();

                server.EMRWFWorkflowRecordStatusUpdate(EMRWFWorkflowID, -99
                                                      , OrgUnitID
                                                      , ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                RefreshData();
                EnableUI(this.cmbEvent.SelectedIndex, ReadWrite);
            }
        }

        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            frmEMRWFWorkFlowItem f = new frmEMRWFWorkFlowItem();
            // Opens the dialog for the selected step; the reload and EnableUI run whatever the
            // dialog's result, keeping the same step selected.
            f.Initialize(xEMRWFEventID, EMRWFWorkflowID, dsEvents);
            f.Visible = false;
            f.StartPosition = FormStartPosition.CenterParent;
            // Mono disables a form whose handle exists when its modal loop starts (Initialize showed it): enable it once shown.
            f.VisibleChanged += delegate { if (f.Visible) f.Enabled = true; };
            f.ShowDialog(this.ParentForm);
            RefreshData();
            EnableUI(this.cmbEvent.SelectedIndex, ReadWrite);
        }

        private void chkShowAll_CheckedChanged(object sender, EventArgs e)
        {
            // Reloads without calling EnableUI, so the buttons keep their state even if the row
            // count changes.
            if (chkShowAll.Checked)
            {
                ShowAll = true;
            }
            else
            {
                ShowAll = false;
            }
            RefreshData();
        }

        private void dgdWorkfItems_CurrentCellChanged(object sender, EventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dvGridData];
            // Keeps EMRWFWorkflowID on the grid's current row, which Edit, Delete and the move
            // checks act on.
            EMRWFWorkflowID = (int)dvGridData[cm.Position]["EMRWFWorkflowID"];
            if (EMRWFWorkflowID != (int)dvGridData[cm.Position]["EMRWFWorkflowID"])
            {
                PositionGrid(EMRWFWorkflowID);
            }
        }

        /// <summary>
        /// Scans the view in its sorted order, and the count of rows passed is the index to move
        /// to: with IDs 12, 7, 30 and MoveID 30 the position becomes 2. An ID not in the view
        /// leaves the position unchanged.
        /// </summary>
        private void PositionGrid(int MoveID)
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dvGridData];

            int count = 0;
            bool found = false;
            foreach (DataRowView dr in dvGridData)
            {
                if ((int)dr["EMRWFWorkflowID"] == MoveID)
                {
                    found = true;
                    break;
                }
                count++;
            }
            if (found == true)
            {
                cm.Position = count;
            }
        }

        /// <summary>
        /// VisibleChanged fires on both hiding and showing. Once an event has been chosen, each
        /// change makes the lock call with 2 for it and unbinds the grid. xEMRWFEventID is kept, so
        /// the next event choice makes that call again.
        /// </summary>
        private void PanelWorkflowEdit_VisibleChanged(object sender, EventArgs e)
        {
            if (xEMRWFEventID > 0)
            {
                Velreto.Server.EMR server = new Velreto.Server.EMR();
                dsEventLock = server.EMRWFApplyEventLock(xEMRWFEventID, OrgUnitID, UserID, UserName, 2);
                this.dgdWorkflowItems.DataSource = null;
            }
        }
        #endregion ClassMethods

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // components holds the designer's non-visual components; the base call handles the
            // child controls.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.dgdWorkflowItems = new Velreto.Client.Common.DataGridCustom();
            this.cmbEvent = new Velreto.Client.Common.CustomComboBox();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnDown = new Velreto.Client.Common.VelretoButton();
            this.btnUp = new Velreto.Client.Common.VelretoButton();
            this.chkShowAll = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgdWorkflowItems)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(47, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Event";
            // 
            // dgdWorkflowItems
            // 
            this.dgdWorkflowItems.AllowSorting = false;
            this.dgdWorkflowItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgdWorkflowItems.BackColor = System.Drawing.Color.White;
            this.dgdWorkflowItems.BackgroundColor = System.Drawing.Color.White;
            this.dgdWorkflowItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgdWorkflowItems.CaptionVisible = false;
            this.dgdWorkflowItems.DataMember = "";
            this.dgdWorkflowItems.EpisodeNumber = "";
            this.dgdWorkflowItems.FlatMode = true;
            this.dgdWorkflowItems.ForeColor = System.Drawing.Color.Black;
            this.dgdWorkflowItems.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgdWorkflowItems.Location = new System.Drawing.Point(50, 121);
            this.dgdWorkflowItems.MultipleEpisodes = false;
            this.dgdWorkflowItems.MultiSelect = false;
            this.dgdWorkflowItems.Name = "dgdWorkflowItems";
            this.dgdWorkflowItems.PanelName = "";
            this.dgdWorkflowItems.ParentRowsVisible = false;
            this.dgdWorkflowItems.ReadOnly = true;
            this.dgdWorkflowItems.RowHeadersVisible = false;
            this.dgdWorkflowItems.SelectionBackColor = System.Drawing.Color.White;
            this.dgdWorkflowItems.SelectionForeColor = System.Drawing.Color.Black;
            this.dgdWorkflowItems.Size = new System.Drawing.Size(645, 429);
            this.dgdWorkflowItems.TabIndex = 9;
            this.dgdWorkflowItems.CurrentCellChanged += new System.EventHandler(this.dgdWorkfItems_CurrentCellChanged);
            // 
            // cmbEvent
            // 
            this.cmbEvent.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEvent.FormattingEnabled = true;
            this.cmbEvent.Location = new System.Drawing.Point(49, 70);
            this.cmbEvent.Name = "cmbEvent";
            this.cmbEvent.Size = new System.Drawing.Size(255, 21);
            this.cmbEvent.TabIndex = 2;
            this.cmbEvent.SelectedIndexChanged += new System.EventHandler(this.cmbEvent_SelectedIndexChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_24";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(443, 556);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 32);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_24";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(529, 556);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 32);
            this.btnEdit.TabIndex = 6;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(47, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Order Workflow";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(340, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(121, 17);
            this.label3.TabIndex = 8;
            this.label3.Text = "Workflow Editor";
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_24";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(615, 556);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 32);
            this.btnDelete.TabIndex = 10;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnDown);
            this.groupBox2.Controls.Add(this.btnUp);
            this.groupBox2.Location = new System.Drawing.Point(714, 121);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(62, 97);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Process Order";
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDown.Icon = "arrow_dn";
            this.btnDown.Location = new System.Drawing.Point(15, 62);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(33, 28);
            this.btnDown.TabIndex = 16;
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUp.Icon = "arrow_up";
            this.btnUp.Location = new System.Drawing.Point(15, 32);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(33, 28);
            this.btnUp.TabIndex = 15;
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // chkShowAll
            // 
            this.chkShowAll.AutoSize = true;
            this.chkShowAll.Location = new System.Drawing.Point(322, 73);
            this.chkShowAll.Name = "chkShowAll";
            this.chkShowAll.Size = new System.Drawing.Size(67, 17);
            this.chkShowAll.TabIndex = 13;
            this.chkShowAll.Text = "Show All";
            this.chkShowAll.UseVisualStyleBackColor = true;
            this.chkShowAll.CheckedChanged += new System.EventHandler(this.chkShowAll_CheckedChanged);
            // 
            // PanelWorkflowEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.chkShowAll);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbEvent);
            this.Controls.Add(this.dgdWorkflowItems);
            this.Controls.Add(this.label1);
            this.Name = "PanelWorkflowEdit";
            this.Size = new System.Drawing.Size(800, 600);
            this.VisibleChanged += new System.EventHandler(this.PanelWorkflowEdit_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dgdWorkflowItems)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
