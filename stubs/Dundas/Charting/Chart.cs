// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry):
// called members only. The chart keeps the series, areas, legends and titles it is given and hands
// its drawing on to System.Windows.Forms.DataVisualization (MsChartRenderer builds that chart each paint).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
    public partial class Chart : Control
    {
        private readonly SeriesCollection series;
        private readonly NamedCollection<ChartArea> chartAreas = new NamedCollection<ChartArea>();
        private readonly NamedCollection<Legend> legends = new NamedCollection<Legend>();
        private readonly NamedCollection<Title> titles = new NamedCollection<Title>();

        public Chart()
        {
            series = new SeriesCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BorderSkin = new BorderSkin();
            Serializer = new ChartSerializer(this);
            BackColor = Color.White;
        }

        public SeriesCollection Series { get { return series; } }
        public NamedCollection<ChartArea> ChartAreas { get { return chartAreas; } }
        public NamedCollection<Legend> Legends { get { return legends; } }
        public NamedCollection<Title> Titles { get { return titles; } }
        public BorderSkin BorderSkin { get; private set; }
        public ChartSerializer Serializer { get; private set; }
        public ChartColorPalette Palette { get; set; }
        public GradientType BackGradientType { get; set; }
        public Color BackGradientEndColor { get; set; }
        public Color BorderLineColor { get; set; }
        public ChartDashStyle BorderLineStyle { get; set; }
        public int BorderLineWidth { get; set; }

        /// <summary>
        /// This body is empty here. In Dundas, ResetAutoValues resets auto-calculated values such
        /// as axis limits so they are worked out again.
        /// </summary>
        public void ResetAutoValues() { }

        /// <summary>Lines points of all series up by their axis label (same labels, same order).</summary>
        public void AlignDataPointsByAxisLabel()
        {
            System.Collections.Generic.List<string> labels = new System.Collections.Generic.List<string>();
            foreach (Series s in series)
                foreach (DataPoint p in s.Points)
                    if (!labels.Contains(p.AxisLabel)) labels.Add(p.AxisLabel);
            foreach (Series s in series)
            {
                foreach (string label in labels)
                {
                    bool found = false;
                    foreach (DataPoint p in s.Points) if (p.AxisLabel == label) { found = true; break; }
                    if (!found) { DataPoint empty = new DataPoint(0, 0); empty.AxisLabel = label; empty.Empty = true; s.Points.Add(empty); }
                }
                s.Points.Sort((a, b) => labels.IndexOf(a.AxisLabel).CompareTo(labels.IndexOf(b.AxisLabel)));
            }
        }

        public HitTestResult HitTest(int x, int y)
        {
            return HitTest(x, y, ChartElementType.Nothing);
        }

        /// <summary>
        /// The requested element type is ignored, so the renderer's result comes back whatever type
        /// is asked. Dundas looks only for elements of the requested type.
        /// </summary>
        public HitTestResult HitTest(int x, int y, ChartElementType type)
        {
            return MsChartRenderer.HitTest(this, x, y);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            MsChartRenderer.Paint(this, e.Graphics, ClientRectangle);
        }
    }
}
