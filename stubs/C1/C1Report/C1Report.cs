// Stand-in for ComponentOne Reports (C1.C1Report.C1Report): a report definition held as sections,
// fields and groups, saved to and loaded from its ReportDefinition XML; Render turns the records of
// its DataSource into a plain document (the page header texts and one row per record with the
// detail fields' values) that the preview stand-in shows; see README.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace C1.C1Report
{
    public partial class C1Report : Component, ISupportInitialize
    {
        readonly Dictionary<string, object> scriptObjects = new Dictionary<string, object>();

        public C1Report()
        {
            Clear();
        }

        public string ReportName { get; set; }
        public bool ExposeScriptObjects { get; set; }
        public Layout Layout { get; private set; }
        public SectionCollection Sections { get; private set; }
        public FieldCollection Fields { get; private set; }
        public GroupCollection Groups { get; private set; }
        public DataSource DataSource { get; private set; }

        /// <summary>The document the last Render made (null before).</summary>
        public C1.C1Preview.C1PrintDocument C1Document { get; private set; }

        public event EventHandler StartReport;

        public void BeginInit() { }
        public void EndInit() { }

        public void AddScriptObject(string name, object value)
        {
            // The object is only stored: Evaluate never reads it, so a name added here gives
            // nothing in a calculated field, unlike C1Report, whose field expressions can use
            // objects added this way.
            scriptObjects[name] = value;
        }

        /// <summary>Empties the report: no fields, groups or records, default layout.</summary>
        public void Clear()
        {
            Layout = new Layout();
            Sections = new SectionCollection();
            Fields = new FieldCollection(this);
            Groups = new GroupCollection(this);
            DataSource = new DataSource();
            C1Document = null;
        }

        /// <summary>The report's layout as XML; setting it replaces the layout (empty text clears it).</summary>
        public string ReportDefinition
        {
            get
            {
                StringBuilder text = new StringBuilder();
                using (XmlWriter writer = XmlWriter.Create(new StringWriter(text), new XmlWriterSettings { OmitXmlDeclaration = true }))
                    Save(writer, true);
                return text.ToString();
            }
            set
            {
                object records = DataSource != null ? DataSource.Recordset : null;
                Clear();
                DataSource.Recordset = records;
                if (string.IsNullOrEmpty(value)) return;
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(value);
                Load(doc.DocumentElement);
            }
        }

        public void Save(XmlWriter writer, bool all)
        {
            writer.WriteStartElement("Report");
            writer.WriteAttributeString("Name", ReportName ?? "");
            writer.WriteAttributeString("Orientation", Layout.Orientation.ToString());
            writer.WriteAttributeString("Width", Num(Layout.Width));
            writer.WriteAttributeString("MarginTop", Num(Layout.MarginTop));
            writer.WriteAttributeString("MarginBottom", Num(Layout.MarginBottom));
            foreach (Section s in Sections)
            {
                if (!s.Visible && s.Fields.Count == 0 && s.Height == 0) continue;
                writer.WriteStartElement("Section");
                writer.WriteAttributeString("Type", s.Type.ToString());
                writer.WriteAttributeString("Name", s.Name);
                writer.WriteAttributeString("Height", Num(s.Height));
                writer.WriteAttributeString("Visible", s.Visible ? "1" : "0");
                writer.WriteAttributeString("KeepTogether", s.KeepTogether ? "1" : "0");
                writer.WriteAttributeString("ForcePageBreak", s.ForcePageBreak.ToString());
                foreach (Field f in s.Fields.Own)
                {
                    writer.WriteStartElement("Field");
                    writer.WriteAttributeString("Name", f.Name);
                    writer.WriteAttributeString("Text", f.Text ?? "");
                    writer.WriteAttributeString("Left", Num(f.Left));
                    writer.WriteAttributeString("Top", Num(f.Top));
                    writer.WriteAttributeString("Width", Num(f.Width));
                    writer.WriteAttributeString("Height", Num(f.Height));
                    writer.WriteAttributeString("Align", f.Align.ToString());
                    writer.WriteAttributeString("Calculated", f.Calculated ? "1" : "0");
                    writer.WriteAttributeString("CanGrow", f.CanGrow ? "1" : "0");
                    writer.WriteAttributeString("Visible", f.Visible ? "1" : "0");
                    writer.WriteAttributeString("KeepTogether", f.KeepTogether ? "1" : "0");
                    writer.WriteAttributeString("BorderStyle", f.BorderStyle.ToString());
                    if (f.Shape != null) writer.WriteAttributeString("Line", f.Shape.LineSlant.ToString());
                    if (f.Font != null)
                    {
                        writer.WriteAttributeString("FontName", f.Font.Name);
                        writer.WriteAttributeString("FontSize", Num(f.Font.Size));
                        writer.WriteAttributeString("FontStyle", ((int)f.Font.Style).ToString(CultureInfo.InvariantCulture));
                    }
                    if (f.Subreport != null) f.Subreport.Save(writer, all);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            foreach (Group g in Groups)
            {
                writer.WriteStartElement("Group");
                writer.WriteAttributeString("Name", g.Name);
                writer.WriteAttributeString("GroupBy", g.GroupBy ?? "");
                writer.WriteAttributeString("Sort", g.Sort.ToString());
                if (g.Tag != null) writer.WriteAttributeString("Tag", g.Tag.ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        void Load(XmlElement root)
        {
            ReportName = root.GetAttribute("Name");
            Layout.Orientation = Enum<OrientationEnum>(root.GetAttribute("Orientation"));
            Layout.Width = Dbl(root.GetAttribute("Width"), Layout.Width);
            Layout.MarginTop = Dbl(root.GetAttribute("MarginTop"), Layout.MarginTop);
            Layout.MarginBottom = Dbl(root.GetAttribute("MarginBottom"), Layout.MarginBottom);
            foreach (XmlElement g in root.SelectNodes("Group"))
            {
                Group group = Groups.Add(g.GetAttribute("Name"), g.GetAttribute("GroupBy"), Enum<SortEnum>(g.GetAttribute("Sort")));
                if (g.HasAttribute("Tag")) group.Tag = g.GetAttribute("Tag");
            }
            foreach (XmlElement s in root.SelectNodes("Section"))
            {
                Section section = Sections[Enum<SectionTypeEnum>(s.GetAttribute("Type"))];
                section.Name = s.GetAttribute("Name");
                section.Height = Dbl(s.GetAttribute("Height"), 0);
                section.Visible = s.GetAttribute("Visible") == "1";
                section.KeepTogether = s.GetAttribute("KeepTogether") == "1";
                section.ForcePageBreak = Enum<ForcePageBreakEnum>(s.GetAttribute("ForcePageBreak"));
                foreach (XmlElement f in s.SelectNodes("Field"))
                {
                    Field field = section.Fields.Add(f.GetAttribute("Name"), f.GetAttribute("Text"), Dbl(f.GetAttribute("Left"), 0),
                        Dbl(f.GetAttribute("Top"), 0), Dbl(f.GetAttribute("Width"), 0), Dbl(f.GetAttribute("Height"), 0));
                    field.Align = Enum<FieldAlignEnum>(f.GetAttribute("Align"));
                    field.Calculated = f.GetAttribute("Calculated") == "1";
                    field.CanGrow = f.GetAttribute("CanGrow") == "1";
                    field.Visible = f.GetAttribute("Visible") != "0";
                    field.KeepTogether = f.GetAttribute("KeepTogether") == "1";
                    field.BorderStyle = Enum<BorderStyleEnum>(f.GetAttribute("BorderStyle"));
                    if (f.HasAttribute("Line")) field.Shape = new LineShape(Enum<LineSlantEnum>(f.GetAttribute("Line")));
                    if (f.HasAttribute("FontName"))
                        field.Font = new Font(f.GetAttribute("FontName"), (float)Dbl(f.GetAttribute("FontSize"), 8), (FontStyle)int.Parse(f.GetAttribute("FontStyle"), CultureInfo.InvariantCulture));
                    XmlElement sub = (XmlElement)f.SelectSingleNode("Report");
                    if (sub != null)
                    {
                        field.Subreport = new C1Report();
                        field.Subreport.Load(sub);
                    }
                }
            }
        }

        /// <summary>
        /// Raises StartReport, then renders: the page header's field texts (calculated ones
        /// evaluated), and one row per record of the data source with the value of each visible
        /// detail field ([Column] references replaced by the record's values).
        /// </summary>
        public void Render()
        {
            if (StartReport != null) StartReport(this, EventArgs.Empty);
            C1.C1Preview.C1PrintDocument document = new C1.C1Preview.C1PrintDocument();
            foreach (Field f in Sections.PageHeader.Fields.Own.Where(f => f.Visible && f.Shape == null))
                document.Lines.Add(f.Calculated ? Evaluate(f.Text, null) : f.Text);
            List<Field> detail = Sections.Detail.Fields.Own.Where(f => f.Visible && f.Shape == null && f.Subreport == null).ToList();
            foreach (Field f in detail)
                document.Rows.Columns.Add(f.Name, typeof(string));
            // Groups, their sort and the group, report header and footer sections play no part in
            // this rendering, unlike C1Report, which orders and groups the records by them.
            // Records come out in the view's own order.
            DataView view = DataSource.View;
            if (view != null)
                foreach (DataRowView record in view)
                    document.Rows.Rows.Add(detail.Select(f => (object)(f.Calculated ? Evaluate(f.Text, record) : f.Text)).ToArray());
            C1Document = document;
        }

        static readonly Regex Token = new Regex("\\[([^\\]]+)\\]|\"((?:[^\"]|\"\")*)\"");

        /// <summary>A calculated field's text: [Column] references and "literals"; other words are left out.</summary>
        static string Evaluate(string expression, DataRowView record)
        {
            if (string.IsNullOrEmpty(expression)) return "";
            StringBuilder result = new StringBuilder();
            foreach (Match m in Token.Matches(expression))
            {
                if (m.Groups[1].Success)
                {
                    string column = m.Groups[1].Value;
                    if (record != null && record.Row.Table.Columns.Contains(column))
                        result.Append(Convert.ToString(record[column], CultureInfo.CurrentCulture));
                }
                else
                    result.Append(m.Groups[2].Value.Replace("\"\"", "\""));
            }
            return result.ToString();
        }

        static string Num(double value) { return value.ToString(CultureInfo.InvariantCulture); }

        static double Dbl(string text, double fallback)
        {
            double value;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : fallback;
        }

        static T Enum<T>(string text) where T : struct
        {
            T value;
            return System.Enum.TryParse(text, out value) ? value : default(T);
        }
    }
}
