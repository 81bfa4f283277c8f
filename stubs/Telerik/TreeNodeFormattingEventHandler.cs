// Stand-in for Telerik WinControls (Telerik.WinControls.UI.TreeNodeFormattingEventHandler): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    public delegate void TreeNodeFormattingEventHandler(object sender, TreeNodeFormattingEventArgs e);
}
