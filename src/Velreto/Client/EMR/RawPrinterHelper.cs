/*
 * Sends a string to a named Windows printer as one raw job, with no driver formatting. The text is
 * turned into ANSI bytes in unmanaged memory. The printer is opened, then a document and a page
 * are started and the bytes are written. Each step that succeeded is closed again in reverse
 * order. The result is true only when the write itself succeeds.
 */
using System;
using System.Runtime.InteropServices;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Sends printer-language text straight to a printer through the Windows spooler (winspool).
    /// </summary>
    public class RawPrinterHelper
    {
        /// <summary>
        /// Laid out in declaration order as ANSI strings, to match what StartDocPrinterA expects at
        /// level 1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class DOCINFOA
        {
            [MarshalAs(UnmanagedType.LPStr)] public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)] public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)] public string pDataType;
        }

        [DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);
        [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In, MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);
        [DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", SetLastError = true)]
        private static extern bool EndDocPrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true)]
        private static extern bool StartPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true)]
        private static extern bool EndPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "WritePrinter", SetLastError = true)]
        private static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, int dwCount, out int dwWritten);

        public static bool SendStringToPrinter(string PrinterName, string Text)
        {
            // One byte per character in a single-byte ANSI code page, which is why Text.Length is
            // later used as the byte count.
            IntPtr pBytes = Marshal.StringToCoTaskMemAnsi(Text);
            IntPtr hPrinter;
            bool ok = false;
            DOCINFOA di = new DOCINFOA();
            di.pDocName = "Label";
            // "RAW" makes the spooler pass the bytes to the printer unchanged; pOutputFile is left
            // null, so the job goes to the device rather than a file.
            di.pDataType = "RAW";
            // Each later call runs only if the one before succeeded, and each End or Close matches
            // a Start or Open that succeeded.
            if (OpenPrinter(PrinterName.Normalize(), out hPrinter, IntPtr.Zero))
            {
                if (StartDocPrinter(hPrinter, 1, di))
                {
                    if (StartPagePrinter(hPrinter))
                    {
                        int written;
                        // A failed open, document or page start leaves ok false, so the caller
                        // gets false without knowing which step failed.
                        ok = WritePrinter(hPrinter, pBytes, Text.Length, out written);
                        EndPagePrinter(hPrinter);
                    }
                    EndDocPrinter(hPrinter);
                }
                ClosePrinter(hPrinter);
            }
            // Freed on every path, including when the printer could not be opened.
            Marshal.FreeCoTaskMem(pBytes);
            return ok;
        }
    }
}
