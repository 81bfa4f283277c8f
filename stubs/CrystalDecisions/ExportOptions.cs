// Stand-in for Crystal Reports' ExportOptions: the format and destination a report's Export() uses.
namespace CrystalDecisions.Shared
{
    public partial class ExportOptions
    {
        public ExportFormatType ExportFormatType { get; set; }

        public ExportDestinationType ExportDestinationType { get; set; }

        /// <summary>A DiskFileDestinationOptions naming the file.</summary>
        public object DestinationOptions { get; set; }
    }
}
