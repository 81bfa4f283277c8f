/*
 * Holds a gauge chart's settings, which a property grid edits and which are written to XML text
 * and read back from it. Scale values are stored as doubles, with NaN meaning "not set", and are
 * exposed as strings so that a blank entry clears them. GetInhertedProperties writes these values
 * as attributes and InitializeInheritedProperties parses them back under the same names; ranges
 * and gauge values go through GetChildProperties and are rebuilt on load. The parent gauge reaches
 * each range at load time or through SetParent, and LabelledRangeCollectionEditor uses it to
 * create new ranges and to redraw after a removal.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dundas.Gauges.WinControl;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Velreto.Client.Charting.Admin
{
    [XmlRoot("gaguesettings")]
    public class GaugeBaseSettings : ChartingBaseSettings
    {
        /// <summary>
        /// Gauge handed to new and loaded ranges; when it is null, loaded ranges are built from
        /// their XML node alone.
        /// </summary>
        internal GaugeContainer parent;
        /// <summary>
        /// NaN marks an unset value: the string properties return "" for it and
        /// GetInhertedProperties writes an empty attribute.
        /// </summary>
        double _majorTick = double.NaN, _minorTick = double.NaN, _minValue = double.NaN, _maxValue = double.NaN;
        float _locationX = 2f, _locationY = 2f;
        bool _autoFit = true;
        float _titleWidth = 150f, _titleHeight = 20f;
        List<LabelledRange> _ranges;
        GaugeDashStyle _dashStyle;
        List<GaugeValueSettings> _rangeSettings;

        [Category("Appearance")]
        [DefaultValue("")]
        [XmlAttribute("majorTick")]
        public string MajorTick
        {
            // Convert.ToString follows the current culture, so 2.5 reads "2,5" where the comma is
            // the decimal separator.
            get { return !double.IsNaN(_majorTick) ? Convert.ToString(_majorTick) : ""; }
            set
            {
                // Blank or whitespace-only input clears the value to NaN; null input throws from
                // Trim before this check.
                if (value.Trim().Length == 0)
                {
                    _majorTick = double.NaN;
                    return;
                }
                // Any parse failure, such as "abc", becomes one Exception with a fixed message.
                // For example, "12.5" stores 12.5, and "  " stores NaN and reads back as "".
                // MinorTick, MinValue and MaxValue follow the same rule.
                try
                {
                    _majorTick = Convert.ToDouble(value);
                }
                catch
                {
                    throw new Exception("Value must be numeric or blank.");
                }
            }
        }

        [Category("Appearance")]
        [DefaultValue("")]
        [XmlAttribute("minorTick")]
        public string MinorTick
        {
            get { return !double.IsNaN(_minorTick) ? Convert.ToString(_minorTick) : ""; }
            set
            {
                if (value.Trim().Length == 0)
                {
                    _minorTick = double.NaN;
                    return;
                }
                try
                {
                    _minorTick = Convert.ToDouble(value);
                }
                catch
                {
                    throw new Exception("Value must be numeric or blank.");
                }
            }
        }

        [Category("Data Settings")]
        [DefaultValue("0")]
        [XmlAttribute("minValue")]
        public string MinValue
        {
            get { return !double.IsNaN(_minValue) ? Convert.ToString(_minValue) : ""; }
            set
            {
                if (value.Trim().Length == 0)
                {
                    _minValue = double.NaN;
                    return;
                }
                try
                {
                    _minValue = Convert.ToDouble(value);
                }
                catch
                {
                    throw new Exception("Value must be numeric or blank.");
                }
            }
        }

        [Category("Data Settings")]
        [DefaultValue("100")]
        [XmlAttribute("maxValue")]
        public string MaxValue
        {
            get { return !double.IsNaN(_maxValue) ? Convert.ToString(_maxValue) : ""; }
            set
            {
                if (value.Trim().Length == 0)
                {
                    _maxValue = double.NaN;
                    return;
                }
                try
                {
                    _maxValue = Convert.ToDouble(value);
                }
                catch
                {
                    throw new Exception("Value must be numeric or blank.");
                }
            }
        }

        /// <summary>
        /// Title position and size start at 2, 2 and 150 by 20, and AutoFit starts true; all five
        /// round-trip through the titleX, titleY, titleWidth, titleHeight and autoFit attributes.
        /// </summary>
        [Category("Title Settings")]
        [XmlAttribute("titleX")]
        public float TitleX { get { return _locationX; } set { _locationX = value; } }

        [Category("Title Settings")]
        [XmlAttribute("titleY")]
        public float TitleY { get { return _locationY; } set { _locationY = value; } }

        [Category("Title Settings")]
        [XmlAttribute("autoFit")]
        public bool AutoFit { get { return _autoFit; } set { _autoFit = value; } }

        [Category("Title Settings")]
        [XmlAttribute("titleWidth")]
        public float TitleWidth { get { return _titleWidth; } set { _titleWidth = value; } }

        [Category("Title Settings")]
        [XmlAttribute("titleHeight")]
        public float TitleHeight { get { return _titleHeight; } set { _titleHeight = value; } }

        [Category("Data Settings")]
        [Editor(typeof(LabelledRangeCollectionEditor), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.All), NotifyParentProperty(true)]
        [XmlElement("ranges")]
        public List<LabelledRange> Ranges
        {
            get
            {
                // Created lazily so callers and the serializer never see null; assigning null just
                // makes the next read create a fresh empty list.
                if (_ranges == null)
                    _ranges = new List<LabelledRange>();
                return _ranges;
            }
            set { _ranges = value; }
        }

        [Category("Appearance")]
        [XmlAttribute("borderLineStyle")]
        public GaugeDashStyle BorderLineStyle { get { return _dashStyle; } set { _dashStyle = value; } }

        public GaugeBaseSettings(GaugeContainer gauge) { parent = gauge; }

        [Category("Data Settings")]
        [XmlElement("Values")]
        public List<GaugeValueSettings> GaugeValues
        {
            get
            {
                if (_rangeSettings == null)
                    _rangeSettings = new List<GaugeValueSettings>();
                return _rangeSettings;
            }
            set { _rangeSettings = value; }
        }

        /// <summary>
        /// The returned text has a leading and a trailing space so it can be concatenated into an
        /// element. An unset min with a max of 100 gives minValue="" maxValue="100", and the dash
        /// style is written by its enum name.
        /// </summary>
        protected override string GetInhertedProperties()
        {
            return string.Format(" borderLineStyle=\"{0}\" minValue=\"{1}\" maxValue=\"{2}\" majorTick=\"{3}\" minorTick=\"{4}\"" +
                " titleX=\"{5}\" titleY=\"{6}\" autoFit=\"{7}\" titleWidth=\"{8}\" titleHeight=\"{9}\" ",
                _dashStyle,
                double.IsNaN(_minValue) ? "" : Convert.ToString(_minValue),
                double.IsNaN(_maxValue) ? "" : Convert.ToString(_maxValue),
                double.IsNaN(_majorTick) ? "" : Convert.ToString(_majorTick),
                double.IsNaN(_minorTick) ? "" : Convert.ToString(_minorTick),
                _locationX,
                _locationY,
                _autoFit,
                TitleWidth,
                TitleHeight);
        }

        protected override string GetChildProperties()
        {
            // Placeholder {1} takes the ranges and {0} the gauge values, so ranges are written
            // first; each item supplies its own element text.
            string str = "<ranges>{1}</ranges>" +
                "<gaugevalues>{0}</gaugevalues>";
            StringBuilder sb = new StringBuilder();
            foreach (GaugeValueSettings val in this.GaugeValues)
            {
                sb.Append(val.GetTemplate());
            }
            StringBuilder sb2 = new StringBuilder();
            foreach (LabelledRange range in this.Ranges)
            { sb2.Append(range.GetResult()); }
            return string.Format(str, sb.ToString(), sb2.ToString());
        }

        protected override void InitializeInheritedProperties(XmlDocument doc)
        {
            // Base state loads first, then each attribute is read from the first match of //@name
            // anywhere in the document.
            base.InitializeInheritedProperties(doc);
            // A missing attribute (null node) or unparsable text, including an empty value, is
            // swallowed and leaves the field as it was, so an empty attribute does not clear a
            // value already set.
            try { _minValue = Convert.ToDouble(doc.SelectSingleNode("//@minValue").Value); }
            catch { }
            try { _maxValue = Convert.ToDouble(doc.SelectSingleNode("//@maxValue").Value); }
            catch { }
            try { _minorTick = Convert.ToDouble(doc.SelectSingleNode("//@minorTick").Value); }
            catch { }
            try { _majorTick = Convert.ToDouble(doc.SelectSingleNode("//@majorTick").Value); }
            catch { }
            // Unlike the numeric fields, the dash style is reset first, so a missing or unknown
            // borderLineStyle yields the enum's default rather than the previous value.
            _dashStyle = default(GaugeDashStyle);
            try { _dashStyle = (GaugeDashStyle)Enum.Parse(typeof(GaugeDashStyle), doc.SelectSingleNode("//@borderLineStyle").Value); }
            catch { }
            try { _locationX = (float)Convert.ToDouble(doc.SelectSingleNode("//@titleX").Value); }
            catch { }
            try { _locationY = (float)Convert.ToDouble(doc.SelectSingleNode("//@titleY").Value); }
            catch { }
            try { _titleWidth = (float)Convert.ToDouble(doc.SelectSingleNode("//@titleWidth").Value); }
            catch { }
            try { _titleHeight = (float)Convert.ToDouble(doc.SelectSingleNode("//@titleHeight").Value); }
            catch { }
            try { _autoFit = Convert.ToBoolean(doc.SelectSingleNode("//@autoFit").Value); }
            catch { }
            // Both lists are replaced rather than merged, so loading discards ranges and values
            // already held.
            _ranges = new List<LabelledRange>();
            foreach (XmlNode n in doc.SelectNodes("//ranges/range"))
            {
                LabelledRange range = null;
                // Without a parent the range is built straight from the node; with one, it gets
                // the gauge first and then reads the node.
                if (parent == null)
                    range = new LabelledRange(n);
                else
                {
                    range = new LabelledRange(parent);
                    range.Initialize(n);
                }
                // A range equal to one already added is skipped; equality is whatever
                // LabelledRange defines.
                if (!_ranges.Contains(range))
                    _ranges.Add(range);
            }
            _rangeSettings = new List<GaugeValueSettings>();
            foreach (XmlNode n in doc.SelectNodes("//gaugevalues/value"))
            {
                // A value node lacking dbvalue or rangevalue makes this constructor throw, and
                // nothing here catches it.
                GaugeValueSettings settings = new GaugeValueSettings(n);
                if (!_rangeSettings.Contains(settings))
                    _rangeSettings.Add(settings);
            }
        }

        /// <summary>
        /// Moves every range to the new gauge and redraws it, so ranges loaded without a parent can
        /// be attached once the gauge exists.
        /// </summary>
        public void SetParent(GaugeContainer gauge)
        {
            this.parent = gauge;
            foreach (LabelledRange r in this.Ranges)
            {
                r.SetParent(this.parent);
                r.RedrawControls();
            }
        }

    }

    /// <summary>
    /// Maps one data value, kept as text, to a numeric position on the gauge, serialized as a value
    /// element.
    /// </summary>
    [XmlRoot("value")]
    public class GaugeValueSettings
    {
        string _stringVal;
        double _val;

        [XmlAttribute("dbvalue")]
        public string DataValue { get { return _stringVal; } set { _stringVal = value; } }

        [XmlAttribute("rangevalue")]
        public double RangeValue { get { return _val; } set { _val = value; } }

        public GaugeValueSettings(string dbValue, int rangeValue)
        {
            this._stringVal = dbValue;
            this._val = rangeValue;
        }

        public GaugeValueSettings() { }

        public GaugeValueSettings(XmlNode node)
        {
            _stringVal = node.SelectSingleNode("@dbvalue").Value;
            _val = Convert.ToDouble(node.SelectSingleNode("@rangevalue").Value);
        }

        internal string GetTemplate()
        {
            // The data value is escaped for XML, so "a<b" is written as "a&lt;b"; the range value
            // is formatted with the current culture.
            return string.Format("<value dbvalue=\"{0}\" rangevalue=\"{1}\" />", System.Security.SecurityElement.Escape(this.DataValue), this.RangeValue);
        }
    }

    /// <summary>
    /// Property-grid editor for the Ranges list: it names new ranges, redraws gauges after a
    /// removal and forwards item property edits.
    /// </summary>
    class LabelledRangeCollectionEditor : System.ComponentModel.Design.CollectionEditor
    {
        /// <summary>
        /// Static, so one subscriber list hears edits from every editor instance; the sender is the
        /// editor that forwarded the edit.
        /// </summary>
        public static event PropertyValueChangedEventHandler CollectionChanged;

        public LabelledRangeCollectionEditor(Type type)
            : base(type)
        { }
        protected override bool CanRemoveInstance(object value) { return true; }
        protected override bool CanSelectMultipleInstances() { return false; }
        protected override void ShowHelp() { base.ShowHelp(); }
        /// <summary>
        /// Context.Instance is the settings object whose Ranges are being edited; the cast throws
        /// if the editor is attached to another type.
        /// </summary>
        protected override object CreateInstance(Type itemType)
        {

            GaugeBaseSettings base_obj = (GaugeBaseSettings)(Context.Instance);
            // Starts with "Range" plus the count, then takes the highest unused suffix from 1 to
            // count minus 1. For example, Range1, Range3 and Range4 give count 3 and the default
            // "Range3", but Range2 is unused, so "Range2" is returned. If no suffix is free, the
            // default stands.
            string stringVal = "Range" + base_obj.Ranges.Count.ToString();
            for (int count = 0; count < base_obj.Ranges.Count; ++count)
            {
                if (count > 0 && base_obj.Ranges.FindIndex(delegate(LabelledRange r) { return r.Name == "Range" + count.ToString(); }) == -1)
                    stringVal = "Range" + count.ToString();
            }
            LabelledRange sinRange = new LabelledRange(base_obj.parent);
            sinRange.Name = stringVal;
            return sinRange;
        }
        protected override Type[] CreateNewItemTypes() { return new Type[] { typeof(LabelledRange) }; }
        protected override string GetDisplayText(object value) { return base.GetDisplayText(value); }
        protected override object SetItems(object editValue, object[] value) { return base.SetItems(editValue, value); }
        protected override void DestroyInstance(object instance)
        {
            // After the base removes the instance, every labelled gauge on the parent is redrawn
            // from the current Ranges list.
            base.DestroyInstance(instance);
            GaugeBaseSettings lsetting = (GaugeBaseSettings)Context.Instance;
            ChartLibrary.RedrawLabelledGauges(lsetting.parent, lsetting.Ranges);
        }
        protected override System.ComponentModel.Design.CollectionEditor.CollectionForm CreateCollectionForm()
        {
            System.ComponentModel.Design.CollectionEditor.CollectionForm form = base.CreateCollectionForm();
            // Searches two levels deep in the form's controls for the item PropertyGrid and hooks
            // its change event; a grid nested deeper is not found.
            foreach (object o in form.Controls)
            {
                foreach (Control c in ((Control)o).Controls)
                {
                    if (c is PropertyGrid)
                    {
                        ((PropertyGrid)c).PropertyValueChanged += new PropertyValueChangedEventHandler(LabelledRangeCollectionEditor_PropertyValueChanged);
                    }
                }
            }
            return form;
        }
        void LabelledRangeCollectionEditor_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Re-raises an item property change on the static event, but only when someone is
            // subscribed.
            if (CollectionChanged != null)
            {
                CollectionChanged(this, e);
            }
        }
    }

}//End of namespace
