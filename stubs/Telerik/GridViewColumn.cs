// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>A column of a RadGridView; what it is given is shown on the grid column that shows it.</summary>
    public partial class GridViewColumn
    {
        private string headerText;
        private int width;
        private bool isVisible = true;

        /// <summary>The grid's own column that shows this one (set by RadGridView when the column is added).</summary>
        internal DataGridViewColumn Shown { get; set; }

        public string Name { get; set; }
        public string FieldName { get; set; }

        public string HeaderText
        {
            get { return headerText; }
            set { headerText = value; if (Shown != null) Shown.HeaderText = value; }
        }

        public int Width
        {
            get { return width; }
            set { width = value; if (Shown != null && value > 0) Shown.Width = value; }
        }

        public bool IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; if (Shown != null) Shown.Visible = value; }
        }
    }
}
