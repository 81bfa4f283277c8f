// Stand-in for Crystal Reports' ReportDefinition: a report's sections and report objects.
namespace CrystalDecisions.CrystalReports.Engine
{
    public partial class ReportDefinition
    {
        private readonly Sections sections = new Sections();
        private readonly ReportObjects reportObjects = new ReportObjects();

        public Sections Sections
        {
            get { return this.sections; }
        }

        public ReportObjects ReportObjects
        {
            get { return this.reportObjects; }
        }
    }
}
