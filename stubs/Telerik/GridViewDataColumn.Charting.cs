// Stand-in for Telerik WinControls (Telerik.WinControls.UI grid): only the members this project calls; see README.
using System;

namespace Telerik.WinControls.UI
{
    public partial class GridViewDataColumn
    {
        private string formatString;

        public Type DataType { get; set; }

        /// <summary>A composite format ("{0:d}"); the shown column formats its cells with it.</summary>
        public string FormatString
        {
            get { return formatString; }
            set
            {
                formatString = value;
                if (Shown != null) Shown.DefaultCellStyle.Format = RadGridView.CellFormat(value);
            }
        }
    }
}
