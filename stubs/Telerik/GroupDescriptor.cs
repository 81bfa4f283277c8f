// Stand-in for Telerik WinControls (Telerik.WinControls.Data): only the members this project calls; see README.
namespace Telerik.WinControls.Data
{
    /// <summary>A grouping of grid rows by the properties its GroupNames name.</summary>
    public partial class GroupDescriptor
    {
        private SortDescriptorCollection groupNames;

        public SortDescriptorCollection GroupNames
        {
            get { return groupNames ?? (groupNames = new SortDescriptorCollection()); }
        }
    }
}
