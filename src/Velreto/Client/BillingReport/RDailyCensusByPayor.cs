/*
 * Builds the Daily Census By Payor Crystal report from an XML parameter string. GetReport parses
 * the unit, the month and year, two 0/1 choices, the facility and the resident. It then fetches a
 * DataSet from the server for that month's date range, binds it, and writes header formula fields
 * that echo each choice. Unlike the census analysis, it takes the user name from the cached
 * SecurityContext instead of the XML, and it keeps the DataSet only in a local variable.
 */
using System;
using System.Data;
using System.Xml;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Summary description for RDailyCensusByPayor.
	/// </summary>
	public class RDailyCensusByPayor
	{
		public RDailyCensusByPayor()
		{
		}

		/// <summary>
		/// ReportType and ReportID are not read. Every XPath used below must match, or the .Value
		/// access throws.
		/// </summary>
		public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			//Create xmldocument from params
			//set crystal report with data
			XmlDocument XmlDoc = new XmlDocument();
			XmlDoc.LoadXml(Params);
			
			//Get Report data
			Velreto.Server.BillingReport sv = new Velreto.Server.BillingReport();
            // The same 300000 value is used by the census analysis report.
            sv.Timeout = 300000;
			//Get paramters
			int OrgUnitID = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			
			string mValue = XmlDoc.SelectSingleNode("/Report/Parameter[@name='Month']/@value").Value.ToString();
			string yValue = XmlDoc.SelectSingleNode("/Report/Parameter[@name='Year']/@value").Value.ToString();
			// The date is built from the month and year values, for example month 2 and year 2024
			// gives February 1, 2024 under any culture.
			DateTime BeginningDate = DateTime.SpecifyKind(new DateTime(Int32.Parse(yValue), Int32.Parse(mValue), 1), DateTimeKind.Unspecified);
			// Gives the month's last day: for month 2 of 2024, adding one month gives March 1, and
			// subtracting one day gives February 29.
			DateTime EndingDate = DateTime.SpecifyKind(BeginningDate.AddMonths(1).AddDays(-1), DateTimeKind.Unspecified);
			// Both choices are parsed as integers and sent to the server unchanged. Below, only
			// the value 1 is shown as Yes; any other number is shown as No.
			int GrpThrdPartyPayors = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Group Third Party']/Choice[@name='Group Third Party Payors']/@value").Value.ToString());
			int IncludeBedholdDays = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Include Bedhold Days']/Choice[@name='Include Bedhold Days']/@value").Value.ToString());
			int FacilityId = Convert.ToInt32(XmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			// A ResidentId above zero names one resident in the header; zero or a negative value
			// shows "All".
			int ResidentId = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Resident Selection']/@ResidentID").Value.ToString());
			string ResidentName = "Resident Name: ";
            if (ResidentId > 0)
            {
                // The name is quote-doubled here because ResidentName is later placed inside a
                // single-quoted formula without further escaping.
                ResidentName = ResidentName + XmlDoc.SelectSingleNode("/Report/Parameter[@name='Resident Selection']/@ResidentName").Value.ToString().Replace("'", "''");
            }
            else
            {
                ResidentName = ResidentName + "All";
            }

			RptDailyCensusByPayor rptDailyCensusByPayor = new RptDailyCensusByPayor();
			// The cached SecurityContext is read here and again for the user name, so both reads
			// need it present. After binding, the header month name comes from
			// BeginningDate.ToString("MMMM") in the current culture, for example month 2 gives
			// February in English, while the year is the raw yValue text.
			DataSet dsData = sv.RptDailyCensusByPayor(OrgUnitID, BeginningDate, EndingDate, GrpThrdPartyPayors, IncludeBedholdDays, FacilityId, ResidentId, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			//Set parameters to the report
			rptDailyCensusByPayor.SetDataSource(dsData);
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptDailyCensusByPayor.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + XmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptDailyCensusByPayor.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Daily Census By Payor'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptDailyCensusByPayor.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN233'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptDailyCensusByPayor.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptDailyCensusByPayor.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + XmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptDailyCensusByPayor.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Report Date: " + BeginningDate.ToString("MMMM") + " " + yValue + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptDailyCensusByPayor.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'" + ResidentName + "'";
			// One variable serves both flags, and each is assigned just before its formula is set,
			// so the order of these blocks matters.
			string CheckedYesNo;
			if (GrpThrdPartyPayors == 1)
			{
				CheckedYesNo = "Yes";
			}
			else
			{
				CheckedYesNo = "No";
			}
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptDailyCensusByPayor.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Group Third Party Payors: " + CheckedYesNo + "'";
			if (IncludeBedholdDays == 1)
			{
				CheckedYesNo = "Yes";
			}
			else
			{
				CheckedYesNo = "No";
			}
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptDailyCensusByPayor.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Include Bedhold Days: " + CheckedYesNo + "'";

			// The report is returned with its data bound and all seven header formulas set.
			return rptDailyCensusByPayor;
		}

	}
}
