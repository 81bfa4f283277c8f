// Stand-in for ComponentOne Reports (C1.C1Report.Section): one band of a report (page header, detail, group footer...) with its fields; see README.
using System.Drawing;

namespace C1.C1Report
{
    public partial class Section
    {
        internal Section(string name, SectionTypeEnum type)
        {
            Name = name; Type = type; Fields = new FieldCollection(this);
        }

        public string Name { get; set; }
        public SectionTypeEnum Type { get; private set; }
        public double Height { get; set; }
        public bool Visible { get; set; }
        public Color BackColor { get; set; }
        public bool KeepTogether { get; set; }
        public ForcePageBreakEnum ForcePageBreak { get; set; }
        public FieldCollection Fields { get; private set; }

        public override string ToString() { return Name; }
    }
}
