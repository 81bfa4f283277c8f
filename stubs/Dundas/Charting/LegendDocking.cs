// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry):
// called members only. The Chart control hands its drawing on to System.Windows.Forms.DataVisualization.
namespace Dundas.Charting.WinControl
{
    public enum LegendDocking
    {
        Top,
        Right,
        Bottom,
        Left
    }
}
