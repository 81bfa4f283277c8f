// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.Drawing;

namespace Telerik.WinControls.UI
{
    public partial class GridCellElement
    {
        /// <summary>An image set while formatting (the stand-in's image column shows its value as text).</summary>
        public Image Image { get; set; }
    }
}
