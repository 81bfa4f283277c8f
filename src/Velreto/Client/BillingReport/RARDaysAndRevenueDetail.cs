/*
 * Builds a Crystal Reports document of A/R days and revenue detail from an XML parameter string.
 * GetReport reads the filters from the XML and asks the server BillingReport for a DataSet.
 * BuildSummary then adds a merged "ARDaysSummary" table to that same DataSet, after which the
 * DataSet is bound to the report and the header formula fields are filled. The private ds field
 * carries the DataSet between the two methods, so BuildSummary depends on ds already holding an
 * "ARDays" table.
 */
using System;
using System.Threading;
using System.Web;
using System.Data;
using System.Xml;
using System.Security.Cryptography;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Server;
using Velreto.ServerProxy;

namespace Velreto.Client.BillingReport
{
    public class RARDaysAndRevenueDetail
    {
        /// <summary>
        /// Shared between GetReport, which fills it, and BuildSummary, which reads it and adds a
        /// table to it.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Points at the same DataSet as ds once GetReport finishes, so callers see both the ARDays
        /// and ARDaysSummary tables.
        /// </summary>
        public DataSet dsData;

        public RARDaysAndRevenueDetail()
        {
        }

        /// <summary>
        /// Every XPath selected below must match a node, because .Value is read directly and a
        /// missing node throws. Date parameters are parsed with DateTime.Parse under the current
        /// culture.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
                        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                        // With no resolver, loading does not fetch external DTDs or entities
                        // referenced by the parameter XML.
                        doc.XmlResolver = null;
                        doc.LoadXml(Params);
                        Velreto.Server.BillingReport br = new Velreto.Server.BillingReport();
                        br.Timeout = 300000;

                        int masterID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
                        string masterText = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
                        int subBillerID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
                        string subBillerText = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
                        // When the chosen payor is the master itself (for example MasterID 12 and
                        // PayorID 12), a sub-biller ID of 0 is sent instead.
                        if (masterID == subBillerID)
                        {
                            subBillerID = 0;
                        }
                        int facilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
                        XmlNode dates = doc.SelectSingleNode("/Report/Parameter[@name='Report Dates']");
                        // Marking the kind Unspecified keeps the parsed dates from being treated
                        // as local or UTC values.
                        DateTime startDate = DateTime.SpecifyKind(DateTime.Parse(dates.Attributes["date1"].Value.ToString()), DateTimeKind.Unspecified);
                        DateTime endDate = DateTime.SpecifyKind(DateTime.Parse(dates.Attributes["date2"].Value.ToString()), DateTimeKind.Unspecified);
                        int orgUnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
                        int sortOrder = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
                        int locID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());
                        RptARDaysAndRevenueDetail RPTReport = new RptARDaysAndRevenueDetail();

                        // BuildSummary must run after this call fills ds and before SetDataSource,
                        // or the report would be bound without the ARDaysSummary table.
                        ds = br.GetARDaysAndRevenueDetail(startDate, endDate, subBillerID, facilityID, orgUnitID, masterID, sortOrder, locID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                        BuildSummary();
                        dsData = ds;

                        // Each formula text is a Crystal string literal in single quotes, so
                        // embedded quotes are doubled: a facility named O'Neil becomes 'O''Neil'.
                        RPTReport.SetDataSource(ds);
                        ((FormulaFieldDefinition)(((FieldObject)(RPTReport.ReportDefinition.ReportObjects["fldFacilityName"])).DataSource)).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
                        ((FormulaFieldDefinition)(((FieldObject)(RPTReport.ReportDefinition.ReportObjects["fldReportTitle"])).DataSource)).Text = "'A/R Days And Revenue Detail'";
                        ((FormulaFieldDefinition)(((FieldObject)(RPTReport.ReportDefinition.ReportObjects["fldReportNumber"])).DataSource)).Text = "'FIN331'";
                        ((FormulaFieldDefinition)(((FieldObject)(RPTReport.ReportDefinition.ReportObjects["fldUser"])).DataSource)).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
                        ((FormulaFieldDefinition)(((FieldObject)(RPTReport.ReportDefinition.ReportObjects["fldParameter1"])).DataSource)).Text = "'Unit Selected: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
                        ((FormulaFieldDefinition)(((FieldObject)(RPTReport.ReportDefinition.ReportObjects["fldParameter2"])).DataSource)).Text = "'Begin Date: " + startDate.ToString("MM/dd/yyyy") + "'";
                        ((FormulaFieldDefinition)(((FieldObject)(RPTReport.ReportDefinition.ReportObjects["fldParameter3"])).DataSource)).Text = "'End Date: " + endDate.ToString("MM/dd/yyyy") + "'";
                        ((FormulaFieldDefinition)(((FieldObject)(RPTReport.ReportDefinition.ReportObjects["fldParameter5"])).DataSource)).Text = "'Payor: " + masterText.Replace("'", "''") + " - " + subBillerText.Replace("'", "''") + "'";
                        ((FormulaFieldDefinition)(((FieldObject)(RPTReport.ReportDefinition.ReportObjects["fldParameter4"])).DataSource)).Text = "'Sort Order: " + doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value.ToString() + "'";
                        ((FormulaFieldDefinition)(((FieldObject)(RPTReport.ReportDefinition.ReportObjects["fldParameter6"])).DataSource)).Text = "'Level of Care: " + doc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";

                        return RPTReport;
        }

