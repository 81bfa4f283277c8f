// Part of the Crystal Reports stand-in (no class of the product): writes a report's text and rows
// to a file (PDF through PDFsharp, text, comma-separated values) or to the printer.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using CrystalDecisions.Shared;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal static class ReportExport
    {
        public static void Export(ReportDocument report, ExportOptions options)
        {
            DiskFileDestinationOptions destination = options.DestinationOptions as DiskFileDestinationOptions;
            if (destination == null || string.IsNullOrEmpty(destination.DiskFileName))
            {
                throw new InvalidOperationException("Export needs DiskFileDestinationOptions with a DiskFileName.");
            }
            Export(report, options.ExportFormatType, destination.DiskFileName);
        }

        public static void Export(ReportDocument report, ExportFormatType format, string fileName)
        {
            switch (format)
            {
                case ExportFormatType.PortableDocFormat:
                    WritePdf(report, fileName);
                    break;
                case ExportFormatType.Text:
                    File.WriteAllLines(fileName, ReportContent.Lines(report, "\t"));
                    break;
                case ExportFormatType.CharacterSeparatedValues:
                    File.WriteAllLines(fileName, Csv(report));
                    break;
                // Any other format, such as Excel or Word, throws here. Crystal Reports can export
                // those formats as well.
                default:
                    throw new NotSupportedException("Export format " + format + " is not supported.");
            }
        }

        private static IEnumerable<string> Csv(ReportDocument report)
        {
            foreach (string line in ReportContent.Heading(report))
            {
                yield return CsvValue(line);
            }
            foreach (DataTable table in ReportContent.Tables(report))
            {
                yield return string.Join(",", table.Columns.Cast<DataColumn>().Select(c => CsvValue(c.ColumnName)));
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        yield return string.Join(",", row.ItemArray.Select(v => CsvValue(Convert.ToString(v))));
                    }
                }
            }
        }

        private static string CsvValue(string value)
        {
            if (value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
            {
                return value;
            }
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        private static void WritePdf(ReportDocument report, string fileName)
        {
            ReportFontResolver.Register();
            PdfDocument document = new PdfDocument();
            document.Info.Title = ReportContent.Title(report);
            // Streams are written uncompressed: under Mono the deflate streams come out truncated.
            document.Options.NoCompression = true;
            document.Options.CompressContentStreams = false;
            XFont font = new XFont(ReportFontResolver.FamilyName, 9);
            XFont titleFont = new XFont(ReportFontResolver.FamilyName, 14);
            const double margin = 40;
            PdfPage page = null;
            XGraphics graphics = null;
            double y = 0;
            bool first = true;
            foreach (string line in ReportContent.Lines(report, "  |  "))
            {
                XFont lineFont = first ? titleFont : font;
                if (page == null || y + lineFont.Height > page.Height.Point - margin)
                {
                    if (graphics != null)
                    {
                        graphics.Dispose();
                    }
                    page = document.AddPage();
                    graphics = XGraphics.FromPdfPage(page);
                    y = margin;
                }
                foreach (string piece in Wrap(graphics, line, lineFont, page.Width.Point - 2 * margin))
                {
                    graphics.DrawString(piece, lineFont, XBrushes.Black, new XRect(margin, y, page.Width.Point - 2 * margin, lineFont.Height), XStringFormats.TopLeft);
                    y += lineFont.Height * 1.2;
                }
                first = false;
            }
            if (graphics != null)
            {
                graphics.Dispose();
            }
            document.Save(fileName);
        }

        private static IEnumerable<string> Wrap(XGraphics graphics, string line, XFont font, double width)
        {
            if (line.Length == 0)
            {
                yield return line;
                yield break;
            }
            while (line.Length > 0)
            {
                int length = line.Length;
                while (length > 1 && graphics.MeasureString(line.Substring(0, length), font).Width > width)
                {
                    length--;
                }
                yield return line.Substring(0, length);
                line = line.Substring(length);
            }
        }

        public static void Print(ReportDocument report, int copies)
        {
            List<string> lines = ReportContent.Lines(report, "  |  ");
            using (PrintDocument printDocument = new PrintDocument())
            using (Font font = new Font(FontFamily.GenericSansSerif, 9))
            {
                printDocument.DocumentName = ReportContent.Title(report);
                printDocument.PrinterSettings.Copies = (short)Math.Max(1, copies);
                int next = 0;
                printDocument.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    float y = e.MarginBounds.Top;
                    float height = font.GetHeight(e.Graphics);
                    while (next < lines.Count && y + height <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next], font, Brushes.Black, e.MarginBounds.Left, y);
                        y += height;
                        next++;
                    }
                    e.HasMorePages = next < lines.Count;
                };
                printDocument.Print();
            }
        }
    }
}
