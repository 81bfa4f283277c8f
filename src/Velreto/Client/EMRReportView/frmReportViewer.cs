/*
 * Lets the user lay out a report over summary data in a C1ReportDesigner. Initialize loads the
 * summary's data table and either the saved report definition or a new one with a header, footer
 * and summary data, then fills a field tree from the view's columns and summary columns; nodes
 * dragged from that tree become fields in the section where they are dropped. Shared state ties
 * the handlers together: `report` is the main report, `mdvReport` holds the editable settings, and
 * `mblnIsSubReport` switches both the tree and the Save button between main-report and subreport
 * mode. Saving writes the designer's XML into `report` and `mdvReport`, validates it, persists it
 * and raises Saved, while HasReportChanged drives the discard prompt when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using C1.C1Report;
using C1.Win.C1ReportDesigner;

using Velreto.Client.EMRData;
using Velreto.Client.Common;
using System.Xml;
using System.IO;
using System.Drawing.Design;

namespace Velreto.Client.EMRReportView
{
    public partial class frmReportViewer : Form
    {
        /// <summary>
        /// Data table picked in Initialize from the summary's data set; it is handed to the summary
        /// editor and to ReportHelper.UpdateSummaries, and keeps its previous value (null at first)
        /// when loading throws.
        /// </summary>
        private DataTable mdtReport;
        /// <summary>
        /// The report settings being edited; null until Initialize runs, which is why UpdateUI
        /// returns early on it.
        /// </summary>
        private ReportView mdvReport;
        /// <summary>
        /// True while the designer shows a subreport; UpdateUI then lists DetailColumns instead of
        /// Columns and Summaries, and Save is disabled.
        /// </summary>
        private bool mblnIsSubReport;
        /// <summary>
        /// Set once Initialize has run, so btnClose_VisibleChanged does not put the designer on a
        /// report that was never built.
        /// </summary>
        private bool mblnIsActive = false;
        /// <summary>
        /// Shared counter for generated field names in designer_CreateField, for both labels and
        /// lines: a first label gives "fld0", a line drawn after it gives "fldLine1".
        /// </summary>
        private int mintFieldCt;
        /// <summary>
        /// Fetched from the cache in Initialize; when it is null, client and unit IDs fall back to
        /// 0 both there and in btnPreview_Click.
        /// </summary>
        private ClientContext cContext = null;
        private SecurityContext sContext = null;
        /// <summary>
        /// Backing value of HasReportChanged; it is read by the close prompt and by btnClose_Click.
        /// </summary>
        private bool mblnHasFormDataChanged = false;

        #region "Events"

        /// <summary>
        /// event that is fired when the report is canceled
        /// </summary>
        public event EventHandler Cancelled;

        /// <summary>
        /// event that is fired when the report is saved
        /// </summary>
        public event EventHandler<ReportViewEventArgs> Saved;

        #endregion

        #region "Properties"

        /// <summary>
        /// True when there are edits that are not saved yet. Most handlers set it before acting,
        /// and only a successful save sets it back to false.
        /// </summary>
        public bool HasReportChanged
        {
            get
            {
                return mblnHasFormDataChanged;
            }
            set
            {                
                // Every assignment, including false, blanks the status text, so callers that want
                // a message must set it after assigning this property.
                lblStatusCurrent.Text = string.Empty;
                mblnHasFormDataChanged = value;
            }
        }

        #endregion

        #region "Constructors"
        /// <summary>
        /// Default constructor 
        /// </summary>
        public frmReportViewer()
        {
            // Controls must exist before SizeWindow, because it sets the splitter distance on
            // `container`.
            InitializeComponent();
            SizeWindow();
        }

        /// <summary>
        /// Constructor with data passed in
        /// </summary>
        /// <param name="pdvReport">the ReportView object that holds the saved data</param>
        public frmReportViewer(ReportView pdvReport)
        {
            InitializeComponent();
            SizeWindow();
            Initialize(pdvReport);
        }

        private void SizeWindow()
        {
            // Values written by frmReportViewer_FormClosing as "width,height", e.g. "1024,768"
            // gives Width 1024 and Height 768; an empty value keeps the designer size of 914 by
            // 655.
            string windowSize = AppConfiguration.ReadConfigurationValue("EMRReportView.frmReportViewer.WindowSize");
            if (windowSize.Length > 0)
            {
                this.Width = Convert.ToInt32(windowSize.Split(',')[0]);
                this.Height = Convert.ToInt32(windowSize.Split(',')[1]);
            }            
            windowSize = AppConfiguration.ReadConfigurationValue("EMRReportView.frmReportViewer.SplitterDistance");
            if (windowSize.Length > 0)
            {
                // Stored as a single integer in pixels from the left edge.
                container.SplitterDistance = Convert.ToInt32(windowSize);
            }
        }
        #endregion

        #region "Functions"
        /// <summary>
        /// function to initialize the Report View 
        /// resets the data in the designer
        /// </summary>
        /// <param name="pdvReport">the ReportView to base the report designer view on</param>
        public void Initialize(ReportView pdvReport)
        {
            Initialize(pdvReport, false);
        }

        /// <summary>
        /// Rebuilds the designer state for a report view; with pblnRefresh true, the view's columns
        /// are first synced to the current summary schema.
        /// </summary>
        public void Initialize(ReportView pdvReport, bool pblnRefresh)
        {
            // A new report object replaces any previous one, so earlier designer state is dropped
            // on every call.
            report = new C1.C1Report.C1Report();
            report.Layout.Orientation = C1.C1Report.OrientationEnum.Landscape;

            cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // Missing client context gives IDs of 0 for the data request.
            int cid = cContext == null ? 0 : cContext.ID;
            int uid = cContext == null ? 0 : cContext.UnitID;
            try
            {
                // Table choice: summary type 1 uses "DetailTab"; any other type uses "SummaryTab2"
                // when present, else "SummaryTab1". Any exception here, such as a missing
                // "SummaryInfo" row, is swallowed.
                DataSet ds = SummaryData.GetSummaryData(pdvReport.SummaryID, cid, uid, sContext.OrgUnitID);
                int summaryType = Convert.ToInt32(ds.Tables["SummaryInfo"].Rows[0]["SummaryType"]);
                string tableName = "SummaryTab1";
                if (summaryType == 1)
                {
                    tableName = "DetailTab";
                }
                else if (ds.Tables.Contains("SummaryTab2")) //may not have a second tab of data for some summaries
                {
                    tableName = "SummaryTab2";
                }
                mdtReport = ds.Tables[tableName];
            }
            catch { }

            // No saved definition means a new report, built with header and footer fields and then
            // summary columns; otherwise the stored XML is loaded as is.
            if (string.IsNullOrEmpty(pdvReport.ReportDefinition))
            {
                report = ReportHelper.AddHeaderAndFooter(report, sContext.OrgUnitName, pdvReport.Title, string.Empty, sContext.UserName);
                //create summary columns and details element
                report = ReportHelper.SetSummaryData(report, null, pdvReport);
            }
            else
            {
                report.ReportDefinition = pdvReport.ReportDefinition;
            }

            // Both must be set before RefreshSchema and UpdateUI, which read `mdvReport`.
            mblnIsActive = true;
            mdvReport = pdvReport;

            if (pblnRefresh)
            {
                RefreshSchema();
            }

            //update the UI with new schema and new report
            UpdateUI();
            // A view with a negative ID has not been saved yet, so it starts out as changed; for
            // example ID -1 gives true and closing will prompt. Assigned last so it overrides the
            // flags set by RefreshSchema and UpdateUI.
            HasReportChanged = mdvReport.ID < 0;
        }

        /// <summary>
        /// Function to update the UI with any changes to the report/summaries/grouping
        /// </summary>
        private void UpdateUI()
        {
            // Nothing to show before Initialize supplies a view.
            if (mdvReport == null)
                return;

            tvFields.ImageList = imageList;
            // The tree is rebuilt from scratch on each call; Tag on each leaf holds its settings
            // object, which drag-and-drop and node clicks read back.
            tvFields.Nodes.Clear();
            //handle available fields
            List<TreeNode> outputList = new List<TreeNode>();
            if (!mblnIsSubReport)
            {
                // Main-report layout: a top node keyed "root" titled with the summary title,
                // holding "Columns" and "Summaries" groups.
                tvFields.Nodes.Add("root", mdvReport.SummaryTitle);
                if (!tvFields.Nodes.ContainsKey("Columns"))
                {
                    foreach (ColumnSettings col in mdvReport.Columns)
                    {
                        // Leaf text is display text then data member, e.g. a column "Age" bound to
                        // "PatAge" shows "Age [PatAge]"; image index 0 is the data-field icon in
                        // both states.
                        TreeNode node = new TreeNode(string.Format("{0} [{1}]", col.DisplayText, col.DataMember), 0, 0);
                        node.Tag = col;
                        outputList.Add(node);
                    }
                    TreeNode root = new TreeNode("Columns", outputList.ToArray());
                    root.Name = "Columns";
                    tvFields.Nodes["root"].Nodes.Add(root);
                }
                outputList.Clear();
                foreach (SummaryColumnSettings col in mdvReport.SummaryColumns)
                {
                    // Shows the function in upper case, e.g. a Sum over "Visits" bound to
                    // "VisitCt" reads SUM of "Visits" [VisitCt].
                    TreeNode node = new TreeNode(string.Format("{0} of \"{1}\" [{2}]", col.FunctionType.ToString().ToUpper(), col.DisplayText, col.DataMember), 0, 0);
                    node.Tag = col;
                    outputList.Add(node);
                }
                if (!tvFields.Nodes.ContainsKey("Summaries"))
                {
                    TreeNode root = new TreeNode("Summaries", outputList.ToArray());
                    root.Name = "Summaries";
                    tvFields.Nodes["root"].Nodes.Add(root);
                }
                else
                {
                    tvFields.Nodes["Summaries"].Nodes.Clear();
                    tvFields.Nodes["Summaries"].Nodes.AddRange(outputList.ToArray());
                }
            }
            else
            {
                // Subreport mode lists only the view's detail columns under a top-level "Subreport
                // Details" node.
                foreach (ColumnSettings col in mdvReport.DetailColumns)
                {
                    TreeNode node = new TreeNode(string.Format("{0} [{1}]", col.DisplayText, col.DataMember), 0, 0);
                    node.Tag = col;
                    outputList.Add(node);
                }
                if (!tvFields.Nodes.ContainsKey("Subreport Details"))
                {
                    TreeNode root = new TreeNode("Subreport Details", outputList.ToArray());
                    tvFields.Nodes.Add(root);
                }
                else
                {
                    tvFields.Nodes["Subreport Details"].Nodes.AddRange(outputList.ToArray());
                }
            }
            tvFields.ExpandAll();
        }

        //add the drag event to the tv drag start
        private void tvFields_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Marked changed as soon as a drag starts, even if the drop never lands on the
            // designer.
            HasReportChanged = true;
            if (tvFields.SelectedNode != null)
            {
                // The TreeNode itself is the drag data; designer_DragDrop reads it back by its
                // type name.
                DoDragDrop(tvFields.SelectedNode, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// function to add a report field to the designer
        /// </summary>
        /// <param name="newPoint">point to place field at; based on a mouse drag and drop</param>
        /// <param name="info">hit test info from designer; used for getting section</param>
        /// <param name="draggedObject">The treenode of the dragged item for the drag and drop</param>
        private void AddFieldToDesigner(Point newPoint, HitTestInfo info, TreeNode draggedObject)
        {
            HasReportChanged = true;

            // The incoming point is replaced by the hit position inside the section, converted
            // from screen units to report units; the caller's point is not used.
            newPoint = new Point(ReportHelper.ScreenPointToReportPoint(info.SectionX),
                                            ReportHelper.ScreenPointToReportPoint(info.SectionY));

            // Summary columns take a field name built from the settings and the node's position in
            // the Summaries group, and are added with a width of 2880.
            if (draggedObject.Tag is SummaryColumnSettings)
            {
                // if it's a summary column
                string fieldName = ReportHelper.GetSummaryColFieldName(draggedObject.Tag as SummaryColumnSettings, draggedObject.Index);
                // Visible is set on the shared settings object so the column counts as placed;
                // RefreshSchema adds new columns with Visible false.
                ReportHelper.AddSummaryField(report, draggedObject.Tag as SummaryColumnSettings, newPoint, 2880, fieldName, info.Section);
                (draggedObject.Tag as SummaryColumnSettings).Visible = true;
            }
            else
            {
                //if it's a detail column
                string sec = (info.Section.Type == SectionTypeEnum.Detail) ? string.Empty : info.Section.Name;
                // An empty section name is passed when the drop lands in the Detail section;
                // otherwise the target section's name is passed.
                ReportHelper.AddDetailField(report, draggedObject.Tag as ColumnSettings, newPoint, sec);
                (draggedObject.Tag as ColumnSettings).Visible = true;
            }
            designer.Refresh();
        }

        /// <summary>
        /// Clicking a node selects the designer field that carries the same generated name, or
        /// clears the selection when there is none.
        /// </summary>
        private void tvFields_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            tvFields.SelectedNode = e.Node;
            string fieldName = string.Empty;
            if (e.Node.Tag is SummaryColumnSettings)
            {
                fieldName = ReportHelper.GetSummaryColFieldName(e.Node.Tag as SummaryColumnSettings, e.Node.Index);
            }
            else if (e.Node.Tag is ColumnSettings)
            {
                fieldName = ReportHelper.GetDetailFieldName(e.Node.Tag as ColumnSettings);
            }

            Field sel = null;
            // Group and root nodes have no settings Tag, so fieldName stays empty and nothing is
            // selected.
            if (fieldName.Length > 0 && designer.Report.Fields.Contains(fieldName))
            {
                sel = designer.Report.Fields[fieldName];
            }
            if (sel != null)
            {
                designer.SelectedFields = new Field[] { sel };
            }
            else
            {
                designer.SelectedFields = new Field[0];
            }
        }

        /// <summary>
        /// The summary menu is shown only for right-clicks on the "Summaries" node or one of its
        /// children; clicks on empty space end here.
        /// </summary>
        private void tvFields_MouseClick(object sender, MouseEventArgs e)
        {
            summaryMenu.Hide();
            //handle the right click menu
            if (e.Button == MouseButtons.Right)
            {
                TreeViewHitTestInfo hitTest = tvFields.HitTest(e.Location);
                TreeNode node = hitTest.Node;
                if (node == null)
                    return;
                if (node.Text == "Summaries" || (node.Parent != null && node.Parent.Text == "Summaries"))
                {
                    HasReportChanged = true;
                    summaryMenu.Show();
                }
            }
        }

        private void tvFields_MouseDown(object sender, MouseEventArgs e)
        {
            // Selects whatever node is under the pointer, or none over empty space, so right-click
            // and ItemDrag act on that node.
            tvFields.SelectedNode = tvFields.HitTest(e.Location).Node;
        }

        /// <summary>
        /// function to save the report designer object to a stream
        /// </summary>
        private void SaveReport()
        {
            // Serializes whatever report the designer currently shows into XML and copies it into
            // both `report` and `mdvReport`; callers avoid this while a subreport is open, through
            // the guard in preview and the disabled Save button.
            StringBuilder builder = new StringBuilder();
            XmlTextWriter writer = new XmlTextWriter(new StringWriter(builder));
            designer.Report.Save(writer, true);
            report.ReportDefinition = builder.ToString();
            mdvReport.ReportDefinition = report.ReportDefinition;
        }

        /// <summary>
        /// Function to validate the current report
        /// </summary>
        private bool IsValid()
        {
            // Each check throws so the first failing one is shown to the user; the order is title,
            // then summary, then definition, and the method returns false after the message box
            // closes.
            try
            {
                if (string.IsNullOrEmpty(mdvReport.Title))
                    throw new Exception("Report does not have a valid title.");
                if (mdvReport.SummaryID <= 0)
                    throw new Exception("A valid data summary must be selected.");
                if (string.IsNullOrEmpty(mdvReport.ReportDefinition))
                    throw new Exception("Report not defined.");
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Report Not Valid", MessageBoxButtons.OK);
                return false;
            }
        }
        #endregion

        #region "Events"

        /// <summary>
        /// opens up the editor dialog for the report description
        /// </summary>
        private void btnEditDescription_Click(object sender, EventArgs e)
        {
            // Marked changed even if the description dialog is closed without edits.
            HasReportChanged = true;
            frmEditDescription dEditor = new frmEditDescription();
            dEditor.Initialize(mdvReport);
            dEditor.StartPosition = FormStartPosition.CenterParent;
            dEditor.ShowDialog(this);
        }

        /// <summary>
        /// opens up the editor dialog for the summaries
        /// </summary>
        private void addMenuItem_Click(object sender, EventArgs e)
        {
            HasReportChanged = true;
            //have to save the report in order for schema to combine correctly
            SaveReport();
            // The summary editor is modal; its Saved event calls summaries_Saved before ShowDialog
            // returns.
            frmReportWizardTwo summaries = new frmReportWizardTwo();
            summaries.Initialize(mdvReport,mdtReport);
            summaries.Saved += new EventHandler<SummaryEventArgs>(summaries_Saved);
            summaries.StartPosition = FormStartPosition.CenterParent;
            summaries.ShowDialog(this);
        }

        /// <summary>
        /// Event to handle the Summaries UI edit summaries and save
        /// </summary>
        private void summaries_Saved(object sender, SummaryEventArgs e)
        {
            // Removed names must be worked out before SummaryColumns is replaced, because the old
            // list is what they are compared against.
            HasReportChanged = true;
            List<string> removedSummaryFields = GetDeletedFields(mdvReport.SummaryColumns, e.SummaryColumns);
            mdvReport.SummaryColumns = e.SummaryColumns;
            //remove any summaries that were removed
            ReportHelper.UpdateSummaries(report, mdvReport, mdtReport, removedSummaryFields);
            //resync interface with schema
            designer.Refresh();
            // Rebuilds the tree so the Summaries group reflects the edited list.
            UpdateUI();
            summaryMenu.Hide();
        }

        /// <summary>
        /// function that gets a list of summaries that were removed in the editor
        /// </summary>
        /// <param name="original">the cloned columns of the summaries when edit started</param>
        /// <param name="newList">the new list of summaries that were edited</param>
        /// <returns></returns>
        private List<string> GetDeletedFields(SummaryColumnList original, SummaryColumnList newList)
        {
            // Builds a field name for each summary column from the column and its position, then
            // returns the original names that have no equal in the new list; if the original list
            // gives names a, b, c and the new one gives a, c, the result is b.
            List<string> origFields = new List<string>();
            List<string> newFields = new List<string>();

            for (int i = 0; i < original.Count; i++)
                origFields.Add(ReportHelper.GetSummaryColFieldName(original[i], i));
            for (int i = 0; i < newList.Count; i++)
                newFields.Add(ReportHelper.GetSummaryColFieldName(newList[i], i));

            return origFields.FindAll(delegate(string match) { return !newFields.Contains(match); });
        }

        /// <summary>
        /// refreshes the data schema of the report
        /// </summary>
        private void refreshDataSchemaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Syncs columns to the current summary schema and then rebuilds the field tree from
            // the result.
            HasReportChanged = true;
            RefreshSchema();
            UpdateUI();
        }

        /// <summary>
        /// Function to refresh the schema. Used when there is a schema change, or summaries and columns are combined
        /// </summary>
        private void RefreshSchema()
        {
            // Nothing happens without a selected summary. Otherwise `addCols` first collects the
            // columns that no longer exist in the schema, and later the schema columns that the
            // report lacks; a match needs equal DataMember, DisplayText and Name.
            if (mdvReport.SummaryID > 0)
            {
                ColumnSettingsList addCols = new ColumnSettingsList();
                ColumnSettingsList newCols = new ColumnSettingsList();
                SummaryDataReader reader = SummaryDataReader.GetReader(mdvReport.SummaryID);
                newCols.Initialize(reader);

                //find any removed columns
                foreach (ColumnSettings column in mdvReport.Columns)
                {
                    // The loop variable is copied into a local that the lambda captures.
                    ColumnSettings col = column;                    
                    if (!newCols.Exists(match => (col.DataMember == match.DataMember 
                                                  && col.DisplayText == match.DisplayText
                                                  && col.Name == match.Name)))
                        addCols.Add(column);
                }
                //remove those columns from their summaries
                if (mdvReport.SummaryColumns.Count > 0)
                {
                    foreach (ColumnSettings column in addCols)
                    {
                        ColumnSettings col = column;
                        // Only the first summary column whose Name contains the removed data
                        // member is dropped for each removed column.
                        SummaryColumnSettings summaryCol = mdvReport.SummaryColumns
                                                                    .Find(
                                                                    match => match.Name.Contains(col.DataMember));
                        if (summaryCol != null)
                            mdvReport.SummaryColumns.Remove(summaryCol);
                    }
                }
                //and remove from the report columns
                foreach (ColumnSettings column in addCols)
                {
                    ColumnSettings col = column;
                    // Matched by DataMember alone here, and only the first match is removed.
                    ColumnSettings remove = mdvReport.Columns.Find(match => col.DataMember == match.DataMember);
                    if (remove != null)
                        mdvReport.Columns.Remove(remove);
                }
                //add unused columns
                addCols.Clear();
                foreach (ColumnSettings column in newCols)
                {
                    if (!mdvReport.Columns.Exists(match => (column.DataMember == match.DataMember
                                                  && column.DisplayText == match.DisplayText
                                                  && column.Name == match.Name)))
                    {
                        // Newly found columns are added hidden and become visible once they are
                        // dropped onto the designer.
                        column.Visible = false;
                        addCols.Add(column);
                    }
                }
                if (addCols.Count > 0)
                    mdvReport.Columns.AddRange(addCols);
                // Orders the list with ColumnSettingSort, which decides the order of leaves under
                // "Columns".
                mdvReport.Columns.Sort(ColumnSettingSort);
                //NOW we need to make sure the columns and summary columns are using the corret data type
                if (reader.Fields != null)
                {
                    foreach (ColumnSettings col in mdvReport.Columns)
                    {
                        // After the add and remove steps, every remaining column and summary
                        // column gets its data type refreshed from the reader.
                        VerifyColumnDataType(reader, col);
                    }
                    foreach (SummaryColumnSettings col in mdvReport.SummaryColumns)
                    {
                        VerifyColumnDataType(reader, col);
                    }
                }
            }
        }

        /// <summary>
        /// Function to verify the data type of a column and make sure it is the 
        /// correct case or update it appropriately
        /// </summary>
        /// <param name="pReader">the summary data reader that was initialized with the new schema</param>
        /// <param name="pCol">the column being verified</param>
        private void VerifyColumnDataType(SummaryDataReader pReader, ColumnSettings pCol)
        {
            // A match on a summary field's SummaryName wins; otherwise a report field with the
            // same Name is used. The type text is lowercased before parsing, and with no match the
            // column keeps its type.
            string dataType = string.Empty;
            SummaryField summary = pReader.Fields
                                          .Find(match => pCol.DataMember == match.SummaryName);

            if (summary != null)
            {
                dataType = summary.DataType.ToLower();
            }
            else
            {
                DataField field = pReader.ReportFields.Find(match => pCol.DataMember == match.Name);
                if (field != null)
                {
                    dataType = field.DataType.ToLower();
                }
            }
            if (dataType.Length > 0)
                pCol.ParseDataType(dataType);
        }

        /// <summary>
        /// Columns whose DataMember contains "Group" sort first, ordered by DataMember among
        /// themselves; all others follow, ordered by DisplayText. For example "Group2" against
        /// "Age" returns -1, and "Name" against "Age" compares their display texts.
        /// </summary>
        private static int ColumnSettingSort(ColumnSettings col1, ColumnSettings col2)
        {
            if (col1.DataMember.Contains("Group"))
            {
                if (col2.DataMember.Contains("Group"))
                    return string.Compare(col1.DataMember, col2.DataMember);
                else
                    return -1;
            }
            if (col2.DataMember.Contains("Group"))
                return 1;
            return string.Compare(col1.DisplayText, col2.DisplayText);
        }
        /// <summary>
        /// Function to set the created button state after a field has been created
        /// </summary>
        private void SetFieldCreateButtonCheckStates(object pbtnCurrent)
        {
            // At most one drawing button stays checked; passing null clears both.
            btnDrawLabel.Checked = pbtnCurrent == btnDrawLabel;
            btnDrawLine.Checked = pbtnCurrent == btnDrawLine;
        }

        /// <summary>
        /// function to open up the details subreport
        /// </summary>
        private void OpenSubreport()
        {
            // Only the first selected field is checked for a subreport. When it has one, the undo
            // state is saved and the designer switches to the subreport; otherwise, if a subreport
            // is showing, the designer goes back to the main report.
            HasReportChanged = true;
            Field[] fields = designer.SelectedFields;
            if (fields.Length > 0
                && fields[0].Subreport != null)
            {
                designer.UndoStack.SaveState();
                C1.C1Report.C1Report subreport = fields[0].Subreport;
                //adjust the Subreport so it also shows the deatils section and its fields
                designer.ShowSubreportContent = true;
                designer.Report = subreport;
                //now update the UI to see the subreport columns as available fields
                SetSubreportVisibility(true);
                // Must run after SetSubreportVisibility so the tree lists the subreport's detail
                // columns.
                UpdateUI();
            }
            else if (designer.Report != report)
            {
                designer.Report = report;
                SetSubreportVisibility(false);
            }
        }

        private void SetSubreportVisibility(bool visible)
        {
            HasReportChanged = true;
            mblnIsSubReport = visible;
            btnCloseSubreport.Enabled = visible;
            lblSubreport.Visible = visible;
            // Save is off in subreport mode, which also blocks Ctrl+S, because
            // frmReportViewer_KeyDown checks btnSave.Enabled.
            btnSave.Enabled = !visible;
        }

        /// <summary>
        /// Function that fires when the user closes the program and dumps the changes
        /// </summary>
        private void frmReportViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close with unsaved changes prompts; Yes raises Cancelled and lets the
            // close go on, No cancels it.
            if (e.CloseReason == CloseReason.UserClosing && HasReportChanged)
            {
                if (MessageBox.Show("Your report has changed. Are you sure you want to discard your changes?",
                    "Cancel Changes?",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (Cancelled != null)
                        Cancelled(this, new EventArgs());
                }
                else
                    e.Cancel = true;
            }
            // Window size and splitter distance are stored only when the close goes ahead;
            // SizeWindow reads them back on the next construction.
            if (!e.Cancel)
            {
                AppConfiguration.WriteConfigurationValue("EMRReportView.frmReportViewer.WindowSize", this.Width + "," + this.Height);
                AppConfiguration.WriteConfigurationValue("EMRReportView.frmReportViewer.SplitterDistance", container.SplitterDistance.ToString());
            }
        }

        /// <summary>
        /// Function to save the report with Ctrl+S
        /// </summary>
        private void frmReportViewer_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Ctrl+S before the focused control; suppressing
            // the key press keeps it from reaching that control too.
            if (e.Control && e.KeyCode == Keys.S && btnSave.Enabled)
            {
                btnSave_Click(btnSave, new EventArgs());
                e.SuppressKeyPress = true;
            }
        }

        private void frmReportViewer_Resize(object sender, EventArgs e)
        {
            // Keeps the designer filling its panel below the tool strip.
            designer.Height = container.Height - toolStrip.Height;
            designer.Top = toolStrip.Bottom;
        }

        /// <summary>
        /// function that fires when the user creates a field (via one of the === buttons
        /// </summary>
        private void designer_CreateField(object sender, CreateFieldEventArgs e)
        {
            // The undo state is saved before the field is added, and both drawing buttons are
            // unchecked, so each press of a drawing button creates one field.
            HasReportChanged = true;
            designer.UndoStack.SaveState();
            SetFieldCreateButtonCheckStates(null);

            string field, text;
            // CreateFieldInfo is the button object assigned in btnDrawLabel_Click or
            // btnDrawLine_Click, and the kind of field is chosen by comparing against it.
            if (e.CreateFieldInfo == btnDrawLine)
            {
                field = String.Format("fldLine{0}", mintFieldCt++);
                text = "";
            }
            else
            {
                field = String.Format("fld{0}", mintFieldCt++);
                text = field;
            }
            Field newField = e.Section.Fields.Add(field, text, e.FieldBounds);

            if (e.CreateFieldInfo == btnDrawLabel)
            {
                newField.Text = "New Label";
            }
            else if (e.CreateFieldInfo == btnDrawLine)
            {
                // pick line direction depending on how close we are to the inside of 
                // the completed box: a '\' or a '/'
                LineSlantEnum direction = LineSlantEnum.NoSlant;
                Rectangle box = e.ClientBounds;
                // A slant is chosen only when neither side is under an eighth of the other, using
                // integer division. A box 80 by 40 passes (80 >= 5 and 40 >= 10); 80 by 8 fails
                // because 8 < 10, so the line stays NoSlant.
                if (box.Width >= box.Height / 8 && box.Height >= box.Width / 8)
                {
                    Point pt = designer.PointToClient(Control.MousePosition);
                    bool isNearLeft = System.Math.Abs(pt.X - box.X) < System.Math.Abs(pt.X - box.Right);
                    bool isNearTop = System.Math.Abs(pt.Y - box.Y) < System.Math.Abs(pt.Y - box.Bottom);
                    // The mouse position at this moment is compared with the box corners: near
                    // top-left or bottom-right gives Down, near the other two gives Up.
                    direction = (isNearLeft && isNearTop || !isNearLeft && !isNearTop)
                                ? LineSlantEnum.Down : LineSlantEnum.Up;
                }
                newField.BorderStyle = BorderStyleEnum.Solid;
                newField.Shape = new LineShape(direction);
                newField.Calculated = false;
            }
            else
            {
                // pick the first data field
                string[] fields = designer.Report.DataSource.GetDBFieldList(true);
                // Any other kind of field is bound to the first field of the data source as a
                // calculated expression; with no data fields, its text stays the generated name.
                if (fields.Length > 0)
                {
                    newField.Text = fields[0];
                    newField.Calculated = true;
                }
            }
            // select the new field (e.g. to let the user change its text)
            designer.SelectedFields = new Field[] { newField };
        }

        private void designer_DeleteField(object sender, DeleteFieldEventArgs e)
        {
            HasReportChanged = true;
            // The designer's current selection is the set being deleted; if it includes
            // "fldDetails", the view's detail columns are hidden.
            List<Field> deleted = new List<Field>(((C1ReportDesigner)sender).SelectedFields);
            if (deleted.FindIndex(delegate(Field f) { return f.Name == "fldDetails"; }) != -1)
            {
                //toggle hiding it back
                mdvReport.DetailColumns.HideColumns();
            }
        }

        private void designer_DoubleClick(object sender, EventArgs e)
        {
            HasReportChanged = true;
            // Double-click opens the selected field's subreport, or goes back to the main report.
            OpenSubreport();
        }


        private void designer_DragDrop(object sender, DragEventArgs e)
        {
            HasReportChanged = true;
            //get the dragged node
            TreeNode node = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
            //convert the drop location (screen coordinate, not in the designer)
            Point pt = PointToClient(new Point(e.X, e.Y));
            //do the hit test
            HitTestInfo info = designer.HitTest(pt.X, pt.Y - designer.Top);
            AddFieldToDesigner(pt, info, node);
        }

        private void designer_DragEnter(object sender, DragEventArgs e)
        {
            HasReportChanged = true;
            // Any drag over the designer is accepted as a copy.
            e.Effect = DragDropEffects.Copy;
        }

        private void designer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                // Cut and paste save an undo state first and mark the report changed; copy only
                // blanks the status text.
                switch (e.KeyCode)
                {
                    case Keys.C:
                        designer.ClipboardHandler.Copy();
                        lblStatusCurrent.Text = string.Empty;
                        break;
                    case Keys.X:
                        if (designer.ClipboardHandler.CanCut)
                        {
                            designer.UndoStack.SaveState();
                            designer.ClipboardHandler.Cut();
                            HasReportChanged = true;
                        }
                        break;
                    case Keys.V:
                        if (designer.ClipboardHandler.CanPaste)
                        {
                            designer.UndoStack.SaveState();
                            designer.ClipboardHandler.Paste();
                            HasReportChanged = true;
                        }
                        break;
                    // Ctrl+Y and Ctrl+W are caught here and do nothing.
                    case Keys.Y:
                    case Keys.W:
                        break;
                    case Keys.Z:
                        // Ctrl+Z undoes and Ctrl+Shift+Z redoes, each only when the undo stack
                        // allows it.
                        if (!e.Shift && designer.UndoStack.CanUndo)
                        {
                            designer.UndoStack.Undo();
                            HasReportChanged = true;
                        }
                        else if (e.Shift && designer.UndoStack.CanRedo)
                        {
                            designer.UndoStack.Redo();
                            lblStatusCurrent.Text = string.Empty;
                        }
                        break;
                }
            }
        }

        private void designer_SelectionChanged(object sender, EventArgs e)
        {            
            lblStatusCurrent.Text = string.Empty;
            // The property grid shows the first thing present in this order: the selected fields,
            // all edited together, then the selected section, then the report, then nothing.
            object[] sel = designer.SelectedFields;
            if (sel.Length > 0)
            {
                lblProperties.Text = "Field Properties";
                propertyGrid.SelectedObjects = sel; // show selected fields
            }
            else if (designer.SelectedSection != null)
            {
                lblProperties.Text = "Section Properties";
                propertyGrid.SelectedObject = designer.SelectedSection;
            }
            else if (designer.Report != null)
            {
                lblProperties.Text = "Report Properties";
                propertyGrid.SelectedObject = designer.Report; // show report properties
            }
            else
            {
                lblProperties.Text = "Properties";
                propertyGrid.SelectedObject = null;
            }            
        }

        private void designer_ValuesChanged(object sender, EventArgs e)
        {
            // Designer edits can rename or add fields, so the grid is refreshed and the tree
            // rebuilt.
            HasReportChanged = true;
            propertyGrid.Refresh();
            UpdateUI();
        }

        private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // A grid edit is redrawn in the designer and the tree rebuilt before the state is
            // pushed onto the undo stack.
            HasReportChanged = true;
            designer.Refresh();
            UpdateUI();
            designer.UndoStack.SaveState();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The result is Cancel when edits are unsaved and OK otherwise; Close then runs
            // FormClosing, which may ask to discard.
            DialogResult = HasReportChanged ? DialogResult.Cancel : DialogResult.OK;
            Close();
        }

        private void btnClose_VisibleChanged(object sender, EventArgs e)
        {
            // ensure designer is reset to the main report every time we show this form
            if (this.Visible && mblnIsActive)
            {
                // Runs whenever the Close button's visibility changes while the form is visible,
                // putting the main report back into the designer after a subreport was left open.
                designer.Report = report;
            }
        }

        private void btnCloseSubreport_Click(object sender, EventArgs e)
        {
            HasReportChanged = true;
            // back to the main report
            designer.Report = report;
            SetSubreportVisibility(false);
            UpdateUI();
        }

        /// <summary>
        /// function to create a label within the report object
        /// </summary>
        private void btnDrawLabel_Click(object sender, EventArgs e)
        {
            HasReportChanged = true;
            // Arms the designer so the next drag on a section raises CreateField with this button
            // as CreateFieldInfo.
            designer.CreateFieldInfo = btnDrawLabel;
            SetFieldCreateButtonCheckStates(btnDrawLabel);
        }

        /// <summary>
        /// function to create a line within the report object
        /// </summary>
        private void btnDrawLine_Click(object sender, EventArgs e)
        {
            HasReportChanged = true;
            designer.CreateFieldInfo = btnDrawLine;
            SetFieldCreateButtonCheckStates(btnDrawLine);
        }

        private void btnGrouping_Click(object sender, EventArgs e)
        {
            // Drawing is disarmed before the modal group editor opens; the editor gets the view,
            // the main report and the subreport flag.
            SetFieldCreateButtonCheckStates(null);
            designer.CreateFieldInfo = null;
            frmGroupEditor dGrouping = new frmGroupEditor();
            dGrouping.Initialize(mdvReport, report, mblnIsSubReport);
            dGrouping.StartPosition = FormStartPosition.CenterParent;
            DialogResult result = dGrouping.ShowDialog(this);
            // OK marks the report changed and redraws it; Cancel leaves the flag as it was,
            // because |= never clears it.
            HasReportChanged |= result == DialogResult.OK;
            if (result == DialogResult.OK)
            {
                designer.Refresh();
            }
        }

        /// <summary>
        /// event to show a preview of the report
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Serialize first so the preview reflects the current designer edits, not the last
            // saved definition. While a subreport is open the main definition is left as it is.
            if (!mblnIsSubReport)
                SaveReport();
            // Missing client context gives IDs of 0 for the preview data request.
            int cid = cContext == null ? 0 : cContext.ID;
            int uid = cContext == null ? 0 : cContext.UnitID;

            // The selected section is restored after the preview closes.
            Section selected = designer.SelectedSection;

            // The preview is built from `mdvReport`, whose definition SaveReport has just updated
            // outside subreport mode.
            frmReportPreview viewer = ReportViewer.GetReportPreview(mdvReport, cid, uid, sContext.OrgUnitID);
            viewer.ShowDialog(this);
            //Refocus the form
            this.Focus();
            // The grid is cleared and the selection moved to a section other than the saved one,
            // Detail or else Header, so that restoring the saved section is a real change in
            // selection.
            propertyGrid.SelectedObject = null;
            if (selected != report.Sections[SectionTypeEnum.Detail])
            {
                designer.SelectedSection = report.Sections[SectionTypeEnum.Detail];
            }
            else
            {
                designer.SelectedSection = report.Sections[SectionTypeEnum.Header];
            }            
            designer.SelectedSection = selected;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The designer is serialized before validation so IsValid checks the current
            // definition; when validation fails nothing is persisted and the changed flag stays
            // set.
            this.Cursor = Cursors.WaitCursor;
            SaveReport();
            if (IsValid())
            {                
                mdvReport.Save();
                if (Saved != null)
                {
                    Saved(this, new ReportViewEventArgs(mdvReport));
                }
                // The flag is cleared before the status text is written, because the
                // HasReportChanged setter blanks that label.
                HasReportChanged = false;
                lblStatusCurrent.Text = "Report Saved.";
            }
            this.Cursor = Cursors.Default;
        }
        #endregion       
    }
}
