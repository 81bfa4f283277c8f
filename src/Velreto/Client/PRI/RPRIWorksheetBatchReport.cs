/*
 * Builds the worksheet batch Crystal report from an XML parameter string. It reads unit, as-of
 * date, status and sort order, then asks the server for the data with the cached security unit and
 * key. It stamps header values into every result row, binds the data and sets the header formulas.
 * GetReport returns the filled report object for the caller to show or export.
 */
using System;
using Velreto.Client.Common;
using Hashtable = System.Collections.Hashtable;
using System.Windows.Forms;
using System.Collections;
using CrystalDecisions.Windows.Forms;
using System.Data;
namespace Velreto.Client.PRI
{
	public class RPRIWorksheetBatchReport
	{
		public RPRIWorksheetBatchReport()
		{

		}
		#region Reports
		/// <summary>
		/// Params must be XML with a Report root carrying FacilityName and UserName attributes and
		/// Parameter children named Unit Selection, As Of Date, Status and Sort Order. Any missing
		/// node makes .Value throw, and non-numeric unit, status or sort values make int.Parse
		/// throw; for example a Sort Order value of "2" gives SortOrder 2.
		/// </summary>
		public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID,string Params)
		{
			System.Xml.XmlDocument xmlParams = new System.Xml.XmlDocument();
			xmlParams.LoadXml(Params);

			int OrgUnitID = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			// DateTime.Parse uses the current culture, so the as-of text must match the machine's
			// date format.
			DateTime AsOfDate = DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='As Of Date']/@value").Value.ToString());
			int SecurityOrgUnitID = ((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID;
			int AssessmentStatusID = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@value").Value.ToString());
			int SortOrder = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());

			Velreto.Server.PRI objPRI = new Velreto.Server.PRI();
			// SecurityContext is read from the cache again here to produce the key passed with the
			// request.
			DataSet Result = objPRI.RptWorksheetBatchReport(OrgUnitID, AsOfDate, AssessmentStatusID, SortOrder, SecurityOrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()) ;
			Velreto.Client.PRI.RptPRIBatchReport crystalReport = new Velreto.Client.PRI.RptPRIBatchReport();

			// The four columns go on the first table only and hold the same value in every row;
			// with no rows nothing is filled, though the formula headers below are still set.
			Result.Tables[0].Columns.Add("FacilityName",typeof(string));
			Result.Tables[0].Columns.Add("ReportName",typeof(string));
			Result.Tables[0].Columns.Add("ReportNumber",typeof(string));
			Result.Tables[0].Columns.Add("UserName",typeof(string));

			foreach(DataRow r in Result.Tables[0].Rows)
			{
				r["FacilityName"] = xmlParams.SelectSingleNode("/Report/@FacilityName").Value.ToString();
				r["ReportName"] = "PRI Worksheet Batch Report";
				r["ReportNumber"] = "CLN206";
				r["UserName"] = xmlParams.SelectSingleNode("/Report/@UserName").Value.ToString();

			}
			// Bound only after the columns are filled, so the report receives the dataset with
			// them in place.
			crystalReport.SetDataSource(Result);
			CrystalDecisions.CrystalReports.Engine.FieldDefinition fd;
			// The header formulas are also set directly, as quoted literals, so a single quote in
			// a name is doubled so it does not break the formula.
			fd = ((CrystalDecisions.CrystalReports.Engine.FieldObject)(crystalReport.ReportDefinition.ReportObjects["fldFacility"])).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fd).Text = "'" +xmlParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";

			fd = ((CrystalDecisions.CrystalReports.Engine.FieldObject)(crystalReport.ReportDefinition.ReportObjects["fldReportName"])).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fd).Text = "'PRI Worksheet Batch Report'";

			// The number field in this report is named fldReportNum, unlike fldReportNumber in the
			// discharge panel's report.
			fd = ((CrystalDecisions.CrystalReports.Engine.FieldObject)(crystalReport.ReportDefinition.ReportObjects["fldReportNum"])).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fd).Text = "'CLN206'";

			fd = ((CrystalDecisions.CrystalReports.Engine.FieldObject)(crystalReport.ReportDefinition.ReportObjects["fldUsername"])).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fd).Text = "'" +xmlParams.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";


			fd = ((CrystalDecisions.CrystalReports.Engine.FieldObject)(crystalReport.ReportDefinition.ReportObjects["fldParameter2"])).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fd).Text = "'As Of Date: " +AsOfDate.ToString("MM/dd/yyyy")  + "'";

			// The label and value form one literal, so an OrgUnitName of Unit A's becomes the
			// formula text 'Unit: Unit A''s'.
			fd = ((CrystalDecisions.CrystalReports.Engine.FieldObject)(crystalReport.ReportDefinition.ReportObjects["fldParameter1"])).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fd).Text = "'Unit: " +xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''")  + "'";

			// Uses the textvalue attribute rather than the value attribute that was parsed into
			// AssessmentStatusID.
			fd = ((CrystalDecisions.CrystalReports.Engine.FieldObject)(crystalReport.ReportDefinition.ReportObjects["fldParameter3"])).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fd).Text = "'Status: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value + "'";

			return crystalReport;
		}
		#endregion
    
	}
}
