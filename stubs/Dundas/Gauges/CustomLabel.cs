// Stand-in for Dundas Gauges for WinForms (Dundas.Gauges.WinControl; not served by any registry):
// called members only; the container draws its gauges plainly with GDI+.
using System.Drawing;

namespace Dundas.Gauges.WinControl
{
    public partial class CustomLabel : INamedElement
    {
        public CustomLabel() { Visible = true; TickMarkStyle = new CustomTickMark(); Font = new Font(FontFamily.GenericSansSerif, 8F); TextColor = Color.Black; }
        public string Name { get; set; }
        public string Text { get; set; }
        public double Value { get; set; }
        public Font Font { get; set; }
        public Color TextColor { get; set; }
        public Placement Placement { get; set; }
        public CustomTickMark TickMarkStyle { get; set; }
        public bool Visible { get; set; }
    }
}
