// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry).
using System.Drawing;

namespace Dundas.Charting.WinControl
{
    public partial class Axis
    {
        /// <summary>
        /// The minor tick mark starts enabled in this stub, unlike the chart library, where an
        /// axis's minor tick marks start disabled.
        /// </summary>
        public Axis() { Minimum = double.NaN; Maximum = double.NaN; LabelStyle = new LabelStyle(); MajorGrid = new Grid(); MajorTickMark = new TickMark(); MinorTickMark = new TickMark(); Margin = true; }
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public double Interval { get; set; }
        public bool Interlaced { get; set; }
        public bool Margin { get; set; }
        public LabelStyle LabelStyle { get; set; }
        public Grid MajorGrid { get; set; }
        public TickMark MajorTickMark { get; set; }
        public TickMark MinorTickMark { get; set; }
    }

    public partial class LabelStyle
    {
        public LabelStyle() { Enabled = true; }
        public bool Enabled { get; set; }
        public string Format { get; set; }
    }

    public partial class Grid
    {
        public Grid() { Enabled = true; LineColor = Color.Black; }
        public bool Enabled { get; set; }
        public double Interval { get; set; }
        public Color LineColor { get; set; }
    }

    public partial class TickMark
    {
        public TickMark() { Enabled = true; }
        public bool Enabled { get; set; }
        public double Interval { get; set; }
    }
}
