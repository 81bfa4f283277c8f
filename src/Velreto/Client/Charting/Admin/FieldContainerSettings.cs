/*
 * Holds display settings for a field container (label visibility, fonts, colours, alignment, label
 * position and auto-fill) and round-trips them through XML attributes. Initialize reads each
 * attribute from the given node on its own. GetResult writes the same attribute names back as one
 * self-closing settings element, so its output can be loaded into Initialize again. Subclasses
 * extend both directions: they override Initialize, calling the base, and GetInheritedProperties,
 * whose text GetResult appends after the shared attributes. The properties are plain get/set
 * wrappers, and their Category attributes group them in a property grid.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Xml;

namespace Velreto.Client.Charting.Admin
{
    public class FieldContainerSettings
    {

        private bool _isLabelVisible;
        private Font _labelFont;
        private Font _fieldFont;
        private ContentAlignment _alignment;
        private LabelPosition _labelPosition;
        /// <summary>
        /// Backs AutoFill; with no access modifier it is private, so subclasses cannot reach it,
        /// unlike the protected back colours.
        /// </summary>
        bool mblnIsAutoFill;
        private Color _labelcolor;
        protected Color _labelBackColor;

        private Color _color;
        protected Color _backColor;


        [Category("Appearance")]
        [DefaultValue(true)]
        public bool LabelVisible
        {
            get { return _isLabelVisible; }
            set { _isLabelVisible = value; }
        }

        [Category("Appearance")]
        public Font LabelFont
        {
            get { return _labelFont; }
            set { _labelFont = value; }
        }

        [Category("Appearance")]
        public Font FieldFont
        {
            get { return _fieldFont; }
            set { _fieldFont = value; }
        }

        [Category("Layout")]
        public ContentAlignment Alignment
        {
            get { return _alignment; }
            set { _alignment = value; }
        }

        [Category("Layout")]
        public LabelPosition LabelPosition
        {
            get { return _labelPosition; }
            set { _labelPosition = value; }
        }


        [Category("Layout")]
        public bool AutoFill
        {
            get { return mblnIsAutoFill; }
            set { mblnIsAutoFill = value; }
        }

        [Category("Appearance")]
        [DefaultValue("Black")]
        public Color LabelColor
        {
            get { return _labelcolor; }
            set { _labelcolor = value; }
        }

        [Category("Appearance")]
        public Color LabelBackColor
        {
            get { return _labelBackColor; }
            set { _labelBackColor = value; }
        }

        [Category("Appearance")]
        [DefaultValue("Black")]
        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }

        [Category("Appearance")]
        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }


        /// <summary>
        /// Each attribute read sits in its own empty catch. A missing attribute (SelectSingleNode
        /// returns null, so .Value throws) or a value that fails to parse leaves only that field at
        /// its previous value while the rest still load. A null node therefore changes nothing.
        /// </summary>
        public virtual void Initialize(XmlNode node)
        {
            try
            {
                // LabelVisible is stored under the attribute name displaychartname;
                // Convert.ToBoolean accepts True or False in any letter case, and any other text
                // throws and is ignored.
                _isLabelVisible = Convert.ToBoolean(node.SelectSingleNode("@displaychartname").Value);
            }
            catch { }

            // One Font converter serves both font attributes; it parses the same text form that
            // GetResult writes with ConvertToString.
            System.ComponentModel.TypeConverter converter = TypeDescriptor.GetConverter(typeof(Font));
            try
            {
                _labelFont = (Font)converter.ConvertFromString(node.SelectSingleNode("@labelfont").Value);


            }
            catch { }

            try
            {
                // The four colour lookups, like the other attributes, are read from this node only.
                _color = ColorTranslator.FromHtml(node.SelectSingleNode("@color").Value);
            }
            catch { }

            try
            {
                _backColor = ColorTranslator.FromHtml(node.SelectSingleNode("@backcolor").Value);
            }
            catch { }

            try
            {
                _labelcolor = ColorTranslator.FromHtml(node.SelectSingleNode("@labelcolor").Value);
            }
            catch { }

            try
            {
                _labelBackColor = ColorTranslator.FromHtml(node.SelectSingleNode("@labelbackcolor").Value);
            }
            catch { }

            try
            {
                _fieldFont = (Font)converter.ConvertFromString(node.SelectSingleNode("@fieldfont").Value);
            }
            catch { }

            try
            {

                // The Alignment property is stored as labelalignment; Enum.Parse is case-sensitive
                // here, so MiddleLeft loads but middleleft is dropped.
                _alignment = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), node.SelectSingleNode("@labelalignment").Value);


            }
            catch { }

            try
            {
                // The XPath name is case-sensitive, so the attribute must be spelled labelPosition
                // exactly, as GetResult writes it.
                _labelPosition = (LabelPosition)Enum.Parse(typeof(LabelPosition), node.SelectSingleNode("@labelPosition").Value);
            }
            catch { }

            try
            {
                mblnIsAutoFill = Convert.ToBoolean(node.SelectSingleNode("@autofill").Value);

            }
            catch { }

        }

        /// <summary>
        /// Each shared attribute is appended with a trailing space, then the trimmed subclass text
        /// follows. ColorTranslator.ToHtml writes known colours by name (Color.Red becomes Red) and
        /// others as #RRGGBB, which FromHtml reads back in Initialize; the alpha channel is not
        /// written.
        /// </summary>
        public string GetResult()
        {
            System.ComponentModel.TypeConverter converter = TypeDescriptor.GetConverter(typeof(Font));

            StringBuilder node = new StringBuilder();


            node.AppendFormat("color=\"{0}\" ", ColorTranslator.ToHtml(_color));
            node.AppendFormat("backcolor=\"{0}\" ", ColorTranslator.ToHtml(_backColor));

            node.AppendFormat("labelcolor=\"{0}\" ", ColorTranslator.ToHtml(_labelcolor));

            node.AppendFormat("labelbackcolor=\"{0}\" ", ColorTranslator.ToHtml(_labelBackColor));

            node.AppendFormat("displaychartname=\"{0}\" ", _isLabelVisible.ToString());

            node.AppendFormat("labelfont=\"{0}\" ", converter.ConvertToString(_labelFont));
            node.AppendFormat("fieldfont=\"{0}\" ", converter.ConvertToString(_fieldFont));
            node.AppendFormat("autofill=\"{0}\" ", mblnIsAutoFill.ToString());


            node.AppendFormat("labelalignment=\"{0}\" ", _alignment.ToString());
            node.AppendFormat("labelPosition=\"{0}\" ", _labelPosition.ToString());


            // With the base hook, the second placeholder is empty, so the element ends with the
            // labelPosition attribute, two spaces and the closing />.
            return string.Format("<settings {0} {1}/>", node, GetInheritedProperties().Trim());
        }

        /// <summary>
        /// Hook for subclasses to add attributes to GetResult; the base adds none, and the caller
        /// trims the returned text, so surrounding spaces do no harm.
        /// </summary>
        protected virtual String GetInheritedProperties()
        {
            return "";
        }


    }
}
