// Stand-in for Crystal Reports' Database: the tables a report reads its rows from.
namespace CrystalDecisions.CrystalReports.Engine
{
    public partial class Database
    {
        private readonly Tables tables = new Tables();

        public Tables Tables
        {
            get { return this.tables; }
        }
    }
}
