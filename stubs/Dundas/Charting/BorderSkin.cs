// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry).
using System.Drawing;

namespace Dundas.Charting.WinControl
{
    public partial class BorderSkin
    {
        public BorderSkinStyle SkinStyle { get; set; }
        public Color FrameBackColor { get; set; }
        public Color FrameBackGradientEndColor { get; set; }
    }
}
