// Stand-in for Telerik WinControls ChartView (Telerik.WinControls.UI.RadChartElement, the chart's background and border): only the members this project calls; see README.
using System.Drawing;

namespace Telerik.WinControls.UI
{
    public partial class RadChartElement
    {
        public Telerik.WinControls.GradientStyles GradientStyle { get; set; }
        public int NumberOfColors { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Telerik.WinControls.BorderBoxStyle BorderBoxStyle { get; set; }
        public Color BorderColor { get; set; }
    }
}
