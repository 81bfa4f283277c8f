// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>A check-box cell while it is formatted; Children[0] is its check box.</summary>
    public partial class GridCheckBoxCellElement : GridCellElement
    {
        internal GridCheckBoxCellElement(DataGridViewCell cell, GridViewRowInfo rowInfo) : base(cell, rowInfo)
        {
        }

        protected override void CreateChildElements()
        {
            Children.Add(new RadElement());
        }
    }
}
