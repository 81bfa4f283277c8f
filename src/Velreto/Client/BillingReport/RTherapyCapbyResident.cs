/*
 * Builds the Therapy Cap by Resident Crystal report from an XML parameter string. GetReport reads
 * unit, date range, sort order, facility, billed status, restorative and payor values, then calls
 * the server once through the billing proxy. It keeps the result in dsData and binds it to a new
 * RptTherapyCapbyResident. It then sets one header formula field per selection, and those fields
 * use different names from the other reports in this folder.
 */
using System;
using System.Data;
using Velreto.ServerProxy;
using Velreto.Server;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
namespace Velreto.Client.BillingReport
{
    public class RTherapyCapbyResident
    {
        /// <summary>
        /// Holds the DataSet from the latest GetReport call; each call replaces it.
        /// </summary>
        public DataSet dsData;
        public RTherapyCapbyResident()
        {
        }

		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			XmlDocument doc = new XmlDocument();
            doc.LoadXml(Params);

            int iOrgUnitID = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            // Both dates are set to Unspecified kind, so a Local or Utc kind from parsing does not
            // travel with them.
            DateTime dBeginDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime dEndDate = DateTime.SpecifyKind(DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            // This parameter is looked up as 'Sortorder', so the XML must use exactly that name;
            // the other reports read 'Sort Order'.
            int iSortOrder = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sortorder']/@value").Value.ToString());
            int iFacilityID = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int iBilledStatus = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Billed Status']/@value").Value.ToString());
            int iRestorative = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Restorative']/@value").Value.ToString());
            // The payor here is a single value attribute, with no master and payor pair and no
            // zeroing step.
            int iPayor = int.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Payor']/@value").Value.ToString());


			Velreto.Server.BillingReport proxy = new Velreto.Server.BillingReport();
			proxy.Timeout = 300000;
            // Arguments start with the dates and end with the cached SecurityContext key. Payor,
            // facility, restorative, unit, sort order and billed status are all ints, so their
            // order must match the proxy signature exactly.
            dsData = proxy.RptTherapyCapbyResidentSelect(
                 dBeginDate
                , dEndDate
                , iPayor
                , iFacilityID
                , iRestorative
                , iOrgUnitID
                , iSortOrder
                , iBilledStatus
                , ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()
                );



			// Formula values are single-quoted strings with inner quotes doubled, so a name A'B
			// becomes 'A''B'. The object names such as fldFacility and fldUsername must exist in
			// this report's definition and be formula-backed, or the casts throw.
			ReportClass Content = new RptTherapyCapbyResident();
			// Binds the whole DataSet to the report.
			Content.SetDataSource(dsData);

			((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text =
					"'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text =
					"'Therapy Cap by Resident'";
			((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text =
					"'FIN227'";
			((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text =
					"'" + doc.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldPayor"]).DataSource).Text =
					"'" + doc.SelectSingleNode("/Report/Parameter[@name='Payor']/@textvalue").Value.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldRestorative"]).DataSource).Text =
					"'" + doc.SelectSingleNode("/Report/Parameter[@name='Restorative']/@textvalue").Value.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text =
					"'" + dBeginDate.ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text =
					"'" + dEndDate.ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldUnit"]).DataSource).Text =
					"'" + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)Content.ReportDefinition.ReportObjects["fldBilledStatus"]).DataSource).Text =
					"'" + doc.SelectSingleNode("/Report/Parameter[@name='Billed Status']/@textvalue").Value.ToString() + "'";

			return Content;
		}



	}
}
