/*
 * Builds the treatment scheduling worklist report. Options are read from an XML parameter string,
 * passed to a single server call whose first table feeds the report, and echoed into header
 * formula fields. Each show flag must be the text true or false, because Convert.ToBoolean on a
 * string accepts nothing else, and a missing node throws. The date range is optional: a missing or
 * unparseable date stays DateTime.MinValue, which is passed to the server as is and checked again
 * when the range label is built.
 */
using System;
using System.Text;

using Velreto.Server;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using System.Xml;

namespace Velreto.Client.EMRReport
{
	/// <summary>
	/// Summary description for RTreatmentSchedulingWorklist.
	/// </summary>
	internal class RTreatmentSchedulingWorklist
	{
        /// <summary>
        /// GetReport sets this to the server result; its first table is the report's source.
        /// </summary>
        public System.Data.DataSet dsData;
        public ReportClass GetReport(string Params)
        {
            rptTreatmentSchedWorklist objReport = new rptTreatmentSchedWorklist();
            XmlDocument objParams = new XmlDocument();
            objParams.LoadXml(Params);
            // FacilityID and the Unit value are required; a missing node throws rather than
            // falling back to a default.
            int intFID = Convert.ToInt32(objParams.SelectSingleNode("/Report/@FacilityID").Value);
            int intUID = Convert.ToInt32(objParams.SelectSingleNode("/Report/Parameter[@name='Unit']/@value").Value);

            System.Boolean blnShowScheduled = Convert.ToBoolean(objParams.SelectSingleNode("/Report/Parameter[@name='Show Scheduled']/@value").Value);
            System.Boolean blnShowUnscheduled = Convert.ToBoolean(objParams.SelectSingleNode("/Report/Parameter[@name='Show Unscheduled']/@value").Value);
            System.Boolean blnShowOptional = Convert.ToBoolean(objParams.SelectSingleNode("/Report/Parameter[@name='Show Schedule Not Required']/@value").Value);
            System.Boolean blnShowPRN = Convert.ToBoolean(objParams.SelectSingleNode("/Report/Parameter[@name='Show PRN']/@value").Value);

            System.Boolean blnMedication = Convert.ToBoolean(objParams.SelectSingleNode("/Report/Parameter[@name='Show Medication']/@value").Value);
            System.Boolean blnNursing = Convert.ToBoolean(objParams.SelectSingleNode("/Report/Parameter[@name='Show Nursing']/@value").Value);
            System.Boolean blnGeneralOther = Convert.ToBoolean(objParams.SelectSingleNode("/Report/Parameter[@name='Show General - Other']/@value").Value);
            System.Boolean blnGeneralConsult = Convert.ToBoolean(objParams.SelectSingleNode("/Report/Parameter[@name='Show General - Consults']/@value").Value);
            System.Boolean blnGeneralDietary = Convert.ToBoolean(objParams.SelectSingleNode("/Report/Parameter[@name='Show General - Dietary']/@value").Value);
            System.Boolean blnGeneralLab = Convert.ToBoolean(objParams.SelectSingleNode("/Report/Parameter[@name='Show General - Labs']/@value").Value);
            System.Boolean blnGeneralRadiology = Convert.ToBoolean(objParams.SelectSingleNode("/Report/Parameter[@name='Show General - Radiology']/@value").Value);

            // MinValue marks a missing bound, and the label logic below treats it as an open end
            // of the range.
            DateTime dtBegin = DateTime.MinValue;
            DateTime dtEnd = DateTime.MinValue;
            try { dtBegin = DateTime.Parse(objParams.SelectSingleNode("/Report/Parameter[@name='Date Range']/@BeginDate").Value); }
            catch { /*No date – Do nothing */ }
            try { dtEnd = DateTime.Parse(objParams.SelectSingleNode("/Report/Parameter[@name='Date Range']/@EndDate").Value); }
            catch { /*No date – Do nothing */  }

            bool blnIncludeInstructions = Convert.ToBoolean(objParams.SelectSingleNode("/Report/Parameter[@name='Include Instructions']/@value").Value);
            bool blnPageBreakByResident = Convert.ToBoolean(objParams.SelectSingleNode("/Report/Parameter[@name='Page Break By Resident']/@value").Value);
            Velreto.Server.EMRReport objSrv = new Velreto.Server.EMRReport();
            // Most arguments are booleans of the same type, so their order must match the server
            // method's parameter list; a swapped pair would still compile but filter differently.
            dsData =objSrv.RptTreatmentSchedulingWorklist(intFID, intUID,
                blnShowScheduled, blnShowUnscheduled, blnShowOptional, blnShowPRN,
                blnMedication, blnNursing, blnGeneralOther, blnGeneralConsult, blnGeneralDietary, blnGeneralLab, blnGeneralRadiology,
                dtBegin, dtEnd, blnIncludeInstructions, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            FieldDefinition objField1;
            FieldDefinition objField2;

            // Values are wrapped in single quotes with inner quotes doubled, so each formula stays
            // a single string literal.
            objField1 = (objReport.ReportDefinition.ReportObjects["fldUser"] as FieldObject).DataSource;
            ((FormulaFieldDefinition)objField1).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";
            objField2 = (objReport.ReportDefinition.ReportObjects["fldFacility"] as FieldObject).DataSource;
            ((FormulaFieldDefinition)objField2).Text = "'" + objParams.SelectSingleNode("/Report/@FacilityName").Value.Replace("'", "''")  + "'";
            objField2 = (objReport.ReportDefinition.ReportObjects["fldUnit"] as FieldObject).DataSource;
            ((FormulaFieldDefinition)objField2).Text = "'" + objParams.SelectSingleNode("/Report/Parameter[@name='Unit']/@textvalue").Value.Replace("'", "''") + "'";

            
            // Each chosen order type is appended with a trailing comma. For example, Medication
            // and Labs give "Medication,General: Labs," and TrimEnd turns that into
            // "Medication,General: Labs". With none chosen, the field is an empty string; the
            // labels hold no quotes, so no doubling is needed.
            StringBuilder objOrderTypes = new StringBuilder();
            if (blnMedication == true) { objOrderTypes.Append("Medication,"); }
            if (blnNursing == true) { objOrderTypes.Append("Nursing,"); }
            if (blnGeneralOther == true) { objOrderTypes.Append("General: Other,"); }
            if (blnGeneralConsult == true) { objOrderTypes.Append("General: Consults,"); }
            if (blnGeneralDietary == true) { objOrderTypes.Append("General: Dietary,"); }
            if (blnGeneralLab == true) { objOrderTypes.Append("General: Labs,"); }
            if (blnGeneralRadiology == true) { objOrderTypes.Append("General: Radiology,"); }

            objField2 = (objReport.ReportDefinition.ReportObjects["fldOrderTypes"] as FieldObject).DataSource;
            ((FormulaFieldDefinition)objField2).Text = "'" + objOrderTypes.ToString().TrimEnd(',') + "'";
            
            

            string strDateRange = string.Empty;
            // With both bounds missing the label is "All Dates". With only one missing it is "All
            // through" or "All from" followed by the other date. Otherwise both dates are joined
            // by a dash, each written as MM/dd/yyyy.
            if (dtBegin == DateTime.MinValue && dtEnd == DateTime.MinValue) strDateRange = "All Dates";
            else
            {
                if(dtBegin == DateTime.MinValue) strDateRange = "All through " + dtEnd.ToString("MM/dd/yyyy");
                else if(dtEnd == DateTime.MinValue) strDateRange = "All from " + dtBegin.ToString("MM/dd/yyyy");		
                else strDateRange = dtBegin.ToString("MM/dd/yyyy") + " - " + dtEnd.ToString("MM/dd/yyyy");
            }
            objField2 = (objReport.ReportDefinition.ReportObjects["fldDateRange"] as FieldObject).DataSource;
            ((FormulaFieldDefinition)objField2).Text = "'" + strDateRange + "'";

            objField2 = (objReport.ReportDefinition.ReportObjects["fldPageBreakByResident"] as FieldObject).DataSource;
            ((FormulaFieldDefinition)objField2).Text = "'" + Convert.ToString(Convert.ToInt32(blnPageBreakByResident)) + "'";

            // Binds only the report's first table, and only to the first result table.
            objReport.Database.Tables[0].SetDataSource(dsData.Tables[0]);
            return objReport;
        }
    }
}
