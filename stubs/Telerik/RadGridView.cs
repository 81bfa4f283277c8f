// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadGridView): only the members this project calls; see README.
using System;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>A data grid; its columns are GridViewDataColumns.</summary>
    public partial class RadGridView : DataGridView
    {
        private GridColumnList columns;

        public RadGridView()
        {
            // Turned off at construction, unlike Telerik, whose grid generates columns by default,
            // so a bound grid shows only the columns added to Columns until this is set true.
            AutoGenerateColumns = false;
        }

        public new GridColumnList Columns
        {
            get
            {
                if (columns == null)
                {
                    columns = new GridColumnList(this);
                }
                return columns;
            }
        }

        internal void ShowColumn(int index, GridViewDataColumn column)
        {
            DataGridViewColumn shown = column.CreateShown();
            shown.Name = string.IsNullOrEmpty(column.Name) ? column.FieldName : column.Name;   // a column named by its field alone goes by it
            if (string.IsNullOrEmpty(column.Name)) column.Name = shown.Name;
            shown.HeaderText = column.HeaderText;
            shown.DataPropertyName = column.FieldName;
            shown.Width = column.Width;
            base.Columns.Insert(index, shown);
            column.Shown = shown;
            shown.Visible = column.IsVisible;
            shown.SortMode = enableSorting ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            shown.DefaultCellStyle.Format = CellFormat(column.FormatString);
        }

        internal void HideColumn(int index)
        {
            base.Columns.RemoveAt(index);
        }

        internal void HideAllColumns()
        {
            base.Columns.Clear();
        }
    }
}
