// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry):
// draws a stand-in Chart by building the same chart with System.Windows.Forms.DataVisualization (PlainChartRenderer where that cannot draw).
using System;
using System.Drawing;
using Ms = System.Windows.Forms.DataVisualization.Charting;

namespace Dundas.Charting.WinControl
{
    internal static class MsChartRenderer
    {
        internal static Ms.Chart Build(Chart chart, Size size)
        {
            Ms.Chart ms = new Ms.Chart();
            ms.Size = new Size(Math.Max(1, size.Width), Math.Max(1, size.Height));
            // Only the chart, area, axis, legend, title, series and point properties copied below
            // reach the drawing. Series BorderColor, BorderWidth, ShadowOffset and LabelFormat are
            // left out, so unlike Dundas they change nothing on screen.
            ms.BackColor = chart.BackColor;
            ms.BackSecondaryColor = chart.BackGradientEndColor;
            ms.BackGradientStyle = (Ms.GradientStyle)(int)chart.BackGradientType;
            ms.BorderlineColor = chart.BorderLineColor;
            ms.BorderlineWidth = chart.BorderLineWidth;
            ms.BorderlineDashStyle = (Ms.ChartDashStyle)(int)chart.BorderLineStyle;
            Ms.ChartColorPalette palette;
            if (Enum.TryParse(chart.Palette.ToString(), out palette)) ms.Palette = palette;
            foreach (ChartArea a in chart.ChartAreas)
            {
                Ms.ChartArea m = new Ms.ChartArea(a.Name ?? "Default"); ms.ChartAreas.Add(m);
                m.BackColor = a.BackColor;
                m.Area3DStyle.Enable3D = a.Area3DStyle.Enable3D;
                m.Area3DStyle.IsRightAngleAxes = a.Area3DStyle.RightAngleAxes;
                CopyAxis(a.AxisX, m.AxisX);
                CopyAxis(a.AxisY, m.AxisY);
            }
            if (ms.ChartAreas.Count == 0) ms.ChartAreas.Add(new Ms.ChartArea("Default"));
            foreach (Legend l in chart.Legends)
            {
                Ms.Legend m = new Ms.Legend(l.Name ?? "Default"); ms.Legends.Add(m);
                m.Enabled = l.Enabled;
                m.Title = l.Title;
                m.Font = l.Font;
                m.Docking = (Ms.Docking)(int)l.Docking;
                m.IsDockedInsideChartArea = l.DockInsideChartArea;
                if (!string.IsNullOrEmpty(l.DockToChartArea) && ms.ChartAreas.IndexOf(l.DockToChartArea) >= 0) m.DockedToChartArea = l.DockToChartArea;
            }
            foreach (Title t in chart.Titles)
            {
                Ms.Title m = new Ms.Title(t.Text ?? ""); ms.Titles.Add(m);
                m.Font = t.Font;
                m.ForeColor = t.Color;
            }
            foreach (Series s in chart.Series)
            {
                Ms.Series m = new Ms.Series(s.Name ?? ("Series" + ms.Series.Count)); ms.Series.Add(m);
                Ms.SeriesChartType type;
                // Any chart type whose name has no DataVisualization match is drawn as columns,
                // where Dundas would draw the chart type that was set.
                m.ChartType = Enum.TryParse(s.Type.ToString(), out type) ? type : Ms.SeriesChartType.Column;
                m.ChartArea = ms.ChartAreas.IndexOf(s.ChartArea ?? "") >= 0 ? s.ChartArea : ms.ChartAreas[0].Name;
                if (ms.Legends.IndexOf(s.Legend ?? "") >= 0) m.Legend = s.Legend; else m.IsVisibleInLegend = ms.Legends.Count > 0;
                if (!string.IsNullOrEmpty(s.LegendText)) m.LegendText = s.LegendText;
                if (!s.Color.IsEmpty) m.Color = s.Color;
                m.Enabled = s.Enabled;
                m.IsValueShownAsLabel = s.ShowLabelAsValue;
                m.IsXValueIndexed = s.XValueIndexed;
                foreach (DataPoint p in s.Points)
                {
                    Ms.DataPoint mp = new Ms.DataPoint(p.XValue, p.YValues);
                    mp.AxisLabel = string.IsNullOrEmpty(p.AxisLabel) ? (s.AxisLabel ?? "") : p.AxisLabel;
                    if (p.Label != null) mp.Label = p.Label;
                    if (p.LegendText != null) mp.LegendText = p.LegendText;
                    mp.IsEmpty = p.Empty;
                    m.Points.Add(mp);
                }
            }
            return ms;
        }

        private static void CopyAxis(Axis a, Ms.Axis m)
        {
            if (!double.IsNaN(a.Minimum)) m.Minimum = a.Minimum;
            if (!double.IsNaN(a.Maximum)) m.Maximum = a.Maximum;
            if (a.Interval > 0) m.Interval = a.Interval;
            m.IsInterlaced = a.Interlaced;
            m.IsMarginVisible = a.Margin;
            m.LabelStyle.Enabled = a.LabelStyle.Enabled;
            if (!string.IsNullOrEmpty(a.LabelStyle.Format)) m.LabelStyle.Format = a.LabelStyle.Format;
            m.MajorGrid.LineColor = a.MajorGrid.LineColor;
        }

        /// <summary>
        /// When DataVisualization throws, the fallback draws every chart type other than pie and
        /// doughnut as columns, so the picture can differ from what Dundas draws.
        /// </summary>
        internal static void Paint(Chart chart, Graphics g, Rectangle bounds)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0) return;
            try
            {
                using (Ms.Chart ms = Build(chart, bounds.Size))
                    ms.Printing.PrintPaint(g, bounds);
            }
            catch (Exception)
            {
                // DataVisualization cannot draw here (Mono's is not implemented): draw plainly.
                PlainChartRenderer.Paint(chart, g, bounds);
            }
        }

        internal static HitTestResult HitTest(Chart chart, int x, int y)
        {
            HitTestResult result = new HitTestResult();
            try
            {
                using (Ms.Chart ms = Build(chart, chart.ClientSize))
                {
                    using (Bitmap bmp = new Bitmap(Math.Max(1, chart.Width), Math.Max(1, chart.Height)))
                        ms.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                    Ms.HitTestResult r = ms.HitTest(x, y);
                    result.ChartElementType = (ChartElementType)(int)r.ChartElementType;
                    result.PointIndex = r.PointIndex;
                    if (r.Series != null) { int i = chart.Series.GetIndex(r.Series.Name); if (i >= 0) result.Series = chart.Series[i]; }
                    result.Object = r.Object;
                }
            }
            catch
            {
                return PlainChartRenderer.HitTest(chart, x, y);
            }
            return result;
        }
    }
}
