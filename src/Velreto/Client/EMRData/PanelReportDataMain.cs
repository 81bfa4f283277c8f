/*
 * Manages report detail sets and their summary sets in two linked grids. The left grid is bound to
 * a DetailName-sorted view of the DetailInfo table, and the right grid to a SummaryInfo view
 * filtered to the current detail's EMRDataDetailID. Each add or edit goes through a modal dialog,
 * and each delete through a server call. When a change is reported, the panel reloads the dataset,
 * rebuilds the detail view, reselects the affected detail by ID, rebuilds the summary view and
 * sometimes reselects the summary. The dataset and both views are shared fields, and the handlers
 * read the current row of each view through its BindingContext position. A separate Test action
 * runs the current summary against the cached client and security contexts and shows the result in
 * a dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

using Velreto.Server;
using Velreto.ServerProxy;
using Velreto.Client.Common;

namespace Velreto.Client.EMRData
{
    /// <summary>
    /// This panel lists report detail sets on the left and the summary sets of the current detail
    /// on the right. After every change it reloads the whole dataset from the server.
    /// </summary>
    public class PanelReportDataMain : CustomUserControl
    {
        /// <summary>
        /// Holds the tables read by this panel: DetailInfo, SummaryInfo, Charts and Reports. It
        /// stays null until ResetData runs, so no view can be built before the first load.
        /// </summary>
        private DataSet dsData = null;
        /// <summary>
        /// Replaced on every ResetSummaryGrid call. Handlers that look up BindingContext[dvSummary]
        /// therefore always get the currency manager of the latest filtered view.
        /// </summary>
        private DataView dvSummary = null;
        /// <summary>
        /// Replaced on every ResetGrid call and sorted by DetailName. Its row order is the order
        /// PositionGrid counts in.
        /// </summary>
        private DataView dvDetail = null;

        private IContainer components;
        private DataGridViewCustom dgDetail;
        private DataGridViewCustom dgSummary;
        private Label label1;
        private Label label2;
        private VelretoButton btnAddDetail;
        private VelretoButton btnEditDetail;
        private VelretoButton btnDeleteDetail;
        private VelretoButton btnAddSummary;
        private VelretoButton btnEditSummary;
        private VelretoButton btnDeleteSummary;
        private DataGridViewTextBoxColumn EMRDataDetailID;
        private DataGridViewTextBoxColumn DetailName;
        private DataGridViewTextBoxColumn EMRDataSummaryID;
        private DataGridViewTextBoxColumn SummaryName;
        /// <summary>
        /// The button labelled Test. Its click runs the current summary and shows the returned
        /// data.
        /// </summary>
        private VelretoButton button1;
        private CheckBox chkClear;
        
        public PanelReportDataMain()
        {
            // Only builds the controls and wires their events. No data is loaded until Initialize
            // is called.
            InitializeComponent();
        }
        
        /// <summary>
        /// This always returns false, so this panel never reports pending edits.
        /// </summary>
        public bool CheckEditMode()
        {
            return false;
        }

        /// <summary>
        /// The order matters: data first, then the detail view, then the summary view, which reads
        /// the detail position.
        /// </summary>
        public void Initialize()
        {
            // The wait cursor covers the server round trip in ResetData and the two grid rebinds
            // that follow.
            Cursor.Current = Cursors.WaitCursor;
            
            ResetData();
            ResetGrid();
            ResetSummaryGrid();
            // The panel is shown only once the data and both grids are ready, so it never appears
            // half-bound.
            this.Visible = true;
            
            Cursor.Current = Cursors.Default;
        }

        private void ResetSummaryGrid()
        {
            // Stays 0 unless a current detail row is found below.
            int detailID = 0;

            // Position is the currency position for this exact view object, and it is -1 when the
            // view is empty. Because the grid is bound to the same view, it matches the grid row
            // in DetailName order.
            int detailIndex = this.BindingContext[dvDetail].Position;
            if (detailIndex >= 0)
            {
                // The (int) cast requires a non-null integer in this column; a DBNull value would
                // throw InvalidCastException.
                detailID = (int)dvDetail[detailIndex]["EMRDataDetailID"];
            }

            // With no detail row current, detailID stays 0, and the filter keeps only summary rows
            // whose EMRDataDetailID is 0.
            dvSummary = new DataView(dsData.Tables["SummaryInfo"], "EMRDataDetailID=" + detailID.ToString(), "SummaryName", DataViewRowState.CurrentRows);

            // This must be set before DataSource. Otherwise the grid adds a column for every table
            // field beside the designer columns.
            dgSummary.AutoGenerateColumns = false;
            // Clearing first makes the grid drop the old view before it binds the new one. This
            // holds even when the new view has the same shape.
            dgSummary.DataSource = null;
            dgSummary.DataSource = dvSummary;
        }

        public void ResetGrid()
        {
            // Each call makes a new view, so BindingContext gives it a fresh currency manager and
            // the previous selection is lost. It must follow ResetData, since it reads the newly
            // loaded tables.
            dvDetail = new DataView(dsData.Tables["DetailInfo"], "", "DetailName", DataViewRowState.CurrentRows);

            // Same rule as for dgSummary: with auto-generation off, only the designer columns
            // EMRDataDetailID and DetailName are shown.
            dgDetail.AutoGenerateColumns = false;
            dgDetail.DataSource = null;
            dgDetail.DataSource = dvDetail;
        }

        /// <summary>
        /// This replaces the whole dataset. Views built on the previous one still point at its
        /// tables, so ResetGrid and ResetSummaryGrid must run after every call.
        /// </summary>
        public void ResetData()
        {
            // A new server object is created for every load. The key generated from the cached
            // SecurityContext is sent with the request.
            Velreto.ServerProxy.EMR emrServer = new Velreto.Server.EMR();
            dsData = emrServer.EMRDataDetailAdminSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
        }

        /// <summary>
        /// The counter is the row index in dvDetail's DetailName order, which is the grid's order.
        /// If the ID is not found, the selection stays cleared.
        /// </summary>
        private void PositionGrid(int DetailID)
        {
            dgDetail.ClearSelection();

            int counter = 0;
            // Example: the view holds "Alpha"(7), "Beta"(3) and "Gamma"(9) in that order. For
            // DetailID 3 the loop stops with counter 1 and selects grid row 1.
            foreach (DataRowView drv in dvDetail)
            {
                if ((int)drv["EMRDataDetailID"] == DetailID)
                {
                    dgDetail.SelectGridRowByIndex(counter);
                    // The loop stops at the first match in sort order, so if two rows shared an
                    // ID, only the first would be selected.
                    break;
                }
                counter++;
            }
        }

        /// <summary>
        /// This works the same way as PositionGrid, against the filtered, SummaryName-sorted
        /// summary view, so it must run after ResetSummaryGrid.
        /// </summary>
        private void PositionGridSummary(int SummaryID)
        {
            dgSummary.ClearSelection();

            int counter = 0;
            // Example: the filtered view holds "Chart A"(21) and "Table B"(14), sorted by name.
            // For SummaryID 14 the counter reaches 1 and row 1 is selected.
            foreach (DataRowView drv in dvSummary)
            {
                if ((int)drv["EMRDataSummaryID"] == SummaryID)
                {
                    dgSummary.SelectGridRowByIndex(counter);
                    break;
                }
                counter++;
            }
        }
        
        private void btnAddDetail_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            
            frmAddDetailType addDetailType = new frmAddDetailType();
            // The dialog gets the whole current dataset rather than a single row.
            addDetailType.Initialize(dsData);

            Cursor.Current = Cursors.Default;

            addDetailType.StartPosition = FormStartPosition.CenterParent;
            // ShowDialog blocks until the dialog closes, so SavedDetailID is read only after the
            // user has finished.
            addDetailType.ShowDialog(this.ParentForm);
            
            // A SavedDetailID of 0 or less means the dialog saved nothing, so the grids are left
            // as they are.
            if (addDetailType.SavedDetailID > 0)
            {
                Cursor.Current = Cursors.WaitCursor;

                // ResetSummaryGrid runs after PositionGrid so the summary list is built for the
                // detail row current after repositioning.
                int savedDetailID = addDetailType.SavedDetailID;
                ResetData();
                ResetGrid();
                PositionGrid(savedDetailID);
                ResetSummaryGrid();

                Cursor.Current = Cursors.Default;
            }
        }

        private void btnEditDetail_Click(object sender, EventArgs e)
        {
            // Position is -1 when the view is empty. Otherwise it is the index of the current row
            // in dvDetail's DetailName order.
            int rowIndex = this.BindingContext[dvDetail].Position;
            
            if (rowIndex >= 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                
                // The row is read from the view, not from the grid, so its index uses the same
                // order as Position.
                DataRowView drvSelected = dvDetail[rowIndex]; 
                
                frmAddEditDetailData frmEditDetailData = new frmAddEditDetailData();
                
                // Every (int) cast needs a non-null integer in its column, or it throws
                // InvalidCastException. ToString on a DBNull value gives an empty string, so the
                // text fields never fail this way.
                frmEditDetailData.Initialize((int)drvSelected["DocumentTypeID"],
                                             drvSelected["DocumentType"].ToString(),
                                             (int)drvSelected["EMRDataDetailID"],
                                             (int)drvSelected["DetailType"], 
                                             drvSelected["DetailName"].ToString(),
                                             drvSelected["Description"].ToString(),
                                             drvSelected["ReportFields"].ToString(),
                                             (int)drvSelected["AgeType"],
                                             (int)drvSelected["AgeAmount"],
                                             (int)drvSelected["MinStatus"],
                                             (int)drvSelected["EndAgeType"],
                                             (int)drvSelected["EndAgeAmount"],
                                             (int)drvSelected["ParentType"],
                                             (int)drvSelected["ParentMinStatus"],
                                             (int)drvSelected["ParentAgeType"],
                                             (int)drvSelected["ParentAgeAmount"],
                                             (int)drvSelected["ParentEndAgeType"],
                                             (int)drvSelected["ParentEndAgeAmount"]
                                            );
              
                Cursor.Current = Cursors.Default;
                
                frmEditDetailData.StartPosition = FormStartPosition.CenterParent;
                frmEditDetailData.ShowDialog(this.ParentForm);

                // The form's DetailID is positive only after a save. A cancelled edit leaves the
                // grids untouched.
                if (frmEditDetailData.DetailID > 0)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    
                    // The ID is taken from the dialog because rowIndex refers to the old view, and
                    // the row may have moved after the reload re-sorts by DetailName.
                    int savedDetailID = frmEditDetailData.DetailID;
                    ResetData();
                    ResetGrid();
                    PositionGrid(savedDetailID);
                    ResetSummaryGrid();

                    Cursor.Current = Cursors.Default;
                }
            }
            else
            {
                // Shown when dvDetail has no current row, which also happens when the list is
                // empty.
                MessageBox.Show("You must select the row to edit.");
            }
        }

        private void btnAddSummary_Click(object sender, EventArgs e)
        {
            // With no detail selected this does nothing and shows no message, unlike the edit
            // button.
            int rowIndex = this.BindingContext[dvDetail].Position;

            if (rowIndex >= 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                
                frmAddSummary addSummary = new frmAddSummary();

                // The new summary is tied to the current detail, which supplies its document type,
                // ID, name and report fields.
                addSummary.Initialize((int)dvDetail[rowIndex]["DocumentTypeID"],
                                      (int)dvDetail[rowIndex]["EMRDataDetailID"],
                                      dvDetail[rowIndex]["DetailName"].ToString(),
                                      dvDetail[rowIndex]["ReportFields"].ToString()
                                     );
                
                Cursor.Current = Cursors.Default;
                
                addSummary.StartPosition = FormStartPosition.CenterParent;
                addSummary.ShowDialog(this.ParentForm);

                // Success here is judged by DialogResult rather than by an ID, unlike the detail
                // dialogs.
                if (addSummary.DialogResult == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    
                    // Both IDs come from the dialog. After the reload, they are the only reliable
                    // way to find the new rows again.
                    int detailID = addSummary.DetailID;
                    int summaryID = addSummary.SummaryID;
                    
                    ResetData();
                    ResetGrid();
                    // The detail is repositioned before the summary view is rebuilt, and the
                    // summary is repositioned only after that. Otherwise the summary lookup would
                    // run against the previous filter.
                    PositionGrid(detailID);
                    ResetSummaryGrid();
                    PositionGridSummary(summaryID);
                    
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// This rebuilds the summary list whenever the current detail row moves. ResetGrid assigns
        /// dvDetail before rebinding, so if this fires during the rebind, it reads the new view.
        /// </summary>
        private void dgDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            ResetSummaryGrid();
        }

        private void btnEditSummary_Click(object sender, EventArgs e)
        {
            // The summary's own position decides which summary is edited. The detail position is
            // checked separately below.
            int rowIndex = this.BindingContext[dvSummary].Position;
            
            if (rowIndex >= 0)
            {
                // Type 0 opens the summary set editor and type 1 the filtered detail editor. Any
                // other value opens nothing.
                int summaryType = (int)dvSummary[rowIndex]["SummaryType"];

                // Both editors take DocumentTypeID and ReportFields from the parent detail, so a
                // detail row must also be current.
                int rowDetailIndex = this.BindingContext[dvDetail].Position;
                if (rowDetailIndex >= 0)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    if (summaryType == 0)
                    {
                        frmAddEditSummarySet addEditSummarySet = new frmAddEditSummarySet();

                        // The set editor gets the summary ID plus the parent detail's document
                        // type, ID, name and report fields.
                        addEditSummarySet.Initialize((int)dvDetail[rowDetailIndex]["DocumentTypeID"],
                                                      (int)dvSummary[rowIndex]["EMRDataSummaryID"],
                                                      (int)dvDetail[rowDetailIndex]["EMRDataDetailID"],
                                                      dvDetail[rowDetailIndex]["DetailName"].ToString(),
                                                      dvDetail[rowDetailIndex]["ReportFields"].ToString()
                                                     );

                        Cursor.Current = Cursors.Default;

                        addEditSummarySet.StartPosition = FormStartPosition.CenterParent;
                        addEditSummarySet.ShowDialog(this.ParentForm);

                        if (addEditSummarySet.DialogResult == DialogResult.OK)
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            // The IDs returned by the editor drive the reselection after the
                            // reload, as in btnAddSummary_Click.
                            int detailID = addEditSummarySet.DetailID;
                            int summaryID = addEditSummarySet.SummaryID;

                            ResetData();
                            ResetGrid();
                            PositionGrid(detailID);
                            ResetSummaryGrid();
                            PositionGridSummary(summaryID);

                            Cursor.Current = Cursors.Default;
                        }
                    }
                    else if (summaryType == 1)
                    {
                        frmAddEditFilteredDetail frmAddEditFilteredDetail = new frmAddEditFilteredDetail();

                        // The filtered detail editor takes exactly the same arguments as the
                        // summary set editor.
                        frmAddEditFilteredDetail.Initialize((int)dvDetail[rowDetailIndex]["DocumentTypeID"],
                                                      (int)dvSummary[rowIndex]["EMRDataSummaryID"],
                                                      (int)dvDetail[rowDetailIndex]["EMRDataDetailID"],
                                                      dvDetail[rowDetailIndex]["DetailName"].ToString(),
                                                      dvDetail[rowDetailIndex]["ReportFields"].ToString()
                                                     );

                        Cursor.Current = Cursors.Default;

                        frmAddEditFilteredDetail.StartPosition = FormStartPosition.CenterParent;
                        frmAddEditFilteredDetail.ShowDialog(this.ParentForm);

                        if (frmAddEditFilteredDetail.DialogResult == DialogResult.OK)
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            int detailID = frmAddEditFilteredDetail.DetailID;
                            int summaryID = frmAddEditFilteredDetail.SummaryID;

                            ResetData();
                            ResetGrid();
                            PositionGrid(detailID);
                            ResetSummaryGrid();
                            PositionGridSummary(summaryID);

                            Cursor.Current = Cursors.Default;
                        }
                    }
                }
            }

            // This restores the cursor on paths that set the wait cursor but opened no form, such
            // as a summary type other than 0 or 1.
            Cursor.Current = Cursors.Default;
        }
        
        private void btnDeleteSummary_Click(object sender, EventArgs e)
        {
            // With no current summary row the handler does nothing and shows no message.
            int rowIndex = this.BindingContext[dvSummary].Position;
            
            if (rowIndex >= 0)
            {
                // Read before any reload, because ResetData replaces the view this row belongs to.
                int summaryID = (int)dvSummary[rowIndex]["EMRDataSummaryID"];
                // The detail ID is kept so the parent detail can be reselected after the reload.
                int detailID = (int)dvSummary[rowIndex]["EMRDataDetailID"];

                int hasChart = 0;
                int hasReport = 0;

                try
                {
                    // A missing column or a null value lands in an empty catch and leaves that
                    // value at 0, which counts as no dependency. Each value is read on its own,
                    // so one failing does not skip the other.
                    hasChart = (int)dvSummary[rowIndex]["hasChart"];
                }
                catch
                {
                }

                try
                {
                    hasReport = (int)dvSummary[rowIndex]["hasReport"];
                }
                catch
                {
                }

                string resultMessage = string.Empty;
                // hasChart holds an EMRChartID. The delete is refused only when that ID resolves
                // to a row in Charts; an ID with no matching row adds nothing and does not block.
                if (hasChart > 0)
                {
                    // The filter is built from the integer. Example: hasChart 12 gives "EMRChartID
                    // = 12".
                    DataRow[] charts = dsData.Tables["Charts"].Select("EMRChartID = " + hasChart);
                    
                    if (charts.Length > 0)
                    {
                        // Only the first matching chart is named. Assigning rather than appending
                        // puts the chart line first in the message.
                        resultMessage = "Chart: \"" + charts[0]["DisplayName"] + "\"\r\n";
                    }
                }

                if (hasReport > 0)
                {
                    DataRow[] reports = dsData.Tables["Reports"].Select("EMRReportViewID = " + hasReport);
                    
                    if (reports.Length > 0)
                    {
                        // Appended, so a summary with both a chart and a report lists two lines,
                        // chart first.
                        resultMessage += "Report: \"" + reports[0]["Title"] + "\"\r\n";
                    }
                }

                // Any resolved chart or report blocks the delete before the confirmation prompt is
                // shown.
                if (resultMessage.Length > 0)
                {
                    MessageBox.Show("This Report Detail Set cannot be deleted, the following dependencies exist:\r\n" + resultMessage, "Delete Warning?", MessageBoxButtons.OK);
                    return;
                }

                // Reached only when no dependency resolved. Answering No leaves the data and grids
                // as they are.
                DialogResult response = MessageBox.Show("Are you sure you want to delete this Summary?", "Delete Summary?", MessageBoxButtons.YesNo);
                
                if (response == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
           
                    Velreto.ServerProxy.EMR emrServer = new Velreto.Server.EMR();
                    // The summary is deleted on the server first. The dataset is then reloaded so
                    // the grids no longer show it.
                    emrServer.EMRDataSummaryAdminDelete(summaryID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    ResetData();
                    ResetGrid();
                    // The detail is reselected first so the rebuilt summary list shows the
                    // remaining summaries of the same detail.
                    PositionGrid(detailID);
                    ResetSummaryGrid();
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void btnDeleteDetail_Click(object sender, EventArgs e)
        {
            // Deletion acts on the current row of dvDetail, not on the clicked cell.
            int rowIndex = this.BindingContext[dvDetail].Position;
            
            if (rowIndex >= 0)
            {
                int hasSummary = 0;
                try
                {
                    // As in the summary delete, a missing or null hasSummary value is swallowed
                    // and leaves the flag at 0. That skips the dependency lookup.
                    hasSummary = (int)dvDetail[rowIndex]["hasSummary"];
                }
                catch
                {
                }


                int detailID = (int)dvDetail[rowIndex]["EMRDataDetailID"];
                string resultMessage = string.Empty;
                // The flag only decides whether to look. The block depends on SummaryInfo actually
                // holding rows for this detail, so a set flag with no loaded rows still lets the
                // delete go ahead.
                if (hasSummary > 0)
                {
                    resultMessage = "";
                    // Lists every loaded summary of this detail, one "Summary Set" line each.
                    // Example: two summaries give two lines, and the delete is blocked.
                    DataRow[] summaries = dsData.Tables["SummaryInfo"].Select("EMRDataDetailID = " + detailID);
                    foreach (DataRow row in summaries)
                    {
                        resultMessage += "Summary Set: \"" + row["SummaryName"] + "\"\r\n";
                    }
                }

                if (resultMessage.Length > 0)
                {
                    MessageBox.Show("The following Report Summary Set(s), are dependent on this Detail set:\r\n" + resultMessage, "Delete Warning?", MessageBoxButtons.OK);
                    return;
                }

                DialogResult response = MessageBox.Show("Are you sure you want to delete this detail?", "Delete Detail?", MessageBoxButtons.YesNo);
                
                if (response == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    
                    Velreto.ServerProxy.EMR emrServer = new Velreto.Server.EMR();
                    // The detail ID is passed as the second argument, together with a fresh key
                    // from the cached SecurityContext.
                    emrServer.EMRDataDetailAdminDelete(0, detailID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    ResetData();
                    ResetGrid();
                    // There is no PositionGrid here because the deleted row is gone. The summary
                    // list follows whichever row is current in the rebuilt view.
                    ResetSummaryGrid();
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// This runs the selected summary for the patient and unit in ClientContext and the
        /// organisation unit in SecurityContext. When the box is ticked, chkClear asks for cached
        /// data to be cleared first.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int rowIndex = this.BindingContext[dvSummary].Position;
            if (rowIndex >= 0)
            {
                // SummaryType decides only which tab name the test form opens on.
                int summaryID = (int)dvSummary[rowIndex]["EMRDataSummaryID"];
                int summaryType = (int)dvSummary[rowIndex]["SummaryType"];

                string name = "SummaryTab1";

                // Type 1 opens the result on "DetailTab"; every other type uses "SummaryTab1".
                if (summaryType == 1)
                    name = "DetailTab";


                Cursor.Current = Cursors.WaitCursor;

                // The patient ID and unit ID come from the cached ClientContext and the
                // organisation unit from the cached SecurityContext. The checkbox state is passed
                // as the last argument.
                DataSet data = SummaryData.GetSummaryData(summaryID,
                                                          ((ClientContext)Cache.GetCacheObject("ClientContext")).ID,
                                                          ((ClientContext)Cache.GetCacheObject("ClientContext")).UnitID,
                                                          ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
                                                          chkClear.Checked);
                frmTestDetail frmTestDetail = new frmTestDetail();
                // The dialog gets the returned dataset and the tab name chosen above.
                frmTestDetail.Initialize(data, name);
           
                Cursor.Current = Cursors.Default;

                frmTestDetail.StartPosition = FormStartPosition.CenterParent;
                // This is only a preview. Nothing is reloaded or repositioned after it closes.
                frmTestDetail.ShowDialog(this.ParentForm);
            }
        }

        /// <summary>
        /// Double-click reuses the button handler, so the same selection checks apply.
        /// </summary>
        private void dgSummary_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            btnEditSummary_Click(btnEditSummary, new EventArgs());
        }

        private void dgDetail_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The event arguments are ignored, so the editor opens for the current row of dvDetail
            // rather than for the clicked cell's row.
            btnEditDetail_Click(btnEditDetail, new EventArgs());
        }

        /// <summary>
        /// Lays out the two read-only, single-select, full-row grids side by side with the buttons
        /// beneath them. Each grid gets two fixed columns bound by DataPropertyName to
        /// EMRDataDetailID/DetailName or EMRDataSummaryID/SummaryName. Click and double-click
        /// events are wired to the handlers above. Only dgDetail is wired to CurrentCellChanged, so
        /// moving through the summary grid rebuilds nothing.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgDetail = new Velreto.Client.Common.DataGridViewCustom();
            this.dgSummary = new Velreto.Client.Common.DataGridViewCustom();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnAddDetail = new Velreto.Client.Common.VelretoButton();
            this.btnEditDetail = new Velreto.Client.Common.VelretoButton();
            this.btnDeleteDetail = new Velreto.Client.Common.VelretoButton();
            this.btnAddSummary = new Velreto.Client.Common.VelretoButton();
            this.btnEditSummary = new Velreto.Client.Common.VelretoButton();
            this.btnDeleteSummary = new Velreto.Client.Common.VelretoButton();
            this.button1 = new Velreto.Client.Common.VelretoButton();
            this.chkClear = new System.Windows.Forms.CheckBox();
            this.EMRDataDetailID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EMRDataSummaryID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SummaryName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSummary)).BeginInit();
            this.SuspendLayout();
            // 
            // dgDetail
            // 
            this.dgDetail.AllowUserToAddRows = false;
            this.dgDetail.AllowUserToDeleteRows = false;
            this.dgDetail.AllowUserToResizeRows = false;
            this.dgDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.dgDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgDetail.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EMRDataDetailID,
            this.DetailName});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgDetail.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgDetail.EnableHeadersVisualStyles = false;
            this.dgDetail.EpisodeNumber = "";
            this.dgDetail.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgDetail.IsKeyStrokeEnabled = false;
            this.dgDetail.KeyStrokeSearchField = "";
            this.dgDetail.Location = new System.Drawing.Point(51, 36);
            this.dgDetail.MultipleEpisodes = false;
            this.dgDetail.MultiSelect = false;
            this.dgDetail.Name = "dgDetail";
            this.dgDetail.PanelName = "";
            this.dgDetail.ReadOnly = true;
            this.dgDetail.RowHeadersVisible = false;
            this.dgDetail.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgDetail.RowTemplate.Height = 18;
            this.dgDetail.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDetail.Size = new System.Drawing.Size(323, 420);
            this.dgDetail.TabIndex = 0;
            this.dgDetail.CurrentCellChanged += new System.EventHandler(this.dgDetail_CurrentCellChanged);
            this.dgDetail.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgDetail_CellMouseDoubleClick);
            // 
            // dgSummary
            // 
            this.dgSummary.AllowUserToAddRows = false;
            this.dgSummary.AllowUserToDeleteRows = false;
            this.dgSummary.AllowUserToResizeRows = false;
            this.dgSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.dgSummary.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgSummary.BackgroundColor = System.Drawing.Color.White;
            this.dgSummary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgSummary.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgSummary.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgSummary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EMRDataSummaryID,
            this.SummaryName});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgSummary.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgSummary.EnableHeadersVisualStyles = false;
            this.dgSummary.EpisodeNumber = "";
            this.dgSummary.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgSummary.IsKeyStrokeEnabled = false;
            this.dgSummary.KeyStrokeSearchField = "";
            this.dgSummary.Location = new System.Drawing.Point(428, 36);
            this.dgSummary.MultipleEpisodes = false;
            this.dgSummary.MultiSelect = false;
            this.dgSummary.Name = "dgSummary";
            this.dgSummary.PanelName = "";
            this.dgSummary.ReadOnly = true;
            this.dgSummary.RowHeadersVisible = false;
            this.dgSummary.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgSummary.RowTemplate.Height = 18;
            this.dgSummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSummary.Size = new System.Drawing.Size(323, 420);
            this.dgSummary.TabIndex = 1;
            this.dgSummary.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgSummary_CellMouseDoubleClick);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(48, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Report Detail Sets";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(425, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Report Summary Sets";
            // 
            // btnAddDetail
            // 
            this.btnAddDetail.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAddDetail.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddDetail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddDetail.Icon = "add_16";
            this.btnAddDetail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddDetail.Location = new System.Drawing.Point(143, 462);
            this.btnAddDetail.Name = "btnAddDetail";
            this.btnAddDetail.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAddDetail.Size = new System.Drawing.Size(75, 26);
            this.btnAddDetail.TabIndex = 4;
            this.btnAddDetail.Text = "Add";
            this.btnAddDetail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddDetail.UseVisualStyleBackColor = false;
            this.btnAddDetail.Click += new System.EventHandler(this.btnAddDetail_Click);
            // 
            // btnEditDetail
            // 
            this.btnEditDetail.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnEditDetail.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEditDetail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditDetail.Icon = "edit_16";
            this.btnEditDetail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditDetail.Location = new System.Drawing.Point(221, 462);
            this.btnEditDetail.Name = "btnEditDetail";
            this.btnEditDetail.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEditDetail.Size = new System.Drawing.Size(75, 26);
            this.btnEditDetail.TabIndex = 5;
            this.btnEditDetail.Text = "Edit";
            this.btnEditDetail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEditDetail.UseVisualStyleBackColor = false;
            this.btnEditDetail.Click += new System.EventHandler(this.btnEditDetail_Click);
            // 
            // btnDeleteDetail
            // 
            this.btnDeleteDetail.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDeleteDetail.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDeleteDetail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteDetail.Icon = "del_16";
            this.btnDeleteDetail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteDetail.Location = new System.Drawing.Point(299, 462);
            this.btnDeleteDetail.Name = "btnDeleteDetail";
            this.btnDeleteDetail.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDeleteDetail.Size = new System.Drawing.Size(75, 26);
            this.btnDeleteDetail.TabIndex = 6;
            this.btnDeleteDetail.Text = "Delete";
            this.btnDeleteDetail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteDetail.UseVisualStyleBackColor = false;
            this.btnDeleteDetail.Click += new System.EventHandler(this.btnDeleteDetail_Click);
            // 
            // btnAddSummary
            // 
            this.btnAddSummary.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAddSummary.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddSummary.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddSummary.Icon = "add_16";
            this.btnAddSummary.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddSummary.Location = new System.Drawing.Point(520, 462);
            this.btnAddSummary.Name = "btnAddSummary";
            this.btnAddSummary.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAddSummary.Size = new System.Drawing.Size(75, 26);
            this.btnAddSummary.TabIndex = 7;
            this.btnAddSummary.Text = "Add";
            this.btnAddSummary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddSummary.UseVisualStyleBackColor = false;
            this.btnAddSummary.Click += new System.EventHandler(this.btnAddSummary_Click);
            // 
            // btnEditSummary
            // 
            this.btnEditSummary.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnEditSummary.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEditSummary.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditSummary.Icon = "edit_16";
            this.btnEditSummary.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditSummary.Location = new System.Drawing.Point(598, 462);
            this.btnEditSummary.Name = "btnEditSummary";
            this.btnEditSummary.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEditSummary.Size = new System.Drawing.Size(75, 26);
            this.btnEditSummary.TabIndex = 8;
            this.btnEditSummary.Text = "Edit";
            this.btnEditSummary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEditSummary.UseVisualStyleBackColor = false;
            this.btnEditSummary.Click += new System.EventHandler(this.btnEditSummary_Click);
            // 
            // btnDeleteSummary
            // 
            this.btnDeleteSummary.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDeleteSummary.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDeleteSummary.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteSummary.Icon = "del_16";
            this.btnDeleteSummary.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteSummary.Location = new System.Drawing.Point(676, 462);
            this.btnDeleteSummary.Name = "btnDeleteSummary";
            this.btnDeleteSummary.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDeleteSummary.Size = new System.Drawing.Size(75, 26);
            this.btnDeleteSummary.TabIndex = 9;
            this.btnDeleteSummary.Text = "Delete";
            this.btnDeleteSummary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteSummary.UseVisualStyleBackColor = false;
            this.btnDeleteSummary.Click += new System.EventHandler(this.btnDeleteSummary_Click);
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Icon = "";
            this.button1.Location = new System.Drawing.Point(428, 462);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 26);
            this.button1.TabIndex = 11;
            this.button1.Text = "Test";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // chkClear
            // 
            this.chkClear.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.chkClear.AutoSize = true;
            this.chkClear.Location = new System.Drawing.Point(430, 497);
            this.chkClear.Name = "chkClear";
            this.chkClear.Size = new System.Drawing.Size(116, 17);
            this.chkClear.TabIndex = 12;
            this.chkClear.Text = "Clear Cached Data";
            this.chkClear.UseVisualStyleBackColor = true;
            // 
            // EMRDataDetailID
            // 
            this.EMRDataDetailID.DataPropertyName = "EMRDataDetailID";
            this.EMRDataDetailID.FillWeight = 10F;
            this.EMRDataDetailID.HeaderText = "ID";
            this.EMRDataDetailID.MinimumWidth = 50;
            this.EMRDataDetailID.Name = "EMRDataDetailID";
            this.EMRDataDetailID.ReadOnly = true;
            this.EMRDataDetailID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // DetailName
            // 
            this.DetailName.DataPropertyName = "DetailName";
            this.DetailName.FillWeight = 90F;
            this.DetailName.HeaderText = "Report Set Name";
            this.DetailName.MinimumWidth = 250;
            this.DetailName.Name = "DetailName";
            this.DetailName.ReadOnly = true;
            this.DetailName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // EMRDataSummaryID
            // 
            this.EMRDataSummaryID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.EMRDataSummaryID.DataPropertyName = "EMRDataSummaryID";
            this.EMRDataSummaryID.FillWeight = 10F;
            this.EMRDataSummaryID.HeaderText = "ID";
            this.EMRDataSummaryID.MinimumWidth = 50;
            this.EMRDataSummaryID.Name = "EMRDataSummaryID";
            this.EMRDataSummaryID.ReadOnly = true;
            this.EMRDataSummaryID.Width = 70;
            // 
            // SummaryName
            // 
            this.SummaryName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.SummaryName.DataPropertyName = "SummaryName";
            this.SummaryName.FillWeight = 90F;
            this.SummaryName.HeaderText = "Summary Name";
            this.SummaryName.MinimumWidth = 240;
            this.SummaryName.Name = "SummaryName";
            this.SummaryName.ReadOnly = true;
            this.SummaryName.Width = 253;
            // 
            // PanelReportDataMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkClear);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnDeleteSummary);
            this.Controls.Add(this.btnEditSummary);
            this.Controls.Add(this.btnAddSummary);
            this.Controls.Add(this.btnDeleteDetail);
            this.Controls.Add(this.btnEditDetail);
            this.Controls.Add(this.btnAddDetail);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgSummary);
            this.Controls.Add(this.dgDetail);
            this.Name = "PanelReportDataMain";
            this.Size = new System.Drawing.Size(786, 568);
            ((System.ComponentModel.ISupportInitialize)(this.dgDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSummary)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Disposes the components container only when called from Dispose() and the container
        /// exists, then lets the base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
