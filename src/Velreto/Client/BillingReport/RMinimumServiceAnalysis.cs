/*
 * Builds the minimum service analysis report. GetReport reads these values from the XML Params
 * string: unit, date range, sort order and facility; five service selections, each with a value
 * and a parent value; minimum daily minutes and minimum days; and a non-therapy flag. It passes
 * them all with a security key to GetMinimumServiceAnalysis. The result is kept in dsData and
 * bound to RptMinimumServiceAnalysis. The header formula fields echo the unit, dates, both
 * minimums and the flag as Yes or No.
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
	/// Summary description for RMinimumServiceAnalysis.
	/// </summary>
	public class RMinimumServiceAnalysis
	{
        /// <summary>
        /// Null until GetReport runs; afterwards it is the DataSet bound to the report.
        /// </summary>
        public DataSet dsData = null;
		
        public RMinimumServiceAnalysis()
		{
		}

        /// <summary>
        /// Every parameter read before the data call must exist and parse, either as an integer or
        /// as a date in the current culture. The first failure throws and nothing is fetched.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {            
            //Parse the Parms.
            XmlDocument objDoc = new XmlDocument();
            objDoc.LoadXml(Params);

            int OrgUnitID = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            DateTime dtBegin = DateTime.SpecifyKind(DateTime.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            DateTime dtEnd = DateTime.SpecifyKind(DateTime.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value.ToString()), DateTimeKind.Unspecified);
            int SortOrder = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value.ToString());
            int FacilityID = Convert.ToInt32(objDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            // Each of the five Service parameters needs both a value and a parentvalue attribute,
            // so all five must be present in the XML.
            int Service1ID = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Service 1']/@value").Value.ToString());
            int Service1ParentID = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Service 1']/@parentvalue").Value.ToString());
            int Service2ID = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Service 2']/@value").Value.ToString());
            int Service2ParentID = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Service 2']/@parentvalue").Value.ToString());
            int Service3ID = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Service 3']/@value").Value.ToString());
            int Service3ParentID = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Service 3']/@parentvalue").Value.ToString());
            int Service4ID = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Service 4']/@value").Value.ToString());
            int Service4ParentID = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Service 4']/@parentvalue").Value.ToString());
            int Service5ID = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Service 5']/@value").Value.ToString());
            int Service5ParentID = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Service 5']/@parentvalue").Value.ToString());
            // The minimum minutes and days are sent to the query and also printed in the header as
            // plain integers.
            int MinimumMinutes = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Minimum Daily Minutes']/@value").Value.ToString());
            int MinimumDays = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Minimum Days']/@value").Value.ToString());
            // The flag sits on a Choice element inside the Non-Therapy Services parameter, so its
            // XPath goes one level deeper than the others.
            int IncludeSystemServices = int.Parse(objDoc.SelectSingleNode("/Report/Parameter[@name='Non-Therapy Services']/Choice[@name='Include Non-Therapy Services']/@value").Value.ToString());

            // Returns invokes the Report Data Access 
            NetworkDataAccess objDataAccess = new NetworkDataAccess();
            objDataAccess.Timeout = 300000;

            // The key comes from the cached SecurityContext, which must be cached before this
            // call.
            string accessKey = ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey();

            // The positional order differs from the parse order above: all five service IDs come
            // first, then all five parent IDs, then the minimums and the flag. Swapping two of
            // these ints still compiles, so check the order by hand.
            DataSet returnDS = objDataAccess.GetMinimumServiceAnalysis(
                OrgUnitID,
                dtBegin,
                dtEnd,
                SortOrder,
                FacilityID,
                Service1ID,
                Service2ID,
                Service3ID,
                Service4ID,
                Service5ID,
                Service1ParentID,
                Service2ParentID,
                Service3ParentID,
                Service4ParentID,
                Service5ParentID,
                MinimumMinutes,
                MinimumDays,
                IncludeSystemServices,
                accessKey);

            // save the returnDS and return the report.
            dsData = returnDS;
            RptMinimumServiceAnalysis rptMinimumServiceAnalysis = new RptMinimumServiceAnalysis();
            // The DataSet is bound before the label formulas are written. Each label is a
            // single-quoted formula string with names' single quotes doubled and dates formatted
            // MM/dd/yyyy.
            rptMinimumServiceAnalysis.SetDataSource(returnDS);

            // Assign Text to all Label Fields
            ((FormulaFieldDefinition)((FieldObject)rptMinimumServiceAnalysis.ReportDefinition.ReportObjects["fldFacilityName"]).DataSource).Text = "'" + objDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptMinimumServiceAnalysis.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource).Text = "'Minimum Service Analysis'";
            ((FormulaFieldDefinition)((FieldObject)rptMinimumServiceAnalysis.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN107'";
            ((FormulaFieldDefinition)((FieldObject)rptMinimumServiceAnalysis.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'" + objDoc.SelectSingleNode("/Report/@UserName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptMinimumServiceAnalysis.ReportDefinition.ReportObjects["fldParameter1"]).DataSource).Text = "'Unit Selection: " + objDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptMinimumServiceAnalysis.ReportDefinition.ReportObjects["fldParameter2"]).DataSource).Text = "'Begin Date: " + dtBegin.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptMinimumServiceAnalysis.ReportDefinition.ReportObjects["fldParameter3"]).DataSource).Text = "'End Date: " + dtEnd.ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)((FieldObject)rptMinimumServiceAnalysis.ReportDefinition.ReportObjects["fldParameter4"]).DataSource).Text = "'Minimum Minutes: " + MinimumMinutes.ToString() + "'";
            ((FormulaFieldDefinition)((FieldObject)rptMinimumServiceAnalysis.ReportDefinition.ReportObjects["fldParameter5"]).DataSource).Text = "'Minimum Days: " + MinimumDays.ToString() + "'";

            string strIncludeSystemServices;
            // Only 0 prints No; any other value, such as 1 or -1, prints Yes, while the query
            // received the integer itself.
            if (IncludeSystemServices==0)
            {
                strIncludeSystemServices="No";
            }
            else
            {
                strIncludeSystemServices="Yes";
            }
            ((FormulaFieldDefinition)((FieldObject)rptMinimumServiceAnalysis.ReportDefinition.ReportObjects["fldParameter6"]).DataSource).Text = "'Include Non-Therapy Services: " + strIncludeSystemServices + "'";
            
            // Returns the bound report; its rows stay readable through dsData.
            return rptMinimumServiceAnalysis;
            
        }


    }
}
