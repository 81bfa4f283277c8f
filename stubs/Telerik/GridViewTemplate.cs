// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.ComponentModel;

namespace Telerik.WinControls.UI
{
    /// <summary>The grid's settings for its rows (RadGridView.MasterTemplate); it keeps what it is given.</summary>
    public partial class GridViewTemplate : ISupportInitialize
    {
        /// <summary>The grid shows a row for adding (RadGridView.AllowUserToAddRows).</summary>
        public bool AllowAddNewRow { get { return Owner.AllowUserToAddRows; } set { Owner.AllowUserToAddRows = value; } }
        public bool AllowDeleteRow { get { return Owner.AllowUserToDeleteRows; } set { Owner.AllowUserToDeleteRows = value; } }
        public bool AllowEditRow { get { return !Owner.ReadOnly; } set { Owner.ReadOnly = !value; } }
        public bool EnableFiltering { get; set; }
        public bool ShowRowHeaderColumn { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
