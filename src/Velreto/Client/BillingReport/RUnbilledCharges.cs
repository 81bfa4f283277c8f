/*
 * Builds one of three unbilled charges reports from the same server data. GetReport parses unit,
 * date range, payor, level of care, service group, sort order and facility from the XML. It
 * fetches the dataset through the billing proxy with a cached security key and adds a copy of the
 * first table. ReportID then picks the report layout, title and report number, and every layout
 * gets the same set of named formula fields. The dataset stays in dsData.
 */
using System;

using System.Xml;
using Velreto.ServerProxy;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data;


namespace Velreto.Client.BillingReport
{
    public class RUnbilledCharges
    {

        /// <summary>
        /// Holds the last fetched dataset, with the renamed original table and its copy; each call
        /// replaces it.
        /// </summary>
        public DataSet dsData;
        public RUnbilledCharges()
        {
        }

        /// <summary>
        /// Doubles single quotes so a name placed inside a single-quoted formula literal stays one
        /// literal, so O'Neil becomes 'O''Neil'; null is returned unchanged.
        /// </summary>
        private static string EscapeFormulaString(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// All attributes read below must exist, and the numeric ones must parse as integers; a
        /// missing one throws at .Value and a malformed one throws in int.Parse or DateTime.Parse.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {

            XmlDocument xmldoc;
            xmldoc = new XmlDocument();
            // No resolver means LoadXml will not fetch DTDs or external entities named in the
            // parameter text.
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(Params);

            int OrgUnitID = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // SpecifyKind drops any Local or Utc kind from the parsed value while keeping the
            // clock time, so each date is sent as a plain calendar date.
            DateTime BeginDate = DateTime.SpecifyKind(DateTime.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime EndDate = DateTime.SpecifyKind(DateTime.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            // One Service Group parameter carries both ids: @parentvalue is the group and @value
            // the service inside it. Its @parenttextvalue and @textvalue are later printed as
            // labels.
            int ServiceGroupID = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service Group']/@parentvalue").Value.ToString());
            int ServiceID = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service Group']/@value").Value.ToString());
            int SortOrder = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int FacilityID = Convert.ToInt32(xmldoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int PayorID = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Payor']/@value").Value.ToString());
            int LevelofCareID = int.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());


            Velreto.Server.BillingReport report = new Velreto.Server.BillingReport();
            // Sets a 300000 timeout on the proxy before the one blocking request.
            report.Timeout = 300000;

            // The last argument is a new key from the SecurityContext object in the client cache,
            // which must be there before any report is built.
            dsData = report.RptUnbilledChargesSelect(OrgUnitID,
                                                     BeginDate,
                                                     EndDate,
                                                     PayorID,
                                                     LevelofCareID,
                                                     ServiceGroupID,
                                                     ServiceID,
                                                     SortOrder,
                                                     FacilityID,
                                                     ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()
                                                     );

            // The original is renamed before the copy is added because the copy keeps the server's
            // table name, and two tables with the same name in one DataSet would throw
            // DuplicateNameException.
            DataTable dtTableCopy = dsData.Tables[0].Copy();
            dsData.Tables[0].TableName = "ChargeSub";
            dsData.Tables.Add(dtTableCopy);

            // All three layouts are created, and only the one chosen below gets data and is
            // returned.
            RptUnbilledCharges report1 = new RptUnbilledCharges();
            RptUnbilledChargesbyEpisode report2 = new RptUnbilledChargesbyEpisode();
            RptUnbilledChargesbyPayor report3 = new RptUnbilledChargesbyPayor();


            ReportClass rpt;
            // ReportID 41 picks the by-episode layout, 42 the by-payor layout, and any other value
            // the plain layout.
            if (ReportID == 41)
                rpt = report2;
            else if (ReportID == 42)
                rpt = report3;
            else
                rpt = report1;



            // SetDataSource receives the whole dataset, so the chosen layout gets both the renamed
            // table and its copy. Because all layouts share this code, each must define every
            // formula field named below, or the lookup or cast fails.
            rpt.SetDataSource(dsData);
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + EscapeFormulaString(xmldoc.SelectSingleNode("/Report/@FacilityName").Value.ToString()) + "'";
            // This repeats the ReportID test above and must stay in step with it. 41 gets the
            // by-episode title and its report number, 42 the by-payor title, and any other ID the
            // plain title, so a new layout needs a branch in both places.
            if (ReportID == 41)
            {
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Unbilled Charges by Episode'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN102'";
            }
            else if (ReportID == 42)
            {
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Unbilled Charges by Payor'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN103'";
            }
            else
            {
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Unbilled Charges'";
                ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN101'";
            }
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + EscapeFormulaString(xmldoc.SelectSingleNode("/Report/@UserName").Value.ToString()) + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text = "'" + BeginDate.ToString("MM/dd/yyyy") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'" + EndDate.ToString("MM/dd/yyyy") + "'";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldUnitSelection"]).DataSource).Text = "'" + EscapeFormulaString(xmldoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString()) + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldPayor"]).DataSource).Text = "'" + EscapeFormulaString(xmldoc.SelectSingleNode("/Report/Parameter[@name='Payor']/@textvalue").Value.ToString()) + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldLevelofCare"]).DataSource).Text = "'" + EscapeFormulaString(xmldoc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.ToString()) + "'";

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldServiceGroup"]).DataSource).Text = "'" + EscapeFormulaString(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service Group']/@parenttextvalue").Value.ToString()) + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldService"]).DataSource).Text = "'" + EscapeFormulaString(xmldoc.SelectSingleNode("/Report/Parameter[@name='Service Group']/@textvalue").Value.ToString()) + "'";

            // Returns whichever layout ReportID picked, typed as ReportClass.
            return rpt;
        }

    }
}
