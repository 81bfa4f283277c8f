// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadGridView): only the members this project calls; see README.
using System;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class RadGridView
    {
        private GridViewTemplate masterTemplate;
        private GridTableElement tableElement;
        private GridViewElement gridViewElement;
        private GridViewAutoSizeColumnsMode autoSizeColumnsMode;
        private bool enableSorting = true;

        public GridViewTemplate MasterTemplate
        {
            get { return masterTemplate ?? (masterTemplate = new GridViewTemplate { Owner = this }); }
        }

        public GridTableElement TableElement
        {
            get { return tableElement ?? (tableElement = new GridTableElement(this)); }
        }

        public GridViewElement GridViewElement
        {
            get { return gridViewElement ?? (gridViewElement = new GridViewElement(this)); }
        }

        /// <summary>Whether a click on a column header sorts the rows.</summary>
        public bool EnableSorting
        {
            get { return enableSorting; }
            set
            {
                enableSorting = value;
                foreach (DataGridViewColumn column in base.Columns)
                {
                    column.SortMode = value ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                }
            }
        }

        /// <summary>
        /// These accessors only keep the value; in Telerik they show a group panel or filter row,
        /// track the hovered row, set how editing begins and show or hide scroll bars.
        /// </summary>
        public bool EnableGrouping { get; set; }
        public bool EnableFiltering { get; set; }
        public bool EnableHotTracking { get; set; }
        public Telerik.WinControls.RadGridViewBeginEditMode BeginEditMode { get; set; }
        public ScrollState HorizontalScrollState { get; set; }
        public ScrollState VerticalScrollState { get; set; }

        /// <summary>Fill spreads the columns over the grid's width.</summary>
        public new GridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get { return autoSizeColumnsMode; }
            set
            {
                autoSizeColumnsMode = value;
                base.AutoSizeColumnsMode = value == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            }
        }

        /// <summary>The current row; setting null leaves no current cell.</summary>
        public new GridViewRowInfo CurrentRow
        {
            get { return base.CurrentRow == null ? null : RowInfo(base.CurrentRow); }
            set
            {
                if (value == null)
                {
                    base.CurrentCell = null;
                }
                else if (value.Index >= 0 && value.Index < Rows.Count)
                {
                    foreach (DataGridViewCell cell in Rows[value.Index].Cells)
                    {
                        if (cell.Visible) { base.CurrentCell = cell; break; }
                    }
                }
            }
        }

        public event GroupSummaryEvaluateEventHandler GroupSummaryEvaluate;
        public event GridViewCollectionChangedEventHandler SortChanged;
        public event RowFormattingEventHandler ViewRowFormatting;
        public new event CellFormattingEventHandler CellFormatting;
        public new event GridViewCellEventHandler CellClick;

        private event RowFormattingEventHandler rowFormatting;

        /// <summary>Raised for each row before it is drawn; the colours it sets are drawn.</summary>
        public event RowFormattingEventHandler RowFormatting
        {
            add { rowFormatting += value; }
            remove { rowFormatting -= value; }
        }

        /// <summary>
        /// A handler's colours are written into the row's own DefaultCellStyle and stay with that
        /// row, while Telerik sets them on row elements it reuses for other rows.
        /// </summary>
        protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
        {
            if (rowFormatting != null && e.RowIndex >= 0 && e.RowIndex < base.Rows.Count)
            {
                GridRowElement element = new GridRowElement();
                element.RowInfo.Index = e.RowIndex;
                element.RowInfo.ShownRow = base.Rows[e.RowIndex];
                element.RowInfo.Height = base.Rows[e.RowIndex].Height;
                DataGridViewCellStyle style = base.Rows[e.RowIndex].DefaultCellStyle;
                element.ForeColor = style.ForeColor;
                element.BackColor = style.BackColor;
                element.Font = style.Font ?? Font;
                rowFormatting(this, new RowFormattingEventArgs { RowElement = element });
                style.ForeColor = element.ForeColor;
                style.BackColor = element.BackColor;
                if (element.Font != null && element.Font != Font) style.Font = element.Font;
            }
            base.OnRowPrePaint(e);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (CellFormatting != null)
            {
                CellFormatting(this, new CellFormattingEventArgs { ColumnIndex = e.ColumnIndex, RowIndex = e.RowIndex, Grid = this });
            }
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            if (CellClick != null)
            {
                CellClick(this, new GridViewCellEventArgs { ColumnIndex = e.ColumnIndex, RowIndex = e.RowIndex, Column = e.ColumnIndex >= 0 && e.ColumnIndex < Columns.Count ? Columns[e.ColumnIndex] : null });
            }
        }

        protected override void OnSorted(EventArgs e)
        {
            base.OnSorted(e);
            if (SortChanged != null)
            {
                SortChanged(this, new GridViewCollectionChangedEventArgs());
            }
        }

        /// <summary>A Telerik composite format ("{0:d}") as a cell format ("d").</summary>
        internal static string CellFormat(string formatString)
        {
            // Only a string that is wholly "{0:...}" converts, so "{0:d}" gives "d"; one with text
            // around the placeholder, such as "{0:d} days", is passed whole as a cell format,
            // where Telerik fills it in as a composite.
            if (string.IsNullOrEmpty(formatString)) return string.Empty;
            if (formatString.StartsWith("{0:") && formatString.EndsWith("}")) return formatString.Substring(3, formatString.Length - 4);
            return formatString == "{0}" ? string.Empty : formatString;
        }
    }
}
