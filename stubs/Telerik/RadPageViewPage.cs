// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadPageViewPage): only the members this project calls; see README.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>One page of a RadPageView, shown as a tab page.</summary>
    public partial class RadPageViewPage : TabPage
    {
        public SizeF ItemSize { get; set; }
    }
}
