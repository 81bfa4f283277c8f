// Stand-in for Telerik WinControls (Telerik.WinControls.RootRadElement): only the members this project calls; see README.
using System.Drawing;

namespace Telerik.WinControls
{
    /// <summary>The top element of a control; keeps the values it is given.</summary>
    public partial class RootRadElement : RadElement
    {
        public Rectangle ControlBounds { get; set; }
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
    }
}
