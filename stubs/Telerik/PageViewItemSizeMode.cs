// Stand-in for Telerik WinControls (Telerik.WinControls.UI.PageViewItemSizeMode): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    public enum PageViewItemSizeMode
    {
        Individual,
        EqualSize
    }
}
