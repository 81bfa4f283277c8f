// Stand-in for Telerik WinControls (Telerik.WinControls.Themes.Office2010SilverTheme): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.Themes
{
    /// <summary>
    /// The Office 2010 silver theme. Themes are not drawn by this stand-in: it only names the theme
    /// that controls are given.
    /// </summary>
    public partial class Office2010SilverTheme
    {
        public string ThemeName
        {
            get { return "Office2010Silver"; }
        }

        public void DeserializeTheme()
        {
        }
    }
}
