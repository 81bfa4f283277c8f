// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadPageViewPageCollection): only the members this project calls; see README.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>The pages of a RadPageView: its tab pages.</summary>
    public partial class RadPageViewPageCollection
    {
        private readonly TabControl owner;

        internal RadPageViewPageCollection(TabControl owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return owner.TabPages.Count; }
        }

        public RadPageViewPage this[int index]
        {
            get { return owner.TabPages[index] as RadPageViewPage; }
        }

        public bool Contains(RadPageViewPage page)
        {
            return owner.TabPages.Contains(page);
        }

        public void Remove(RadPageViewPage page)
        {
            owner.TabPages.Remove(page);
        }
    }
}
