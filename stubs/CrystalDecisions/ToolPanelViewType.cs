// Stand-in for Crystal Reports' ToolPanelViewType: which side panel the report viewer shows.
namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType
    {
        None = 0
    }
}
