// Stand-in for Dundas Gauges for WinForms (Dundas.Gauges.WinControl; not served by any registry):
// called members only; the container draws its gauges plainly with GDI+.
using System.Drawing;

namespace Dundas.Gauges.WinControl
{
    public partial class GaugeBase : INamedElement
    {
        public GaugeBase() { Location = new GaugeLocation(); Size = new GaugeSize(); BackFrame = new BackFrame(); }
        public string Name { get; set; }
        public GaugeLocation Location { get; set; }
        public GaugeSize Size { get; set; }
        public BackFrame BackFrame { get; set; }
        public bool Visible { get { return visible; } set { visible = value; } }
        private bool visible = true;
        /// <summary>
        /// The tool tip is stored but never shown by this container, unlike Dundas, which shows it
        /// when the pointer hovers over the gauge.
        /// </summary>
        public string ToolTip { get; set; }
    }

    public partial class LinearGauge : GaugeBase
    {
        public LinearGauge() { Pointers = new GaugeCollection<LinearPointer>(); Ranges = new GaugeCollection<LinearRange>(); Scales = new GaugeCollection<LinearScale>(); }
        public GaugeOrientation Orientation { get; set; }
        public GaugeCollection<LinearPointer> Pointers { get; private set; }
        public GaugeCollection<LinearRange> Ranges { get; private set; }
        public GaugeCollection<LinearScale> Scales { get; private set; }
    }

    public partial class CircularGauge : GaugeBase
    {
        public CircularGauge() { PivotPoint = new GaugeLocation(50, 50); Pointers = new GaugeCollection<CircularPointer>(); Ranges = new GaugeCollection<CircularRange>(); Scales = new GaugeCollection<CircularScale>(); }
        /// <summary>
        /// Pointers are drawn from the centre of the dial and ignore this pivot point, unlike
        /// Dundas, which turns them about it.
        /// </summary>
        public GaugeLocation PivotPoint { get; set; }
        public GaugeCollection<CircularPointer> Pointers { get; private set; }
        public GaugeCollection<CircularRange> Ranges { get; private set; }
        public GaugeCollection<CircularScale> Scales { get; private set; }
    }
}
