/*
 * Builds plain-text label printer command scripts for two label layouts and sends them as raw
 * strings to a named printer through RawPrinterHelper.SendStringToPrinter. The printer name comes
 * from the caller, typically from GetDefaultPrinter or from the user's choice in GetNewPrinter.
 * Each print method fills a StringBuilder with a clear-buffer command, positioned text fields, an
 * optional barcode and a print-quantity command. User-supplied text passes through EscapeField
 * before being placed inside quotes.
 */
using System;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

namespace Velreto.Client.EMR
{
    public class LabelPrinter
    {
        /// <summary>
        /// A freshly constructed PrinterSettings points at the system default printer, so its name
        /// is that printer.
        /// </summary>
        public static string GetDefaultPrinter()
        {
            PrinterSettings oPs = new PrinterSettings();
            return oPs.PrinterName;
        }

        /// <summary>
        /// Returns an empty string when the user cancels the dialog, so callers must handle "" as
        /// "no printer chosen".
        /// </summary>
        public static string GetNewPrinter()
        {
            string PrinterName = "";
            PrintDialog pDialog = new PrintDialog();
            pDialog.PrinterSettings = new PrinterSettings();

            if (System.Windows.Forms.DialogResult.OK == pDialog.ShowDialog())
            {
                PrinterName = pDialog.PrinterSettings.PrinterName;
            }

            return PrinterName;
        }

        // Escapes backslashes and quotes so a value cannot break out of a quoted label field.
        private static string EscapeField(string Value)
        {
            // Null passes through unchanged, and the caller then concatenates it as an empty
            // field.
            if (Value == null) return Value;
            // Backslashes are doubled before quotes are escaped, so the backslash added for a
            // quote is not doubled again; for example a"b becomes a\"b and a\b becomes a\\b.
            return Value.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        public static void PrintLabel(string ResidentName, DateTime dtDOB, string ResidentNumber, string OrderNumber, string NextSchedule, bool IncludeBarCode, string PrinterName, int NumberOfLabels)
        {
            StringBuilder Script = new StringBuilder();
            String DOB = String.Empty;
            // DateTime.MinValue marks an unknown birth date and leaves the field blank.
            if (dtDOB != DateTime.MinValue)
            {
                DOB = dtDOB.ToString("MM/dd/yyyy");
            }

            // The script starts with an empty line, then "N" clears the printer's image buffer
            // before the fields are drawn.
            Script.AppendLine();
            Script.AppendLine("N");
            // Five text rows share x=150 and are spaced 25 dots apart, from y=10 down to y=110.
            Script.AppendLine("A150,10,0,4,1,1,N,\"" + EscapeField(ResidentName) + "\"");
            Script.AppendLine("A150,35,0,4,1,1,N,\"" + DOB + "\"");
            Script.AppendLine("A150,60,0,4,1,1,N,\"" + EscapeField(ResidentNumber) + "\"");
            Script.AppendLine("A150,85,0,4,1,1,N,\"" + EscapeField(OrderNumber) + "\"");
            Script.AppendLine("A150,110,0,4,1,1,N,\"" + EscapeField(NextSchedule) + "\"");

            if (IncludeBarCode)
            {
                // The barcode encodes the order number, placed below the last text row at y=140.
                Script.AppendLine("B250,140,0,1E,3,1,100,N,\"" + EscapeField(OrderNumber) + "\"");
            }

            Script.AppendLine("P1");
            String sScript = Script.ToString();

            // Each label is sent as a separate job with a quantity of one, so zero or a negative
            // count prints nothing.
            for (int i = 0; i < NumberOfLabels; i++)
            {
                RawPrinterHelper.SendStringToPrinter(PrinterName, sScript);
            }
        }

        public static void PrintResidentLabel(String UniqueIdentifier,
            String Unit,
            String MedRec,
            String ResidentName,
            DateTime AdmitDate,
            String Gender,
            int Age,
            DateTime DOB,
            String Clinician,
            bool IncludeBarCode,
            string PrinterName,
            int NumberOfLabels)
        {
            StringBuilder Script;
            string strFont = "3";

            Script = new StringBuilder();
            Script.AppendLine();
            Script.AppendLine("N");
            Script.AppendLine("A100,10,0," + strFont + ",1,1,N,\"" + EscapeField(UniqueIdentifier) + "\"");
            Script.AppendLine("A270,10,0," + strFont + ",1,1,N,\"" + EscapeField(Unit) + "\"");
            Script.AppendLine("A360,10,0," + strFont + ",1,1,N,\"" + EscapeField(MedRec) + "\"");
            Script.AppendLine("A100,40,0," + strFont + ",1,1,N,\"" + EscapeField(ResidentName) + "\"");
            Script.AppendLine("A100,70,0," + strFont + ",1,1,N,\"" + AdmitDate.ToString("MM/dd/yyyy") + "\"");
            // Only the first character of the gender is printed, and an empty gender prints as
            // blank.
            Script.AppendLine("A270,70,0," + strFont + ",1,1,N,\"" + EscapeField(Gender.Length > 0 ? Gender.Substring(0, 1) : "") + "\"");
            Script.AppendLine("A310,70,0," + strFont + ",1,1,N,\"" + Age.ToString() + "\"");
            // This method has no MinValue check, so a default admit date or birth date prints as a
            // real date.
            Script.AppendLine("A360,70,0," + strFont + ",1,1,N,\"" + DOB.ToString("MM/dd/yyyy") + "\"");
            Script.AppendLine("A100,100,0," + strFont + ",1,1,N,\"" + EscapeField(Clinician) + "\"");
            if (IncludeBarCode)
            {
                // The unique identifier is the barcode value when it is non-empty; otherwise the
                // medical record number is used.
                if (UniqueIdentifier.Length > 0)
                {
                    Script.AppendLine("B290,130,0,1E,2,2,100,N,\"" + EscapeField(UniqueIdentifier) + "\"");
                }
                else
                {
                    Script.AppendLine("B290,130,0,1E,2,2,100,N,\"" + EscapeField(MedRec) + "\"");
                }
            }
            // Here the quantity goes into a single job's print command, which differs from
            // PrintLabel's repeated sends.
            Script.AppendLine("P" + NumberOfLabels.ToString());
            RawPrinterHelper.SendStringToPrinter(PrinterName, Script.ToString());
        }

    }
}
