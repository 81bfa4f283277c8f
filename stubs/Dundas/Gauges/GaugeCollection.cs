// Stand-in for Dundas Gauges for WinForms (Dundas.Gauges.WinControl; not served by any registry):
// called members only; the container draws its gauges plainly with GDI+.
using System.Collections.Generic;

namespace Dundas.Gauges.WinControl
{
    public interface INamedElement
    {
        string Name { get; set; }
    }

    public partial class GaugeCollection<T> : List<T> where T : class, INamedElement
    {
        public T this[string name]
        {
            get { int i = GetIndex(name); return i < 0 ? null : base[i]; }
            set { int i = GetIndex(name); if (i < 0) Add(value); else base[i] = value; }
        }

        /// <summary>By position (an int) or by name (a string).</summary>
        public T this[object index]
        {
            get { return index is string ? this[(string)index] : base[System.Convert.ToInt32(index)]; }
            set { if (index is string) this[(string)index] = value; else base[System.Convert.ToInt32(index)] = value; }
        }

        public int GetIndex(string name)
        {
            return FindIndex(delegate(T t) { return t.Name == name; });
        }

        public T GetByName(string name)
        {
            return this[name];
        }
    }
}
