/*
 * Extends the field container settings with grid appearance: row and alternate-row colours, border
 * style, and whether a data grid is used at all. It plugs into the base class's XML round trip.
 * Initialize loads the shared attributes through the base and then its own four.
 * GetInheritedProperties supplies those same four attributes for GetResult to append inside the
 * settings element.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

namespace Velreto.Client.Charting.Admin
{
    public class GridContainerSettings : FieldContainerSettings
    {
        private Color _alternateRowColor;
        private Color _rowColor;
        private BorderStyle _borderStyle;
        /// <summary>
        /// Starts true, so grid mode stays on when the XML has no useDataGrid attribute or its
        /// value fails to parse.
        /// </summary>
        bool mblnUseDataGrid = true;

        

        [Category("Grid Settings")]
        public Color AlternateRowColor
        {
            get { return _alternateRowColor; }
            set { _alternateRowColor = value; }
        }

        [Category("Grid Settings")]       
        public Color RowColor
        {
            get { return _rowColor; }
            set { _rowColor = value; }
        }

        [Category("Grid Settings")]
        public BorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set { _borderStyle = value; }
        }

        [Category("Grid Settings")]
        [DefaultValue(true)]
        [Description("When set to false, document values will be displayed as a comma-delimited list and RowColor, AlternateRowColor, and BorderStyle will be ignored.")]        
        public bool UseDataGrid
        {
            get { return mblnUseDataGrid; }
            set { mblnUseDataGrid = value; }
        }
        

        /// <summary>
        /// The base call comes first so the shared attributes load before the grid ones; each grid
        /// attribute is guarded separately, and its field stays unchanged when the attribute is
        /// missing or malformed.
        /// </summary>
        public override void Initialize(XmlNode node)
        {
            base.Initialize(node);

            try
            {
                _rowColor = ColorTranslator.FromHtml(node.SelectSingleNode("@rowcolor").Value);
            }
            catch { }

            try
            {
                _alternateRowColor = ColorTranslator.FromHtml(node.SelectSingleNode("@alternaterowcolor").Value);
            }
            catch { }

            try
            {
                // BorderStyle is the Windows Forms enum; member names such as FixedSingle parse,
                // matching the ToString form that GetInheritedProperties writes.
                _borderStyle = (BorderStyle)Enum.Parse(typeof(BorderStyle), node.SelectSingleNode("@borderstyle").Value);
            }
            catch { }

            try
            {
                mblnUseDataGrid = Convert.ToBoolean(node.SelectSingleNode("@useDataGrid").Value);
            }
            catch { }
        }

        protected override String GetInheritedProperties()
        {
            // GetResult's Trim removes the leading and trailing spaces; the attribute names match
            // the ones Initialize reads, including the camel-case useDataGrid.
            return string.Format(" rowcolor=\"{0}\" alternaterowcolor=\"{1}\" borderstyle=\"{2}\" useDataGrid=\"{3}\" ",
                ColorTranslator.ToHtml(_rowColor),              
                ColorTranslator.ToHtml(_alternateRowColor),                 
                _borderStyle.ToString(),
                mblnUseDataGrid.ToString());
        }
        
    }
}
