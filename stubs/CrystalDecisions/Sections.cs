// Stand-in for Crystal Reports' Sections: a report's sections by position. The layout is not
// here, so a section is made the first time its position is read.
using System.Collections.Generic;

namespace CrystalDecisions.CrystalReports.Engine
{
    public partial class Sections
    {
        private readonly Dictionary<int, Section> sections = new Dictionary<int, Section>();

        public Section this[int index]
        {
            get
            {
                Section section;
                if (!this.sections.TryGetValue(index, out section))
                {
                    section = new Section("Section" + (index + 1));
                    this.sections.Add(index, section);
                }
                return section;
            }
        }
    }
}
