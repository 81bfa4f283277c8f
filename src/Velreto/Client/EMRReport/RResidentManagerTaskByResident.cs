/*
 * Builds the per-resident manager task Crystal report. The XML parameter string supplies a
 * Resident Search element plus the task category, roles and sort options for the server report
 * call. The returned rows are narrowed in memory first by task type and then by shift, with each
 * stage clearing the shared dtFinal field and refilling it through AppendFilteredRows.
 * ShiftXmlToFilter builds the shift ID list, and the result is exposed through dsData and bound to
 * the report. The report header receives quoted texts, including the semicolon-separated names of
 * the searched residents.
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
	/// Summary description for RResidentManagerTaskByResident.
	/// </summary>
	public class RResidentManagerTaskByResident
	{
    #region private members
    
    /// <summary>
    /// Shared between GetReport and AppendFilteredRows; replaced on each GetReport call and bound
    /// to the report at its end.
    /// </summary>
    private DataTable dtFinal = null;

    #endregion private members

    #region public methods

    public DataSet dsData = null;

    /// <summary>
    /// Only Params is read, and every Parameter node and attribute looked up must exist, since a
    /// null from SelectSingleNode fails on the Value access.
    /// </summary>
    public ReportClass GetReport(int ReportType, int ReportID, string Params)
    {
      ReportClass oReport = new rptResidentManagerTaskByResident();
      XmlDocument xmlParams = new XmlDocument();
      xmlParams.LoadXml(Params);

      int intFacilityID = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/@FacilityID").Value);

      XmlDocument xmlEm = new XmlDocument();
      // OuterXml keeps the Resident Search element itself as the root, so its children are the
      // residents sent to the server and later listed by EpisodeName.
      xmlEm.LoadXml(xmlParams.SelectSingleNode("/Report/Parameter[@name='Resident Search']").OuterXml);

      string strTaskTypeSelection = xmlParams.SelectSingleNode("/Report/Parameter[@name='Task Type']/@textvalue").Value.ToString();
      // A flag is true for any nonzero integer; non-numeric text throws FormatException.
      bool blnCommonActivity = System.Convert.ToBoolean(System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Task Type']/@CommonActivity").Value));
      bool blnUncommonActivity = System.Convert.ToBoolean(System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Task Type']/@UncommonActivity").Value));
      bool blnDocumentation = System.Convert.ToBoolean(System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Task Type']/@Documentation").Value));
      bool blnIncludeOrders = System.Convert.ToBoolean(System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Task Type']/@IncludeOrders").Value));
      // Negative category values are clamped to 0.
      int TaskCategoryID = Math.Max(0, System.Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Task Category']/@value").Value));
      XmlDocument xmlRoleIDs = new XmlDocument();
      // The inner XML of Role Assigned must form a single root element to load as a document.
      xmlRoleIDs.LoadXml(xmlParams.SelectSingleNode("/Report/Parameter[@name='Role Assigned']").InnerXml);
      int intSortOption1 = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Option 1']/@value").Value);
      int intSortOption2 = Convert.ToInt32(xmlParams.SelectSingleNode("/Report/Parameter[@name='Sort Option 2']/@value").Value);


      //Set data source
      DataSet dsData = new Server.EMRReport().RptResidentManagerTaskByResident(
          intFacilityID,
          xmlEm.DocumentElement,
          TaskCategoryID,
          xmlRoleIDs.DocumentElement,
          intSortOption1,
          intSortOption2,
          ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
      // A detached copy of all server rows; it serves as the result when both Task Type and Shift
      // are All, and being detached lets it join the new DataSet below.
      this.dtFinal = dsData.Tables[0].Copy();
      if (strTaskTypeSelection != "All")
      {
          this.dtFinal.Clear();

          // These conditions do not overlap, so each row is imported at most once; with every flag
          // off and Task Type not All, no rows remain.
          if (blnCommonActivity) AppendFilteredRows(dsData.Tables[0], "TaskTypeID = 0");
          if (blnUncommonActivity) AppendFilteredRows(dsData.Tables[0], "TaskTypeID = 1");
          if (blnDocumentation) AppendFilteredRows(dsData.Tables[0], "TaskTypeID = 2");
          if (blnIncludeOrders) AppendFilteredRows(dsData.Tables[0], "TaskTypeID > 2");
      }
      // The shift stage runs after the task-type stage and sees only the rows that survived it.
      string strShiftSelection = xmlParams.SelectSingleNode("/Report/Parameter[@name='Shift']/@textvalue").Value.ToString();
      if (strShiftSelection != "All")
      {
          // A snapshot is required because AppendFilteredRows writes into dtFinal, which is
          // cleared next.
          DataTable dtTmp = this.dtFinal.Copy();
          this.dtFinal.Clear();

          // If no shift is set to "1" the table stays empty.
          string strShiftIDs = ShiftXmlToFilter(xmlParams.SelectSingleNode("/Report/Parameter[@name='Shift']"));
          // For shift2="1" and shift4="1", the expression is ShiftID IN (2,4).
          if (strShiftIDs.Length > 0) this.AppendFilteredRows(dtTmp, "ShiftID IN (" + strShiftIDs + ")");
      }
      // Fill data set
      this.dsData = new DataSet();
      this.dsData.Tables.Add(this.dtFinal);
    

      // Fill ReportHeader formula fields
      ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";

      ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = "'Username: " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";

      // Each resident child must carry EpisodeName, or the Value access throws. Two residents A
      // and B give "A; B" once the trailing separator is trimmed.
      StringBuilder strNames = new StringBuilder();
      foreach (XmlNode xNode in xmlEm.DocumentElement.ChildNodes)
      {
          strNames.Append(xNode.Attributes["EpisodeName"].Value + "; ");
      }
      ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldResident"]).DataSource).Text = "'" + strNames.ToString().TrimEnd(new char[] { ';', ' ' }).Replace("'", "''") + "'";
      ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldTaskType"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/Parameter[@name='Task Type']/@textvalue").Value.ToString().Replace("'", "''") + "'";
      ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldTaskCategory"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/Parameter[@name='Task Category']/@textvalue").Value.ToString().Replace("'", "''") + "'";
      ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldShift"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/Parameter[@name='Shift']/@textvalue").Value.ToString().Replace("'", "") + "'";

      ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldRole"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/Parameter[@name='Role Assigned']/@textvalue").Value.ToString().Replace("'", "") + "'";
      ((FormulaFieldDefinition)((FieldObject)oReport.ReportDefinition.ReportObjects["fldPageBreakByResident"]).DataSource).Text = "'" + xmlParams.SelectSingleNode("/Report/Parameter[@name='Page Break by Resident']/@PageBreakByResident").Value.ToString() + "'";

      // The header texts above are single-quoted formula strings; the shift and role texts have
      // single quotes removed, while the other texts have them doubled.
      oReport.SetDataSource(dtFinal);

      return oReport;
    }

    /// <summary>
    /// Appends rather than replaces: it imports into dtFinal every current row of dtOriginal that
    /// matches the expression.
    /// </summary>
    private void AppendFilteredRows(DataTable dtOriginal, string Filter)
    {
        DataRow[] drTmp = dtOriginal.Select(Filter, "", DataViewRowState.CurrentRows);
        foreach (DataRow dr in drTmp) this.dtFinal.ImportRow(dr);
    }
    /// <summary>
    /// Returns the comma-separated suffixes of attributes named shift… whose value is exactly 1,
    /// for example 1,3, or an empty string when none qualify.
    /// </summary>
    private string ShiftXmlToFilter(XmlNode nodShifts)
    {
        StringBuilder strTeamIDs = new StringBuilder();
        foreach (XmlAttribute xAttr in nodShifts.Attributes)
        {
            if ((xAttr.Name.StartsWith("shift")) && (xAttr.Value == "1"))
            {
                // Replace removes every occurrence of shift in the name, not only the leading one.
                strTeamIDs.Append(xAttr.Name.Replace("shift", string.Empty) + ",");
            }
        }

        return strTeamIDs.ToString().TrimEnd(new char[] { ',' });
    }
    #endregion public methods
    }
}
