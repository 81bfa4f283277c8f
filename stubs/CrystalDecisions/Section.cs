// Stand-in for Crystal Reports' Section: a band of the report layout with its format.
namespace CrystalDecisions.CrystalReports.Engine
{
    public partial class Section
    {
        private readonly SectionFormat sectionFormat = new SectionFormat();

        internal Section(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }

        public SectionFormat SectionFormat
        {
            get { return this.sectionFormat; }
        }
    }
}
