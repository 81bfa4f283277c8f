// Stand-in for Dundas Gauges for WinForms (Dundas.Gauges.WinControl; not served by any registry):
// called members only; the container draws its gauges plainly with GDI+.
using System.Drawing;

namespace Dundas.Gauges.WinControl
{
    public partial class BackFrame
    {
        public BackFrame() { BackColor = Color.White; FrameColor = Color.Gray; BorderColor = Color.Gray; }
        public Color BackColor { get; set; }
        public Color BackGradientEndColor { get; set; }
        public GradientType BackGradientType { get; set; }
        public Color FrameColor { get; set; }
        public Color FrameGradientEndColor { get; set; }
        public GradientType FrameGradientType { get; set; }
        public BackFrameShape FrameShape { get; set; }
        public BackFrameStyle FrameStyle { get; set; }
        public float FrameWidth { get; set; }
        public Color BorderColor { get; set; }
        public GaugeDashStyle BorderStyle { get; set; }
        public int BorderWidth { get; set; }
    }
}
