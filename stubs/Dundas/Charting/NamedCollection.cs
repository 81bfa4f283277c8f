// Stand-in for Dundas Charting for WinForms (Dundas.Charting.WinControl; not served by any registry):
// the named collections of a Chart (ChartAreas, Legends, Titles, Series).
using System.Collections.Generic;

namespace Dundas.Charting.WinControl
{
    public interface INamedElement
    {
        string Name { get; set; }
    }

    public partial class NamedCollection<T> : List<T> where T : class, INamedElement, new()
    {
        public T this[string name]
        {
            get { int i = GetIndex(name); return i < 0 ? null : this[i]; }
        }

        public int GetIndex(string name)
        {
            return FindIndex(delegate(T t) { return t.Name == name; });
        }

        public T Add(string name)
        {
            T t = new T();
            t.Name = name;
            Add(t);
            return t;
        }
    }
}
