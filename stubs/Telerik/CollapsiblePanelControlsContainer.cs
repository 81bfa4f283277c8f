// Stand-in for Telerik WinControls (Telerik.WinControls.UI.CollapsiblePanelControlsContainer): only the members this project calls; see README.
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>The panel that holds the controls of a collapsible panel.</summary>
    public partial class CollapsiblePanelControlsContainer : Panel, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
