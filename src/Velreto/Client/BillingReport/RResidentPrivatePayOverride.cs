/*
 * Turns an XML parameter string into a Crystal report of private pay override data. GetReport
 * reads the unit, the status flags, the optional begin and end dates, the sort order and the
 * facility into a one-row DataSet. It runs that DataSet through TZProcessDataSet and sends it,
 * with a key from the cached SecurityContext, to the server's GetPrivatePayOverride. The
 * AdmissionDate column of the returned rows is then processed with the XML's TimeZone. The rows
 * are kept in dsData and bound to RptResidentPrivateOverride, whose heading formulas are filled
 * from the same XML.
 */
using System;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using System.Xml;

namespace Velreto.Client.BillingReport
{
	public class RResidentPrivatePayOverride
	{
		/// <summary>
		/// Holds the DataSet from the latest GetReport call after the time zone step; it stays null
		/// until a call gets that far.
		/// </summary>
		public DataSet dsData;

		public RResidentPrivatePayOverride()
		{

		}
		/// <summary>
		/// ReportType and ReportID are not read. Every filter and heading comes from Params, which
		/// must have a Report root holding the Parameter nodes queried below.
		/// </summary>
		public ReportClass GetReport(int ReportType, int ReportID, string Params)
		{

			//Build Parameter DataSet
			XmlDocument doc = new XmlDocument();
			// Malformed Params throws XmlException here, before any server work is done.
			doc.LoadXml(Params);
			Velreto.Server.BillingReport o = new Velreto.Server.BillingReport();
			// Sets a timeout of 300000 on the service object before the data request; the Service
			// Group reports use 600000.
			o.Timeout = 300000;

			System.Data.DataSet Parameters = new System.Data.DataSet();

			// The table and its one row carry every filter to the server as a single object rather
			// than as separate arguments.
			Parameters.Tables.Add("PrivatePayOverride");
			Parameters.Tables[0].Columns.Add("UnitID", typeof(int));
			Parameters.Tables[0].Columns.Add("InHouse", typeof(int));
			Parameters.Tables[0].Columns.Add("Hospital", typeof(int));
			Parameters.Tables[0].Columns.Add("LOA", typeof(int));
			Parameters.Tables[0].Columns.Add("Preadmit", typeof(int));
			Parameters.Tables[0].Columns.Add("Referral", typeof(int));
			Parameters.Tables[0].Columns.Add("Discharged", typeof(int));
			Parameters.Tables[0].Columns.Add("BeginDate", typeof(DateTime));
			Parameters.Tables[0].Columns.Add("EndDate", typeof(DateTime));
			Parameters.Tables[0].Columns.Add("SortOrder", typeof(int));
            Parameters.Tables[0].Columns.Add("FacilityID", typeof(int));


			// NewRow gives a row shaped by the eleven columns above. It joins the table only at
			// Rows.Add, after every field has been set.
			System.Data.DataRow nr = Parameters.Tables[0].NewRow();

			// The integer filters are required. A missing attribute makes Value throw
			// NullReferenceException, and text such as "abc" makes Int32.Parse throw
			// FormatException. Neither is caught.
			nr["UnitID"] = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			nr["InHouse"] = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value.ToString());
			nr["Hospital"] = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value.ToString());
			nr["LOA"] = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value.ToString());
			nr["Preadmit"] = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@Preadmit").Value.ToString());
			nr["Referral"] = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@Referral").Value.ToString());
			nr["Discharged"] = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value.ToString());
			
			// Only the dates are optional. A missing node, or text that DateTime.Parse rejects,
			// lands in the catch, and the column gets DBNull instead of failing the report.
			try
			{
				nr["BeginDate"] = DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString());
			}
			catch
			{
				nr["BeginDate"] = DBNull.Value;
			}
			try
			{
				nr["EndDate"] =  DateTime.Parse(doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString());
			}
			catch
			{
				nr["EndDate"] = DBNull.Value;
			}
            nr["FacilityID"] = Convert.ToInt32(doc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			nr["SortOrder"] = Int32.Parse(doc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());

			Parameters.Tables[0].Rows.Add(nr);


			//Grab the Data
			System.Data.DataSet DS = new DataSet();

			Client.Common.CommonFunctions.TZProcessDataSet(Parameters, "server", "server");
			DS = o.GetPrivatePayOverride(Parameters, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// TimeZone is read only after the data comes back, so Params without it still costs
			// the full server call before this line throws.
			string tz = doc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
			// Unlike the call on Parameters, this one uses the zone from Params and names
			// AdmissionDate as its one column. dsData is assigned after it, so dsData holds the
			// processed rows.
			Client.Common.CommonFunctions.TZProcessDataSet(DS, "server", tz, new string[] { "AdmissionDate" }, new string[] { });
			dsData = DS;
			//Load and Pass the Report
			ReportClass rptReport = new RptResidentPrivateOverride();
			// The rows are bound before the heading formulas are written. Each heading is a
			// Crystal string literal in single quotes with any embedded quote doubled, so a
			// facility named St. Ann's is written 'St. Ann''s'.
			rptReport.SetDataSource(DS);

			((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + doc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Resident Private Pay Override'";
			((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN224'";
			((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

			((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + doc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Status: " + doc.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value + "'";
			((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Begin Date: " + (doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value") != null ? doc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value : "") + "'";
			((FormulaFieldDefinition)((FieldObject)rptReport.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'End Date: " + (doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value") != null ? doc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value : "") + "'";

			// When a date node is absent, its heading reads 'Begin Date: ' with nothing after it.
			// A date that is present but unparsable is still shown as typed, even though its row
			// column holds DBNull.
			return rptReport;
		}

	}
}
