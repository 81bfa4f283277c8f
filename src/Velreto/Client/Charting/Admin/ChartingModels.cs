/*
 * Defines the event data for chart changes and a settings object for a chart's colours, gradient,
 * border and title that round-trips through an XML string. ChartingBaseSettings writes its fields
 * as attributes of one settings element in GetResult, with virtual hooks that let subclasses add
 * more attributes and inner content. GetSettingResults parses that string, and Initialize reads
 * each attribute back by XPath. Initialize then calls a virtual hook so subclasses can restore
 * their own fields.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.Drawing;
using Dundas.Charting.WinControl;
using System.Windows.Forms;
using System.Xml.Serialization;
using Velreto.Client.Charting.Admin;
namespace Velreto.Client.Charting.Admin {
    #region Enum, eventrags, etc setup
    /// <summary>
    /// Carries the affected chart and the action applied to it; both are set only by the
    /// constructor and exposed read-only.
    /// </summary>
    public class ChartChangedEventArgs : EventArgs {
        #region Private Memebers

        private ChartControlBase _chart;
        private ChartAction _action;

        #endregion Private Memebers

        #region Public Properties

        public ChartControlBase Chart {
            get { return _chart; }
        }

        public ChartAction Action {
            get { return _action; }
        }

        #endregion Public Properties

        #region Constructor(s)

        public ChartChangedEventArgs(ChartControlBase chart, ChartAction action) {
            this._chart = chart;
            this._action = action;
        }
        #endregion Constructor(s)
    }

    #endregion Enum, eventrags, etc setup

    #region Base Chart Settings
    /// <summary>
    /// Contains the modifiable properties for a chart.
    /// </summary>
    [DefaultProperty("LegendTitle")]
    public class ChartingBaseSettings {

        #region Private Members
        /// <summary>
        /// Until set or filled by Initialize, the colours are Color.Empty, the font is null, the
        /// flag is false and the width is zero.
        /// </summary>
        private Color _backColor;
        private Font _titleFont;
        private Color _titleColor;
        private bool _titleIsVisible;
        private Color _backGradEndColor;
        private GradientType _backGradType;
        private Color _borderLineColor;
        private int _borderLineWidth;
        

        #endregion Private Members

        #region Public Properties

        

        /// <summary>
        /// Gets or sets the back color.
        /// </summary>
        /// <value>The color of the back.</value>
        [Category("Appearance")]
        [DefaultValue("White")]
        [XmlAttribute("backColor")]
        public Color BackColor {
            // DefaultValue and XmlAttribute only inform the property grid and XmlSerializer;
            // GetResult and Initialize ignore them and use their own lowercase attribute names.
            get { return _backColor; }
            set { _backColor = value; }
        }

        /// <summary>
        /// Gets or sets the titles font.
        /// </summary>
        /// <value>The titles font.</value>
        [Category("Title Settings")]
        [XmlAttribute("titleFont")]
        public Font TitleFont {
            get { return _titleFont; }
            set { _titleFont = value; }
        }

        /// <summary>
        /// Gets or sets the color of the title.
        /// </summary>
        /// <value>The color of the title.</value>
        [Category("Title Settings"), DefaultValue("ControlText")]
        public Color TitleColor {
            get { return _titleColor; }
            set { _titleColor = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [title visible].
        /// </summary>
        /// <value><c>true</c> if [title visible]; otherwise, <c>false</c>.</value>
        [Category("Title Settings"), DefaultValue(true)]
        public bool TitleVisible {
            get { return _titleIsVisible; }
            set { _titleIsVisible = value; }
        }

        [Category("Appearance")]
        public Color BackGradientEndColor {
            get { return _backGradEndColor; }
            set { _backGradEndColor = value; }
        }

        [Category("Appearance")]
        public GradientType BackGradientType {
            get { return _backGradType; }
            set { _backGradType = value; }
        }

        [Category("Appearance")]
        public Color BorderLineColor {
            get { return _borderLineColor; }
            set { _borderLineColor = value; }
        }

        [Category("Appearance")]
        public int BorderLineWidth {
            // No range check, so a negative or zero width is stored and written out as given.
            get { return _borderLineWidth; }
            set { _borderLineWidth = value; }
        }
        #endregion Public Properties

        #region Methods
        /// <summary>
        /// Get the properties from object instantiated
        /// </summary>
        public XmlNode GetSettingResults() {
            XmlDocument doc = new XmlDocument();
            // LoadXml throws XmlException if the formatted string, including any subclass text, is
            // not well-formed.
            doc.LoadXml(GetResult());
            // Selecting "/" gets the document node, and a deep clone copies the settings element
            // with all its attributes and children.
            return doc.SelectSingleNode("/").CloneNode(true);
        }
        /// <summary>
        /// Initializes all the properties
        /// </summary>
        /// <param name="doc">The doc.</param>
        public void Initialize(XmlDocument doc) {

            // Each field has its own try block, so one missing attribute or one bad value skips
            // only that field. A missing attribute makes SelectSingleNode return null, and reading
            // Value then throws. The skipped field keeps its previous value.
            try {
                // "//@backcolor" searches the whole document; the root settings element comes
                // first in document order, so its attribute wins over any same-named attribute in
                // child content.
                _backColor = ColorTranslator.FromHtml(doc.SelectSingleNode("//@backcolor").Value);
            }
            catch { }
            try {
                _backGradEndColor = ColorTranslator.FromHtml(doc.SelectSingleNode("//@backgradientendcolor").Value);
            }
            catch { }
            try {
                // Stored as the integer written by the (int) cast in GetResult; Convert.ToInt32
                // accepts any integer, even one that is not a defined GradientType member.
                _backGradType = (GradientType)Convert.ToInt32(doc.SelectSingleNode("//@backgradienttype").Value);
            }
            catch { }
            try {
                // The font uses the same TypeDescriptor converter string that GetResult writes, so
                // the two stay symmetric.
                _titleFont = (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString(doc.SelectSingleNode("//@titlefont").Value);
            }
            catch { }
            try {
                _titleColor = ColorTranslator.FromHtml(doc.SelectSingleNode("//@titleColor").Value);
            }
            catch { }
            try {
                // Convert.ToBoolean accepts the "True"/"False" text that string.Format writes for
                // a bool.
                _titleIsVisible = Convert.ToBoolean(doc.SelectSingleNode("//@titleIsVisible").Value);
            }
            catch { }
            try {
                _borderLineColor = ColorTranslator.FromHtml(doc.SelectSingleNode("//@borderlinecolor").Value);
            }
            catch { }
            try {
                _borderLineWidth = Convert.ToInt32(doc.SelectSingleNode("//@borderlinewidth").Value);
            }
            catch { }
            // Runs after the base fields, even if every read above failed, so overrides see the
            // same document.
            InitializeInheritedProperties(doc);
        }

        /// <summary>
        /// Initializes the inherited properties.
        /// </summary>
        /// <param name="doc">The doc.</param>
        protected virtual void InitializeInheritedProperties(XmlDocument doc) {

        }
        /// <summary>
        /// Gets the result.
        /// </summary>
        protected virtual string GetResult() {
            
            // Placeholder {8} takes extra attributes and {9} the element's inner content. ToHtml
            // writes known colours by name (Color.White gives "White") and others as "#RRGGBB",
            // dropping alpha. For example, FromArgb(128,255,0,0) becomes "#FF0000" and reads back
            // as opaque red. Color.Empty becomes "", which FromHtml turns back into Color.Empty.
            return string.Format("<settings backcolor=\"{0}\" backgradientendcolor=\"{1}\" backgradienttype=\"{2}\" borderlinecolor=\"{3}\" borderlinewidth=\"{4}\" titlefont=\"{5}\" titleColor=\"{6}\" titleIsVisible=\"{7}\" {8}>{9}</settings>", 
                    ColorTranslator.ToHtml(_backColor),
                    ColorTranslator.ToHtml(_backGradEndColor),
                    (int)_backGradType,
                    ColorTranslator.ToHtml(_borderLineColor),
                    _borderLineWidth,
                    TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(_titleFont),
                    ColorTranslator.ToHtml(_titleColor),
                    _titleIsVisible,
                    GetInhertedProperties(),
                    GetChildProperties()

                    );
        }
        /// <summary>
        /// Gets the child properties.
        /// </summary>
        protected virtual string GetChildProperties() {

            // The default adds no inner content, so the settings element is written with empty
            // content.
            return string.Empty;
        }
        /// <summary>
        /// Gets the inherted properties.
        /// </summary>
        protected virtual string GetInhertedProperties() {
            // The default adds no attributes, leaving only a trailing space before ">", which
            // still parses.
            return string.Empty;
        }

        #endregion Methods
    }
    #endregion Base Chart Settings


}
