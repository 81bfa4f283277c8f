// Stand-in for Crystal Reports' Table: one table of a report, holding the rows it is given.
using System.Data;

namespace CrystalDecisions.CrystalReports.Engine
{
    public partial class Table
    {
        internal Table(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }

        /// <summary>The rows given to this table (null until given).</summary>
        internal DataTable Data { get; private set; }

        public void SetDataSource(DataTable dataTable)
        {
            this.Data = dataTable;
        }
    }
}
