/*
 * Reads report options from an XML parameter string, fetches A/R Medicare days and revenue rows
 * from the server, and returns a Crystal report bound to them. The rows are selected by service
 * date range, facility, unit and level of care. GetReport does the whole job in one pass: it
 * parses the XML, calls the server with a key from the cached SecurityContext, keeps the DataSet
 * in dsData, binds it, and then fills the header formula fields on the same report object it
 * returns.
 */
using System;
using System.Data;
using System.Web;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.ServerProxy;

	namespace Velreto.Client.BillingReport
	{
		public class RARMedicareDaysAndRevenue
		{
			/// <summary>
			/// Holds the DataSet from the most recent GetReport call so callers can read the raw
			/// rows after the report is built; it stays null until GetReport has run.
			/// </summary>
			public DataSet dsData;
			public RARMedicareDaysAndRevenue()
			{
			}

			/// <summary>
			/// Params must be XML with a Report root carrying FacilityID and FacilityName
			/// attributes and Parameter children named 'Service Begin Date', 'Service End Date',
			/// 'Unit Selection' and 'Level of Care'. A missing node makes SelectSingleNode return
			/// null, so the .Value access throws NullReferenceException; a non-numeric ID throws
			/// FormatException.
			/// </summary>
			public ReportClass GetReport(int ReportType, int ReportID, string Params)
			{ 
				XmlDocument x = new XmlDocument();
				x.LoadXml(Params);
				Velreto.Server.BillingReport rd = new Velreto.Server.BillingReport();
				rd.Timeout = 300000;

				int FacilityID = Convert.ToInt32(x.SelectSingleNode("/Report/@FacilityID").Value.ToString());

				// The dates are parsed with the current culture and marked Unspecified. The header
				// text below reuses the raw attribute strings, not these parsed values.
				DateTime dateBegin = DateTime.SpecifyKind(DateTime.Parse(x.SelectSingleNode("/Report/Parameter[@name='Service Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
				DateTime dateEnd = DateTime.SpecifyKind(DateTime.Parse(x.SelectSingleNode("/Report/Parameter[@name='Service End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);

				int OrgUnitID= int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
				int LevelOfCare= int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());

				RptARMedicareDaysAndRevenue r = new RptARMedicareDaysAndRevenue();
				// The security key comes from the SecurityContext object in the client Cache, and
				// that object must be present there before any data can be fetched.
				DataSet ds = rd.GetARMedicareDaysAndRevenue(dateBegin, dateEnd, FacilityID, OrgUnitID, LevelOfCare, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				dsData = ds;

				// The formula texts that follow are Crystal string literals wrapped in single
				// quotes. A quote inside a name is doubled so it does not break the formula.
				r.SetDataSource(ds);
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + x.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'A/R Medicare Days And Revenue'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN341'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Begin Date: " + x.SelectSingleNode("/Report/Parameter[@name='Service Begin Date']/@value").Value + "'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'End Date: " + x.SelectSingleNode("/Report/Parameter[@name='Service End Date']/@value").Value + "'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + x.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Level of Care: " + x.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";

				return r; 
			}
		}
	}
