// Stand-in for Crystal Reports' ReportObject: an object placed on a report, known by its name.
namespace CrystalDecisions.CrystalReports.Engine
{
    public partial class ReportObject
    {
        internal ReportObject(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }
    }
}
