// Stand-in for Telerik WinControls (Telerik.WinControls.UI.TableViewDefinition): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    /// <summary>How a grid template lays out its rows: as a plain table (the only layout the stand-in's grid has).</summary>
    public partial class TableViewDefinition
    {
    }
}
