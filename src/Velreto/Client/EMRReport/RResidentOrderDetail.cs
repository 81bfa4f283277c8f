/*
 * Builds the resident order detail Crystal report from an XML parameter string. GetReport decodes
 * the unit, order types, library category, resident status, narcotic filter, creation-date filter,
 * order status and sort order. It fetches a DataSet through Velreto.Server.EMRReport using a key
 * from the cached SecurityContext. It then fills each row's next scheduled medication date from
 * ScheduleHelper, one lookup per run of rows with the same episode. Finally it writes the chosen
 * filters into formula-field captions and binds the enriched DataSet.
 */
using System;
using System.Data;

using System.Xml;
using Velreto.Server;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.EMROrders;

namespace Velreto.Client.EMRReport
{
	/// <summary>
	/// Resident Order Detail Report
	/// </summary>
	internal class RResidentOrderDetail
	{
		/// <summary>
		/// Set to the fetched DataSet by GetReport; the schedule dates added afterwards are visible
		/// through it, because it is the same object.
		/// </summary>
		public DataSet dsData; 

		public RResidentOrderDetail(){}

		/// <summary>
		/// The XML must carry every attribute read without a try block, otherwise the null node
		/// from SelectSingleNode makes .Value throw.
		/// </summary>
		public ReportClass GetReport(int pintReportType, int pintReportID, string pstrParams)
		{
			rptResidentOrderDetail	myReport = new rptResidentOrderDetail();
			
			//Load Parameter string into Xml Document for easy parsing
			XmlDocument docParameters = new XmlDocument();
			docParameters.LoadXml(pstrParams);

			//Get Parameter Values
			int intFacilityID = Convert.ToInt32(docParameters.SelectSingleNode("/Report/@FacilityID").Value);

            int intOrgUnitID = Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);

			// Each order-type attribute is an integer flag: zero gives false, any other integer
			// gives true.
			bool bolGeneralLabs = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Order Type']/@GeneralLabs").Value));
            bool bolGeneralConsults = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Order Type']/@GeneralConsults").Value));
			bool bolGeneralDietary = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Order Type']/@GeneralDietary").Value));
			bool bolGeneralRadiology = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Order Type']/@GeneralRadiology").Value));
			bool bolGeneralOther = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Order Type']/@GeneralOther").Value));
			bool bolMedications = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Order Type']/@Medications").Value));
			bool bolTreatmentNurse = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Order Type']/@TreatmentNurse").Value));
			bool bolTreatmentTherapy = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Order Type']/@TreatmentTherapy").Value));

