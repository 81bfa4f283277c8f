/*
 * Builds the layout of a C1Report from a ReportView's column settings. AddHeaderAndFooter draws
 * the page header and footer. SetSummaryData lays out one value field per visible column, a footer
 * summary row, the data source, an optional drill-down subreport and a divider under each record.
 * UpdateSummaries later rewrites summary expressions and removes deleted fields. Positions pass
 * between points (72 per inch) and layout units (1440 per inch) through the two conversion
 * methods, and field names are built from data members so later calls can find, skip or replace
 * existing fields.
 */
using System;
using System.Collections.Generic;
using C1.C1Report;
using System.Drawing;
using Velreto.Client.EMRData;
using System.Data;

namespace Velreto.Client.EMRReportView
{
    public class ReportHelper
    {
        /// <summary>
        /// Report layout units per inch; together with 72 points per inch it drives the two
        /// conversions below.
        /// </summary>
        public const double PX_PER_INCH = 1440;

        /// <summary>
        /// Converts layout units to points, rounded to an int: 1440 gives 72 and 720 gives 36.
        /// </summary>
        public static int ScreenPointToReportPoint(double screenPoint)
        {
            return Convert.ToInt32((screenPoint / ReportHelper.PX_PER_INCH) * (double)72);
        }

        /// <summary>
        /// Inverse conversion from points to layout units: 72 gives 1440, 16 gives 320 and 5 gives
        /// 100.
        /// </summary>
        public static int ReportPointToScreenPoint(double screenPoint)
        {
            return Convert.ToInt32((screenPoint / 72) * ReportHelper.PX_PER_INCH);
        }

        /// <summary>
        /// Spaces are stripped, so "Blood Pressure" becomes "fldBloodPressure". AddField uses this
        /// name to skip columns already placed, so two data members that differ only by spaces
        /// share one field.
        /// </summary>
        public static string GetDetailFieldName(ColumnSettings colSettings)
        {
            return string.Format("fld{0}", colSettings.DataMember.Replace(" ", ""));
        }

        /// <summary>
        /// Header label name, built the same way with the fldHdr prefix and checked for duplicates
        /// separately from the value field.
        /// </summary>
        public static string GetHeaderFieldName(ColumnSettings colSettings)
        {
            return string.Format("fldHdr{0}", colSettings.DataMember.Replace(" ", ""));
        }

        /// <summary>
        /// Combines the stripped data member, the numeric function type and the position index:
        /// "Weight" with a function type casting to 2 at index 1 gives "fldFootWeight21".
        /// UpdateSummaries rebuilds the name from the list index, so the index must match the
        /// column's position in SummaryColumns.
        /// </summary>
        public static string GetSummaryColFieldName(ColumnSettings colSettings, int index)
        {
            return string.Format("fldFoot{0}{1}{2}", colSettings.DataMember.Replace(" ", ""), (int)colSettings.FunctionType, index);
        }

