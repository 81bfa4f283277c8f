/*
 * Builds the Crystal report of service reconciliation by month from an XML parameter string.
 * GetReport reads the payor, unit, facility, year, month, payment end date, service and parent
 * service, sort order, date filter, zero-balance choice and level of care. It passes them, with a
 * key from the cached security context, to the server billing report call and binds the returned
 * DataSet. The header formulas then echo the selections, taking the user name from the cached
 * security context rather than from the XML.
 */
using System;
using System.Xml;
using System.Web.Services.Protocols;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Velreto.Server;
using Velreto.ServerProxy;

namespace Velreto.Client.BillingReport
{
	public class RARServiceReconciliationbyMonth
	{
        /// <summary>
        /// Holds the DataSet from the latest GetReport call, the object bound to the returned
        /// report; it is null before the first call.
        /// </summary>
        public DataSet dsData;

		public RARServiceReconciliationbyMonth()
		{
		}
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            XmlDocument p;
            Velreto.Server.BillingReport oARReport;           
            RptARServiceReconciliationbyMonth oReport = new RptARServiceReconciliationbyMonth();
            int nOrgUnitID;
            int nFacilityID;
            int nYear;
            int nMonth;
            int nServiceID;
            int nServiceParentID;
            int nSortOrder;
            int nDateFilter;
            int nInclude;
            int nLOC;
            DateTime dteEnd;
            int nPayorMasterID;
            string sPayorMasterText;
            int nPayorTypeID;
            string sPayorTypeText;
          
            p = new XmlDocument();
            oARReport = new Velreto.Server.BillingReport();
            // The timeout is set before LoadXml, so it is already in place for the single server
            // call made after all parameters are read.
            oARReport.Timeout = 300000;
            p.LoadXml(Params);
            
            // All four payor values come from one Insurance Payor element: MasterID and PayorID
            // are numeric, while MasterText and PayorText are shown in the header.
            nPayorMasterID = Convert.ToInt32(p.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
            sPayorMasterText = p.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
            nPayorTypeID = Convert.ToInt32(p.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
            sPayorTypeText = p.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();

            // When the selected payor type ID equals the master ID, the type is sent as 0. For
            // example, MasterID 7 with PayorID 7 sends master 7 and type 0, while MasterID 7 with
            // PayorID 12 sends both unchanged. The header text still shows both names.
            if (nPayorMasterID == nPayorTypeID)
            {
                nPayorTypeID = 0;
            }

            nOrgUnitID = int.Parse(p.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            nFacilityID = Convert.ToInt32(p.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            nYear =  int.Parse(p.SelectSingleNode("/Report/Parameter[@name='Year']/@value").Value.ToString());
            // Payment End Date is parsed with the current culture and forced to Unspecified kind
            // for the server call; the header shows the raw attribute text instead.
            dteEnd = DateTime.SpecifyKind(DateTime.Parse(p.SelectSingleNode("/Report/Parameter[@name='Payment End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            nServiceID = int.Parse(p.SelectSingleNode("/Report/Parameter[@name='Service']/@value").Value.ToString());
            nServiceParentID = int.Parse(p.SelectSingleNode("/Report/Parameter[@name='Service']/@parentvalue").Value.ToString());
            nSortOrder = int.Parse(p.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            nDateFilter = int.Parse(p.SelectSingleNode("/Report/Parameter[@name='Date Filter']/@value").Value.ToString());
            nMonth = int.Parse(p.SelectSingleNode("/Report/Parameter[@name='Month']/@value").Value.ToString());
            // The zero-balance flag sits on a nested Choice element inside its Parameter, unlike
            // the other values, which are attributes of the Parameter itself.
            nInclude = int.Parse(p.SelectSingleNode("/Report/Parameter[@name='Include Zero Balance']/Choice[@name='Include Zero Balance']/@value").Value.ToString());
            nLOC = int.Parse(p.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());

            // Thirteen positional arguments precede the key, in an order different from the
            // parsing above, with payor type fifth and payor master twelfth. All but dteEnd are
            // int, so misordering them would still compile.
            dsData = oARReport.GetRptARServiceReconciliationbyMonth(nOrgUnitID, nYear, nServiceID, nServiceParentID, nPayorTypeID, nSortOrder,
            nFacilityID, dteEnd, nDateFilter, nMonth, nInclude, nPayorMasterID, nLOC,
            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // In the header formulas below, quotes in the user, unit, payor and service names are
            // doubled because each formula is a single-quoted Crystal string, so A'B becomes
            // 'A''B'.
            oReport.SetDataSource(dsData);
            
            //This goes to the Report.
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + p.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            
            //This is the first parameter in the Header.
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text="'Service Reconciliation by Month'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text="'FIN316'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text="'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            //This is the second parameter in the Header.
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text="'Unit Selected: "+ p.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") +"'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text="'Year: "+ nYear.ToString() +"'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text="'Payment End Date: "+  p.SelectSingleNode("/Report/Parameter[@name='Payment End Date']/@value").Value +"'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Payor: " + sPayorMasterText.Replace("'", "''") + " - " + sPayorTypeText.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text="'Service Group: "+ p.SelectSingleNode("/Report/Parameter[@name='Service']/@parenttextvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text="'Service: "+ p.SelectSingleNode("/Report/Parameter[@name='Service']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter7"]).DataSource).Text="'Date Filter: "+ p.SelectSingleNode("/Report/Parameter[@name='Date Filter']/@textvalue").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter8"]).DataSource).Text="'Month: "+ p.SelectSingleNode("/Report/Parameter[@name='Month']/@textvalue").Value + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldParameter9"]).DataSource).Text= "'Level of Care: "+ p.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";

            // Returns the report with its data and all nine header parameters set; the DataSet
            // remains in dsData.
            return oReport;
        
        }
	}
}
