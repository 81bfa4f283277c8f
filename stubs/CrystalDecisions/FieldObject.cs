// Stand-in for Crystal Reports' FieldObject: a report object showing a field; the layouts are not
// here, so its field is a formula named like the object, holding the text the code sets.
namespace CrystalDecisions.CrystalReports.Engine
{
    public partial class FieldObject : ReportObject
    {
        private readonly FieldDefinition dataSource;

        internal FieldObject(string name)
            : base(name)
        {
            this.dataSource = new FormulaFieldDefinition(name);
        }

        public FieldDefinition DataSource
        {
            get { return this.dataSource; }
        }
    }
}
