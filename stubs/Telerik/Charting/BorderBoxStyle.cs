// Stand-in for Telerik WinControls ChartView (Telerik.WinControls.BorderBoxStyle): only the members this project calls; see README.
namespace Telerik.WinControls
{
    public enum BorderBoxStyle
    {
        SingleBorder,
        FourBorders
    }
}
