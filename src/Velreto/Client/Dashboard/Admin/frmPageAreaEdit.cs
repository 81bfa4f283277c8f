/*
 * Dialog for editing one cell area of a page's table layout, holding either a selected chart
 * control or a text label. Initialize builds a working PageArea, either a clone of the one already
 * in the clicked cell or a new uniquely named area at that cell, and fills the 1-based position
 * combos and the span combos. Each edit handler writes straight into that working area and sets
 * mblnHasValueChanged. Save runs SetAreaValues, which parses the combos and bounds-checks them
 * through ScanTable. Only when that passes is Updated raised with a clone of the area and the row
 * and column it started at.
 */
using System;
using System.Windows.Forms;
using System.Text;

using Velreto.Client.Charting;
using Velreto.Client.Common;


namespace Velreto.Client.Dashboard.Admin {
    public partial class frmPageAreaEdit : clsPopupFormBase {
        /// <summary>
        /// Decides which selection group is visible and whether a new Label control is made as the
        /// area's content.
        /// </summary>
        public enum AreaType { Chart, Label }
        /// <summary>
        /// Raised only from btnSave_Click, and only after validation succeeds.
        /// </summary>
        public event EventHandler < PageAreaUpdatedEventArgs > Updated;

        private AreaType mAreaType;
        /// <summary>
        /// Working area that every handler edits; it is never areaAdmin.Area itself.
        /// </summary>
        private PageArea mArea;
        private Page mPage;
        /// <summary>
        /// Zero-based cell the area occupied when Initialize finished, sent with Updated;
        /// Int32.MinValue until then.
        /// </summary>
        private int mintOriginalRowIdx = Int32.MinValue;
        private int mintOriginalColIdx = Int32.MinValue;
        /// <summary>
        /// True while Initialize sets the position combos, so their change handlers skip
        /// InitSpanSelectors until both positions are in place.
        /// </summary>
        private bool mblnIsInitializing = false;
        /// <summary>
        /// Static, but reset to 1 before each search for a free area name.
        /// </summary>
        private static int mintID;

        public frmPageAreaEdit(AreaType pType, PageAreaAdmin areaAdmin, Page page) {
            InitializeComponent();

            // The designer wires only Save, so Cancel is hooked to the base handler here.
            btnCancel.Click += new EventHandler(base.btnCancel_Click);
            Initialize(pType, areaAdmin, page);
        }

        /// <summary>
        /// Public and re-runnable; it clears and refills the position combos, and the span combos
        /// are cleared inside InitSpanSelectors.
        /// </summary>
        public void Initialize(AreaType pType, PageAreaAdmin areaAdmin, Page page) {
            mblnIsInitializing = true;

            mAreaType = pType;
            mPage = page;
            grpChartSelection.Visible = mAreaType == AreaType.Chart;
            grpLabelSelection.Visible = mAreaType == AreaType.Label;

            // Existing content is edited through the copy returned by Clone.
            if (areaAdmin.Area != null) {
                mArea = areaAdmin.Area.Clone();
                // A Label-type area whose clone has no content gets a fresh "New label".
                if (mAreaType == AreaType.Label && mArea.Chart == null)
                    CreateNewLabel();
            }
            else {
                // Finds the lowest free "area_N" key; with area_1 and area_2 taken, the new area
                // is area_3.
                mintID = 1;
                while (page.PageAreas.ContainsKey("area_" + mintID.ToString())) {
                    mintID++;
                }
                mArea = new PageArea("area_" + mintID.ToString(), 1, 1);
                mArea.Parent = page;
                // The new area takes the cell the admin control reports, at zero-based row and
                // column.
                TableLayoutPanelCellPosition pos = areaAdmin.Position;
                mArea.RowPosition = pos.Row;
                mArea.ColumnPosition = pos.Column;
                if (mAreaType == AreaType.Label)
                    CreateNewLabel();
            }
            // ResetChartControls dereferences Chart, so it runs only when there is content.
            if (mArea.Chart != null)
                ResetChartControls();

            cboRowPosition.Items.Clear();
            // Lists 1-based choices from 1 to RowCount, while the area stores zero-based indices.
            for (int i = 1; i <= mPage.RowCount; i++) {
                if (!cboRowPosition.Items.Contains(i))
                    cboRowPosition.Items.Add(i);
            }

            cboColPosition.Items.Clear();
            for (int i = 1; i <= mPage.ColumnCount; i++) {
                if (!cboColPosition.Items.Contains(i))
                    cboColPosition.Items.Add(i);
            }
            // Adding 1 turns the zero-based index into the combo's 1-based item; the change events
            // fire, but the span rebuild is held off by mblnIsInitializing.
            cboColPosition.SelectedItem = mArea.ColumnPosition + 1;
            cboRowPosition.SelectedItem = mArea.RowPosition + 1;
            // Runs once after both positions are selected, so span choices reflect the final cell.
            InitSpanSelectors();
            mintOriginalRowIdx = mArea.RowPosition;
            mintOriginalColIdx = mArea.ColumnPosition;
            
            mblnIsInitializing = false;
        }

