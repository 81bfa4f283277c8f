/*
 * Declares an internal class with a private nested class, each with only an empty constructor and
 * no other members.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using C1.Win.C1Command;

namespace XFacilityReports
{
    internal class DSSummaryCensus
    {
        public DSSummaryCensus()
        {
        }

        /// <summary>
        /// Being private, this type can be created only by code inside DSSummaryCensus.
        /// </summary>
        private class SummaryCensusDataTable
        {
            public SummaryCensusDataTable()
            {
            }
        }
    }
}
