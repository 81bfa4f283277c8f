// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadLabel): the label sizes itself to its
// text, as the main window's resident name label (FormStart, designed 49x22) expects; see README.
namespace Telerik.WinControls.UI
{
    public partial class RadLabel
    {
        public RadLabel()
        {
            AutoSize = true;
        }
    }
}
