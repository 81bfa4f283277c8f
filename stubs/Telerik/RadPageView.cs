// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadPageView): only the members this project calls; see README.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>A set of pages, shown as the tabs of a tab control.</summary>
    public partial class RadPageView : TabControl, ISupportInitialize
    {
        private PageViewMode viewMode;
        private PageViewLayout viewElement = new PageViewLayout();

        public string ThemeName { get; set; }
        public string ThemeClassName { get; set; }
        public bool EnableTheming { get; set; }

        public PageViewMode ViewMode
        {
            get { return viewMode; }
            set
            {
                viewMode = value;
                viewElement = value == PageViewMode.Stack ? new RadPageViewStackElement() : new PageViewLayout();
            }
        }

        public PageViewLayout ViewElement
        {
            get { return viewElement; }
        }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }
    }
}
