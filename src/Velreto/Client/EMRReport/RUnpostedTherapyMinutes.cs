/*
 * Builds the unposted therapy minutes report from a parameter string that may carry a second,
 * tilde-separated XML list of clinician filters. The report XML supplies the facility and date
 * range. The clinician filter comes either from that list or from the report's single Clinician
 * parameter. The resulting filter XML, the dates and the facility go to one server call whose
 * dataset becomes the report source, and header formula fields echo facility, user, dates and
 * clinician names.
 */
using System;
using System.Xml;
using System.Data;

using Velreto.Server;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.EMRReport
{
	/// <summary>
	/// Summary description for RUnpostedTherapyMinutes.
	/// </summary>
	public class RUnpostedTherapyMinutes
	{
        /// <summary>
        /// GetReport sets this to the server result and binds it whole to the report.
        /// </summary>
        public DataSet dsData;

        public ReportClass GetReport(string pstrParams)
        {
            // Passes Int32.MinValue as report type and ID, along with the same parameter string.
            return GetReport(Int32.MinValue, Int32.MinValue, pstrParams); 
        }

        /// <summary>
        /// Pass in Filter as a tilde delimited string of parameters where 
        /// param[0] = full report xml
        /// param[1] = full filter xml
        /// 
        /// Example: 
        /// "&lt;Report FacilityID="" FacilityName="" ParameterVersion="" ReportName=""&gt;&lt;Parameter ... /&gt;&lt;/Report&gt;~&lt;Filters&gt;&lt;Filter ID="1" Display="Clinician 1" /&gt;&lt;Filter ID="2" Display="Clinician 2" /&gt;&lt;/Filters&gt;"
        /// </summary>
		public ReportClass GetReport(int pintReportType, int pintReportID, string pstrParams)
		{
            // Split always yields at least one element, which is the whole string when there is no
            // tilde; segments after the second are ignored.
            string[] rgstrParams = pstrParams.Split('~');

			rptUnpostedTherapyMinutes objReport = new rptUnpostedTherapyMinutes();
            XmlDocument objParam = new XmlDocument();
            // Both dates default to the current time when their parameter is missing or
            // unparseable.
            DateTime dtBegin = DateTime.Now, dtEnd = DateTime.Now;
            int intFacilityID = 0;

            if (rgstrParams.GetLength(0) > 0)
            {
                objParam.LoadXml(rgstrParams[0].ToString());
                intFacilityID = Convert.ToInt32(objParam.SelectSingleNode("/Report/@FacilityID").Value);
                
                try 
                {  dtBegin = DateTime.Parse(objParam.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value); }
                catch { }
                try 
                {  dtEnd = DateTime.Parse(objParam.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value); }
                catch { }

            }

            Velreto.Server.EMRReport serverMethods = new Velreto.Server.EMRReport(); 
            string strFilters = "<Filters></Filters>";
            string strClinicians = "";
            // With a filter segment, the Display values of its Filter nodes are joined by ", " for
            // the header. For example, two filters showing X and Y give "X, Y", and a list with no
            // Filter nodes gives "All". The segment itself is sent on unchanged.
            if (rgstrParams.GetLength(0) > 1)
            {
                strFilters = rgstrParams[1].ToString();

                XmlDocument objFilters = new XmlDocument();
                objFilters.LoadXml(strFilters);
                foreach (XmlNode objNode in objFilters.SelectNodes("/Filters/Filter"))
                {
                    if (strClinicians.Length > 0) strClinicians += ", ";
                    strClinicians += objNode.Attributes["Display"].Value;
                }
                 if (strClinicians.Length == 0) strClinicians += "All";
            }
            else
            {
                // Without a filter segment, a single clinician other than All becomes a
                // one-element filter list, with ID and name XML-escaped; All keeps the empty
                // Filters list.
                strClinicians = objParam.SelectSingleNode("/Report/Parameter[@name='Clinician']/@textvalue").Value;
                if (strClinicians != "All") strFilters = " <Filters><Filter ID=\"" + System.Security.SecurityElement.Escape(objParam.SelectSingleNode("/Report/Parameter[@name='Clinician']/@value").Value.ToString()) + "\" Display=\"" + System.Security.SecurityElement.Escape(strClinicians) + "\" /></Filters>";
            }

            dsData = serverMethods.RptEMRUnpostedTherapyMinutes(dtBegin, dtEnd, strFilters, intFacilityID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());


            FieldDefinition objField;
            objField = (objReport.ReportDefinition.ReportObjects["fldFacility"] as FieldObject).DataSource;
            ((FormulaFieldDefinition)objField).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
            objField = (objReport.ReportDefinition.ReportObjects["fldUser"] as FieldObject).DataSource;
            ((FormulaFieldDefinition)objField).Text = "'Username: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
            // Dates are shown as MM/dd/yyyy; that text holds no quotes, so unlike the names it
            // needs no doubling.
            objField = (objReport.ReportDefinition.ReportObjects["fldPrmBeginDate1"] as FieldObject).DataSource;
            ((FormulaFieldDefinition)objField).Text = "'Begin Date: " + dtBegin.ToString("MM/dd/yyyy") + "'";
            objField = (objReport.ReportDefinition.ReportObjects["fldPrmEndDate1"] as FieldObject).DataSource;
            ((FormulaFieldDefinition)objField).Text = "'  End Date: " + dtEnd.ToString("MM/dd/yyyy") + "'";
            objField = (objReport.ReportDefinition.ReportObjects["fldPrmClinicians1"] as FieldObject).DataSource;
            ((FormulaFieldDefinition)objField).Text = "'Clinician(s): " + strClinicians.Replace("'", "''") + "'";
            
            // The whole dataset is bound, not a single table.
            objReport.SetDataSource(dsData);

			return objReport;
		}
	}
}
