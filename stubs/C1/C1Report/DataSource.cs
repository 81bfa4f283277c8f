// Stand-in for ComponentOne Reports (C1.C1Report.DataSource): the records a report renders: a DataTable or DataView given as Recordset; see README.
using System.Data;
using System.Linq;

namespace C1.C1Report
{
    public partial class DataSource
    {
        public string ConnectionString { get; set; }
        public object Recordset { get; set; }

        internal DataView View
        {
            get
            {
                if (Recordset is DataView) return (DataView)Recordset;
                if (Recordset is DataTable) return ((DataTable)Recordset).DefaultView;
                return null;
            }
        }

        /// <summary>The names of the record source's columns.</summary>
        public string[] GetDBFieldList(bool sorted)
        {
            DataView view = View;
            if (view == null || view.Table == null) return new string[0];
            var names = view.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName);
            return (sorted ? names.OrderBy(n => n) : names).ToArray();
        }
    }
}
