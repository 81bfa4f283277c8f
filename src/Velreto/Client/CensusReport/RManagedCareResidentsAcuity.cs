/*
 * Builds the Managed Care Residents Acuity Crystal report from an XML parameter string. GetReport
 * reads payor, unit, acuity dates and an AAA flag, then fetches rows through the server-side
 * CensusReport object's RptManagedCareAcuity. The result goes into dsData and is bound to the
 * RptManagedCareResidentsAcuity design. The header formulas are then set to quoted text, including
 * a Yes or No line for the AAA flag.
 */
using System;
using System.Data;
using System.Xml;
using System.Web.Services;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;
namespace Velreto.Client.CensusReport
{
    public class RManagedCareResidentsAcuity 
    {
        /// <summary>
        /// Stays null until GetReport has stored the fetched DataSet in it.
        /// </summary>
        public DataSet dsData;
        public RManagedCareResidentsAcuity()
        {

        }

        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {

            //Get ParamDoc
            XmlDocument ParamDoc = new XmlDocument();
            // Params must be XML with a Report root. A missing attribute in any lookup returns
            // null from SelectSingleNode, so the following .Value throws.
            ParamDoc.LoadXml(Params);

            Velreto.Server.CensusReport ds = new Velreto.Server.CensusReport();
           
            // MasterId and MasterName feed only the Insurance/Payor label here; the server call
            // receives PayorId alone.
            int MasterId = System.Convert.ToInt32(ParamDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string MasterName = ParamDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            int PayorId = System.Convert.ToInt32(ParamDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string PayorName = ParamDoc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            // The ids are not compared here, so PayorId goes to the server as read even when it
            // equals MasterId.
            int OrgId = int.Parse(ParamDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());

            // This flag is read from a Choice child of its Parameter rather than from an attribute
            // on the Parameter, and its value must be integer text.
            int AAA = int.Parse(ParamDoc.SelectSingleNode("/Report/Parameter[@name='Only Include AAA Residents']/Choice[@name='Only Include AAA Residents']/@value").Value.ToString());

            // The dates come from the Parameters named Acuity Begin Date and Acuity End Date, not
            // Begin Date and End Date. They are parsed under current-culture rules.
            DateTime BeginDate = DateTime.Parse(ParamDoc.SelectSingleNode("/Report/Parameter[@name='Acuity Begin Date']/@value").Value.ToString());
            DateTime EndDate = DateTime.Parse(ParamDoc.SelectSingleNode("/Report/Parameter[@name='Acuity End Date']/@value").Value.ToString());
                    

            int FacilityId = Convert.ToInt32(ParamDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            DataSet Report_DataSet = new DataSet();
            // The argument order is facility, unit, payor, begin, end, the raw AAA integer, and
            // then the key generated from the cached SecurityContext.
            Report_DataSet = ds.RptManagedCareAcuity(FacilityId, OrgId, PayorId, BeginDate, EndDate,AAA, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            dsData = Report_DataSet;


            // Only an exact 1 prints Yes. A value of 0, 2 or any other integer prints No, even
            // though the server received the number itself.
            string AAAval = "No";
            if (AAA == 1)
            {
                AAAval = "Yes";
            }


            //Draw Report
            RptManagedCareResidentsAcuity CensusReport = new RptManagedCareResidentsAcuity();
            // Each formula is set to a single-quoted Crystal literal, with inner quotes in names
            // doubled, so A'B becomes 'A''B'. Each named field must be a formula field in the
            // design, or its casts fail.
            CensusReport.SetDataSource(Report_DataSet);
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + ParamDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Managed Care Residents Acuity'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN238'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldParam1"]).DataSource).Text = "'Unit Selected: " + ParamDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldParam2"]).DataSource).Text = "'Begin Date: " + BeginDate.ToShortDateString() +  "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldParam3"]).DataSource).Text = "'End Date: " + EndDate.ToShortDateString() + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldParam4"]).DataSource).Text = "'Insurance/Payor: " + MasterName.Replace("'", "''") + " - " + PayorName.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)CensusReport.ReportDefinition.ReportObjects["fldParam5"]).DataSource).Text = "'Only Include AAA Residents: " + AAAval + "'";
            // dsData and the returned report share one DataSet.
            return CensusReport;
        }
    }
}
