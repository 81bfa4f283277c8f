// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class GridViewTemplate
    {
        private GridViewSelectionMode selectionMode;

        /// <summary>FullRowSelect: a click selects the whole row.</summary>
        public GridViewSelectionMode SelectionMode
        {
            get { return selectionMode; }
            set { selectionMode = value; if (Owner != null) Owner.SelectionMode = DataGridViewSelectionMode.FullRowSelect; }
        }
    }
}
