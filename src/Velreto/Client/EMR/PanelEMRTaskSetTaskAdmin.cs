/*
 * Keeps the current facility's task sets and the library tasks linked to each set, shown in two
 * grids. Those grids are bound to views over one dataset. Fields hold the selected set and item
 * IDs, which SetTaskSet and SetTaskItem keep in step with the grid positions through the control's
 * BindingContext. Add and edit run through the editmode flag and the eMode code, which GetResult
 * sends to the server. Each server change runs the same steps in order: the server call, then
 * RefreshServerData, SetTaskSet and PositionTaskSetGrid, because SetTaskSet binds the view and
 * filters the tables that the refresh has just replaced.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using Velreto;
using Velreto.Client.Common;

namespace Velreto.Client.EMR 
{
    /// <summary>
    /// Panel for maintaining task sets of the current facility and the library tasks linked to each
    /// set. Every change is posted to the server, and then all data is reloaded.
    /// </summary>
    public class PanelEMRTaskSetTaskAdmin : CustomUserControl, iFacilitySetup
    {
        #region Private Members

        /// <summary>
        /// Holds the "xEMRTaskSet" and "XREFEMRTaskSetTaskAdmin" tables. RefreshServerData replaces
        /// it each time, so views made over an earlier instance no longer match it.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Holds every set, sorted by name. It is a new instance after each refresh, so
        /// BindingContext hands it a fresh CurrencyManager.
        /// </summary>
        private DataView dvTaskSets;
        /// <summary>
        /// Holds only the links of the selected set. Only SetTaskSet rebuilds it, so after a
        /// refresh it points at the old tables until SetTaskSet runs.
        /// </summary>
        private DataView dvTaskSetItems;
	
        /// <summary>
        /// The selected set's ID. A value of 0 means no set is selected yet or a new set is being
        /// added, and GetResult sends it as the set key.
        /// </summary>
        private int xEMRTaskSetID;
        /// <summary>
        /// The library ID of the selected item row. It is 0 when the set has no items, and the item
        /// delete sends it.
        /// </summary>
        private int EMRTaskLibraryID;
        /// <summary>
        /// The link row's own key, taken from the same item row as EMRTaskLibraryID and sent by the
        /// item delete.
        /// </summary>
        private int XREFEMRTaskSetTaskAdminID;

        /// <summary>
        /// Set to true by the add button and the edit menu, and cleared by save, cancel and the
        /// discard prompt. It drives SwitchUI.
        /// </summary>
        private bool editmode;
        /// <summary>
        /// Holds 1 while adding, 2 while editing and 0 for a delete. isValid reads it, and
        /// GetResult copies it into the "mode" column.
        /// </summary>
        private int eMode;
        #endregion 
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtTaskSetName;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtTaskSetDescription;
        private Velreto.Client.Common.VelretoButton btnDeleteTaskSet;
        private Velreto.Client.Common.MenuButton btnEditTaskSet;
        private Velreto.Client.Common.VelretoButton btnTaskSetAdd;
        private Velreto.Client.Common.DataGridCustom dgdTaskSets;
        private System.Windows.Forms.Label label1;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private System.Windows.Forms.Label label2;
        private Velreto.Client.Common.DataGridCustom dgdTaskItems;
        private Velreto.Client.Common.VelretoButton btnTaskItemDelete;
        private Velreto.Client.Common.VelretoButton btnTaskItemAdd;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem editTaskSetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mapFrequenciesToolStripMenuItem;

        #region Constructor and Initializor

        public PanelEMRTaskSetTaskAdmin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false whatever editmode holds. The EditMode property reports the flag itself.
        /// </summary>
        public bool CheckEditMode()
        {
            return false;
        }

        public bool EditMode
        {
            get { return editmode; }
        }

        public void Initialize()
        {            
            // Any access level above 2 hides the panel and returns before any data is fetched or
            // bound.
            if (((SecurityContext) Cache.GetCacheObject("SecurityContext")).CheckAccess("Task Set Administration", "", 0, true ) > (int)AccessLevel.READ_WRITE  )
            { 			
                this.Visible = false;
                return;
            }
			
            // The fetch must come first: SetTaskSet binds dvTaskSets and filters ds, both of which
            // this call builds.
            RefreshServerData();
			
            SetTaskSet();
            PositionTaskSetGrid(xEMRTaskSetID);
			
            // Passing false to SwitchUI here disables the text boxes, Save and Cancel, and enables
            // every set and item action.
            editmode = false;
            SwitchUI();
            this.Visible = true;			
        }		

        /// <summary>
        /// Binds the set grid, picks the selected set, fills the text boxes, and rebuilds and binds
        /// the item view for that set. Callers must run RefreshServerData before it at least once,
        /// since it reads ds.
        /// </summary>
        private void SetTaskSet()
        {
            dgdTaskSets.PanelName="Task Administration";
            dgdTaskSets.AllowSorting = false;
			
            // The table style is built once. Its MappingName must equal the view's table name for
            // the columns to apply.
            if (dgdTaskSets.TableStyles.Count == 0)
            {
                DataGridTableStyle dataGridTableStyle = new DataGridTableStyle();
                dataGridTableStyle.RowHeadersVisible=false;
                dataGridTableStyle.MappingName = "xEMRTaskSet";
                dataGridTableStyle.AllowSorting = false;
				
                DataGridTextBoxColumnCustom col1 = new DataGridTextBoxColumnCustom();
                col1.MappingName = "TaskSetName";
                col1.HeaderText = "Name";
                col1.Width = 200;
                AddGridColumn(col1, dataGridTableStyle);
				
                dgdTaskSets.TableStyles.Add(dataGridTableStyle);
                dgdTaskSets.DataSource = null;
            }
            dgdTaskSets.DataSource = dvTaskSets;
            // The first set in name order is chosen only when none is selected yet. Otherwise the
            // existing ID is kept, and PositionTaskSetGrid moves to it.
            if (xEMRTaskSetID == 0 && dvTaskSets.Count > 0)
            {
                xEMRTaskSetID = (int) dvTaskSets[0]["xEMRTaskSetID"];
            }
            // Clearing the item IDs makes SetTaskItem take the selection from the new item view
            // rather than from the previous set.
            EMRTaskLibraryID = 0;
            XREFEMRTaskSetTaskAdminID = 0;
            PopulateUI();
            PositionTaskSetGrid(xEMRTaskSetID);
            // The item view is rebuilt for the selected set every time. A new set has ID 0, which
            // matches no rows, so its item grid shows empty.
            dvTaskSetItems = new DataView(ds.Tables["XREFEMRTaskSetTaskAdmin"],"xEMRTaskSetID = '"+xEMRTaskSetID +"'","TaskDescription ASC",DataViewRowState.CurrentRows);
            SetTaskItem();
        }

        /// <summary>
        /// When the view is empty, the position is -1, and the fields stay cleared.
        /// </summary>
        private void PopulateUI()
        {
            CurrencyManager cm;
            // BindingContext keeps one CurrencyManager per data source object, so each new
            // DataView gets a fresh manager that starts at row 0, or at -1 when the view is empty.
            cm = (CurrencyManager) this.BindingContext[dvTaskSets];
            ClearUI();
            if (cm.Position >= 0)
            {
                DataRowView k = dvTaskSets[cm.Position];
                txtTaskSetDescription.Text = dvTaskSets[cm.Position]["Description"].ToString();
                txtTaskSetName.Text = dvTaskSets[cm.Position]["TaskSetName"].ToString();				
            }
        }

        /// <summary>
        /// Also called by the add button, so a new set starts with blank name and description.
        /// </summary>
        private void ClearUI()
        {
            txtTaskSetDescription.Text = "";
            txtTaskSetName.Text = "";
        }

        /// <summary>
        /// Binds the item grid to dvTaskSetItems and copies the current item row's two IDs into the
        /// fields, so the item delete knows which link to remove. SetTaskSet calls it after it
        /// clears both IDs, and so does each cell change in the item grid.
        /// </summary>
        private void SetTaskItem()
        {
            dgdTaskItems.PanelName="Task Administration";
            if (dgdTaskItems.TableStyles.Count == 0)
            {
                DataGridTableStyle dataGridTableStyle = new DataGridTableStyle();
                dataGridTableStyle.RowHeadersVisible=false;
                dataGridTableStyle.MappingName = "XREFEMRTaskSetTaskAdmin";					

                DataGridTextBoxColumnCustom col1 = new DataGridTextBoxColumnCustom();
                col1.MappingName = "TaskDescription";
                col1.HeaderText = "Task";
                col1.Width = 150;
                AddGridColumn(col1, dataGridTableStyle);

                DataGridTextBoxColumnCustom col2 = new DataGridTextBoxColumnCustom();
                col2.MappingName = "TaskTypeDesc";
                col2.HeaderText = "Type";
                col2.Width = 65;
                AddGridColumn(col2, dataGridTableStyle);

                DataGridTextBoxColumnCustom col4 = new DataGridTextBoxColumnCustom();
                col4.MappingName = "TaskCategoryDesc";
                col4.HeaderText = "Category";
                col4.Width = 65;
                AddGridColumn(col4, dataGridTableStyle);

                DataGridTextBoxColumnCustom col5 = new DataGridTextBoxColumnCustom();
                col5.MappingName = "RecurrenceText";
                col5.HeaderText = "Recurrence";
                col5.Width = 260;
                AddGridColumn(col5, dataGridTableStyle);

                dgdTaskItems.TableStyles.Add(dataGridTableStyle);
            }
            // Setting the source to null before assigning it makes the grid rebind even when the
            // style was already in place.
            dgdTaskItems.DataSource = null;
            dgdTaskItems.DataSource = dvTaskSetItems;				
        
            CurrencyManager cm;
            cm = (CurrencyManager) this.BindingContext[dvTaskSetItems];
            // Both branches read the current row, because position 0 is the first row. When the
            // view is empty, position is -1, so neither branch runs and both IDs stay 0 for the
            // delete button.
            if (EMRTaskLibraryID == 0 && cm.Position == 0)
            {
                EMRTaskLibraryID=(int)dvTaskSetItems[0]["EMRTaskLibraryID"];
                XREFEMRTaskSetTaskAdminID = (int) dvTaskSetItems[cm.Position]["XREFEMRTaskSetTaskAdminID"];
            }
            else if (cm.Position >= 0)
            {
                EMRTaskLibraryID=(int)dvTaskSetItems[cm.Position]["EMRTaskLibraryID"];
                XREFEMRTaskSetTaskAdminID = (int) dvTaskSetItems[cm.Position]["XREFEMRTaskSetTaskAdminID"];
            }
            // The search matches on EMRTaskLibraryID and takes the first row that has it.
            PositionTaskItemGrid(EMRTaskLibraryID);
        }
        #endregion
        #region AddGridColumn
        /// <summary>
        /// Columns appear in the grid in the order this is called.
        /// </summary>
        private void AddGridColumn(DataGridColumnStyle cs, DataGridTableStyle ts)
        {
            ts.GridColumnStyles.Add(cs); 
        }

        #endregion
		
        #region Position the Grids

	
        /// <summary>
        /// This is a linear search over the sorted view. If no row has the ID, the grid position is
        /// left unchanged.
        /// </summary>
        private void PositionTaskSetGrid(int MoveID)
        {
            CurrencyManager cm;
            cm = (CurrencyManager) this.BindingContext[dvTaskSets];
            int i=0;
            bool found=false;
            foreach (DataRowView k in dvTaskSets )
            {
                if ((int) k["xEMRTaskSetID"] == MoveID)
                {
                    found = true;
                    break;
                }
                i++;
            }
            // For rows with IDs 4, 9, 2 and MoveID 2, the loop stops with i at 2, and the grid
            // moves to the third row.
            if (found)
            {
                cm.Position=i; 
            }
        }

        private void dgdTaskSets_CurrentCellChanged(object sender, EventArgs e)
        {
            CurrencyManager cm;
            cm = (CurrencyManager) this.BindingContext[dvTaskSets];
            if (editmode)
            {	
                // In edit mode, a move to a different set asks before discarding. Answering No
                // moves the grid back to the set being edited.
                if (xEMRTaskSetID != (int) dvTaskSets[cm.Position]["xEMRTaskSetID"])
                {
                    if (MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)==DialogResult.Yes )
                    {
                        editmode = false;
                        SwitchUI();
                        // At this point xEMRTaskSetID still holds the set being edited. SetTaskSet
                        // therefore reloads that set's stored values, or the first set by name
                        // when a new set had ID 0.
                        SetTaskSet();
                        editmode = false;
                    }
                    else
                    {
                        // SetTaskSet refills the text boxes from stored data, so the user's
                        // unsaved ID, name and description are kept here and written back
                        // afterwards.
                        int editID = xEMRTaskSetID;
                        string editName = txtTaskSetName.Text;
                        string editDescription = txtTaskSetDescription.Text;
                        PositionTaskSetGrid(xEMRTaskSetID);
                        SetTaskSet();
                        xEMRTaskSetID = editID;
                        txtTaskSetName.Text = editName;
                        txtTaskSetDescription.Text = editDescription;
                    }
                }
            }
            else
            {
                // Outside edit mode, the clicked row becomes the selected set, and its items are
                // reloaded.
                xEMRTaskSetID = (int) dvTaskSets[cm.Position]["xEMRTaskSetID"];
                PositionTaskSetGrid(xEMRTaskSetID);					
                SetTaskSet();
            }
        }
		

		
        /// <summary>
        /// Uses the same linear search as PositionTaskSetGrid, keyed on EMRTaskLibraryID. For
        /// library IDs 12, 5, 9 and MoveID 9, the position becomes 2. When nothing matches, the
        /// position is left as it was.
        /// </summary>
        private void PositionTaskItemGrid(int MoveID)
        {        
            CurrencyManager cm;
            cm = (CurrencyManager) this.BindingContext[dvTaskSetItems];
            int i=0;
            bool found=false;
            foreach (DataRowView k in dvTaskSetItems )
            {
                if ((int) k["EMRTaskLibraryID"] == MoveID)
                {
                    found = true;
                    break;
                }
                i++;
            }
            if (found)
            {
                cm.Position=i; 
            }
        }
        /// <summary>
        /// After the first selection, EMRTaskLibraryID is nonzero, so SetTaskItem reads both IDs
        /// from the row the user moved to.
        /// </summary>
        private void dgdTaskItems_CurrentCellChanged(object sender, EventArgs e)
        {
            SetTaskItem();
        }
        #endregion
		
        #region Server Data 
        /// <summary>
        /// Fetches both tables for the current OrgUnitID and rebuilds dvTaskSets. It does not
        /// rebuild dvTaskSetItems, so SetTaskSet must follow every call.
        /// </summary>
        private void RefreshServerData()
        {
            Velreto.Server.EMROrder em = new Velreto.Server.EMROrder();
            ds = em.EMRTaskSetTaskAdmin_Select(((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());
			
            dvTaskSets = null;
            dvTaskSets = new DataView (ds.Tables["xEMRTaskSet"],"","TaskSetName ASC",DataViewRowState.CurrentRows);

            // Adding a column whose name already exists throws, so this relies on each select
            // returning a table without RecurrenceText. It runs once per fetch.
            ds.Tables["XREFEMRTaskSetTaskAdmin"].Columns.Add(new DataColumn("RecurrenceText",typeof(string)));
            GetRecurrenceString(ds.Tables["XREFEMRTaskSetTaskAdmin"]);						
        }

        /// <summary>
        /// Writes RecurrenceText on every row of the link table. The (int) unboxing means
        /// RecurrenceFlag must hold an int, because a DBNull value throws InvalidCastException.
        /// </summary>
        private void GetRecurrenceString(DataTable dt)
        {
            foreach (DataRow row in dt.Rows )
            {
                // Only a flag of 1 parses the stored Recurrence. Any other value shows the fixed
                // text, trailing space included.
                if ((int)(row["RecurrenceFlag"]) == 1)
                {
                    TaskRecurrence nTaskRecurrence = new TaskRecurrence();						
                    nTaskRecurrence.LoadRecurrence(row["Recurrence"].ToString());
                    row["RecurrenceText"] = nTaskRecurrence.GetDescription();
                }
                else
                {
                    row["RecurrenceText"] = "None Set "; 
                }
                // Accepting here leaves the computed text as a row value that is not marked
                // Modified, so the table holds no pending changes.
                row.AcceptChanges();
            }
            dt.AcceptChanges();
        }
        #endregion
		
        #region Validation
        /// <summary>
        /// Gathers every message into one string and shows them in a single box, returning true
        /// only when none were added.
        /// </summary>
        private bool isValid()
        {
            string errors="";

            if (txtTaskSetName.Text.Length == 0)
            {
                errors +="You must enter a value for the \"Task Name\" field." + "\n\r";
            }
            // The name check runs only when adding (eMode 1). It uses exact, case-sensitive string
            // equality. Edits (eMode 2) skip it.
            if (eMode == 1)
            {
                foreach (DataRowView k in dvTaskSets) 
                {
                    if (k["TaskSetName"].ToString()== txtTaskSetName.Text)
                    {
                        errors += "The \"Task Set Name\" must be unique." + "\n\r";
                        break;
                    }
                }	
            }
            // When adding with an empty name, only the first message is added, unless a stored set
            // also has an empty name, which matches and adds the uniqueness message too.
            if (errors.Length > 0)
            {
                MessageBox.Show("Please Correct the following errors:" + "\n\r" + errors,"Errors");
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
        #region SwitchUI

        /// <summary>
        /// The name and description fields and Save/Cancel are enabled only while editing. Every
        /// set and item action is disabled until the edit ends.
        /// </summary>
        private void SwitchUI()
        {
            txtTaskSetDescription.Enabled = editmode;
            txtTaskSetName.Enabled = editmode;

            btnSave.Enabled = editmode;
            btnCancel.Enabled = editmode;			

            btnEditTaskSet.Enabled = !editmode;
            btnTaskSetAdd.Enabled = !editmode;
            btnDeleteTaskSet.Enabled = !editmode;			
            btnTaskItemAdd.Enabled = !editmode;
            btnTaskItemDelete.Enabled = !editmode;			
        }

        #endregion

        #region Buttons

        /// <summary>
        /// When validation fails, nothing is sent and edit mode stays on, so the user can correct
        /// the fields and save again.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (isValid ())
            {
                DataSet result;
                result = GetResult();
                Velreto.Server.EMROrder em = new Velreto.Server.EMROrder();
                // The returned ID is kept across RefreshServerData so the grid can return to the
                // saved set.
                xEMRTaskSetID = em.EMRTaskSetTaskAdmin_Update(result, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());

                // Edit mode is turned off before the reload, so the grid change events that follow
                // take the non-edit path.
                editmode = false;
                SwitchUI();
                RefreshServerData();
                SetTaskSet();  
                PositionTaskSetGrid(xEMRTaskSetID);
            }
        }

        /// <summary>
        /// Cancel does nothing outside edit mode. Answering No keeps edit mode on and leaves the
        /// typed text as it is.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (editmode)
            {
                if (MessageBox.Show("Are you sure you want to discard your changes?","Discard ChangesbtnCancel?", MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)==DialogResult.Yes )
                {
                    // Cancel leaves edit mode and reloads the set at the current grid row, so the
                    // text boxes show its stored values again.
                    editmode = false;
                    SwitchUI();
                    CurrencyManager cm = (CurrencyManager) this.BindingContext[dvTaskSets];
                    // When the set list is empty, the position is -1, so xEMRTaskSetID keeps its
                    // value (0 for a cancelled new set), and SetTaskSet then has no set to select.
                    if (cm.Position >= 0)
                    {
                        xEMRTaskSetID = (int) dvTaskSets[cm.Position]["xEMRTaskSetID"];
                    }
                    SetTaskSet();
                }
            }
        }

        private void btnTaskSetAdd_Click(object sender, EventArgs e)
        {
            editmode = true;
            // A new set is sent with ID 0. The ID returned by the update becomes the selection
            // after saving.
            this.xEMRTaskSetID = 0;
            SwitchUI();
            // Only the text boxes are cleared. The item grid still shows the previously selected
            // set's items until the save reloads it.
            ClearUI();
            // eMode travels in the "mode" column of GetResult: 1 for add, 2 for edit, 0 for
            // delete.
            eMode = 1;
        }

        private void btnDeleteTaskSet_Click(object sender, EventArgs e)
        {
            // eMode is set before the question, so it stays 0 even when the user answers No.
            eMode = 0;
            if (MessageBox.Show("Are you sure you want to delete this Task Set and all of its associated tasks ?","Confirm Delete?", MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)==DialogResult.Yes)
            {
                DataSet result;
                // The packed row carries the current set ID and whatever the text boxes show, with
                // mode 0.
                result = GetResult();
                Velreto.Server.EMROrder em = new Velreto.Server.EMROrder();

                // After a delete, the returned ID decides which set is selected next. If no row
                // matches it, the position stays where the refresh left it.
                xEMRTaskSetID = em.EMRTaskSetTaskAdmin_Update(result, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());						
            }

            // The data is reloaded whether or not the delete was confirmed.
            RefreshServerData();
            SetTaskSet();  
            PositionTaskSetGrid(xEMRTaskSetID);
        }

        #endregion

        /// <summary>
        /// Builds a one-table, one-row dataset for EMRTaskSetTaskAdmin_Update. For example, editing
        /// set 7 named "Morning" sends the row (7, "Morning", description, OrgUnitID, 2).
        /// </summary>
        private DataSet GetResult()
        {
            DataSet _result = new DataSet();
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("xEMRTaskSetID", typeof(int )));
            dt.Columns.Add(new DataColumn("TaskSetName", typeof(string )));
            dt.Columns.Add(new DataColumn("Description", typeof(string )));
            dt.Columns.Add(new DataColumn("FacilityID", typeof(int )));
            dt.Columns.Add(new DataColumn("mode", typeof(int )));						
            _result.Tables.Add(dt);
            DataRow row = dt.NewRow();
            row["xEMRTaskSetID"] = this.xEMRTaskSetID;
            row["TaskSetName"] = this.txtTaskSetName.Text;
            row["Description"] = this.txtTaskSetDescription.Text;
            // The facility is the same OrgUnitID that RefreshServerData uses to select the sets.
            row["FacilityID"] = ((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID;
            row["mode"] = eMode ;
            dt.Rows.Add(row);
            // The single row is marked Unchanged before it is handed to the server call.
            _result.AcceptChanges();
            return _result;
        }

        private void btnTaskItemAdd_Click(object sender, EventArgs e)
        {
            DataTable dtSelected = new DataTable();
            Velreto.Client.EMROrders.frmTaskLibraryMultiSelect frm = new Velreto.Client.EMROrders.frmTaskLibraryMultiSelect();
            // The selection form gets the whole loaded dataset and the value 0.
            frm.Initialize(ds,0);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this.ParentForm);
            if (frm.DialogResult == DialogResult.OK)
            {
                Velreto.Server.EMROrder em = new Velreto.Server.EMROrder();
                foreach(DataRow row in frm.dtResult.Rows)
                {
                    // Library tasks already linked to this set are skipped, so only new links are
                    // posted. The fourth argument is 1 here and 0 in the item delete.
                    if ( ds.Tables["XREFEMRTaskSetTaskAdmin"].Select("xEMRTaskSetID = '" + xEMRTaskSetID + "' AND EMRTaskLibraryID = '" + (int) row["EMRTaskLibraryID"] + "'").GetLength(0) == 0)
                    {
                        em.XREFEMRTaskSetTaskAdmin_Update(0,xEMRTaskSetID,(int) row["EMRTaskLibraryID"],1, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    }
                }
                // The reload happens once, after all posts, so the grids show every new link
                // together.
                RefreshServerData();
                SetTaskSet();  
                PositionTaskSetGrid(xEMRTaskSetID);
                // This selects the last row in description order, which need not be a task that
                // was just added.
                if (dvTaskSetItems.Count > 0)
                {
                    PositionTaskItemGrid((int)dvTaskSetItems [dvTaskSetItems.Count -1]["EMRTaskLibraryID"]);
                }
            }
        }

        private void btnTaskItemDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to remove this task from the task set?","Confirm Removal of Task Item?", MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)==DialogResult.Yes)
            {
                Velreto.Server.EMROrder em = new Velreto.Server.EMROrder();
                // The three IDs are those SetTaskItem last read. With fourth argument 0, this is
                // the removal counterpart of the item add.
                em.XREFEMRTaskSetTaskAdmin_Update(this.XREFEMRTaskSetTaskAdminID,this.xEMRTaskSetID,this.EMRTaskLibraryID,0, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());						
                RefreshServerData();
                SetTaskSet();  
                PositionTaskSetGrid(xEMRTaskSetID);
                try
                {
                    // When the set has no items left, Count - 1 is -1 and the indexer throws. The
                    // empty catch leaves the position as SetTaskSet set it.
                    PositionTaskItemGrid((int)dvTaskSetItems [dvTaskSetItems.Count -1]["EMRTaskLibraryID"]);
                }
                catch
                {
                }
            }
        }

        private void PanelEMRTaskSetTaskAdmin_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// xEMRTaskSetID is left as the selected set, so a save sends that set's ID with mode 2.
        /// Validation then skips the name uniqueness check.
        /// </summary>
        private void editTaskSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            editmode = true;
            SwitchUI();
            eMode = 2;
        }

        private void mapFrequenciesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Velreto.Client.EMROrders.frmOrderFrequency frm = new Velreto.Client.EMROrders.frmOrderFrequency();
            // Opens frequency mapping for the selected set. Its ID is 0 while a new set is
            // unsaved.
            frm.Initialize(xEMRTaskSetID, "Set");
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this.ParentForm);
        }

        /// <summary>
        /// The components container owns mnuEdit, since the menu was created with it, so disposing
        /// it here releases the menu before the base class disposes.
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
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out and wires the controls. The text boxes, Save and Cancel start disabled, which
        /// matches SwitchUI with editmode false. btnEditTaskSet gets no Click handler here; the
        /// edit and frequency actions hang off the items of mnuEdit, which is set as its
        /// ContextMenuStrip.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.txtTaskSetDescription = new System.Windows.Forms.TextBox();
            this.txtTaskSetName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDeleteTaskSet = new Velreto.Client.Common.VelretoButton();
            this.btnEditTaskSet = new Velreto.Client.Common.MenuButton();
            this.mnuEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editTaskSetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mapFrequenciesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnTaskSetAdd = new Velreto.Client.Common.VelretoButton();
            this.dgdTaskSets = new Velreto.Client.Common.DataGridCustom();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgdTaskItems = new Velreto.Client.Common.DataGridCustom();
            this.btnTaskItemDelete = new Velreto.Client.Common.VelretoButton();
            this.btnTaskItemAdd = new Velreto.Client.Common.VelretoButton();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.mnuEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdTaskSets)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdTaskItems)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.btnDeleteTaskSet);
            this.groupBox1.Controls.Add(this.btnEditTaskSet);
            this.groupBox1.Controls.Add(this.btnTaskSetAdd);
            this.groupBox1.Controls.Add(this.dgdTaskSets);
            this.groupBox1.Location = new System.Drawing.Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(215, 543);
            this.groupBox1.TabIndex = 64;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Task Sets";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox3.Controls.Add(this.btnCancel);
            this.groupBox3.Controls.Add(this.btnSave);
            this.groupBox3.Controls.Add(this.txtTaskSetDescription);
            this.groupBox3.Controls.Add(this.txtTaskSetName);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Location = new System.Drawing.Point(6, 346);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(204, 191);
            this.groupBox3.TabIndex = 29;
            this.groupBox3.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Enabled = false;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(118, 156);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 71;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(32, 156);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 70;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtTaskSetDescription
            // 
            this.txtTaskSetDescription.Enabled = false;
            this.txtTaskSetDescription.Location = new System.Drawing.Point(6, 71);
            this.txtTaskSetDescription.MaxLength = 300;
            this.txtTaskSetDescription.Multiline = true;
            this.txtTaskSetDescription.Name = "txtTaskSetDescription";
            this.txtTaskSetDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTaskSetDescription.Size = new System.Drawing.Size(194, 79);
            this.txtTaskSetDescription.TabIndex = 67;
            // 
            // txtTaskSetName
            // 
            this.txtTaskSetName.Enabled = false;
            this.txtTaskSetName.Location = new System.Drawing.Point(6, 32);
            this.txtTaskSetName.Name = "txtTaskSetName";
            this.txtTaskSetName.Size = new System.Drawing.Size(194, 20);
            this.txtTaskSetName.TabIndex = 66;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 68;
            this.label1.Text = "Task Set Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 69;
            this.label2.Text = "Description";
            // 
            // btnDeleteTaskSet
            // 
            this.btnDeleteTaskSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteTaskSet.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDeleteTaskSet.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteTaskSet.Icon = "del_16";
            this.btnDeleteTaskSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteTaskSet.Location = new System.Drawing.Point(140, 316);
            this.btnDeleteTaskSet.Name = "btnDeleteTaskSet";
            this.btnDeleteTaskSet.Size = new System.Drawing.Size(68, 26);
            this.btnDeleteTaskSet.TabIndex = 28;
            this.btnDeleteTaskSet.Text = "Delete";
            this.btnDeleteTaskSet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteTaskSet.UseVisualStyleBackColor = false;
            this.btnDeleteTaskSet.Click += new System.EventHandler(this.btnDeleteTaskSet_Click);
            // 
            // btnEditTaskSet
            // 
            this.btnEditTaskSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEditTaskSet.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEditTaskSet.ContextMenuStrip = this.mnuEdit;
            this.btnEditTaskSet.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditTaskSet.Icon = "edit_16";
            this.btnEditTaskSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditTaskSet.Location = new System.Drawing.Point(73, 316);
            this.btnEditTaskSet.Name = "btnEditTaskSet";
            this.btnEditTaskSet.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnEditTaskSet.Size = new System.Drawing.Size(68, 26);
            this.btnEditTaskSet.TabIndex = 27;
            this.btnEditTaskSet.Text = "Edit";
            this.btnEditTaskSet.UseVisualStyleBackColor = false;
            // 
            // mnuEdit
            // 
            this.mnuEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editTaskSetToolStripMenuItem,
            this.mapFrequenciesToolStripMenuItem});
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(165, 48);
            // 
            // editTaskSetToolStripMenuItem
            // 
            this.editTaskSetToolStripMenuItem.Name = "editTaskSetToolStripMenuItem";
            this.editTaskSetToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.editTaskSetToolStripMenuItem.Text = "Edit Task Set";
            this.editTaskSetToolStripMenuItem.Click += new System.EventHandler(this.editTaskSetToolStripMenuItem_Click);
            // 
            // mapFrequenciesToolStripMenuItem
            // 
            this.mapFrequenciesToolStripMenuItem.Name = "mapFrequenciesToolStripMenuItem";
            this.mapFrequenciesToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.mapFrequenciesToolStripMenuItem.Text = "Map Frequencies";
            this.mapFrequenciesToolStripMenuItem.Click += new System.EventHandler(this.mapFrequenciesToolStripMenuItem_Click);
            // 
            // btnTaskSetAdd
            // 
            this.btnTaskSetAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTaskSetAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnTaskSetAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTaskSetAdd.Icon = "add_16";
            this.btnTaskSetAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTaskSetAdd.Location = new System.Drawing.Point(6, 316);
            this.btnTaskSetAdd.Name = "btnTaskSetAdd";
            this.btnTaskSetAdd.Padding = new System.Windows.Forms.Padding(0, 0, 13, 0);
            this.btnTaskSetAdd.Size = new System.Drawing.Size(68, 26);
            this.btnTaskSetAdd.TabIndex = 26;
            this.btnTaskSetAdd.Text = "Add";
            this.btnTaskSetAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTaskSetAdd.UseVisualStyleBackColor = false;
            this.btnTaskSetAdd.Click += new System.EventHandler(this.btnTaskSetAdd_Click);
            // 
            // dgdTaskSets
            // 
            this.dgdTaskSets.AllowSorting = false;
            this.dgdTaskSets.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgdTaskSets.BackColor = System.Drawing.Color.White;
            this.dgdTaskSets.BackgroundColor = System.Drawing.Color.White;
            this.dgdTaskSets.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgdTaskSets.CaptionVisible = false;
            this.dgdTaskSets.DataMember = "";
            this.dgdTaskSets.EpisodeNumber = "";
            this.dgdTaskSets.FlatMode = true;
            this.dgdTaskSets.ForeColor = System.Drawing.Color.Black;
            this.dgdTaskSets.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgdTaskSets.Location = new System.Drawing.Point(7, 19);
            this.dgdTaskSets.MultipleEpisodes = false;
            this.dgdTaskSets.MultiSelect = false;
            this.dgdTaskSets.Name = "dgdTaskSets";
            this.dgdTaskSets.PanelName = "";
            this.dgdTaskSets.ParentRowsVisible = false;
            this.dgdTaskSets.ReadOnly = true;
            this.dgdTaskSets.RowHeadersVisible = false;
            this.dgdTaskSets.SelectionBackColor = System.Drawing.Color.White;
            this.dgdTaskSets.SelectionForeColor = System.Drawing.Color.Black;
            this.dgdTaskSets.Size = new System.Drawing.Size(200, 291);
            this.dgdTaskSets.TabIndex = 25;
            this.dgdTaskSets.CurrentCellChanged += new System.EventHandler(this.dgdTaskSets_CurrentCellChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.dgdTaskItems);
            this.groupBox2.Controls.Add(this.btnTaskItemDelete);
            this.groupBox2.Controls.Add(this.btnTaskItemAdd);
            this.groupBox2.Location = new System.Drawing.Point(228, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(561, 353);
            this.groupBox2.TabIndex = 65;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Task Set Items";
            // 
            // dgdTaskItems
            // 
            this.dgdTaskItems.AllowSorting = false;
            this.dgdTaskItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgdTaskItems.BackColor = System.Drawing.Color.White;
            this.dgdTaskItems.BackgroundColor = System.Drawing.Color.White;
            this.dgdTaskItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgdTaskItems.CaptionVisible = false;
            this.dgdTaskItems.DataMember = "";
            this.dgdTaskItems.EpisodeNumber = "";
            this.dgdTaskItems.FlatMode = true;
            this.dgdTaskItems.ForeColor = System.Drawing.Color.Black;
            this.dgdTaskItems.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgdTaskItems.Location = new System.Drawing.Point(5, 19);
            this.dgdTaskItems.MultipleEpisodes = false;
            this.dgdTaskItems.MultiSelect = false;
            this.dgdTaskItems.Name = "dgdTaskItems";
            this.dgdTaskItems.PanelName = "";
            this.dgdTaskItems.ParentRowsVisible = false;
            this.dgdTaskItems.ReadOnly = true;
            this.dgdTaskItems.RowHeadersVisible = false;
            this.dgdTaskItems.SelectionBackColor = System.Drawing.Color.White;
            this.dgdTaskItems.SelectionForeColor = System.Drawing.Color.Black;
            this.dgdTaskItems.Size = new System.Drawing.Size(550, 291);
            this.dgdTaskItems.TabIndex = 30;
            this.dgdTaskItems.CurrentCellChanged += new System.EventHandler(this.dgdTaskItems_CurrentCellChanged);
            // 
            // btnTaskItemDelete
            // 
            this.btnTaskItemDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTaskItemDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnTaskItemDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTaskItemDelete.Icon = "del_16";
            this.btnTaskItemDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTaskItemDelete.Location = new System.Drawing.Point(485, 316);
            this.btnTaskItemDelete.Name = "btnTaskItemDelete";
            this.btnTaskItemDelete.Size = new System.Drawing.Size(70, 26);
            this.btnTaskItemDelete.TabIndex = 31;
            this.btnTaskItemDelete.Text = "Delete";
            this.btnTaskItemDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTaskItemDelete.UseVisualStyleBackColor = false;
            this.btnTaskItemDelete.Click += new System.EventHandler(this.btnTaskItemDelete_Click);
            // 
            // btnTaskItemAdd
            // 
            this.btnTaskItemAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTaskItemAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnTaskItemAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTaskItemAdd.Icon = "add_16";
            this.btnTaskItemAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTaskItemAdd.Location = new System.Drawing.Point(409, 316);
            this.btnTaskItemAdd.Name = "btnTaskItemAdd";
            this.btnTaskItemAdd.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnTaskItemAdd.Size = new System.Drawing.Size(70, 26);
            this.btnTaskItemAdd.TabIndex = 30;
            this.btnTaskItemAdd.Text = "Add";
            this.btnTaskItemAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTaskItemAdd.UseVisualStyleBackColor = false;
            this.btnTaskItemAdd.Click += new System.EventHandler(this.btnTaskItemAdd_Click);
            // 
            // PanelEMRTaskSetTaskAdmin
            // 
            this.AccessibleName = "Task Set Administation";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "PanelEMRTaskSetTaskAdmin";
            this.Size = new System.Drawing.Size(792, 560);
            this.VisibleChanged += new System.EventHandler(this.PanelEMRTaskSetTaskAdmin_VisibleChanged);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.mnuEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdTaskSets)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdTaskItems)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
