// Stand-in for ComponentOne Reports (C1.C1Report.GroupCollection): a report's groups, by name; the first three get the GroupHeaderN/GroupFooterN sections; see README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace C1.C1Report
{
    public partial class GroupCollection : IEnumerable<Group>
    {
        readonly List<Group> groups = new List<Group>();
        readonly C1Report report;

        internal GroupCollection(C1Report report) { this.report = report; }

        public int Count { get { return groups.Count; } }

        public Group Add(string name, string groupBy, SortEnum sort)
        {
            int n = Math.Min(groups.Count, 2);
            Group group = new Group(this, name, groupBy, sort,
                report.Sections[SectionTypeEnum.GroupHeader1 + 2 * n], report.Sections[SectionTypeEnum.GroupFooter1 + 2 * n]);
            groups.Add(group);
            return group;
        }

        public bool Contains(string name)
        {
            return groups.Any(g => string.Equals(g.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public Group this[string name]
        {
            get { return groups.First(g => string.Equals(g.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public void Remove(string name)
        {
            groups.Remove(this[name]);
        }

        internal void MoveTo(Group group, int position)
        {
            groups.Remove(group);
            groups.Insert(Math.Max(0, Math.Min(position, groups.Count)), group);
        }

        public IEnumerator<Group> GetEnumerator() { return groups.ToList().GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
