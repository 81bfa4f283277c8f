// Stand-in for Dundas Gauges for WinForms (Dundas.Gauges.WinControl; not served by any registry):
// called members only; the container draws its gauges plainly with GDI+.
// Saves and loads the gauges' layout (gauges with scales, ranges, pointers; labels) as XML.
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Dundas.Gauges.WinControl
{
    public partial class GaugeSerializer
    {
        private readonly GaugeContainer container;
        internal GaugeSerializer(GaugeContainer container) { this.container = container; }

        /// <summary>
        /// TemplateMode is stored but never read by Save or Load, unlike Dundas, whose template
        /// mode saves the look of the gauges without their data.
        /// </summary>
        public bool TemplateMode { get; set; }

        public class State
        {
            public List<LinearGaugeState> LinearGauges = new List<LinearGaugeState>();
            public List<CircularGaugeState> CircularGauges = new List<CircularGaugeState>();
            public List<GaugeLabel> Labels = new List<GaugeLabel>();
            public BackFrame BackFrame;
        }
        public class LinearGaugeState
        {
            public string Name; public GaugeLocation Location; public GaugeSize Size; public BackFrame BackFrame; public GaugeOrientation Orientation;
            public List<LinearScale> Scales = new List<LinearScale>(); public List<LinearRange> Ranges = new List<LinearRange>(); public List<LinearPointer> Pointers = new List<LinearPointer>();
        }
        public class CircularGaugeState
        {
            public string Name; public GaugeLocation Location; public GaugeSize Size; public BackFrame BackFrame; public GaugeLocation PivotPoint;
            public List<CircularScale> Scales = new List<CircularScale>(); public List<CircularRange> Ranges = new List<CircularRange>(); public List<CircularPointer> Pointers = new List<CircularPointer>();
        }

        private static XmlSerializer serializer;
        private static XmlSerializer Serializer { get { return serializer ?? (serializer = new XmlSerializer(typeof(State))); } }

        public void Save(Stream stream) { Save(new StreamWriter(stream)); }
        public void Save(TextWriter writer) { Serializer.Serialize(writer, Capture()); writer.Flush(); }
        public void Save(System.Xml.XmlWriter writer) { Serializer.Serialize(writer, Capture()); writer.Flush(); }
        public void Load(Stream stream) { Apply((State)Serializer.Deserialize(stream)); }
        public void Load(TextReader reader) { Apply((State)Serializer.Deserialize(reader)); }

        /// <summary>
        /// Only the container's BackFrame, labels and gauges are captured. The input values and the
        /// container's other settings are not saved, so Load leaves them unchanged.
        /// </summary>
        private State Capture()
        {
            State s = new State();
            s.BackFrame = container.BackFrame;
            s.Labels.AddRange(container.Labels);
            foreach (LinearGauge g in container.LinearGauges)
            {
                LinearGaugeState gs = new LinearGaugeState { Name = g.Name, Location = g.Location, Size = g.Size, BackFrame = g.BackFrame, Orientation = g.Orientation };
                gs.Scales.AddRange(g.Scales); gs.Ranges.AddRange(g.Ranges); gs.Pointers.AddRange(g.Pointers);
                s.LinearGauges.Add(gs);
            }
            foreach (CircularGauge g in container.CircularGauges)
            {
                CircularGaugeState gs = new CircularGaugeState { Name = g.Name, Location = g.Location, Size = g.Size, BackFrame = g.BackFrame, PivotPoint = g.PivotPoint };
                gs.Scales.AddRange(g.Scales); gs.Ranges.AddRange(g.Ranges); gs.Pointers.AddRange(g.Pointers);
                s.CircularGauges.Add(gs);
            }
            return s;
        }

        private void Apply(State s)
        {
            if (s.BackFrame != null) container.BackFrame = s.BackFrame;
            container.Labels.Clear(); container.Labels.AddRange(s.Labels);
            container.LinearGauges.Clear();
            foreach (LinearGaugeState gs in s.LinearGauges)
            {
                LinearGauge g = new LinearGauge { Name = gs.Name, Location = gs.Location, Size = gs.Size, BackFrame = gs.BackFrame ?? new BackFrame(), Orientation = gs.Orientation };
                g.Scales.AddRange(gs.Scales); g.Ranges.AddRange(gs.Ranges); g.Pointers.AddRange(gs.Pointers);
                container.LinearGauges.Add(g);
            }
            container.CircularGauges.Clear();
            foreach (CircularGaugeState gs in s.CircularGauges)
            {
                CircularGauge g = new CircularGauge { Name = gs.Name, Location = gs.Location, Size = gs.Size, BackFrame = gs.BackFrame ?? new BackFrame(), PivotPoint = gs.PivotPoint };
                g.Scales.AddRange(gs.Scales); g.Ranges.AddRange(gs.Ranges); g.Pointers.AddRange(gs.Pointers);
                container.CircularGauges.Add(g);
            }
            container.Invalidate();
        }
    }
}
