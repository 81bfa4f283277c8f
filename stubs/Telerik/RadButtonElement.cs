// Stand-in for Telerik WinControls (Telerik.WinControls.UI.RadButtonElement): only the members this project calls; see README.
using System;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    /// <summary>A button element: a fill, the image and the text.</summary>
    public partial class RadButtonElement : RadButtonItem
    {
        public RadButtonElement()
        {
            ShowBorder = true;
        }

        public bool ShowBorder { get; set; }

        protected override void CreateChildElements()
        {
            Children.Add(new FillPrimitive());
            Children.Add(ImagePrimitive);
        }
    }
}
