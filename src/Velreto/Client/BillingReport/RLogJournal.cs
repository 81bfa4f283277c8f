/*
 * Builds the log journal report from an XML Params string. GetReport reads only the Begin Date,
 * End Date and facility values and passes them with a security access key to the server data
 * access. It binds the returned DataSet to an RptLogJournal report and then fills the header
 * formula fields. dsData keeps that same DataSet for the caller.
 */
using System;
using System.Data;
using System.Xml;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

//Used for Data Access
using NetworkDataAccess = Velreto.Server.BillingReport;

namespace Velreto.Client.BillingReport
{
	/// <summary>
	/// Summary description for RLogJournal.
	/// </summary>
	public class RLogJournal
    {
        /// <summary>
        /// Null until GetReport runs; afterwards it is the DataSet bound to the report.
        /// </summary>
        public DataSet dsData = null;

		public RLogJournal()
		{
		}

        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            //Parse the Params
            DateTime dtBegin;
            DateTime dtEnd;
            int FacilityID=0;

            XmlDocument objDoc = new XmlDocument();
            objDoc.LoadXml(Params);

            // A missing Begin or End Date parameter throws when .Value is read on the null node.
            // Present values are parsed in the current culture and set to Unspecified kind.
            dtBegin = DateTime.SpecifyKind(DateTime.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            dtEnd = DateTime.SpecifyKind(DateTime.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);

            FacilityID = Convert.ToInt32(objDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            NetworkDataAccess objDataAccess = new NetworkDataAccess();
            objDataAccess.Timeout = 300000;

            // Requires a SecurityContext in the client cache; its generated key is sent along with
            // the query.
            string accessKey = ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey();

            DataSet returnDS = objDataAccess.RptLogJournalSelect(
                dtBegin,
                dtEnd,
                FacilityID,
                accessKey);

            // save the returnDS and return the report.
            dsData = returnDS;
            RptLogJournal rptLogJournal = new RptLogJournal();
            // Data is bound before the label formulas are set. The facility and user names have
            // single quotes doubled so they stay inside the quoted formula strings, while the
            // dates print as MM/dd/yyyy.
            rptLogJournal.SetDataSource(returnDS);

            // Assign Text to all Label Fields
            ((FormulaFieldDefinition)((FieldObject)rptLogJournal.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + objDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptLogJournal.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Log Journal'";
            ((FormulaFieldDefinition)((FieldObject)rptLogJournal.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN220'";
            ((FormulaFieldDefinition)((FieldObject)rptLogJournal.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + objDoc.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptLogJournal.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text = "'" + dtBegin.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptLogJournal.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'" + dtEnd.ToString("MM/dd/yyyy") + "'";

            return rptLogJournal;
        }
    }
}
