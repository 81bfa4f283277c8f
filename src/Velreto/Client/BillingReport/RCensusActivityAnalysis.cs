/*
 * Builds the Census Activity Analysis Crystal report from an XML parameter string. GetReport reads
 * the facility, unit and period attributes, turns the period into the first and last days of one
 * month, and fetches a DataSet from the server BillingReport service using the cached security
 * key. It then adds computed columns: InHouse and BedHold totals on each BedCount row, summed from
 * the Report1 rows with the same date, and a constant Title on Report2 to Report4. Finally it
 * binds the data and fills the header formula fields. The DataSet stays in the public dsData field
 * after the call.
 */
using System;
using System.Data;
using System.Xml;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Summary description for RCensusActivityAnalysis.
	/// </summary>
	public class RCensusActivityAnalysis
	{
		/// <summary>
		/// Holds the DataSet from the latest GetReport call and is null before the first call.
		/// </summary>
		public DataSet dsData;
		public RCensusActivityAnalysis()
		{
		}

		/// <summary>
		/// ReportType and ReportID are not read, so only Params shapes the result. If an XPath
		/// below matches nothing, SelectSingleNode returns null and the .Value access throws.
		/// </summary>
		public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			//Create xmldocument from params
			//set crystal report with data
			XmlDocument XmlDoc = new XmlDocument();
			XmlDoc.LoadXml(Params);

			//Get paramters
			int FacilityId = Convert.ToInt32(XmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
			// Int32.Parse and Convert.ToInt32 both throw on non-numeric text, so each ID attribute
			// must be a whole number.
			int orgUnitId = Int32.Parse(XmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			string monthValue = XmlDoc.SelectSingleNode("/Report/Parameter[@name='Period']/@monthvalue").Value.ToString();
			string monthTextValue = XmlDoc.SelectSingleNode("/Report/Parameter[@name='Period']/@monthtextvalue").Value.ToString();
			string yearValue = XmlDoc.SelectSingleNode("/Report/Parameter[@name='Period']/@yearvalue").Value.ToString();
			string yearTextValue = XmlDoc.SelectSingleNode("/Report/Parameter[@name='Period']/@yeartextvalue").Value.ToString();

			//Get Report data
			Velreto.Server.BillingReport sv = new Velreto.Server.BillingReport();
            // Uses the same 300000 as the daily census report, which is longer than the 180000
            // used by the two Medicaid reports.
            sv.Timeout = 300000;
			
			// The date is built from the month value and the year text, not the year value. Both
			// have to be numbers.
			DateTime BeginningDate = new DateTime(Int32.Parse(yearTextValue), Int32.Parse(monthValue), 1);
			// Gives the last day of the month: March 1 plus one month is April 1, minus one day is
			// March 31. February 2024 ends on the 29th by the same steps.
			DateTime EndingDate = BeginningDate.AddMonths(1).AddDays(-1);

			// The SecurityContext must already be in the cache. If it is absent, the cast yields
			// null and GenerateKey throws.
			dsData = sv.RptCensusActivityAnalysis(BeginningDate, EndingDate, FacilityId, orgUnitId, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// The returned DataSet must contain the tables BedCount and Report1 to Report4. A
			// missing table comes back as null, and adding columns to it throws.
			DataTable dtResident = dsData.Tables["BedCount"];
			dtResident.Columns.Add(new DataColumn("BedHold", typeof(System.Int32)));
			dtResident.Columns.Add(new DataColumn("InHouse", typeof(System.Int32)));
			DateTime ServiceDate = DateTime.MinValue;
			DataRow[] rows;
			foreach (DataRow Row in dtResident.Rows)
			{
				ServiceDate = (DateTime)Row["ServiceDate"];
				// Report1 rows for the current date are found with a Select filter that quotes the
				// date's ToString() text, so the match depends on that text reading back as the
				// same date.
				rows = dsData.Tables["Report1"].Select("ServiceDate = '" + ServiceDate.ToString() + "'");
				
				int BedHold = 0;
				int InHouse = 0;
				foreach (DataRow TempRow in rows)
				{
					// Only the exact Name "In Bed" counts as in house; every other name counts as
					// a bed hold. For example, In Bed 20, Hospital 2 and Leave 1 give InHouse 20
					// and BedHold 3. Quantity must hold a boxed int, or the cast throws.
					if (TempRow["Name"].ToString() == "In Bed")
						InHouse = InHouse + (int)TempRow["Quantity"];
					else
						BedHold = BedHold + (int)TempRow["Quantity"];

				}
				Row["InHouse"] = InHouse;
				Row["BedHold"] = BedHold;
				// Only field values change inside the loop, not the Rows collection, so committing
				// each row here does not disturb the enumeration.
				dtResident.AcceptChanges();
			}

			// Each of Report2 to Report4 gets a Title column filled with one fixed heading, so
			// every row carries its section name as data.
			DataTable dt2 = dsData.Tables["Report2"];
			dt2.Columns.Add(new DataColumn("Title", typeof(System.String)));
			foreach (DataRow Row in dt2.Rows)
			{
				Row["Title"] = "ADT Summary by Payor";
			}
			dt2.AcceptChanges();
			DataTable dt3 = dsData.Tables["Report3"];
			dt3.Columns.Add(new DataColumn("Title", typeof(System.String)));
			foreach (DataRow Row in dt3.Rows)
			{
				Row["Title"] = "Resident Bed Holds";
			}
			dt3.AcceptChanges();
			DataTable dt4 = dsData.Tables["Report4"];
			dt4.Columns.Add(new DataColumn("Title", typeof(System.String)));
			foreach (DataRow Row in dt4.Rows)
			{
				Row["Title"] = "ADT Activity";
			}
			dt4.AcceptChanges();
			
			dsData.AcceptChanges();
			
			//Set parameters to the report
			RptCensusActivityAnalysis rptCensusActivityAnalysis = new RptCensusActivityAnalysis();
			// After binding, the header formula fields are set to Crystal string literals: text is
			// wrapped in single quotes and each embedded quote is doubled, so Oak's Unit becomes
			// 'Oak''s Unit'. The month and year texts are inserted without doubling.
			rptCensusActivityAnalysis.SetDataSource(dsData);

			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptCensusActivityAnalysis.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + XmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptCensusActivityAnalysis.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Census Activity Analysis'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptCensusActivityAnalysis.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN30B'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptCensusActivityAnalysis.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + XmlDoc.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptCensusActivityAnalysis.ReportDefinition.ReportObjects["fldParam1"]).DataSource).Text = "'Unit Selected: " + XmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rptCensusActivityAnalysis.ReportDefinition.ReportObjects["fldParam2"]).DataSource).Text = "'Report Date: " + monthTextValue.ToString() + " " + yearTextValue.ToString() + "'";
			
			// The caller receives the report with its data and formulas already set, and dsData
			// still refers to the same DataSet.
			return rptCensusActivityAnalysis;
		}

	}
}
