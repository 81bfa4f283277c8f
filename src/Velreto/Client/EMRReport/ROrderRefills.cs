/*
 * Builds the order-refills Crystal report from an XML parameter string. GetReport reads the
 * facility, unit, as-of date and sort order, fetches the data set from the server and keeps it in
 * dsData. It then sets the header formula fields and binds the whole data set to the report.
 */
using System;
using System.Data;
using System.Xml;
using Velreto.Server;
using CrystalDecisions;
using CrystalDecisions.Shared;

namespace Velreto.Client.EMRReport
{
    class ROrderRefills 
    {
        public DataSet dsData;

        //Returns the Custom Crystal Report, Binded with DataSet of order refills
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int pintReportType, int pintReportID, string pstrParams)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(pstrParams);

            int intFacilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value);
            int intOrgUnitID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
            // Unlike the other reports, the as-of date has no fallback; a missing or unparsable
            // value throws and the report is not built.
            DateTime dAsOf = DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value);
            int intSortOrder = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);

            Velreto.Server.EMRReport o = new Velreto.Server.EMRReport();
            DataSet dsResult = o.RptOrderRefills(intOrgUnitID, dAsOf, intFacilityID,
                                 intSortOrder, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            dsData = dsResult;

            RptOrderRefills rptOrderRefills = new RptOrderRefills();

            // Header values are quoted Crystal string literals, with single quotes in names
            // doubled so the formula stays valid.
            CrystalDecisions.CrystalReports.Engine.FieldDefinition oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rptOrderRefills.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";

            oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rptOrderRefills.ReportDefinition.ReportObjects["fldUser"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'Username: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";

            oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rptOrderRefills.ReportDefinition.ReportObjects["fldPrmOrgUnit"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'Unit Selected:  " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

            oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rptOrderRefills.ReportDefinition.ReportObjects["fldPrmAsOfDate"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'As Of Date:  " + dAsOf.ToString("MM/dd/yyyy") + "'";

            oFld = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rptOrderRefills.ReportDefinition.ReportObjects["fldPrmSortOrder"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFld).Text = "'Sort Order:  " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";

            // The whole data set is bound, so the report design chooses which tables it uses.
            rptOrderRefills.SetDataSource(dsResult);

            return rptOrderRefills;
        }
    }
}
