/*
 * Builds the MDS 3.0 Case Mix report from an XML parameter string. XPath reads fill a one-row
 * MDSCaseMix table, which passes through CommonFunctions.TZProcessDataSet and then goes to the
 * server's RptMDS3CaseMix call with a key from the cached security context. The returned data set
 * is kept in dsData and bound to the report. The header formula fields are then set from the same
 * XML. dsData holds nothing until GetReport has run.
 */
using System;
using System.Data;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Common;
using Velreto.Server;
using System.Drawing.Printing;

namespace Velreto.Client.MDSReport
{
	internal class RMDS3CaseMix
	{
		/// <summary>
		/// Holds the data set the server returned in the most recent GetReport call; it is null
		/// before the first call.
		/// </summary>
		public DataSet dsData;
		public RMDS3CaseMix ()
		{
		}

		/// <summary>
		/// ReportType and ReportID are never read; only Params, an XML document with a Report root,
		/// shapes the result. A missing required attribute or text that will not convert throws,
		/// because each Value is read without a null check.
		/// </summary>
		public ReportClass GetReport (int ReportType, int ReportID, string Params)
		{
			System.Xml.XmlDocument xmlParams = new XmlDocument();
			xmlParams.LoadXml (Params);
			Velreto.Server.MDSReport server = new Velreto.Server.MDSReport ();
			DataSet ds = new DataSet ();
			// These names and types make up the parameter row that the server call receives; each
			// column is filled once below.
			ds.Tables.Add ("MDSCaseMix");
			ds.Tables[0].Columns.Add ("FacilityID",typeof(int));
			ds.Tables[0].Columns.Add ("OrgUnitID",typeof(int));
			ds.Tables["MDSCaseMix"].Columns.Add("InHouse",typeof(int));
			ds.Tables["MDSCaseMix"].Columns.Add("Hospital",typeof(int));
			ds.Tables["MDSCaseMix"].Columns.Add("LOA",typeof(int));
			ds.Tables["MDSCaseMix"].Columns.Add("Preadmit",typeof(int));
			ds.Tables["MDSCaseMix"].Columns.Add("Referral",typeof(int));
			ds.Tables["MDSCaseMix"].Columns.Add("Discharged",typeof(int));
			ds.Tables["MDSCaseMix"].Columns.Add("DischargeBeginDate",typeof(DateTime));
			ds.Tables["MDSCaseMix"].Columns.Add("DischargeEndDate",typeof(DateTime));
			ds.Tables[0].Columns.Add ("EffectiveDate",typeof(DateTime));
			ds.Tables[0].Columns.Add("xMDS3SubmissionStatusID",typeof(int));
			ds.Tables[0].Columns.Add("SortOrder",typeof(int));
			ds.Tables[0].Columns.Add("MasterID",typeof(int));
			ds.Tables[0].Columns.Add("PayorID",typeof(int));
			
			// The Insurance Payor parameter carries a master id and a payor id, each with display
			// text; Convert.ToInt32 throws on non-numeric text.
			int MasterID = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString ());
			string MasterText = xmlParams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString ();
			int PayorID = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString ());
			string PayorText = xmlParams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString ();
			// When the two ids match, PayorID is sent as 0. For example, MasterID 12 and PayorID
			// 12 become MasterID 12 and PayorID 0, while the Payor header still prints both texts.
			if (MasterID == PayorID)
			{
				PayorID = 0;
			}

