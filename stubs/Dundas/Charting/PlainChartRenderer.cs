// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry):
// draws a stand-in Chart plainly with GDI+ where System.Windows.Forms.DataVisualization cannot
// (Mono's is not implemented): pies as slices, every other type as columns, with the axis labels,
// the values and a legend of the series.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
    internal static class PlainChartRenderer
    {
        private static readonly Color[] Colors = { Color.SteelBlue, Color.DarkOrange, Color.SeaGreen, Color.IndianRed, Color.MediumPurple, Color.Goldenrod, Color.CadetBlue, Color.Sienna };

        private static Color SeriesColor(Series s, int index)
        {
            return s.Color.IsEmpty ? Colors[index % Colors.Length] : s.Color;
        }

        /// <summary>The area the plot takes: below the titles, above the axis labels, left of the legend.</summary>
        private static Rectangle PlotArea(Chart chart, Rectangle bounds)
        {
            int top = bounds.Top + 4 + 16 * chart.Titles.Count;
            int legend = chart.Legends.Count > 0 && chart.Legends[0].Enabled ? Math.Min(120, bounds.Width / 3) : 0;
            return new Rectangle(bounds.Left + 8, top, Math.Max(1, bounds.Width - 16 - legend), Math.Max(1, bounds.Bottom - top - 22));
        }

        /// <summary>Each drawn column or slice's bounds, with its series and point.</summary>
        private static List<KeyValuePair<RectangleF, KeyValuePair<Series, int>>> Columns(Chart chart, Rectangle plot)
        {
            List<KeyValuePair<RectangleF, KeyValuePair<Series, int>>> shapes = new List<KeyValuePair<RectangleF, KeyValuePair<Series, int>>>();
            List<Series> shown = new List<Series>();
            // Line, area, bar and every other non-pie type are laid out as columns here, unlike
            // Dundas, which draws each chart type in its own way.
            foreach (Series s in chart.Series) if (s.Enabled && s.Type != SeriesChartType.Pie && s.Type != SeriesChartType.Doughnut) shown.Add(s);
            int points = 0;
            double max = 0;
            foreach (Series s in shown)
            {
                points = Math.Max(points, s.Points.Count);
                foreach (DataPoint p in s.Points) if (!p.Empty) max = Math.Max(max, p.YValues[0]);
            }
            if (points == 0 || max <= 0) return shapes;
            float slot = (float)plot.Width / points;
            float width = slot * 0.7f / shown.Count;
            for (int si = 0; si < shown.Count; si++)
                for (int pi = 0; pi < shown[si].Points.Count; pi++)
                {
                    DataPoint p = shown[si].Points[pi];
                    float h = p.Empty ? 0 : (float)(p.YValues[0] / max * (plot.Height - 14));
                    RectangleF r = new RectangleF(plot.Left + pi * slot + slot * 0.15f + si * width, plot.Bottom - h, width, h);
                    shapes.Add(new KeyValuePair<RectangleF, KeyValuePair<Series, int>>(r, new KeyValuePair<Series, int>(shown[si], pi)));
                }
            return shapes;
        }

        internal static void Paint(Chart chart, Graphics g, Rectangle bounds)
        {
            g.Clear(chart.BackColor.IsEmpty || chart.BackColor.A == 0 ? Color.White : chart.BackColor);
            Font font = SystemFonts.DefaultFont;
            int y = bounds.Top + 2;
            foreach (Title t in chart.Titles)
            {
                g.DrawString(t.Text ?? "", font, Brushes.Black, new RectangleF(bounds.Left, y, bounds.Width, 16), new StringFormat { Alignment = StringAlignment.Center });
                y += 16;
            }
            Rectangle plot = PlotArea(chart, bounds);
            Series pie = null;
            // Only the first enabled pie or doughnut series is drawn, and a doughnut is filled as
            // a whole pie. When such a series exists, the column series are not drawn at all.
            // Dundas draws every series in its chart area.
            foreach (Series s in chart.Series) if (s.Enabled && (s.Type == SeriesChartType.Pie || s.Type == SeriesChartType.Doughnut)) { pie = s; break; }
            List<KeyValuePair<string, Color>> legend = new List<KeyValuePair<string, Color>>();
            if (pie != null)
            {
                double total = 0;
                foreach (DataPoint p in pie.Points) if (!p.Empty) total += p.YValues[0];
                int d = Math.Min(plot.Width, plot.Height);
                Rectangle circle = new Rectangle(plot.Left + (plot.Width - d) / 2, plot.Top + (plot.Height - d) / 2, d, d);
                float start = -90;
                for (int i = 0; i < pie.Points.Count && total > 0; i++)
                {
                    DataPoint p = pie.Points[i];
                    float sweep = p.Empty ? 0 : (float)(p.YValues[0] / total * 360);
                    using (Brush b = new SolidBrush(Colors[i % Colors.Length])) g.FillPie(b, circle, start, sweep);
                    legend.Add(new KeyValuePair<string, Color>(!string.IsNullOrEmpty(p.LegendText) ? p.LegendText : (string.IsNullOrEmpty(p.AxisLabel) ? Convert.ToString(p.XValue) : p.AxisLabel) + " (" + p.YValues[0] + ")", Colors[i % Colors.Length]));
                    start += sweep;
                }
            }
            else
            {
                g.DrawLine(Pens.Gray, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                int index = 0;
                foreach (Series s in chart.Series)
                    if (s.Enabled) legend.Add(new KeyValuePair<string, Color>(string.IsNullOrEmpty(s.LegendText) ? s.Name : s.LegendText, SeriesColor(s, index++)));
                List<Series> all = new List<Series>();
                foreach (Series s in chart.Series) all.Add(s);
                foreach (var shape in Columns(chart, plot))
                {
                    Series s = shape.Value.Key;
                    DataPoint p = s.Points[shape.Value.Value];
                    using (Brush b = new SolidBrush(SeriesColor(s, all.IndexOf(s)))) g.FillRectangle(b, shape.Key);
                    string label = string.IsNullOrEmpty(p.AxisLabel) ? (string.IsNullOrEmpty(s.AxisLabel) ? Convert.ToString(p.XValue) : s.AxisLabel) : p.AxisLabel;
                    g.DrawString(label, font, Brushes.Black, shape.Key.Left, plot.Bottom + 3);
                    if (s.ShowLabelAsValue && !p.Empty)
                        g.DrawString(Convert.ToString(p.YValues[0]), font, Brushes.Black, shape.Key.Left, shape.Key.Top - 13);
                }
            }
            // Only the first legend is drawn, and always to the right of the plot. Its Docking,
            // Title and Font are ignored here, whereas Dundas places and styles every enabled
            // legend by those settings.
            if (chart.Legends.Count > 0 && chart.Legends[0].Enabled)
            {
                int ly = plot.Top;
                foreach (var item in legend)
                {
                    using (Brush b = new SolidBrush(item.Value)) g.FillRectangle(b, plot.Right + 8, ly + 2, 10, 10);
                    g.DrawString(item.Key, font, Brushes.Black, plot.Right + 22, ly);
                    ly += 16;
                }
            }
        }

        /// <summary>
        /// Only columns can be hit. Pie slices, titles and legend items give an empty result here,
        /// while Dundas reports those elements as well. If columns overlap, the last one drawn is
        /// the one returned.
        /// </summary>
        internal static HitTestResult HitTest(Chart chart, int x, int y)
        {
            HitTestResult result = new HitTestResult();
            foreach (var shape in Columns(chart, PlotArea(chart, chart.ClientRectangle)))
                if (shape.Key.Contains(x, y))
                {
                    result.ChartElementType = ChartElementType.DataPoint;
                    result.Series = shape.Value.Key;
                    result.PointIndex = shape.Value.Value;
                    result.Object = shape.Value.Key.Points[shape.Value.Value];
                }
            return result;
        }
    }
}
