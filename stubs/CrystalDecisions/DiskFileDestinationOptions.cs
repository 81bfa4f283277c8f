// Stand-in for Crystal Reports' DiskFileDestinationOptions: the file an export is written to.
namespace CrystalDecisions.Shared
{
    public partial class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; }
    }
}
