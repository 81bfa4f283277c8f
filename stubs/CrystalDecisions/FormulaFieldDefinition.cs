// Stand-in for Crystal Reports' FormulaFieldDefinition: a formula field; Text is its formula.
namespace CrystalDecisions.CrystalReports.Engine
{
    public partial class FormulaFieldDefinition : FieldDefinition
    {
        internal FormulaFieldDefinition(string name)
            : base(name)
        {
        }
    }
}
