// Part of the Telerik WinControls stand-in, not a Telerik class: a list that takes several items at once (AddRange). See README.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Telerik.WinControls.Data
{
    public class RangeCollection<T> : Collection<T>
    {
        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items) Add(item);
        }
    }
}
