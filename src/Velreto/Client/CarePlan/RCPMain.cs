/*
 * Prepares care plan worksheet data and builds the main care plan Crystal report from it.
 * GetReport adds helper string columns to the problem, goal, approach and evaluation tables. It
 * fills them with decoded RTF, closing clinician and reason lookups, discipline lists and document
 * type lists, then picks one of two layouts. Banner and include-flag formulas come from the cached
 * meeting and security context. The report is bound to a copy of the data set, and the helper
 * columns are then removed from the caller's tables.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.CarePlan
{
    public class RCPMain 
    {
        #region Constructors

        public RCPMain()
        {
        }


        #endregion

        #region Module Methods
        /// <summary>
        /// Base64-encodes the ASCII bytes of the text. Characters outside ASCII become '?' before
        /// encoding, so DecodeRTF cannot bring them back.
        /// </summary>
        public string EncodeRTF(string RTF)
        {
            return Convert.ToBase64String(Encoding.ASCII.GetBytes(RTF));
        }

        /// <summary>
        /// Reverses EncodeRTF by turning Base64 into bytes and reading them as ASCII. For example,
        /// e3J0Zn0= gives {rtf}. Text that is not valid Base64 throws FormatException.
        /// </summary>
        public string DecodeRTF(string CodedRTF)
        {
            return Encoding.ASCII.GetString(Convert.FromBase64String(CodedRTF));
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' formula literal; null stays
        /// null.
        /// </summary>
        private static string EscapeFormulaText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region Report Methods
        /// <summary>
        /// The data set needs the tables CPProblem, CPGoal, CPApproach, CPEval, Clinician,
        /// xCPCloseReason, CPApproachDiscipline, xCPDiscipline and EMRDocument. The cache needs a
        /// CPMeeting data set with at least one row, plus a SecurityContext. The integer flags are
        /// written into formulas as digits, so IncludeEval 1 becomes '1'.
        /// </summary>
        public ReportClass GetReport(DataSet dsWorksheet
                                    , int IncludeClosedInfo
                                    , int IncludeRevisions
                                    , int IncludeComments
                                    , int IncludeDescription
                                    , int ReportType
                                    , string ReportTitle
                                    , int IncludeEval)
        {
            // Check for addtional columns
            if (!dsWorksheet.Tables["CPProblem"].Columns.Contains("DescriptionRTF2"))
            {
                // Each helper column is added only when it is absent. A data set that already has
                // one of them therefore does not cause a duplicate-column exception.
                DataColumn dataColumn = new DataColumn("DescriptionRTF2", typeof(string));
                dsWorksheet.Tables["CPProblem"].Columns.Add(dataColumn);
            }

            if (!dsWorksheet.Tables["CPGoal"].Columns.Contains("DescriptionRTF2"))
            {
                DataColumn dataColumn = new DataColumn("DescriptionRTF2", typeof(string));
                dsWorksheet.Tables["CPGoal"].Columns.Add(dataColumn);
            }

            if (!dsWorksheet.Tables["CPApproach"].Columns.Contains("DescriptionRTF2"))
            {
                DataColumn dataColumn = new DataColumn("DescriptionRTF2", typeof(string));
                dsWorksheet.Tables["CPApproach"].Columns.Add(dataColumn);
            }

            if (!dsWorksheet.Tables["CPApproach"].Columns.Contains("Disciplines"))
            {
                DataColumn dataColumn = new DataColumn("Disciplines", typeof(string));
                dsWorksheet.Tables["CPApproach"].Columns.Add(dataColumn);
            }

            if (!dsWorksheet.Tables["CPApproach"].Columns.Contains("DocumentTypes"))
            {
                DataColumn dataColumn = new DataColumn("DocumentTypes", typeof(string));
                dsWorksheet.Tables["CPApproach"].Columns.Add(dataColumn);
            }

            if (!dsWorksheet.Tables["CPProblem"].Columns.Contains("ClosingClinician"))
            {
                DataColumn dataColumn = new DataColumn("ClosingClinician", typeof(string));
                dsWorksheet.Tables["CPProblem"].Columns.Add(dataColumn);
            }

            if (!dsWorksheet.Tables["CPGoal"].Columns.Contains("ClosingClinician"))
            {
                DataColumn dataColumn = new DataColumn("ClosingClinician", typeof(string));
                dsWorksheet.Tables["CPGoal"].Columns.Add(dataColumn);
            }

            if (!dsWorksheet.Tables["CPApproach"].Columns.Contains("ClosingClinician"))
            {
                DataColumn dataColumn = new DataColumn("ClosingClinician", typeof(string));
                dsWorksheet.Tables["CPApproach"].Columns.Add(dataColumn);
            }

            if (!dsWorksheet.Tables["CPProblem"].Columns.Contains("ClosingReason"))
            {
                DataColumn dataColumn = new DataColumn("ClosingReason", typeof(string));
                dsWorksheet.Tables["CPProblem"].Columns.Add(dataColumn);
            }

            if (!dsWorksheet.Tables["CPGoal"].Columns.Contains("ClosingReason"))
            {
                DataColumn dataColumn = new DataColumn("ClosingReason", typeof(string));
                dsWorksheet.Tables["CPGoal"].Columns.Add(dataColumn);
            }

            if (!dsWorksheet.Tables["CPApproach"].Columns.Contains("ClosingReason"))
            {
                DataColumn dataColumn = new DataColumn("ClosingReason", typeof(string));
                dsWorksheet.Tables["CPApproach"].Columns.Add(dataColumn);
            }

            if (!dsWorksheet.Tables["CPEval"].Columns.Contains("EvalRTF2"))
            {
                DataColumn dataColumn = new DataColumn("EvalRTF2", typeof(string));
                dsWorksheet.Tables["CPEval"].Columns.Add(dataColumn);
            }

            // Codified RTFs
            foreach (DataRow dr in dsWorksheet.Tables["CPProblem"].Rows)
            {
                // A DBNull description turns into an empty string through ToString, and that
                // decodes to an empty string.
                dr["DescriptionRTF2"] = DecodeRTF(dr["DescriptionRTF"].ToString());

                // Closing details are filled only for rows whose xCPStatusID is 99. The cast
                // throws if that value is DBNull or not an Int32.
                if ((int)dr["xCPStatusID"] == 99)
                {
                    // The ID is joined into a filter expression, so ClosingClinicianID must hold a
                    // value. An empty ID leaves the incomplete expression "ClinicianID = ", which
                    // Select rejects.
                    DataRow[] drs = dsWorksheet.Tables["Clinician"].Select("ClinicianID = " + dr["ClosingClinicianID"].ToString(), "", DataViewRowState.CurrentRows);
                    // With no match, ClosingClinician stays DBNull; with several matches, the
                    // first one is used.
                    if (drs.GetLength(0) > 0)
                    {
                        dr["ClosingClinician"] = drs[0]["ClinicianName"].ToString();
                    }

                    // The closing reason description is looked up the same way by
                    // xCPCloseReasonID, with the same rules for no match or several matches.
                    DataRow[] drs2 = dsWorksheet.Tables["xCPCloseReason"].Select("xCPCloseReasonID = " + dr["xCPCloseReasonID"].ToString(), "", DataViewRowState.CurrentRows);
                    if (drs2.GetLength(0) > 0)
                    {
                        dr["ClosingReason"] = drs2[0]["Description"].ToString();
                    }
                }
            }

            // Goals get the same RTF decoding and closing lookups as problems.
            foreach (DataRow dr in dsWorksheet.Tables["CPGoal"].Rows)
            {
                dr["DescriptionRTF2"] = DecodeRTF(dr["DescriptionRTF"].ToString());

                if ((int)dr["xCPStatusID"] == 99)
                {
                    DataRow[] drs = dsWorksheet.Tables["Clinician"].Select("ClinicianID = " + dr["ClosingClinicianID"].ToString(), "", DataViewRowState.CurrentRows);
                    if (drs.GetLength(0) > 0)
                    {
                        dr["ClosingClinician"] = drs[0]["ClinicianName"].ToString();
                    }

                    DataRow[] drs2 = dsWorksheet.Tables["xCPCloseReason"].Select("xCPCloseReasonID = " + dr["xCPCloseReasonID"].ToString(), "", DataViewRowState.CurrentRows);
                    if (drs2.GetLength(0) > 0)
                    {
                        dr["ClosingReason"] = drs2[0]["Description"].ToString();
                    }
                }
            }

            // Approaches get the same decoding and lookups, and they also get a discipline list
            // and a document type list.
            foreach (DataRow dr in dsWorksheet.Tables["CPApproach"].Rows)
            {
                dr["DescriptionRTF2"] = DecodeRTF(dr["DescriptionRTF"].ToString());

                if ((int)dr["xCPStatusID"] == 99)
                {
                    DataRow[] drs = dsWorksheet.Tables["Clinician"].Select("ClinicianID = " + dr["ClosingClinicianID"].ToString(), "", DataViewRowState.CurrentRows);
                    if (drs.GetLength(0) > 0)
                    {
                        dr["ClosingClinician"] = drs[0]["ClinicianName"].ToString();
                    }

                    DataRow[] drs2 = dsWorksheet.Tables["xCPCloseReason"].Select("xCPCloseReasonID = " + dr["xCPCloseReasonID"].ToString(), "", DataViewRowState.CurrentRows);
                    if (drs2.GetLength(0) > 0)
                    {
                        dr["ClosingReason"] = drs2[0]["Description"].ToString();
                    }
                }

                // Get Disciplines
                string disciplines = "";
                // These are the discipline rows linked to this approach, kept in their table order
                // and later used for the joined text.
                DataView dvCPApproachDiscipline = new DataView(dsWorksheet.Tables["CPApproachDiscipline"], "CPApproachID = " + dr["CPApproachID"].ToString(), "", DataViewRowState.CurrentRows);

                // Disciplines reads All when every xCPDiscipline ID appears among this approach's
                // rows. If xCPDiscipline is empty, the flag stays true and the text is All even
                // with no linked rows.
                bool allSelected = true;
                DataTable dtCPApproachDiscipline = dvCPApproachDiscipline.ToTable();

                foreach (DataRow dr1 in dsWorksheet.Tables["xCPDiscipline"].Rows)
                {
                    // The loop stops at the first master discipline that this approach does not
                    // have.
                    if(dtCPApproachDiscipline.Select("xCPDisciplineID=" + dr1["xCPDisciplineID"].ToString()).GetLength(0) == 0)
                    {
                        allSelected = false;
                        break;
                    }

                }

                if (allSelected)
                {
                    disciplines = "All";
                }
                else
                {
                    // Otherwise the linked texts are joined. For example, Nursing and Dietary give
                    // "Nursing, Dietary, " before trimming.
                    foreach (DataRowView drv in dvCPApproachDiscipline)
                    {
                        disciplines += drv["xCPDisciplineText"].ToString() + ", ";
                    }
                }

                // TrimEnd removes every trailing comma and space, so "Nursing, Dietary, " becomes
                // "Nursing, Dietary". With no linked rows, the text is empty.
                dr["Disciplines"] = disciplines.TrimEnd(new char[] {',', ' '}); ;

                // Get Document Types
                string docs = "";
                // Gets the document descriptions for this approach's library ID, sorted by
                // Description. ToTable(true, ...) keeps only distinct descriptions, so a type
                // linked twice appears once.
                DataTable tablefilter = new DataView(dsWorksheet.Tables["EMRDocument"],
                                                     "CPApproachLibraryID = " + dr["CPApproachLibraryID"].ToString(),
                                                     "Description",
                                                     DataViewRowState.CurrentRows).ToTable(true, "Description");
                foreach (DataRow dr1 in tablefilter.Rows)
                {
                    docs += dr1["Description"].ToString() + ", ";
                }
                // Trailing separators are trimmed as for disciplines, so an approach with no
                // documents gets an empty string.
                dr["DocumentTypes"] = docs.TrimEnd(new char[] { ',', ' ' });
            }

            foreach (DataRow dr in dsWorksheet.Tables["CPEval"].Rows)
            {
                // Evaluation text is decoded into EvalRTF2 in the same way as the descriptions.
                dr["EvalRTF2"] = DecodeRTF(dr["EvalRTF"].ToString());
            }


            // Get the report banner info
            ReportClass cr = null;

            // ReportType 0 selects RptCPMain; any other value selects RptCPMainTabular.
            if (ReportType == 0)
            {
                cr = new RptCPMain();
            }
            else
            {
                cr = new RptCPMainTabular();
            }

            // Location, title and date come from the first row of the cached CPMeeting table, not
            // from dsWorksheet.
            DataRow drMeeting = ((DataSet)Cache.GetCacheObject("CPMeeting")).Tables["CPMeeting"].Rows[0];

            string dt = "";
            try 
            {
                // Parsing uses the current culture. If the value does not parse, the date field is
                // left empty instead of throwing. The h pattern gives no leading zero, such as
                // 9:05 AM.
                dt = DateTime.Parse(drMeeting["MeetingDate"].ToString()).ToString("MM/dd/yyyy h:mm tt");
            }
            catch
            { }

            // The cached context supplies the facility and user name. Every value below is wrapped
            // in single quotes as a Crystal string literal, and free text is escaped first.
            SecurityContext securityContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");

            ((cr.ReportDefinition.ReportObjects["fldFacility"] as FieldObject).DataSource as FormulaFieldDefinition).Text = "'" + EscapeFormulaText(securityContext.OrgUnitName) + "'";
            ((cr.ReportDefinition.ReportObjects["fldLocation"] as FieldObject).DataSource as FormulaFieldDefinition).Text = "'" + EscapeFormulaText(drMeeting["Location"].ToString()) + "'";
            ((cr.ReportDefinition.ReportObjects["fldMeetingTitle"] as FieldObject).DataSource as FormulaFieldDefinition).Text = "'" + EscapeFormulaText(drMeeting["Description"].ToString()) + "'";
            ((cr.ReportDefinition.ReportObjects["fldMeetingDate"] as FieldObject).DataSource as FormulaFieldDefinition).Text = "'" + dt + "'";
            ((cr.ReportDefinition.ReportObjects["fldReportName"] as FieldObject).DataSource as FormulaFieldDefinition).Text = "'" + EscapeFormulaText(ReportTitle) + "'";
            ((cr.ReportDefinition.ReportObjects["fldUsername"] as FieldObject).DataSource as FormulaFieldDefinition).Text = "'" + EscapeFormulaText(securityContext.UserName.ToString()) + "'";
            ((cr.ReportDefinition.ReportObjects["fldIncludeDescription"] as FieldObject).DataSource as FormulaFieldDefinition).Text = "'" + IncludeDescription.ToString() + "'";
            ((cr.ReportDefinition.ReportObjects["fldIncludeClosedInfo"] as FieldObject).DataSource as FormulaFieldDefinition).Text = "'" + IncludeClosedInfo.ToString() + "'";
            ((cr.ReportDefinition.ReportObjects["fldIncludeRevisions"] as FieldObject).DataSource as FormulaFieldDefinition).Text = "'" + IncludeRevisions.ToString() + "'";
            ((cr.ReportDefinition.ReportObjects["fldIncludeComments"] as FieldObject).DataSource as FormulaFieldDefinition).Text = "'" + IncludeComments.ToString() + "'";
            ((cr.ReportDefinition.ReportObjects["fldIncludeEval"] as FieldObject).DataSource as FormulaFieldDefinition).Text = "'" + IncludeEval.ToString() + "'";

            // The report is bound to a copy, so removing helper columns from dsWorksheet
            // afterwards does not change the report's data. Only the four listed tables are bound.
            DataSet ds = dsWorksheet.Copy();
            cr.Database.Tables["CPProblem"].SetDataSource(ds.Tables["CPProblem"]);
            cr.Database.Tables["CPGoal"].SetDataSource(ds.Tables["CPGoal"]);
            cr.Database.Tables["CPApproach"].SetDataSource(ds.Tables["CPApproach"]);
            cr.Database.Tables["CPEval"].SetDataSource(ds.Tables["CPEval"]);

            // Cleanup data
            if (dsWorksheet.Tables["CPProblem"].Columns.Contains("DescriptionRTF2"))
            {
                // The caller's tables are returned to their earlier shape. A column with one of
                // these names that the caller already had before the call is removed as well.
                dsWorksheet.Tables["CPProblem"].Columns.Remove("DescriptionRTF2");
            }

            if (dsWorksheet.Tables["CPGoal"].Columns.Contains("DescriptionRTF2"))
            {
                dsWorksheet.Tables["CPGoal"].Columns.Remove("DescriptionRTF2");
            }

            if (dsWorksheet.Tables["CPApproach"].Columns.Contains("DescriptionRTF2"))
            {
                dsWorksheet.Tables["CPApproach"].Columns.Remove("DescriptionRTF2");
            }

            if (dsWorksheet.Tables["CPEval"].Columns.Contains("EvalRTF2"))
            {
                dsWorksheet.Tables["CPEval"].Columns.Remove("EvalRTF2");
            }

            if (dsWorksheet.Tables["CPApproach"].Columns.Contains("Disciplines"))
            {
                dsWorksheet.Tables["CPApproach"].Columns.Remove("Disciplines");
            }

            if (dsWorksheet.Tables["CPApproach"].Columns.Contains("DocumentTypes"))
            {
                dsWorksheet.Tables["CPApproach"].Columns.Remove("DocumentTypes");
            }

            if (dsWorksheet.Tables["CPProblem"].Columns.Contains("ClosingClinician"))
            {
                dsWorksheet.Tables["CPProblem"].Columns.Remove("ClosingClinician");
            }

            if (dsWorksheet.Tables["CPGoal"].Columns.Contains("ClosingClinician"))
            {
                dsWorksheet.Tables["CPGoal"].Columns.Remove("ClosingClinician");
            }

            if (dsWorksheet.Tables["CPApproach"].Columns.Contains("ClosingClinician"))
            {
                dsWorksheet.Tables["CPApproach"].Columns.Remove("ClosingClinician");
            }

            if (dsWorksheet.Tables["CPProblem"].Columns.Contains("ClosingReason"))
            {
                dsWorksheet.Tables["CPProblem"].Columns.Remove("ClosingReason");
            }

            if (dsWorksheet.Tables["CPGoal"].Columns.Contains("ClosingReason"))
            {
                dsWorksheet.Tables["CPGoal"].Columns.Remove("ClosingReason");
            }

            if (dsWorksheet.Tables["CPApproach"].Columns.Contains("ClosingReason"))
            {
                dsWorksheet.Tables["CPApproach"].Columns.Remove("ClosingReason");
            }



            // The caller receives the report bound to the copied tables, while dsWorksheet keeps
            // the decoded values only in columns that have now been removed.
            return cr;
        }
        #endregion
    }
}
