/*
 * Shows collection accounts for one collection task in a grid, filtered by payor, assigned user
 * and priority, and lets the user open an account or produce batch letters for checked rows.
 * Initialize must be called first: it loads the security context and builds the payor list, then
 * calls RefreshData. RefreshData makes one server call whose tables feed the task, payor and
 * assigned combos and the account grid, which ResetDataGrid builds column by column. The filter
 * fields, the loaded DataSet, the account table and its sorted view are shared by the click, Go,
 * Back and batch handlers. The inInit and isRefreshing flags keep change events raised during
 * rebinding from overwriting the filters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Server;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;

namespace Velreto.Client.Billing
{
    /// <summary>
    ///  This class handles the Collections Task List
    /// </summary>
	public class PanelCollectionsTaskList : CustomUserControl 
	{
        /// <summary>
        /// Set to true for the length of RefreshData; the payor and assigned change handlers and
        /// the cell click handler do nothing while it is set.
        /// </summary>
        private bool isRefreshing = false;
        /// <summary>
        /// Result of the last CollectionTaskListSelect call; its xCollectionStatusTask, User and
        /// AccountInfo tables are read by name here and in ListedTask.
        /// </summary>
        private DataSet dsTaskList;
        /// <summary>
        /// The four filter values sent on each reload. Go overwrites all four from the combos, and
        /// the payor and assigned handlers can change PayorID and UserID between reloads.
        /// </summary>
        private int xCollectionStatusTaskID;
        private int UserID;
        private int PayorID;
        private int Priority;
        /// <summary>
        /// ResidentID and CollectionAccountID are filled from the clicked grid row just before
        /// ShowAcctView passes them on.
        /// </summary>
        private int ResidentID;
        /// <summary>
        /// Copy of the facility payor table plus the " All" row, sorted by Name; built once in
        /// Initialize and rebound to cmbPayor on every refresh.
        /// </summary>
        private DataView dvPayor;
        private bool inInit;
        /// <summary>
        /// Sorted view over dtAccounts, rebuilt by every ResetDataGrid call and bound to the grid.
        /// </summary>
        private DataView dv;
        private int CollectionAccountID;
        /// <summary>
        /// Account table shown in the grid. A table passed to the five-argument Initialize is
        /// replaced by RefreshData's AccountInfo table unless the access check hides the panel
        /// first.
        /// </summary>
        private DataTable dtAccounts;

        private System.ComponentModel.IContainer components = null;
        private CustomComboBox cmbPayor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private CustomComboBox cmbAssigned;
        private Telerik.WinControls.UI.RadGridView rgvList;
        private VelretoButton btnBack;
        private CustomComboBox cmbPriority;
        private CustomComboBox cmbTask;
        private System.Windows.Forms.Label label3;
        private VelretoButton btnGo;
        private VelretoButton btnBatchLetter;

        /// <summary>
        /// The default instance is replaced in Initialize by the cached SecurityContext, whose
        /// OrgUnitID and GenerateKey are used on each server call.
        /// </summary>
        private SecurityContext sc = new SecurityContext();

        public PanelCollectionsTaskList()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region CheckEditMode
        /// <summary>The task list panel is never in edit mode
        /// <returns>Returns whether panel is in edit mode or not</returns>
        /// </summary>
        public bool CheckEditMode()
        {
            return false;
        }
        #endregion

        /// <summary>
        /// Stores the given account table, then runs the same steps as the four-argument overload.
        /// </summary>
        public void Initialize(int xCollectionStatusTaskID, int UserID, int PayorID, int Priority, System.Data.DataTable dtAccounts)
        {
            this.dtAccounts = dtAccounts;

            this.Initialize(xCollectionStatusTaskID, UserID, PayorID, Priority);
        }
        public void Initialize(int xCollectionStatusTaskID, int UserID, int PayorID, int Priority)
        {
            // inInit stops the payor and assigned change handlers from overwriting PayorID and
            // UserID while the combos are bound.
            inInit = true;

            this.xCollectionStatusTaskID = xCollectionStatusTaskID;
            this.UserID = UserID;
            this.PayorID = PayorID;
            this.Priority = Priority;
            // Priority is used as an index into Due, Overdue, High, so it must be 0 to 2.
            cmbPriority.SelectedIndex = this.Priority;

            // The cached context must exist before this panel is initialized; its access check
            // decides whether anything is loaded.
            sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");

            // Make sure user has acccess to object
            if (sc.CheckAccess("Collections Task List", "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
                // A CheckAccess result above 2 hides the panel and returns before any lists load,
                // so dvPayor and the grid stay unset.
                this.Visible = false;
                return;
            }

            // dt ends up as a private copy of this facility's payor table in both branches below.
            DataTable dt;
            // Each facility's payor table is cached once in InsuranceSupport as "PayorFacility"
            // plus the OrgUnitID (OrgUnitID 7 gives "PayorFacility7") and reused on later visits.
            if (!((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables.Contains("PayorFacility" + sc.OrgUnitID))
            {
                // On the first visit for a facility the payor table is fetched from the server and
                // renamed to the facility-specific name; later visits take the else branch.
                DataSet dsTemp = new Velreto.Server.PopulateCache().GetFacilityInsuranceSupport(sc.OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                DataTable dtTemp = dsTemp.Tables["PayorFacility"];
                dtTemp.TableName = "PayorFacility" + sc.OrgUnitID;
                // A DataTable can belong to only one DataSet, so it must leave dsTemp before it
                // can be added to the cached set.
                dsTemp.Tables.Remove(dtTemp);
                ((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables.Add(dtTemp);
                // Work on a copy so the " All" row added below never reaches the cached table.
                dt = dtTemp.Copy();
            }
            else
            {
                // A copy again, so the " All" row stays out of the cached table.
                dt = ((DataSet)Cache.GetCacheObject("InsuranceSupport")).Tables["PayorFacility" + sc.OrgUnitID].Copy();
            }
            DataRow dr = dt.NewRow();
            dr["InsuranceID"] = 0;
            // The leading space sorts " All" ahead of payor names under "Name ASC". Its
            // InsuranceID of 0 is the value sent as PayorID.
            dr["Name"] = " All";
            dt.Rows.Add(dr);

            dvPayor = new DataView(dt, "", "Name ASC", DataViewRowState.CurrentRows);

            // RefreshData runs while inInit is still true, so combo events raised by the first
            // binding leave PayorID and UserID as passed in.
            this.RefreshData();

            inInit = false;
        }
        /// <summary>
        /// Swaps this panel for the collections dashboard. Both combos are cast to int, so each
        /// needs a selected value.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            PanelCollectionsDashboard pnl = new PanelCollectionsDashboard();
            pnl.Dock = DockStyle.Fill;
            this.Parent.Controls.Add(pnl);
            ArrayList al = (ArrayList)Cache.GetCacheObject("PanelList");

            // PanelList tracks the shown panel: the first entry is hidden and dropped, then the
            // new panel is appended.
            if (al.Count > 0)
            {
                ((Control)al[0]).Visible = false;
                al.RemoveAt(0);
            }

            al.Add(pnl);
            // The dashboard is initialized only after it is docked and listed, using the current
            // assigned user and payor.
            pnl.Initialize((int)cmbAssigned.SelectedValue, (int)cmbPayor.SelectedValue);
        }
        /// <summary>
        /// Swaps in the account view with the same PanelList steps as btnBack_Click, then hands it
        /// the stored filters and the clicked row's ResidentID and CollectionAccountID.
        /// </summary>
        private void ShowAcctView()
        {
            PanelCollectionsAcctView pnl = new PanelCollectionsAcctView();
            pnl.Dock = DockStyle.Fill;
            this.Parent.Controls.Add(pnl);
            ArrayList al = (ArrayList)Cache.GetCacheObject("PanelList");

            if (al.Count > 0)
            {
                ((Control)al[0]).Visible = false;
                al.RemoveAt(0);
            }

            al.Add(pnl);
            // Uses ListedTask rather than cmbTask, so a task picked in the combo but not applied
            // with Go does not change the description passed on.
            DataRowView drvTask = ListedTask();
            // The account view receives this panel's account table, filters and the listed
            // task's description.
            pnl.SetPanelData(ref dtAccounts, drvTask["TaskDescription"].ToString(), ResidentID, CollectionAccountID, xCollectionStatusTaskID, UserID, PayorID, Priority, this.Name, this);
        }
        /// <summary>The row of the task whose accounts are listed (xCollectionStatusTaskID), not of the task box's current choice.</summary>
        private DataRowView ListedTask()
        {
            // The filter reads, for example, "xCollectionStatusTaskID = 5". The listed task must
            // be in the returned task table, because [0] on an empty view throws.
            return new DataView(dsTaskList.Tables["xCollectionStatusTask"], "xCollectionStatusTaskID = " + this.xCollectionStatusTaskID.ToString(), "", DataViewRowState.CurrentRows)[0];
        }
        /// <summary>
        /// Reloads everything for the current filters: one server call, then the three combos, the
        /// account table's key and the grid, in that order.
        /// </summary>
        private void RefreshData()
        {
            isRefreshing = true;

            dtAccounts = null;

            Velreto.Server.Billing srv = new Velreto.Server.Billing();
            // The call returns the task list, the user list and the account rows for the four
            // filters and this facility.
            dsTaskList = srv.CollectionTaskListSelect(this.xCollectionStatusTaskID, this.UserID, this.PayorID, this.Priority, sc.OrgUnitID, sc.GenerateKey());

            // Clearing DataSource before changing DisplayMember and ValueMember keeps the combo
            // from rebinding against the old members. SelectedValue is set only after the new
            // source is bound.
            cmbTask.DataSource = null;
            cmbTask.DisplayMember = "TaskDescription";
            cmbTask.ValueMember = "xCollectionStatusTaskID";
            cmbTask.DataSource = dsTaskList.Tables["xCollectionStatusTask"];
            // The task combo must end with a selected row, because ResetDataGrid reads TaskType
            // from cmbTask.SelectedItem.
            cmbTask.SelectedValue = this.xCollectionStatusTaskID;

            cmbPayor.DataSource = null;
            cmbPayor.DisplayMember = "Name";
            cmbPayor.ValueMember = "InsuranceID";
            // The same dvPayor view is rebound on every refresh; only the selected value follows
            // PayorID.
            cmbPayor.DataSource = dvPayor;
            cmbPayor.SelectedValue = this.PayorID;

            cmbAssigned.DataSource = null;
            cmbAssigned.DisplayMember = "UserName";
            cmbAssigned.ValueMember = "UserID";
            cmbAssigned.DataSource = dsTaskList.Tables["User"];
            // If the stored user is not in the returned user list, the combo falls back to value
            // 0.
            if(dsTaskList.Tables["User"].Select("UserID = " + UserID.ToString()).Length > 0)
            {
                cmbAssigned.SelectedValue = this.UserID;
            }
            else
            {
                cmbAssigned.SelectedValue = 0;
            }

            // From here on dtAccounts is the AccountInfo table that the grid, the account view and
            // the batch handler all use.
            dtAccounts = dsTaskList.Tables["AccountInfo"];
            // Setting the key throws if the server returns two rows with the same
            // CollectionAccountID.
            dtAccounts.PrimaryKey = new DataColumn[]{dtAccounts.Columns["CollectionAccountID"]};

            // Runs after the combos are bound, since the grid layout depends on the selected
            // task's TaskType.
            this.ResetDataGrid();

            isRefreshing = false;
        }
        /// <summary>
        /// Rebuilds the grid columns for the selected task type and the current account table, then
        /// binds a freshly sorted view.
        /// </summary>
        private void ResetDataGrid()
        {
            // A task must be selected; its row supplies TaskType.
            DataRowView drvType = (DataRowView)cmbTask.SelectedItem;


            // TaskType is cast straight to int, so the column must hold a non-null integer.
            int TaskType = (int)drvType["TaskType"];

            // Clearing first keeps repeated refreshes from stacking duplicate columns.
            rgvList.Columns.Clear();



            // Only TaskType 2 tasks get the Letter check box column and the Batch Letters button.
            if (TaskType == 2)
            {
                btnBatchLetter.Visible = true;
                try
                {
                    // If the table already has a Letter column, Add throws and the existing values
                    // are kept.
                    dtAccounts.Columns.Add("Letter", typeof(int));
                    // A newly added column holds DBNull in every row; setting 0 lets the batch
                    // handler's int cast of Cells[0] succeed for unchecked rows.
                    foreach (DataRow dr in dtAccounts.Rows)
                    {
                        dr["Letter"] = 0;
                    }
                    // AcceptChanges keeps the 0 defaults from counting as pending edits.
                    dtAccounts.AcceptChanges();
                }
                catch { }

                GridViewCheckBoxColumn gvCbc = new GridViewCheckBoxColumn();
                // Int32 matches the int Letter column; a checked row holds 1, which the batch
                // handler tests for.
                gvCbc.DataType = typeof(System.Int32);
                gvCbc.FieldName = "Letter";
                gvCbc.HeaderText = "Letter?";
                // OnValueChange commits each toggle at once, so the cell value is already 0 or 1
                // when Batch Letters is pressed.
                gvCbc.EditMode = Telerik.WinControls.UI.EditMode.OnValueChange;
                // The header check box lets the user check or clear the whole column in one click.
                gvCbc.EnableHeaderCheckBox = true;
                gvCbc.ReadOnly = false;
                gvCbc.Width = 60;

                // This column is added first, so it is Columns[0] here and Cells[0] in the batch
                // handler.
                this.AddGridViewColumn(gvCbc);
            }
            else
            {
                btnBatchLetter.Visible = false;
            }

            // Grid columns follow the table's column order. Any column not named below, except
            // Letter, is shown as currency.
            foreach (DataColumn dc in dtAccounts.Columns)
            {
                if (dc.ColumnName == "ResidentName")
                {
                    GridViewTextBoxColumn gvtb = new GridViewTextBoxColumn();
                    gvtb.FieldName = "ResidentName";
                    gvtb.HeaderText = "Resident Name";
                    gvtb.ReadOnly = true;
                    gvtb.MinWidth = 140;
                    gvtb.Width = 140;

                    this.AddGridViewColumn(gvtb);
                }
                else if (dc.ColumnName == "ResidentNumber")
                {
                    GridViewTextBoxColumn gvtb = new GridViewTextBoxColumn();
                    gvtb.FieldName = "ResidentNumber";
                    gvtb.HeaderText = "Resident #";
                    gvtb.ReadOnly = true;
                    gvtb.TextAlignment = ContentAlignment.MiddleRight;
                    gvtb.MinWidth = 70;
                    gvtb.Width = 70;

                    this.AddGridViewColumn(gvtb);
                }
                else if (dc.ColumnName == "Payor")
                {
                    GridViewTextBoxColumn gvtb = new GridViewTextBoxColumn();
                    gvtb.FieldName = "Payor";
                    gvtb.HeaderText = "Payor";
                    gvtb.ReadOnly = true;
                    gvtb.MinWidth = 120;
                    gvtb.Width = 120;

                    this.AddGridViewColumn(gvtb);
                }
                else if (dc.ColumnName == "AccountBalance")
                {
                    GridViewTextBoxColumn gvtb = new GridViewTextBoxColumn();
                    gvtb.FieldName = "AccountBalance";
                    gvtb.HeaderText = "Total";
                    gvtb.ReadOnly = true;
                    gvtb.FormatString = "{0:c}";
                    gvtb.TextAlignment = ContentAlignment.MiddleRight;
                    gvtb.MinWidth = 80;
                    gvtb.Width = 80;

                    this.AddGridViewColumn(gvtb);
                }
                else if (dc.ColumnName == "MaxDays")
                {
                    GridViewTextBoxColumn gvtb = new GridViewTextBoxColumn();
                    gvtb.FieldName = "MaxDays";
                    gvtb.HeaderText = "Max Days";
                    gvtb.ReadOnly = true;
                    gvtb.TextAlignment = ContentAlignment.MiddleRight;
                    gvtb.MinWidth = 60;
                    gvtb.Width = 60;
                    // MaxDays is bound but hidden.
                    gvtb.IsVisible = false;

                    this.AddGridViewColumn(gvtb);
                }
                else if(dc.ColumnName == "ResidentID" || dc.ColumnName == "CollectionAccountID")
                {
                    GridViewTextBoxColumn gvtb = new GridViewTextBoxColumn();
                    gvtb.FieldName = dc.ColumnName;
                    gvtb.HeaderText = dc.ColumnName;
                    gvtb.ReadOnly = true;                    
                    gvtb.TextAlignment = ContentAlignment.MiddleRight;
                    gvtb.MinWidth = 60;
                    gvtb.Width = 60;
                    gvtb.IsVisible = false;

                    this.AddGridViewColumn(gvtb);
                }
                else if(dc.ColumnName != "Letter")
                {
                    GridViewTextBoxColumn gvtb = new GridViewTextBoxColumn();
                    gvtb.FieldName = dc.ColumnName;
                    gvtb.HeaderText = dc.ColumnName;
                    gvtb.ReadOnly = true;
                    gvtb.FormatString = "{0:c}";
                    gvtb.TextAlignment = ContentAlignment.MiddleRight;
                    gvtb.MinWidth = 80;
                    gvtb.Width = 80;

                    this.AddGridViewColumn(gvtb);
                }

            }

            // dv is sorted by resident name, and the cell click handler reads rows from this view.
            this.dv = new DataView(dtAccounts, "", "ResidentName ASC", DataViewRowState.CurrentRows);

            rgvList.DataSource = dv;
            // Starts with no row selected after each rebind.
            rgvList.ClearSelection();

            // The Letter column is Columns[0] only in this branch, where it was added before the
            // loop.
            if(TaskType == 2)
            {
                ((GridViewCheckBoxColumn)rgvList.Columns[0]).Checked = Telerik.WinControls.Enumerations.ToggleState.On;
            }
        }
        /// <summary>
        /// Single place where ResetDataGrid adds columns to the grid.
        /// </summary>
        private void AddGridViewColumn(GridViewDataColumn column)
        {
            rgvList.Columns.Add(column);
        }

        /// <summary>
        /// Casts the task, assigned and payor combo values to int, so each combo needs a selection
        /// before Go.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            // Go copies all four filters from the combos before reloading. Task and priority have
            // no change handlers, so they are read only here.
            this.xCollectionStatusTaskID = (int)cmbTask.SelectedValue;
            this.UserID = (int)cmbAssigned.SelectedValue;
            this.PayorID = (int)cmbPayor.SelectedValue;
            this.Priority = cmbPriority.SelectedIndex;
            this.RefreshData();
        }
        private void rgvList_SelectionChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Keeps PayorID in step with the combo between reloads, so ShowAcctView passes the current
        /// pick even without Go.
        /// </summary>
        private void cmbPayor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes fired while the combos are rebound are ignored.
            if (!inInit && !isRefreshing)
            {
                this.PayorID = (int)cmbPayor.SelectedValue;
            }
        }
        /// <summary>
        /// Same for UserID and the assigned combo.
        /// </summary>
        private void cmbAssigned_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!inInit && !isRefreshing)
            {
                this.UserID = (int)cmbAssigned.SelectedValue;
            }
        }

        /// <summary>
        /// Opens the account view for the row the grid's binding position points at.
        /// </summary>
        private void rgvList_CellClick(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            if (!isRefreshing)
            {

                // The row is read from dv at the binding position, not from e.RowIndex. Clicks on
                // the header (index -1) or the Letter column do not open an account.
                int rowPos = this.BindingContext[dv].Position;
                if (e.RowIndex > -1 && e.Column.Name != "Letter")
                {
                    // Both ids are cast to int, so a row needs non-null ResidentID and
                    // CollectionAccountID values.
                    this.ResidentID = (int)dv[rowPos]["ResidentID"];
                    this.CollectionAccountID = (int)dv[rowPos]["CollectionAccountID"];
                    this.ShowAcctView();
                }
            }
        }

        /// <summary>
        /// Collects checked rows into an XML list, asks the server for letters for the listed task,
        /// marks each created letter's task as done, reports results and reloads.
        /// </summary>
        private void btnBatchLetter_Click(object sender, EventArgs e)
        {
            // tReturn is keyed by CollectionAccountID. A duplicate account makes Add throw, so it
            // is skipped and written to the XML only once.
            Hashtable tReturn = new Hashtable();
            // The task row comes from the listed task, while the payor row below comes from the
            // combo's current selection and is used only in the letter title.
            DataRowView drvType = ListedTask();
            DataRowView drvPayor = (DataRowView)cmbPayor.SelectedItem;

            // Checked rows become XML such as <Residents><Resident ResidentID="12"
            // CollectionAccountID="34"/></Residents>.
            string residents = "<Residents>";
            
            foreach (GridViewRowInfo row in rgvList.Rows)
            {
                // For example, three checked rows with accounts 34, 34 and 51 produce two Resident
                // elements and a tReturn count of 2.
                if ((int)row.Cells[0].Value == 1)
                {
                    try
                    {
                        tReturn.Add(row.Cells["CollectionAccountID"].Value, row.Cells["CollectionAccountID"].Value);
                        residents += "<Resident ResidentID=\"" + row.Cells["ResidentID"].Value.ToString() + "\" CollectionAccountID=\"" + row.Cells["CollectionAccountID"].Value.ToString() + "\"/>";
                    }
                    catch
                    { }

                }
            }
            residents += "</Residents>";
            // Nothing is sent to the server unless at least one row is checked.
            if (tReturn.Count > 0)
            {

                // TemplateType 1 builds letters for on-screen preview; every other template type
                // returns files to download.
                if ((int)drvType["TemplateType"] == 1)
                {
                    Velreto.Server.Billing srvC = new Velreto.Server.Billing();
                    // The returned set is read through its Info table, one row per letter with a
                    // CollectionTaskID, and its Error table of messages.
                    DataSet dsLetter = srvC.CollectionLetterByResident(sc.OrgUnitID, residents, this.xCollectionStatusTaskID, sc.GenerateKey());

                    bool refresh = false;
                    // With no Info rows there is no preview, no status update and no reload, but
                    // the summary is still shown.
                    if (dsLetter.Tables["Info"].Rows.Count > 0)
                    {
                        frmPreviewLetter frmPreview = new frmPreviewLetter();
                        frmPreview.Visible = false;
                        frmPreview.Initialize(dsLetter, "Collection Letter - Batch", drvType["TaskDescription"].ToString() + " - " + drvPayor["Name"].ToString());
                        // The preview is modal, so tasks are marked only after it closes.
                        frmPreview.ShowDialog(this);

                        // Facility time plus the cache offset; only the date part goes into the
                        // status note.
                        DateTime localNow = CommonFunctions.TZConvertDate(DateTime.Now, "local", "facility") + Cache.tsOffset;

                        foreach (DataRow dr in dsLetter.Tables["Info"].Rows)
                        {
                            // Each letter row marks its collection task with status 99 and a batch
                            // note.
                            srvC.CollectionTaskStatusUpdate((int)dr["CollectionTaskID"], 99, sc.UserID, "Part of batch created on " + localNow.ToString("MM/dd/yyyy"), "Generate Letter", sc.GenerateKey());
                        }
                        refresh = true;
                    }

                    string errMsg = "";
                    foreach (DataRow dr in dsLetter.Tables["Error"].Rows)
                    {
                        // Messages are joined without a separator, so each message must carry its
                        // own line break.
                        errMsg += dr["Message"].ToString();
                    }

                    string myBasicMsg = "";
                    // For example, 3 Info rows give "3 Collection Letters were created in this
                    // batch"; 0 rows give the same text with 0.
                    string infoMsg = dsLetter.Tables["Info"].Rows.Count.ToString() + " Collection Letters were created in this batch";
                    if (errMsg.Length > 0)
                    {
                        myBasicMsg = infoMsg + "\r\n\r\nThe following Residents did not have sufficient Contact Information:\r\n" + errMsg;
                    }
                    else
                    {
                        myBasicMsg = infoMsg;
                    }
                    // Shown whether or not any letters were made.
                    MessageBox.Show(myBasicMsg, "Batch Collection Letter Creation Results");

                    // The list reloads only when letters were created, so marked tasks reflect
                    // their new status.
                    if (refresh)
                        this.RefreshData();

                }
                else
                {
                    bool refresh = false;
                    Velreto.Server.Billing srv = new Velreto.Server.Billing();
                    string srvKey = sc.GenerateKey();
                    // The title passed is "TaskDescription - PayorName". The result is read as
                    // table 2 by position and Info and Error by name.
                    DataSet retFile = srv.SetCollectionLetterBatch(sc.OrgUnitID, residents, this.xCollectionStatusTaskID, sc.UserID, drvType["TaskDescription"].ToString() + " - " + drvPayor["Name"].ToString(), srvKey);


                    // Table 2 holds the RetVal entries handed to the download form; the task
                    // updates and reload happen only when it has rows.
                    if (retFile.Tables[2].Rows.Count > 0)
                    {
                        // One string per row of table 2; for example, two rows give a two-element
                        // array taken from their RetVal column.
                        String[] retVal = new String[retFile.Tables[2].Rows.Count];

                        for (int i = 0; i < retFile.Tables[2].Rows.Count; i++)
                        {
                            retVal.SetValue(retFile.Tables[2].Rows[i]["RetVal"].ToString(), i);
                        }

                        DateTime localNow = CommonFunctions.TZConvertDate(DateTime.Now, "local", "facility") + Cache.tsOffset;

                        foreach (DataRow dr in retFile.Tables["Info"].Rows)
                        {
                            // Task statuses are set before the download starts, so they stay
                            // updated even if the download below fails.
                            srv.CollectionTaskStatusUpdate((int)dr["CollectionTaskID"], 99, sc.UserID, "Part of batch created on " + localNow.ToString("MM/dd/yyyy"), "Generate Letter", sc.GenerateKey());
                        }

                        if (retVal.Length > 0)
                        {
                            try
                            {
                                // The download form is built from the RetVal strings; its
                                // DownloadFile method is what the worker thread runs.
                                Velreto.Client.FileInterface.FormFileDownload myDisplay = new Velreto.Client.FileInterface.FormFileDownload(retVal, false);
                                // The download runs on its own thread while the modal download
                                // form is shown.
                                System.Threading.Thread displayThread = new System.Threading.Thread(new System.Threading.ThreadStart(myDisplay.DownloadFile));
                                displayThread.Start();
                                myDisplay.ShowDialog(this);
                                // After the modal form closes, the worker thread is aborted
                                // whether or not it has finished.
                                displayThread.Abort();
                            }
                            catch
                            {
                                // Any exception from building the form, starting the thread or
                                // showing the dialog ends here with this message.
                                MessageBox.Show("The collection letter is not available.", "Collection Letter Unavailable");
                            }
                        }
                        // Set even when the download failed, because the task statuses were
                        // already changed above.
                        refresh = true;
                    }

                    string errMsg = "";
                    foreach (DataRow dr in retFile.Tables["Error"].Rows)
                    {
                        errMsg += dr["Message"].ToString();
                    }

                    string myBasicMsg = "";
                    string infoMsg = retFile.Tables["Info"].Rows.Count.ToString() + " Collection Letters were created in this batch";
                    if (errMsg.Length > 0)
                    {
                        myBasicMsg = infoMsg + "\r\n\r\nThe following Residents did not have sufficient Contact Information:\r\n" + errMsg;
                    }
                    else
                    {
                        myBasicMsg = infoMsg;
                    }
                    MessageBox.Show(myBasicMsg, "Batch Collection Letter Creation Results");

                    if (refresh)
                        this.RefreshData();

                    // Restores the normal cursor after the download path.
                    Cursor.Current = Cursors.Default;
                }
            }
            else
            {
                // Reached when no row holds 1 in the Letter cell.
                MessageBox.Show("You must select at least one resident", "No Letters to Process");
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container when disposing; base.Dispose handles the
            // child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout: the grid has AutoGenerateColumns off, so only ResetDataGrid's columns
        /// appear, and it uses full-row selection with no added or deleted rows. The priority combo
        /// lists Due, Overdue and High in index order 0 to 2, Batch Letters starts hidden, and only
        /// the payor and assigned combos have change handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.rgvList = new Telerik.WinControls.UI.RadGridView();
            this.cmbAssigned = new CustomComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPayor = new CustomComboBox();
            this.btnBack = new VelretoButton();
            this.cmbPriority = new CustomComboBox();
            this.cmbTask = new CustomComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnGo = new VelretoButton();
            this.btnBatchLetter = new VelretoButton();
            ((System.ComponentModel.ISupportInitialize)(this.rgvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvList.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // rgvList
            // 
            this.rgvList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rgvList.Location = new System.Drawing.Point(8, 61);
            this.rgvList.MasterTemplate.AllowAddNewRow = false;
            this.rgvList.MasterTemplate.AllowCellContextMenu = false;
            this.rgvList.MasterTemplate.AllowColumnChooser = false;
            this.rgvList.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.rgvList.MasterTemplate.AllowColumnReorder = false;
            this.rgvList.MasterTemplate.AllowDeleteRow = false;
            this.rgvList.MasterTemplate.AllowRowResize = false;
            this.rgvList.MasterTemplate.AutoExpandGroups = true;
            this.rgvList.MasterTemplate.AutoGenerateColumns = false;
            this.rgvList.MasterTemplate.SelectionMode = Telerik.WinControls.UI.GridViewSelectionMode.FullRowSelect;
            this.rgvList.MasterTemplate.ShowRowHeaderColumn = false;
            this.rgvList.Name = "rgvList";
            this.rgvList.Size = new System.Drawing.Size(784, 490);
            this.rgvList.TabIndex = 11;
            this.rgvList.Text = "radGridView";
            this.rgvList.SelectionChanged += new System.EventHandler(this.rgvList_SelectionChanged);
            this.rgvList.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.rgvList_CellClick);
            // 
            // cmbAssigned
            // 
            this.cmbAssigned.AccessibleName = "";
            this.cmbAssigned.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAssigned.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAssigned.Location = new System.Drawing.Point(396, 34);
            this.cmbAssigned.Name = "cmbAssigned";
            this.cmbAssigned.Size = new System.Drawing.Size(151, 21);
            this.cmbAssigned.TabIndex = 3;
            this.cmbAssigned.SelectedIndexChanged += new System.EventHandler(this.cmbAssigned_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(321, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Assigned To";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(322, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Priority";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Payor";
            // 
            // cmbPayor
            // 
            this.cmbPayor.AccessibleName = "";
            this.cmbPayor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPayor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayor.Location = new System.Drawing.Point(57, 34);
            this.cmbPayor.Name = "cmbPayor";
            this.cmbPayor.Size = new System.Drawing.Size(258, 21);
            this.cmbPayor.TabIndex = 1;
            this.cmbPayor.SelectedIndexChanged += new System.EventHandler(this.cmbPayor_SelectedIndexChanged);
            // 
            // btnBack
            // 
            this.btnBack.AccessibleName = "";
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Icon = "back_24";
            this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack.Location = new System.Drawing.Point(714, 557);
            this.btnBack.Name = "btnBack";
            this.btnBack.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnBack.ReadOnlyDisabled = false;
            this.btnBack.Size = new System.Drawing.Size(80, 32);
            this.btnBack.TabIndex = 6;
            this.btnBack.Text = "Back";
            this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // cmbPriority
            // 
            this.cmbPriority.AccessibleName = "";
            this.cmbPriority.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriority.Items.AddRange(new object[] {
            "Due",
            "Overdue",
            "High"});
            this.cmbPriority.Location = new System.Drawing.Point(396, 7);
            this.cmbPriority.Name = "cmbPriority";
            this.cmbPriority.Size = new System.Drawing.Size(151, 21);
            this.cmbPriority.TabIndex = 2;
            // 
            // cmbTask
            // 
            this.cmbTask.AccessibleName = "";
            this.cmbTask.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTask.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTask.Location = new System.Drawing.Point(57, 7);
            this.cmbTask.Name = "cmbTask";
            this.cmbTask.Size = new System.Drawing.Size(258, 21);
            this.cmbTask.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Task";
            // 
            // btnGo
            // 
            this.btnGo.AccessibleName = "";
            this.btnGo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnGo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGo.Icon = "go_24";
            this.btnGo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGo.Location = new System.Drawing.Point(716, 7);
            this.btnGo.Name = "btnGo";
            this.btnGo.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnGo.ReadOnlyDisabled = false;
            this.btnGo.Size = new System.Drawing.Size(72, 32);
            this.btnGo.TabIndex = 4;
            this.btnGo.Text = "Go";
            this.btnGo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // btnBatchLetter
            // 
            this.btnBatchLetter.AccessibleName = "";
            this.btnBatchLetter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBatchLetter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBatchLetter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBatchLetter.Icon = "note_24";
            this.btnBatchLetter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBatchLetter.Location = new System.Drawing.Point(578, 557);
            this.btnBatchLetter.Name = "btnBatchLetter";
            this.btnBatchLetter.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnBatchLetter.ReadOnlyDisabled = false;
            this.btnBatchLetter.Size = new System.Drawing.Size(130, 32);
            this.btnBatchLetter.TabIndex = 5;
            this.btnBatchLetter.Text = "Batch Letters";
            this.btnBatchLetter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBatchLetter.UseVisualStyleBackColor = false;
            this.btnBatchLetter.Visible = false;
            this.btnBatchLetter.Click += new System.EventHandler(this.btnBatchLetter_Click);
            // 
            // PanelCollectionsTaskList
            // 
            this.AccessibleName = "CollectionsTask List";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnBatchLetter);
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.cmbTask);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbPriority);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.rgvList);
            this.Controls.Add(this.cmbAssigned);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbPayor);
            this.DoubleBuffered = true;
            this.Name = "PanelCollectionsTaskList";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this.rgvList.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
	}
}
