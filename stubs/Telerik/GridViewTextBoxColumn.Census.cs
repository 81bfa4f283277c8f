// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class GridViewTextBoxColumn
    {
        private ContentAlignment textAlignment = ContentAlignment.MiddleLeft;

        /// <summary>Where the column's cells place their text.</summary>
        public ContentAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; if (Shown != null) Shown.DefaultCellStyle.Alignment = CellAlignment(value); }
        }

        internal override DataGridViewColumn CreateShown()
        {
            DataGridViewColumn shown = base.CreateShown();
            shown.DefaultCellStyle.Alignment = CellAlignment(textAlignment);
            return shown;
        }

        private static DataGridViewContentAlignment CellAlignment(ContentAlignment value)
        {
            return (DataGridViewContentAlignment)(int)value;
        }
    }
}
