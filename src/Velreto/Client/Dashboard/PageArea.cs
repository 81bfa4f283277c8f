/*
 * Models one rectangular area of a dashboard page: its name, grid row and column, spans, and
 * either a live control (a chart or a Label) or the XML node it was read from. Initialize reads a
 * pagearea node. It picks Chart when there is a chart child, loaded now unless lazy;
 * DrawingElement for a label child, built at once as a Label; and NotSet otherwise. GetResult
 * writes the area back in the same XML shape. Map and SetDataSource push data into chart controls,
 * and Map marks the area as loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Charting;
using System.Xml;
using Velreto.Client.Dashboard.Admin;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Text;


namespace Velreto.Client.Dashboard
{
    /// <summary>
    /// A Page Area represents a distinct area of a Page.  It will
    /// have a name and location within the page, and will either
    /// have a Control (say a bar chart), or in lazy load mode, a
    /// Control Description and Source to pull it together later.
    /// </summary>
    public class PageArea
    {
        #region Private Members

        //Track the control/chart that this page area will display

        private XmlNode mnodChartSource;
        private bool mblnIsLoaded;

        //Properties about the location and name of the PageArea
        private string           mstrName;
        private Page             mpageParent;
        private bool             mblnIsDesignMode;

        private Control   mobjChart;
        private AreaType  _areaType = AreaType.NotSet;
        private int             midxRowPosition;
        private int             midxColPosition;
        private int             mintRowSpan;
        private int             mintColSpan;

        private PageAreaAdmin    mPageAreaAdmin = null;
        #endregion

        #region Public Properties
        //Indicate whether this chart has been loaded (ie. with data)
        public bool Loaded
        {
            get { return mblnIsLoaded; }
            set { mblnIsLoaded = value; }
        }
        /// <summary>
        /// True only when the area has neither a control nor a source node, so a lazy chart area
        /// whose control is still null still counts as filled.
        /// </summary>
        public bool Empty
        {
        get { return (mobjChart == null && mnodChartSource == null);}
        }
        public string Name
        {
            get
            {
                return mstrName;
            }
        }


        public Page Parent
        {
            get
            {
                return mpageParent;
            }
            set
            {
                mpageParent = value;
            }
        }

        public bool DesignMode
        {
            get
            {
                return mblnIsDesignMode;
            }
            set
            {
                mblnIsDesignMode = value;
            }
        }

        public Control Chart
        {
            get
            {
                return mobjChart;
            }
            set
            {
                mobjChart = value;
            }
        }

        public int RowPosition
        {
            get
            {
                return midxRowPosition;
            }
            set
            {
                midxRowPosition = value;
            }
        }

        public int ColumnPosition
        {
            get
            {
                return midxColPosition;
            }
            set
            {
                midxColPosition = value;
            }
        }

        public int RowSpan
        {
            get
            {
                return mintRowSpan;
            }
            set
            {
                mintRowSpan = value;
            }
        }

        public int ColSpan
        {
            get
            {
                return mintColSpan;
            }
            set
            {
                mintColSpan = value;
            }
        }

        /// <summary>
        /// Reads through the parent page, so Parent must be set first.
        /// </summary>
        public Dashboard Dashboard
        {
            get { return mpageParent.Dashboard; }
        }
        public AreaType AreaType
        {
            get { return _areaType; }
            set { _areaType = value; }
        }

        public PageAreaAdmin PageAreaAdmin
        {
            get
            {
                return mPageAreaAdmin;
            }
            set
            {
                mPageAreaAdmin = value;
            }
        }


        #endregion

        #region Constructors

        //Create new PageArea and set publicly accessible vars
        public PageArea(string name, int rows, int columns)
        {
            // This constructor leaves both positions at 0, the parent null and the type NotSet.
            mstrName = name;
            mintRowSpan = rows;
            mintColSpan = columns;
        }

        public PageArea(Page pageParent, XmlNode pNode, bool pblnIsLazy, bool pblnIsAdmin)
        {
            mpageParent = pageParent;
            // Design mode is stored before Initialize runs because LoadChart passes it to
            // GetChart.
            mblnIsDesignMode = pblnIsAdmin;
            Initialize(pNode, pblnIsLazy);
        }

        #endregion

        /// <summary>
        /// Creates a copy of this page area
        /// </summary>
        /// <returns></returns>
        public PageArea Clone()
        {
            // The copy shares this area's Chart control and XmlNode objects rather than
            // duplicating them. Loaded, AreaType and PageAreaAdmin are not copied, so the clone's
            // AreaType stays NotSet until DetermineType runs.
            PageArea pa = new PageArea(mstrName, mintRowSpan, mintColSpan);
            pa.ColumnPosition = ColumnPosition;
            pa.RowPosition = RowPosition;
            pa.DesignMode = DesignMode;
            pa.Parent = Parent;
            pa.Chart = Chart;
            pa.mnodChartSource = mnodChartSource;
            return pa;

        }

        public void Initialize(XmlNode pNode)
        {
            Initialize(pNode, false);
        }

        //Load the PageArea from XML
        public void Initialize(XmlNode pNode, bool pblnIsLazy)
        {
            // A null node leaves every field as it was. Otherwise all five attributes must exist,
            // because Value on a missing attribute throws, and the four numeric ones must be
            // integer text for Convert.ToInt32.
            if (pNode != null)
            {
                mstrName = pNode.SelectSingleNode("@name").Value;
                mintRowSpan = Convert.ToInt32(pNode.SelectSingleNode("@rowspan").Value);
                mintColSpan = Convert.ToInt32(pNode.SelectSingleNode("@colspan").Value);
                midxRowPosition = Convert.ToInt32(pNode.SelectSingleNode("@rowposition").Value);
                midxColPosition = Convert.ToInt32(pNode.SelectSingleNode("@colposition").Value);

               

                // A chart child takes precedence; a label child is looked for only when there is
                // none.
                mnodChartSource = pNode.SelectSingleNode("chart");
                if(mnodChartSource ==null)
                {
                    mnodChartSource =  pNode.SelectSingleNode("label");
                    if (mnodChartSource == null)              
                    {
                        _areaType = AreaType.NotSet;
                    }
                    else
                    {
                        _areaType = AreaType.DrawingElement;
                       LoadControl(mnodChartSource);
                    }
                }
                else
                {
                    // In lazy mode only the node is kept and the control stays null; GetResult
                    // then writes the node back unchanged.
                    AreaType = AreaType.Chart;
                    //Determine if we should load the data as well as the chart
                    if (!pblnIsLazy) LoadChart(mnodChartSource);
                }
            }

        }

        /// <summary>
        /// Builds a Label from the label node's inner text. Font, color and backgroundcolor are
        /// each optional: a missing attribute or an unparsable value falls into its empty catch,
        /// which leaves only that property at the Label's default. Colors use HTML notation as read
        /// by ColorTranslator.FromHtml, and the font uses the Font type converter's string form,
        /// the same forms GetResult writes.
        /// </summary>
        private void LoadControl(XmlNode mnodChartSource)
        {
            Label lab = new Label();
            lab.Text = mnodChartSource.InnerText;
           
            try
            {
                TypeConverter converter = TypeDescriptor.GetConverter(typeof(Font));
                string font = mnodChartSource.SelectSingleNode("@font").Value;
                lab.Font = (Font)converter.ConvertFromString(font);
            }
            catch { }// has no font 

            try
            {
                string col = mnodChartSource.SelectSingleNode("@color").Value;
                lab.ForeColor = ColorTranslator.FromHtml(col);
            }
            catch { }// has no color

            try
            {
                string col = mnodChartSource.SelectSingleNode("@backgroundcolor").Value;
                lab.BackColor = ColorTranslator.FromHtml(col);
            }
            catch { }//has no background color

            Chart = lab;
        }

        /// <summary>
        /// Labels, other controls and a null control all report false; only chart controls are
        /// asked.
        /// </summary>
        public bool IsDatabound()
        {
            bool dataBound = false;

            if (Chart != null && Chart is ChartControlBase)
            {
                dataBound = ((ChartControlBase)Chart).IsDatabound();

            }
            return dataBound;
        }
        private void LoadChart(XmlNode mnodChartSource)
        {
            // The id attribute must be present and numeric.
            int intID = Convert.ToInt32(mnodChartSource.SelectSingleNode("@id").Value);
            mobjChart = ChartControlBase.GetChart(intID, mblnIsDesignMode);
            // Drilldown stays on only when both the parent dashboard and the chart itself allow
            // it, which needs Parent and its Dashboard to be set.
            if (mobjChart != null)

                ((ChartControlBase)mobjChart).AllowDrilldown = Parent.Dashboard.AllowDrilldown && ((ChartControlBase)mobjChart).AllowDrilldown;
           
        }

        public String GetResult()
        {
            StringBuilder xml = new StringBuilder();

            // For an area named A that spans 1 row and 2 columns at row 0, column 1, this opening
            // element carries name A, rowspan 1, colspan 2, rowposition 0 and colposition 1.
            xml.AppendFormat("<pagearea name=\"{0}\" rowspan=\"{1}\" colspan=\"{2}\" rowposition=\"{3}\" colposition=\"{4}\">\n",
                Name, RowSpan, ColSpan, RowPosition, ColumnPosition);

            // A live control takes priority over the stored node. A control that is neither a
            // chart nor a Label writes no child, and an area with neither a control nor a node
            // gives an empty pagearea element.
            if (mobjChart != null)
            {
                if (mobjChart is ChartControlBase)
                {
                    xml.AppendFormat("<chart id=\"{0}\" displayname=\"{1}\" />",
                        ((ChartControlBase)mobjChart).ID, ((ChartControlBase)mobjChart).DisplayName);
                }
                else if (mobjChart is Label)
                {
                    // Font, foreground and background are written in the same string forms
                    // LoadControl reads, and the text is escaped, so a label survives being saved
                    // and read again.
                    TypeConverter converter = TypeDescriptor.GetConverter(typeof(Font));
                    xml.AppendFormat("<label font=\"{0}\" color=\"{1}\" backgroundcolor=\"{2}\">{3}</label>", 
                        converter.ConvertToString(((Label)mobjChart).Font),
                        ColorTranslator.ToHtml(mobjChart.ForeColor),
                        ColorTranslator.ToHtml(mobjChart.BackColor),
                        System.Security.SecurityElement.Escape(((Label)mobjChart).Text));
                }
            }
            else if (mnodChartSource != null)
            {
                // Keeps a lazily loaded area's original chart or label node word for word.
                xml.Append(mnodChartSource.OuterXml);
            }
            xml.AppendLine("</pagearea>");

            return xml.ToString();

        }

        /// <summary>
        /// Container charts have their series cleared before mapping and their points aligned by
        /// axis label afterwards; other charts are mapped directly. Loaded becomes true whatever
        /// the control is, even a Label or null.
        /// </summary>
        internal void Map()
        {
            if (Chart is ChartControlBase)
            {
                if (Chart is ChartContainer)
                {
                    ((ChartContainer)Chart).ClearSeries();
                    ((ChartControlBase)(ChartContainer)Chart).Map();
                    ((ChartContainer)Chart).AlignPointsByAxisLabel();
                }
                else
                {
                    ((ChartControlBase)Chart).Map();
                }
            }
            mblnIsLoaded = true;
        }

        internal void SetDataSource(string id, DataSet data)
        {

            // Only chart controls take data. The data source whose ReportID equals id receives the
            // data set through the chart's mapping. With no match, a List-type chart takes the
            // whole data set as its series, and any other chart ignores it.
            if (Chart is ChartControlBase)
            {
                ChartControlBase c = Chart as ChartControlBase;

               DataSource ds = c.Mapping.DataSources.Find(
                    delegate(DataSource s)
                    {
                        return s.ReportID == id;
                    });
                if (ds != null)
                {
                    c.Mapping.SetDataSource(ds, data);
                } else
                    if (c.Type == ChartType.List)
                        ((ListingContainer)c).SetSeries(data);

            }
        }

        /// <summary>
        /// Fills in only a NotSet type, from the control actually held: a chart control gives
        /// Chart, any other control gives DrawingElement, and no control keeps NotSet. This matters
        /// after the name-and-span constructor or Clone, neither of which sets the type.
        /// </summary>
        internal void DetermineType()
        {
            if (AreaType == AreaType.NotSet)
            {
                if (mobjChart == null) return;
                if (mobjChart is ChartControlBase) AreaType = AreaType.Chart;
                else AreaType = AreaType.DrawingElement;
            }

        }
    }
}
