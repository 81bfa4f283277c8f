// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.Drawing;

namespace Telerik.WinControls.UI
{
    /// <summary>The grid's element (RadGridView.GridViewElement).</summary>
    public partial class GridViewElement
    {
        private readonly RadGridView owner;

        internal GridViewElement(RadGridView owner)
        {
            this.owner = owner;
        }

        /// <summary>Whether the point (in the grid's coordinates) falls on a cell.</summary>
        public bool HitTest(Point point)
        {
            return owner.HitTest(point.X, point.Y).RowIndex >= 0;
        }
    }
}
