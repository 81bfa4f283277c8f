// Stand-in for Dundas Gauges for WinForms (Dundas.Gauges.WinControl; not served by any registry):
// called members only; the container draws its gauges plainly with GDI+.
using System.Drawing;

namespace Dundas.Gauges.WinControl
{
    public partial class ScaleBase
    {
        private ScaleLabelStyle labelStyle;
        public int BorderWidth { get; set; }
        public ScaleLabelStyle LabelStyle { get { return labelStyle ?? (labelStyle = new ScaleLabelStyle()); } }
    }

    /// <summary>How a scale's numbers are drawn.</summary>
    public partial class ScaleLabelStyle
    {
        public ScaleLabelStyle() { TextColor = Color.Black; Visible = true; }
        public Color TextColor { get; set; }
        public bool Visible { get; set; }
    }
}
