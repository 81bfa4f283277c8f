/*
 * Builds the resident order history Crystal report for the residents listed in the XML parameter
 * string. GetReport copies the Resident Search parameter into its own XmlDocument and reads
 * order-type flags and the creation-date filter. It sends the resident document itself to
 * Velreto.Server.EMRReport with a key from the cached SecurityContext. It then writes captions,
 * including a joined list of resident episode names, and binds the fetched DataSet. dsData keeps
 * that DataSet for the caller.
 */
using System;
using System.Data;

using System.Xml;
using Velreto.Server;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.EMRReport
{
	/// <summary>
	/// Resident Order History Report
	/// </summary>
	internal class RResidentOrderHistory
	{
		/// <summary>
		/// Holds the last fetched DataSet; it is null until GetReport runs.
		/// </summary>
		public DataSet dsData; 

		public RResidentOrderHistory()
		{
		}

		/// <summary>
		/// Reads only pstrParams, and every attribute accessed outside a try block must exist.
		/// </summary>
		public ReportClass GetReport(int pintReportType, int pintReportID, string pstrParams)
		{
			rptResidentOrderHistory	myReport = new rptResidentOrderHistory();
			
			//Load Parameter string into Xml Document for easy parsing
			XmlDocument docParameters = new XmlDocument();
			docParameters.LoadXml(pstrParams);

			//Get Parameter Values
			int intFacilityID = Convert.ToInt32(docParameters.SelectSingleNode("/Report/@FacilityID").Value);
            XmlDocument docResidentList = new XmlDocument();
            // The new document's root is the Resident Search Parameter element itself, so its
            // child nodes are the selected residents.
            docResidentList.LoadXml(docParameters.SelectSingleNode("/Report/Parameter[@name='Resident Search']").OuterXml);

			// Order-type attributes are integer flags: any nonzero value gives true, and
			// non-numeric text throws.
			bool bolGeneral = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Order Type']/@General").Value));
			bool bolMedications = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Order Type']/@Medications").Value));
			bool bolTreatmentNurse = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Order Type']/@TreatmentNurse").Value));
			bool bolTreatmentTherapy = Convert.ToBoolean(Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Order Type']/@TreatmentTherapy").Value));


            // DateTime.MinValue means no as-of date was supplied; an empty or unparsable attribute
            // leaves it there.
            DateTime datOrderCreatedAsOfDate = DateTime.MinValue;
            try { if (docParameters.SelectSingleNode("/Report/Parameter[@name='Date Filter']/@AsOfDate").Value.ToString().Length > 0) datOrderCreatedAsOfDate = DateTime.Parse(docParameters.SelectSingleNode("/Report/Parameter[@name='Date Filter']/@AsOfDate").Value); }
            catch { }

            DateTime datOrderCreatedBeginDate = DateTime.MinValue;
            DateTime datOrderCreatedEndDate = DateTime.MinValue;
            try { if (docParameters.SelectSingleNode("/Report/Parameter[@name='Date Filter']/@BeginDate").Value.ToString().Length > 0)   datOrderCreatedBeginDate = DateTime.Parse(docParameters.SelectSingleNode("/Report/Parameter[@name='Date Filter']/@BeginDate").Value); }
            catch { }
            try { if (docParameters.SelectSingleNode("/Report/Parameter[@name='Date Filter']/@EndDate").Value.ToString().Length > 0)     datOrderCreatedEndDate = DateTime.Parse(docParameters.SelectSingleNode("/Report/Parameter[@name='Date Filter']/@EndDate").Value); }
            catch { }

			
			int intSortOrder = Convert.ToInt32(docParameters.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);
            	
			//Set Date Range Flag
			bool bolDateRange;
			// bolDateRange is true exactly when an as-of date was parsed, and it is passed to the
			// server alongside the three dates.
			if(datOrderCreatedAsOfDate != DateTime.MinValue)
				bolDateRange = true;
			else 
				bolDateRange = false;


			//Create new report Object
			Velreto.Server.EMRReport objReport = new Velreto.Server.EMRReport();
			
			//Get the report data from the database
			DataSet myReportData = objReport.RptEMRResidentOrderHistory(intFacilityID,
                docResidentList,
				bolGeneral, bolMedications, bolTreatmentNurse, bolTreatmentTherapy, datOrderCreatedAsOfDate, datOrderCreatedBeginDate, datOrderCreatedEndDate,
				intSortOrder, bolDateRange, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			
			// This is the same DataSet object that is bound to the report at the end.
			dsData = myReportData;

			
			//Set Report Parameter field on Report (Because pulling from a stored procedure)
			FieldDefinition myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
			((FormulaFieldDefinition)myField).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
			myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldUser"]).DataSource;
			((FormulaFieldDefinition)myField).Text = "'Username: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
			myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldPrmOrderType"]).DataSource;
			((FormulaFieldDefinition)myField).Text = "'Order Type:  " + docParameters.SelectSingleNode("/Report/Parameter[@name='Order Type']/@textvalue").Value.Replace("'", "''") + "'";
            
            //Resident
            System.Text.StringBuilder strResidentList = new System.Text.StringBuilder();
            // Each child is expected to carry an EpisodeName attribute, which is read directly.
            foreach (XmlNode xnNode in docResidentList.DocumentElement.ChildNodes)
            {
                // Every name gets a "; " suffix, so residents A and B build "A; B; " at this
                // point.
                strResidentList.Append(xnNode.Attributes["EpisodeName"].Value + "; ");
            }

            // TrimEnd removes the trailing separator ("A; B; " becomes "A; B"), and apostrophes
            // are doubled for the single-quoted formula literal.
            myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldResident"]).DataSource;
            ((FormulaFieldDefinition)myField).Text = "'" + strResidentList.ToString().TrimEnd(new char[] { ';', ' ' }).Replace("'", "''") + "'";
            
            //Date Range
			myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldPrmAsOfDate"]).DataSource;
            // A parsed as-of date wins over the begin and end dates; otherwise the range is
            // printed, in MM/dd/yyyy form.
            if (datOrderCreatedAsOfDate > DateTime.MinValue)
                ((FormulaFieldDefinition)myField).Text = "'As Of Date:  " + datOrderCreatedAsOfDate.ToString("MM/dd/yyyy") + "'";
            else
                ((FormulaFieldDefinition)myField).Text = "'Date Range: " + datOrderCreatedBeginDate.ToString("MM/dd/yyyy") + " to " + datOrderCreatedEndDate.ToString("MM/dd/yyyy") + "'";

            myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldPrmSortOrder"]).DataSource;
			((FormulaFieldDefinition)myField).Text = "'Sort Order:  " + docParameters.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@textvalue").Value + "'";

            // The page-break value is copied into the formula without escaping.
            myField = ((FieldObject)myReport.ReportDefinition.ReportObjects["fldPageBreakByResident"]).DataSource;
            ((FormulaFieldDefinition)myField).Text = "'" + docParameters.SelectSingleNode("/Report/Parameter[@name='Page Break by Resident']/@PageBreakByResident").Value + "'";

            // Data is bound last, after every caption formula has been set.
            myReport.SetDataSource(myReportData);			
			
			return myReport;
		}

		}
}
