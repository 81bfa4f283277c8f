/*
 * Builds an in-memory table of tasks from a caller's DataSet, shows one row control per task in a
 * scrolling panel, and reports which tasks are checked. Initialize copies either library tasks or
 * prior scheduled tasks into dtData; ReloadControls then filters and sorts a view of that table
 * and rebuilds the row controls. Clicking a header link reorders SortOrder and reloads with the
 * remembered filters. Check changes from a row or from the "all" box are written back to dtData's
 * Checked column and raise OnSelectionChange. ReloadControls and SelectedItems work on the table
 * that Initialize builds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.EMROrders.Properties;

namespace Velreto.Client.EMROrders 
{
    public partial class CtrlTaskLibraryMultiSelectForm : Velreto.Client.Common.CustomUserControl 
    {
        /// <summary>
        /// Column names, each optionally followed by " DESC", joined with commas into the DataView
        /// sort string; the first node is the active sort that ClickSort toggles.
        /// </summary>
        LinkedList<string> SortOrder = new LinkedList<string>();

        /// <summary>
        /// One row per listed task, keyed by EMRTaskLibraryID; it holds each task's checked state
        /// so the state survives reloads that throw away the row controls.
        /// </summary>
        DataTable dtData;

        /// <summary>
        /// Set while chkAll pushes its state into every row control, so ctrlItem_OnCheckChanged
        /// skips its per-row work until chkAll_CheckedChanged finishes.
        /// </summary>
        bool mblnSuspendCheckChanged = false;
        /// <summary>
        /// Passed to every row control that ReloadControls creates.
        /// </summary>
        bool mblnIsReadOnly = false;
        /// <summary>
        /// True only when Initialize received task set ID -10; rows then come from the
        /// prior-episode tables.
        /// </summary>
        public bool PriorEpisode = false;
        /// <summary>
        /// Set at the end of Initialize and not cleared anywhere in this class.
        /// </summary>
        public bool IsInitialized = false;

        public CtrlTaskLibraryMultiSelectForm() 
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the list and leaves it editable.
        /// </summary>
        public void Initialize(DataSet dsOriginal, int xEMRTaskSetID) 
        {
            Initialize(dsOriginal, xEMRTaskSetID, false, false);
        }
        public void Initialize(DataSet dsOriginal, int xEMRTaskSetID, bool pSkipListLoad) 
        {
            Initialize(dsOriginal, xEMRTaskSetID, pSkipListLoad, false);
        }
        /// <summary>
        /// Rebuilds dtData from scratch on each call. A task set ID above 0 keeps only tasks linked
        /// to that set and pre-checks them; 0 or below keeps every row unchecked; -10 also switches
        /// to the prior-episode tables. For example, with ID 7 only tasks that have an
        /// XREFEMRTaskSetTaskAdmin row for set 7 are added, each with Checked = 1.
        /// </summary>
        public void Initialize(DataSet dsOriginal, int xEMRTaskSetID, bool pSkipListLoad, bool pReadOnly) 
        {
            //  Reset
            PriorEpisode = false;
            mblnIsReadOnly = pReadOnly;

            //  set initial sort order
            SortOrder.Clear();
            // Default order: start time, then category, description and recipients.
            SortOrder.AddFirst("StartTimeText");
            SortOrder.AddLast("xEMRTaskCategory");
            SortOrder.AddLast("Description");
            SortOrder.AddLast("Recipients");

            dtData = new DataTable("Datatab");
            dtData.Columns.Add(new DataColumn("EMRTaskLibraryID", typeof(System.Int32)));
            dtData.Columns.Add(new DataColumn("Description", typeof(System.String)));
            dtData.Columns.Add(new DataColumn("RecurrenceText", typeof(System.String)));
            dtData.Columns.Add(new DataColumn("xEMRTaskCategory", typeof(System.String)));
            dtData.Columns.Add(new DataColumn("Recipients", typeof(System.String)));
            dtData.Columns.Add(new DataColumn("Checked", typeof(System.Int32)));
            dtData.Columns.Add(new DataColumn("Tasktype", typeof(System.Int32)));
            dtData.Columns.Add(new DataColumn("StartTimeText", typeof(System.String)));
            // The key lets Rows.Find locate a row by the LibraryID that a row control reports. A
            // repeated ID in the source table makes Rows.Add throw a ConstraintException.
            dtData.PrimaryKey = new DataColumn[] { dtData.Columns["EMRTaskLibraryID"] };
            //  if they are given a taskset, all of its tasks are checked
            int intIncludeChecked = 0;
            if (xEMRTaskSetID > 0)
                intIncludeChecked = 1;

            //  if they are displaying the prior episodes,
            PriorEpisode = (xEMRTaskSetID == -10);

            //  build the list of existing tasks for future use and build the datatable
            string strTableName = string.Empty;
            if (PriorEpisode) 
            {
                strTableName = "PriorTaskSchedule";
            } 
            else 
            {
                strTableName = "EMRTaskLibrary";
            }
            
            foreach (DataRow dr in dsOriginal.Tables[strTableName].Rows) 
            {

                // When the ID is 0 or below, including -10, the first test is true and the Select
                // is never evaluated, so every source row is taken.
                if (xEMRTaskSetID <= 0 || (dsOriginal.Tables["XREFEMRTaskSetTaskAdmin"].Select("xEMRTaskSetID=" + xEMRTaskSetID.ToString() + " AND EMRTaskLibraryID=" + dr["EMRTaskLibraryID"].ToString()).Length != 0)) 
                {
                    DataRow drNew = dtData.NewRow();

                    //  set key readings
                    if (PriorEpisode) 
                    {
                        // In prior-episode mode the schedule ID is stored in the EMRTaskLibraryID
                        // column, so the key and each row control's LibraryID carry schedule IDs.
                        drNew["EMRTaskLibraryID"] = dr["EMRTaskScheduleID"];
                    } else {
                        drNew["EMRTaskLibraryID"] = dr["EMRTaskLibraryID"];
                    }
                    drNew["Description"] = dr["Description"].ToString();
                    drNew["Tasktype"] = dr["Tasktype"];

                    // determine recurrence text
                    if ((int)dr["RecurrenceFlag"] == 1) 
                    {
                        XmlDocument xdRec = new XmlDocument();
                        // A RecurrenceFlag of 1 means the Recurrence column holds XML. Its
                        // RecurrencePattern Description and StartTime nodes are read below, and a
                        // missing node makes these lines throw.
                        xdRec.LoadXml(dr["Recurrence"].ToString());

                        drNew["RecurrenceText"] = xdRec.SelectSingleNode("/RecurrencePattern/Description/text()").Value;
                        // StartTimeText uses 24-hour "HHmm" so that a string sort follows the time
                        // of day: 9:05 PM becomes "2105" and sorts after "0930".
                        drNew["StartTimeText"] = DateTime.Parse(xdRec.SelectSingleNode("/RecurrencePattern/StartTime/text()").Value).ToString("HHmm");
                    } else {
                        DateTime taskTime;

                        if (PriorEpisode) 
                        {
                            taskTime = DateTime.Parse(dr["StartDate"].ToString());
                        } else {
                            taskTime = DateTime.Parse(dr["StartTime"].ToString());
                        }
                        // The visible text uses a 12-hour clock, e.g. "Once at 09:05 PM", while
                        // the sort column holds "2105".
                        drNew["RecurrenceText"] = "Once at " + taskTime.ToString("hh:mm tt");
                        drNew["StartTimeText"] = taskTime.ToString("HHmm");
                    }
                    drNew["xEMRTaskCategory"] = dr["xEMRTaskCategory"].ToString();

                    //  set default check value
                    drNew["Checked"] = intIncludeChecked;

                    //  build and set recipients
                    DataView dvRecipients;
                    if (PriorEpisode) 
                    {
                        // Recipient names are sorted by Name and joined with commas and no spaces,
                        // e.g. "Aide,Nurse"; the role filter in ReloadControls does a substring
                        // match on this string.
                        dvRecipients = new DataView(dsOriginal.Tables["PriorTaskRecipient"], "EMRTaskScheduleID=" + dr["EMRTaskScheduleID"].ToString(), "Name", DataViewRowState.CurrentRows);
                    } else {
                        dvRecipients = new DataView(dsOriginal.Tables["EMRTaskLibraryRecipient"], "EMRTaskLibraryID=" + dr["EMRTaskLibraryID"].ToString(), "Name", DataViewRowState.CurrentRows);
                    }
                    StringBuilder sbRecipients = new StringBuilder();
                    foreach (DataRowView row in dvRecipients) 
                    {
                        if (sbRecipients.Length > 0)
                            sbRecipients.Append(",");
                        sbRecipients.Append(row["Name"].ToString());
                    }
                    drNew["Recipients"] = sbRecipients.ToString();

                    // Add new row
                    dtData.Rows.Add(drNew);
                }
            }

            //  Set flag that initialization has occurred
            IsInitialized = true;

            //  Populate the contorls if they didn't skip the list load
            if (!pSkipListLoad) 
            {
                // When the load is skipped, the panel stays as it was until the caller runs
                // ReloadControls.
                ReloadControls();
            }
        }
        public void ReloadControls() 
        {
            //  default
            ReloadControls(string.Empty, string.Empty, string.Empty);
        }
        /// <summary>
        /// Disposes the old row controls, then builds a filtered, sorted view of dtData and adds
        /// one row control per view row, stacked top to bottom. Next it aligns the header labels to
        /// the first row's columns and raises OnSelectionChange. An empty filter argument adds no
        /// condition.
        /// </summary>
        public void ReloadControls(string pCategoryFilter, string pRoleFilter, string pDescFilter) 
        {
            Cursor.Current = Cursors.WaitCursor;
            //  First clear them
            panel1.SuspendLayout();
            // Removes index 0 once per original control; each Remove shifts the collection, so
            // index 0 is always the next control. Errors are swallowed, and the Clear that follows
            // drops anything left.
            for (int i = panel1.Controls.Count; i > 0; i--) 
            {
                try 
                {
                    Control ctrl = panel1.Controls[0];
                    panel1.Controls.Remove(ctrl);
                    ctrl.Dispose();
                    ctrl = null;
                } catch { }
            }
            panel1.Controls.Clear();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel1.SuspendLayout();

            //  batch string the sort order
            string strSortOrder = string.Join(",", SortOrder);

            //  remember the filter settings
            mstrCurrentCategoryFilter = pCategoryFilter;
            // Saved so that the header sort clicks can reload with the same filters.
            mstrCurrentRoleFilter = pRoleFilter;
            mstrCurrentDescFilter = pDescFilter;

            //  build the filter string
            string strFilter = string.Empty;
            if (pCategoryFilter.Length > 0) 
            {
                // Single quotes are doubled to escape them inside the filter literal, so O'Brien
                // becomes 'O''Brien'. Each active filter is joined to the others with AND.
                strFilter = "xEMRTaskCategory = '" + pCategoryFilter.Replace("'", "''") + "'";
            }
            if (pRoleFilter.Length > 0) 
            {
                if (strFilter.Length > 0) 
                {
                    strFilter += " AND ";
                }
                strFilter += "Recipients LIKE '%" + pRoleFilter.Replace("'", "''") + "%'";
            }
            if (pDescFilter.Length > 0) 
            {
                if (strFilter.Length > 0) 
                {
                    strFilter += " AND ";
                }
                strFilter += "Description LIKE '%" + pDescFilter.Replace("'", "''") + "%'";
            }

            //  get the filtered sorted view
            DataView dvData = new DataView(dtData, strFilter, strSortOrder, DataViewRowState.CurrentRows);

            //  populate the list
            int introw = 0;
            foreach (DataRowView drvData in dvData) 
            {
                CtrlResidentManagerLibraryItem ctrlItem = new CtrlResidentManagerLibraryItem();
                // The checked state comes from dtData, so checks are restored after a sort or a
                // filter change.
                ctrlItem.Initialize(drvData["Description"].ToString(),
                                    drvData["RecurrenceText"].ToString(),
                                    drvData["xEMRTaskCategory"].ToString(),
                                    drvData["Recipients"].ToString(),
                                    (int)drvData["EMRTaskLibraryID"],
                                    (int)drvData["Tasktype"],
                                    ((int)drvData["Checked"] == 1),
                                    mblnIsReadOnly);
                ctrlItem.OnCheckChanged += new EventHandler(ctrlItem_OnCheckChanged);

                // add the options control to the panel list
                panel1.Controls.Add(ctrlItem);
                // Rows are stacked by index times item height: if each item is 25 pixels tall, the
                // third row sits at y = 50.
                ctrlItem.Location = new Point(0, (introw * ctrlItem.Height));
                ctrlItem.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                ctrlItem.Width = panel1.Width;

                //  Increment row count
                introw++;
            }

            panel1.ResumeLayout(false);
            panel1.PerformLayout();

            // With an empty list the header labels keep their previous positions.
            if (panel1.Controls.Count > 0) 
            {
                CtrlResidentManagerLibraryItem ctrlItem = (CtrlResidentManagerLibraryItem)panel1.Controls[0];
                //  Position the header labels
                lblDescription.Left = ctrlItem.Column1Left;

                lblRecurrence.Left = ctrlItem.Column2Left;

                lblCategory.Left = ctrlItem.Column3Left;

                lblRecipients.Left = ctrlItem.Column4Left;
            }

            //  publish the selection
            SelectionChange();

            Cursor.Current = Cursors.Default;

        }

        public DataTable dtResult
        {
            //  old way, maintainted for backwards compatibility
            get
            {
                // Same result as SelectedItems.
                return SelectedItems;
            }
        }
        public DataTable SelectedItems
        {
            get
            {
                // Clone copies the schema without any rows.
                DataTable dtResult = dtData.Clone();
                dtResult.TableName = "ResultTab";

                // Only row controls that are shown now are read, so a task hidden by the current
                // filter is left out even if dtData marks it checked.
                foreach (Control ctrl in panel1.Controls) 
                {
                    CtrlResidentManagerLibraryItem ctrlItem = (CtrlResidentManagerLibraryItem)ctrl;

                    if (ctrlItem.Checked) 
                    {
                        dtResult.ImportRow(dtData.Rows.Find(ctrlItem.LibraryID));
                    }
                }
                // Leaves the imported rows in the Unchanged state.
                dtResult.AcceptChanges();
                return dtResult;
            }
        }

        public bool Save() 
        {
            return true;
        }

        public event EventHandler OnSelectionChange;
        void SelectionChange() 
        {
            if (OnSelectionChange != null) 
            {
                // Raised with this control as the sender.
                OnSelectionChange(this, new EventArgs());
            }
        }

        #region Header sorting interface
        void ResetLinks() 
        {
            // Clears every link's visited state, hides the sort icon and resets it to the
            // ascending image; ClickSort relies on this reset for its ascending cases.
            lblDescription.LinkVisited = lblRecurrence.LinkVisited = lblCategory.LinkVisited = lblRecipients.LinkVisited = false;
            imgSort.Visible = false;
            imgSort.Image = Resources.sort_a_9x5;
        }
        void ClickSort(string SortName) 
        {
            ResetLinks();
            // Starting from the default order, clicking Description moves it to the front. A
            // second click turns it into "Description DESC", and a third sets it back to
            // "Description". A DESC entry can only sit at the front, since only the first node is
            // toggled; once another column moves in front of it, clicking that column again
            // removes the DESC entry and puts it first in ascending order.
            if (SortOrder.First.Value == SortName) 
            {
                //  if they clicked the active sort, reverse it
                SortOrder.First.Value = SortOrder.First.Value + " DESC";
                imgSort.Image = Resources.sort_d_9x5;
            } else if (SortOrder.First.Value.StartsWith(SortName)) {
                //  if they clicked the descending sort, put it back to ascending
                SortOrder.First.Value = SortName;
                //  the ascending icon is set by the ResetLinks call
            } else {
                //  remove it from anywhere in the sort list and move it to the first position
                if (SortOrder.Contains(SortName)) 
                {
                    SortOrder.Remove(SortName);
                } else if (SortOrder.Contains(SortName + " DESC")) {
                    SortOrder.Remove(SortName + " DESC");
                }
                SortOrder.AddFirst(SortName);

            }
        }
        void ShowSortIcon(Control pLink) 
        {
            // Places the icon 3 pixels right of the clicked link.
            imgSort.Left = pLink.Right + 3;
            imgSort.Visible = true;
        }

        #endregion
        #region Navigation functions

        string mstrCurrentCategoryFilter = string.Empty;
        string mstrCurrentRoleFilter = string.Empty;
        string mstrCurrentDescFilter = string.Empty;

        //  List sorting 
        private void lblDescription_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) 
        {
            // ClickSort runs first so the reload uses the new order; the visited flag and icon are
            // set after ResetLinks has cleared them.
            ClickSort("Description");
            lblDescription.LinkVisited = true;
            ReloadControls(mstrCurrentCategoryFilter, mstrCurrentRoleFilter, mstrCurrentDescFilter);
            ShowSortIcon(lblDescription);
        }

        private void lblRecurrence_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) 
        {
            // The Recurrence header sorts on the "HHmm" start time, not on the recurrence text.
            ClickSort("StartTimeText");
            lblRecurrence.LinkVisited = true;
            ReloadControls(mstrCurrentCategoryFilter, mstrCurrentRoleFilter, mstrCurrentDescFilter);
            ShowSortIcon(lblRecurrence);
        }
        private void lblCategory_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) 
        {
            ClickSort("xEMRTaskCategory");
            lblCategory.LinkVisited = true;
            ReloadControls(mstrCurrentCategoryFilter, mstrCurrentRoleFilter, mstrCurrentDescFilter);
            ShowSortIcon(lblCategory);
        }
        private void lblRecipients_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) 
        {
            ClickSort("Recipients");
            lblRecipients.LinkVisited = true;
            ReloadControls(mstrCurrentCategoryFilter, mstrCurrentRoleFilter, mstrCurrentDescFilter);
            ShowSortIcon(lblRecipients);
        }


        private void chkAll_CheckedChanged(object sender, EventArgs e) 
        {
            //  Suspend check changes
            mblnSuspendCheckChanged = true;
            //  Update every list item
            foreach (Control ctrl in panel1.Controls) 
            {
                // Each item still raises its event here, but the suspend flag makes the handler
                // return at once.
                CtrlResidentManagerLibraryItem item = (CtrlResidentManagerLibraryItem)ctrl;
                //  Check the control
                item.Checked = chkAll.Checked;
            }
            //  Restore check changes
            mblnSuspendCheckChanged = false;
            //  Update every table row
            foreach (DataRow dr in dtData.Rows) 
            {
                // Covers every row of dtData, including rows the current filter hides.
                dr["Checked"] = chkAll.Checked;
            }
            // Marks the rows as Unchanged.
            dtData.AcceptChanges();

            //  Publish change
            SelectionChange();
        }

        private void ctrlItem_OnCheckChanged(object sender, EventArgs e) 
        {
            //  Don't run if checked change is suspended
            if (mblnSuspendCheckChanged)
                return;

            CtrlResidentManagerLibraryItem clickeditem = (CtrlResidentManagerLibraryItem)sender;
            // Finds the dtData row by the item's LibraryID so that later reloads keep the new
            // state.
            DataRow dr = dtData.Rows.Find(clickeditem.LibraryID);
            dr["Checked"] = Convert.ToInt32(clickeditem.Checked);

            //  Publish change
            SelectionChange();
        }
        #endregion
    }
}