        /// <summary>
        /// Fills the preview cell with a Label docked to fill.
        /// </summary>
        private void CreateNewLabel() {
            Label newLabel = new Label();
            newLabel.Text = "New label";
            newLabel.Dock = DockStyle.Fill;
            mArea.Chart = newLabel;
        }

        /// <summary>
        /// Copies the content's text, or its chart ID and display name, into the selection boxes
        /// and hosts the content in the preview group.
        /// </summary>
        private void ResetChartControls() {
            if (mArea.Chart is Label) {
                // Setting this text raises txtLabelText_TextChanged, which writes the same text
                // back and sets mblnHasValueChanged.
                txtLabelText.Text = ((Label)mArea.Chart).Text;
            }
            else if (mArea.Chart is ChartControlBase) {
                // The ID kept in Tag is what btnSelectChart_Click passes to preselect the current
                // chart.
                txtChartName.Tag = ((ChartControlBase)mArea.Chart).ID;
                txtChartName.Text = ((ChartControlBase)mArea.Chart).DisplayName;
            }
            grpChart.Controls.Clear();
            mArea.Chart.Dock = DockStyle.Fill;
            grpChart.Controls.Add(mArea.Chart);
        }

        /// <summary>
        /// Rebuilds both span lists from the chosen cell. Example: RowCount 4, row 2 (index 1),
        /// span 2 gives min(2, 4-1) = 2 and items 1 and 2. The scan then checks row index 3 and
        /// adds 3 only if that cell is free.
        /// </summary>
        private void InitSpanSelectors() {
            // colPosition holds the zero-based row index and rowPosition holds the zero-based
            // column index; the code below uses them that way.
            int colPosition = cboRowPosition.SelectedItem != null ?
                Convert.ToInt16(cboRowPosition.Text) - 1 :
                mArea.RowPosition;

            int rowPosition = cboColPosition.SelectedItem != null ?
                Convert.ToInt16(cboColPosition.Text) - 1 :
                mArea.ColumnPosition;

            // A selected span is capped at the rows left below the position; with nothing selected
            // the area's own span is used uncapped.
            int rowSpan = cboRowSpan.SelectedItem != null ?
                Math.Min(Convert.ToInt16(cboRowSpan.Text), mPage.RowCount - colPosition) :
                mArea.RowSpan;

            int colSpan = cboColSpan.SelectedItem != null ?
                Math.Min(Convert.ToInt16(cboColSpan.Text), mPage.ColumnCount - rowPosition) :
                mArea.ColSpan;

            // Clearing drops the current selections, which is why the spans were read first.
            cboRowSpan.Items.Clear();
            cboColSpan.Items.Clear();

            // Spans up to the current value are always offered, without checking the cells they
            // cover.
            for (int i = 1; i <= rowSpan; i++) {
                cboRowSpan.Items.Add(i);
            }
            // Extends the offer one row at a time, stopping at the first cell holding another area
            // that has content.
            int possibleSpan = rowSpan + 1;
            int pos = colPosition + rowSpan;
            while (pos < mPage.RowCount) {
                PageAreaAdmin pageArea = mPage.GetControlFromPosition(rowPosition, pos) as PageAreaAdmin;
                // A cell counts as free when it holds no admin control, no area, an area without
                // content, or this same area.
                if (pageArea == null || pageArea.Area == null || pageArea.Area.Chart == null || pageArea.Area.Name == mArea.Name)
                {
                    if (!cboRowSpan.Items.Contains(possibleSpan))
                        cboRowSpan.Items.Add(possibleSpan);
                }
                else {
                    break;
                }
                possibleSpan++;
                pos++;
            }
            cboRowSpan.Sorted = true;

            // Same scan as for rows, but across the columns of the chosen row.
            for (int i = 1; i <= colSpan; i++) {
                cboColSpan.Items.Add(i);
            }
            possibleSpan = colSpan + 1;
            pos = rowPosition + colSpan;
            while (pos < mPage.ColumnCount) {
                PageAreaAdmin pageArea = mPage.GetControlFromPosition(pos, colPosition) as PageAreaAdmin;
                if (pageArea == null || pageArea.Area == null || pageArea.Area.Chart == null || pageArea.Area.Name == mArea.Name) {
                    if (!cboColSpan.Items.Contains(possibleSpan))
                        cboColSpan.Items.Add(possibleSpan);
                }
                else {
                    break;
                }
                possibleSpan++;
                pos++;
            }
            cboColSpan.Sorted = true;
            // Reselects the capped spans.
            cboRowSpan.SelectedItem   = Math.Min(rowSpan, mPage.RowCount - colPosition);
            cboColSpan.SelectedItem   = Math.Min(colSpan, mPage.ColumnCount - rowPosition);
        }

