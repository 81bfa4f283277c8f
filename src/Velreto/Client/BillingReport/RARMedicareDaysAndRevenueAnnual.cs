/*
 * Reads XML report options and fetches A/R Medicare days and revenue for one service year,
 * facility, unit and level of care. It returns a Crystal report bound to that data. GetReport
 * parses the options, calls the server with a key from the cached SecurityContext, and stores the
 * DataSet in dsData. It then binds the data and sets the header formula fields on the returned
 * report.
 */
using System;
using System.Data;
using System.Web;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.ServerProxy;

	namespace Velreto.Client.BillingReport
	{
		public class RARMedicareDaysAndRevenueAnnual
		{
			public DataSet dsData;
			public RARMedicareDaysAndRevenueAnnual()
			{
			}

			public ReportClass GetReport(int ReportType, int ReportID, string Params)
			{ 
				XmlDocument x = new XmlDocument();
				x.LoadXml(Params);
				Velreto.Server.BillingReport rd = new Velreto.Server.BillingReport();
				// The timeout is raised on the server object before the call, so it applies to
				// that request.
				rd.Timeout = 300000;

				int FacilityID = Convert.ToInt32(x.SelectSingleNode("/Report/@FacilityID").Value.ToString());

				// The year sent to the server is the integer in the value attribute, while the
				// header shows the separate textvalue attribute, so the two can differ in form. A
				// non-integer value throws FormatException.
				int serviceYear = int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Year']/@value").Value.ToString());

				int OrgUnitID= int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
				int LevelOfCare= int.Parse(x.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());

				RptARMedicareDaysAndRevenueAnnual r = new RptARMedicareDaysAndRevenueAnnual();
				DataSet ds = rd.GetARMedicareDaysAndRevenueAnnual(serviceYear, FacilityID, OrgUnitID, LevelOfCare, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				dsData = ds;

				// SetDataSource runs before the formula texts are assigned, and every assignment
				// targets the same report object r that is returned.
				r.SetDataSource(ds);
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + x.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'A/R Medicare Days And Revenue Annual'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN342'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Year: " + x.SelectSingleNode("/Report/Parameter[@name='Year']/@textvalue").Value + "'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + x.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
				((FormulaFieldDefinition)((FieldObject)r.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'Level of Care: " + x.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.Replace("'", "''") + "'";

				return r; 
			}
		}
	}
