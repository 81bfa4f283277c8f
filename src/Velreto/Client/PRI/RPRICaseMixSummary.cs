/*
 * Builds a case mix summary report. It loads the XML string in Params and reads the unit, date
 * range, level of care, exclusion flags, assessment type and payor from it. Those values, plus the
 * org unit and key from the cached SecurityContext, go to a server call that returns a DataSet.
 * The DataSet is bound to a report object, and the report's header formula fields are then set to
 * quoted text built from the same XML.
 */
using System;
using System.Data;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Velreto.Client.PRI
{
	public class RPRICaseMixSummary
	{
		public RPRICaseMixSummary()
		{
		}
              
        /// <summary>
        /// ReportType and ReportID are never read; every input comes from Params. If a queried node
        /// is missing, SelectSingleNode returns null and the following .Value throws. A value that
        /// is not a valid number or date makes int.Parse or DateTime.Parse throw.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
		{
			System.Xml.XmlDocument oXML= new System.Xml.XmlDocument();
			// With a null resolver, LoadXml does not fetch external resources that the XML refers
			// to.
			oXML.XmlResolver = null;
			oXML.LoadXml(Params);
			// The same Unit Selection node supplies the numeric OrgUnitID here and the OrgUnitName
			// shown later in fldUnitSelection.
			int iOrgUnitID = int.Parse(oXML.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
			DateTime BeginDate = DateTime.Parse(oXML.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString());
			DateTime EndDate = DateTime.Parse(oXML.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString());
			// The facility comes from the cached security context rather than the XML, so it
			// reflects the logged-in session.
			int facilityid = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
            int LevelOfCare = int.Parse(oXML.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@value").Value.ToString());
            // The header shows "Yes" only when this value is 1; any other integer shows "No".
            int IncludeExclude = int.Parse(oXML.SelectSingleNode("/Report/Parameter[@name='No Exclude']/Choice[@name='Suppress Exclude from Submission']/@value").Value.ToString());
            int IncludeDischargePRI = int.Parse(oXML.SelectSingleNode("/Report/Parameter[@name='Exclude Discharge PRI']/Choice[@name='Exclude Residents with Discharge PRIs']/@value").Value.ToString());
            int AssessmentType = int.Parse(oXML.SelectSingleNode("/Report/Parameter[@name='Assessment Type']/@value").Value.ToString());
			int PayorID = int.Parse(oXML.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/@value").Value.ToString());

			
			Velreto.Server.PRI serverPRI = new Velreto.Server.PRI();

			DataSet ds;
            // Arguments are positional, so their order must match the server method's parameter
            // order. The context is fetched from the cache again to generate the key for this
            // call.
            ds = serverPRI.RptPRICaseMix(iOrgUnitID, IncludeExclude, IncludeDischargePRI, LevelOfCare, BeginDate, EndDate, 0, AssessmentType, facilityid, PayorID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
						
			RptCaseMixSummary rpt = new RptCaseMixSummary();
			// The report's rows come only from this DataSet; the header fields below are set
			// separately as formula text.
			rpt.SetDataSource(ds);

            // Each header object's DataSource is cast to FormulaFieldDefinition, so a rename or
            // type change in the report layout throws here. Text becomes a single-quoted formula
            // string literal, and embedded quotes are doubled: O'Neil becomes 'O''Neil'.
            CrystalDecisions.CrystalReports.Engine.FieldDefinition oFieldDefinition = ((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFieldDefinition).Text = "'" + oXML.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
			oFieldDefinition = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportName"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFieldDefinition).Text = "'" + "PRI Case Mix Summary Report" + "'";
			oFieldDefinition = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNum"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFieldDefinition).Text = "'" + "CLN202" + "'";
			oFieldDefinition = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldUsername"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFieldDefinition).Text = "'" + oXML.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";

			// Dates are written as two-digit month, two-digit day and four-digit year, using the
			// current culture's date separator.
			oFieldDefinition = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFieldDefinition).Text = "'" + BeginDate.ToString("MM/dd/yyyy") + "'";
			oFieldDefinition = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldEndDate"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFieldDefinition).Text = "'" + EndDate.ToString("MM/dd/yyyy") + "'";
			oFieldDefinition = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldUnitSelection"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFieldDefinition).Text = "'" + oXML.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            oFieldDefinition = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldLevelofCare"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFieldDefinition).Text = "'" + oXML.SelectSingleNode("/Report/Parameter[@name='Level of Care']/@textvalue").Value.ToString().Replace("'", "''") + "'";
            oFieldDefinition = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldAssessmentType"]).DataSource;
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFieldDefinition).Text = "'" + oXML.SelectSingleNode("/Report/Parameter[@name='Assessment Type']/@textvalue").Value.ToString().Replace("'", "''") + "'";
			// Both flag fields show the parsed integers as Yes/No text, not the raw numbers.
			oFieldDefinition = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldNoExclude"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFieldDefinition).Text = "'" + (IncludeExclude == 1 ? "Yes" : "No") + "'";
			oFieldDefinition = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldExcludeDischargePRI"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFieldDefinition).Text = "'" + (IncludeDischargePRI == 1 ? "Yes" : "No") + "'";
			oFieldDefinition = ((FieldObject)rpt.ReportDefinition.ReportObjects["fldPayor"]).DataSource;
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)oFieldDefinition).Text = "'" + oXML.SelectSingleNode("/Report/Parameter[@name='Primary Payor']/@textvalue").Value.ToString().Replace("'", "''") + "'";
						
			// The report is returned with its data source and header formulas set, and no further
			// setup is done here.
			return rpt;

		}
		
	}
}
