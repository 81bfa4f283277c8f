// Stand-in for Telerik WinControls (Telerik.WinControls.VisualElement): only the members this project calls; see README.
using System;
using System.Drawing;

namespace Telerik.WinControls
{
    public partial class VisualElement : RadElement
    {
        public static readonly ElementProperty BackColorProperty = new ElementProperty("BackColor", Color.Empty);
        public static readonly ElementProperty ForeColorProperty = new ElementProperty("ForeColor", Color.Empty);

        /// <summary>
        /// This reads only the local value, whereas Telerik returns the effective value, which
        /// themes can supply.
        /// </summary>
        public Color BackColor
        {
            get { return (Color)GetLocalValue(BackColorProperty); }
            set { SetLocalValue(BackColorProperty, value); }
        }

        public Color ForeColor
        {
            get { return (Color)GetLocalValue(ForeColorProperty); }
            set { SetLocalValue(ForeColorProperty, value); }
        }
    }
}
