// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
namespace Telerik.WinControls.UI
{
    public partial class GridViewColumn
    {
        private bool readOnly;

        /// <summary>The column's cells are not edited.</summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; if (Shown != null) Shown.ReadOnly = value; }
        }

        public int MinWidth { get; set; }
        public bool AllowFiltering { get; set; }
    }
}
