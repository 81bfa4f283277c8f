// Part of the Crystal Reports stand-in (no class of the product): what a report shows without its
// .rpt layout - its title, the text set on its field objects, then the rows of its tables, and the
// same for each subreport.
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal static class ReportContent
    {
        public static string Title(ReportDocument report)
        {
            return report.Name;
        }

        /// <summary>The text of every field object that was given one, in the order they were set up.</summary>
        public static List<string> Texts(ReportDocument report)
        {
            List<string> texts = new List<string>();
            foreach (ReportObject reportObject in report.ReportDefinition.ReportObjects)
            {
                FieldObject fieldObject = reportObject as FieldObject;
                string text = fieldObject == null ? null : Shown(fieldObject.DataSource.Text);
                if (!string.IsNullOrEmpty(text))
                {
                    texts.Add(text);
                }
            }
            return texts;
        }

        /// <summary>The tables given to the report and to its subreports.</summary>
        public static List<DataTable> Tables(ReportDocument report)
        {
            List<DataTable> tables = new List<DataTable>();
            foreach (Table table in report.Database.Tables)
            {
                if (table.Data != null && !tables.Contains(table.Data))
                {
                    tables.Add(table.Data);
                }
            }
            foreach (ReportDocument subreport in report.Subreports.All)
            {
                tables.AddRange(Tables(subreport).Where(t => !tables.Contains(t)));
            }
            return tables;
        }

        /// <summary>Title and texts of the report, then of each subreport.</summary>
        public static List<string> Heading(ReportDocument report)
        {
            List<string> lines = new List<string>();
            lines.Add(Title(report));
            lines.AddRange(Texts(report));
            foreach (ReportDocument subreport in report.Subreports.All)
            {
                List<string> texts = Texts(subreport);
                if (texts.Count > 0)
                {
                    lines.Add(Title(subreport));
                    lines.AddRange(texts);
                }
            }
            return lines;
        }

        /// <summary>Everything the report shows, as lines of text: heading, then each table's columns and rows.</summary>
        public static List<string> Lines(ReportDocument report, string separator)
        {
            List<string> lines = Heading(report);
            foreach (DataTable table in Tables(report))
            {
                lines.Add(string.Empty);
                lines.Add(table.TableName);
                lines.Add(string.Join(separator, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        lines.Add(string.Join(separator, row.ItemArray.Select(v => System.Convert.ToString(v))));
                    }
                }
            }
            return lines;
        }

        /// <summary>A formula that is one string literal ('text' or "text") shows as its text; any other formula as written.</summary>
        public static string Shown(string formula)
        {
            if (formula == null)
            {
                return null;
            }
            string text = formula.Trim();
            if (text.Length >= 2 && (text[0] == '\'' || text[0] == '"') && text[text.Length - 1] == text[0])
            {
                string quote = text[0].ToString();
                return text.Substring(1, text.Length - 2).Replace(quote + quote, quote);
            }
            return formula;
        }
    }
}
