// Stand-in for ComponentOne Reports (C1.C1Report.FieldCollection): a section's fields (or, for C1Report.Fields, every section's), found by name; see README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace C1.C1Report
{
    public partial class FieldCollection : IEnumerable<Field>
    {
        readonly Section section;
        readonly C1Report report;

        internal FieldCollection(Section section) { this.section = section; }
        internal FieldCollection(C1Report report) { this.report = report; }

        internal readonly List<Field> Own = new List<Field>();

        IEnumerable<Field> All
        {
            get { return report != null ? report.Sections.SelectMany(s => s.Fields.Own) : Own; }
        }

        public int Count { get { return All.Count(); } }

        public Field Add(string name, string text, double left, double top, double width, double height)
        {
            if (section == null) throw new InvalidOperationException("Fields are added to a section.");
            Field field = new Field(section, name, text, left, top, width, height);
            Own.Add(field);
            return field;
        }

        public Field Add(string name, string text, Rectangle bounds)
        {
            return Add(name, text, bounds.X, bounds.Y, bounds.Width, bounds.Height);
        }

        public bool Contains(string name)
        {
            return All.Any(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public Field this[string name]
        {
            get { return All.First(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public void Remove(string name)
        {
            Field field = this[name];
            field.Section.Fields.Own.Remove(field);
        }

        public IEnumerator<Field> GetEnumerator() { return All.ToList().GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
