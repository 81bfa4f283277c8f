// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class RadGridView
    {
        private GridViewRowCollection rowInfos;
        private DataGridViewRow lastCurrentRow;
        private readonly Dictionary<DataGridViewCell, GridCellElement> formattedCells = new Dictionary<DataGridViewCell, GridCellElement>();

        /// <summary>The rows, each as a GridViewRowInfo that stands for the grid's row.</summary>
        public new GridViewRowCollection Rows
        {
            get { return rowInfos ?? (rowInfos = new GridViewRowCollection(this)); }
        }

        /// <summary>Rows grow to show all of their cells' text.</summary>
        public bool AutoSizeRows
        {
            get { return AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None; }
            set { AutoSizeRowsMode = value ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None; }
        }

        public bool ShowGroupPanel { get; set; }
        public bool ShowHeaderCellButtons { get; set; }

        /// <summary>Raised when another row becomes the current row (not when only the column changes).</summary>
        public event CurrentRowChangedEventHandler CurrentRowChanged;

        internal GridViewRowInfo RowInfo(DataGridViewRow row)
        {
            return new GridViewRowInfo { Index = row.Index, Height = row.Height, ShownRow = row };
        }

        internal DataGridViewRowCollection ShownRows
        {
            get { return base.Rows; }
        }

        /// <summary>The cell element a CellFormatting handler was given for this cell, kept so a disabled cell is not edited.</summary>
        internal void KeepFormatted(DataGridViewCell cell, GridCellElement element)
        {
            formattedCells[cell] = element;
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (base.CurrentRow != lastCurrentRow)
            {
                lastCurrentRow = base.CurrentRow;
                if (CurrentRowChanged != null)
                {
                    CurrentRowChanged(this, new CurrentRowChangedEventArgs(CurrentRow));
                }
            }
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            GridCellElement element;
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && formattedCells.TryGetValue(base.Rows[e.RowIndex].Cells[e.ColumnIndex], out element) && !element.IsEditable)
            {
                e.Cancel = true;
            }
            base.OnCellBeginEdit(e);
        }

        /// <summary>Each bound row takes the colours of the first of its columns' conditions its value meets.</summary>
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            formattedCells.Clear();
            lastCurrentRow = null;
            foreach (GridViewDataColumn column in Columns)
            {
                foreach (ConditionalFormattingObject condition in column.ConditionalFormattingObjectList)
                {
                    foreach (DataGridViewRow row in base.Rows)
                    {
                        if (column.Shown != null && condition.Matches(row.Cells[column.Shown.Index].Value))
                        {
                            condition.Apply(row, column.Shown.Index);
                        }
                    }
                }
            }
        }
    }
}
