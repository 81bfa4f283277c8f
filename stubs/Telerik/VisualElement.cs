// Stand-in for Telerik WinControls (Telerik.WinControls.VisualElement): only the members this project calls; see README.
using System;
using System.Drawing;

namespace Telerik.WinControls
{
    public partial class VisualElement : RadElement
    {
        public static readonly RadProperty BackColorProperty = new RadProperty("BackColor", Color.Empty);
        public static readonly RadProperty ForeColorProperty = new RadProperty("ForeColor", Color.Empty);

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
