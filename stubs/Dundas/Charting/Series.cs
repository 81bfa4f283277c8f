// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry).
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
    public partial class Series : INamedElement
    {
        private readonly Dictionary<string, string> attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Series() { Points = new DataPointCollection(this); Type = SeriesChartType.Column; Enabled = true; ChartArea = "Default"; Legend = "Default"; BorderWidth = 1; }
        public Series(string name) : this() { Name = name; }

        public string Name { get; set; }
        public DataPointCollection Points { get; private set; }
        /// <summary>The chart whose series this is (set when it is added there), which its points redraw.</summary>
        internal Chart Chart { get; set; }
        public SeriesChartType Type { get; set; }
        public string ChartType { get { return Type.ToString(); } set { Type = (SeriesChartType)System.Enum.Parse(typeof(SeriesChartType), value, true); } }
        public bool Enabled { get; set; }
        public bool ShowLabelAsValue { get; set; }
        public string LabelFormat { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public string LegendText { get; set; }
        public Color Color { get; set; }
        /// <summary>
        /// BorderColor, BorderWidth, ShadowOffset, LabelFormat, the value types and the value
        /// members are stored only. Neither renderer reads them, unlike Dundas, which uses them
        /// when it draws and binds the series.
        /// </summary>
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public int ShadowOffset { get; set; }
        public bool XValueIndexed { get; set; }
        public ChartValueTypes XValueType { get; set; }
        public ChartValueTypes YValueType { get; set; }
        public string ValueMemberX { get; set; }
        public string ValueMembersY { get; set; }

        /// <summary>"Name=Value,Name=Value" custom attributes.</summary>
        public string CustomAttributes
        {
            get
            {
                List<string> parts = new List<string>();
                foreach (KeyValuePair<string, string> kv in attributes) parts.Add(kv.Key + "=" + kv.Value);
                return string.Join(",", parts.ToArray());
            }
            set
            {
                attributes.Clear();
                if (string.IsNullOrEmpty(value)) return;
                foreach (string part in value.Split(','))
                {
                    int eq = part.IndexOf('=');
                    if (eq > 0) attributes[part.Substring(0, eq).Trim()] = part.Substring(eq + 1).Trim();
                }
            }
        }

        public string GetAttribute(string name)
        {
            string value;
            if (!attributes.TryGetValue(name, out value)) throw new ArgumentException("The attribute '" + name + "' is not set.");
            return value;
        }
    }
}
