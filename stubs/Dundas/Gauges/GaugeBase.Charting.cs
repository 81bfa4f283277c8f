// Stand-in for Dundas Gauges for WinForms (Dundas.Gauges.WinControl; not served by any registry):
// called members only; the container draws its gauges plainly with GDI+.
namespace Dundas.Gauges.WinControl
{
    public partial class GaugeBase
    {
        /// <summary>A copy of the gauge: its own location, size and frame, and lists holding the same pointers, ranges and scales.</summary>
        public virtual object Clone()
        {
            GaugeBase copy = (GaugeBase)MemberwiseClone();
            copy.Location = new GaugeLocation(Location.X, Location.Y);
            copy.Size = new GaugeSize(Size.Width, Size.Height);
            copy.BackFrame = (BackFrame)BackFrame.Copy();
            return copy;
        }
    }

    public partial class LinearGauge
    {
        public override object Clone()
        {
            LinearGauge copy = (LinearGauge)base.Clone();
            copy.Pointers = new GaugeCollection<LinearPointer>(); copy.Pointers.AddRange(Pointers);
            copy.Ranges = new GaugeCollection<LinearRange>(); copy.Ranges.AddRange(Ranges);
            copy.Scales = new GaugeCollection<LinearScale>(); copy.Scales.AddRange(Scales);
            return copy;
        }
    }

    public partial class CircularGauge
    {
        public override object Clone()
        {
            CircularGauge copy = (CircularGauge)base.Clone();
            copy.PivotPoint = new GaugeLocation(PivotPoint.X, PivotPoint.Y);
            copy.Pointers = new GaugeCollection<CircularPointer>(); copy.Pointers.AddRange(Pointers);
            copy.Ranges = new GaugeCollection<CircularRange>(); copy.Ranges.AddRange(Ranges);
            copy.Scales = new GaugeCollection<CircularScale>(); copy.Scales.AddRange(Scales);
            return copy;
        }
    }

    public partial class BackFrame
    {
        internal object Copy() { return MemberwiseClone(); }
    }
}
