/*
 * Builds the order requisition report from an XML parameter string. GetReport reads the facility,
 * unit, date range, order-type flags and the instruction flag from the /Report element. It sends
 * them, with the key from the cached SecurityContext, to the server's RptEMRLabOrderRequisition.
 * It keeps the returned DataSet in dsData, fills the header formulas and binds four named tables
 * before returning the report. The one-argument overload passes int.MinValue as both type and ID.
 */
using System;
using System.Data;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Velreto.Server;

namespace Velreto.Client.EMRReport
{
    public class ROrderRequisition
    {
        /// <summary>
        /// Holds the DataSet from the latest GetReport call so callers can reach the raw rows. It
        /// stays null until the first call.
        /// </summary>
        public DataSet	dsData;

        public ReportClass GetReport(string pstrParams)
        {
            return GetReport(int.MinValue, int.MinValue, pstrParams);
        }

        /// <summary>
        /// pstrParams must be well-formed XML or LoadXml throws. The FacilityID, unit, order-type
        /// and instruction attributes are required: a missing node makes .Value throw
        /// NullReferenceException, and non-numeric text makes Convert.ToInt32 throw
        /// FormatException.
        /// </summary>
        public ReportClass GetReport(int pintReportType, int pintReportID, string pstrParams)
        {
            rptOrderRequestion rptOrders = new rptOrderRequestion();
            XmlDocument docParameters = new XmlDocument();
            docParameters.LoadXml(pstrParams);

            int intFacilityID = System.Convert.ToInt32(docParameters.SelectSingleNode("/Report/@FacilityID").Value);
            int intOrgID = System.Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
            // Both dates start as the current time. If a date node is missing or cannot be parsed,
            // the empty catch keeps that value, so a request with no Begin Date prints today's
            // date in the header.
            DateTime datBeginDate = System.DateTime.Now;
            DateTime datEndDate = System.DateTime.Now;
            try
            {
                datBeginDate = System.DateTime.Parse(docParameters.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value);
            }
            catch
            {
            }
            try
            {
                datEndDate = System.DateTime.Parse(docParameters.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value);
            }
            catch
            {
            }
            // Each flag is an integer string turned into a bool: "0" gives false, and any other
            // number, such as "1" or "2", gives true.
            bool bolIncludeLabs = System.Convert.ToBoolean(System.Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Order Type']/@Labs").Value));
            bool bolIncludeRadiology = System.Convert.ToBoolean(System.Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Order Type']/@Radiology").Value));
            bool bolIncludeInstruction = System.Convert.ToBoolean(System.Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Include Instructions']/@IncludeInstructions").Value));

            Velreto.Server.EMRReport objServer = new Velreto.Server.EMRReport();

            DataSet dsData = objServer.RptEMRLabOrderRequisition(intFacilityID, intOrgID, datBeginDate, datEndDate, bolIncludeLabs, bolIncludeRadiology, bolIncludeInstruction, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // The local dsData hides the field, so the explicit this. is what stores it. Each
            // formula below is wrapped in single quotes so the report reads it as a string
            // literal. Apostrophes in names are doubled, so Main's Wing becomes 'Main''s Wing'.
            // Dates print as MM/dd/yyyy, and the instruction flag prints as '0' or '1'.
            this.dsData = dsData;

            ((FormulaFieldDefinition)((FieldObject)rptOrders.ReportDefinition.ReportObjects[ "fldFacility" ]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptOrders.ReportDefinition.ReportObjects[ "fldUser" ]).DataSource).Text = "'Username: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptOrders.ReportDefinition.ReportObjects[ "fldPrmOrgUnit" ]).DataSource).Text = "'Unit:  " + docParameters.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptOrders.ReportDefinition.ReportObjects[ "fldPrmOrderTypes" ]).DataSource).Text = "'Order Types:  " + docParameters.SelectSingleNode("/Report/Parameter[@name='Order Type']/@textvalue").Value.Replace("'", "''") + "'";
            
            ((FormulaFieldDefinition)((FieldObject)rptOrders.ReportDefinition.ReportObjects[ "fldPrmBeginDate" ]).DataSource).Text = "'Begin Date:  " + datBeginDate.ToString( "MM/dd/yyyy" ) + "'";
            ((FormulaFieldDefinition)((FieldObject)rptOrders.ReportDefinition.ReportObjects["fldPrmEndDate" ]).DataSource).Text = "'End Date:  " + datEndDate.ToString( "MM/dd/yyyy" ) + "'";
            ((FormulaFieldDefinition)((FieldObject)rptOrders.ReportDefinition.ReportObjects["fldPrmIncludeInstructions" ]).DataSource).Text = "'" + System.Convert.ToInt32(bolIncludeInstruction) + "'";
            ((FormulaFieldDefinition)((FieldObject)rptOrders.ReportDefinition.ReportObjects["fldPrmPageBreakByResident" ]).DataSource).Text = "'" + System.Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Page Break by Resident']/@PageBreakByResident").Value) + "'";

            // These names must match tables in both the report and the DataSet; the DataSet
            // indexer returns null for a table name it does not hold.
            rptOrders.Database.Tables[ "EMROrder" ].SetDataSource( dsData.Tables[ "EMROrder" ] );
            rptOrders.Database.Tables[ "EMROrderDiagnosis" ].SetDataSource( dsData.Tables[ "EMROrderDiagnosis" ] );
            rptOrders.Database.Tables[ "EMROrderInfoXml" ].SetDataSource( dsData.Tables[ "EMROrderInfoXml" ] );
            rptOrders.Database.Tables[ "InsuranceInfo" ].SetDataSource( dsData.Tables[ "InsuranceInfo" ] );

            return rptOrders;
        }
        
    }
}