        /// <summary>
        /// Collapses ARDays rows into runs of consecutive service dates that share episode, rate
        /// and subplan, summing their day and money columns into one ARDaysSummary row.
        /// </summary>
        public void BuildSummary()
        {
            // Clone copies only the schema, so the new table starts empty with the same columns
            // plus EndDate.
            DataTable TempTable = ds.Tables["ARDays"].Clone();
            TempTable.TableName = "ARDaysSummary";
            TempTable.Columns.Add(new DataColumn("EndDate", typeof(System.DateTime)));

            ds.Tables.Add(TempTable);

            // Stays false when ARDays has no rows, so the final Add below is skipped and the
            // summary table stays empty.
            bool razCatch = false; 

            // Sorting on the grouping keys and then ServiceDate puts rows of one run next to each
            // other with ascending dates; the merge test below relies on that order.
            DataView myDV = new DataView(ds.Tables["ARDays"], "", "Subplan, EpisodeID, Rate, ServiceDate", DataViewRowState.CurrentRows);

            // This row is replaced on the first iteration; it exists only so currentRow is never
            // unassigned.
            DataRow currentRow = ds.Tables["ARDaysSummary"].NewRow();
            foreach (DataRowView dr in myDV)
            {
                if (razCatch == false) //this is the first row
                {
                    currentRow = ds.Tables["ARDaysSummary"].NewRow();
                    foreach (DataColumn dc in ds.Tables["ARDays"].Columns)
                    {
                        currentRow[dc.ColumnName] = dr[dc.ColumnName];
                    }
                    currentRow["EndDate"] = dr["ServiceDate"];
                    razCatch = true;
                }
                else //check to see if this can be grouped with the previous row
                {                    
                    // Dates round-trip through ToString and Parse, so they are read back under the
                    // current culture.
                    DateTime cx = DateTime.Parse(currentRow["EndDate"].ToString());
                    DateTime dy = DateTime.Parse(dr["ServiceDate"].ToString());
                    // A row joins the current run when episode, rate and subplan match and its
                    // date is no later than one day after the run's EndDate. A run ending 03/05
                    // absorbs a row dated 03/06, but a row dated 03/07 starts a new group. The
                    // (int) casts require boxed Int32 values, and a DBNull would throw.
                    if ((int)dr["EpisodeID"] == (int)currentRow["EpisodeID"] && (Convert.ToDecimal(dr["Rate"]) == Convert.ToDecimal(currentRow["Rate"])) && (dr["Subplan"].ToString() == currentRow["Subplan"].ToString()) && (DateTime.Compare(cx.AddDays(1), dy) >= 0))
                    {//if true, then Episode and Rate are the same
                        // ServiceDate keeps the run's first date while EndDate moves forward, so a
                        // summary row covers ServiceDate through EndDate.
                        currentRow["EndDate"] = dy;
                        currentRow["Days"] = (int)currentRow["Days"] + (int)dr["Days"];
                        currentRow["NetVELLABEXRevenue"] = Convert.ToDecimal(currentRow["NetVELLABEXRevenue"]) + Convert.ToDecimal(dr["NetVELLABEXRevenue"]);
                        currentRow["RevenueCollected"] = Convert.ToDecimal(currentRow["RevenueCollected"]) + Convert.ToDecimal(dr["RevenueCollected"]);
                        currentRow["CoInsDays"] = (int)currentRow["CoInsDays"] + (int)dr["CoInsDays"];
                        currentRow["CoInsCollected"] = Convert.ToDecimal(currentRow["CoInsCollected"]) + Convert.ToDecimal(dr["CoInsCollected"]);
                        currentRow["CoInsDaysOpen"] = (int)currentRow["CoInsDaysOpen"] + (int)dr["CoInsDaysOpen"];
                        currentRow["VELLABEXDaysOpen"] = (int)currentRow["VELLABEXDaysOpen"] + (int)dr["VELLABEXDaysOpen"];
                        currentRow["TotalAmtCollected"] = Convert.ToDecimal(currentRow["TotalAmtCollected"]) + Convert.ToDecimal(dr["TotalAmtCollected"]);
                    }
                    else //this is a new group
                    {
                        // A finished group is added only when a non-matching row arrives; the last
                        // open group is added after the loop.
                        ds.Tables["ARDaysSummary"].Rows.Add(currentRow);

                        currentRow = ds.Tables["ARDaysSummary"].NewRow();
                        foreach (DataColumn dc in ds.Tables["ARDays"].Columns)
                        {
                            currentRow[dc.ColumnName] = dr[dc.ColumnName];
                        }
                        currentRow["EndDate"] = dr["ServiceDate"];
               }
                }
            } //foreach
            

            // Adds the final open group, which no later row could close.
            if(razCatch == true)
            ds.Tables["ARDaysSummary"].Rows.Add(currentRow);
        }



    }
}
