/*
 * Builds the resident medication administration detail report. GetReport parses an XML parameter
 * string into typed filters, asks Velreto.Server.EMRReport for the matching DataSet, writes header
 * text into the report's formula fields and binds the data. It also keeps the DataSet in dsData.
 * The unit name, user name and request key come from the SecurityContext held in Cache under
 * "SecurityContext".
 */
using System;
using Velreto;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;

namespace Velreto.Client.EMRReport
{
	class RResidentAdministrationDetailMedication
	{
		
		/// <summary>
		/// Holds the DataSet from the latest GetReport call; it is null until GetReport runs and is
		/// replaced on each call.
		/// </summary>
		public DataSet dsData;
		/// <summary>
		/// pintReportType and pintReportID are not read; only pstrParams drives the query, and it
		/// must be well-formed XML with a Report root or LoadXml throws.
		/// </summary>
		public ReportClass GetReport(int pintReportType,int pintReportID, string pstrParams)
		{
			rptResidentAdministrationDetailMedication rpt = new rptResidentAdministrationDetailMedication();

			System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
			xdoc.LoadXml(pstrParams);

			//build variables for param and do call to retrieve data
			int intFacilityID = Convert.ToInt32(xdoc.SelectSingleNode("/Report/@FacilityID").Value);
			// Required attributes are read through SelectSingleNode(...).Value with no fallback,
			// so a missing node throws a NullReferenceException and non-numeric text makes
			// Convert.ToInt32 throw a FormatException.
			int intOrgUnitID = Convert.ToInt32(xdoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
			// Status flags arrive as integer text, so "0" gives false and "1", or any other
			// nonzero number such as "2", gives true.
			bool bolInHouse = Convert.ToBoolean(Convert.ToInt32(xdoc.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value));
			bool bolHospital = Convert.ToBoolean(Convert.ToInt32(xdoc.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value));
			bool bolLOA = Convert.ToBoolean(Convert.ToInt32(xdoc.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value));
			bool bolDischarged = Convert.ToBoolean(Convert.ToInt32(xdoc.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value));
			// Discharge dates start at the current time and keep it when the attribute is absent
			// or unparseable, because the empty catch blocks swallow both the null-node and the
			// parse exceptions.
			DateTime dtDischargeBeginDate = System.DateTime.Now;
			DateTime dtDischargeEndDate = System.DateTime.Now;
			try
			{
				dtDischargeBeginDate = DateTime.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value);
			}
			catch{}
			try
			{
				 dtDischargeEndDate = DateTime.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value);
			}
			catch{}
			// Without a Begin Date the range opens at 1/1/1900, and without an End Date it closes
			// at the current time.
			DateTime dtBeginDate = System.DateTime.Parse("1/1/1900");
			DateTime dtEndDate = System.DateTime.Now;
			try
			{
				dtBeginDate = System.DateTime.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value);
			}
			catch{}
			try
			{
				dtEndDate = System.DateTime.Parse(xdoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value);
			}
			catch{}
			int intOrderingClinicianID = Convert.ToInt32(xdoc.SelectSingleNode("/Report/Parameter[@name='Ordering Clinician']/@value").Value);
			int intAdministeringClinicianID = Convert.ToInt32(xdoc.SelectSingleNode("/Report/Parameter[@name='Administering Clinician']/@value").Value);
			// bolOrdered is not read from the XML: Convert.ToInt32(false) is 0 and
			// Convert.ToBoolean(0) is false, so this flag is always false.
			bool bolOrdered =System.Convert.ToBoolean(System.Convert.ToInt32(false));
			bool bolAdministered =Convert.ToBoolean(Convert.ToInt32(xdoc.SelectSingleNode("/Report/Parameter[@name='Administration Status']/@Administered").Value));
			bool bolCancelled =Convert.ToBoolean(Convert.ToInt32(xdoc.SelectSingleNode("/Report/Parameter[@name='Administration Status']/@Cancelled").Value));
			bool bolSkipped =Convert.ToBoolean(Convert.ToInt32(xdoc.SelectSingleNode("/Report/Parameter[@name='Administration Status']/@Skipped").Value));
			int intSortOrder =Convert.ToInt32(xdoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);
			// Arguments are positional; swapping two of the same type, such as the clinician IDs
			// or the status flags, still compiles but sends the wrong filters.
			var obj = new Velreto.Server.EMRReport();
			DataSet objDataSet= obj.RptEMRResidentAdministrationDetailMedication(intFacilityID, intOrgUnitID, dtBeginDate, dtEndDate, intOrderingClinicianID, intAdministeringClinicianID,
				bolInHouse,bolHospital,bolLOA ,bolDischarged,dtDischargeBeginDate,dtDischargeEndDate,
				bolOrdered, bolAdministered, bolCancelled,
				bolSkipped ,intSortOrder,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey() );
			this.dsData = objDataSet;

			//use xml to retrieve params for report paramete values
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'Username: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldPrmOrgUnit"]).DataSource).Text = "'Unit Selected:  " + xdoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldPrmDateRange"]).DataSource).Text = "'Begin Date:  " + dtBeginDate.ToString("M/d/yyyy") + "    End Date:  " + dtEndDate.ToString("M/d/yyyy") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldPrmResidentStatus"]).DataSource).Text = "'Status:  " +  xdoc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldPrmClinicians"]).DataSource).Text = "'Ordering Clinician:  " +  xdoc.SelectSingleNode("/Report/Parameter[@name='Ordering Clinician']/@textvalue").Value.Replace("'", "''") + "    Administering Clinician:  " + xdoc.SelectSingleNode("/Report/Parameter[@name='Administering Clinician']/@textvalue").Value.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldPrmOrderStatus"]).DataSource).Text = "'Administration Status:  " +  xdoc.SelectSingleNode("/Report/Parameter[@name='Administration Status']/@textvalue").Value.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldPrmSortOrder"]).DataSource).Text = "'Sort Order:  " +  xdoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value.Replace("'", "''") + "'";
			// The header formulas above are Crystal string literals: each value is wrapped in
			// single quotes with embedded quotes doubled, so North's becomes 'North''s', and dates
			// print as M/d/yyyy, so the default begin shows as 1/1/1900.
			rpt.SetDataSource(objDataSet);
			
			return rpt;
		}
	}
	
}
