// Stand-in for Telerik WinControls (Telerik.WinControls.UI.LightVisualElement): only the members this project calls; see README.
using System;
using System.Drawing;
using Telerik.WinControls;

namespace Telerik.WinControls.UI
{
    public partial class LightVisualElement : RadItem
    {
        public static readonly ElementProperty BorderColorProperty = new ElementProperty("BorderColor", Color.Empty);
        public static readonly ElementProperty NumberOfColorsProperty = new ElementProperty("NumberOfColors", 2);

        public Color BorderColor
        {
            // Gives the locally set value, or else the property's default; no theme supplies a
            // value here, unlike Telerik.
            get { return (Color)GetLocalValue(BorderColorProperty); }
            set { SetLocalValue(BorderColorProperty, value); }
        }

        public int NumberOfColors
        {
            get { return (int)GetLocalValue(NumberOfColorsProperty); }
            set { SetLocalValue(NumberOfColorsProperty, value); }
        }
    }
}
