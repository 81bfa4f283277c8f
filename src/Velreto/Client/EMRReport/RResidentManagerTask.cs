/*
 * Builds the resident manager task Crystal report. It parses the XML parameter string and fetches
 * task rows from the server report call for a facility, unit, category, roles and two sort
 * options. It then narrows those rows in memory by task type and then by shift. Each filter stage
 * clears the shared dtFinal field and refills it through AppendFilteredRows: the task-type stage
 * reads the server table, and the shift stage reads a snapshot of what the task-type stage left.
 * ShiftXmlToFilter turns the shift flags into an ID list for that stage, and the final table is
 * exposed through dsData and bound to the report.
 */
using System;
using System.Data;
using System.Xml;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using System.Text;

namespace Velreto.Client.EMRReport
{
	/// <summary>
	/// Summary description for RResidentManagerTask.
	/// </summary>
    class RResidentManagerTask
    {
        #region private members
        /// <summary>
        /// Working result table shared by GetReport and AppendFilteredRows; each GetReport call
        /// replaces it, and its rows are what the report shows.
        /// </summary>
        private DataTable dtFinal = null;
        #endregion private members

        #region public methods

        public DataSet dsData = null;

        /// <summary>
        /// ReportType and ReportID are not read. Every Parameter node and attribute looked up below
        /// must exist in Params, because SelectSingleNode returns null for a missing one and the
        /// Value access then throws.
        /// </summary>
        public ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            ReportClass oReport = new rptResidentManagerTask();

            XmlDocument xmlParams = new XmlDocument();
            xmlParams.LoadXml(Params);


            int intFacilityID = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value.ToString());

            //Search Parameters
            int intOrgUnitID = Int32.Parse(xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value.ToString());
            string strShiftSelection = xmlParams.SelectSingleNode("/Report/Parameter[@name='Shift']/@textvalue").Value.ToString();
            string strTaskTypeSelection = xmlParams.SelectSingleNode("/Report/Parameter[@name='Task Type']/@textvalue").Value.ToString();
            // Each flag is parsed as an integer first, so 0 is false and any other integer is
            // true, while text such as "true" throws FormatException.
            bool blnCommonActivity = System.Convert.ToBoolean(System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Task Type']/@CommonActivity").Value));
            bool blnUncommonActivity = System.Convert.ToBoolean(System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Task Type']/@UncommonActivity").Value));
            bool blnDocumentation = System.Convert.ToBoolean(System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Task Type']/@Documentation").Value));
            bool blnIncludeOrders = System.Convert.ToBoolean(System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Task Type']/@IncludeOrders").Value));
            // Negative category values are clamped, so -1 is sent to the server as 0.
            int TaskCategoryID = Math.Max(0, System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Task Category']/@value").Value));
            XmlDocument xmlRoleIDs = new XmlDocument();
            // The inner XML of Role Assigned is loaded as its own document, so it must form
            // exactly one root element.
            xmlRoleIDs.LoadXml(xmlParams.SelectSingleNode("/Report/Parameter[@name='Role Assigned']").InnerXml);
            int intSortOption1 = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Option 1']/@value").Value);
            int intSortOption2 = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Option 2']/@value").Value);


            //Set data source
            DataSet dsData = new Server.EMRReport().RptResidentManagerTask(
                intFacilityID,
                intOrgUnitID,
                TaskCategoryID,
                xmlRoleIDs.DocumentElement,
                intSortOption1,
                intSortOption2,
                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // Copy gives a detached table with the server schema and all its rows, which serves as
            // the result when both selections are All and can be added to the new DataSet below.
            this.dtFinal = dsData.Tables[0].Copy();
            if (strTaskTypeSelection != "All")
            {
                // Clear drops rows but keeps columns, so the imported rows land in a table with
                // the matching schema.
                this.dtFinal.Clear();

                // The four TaskTypeID conditions do not overlap, so no row is imported twice. For
                // example, CommonActivity=1 with IncludeOrders=1 keeps TaskTypeID 0 and every
                // value above 2, and with all flags off no rows remain.
                if (blnCommonActivity) AppendFilteredRows(dsData.Tables[0], "TaskTypeID = 0");
                if (blnUncommonActivity) AppendFilteredRows(dsData.Tables[0], "TaskTypeID = 1");
                if (blnDocumentation) AppendFilteredRows(dsData.Tables[0], "TaskTypeID = 2");
                if (blnIncludeOrders) AppendFilteredRows(dsData.Tables[0], "TaskTypeID > 2");
            }
            if (strShiftSelection != "All")
            {
                // A snapshot is needed because AppendFilteredRows writes into dtFinal, which is
                // cleared next; it holds only rows that survived the task-type stage.
                DataTable dtTmp = this.dtFinal.Copy();
                this.dtFinal.Clear();

                // If no shift attribute is set to "1" the table stays empty.
                string strShiftIDs = ShiftXmlToFilter(xmlParams.SelectSingleNode("/Report/Parameter[@name='Shift']"));
                // With shift1="1" and shift3="1", the expression is ShiftID IN (1,3).
                if (strShiftIDs.Length > 0) this.AppendFilteredRows(dtTmp, "ShiftID IN (" + strShiftIDs + ")");
            }
            // Fill data set
            this.dsData = new DataSet();
            this.dsData.Tables.Add(this.dtFinal);

            // Fill ReportHeader formula fields
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'Username: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldUnit"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitName").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldTaskType"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/Parameter[@name='Task Type']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldTaskCategory"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/Parameter[@name='Task Category']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldShift"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/Parameter[@name='Shift']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldRole"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/Parameter[@name='Role Assigned']/@textvalue").Value.Replace("'", "''") + "'";
            ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldPageBreakByResident"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/Parameter[@name='Page Break by Resident']/@PageBreakByResident").Value + "'";

            // The header formulas above wrap text in single quotes and double embedded quotes so
            // each stays a valid formula string; the page-break value is inserted unchanged.
            oReport.SetDataSource(dtFinal);
            return oReport;
        }
        /// <summary>
        /// Appends rather than replaces: it selects the current rows of dtOriginal that match a
        /// DataTable expression (deleted rows excluded) and imports each into dtFinal with its
        /// values.
        /// </summary>
        private void AppendFilteredRows(DataTable dtOriginal, string Filter)
        {
            DataRow[] drTmp = dtOriginal.Select(Filter, "", DataViewRowState.CurrentRows);
            foreach (DataRow dr in drTmp) this.dtFinal.ImportRow(dr);
        }
        /// <summary>
        /// Scans every attribute of the Shift node and, for each name starting with shift whose
        /// value is exactly 1, keeps the rest of the name. For example, shift2="1" shift5="0"
        /// shift7="1" gives 2,7, and no match gives an empty string.
        /// </summary>
        private string ShiftXmlToFilter(XmlNode nodShifts)
        {
            StringBuilder strTeamIDs = new StringBuilder();
            foreach (XmlAttribute xAttr in nodShifts.Attributes)
            {
                if ((xAttr.Name.StartsWith("shift")) && (xAttr.Value == "1"))
                {
                    strTeamIDs.Append(xAttr.Name.Replace("shift", string.Empty) + ",");
                }
            }
            
            return strTeamIDs.ToString().TrimEnd(new char[] { ',' });
        }


    }
    #endregion public methods
}
