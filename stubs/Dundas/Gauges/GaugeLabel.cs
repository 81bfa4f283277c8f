// Stand-in for Dundas Gauges for WinForms (Dundas.Gauges.WinControl; not served by any registry):
// called members only; the container draws its gauges plainly with GDI+.
using System.Drawing;

namespace Dundas.Gauges.WinControl
{
    public partial class GaugeLabel : INamedElement
    {
        public GaugeLabel() { Location = new GaugeLocation(); Size = new GaugeSize(100, 10); Font = new Font(FontFamily.GenericSansSerif, 8F); TextColor = Color.Black; TextAlignment = ContentAlignment.MiddleCenter; }
        public string Name { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public Color TextColor { get; set; }
        public Color BackColor { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public GaugeLocation Location { get; set; }
        public GaugeSize Size { get; set; }
        public bool Visible { get { return visible; } set { visible = value; } }
        private bool visible = true;
    }
}
