// Stand-in for Crystal Reports' FieldDefinition: the field a field object shows, with its text.
namespace CrystalDecisions.CrystalReports.Engine
{
    public partial class FieldDefinition
    {
        internal FieldDefinition(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }

        public string Text { get; set; }
    }
}
