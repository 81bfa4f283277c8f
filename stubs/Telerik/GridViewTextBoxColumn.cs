// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    /// <summary>A column whose cells show text.</summary>
    public partial class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn()
        {
        }

        public GridViewTextBoxColumn(string fieldName) : base(fieldName)
        {
        }
    }
}