        private void btnSelectChart_Click(object sender, EventArgs e) {
            // Uses -1 when no chart has been picked yet.
            int intSelectedChartID = txtChartName.Tag != null ? (int)txtChartName.Tag : -1;
            frmSelectChart frm = new frmSelectChart(intSelectedChartID);
            frm.ChartSelected += new EventHandler<ChartingEventArgs>(selectChart_ChartSelected);
            frm.StartPosition = FormStartPosition.CenterParent;
            // Modal; a pick comes back through selectChart_ChartSelected before ShowDialog
            // returns.
            frm.ShowDialog(this);
        }

        private void btnEditFont_Click(object sender, EventArgs e) {
            if (mArea.Chart is Label) {
                // A new dialog is made on each click, seeded with the label's current font and
                // colour.
                fontDialog = new FontDialog();
                fontDialog.Font = ((Label)mArea.Chart).Font;
                fontDialog.Color = ((Label)mArea.Chart).ForeColor;
                fontDialog.ShowColor = true;
                fontDialog.ShowEffects = true;
                DialogResult res = fontDialog.ShowDialog(this);
                // Either OK or Yes applies the choice.
                if (res == DialogResult.OK || res == DialogResult.Yes) {
                    ((Label)mArea.Chart).Font = fontDialog.Font;
                    ((Label)mArea.Chart).ForeColor = fontDialog.Color;
                    // Re-hosts the label so the preview shows the new font.
                    ResetChartControls();
                    mblnHasValueChanged = true;
                }
            }
        }
        #region [ Button Click Handlers ]
        /// <summary>
        /// On a failed validation the form stays open with the messages shown, and neither Updated
        /// nor the base save runs.
        /// </summary>
        protected override void btnSave_Click(object sender, EventArgs e) {
            if (SetAreaValues()) {
                // Subscribers receive another clone plus the area's cell from when the form was
                // initialized.
                if (Updated != null)
                    Updated(this, new PageAreaUpdatedEventArgs(mArea.Clone(), mintOriginalRowIdx, mintOriginalColIdx));
                base.btnSave_Click(sender, e);
            }
        }

        #endregion


        #region [ Value Changed Handlers ]

        /// <summary>
        /// Called by frmSelectChart while it is shown modally.
        /// </summary>
        private void selectChart_ChartSelected(object sender, ChartingEventArgs e) {
            SetAreaChart(e.Chart);
            mblnHasValueChanged = true;
        }

        /// <summary>
        /// Updates the label as the user types, so the preview follows the text.
        /// </summary>
        private void txtLabelText_TextChanged(object sender, EventArgs e) {
            if (mArea.Chart is Label) {
                ((Label)mArea.Chart).Text = txtLabelText.Text;
            }
            mblnHasValueChanged = true;
        }

        /// <summary>
        /// Changing a position changes which cells are free, so the span lists are rebuilt.
        /// </summary>
        private void cboRowPosition_SelectedIndexChanged(object sender, EventArgs e) {
            mblnHasValueChanged = true;
            if (!mblnIsInitializing)
                InitSpanSelectors();
        }
        private void cboColPosition_SelectedIndexChanged(object sender, EventArgs e) {
            mblnHasValueChanged = true;
            if (!mblnIsInitializing)
                InitSpanSelectors();
        }

        /// <summary>
        /// Spans only mark the form changed; nothing depends on them until save.
        /// </summary>
        private void cboRowSpan_SelectedIndexChanged(object sender, EventArgs e) {
            mblnHasValueChanged = true;
        }
        private void cboColSpan_SelectedIndexChanged(object sender, EventArgs e) {
            mblnHasValueChanged = true;
        }

