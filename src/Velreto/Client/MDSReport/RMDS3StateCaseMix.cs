/*
 * Builds a Crystal Reports case-mix report from an XML parameter string. GetReport reads the unit,
 * the status flags, the discharge dates, the as-of date, the facility, the submission status, the
 * sort order and the payor from that XML. It puts them into a one-row parameter table and sends
 * that table, with a key from the cached SecurityContext, to the server report proxy. It binds the
 * returned data set to a new RptMDS3StateCaseMix, keeps the data set in dsData, and then writes
 * the header text into the report's formula fields.
 */
using System;
using Velreto.Server;
using Velreto.Client.Common;
using System.Data;
namespace Velreto.Client.MDSReport{
	#region Root.RMDS3StateCaseMix
	/// <summary>
	/// Класс для формирования отчета RMDS3StateCaseMix
	/// </summary>
	internal class RMDS3StateCaseMix {
		/// <summary>
		/// Holds the data set from the last GetReport call, so the caller can read the same rows
		/// the report is bound to; it is null until GetReport has run.
		/// </summary>
		public DataSet dsData;
		public RMDS3StateCaseMix() {
		}
		/// <summary>
		/// Params must be XML with a Report root that carries FacilityID and FacilityName and
		/// Parameter children keyed by name; any attribute that is read outside the two try blocks
		/// and is absent makes SelectSingleNode return null and the call throws, while a
		/// non-numeric ID throws FormatException.
		/// </summary>
		public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params) {

			System.Xml.XmlDocument xmlParams = new System.Xml.XmlDocument();
			xmlParams.LoadXml(Params);

			//Прокси для получения данных отчета с сервера
			Velreto.Server.MDSReport srvReport = new Velreto.Server.MDSReport();
			//Параметры
			System.Data.DataSet dsParams = new DataSet();
			// The table and all its columns are created before NewRow below, because a new row
			// takes its schema from the columns that exist when it is made.
			dsParams.Tables.Add("MDSCaseMix");

			dsParams.Tables[0].Columns.Add("FacilityID", typeof(System.Int32));

			dsParams.Tables[0].Columns.Add("OrgUnitID", typeof(System.Int32));
			dsParams.Tables[0].Columns.Add("InHouse", typeof(System.Int32));
			dsParams.Tables[0].Columns.Add("Hospital", typeof(System.Int32));
			dsParams.Tables[0].Columns.Add("LOA", typeof(System.Int32));
			dsParams.Tables[0].Columns.Add("Preadmit", typeof(System.Int32));
			dsParams.Tables[0].Columns.Add("Referral", typeof(System.Int32));
			dsParams.Tables[0].Columns.Add("Discharged", typeof(System.Int32));
			dsParams.Tables[0].Columns.Add("DischargeBeginDate", typeof(System.DateTime));
			dsParams.Tables[0].Columns.Add("DischargeEndDate", typeof(System.DateTime));
			dsParams.Tables[0].Columns.Add("EffectiveDate", typeof(System.DateTime));
			dsParams.Tables[0].Columns.Add("xMDS3SubmissionStatusID", typeof(System.Int32));
			dsParams.Tables[0].Columns.Add("SortOrder", typeof(System.Int32));
			dsParams.Tables[0].Columns.Add("MasterID", typeof(System.Int32));
			dsParams.Tables[0].Columns.Add("PayorID", typeof(System.Int32));
			// The payor attributes are read early because the IDs go into the parameter row and
			// the texts go into the Payor header line at the end.
			System.Int32 MasterID = System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterID").Value.ToString());
			string MasterText = xmlParams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@MasterText").Value.ToString();
			System.Int32 PayorID = System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorID").Value.ToString());
			string PayorText = xmlParams.SelectSingleNode("/Report/Parameter[@name='Insurance Payor']/@PayorText").Value.ToString();
			// When both IDs match, PayorID is sent as 0, so MasterID 7 with PayorID 7 is sent as
			// MasterID 7 and PayorID 0; the header still shows both texts.
			if (MasterID == PayorID) {
				PayorID = 0;
			}
			
			
			DataRow newParam;
			newParam = dsParams.Tables[0].NewRow();
			newParam["OrgUnitID"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			newParam["InHouse"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value.ToString());
			newParam["Hospital"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value.ToString());
			newParam["LOA"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value.ToString());
			newParam["Preadmit"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Preadmit").Value.ToString());
			newParam["Referral"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Referral").Value.ToString());
			newParam["Discharged"] = int.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value.ToString());
			// Any failure here, whether a missing attribute or a value that DateTime.Parse
			// rejects, is caught and stores DBNull, so the discharge range is optional, unlike the
			// As of Date below, which throws.
			try {
				newParam["DischargeBeginDate"] = DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value.ToString());
			} catch {
				newParam["DischargeBeginDate"] = System.DBNull.Value;
			}	
			try {
				newParam["DischargeEndDate"] = DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value.ToString());
			} catch {
				newParam["DischargeEndDate"] = System.DBNull.Value;
			}
			// DateTime.Parse uses the current culture's date format; the header line later shows
			// this same raw attribute text unchanged.
			newParam["EffectiveDate"] = DateTime.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value.ToString());
			newParam["FacilityID"] = System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());

			newParam["xMDS3SubmissionStatusID"] = System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Submission Status']/@value").Value);
			newParam["SortOrder"] = System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);
			newParam["MasterID"] = MasterID;
			newParam["PayorID"] = PayorID;
			
			// The row is added only after every column has been filled, so the server receives
			// exactly one complete parameter row.
			dsParams.Tables[0].Rows.Add(newParam);
				
			//Получаем данные отчета с сервера	

			CommonFunctions.TZProcessDataSet(dsParams,"server","server");
			RptMDS3StateCaseMix rpt = new RptMDS3StateCaseMix();
			// The proxy receives the parameter table and a key generated from the SecurityContext
			// cache entry; the cast fails if that entry holds another type.
			DataSet tmpdsData = srvReport.RptMDS3NYSCaseMix(dsParams,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			this.dsData = tmpdsData;
			// After binding, each header field's formula text is replaced with a quoted Crystal
			// string literal; single quotes in the facility, user, unit and payor names are
			// doubled, so A'B becomes 'A''B' and the literal stays closed.
			rpt.SetDataSource(tmpdsData);

			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'MDS 3.0 State Case Mix'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'CLN511'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
			
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selected: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Status: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'As of Date: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='As of Date']/@value").Value + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Submission Status: " + xmlParams.SelectSingleNode("/Report/Parameter[@name='Submission Status']/@textvalue").Value + "'";

			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Payor: " + MasterText.Replace("'", "''") + "/" + PayorText.Replace("'", "''") + "'";


			// The caller gets a report that is already bound and titled, and dsData holds the same
			// data set it was bound to.
			return rpt;
		}
	}

	#endregion
}
