/*
 * Builds the Service Summary by Group Crystal report from an XML parameter string. GetReport reads
 * payor, unit, date range, facility, service group, restorative and level-of-care values from that
 * XML and calls the server billing proxy once to get a DataSet. It keeps the DataSet in dsData,
 * binds it to a new RptServiceSummarybyGroup and fills the header formula fields with the chosen
 * parameters. Every node read here must be present: SelectSingleNode returns null for a missing
 * node, and the .Value that follows then throws.
 */
using System;
using System.Data;
using Velreto.ServerProxy;
using Velreto.Server;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
namespace Velreto.Client.BillingReport
{
    public class RServiceSummarybyGroup
    {
        /// <summary>
        /// Holds the DataSet from the latest GetReport call. Each call replaces it, and the
        /// returned report is bound to this same object.
        /// </summary>
        public DataSet dsData;
        public RServiceSummarybyGroup()
        {
        }
        /// <summary>
        /// Params must be XML with a Report root. That root carries FacilityID, FacilityName and
        /// UserName attributes, and its Parameter children are matched by their name attribute.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);


            int iMasterPayorID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string sMasterPayorName = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            int iPayorID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string sPayorName = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            // When the chosen payor is the master payor itself, the payor ID sent is 0. For
            // example, MasterID 12 with PayorID 12 sends 12 and 0, while PayorID 15 sends 12 and
            // 15. The displayed payor text still shows both names.
            if (iMasterPayorID == iPayorID)
            {
                iPayorID = 0;
            }
            int iOrgUnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // SpecifyKind resets the parsed value to Unspecified. This drops the Local or Utc kind
            // that DateTime.Parse sets when the text carries a zone marker, so the date and time
            // stay as written.
            DateTime dBeginDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime dEndDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int iFacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // int.Parse throws FormatException on non-numeric text, so these values must arrive as
            // integer strings.
            int iServiceGroupID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service Group']/@value").Value.ToString());
            int iRestorative = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Restorative']/@value").Value.ToString());
            int iLOC = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());

            Velreto.Server.BillingReport proxy = new Velreto.Server.BillingReport();
            // This report gives the proxy a timeout of 600000, twice the 300000 set by the other
            // reports in this folder.
            proxy.Timeout = 600000;


            // The last argument is a key produced by the SecurityContext object held in the client
            // cache under "SecurityContext". The cast throws if that entry holds another type.
            dsData = proxy.GetServiceSummaryReportbyGroup(iOrgUnitID, dBeginDate, dEndDate, iServiceGroupID, iPayorID,
                iRestorative, iFacilityID, iMasterPayorID, iLOC, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // The header fields are Crystal formula fields, so each value is written as a
            // single-quoted string literal with any inner quote doubled; the text A'B becomes
            // 'A''B'. Each named object must exist in the report and be backed by a formula, or
            // the casts throw.
            ReportClass Content = new RptServiceSummarybyGroup();
            // Binds the whole DataSet, whose tables must match the ones the report definition
            // expects.
            Content.SetDataSource(dsData);

            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text =
                    "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text =
                    "'Service Summary by Group'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text =
                    "'FIN388'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text =
                    "'" + doc.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";

            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text =
                "'Unit Selection: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text =
                "'Service Begin Date: " + dBeginDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text =
                "'Service End Date: " + dEndDate.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text =
                "'Service Group: " + doc.SelectSingleNode("/Report/Parameter[@name='Service Group']/@textvalue").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text =
                "'Payor: " + sMasterPayorName.Replace("'", "''") + " - " + sPayorName.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text =
                "'Restorative: " + doc.SelectSingleNode("/Report/Parameter[@name='Restorative']/@textvalue").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldParameter7"]).DataSource).Text =
                "'Level of Care: " + doc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";

            return Content;
        }



    }
}
