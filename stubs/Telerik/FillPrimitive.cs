// Stand-in for Telerik WinControls (Telerik.WinControls.Primitives.FillPrimitive): only the members this project calls; see README.
using System;
using Telerik.WinControls;

namespace Telerik.WinControls.Primitives
{
    public partial class FillPrimitive : VisualElement
    {
        public FillPrimitive()
        {
            GradientStyle = GradientStyles.Linear;
        }

        public GradientStyles GradientStyle { get; set; }
    }
}
