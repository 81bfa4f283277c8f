/*
 * Builds the resident days age breakdown by payor report. It reads the begin date, end date,
 * facility and gender from the XML parameters, asks the census report server for the data with a
 * security key, binds the whole returned set to a new report and fills the header formulas. Each
 * call creates its own report, unlike the contact listing, which reuses one field.
 */
using System;
using System.Data;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Velreto.Client.CensusReport
{
    public class RResidentDaysAgeBreakdownbyPayor
    {
        public DataSet dsData;

        public RResidentDaysAgeBreakdownbyPayor()
        {
        }

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument xd = new XmlDocument();
            xd.LoadXml(Params);

            Server.CensusReport objServer = new Server.CensusReport();
            // DateTime.Parse yields a Local kind when the string carries a zone offset;
            // SpecifyKind resets the kind to Unspecified, so the date is passed without one. Both
            // dates get this treatment.
            DateTime startDate = DateTime.SpecifyKind(DateTime.Parse(xd.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime endDate = DateTime.SpecifyKind(DateTime.Parse(xd.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int facilityID = Convert.ToInt32(xd.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // Gender is sent as the integer in the value attribute, while the header below shows
            // its textvalue.
            int GenderID = int.Parse(xd.SelectSingleNode("/Report/Parameter[@name='Gender']/@value").Value.ToString());

            RptResidentDaysAgeBreakdownbyPayor rReport = new RptResidentDaysAgeBreakdownbyPayor();
            // Besides the parsed values, the raw Params string is also passed to the server
            // unchanged.
            DataSet dsReport = ((ServerProxy.CensusReport)objServer).GetResidentDaysAgeBreakdownbyPayor(startDate, endDate, facilityID, Params, GenderID, ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());
            this.dsData = dsReport;
            // The whole set is bound in one call, so its table names must match those in the
            // report definition.
            rReport.SetDataSource(dsReport);
            ((FormulaFieldDefinition)((FieldObject)rReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + xd.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Days Age Breakdown by Payor'";
            ((FormulaFieldDefinition)((FieldObject)rReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN153'";
            ((FormulaFieldDefinition)((FieldObject)rReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Begin Date: " + xd.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)rReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'End Date: " + xd.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)rReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Gender: " + xd.SelectSingleNode("/Report/Parameter[@name='Gender']/@textvalue").Value + "'";

            return rReport;
        }
    }
}
