/*
 * Builds the FIN401 resident fund limit report from an XML parameter document. GetReport reads the
 * unit, facility, date, fund, payor, limit and sort choices from Params and asks the server for
 * the matching data. It converts that data's times to the report's time zone, keeps it in dsData
 * and binds it to the report. It then fills the header formula fields with the facility, title,
 * report number, user and a readable line for each chosen parameter.
 */
using System;
using Velreto.Client.Common;
using System.Xml;
using System.Data;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using Velreto.Server;

namespace Velreto.Client.ResidentFundReport
{
    /// <summary>
    /// Builds the FIN401 fund limit report, listing resident funds against a limit on a chosen
    /// date.
    /// </summary>
    public class RResidentFundLimit
    {

        /// <summary>
        /// Holds the time-zone-adjusted data set bound to the last report built.
        /// </summary>
        public DataSet dsData;

        public RResidentFundLimit()
        {
        }

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {

            XmlDocument xmld = new XmlDocument();
            // Params must be well-formed XML with a Report root; each required value below is read
            // through SelectSingleNode(...).Value, so a missing node throws and no report is
            // built.
            xmld.LoadXml(Params);

            Velreto.Server.ResidentFundReport server = new Velreto.Server.ResidentFundReport();

            int OrgUnitID = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // The date is parsed in the current culture and marked Unspecified, so it is passed as
            // a plain calendar value rather than as local or UTC time.
            DateTime AsOfDate = DateTime.SpecifyKind(DateTime.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int FacilityID = Convert.ToInt32(xmld.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int SortOrder = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int FundID = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Fund Type']/@value").Value.ToString());
            // The primary-payor filter comes from the "Show Only" choice inside the Primary Payor
            // parameter.
            int PrimaryPayor = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/Choice[@name='Show Only']/@value").Value.ToString());
            int PayorID = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Payor']/@value").Value.ToString());
            int LimitTypeID = int.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Within Limit Type']/@value").Value.ToString());
            // Defaults to zero, which is kept when the limit is missing or not a number.
            decimal WithinLimit = (decimal)0.0;
            // Any parse failure, including a missing node, is swallowed so an empty limit field
            // still runs the report.
            try
            {
                WithinLimit = decimal.Parse(xmld.SelectSingleNode("/Report/Parameter[@name='Within Limit']/@value").Value.ToString());
            }
            catch { }
            RptResidentFundLimit rpt1 = new RptResidentFundLimit();

            // All the filters go in one server call, together with a key from the cached security
            // context.
            DataSet dsSource = server.GetResidentFundLimit(OrgUnitID, FacilityID, AsOfDate, FundID, PayorID, PrimaryPayor, 
                WithinLimit, LimitTypeID, SortOrder, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // The TimeZone attribute of the Report element is the target zone of the conversion
            // below.
            String Timezone = xmld.SelectSingleNode("/Report/@TimeZone").Value.ToString();

			// Converts server times to the report's time zone before the data is bound to the
			// report.
			CommonFunctions.TZProcessDataSet(dsSource, "server", Timezone);
			dsData = dsSource;

            // Bound only after the conversion, so the report shows times in the chosen zone.
            rpt1.SetDataSource(dsSource);

            FieldDefinition fd;
            // Each header field is a formula whose text must be a quoted string literal; single
            // quotes in the value are doubled, so Oak's Wing becomes 'Oak''s Wing' and prints as
            // Oak's Wing.
            fd = ((FieldObject)rpt1.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'" + xmld.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

            fd = ((FieldObject)rpt1.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'Resident Fund Limit'";

            fd = ((FieldObject)rpt1.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'FIN401'";

            fd = ((FieldObject)rpt1.ReportDefinition.ReportObjects["fldUser"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            fd = ((FieldObject)rpt1.ReportDefinition.ReportObjects["fldParameter1"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'Unit Selected: " + xmld.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

            fd = ((FieldObject)rpt1.ReportDefinition.ReportObjects["fldParameter2"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'As of Date: " + xmld.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";

            fd = ((FieldObject)rpt1.ReportDefinition.ReportObjects["fldParameter3"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'Fund Type: " + xmld.SelectSingleNode("/Report/Parameter[@name='Fund Type']/@textvalue").Value.Replace("'", "''") + "'";

            fd = ((FieldObject)rpt1.ReportDefinition.ReportObjects["fldParameter4"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'Payor: " + xmld.SelectSingleNode("/Report/Parameter[@name='Payor']/@textvalue").Value.Replace("'", "''") + "'";

            fd = ((FieldObject)rpt1.ReportDefinition.ReportObjects["fldParameter5"]).DataSource;
            ((FormulaFieldDefinition)fd).Text = "'Within Limit: " + xmld.SelectSingleNode("/Report/Parameter[@name='Within Limit Type']/@textvalue").Value + xmld.SelectSingleNode("/Report/Parameter[@name='Within Limit']/@value").Value + "'";


            return rpt1;

        }

    }
}
