/*
 * Builds the progress notes by resident report. GetReport reads its filters from the XML parameter
 * string, fetches comments from the server and runs the time zone step on them. FillCommentsTable
 * then merges the rows into the typed dsComments set, fills each comment's clinician, discipline
 * and topic text, and decodes its RTF. The header labels are derived from that typed set. Only its
 * CPComments table is bound to RptCPCommentsByResident, while dsData keeps the untyped server
 * result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using Velreto.Client.Common;
using Velreto.Server;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.CareplanReport;

namespace Velreto.Client.CareplanReport
{
    public class RCPCommentsByResident
    {
        public DataSet dsData;

        public RCPCommentsByResident()
        {
        }

        #region IReportEngine Members

        public CrystalDecisions.CrystalReports.Engine.ReportClass GetReport(int ReportType, int ReportID, string Params)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(Params);
            // The parsed dates are forced to Unspecified kind, so they are treated as plain
            // calendar dates rather than local or UTC instants.
            DateTime beginDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Begin Date']/@value").Value), DateTimeKind.Unspecified);
            DateTime endDate = DateTime.SpecifyKind(DateTime.Parse(xmlDoc.SelectSingleNode("/Report/Parameter[@name='End Date']/@value").Value), DateTimeKind.Unspecified);
            int facilityID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/@FacilityID").Value.ToString());
            int ClinicianID = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Clinician']/@value").Value);
            string clinicianName = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Clinician']/@textvalue").Value.ToString();
            int sortOrder = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Sort Order']/@value").Value);
            // Discipline, Type, Topic and Careplan Approach are sent to the server as the whole
            // parameter element's XML, with all of its child choices, rather than as a single
            // value.
            string disciplineParam = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Discipline']").OuterXml;
            string typeParam = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Type']").OuterXml;
            string topicParam = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Topic']").OuterXml;
            string approachParam = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Careplan Approach']").OuterXml;
            int source = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Source']/@value").Value);
            int unitSelect = Convert.ToInt32(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Unit Selection']/@OrgUnitID").Value);
            string facilityName = xmlDoc.SelectSingleNode("/Report/@FacilityName").Value.ToString();
            // Any value other than "0" turns the page break on; if the Options choice is missing,
            // reading Value from the null node throws.
            bool PageBreakOnResident = xmlDoc.SelectSingleNode("/Report/Parameter[@name='Options']/Choice[@name='Page Break on Resident']/@value").Value != "0";

            Velreto.Server.CareplanReport Rpt = new Velreto.Server.CareplanReport();
            // Only this comment query gets a raised timeout of 300000, and it is set before the
            // call it governs.
            Rpt.Timeout = 300000;
            //get comments
            DataSet ds = Rpt.CPCommentsSelectByResident(facilityID, unitSelect, beginDate, endDate, ClinicianID, disciplineParam, source
                , typeParam, topicParam, approachParam, sortOrder, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            //Time Zone offsets
            string currentServerTZ = xmlDoc.SelectSingleNode("/Report/@TimeZone").Value.ToString();
            // The return value is not used, so this step acts on ds itself, and it runs before the
            // typed copy is made so that the copy picks up its result.
            CommonFunctions.TZProcessDataSet(ds, "server", currentServerTZ);


            //fill strongly typed dataset
            dsComments comments = FillCommentsTable(ds);
            string sourceText = GetSourceText(source, comments);
            string types = GetTextValues(xmlDoc.SelectSingleNode("/Report/Parameter[@name='Type']"), comments);
            dsData = ds;
            RptCPCommentsByResident createReport = new RptCPCommentsByResident();
            createReport.GroupFooterSection1.SectionFormat.EnableNewPageBefore = PageBreakOnResident;
            // Only the typed CPComments table is bound, as the report's first table, so the
            // Clinicians, Disciplines, Topics and decoded CommentRTF values filled in above reach
            // the report through it.
            createReport.Database.Tables[0].SetDataSource(comments.Tables["CPComments"]);

            FieldDefinition f = ((FieldObject)createReport.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'" + beginDate.Date.ToString("MM/dd/yyyy") + "'";

            f = ((FieldObject)createReport.ReportDefinition.ReportObjects["fldEndDate"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'" + endDate.Date.ToString("MM/dd/yyyy") + "'";

            f = ((FieldObject)createReport.ReportDefinition.ReportObjects["fldClinician"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'" + clinicianName.Replace("'", "''") + "'";

            f = ((FieldObject)createReport.ReportDefinition.ReportObjects["fldSource"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'" + sourceText + "'";

            f = ((FieldObject)createReport.ReportDefinition.ReportObjects["fldReportTitle"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'Progress Notes by Resident'";
            
            f = ((FieldObject)createReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'" + facilityName.Replace("'", "''") + "'";

            f = ((FieldObject)createReport.ReportDefinition.ReportObjects["fldUsername"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToString().Replace("'", "''") + "'";

            f = ((FieldObject)createReport.ReportDefinition.ReportObjects["fldType"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'" + types + "'";

            f = ((FieldObject)createReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource;
            ((FormulaFieldDefinition)f).Text = "'CLN306'";

            return createReport;
        }

        /// <summary>
        /// Turns the child choices of the Type parameter into a list of descriptions separated by a
        /// comma and a space. Each child's value attribute is looked up as xCPCommentTypeID in
        /// xCPRuleType, and the first match's Description is kept. For values 2 and 5 with
        /// descriptions "Annual" and "Review", the result is "Annual, Review". Values with no match
        /// are dropped, and a node with no children gives an empty string.
        /// </summary>
        private string GetTextValues(XmlNode xmlNode, dsComments comments)
        {
            List<string> textList = new List<string>();
            foreach (XmlNode item in xmlNode.ChildNodes)
            {
                string value = item.Attributes["value"].Value;
                DataRow[] rows = comments.xCPRuleType.Select("xCPCommentTypeID=" + value);
                if (rows.Length > 0)
                {
                    textList.Add(rows[0]["Description"].ToString());
                }
            }
            return string.Join(", ", textList.ToArray());
        }

        /// <summary>
        /// A source of 0 means all sources. For any other value, the label is the SourceText of the
        /// first fetched comment, so an empty result, or any exception while reading it, yields an
        /// empty label.
        /// </summary>
        private string GetSourceText(int source, dsComments comments)
        {
            if (source == 0) return "All";

            try
            {
                if (comments.CPComments.Rows.Count > 0)
                {
                    return comments.CPComments.Rows[0]["SourceText"].ToString();
                }
            }
            catch { }

            return string.Empty;
        }

        /// <summary>
        /// Merge copies the untyped tables into the dsComments tables with matching names, and then
        /// every CPComments row gets its cross-reference text and decoded RTF. Select() returns an
        /// array snapshot, so rows can be edited inside the loop. AcceptChanges afterwards leaves
        /// the edited rows marked unchanged.
        /// </summary>
        private dsComments FillCommentsTable(DataSet ds)
        {
            dsComments comments = new dsComments();
            comments.Merge(ds);

            //load clinicians, disciplines, and topics
            dsComments.CPCommentsRow[] rows = (dsComments.CPCommentsRow[])comments.CPComments.Select();
            foreach (dsComments.CPCommentsRow row in rows)
            {
                // For example, CPCommentsID 17 gives "CPCommentsID=17", the filter each
                // cross-reference lookup uses to collect that comment's rows.
                string filter = string.Format("CPCommentsID={0}", row.CPCommentsID);
                row.Clinicians = GetClinicianInfo(filter, comments);
                row.Disciplines = GetDisciplineInfo(filter, comments);
                row.Topics = GetTopicInfo(filter, comments);
                row.CommentRTF = this.DecodeRTF(row.CommentRTF);
            }
            comments.CPComments.AcceptChanges();

            return comments;
        }

        private string GetDisciplineInfo(string filter, dsComments commentData)
        {
            List<string> disciplineTextList = new List<string>();
            DataRow[] rows = commentData.XREFCPCommentsDiscipline.Select(filter);
            foreach (DataRow dr in rows)
            {
                disciplineTextList.Add(dr["DisciplineText"].ToString());
            }
            return string.Join(",", disciplineTextList.ToArray());
        }

        /// <summary>
        /// Builds "First Last" for each clinician row, turns apostrophes into the &amp;#39; entity
        /// and skips repeats, so rows Ann Lee, Ann Lee, Bo Ray give "Ann Lee,Bo Ray". Discipline
        /// and topic lists keep their duplicates.
        /// </summary>
        private string GetClinicianInfo(string filter, dsComments commentData)
        {
            List<string> clinicians = new List<string>();
            DataRow[] rows = commentData.XREFCPCommentsClinician.Select(filter);
            foreach (DataRow dr in rows)
            {
                string name = string.Format("{0} {1}", dr["ClinicianFirstName"].ToString(), dr["ClinicianLastName"].ToString());
                name = name.Replace("'", "&#39;");
                if(!clinicians.Contains(name))
                    clinicians.Add(name);
            }
            return string.Join(",", clinicians.ToArray());
        }

        private string GetTopicInfo(string filter, dsComments commentData)
        {
            List<string> topics = new List<string>();
            DataRow[] rows = commentData.XREFCPCommentsTopics.Select(filter);
            foreach (DataRow dr in rows)
            {
                topics.Add(dr["Description"].ToString());
            }
            return string.Join(",", topics.ToArray());
        }

        /// <summary>
        /// Decodes the Base64 text to bytes and reads them as ASCII, so any byte above 127 comes
        /// out as '?'; invalid Base64 throws FormatException.
        /// </summary>
        public string DecodeRTF(string CodedRTF)
        {
            return System.Text.Encoding.ASCII.GetString(System.Convert.FromBase64String(CodedRTF));
        }

        #endregion
    }
}
