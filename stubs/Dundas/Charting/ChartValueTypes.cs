// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry):
// called members only. The Chart control hands its drawing on to System.Windows.Forms.DataVisualization.
namespace Dundas.Charting.WinControl
{
    public enum ChartValueTypes
    {
        Auto,
        Double,
        Single,
        Int32,
        Int64,
        UInt32,
        UInt64,
        String,
        DateTime,
        Date,
        Time
    }
}
