// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadPageView): the members XFacilityReports calls; see README.
using System;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class RadPageView
    {
        private RadPageViewPageCollection pages;

        public event EventHandler SelectedPageChanged;

        /// <summary>
        /// These accessors only keep the value; Telerik's page view uses them to size its content
        /// area and items.
        /// </summary>
        public int ContentMinimumHeight { get; set; }
        public Padding ItemPadding { get; set; }
        public PageViewItemSizeMode ItemSizeMode { get; set; }

        public RadPageViewPageCollection Pages
        {
            get
            {
                if (pages == null) { pages = new RadPageViewPageCollection(this); }
                return pages;
            }
        }

        public RadPageViewPage SelectedPage
        {
            get { return SelectedTab as RadPageViewPage; }
            set { SelectedTab = value; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            OnSelectedPageChanged(e);
        }

        protected virtual void OnSelectedPageChanged(EventArgs e)
        {
            if (SelectedPageChanged != null) { SelectedPageChanged(this, e); }
        }
    }
}
