/*
 * Configures a read-only, single-selection, full-row grid and applies per-cell formatting, row
 * selection and type-to-seek on top of DataGridView. The CellFormatting handler runs inside
 * OnCellFormatting's base call. It shows the security mask wherever
 * DataGridViewColumnCustom.ApplySecurity has put that mask into a cell's style format. It turns
 * notes-column integers into images or "NA", and it colours resident-activity rows by episode and
 * entry type while masking them through SecurityContext.CheckAccess. Key presses build a search
 * buffer that a 500 ms timer clears. The key handler then moves to a row through
 * SelectGridRowByIndex, which keeps the binding position and the selected row in step.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    /// <summary>Extends the standard DataGridView control by adding members that manipulate selections and data-bound viewing.</summary>
    public class DataGridViewCustom : DataGridView
    {
        /// <summary>Stores character strokes for keyed search searching.</summary>
        string mstrSearchChars = string.Empty;
        /// <summary>Stores a timer for keyed search delays.</summary>
        Timer mobjSearchTimer = new Timer();
        /// <summary>
        /// Read by DataGridViewColumnCustom.ApplySecurity as the fallback panel when a column has
        /// no panel name of its own.
        /// </summary>
        private string mstrPanelName = "";
        private bool mblnMultipleEpisodes = false;
        private string mstrEpisodeNumber = "";
        /// <summary>
        /// Gates the KeyPress search; while false, typed keys never change the selection.
        /// </summary>
        private bool mblnIsKeyStrokeEnabled = false;
        /// <summary>
        /// Name of the column whose cells the key search compares; when it is blank or whitespace,
        /// each row's first cell is used.
        /// </summary>
        private string mstrKeyStrokeField = string.Empty;
        /// <summary>Constructor.</summary>
        public DataGridViewCustom()
            : base() // Required by designer
        {
            // Clear unwanted behaviors and look
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToOrderColumns = false;
            AllowUserToResizeRows = false;
            // Fill mode stretches the columns to share the grid's full width.
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            BackgroundColor = SystemColors.Window;
            BackColor = SystemColors.Window;
            BorderStyle = BorderStyle.None;
            ColumnHeadersVisible = true;
            ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.ControlText;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DefaultCellStyle.BackColor = SystemColors.Window;
            DefaultCellStyle.ForeColor = SystemColors.WindowText;
            DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            EnableHeadersVisualStyles = false;
            ForeColor = SystemColors.WindowText;
            GridColor = SystemColors.ControlLight;
            // Read-only cells, no multi-select and full-row selection work together with the
            // CurrentCellChanged handler, so that one whole row is selected at a time.
            ReadOnly = true;
            MultiSelect = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // GetTopRow also uses this height as its hit-test offset, so changing it moves that
            // probe point.
            RowTemplate.Height = 18;
            // Auto selecting each row when picked
            this.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridViewCustom_CellFormatting);
            // Keeps the clicked cell's row selected, and KeyPress drives the letter search.
            this.CurrentCellChanged += new EventHandler(DataGridViewCustom_CurrentCellChanged);
            this.KeyPress += new KeyPressEventHandler(DataGridViewCustom_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            // The tick only fires after 500 ms with no further key press, because each key press
            // restarts the timer; the tick then empties the search buffer.
            mobjSearchTimer.Tick += new EventHandler(mobjSearchTimer_Tick);
            mobjSearchTimer.Interval = 500; // Time in milaseconds
        }
        #region Standard methods

        /// <summary>Gets or sets the name of the specific panel</summary>
        public string PanelName
        {
            get { return mstrPanelName; }
            set { mstrPanelName = value; }
        }
        /// <summary>Gets or sets the flag value if there are multiple episodes to display.</summary>
        public bool MultipleEpisodes
        {
            get { return mblnMultipleEpisodes; }
            set { mblnMultipleEpisodes = value; }
        }
        /// <summary>Gets or sets the currently displayed episode number.</summary>
        public string EpisodeNumber
        {
            get { return mstrEpisodeNumber; }
            set { mstrEpisodeNumber = value; }
        }
        /// <summary>Gets or sets whether typed keystrokes seek the nearest matching row.</summary>
        [Description("Allows user keystrokes to seek the nearest matching row when this control has the focus.")]
        public bool IsKeyStrokeEnabled
        {
            get { return mblnIsKeyStrokeEnabled; }
            set { mblnIsKeyStrokeEnabled = value; }
        }
        /// <summary>Gets or sets the column name used for keystroke searches.</summary>
        [Description("Directs the grid to use a specific data field column name for keystroke searches. If left blank, searches use the value of the first cell in each row. Ignored if IsKeyStrokeEnabled is False.")]
        public string KeyStrokeSearchField
        {
            get { return mstrKeyStrokeField; }
            set { mstrKeyStrokeField = value; }
        }
        /// <summary>Overridden so that we can fix the damn vertical scrollbar and clean the selection</summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            // The scroll position is reset before base raises DataSourceChanged, so a newly bound
            // source starts at the top and Scroll listeners are told through a First event at 0.
            VerticalScrollBar.Value = 0;
            OnScroll(new ScrollEventArgs(ScrollEventType.First, 0));
            base.OnDataSourceChanged(e);
        }
        /// <summary>Event Method to set selection highlight.</summary>
        protected override void OnEnter(EventArgs e)
        {
            // Column reordering is turned off again each time focus enters, undoing any change
            // made since construction.
            AllowUserToOrderColumns = false;
        }
        /// <summary>Returns the top row on the grid.</summary>
        public int GetTopRow()
        {
            // HitTest expects client coordinates, so the probe starts at the grid's own origin.
            return HitTest(0, this.RowTemplate.Height).RowIndex;
        }
        /// <summary>This function scrolls onto one row up.</summary>
        public void ScrollUp()
        {
            // Clamps at Minimum; for example, Value 1, SmallChange 3 and Minimum 0 give 0 rather
            // than -2.
            VerticalScrollBar.Value = VerticalScrollBar.Value - VerticalScrollBar.SmallChange < VerticalScrollBar.Minimum ? VerticalScrollBar.Minimum :
                VerticalScrollBar.Value - VerticalScrollBar.SmallChange;

            // Raises Scroll with the new value, so handlers see the same change a scrollbar click
            // would give.
            this.OnScroll(new ScrollEventArgs(ScrollEventType.SmallDecrement,
                VerticalScrollBar.Value));
            this.Refresh();
        }
        /// <summary>This function scrolls a row down.</summary>
        public void ScrollDown()
        {
            // Clamps at Maximum; for example, Value 98, SmallChange 3 and Maximum 100 give 100.
            VerticalScrollBar.Value = VerticalScrollBar.Value + VerticalScrollBar.SmallChange > VerticalScrollBar.Maximum ? VerticalScrollBar.Maximum :
                VerticalScrollBar.Value + VerticalScrollBar.SmallChange;
            this.OnScroll(new ScrollEventArgs(ScrollEventType.SmallIncrement,
                VerticalScrollBar.Value));
            this.Refresh();
        }
        /// <summary>Selects the specified row by index.</summary>
        public void SelectGridRowByIndex(int idx)
        {
            // Clearing first means only the target row ends up selected, and an out-of-range index
            // leaves nothing selected.
            ClearSelection();

            // Valid indexes move both the binding position and the grid selection; anything else
            // sets the position to -1.
            if (idx >= 0 && idx < Rows.Count)
            {
                // Moving the currency manager keeps other controls bound to the same source on
                // this row; any exception here is swallowed so the visual selection still happens.
                try { this.BindingContext[this.DataSource].Position = idx; }
                catch { }
                Rows[idx].Selected = true;

                // Scrolls so the selected row shows with up to two rows above it; index 10 puts
                // row 8 at the top, and index 1 puts row 0 there.
                FirstDisplayedScrollingRowIndex = Math.Max(0, SelectedRows[0].Index - 2);
            }
            else
                this.BindingContext[this.DataSource].Position = -1;
        }
        #endregion
        #region New methods
        /// <summary>Allows the column to add itself here to the current row without casting.</summary>
        public void AddGridColumn(DataGridViewColumnCustom col)
        {
            // The column is added before ApplySecurity runs, because ApplySecurity needs
            // DataGridView set to fall back on this grid's PanelName and to mask the rows already
            // present.
            col.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Columns.Add(col);
            col.ApplySecurity();
        }
        /// <summary>Allows the column to add itself here to the current row without casting.</summary>
        public void AddGridColumn(DataGridViewNotesColumn col)
        {
            // Same order as the overload above: add first, then apply security.
            col.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Columns.Add(col);
            col.ApplySecurity();
        }
        /// <summary>An empty notes cell is handed to the image cell as a blank image: Mono's image
        /// cell neither maps null/DBNull to the style's NullValue (it casts DBNull to Image and
        /// fails) nor paints nothing for null (it paints a missing-image icon).</summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // Base raises CellFormatting, so DataGridViewCustom_CellFormatting has already run; a
            // notes value it left as DBNull converts to an empty string and becomes the blank
            // image below.
            base.OnCellFormatting(e);
            if (e.ColumnIndex >= 0 && Columns[e.ColumnIndex] is DataGridViewNotesColumn && string.IsNullOrEmpty(Convert.ToString(e.Value))) e.Value = mobjBlankImage;
        }
        /// <summary>
        /// One 1x1 bitmap is shared by every grid instance as the blank notes image.
        /// </summary>
        static readonly Image mobjBlankImage = new Bitmap(1, 1);
        #endregion
        #region Event Handlers
        /// <summary>Event handler for click; sets the row selection from the selection.</summary>
        private void DataGridViewCustom_CurrentCellChanged(object sender, EventArgs e)
        {
            // Makes the row of the first selected cell the selected row.
            if (this.SelectedCells.Count > 0)
                this.Rows[this.SelectedCells[0].RowIndex].Selected = true;
        }
        /// <summary>Handles all default formatting for look and security.</summary>
        private void DataGridViewCustom_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Skips header formatting (row index -1) and any index beyond the current row count.
            if (e.RowIndex < 0 || e.RowIndex >= this.RowCount) return;
            // A column masked by ApplySecurity carries the mask as its format string; the cell
            // shows the mask text itself instead of the data.
            if (e.CellStyle.Format == DataGridViewColumnCustom.SECURITY_MASK) { e.Value = DataGridViewColumnCustom.SECURITY_MASK; return; }
            if (Columns[e.ColumnIndex] is DataGridViewNotesColumn)
            {
                // Empty notes values are left for OnCellFormatting to replace with the blank
                // image.
                if (string.IsNullOrEmpty(Convert.ToString(e.Value))) return;
                try
                {
                    // A value that is not numeric throws here, and the catch turns it into DBNull,
                    // which shows as blank.
                    int result = Convert.ToInt32(e.Value);
                    // DBNull is the default, so every case below that sets nothing ends up as the
                    // blank image.
                    e.Value = DBNull.Value;
                    DataGridViewNotesColumn tboldcol = (DataGridViewNotesColumn)Columns[e.ColumnIndex];
                    // ImageIndex 2 shows its image only for 0; index 4 and all others show it for
                    // values above 0, and index 1 shows "NA" for -1. For example, with index 1, -1
                    // shows "NA", 5 shows the image and 0 shows blank.
                    if (tboldcol.ImageIndex == 2)
                    {
                        if (result == 0) e.Value = tboldcol.ImageAtIndex;
                    }
                    else if (tboldcol.ImageIndex == 4)
                    {
                        if (result > 0) e.Value = tboldcol.ImageAtIndex;
                    }
                    else if (result > 0) e.Value = tboldcol.ImageAtIndex;
                    else if (tboldcol.ImageIndex == 1 && result == -1) e.Value = "NA";
                }
                catch { e.Value = DBNull.Value; }
                // ResidentActivityNotes
                #region DataGridViewResidentActivityNotesColumn Coloring
                if (Columns[e.ColumnIndex] is DataGridViewResidentActivityNotesColumn)
                {
                    DataGridViewResidentActivityNotesColumn tboldcol = (DataGridViewResidentActivityNotesColumn)Columns[e.ColumnIndex];
                    // The grid row index is used directly as the DataView index to reach the row's
                    // fields.
                    DataRowView CurRow = ((DataView)this.DataSource)[e.RowIndex];
                    // int.MinValue stands for a missing SpanID or Parent. The row at the binding
                    // position gets a Silver selection back colour, and any other row whose SpanID
                    // and Parent both differ from ContextEpisodeID gets a Gainsboro background.
                    int CurRowEpisodeID = int.MinValue;
                    int CurRowParentEpisodeID = int.MinValue;
                    if (CurRow["SpanID"] != DBNull.Value) CurRowEpisodeID = Convert.ToInt32(CurRow["SpanID"]);
                    if (CurRow["Parent"] != DBNull.Value) CurRowParentEpisodeID = Convert.ToInt32(CurRow["Parent"]);
                    // Selection color
                    if (e.RowIndex == this.BindingContext[this.DataSource].Position)
                    { e.CellStyle.SelectionBackColor = Color.Silver; }
                    // Context episode
                    else if (CurRowEpisodeID != tboldcol.ContextEpisodeID && CurRowParentEpisodeID != tboldcol.ContextEpisodeID)
                    { e.CellStyle.BackColor = Color.Gainsboro; }
                }
                #endregion
            }
            else if (Columns[e.ColumnIndex] is DataGridViewResidentActivityColumn)
            {
                // Same episode colouring as the notes branch, followed by the colours and masking
                // for each entry type.
                DataGridViewResidentActivityColumn tboldcol = (DataGridViewResidentActivityColumn)Columns[e.ColumnIndex];
                DataRowView CurRow = ((DataView)this.DataSource)[e.RowIndex];
                int CurRowEpisodeID = int.MinValue;
                int CurRowParentEpisodeID = int.MinValue;
                if (CurRow["SpanID"] != DBNull.Value) CurRowEpisodeID = Convert.ToInt32(CurRow["SpanID"]);
                if (CurRow["Parent"] != DBNull.Value) CurRowParentEpisodeID = Convert.ToInt32(CurRow["Parent"]);
                // Selection color
                if (e.RowIndex == this.BindingContext[this.DataSource].Position)
                { e.CellStyle.SelectionBackColor = Color.Silver; }
                // Context episode
                else if (CurRowEpisodeID != tboldcol.ContextEpisodeID && CurRowParentEpisodeID != tboldcol.ContextEpisodeID)
                { e.CellStyle.BackColor = Color.Gainsboro; }
                // TypeID selects the fore colour and the panel passed to CheckAccess; a cell is
                // masked only when the result equals NO_ACCESS exactly.
                if (CurRow["TypeID"] != DBNull.Value)
                {
                    // The security context is fetched from the cache on each formatted cell of
                    // this column.
                    SecurityContext LobjSec = (SecurityContext)Cache.GetCacheObject("SecurityContext");
                    int EntryType = Convert.ToInt32(CurRow["TypeID"]);
                    switch (EntryType)
                    {
                        case (int)SimpleActivityEntryType.PreAdmReferral:
                            e.CellStyle.ForeColor = Color.OrangeRed;
                            if (LobjSec.CheckAccess("Admission/Referral/Preadmit", tboldcol.HeaderText, tboldcol.CurrentEpisodeID, false) == (int)AccessLevel.NO_ACCESS) e.Value = DataGridViewColumnCustom.SECURITY_MASK;
                            break;
                        case (int)SimpleActivityEntryType.Hold:
                            e.CellStyle.ForeColor = Color.Crimson;
                            if (LobjSec.CheckAccess("Admission/Referral/Preadmit", tboldcol.HeaderText, tboldcol.CurrentEpisodeID, false) == (int)AccessLevel.NO_ACCESS) e.Value = DataGridViewColumnCustom.SECURITY_MASK;
                            break;
                        case (int)SimpleActivityEntryType.Admission:
                            e.CellStyle.ForeColor = Color.Green;
                            if (LobjSec.CheckAccess("Admission/Referral/Preadmit", tboldcol.HeaderText, tboldcol.CurrentEpisodeID, false) == (int)AccessLevel.NO_ACCESS) e.Value = DataGridViewColumnCustom.SECURITY_MASK;
                            break;
                        // Staff assignments take their subtype from xClientBedID; a subtype
                        // outside the three cases keeps the default colour and gets no access
                        // check.
                        case (int)SimpleActivityEntryType.StaffAssignment:
                            if (CurRow["xClientBedID"] != DBNull.Value)
                            {
                                EntryType = Convert.ToInt32(CurRow["xClientBedID"]);
                                switch (EntryType)
                                {
                                    case (int)IntermediateTransferType.StaffChange:
                                        e.CellStyle.ForeColor = Color.DarkGoldenrod;
                                        if (LobjSec.CheckAccess("Bed Change", tboldcol.HeaderText, tboldcol.CurrentEpisodeID, false) == (int)AccessLevel.NO_ACCESS) e.Value = DataGridViewColumnCustom.SECURITY_MASK;
                                        break;
                                    case (int)IntermediateTransferType.TransferTo:
                                        e.CellStyle.ForeColor = Color.Maroon;
                                        if (LobjSec.CheckAccess("Transfer From", tboldcol.HeaderText, tboldcol.CurrentEpisodeID, false) == (int)AccessLevel.NO_ACCESS) e.Value = DataGridViewColumnCustom.SECURITY_MASK;
                                        break;
                                    case (int)IntermediateTransferType.TransferFrom:
                                        e.CellStyle.ForeColor = Color.Black;
                                        if (LobjSec.CheckAccess("Transfer From", tboldcol.HeaderText, tboldcol.CurrentEpisodeID, false) == (int)AccessLevel.NO_ACCESS) e.Value = DataGridViewColumnCustom.SECURITY_MASK;
                                        break;
                                }
                            }
                            break;
                        case (int)SimpleActivityEntryType.LevelOfCare:
                            e.CellStyle.ForeColor = Color.Blue;
                            if (LobjSec.CheckAccess("Level Of Care", tboldcol.HeaderText, tboldcol.CurrentEpisodeID, false) == (int)AccessLevel.NO_ACCESS) e.Value = DataGridViewColumnCustom.SECURITY_MASK;
                            break;
                        case (int)SimpleActivityEntryType.Payer:
                            e.CellStyle.ForeColor = Color.Navy;
                            if (LobjSec.CheckAccess("Insurance Level", tboldcol.HeaderText, tboldcol.CurrentEpisodeID, false) == (int)AccessLevel.NO_ACCESS) e.Value = DataGridViewColumnCustom.SECURITY_MASK;
                            break;
                        case (int)SimpleActivityEntryType.FinalDischarge:
                            e.CellStyle.ForeColor = Color.Red;
                            if (LobjSec.CheckAccess("Discharge", tboldcol.HeaderText, tboldcol.CurrentEpisodeID, false) == (int)AccessLevel.NO_ACCESS) e.Value = DataGridViewColumnCustom.SECURITY_MASK;
                            break;
                        case (int)SimpleActivityEntryType.Acuity:
                            e.CellStyle.ForeColor = Color.BlueViolet;
                            if (LobjSec.CheckAccess("Acuity", tboldcol.HeaderText, tboldcol.CurrentEpisodeID, false) == (int)AccessLevel.NO_ACCESS) e.Value = DataGridViewColumnCustom.SECURITY_MASK;
                            break;
                        // Bed stays are checked against "Transfer To" before their subtype is
                        // read, and xTransferID only picks the colour.
                        case (int)SimpleActivityEntryType.BedStay:
                            if (LobjSec.CheckAccess("Transfer To", tboldcol.HeaderText, tboldcol.CurrentEpisodeID, false) == (int)AccessLevel.NO_ACCESS) e.Value = DataGridViewColumnCustom.SECURITY_MASK;
                            if (CurRow["xTransferID"] != DBNull.Value)
                            {
                                EntryType = Convert.ToInt32(CurRow["xTransferID"]);
                                switch (EntryType)
                                {
                                    case (int)IntermediateTransferType.StaffChange:
                                        e.CellStyle.ForeColor = Color.Maroon;
                                        break;
                                    case (int)IntermediateTransferType.TransferTo:
                                        e.CellStyle.ForeColor = Color.Black;
                                        break;
                                }
                            }
                            break;
                        // Any other entry type keeps the default colour and is not masked.
                        default: break;
                    }
                    // The selection fore colour copies the type colour, so selected rows keep
                    // their colour coding.
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
            }
        }
        #endregion
        #region Seeking by typed letters

        /// <summary>Directs the grid to seek the previous or next row that has either the first cell or the specified column 
        /// with either a letter match or closest letter match.</summary>
        private void DataGridViewCustom_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Fail if disabled
            if (!mblnIsKeyStrokeEnabled) return;
            // Exit function if no rows
            if (this.Rows.Count == 0) return;
            // Append the key
            mstrSearchChars = mstrSearchChars + e.KeyChar.ToString().ToLower();
            // Ignore non-letter entries, but restart timer
            if (!char.IsLetter(mstrSearchChars, 0))
            {
                // A buffer that starts with something other than a letter is discarded and the
                // selection stays as it was; the timer restarts either way.
                mstrSearchChars = string.Empty;
                mobjSearchTimer.Stop();
                mobjSearchTimer.Start();
            }
            else
            {
                // Only the first character of the buffer is compared, so typing "ab" quickly still
                // seeks on 'a'.
                int i = -1;
                // Get score of this string
                int intInput = mstrSearchChars.ToCharArray(0, 1)[0];
                // The number is the lowercase character code; for example, 'b' gives 98.
                int intCode = Convert.ToInt16(intInput.ToString());
                // Start at first row and start looking
                for (i = 0; i < Rows.Count; i++)
                {
                    // Make a temporary cell reference
                    DataGridViewCell SearchCell = null;
                    // A blank search field falls back to the row's first cell.
                    if (mstrKeyStrokeField.Trim().Length > 0)
                        SearchCell = Rows[i].Cells[mstrKeyStrokeField];
                    else
                        SearchCell = Rows[i].Cells[0];
                    if (SearchCell == null) break;
                    // The cell text is lowercased to match the lowercased typed key; rows that are
                    // empty or start with something other than a letter are skipped.
                    string CellValue = SearchCell.Value.ToString().ToLower();
                    // Ignore non-letter starting rows
                    if (CellValue.Length == 0 || !char.IsLetter(CellValue, 0)) continue;
                    // Get score of this row's value
                    intInput = CellValue.ToCharArray(0, 1)[0];
                    int intWord = Convert.ToInt16(intInput.ToString());
                    // Exit when match is not so far
                    if (intWord > intCode)
                    {
                        // The scan assumes ascending order: at the first row whose letter comes
                        // after the typed one, it steps back to the row before. For example, with
                        // rows "apple" and "cherry" and the key 'b', the scan stops at "cherry"
                        // (99 > 98) and lands on row 0.
                        i--;
                        break;
                    }
                    else if (intWord == intCode) break;
                }
                // Clear grid and reset row
                this.ClearSelection();
                // Pulls the result into range: -1 (the first row already past the key) becomes 0,
                // and Rows.Count (no row reached the key) becomes the last row.
                i = Math.Max(0, Math.Min(i, Rows.Count - 1));
                // Moves the binding position and the scroll as well as the highlight.
                this.SelectGridRowByIndex(i);
                // Start timer
                mobjSearchTimer.Stop();
                // Restarting the timer gives the next key another 500 ms before the buffer is
                // cleared.
                mobjSearchTimer.Start();
            }
        }
        /// <summary>Used for letter searching, event handler.</summary>
        private void mobjSearchTimer_Tick(object sender, EventArgs e)
        {
            // Stopping the timer makes it fire once per pause, and the next key press starts it
            // again.
            mobjSearchTimer.Stop();
            mstrSearchChars = string.Empty;
        }
        #endregion
    }
}
