// Stand-in for Telerik WinControls ChartView (Telerik.WinControls.UI.PaletteEntry): only the members this project calls; see README.
using System.Drawing;

namespace Telerik.WinControls.UI
{
    public partial class PaletteEntry
    {
        public PaletteEntry(Color fill)
        {
            Fill = fill;
        }

        public Color Fill { get; set; }
    }
}
