/*
 * Builds the physician signature report from an XML parameter string. GetReport reads the unit,
 * date range, sort order and facility, plus eight order-type flags and a narcotic-only flag. It
 * sends them, with the cached SecurityContext key, to the server's RptEMRPhysicianSignatureSelect
 * and keeps the DataSet in dsData. It then fills the header formulas and binds the whole DataSet
 * at once. The class has no access modifier, so it is internal to its assembly.
 */
using System;
using System.Data;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Velreto.Server;

namespace Velreto.Client.EMRReport
{
    class RPhysicianSignature
    {
        /// <summary>
        /// Holds the DataSet from the latest GetReport call; it is null before the first call.
        /// </summary>
        public DataSet	dsData;

        public RPhysicianSignature()
        {
            
        }

        /// <summary>
        /// Every parameter node is required. Unlike ROrderRequisition, the dates have no fallback:
        /// a missing or unparsable Begin Date or End Date throws out of this method before the
        /// server is called.
        /// </summary>
        public ReportClass GetReport(int pintReportType, int pintReportID, string pstrParams)
        {
            RptPhysicianSignature rptPhySignatures = new RptPhysicianSignature();
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(pstrParams);
            int intOrgUnitID = Int32.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            DateTime datBeginDate = DateTime.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString());
            DateTime datEndDate=DateTime.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString());
            // The sort order goes to the server as an integer. Its textvalue attribute is read
            // separately below, and only for the header label.
            int intSortOrder=Int32.Parse(xmldoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int intFacilityID = Convert.ToInt32(xmldoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());            
            // Each attribute is an integer string: "0" excludes that order type, and any nonzero
            // number includes it. Three attribute names differ from their locals: Medications,
            // TreatmentNurse and TreatmentTherapy.
            bool bolGeneralLabs = Convert.ToBoolean(Convert.ToInt32(xmldoc.SelectSingleNode("/Report/Parameter[@name='Order Type']/@GeneralLabs").Value));
            bool bolGeneralConsults = Convert.ToBoolean(Convert.ToInt32(xmldoc.SelectSingleNode("/Report/Parameter[@name='Order Type']/@GeneralConsults").Value));
            bool bolGeneralDietary = Convert.ToBoolean(Convert.ToInt32(xmldoc.SelectSingleNode("/Report/Parameter[@name='Order Type']/@GeneralDietary").Value));
            bool bolGeneralRadiology = Convert.ToBoolean(Convert.ToInt32(xmldoc.SelectSingleNode("/Report/Parameter[@name='Order Type']/@GeneralRadiology").Value));
            bool bolGeneralOther = Convert.ToBoolean(Convert.ToInt32(xmldoc.SelectSingleNode("/Report/Parameter[@name='Order Type']/@GeneralOther").Value));
            bool bolGeneralMeds = Convert.ToBoolean(Convert.ToInt32(xmldoc.SelectSingleNode("/Report/Parameter[@name='Order Type']/@Medications").Value));
            bool bolGeneralTreatmentsNurse = Convert.ToBoolean(Convert.ToInt32(xmldoc.SelectSingleNode("/Report/Parameter[@name='Order Type']/@TreatmentNurse").Value));
            bool bolGeneralTherapy = Convert.ToBoolean(Convert.ToInt32(xmldoc.SelectSingleNode("/Report/Parameter[@name='Order Type']/@TreatmentTherapy").Value));
            // This flag filters the server query and also decides below whether the narcotic
            // header label is written.
            bool bolNarcoticOnly = Convert.ToBoolean(Convert.ToInt32(xmldoc.SelectSingleNode("/Report/Parameter[@name='Narcotic Only']/@NarcoticOnly").Value));

            Velreto.Server.EMRReport objServer = new Velreto.Server.EMRReport();
            DataSet dsData = objServer.RptEMRPhysicianSignatureSelect(intFacilityID, intOrgUnitID, datBeginDate, datEndDate, bolGeneralLabs, bolGeneralConsults, bolGeneralDietary, bolGeneralRadiology, bolGeneralOther, 
                bolGeneralMeds, bolGeneralTreatmentsNurse, bolGeneralTherapy, bolNarcoticOnly, intSortOrder, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // The local dsData hides the field, so this. is needed to store it. Below, each header
            // value is wrapped in single quotes with apostrophes doubled. The date range prints as
            // two MM/dd/yyyy dates joined by " to ". The page-break attribute goes between the
            // quotes as given, with no conversion.
            this.dsData = dsData;
                     			
            ((FormulaFieldDefinition)((FieldObject)rptPhySignatures.ReportDefinition.ReportObjects[ "fldFacility" ]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptPhySignatures.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'Username: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptPhySignatures.ReportDefinition.ReportObjects[ "fldPrmOrderType" ]).DataSource).Text = "'Order Type:  " + xmldoc.SelectSingleNode("/Report/Parameter[@name='Order Type']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptPhySignatures.ReportDefinition.ReportObjects[ "fldPrmOrgUnit" ]).DataSource).Text = "'Unit:  " + xmldoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptPhySignatures.ReportDefinition.ReportObjects[ "fldPrmAsOfDate" ]).DataSource).Text = "'Date Range: " + datBeginDate.ToString( "MM/dd/yyyy" )+" to "+datEndDate.ToString("MM/dd/yyyy")+ "'";
            ((FormulaFieldDefinition)((FieldObject)rptPhySignatures.ReportDefinition.ReportObjects[ "fldPrmSortOrder" ]).DataSource).Text = "'Sort Order:  " + xmldoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptPhySignatures.ReportDefinition.ReportObjects["fldPageBreakByClinician"]).DataSource).Text = "'" + xmldoc.SelectSingleNode("/Report/Parameter[@name='Page Break by Clinician']/@PageBreak").Value + "'";
            // When the flag is false, this formula is not touched and shows whatever the report
            // layout defines for it.
            if (bolNarcoticOnly)
                ((FormulaFieldDefinition)((FieldObject)rptPhySignatures.ReportDefinition.ReportObjects["fldNarcoticOnly"]).DataSource).Text = "'Narcotic Only'";

            // The whole DataSet is bound in one call, instead of naming each table as
            // ROrderRequisition does.
            rptPhySignatures.SetDataSource(dsData);

            return rptPhySignatures;
        }  

    }
}
