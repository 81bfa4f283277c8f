/*
 * Makes a DataTable available to C1Report script expressions as the object named
 * ReportScriptHelper, with filtered counts, distinct counts, averages and sums over its rows.
 * InitializeReport must run on a report before its formulas can call these methods, and each
 * method returns 0 when no table was given.
 */
using System;
using C1.C1Report;
using System.Data;

namespace Velreto.Client.EMRReportView
{
    public class ReportScriptHelper
    {
        private DataTable mdtSource;

        #region Constructors
        public ReportScriptHelper(C1Report report, DataTable table)
        {
            mdtSource = table;
            report.ExposeScriptObjects = true;
        }
        #endregion

        #region Methods

        public static void InitializeReport(C1Report report, DataTable table)
        {
            ReportScriptHelper helper = new ReportScriptHelper(report, table);
            report.AddScriptObject("ReportScriptHelper", helper);
        }

        #region Counts

        public int CountConditional(string pFilter)
        {
            if (mdtSource == null)
            {
                return 0;
            }
            // pFilter uses DataTable.Select expression syntax, for example Status = 'Open'.
            return mdtSource.Select(pFilter).Length;
        }

        public int CountDistinctConditional(string pDataMember, string pFilter)
        {
            if (mdtSource == null)
            {
                return 0;
            }
            // Rows that match the filter are reduced to the distinct values of one column, so the
            // row count is the number of distinct values.
            DataView view = new DataView(mdtSource, pFilter, string.Empty, DataViewRowState.CurrentRows);
            DataTable table = view.ToTable(string.Empty, true, new string[] { pDataMember });
            return table.Rows.Count;
        }

        #endregion

        #region Averages

        public float AverageConditional(string pDataMember, string pFilter)
        {
            if (mdtSource == null)
            {
                return 0;
            }
            float count = 0;
            float sum = 0;
            foreach (DataRow row in mdtSource.Select(pFilter))
            {
                if (row[pDataMember] != DBNull.Value)
                {
                    string str = Convert.ToString(row[pDataMember]);
                    if (str.Length > 0)
                    {
                        try
                        {
                            sum += (float)Convert.ToDouble(row[pDataMember]);
                            count++;
                        }
                        catch { }
                    }
                }
            }
            // Max(1, count) returns 0 instead of dividing by zero when no value qualifies.
            return sum / Math.Max(1, count);
        }
        #endregion
        #region Sums

        public float SumConditional(string pDataMember, string pFilter)
        {
            if (mdtSource == null)
            {
                return 0;
            }
            float sum = 0;
            // Skips the same nulls, blanks and unconvertible values as AverageConditional and
            // accumulates in float.
            foreach (DataRow row in mdtSource.Select(pFilter))
            {
                if (row[pDataMember] != DBNull.Value)
                {
                    string svalue = Convert.ToString(row[pDataMember]);
                    if (svalue.Length > 0)
                    {
                        try
                        {
                            sum += (float)Convert.ToDouble(row[pDataMember]);
                        }
                        catch { }
                    }
                }
            }
            return sum;
        }

        #endregion

        #endregion
    }
}
