/*
 * Loads the order library from the server into a DataSet, builds the two category drop-downs from
 * it, and shows the rows a page at a time as CtrlOrderLibraryItem controls stacked in panel1.
 * Control runs Initialize → CountRows → RefreshServerData (which ends in PageCalculate) →
 * MoveToPage. Sort clicks, filter changes, resizes, adds, edits and deletes all re-enter that
 * chain at some point. The methods share ds, dvData, NumPages, DisplayPage and RECORDS_PER_PAGE as
 * fields. PageCalculate must run before MoveToPage, because MoveToPage reads the dvData and
 * NumPages that PageCalculate sets.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using Velreto.Client.EMROrders;

namespace Velreto.Client.EMR
{
    public partial class PanelEMROrderLibrary : Velreto.Client.Common.CustomUserControl,iFacilitySetup
    {
        /// <summary>
        /// Column names in priority order for the DataView sort. The first entry is the primary
        /// column and is the only one that gets " DESC" when DescFlag is 1.
        /// </summary>
        LinkedList<string> SortOrder = new LinkedList<string>();
        /// <summary>
        /// Server result holding the "EMROrderLibraryItem" table. Every RefreshServerData call
        /// replaces it, so views built on the old table must be rebuilt after a reload.
        /// </summary>
        DataSet ds;
        bool editmode;
        /// <summary>
        /// The starting 13 is overwritten by CountRows during Initialize, before any paging
        /// arithmetic uses it.
        /// </summary>
        int RECORDS_PER_PAGE=13;
        /// <summary>
        /// One-based index of the page on screen. PageCalculate sets it to 0 when the filtered view
        /// is empty.
        /// </summary>
        int DisplayPage =1;
        /// <summary>
        /// 0 sorts the primary column ascending and 1 sorts it descending. ClickSort flips it.
        /// </summary>
        int DescFlag =0;
        int NumPages;
        /// <summary>
        /// Height that RECORDS_PER_PAGE was last worked out from. panel1_Resize compares against
        /// it, so a change in width alone does not rebuild the page.
        /// </summary>
        private int LastPanelHeight;
        /// <summary>
        /// Category to select again after each reload. Only the Refresh button updates it, so a
        /// reload puts the combo back to the last value applied with Refresh.
        /// </summary>
        private string OrderCategory = "< All >";
        private string strFilter = string.Empty;
        /// <summary>
        /// Filtered, sorted view over ds. It is paged by MoveToPage and searched by the add and
        /// skip-to lookups.
        /// </summary>
        DataView dvData;
        private string MedCategory = "< All >";
        /// <summary>
        /// Set by each Add menu handler just before AddEMROrderLibraryItem reads it. 1 opens the
        /// medication dialog and every other value opens the library item dialog.
        /// </summary>
        int OrderType;
        
        public PanelEMROrderLibrary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Always reports no edits pending.
        /// </summary>
        public bool CheckEditMode()
        {
            return false;
        }

        public bool EditMode
        {
            get { return editmode; }
        }
        private void CountRows()
        {
            LastPanelHeight = panel1.Height;
            // Each row takes about 30 pixels, and one row is held back. The designer height of 374
            // gives floor(12.46) - 1 = 11 rows. PageCalculate divides by this value, so at least
            // one row is always kept.
            RECORDS_PER_PAGE = Math.Max(1, Convert.ToInt32(Math.Floor(Convert.ToDecimal(LastPanelHeight) / 30)) - 1);
        }

        /// <summary>
        /// CountRows must run before RefreshServerData, because PageCalculate divides by
        /// RECORDS_PER_PAGE. The show-type boxes are checked first so the first filter excludes no
        /// order type.
        /// </summary>
        public void Initialize()
        {
            // When the access level is above READ_WRITE, the panel hides and returns before any
            // data is loaded, so ds and dvData stay unset.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Order Library", "", 0, true) > (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
            {
                Visible = false;
                return;
            }
            // The designer leaves Add off and nothing else turns it on: full access (2) adds items.
            btnAdd.Enabled = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Order Library", "", 0, false) == (int)Velreto.Client.Common.AccessLevel.READ_WRITE;

            CountRows();
            // These boxes have no CheckedChanged handler, so checking them only affects the filter
            // the next time PageCalculate runs.
            chkShowGeneral.Checked = true;
            chkShowMedication.Checked = true;
            chkShowNursing.Checked = true;
            chkShowTherapy.Checked = true;

            //Default sort order
            SortOrder.Clear();
            SortOrder.AddFirst("Description");
            SortOrder.AddLast("Service");
            SortOrder.AddLast("xEMROrderLibraryCategory");

            // Also runs PageCalculate, which gives MoveToPage a view and a page count.
            RefreshServerData();

            MoveToPage();

            // Removing the handler before adding it keeps one subscription when Initialize is
            // called more than once.
            panel1.Resize -= new EventHandler(panel1_Resize);
            panel1.Resize += new EventHandler(panel1_Resize);

            editmode = false;
            Visible = true;
        }

        /// <summary>
        /// Builds the sort and filter expressions from the current UI state, rebuilds dvData,
        /// recomputes the page count and clamps DisplayPage. It does not touch the displayed
        /// controls.
        /// </summary>
        private void PageCalculate()
        {
            string SortString = "";
            int Counter = 0;

            //Build the sort string
            foreach (string ColumnName in SortOrder)
            {
                if (SortString.Length > 0)
                {
                    SortString += ", ";
                }
                SortString += ColumnName;
                // Example: with SortOrder [Service, Description, xEMROrderLibraryCategory] and
                // DescFlag 1, the string becomes "Service DESC, Description,
                // xEMROrderLibraryCategory".
                if (Counter == 0 && DescFlag == 1)
                {
                    SortString += " DESC";
                }
                Counter++;
            }

            strFilter = "";

            if (this.cboLibFilterCategory.SelectedItem != null)
            {
                if (this.cboLibFilterCategory.SelectedItem.ToString() != "< All >")
                {
                    // Medication rows (OrderType 1) always pass the order-category filter. Single
                    // quotes are doubled to fit inside a DataView string literal.
                    strFilter = "(OrderType = 1 OR xEMROrderLibraryCategory = '" + this.cboLibFilterCategory.SelectedItem.ToString().Replace("'", "''") + "')";
                }
                else
                {
                    strFilter = "";
                }
            }

            if (this.cmbMedicationCategory.SelectedItem != null && this.cmbMedicationCategory.SelectedItem.ToString() != "< All >")
            {
                if (strFilter.Length > 0)
                {
                    strFilter += " AND ";
                }
                // The mirror case: every non-medication row passes the medication-category filter,
                // so each combo narrows only its own kind of row.
                strFilter += "(OrderType > 1 OR xEMROrderLibraryCategory = '" + this.cmbMedicationCategory.SelectedItem.ToString().Replace("'", "''") + "')";
            }

            if (!cbxShowInactive.Checked)
            {
                if (strFilter.Length == 0)
                {
                    strFilter = "Inactive = 0";
                }
                else
                {
                    strFilter += " AND Inactive = 0";
                }
            }

            // Each unchecked type adds an exclusion. Matching the Add menu handlers: 3 is General,
            // 2 Therapy, 4 Nursing and 1 Medication. Example: with both categories at "< All >",
            // inactive hidden and only General unchecked, the filter is "Inactive = 0 AND
            // OrderType <> 3".
            if (!chkShowGeneral.Checked)
            {
                if (strFilter.Length > 0)
                {
                    strFilter += " AND ";
                }
                strFilter += "OrderType <> 3";
            }
            if (!chkShowTherapy.Checked)
            {
                if (strFilter.Length > 0)
                {
                    strFilter += " AND ";
                }
                strFilter += "OrderType <> 2";
            }
            if (!chkShowNursing.Checked)
            {
                if (strFilter.Length > 0)
                {
                    strFilter += " AND ";
                }
                strFilter += "OrderType <> 4";
            }
            if (!chkShowMedication.Checked)
            {
                if (strFilter.Length > 0)
                {
                    strFilter += " AND ";
                }
                strFilter += "OrderType <> 1";
            }

            dvData = new DataView(ds.Tables["EMROrderLibraryItem"],
                                    strFilter,
                                    SortString,
                                    DataViewRowState.CurrentRows);

            //Calculate the number of pages
            NumPages = dvData.Count / RECORDS_PER_PAGE;
            // Rounds the division up. Example: 25 rows at 11 per page gives 25/11 = 2, and the
            // remainder 3 adds one page, for 3 pages.
            if ((dvData.Count % RECORDS_PER_PAGE) > 0)
            {
                NumPages++;
            }

            // Zero or one page leaves nothing to scroll. Otherwise the thumb returns to page 1 and
            // the range becomes 1..NumPages.
            if (NumPages <= 1)
            {
                vScrollBar1.Enabled = false;
            }
            else
            {
                vScrollBar1.Enabled = true;
                vScrollBar1.Value = 1;
                vScrollBar1.Maximum = NumPages;
            }

            // When NumPages is 0 this sets DisplayPage to 0. MoveToPage then adds no rows and
            // shows 0 as the page.
            if (NumPages < DisplayPage)
            {
                DisplayPage = NumPages;
            }
        }

        /// <summary>
        /// Replaces panel1's contents with the rows of DisplayPage. It reads dvData, NumPages and
        /// RECORDS_PER_PAGE from the last PageCalculate.
        /// </summary>
        private void MoveToPage()
        {
            int YPosition;
            int PanelSpacing;

            // Walks backwards so that removing a control does not shift the indexes still to be
            // visited. Each old row is disposed as it goes.
            for (int ControlCounter = panel1.Controls.Count; ControlCounter > 0; ControlCounter--)
            {
                try
                {
                    Control C = panel1.Controls[ControlCounter - 1];
                    panel1.Controls.Remove(C);
                    C.Dispose();
                }
                catch
                {
                }
            }

            panel1.Controls.Clear();

            panel1.SuspendLayout();

            YPosition = 0;
            PanelSpacing = 2;

            //Add each item
            lblPage.Text = DisplayPage.ToString();
            if (NumPages > 0)
            {
                lblPage.Text = DisplayPage.ToString();
                for (int ItemCounter = 0; ItemCounter < RECORDS_PER_PAGE; ItemCounter++)
                {
                    // Page slots are indexes RECORDS_PER_PAGE*(DisplayPage-1) onward. Example:
                    // page 3 at 11 per page covers view indexes 22 to 32, and any index past
                    // dvData.Count is skipped.
                    if ((RECORDS_PER_PAGE * (DisplayPage - 1)) + ItemCounter < dvData.Count)
                    {
                        DataRowView rowView = dvData[(RECORDS_PER_PAGE * (DisplayPage - 1)) + ItemCounter];

                        // Rows whose ID is not positive use up a slot but get no control, so such
                        // a page shows fewer entries.
                        if ((int)rowView["EMROrderLibraryItemID"] > 0)
                        {
                            CtrlOrderLibraryItem ctrl = new CtrlOrderLibraryItem();
                            ctrl.OnDelete += new CtrlOrderLibraryItem.DeleteHandler(_OnDelete);
                            ctrl.OnEdit += new CtrlOrderLibraryItem.EditHandler(_OnEdit);
                            // The row control is added to panel1 before it is initialized and
                            // positioned.
                            panel1.Controls.Add(ctrl);
                            ctrl.Initialize(rowView.Row);
                            ctrl.Location = new System.Drawing.Point(0, YPosition);
                            ctrl.Width = panel1.Width;
                            ctrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                            // Each row is placed under the one before it with a 2-pixel gap.
                            YPosition += ctrl.Height + PanelSpacing;
                        }
                    }
                }
            }
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
        }

        /// <summary>
        /// Reloads all items for the user's org unit, rebuilds both category lists and restores the
        /// saved selections. It ends with PageCalculate, so callers still need MoveToPage to
        /// redraw.
        /// </summary>
        private void RefreshServerData()
        {
            Velreto.Server.EMROrder srv = new Velreto.Server.EMROrder();
            ds = srv.EMROrderLibraryItems_Select(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            cboLibFilterCategory.Items.Clear();
            cmbMedicationCategory.Items.Clear();

            List<string> lstMedicationCategoryList = new List<string>();
            List<string> lstOrderCategoryList = new List<string>();
            lstOrderCategoryList.Add("< All >");
            lstMedicationCategoryList.Add("< All >");
            foreach (DataRow dr in ds.Tables["EMROrderLibraryItem"].Rows)
            {
                // Medication categories (OrderType 1) and every other category go into separate
                // lists, each starting with "< All >". Duplicates are skipped, and a null category
                // becomes an empty-string entry.
                if ((int)dr["OrderType"] == 1)
                {
                    if (!lstMedicationCategoryList.Contains(Convert.ToString(dr["xEMROrderLibraryCategory"])))
                    {
                        lstMedicationCategoryList.Add(Convert.ToString(dr["xEMROrderLibraryCategory"]));
                    }
                }
                else
                {
                    if (!lstOrderCategoryList.Contains(Convert.ToString(dr["xEMROrderLibraryCategory"])))
                    {
                        lstOrderCategoryList.Add(Convert.ToString(dr["xEMROrderLibraryCategory"]));
                    }
                }
            }
            lstOrderCategoryList.Sort();
            lstMedicationCategoryList.Sort();
            this.cboLibFilterCategory.Items.AddRange(lstOrderCategoryList.ToArray());
            this.cmbMedicationCategory.Items.AddRange(lstMedicationCategoryList.ToArray());
            int SelectedOrderIndex;
            // If the saved category no longer exists, the first entry of the sorted list is
            // selected. Selection happens before PageCalculate so the filter reads it.
            SelectedOrderIndex = lstOrderCategoryList.IndexOf(this.OrderCategory);
            if (SelectedOrderIndex == -1)
            {
                SelectedOrderIndex = 0;
            }
            this.cboLibFilterCategory.SelectedIndex = SelectedOrderIndex;
            SelectedOrderIndex = lstMedicationCategoryList.IndexOf(this.MedCategory);
            if (SelectedOrderIndex == -1)
            {
                SelectedOrderIndex = 0;
            }
            this.cmbMedicationCategory.SelectedIndex = SelectedOrderIndex;
            PageCalculate();
        }

        private void PanelEMROrderLibrary_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void generalOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 3 opens the library item dialog for a General order. The Nursing (4) and Therapy (2)
            // handlers below follow the same pattern.
            this.OrderType = 3;
            this.AddEMROrderLibraryItem();
        }

        private void treatmentNursingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.OrderType = 4;
            this.AddEMROrderLibraryItem();
        }

        private void treatmentOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.OrderType = 2;
            this.AddEMROrderLibraryItem();
        }

        /// <summary>
        /// Opens the create dialog for OrderType. On OK it reloads and jumps to the page that holds
        /// the new item.
        /// </summary>
        private void AddEMROrderLibraryItem()
        {
            DialogResult dlgResult = DialogResult.Cancel;
            
            if (this.OrderType == 1)
            {
                frmOrderSetMedicationNew frmMedication = new frmOrderSetMedicationNew();
                // ID 0 is passed for a new item.
                frmMedication.Initialize(0, -99, true);
                frmMedication.StartPosition = FormStartPosition.CenterParent;
                dlgResult = frmMedication.ShowDialog(this.ParentForm);

            }
            else
            {
                frmOrderLibraryItem frm = new frmOrderLibraryItem();
                frm.Initialize(0,this.OrderType);
                frm.Visible = false;
                frm.StartPosition = FormStartPosition.CenterParent;
                dlgResult = frm.ShowDialog(this.ParentForm);
            }

            if (dlgResult == DialogResult.OK)
            {
                RefreshServerData();

                //Locate the page for the newly created order set
                DataView dv = new DataView(ds.Tables["EMROrderLibraryItem"],
                                        "",
                                        "EMROrderLibraryItemID DESC",
                                        DataViewRowState.CurrentRows);
                int LastEMROrderLibraryItemID = (int)dv[0]["EMROrderLibraryItemID"];
                int type = (int)dv[0]["OrderType"];
                
                int i = 1;
                int NewPage = 1;
                // i is the item's one-based position in dvData. If the filter hides the item, the
                // loop ends without changing pages.
                foreach (DataRowView drv in dvData)
                {
                    if ((int)drv["EMROrderLibraryItemID"] == LastEMROrderLibraryItemID && (int)drv["OrderType"] == type)
                    {
                        // Converts a position to a page. Example at 11 per page: i = 23 gives 23 %
                        // 11 = 1, so page 23/11 + 1 = 3. i = 22 divides evenly, giving page 2.
                        if (i % RECORDS_PER_PAGE > 0)
                        {
                            NewPage = (i / RECORDS_PER_PAGE) + 1;
                        }
                        else
                        {
                            NewPage = i / RECORDS_PER_PAGE;
                        }

                        DisplayPage = NewPage;
                        MoveToPage(); 
                        vScrollBar1.Value = NewPage;
                        break;
                    }
                    i = i + 1;
                }
            }
        }

        /// <summary>
        /// Raised by a row control. Medication items and other items are deleted through different
        /// server calls, and the list then reloads at page 1.
        /// </summary>
        private void _OnDelete(Object c, EventArgs RefreshArgs)
        {
            CtrlOrderLibraryItem ctrl = (CtrlOrderLibraryItem)c;

            Velreto.Server.EMROrder srv = new Velreto.Server.EMROrder();

            if (ctrl.OrderType == 1)
            {
                srv.OrderSetOrderDelete(ctrl.EMROrderLibraryItemID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            }
            else
            {
                srv.EMROrderLibraryItem_Delete(ctrl.EMROrderLibraryItemID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            }

            RefreshServerData();

            DisplayPage = 1;
            MoveToPage();
        }

        /// <summary>
        /// Opens the matching edit dialog for the row. On OK it reloads and redraws at the current
        /// DisplayPage, which PageCalculate has already clamped if pages were lost.
        /// </summary>
        private void _OnEdit(Object c, EventArgs RefreshArgs)
        {
            CtrlOrderLibraryItem ctrl = (CtrlOrderLibraryItem)c;

            if (ctrl.OrderType == 1)
            {
                frmOrderSetMedicationNew frmMedication = new frmOrderSetMedicationNew();
                frmMedication.Initialize(ctrl.EMROrderLibraryItemID, -99, true);
                frmMedication.StartPosition = FormStartPosition.CenterParent;
                frmMedication.ShowDialog(this.ParentForm);

                if (frmMedication.DialogResult == DialogResult.OK)
                {
                    RefreshServerData();
                    MoveToPage();
                }
            }
            else
            {
                frmOrderLibraryItem frm = new frmOrderLibraryItem();
                frm.Initialize(ctrl.EMROrderLibraryItemID, ctrl.OrderType);
                frm.Visible = false;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog(this.ParentForm);

                if (frm.DialogResult == DialogResult.OK)
                {
                    RefreshServerData();
                    MoveToPage();
                }
            }
        }

        /// <summary>
        /// Clicking the current primary column flips the direction. Any other column moves to the
        /// front and keeps the current DescFlag. Example: [Description, Service,
        /// xEMROrderLibraryCategory] after a Service click becomes [Service, Description,
        /// xEMROrderLibraryCategory].
        /// </summary>
        private void ClickSort(string SortName)
        {
            if (SortOrder.First.Value == SortName)
            {
                if (DescFlag == 1)
                {
                    DescFlag = 0;
                }
                else
                {
                    DescFlag = 1;
                }
            }
            else
            {
                try
                {
                    // Removes the existing entry so that no column appears twice in the sort
                    // string.
                    SortOrder.Remove(SortName);
                }
                catch { }

                SortOrder.AddFirst(SortName);
            }
        }

        private void llDescription_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ResetLinks();
            ClickSort("Description");
            // The visited link marks which column is the primary sort.
            llDescription.LinkVisited = true;

            ProcessSort();
        }

        private void llCategory_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ResetLinks();
            ClickSort("xEMROrderLibraryCategory");
            llCategory.LinkVisited = true;

            ProcessSort();
        }

        private void llService_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ResetLinks();
            ClickSort("Service");
            llService.LinkVisited = true;

            ProcessSort();
        }

        /// <summary>
        /// Rebuilds the view with the new sort and shows its first page.
        /// </summary>
        private void ProcessSort()
        {
            PageCalculate();
            DisplayPage = 1;
            MoveToPage();
        }

        private void ResetLinks()
        {
            llDescription.LinkVisited = false;
            llCategory.LinkVisited = false;
            llService.LinkVisited = false;
        }

        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            // Only the end of a scroll gesture rebuilds the rows. Dragging updates the label
            // through ValueChanged and then redraws once on release.
            if (e.Type == ScrollEventType.EndScroll)
            {
                if (DisplayPage != vScrollBar1.Value)
                {
                    DisplayPage = vScrollBar1.Value;
                    MoveToPage();
                }
            }
        }

        private void vScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            lblPage.Text = vScrollBar1.Value.ToString();
        }

        private void cbxShowInactive_CheckedChanged(object sender, EventArgs e)
        {
            // Runs a full server reload, not just a refilter, before showing page 1.
            RefreshServerData();
            DisplayPage = 1;
            MoveToPage();
        }

        /// <summary>
        /// Finds the first row, in table order, whose Description contains the typed text and that
        /// passes the current filter. It then locates that row in the sorted dvData and moves to
        /// its page, using the same page arithmetic as the add path.
        /// </summary>
        private void btnSkip_Click(object sender, EventArgs e)
        {
            if (txtSkip.Text.Length > 0)
            {
                string txt = EscapeValues(txtSkip.Text);
                string strSkipFilter = "";
                // strFilter is the expression dvData was last built from, so every match also
                // exists in the view.
                if (strFilter == string.Empty)
                {
                    strSkipFilter = "Description like '%" + txt + "%'";
                }
                else
                {
                    strSkipFilter = strFilter + " AND Description like '%" + txt + "%'";
                }

                DataView dvSkipFilter = new DataView(ds.Tables["EMROrderLibraryItem"],
                                        strSkipFilter,
                                        "",
                                        DataViewRowState.CurrentRows);

                if (dvSkipFilter.Count > 0)
                {
                    int LastEMROrderLibraryItemID = (int)dvSkipFilter[0]["EMROrderLibraryItemID"];
                    int type = (int)dvSkipFilter[0]["OrderType"];
                    int i = 1;
                    int NewPage = 1;
                    foreach (DataRowView drv in dvData)
                    {
                        if ((int)drv["EMROrderLibraryItemID"] == LastEMROrderLibraryItemID && (int)drv["OrderType"] == type)
                        {
                            if (i % RECORDS_PER_PAGE > 0)
                            {
                                NewPage = (i / RECORDS_PER_PAGE) + 1;
                            }
                            else
                            {
                                NewPage = i / RECORDS_PER_PAGE;
                            }

                            DisplayPage = NewPage;
                            MoveToPage();
                            vScrollBar1.Value = NewPage;
                            break;
                        }
                        i = i + 1;
                    }
                }                
            }
        }

        /// <summary>
        /// Makes text literal inside a LIKE pattern. Wildcard and bracket characters are wrapped in
        /// brackets and a single quote is doubled. Example: "50%" becomes "50[%]".
        /// </summary>
        string EscapeValues(string value)
        {
            var stb = new System.Text.StringBuilder(value.Length);

            for (var i = 0; i < value.Length; i++)
            {
                var c = value[i];
                switch (c)
                {
                    case '%':
                    case '*':
                    case '[':
                    case ']':
                        stb.Append("[").Append(c).Append("]");
                        break;
                    case '\'':
                        stb.Append("''");
                        break;
                    default:
                        stb.Append(c);
                        break;
                }
            }

            return stb.ToString();
        }

        private void btnLibFilterRefresh_Click(object sender, EventArgs e)
        {
            // Saves the chosen categories so the next reload selects them again.
            this.OrderCategory = this.cboLibFilterCategory.SelectedItem.ToString();
            this.MedCategory = this.cmbMedicationCategory.SelectedItem.ToString();
            PageCalculate();
            DisplayPage = 1;
            MoveToPage();

            txtSkip.Text = "";
        }

        private void medicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.OrderType = 1;
            this.AddEMROrderLibraryItem();
        }

        private void panel1_Resize(object sender, EventArgs e)
        {
            // Only a change in height alters how many rows fit. Recomputing resets to page 1 and
            // clears the skip text.
            if (panel1.Height != LastPanelHeight)
            {
                CountRows();
                PageCalculate();
                DisplayPage = 1;
                MoveToPage();

                txtSkip.Text = "";
            }
        }

    }
}
