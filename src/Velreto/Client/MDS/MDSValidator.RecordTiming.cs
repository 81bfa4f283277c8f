/*
 * Builds a table of record-timing warnings for one episode's MDS records, fetched from the server
 * with a key from the cached security context. The method makes two passes over the rows in the
 * order the server returns them. The first pass checks dated A, Y and Q family records against a
 * 92-day limit. The second checks only the A and Y families against 366 days, comparing VB2 dates.
 * Each pass adds at most one "Non-Fatal Error" row to a table with Type and Description columns,
 * the same Type values MDSErrorColumn reads to pick its text colour.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Velreto.Server;

namespace Velreto.Client.MDS
{
	public partial class MDSValidator
	{
        /// <summary>
        /// Returns an empty Errors table when no record is flagged. Row i is only compared with
        /// rows after it, so the server's row order decides which pairs are checked.
        /// </summary>
        public static DataTable CheckRecordTiming(int EpisodeID)
        {
            DataTable ErrorTab = new DataTable("Errors");
            ErrorTab.Columns.Add(new DataColumn("Type", typeof(string)));
            ErrorTab.Columns.Add(new DataColumn("Description", typeof(string)));

            Velreto.Server.MDS ServerMDS = new Velreto.Server.MDS();

            // The key comes from the SecurityContext stored in the client cache under that name,
            // so it must be cached before this runs.
            DataSet MDSDataSet = ServerMDS.GetMDSValidation_All(EpisodeID, 
                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            DataTable MDSTable = MDSDataSet.Tables["MDS"];

            // Valid is shared by both passes and reset to false for each dated record, so only the
            // outcome for the current row decides whether a warning is added.
            bool Valid = true;

            for (int i = 0; i < MDSDataSet.Tables["MDS"].Rows.Count; i++)
            {
                // Covers the A, Y and Q families with their M and O variants. Rows of any other
                // type are skipped here and, in the inner loop, never clear a warning.
                if (MDSTable.Rows[i]["RecordType"].ToString() == "A" ||
                    MDSTable.Rows[i]["RecordType"].ToString() == "AM" ||
                    MDSTable.Rows[i]["RecordType"].ToString() == "AO" ||
                    MDSTable.Rows[i]["RecordType"].ToString() == "Y" ||
                    MDSTable.Rows[i]["RecordType"].ToString() == "YM" ||
                    MDSTable.Rows[i]["RecordType"].ToString() == "YO" ||
                    MDSTable.Rows[i]["RecordType"].ToString() == "Q" ||
                    MDSTable.Rows[i]["RecordType"].ToString() == "QM" ||
                    MDSTable.Rows[i]["RecordType"].ToString() == "QO")
                {
                    if (MDSTable.Rows[i]["R2B"] != DBNull.Value)
                    {
                        Valid = false;

                        // The last row has no successor, so it passes only while under 92 days
                        // old: 30 days old passes, 100 days is flagged.
                        if (i == MDSDataSet.Tables["MDS"].Rows.Count - 1)
                        {
                            if (MDSTable.Rows[i]["R2B"] != DBNull.Value &&
                                DateTime.Today.Subtract((DateTime)MDSTable.Rows[i]["R2B"]).Days < 92)
                                Valid = true;
                        }
                        else
                        {
                            // Any one later qualifying row clears row i, not just the next one.
                            // With row i 200 days old, a later row dated 60 days after it makes
                            // Overdue false and sets Valid. A later row 120 days after it leaves
                            // Overdue true.
                            for (int j = i+1; j < MDSTable.Rows.Count; j++)
                            {
                                bool Overdue = true;

                                if (MDSTable.Rows[j]["RecordType"].ToString() == "A" ||
                                        MDSTable.Rows[j]["RecordType"].ToString() == "AM" ||
                                        MDSTable.Rows[j]["RecordType"].ToString() == "AO" ||
                                        MDSTable.Rows[j]["RecordType"].ToString() == "Y" ||
                                        MDSTable.Rows[j]["RecordType"].ToString() == "YM" ||
                                        MDSTable.Rows[j]["RecordType"].ToString() == "YO" ||
                                        MDSTable.Rows[j]["RecordType"].ToString() == "Q" ||
                                        MDSTable.Rows[j]["RecordType"].ToString() == "QM" ||
                                        MDSTable.Rows[j]["RecordType"].ToString() == "QO")
                                {
                                    // Overdue stays true when row j lacks an R2B date. It becomes
                                    // false unless both the gap to row j and row i's age are 92
                                    // days or more.
                                    if (MDSTable.Rows[i]["R2B"] != DBNull.Value && MDSTable.Rows[j]["R2B"] != DBNull.Value)
                                        Overdue = ((DateTime)MDSTable.Rows[j]["R2B"]).Subtract((DateTime)MDSTable.Rows[i]["R2B"]).Days >= 92
                                                && DateTime.Today.Subtract((DateTime)MDSTable.Rows[i]["R2B"]).Days >= 92;
                                }

                                if (!Overdue)
                                    Valid = true;
                            }
                        }

                        // The row-count check keeps this to a single quarterly warning however
                        // many records fail.
                        if (!Valid && ErrorTab.Rows.Count == 0)
                        {
                            ErrorTab.Rows.Add(new object[] {"Non-Fatal Error", "Invalid Record Timing: " +
                                "A standard MDS assessment is due every quarter."});
                        }
                    }
                }
            }

            // The second pass excludes the Q family and uses a 366-day limit.
            for (int i = 0; i < MDSDataSet.Tables["MDS"].Rows.Count; i++)
            {
                if (MDSTable.Rows[i]["RecordType"].ToString() == "A" ||
                    MDSTable.Rows[i]["RecordType"].ToString() == "AM" ||
                    MDSTable.Rows[i]["RecordType"].ToString() == "AO" ||
                    MDSTable.Rows[i]["RecordType"].ToString() == "Y" ||
                    MDSTable.Rows[i]["RecordType"].ToString() == "YM" ||
                    MDSTable.Rows[i]["RecordType"].ToString() == "YO")
                {
                    if (MDSTable.Rows[i]["R2B"] != DBNull.Value)
                    {
                        Valid = false;

                        if (i == MDSDataSet.Tables["MDS"].Rows.Count - 1)
                        {
                            if (MDSTable.Rows[i]["R2B"] != DBNull.Value &&
                                DateTime.Today.Subtract((DateTime)MDSTable.Rows[i]["R2B"]).Days < 366)
                                Valid = true;
                        }
                        else
                        {
                            for (int j = i+1; j < MDSTable.Rows.Count; j++)
                            {
                                bool Overdue = true;

                                if (MDSTable.Rows[j]["RecordType"].ToString() == "A" ||
                                    MDSTable.Rows[j]["RecordType"].ToString() == "AM" ||
                                    MDSTable.Rows[j]["RecordType"].ToString() == "AO" ||
                                    MDSTable.Rows[j]["RecordType"].ToString() == "Y" ||
                                    MDSTable.Rows[j]["RecordType"].ToString() == "YM" ||
                                    MDSTable.Rows[j]["RecordType"].ToString() == "YO")
                                {
                                    // Here the gap and age are measured from VB2, and Overdue
                                    // stays true if either row's VB2 is null.
                                    if (MDSTable.Rows[i]["VB2"] != DBNull.Value && MDSTable.Rows[j]["VB2"] != DBNull.Value)
                                        Overdue = ((DateTime)MDSTable.Rows[j]["VB2"]).Subtract((DateTime)MDSTable.Rows[i]["VB2"]).Days >= 366 &&
                                            DateTime.Today.Subtract((DateTime)MDSTable.Rows[i]["VB2"]).Days >= 366;
                                }

                                if (!Overdue)
                                    Valid = true;
                            }
                        }

                        // The yearly warning is added only while exactly one row is already
                        // present, so it can appear at most once.
                        if (!Valid && ErrorTab.Rows.Count == 1)
                        {
                            ErrorTab.Rows.Add(new object[] {"Non-Fatal Error", "Invalid Record Timing: " +
                                "A full assessment is due every year."});
                        }
                    }
                }
            }
            return ErrorTab;
        }

    }
}
