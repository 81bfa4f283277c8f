// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadLabel): only the members this project calls; see README.
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>A label: shows its Text as a Windows Forms label does.</summary>
    public partial class RadLabel : Label, ISupportInitialize
    {
        private readonly RootRadElement rootElement = new RootRadElement();

        public RootRadElement RootElement
        {
            get { return rootElement; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
