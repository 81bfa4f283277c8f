// Stand-in for Crystal Reports' ExportDestinationType: where an export goes.
namespace CrystalDecisions.Shared
{
    public enum ExportDestinationType
    {
        NoDestination = 0,
        DiskFile
    }
}
