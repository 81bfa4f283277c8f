// Part of the ActivePDF Toolkit stand-in (not a Toolkit class): gives PDFsharp the font files
// for the font names the callers use ("Times New Roman,Bold", "Arial"...). Serif names map to a
// serif face, "Courier"/"Mono" to a fixed-width face, the rest to a sans face, from the fonts the
// machine has (DejaVu on Linux, the Windows font folder on Windows); see README.
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Fonts;

namespace APToolkitNET
{
    internal class ToolkitFontResolver : IFontResolver
    {
        private static readonly string[] FontFolders = new string[]
        {
            "/usr/share/fonts/truetype/dejavu",
            "/usr/share/fonts/TTF",
            "/usr/share/fonts/dejavu",
            Environment.GetFolderPath(Environment.SpecialFolder.Fonts)
        };

        // face -> candidate files, regular/bold/italic/bold italic
        private static readonly Dictionary<string, string[]> Faces = new Dictionary<string, string[]>
        {
            { "sans", new string[] { "DejaVuSans.ttf|arial.ttf", "DejaVuSans-Bold.ttf|arialbd.ttf", "DejaVuSans-Oblique.ttf|ariali.ttf", "DejaVuSans-BoldOblique.ttf|arialbi.ttf" } },
            { "serif", new string[] { "DejaVuSerif.ttf|times.ttf", "DejaVuSerif-Bold.ttf|timesbd.ttf", "DejaVuSerif-Italic.ttf|timesi.ttf", "DejaVuSerif-BoldItalic.ttf|timesbi.ttf" } },
            { "mono", new string[] { "DejaVuSansMono.ttf|cour.ttf", "DejaVuSansMono-Bold.ttf|courbd.ttf", "DejaVuSansMono-Oblique.ttf|couri.ttf", "DejaVuSansMono-BoldOblique.ttf|courbi.ttf" } }
        };

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            string family = familyName.ToLowerInvariant();
            string face = "sans";
            if (family.Contains("courier") || family.Contains("mono"))
            {
                face = "mono";
            }
            else if (family.Contains("times") || family.Contains("serif") && !family.Contains("sans") || family.Contains("georgia") || family.Contains("roman"))
            {
                face = "serif";
            }
            int style = (isBold ? 1 : 0) + (isItalic ? 2 : 0);
            return new FontResolverInfo(face + "|" + style);
        }

        public byte[] GetFont(string faceName)
        {
            string[] parts = faceName.Split('|');
            int style = int.Parse(parts[1]);
            foreach (string candidate in Faces[parts[0]][style].Split('|'))
            {
                foreach (string folder in FontFolders)
                {
                    if (string.IsNullOrEmpty(folder))
                    {
                        continue;
                    }
                    string path = Path.Combine(folder, candidate);
                    if (File.Exists(path))
                    {
                        return File.ReadAllBytes(path);
                    }
                }
            }
            if (style != 0)
            {
                return GetFont(parts[0] + "|0");
            }
            throw new FileNotFoundException("No font file found for " + parts[0] + " (looked for DejaVu or Windows fonts).");
        }
    }
}
