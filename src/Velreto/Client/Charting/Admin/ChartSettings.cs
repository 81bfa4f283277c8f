/*
 * Holds the settings for pie charts and approach listings, plus two small WinForms helpers.
 * PieChartBaseSettings writes its fields into a hand-built string of XML attributes and reads them
 * back from an XmlDocument, so every attribute name written in GetInhertedProperties must match
 * the one read in InitializeInheritedProperties. ApproachListingSettings turns the chosen
 * ApproachDiscipline entries into a DataTable filter expression over an "ApproachDiscipline"
 * table. DataSourceEventArgs carries a data source and its index with an event, and
 * ReadOnlyCheckBox ignores user clicks.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Dundas;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using System.Data;
using Velreto.Client.Charting;
using Dundas.Gauges.WinControl;


namespace Velreto.Client.Charting.Admin
{
    public class PieChartBaseSettings : ChartingBaseSettings
    {
        private bool _showLegend = false;
        private string _legendTitle = null;
        private ChartDashStyle _borderLineStyle;
        private double _minGroupingValue = 0.0;
        private bool _showPointLabels = false;
        private DataPointLabelPosition _labelPosition;
        private bool _groupingPercent = false;
        private bool _displayPointAsPercent = false;
        
        #region Base

        #region Common Settings

        [Category("Basic Settings")]
        [DefaultValue(false)]
        [Description("Displays legend in chart area.")]
        [XmlAttribute("legendvisible")]
        public bool LegendVisible
        {
            get { return _showLegend; }
            set
            {
                _showLegend = value;
            }
        }

        [Category("Basic Settings")]
        [DefaultValue("")]
        [XmlAttribute("legendtitle")]
        public string LegendTitle
        {
            get
            {
                // Replacing null with "" here means callers of the property never see null, which
                // matches the declared default of "".
                if (_legendTitle == null)
                    _legendTitle = "";
                return _legendTitle;
            }
            set { _legendTitle= value; }
        }

        /// <summary>
        /// This property and DataPointLabelPosition are skipped by XmlSerializer, so they persist
        /// only as integer enum values through the attribute string below.
        /// </summary>
        [Category("Basic Settings")]
        [XmlIgnore]
        public ChartDashStyle BorderLineStyle
        {
            get { return _borderLineStyle; }
            set { _borderLineStyle = value; }
        }


        #endregion

        #region Data Settings
        [Category("Data Settings")]
        [Description("Groups all records below the given value in a single slice")]
        [XmlAttribute("mingroupingvalue")]
        public double MinGroupingValue
        {
            get { return _minGroupingValue; }
            set { _minGroupingValue = value;}
        }
       
        [Category("Data Settings")]
        [Description("When true, shows the data values of pie slices.")]
        [XmlAttribute("displaypointlabels")]
        public bool DisplayPointLabels
        {
            get { return _showPointLabels; }
            set { _showPointLabels = value; }
        }

        
        [Category("Data Settings")]
        [Description("Sets data labels inside or outside the pie chart")]
        [XmlIgnore]
        public DataPointLabelPosition DataPointLabelPosition
        {
            get { return _labelPosition; }
            set { _labelPosition = value; }
        }

        [Category("Data Settings")]
        [DefaultValue(false)]
        [Description("When true, MinGroupingValue is based of percentage of whole as opposed to data value.")]
        [XmlAttribute("groupbypercent")]
        public bool GroupByPercent
        {
            get { return _groupingPercent; }
            set { _groupingPercent = value; }
        }

        [Category("Data Settings")]
        [DefaultValue(false)]
        [Description("When true, data point values are displayes as a percentage of the total.")]
        [XmlAttribute("displayPointAsPercent")]
        public bool DisplayPointAsPercent
        {
            get { return _displayPointAsPercent; }
            set { _displayPointAsPercent = value; }
        }
        #endregion

        #region Helpers


        /// <summary>
        /// Enums are written as their integer values and booleans as "True"/"False", which is the
        /// form Convert.ToInt32 and Convert.ToBoolean accept when reading. DisplayPointLabels is
        /// written under the name showdatapoints, not its XmlAttribute name. The legend title is
        /// escaped so that quotes or angle brackets cannot break the attribute.
        /// </summary>
        protected override string GetInhertedProperties()
        {
            return string.Format("borderlinestyle=\"{0}\" groupbypercent=\"{1}\" datalabelposition=\"{2}\" " +
                "showdatapoints=\"{3}\" mingroupingvalue=\"{4}\" legendvisible=\"{5}\" legendtitle=\"{6}\" displayPointAsPercent=\"{7}\" ",
                (int)_borderLineStyle,_groupingPercent,(int)_labelPosition,_showPointLabels,_minGroupingValue,_showLegend,System.Security.SecurityElement.Escape(_legendTitle),
                _displayPointAsPercent);
        }

        protected override void InitializeInheritedProperties(XmlDocument doc)
        {
            // Each attribute is read in its own try/catch. A missing attribute (SelectSingleNode
            // returns null) or an unparseable value leaves that field at its current value and
            // does not stop the remaining reads. "//@name" takes the first such attribute anywhere
            // in the document.
            try{_borderLineStyle = (ChartDashStyle)Convert.ToInt32(doc.SelectSingleNode("//@borderlinestyle").Value);}
            catch{}
            try{_groupingPercent = Convert.ToBoolean(doc.SelectSingleNode("//@groupbypercent").Value);}
            catch { }
            try{_labelPosition = (DataPointLabelPosition)Convert.ToInt32(doc.SelectSingleNode("//@datalabelposition").Value);}
            catch { }
            try { _showPointLabels = Convert.ToBoolean(doc.SelectSingleNode("//@showdatapoints").Value); }
            catch  { }  
            try{_minGroupingValue = Convert.ToDouble(doc.SelectSingleNode("//@mingroupingvalue").Value);}
            catch  { }
            try{_showLegend = Convert.ToBoolean(doc.SelectSingleNode("//@legendvisible").Value);}
            catch{}
            // The raw attribute value is used here, and XmlDocument has already unescaped it,
            // which undoes the SecurityElement.Escape applied when writing.
            try{_legendTitle = doc.SelectSingleNode("//@legendtitle").Value;}
            catch{}
            try {_displayPointAsPercent = Convert.ToBoolean(doc.SelectSingleNode("//@displayPointAsPercent").Value);}
            catch { }
        }
        #endregion

        #endregion
    }
    public class ApproachListingSettings : ListContainerSettings
    {
        #region members
        //Not Serialized 
        DataSet xCPDiscipline = null;

        //Serialized 
        List<ApproachDiscipline> _disciplines;

        [Category("Advanced Settings"),
        XmlElement("disciplines"),
        Editor(typeof(ApproachDisciplineComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public List<ApproachDiscipline> Disciplines
        {
            // Creating the list on first access lets the designer's editor and the serializer add
            // entries without a null check.
            get
            {
                //Create the the disciplines referancecolelction if it is null
                //since it is serialized it is often null
                if (_disciplines == null)
                {
                    _disciplines = new List<ApproachDiscipline>();                    
                }
                return _disciplines;
            }

            set { _disciplines = value; }
        }

        #endregion
        public ApproachListingSettings()
        {
            // The constructor needs the "ClinicianSupport" cache entry to be present, or Copy is
            // called on null. Copy gives this instance its own DataSet, so changes to it do not
            // reach the cached one.
            xCPDiscipline = ((DataSet)Cache.GetCacheObject("ClinicianSupport")).Copy();
        }

        #region Helpers
        protected override string GetInheritedProperties()
        {
            return "";
        }

        /// <summary>
        /// An empty string means no filter. This is returned when no disciplines are chosen, when
        /// either table is missing from the data, or when the chosen set includes discipline 0.
        /// </summary>
        internal override string GetFilter(DataSet data)
        {
            if (_disciplines == null || _disciplines.Count == 0)
            {
                return String.Empty;
            }

            if (!data.Tables.Contains("Approach") || !data.Tables.Contains("ApproachDiscipline"))
            {
                return String.Empty;
            }

            List<String> ids = new List<string>();
            foreach (ApproachDiscipline d in _disciplines)
            {
                // ID 0 stands for every discipline. For example, the choices 3, 0, 5 add 3, then
                // clear the list at 0 and stop, so GetFilter returns "" and all approaches stay in
                // view.
                if (d.xCPDisciplineID == 0)
                {
                    ids.Clear();
                    break;
                }
                else
                {
                    // Repeated choices are added once, so 3, 5, 3 yields the list 3,5.
                    if(!ids.Contains(d.xCPDisciplineID.ToString()))
                        ids.Add(d.xCPDisciplineID.ToString());
                }
            }

            // For disciplines 3, 5 and 3 this lists the approaches that ApproachDiscipline gives
            // discipline 3 or 5, for example "CPApproachID in (-1,12,14)"; the -1 keeps the filter
            // valid, listing nothing, when no approach has those disciplines.
            if(ids.Count>0)
            {
                List<String> approachIDs = new List<string>(new string[] { "-1" });
                // The rows are found with a DataTable expression such as "xCPDisciplineID in
                // (3,5)". An approach linked to both disciplines appears twice in the result,
                // which an in-list tolerates.
                foreach (DataRow row in data.Tables["ApproachDiscipline"].Select(String.Format("xCPDisciplineID in ({0})", String.Join(",", ids.ToArray()))))
                    approachIDs.Add(row["CPApproachID"].ToString());
                return String.Format("CPApproachID in ({0})", String.Join(",", approachIDs.ToArray()));
            }
            
            return "";
        }
       #endregion
    }

    /// <summary>
    /// A default-constructed value has a disciplineID of 0, which GetFilter treats as "all
    /// disciplines".
    /// </summary>
    [XmlRoot("discipline")]
    public struct ApproachDiscipline
    {
        #region members
        int _disciplineID;
        string _description;
        #endregion

        #region Properties
        [XmlAttribute("disciplineid")]
        public int xCPDisciplineID
        {
            get { return _disciplineID; }
            set { _disciplineID = value; }
        }

        [XmlAttribute("description")]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        #endregion

        public ApproachDiscipline(int disciplineID, string description)
        {
            _disciplineID = disciplineID;
            _description = description;
        }
    }
    #region Helpers
    /// <summary>
    /// Used for readonly checkboxes for selecting appropriate settings.
    /// </summary>
    internal class ReadOnlyCheckBox : CheckBox
    {
        /// <summary>
        /// Not calling base.OnClick skips the CheckBox's own click handling, so a click neither
        /// toggles the check state nor raises Click. Checked can still be set from code.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            ////Do nothing, check box should be read only
        }
    }
    #endregion


    #region AdapterEventArgs
    /// <summary>
    /// Use to pass valus with adapter event
    /// </summary>
    public class DataSourceEventArgs : EventArgs
    {

        //Access Modifiers
        private DataSource _source;
        private int _index;

        /// <summary>
        /// Gets refernce to the datasource passed with event
        /// </summary>
        public DataSource DataSource
        {
            get { return _source; }
        }

        /// <summary>
        /// Gets the index of the datasource provided for the event.
        /// </summary>
        public int DataSourceIndex
        {
            get { return _index; }
        }

        //ctor
        //this class may only be constructed from within the client
        //possibly should only be a constructor where you pass the correct
        //datasource object. 
        public DataSourceEventArgs(int index, DataSource source)
        {
            // The index and source are only set here and exposed through getters, so the arguments
            // cannot change after the event is raised.
            _index = index;
            _source = source;
        }

    }
    #endregion
} 
