/*
 * Builds the Resident Flag report from an XML parameter string. It reads the unit, facility,
 * status flags, a required as-of date, an optional discharge date range and a sort order. It
 * fetches a dataset through the CensusReport proxy with a key from the cached SecurityContext and
 * binds the whole dataset to the report before filling its header formulas.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using Velreto.ServerProxy;
using System.Data;
using System.Xml;
using Velreto.Server;

namespace Velreto.Client.CensusReport
{
    public class RResidentFlag
    {
        /// <summary>
        /// Holds the dataset from the last GetReport call so callers can reach the raw rows; it is
        /// null before the first call.
        /// </summary>
        public DataSet dsData;

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);

            //parameters
            Velreto.Server.CensusReport myProxy = new Velreto.Server.CensusReport();
            int intOrgUnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            int intFacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int intInHouse = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value.ToString());
            int intHospital = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value.ToString());
            int intLOA = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value.ToString());
            // The as-of date is required: unlike the discharge dates it has no try block, so a
            // missing or unparseable value throws out of GetReport.
            DateTime dtAsOfDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int intDischarged = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value.ToString());
            int intSortOrder = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);

            //dates
            DateTime dtEndDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
            DateTime dtBeginDate = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
            // Each discharge date keeps the current time as its default when its parse fails,
            // including the null node from a missing attribute. With both missing, begin and end
            // sit at nearly the same moment.
            try
            {
                dtBeginDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value.ToString()), DateTimeKind.Unspecified);
            }
            catch { }
            try
            {
                dtEndDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value.ToString()), DateTimeKind.Unspecified);
            }
            catch { }

            // The key is generated once here and reused for the fetch below.
            string securityKey = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey();
            //filling dataset

            DataSet myData = new DataSet();
            // The empty DataSet created above is replaced by this result. Arguments are
            // positional, so their order must match the proxy method, which takes the as-of date
            // between the unit and the status flags.
            myData = myProxy.RptResidentFlagReport(intFacilityID, intOrgUnitID, dtAsOfDate, intInHouse,
            intHospital, intLOA, intDischarged, dtBeginDate, dtEndDate, intSortOrder, securityKey);
            //assigning dataset
            dsData = myData;
            RptResidentFlag myReport = new RptResidentFlag();
            // The whole dataset is handed over at once, so the report takes its tables from
            // whatever the proxy returned.
            myReport.SetDataSource(myData);
            //report params
            ((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Flag Report'";
            ((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'Report #: CEN166'";
            ((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldOrgUnitName"]).DataSource).Text = "'Unit Selected: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldStatus"]).DataSource).Text = "'Status: " + doc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldAsofDate"]).DataSource).Text = "'As of Date: " + doc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)myReport.ReportDefinition.ReportObjects["fldSortOrder"]).DataSource).Text = "'Sort Order: " + doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value.Replace("'", "''") + "'";
            return myReport;
        }
    }
}
