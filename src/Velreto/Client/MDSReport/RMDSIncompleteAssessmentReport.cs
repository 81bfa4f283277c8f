/*
 * Builds the MDS incomplete assessment Crystal report in one of two ways, chosen by how Params
 * starts. When Params begins with a Report element, GetReport asks the MDS web service for
 * submission status and counts assessments whose SubmissionStatus is -1. It copies the error rows
 * of those assessments alone into a new MDSErrors table and adds a one-row ReportInfo table.
 * Otherwise Params is read directly as DataSet XML that must already hold ReportInfo. In both
 * cases the header formulas are filled from ReportInfo, and the resulting dataset is bound to the
 * report and stored in dsData.
 */
using System;
using System.Data;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.IO;

namespace Velreto.Client.MDSReport
{
	public class RMDSIncompleteAssessmentReport 
	{
		/// <summary>
		/// Holds the raw service result in the Report XML branch; the DataSet XML branch does not
		/// touch it.
		/// </summary>
		private System.Data.DataSet ds;
		/// <summary>
		/// The dataset bound to the report in both branches: built from the service result in one,
		/// read from Params in the other.
		/// </summary>
		private System.Data.DataSet dsError;
		/// <summary>
		/// Refers to the same dataset as dsError after each GetReport call.
		/// </summary>
		public System.Data.DataSet dsData;
		public RMDSIncompleteAssessmentReport()
		{
		}

