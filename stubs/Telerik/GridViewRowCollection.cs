// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.Collections;
using System.Collections.Generic;

namespace Telerik.WinControls.UI
{
    /// <summary>The rows of a RadGridView (RadGridView.Rows).</summary>
    public partial class GridViewRowCollection : IEnumerable<GridViewRowInfo>
    {
        private readonly RadGridView owner;

        internal GridViewRowCollection(RadGridView owner)
        {
            this.owner = owner;
        }

        /// <summary>The data rows; the grid's row for adding is not one of them.</summary>
        public int Count
        {
            get { return owner.ShownRows.Count - (owner.NewRowIndex >= 0 ? 1 : 0); }
        }

        public GridViewRowInfo this[int index]
        {
            get { return owner.RowInfo(owner.ShownRows[index]); }
        }

        public IEnumerator<GridViewRowInfo> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
