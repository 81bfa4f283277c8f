/*
 * Holds display settings for a list view of data, edited in a property grid: sorting, filtering,
 * grouping, colors, fonts, border and column layout. GetSettingResults writes them as one settings
 * element, combining the attributes from GetSettingsAttributeString, any extra attributes from the
 * virtual GetInheritedProperties, and a columns child holding each column's own XML. Derived
 * classes add attributes by overriding GetInheritedProperties and can supply a filter through
 * GetFilter.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.EMRData;
using System.Drawing.Design;
using System.Xml.Serialization;


namespace Velreto.Client.Charting.Admin
{
    public class ListContainerSettings
    {
        #region Properties

        /// <summary>
        /// All four flags start false and are written as True or False by
        /// GetSettingsAttributeString.
        /// </summary>
        bool _allowSorting, _allowFiltering, _allowGrouping, _autoSize;
        [Category("Advanced Settings")]
        [XmlAttribute("allowsorting")]
        public bool AllowSorting { get { return _allowSorting; } set { _allowSorting = value; } }
        [Category("Advanced Settings")]
        [XmlAttribute("allowfiltering")]
        public bool AllowFiltering { get { return _allowFiltering; } set { _allowFiltering = value; } }
        [Category("Advanced Settings")]
        [XmlAttribute("allowgrouping")]
        public bool AllowGrouping { get { return _allowGrouping; } set { _allowGrouping = value; } }
        [Category("Advanced Settings")]
        [XmlAttribute("autosize")]
        public bool AutoSize { get { return _autoSize; } set { _autoSize = value; } }

        /// <summary>
        /// Created empty on first read; columns are edited through ColumnSettingsCollectionEditor.
        /// </summary>
        List<ColumnSettings> _columns;
        [Category("Advanced Settings")]
        [ReadOnly(true)]
        [Editor(typeof(ColumnSettingsCollectionEditor), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.All), NotifyParentProperty(true)]
        [XmlElement("columns")] //Tag name for XML serialization
        public List<ColumnSettings> Columns
        {
            get
            {
                if (_columns == null)
                    _columns = new List<ColumnSettings>();
                return _columns;
            }
            set { _columns = value; }
        }

        /// <summary>
        /// Written by its enum name in the summaryFunction attribute.
        /// </summary>
        SummaryFunctionTypes _summaryFunction;
        [Category("Advanced Settings")]
        [XmlAttribute("summaryFunction")]
        public SummaryFunctionTypes SummaryFunction { get { return _summaryFunction; } set { _summaryFunction = value; } }

        /// <summary>
        /// Both fonts start null and are written as text through the Font type converter.
        /// </summary>
        Font _titleFont;
        [Category("Appearance")]
        [XmlAttribute("titlefont")]
        public Font TitleFont { get { return _titleFont; } set { _titleFont = value; } }

        Font _headerFont;
        [Category("Appearance")]
        [XmlAttribute("headerFont")]
        public Font HeaderFont { get { return _headerFont; } set { _headerFont = value; } }

        /// <summary>
        /// Colors are written with ColorTranslator.ToHtml, which gives a color name or a #RRGGBB
        /// value and drops alpha.
        /// </summary>
        Color _headerColor, _headerBgColor, _backColor, _rowColor, _rowBgColor, _alternateRowColor, _alternateRowBgColor;
        BorderStyle _borderStyle;
        [Category("Appearance")]
        [DefaultValue("ControlText")]
        [XmlAttribute("headerForeColor")]
        public Color HeaderForeColor { get { return _headerColor; } set { _headerColor = value; } }

        [Category("Appearance")]
        [DefaultValue("Control")]
        [XmlAttribute("headerBgColor")]
        public Color HeaderBackColor { get { return _headerBgColor; } set { _headerBgColor = value; } }

        [Category("Appearance")]
        [DefaultValue("Window")]
        [XmlAttribute("backcolor")] //Attribute name for XML serialization
        public Color BackColor { get { return _backColor; } set { _backColor = value; } }

        [Category("Appearance")]
        [DefaultValue("ControlText")]
        [XmlAttribute("rowForeColor")]
        public Color RowForeColor { get { return _rowColor; } set { _rowColor = value; } }

        [Category("Appearance")]
        [DefaultValue("Window")]
        [XmlAttribute("rowcolor")] //Attribute name for XML serialization
        public Color RowBackColor { get { return _rowBgColor; } set { _rowBgColor = value; } }

        [Category("Appearance")]
        [DefaultValue("ControlText")]
        [XmlAttribute("alternateRowForeColor")]
        public Color AlternateRowForeColor 
        {
            get { return _alternateRowColor; }
            set { _alternateRowColor = value; }
        }

        [Category("Appearance")]
        [DefaultValue("Window")]
        [XmlAttribute("alternaterowcolor")] //Attribute name for XML serialization
        public Color AlternateRowBackColor { get { return _alternateRowBgColor; } set { _alternateRowBgColor = value; } }

        /// <summary>
        /// Written by its enum name in the borderstyle attribute.
        /// </summary>
        [Category("Appearance")]
        [XmlAttribute("borderstyle")] //Attribute name for XML serialization 
        public BorderStyle BorderStyle { get { return _borderStyle; } set { _borderStyle = value; } }

        #endregion 
        #region Constructor
        #endregion 
        #region Public Methods

        /// <summary>
        /// Gets the settings for this container configuration
        /// </summary>
        public XmlNode GetSettingResults()
        {
            // Builds the element as text, then parses it so the caller gets a live XmlNode;
            // LoadXml throws if any attribute or column text makes the markup invalid.
            StringBuilder sb = new StringBuilder();
            // Both attribute strings are trimmed; when GetInheritedProperties returns empty, only
            // a space remains before the closing '>'.
            sb.AppendFormat("<settings {0} {1} >",
                GetSettingsAttributeString().Trim(),
                GetInheritedProperties().TrimEnd());
            sb.Append("<columns>");
            // Each column writes its own markup; an empty list gives an empty columns element.
            foreach (ColumnSettings col in Columns)
                sb.Append(col.GetResults());
            sb.Append("</columns></settings>");
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(sb.ToString());
            // The returned node belongs to a new XmlDocument, so adding it to another document
            // requires ImportNode.
            return doc.SelectSingleNode("//settings");
        }
        public string GetSettingsAttributeString()
        {
            // One converter turns both fonts into text.
            TypeConverter fc = TypeDescriptor.GetConverter(typeof(Font));
            StringBuilder sb = new StringBuilder();
            // Each attribute begins with a space and the string ends with one; the names match the
            // XmlAttribute names on the properties.
            sb.AppendFormat(" autosize=\"{0}\"", this.AutoSize);
            sb.AppendFormat(" allowsorting=\"{0}\"", this.AllowSorting);
            sb.AppendFormat(" allowfiltering=\"{0}\"", this.AllowFiltering);
            sb.AppendFormat(" allowgrouping=\"{0}\"", this.AllowGrouping);
            sb.AppendFormat(" backcolor=\"{0}\"", ColorTranslator.ToHtml(this.BackColor));
            sb.AppendFormat(" alternateRowForeColor=\"{0}\"", ColorTranslator.ToHtml(this.AlternateRowForeColor));
            sb.AppendFormat(" alternaterowcolor=\"{0}\"", ColorTranslator.ToHtml(this.AlternateRowBackColor));
            sb.AppendFormat(" rowForeColor=\"{0}\"", ColorTranslator.ToHtml(this.RowForeColor));
            sb.AppendFormat(" rowcolor=\"{0}\"", ColorTranslator.ToHtml(this.RowBackColor));
            sb.AppendFormat(" borderstyle=\"{0}\"", BorderStyle);
            // Reads the backing field directly rather than the TitleFont property.
            sb.AppendFormat(" titlefont=\"{0}\"", fc.ConvertToString(this._titleFont));
            sb.AppendFormat(" headerForeColor=\"{0}\"", ColorTranslator.ToHtml(this.HeaderForeColor));
            sb.AppendFormat(" headerBgColor=\"{0}\"", ColorTranslator.ToHtml(this.HeaderBackColor));
            sb.AppendFormat(" headerFont=\"{0}\"", fc.ConvertToString(this._headerFont));
            sb.AppendFormat(" summaryFunction=\"{0}\" ", this.SummaryFunction.ToString());
            return sb.ToString();
        }
        /// <summary>
        /// Hook for derived settings to append their own attributes; the base adds none.
        /// </summary>
        protected virtual string GetInheritedProperties() { return string.Empty; }
        /// <summary>
        /// Hook for derived settings to build a filter from the data set; the base returns an empty
        /// string.
        /// </summary>
        internal virtual string GetFilter(System.Data.DataSet data) { return ""; }
        public ListContainerSettings()
        {
        }
        #endregion
    }
}
