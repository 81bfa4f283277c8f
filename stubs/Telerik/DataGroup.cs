// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
namespace Telerik.WinControls.Data
{
    /// <summary>A group of grid rows.</summary>
    public partial class DataGroup
    {
        public int ItemCount { get; set; }
    }
}
