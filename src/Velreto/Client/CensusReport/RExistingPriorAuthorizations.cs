/*
 * Builds the Existing Prior Authorizations Crystal report from an XML parameter string. GetReport
 * parses facility, unit, payor and date parameters and calls the server-side CensusReport object's
 * RptExistingPriorAuthorizations. It stores the result in dsData and binds it to the
 * RptExistingPriorAuthorizations design. The header formulas are then filled with quoted text,
 * including the user name from the cached SecurityContext.
 */
using System;
using System.Data;
using System.Xml;
using System.Web.Services;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;
namespace Velreto.Client.CensusReport
{
    public class RExistingPriorAuthorizations 
    {
        /// <summary>
        /// Exposes the fetched DataSet after GetReport returns; before that it is null.
        /// </summary>
        public DataSet dsData;
        public RExistingPriorAuthorizations()
        {

        }

        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {

            //Get ParamDoc
            XmlDocument ParamDoc = new XmlDocument();
            // Params must parse as XML with a Report root. A missing attribute in any lookup makes
            // SelectSingleNode return null, and the .Value after it throws.
            ParamDoc.LoadXml(Params);

            Velreto.Server.CensusReport CR = new Velreto.Server.CensusReport();

            // The ids must be integer text; the names are kept only for the Insurance/Payor label.
            int MasterId = System.Convert.ToInt32(ParamDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string MasterName = ParamDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            // The equal-id check below sends PayorId 0 when both ids match. For example, MasterID
            // 7 and PayorID 7 arrive as 7 and 0, while 7 and 3 arrive unchanged.
            int PayorId = System.Convert.ToInt32(ParamDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string PayorName = ParamDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            //if Master and Payor are the same, resolve to master payor
            if (MasterId == PayorId) PayorId = 0;
            int OrgId = int.Parse(ParamDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());

            // Begin and End Date are parsed under current-culture rules and printed back through
            // ToShortDateString.
            DateTime BeginDate = DateTime.Parse(ParamDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString());
            DateTime EndDate = DateTime.Parse(ParamDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString());


            int FacilityId = Convert.ToInt32(ParamDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            DataSet Prior_Authorizations_DataSet = new DataSet();
            // The key passed last is generated from the SecurityContext in the cache, which the
            // cast requires to be of that type.
            Prior_Authorizations_DataSet = CR.RptExistingPriorAuthorizations(FacilityId, OrgId, MasterId, PayorId, BeginDate, EndDate, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            dsData = Prior_Authorizations_DataSet;

            //Draw Report
            RptExistingPriorAuthorizations CensusReport = new RptExistingPriorAuthorizations();
            // Each header formula is then overwritten with a single-quoted Crystal string literal,
            // with inner quotes doubled so that A'B becomes 'A''B'. Every named field must be a
            // formula field in the design, or its casts fail.
            CensusReport.SetDataSource(Prior_Authorizations_DataSet);

            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + ParamDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Existing Prior Authorizations'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CEN177'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldParam1"]).DataSource).Text = "'Unit Selected: " + ParamDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldParam2"]).DataSource).Text = "'Begin Date: " + BeginDate.ToShortDateString() +  "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldParam3"]).DataSource).Text = "'End Date: " + EndDate.ToShortDateString() + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldParam4"]).DataSource).Text = "'Insurance/Payor: " + MasterName.Replace("'", "''") + " - " + PayorName.Replace("'", "''") + "'";
            // The returned report and dsData share the same DataSet.
            return CensusReport;
        }
    }
}
