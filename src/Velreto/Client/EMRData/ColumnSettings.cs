using System;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Telerik.WinControls.UI;
namespace Velreto.Client.EMRData
{
	/// <summary>
	/// Specifies the settings for the display column.
	/// </summary>
	[XmlRoot("column")]
    public class ColumnSettings
    {
        #region Fields

        string mstrFormat = "#0.0000";


        private SummaryFunctionTypes mSummaryFunctionType = SummaryFunctionTypes.None;
        /// <summary>
        /// Gets or Sets the summary function for this column if it has one.
        /// </summary>
        public SummaryFunctionTypes FunctionType
        {
            get
            {
                return mSummaryFunctionType;
            }
            set
            {
                mSummaryFunctionType = value;
            }
        }
        /// <summary>
        /// Gets or sets the visible index of the columns
        /// </summary>
        /// <remarks>The first column is 0</remarks>
        int visibleIndex = int.MaxValue;
        bool mblnIsNumeric = false;
        /// <summary>
        /// Internal reference to the name of the data column that the 
        /// display column is bound to.
        /// </summary>
        protected string dataMember;
        /// <summary>
        /// The name that the column will use for data binding.
        /// </summary>
        protected string mstrName;
        string mstrDisplayText;
        int mintWidth;
        bool mblnIsVisible;
        int mintPrecision = 4;
        bool _showtime = false;
        string mstrDataType = string.Empty;

        #endregion
        #region Properties

        /// <summary>
        /// Gets the data column that the display column is bound to.
        /// </summary>
        [System.ComponentModel.Category("Basic Settings"),
        System.ComponentModel.Description("Read only. The data column that the display column is bound to."),
        XmlAttribute("datamember")]
        public string DataMember
        {
            get
            {
                return dataMember;
            }
        }