        public static C1Report AddHeaderAndFooter(C1Report report, string facilityName, string reportTitle, string reportNumber, string username)
        {
            // Landscape always uses 12960 units (9 inches) whatever Layout.Width holds; portrait
            // takes the layout width.
            double pageWidth = (report.Layout.Orientation == OrientationEnum.Landscape ? 12960 : report.Layout.Width);
            double rHalfWidth = pageWidth / 2;

            Font rFont = HeaderFont();
            // Facility name and title are centred: in landscape the field is 8640 wide and starts
            // at 6480 - 4320 = 2160.
            double rFacWidth = (report.Layout.Orientation == OrientationEnum.Landscape ? 8640 : 5760);

            // Start with the header.
            string rRunDateFormula = @"""Run Date: "" + Format(Date, ""MM/dd/yyyy"")";
            double rRunDateWidth = 2160;

            // Left edge of a right-hand column 2160 wide, 10800 in landscape; the footer reuses it
            // for the page number and user.
            double rTime = pageWidth - rRunDateWidth;
            double rX = 0;
            double rY = 0;
            // Each header row is 240 high: row one at y 0, row two at 240, and the rule at 484.
            double rHeight = 240;

            Section rSectionHeader = report.Sections.PageHeader;
            // 850 leaves room below the rule for the column labels that AddField places at the
            // rule's top + 100.
            rSectionHeader.Height = 850;
            rSectionHeader.Visible = true;
            rSectionHeader.BackColor = Color.Transparent;
            Field rFldFacilityName = rSectionHeader.Fields.Add("fldFacilityName", facilityName, rHalfWidth - rFacWidth / 2, rY, rFacWidth, rHeight);
            rFldFacilityName.Align = FieldAlignEnum.HorzCenter;
            rFldFacilityName.CanGrow = false;
            rFldFacilityName.Font = rFont;            

            // Calculated, so the run-date formula is evaluated when rendered instead of printed as
            // text.
            Field rFldRunDateTime = rSectionHeader.Fields.Add("fldRunDate", rRunDateFormula, rTime, rY, rRunDateWidth, rHeight);
            rFldRunDateTime.Calculated = true;
            rFldRunDateTime.Font = rFont;
            rFldRunDateTime.CanGrow = false;

            rY += rHeight;

            // The report number sits at the left of the second row only when a non-empty number is
            // given.
            if (reportNumber != string.Empty)
            {
                Field rFldReportNumber = rSectionHeader.Fields.Add("fldReportNumber", string.Format("Report #:{0}", reportNumber), rX, rY, rRunDateWidth, rHeight);
                rFldReportNumber.Font = rFont;
            }

            Field rFldReportTitle = rSectionHeader.Fields.Add("fldReportTitle", reportTitle, rHalfWidth - rFacWidth/2, rY, rFacWidth, rHeight);
            rFldReportTitle.Align = FieldAlignEnum.HorzCenter;
            rFldReportTitle.Font = rFont;
            // The title may wrap onto further lines, unlike the facility name, which is held to
            // one row.
            rFldReportTitle.CanGrow = true;

            string rRunTimeFormula = @"""Run Time: "" + Format(Now, ""short time"")";
            Field rFldReportTime = rSectionHeader.Fields.Add("fldReportTime", rRunTimeFormula, rTime, rY, rRunDateWidth, rHeight);
            rFldReportTime.Calculated = true;
            rFldReportTime.Font = rFont;

            // The 4 extra units leave a small gap between the second row and the rule.
            rY += rHeight + 4;

            // An empty 48-high field drawn as a solid black line across the page; AddField looks
            // up this name to position column labels.
            Field rFldHdrLine = rSectionHeader.Fields.Add("fldTopLine", "", rX, rY, pageWidth, 48);
            rFldHdrLine.Shape = new LineShape(LineSlantEnum.None);
            rFldHdrLine.BorderStyle = BorderStyleEnum.Solid;
            rFldHdrLine.BorderColor = Color.Black;

            // Footer
            Section rSectionFooter = report.Sections.PageFooter;
            rSectionFooter.Height = 600;
            rSectionFooter.Visible = true;
            rY = 0;
            Field rFldFooterLine = rSectionFooter.Fields.Add("fldBottomLine", "", rX, rY, pageWidth, 48);
            rFldFooterLine.Shape = new LineShape(LineSlantEnum.None);
            rFldFooterLine.BorderColor = Color.Black;
            rFldFooterLine.BorderStyle = BorderStyleEnum.Solid;
            rY += 60;
            
            Font dFont = DetailFont();
            // Calculated expression that prints the current page number in the right-hand column.
            Field rFldPageNumber = rSectionFooter.Fields.Add("fldPageNumber", @""""" & Page", rTime, rY, rRunDateWidth, rHeight);
            rFldPageNumber.Calculated = true;
            rFldPageNumber.Align = FieldAlignEnum.HorzRight;
            rFldPageNumber.Font = dFont;
            rY += rHeight;

            // The year is taken from the clock when the layout is built.
            string rCopyrightText = "\u00A9" + DateTime.Today.Year.ToString() + " Northwind Health Software";
            Field rFldCopyrightText = rSectionFooter.Fields.Add("fldCopyText", rCopyrightText, rX, rY, rRunDateWidth, rHeight);
            rFldCopyrightText.Font = dFont;

            // Not calculated, so this string prints as written; names shorter than 16 characters
            // are padded on the left with spaces.
            string rUserFormula = "Username::" + username.PadLeft(16, ' ');
            Field rFldUser = rSectionFooter.Fields.Add("fldUsername", rUserFormula, rTime, rY, rRunDateWidth, rHeight);
            rFldUser.Align = FieldAlignEnum.HorzRight;
            rFldUser.Font = dFont;

            return report;
        }

        /// <summary>
        /// Lays out the report body and returns the same report instance.
        /// </summary>
        public static C1Report SetSummaryData(C1Report report, DataSet summary, ReportView view)
        {
            double pageWidth = (report.Layout.Orientation == OrientationEnum.Landscape ? 12960 : report.Layout.Width);

            report.Layout.MarginBottom = 770;
            report.Layout.MarginTop = 770;
            
            Section rSectionDetail = report.Sections.Detail;
            rSectionDetail.Height = 350;
            rSectionDetail.Visible = true;
            rSectionDetail.KeepTogether = true;
            
            Field rField;
            // xPosition runs in points; AddField converts it to layout units.
            double xPosition = 0;

            // Create a report field for every column to display.
            for (int i = 0; i < view.Columns.Count; i++)
            {
                ColumnSettings colSettings = view.Columns[i];
                if (colSettings.Visible)
                {
                    AddDetailField(report, colSettings, new Point(Convert.ToInt32(xPosition), 0));
                    
                    // Width 0 advances by 144 points (2880 units). Otherwise Width is in points:
                    // 100 moves the next column 100 points right, and AddField makes that field
                    // 2000 units wide.
                    double width = (colSettings.Width == 0 ? 144 : colSettings.Width);
                    xPosition += width;
                }
            }
            rField = null;

            xPosition = 0;

            if (view.SummaryColumns.Count > 0)
            {
                // Without a stored width, summary fields share the page equally: 12960 units over
                // 3 columns gives 4320 each.
                double colWidth = (pageWidth / view.SummaryColumns.Count);

                for (int i = 0; i < view.SummaryColumns.Count; i++)
                {
                    SummaryColumnSettings scolSettings = view.SummaryColumns[i];
                    // Stored widths are in points and are converted to layout units here.
                    double fieldWidth = (scolSettings.Width == 0 ? colWidth : ReportPointToScreenPoint(scolSettings.Width));

                    AddSummaryField(report, scolSettings, new Point(Convert.ToInt32(xPosition), 0), fieldWidth, GetSummaryColFieldName(scolSettings, i), null);

                    // Advances in points because AddSummaryField converts the position back: 4320
                    // units becomes 216 points, and 216 points becomes 4320 again.
                    xPosition += ScreenPointToReportPoint(fieldWidth);
                }
            }


            // Set up the data source
            if (summary != null)
            {
                // The connection string is cleared so rows come from the in-memory SummaryTab1
                // table set as the Recordset; a null DataSet leaves the existing source alone.
                report.DataSource.ConnectionString = "";
                report.DataSource.Recordset = summary.Tables["SummaryTab1"];
            }

            // Y of the divider under each record; it moves down to 750 when the detail section
            // grows to hold a subreport.
            double detailLineHeight = 320;

            // Setup sub report for detail data..
            if (view.ShowDetails)
            {
                // Loads the reader only when none is set; GetDetailColumns needs it to look up the
                // document ID for security checks.
                view.GetReader();
                view.DetailColumns.RebuildVisibleIndices();

                // Keeps only the visible detail columns that the user's security allows.
                List<ColumnSettings> details = view.GetDetailColumns();

                if (view.Reader != null && details.Count > 0)
                {
                    // Page width less 385 units (65 plus 16 points, or 320): 12575 in landscape.
                    double width = pageWidth - (65 + ReportPointToScreenPoint(16));
                    rSectionDetail.Height = 850;
                    detailLineHeight = 750;
                    // Placed 100 units (5 points) in and 240 down, below the row of column values,
                    // and allowed to grow.
                    rField = rSectionDetail.Fields.Add("fldDetails", "", 0 + ReportPointToScreenPoint(5), 240, width, 450);
                    rField.CanGrow = true;
                    rField.Visible = true;

                    C1Report subreport = new C1Report();
                    xPosition = 0;

                    subreport.Layout.Orientation = OrientationEnum.Landscape;
                    subreport.Layout.Width = width;

                    // Columns share the width equally, counting every permitted column, including
                    // those skipped below: 12575 over 5 gives 2515.
                    double colWidth = (details.Count > 0 ? width/details.Count : 148);

                    for (int i = 0; i < details.Count; i++)
                    {
                        ColumnSettings colSettings = details[i];
                        // Data members ending in **VAL** or Sort get no subreport column.
                        if (colSettings.DataMember.EndsWith("**VAL**") == false && colSettings.DataMember.EndsWith("Sort") == false)
                        {
                            AddSubReportField(subreport, colSettings, new Point((int)xPosition, 0), colWidth);
                        
                            // 2515 units is 125.76 points, rounded to 126, plus a 5-point gap, so
                            // the next column starts 131 points further right.
                            xPosition += ScreenPointToReportPoint(colWidth) + 5;
                        }
                    }
                    rField.Subreport = subreport;
                }
            }

            // Dark grey rule across the page under each record, at 320 or, when a subreport is
            // shown, at 750.
            rField = rSectionDetail.Fields.Add("fldDetailLine", "", 0, detailLineHeight, pageWidth, 40);
            rField.BorderColor = Color.DarkGray;
            rField.BorderStyle = BorderStyleEnum.Solid;
            rField.Shape = new LineShape(LineSlantEnum.None);
            rField.Visible = true;

            return report;
        }

        /// <summary>
        /// The sentinel section type -1 makes AddField put labels in the subreport's Header
        /// section, use 7-point fonts and take the bare data member as the expression.
        /// </summary>
        private static void AddSubReportField(C1Report report, ColumnSettings columnSettings, Point point, double columnWidth)
        {
            AddField((SectionTypeEnum)(-1), report, columnSettings, point, columnWidth, string.Empty);
        }

        /// <summary>
        /// Default width of 2160 units (1.5 inches) applies when the column has no stored width.
        /// </summary>
        internal static void AddDetailField(C1Report report, ColumnSettings columnSettings, Point point)
        {
            AddDetailField(report, columnSettings, point, 2160, string.Empty);
        }

        internal static void AddDetailField(C1Report report, ColumnSettings columnSettings, Point point, string sectionName)
        {
            AddDetailField(report, columnSettings, point, 2160, sectionName);
        }

        internal static void AddDetailField(C1Report report, ColumnSettings columnSettings, Point point, double columnWidth, string sectionName)
        {
            AddField(SectionTypeEnum.Detail, report, columnSettings, point, columnWidth, sectionName);
        }

        /// <summary>
        /// Adds a column's header label and value field unless fields with those names exist, so
        /// repeat calls for one data member change nothing. The label goes to the named section if
        /// given, else to PageHeader for Detail calls or Header for subreport calls; the value goes
        /// to the named section or Detail.
        /// </summary>
        private static void AddField(SectionTypeEnum fieldType, C1Report report, ColumnSettings columnSettings, Point point, double columnWidth, string sectionName)
        {
            // Any other fieldType with no section name keeps the label in the Detail section.
            Section rSection = report.Sections[SectionTypeEnum.Detail];
            if (sectionName.Length > 0)
            {
                rSection = report.Sections[sectionName];
            }
            else if (fieldType == SectionTypeEnum.Detail)
                rSection = report.Sections.PageHeader;
            else if (fieldType == (SectionTypeEnum)(-1))
                rSection = report.Sections.Header;
            rSection.Visible = true;

            Font vHdrFont = FieldHeaderFont();
            if (fieldType == (SectionTypeEnum)(-1))
            {
                // Subreport labels use 7 point bold underlined instead of 8 point.
                vHdrFont = ReportFont(7f, FontStyle.Bold | FontStyle.Underline);
            }

            // Set up the field column width.
            double dWidth = (columnSettings.Width == 0 ? columnWidth : ReportPointToScreenPoint(columnSettings.Width));
            double x = ReportPointToScreenPoint(point.X);
            Field rField = null;

            //Set Header label if not already present.
            if (!rSection.Fields.Contains(GetHeaderFieldName(columnSettings)))
            {
                double y = 0;
                // After AddHeaderAndFooter, labels sit 100 units under the rule (484 + 100 = 584);
                // otherwise they go at the top of the section.
                if (rSection.Fields.Contains("fldTopLine")) y = rSection.Fields["fldTopLine"].Top + 100;

                rField = rSection.Fields.Add(GetHeaderFieldName(columnSettings), columnSettings.DisplayText, x, y, dWidth, 240);
                rField.Font = vHdrFont;
                rField.Align = FieldAlignEnum.HorzLeft;
                rField.CanGrow = true;
                rField.Visible = true;
            }

            Section rDetailSection;
            if (sectionName.Length > 0)
            {
                rDetailSection = report.Sections[sectionName];
            }
            else
            {
                rDetailSection = report.Sections.Detail;
            }

            Font vDetailFont = DetailFont();
            if (fieldType == (SectionTypeEnum)(-1))
            {
                vDetailFont = ReportFont(7f, FontStyle.Regular);
            }

            rDetailSection.Visible = true;
            //add detail field if not already present.
            if (!rDetailSection.Fields.Contains(GetDetailFieldName(columnSettings)))
            {
                double y = ReportPointToScreenPoint(point.Y);
                // Offsets under 100 units (5 points) snap to the top.
                if (y < 100) y = 0;
                // When label and value share a named section and the label was added in this call,
                // the value is pushed down to at least the label's 240-unit height.
                if (rField != null && sectionName.Length > 0)
                    y = Math.Max(y, rField.Height);

                string text = columnSettings.DataMember;

                // Summaries in the detail section should take it from the second data source.
                if (fieldType == SectionTypeEnum.Detail)
                {
                    bool isSum = columnSettings.FunctionType != SummaryFunctionTypes.None;
                    // Counts always show whole numbers; other functions use the column's
                    // Precision.
                    int precision = (columnSettings.FunctionType == SummaryFunctionTypes.Count || columnSettings.FunctionType == SummaryFunctionTypes.CountDistinct ? 0 : columnSettings.Precision);

                    // Summary columns format only numeric values and print a blank otherwise:
                    // Visits with Count gives IIf(IsNumeric([Visits]),FormatNumber([Visits],0),"
                    // "), while plain columns bind as [Visits].
                    text = (isSum ? "IIf(IsNumeric([" + columnSettings.DataMember + "]),FormatNumber([" + columnSettings.DataMember + "]," + precision + "),\" \")" : "[" + columnSettings.DataMember + "]");
                }

                rField = rDetailSection.Fields.Add(GetDetailFieldName(columnSettings), text, x, y, dWidth, 240);
                // Calculated, so the text is evaluated as an expression against the current
                // record.
                rField.Calculated = true;
                rField.Align = FieldAlignEnum.HorzLeft;
                rField.CanGrow = true;
                rField.Font = vDetailFont;
                rField.Visible = true;
                rField.KeepTogether = true;
            }
        }

        /// <summary>
        /// Default width of 2880 units (2 inches) and the default footer section.
        /// </summary>
        internal static void AddSummaryField(C1Report report, SummaryColumnSettings columnSettings, Point point, string fieldName)
        {
            AddSummaryField(report, columnSettings, point, 2880, fieldName, null);
        }

        /// <summary>
        /// Adds one calculated summary field, first making sure the summary group exists so its
        /// footer can hold the field.
        /// </summary>
        internal static void AddSummaryField(C1Report report, SummaryColumnSettings summaryColumnSettings, Point point, double columnWidth, string fieldName, Section section)
        {


            if (!report.Groups.Contains("grpSummary"))
            {
                // Group with an empty expression and no sort order; its footer, GroupFooter1,
                // holds the summary row.
                report.Groups.Add("grpSummary", "", SortEnum.None);
            }


            if (section == null)
            {
                // The default target is the first group footer, made visible and 240 high; a
                // supplied section is used as it is.
                section = report.Sections[SectionTypeEnum.GroupFooter1];
                section.Visible = true;
                section.Height = 240;
            }

            double x = ReportPointToScreenPoint(point.X);
            double y = ReportPointToScreenPoint(point.Y);
            if (y < 100) y = 0;            
            
            // GetFunctionText(null) gives the first expression; UpdateSummaries later replaces it
            // using a DataTable.
            Field rField = section.Fields.Add(fieldName, summaryColumnSettings.GetFunctionText(null), x, y, columnWidth, 240);
            rField.Calculated = true;
            rField.CanGrow = true;
            rField.Font = HeaderFont();
        }

        /// <summary>
        /// Same as the main overload, with no fields to delete.
        /// </summary>
        public static void UpdateSummaries(C1Report report, ReportView view, DataTable table)
        {
            UpdateSummaries(report, view, table, new List<string>());
        }

        /// <summary>
        /// Refreshes summary expressions for changed columns and removes the fields named in
        /// deletedFields. Fields are found by GetSummaryColFieldName with the current list index,
        /// so columns must keep the position they had when their fields were added.
        /// </summary>
        public static void UpdateSummaries(C1Report report, ReportView view, DataTable table, List<string> deletedFields)
        {
            if (!report.Groups.Contains("grpSummary"))
            {
                report.Groups.Add("grpSummary", "", SortEnum.None);
                report.Groups["grpSummary"].Move(0, true);
            }

            if (view.SummaryColumns.Count > 0)
            {
                for (int i = 0; i < view.SummaryColumns.Count; i++)
                {
                    SummaryColumnSettings summaryColumnSettings = view.SummaryColumns[i];
                    string name = GetSummaryColFieldName(summaryColumnSettings, i);

                    if (report.Fields.Contains(name))
                    {
                        // Only columns whose State shows a change get new text; a column with no
                        // existing field gets no field here.
                        if (summaryColumnSettings.State != ChangeState.None)
                        {
                            report.Fields[name].Text = summaryColumnSettings.GetFunctionText(table);
                        }
                    }
                    // Changes are accepted for every column, including those whose field was not
                    // found.
                    summaryColumnSettings.AcceptChanges();
                }
            }
            foreach (string str in deletedFields)
            {
                // Names not present are ignored.
                if (report.Fields.Contains(str))
                {
                    report.Fields.Remove(str);
                }
            }
        }

        #region Font Helpers

        /// <summary>
        /// Subreport text uses 7 point; the other helpers use 8 point.
        /// </summary>
        private static Font SubReportFont()
        {
            return ReportFont(7f, FontStyle.Regular);
        }

        private static Font SubReportFont(FontStyle style)
        {
            return ReportFont(7f, style);
        }

        private static Font FieldHeaderFont()
        {
            return ReportFont(8f, FontStyle.Bold | FontStyle.Underline);
        }

        private static Font HeaderFont()
        {
            return ReportFont(8f, FontStyle.Bold);
        }

        private static Font DetailFont()
        {
            return ReportFont(8f, FontStyle.Regular);
        }

        /// <summary>
        /// Each call creates a new Tahoma font object.
        /// </summary>
        private static Font ReportFont(float size, FontStyle style)
        {
            return new Font("Tahoma", size, style);
        }

        #endregion
    }
}
