using System;
using System.Collections.Generic;

namespace Velreto.Client.Dashboard.Admin
{
    /// <summary>
    /// Raised by the page layout dialog: the new row/column styles and the rows and columns deleted.
    /// </summary>
    public class PageLayoutChangeEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
        public dsTableLayout TableLayout { get; set; }
        public List<int> DeletedRows { get; set; }
        public List<int> DeletedColumns { get; set; }

        public PageLayoutChangeEventArgs()
        {
            DeletedRows = new List<int>();
            DeletedColumns = new List<int>();
        }
    }
}