		/// <summary>
		/// The title, number and user formulas set before the branch apply to both input forms.
		/// fldParameter3 and fldParameter4 are set only when Params is Report XML.
		/// </summary>
		public ReportClass GetReport (int ReportType, int ReportID, string Params)
		{
               FormulaFieldDefinition myFieldDef;

			RptMDSIncompleteAssessment rptMDSIncompleteAssessment = new RptMDSIncompleteAssessment();

			// Set the report header formulas
			myFieldDef = ((FieldObject)rptMDSIncompleteAssessment.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource as FormulaFieldDefinition;
			myFieldDef.Text = "'MDS Incomplete Assessment Report'";

			myFieldDef = ((FieldObject)rptMDSIncompleteAssessment.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource as FormulaFieldDefinition;
			myFieldDef.Text = "'CLN107'";

			myFieldDef = ((FieldObject)rptMDSIncompleteAssessment.ReportDefinition.ReportObjects["fldUser"]).DataSource as FormulaFieldDefinition;
			myFieldDef.Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

			// Params must be at least seven characters long, or Substring throws. The match is
			// case-sensitive and skips no leading whitespace or XML declaration, so such text goes
			// to the DataSet branch.
			if (Params.Substring(0,7) == "<Report") // xml inside the parameter
			{
				System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
				xmlDoc.XmlResolver = null;
				xmlDoc.LoadXml(Params);

				Velreto.Server.MDS ws = new Velreto.Server.MDS();

				int FacilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
				DateTime BeginDate = System.DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Assessment Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
				DateTime EndDate = System.DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Assessment End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
				int OrgUnitID = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
				int AssessmentTypeCode = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Assessment Type']/@value").Value.ToString());
				int SortOrder = int.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());

				// Timeout is in milliseconds, so 600000 allows ten minutes for the submission
				// status call.
				ws.Timeout = 600000;

				ds = ws.GetMDSSubmissionStatus(BeginDate,EndDate,FacilityID,OrgUnitID,AssessmentTypeCode,SortOrder, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

				// Rows.Find below needs a primary key on the MDS table; without one it throws
				// MissingPrimaryKeyException.
				ds.Tables["MDS"].PrimaryKey = new DataColumn[]{ds.Tables["MDS"].Columns["MDSID"]};

				//Count how many MDS is in error
				int AssessmentCount = 0;
				// The count is per assessment, not per error row: statuses -1, 0 and -1 give 2,
				// however many MDSErrors rows those two assessments have.
				foreach(DataRow aMDSRow in ds.Tables["MDS"].Rows)
				{
					if ((int)aMDSRow["SubmissionStatus"] == -1) //Error
						AssessmentCount++;
				}

				dsError = new DataSet();
				DataTable dtErrorReport = new DataTable("MDSErrors");

				// These eleven columns must stay in the same order as the object array added for
				// each error row, since Rows.Add maps values by position.
				dtErrorReport.Columns.Add("MDSID", typeof(System.Int32));
				dtErrorReport.Columns.Add("ResidentName", typeof(System.String));
				dtErrorReport.Columns.Add("EpisodeNumber", typeof(System.String));
				dtErrorReport.Columns.Add("ClientNumber", typeof(System.String));
				dtErrorReport.Columns.Add("PrimaryReason", typeof(System.String));
				dtErrorReport.Columns.Add("AssessmentType", typeof(System.String));
				dtErrorReport.Columns.Add("MDSDate", typeof(System.String));
				dtErrorReport.Columns.Add("Location", typeof(System.String));
				dtErrorReport.Columns.Add("Type", typeof(System.String));
				dtErrorReport.Columns.Add("Description", typeof(System.String));
				dtErrorReport.Columns.Add("SortOrder", typeof(System.String));

				dsError.Tables.Add(dtErrorReport);

				// An error row is copied only when its parent MDS row has status -1. Rows for
				// assessments with any other status are dropped, so the listed assessments match
				// the count above.
				foreach(DataRow aMDSErrorRow in ds.Tables["MDSErrors"].Rows)
				{
					DataRow aMDSRow = ds.Tables["MDS"].Rows.Find(aMDSErrorRow["MDSID"]);
					if ((int)aMDSRow["SubmissionStatus"] == -1) //Error
					{
						dtErrorReport.Rows.Add(
							new object[]{
											aMDSErrorRow["MDSID"],
											aMDSErrorRow["ResidentName"],
											aMDSErrorRow["EpisodeNumber"],
											aMDSErrorRow["ClientNumber"],
											aMDSErrorRow["PrimaryReason"],
											aMDSErrorRow["AssessmentType"],
											aMDSErrorRow["MDSDate"],
											aMDSErrorRow["Location"],
											aMDSErrorRow["Type"],
											aMDSErrorRow["Description"],
											aMDSErrorRow["SortOrder"],
							});
					}

				}

				// Create The ReportInfo table.
				DataTable dtReportInfo = new DataTable("ReportInfo");
				// In this branch ReportInfo always gets exactly one row, which the formula code
				// reads as Rows[0].
				dtReportInfo.Columns.Add("FacilityName", typeof(System.String));
				dtReportInfo.Columns.Add("BeginDate", typeof(System.DateTime));
				dtReportInfo.Columns.Add("EndDate", typeof(System.DateTime));
				dtReportInfo.Columns.Add("AssessmentCount", typeof(System.Int32));

				// FacilityName is stored unescaped; quotes are doubled only when it is written
				// into the formula, so the dataset keeps the plain name.
				dtReportInfo.Rows.Add(new object[] {
														xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString(),
														BeginDate,
														EndDate,
														AssessmentCount
				});
				dsError.Tables.Add(dtReportInfo);

				myFieldDef = ((FieldObject)rptMDSIncompleteAssessment.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource as FormulaFieldDefinition;
				myFieldDef.Text = "'" + dsError.Tables["ReportInfo"].Rows[0]["FacilityName"].ToString().Replace("'", "''") + "'";

				myFieldDef = ((FieldObject)rptMDSIncompleteAssessment.ReportDefinition.ReportObjects["fldParameter1"]).DataSource as FormulaFieldDefinition;
				// Dates use the custom format MM/dd/yyyy, in which the slash is replaced by the
				// current culture's date separator.
				myFieldDef.Text = "'Assessment Begin Date: " + Convert.ToDateTime(dsError.Tables["ReportInfo"].Rows[0]["BeginDate"]).ToString("MM/dd/yyyy") + "'";

				myFieldDef = ((FieldObject)rptMDSIncompleteAssessment.ReportDefinition.ReportObjects["fldParameter2"]).DataSource as FormulaFieldDefinition;
				myFieldDef.Text = "'Assessment End Date: " + Convert.ToDateTime(dsError.Tables["ReportInfo"].Rows[0]["EndDate"]).ToString("MM/dd/yyyy") + "'";

				myFieldDef = ((FieldObject)rptMDSIncompleteAssessment.ReportDefinition.ReportObjects["fldAssessmentCount"]).DataSource as FormulaFieldDefinition;
				// The count is wrapped in quotes, so the formula yields a string such as '2'
				// rather than a number.
				myFieldDef.Text = "'" + dsError.Tables["ReportInfo"].Rows[0]["AssessmentCount"].ToString() + "'";

				myFieldDef = ((FieldObject)rptMDSIncompleteAssessment.ReportDefinition.ReportObjects["fldParameter3"]).DataSource as FormulaFieldDefinition;
				myFieldDef.Text = "'Unit Selected: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";

				myFieldDef = ((FieldObject)rptMDSIncompleteAssessment.ReportDefinition.ReportObjects["fldParameter4"]).DataSource as FormulaFieldDefinition;
				myFieldDef.Text = "'Assessment Type: " + xmlDoc.SelectSingleNode("/Report/Parameter[@name='Assessment Type']/@textvalue").Value + "'";
			}

			else
			{
				dsError = new DataSet();
				// Here Params must be DataSet XML whose ReportInfo table has at least one row with
				// FacilityName, BeginDate, EndDate and AssessmentCount, the same columns the other
				// branch builds.
				XmlTextReader xmlReader = new XmlTextReader(new StringReader(Params));
				// With DTD processing prohibited, a document type declaration in Params makes
				// ReadXml throw instead of being processed.
				xmlReader.DtdProcessing = DtdProcessing.Prohibit;
				xmlReader.XmlResolver = null;
				dsError.ReadXml(xmlReader); 

				myFieldDef = ((FieldObject)rptMDSIncompleteAssessment.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource as FormulaFieldDefinition;
				myFieldDef.Text = "'" + dsError.Tables["ReportInfo"].Rows[0]["FacilityName"].ToString().Replace("'", "''") + "'";

				myFieldDef = ((FieldObject)rptMDSIncompleteAssessment.ReportDefinition.ReportObjects["fldParameter1"]).DataSource as FormulaFieldDefinition;
				// Convert.ToDateTime accepts either a DateTime value or parsable text, so the
				// dates format the same whether or not the XML carried column types.
				myFieldDef.Text = "'Assessment Begin Date: " + Convert.ToDateTime(dsError.Tables["ReportInfo"].Rows[0]["BeginDate"]).ToString("MM/dd/yyyy") + "'";

				myFieldDef = ((FieldObject)rptMDSIncompleteAssessment.ReportDefinition.ReportObjects["fldParameter2"]).DataSource as FormulaFieldDefinition;
				myFieldDef.Text = "'Assessment End Date: " + Convert.ToDateTime(dsError.Tables["ReportInfo"].Rows[0]["EndDate"]).ToString("MM/dd/yyyy") + "'";

				myFieldDef = ((FieldObject)rptMDSIncompleteAssessment.ReportDefinition.ReportObjects["fldAssessmentCount"]).DataSource as FormulaFieldDefinition;
				myFieldDef.Text = "'" + dsError.Tables["ReportInfo"].Rows[0]["AssessmentCount"].ToString() + "'";
			}


			// dsData and the report's data source are the same dsError instance from whichever
			// branch ran.
			dsData=dsError;
			rptMDSIncompleteAssessment.SetDataSource(dsError);

			return rptMDSIncompleteAssessment;
		}
    }
}
