// Part of the Telerik WinControls stand-in, not a Telerik class: the columns of a RadGridView (RadGridView.Columns). See README.
namespace Telerik.WinControls.UI
{
    public partial class GridColumnList
    {
        public void AddRange(params GridViewDataColumn[] columns)
        {
            foreach (GridViewDataColumn column in columns) Add(column);
        }
    }
}
