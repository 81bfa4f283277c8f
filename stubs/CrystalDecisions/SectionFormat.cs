// Stand-in for Crystal Reports' SectionFormat: the format settings a section keeps.
namespace CrystalDecisions.CrystalReports.Engine
{
    public partial class SectionFormat
    {
        public bool EnableNewPageBefore { get; set; }
    }
}