        /// <summary>
        /// Collects every problem into one message and returns false if there are any; the area is
        /// changed only when ScanTable passes.
        /// </summary>
        private bool SetAreaValues() {
            StringBuilder objErrorMessage = new StringBuilder();
            // A field whose text fails to parse keeps the area's current value, so ScanTable still
            // has a number to check.
            int colPosition = mArea.ColumnPosition;
            int rowPosition = mArea.RowPosition;
            int colSpan = mArea.ColSpan;
            int rowSpan = mArea.RowSpan;
            try {
                colPosition = Convert.ToInt32(cboColPosition.Text) - 1;
            }
            catch {
                objErrorMessage.AppendLine("Column Position must be numeric.");
            }
            try {
                rowPosition = Convert.ToInt32(cboRowPosition.Text) - 1;
            }
            catch {
                objErrorMessage.AppendLine("Row Position must be numeric.");
            }
            try {
                rowSpan = Convert.ToInt32(cboRowSpan.Text);
                // A zero or negative span is sent to the same catch as a parse failure.
                if (rowSpan <= 0) throw new Exception();
            }
            catch {
                objErrorMessage.AppendLine("Row Span must be numeric and greater than zero.");
            }
            try {
                colSpan = Convert.ToInt32(cboColSpan.Text);
                if (colSpan <= 0) throw new Exception();
            }
            catch {
                objErrorMessage.AppendLine("Column Span must be numeric and greater than zero.");
            }
            // ScanTable throws one exception whose message lists every bounds error; it is
            // appended to the parse errors.
            try {
                ScanTable(colPosition, rowPosition, colSpan, rowSpan);
                mArea.ColumnPosition = colPosition;
                mArea.RowPosition = rowPosition;
                mArea.ColSpan = colSpan;
                mArea.RowSpan  = rowSpan;
            }
            catch (Exception ex) {
                objErrorMessage.AppendLine(ex.Message);
            }

            if (objErrorMessage.Length > 0) {
                MessageBox.Show(objErrorMessage.ToString(), "Validation Errors.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Throws when the zero-based position or its span leaves the page grid. Example: with
        /// ColumnCount 3, position 1 and span 2 pass (1+2 = 3), while span 3 fails (4 &gt; 3).
        /// </summary>
        private void ScanTable(int colPosition, int rowPosition, int colSpan, int rowSpan) {
            StringBuilder objErrorMessage = new StringBuilder();

            // Rejects a negative index or one equal to the count.
            if (colPosition == mPage.ColumnCount || colPosition < 0)
                objErrorMessage.AppendLine("Column position is outside table limits.");

            if (rowPosition == mPage.RowCount || rowPosition < 0)
                objErrorMessage.AppendLine("Row position is outside table limits.");

            if (rowPosition + rowSpan > mPage.RowCount)
                objErrorMessage.AppendLine("Row Span exceeds table boundaries.");

            if (colPosition + colSpan > mPage.ColumnCount)
                objErrorMessage.AppendLine("Column Span exceeds table boundaries.");

            if (objErrorMessage.Length > 0)
                throw new Exception(objErrorMessage.ToString());
        }

        /// <summary>
        /// Stores the chart chosen in frmSelectChart as the area's content and refreshes the name
        /// box and preview.
        /// </summary>
        private void SetAreaChart(ChartControlBase chartControlBase) {
            if (mArea.Chart == null || (mArea.Chart is ChartControlBase && ((ChartControlBase)mArea.Chart).Type != chartControlBase.Type))
                switch (chartControlBase.Type) {
                    case ChartType.Chart:
                        mArea.Chart = new ChartContainer();
                        break;
                    case ChartType.Gauge:
                        mArea.Chart = new GaugeContainer();
                        break;
                    case ChartType.List:
                        mArea.Chart = new ListingContainer();
                        break;
                }
            // The selected control ends up as the area's content in every case.
            mArea.Chart = chartControlBase;
            ResetChartControls();
        }
        #endregion
    }

    /// <summary>
    /// Payload of Updated: the edited area plus the zero-based row and column it had when the form
    /// was initialized, so a receiver can find the cell it came from.
    /// </summary>
    public class PageAreaUpdatedEventArgs : EventArgs {

        private PageArea mobjArea;
        public PageArea Area { get { return mobjArea; } }

        private int mintOriginalRowIdx = Int32.MinValue;
        public int OriginalRowIndex { get { return mintOriginalRowIdx; } set { mintOriginalRowIdx = value; } }

        private int mintOriginalColIdx = Int32.MinValue;
        public int OriginalColIndex { get { return mintOriginalColIdx; } set { mintOriginalColIdx = value; } }

        public PageAreaUpdatedEventArgs(PageArea pArea, int pintOriginalRowIdx, int pintOriginalColIdx) {
            mobjArea = pArea;
            this.mintOriginalRowIdx = pintOriginalRowIdx;
            this.mintOriginalColIdx = pintOriginalColIdx;
        }
    }
}
