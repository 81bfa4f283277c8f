// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry).
using System.Drawing;

namespace Dundas.Charting.WinControl
{
    public partial class Legend : INamedElement
    {
        /// <summary>
        /// The LegendStyle, Alignment, BackColor, BorderColor and BorderWidth settings are stored
        /// but never drawn by this stub, whereas Dundas styles the legend by them.
        /// </summary>
        public Legend() { Enabled = true; Font = new Font(FontFamily.GenericSansSerif, 8F); Docking = LegendDocking.Right; BackColor = Color.Transparent; }
        public Legend(string name) : this() { Name = name; }
        public string Name { get; set; }
        public string Title { get; set; }
        public bool Enabled { get; set; }
        public LegendStyle LegendStyle { get; set; }
        public LegendDocking Docking { get; set; }
        public string DockToChartArea { get; set; }
        public bool DockInsideChartArea { get; set; }
        public StringAlignment Alignment { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public Font Font { get; set; }
    }
}
