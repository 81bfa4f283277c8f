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
            get { int i = GetIndex(name); return i < 0 ? null : this[i]; }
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
