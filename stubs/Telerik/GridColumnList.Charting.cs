// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    public partial class GridColumnList
    {
        /// <summary>The column of that name, or null.</summary>
        public GridViewDataColumn this[string name]
        {
            get
            {
                foreach (GridViewDataColumn column in this)
                {
                    if (column.Name == name) return column;
                }
                return null;
            }
        }

        public bool Contains(string name)
        {
            return this[name] != null;
        }
    }
}
