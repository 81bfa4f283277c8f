// Stand-in for Telerik WinControls ChartView (Telerik.WinControls.UI.RadChartView): only the members this project calls; see README.
// Draws its bar series plainly with GDI+: a title, one group of columns per category (series of one
// StackGroupKey stacked when CombineMode is Stack, side by side otherwise), value labels and a legend.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    public partial class RadChartView : Control
    {
        private readonly ChartSeriesCollection series;
        private readonly RadChartElement chartElement = new RadChartElement();
        private readonly ChartView view = new ChartView();
        private string title = "";

        public event ChartViewContextMenuOpeningEventHandler ContextMenuOpening;

        public RadChartView()
        {
            series = new ChartSeriesCollection(this);
            chartElement.BackColor = Color.White;
            chartElement.BackColor2 = Color.White;
            chartElement.BorderColor = Color.Gray;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public ChartSeriesCollection Series { get { return series; } }
        public RadChartElement ChartElement { get { return chartElement; } }
        public ChartView View { get { return view; } }
        /// <summary>
        /// Stored but never read here, so no tooltip ever appears; Telerik shows a tooltip for the
        /// point under the mouse when this is true.
        /// </summary>
        public bool ShowToolTip { get; set; }
        public bool ShowSmartLabels { get; set; }
        public bool ShowLegend { get; set; }

        /// <summary>
        /// Drawn here whenever it is not empty; Telerik draws the title only while ShowTitle is
        /// true.
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value ?? ""; Invalidate(); }
        }

        public T GetSeries<T>(int index) where T : ChartSeries
        {
            return (T)series[index];
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Raised on each right button release, and nothing opens after it; Telerik raises it
            // just before showing its own context menu, which handlers can change.
            if (e.Button == MouseButtons.Right && ContextMenuOpening != null)
            {
                ContextMenuOpening(this, new ChartViewContextMenuOpeningEventArgs());
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle all = ClientRectangle;
            if (all.Width < 20 || all.Height < 20) { return; }
            using (Brush back = chartElement.GradientStyle == GradientStyles.Linear
                ? (Brush)new LinearGradientBrush(all, chartElement.BackColor, chartElement.BackColor2, LinearGradientMode.Vertical)
                : new SolidBrush(chartElement.BackColor))
            {
                g.FillRectangle(back, all);
            }
            using (Pen border = new Pen(chartElement.BorderColor))
            {
                g.DrawRectangle(border, 0, 0, all.Width - 1, all.Height - 1);
            }

            int top = view.Margin.Top + 4;
            if (title.Length > 0)
            {
                using (Font f = new Font(Font, FontStyle.Bold))
                {
                    SizeF s = g.MeasureString(title, f);
                    g.DrawString(title, f, Brushes.Black, (all.Width - s.Width) / 2, top);
                    top += (int)s.Height + 4;
                }
            }

            // categories in the order they first appear; groups of series: a stack group each, or one per series
            List<object> categories = new List<object>();
            List<string> groups = new List<string>();
            foreach (ChartSeries s in series)
            {
                foreach (CategoricalDataPoint p in s.DataPoints)
                {
                    if (!categories.Exists(c => Equals(c, p.Category))) { categories.Add(p.Category); }
                }
                string key = GroupKey(s);
                if (!groups.Contains(key)) { groups.Add(key); }
            }

            int legendWidth = 0;
            if (ShowLegend)
            {
                foreach (ChartSeries s in series)
                {
                    legendWidth = Math.Max(legendWidth, (int)g.MeasureString(LegendText(s), Font).Width + 24);
                }
            }

            int labelWidth = 50;
            Rectangle plot = new Rectangle(view.Margin.Left + labelWidth, top + 4,
                all.Width - view.Margin.Horizontal - labelWidth - legendWidth - 10, all.Height - top - view.Margin.Bottom - 30);
            if (plot.Width < 10 || plot.Height < 10) { return; }

            // the highest column (stacked sums per category and group)
            double max = 0;
            foreach (object c in categories)
            {
                foreach (string k in groups)
                {
                    double sum = 0;
                    foreach (ChartSeries s in series)
                    {
                        if (GroupKey(s) != k) { continue; }
                        foreach (CategoricalDataPoint p in s.DataPoints) { if (Equals(p.Category, c)) { sum += p.Value; } }
                    }
                    max = Math.Max(max, sum);
                }
            }
            if (max <= 0) { max = 1; }

            string format = "{0}";
            foreach (ChartSeries s in series)
            {
                BarSeries b = s as BarSeries;
                if (b != null && b.VerticalAxis != null && !String.IsNullOrEmpty(b.VerticalAxis.LabelFormat)) { format = b.VerticalAxis.LabelFormat; }
            }

            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            // Always five labels at exact quarters of the tallest column (a top of 10 gives 0,
            // 2.5, 5, 7.5, 10); Telerik's LinearAxis picks a rounded range and step unless they
            // are set.
            for (int i = 0; i <= 4; i++)
            {
                int y = plot.Bottom - plot.Height * i / 4;
                string label = String.Format(format, max * i / 4);
                SizeF ls = g.MeasureString(label, Font);
                g.DrawString(label, Font, Brushes.Black, plot.Left - ls.Width - 2, y - ls.Height / 2);
                if (i > 0) { g.DrawLine(Pens.LightGray, plot.Left + 1, y, plot.Right, y); }
            }

            if (categories.Count > 0)
            {
                float slot = (float)plot.Width / categories.Count;
                float bar = slot * 0.8f / groups.Count;
                for (int ci = 0; ci < categories.Count; ci++)
                {
                    object c = categories[ci];
                    for (int gi = 0; gi < groups.Count; gi++)
                    {
                        float x = plot.Left + ci * slot + slot * 0.1f + gi * bar;
                        double bottom = 0;
                        for (int si = 0; si < series.Count; si++)
                        {
                            ChartSeries s = series[si];
                            if (GroupKey(s) != groups[gi]) { continue; }
                            foreach (CategoricalDataPoint p in s.DataPoints)
                            {
                                // Zero and negative values are skipped, so nothing is drawn below
                                // the axis line; Telerik draws a negative bar downward from zero.
                                if (!Equals(p.Category, c) || p.Value <= 0) { continue; }
                                float y1 = plot.Bottom - (float)(plot.Height * (bottom + p.Value) / max);
                                float h = (float)(plot.Height * p.Value / max);
                                using (Brush b = new SolidBrush(Fill(s, si)))
                                {
                                    g.FillRectangle(b, x, y1, Math.Max(1f, bar - 2), h);
                                }
                                if (ShowSmartLabels && h > Font.Height)
                                {
                                    g.DrawString(String.Format(format, p.Value), Font, Brushes.Black, x, y1);
                                }
                                bottom += p.Value;
                            }
                        }
                    }
                    string text = Convert.ToString(c);
                    SizeF ts = g.MeasureString(text, Font);
                    g.DrawString(text, Font, Brushes.Black, plot.Left + ci * slot + (slot - ts.Width) / 2, plot.Bottom + 4);
                }
            }

            if (ShowLegend)
            {
                int ly = plot.Top;
                for (int si = 0; si < series.Count; si++)
                {
                    using (Brush b = new SolidBrush(Fill(series[si], si)))
                    {
                        g.FillRectangle(b, plot.Right + 10, ly + 2, 10, 10);
                    }
                    g.DrawString(LegendText(series[si]), Font, Brushes.Black, plot.Right + 24, ly);
                    ly += Font.Height + 4;
                }
            }
        }

        private static string GroupKey(ChartSeries s)
        {
            BarSeries b = s as BarSeries;
            // Only Stack stacks here; Stack100 falls through to one group per series drawn side by
            // side, where Telerik stacks such series as shares of 100 percent.
            if (b != null && b.CombineMode == ChartSeriesCombineMode.Stack)
            {
                return "stack:" + Convert.ToString(b.StackGroupKey);
            }
            return "series:" + s.GetHashCode();
        }

        private static string LegendText(ChartSeries s)
        {
            return s.LegendTitle ?? s.Name ?? "";
        }

        private static readonly Color[] Defaults = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.Gray };

        private static Color Fill(ChartSeries s, int index)
        {
            return s.Palette != null ? s.Palette.Fill : Defaults[index % Defaults.Length];
        }
    }
}
