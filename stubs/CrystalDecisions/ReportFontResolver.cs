// Part of the Crystal Reports stand-in (no class of the product): gives PDFsharp a TrueType font
// from the machine (Windows' Arial, else a DejaVu/Liberation sans from /usr/share/fonts) for PDF export.
using System;
using System.IO;
using System.Linq;
using PdfSharp.Fonts;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal class ReportFontResolver : IFontResolver
    {
        public const string FamilyName = "Report Sans";

        private static readonly object Lock = new object();
        private static byte[] fontData;

        public static void Register()
        {
            lock (Lock)
            {
                if (GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = new ReportFontResolver();
                }
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            // Every family, bold or italic request resolves to the one regular face. So exported
            // PDFs never show bold, italic or the report's own fonts.
            return new FontResolverInfo(FamilyName);
        }

        public byte[] GetFont(string faceName)
        {
            lock (Lock)
            {
                return fontData ?? (fontData = File.ReadAllBytes(FindFontFile()));
            }
        }

        private static string FindFontFile()
        {
            string[] candidates =
            {
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "arial.ttf"),
                "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf",
                "/usr/share/fonts/truetype/liberation/LiberationSans-Regular.ttf",
            };
            string found = candidates.FirstOrDefault(File.Exists);
            if (found == null && Directory.Exists("/usr/share/fonts"))
            {
                found = Directory.GetFiles("/usr/share/fonts", "*.ttf", SearchOption.AllDirectories).FirstOrDefault();
            }
            if (found == null)
            {
                throw new FileNotFoundException("No TrueType font found for PDF export.");
            }
            return found;
        }
    }
}
