// Stand-in for Telerik WinControls (Telerik.WinControls.RoundRectShape): only the members this project calls; see README.
using System;

namespace Telerik.WinControls
{
    public partial class RoundRectShape : ElementOutline
    {
        public RoundRectShape() : this(5) { }

        public RoundRectShape(int radius)
        {
            Radius = radius;
        }

        public int Radius { get; set; }
    }
}
