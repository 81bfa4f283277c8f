// Stand-in for Crystal Reports' ReportClass: the base of the typed report classes. Their .rpt
// resource is not here; nothing is loaded from it, so a report without it still works.
namespace CrystalDecisions.CrystalReports.Engine
{
    public partial class ReportClass : ReportDocument
    {
        private string resourceName;
        private string fullResourceName;
        private bool newGenerator;

        public virtual string ResourceName
        {
            get { return this.resourceName; }
            set { this.resourceName = value; }
        }

        public virtual string FullResourceName
        {
            get { return this.fullResourceName; }
            set { this.fullResourceName = value; }
        }

        public virtual bool NewGenerator
        {
            get { return this.newGenerator; }
            set { this.newGenerator = value; }
        }

        internal override string LayoutName
        {
            get
            {
                string name = this.ResourceName;
                if (string.IsNullOrEmpty(name))
                {
                    return base.LayoutName;
                }
                return name.EndsWith(".rpt", System.StringComparison.OrdinalIgnoreCase) ? name.Substring(0, name.Length - 4) : name;
            }
        }
    }
}
