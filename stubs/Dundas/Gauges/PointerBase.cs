// Stand-in for Dundas Gauges for WinForms (Dundas.Gauges.WinControl; not served by any registry):
// called members only; the container draws its gauges plainly with GDI+.
using System.Drawing;

namespace Dundas.Gauges.WinControl
{
    public partial class PointerBase : INamedElement
    {
        public PointerBase() { Name = "Default"; ScaleName = "Default"; FillColor = Color.Black; Width = 10; }
        public string Name { get; set; }
        public string ScaleName { get; set; }
        public double Value { get; set; }
        public float Width { get; set; }
        public string ToolTip { get; set; }
        public Color FillColor { get; set; }
        public bool Visible { get { return visible; } set { visible = value; } }
        private bool visible = true;
    }

    public partial class LinearPointer : PointerBase
    {
        public LinearPointerType Type { get; set; }
        public float ThermometerBulbSize { get; set; }
        public Placement Placement { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
    }

    public partial class CircularPointer : PointerBase
    {
        public CircularPointerType Type { get; set; }
    }
}
