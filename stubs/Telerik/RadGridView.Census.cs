// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    public partial class RadGridView
    {
        private RootRadElement rootElement;

        /// <summary>The grid scrolls its rows itself; the setting is kept.</summary>
        public bool AutoScroll { get; set; }

        public void BeginInit()
        {
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
        }

        public void EndInit()
        {
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }

        /// <summary>The theme the grid is drawn in (kept; the grid draws as a Windows Forms grid).</summary>
        public string ThemeName { get; set; }

        /// <summary>The grid's element tree; the stand-in's grid draws itself and holds no child elements.</summary>
        public RootRadElement RootElement
        {
            get { return rootElement ?? (rootElement = new RootRadElement()); }
        }
    }
}
