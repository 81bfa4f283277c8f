// Stand-in for Telerik WinControls (Telerik.WinControls.Primitives.ImagePrimitive): only the members this project calls; see README.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.WinControls;

namespace Telerik.WinControls.Primitives
{
    public partial class ImagePrimitive : VisualElement
    {
        public Image Image { get; set; }
        public SmoothingMode SmoothingMode { get; set; }
    }
}