			DataRow dr = ds.Tables[0].NewRow ();
			dr["OrgUnitID"] = int.Parse (xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString ());
			dr["InHouse"] = int.Parse (xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value.ToString());
			dr["Hospital"] = int.Parse (xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value.ToString());
			dr["LOA"] = int.Parse (xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value.ToString());
			dr["Preadmit"] = int.Parse (xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Preadmit").Value.ToString());
			dr["Referral"] = int.Parse (xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Referral").Value.ToString());
			dr["Discharged"] = int.Parse (xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value.ToString());
			// Both discharge dates are optional. A missing attribute, which gives a null node, or
			// text that DateTime.Parse rejects falls into the catch and stores DBNull instead.
			try{
				dr["DischargeBeginDate"] = DateTime.Parse (xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value.ToString());			
			}
			catch{
				dr["DischargeBeginDate"] = DBNull.Value;
			}
			try{
				dr["DischargeEndDate"] = DateTime.Parse (xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value.ToString());			
			}
			catch{
				dr["DischargeEndDate"] = DBNull.Value;
			}
			// Unlike the discharge dates, As of Date must be present and parseable, or GetReport
			// throws.
			dr["EffectiveDate"] = DateTime.Parse (xmlParams.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString());
			dr["FacilityID"] = Convert.ToInt32 (xmlParams.SelectSingleNode (@"/Report/@FacilityID").Value.ToString ());
			dr["xMDS3SubmissionStatusID"] = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Submission Status']/@value").Value);
			dr["SortOrder"] = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);
			dr["MasterID"] = MasterID;
			dr["PayorID"] = PayorID;

			ds.Tables[0].Rows.Add (dr);

			// This runs after the row is added, so it sees the filled row, and before the data set
			// goes to the server.
			CommonFunctions.TZProcessDataSet (ds,"server","server");
			RptMDS3CaseMix report = new RptMDS3CaseMix();
			// The report is bound to what the server returns, not to ds. The same cached
			// SecurityContext is read again below for the user name.
			DataSet dsReport = server.RptMDS3CaseMix (ds,((SecurityContext)Cache.GetCacheObject ("SecurityContext")).GenerateKey ());
			dsData = dsReport;
			report.SetDataSource (dsReport);
			// Each header field's data source is cast to a formula definition and given a quoted
			// string literal. Embedded single quotes are doubled, so a unit named Unit A's becomes
			// 'Unit A''s'.
			FieldDefinition fldFacilityName = ((FieldObject) report.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource;
			((FormulaFieldDefinition)fldFacilityName).Text = "'" + xmlParams.SelectSingleNode ("/Report/@FacilityName").Value.ToString ().Replace ("'", "''") + "'";
			FieldDefinition fldReportTitle = ((FieldObject) report.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource;
			((FormulaFieldDefinition)fldReportTitle).Text = "'MDS 3.0 Case Mix'";
			FieldDefinition fldReportNumber = ((FieldObject) report.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource;
			((FormulaFieldDefinition)fldReportNumber).Text = "'CLN510'";
			FieldDefinition fldUser = ((FieldObject) report.ReportDefinition.ReportObjects["fldUser"]).DataSource;
			((FormulaFieldDefinition)fldUser).Text = "'" + ((SecurityContext) Cache.GetCacheObject ("SecurityContext")).UserName.ToString ().Replace ("'", "''") + "'";
			FieldDefinition fldParameter1 = ((FieldObject) report.ReportDefinition.ReportObjects["fldParameter1"]).DataSource;
			((FormulaFieldDefinition)fldParameter1).Text = "'Unit Selected: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace ("'", "''") + "'";
			FieldDefinition fldParameter2 = ((FieldObject) report.ReportDefinition.ReportObjects["fldParameter2"]).DataSource;
			((FormulaFieldDefinition)fldParameter2).Text = "'Status: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value.Replace ("'", "''") + "'";
			FieldDefinition fldParameter3 = ((FieldObject) report.ReportDefinition.ReportObjects["fldParameter3"]).DataSource;
			((FormulaFieldDefinition)fldParameter3).Text = "'As of Date: " + xmlParams.SelectSingleNode ("/Report/Parameter[@name='As of Date']/@value").Value + "'";
			FieldDefinition fldParameter4 = ((FieldObject) report.ReportDefinition.ReportObjects["fldParameter4"]).DataSource;
			((FormulaFieldDefinition)fldParameter4).Text = "'Submission Status: " + xmlParams.SelectSingleNode ("/Report/Parameter[@name='Submission Status']/@textvalue").Value.Replace ("'", "''") + "'";
			// The master and payor texts are joined with a slash inside one literal; for example,
			// texts Alpha and Beta give 'Payor: Alpha/Beta'.
			FieldDefinition fldParameter5 = ((FieldObject) report.ReportDefinition.ReportObjects["fldParameter5"]).DataSource;
			((FormulaFieldDefinition)fldParameter5).Text = "'Payor: " + MasterText.Replace ("'", "''") + "/" + PayorText.Replace ("'", "''") + "'";
			return report;
		}
	}
}
