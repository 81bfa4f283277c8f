// Stand-in for Telerik WinControls (Telerik.WinControls.Data): only the members this project calls; see README.
namespace Telerik.WinControls.Data
{
    public partial class SortDescriptorCollection : RangeCollection<SortDescriptor>
    {
    }
}
