// Stand-in for Dundas Gauges for WinForms (Dundas.Gauges.WinControl; not served by any registry):
// called members only; the container draws its gauges plainly with GDI+.
using System.Drawing;

namespace Dundas.Gauges.WinControl
{
    public partial class PointerBase
    {
        public GradientType FillGradientType { get; set; }
        public float DistanceFromScale { get; set; }
        /// <summary>Whether the user may drag the pointer (the container moves it and raises PointerPositionChange).</summary>
        public bool Interactive { get; set; }
        public bool SnappingEnabled { get; set; }
        public double SnappingInterval { get; set; }
    }

    public partial class LinearPointer
    {
        public Color ThermometerBackColor { get; set; }
        public Color ThermometerBackGradientEndColor { get; set; }
    }
}
