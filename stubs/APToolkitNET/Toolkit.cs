// Stand-in for ActivePDF Toolkit (APToolkitNET.Toolkit): the members this project calls, with
// the PDF reading and writing handed on to PDFsharp (NuGet). What it does:
// - an output PDF (a file, or "MEMORY", read back with BinaryImage) gets text, lines, images and
//   form fields (AddField) drawn on its current page; NewPage starts the next page;
// - an input PDF (a file, or "MEMORY" = InputByteArray) has its form fields listed
//   (CountFormFields, GetFormFieldName, FieldInfo) and filled (SetFormFieldData); text printed with
//   a page number > 0 goes onto that input page; CopyForm appends the input pages to the output,
//   printing the filled fields into the page and keeping the others as fields; what was printed
//   onto the input pages is then cleared, so the next CopyForm starts from fresh pages;
// - SetRegistrationCode accepts no registration (always returns -1).
// Coordinates are PDF points from the bottom-left corner of a 612 x 792 page. See README.
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;

namespace APToolkitNET
{
    public partial class Toolkit
    {
        private const string Memory = "MEMORY";

        private PdfDocument output;
        private string outputName;
        private PdfPage outputPage;
        private XGraphics outputGraphics;
        private byte[] memoryImage;

        private PdfDocument input;
        private readonly List<Widget> widgets = new List<Widget>();
        private readonly Dictionary<int, List<Action<XGraphics, double>>> inputPrints = new Dictionary<int, List<Action<XGraphics, double>>>();

        private string fontName = "Helvetica";
        private double fontSize = 12;
        private XColor textColor = XColors.Black;
        private XColor strokeColor = XColors.Black;
        private int textFillMode;
        private double lineWidth = 1;
        private XPoint penAt;

        private class Widget
        {
            public PdfDictionary Field;
            public int PageIndex;
            public bool Filled;
        }

        static Toolkit()
        {
            if (GlobalFontSettings.FontResolver == null)
            {
                GlobalFontSettings.FontResolver = new ToolkitFontResolver();
            }
        }

        /// <summary>The PDF OpenInputFile("MEMORY") reads.</summary>
        public byte[] InputByteArray { get; set; }

        /// <summary>No registration is accepted by this stand-in: always -1.</summary>
        public int SetRegistrationCode(string name, string code)
        {
            return -1;
        }

        #region Output file
        public int OpenOutputFile(string fileName)
        {
            CloseGraphics();
            output = new PdfDocument();
            output.Options.CompressContentStreams = false;
            output.Options.NoCompression = true;
            outputName = fileName;
            outputPage = null;
            return 0;
        }

        public void NewPage()
        {
            CloseGraphics();
            outputPage = output.AddPage();
            outputPage.Size = PageSize.Letter;
            outputGraphics = XGraphics.FromPdfPage(outputPage);
        }

