// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.Drawing;

namespace Telerik.WinControls
{
    public partial class VisualElement
    {
        public static readonly ElementProperty FontProperty = new ElementProperty("Font", null);
    }
}
