// Stand-in for Dundas Gauges for WinForms (Dundas.Gauges.WinControl; not served by any registry):
// called members only; the container draws its gauges plainly with GDI+.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dundas.Gauges.WinControl
{
    public partial class GaugeContainer : Control
    {
        public GaugeContainer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            LinearGauges = new GaugeCollection<LinearGauge>();
            CircularGauges = new GaugeCollection<CircularGauge>();
            Labels = new GaugeCollection<GaugeLabel>();
            Values = new GaugeCollection<InputValue>();
            BackFrame = new BackFrame();
            Serializer = new GaugeSerializer(this);
            // AutoLayout is stored but never read. Gauges are always placed by their percentage
            // Location and Size, whatever this value is.
            AutoLayout = true;
        }

        public GaugeCollection<LinearGauge> LinearGauges { get; private set; }
        public GaugeCollection<CircularGauge> CircularGauges { get; private set; }
        public GaugeCollection<GaugeLabel> Labels { get; private set; }
        public GaugeCollection<InputValue> Values { get; private set; }
        public BackFrame BackFrame { get; set; }
        public GaugeSerializer Serializer { get; private set; }
        public bool AutoLayout { get; set; }

        /// <summary>
        /// Nothing in this stub raises this event. The real control raises it when a pointer's
        /// position changes.
        /// </summary>
        public event PointerPositionChangeEvent PointerPositionChange;

        public void ResetAutoValues() { }

        private RectangleF Area(GaugeLocation location, GaugeSize size)
        {
            return new RectangleF(Width * location.X / 100f, Height * location.Y / 100f, Width * size.Width / 100f, Height * size.Height / 100f);
        }

        private static float Fraction(ScaleBase scale, double value)
        {
            double min = scale == null ? 0 : scale.Minimum, max = scale == null ? 100 : scale.Maximum;
            if (max <= min) return 0;
            return (float)Math.Max(0, Math.Min(1, (value - min) / (max - min)));
        }

        /// <summary>The pointer, range or gauge under a point (null when none).</summary>
        public HitTestResult HitTest(int x, int y)
        {
            // Only the first scale of a linear gauge is used. Circular gauges return just the
            // gauge and never one of their pointers, unlike Dundas, which also hit-tests circular
            // pointers and ranges.
            foreach (LinearGauge g in LinearGauges)
            {
                RectangleF r = Area(g.Location, g.Size);
                if (!r.Contains(x, y)) continue;
                ScaleBase scale = g.Scales.Count > 0 ? g.Scales[0] : null;
                bool vertical = g.Orientation == GaugeOrientation.Vertical || (g.Orientation == GaugeOrientation.Auto && r.Height > r.Width);
                foreach (LinearPointer p in g.Pointers)
                {
                    float f = Fraction(scale, p.Value);
                    float pos = vertical ? r.Bottom - f * r.Height : r.Left + f * r.Width;
                    if (Math.Abs((vertical ? y : x) - pos) <= Math.Max(4, p.Width / 2)) return new HitTestResult { Object = p, Name = p.Name };
                }
                return new HitTestResult { Object = g, Name = g.Name };
            }
            foreach (CircularGauge g in CircularGauges)
                if (Area(g.Location, g.Size).Contains(x, y)) return new HitTestResult { Object = g, Name = g.Name };
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics gr = e.Graphics;
            gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // The container's own BackFrame is never drawn, and each gauge frame is only filled
            // with its BackColor. Every dial sweeps a fixed 270 degrees starting at 135. Dundas
            // draws the full frames and takes the dial geometry from the scale.
            foreach (LinearGauge g in LinearGauges)
            {
                if (!g.Visible) continue;
                RectangleF r = Area(g.Location, g.Size);
                using (Brush b = new SolidBrush(g.BackFrame.BackColor)) gr.FillRectangle(b, r);
                ScaleBase scale = g.Scales.Count > 0 ? g.Scales[0] : null;
                bool vertical = g.Orientation == GaugeOrientation.Vertical || (g.Orientation == GaugeOrientation.Auto && r.Height > r.Width);
                RectangleF bar = vertical ? new RectangleF(r.X + r.Width * 0.4f, r.Y + 4, r.Width * 0.2f, r.Height - 8) : new RectangleF(r.X + 4, r.Y + r.Height * 0.4f, r.Width - 8, r.Height * 0.2f);
                gr.DrawRectangle(Pens.Gray, bar.X, bar.Y, bar.Width, bar.Height);
                foreach (LinearRange range in g.Ranges)
                {
                    float f0 = Fraction(scale, range.StartValue), f1 = Fraction(scale, range.EndValue);
                    RectangleF rr = vertical ? new RectangleF(bar.X, bar.Bottom - f1 * bar.Height, bar.Width, (f1 - f0) * bar.Height) : new RectangleF(bar.X + f0 * bar.Width, bar.Y, (f1 - f0) * bar.Width, bar.Height);
                    using (Brush b = new SolidBrush(range.FillColor)) gr.FillRectangle(b, rr);
                }
                if (scale != null)
                    foreach (CustomLabel l in scale.CustomLabels)
                    {
                        if (!l.Visible) continue;
                        float f = Fraction(scale, l.Value);
                        PointF at = vertical ? new PointF(bar.Right + 2, bar.Bottom - f * bar.Height - 6) : new PointF(bar.X + f * bar.Width - 6, bar.Bottom + 2);
                        using (Brush b = new SolidBrush(l.TextColor)) gr.DrawString(l.Text ?? "", l.Font, b, at);
                    }
                foreach (LinearPointer p in g.Pointers)
                {
                    if (!p.Visible) continue;
                    float f = Fraction(scale, p.Value);
                    using (Brush b = new SolidBrush(p.FillColor))
                    {
                        if (vertical) gr.FillRectangle(b, bar.X - 4, bar.Bottom - f * bar.Height - 2, bar.Width + 8, 4);
                        else gr.FillRectangle(b, bar.X + f * bar.Width - 2, bar.Y - 4, 4, bar.Height + 8);
                    }
                }
            }
            foreach (CircularGauge g in CircularGauges)
            {
                if (!g.Visible) continue;
                RectangleF r = Area(g.Location, g.Size);
                float d = Math.Min(r.Width, r.Height) - 8;
                if (d <= 0) continue;
                RectangleF c = new RectangleF(r.X + (r.Width - d) / 2, r.Y + (r.Height - d) / 2, d, d);
                using (Brush b = new SolidBrush(g.BackFrame.BackColor)) gr.FillEllipse(b, c);
                gr.DrawEllipse(Pens.Gray, c);
                ScaleBase scale = g.Scales.Count > 0 ? g.Scales[0] : null;
                foreach (CircularRange range in g.Ranges)
                {
                    float f0 = Fraction(scale, range.StartValue), f1 = Fraction(scale, range.EndValue);
                    using (Pen p = new Pen(range.FillColor, Math.Max(2, d / 12)))
                        if (f1 > f0) gr.DrawArc(p, RectangleF.Inflate(c, -d / 10, -d / 10), 135 + f0 * 270, (f1 - f0) * 270);
                }
                PointF centre = new PointF(c.X + d / 2, c.Y + d / 2);
                foreach (CircularPointer p in g.Pointers)
                {
                    if (!p.Visible) continue;
                    double angle = (135 + Fraction(scale, p.Value) * 270) * Math.PI / 180;
                    using (Pen pen = new Pen(p.FillColor, 3))
                        gr.DrawLine(pen, centre, new PointF(centre.X + (float)Math.Cos(angle) * d * 0.4f, centre.Y + (float)Math.Sin(angle) * d * 0.4f));
                }
            }
            foreach (GaugeLabel l in Labels)
            {
                if (!l.Visible) continue;
                using (Brush b = new SolidBrush(l.TextColor))
                using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                    gr.DrawString(l.Text ?? "", l.Font, b, Area(l.Location, l.Size), sf);
            }
        }
    }
}