        public void CloseOutputFile()
        {
            CloseGraphics();
            if (output.PageCount == 0)
            {
                // A PDF needs a page; an output nothing was copied or printed onto is one blank page.
                NewPage();
                CloseGraphics();
            }
            if (outputName == Memory)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    output.Save(stream, false);
                    memoryImage = stream.ToArray();
                }
            }
            else
            {
                output.Save(outputName);
            }
            output = null;
            outputPage = null;
        }

        /// <summary>The output last closed with the name "MEMORY".</summary>
        public byte[] BinaryImage()
        {
            return memoryImage;
        }

        private void CloseGraphics()
        {
            if (outputGraphics != null)
            {
                outputGraphics.Dispose();
                outputGraphics = null;
            }
        }

        private XGraphics OutputGraphics()
        {
            if (outputGraphics == null)
            {
                NewPage();
            }
            return outputGraphics;
        }
        #endregion

        #region Text, lines, images
        /// <summary>"Times New Roman,Bold", "Arial,BoldItalic"...: a family and an optional style.</summary>
        public void SetFont(string name, float size, int page = 0)
        {
            fontName = name;
            fontSize = size;
        }

        public void SetTextColor(short red, short green, short blue, short grey, int page = 0)
        {
            textColor = XColor.FromArgb(red, green, blue);
        }

        public void SetTextStrokeColor(short red, short green, short blue, short grey, int page = 0)
        {
            strokeColor = XColor.FromArgb(red, green, blue);
        }

        public void ResetTextColor()
        {
            textColor = XColors.Black;
            strokeColor = XColors.Black;
        }

        /// <summary>0 fills the letters, 1 draws only their outline colour, 2 fills then outlines (drawn heavier).</summary>
        public void SetTextFillMode(int mode)
        {
            textFillMode = mode;
        }

        /// <summary>Prints text with its baseline at y.</summary>
        public void PrintText(float x, float y, string text, int page = 0)
        {
            XFont font = MakeFont(fontName, fontSize);
            XColor fill = textColor, outline = strokeColor;
            int mode = textFillMode;
            Print(page, delegate(XGraphics g, double height)
            {
                if (mode != 1)
                {
                    g.DrawString(text ?? "", font, new XSolidBrush(fill), x, height - y, XStringFormats.BaseLineLeft);
                }
                if (mode != 0)
                {
                    g.DrawString(text ?? "", font, new XSolidBrush(outline), x + 0.3, height - y, XStringFormats.BaseLineLeft);
                }
            });
        }

        /// <summary>
        /// Prints text wrapped into a box width wide and height high whose first line sits on y;
        /// align 0 left, 1 centre, 2 right.
        /// </summary>
        public void PrintMultilineText(string font, float size, float x, float y, float width, float height, string text, int align, int page = 0)
        {
            XFont xfont = MakeFont(font, size);
            XColor fill = textColor;
            Print(page, delegate(XGraphics g, double pageHeight)
            {
                XTextFormatter formatter = new XTextFormatter(g);
                formatter.Alignment = align == 1 ? XParagraphAlignment.Center : align == 2 ? XParagraphAlignment.Right : XParagraphAlignment.Left;
                formatter.DrawString(text ?? "", xfont, new XSolidBrush(fill), new XRect(x, pageHeight - y - size, Math.Max(width, 1), Math.Max(height, size)), XStringFormats.TopLeft);
            });
        }

        public void LineWidth(float width)
        {
            lineWidth = width;
        }

        public void MoveTo(float x, float y)
        {
            penAt = new XPoint(x, y);
        }

        public void DrawTo(float x, float y)
        {
            XPoint from = penAt;
            penAt = new XPoint(x, y);
            XPen pen = new XPen(XColors.Black, lineWidth);
            XGraphics g = OutputGraphics();
            double height = outputPage.Height.Point;
            g.DrawLine(pen, from.X, height - from.Y, x, height - y);
        }

        /// <summary>Draws a picture file with its lower-left corner at x, y; a missing file prints nothing (-1).</summary>
        public int PrintJPEG(string fileName, float x, float y, float width, float height, bool persistRatio)
        {
            return PrintImage(fileName, x, y, width, height, persistRatio, 0);
        }

        public int PrintImage(string fileName, float x, float y, float width, float height, bool persistRatio, int page)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return -1;
            }
            // Read through System.Drawing so every format it knows (bmp, ico, tif...) can be placed.
            MemoryStream png = new MemoryStream();
            using (System.Drawing.Image picture = System.Drawing.Image.FromFile(fileName))
            {
                picture.Save(png, ImageFormat.Png);
            }
            png.Position = 0;
            XImage image = XImage.FromStream(png);
            Print(page, delegate(XGraphics g, double pageHeight)
            {
                g.DrawImage(image, x, pageHeight - y - height, width, height);
            });
            return 0;
        }

        /// <summary>Onto input page "page" (1-based) when one is open and page > 0, else onto the output's current page.</summary>
        private void Print(int page, Action<XGraphics, double> print)
        {
            if (input != null && page > 0)
            {
                List<Action<XGraphics, double>> prints;
                if (!inputPrints.TryGetValue(page - 1, out prints))
                {
                    prints = new List<Action<XGraphics, double>>();
                    inputPrints[page - 1] = prints;
                }
                prints.Add(print);
            }
            else
            {
                XGraphics g = OutputGraphics();
                print(g, outputPage.Height.Point);
            }
        }

        internal static XFont MakeFont(string name, double size)
        {
            string[] parts = (name ?? "Helvetica").Split(',');
            string style = parts.Length > 1 ? parts[1].Trim().ToLowerInvariant() : "";
            XFontStyleEx fontStyle = XFontStyleEx.Regular;
            if (style.Contains("bold"))
            {
                fontStyle |= XFontStyleEx.Bold;
            }
            if (style.Contains("italic"))
            {
                fontStyle |= XFontStyleEx.Italic;
            }
            // WinAnsi text stays readable (and searchable) in the written page.
            return new XFont(parts[0].Trim().Length > 0 ? parts[0].Trim() : "Helvetica", size > 0 ? size : 10, fontStyle, new XPdfFontOptions(PdfFontEncoding.WinAnsi));
        }
        #endregion

        #region Form fields
        internal static string DefaultAppearance(float size)
        {
            return "/Helv " + size.ToString(System.Globalization.CultureInfo.InvariantCulture) + " Tf 0 g";
        }

        /// <summary>
        /// Puts a form field (text, or a check box for deFormFieldCheckBox) on the output's current
        /// page, lower-left corner at x, y.
        /// </summary>
        public void AddField(int displayRestriction, int fieldAction, string name, float x, float y, float width, float height, string font, float size)
        {
            OutputGraphics();
            PdfDictionary field = new PdfDictionary(output);
            field.Elements["/Type"] = new PdfName("/Annot");
            field.Elements["/Subtype"] = new PdfName("/Widget");
            field.Elements["/FT"] = new PdfName(fieldAction == (int)FieldActionEnum.deFormFieldCheckBox ? "/Btn" : "/Tx");
            field.Elements["/T"] = new PdfString(name);
            field.Elements["/Rect"] = new PdfRectangle(new XRect(x, y, width, height));
            field.Elements["/F"] = new PdfInteger(4);
            field.Elements["/DA"] = new PdfString(DefaultAppearance(size));
            field.Elements[APToolkitNET.FieldInfo.FontKey] = new PdfString(font ?? "");
            AttachField(output, outputPage, field);
        }

        private static void AttachField(PdfDocument document, PdfPage page, PdfDictionary field)
        {
            document.Internals.AddObject(field);
            field.Elements["/P"] = page.Reference;
            PdfArray annotations = page.Elements.GetArray("/Annots");
            if (annotations == null)
            {
                annotations = new PdfArray(document);
                page.Elements["/Annots"] = annotations;
            }
            annotations.Elements.Add(field.Reference);
        }

        public int OpenInputFile(string fileName)
        {
            CloseInputFile();
            input = fileName == Memory
                ? PdfReader.Open(new MemoryStream(InputByteArray), PdfDocumentOpenMode.Import)
                : PdfReader.Open(fileName, PdfDocumentOpenMode.Import);
            for (int i = 0; i < input.PageCount; i++)
            {
                PdfArray annotations = input.Pages[i].Elements.GetArray("/Annots");
                if (annotations == null)
                {
                    continue;
                }
                foreach (PdfItem item in annotations.Elements)
                {
                    PdfDictionary field = item is PdfReference ? ((PdfReference)item).Value as PdfDictionary : item as PdfDictionary;
                    if (field != null && field.Elements.GetName("/Subtype") == "/Widget" && field.Elements.ContainsKey("/T"))
                    {
                        Widget widget = new Widget();
                        widget.Field = field;
                        widget.PageIndex = i;
                        widgets.Add(widget);
                    }
                }
            }
            return 0;
        }

        public void CloseInputFile()
        {
            input = null;
            widgets.Clear();
            inputPrints.Clear();
        }

        private List<string> FieldNames()
        {
            List<string> names = new List<string>();
            foreach (Widget widget in widgets)
            {
                string name = widget.Field.Elements.GetString("/T");
                if (!names.Contains(name))
                {
                    names.Add(name);
                }
            }
            return names;
        }

        /// <summary>How many differently named fields the input file has.</summary>
        public int CountFormFields()
        {
            return FieldNames().Count;
        }

        /// <summary>The name of field "index" (1-based).</summary>
        public string GetFormFieldName(short index)
        {
            List<string> names = FieldNames();
            return index >= 1 && index <= names.Count ? names[index - 1] : "";
        }

        /// <summary>Widget "instance" (1-based) of the named field, or null when there is none.</summary>
        public FieldInfo FieldInfo(string name, short instance)
        {
            int found = 0;
            foreach (Widget widget in widgets)
            {
                if (widget.Field.Elements.GetString("/T") == name && ++found == instance)
                {
                    return new FieldInfo(widget.Field, widget.PageIndex + 1);
                }
            }
            return null;
        }

        /// <summary>Fills every widget of the named field; CopyForm prints the value into the page.</summary>
        public void SetFormFieldData(string name, string data, int flags)
        {
            foreach (Widget widget in widgets)
            {
                if (widget.Field.Elements.GetString("/T") == name)
                {
                    new FieldInfo(widget.Field, widget.PageIndex + 1).Value = data;
                    widget.Filled = true;
                }
            }
        }

        /// <summary>Appends the pages of the input file (all of them for 0, 0) to the output.</summary>
        public void CopyForm(int firstPage, int lastPage)
        {
            int first = firstPage > 0 ? firstPage - 1 : 0;
            int last = lastPage > 0 ? Math.Min(lastPage, input.PageCount) - 1 : input.PageCount - 1;
            for (int i = first; i <= last; i++)
            {
                CloseGraphics();
                outputPage = output.AddPage(input.Pages[i]);
                outputPage.Elements.Remove("/Annots");
                outputGraphics = XGraphics.FromPdfPage(outputPage, XGraphicsPdfPageOptions.Append);
                double height = outputPage.Height.Point;
                foreach (Widget widget in widgets)
                {
                    if (widget.PageIndex != i)
                    {
                        continue;
                    }
                    if (widget.Filled)
                    {
                        PrintFieldValue(outputGraphics, height, new FieldInfo(widget.Field, i + 1), widget.Field.Elements.GetRectangle("/Rect"));
                    }
                    else
                    {
                        AttachField(output, outputPage, CopyField(widget.Field));
                    }
                }
                List<Action<XGraphics, double>> prints;
                if (inputPrints.TryGetValue(i, out prints))
                {
                    foreach (Action<XGraphics, double> print in prints)
                    {
                        print(outputGraphics, height);
                    }
                }
            }
            inputPrints.Clear();
        }

        private PdfDictionary CopyField(PdfDictionary source)
        {
            PdfDictionary copy = new PdfDictionary(output);
            foreach (string key in new string[] { "/Type", "/Subtype", "/FT", "/T", "/F", "/Ff", "/DA", "/V", "/AS", APToolkitNET.FieldInfo.FontKey, "/APTExport" })
            {
                PdfItem value = source.Elements[key];
                if (value is PdfName || value is PdfString || value is PdfInteger || value is PdfReal || value is PdfBoolean)
                {
                    copy.Elements[key] = value;
                }
            }
            copy.Elements["/Rect"] = new PdfRectangle(source.Elements.GetRectangle("/Rect").ToXRect());
            PdfDictionary border = source.Elements.GetDictionary("/BS");
            if (border != null)
            {
                PdfDictionary borderCopy = new PdfDictionary();
                borderCopy.Elements["/W"] = new PdfInteger(border.Elements.GetInteger("/W"));
                copy.Elements["/BS"] = borderCopy;
            }
            return copy;
        }

        private static void PrintFieldValue(XGraphics g, double pageHeight, FieldInfo field, PdfRectangle rect)
        {
            XRect box = new XRect(rect.X1, pageHeight - rect.Y2, rect.Width, rect.Height);
            XFont font = MakeFont(field.FontName, field.FontSize > 0 ? field.FontSize : 8);
            if (field.FieldType == "/Btn")
            {
                if (field.Value.Length > 0 && field.Value != "Off")
                {
                    g.DrawString("X", font, XBrushes.Black, box, XStringFormats.Center);
                }
                return;
            }
            XTextFormatter formatter = new XTextFormatter(g);
            formatter.DrawString(field.Value, font, XBrushes.Black, box, XStringFormats.TopLeft);
        }
        #endregion
    }
}
