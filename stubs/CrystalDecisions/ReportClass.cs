// Stand-in for Crystal Reports' ReportClass: the base of the typed report classes. Their .rpt
// resources are not here, so a report without one still works. Where the report's assembly embeds
// a plain XML layout under the resource name (<Report><Field Name="fldX"/>...</Report>), its field
// objects exist from the start, so code that enumerates ReportObjects finds them.
using System.IO;
using System.Xml;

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

        internal override void ReadLayout(ReportDefinition definition)
        {
            Stream stream = string.IsNullOrEmpty(this.FullResourceName) ? null : this.GetType().Assembly.GetManifestResourceStream(this.FullResourceName);
            if (stream == null)
            {
                return;
            }
            XmlDocument layout = new XmlDocument();
            using (stream)
            {
                layout.Load(stream);
            }
            foreach (XmlElement field in layout.SelectNodes("/Report/Field"))
            {
                FieldObject made = definition.ReportObjects[field.GetAttribute("Name")];
            }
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
