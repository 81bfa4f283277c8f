/*
 * Provides a modal editor for one dashboard page: the page's grid and areas are copied into the
 * form's own Page, pageCurrent, and edited there, and the source page is left untouched.
 * Initialize must come after Dashboard and AdminMode are set, and it ends in SetPage, which clones
 * every area and calls RedrawTables. RedrawTables rebuilds the grid so that each cell holds either
 * an area's PageAreaAdmin or a one-cell empty placeholder. Button, layout and editor dialogs
 * change pageCurrent.PageAreas and redraw the affected cells. Save validates the charts, copies
 * the text boxes back and raises PageUpdated with the page's index in Dashboard.Pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Xml;

using Velreto.Client.Charting;
using Velreto.Client.Common;

namespace Velreto.Client.Dashboard.Admin
{
    /// <summary>
    /// Popup form that edits a copy of a dashboard page and reports the result through PageUpdated.
    /// </summary>
    public class PageAdmin : clsPopupFormBase
    {
        #region Events
        /// <summary>
        /// Raised by Save with the index found in Dashboard.Pages, the edited pageCurrent and
        /// PageActions.Updated. Save does nothing at all unless something subscribes.
        /// </summary>
        public event EventHandler<PageChangedEventArgs> PageUpdated;
        #endregion

        #region Members
        /// <summary>
        /// Set by SelectPageChart to the area whose chart matches the selected chart.
        /// </summary>
        private PageArea selectedArea;
        private Dashboard _dashboard;
        private bool _adminMode = true;

        /// <summary>
        /// Index of the edited page in Dashboard.Pages, or -1 when no page with that ID exists
        /// there (List.FindIndex), for example a page built from XML that was never added.
        /// </summary>
        private int pageIndex = -1;
        #endregion

        #region Properties
        /// <summary>
        /// Read only inside Initialize and SetPage, so it must be set before Initialize for the
        /// sample datasets and sample charts to be added.
        /// </summary>
        public bool AdminMode
        {
            get { return _adminMode; }
            set { _adminMode = value; }
        }

        public Dashboard Dashboard { get { return _dashboard; } set { _dashboard = value; } }
        #endregion

        #region Constructors
        /// <summary>
        /// The designer wires Save but not Cancel, so the Cancel handler is attached here.
        /// </summary>
        public PageAdmin()
        {
            InitializeComponent();
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Initialize the form using the page name, the parent dashboard, and an xml configuration document.
        /// </summary>
        /// <param name="name">Page Name</param>
        /// <param name="parent">Parent Dashboard</param>
        /// <param name="doc">XmlDocument for page configuration.</param>
        public void Initialize(string name, Dashboard parent, XmlDocument doc)
        { 
            // Dashboard must be assigned first, because GetPage and SetPage both look the page up
            // in Dashboard.Pages.
            this.Dashboard = parent;
            if (AdminMode)
            {
                //Add the sample dataset for use in previewing the charts.
                //Allow implementations to replace the sample dataset with actual datasets.
                _dashboard.AddReportData("chart_sample", SampleDataLibrary.GetSampleDataSet(
                    "SummaryTab1", 
                    10, 
                    100,
                    "Steps",
                    "Value"));
                // A second sample set under "gauge_sample", built like the chart one but with 1 in
                // place of 10.
                _dashboard.AddReportData("gauge_sample", SampleDataLibrary.GetSampleDataSet(
                    "SummaryTab1",
                    1,
                    100,
                    "Step",
                    "Value"));

            }
            // GetPage builds a new Page from the XML, and SetPage then copies it into pageCurrent.
            SetPage(GetPage(name, doc));
        }

        /// <summary>
        /// Initialize the control using a page.
        /// </summary>
        /// <param name="page"></param>
        public void Initialize(Page page)
        {
            // Takes the dashboard from the page itself and otherwise follows the same steps as the
            // XML overload.
            this.Dashboard = page.Dashboard;
            if (AdminMode)
            {
                _dashboard.AddReportData("chart_sample", SampleDataLibrary.GetSampleDataSet(
                    "SummaryTab1",
                    10,
                    100,
                    "Steps",
                    "Value"));
                _dashboard.AddReportData("gauge_sample", SampleDataLibrary.GetSampleDataSet(
                    "SummaryTab1",
                    1,
                    100,
                    "Step",
                    "Value"));
            }
            // Editing works on copies made by SetPage, so the passed page changes only if a
            // PageUpdated subscriber applies the result.
            SetPage(page);
        }

        /// <summary>
        /// Setup a page for editing.
        /// The parent page is preserved and the current page is a copy of that page.
        /// </summary>
        /// <param name="page">Page to edit.</param>
        private void SetPage(Page page)
        {
            // Recomputed here even when GetPage already set it, so both Initialize overloads end
            // with the same index.
            pageIndex = this.Dashboard.Pages.FindIndex(p => p.ID == page.ID);
            this.pageCurrent.ID = page.ID;
            this.pageCurrent.RowCount = page.RowCount;
            this.pageCurrent.ColumnCount = page.ColumnCount;
            this.pageCurrent.Description = page.Description;
            this.pageCurrent.Order = page.Order;
            // The copy uses the form's Dashboard, the one that holds the sample report data.
            this.pageCurrent.Dashboard = this.Dashboard;

            // Styles are replaced only when the source has both row and column styles. Otherwise
            // the designer's styles stay and are trimmed later by ResetTableStyles.
            if (page.RowStyles.Count > 0 && page.ColumnStyles.Count > 0)
            {
                pageCurrent.RowStyles.Clear();
                pageCurrent.ColumnStyles.Clear();
                foreach (RowStyle rs in page.RowStyles)
                {
                    pageCurrent.RowStyles.Add(new RowStyle(rs.SizeType, rs.Height));
                }
                foreach (ColumnStyle cs in page.ColumnStyles)
                {
                    pageCurrent.ColumnStyles.Add(new ColumnStyle(cs.SizeType, cs.Width));
                }
            }

            // Assigning the text boxes raises their TextChanged handlers, so the changed flag is
            // also set here.
            SetPageTextValues(page);

            this.pageCurrent.Design = true;

            // Guarded so that a second SetPage on the same form doesn't bind Text to ID twice,
            // which WinForms rejects with an exception.
            if (txtPageName.DataBindings.Count == 0)
            {
                this.txtPageName.DataBindings.Add("Text", this.pageCurrent, "ID");
            }

            foreach (string areaName in page.PageAreas.Keys)
            {
                // Each area is cloned so that mapping sample data or editing never touches the
                // source page's areas.
                PageArea area = page.PageAreas[areaName].Clone();
                string patientId = "000001";
                string dsName = areaName + "Mapping";

                // Set inside the loop, so pageCurrent enters admin mode only when the page has at
                // least one area.
                this.pageCurrent.AdminMode = true;
                area.DetermineType();

                if (AdminMode)
                {
                    //If its a chart and there is no chart then create a sample chart.
                    if (area.AreaType == AreaType.Chart && area.Chart == null)
                    {
                        // A chart area with no chart gets a demo chart, and the container's
                        // mapping is then pointed at the "chart_sample" dataset added in
                        // Initialize.
                        area.Chart = SampleDataLibrary.GetDemoChart(ChartType.Chart, (patientId));
                        DataSource source = new DataSource("Default",
                            "chart_sample",
                            "SummaryTab1",
                            "Steps",
                            "Value",
                            "",
                            "",
                            null);

                        // Returns the sample dataset added in Initialize, so AdminMode must be the
                        // same here as it was there.
                        DataSet dsSample = this.Dashboard.GetReportData("chart_sample");

                        if (area.Chart is ChartContainer)
                            ((ChartContainer)area.Chart).Mapping.Map(source, dsSample, true);
                        else if (area.Chart is GaugeContainer)
                            ((GaugeContainer)area.Chart).Mapping.Map(source, dsSample, true);
                        else if (area.Chart is ListingContainer)
                            ((ListingContainer)area.Chart).Mapping.Map(source, dsSample, true);
                        else if (area.Chart is FieldContainer)
                            ((FieldContainer)area.Chart).Mapping.Map(source, dsSample, true);
                    }
                    else if (area.Chart != null && !area.Loaded)
                    {
                        // An existing chart that isn't loaded yet is re-mapped, through the
                        // container-specific method, so it renders in the preview.
                        if (area.Chart is ChartContainer)
                        {
                            ((ChartContainer)area.Chart).OnDataMapped();
                        }
                        else if (area.Chart is GaugeContainer)
                            ((GaugeContainer)area.Chart).Map();
                        else if (area.Chart is ListingContainer)
                            ((ListingContainer)area.Chart).Map();
                        else if (area.Chart is FieldContainer)
                            ((FieldContainer)area.Chart).Map();
                    }
                }
                // Added after the type and chart fixes, so pageCurrent holds the prepared clone
                // and not the source area.
                pageCurrent.AddPageArea(area);
            }
            // True trims any styles left over beyond the new row and column counts before drawing.
            RedrawTables(true);

            pageCurrent.Visible = true;
        }

        /// <summary>
        /// Rebuilds every control in the grid. Areas claim cells in key order, later chartless
        /// areas that overlap a claimed cell are dropped, and every unclaimed cell gets an empty
        /// placeholder.
        /// </summary>
        private void RedrawTables(bool pResetTableStyles)
        {
            Cursor.Current = Cursors.WaitCursor;
            // One flag per cell. Each area's position plus span must stay inside RowCount by
            // ColumnCount, or indexing here throws.
            bool[,] cells_used = new bool[pageCurrent.RowCount, pageCurrent.ColumnCount];
            List<string> remove = new List<string>();
            List<string> done = new List<string>();

            // Every control is removed first, so the grid is rebuilt entirely from PageAreas.
            pageCurrent.Controls.Clear();

            if (pResetTableStyles) ResetTableStyles(pageCurrent);
            foreach (string key in pageCurrent.PageAreas.Keys)
            {
                PageArea area = pageCurrent.PageAreas[key];

                for (int i = 0; i < area.RowSpan; i ++)
                {
                    for (int j = 0; j < area.ColSpan; j ++)
                    {
                        // Example: on a 2x2 grid, area A at row 0, column 0 with ColSpan 2 claims
                        // (0,0) and (0,1). A later area B at (0,1) with no chart is dropped, while
                        // a B with a chart is still drawn over A.
                        if (cells_used[area.RowPosition + i, area.ColumnPosition + j] && area.Chart == null)
                        {
                            remove.Add(area.Name);
                        }
                        cells_used[area.RowPosition + i, area.ColumnPosition + j] = true;
                    }
                }
                // A dropped area is still marked as using its cells, so no placeholder is put
                // under it.
                if (!remove.Contains(area.Name)) DrawPageAreaAdmin(area);
            }

            // Removal waits until the loop over Keys has finished, so the collection doesn't
            // change while it is being enumerated.
            foreach (string r in remove)
            {
                pageCurrent.PageAreas.Remove(r);
            }

            for (int i = 0; i < pageCurrent.RowCount; i ++)
            {
                for (int j = 0; j < pageCurrent.ColumnCount; j ++)
                {
                    if (!cells_used[i, j])
                    {
                        // CreateEmptyPageArea takes the column first, so the loop's j and i are
                        // passed in that order.
                        CreateEmptyPageArea(j, i);
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }
        
        /// <summary>
        /// Draws one area as a PageAreaAdmin at its top-left cell, spanning ColSpan by RowSpan,
        /// after clearing whatever occupied those cells.
        /// </summary>
        private void DrawPageAreaAdmin(PageArea area)
        {
            if (area == null) return;
            PageAreaAdmin paAdmin = null;
            area.DetermineType();

            //Remove any pageAreaAdmins at the position of the given area.
            for (int i = 0; i < area.RowSpan; i ++)
            {
                for (int j = 0; j < area.ColSpan; j ++)
                {
                    // Clearing every covered cell removes placeholders and older controls that
                    // would otherwise share cells with the spanned control.
                    EmptyTableCell(area.ColumnPosition + j, area.RowPosition + i);
                }                
            }

            //Create a new pageAreaAdmin.
            paAdmin = new PageAreaAdmin(area, new TableLayoutPanelCellPosition(area.ColumnPosition, area.RowPosition));
            paAdmin.Dock = DockStyle.Fill;
            // The same handler serves real areas and placeholders, so Edit, Add, label and delete
            // buttons all route through areaAdmin_ButtonClicked.
            paAdmin.ButtonClicked += new EventHandler<CellEditControlEventArgs>(areaAdmin_ButtonClicked);
            pageCurrent.Controls.Add(paAdmin, area.ColumnPosition, area.RowPosition);
            pageCurrent.SetColumnSpan(paAdmin, area.ColSpan);
            pageCurrent.SetRowSpan(paAdmin, area.RowSpan);
            // Called after the spans are set, so the inner controls are fitted to the final cell
            // extent.
            paAdmin.FitControls();
        }

        /// <summary>
        /// True when any cell the area covers is flagged in the grid. Indexing follows the same
        /// row-then-column order and bounds as RedrawTables.
        /// </summary>
        private bool AreaOverlaps(PageArea area, bool[,] pblnCellHasChart)
        {
            for (int i = 0; i < area.RowSpan; i ++)
            {
                for (int j = 0; j < area.ColSpan; j ++)
                {
                    if (pblnCellHasChart[area.RowPosition + i, area.ColumnPosition + j]) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gives a one-cell placeholder to each cell that has no control, leaving occupied cells as
        /// they are.
        /// </summary>
        private void FillEmptyAreas()
        {
            for (int i = 0; i < pageCurrent.RowCount; i ++)
            {
                for (int j = 0; j < pageCurrent.ColumnCount; j ++)
                {
                    if (pageCurrent.GetControlFromPosition(j, i) == null) CreateEmptyPageArea(j, i);
                }
            }
        }

        /// <summary>
        /// Only trims styles: for example, the designer's three column styles on a two-column grid
        /// lose the third, the absolute 207-pixel one. Missing styles are never added.
        /// </summary>
        private void ResetTableStyles(Page pCurrentPage)
        {
            int rows = pCurrentPage.RowCount;
            int cols = pCurrentPage.ColumnCount;

            while (pCurrentPage.RowStyles.Count > rows) pCurrentPage.RowStyles.RemoveAt(rows);
            while (pCurrentPage.ColumnStyles.Count > cols) pCurrentPage.ColumnStyles.RemoveAt(cols);
        }

        private void SetPageTextValues(Page page)
        {
            this.txtPageName.Text = page.ID;
            this.txtDescription.Text = page.Description;
        }

        /// <summary>
        /// Copies the text boxes back to pageCurrent. Save calls it just before raising
        /// PageUpdated, so the event carries the typed name and description.
        /// </summary>
        private void UpdatePageTextValues()
        {
            if (this.pageCurrent != null)
            {
                pageCurrent.ID = this.txtPageName.Text;
                pageCurrent.Description = this.txtDescription.Text;
            }
        }

        /// <summary>
        /// Among charts that report Selected, the passed chart becomes selectedArea and every other
        /// one is deselected. Charts that aren't selected are left alone.
        /// </summary>
        private void SelectPageChart(ChartControlBase chart)
        {
            foreach (string area in pageCurrent.PageAreas.Keys)
            {
                PageArea pgArea = pageCurrent.PageAreas[area];


                if (pgArea.Chart is ChartControlBase)
                {
                    if (((ChartControlBase)pgArea.Chart).Selected)
                    {
                        if (pgArea.Chart == chart)
                        {
                            selectedArea = pgArea;   
                        }
                        else
                        {
                            ((ChartControlBase)pgArea.Chart).Deselect();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// If name is null or empty, the page takes its name from the root page element's name
        /// attribute. That attribute must then exist, since a missing node makes .Value throw.
        /// </summary>
        private Page GetPage(string name, XmlDocument doc)
        {
            XmlNode nd = doc.DocumentElement.SelectSingleNode("/page");
            string pageDesc = string.IsNullOrEmpty(name) ? doc.SelectSingleNode("/page/@name").Value : name;

            Page page = new Page(pageDesc);
            // The whole document element is handed to the page, which builds its own grid and
            // areas from it.
            page.Initialize(true, doc.DocumentElement);
            pageIndex = this.Dashboard.Pages.FindIndex(p => p.ID == page.ID);
            return page;
        }

        /// <summary>
        /// Shown modally, and any change is applied in tableLayout_TableLayoutChanged while the
        /// dialog is still open.
        /// </summary>
        private void ShowPageAreaLayout()
        {
            PageAreaLayout frmTableLayout = new PageAreaLayout();
            frmTableLayout.StartPosition = FormStartPosition.CenterParent;
            frmTableLayout.Initialize(pageCurrent);
            frmTableLayout.TableLayoutChanged += new EventHandler<PageLayoutChangeEventArgs>(tableLayout_TableLayoutChanged);
            frmTableLayout.ShowDialog(this);
        }

        /// <summary>
        /// Marks an area for removal when its RowPosition is -1 and the deleted-row list isn't
        /// empty, or when its ColumnPosition is -1 and the deleted-column list isn't empty. The row
        /// and column values themselves are not compared.
        /// </summary>
        private void AdjustPageAreas(List<int> deletedRows, List<int> deletedColumns)
        {
            List<string> charts2Remove = new List<string>();
            foreach (string key in pageCurrent.PageAreas.Keys)
            {
                string name = key;
                PageArea area = pageCurrent.PageAreas[name];
                foreach (int row in deletedRows)
                {
                    if (area.RowPosition == -1)
                    { 
                        //This area resides fully in a deleted row, mark it for deletion.
                        if (!charts2Remove.Contains(name)) charts2Remove.Add(name);
                    }
                }
                foreach (int col in deletedColumns)
                {
                    if (area.ColumnPosition == -1)
                    {
                        //This area resides fully in a deleted column, mark it for deletion.
                        if (!charts2Remove.Contains(name)) charts2Remove.Add(name);
                    }
                }
                
            }

            // Removal happens after the enumeration of Keys has finished.
            foreach (string cName in charts2Remove)
            {
                string name = cName;
                pageCurrent.PageAreas.Remove(name);
            }
        }

        /// <summary>
        /// Moves every control at the old cell to the new cell, then clears the old one. The old
        /// and new positions must differ, or the loop keeps finding the same control.
        /// </summary>
        private void MoveControls(int oldX, int newX, int oldY, int newY)
        {
            Control control = pageCurrent.GetControlFromPosition(oldX, oldY);
            while (control != null)
            {
                pageCurrent.SetCellPosition(control, new TableLayoutPanelCellPosition(newX, newY));
                control = pageCurrent.GetControlFromPosition(oldX, oldY);
            }
            EmptyTableCell(oldX, oldY);
        }

        /// <summary>
        /// Loops because a cell can hold more than one control, and GetControlFromPosition returns
        /// only one at a time.
        /// </summary>
        private void EmptyTableCell(int x, int y)
        {
            Control c = pageCurrent.GetControlFromPosition(x, y);
            while (c != null)
            {
                pageCurrent.Controls.Remove(c);
                c = pageCurrent.GetControlFromPosition(x, y);
            }
        }
        #endregion

        #region EventHandlers
        private void areaAdmin_ButtonClicked(object sender, CellEditControlEventArgs e)
        {
            PageAreaAdmin paAdmin = (PageAreaAdmin)sender;
            // Edit and Add open the chart editor, and the two label buttons open the label editor.
            // Any other button is treated as delete.
            if (e.ClickedButton == CellEditButtons.Edit || e.ClickedButton == CellEditButtons.Add)
            {
                ShowEditPageArea(paAdmin);
            }
            else if (e.ClickedButton == CellEditButtons.AddLabel || e.ClickedButton == CellEditButtons.EditLabel)
            {
                ShowPageLabelEdit(paAdmin);
            }
            else
            {
                if (MessageBox.Show("Are you sure that you want to delete this chart?", "Delete Chart?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    mblnHasValueChanged = true;
                    // The old area's position and span are read before it is removed, so the freed
                    // cells can be refilled.
                    int newX = paAdmin.Area.ColumnPosition;
                    int newY = paAdmin.Area.RowPosition;
                    int newWidth = paAdmin.Area.ColSpan;
                    int newHeight = paAdmin.Area.RowSpan;
                    //Remove the page area.
                    pageCurrent.SuspendLayout();
                    pageCurrent.RemovePageArea(paAdmin.Area.Name);
                    // Each freed cell gets a one-cell placeholder. Example: an area at column 1,
                    // row 0 with ColSpan 2 and RowSpan 1 frees (1,0) and (2,0).
                    for (int i = newX; i < newX + newWidth; i ++)
                    {
                        for (int j = newY; j < newY + newHeight; j ++)
                        {
                            EmptyTableCell(i, j);
                            CreateEmptyPageArea(i, j);
                        }
                    }
                    // Layout is suspended during the loop so the grid is laid out once, by
                    // PerformLayout, after every placeholder is in.
                    pageCurrent.ResumeLayout(false);
                    pageCurrent.PerformLayout();
                    
                }
            }
        }

        /// <summary>
        /// x is the column and y the row. The placeholder has no area, so its buttons go to Add
        /// paths through the shared handler.
        /// </summary>
        private void CreateEmptyPageArea(int x, int y)
        {
            PageAreaAdmin emptyAdmin = new PageAreaAdmin(null, new TableLayoutPanelCellPosition(x, y));
            emptyAdmin.ButtonClicked += new EventHandler<CellEditControlEventArgs>(areaAdmin_ButtonClicked);
            pageCurrent.Controls.Add(emptyAdmin, x, y);
            pageCurrent.SetRowSpan(emptyAdmin, 1);
            pageCurrent.SetColumnSpan(emptyAdmin, 1);
            emptyAdmin.Dock = DockStyle.Right;
        }

        private void ShowEditPageArea(PageAreaAdmin areaAdmin)
        {
            EditPageArea(frmPageAreaEdit.AreaType.Chart, areaAdmin);
        }

        private void ShowPageLabelEdit(PageAreaAdmin areaAdmin)
        {
            EditPageArea(frmPageAreaEdit.AreaType.Label, areaAdmin);
        }

        private void EditPageArea(frmPageAreaEdit.AreaType areaType, PageAreaAdmin areaAdmin)
        {
            frmPageAreaEdit chartSelector = new frmPageAreaEdit(areaType, areaAdmin, pageCurrent);
            chartSelector.Updated += new EventHandler<PageAreaUpdatedEventArgs>(chartSelector_Updated);
            chartSelector.StartPosition = FormStartPosition.CenterParent;
            // Changes reach the page through the Updated event while the dialog is open. On any
            // result but OK, an existing area is redrawn from its current data to restore its
            // cells.
            if (chartSelector.ShowDialog(this) != DialogResult.OK)
            {
                if (areaAdmin.Area != null) DrawPageAreaAdmin(areaAdmin.Area);
            }
        }

        /// <summary>
        /// Replaces the area with the same name, or adds it as new, and then redraws it.
        /// </summary>
        private void chartSelector_Updated(object sender, PageAreaUpdatedEventArgs e)
        {
            mblnHasValueChanged = true;
            if (pageCurrent.PageAreas.ContainsKey(e.Area.Name))
            {
                pageCurrent.PageAreas[e.Area.Name] = e.Area;
            }
            else
            {
                pageCurrent.AddPageArea(e.Area);
            }

            // If the area moved, its original cell is cleared and given a placeholder so nothing
            // stale stays there.
            if (e.Area.ColumnPosition != e.OriginalColIndex || e.Area.RowPosition != e.OriginalRowIndex)
            {
                EmptyTableCell(e.OriginalColIndex, e.OriginalRowIndex);
                CreateEmptyPageArea(e.OriginalColIndex, e.OriginalRowIndex);
            }
            DrawPageAreaAdmin(e.Area);

            // Fills any cell left without a control after the move or a change of span.
            FillEmptyAreas();            
            pageCurrent.Refresh();
        }

        private void Chart_ChartSelected(object sender, EventArgs e)
        {
            ChartControlBase chart = (ChartControlBase)sender;
            SelectPageChart(chart);
            // Selecting a chart rebuilds the whole grid with styles trimmed again.
            RedrawTables(true);
        }

        private void btnEditRowsCols_Click(object sender, EventArgs e)
        {
            ShowPageAreaLayout();
        }

        private void tableLayout_TableLayoutChanged(object sender, PageLayoutChangeEventArgs e)
        {
            // A cancelled layout change leaves the page and its controls untouched.
            if (!e.Cancel)
            {
                mblnHasValueChanged = true;
                pageCurrent.SuspendLayout();
                // Areas in deleted rows or columns are removed before the table is rebuilt, so
                // RedrawTables never places them.
                AdjustPageAreas(e.DeletedRows, e.DeletedColumns);
                dsTableLayout tableLayout = e.TableLayout;

                TableUtilities.DrawTableFromLayout(pageCurrent, tableLayout);

                // False keeps the row and column styles that DrawTableFromLayout just applied.
                RedrawTables(false);
                pageCurrent.ResumeLayout(false);
                pageCurrent.PerformLayout();

                // Fitting happens after PerformLayout, so each area's controls are sized to the
                // final cell sizes.
                foreach (string key in pageCurrent.PageAreas.Keys)
                {
                    pageCurrent.PageAreas[key].PageAreaAdmin.FitControls();
                }
            }
        }
        #endregion

        #region Form Events
        protected override void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the charts are valid and PageUpdated has a subscriber. The
            // base save runs only after the event is raised.
            if (IsValid() && PageUpdated != null)
            {
                UpdatePageTextValues();
                if (PageUpdated != null) PageUpdated(this, new PageChangedEventArgs(pageIndex, pageCurrent, PageActions.Updated));
                base.btnSave_Click(sender, e);
            }
        }

        /// <summary>
        /// Fails when any area's chart is a ChartControlBase with ID 0. The failure message is
        /// shown in a box and false is returned.
        /// </summary>
        private bool IsValid()
        {
            try
            {
                foreach (string key in pageCurrent.PageAreas.Keys)
                {
                    if (pageCurrent.PageAreas[key].Chart != null)
                    {
                        if (pageCurrent.PageAreas[key].Chart is ChartControlBase)
                        {
                            if (((ChartControlBase)(pageCurrent.PageAreas[key].Chart)).ID == 0)
                            {
                                throw new Exception("All charts must be configured with a valid chart.");
                            }                            
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Cannot Save Chart");
                return false;
            }
        }

        /// <summary>
        /// Marks the form as changed, whether the user types or SetPageTextValues assigns the text.
        /// </summary>
        private void txtPageName_TextChanged(object sender, EventArgs e)
        {
            mblnHasValueChanged = true;
        }

        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            mblnHasValueChanged = true;
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private System.Windows.Forms.Label lblPageName;
        private System.Windows.Forms.TextBox txtPageName;
        private Velreto.Client.Common.VelretoButton btnEditRowsCols;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        /// <summary>
        /// The page being edited: the copy built by SetPage, which is also the grid of
        /// PageAreaAdmin controls shown on the form.
        /// </summary>
        private Page pageCurrent;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the component container is disposed here. Child controls are left to
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPageName = new System.Windows.Forms.Label();
            this.txtPageName = new System.Windows.Forms.TextBox();
            this.btnEditRowsCols = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.pageCurrent = new Velreto.Client.Dashboard.Admin.Page();
            this.SuspendLayout();
            // 
            // lblPageName
            // 
            this.lblPageName.AutoSize = true;
            this.lblPageName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPageName.Location = new System.Drawing.Point(13, 8);
            this.lblPageName.Name = "lblPageName";
            this.lblPageName.Size = new System.Drawing.Size(73, 15);
            this.lblPageName.TabIndex = 0;
            this.lblPageName.Text = "Page Name";
            // 
            // txtPageName
            // 
            this.txtPageName.Location = new System.Drawing.Point(16, 26);
            this.txtPageName.Name = "txtPageName";
            this.txtPageName.Size = new System.Drawing.Size(689, 20);
            this.txtPageName.TabIndex = 1;
            this.txtPageName.TextChanged += new System.EventHandler(this.txtPageName_TextChanged);
            // 
            // btnEditRowsCols
            // 
            this.btnEditRowsCols.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEditRowsCols.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditRowsCols.Icon = "edit_16";
            this.btnEditRowsCols.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditRowsCols.Location = new System.Drawing.Point(585, 539);
            this.btnEditRowsCols.Name = "btnEditRowsCols";
            this.btnEditRowsCols.Size = new System.Drawing.Size(120, 26);
            this.btnEditRowsCols.TabIndex = 6;
            this.btnEditRowsCols.Text = "Edit Row/Cols";
            this.btnEditRowsCols.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEditRowsCols.UseVisualStyleBackColor = false;
            this.btnEditRowsCols.Click += new System.EventHandler(this.btnEditRowsCols_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(625, 576);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(539, 576);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new System.Drawing.Point(13, 52);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(69, 15);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(16, 70);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(689, 59);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
            // 
            // pageCurrent
            // 
            this.pageCurrent.AdminMode = false;
            this.pageCurrent.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.OutsetDouble;
            this.pageCurrent.ColumnCount = 2;
            this.pageCurrent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pageCurrent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pageCurrent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 207F));
            this.pageCurrent.Dashboard = null;
            this.pageCurrent.Description = null;
            this.pageCurrent.Design = false;
            this.pageCurrent.ID = null;
            this.pageCurrent.LoadedAreas = 0;
            this.pageCurrent.Location = new System.Drawing.Point(16, 136);
            this.pageCurrent.Name = "pageCurrent";
            this.pageCurrent.Order = 0;
            this.pageCurrent.RowCount = 2;
            this.pageCurrent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.2F));
            this.pageCurrent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48.8F));
            this.pageCurrent.Size = new System.Drawing.Size(689, 397);
            this.pageCurrent.TabIndex = 10;
            // 
            // PageAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(724, 620);
            this.ControlBox = false;
            this.Controls.Add(this.pageCurrent);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnEditRowsCols);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.txtPageName);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblPageName);
            this.Name = "PageAdmin";
            this.Text = "Page Administration";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