        /// <summary>
        /// Gets or sets the visible index of the display column.
        /// If a value is not set for the column when it is created,
        /// it will be set to the maximum possible value.
        /// </summary>
        /// <remarks>The first column is 0</remarks>
        [System.ComponentModel.Category("Basic Settings")]
        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; }
        }

        /// <summary>
        /// Gets the name of the column used for data binding.
        /// </summary>
        [System.ComponentModel.Category("Basic Settings"),
        System.ComponentModel.Description("The name of the column used for data binding. Read only."),
        XmlAttribute("name")]
        public string Name
        {
            get
            {
                return mstrName;
            }
        }
        /// <summary>
        /// Gets or sets the text that displays in the column header.
        /// </summary>
        [System.ComponentModel.Category("Basic Settings"),
        System.ComponentModel.Description("Text that displays in the column header."),
        XmlAttribute("displayText")]
        public string DisplayText
        {
            get
            {
                return mstrDisplayText;
            }
            set
            {
                mstrDisplayText = value;
            }
        }
        /// <summary>
        /// Gets or sets the width of the column
        /// </summary>
        [System.ComponentModel.Category("Basic Settings"),
        System.ComponentModel.Description("Width of the column"),
        XmlAttribute("width")]
        public int Width
        {
            get
            {
                return mintWidth;
            }
            set
            {
                mintWidth = value;
            }
        }
        /// <summary>
        /// Determines if the display column will be shown on the display list.
        /// </summary>
        [System.ComponentModel.Category("Basic Settings"),
        System.ComponentModel.Description("Determines whether the column will display in the list."),
        XmlAttribute("description")]
        public bool Visible
        {
            get
            {
                return mblnIsVisible;
            }
            set
            {
                mblnIsVisible = value;
            }
        }

        /// <summary>
        /// Gets or sets the precision for numeric columns.
        /// </summary>
        [System.ComponentModel.Category("Basic Settings"),
        System.ComponentModel.Description("Sets the level of precision for a numeric column."),
        XmlAttribute("precision")]
        public int Precision
        {
            get
            {
                return mintPrecision;
            }
            set
            {
                mintPrecision = value;
            }
        }
        /// <summary>
        /// Gets or Sets whether a date column should display the time
        /// </summary>
        [System.ComponentModel.Category("Basic Settings"),
        System.ComponentModel.Description("Determines whether a date column will show the time"),
        XmlAttribute("ShowTime")]
        public bool ShowTime
        {
            get
            {
                return _showtime;
            }
            set
            {
                _showtime = value;
            }
        }
        public string DataType
        {
            get
            {
                return mstrDataType;
            }
        }
        ColumnDataType mColDataType;
        public ColumnDataType Type
        {
            get { return mColDataType; }
        }

        #endregion
        #region Constructors
        /// <summary>
        /// Creates a new instance of the DisplayColumn class.
        /// </summary>
        public ColumnSettings()
        {
            // With no name given, the current tick count is used as the name. Two columns made
            // within the same tick get the same name.
            mstrName = DateTime.Now.Ticks.ToString();
            dataMember = string.Empty;
            mblnIsVisible = false;
            mintWidth = 0;
            mstrDisplayText = string.Empty;
            mstrDataType = "string";
        }
        public ColumnSettings(SummaryInfoGroup group)
        {


            mstrName = group.Field.Name;
            // The data member is "Group" plus the group number, for example group 2 gives
            // "Group2". GetGroupName in ColumnSettingsList finds group columns by this prefix.
            dataMember = "Group" + group.Number.ToString();
            mblnIsVisible = false;
            mintWidth = 0;
            mintPrecision = 4;
            mstrDataType = group.Field.DataType;
            // The raw data type is kept as given, and the column type is derived from it. When the
            // group has no field or no data type, the column type stays at its default.
            ParseDataType(group);
            mstrDisplayText = group.DisplayName;
        }
        /// <summary>
        /// Creates a new instance of the DisplayColumn class.
        /// </summary>
        public ColumnSettings(SelectedField field)
        {
            // Data type, column type and summary function are not set here. DataType stays null
            // and GetFormat returns an empty string.
            mstrName = field.ColumnName;
            mstrDisplayText = field.Display;
            dataMember = field.ColumnName;
            mblnIsVisible = false;
            mintWidth = 0;
        }
        /// <summary>
        /// Creates a new instance of the DisplayColumn class.
        /// </summary>
        public ColumnSettings(SummaryField field)
        {


            mstrName = field.FieldName;
            dataMember = field.SummaryName;
            mstrDisplayText = field.SummaryDisplay;
            mstrDataType = field.DataType;
            ParseDataType(field);
            // Enum.Parse is case-sensitive and throws on null, empty or unknown operation names.
            // Any of these leaves the function as NotSet, so a bad operation does not stop the
            // column from being built.
            try
            {
                mSummaryFunctionType = (SummaryFunctionTypes)Enum.Parse(typeof(SummaryFunctionTypes), field.Operation);
            }
            catch
            {
                mSummaryFunctionType = SummaryFunctionTypes.None;
            }
            mblnIsVisible = false;
            mintWidth = 0;
        }
        /// <summary>
        /// Creates a new instance of the DisplayColumn class.
        /// </summary>
        public ColumnSettings(DataField field)
        {
            string name = field.Name;
            // The system marker is removed from the name. System columns that are not group
            // columns get "_sys" added, so "~~*SYSTEM*~~Age" becomes "Age_sys" and
            // "~~*SYSTEM*~~Group1" becomes "Group1".
            if (name.Contains("~~*SYSTEM*~~"))
            {
                name = name.Replace("~~*SYSTEM*~~", "");
                if (!name.StartsWith("Group"))
                {
                    name += "_sys";
                }
            }
            string display = field.DisplayName;
            // At this point the name has already had the marker removed above, so this test reads
            // the cleaned name.
            if (name.Contains("~~*SYSTEM*~~") && display.Contains("*SYSTEM*"))
            {
                display = display.Replace("~~*SYSTEM*~~", "").Replace("*SYSTEM*", "") + "*";
            }
            mstrDataType = field.DataType;
            if (!string.IsNullOrEmpty(mstrDataType))
            {
                ParseDataType(mstrDataType.ToLower());
                // This check runs on the raw type, after ParseDataType. A type ending in "int"
                // gets Count, and one ending in "dec" gets Average. Other numeric endings such as
                // "money" keep NotSet.
                if (mstrDataType.ToLower().EndsWith("int"))
                {
                    mSummaryFunctionType = SummaryFunctionTypes.Count;
                }
                if (mstrDataType.ToLower().EndsWith("dec"))
                {
                    mSummaryFunctionType = SummaryFunctionTypes.Average;
                }
            }
            mstrName = name;
            dataMember = name;
            mstrDisplayText = display;
            mblnIsVisible = false;
            mintWidth = 0;
        }
        /// <summary>
        /// Creates a new instance of the DisplayColumn class.
        /// </summary>
        public ColumnSettings(GridViewDataColumn column)
        {
            mstrName = column.Name;
            // Each grid property is read inside its own try, so a failure leaves only that field
            // at its default and the other fields still load.
            try
            {
                dataMember = column.FieldName;
            }
            catch
            {

            }
            try
            {
                mstrFormat = column.FormatString;
            }
            catch
            {

            }
            _showtime = false;
            // Only the exact format "{0:g}" counts as showing time. This matches what GetFormat
            // writes back for date columns.
            if (mstrFormat == "{0:g}")
            {
                _showtime = true;
            }
            try
            {

                mstrDataType = column.DataType.Name;
                if (column.DataType == typeof(DateTime))
                {
                    mColDataType = ColumnDataType.DateTime;
                }

            }
            catch
            {

            }
            try
            {
                // Only int and decimal count as numeric here. Other numeric CLR types such as
                // double keep whatever column type was set before.
                mblnIsNumeric = column.DataType == typeof(int) || column.DataType == typeof(decimal);
                if (mblnIsNumeric)
                {
                    mColDataType = ColumnDataType.Numeric;
                }

            }
            catch
            {

            }
            mintPrecision = 4;
            mblnIsVisible = column.IsVisible;
            mintWidth = column.Width;
            mstrDisplayText = column.HeaderText;

        }

        /// <summary>
        /// Gets the Telerik column type from the DisplayColumn
        /// </summary>
        public GridViewDataColumn GetColumn()
        {
            // Every column is rebuilt as a text box column. Formatting comes from FormatString,
            // and only date columns get a DataType set.
            GridViewDataColumn col = new GridViewTextBoxColumn();
            col.Name = mstrName;
            col.FieldName = dataMember;
            col.IsVisible = mblnIsVisible;
            col.Width = mintWidth;
            string showName = mstrDisplayText;
            // This checks the start of the name, but the DataField constructor has already removed
            // the marker. The header rewrite therefore only applies to names loaded in some other
            // way.
            if (mstrName.StartsWith("~~*SYSTEM*~~") && showName.Contains("*SYSTEM*"))
            {
                showName = showName.Replace("*SYSTEM*", "") + "*";
            }
            col.FormatString = GetFormat();
            if (Type == ColumnDataType.DateTime)
            {
                col.DataType = typeof(DateTime);
            }
            col.HeaderText = showName;
            return col;
        }
        /// <summary>
        /// Gets the FormatString for display
        /// </summary>
        /// <returns>A string</returns>
        public string GetFormat()
        {
            string format = "";
            // Numeric columns use a fixed-point format with the column's precision, and dates use a
            // short date, with or without time. Every other column gets an empty format.
            if (mblnIsNumeric || mColDataType == ColumnDataType.Numeric)
            {

                format = "{0:F" + mintPrecision.ToString() + "}";

            }
            else if (mColDataType == ColumnDataType.DateTime)
            {
                format = _showtime ? "{0:g}" : "{0:d}";
            }
            return format;
        }
        public void SetColumnType(ColumnDataType type)
        {
            mColDataType = type;
            // The numeric flag is kept in step with the type, so that switching away from Numeric
            // also clears it.
            mblnIsNumeric = type == ColumnDataType.Numeric;
        }
        /// <summary>
        /// Creates a new instance of the DisplayColumn class based on the serialized information.
        /// </summary>
        /// <param name="columnNode">An instance of the XmlNode class that contains information about the 
        /// display column.</param>
        public ColumnSettings(XmlNode columnNode)
        {
            if (columnNode != null)
            {
                _showtime = false;
                try
                {
                    // A missing attribute makes SelectSingleNode return null, so .Value throws and
                    // the catch keeps the default. Each attribute is read this way.
                    _showtime = Convert.ToBoolean(columnNode.SelectSingleNode("@showtime").Value);
                }
                catch
                {

                }
                try
                {
                    mstrName = columnNode.SelectSingleNode("@name").Value;
                }
                catch
                {
                    mstrName = DateTime.Now.Ticks.ToString();
                }
                try
                {
                    dataMember = columnNode.SelectSingleNode("@datamember").Value;
                }
                catch
                {
                    dataMember = string.Empty;
                }
                try
                {
                    // Both spellings of the attribute are read. GetResults writes "displayText",
                    // and "displaytext" is also accepted.
                    if (columnNode.SelectSingleNode("@displayText") != null)
                    {
                        mstrDisplayText = columnNode.SelectSingleNode("@displayText").Value;
                    }
                    else if (columnNode.SelectSingleNode("@displaytext") != null)
                    {
                        mstrDisplayText = columnNode.SelectSingleNode("@displaytext").Value;
                    }
                }
                catch
                {
                    mstrDisplayText = string.Empty;
                }
                try
                {
                    mintWidth = Convert.ToInt32(columnNode.SelectSingleNode("@width").Value);
                }
                catch
                {
                    mintWidth = 0;
                }
                try
                {
                    mblnIsVisible = Convert.ToBoolean(columnNode.SelectSingleNode("@visible").Value);
                }
                catch
                {
                    // When the visible attribute is missing or cannot be read, the column is
                    // shown. This differs from the other constructors, which hide new columns.
                    mblnIsVisible = true;
                }
                try
                {
                    if (columnNode.SelectSingleNode("@visibleIndex") != null)
                    {
                        visibleIndex = Convert.ToInt32(columnNode.SelectSingleNode("@visibleIndex").Value);
                    }
                    else if (columnNode.SelectSingleNode("@visibleindex") != null)
                    {
                        visibleIndex = Convert.ToInt32(columnNode.SelectSingleNode("@visibleindex").Value);
                    }
                }
                catch
                {
                    visibleIndex = int.MaxValue;
                }
                try
                {
                    mintPrecision = Convert.ToInt32(columnNode.SelectSingleNode("@precision").Value);
                }
                catch
                {

                }
                // Without a dataType attribute, the column type stays at the enum default. These
                // values match Type.ToString() as written by GetResults.
                if (columnNode.SelectSingleNode("@dataType") != null)
                {
                    switch (columnNode.SelectSingleNode("@dataType").Value.ToLower())
                    {
                        case "numeric":
                            mColDataType = ColumnDataType.Numeric;
                            break;

                        case "datetime":
                            mColDataType = ColumnDataType.DateTime;
                            break;



                        default:
                            mColDataType = ColumnDataType.String;
                            break;
                    }
                }
            }
        }

        #endregion
        #region Functions
        /// <summary>
        /// Gets the output of the serialized class.
        /// </summary>
        /// <returns>A string representing the object's underlying information serialized as XML</returns>
        public virtual string GetResults()
        {
            StringBuilder strOut = new StringBuilder();
            // Text values are XML escaped so that the XmlNode constructor can read them back.
            strOut.Append("<column");
            strOut.AppendFormat(" datamember=\"{0}\"", SecurityElement.Escape(DataMember));
            strOut.AppendFormat(" name=\"{0}\"", SecurityElement.Escape(Name));
            strOut.AppendFormat(" displayText=\"{0}\"", SecurityElement.Escape(DisplayText));
            strOut.AppendFormat(" width=\"{0}\"", Width);
            strOut.AppendFormat(" visible=\"{0}\"", Visible);
            strOut.AppendFormat(" visibleIndex=\"{0}\"", VisibleIndex);
            strOut.AppendFormat(" precision=\"{0}\"", Precision);
            // Type is written as its enum name, which the XmlNode constructor reads back in lower
            // case.
            strOut.AppendFormat(" dataType=\"{0}\"", Type.ToString());
            strOut.AppendFormat(" showtime=\"{0}\"", ShowTime.ToString());
            strOut.Append(" />");
            return strOut.ToString();
        }
        #endregion
        public static int CompareVisualIndices(
            ColumnSettings setting1,
            ColumnSettings setting2)
        {
            // Higher indices sort first, and equal indices return -1 rather than 0.
            if (setting1.VisibleIndex >=
                setting2.VisibleIndex)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
        public void ParseDataType(SummaryField pField)
        {
            if (string.IsNullOrEmpty(pField.DataType))
            {
                return;
            }
            ParseDataType(pField.DataType.ToLower());

        }
        public void ParseDataType(SummaryInfoGroup pGroup)
        {
            if (pGroup.Field == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(pGroup.Field.DataType))
            {
                return;
            }
            ParseDataType(pGroup.Field.DataType.ToLower());

        }
        /// <summary>
        /// Matching is by suffix, for example "smallint" and "decimal" are numeric, and "datetime"
        /// and "date" are dates. A null value throws here, which the overloads above guard against.
        /// </summary>
        public void ParseDataType(string pDataType)
        {
            string pType = pDataType.ToLower();
            // Anything that ends in "int32" also ends in "int", so that test only repeats the
            // first one.
            if (pType.EndsWith("int") || pType.EndsWith("dec") || pType.EndsWith("int32") || pType.EndsWith("decimal") || pType.EndsWith("money"))
            {
                SetColumnType(ColumnDataType.Numeric);
            }
            else if (pType.EndsWith("date") || pType.EndsWith("time"))
            {
                SetColumnType(ColumnDataType.DateTime);
            }
            else
            {
                SetColumnType(ColumnDataType.String);
            }

        }

    }
}
