// Stand-in for ActivePDF Toolkit (APToolkitNET.FieldInfo): one widget of a form field of the
// open input PDF; reading and setting its properties reads and changes the field in that PDF;
// see README.
using System;
using System.Globalization;
using PdfSharp.Pdf;

namespace APToolkitNET
{
    public partial class FieldInfo
    {
        internal const string FontKey = "/APTFont";
        private const int ReadOnlyFlag = 1;
        private const int MultilineFlag = 4096;

        private readonly PdfDictionary widget;
        private readonly int pageNumber;

        internal FieldInfo(PdfDictionary widget, int pageNumber)
        {
            this.widget = widget;
            this.pageNumber = pageNumber;
        }

        /// <summary>"/Tx" for a text field, "/Btn" for a check box.</summary>
        public string FieldType
        {
            get { return widget.Elements.GetName("/FT"); }
        }

        /// <summary>1-based page of the input file the widget is on.</summary>
        public int PageNumber
        {
            get { return pageNumber; }
        }

        public float Top
        {
            get { return (float)widget.Elements.GetRectangle("/Rect").Y2; }
        }

        public float Bottom
        {
            get { return (float)widget.Elements.GetRectangle("/Rect").Y1; }
        }

        public string FontName
        {
            get
            {
                string name = widget.Elements.GetString(FontKey);
                return name.Length > 0 ? name : "Helvetica";
            }
            set { widget.Elements[FontKey] = new PdfString(value ?? ""); }
        }

        /// <summary>The size in the field's default appearance ("/Helv 8 Tf 0 g").</summary>
        public float FontSize
        {
            get
            {
                string[] parts = widget.Elements.GetString("/DA").Split(' ');
                for (int i = 1; i < parts.Length; i++)
                {
                    float size;
                    if (parts[i] == "Tf" && float.TryParse(parts[i - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out size))
                    {
                        return size;
                    }
                }
                return 0;
            }
            set { widget.Elements["/DA"] = new PdfString(Toolkit.DefaultAppearance(value)); }
        }

        public string Value
        {
            get
            {
                PdfItem value = widget.Elements["/V"];
                if (value is PdfName)
                {
                    return ((PdfName)value).Value.TrimStart('/');
                }
                return widget.Elements.GetString("/V");
            }
            set
            {
                if (FieldType == "/Btn")
                {
                    string state = string.IsNullOrEmpty(value) ? "Off" : value;
                    widget.Elements["/V"] = new PdfName("/" + state);
                    widget.Elements["/AS"] = new PdfName("/" + state);
                }
                else
                {
                    widget.Elements["/V"] = new PdfString(value ?? "");
                }
            }
        }

        /// <summary>The value a check box has when checked.</summary>
        public string ExportValue
        {
            get { return widget.Elements.GetString("/APTExport"); }
            set { widget.Elements["/APTExport"] = new PdfString(value ?? ""); }
        }

        public short BorderWidth
        {
            get
            {
                PdfDictionary border = widget.Elements.GetDictionary("/BS");
                return border == null ? (short)1 : (short)border.Elements.GetInteger("/W");
            }
            set
            {
                PdfDictionary border = new PdfDictionary();
                border.Elements["/W"] = new PdfInteger(value);
                widget.Elements["/BS"] = border;
            }
        }

        public bool ReadOnly
        {
            get { return (widget.Elements.GetInteger("/Ff") & ReadOnlyFlag) != 0; }
            set { SetFlag(ReadOnlyFlag, value); }
        }

        public bool Multiline
        {
            get { return (widget.Elements.GetInteger("/Ff") & MultilineFlag) != 0; }
            set { SetFlag(MultilineFlag, value); }
        }

        private void SetFlag(int flag, bool on)
        {
            int flags = widget.Elements.GetInteger("/Ff");
            flags = on ? flags | flag : flags & ~flag;
            widget.Elements["/Ff"] = new PdfInteger(flags);
        }
    }
}
