// Stand-in for ComponentOne Reports (C1.C1Report.SectionCollection): a report's sections, by type or name; see README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace C1.C1Report
{
    public partial class SectionCollection : IEnumerable<Section>
    {
        readonly List<Section> sections = new List<Section>();

        internal SectionCollection()
        {
            foreach (SectionTypeEnum type in Enum.GetValues(typeof(SectionTypeEnum)))
                sections.Add(new Section(type.ToString(), type));
        }

        public Section this[SectionTypeEnum type] { get { return sections.First(s => s.Type == type); } }

        public Section this[string name]
        {
            get { return sections.First(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public Section Detail { get { return this[SectionTypeEnum.Detail]; } }
        public Section Header { get { return this[SectionTypeEnum.Header]; } }
        public Section Footer { get { return this[SectionTypeEnum.Footer]; } }
        public Section PageHeader { get { return this[SectionTypeEnum.PageHeader]; } }
        public Section PageFooter { get { return this[SectionTypeEnum.PageFooter]; } }

        public IEnumerator<Section> GetEnumerator() { return sections.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
