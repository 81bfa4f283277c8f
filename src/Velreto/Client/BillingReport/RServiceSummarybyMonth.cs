/*
 * Builds the Service Summary by Month Crystal report from an XML parameter string. GetReport reads
 * payor, unit, year, month, facility, service group, restorative and level-of-care values, then
 * makes one proxy call that returns a DataSet. It keeps the DataSet in dsData, binds it to a new
 * RptServiceSummarybyMonth and writes header formula fields that echo the selections. Each node
 * read must exist in the XML, or the .Value after SelectSingleNode throws on null.
 */
using System;
using System.Data;
using Velreto.ServerProxy;
using Velreto.Server;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
namespace Velreto.Client.BillingReport
{
    public class RServiceSummarybyMonth
    {
        /// <summary>
        /// Holds the DataSet from the latest GetReport call. It is replaced on each call and is the
        /// object bound to the returned report.
        /// </summary>
        public DataSet dsData;
        public RServiceSummarybyMonth()
        {
        }
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);

            int iMasterPayorID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            string sMasterPayorName = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            int iPayorID = Convert.ToInt32(doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            string sPayorName = doc.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
            // When the master and the chosen payor IDs are equal, the payor ID goes to the server
            // as 0, so MasterID 7 with PayorID 7 sends 7 and 0. The header still prints both payor
            // names joined by " - ".
            if (iMasterPayorID == iPayorID)
            {
                iPayorID = 0;
            }
            int iOrgUnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // Year and month are sent as plain integers taken from their value attributes. The
            // header shows the year as that integer and the month from its textvalue attribute.
            int iYear = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Year']/@value").Value.ToString());
            int iFacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int iServiceGroupID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Service Group']/@value").Value.ToString());
            int iRestorative = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Restorative']/@value").Value.ToString());
            int iMonth = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Month']/@value").Value.ToString());
            int iLOC = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());



            Velreto.Server.BillingReport proxy = new Velreto.Server.BillingReport();
            // This timeout of 600000 is twice the 300000 set by the report builders for single
            // dates or attendance.
            proxy.Timeout = 600000;
            // Arguments run unit, year, service group, payor, restorative, facility, month, master
            // payor, level of care and then a key generated from the cached SecurityContext. The
            // order must match the proxy signature, because several adjacent int parameters would
            // accept a swap without error.
            dsData = proxy.GetServiceSummaryReportbyMonth(iOrgUnitID, iYear, iServiceGroupID, iPayorID, iRestorative, iFacilityID, iMonth, iMasterPayorID, iLOC, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // The header formulas take single-quoted string literals. Quotes inside user text are
            // doubled, so a name A'B is written as 'A''B'. Each named report object must be a
            // formula-backed field, or the casts throw.
            ReportClass Content = new RptServiceSummarybyMonth();
            // Binds the whole DataSet to the report, so its tables must match the report
            // definition.
            Content.SetDataSource(dsData);

            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text =
                    "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text =
                    "'Service Summary by Month'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text =
                    "'FIN389'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text =
                    "'" + doc.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";

            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text =
                "'Unit Selection: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text =
                "'Year: " + iYear.ToString() + "'";
             ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text =
                "'Service Group: " + doc.SelectSingleNode("/Report/Parameter[@name='Service Group']/@textvalue").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text =
                "'Payor: " + sMasterPayorName.Replace("'", "''") + " - " + sPayorName.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text =
                "'Restorative: " + doc.SelectSingleNode("/Report/Parameter[@name='Restorative']/@textvalue").Value.ToString().Replace("'", "''") + "'";
             ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldParameter7"]).DataSource).Text =
                "'Month: " + doc.SelectSingleNode("/Report/Parameter[@name='Month']/@textvalue").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldParameter8"]).DataSource).Text =
                "'Level of Care: " + doc.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";

            return Content;
        }



    }
}
