// Stand-in for ComponentOne's print document (C1.C1Preview.C1PrintDocument), as C1Report.Render
// makes it: the report's header lines and its rendered rows; see README.
using System.Collections.Generic;
using System.Data;

namespace C1.C1Preview
{
    public partial class C1PrintDocument
    {
        public List<string> Lines { get; } = new List<string>();
        public DataTable Rows { get; } = new DataTable("Report");
    }
}
