// Stand-in for Telerik WinControls (Telerik.WinControls.RadControl): only the members this project calls; see README.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    /// <summary>Base of the control stand-ins that are not a plain Windows Forms control.</summary>
    public partial class RadControl : UserControl, ISupportInitialize
    {
        public string ThemeName { get; set; }
        public string ThemeClassName { get; set; }
        public bool EnableTheming { get; set; }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }
    }
}
