/*
 * Builds the transportation reservation report for a chosen set of episodes rather than an
 * organisation unit. GetReport turns the Episode nodes of the parameter XML into a small episodes
 * document. It fetches rows from the server Transportation object with the date range, company,
 * sort order and a key from the cached security context, then runs the same time-zone, binding and
 * header-field steps as the company variant. Missing nodes or attributes, non-numeric values and a
 * PhoneNumber table with fewer than two rows all end in an exception rather than a partial report.
 */
using System;
using System.Xml;
using System.Data;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client
{
	public class RReservationByEpisode
	{
		public RReservationByEpisode()
		{
		}

		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			XmlDocument d = new XmlDocument();
			d.XmlResolver = null;
			d.LoadXml(Params);

			System.DateTime beginDate = System.DateTime.SpecifyKind(System.DateTime.Parse(d.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()),System.DateTimeKind.Unspecified);
			System.DateTime endDate = System.DateTime.SpecifyKind(System.DateTime.Parse(d.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()),System.DateTimeKind.Unspecified);
			int sortOrder = int.Parse(d.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
			
			// As in the company report, the OrgUnitID of the cached security context is passed as
			// the logged-in user ID.
			int loguserID= ((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID;
			int transportationCompanyID = int.Parse(d.SelectSingleNode("/Report/Parameter[@name='Transportation Company']/@value").Value.ToString());

			// The episodes string is built by concatenation: two Episode nodes with EpisodeID 5
			// and 9 give
			// <episodes><episode><episodeid>5</episodeid></episode><episode><episodeid>9</episodeid></episode></episodes>,
			// and no Episode nodes give <episodes></episodes>, which is still sent to the server.
			string episodes = "";

			episodes = "<episodes>";
			foreach (XmlNode node in d.SelectNodes("/Report/Parameter[@name='Episodes']/Episode"))
			{
				// An Episode node without an EpisodeID attribute makes SelectSingleNode return
				// null, and this line then throws.
				episodes = episodes + "<episode><episodeid>" + node.SelectSingleNode("@EpisodeID").Value.ToString() + "</episodeid></episode>";
			}
			episodes += "</episodes>";

			Velreto.Server.Transportation appt = new Velreto.Server.Transportation();
			RptTransportationReservation rpt = new RptTransportationReservation();
			DataSet reportDS = appt.GetReservationReportByEpisode(episodes, beginDate, endDate, transportationCompanyID, sortOrder, loguserID, ((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());

			//Process timezone for datetime
			string timeZone = d.SelectSingleNode("/Report/@TimeZone").Value.ToString();
			string[] dateTimeColumns={"AppointmentTime","PickupTime"};
			CommonFunctions.TZProcessDataSet(reportDS,"server",timeZone, dateTimeColumns);

			rpt.SetDataSource(reportDS);

			string facilityPhone = reportDS.Tables["PhoneNumber"].Rows[0]["Number"].ToString();
			string facilityFax = reportDS.Tables["PhoneNumber"].Rows[1]["Number"].ToString();

			//Report field text set
			FieldDefinition fldDef;
			// Each formula is wrapped in single quotes to make a string literal; a quote inside
			// a name is doubled so it does not break it.
			fldDef = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
			((FormulaFieldDefinition)fldDef).Text="'" + ((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") +"'";
			fldDef = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldNumber"]).DataSource;
			((FormulaFieldDefinition)fldDef).Text = "'TRAN101'";
			fldDef = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldTitle"]).DataSource;
			((FormulaFieldDefinition)fldDef).Text = "'Transportation Reservation Request'";
			fldDef = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldUserName"]).DataSource;
			((FormulaFieldDefinition)fldDef).Text="'" + ((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
			fldDef = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldTransportationCompany"]).DataSource;
			((FormulaFieldDefinition)fldDef).Text="'" + d.SelectSingleNode("/Report/Parameter[@name='Transportation Company']/@textvalue").Value.ToString().Replace("'", "''") + "'";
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