            // Negative category values are raised to 0; for example, -1 becomes 0 before being
            // passed to the server call.
            int intLibraryCategoryId = Math.Max(0, Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Library Category']/@value").Value));

			bool bolInHouse = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Status']/@InHouse").Value));
			bool bolHospital = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Status']/@Hospital").Value));
			bool bolLOA = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Status']/@LOA").Value));
            bool bolDischarged = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Status']/@Discharged").Value));
            bool bolPreadmit = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Status']/@Preadmit").Value));

            // This flag filters the server query and also decides below whether the "Narcotic
            // Only" caption is set.
            bool bolNarcoticsOnly = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Narcotic Only']/@NarcoticOnly").Value));

			// If a discharge date is missing or malformed, the empty catch keeps DateTime.Now as
			// its value.
			DateTime datDischargeBegin = DateTime.Now;
			DateTime datDischargeEnd = DateTime.Now; ;
			try{datDischargeBegin = DateTime.Parse(docParameters.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeBeginDate").Value);}catch{}
			try{datDischargeEnd = DateTime.Parse(docParameters.SelectSingleNode("/Report/Parameter[@name='Status']/@DischargeEndDate").Value);}catch{}
            


            // DateTime.MinValue marks a creation-date filter that was not supplied, and the
            // caption logic below tests for that value.
            DateTime datOrderCreatedAsOfDate = DateTime.MinValue;
            // An empty attribute is skipped before parsing, and a missing one throws inside the
            // try; either way the value stays MinValue.
            try { if (docParameters.SelectSingleNode("/Report/Parameter[@name='Date Filter']/@AsOfDate").Value.ToString().Length > 0) datOrderCreatedAsOfDate = DateTime.Parse(docParameters.SelectSingleNode("/Report/Parameter[@name='Date Filter']/@AsOfDate").Value); }
			catch{}

            DateTime datOrderCreatedBeginDate = DateTime.MinValue;
            DateTime datOrderCreatedEndDate = DateTime.MinValue;
            try { if (docParameters.SelectSingleNode("/Report/Parameter[@name='Date Filter']/@BeginDate").Value.ToString().Length > 0)   datOrderCreatedBeginDate = DateTime.Parse(docParameters.SelectSingleNode("/Report/Parameter[@name='Date Filter']/@BeginDate").Value); }
            catch { }
            try { if (docParameters.SelectSingleNode("/Report/Parameter[@name='Date Filter']/@EndDate").Value.ToString().Length > 0)     datOrderCreatedEndDate = DateTime.Parse(docParameters.SelectSingleNode("/Report/Parameter[@name='Date Filter']/@EndDate").Value); }
			catch{}
			
			bool bolActive = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Order Status']/@Active").Value));
			bool bolDiscontinued = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Order Status']/@Discontinued").Value));
			bool bolExpired = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Order Status']/@Expired").Value));
            // Unlike the dates above, this one has no try block, so a missing or unparsable
            // order-status begin date aborts the report.
            DateTime datOrderBeginDate = Convert.ToDateTime(docParameters.SelectSingleNode("/Report/Parameter[@name='Order Status']/@BeginDate").Value);
			
			int intSortOrder = Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);


			//Create new report Object
			Velreto.Server.EMRReport objReport = new Velreto.Server.EMRReport();
			
			//Get the report data from the database
            DataSet myReportData = objReport.RptEMRResidentOrderDetail(intFacilityID, intOrgUnitID,
                bolGeneralLabs, bolGeneralConsults, bolGeneralDietary, bolGeneralRadiology, bolGeneralOther, bolMedications, bolTreatmentNurse, bolTreatmentTherapy,
                bolInHouse, bolHospital, bolLOA, bolPreadmit, bolDischarged, datDischargeBegin, datDischargeEnd,
                datOrderCreatedAsOfDate, datOrderCreatedBeginDate, datOrderCreatedEndDate,
                bolActive, bolDiscontinued, bolExpired, datOrderBeginDate, intSortOrder,
                bolNarcoticsOnly, intLibraryCategoryId, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// The rows are still edited after this assignment, and dsData reflects those edits.
			dsData = myReportData;

            //Get the next medication schedule date of the resident that is on the report.
            int intCurrentEpisode = Int32.MinValue;

            // The schedule lookup is done here on the client, per resident episode, and its result
            // is merged into the fetched rows.
            ScheduleHelper objScheduleHelper = new ScheduleHelper();
            DataSet scheduleTable = null;
            foreach (DataRow row in myReportData.Tables[0].Rows)
            {
                // A new lookup happens only when EpisodeID differs from the previous row. Episodes
                // 5, 5, 7 cost two calls, while 5, 7, 5 cost three. The Int32.MinValue start makes
                // the first row fetch.
                if (intCurrentEpisode != Convert.ToInt32(row["EpisodeID"]))
                {
                    intCurrentEpisode = Convert.ToInt32(row["EpisodeID"]);
                    // Schedule status is computed as of the moment the report runs, not from any
                    // date parameter.
                    scheduleTable = objScheduleHelper.MedicationScheduleStatus(intCurrentEpisode, DateTime.Now);
                }

                // The guard skips rows when the helper returned null, no tables, or an empty
                // EMROrderStatus table, and those rows keep their fetched value.
                if (scheduleTable != null && scheduleTable.Tables.Count > 0 && scheduleTable.Tables["EMROrderStatus"].Rows.Count > 0)
                {
                    // Builds a DataTable filter such as "EMROrderID=42"; if several rows match,
                    // only the first one is used.
                    DataRow[] orderRows = scheduleTable.Tables["EMROrderStatus"].Select("EMROrderID=" + Convert.ToString(row["EMROrderID"]));
                    if (orderRows.Length > 0)
                    {
                        // A DBNull or DateTime.MinValue NextSchedule is treated as "no next dose"
                        // and leaves the column untouched.
                        if (orderRows[0]["NextSchedule"] != System.DBNull.Value && Convert.ToDateTime(orderRows[0]["NextSchedule"]) != DateTime.MinValue) row["NextScheduledMedicationDate"] = Convert.ToDateTime(orderRows[0]["NextSchedule"]);
                    }
                }
            }

			
			//Set Report Parameter field on Report (Because pulling from a stored procedure)
			FieldDefinition myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
			((FormulaFieldDefinition)myField).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
			myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldUser"]).DataSource;
			((FormulaFieldDefinition)myField).Text = "'Username: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
			myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldPrmOrgUnit"]).DataSource;
			((FormulaFieldDefinition)myField).Text = "'Unit Selected:  " + docParameters.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
			myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldPrmOrderType"]).DataSource;
            ((FormulaFieldDefinition)myField).Text = "'Order Type:  " + docParameters.SelectSingleNode("/Report/Parameter[@name='Order Type']/@textvalue").Value.Replace("'", "''") + "'";
            myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldPrmResidentStatus"]).DataSource;
            ((FormulaFieldDefinition)myField).Text = "'Status:  " + docParameters.SelectSingleNode("/Report/Parameter[@name='Status']/@textvalue").Value + "'";
			myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldPrmAsOfDate"]).DataSource;
            // An as-of date takes precedence over the range. If AsOfDate is 03/15/2024, the
            // caption ignores the begin and end dates entirely.
            if (datOrderCreatedAsOfDate > DateTime.MinValue)
                ((FormulaFieldDefinition)myField).Text = "'As Of Date:  " + datOrderCreatedAsOfDate.ToString("MM/dd/yyyy") + "'";
            else
                ((FormulaFieldDefinition)myField).Text = "'Date Range: " + datOrderCreatedBeginDate.ToString("MM/dd/yyyy") + " to " + datOrderCreatedEndDate.ToString("MM/dd/yyyy") + "'";

            myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldPrmOrderStatus"]).DataSource;
            ((FormulaFieldDefinition)myField).Text = "'Order Status:  " + docParameters.SelectSingleNode("/Report/Parameter[@name='Order Status']/@textvalue").Value + "'";
            myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldPrmSortOrder"]).DataSource;
			((FormulaFieldDefinition)myField).Text = "'Sort Order:  " + docParameters.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";

            myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldLibraryCategory"]).DataSource;
            ((FormulaFieldDefinition)myField).Text = "'Library Category:  " + docParameters.SelectSingleNode("/Report/Parameter[@name='Library Category']/@textvalue").Value.Replace("'", "''") + "'";

            // The page-break attribute is inserted into the formula as-is, so the report design
            // reads it as a quoted string.
            myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldPageBreakByResident"]).DataSource;
            ((FormulaFieldDefinition)myField).Text = "'" + docParameters.SelectSingleNode("/Report/Parameter[@name='Page Break by Resident']/@PageBreakByResident").Value + "'";

            // When the flag is off, fldNarcoticOnly keeps whatever formula text the report design
            // already holds.
            if (bolNarcoticsOnly)
            {
                myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldNarcoticOnly"]).DataSource;
                ((FormulaFieldDefinition)myField).Text = "'Narcotic Only'";
            }

			//Bind report data to Report
            myReport.SetDataSource(myReportData);
			// The returned report already has its data source set, so the caller can display or
			// export it directly.
			return myReport;
		}
	}
}
