// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadLabel): the designer code of the main
// window (028 FormStart) brackets its setup with ISupportInitialize; see README.
using System.ComponentModel;

namespace Telerik.WinControls.UI
{
    public partial class RadLabel : ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }
    }
}
