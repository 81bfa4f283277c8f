/*
 * Builds the Medicaid Bedhold Occupancy Rate Crystal report from an XML parameter string.
 * GetReport reads facility, unit, an as-of date, a transfer type and a sort order, then fetches
 * rows with a raised timeout. The returned set is passed through CommonFunctions.TZProcessDataSet
 * before it is stored in dsData. After the header formulas are filled, only its first table is
 * bound to the report.
 */
using System;
using System.Data;
using System.Xml;
using System.Web.Services;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.CensusReport
{
    /// <summary>
    /// It has no access modifier, so the class is internal to its assembly, unlike its sibling
    /// report builders.
    /// </summary>
    class RMedicaidBedholdOccupancy
    {
        public DataSet dsData;
        public RMedicaidBedholdOccupancy()
        {

        }

        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            // The empty DataSet created here is replaced by the server result.
            DataSet ds_print = new DataSet();

            // The design is created before parsing and is bound only at the very end.
            RptMedicaidBedholdOccupancy CensusReport = new RptMedicaidBedholdOccupancy();
           
            XmlDocument ParamDoc = new XmlDocument();
            // Params must be XML with a Report root. Any missing attribute makes SelectSingleNode
            // return null, and its .Value throws.
            ParamDoc.LoadXml(Params);

            Velreto.Server.CensusReport Report = new Velreto.Server.CensusReport();

            int FacilityId = Convert.ToInt32(ParamDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int OrgId = int.Parse(ParamDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // The as-of label later uses the fixed MM/dd/yyyy pattern, not the culture's short
            // date.
            DateTime AsofDate = DateTime.Parse(ParamDoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString());

            // Transfer Type and Sort Order go to the server as integers from @value. Their labels
            // print the @textvalue attribute of the same Parameter.
            int TransferType = int.Parse(ParamDoc.SelectSingleNode("/Report/Parameter[@name='Transfer Type']/@value").Value.ToString());
            int SortOrder = int.Parse(ParamDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            // The timeout must be set before the fetch on the next line for that call to use it.
            Report.Timeout = 600000;
            // AsofDate goes through CommonFunctions.TZConvertDate with "server" and "server"
            // before it reaches the server.
            ds_print = Report.RptMedicaidBedOccupancy(FacilityId, OrgId, CommonFunctions.TZConvertDate(AsofDate, "server", "server"), TransferType, SortOrder, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // This runs on the returned DataSet before it is stored in dsData and before binding,
            // so both use the same processed object.
            CommonFunctions.TZProcessDataSet(ds_print, "server", "facility");
            dsData = ds_print;
            


            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Medicaid Bedhold Occupancy Rate'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN 170'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + ParamDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected:  " + ParamDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'As of Date:  " + AsofDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Transfer Type:  " + ParamDoc.SelectSingleNode("/Report/Parameter[@name='Transfer Type']/@textvalue").Value.ToString() + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Sort Order:  " + ParamDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value.ToString() + "'";
            // Only table 0 of ds_print is bound, to table 0 of the design. Any further tables stay
            // reachable through dsData but are not bound.
            CensusReport.Database.Tables[0].SetDataSource(ds_print.Tables[0]);

            return CensusReport;
        }
    }
}
