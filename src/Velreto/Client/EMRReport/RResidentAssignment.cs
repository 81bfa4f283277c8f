/*
 * Builds the resident assignment report: GetReport reads facility, unit, role and shift from an
 * XML parameter string and fetches the DataSet from Velreto.Server.EMRReport with a key from the
 * cached SecurityContext. It then fills the header formula fields and binds the data.
 */
using System;
using Velreto;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;

namespace Velreto.Client.EMRReport
{
	class RResidentAssignment
	{

		/// <summary>
		/// Holds the DataSet from the latest GetReport call; null before the first call.
		/// </summary>
		public DataSet dsData;
		
		public RResidentAssignment()
		{			
		}
		
		/// <summary>
		/// ReportType and ReportID are not read. Params must be XML with a Report root, and every
		/// attribute read below must exist, since .Value on a missing node throws.
		/// </summary>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			rptResidentAssignment rpt = new rptResidentAssignment();
			
			int intFacilityID;
			int intOrgUnitID;
			int intRoleId;
			int intShift;
			
			System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
			xDoc.LoadXml(Params);
			
			//Setup Report
			intFacilityID = System.Convert.ToInt32(xDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			intOrgUnitID = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			// Every "B" is stripped from the role value before parsing, so "B12" becomes 12; any
			// other non-digit text still makes int.Parse throw.
			intRoleId = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Role']/@value").Value.ToString().Replace("B",""));
			intShift = int.Parse(xDoc.SelectSingleNode("/Report/Parameter[@name='Shift']/@value").Value.ToString());
			var obj= new Velreto.Server.EMRReport();
			DataSet objDataSet =obj.RptResidentAssignment(intFacilityID,intOrgUnitID,intRoleId,intShift,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey() );
			this.dsData = objDataSet;

			//Fill Report Fields
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" +((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'Username: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
			// When the selected unit name equals the security context's own OrgUnitName the header
			// shows 'All'; otherwise it shows the selected name with single quotes doubled for the
			// Crystal formula literal.
			if (xDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value == ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName)
				((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldUnit"]).DataSource).Text = "'All'";
			else
				((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldUnit"]).DataSource).Text = "'" + xDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldRole"]).DataSource).Text = "'" + xDoc.SelectSingleNode("/Report/Parameter[@name='Role']/@textvalue").Value.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rpt.ReportDefinition.ReportObjects["fldShift"]).DataSource).Text = "'" + xDoc.SelectSingleNode("/Report/Parameter[@name='Shift']/@textvalue").Value.ToString().Replace("'", "''") + "'";

			rpt.SetDataSource(objDataSet);
			
			return rpt;
		}
		
	}
	
}
