// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry).
// Saves and loads a chart's appearance (areas, legends, titles, series and their styles, no points
// in TemplateMode) as XML.
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Dundas.Charting.WinControl
{
    public partial class ChartSerializer
    {
        private readonly Chart chart;
        internal ChartSerializer(Chart chart) { this.chart = chart; }

        public bool TemplateMode { get; set; }

        public class State
        {
            public List<ChartArea> ChartAreas = new List<ChartArea>();
            public List<Legend> Legends = new List<Legend>();
            public List<TitleState> Titles = new List<TitleState>();
            public List<SeriesState> Series = new List<SeriesState>();
            public GradientType BackGradientType;
            public int BorderLineWidth;
            public ChartDashStyle BorderLineStyle;
            public ChartColorPalette Palette;
        }
        public class TitleState { public string Name; public string Text; }
        public class SeriesState { public string Name; public SeriesChartType Type; public string ChartArea; public string Legend; public string LegendText; public string CustomAttributes; public bool ShowLabelAsValue; public bool Enabled; }

        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(State), Overrides(), new Type[0], null, null);

        /// <summary>The root is named Chart; fonts are not part of the saved appearance (a Font cannot be written as XML).</summary>
        private static XmlAttributeOverrides Overrides()
        {
            XmlAttributeOverrides overrides = new XmlAttributeOverrides();
            overrides.Add(typeof(Legend), "Font", new XmlAttributes { XmlIgnore = true });
            // The saved appearance is a Chart element, as the templates that hold it expect.
            overrides.Add(typeof(State), new XmlAttributes { XmlRoot = new XmlRootAttribute("Chart") });
            return overrides;
        }

        public void Save(Stream stream) { Save(new StreamWriter(stream)); }
        public void Save(TextWriter writer) { serializer.Serialize(writer, Capture()); writer.Flush(); }
        public void Save(System.Xml.XmlWriter writer) { serializer.Serialize(writer, Capture()); writer.Flush(); }

        public void Load(Stream stream) { Apply((State)serializer.Deserialize(stream)); }
        public void Load(TextReader reader) { Apply((State)serializer.Deserialize(reader)); }

        private State Capture()
        {
            State s = new State();
            s.ChartAreas.AddRange(chart.ChartAreas);
            s.Legends.AddRange(chart.Legends);
            foreach (Title t in chart.Titles) s.Titles.Add(new TitleState { Name = t.Name, Text = t.Text });
            // Data points are never captured, whatever TemplateMode says, while Dundas saves them
            // outside template mode. A Load with TemplateMode off therefore clears the series and
            // rebuilds them without points.
            foreach (Series se in chart.Series)
                s.Series.Add(new SeriesState { Name = se.Name, Type = se.Type, ChartArea = se.ChartArea, Legend = se.Legend, LegendText = se.LegendText, CustomAttributes = se.CustomAttributes, ShowLabelAsValue = se.ShowLabelAsValue, Enabled = se.Enabled });
            // Only these four chart-level settings are kept. BackColor, BackGradientEndColor,
            // BorderLineColor and the border skin are not saved here, unlike Dundas, which
            // serializes the chart's appearance.
            s.BackGradientType = chart.BackGradientType;
            s.BorderLineWidth = chart.BorderLineWidth;
            s.BorderLineStyle = chart.BorderLineStyle;
            s.Palette = chart.Palette;
            return s;
        }

        private void Apply(State s)
        {
            chart.ChartAreas.Clear(); chart.ChartAreas.AddRange(s.ChartAreas);
            chart.Legends.Clear(); chart.Legends.AddRange(s.Legends);
            chart.Titles.Clear();
            foreach (TitleState t in s.Titles) chart.Titles.Add(new Title(t.Text) { Name = t.Name });
            if (!TemplateMode) chart.Series.Clear();
            foreach (SeriesState ss in s.Series)
            {
                Series se = chart.Series.GetIndex(ss.Name) >= 0 ? chart.Series[ss.Name] : null;
                if (se == null) { se = new Series(ss.Name); chart.Series.Add(se); }
                se.Type = ss.Type; se.ChartArea = ss.ChartArea; se.Legend = ss.Legend; se.LegendText = ss.LegendText;
                se.CustomAttributes = ss.CustomAttributes; se.ShowLabelAsValue = ss.ShowLabelAsValue; se.Enabled = ss.Enabled;
            }
            chart.BackGradientType = s.BackGradientType;
            chart.BorderLineWidth = s.BorderLineWidth;
            chart.BorderLineStyle = s.BorderLineStyle;
            chart.Palette = s.Palette;
            chart.Invalidate();
        }
    }
}
