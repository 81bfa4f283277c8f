/*
 * Builds the company-wide transportation reservation report from an XML parameter string.
 * GetReport reads the unit, date range, sort order and company from Report/Parameter nodes. It
 * fetches rows from the server Transportation object with a key from the cached security context,
 * passes the two time columns to the time-zone step, binds the data and fills the header formula
 * fields. A missing parameter node makes the chained .Value call throw, as does a non-numeric
 * value in int.Parse.
 */
using System.Xml;
using System.Data;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client
{
	public class RReservationByCompany
	{
		public RReservationByCompany()
		{
		}

		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			XmlDocument d = new XmlDocument();
			// With no resolver, LoadXml fetches no external DTD or entity that the parameter
			// string refers to.
			d.XmlResolver = null;
			d.LoadXml(Params);

			int orgUnitID = int.Parse(d.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			// SpecifyKind relabels the parsed value as Unspecified without shifting its clock
			// time, so the date reaches the server and the header as a plain wall-clock value.
			System.DateTime beginDate = System.DateTime.SpecifyKind(System.DateTime.Parse(d.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()),System.DateTimeKind.Unspecified);
			System.DateTime endDate = System.DateTime.SpecifyKind(System.DateTime.Parse(d.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()),System.DateTimeKind.Unspecified);
			int sortOrder = int.Parse(d.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
			
			// The value passed on as the logged-in user ID is the cached security context's
			// OrgUnitID.
			int loguserID= ((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID;
			int transportationCompanyID = int.Parse(d.SelectSingleNode("/Report/Parameter[@name='Transportation Company']/@value").Value.ToString());
			
			Velreto.Server.Transportation appt = new Velreto.Server.Transportation();
			RptTransportationReservation rpt = new RptTransportationReservation();
			DataSet reportDS = appt.GetReservationReportByOrgUnit(orgUnitID, beginDate, endDate, transportationCompanyID, sortOrder, loguserID, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());

			//Process timezone for datetime
			string timeZone = d.SelectSingleNode("/Report/@TimeZone").Value.ToString();
			string[] dateTimeColumns={"AppointmentTime","PickupTime"};
			CommonFunctions.TZProcessDataSet(reportDS,"server",timeZone, dateTimeColumns);

			rpt.SetDataSource(reportDS);

			// The PhoneNumber table must hold at least two rows: row 0 is shown as the phone
			// number and row 1 as the fax, and a missing table or fewer rows throws here.
			string facilityPhone = reportDS.Tables["PhoneNumber"].Rows[0]["Number"].ToString();
			string facilityFax = reportDS.Tables["PhoneNumber"].Rows[1]["Number"].ToString();

			//Report field text set
			FieldDefinition fldDef;
			// Formula text is a quoted string literal; an embedded single quote in a name is
			// doubled so it does not break the formula.
			fldDef = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
			((FormulaFieldDefinition)fldDef).Text="'" + ((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") +"'";
			// TRAN100 is this report's number; the episode variant builds the same report class
			// but prints TRAN101.
			fldDef = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldNumber"]).DataSource;
			((FormulaFieldDefinition)fldDef).Text = "'TRAN100'";
			fldDef = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldTitle"]).DataSource;
			((FormulaFieldDefinition)fldDef).Text = "'Transportation Reservation Request'";
			fldDef = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldUserName"]).DataSource;
			((FormulaFieldDefinition)fldDef).Text="'" + ((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
			fldDef = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldTransportationCompany"]).DataSource;
			((FormulaFieldDefinition)fldDef).Text="'" + d.SelectSingleNode("/Report/Parameter[@name='Transportation Company']/@textvalue").Value.ToString().Replace("'", "''") + "'";
			// In a custom format "/" is the current culture's date separator, so 5 March 2024
			// prints as 03/05/2024 only where that separator is a slash.
			fldDef = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource;
			((FormulaFieldDefinition)fldDef).Text="'" + beginDate.ToString("MM/dd/yyyy") + "'";
			fldDef = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldEndDate"]).DataSource;
			((FormulaFieldDefinition)fldDef).Text="'" + endDate.ToString("MM/dd/yyyy") + "'";
			fldDef = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldPhoneNumber"]).DataSource;
			((FormulaFieldDefinition)fldDef).Text="'" + Format.TextPhone(facilityPhone) + "'";
			fldDef = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldFaxNumber"]).DataSource;
			((FormulaFieldDefinition)fldDef).Text="'" + Format.TextPhone(facilityFax) + "'";

			return rpt;
		}
	}
}
