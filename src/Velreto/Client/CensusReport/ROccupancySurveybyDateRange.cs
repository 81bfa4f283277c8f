/*
 * Builds the Occupancy Survey by Date Range Crystal report from an XML parameter string. GetReport
 * reads the unit and date range, forces both dates to unspecified kind and fetches rows with a
 * raised timeout. The result is passed through CommonFunctions.TZProcessDataSet with the Report's
 * TimeZone, stored in dsData and bound to the RptOccupancySurveybyDateRange design. The header
 * formulas are then filled, using the raw date text from the parameters.
 */
using System;
using System.Data;
using System.Xml;
using System.Web.Services;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;
namespace Velreto.Client.CensusReport
{
    public class ROccupancySurveybyDateRange
    {
        /// <summary>
        /// Null until GetReport stores the processed DataSet in it.
        /// </summary>
        public DataSet dsData;
        public ROccupancySurveybyDateRange()
        {

        }

        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            //Get ParamDoc
            XmlDocument ParamDoc = new XmlDocument();
            // Params must be XML with a Report root. A missing attribute returns null from
            // SelectSingleNode, and .Value then throws.
            ParamDoc.LoadXml(Params);

            Velreto.Server.CensusReport CR = new Velreto.Server.CensusReport();

            int OrgId = int.Parse(ParamDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // DateTime.Parse gives Local kind when the text carries an offset or Z. SpecifyKind
            // resets the kind to Unspecified, so neither date is marked local or UTC when passed
            // on.
            DateTime BeginDate = DateTime.SpecifyKind(DateTime.Parse(ParamDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);

            DateTime EndDate = DateTime.SpecifyKind(DateTime.Parse(ParamDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);


            int FacilityId = Convert.ToInt32(ParamDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // The key is generated once here and reused for the fetch. The user name is read from
            // the cache again further down.
            string Key = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey();

            DataSet Occupancy_Survey_by_Date_Range_DataSet = new DataSet();
            // Set before the fetch so this call runs under that timeout.
            CR.Timeout = 800000;
            Occupancy_Survey_by_Date_Range_DataSet = CR.RptOccupancySurveybyDateRangeSelect(FacilityId, OrgId, BeginDate, EndDate, Key);
            // TimeZone comes from an attribute on Report, not from a Parameter. It is passed as
            // the target of the processing together with "server", an empty array and an array
            // holding DOB.
            string TimeZone = ParamDoc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            CommonFunctions.TZProcessDataSet(Occupancy_Survey_by_Date_Range_DataSet, "server", TimeZone, new string[] { }, new string[] { "DOB" });
            dsData = Occupancy_Survey_by_Date_Range_DataSet;

            //Draw Report
            RptOccupancySurveybyDateRange CensusReport = new RptOccupancySurveybyDateRange();
            // These labels print the original @value text for both dates, not the parsed DateTime.
            // EndofCycle1 repeats the End Date text alone, and every value is single-quoted for
            // Crystal.
            CensusReport.SetDataSource(Occupancy_Survey_by_Date_Range_DataSet);

            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + ParamDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Occupancy Survey by Date Range'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN171'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + ParamDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Begin Date: " + ParamDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString() + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'End Date: " + ParamDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString() + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["EndofCycle1"]).DataSource).Text = "'" + ParamDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString() + "'";

            // The returned report and dsData share the same processed DataSet.
            return CensusReport;
        }
    }
}
