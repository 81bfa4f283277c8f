// Stand-in for Crystal Reports' Tables: a report's tables by name, in the order they were given;
// a table the report has not seen is made the first time its name is read.
using System.Collections;
using System.Collections.Generic;

namespace CrystalDecisions.CrystalReports.Engine
{
    public partial class Tables : IEnumerable
    {
        private readonly List<Table> tables = new List<Table>();

        public Table this[string name]
        {
            get
            {
                foreach (Table table in this.tables)
                {
                    if (string.Equals(table.Name, name, System.StringComparison.OrdinalIgnoreCase))
                    {
                        return table;
                    }
                }
                Table made = new Table(name);
                this.tables.Add(made);
                return made;
            }
        }

        /// <summary>A table by position; one the report has not seen is made on first use.</summary>
        public Table this[int index]
        {
            get
            {
                while (this.tables.Count <= index)
                {
                    this.tables.Add(new Table("Table" + (this.tables.Count + 1)));
                }
                return this.tables[index];
            }
        }

        public int Count
        {
            get { return this.tables.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return this.tables.GetEnumerator();
        }
    }
}
