/*
 * Wraps a chart control in a user control that can be saved to and rebuilt from an XML template,
 * bound to data rows, styled, and clicked through to drill-down reports. Initialize loads the
 * chart layout and an optional settings block, then shows a loading label until data is bound.
 * SetSeries binds each data source to a named series, creating a chart area and legend per source
 * for pie charts, and ends by calling OnDataMapped to reveal the chart. Column and line settings
 * share one settings type and pies use another; the last one applied is cached in _settings, so
 * GetTemplate and later bindings reuse it. DisplayType should be set before settings are applied
 * or series are bound, because several steps branch on it.
 */
using System;
using System.Data;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Dundas.Charting.WinControl;

using Velreto.Client.Charting.Admin;

namespace Velreto.Client.Charting
{
    /// <summary>
    /// Contains a DundasChart control for creating charting graphics.
    /// </summary>
    public class ChartContainer : ChartControlBase
    {
        /// <summary>
        /// Current display type. SetChartType writes it, and SetStyles may overwrite it without
        /// retyping the series.
        /// </summary>
        private ChartingTypes _type;
        /// <summary>
        /// Settings object last applied through SetSettings. GetColumnChartSettings and
        /// GetPieChartSettings return it instead of reading the chart back, and ChartTitle takes
        /// its title font from it.
        /// </summary>
        private ChartingBaseSettings _settings;
        /// <summary>
        /// Sum of the last bound series' Y values, each rounded to an int, used as the denominator
        /// for percent labels; when it stays zero no percent labels are written.
        /// </summary>
        private int mintSeriesYSum;
        /// <summary>
        /// When true the axis limits are left as NaN so the chart scales itself. SetSettings for
        /// column settings replaces it, and GetColumnChartSettings reports explicit limits only
        /// when it is false.
        /// </summary>
        private bool _autoScale = true;
        /// <summary>
        /// Mirrors ShowLabelAsValue on every series; series created later copy it when they are
        /// added.
        /// </summary>
        private bool _showDataPoints;
        private List<ChartAreaLocation> seriesLocations = new List<ChartAreaLocation>();
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Title text kept even while the chart has no Title object, so reading ChartTitle can
        /// create one carrying this text.
        /// </summary>
        private string _title = string.Empty;
        /// <summary>
        /// Child chart control created in InitializeComponent with one area, one legend and one
        /// series, each named Default.
        /// </summary>
        private Chart dundasChart;

        /// <summary>
        /// Gets and sets the display type of the chart.
        /// </summary>
        public ChartingTypes DisplayType
        {
            get { return _type; }
            set 
            {
                // SetChartType already stores the type and retypes every existing series. For the
                // 3D types it also turns on 3D in the first chart area, which must exist.
                SetChartType(value); 
                _type = value;
            }
        }

        /// <summary>
        /// Gets the number of series contained in the chart.
        /// </summary>
        public int SeriesCount
        {
            get { return dundasChart.Series.Count; }
        }

        /// <summary>
        /// Gets or sets the display text of the result.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                return base.DisplayName;
            }
            set
            {
                // The display name doubles as the chart title, so each assignment also goes
                // through ChartTitle and its font handling.
                base.DisplayName = value;
                ChartTitle = value;
            }
        }

        /// <summary>
        /// Gets or sets the background color of the chart.
        /// </summary>
        public Color BackColor
        {
            get { return dundasChart.BackColor; }
            set { dundasChart.BackColor = value; }
        }

        /// <summary>
        /// Gets or sets the background end color in a gradient fill of the chart.
        /// </summary>
        public Color BackGradientEndColor
        {
            get { return dundasChart.BackGradientEndColor; }
            set { dundasChart.BackGradientEndColor = value; }
        }

        /// <summary>
        /// Gets or sets the background gradient type of a Chart.
        /// </summary>
        public GradientType BackGradientType
        {
            get { return dundasChart.BackGradientType; }
            set { dundasChart.BackGradientType = value; }
        }

        /// <summary>
        /// Gets or sets the border line color of a Chart.
        /// </summary>
        public Color BorderLineColor
        {
            get { return dundasChart.BorderLineColor; }
            set { dundasChart.BorderLineColor = value; }
        }

        /// <summary>
        /// Gets or sets the border line style of a Chart.
        /// </summary>
        public ChartDashStyle BorderLineStyle
        {
            get { return dundasChart.BorderLineStyle; }
            set { dundasChart.BorderLineStyle = value; }
        }

        /// <summary>
        /// Gets or sets the border line width of a Chart.
        /// </summary>
        public int BorderLineWidth
        {
            get { return dundasChart.BorderLineWidth; }
            set { dundasChart.BorderLineWidth = value; }
        }

        public bool ShowDataPoints
        {
            get { return _showDataPoints; }
            set 
            {
                // The flag is stored first so that series added later by SetSeries pick it up;
                // existing series are updated in place.
                _showDataPoints = value;
                foreach(Series chartSeries in dundasChart.Series)
                    chartSeries.ShowLabelAsValue = _showDataPoints;
            }
        }

        /// <summary>
        /// Gets or sets the title of the chart.
        /// </summary>
        [DefaultValue("Title")]
        public string ChartTitle
        {
            get 
            {
                // Reading with no Title object present runs the setter with the stored text, so a
                // plain get can add a Title to the chart.
                if (dundasChart.Titles.Count == 0)
                    ChartTitle = _title;

                return dundasChart.Titles[0].Text; 
            }
            set
            {
                _title = value;
                if (dundasChart.Titles.Count == 0)
                {
                    // The first title is named Default and uses the cached settings' title font
                    // when there is one, else Tahoma 8.
                    Title title = new Title();
                    title.Name = "Default";
                    title.Font = _settings == null || _settings.TitleFont == null
                                    ? new Font("Tahoma", 8)
                                    : _settings.TitleFont;
                    dundasChart.Titles.Add(title);
                }
                else
                    dundasChart.Titles[0].Font = new Font("Tahoma", 8);

                // Only the first Title is ever written. When one already existed, its font was
                // reset to Tahoma 8 above, so SetBaseChartSettings has to run afterwards to put a
                // custom title font back.
                dundasChart.Titles[0].Text = _title;
            }
        }

        public string LegendTitle
        {
            get
            {
                // Reading adds a Default legend when none exists; the setter does not, so it
                // relies on at least one legend being present.
                if (dundasChart.Legends.Count == 0)
                    dundasChart.Legends.Add("Default");

                return dundasChart.Legends[0].Title;
            }
            set
            {
                dundasChart.Legends[0].Title = value;
            }
        }

        public Chart DundasChart
        {
            get { return dundasChart; }
        }

        public ChartContainer()
        {
            // InitializeComponent creates the chart with one Default area, legend and series and
            // wires its click, double-click and move handlers.
            InitializeComponent();
        }

        #region IControlBase Members

        /// <summary>
        /// Serializes the chart to the XML that Initialize reads back. A chartcontainer element
        /// carries id, name, type, status, description and the display type as an int, and wraps
        /// the chart's own XML, followed by a mapping element and the settings element.
        /// </summary>
        public override string GetTemplate()
        {
            StringBuilder sb = new StringBuilder();
            // The header ends by reopening the chart's root element, so replacing the serializer's
            // opening tag with it nests the whole chart XML inside chartcontainer.
            string header = string.Format(@"<chartcontainer id=""{0}"" displayname=""{1}"" type=""{2}"" recordstatus=""{3}"" description=""{4}"" displaytype=""{5}""><{2} ", ID, System.Security.SecurityElement.Escape(DisplayName), Type.ToString(), RecordStatus, Description, Convert.ToInt32(this.DisplayType));
            System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(sb);
            // Template mode is switched on before saving and is left on afterwards.
            this.dundasChart.Serializer.TemplateMode = true;
            this.dundasChart.Serializer.Save(writer);
            sb.Replace("<" + this.Type.ToString() + " ", header);
            // The format string has no placeholder, so only the closing wrapper tag is appended.
            sb.AppendFormat("</chartcontainer>", this.Type.ToString());
            System.Xml.XmlDocument opdoc = new XmlDocument();
            opdoc.LoadXml(sb.ToString());
            System.Xml.XmlDocument mapping = new XmlDocument();
            mapping.LoadXml(GetMappingResult());
            // GetMappingResult must return XML whose root element is mapping; SelectSingleNode
            // with that name matches only the root, and ImportNode copies it into this document
            // before it is appended.
            opdoc.DocumentElement.AppendChild(opdoc.ImportNode(mapping.SelectSingleNode("mapping"), true));
            XmlNode settingNode = null;
            // Column and line charts save column settings, and every other type, including both
            // pies, saves pie settings. Only the first child of the returned node is appended, and
            // nothing is appended when GetSettingResults returns null.
            if(this.DisplayType == ChartingTypes.Column2D || this.DisplayType == ChartingTypes.Column3D || this.DisplayType == ChartingTypes.Line)
                settingNode = GetColumnChartSettings().GetSettingResults();
            else
                settingNode = GetPieChartSettings().GetSettingResults();

            if (settingNode != null)
                opdoc.DocumentElement.AppendChild(opdoc.ImportNode(settingNode.FirstChild, true));

            return opdoc.OuterXml;
        }

        /// <summary>
        /// Initializes the control using the specified template and authentication details.
        /// </summary>
        /// <param name="template">The XML template to use for display.</param>
        public override void Initialize(string template)
        {
            // Same as the two-argument overload outside admin mode, so IsSampleData ends up false.
            Initialize(template, false);
        }

        /// <summary>
        /// Initializes the control using the specified template, authentication details and admin context mode.
        /// </summary>
        /// <param name="template">The XML template to use for display.</param>
        /// <param name="pblnIsAdminMode">True indicates that admin context parameters will be provided - for administrative settings only.</param>
        public override void Initialize(string template, bool pblnIsAdminMode)
        {
            // Order matters here. The display type is read before the chart layout and settings,
            // because SetChartSettings picks column or pie settings by DisplayType.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(template);
            try
            {//verify the type is correct
                if ((ChartType)Enum.Parse(typeof(ChartType), doc.SelectSingleNode("//@type").Value)
                    != this.Type)
                    throw new Exception("Incompatible Chart types.");
            }
            catch { }

            // Admin mode marks the data as sample data, which turns off drill-down in
            // OnChartClick.
            this.IsSampleData = pblnIsAdminMode;
            try
            {
                // displaytype holds the enum's integer value, as GetTemplate writes it; a missing
                // attribute or non-numeric text falls back to Column2D. Setting DisplayType here
                // also retypes any series the chart already holds.
                this.DisplayType = (ChartingTypes)Convert.ToInt32(doc.SelectSingleNode("//@displaytype").Value);
            }
            catch {
                this.DisplayType = ChartingTypes.Column2D;
            }
            // The Chart element is expected to exist; its outer XML is loaded into the chart
            // through the serializer.
            XmlNode node = doc.SelectSingleNode("//Chart");
            
            SetLayoutFromTemplate(node.OuterXml);
            // The settings block is optional; without it the cached settings stay as they were.
            node = doc.SelectSingleNode("//settings");
            if (node != null)
                SetChartSettings(node);

            // Base initialization runs only after the chart layout and settings are in place.
            base.Initialize(template, pblnIsAdminMode);

            if (this.Visible)
            {
                // Pie charts get one legend per chart area, each built from the pie settings'
                // title and visibility.
                if (_type == ChartingTypes.Pie3D || _type == ChartingTypes.Pie2D)
                {
                    PieChartBaseSettings settings = GetPieChartSettings();
                    for (int i = 0; i < dundasChart.ChartAreas.Count; i++)
                        VerifyLegend(settings.LegendTitle, settings.LegendVisible, i);
                }

                SetLegendTextSize();

                // The control hides itself when the loaded layout brought no series.
                this.Visible = SeriesCount > 0;

                // The chart stays hidden behind a Loading... label named loading until
                // OnDataMapped removes the label and shows the chart after a series is bound.
                dundasChart.Visible = false;
                Label loadLbl = new Label();
                loadLbl.Name = "loading";
                loadLbl.Text = "Loading...";
                loadLbl.Visible = true;
                this.Controls.Add(loadLbl);
            }
        }

        /// <summary>
        /// Shrinks every legend font to 7 points while keeping each legend's font family. It is
        /// called after each legend change so new legends match.
        /// </summary>
        private void SetLegendTextSize()
        {
            foreach (Legend chartLegend in dundasChart.Legends)
                chartLegend.Font = new Font(chartLegend.Font.FontFamily, 7);
        }

        /// <summary>
        /// Builds the settings type that matches DisplayType from the settings XML and applies it
        /// to every chart area through SetSettings.
        /// </summary>
        private void SetChartSettings(XmlNode node)
        {
            XmlDocument settingsdoc = new XmlDocument();
            settingsdoc.LoadXml(node.OuterXml);
            if (DisplayType == ChartingTypes.Column2D || DisplayType == ChartingTypes.Column3D 
                || DisplayType == ChartingTypes.Line)
            {
                ColumnChartSettings settings = new ColumnChartSettings();
                settings.Initialize(settingsdoc);
                SetSettings(settings);
            }
            else
            {
                double threshPercent = 0;
                bool displaypoints = false;
                bool displayPointsAsPercent = false;
                
                PieChartBaseSettings settings = new PieChartBaseSettings();
                settings.Initialize(settingsdoc);
                SetSettings(settings);
                threshPercent = settings.MinGroupingValue;
                displaypoints = settings.DisplayPointLabels;
                displayPointsAsPercent = settings.GroupByPercent;

                // DisplayPointLabels switches value labels on every series.
                ShowDataPoints = displaypoints;
                // For pies, the first series receives the grouping attributes again after
                // SetSettings, built from the same settings. Example: MinGroupingValue 5,
                // GroupByPercent true and position Inside give
                // CollectedThreshold=5,CollectedThresholdUsePercent=True,PieLabelStyle=Inside.
                if (dundasChart.Series.Count > 0)
                    dundasChart.Series[0].CustomAttributes = 
                        string.Format("CollectedThreshold={0},CollectedThresholdUsePercent={1},PieLabelStyle={2}", 
                            threshPercent,
                            displayPointsAsPercent.ToString(),
                            settings.DataPointLabelPosition.ToString());
            }
        }

        /// <summary>
        /// Applies a template to the chart and sets the layout to match.
        /// </summary>
        /// <param name="template">The string template to use for configuration information.</param>
        public override void SetLayoutFromTemplate(string template)
        {
            // Writes the template text raw into an in-memory XML writer, flushes it and rewinds
            // the stream so the chart serializer reads from the start. The writer is closed only
            // after loading.
            MemoryStream stm = new MemoryStream();
            System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(stm);
            writer.WriteRaw(template);
            writer.Flush();
            stm.Seek(0, SeekOrigin.Begin);
            dundasChart.Serializer.Load(stm);
            writer.Close();
        }

        /// <summary>
        /// Casts the number to ChartingTypes and applies it the way the DisplayType setter does,
        /// retyping all series.
        /// </summary>
        public override void SetChartType(int displayType)
        {
            SetChartType((ChartingTypes)displayType);
        }

        /// <summary>
        /// Docks the control to fill its parent and sizes the chart to the control's current size.
        /// </summary>
        public override void FitChart(Control container)
        {
            this.Dock = DockStyle.Fill;
            dundasChart.Width = this.Width;
            dundasChart.Height = this.Height;
        }

        /// <summary>
        /// Returns the cached settings when any were applied; otherwise it reads the current chart
        /// back into a new column settings object. Axis values that are NaN, meaning unset, become
        /// empty strings, which SetSettings turns back into its defaults.
        /// </summary>
        internal ColumnChartSettings GetColumnChartSettings()
        {
            if (_settings != null) return _settings as ColumnChartSettings;

            ColumnChartSettings settings = new ColumnChartSettings();
            GetBaseChartSettings(settings);
            settings.BorderLineStyle = this.BorderLineStyle;
            settings.LegendTitle = this.LegendTitle;
            // Legend visibility comes from the first legend and is false when there are none.
            settings.LegendVisible = this.dundasChart.Legends.Count > 0
                    ? this.dundasChart.Legends[0].Enabled
                    : false;

            // All axis values are read from the first chart area only, which must exist.
            ChartArea chartArea = dundasChart.ChartAreas[0];
            settings.GridLineColor = chartArea.AxisY.MajorGrid.LineColor;

            settings.AutoScale = _autoScale;

            settings.MajorTick = double.IsNaN(chartArea.AxisY.MajorGrid.Interval)
                    ? "" 
                    : Convert.ToString(chartArea.AxisY.MajorGrid.Interval);

            settings.MinorTick = double.IsNaN(chartArea.AxisY.MinorTickMark.Interval) 
                    ? "" 
                    : Convert.ToString(chartArea.AxisY.MinorTickMark.Interval);
            // Explicit axis limits are read only when auto scaling is off; otherwise the limit
            // fields are left untouched.
            if (!_autoScale)
            {
                settings.XMaxValue = double.IsNaN(chartArea.AxisX.Maximum) 
                        ? "" 
                        : Convert.ToString(chartArea.AxisX.Maximum);

                settings.XMinValue = double.IsNaN(chartArea.AxisX.Minimum)
                        ? ""
                        : Convert.ToString(chartArea.AxisX.Minimum);

                settings.YMaxValue = double.IsNaN(chartArea.AxisY.Maximum) 
                        ? "" 
                        : Convert.ToString(chartArea.AxisY.Maximum);

                settings.YMinValue = double.IsNaN(chartArea.AxisY.Minimum) 
                        ? "" 
                        : Convert.ToString(chartArea.AxisY.Minimum);
            }

            settings.InterlaceXAxis = chartArea.AxisX.Interlaced;

            settings.InterlaceYAxis = chartArea.AxisY.Interlaced;

            settings.ShowDataPoints = _showDataPoints;
            settings.ShowXLabels = chartArea.AxisX.LabelStyle.Enabled;
            settings.ShowYLabels = chartArea.AxisY.LabelStyle.Enabled;
            return settings;
        }

        /// <summary>
        /// Caches the settings and applies them to each chart area in turn.
        /// </summary>
        internal void SetSettings(ColumnChartSettings settings)
        {
            _settings = settings;
            for (int areaCount = 0; areaCount < dundasChart.ChartAreas.Count; areaCount++)
                SetSettings(settings, areaCount);
        }

        /// <summary>
        /// Applies column or line settings to one chart area, and returns without change for an
        /// index outside the area list. The shared chart colors, title font and bounds are set
        /// again for each area.
        /// </summary>
        internal void SetSettings(ColumnChartSettings settings, int areaIndex)
        {
            if (areaIndex < 0 || areaIndex >= dundasChart.ChartAreas.Count)
                return;

            SetBaseChartSettings(settings);

            // VerifyLegend rebuilds the legend for this area; for non-pie types it first clears
            // all legends.
            VerifyLegend(settings.LegendTitle, settings.LegendVisible, areaIndex);

            BorderLineStyle = settings.BorderLineStyle;

            ChartArea chartArea = dundasChart.ChartAreas[areaIndex];
            chartArea.AxisX.Margin = true;
            chartArea.AxisX.LabelStyle.Enabled = settings.ShowXLabels;
            chartArea.AxisX.MajorGrid.LineColor = settings.GridLineColor;
            // Every X category gets its own tick.
            chartArea.AxisX.MajorTickMark.Interval = 1;

            chartArea.AxisY.MajorGrid.LineColor = settings.GridLineColor;
            chartArea.AxisY.MajorGrid.Interval = settings.MajorTick.Length > 0 ? Convert.ToDouble(settings.MajorTick) : 20;
            chartArea.AxisY.MajorTickMark.Interval = chartArea.AxisY.MajorGrid.Interval;
            chartArea.AxisY.Interval = chartArea.AxisY.MajorGrid.Interval;

            // Minor ticks appear only when a minor interval is given; the interval falls back to 5
            // even while they are disabled.
            chartArea.AxisY.MinorTickMark.Enabled = settings.MinorTick.Length > 0;

            chartArea.AxisY.MinorTickMark.Interval = settings.MinorTick.Length > 0
                                                        ? Convert.ToDouble(settings.MinorTick)
                                                        : 5;

            chartArea.AxisY.LabelStyle.Enabled = settings.ShowYLabels;

            // Auto scaling clears all four limits to NaN so the chart picks them. Otherwise each
            // empty limit string also becomes NaN, so only the given bounds are fixed. Example:
            // YMinValue "0" and YMaxValue "" pin the Y axis at 0 and let the top scale.
            _autoScale = settings.AutoScale;

            if (_autoScale)
            {
                chartArea.AxisX.Maximum = double.NaN;
                chartArea.AxisX.Minimum = double.NaN;
                chartArea.AxisY.Maximum = double.NaN;
                chartArea.AxisY.Minimum = double.NaN;
            }
            else
            {
                chartArea.AxisX.Maximum = settings.XMaxValue.Length > 0 ? Convert.ToDouble(settings.XMaxValue) : double.NaN;

                chartArea.AxisX.Minimum = settings.XMinValue.Length > 0 ? Convert.ToDouble(settings.XMinValue) : double.NaN;

                chartArea.AxisY.Maximum = settings.YMaxValue.Length > 0 ? Convert.ToDouble(settings.YMaxValue) : double.NaN;

                chartArea.AxisY.Minimum = settings.YMinValue.Length > 0 ? Convert.ToDouble(settings.YMinValue) : double.NaN;
            }

            chartArea.AxisX.Interlaced = settings.InterlaceXAxis;

            chartArea.AxisY.Interlaced = settings.InterlaceYAxis;

            // Value labels are switched on all series, not only on this area's.
            ShowDataPoints = settings.ShowDataPoints;
        }

        /// <summary>
        /// Pie counterpart: caches the settings and applies them to each chart area in turn.
        /// </summary>
        internal void SetSettings(PieChartBaseSettings settings)
        {
            _settings = settings;
            for (int areaCount = 0; areaCount < dundasChart.ChartAreas.Count; areaCount++)
                SetSettings(settings, areaCount);
        }

        /// <summary>
        /// Applies pie settings to one area and to the series at the same index, so series order
        /// and area order are expected to match. It sets the collected-slice attributes and then
        /// rewrites every point label of that series.
        /// </summary>
        internal void SetSettings(PieChartBaseSettings settings, int areaIndex)
        {
            SetBaseChartSettings(settings);

            VerifyLegend(settings.LegendTitle, settings.LegendVisible, areaIndex);

            ShowDataPoints = settings.DisplayPointLabels;

            string attributes = string.Format("CollectedThreshold={0},CollectedThresholdUsePercent={1},PieLabelStyle={2}",
                                    settings.MinGroupingValue,
                                    settings.GroupByPercent.ToString(),
                                    settings.DataPointLabelPosition.ToString());

            // The attribute string is written only when a series exists at this index.
            if (areaIndex < dundasChart.Series.Count && areaIndex >= 0)
                dundasChart.Series[areaIndex].CustomAttributes = attributes;

            // The percent labels go on the same series, each against its own total.
            if (areaIndex < dundasChart.Series.Count && areaIndex >= 0)
            {
                // Percent labels use this series' own total, and each Y value is rounded to an int
                // before it is added. Example: values 1 and 2 sum to 3, giving labels 33% and 67%.
                // With percent off or a zero total, every label is cleared.
                int seriesYSum = 0;
                foreach (DataPoint point in dundasChart.Series[areaIndex].Points)
                    seriesYSum += Convert.ToInt32(point.YValues[0]);
                foreach (DataPoint point in dundasChart.Series[areaIndex].Points)
                {
                    if (settings.DisplayPointAsPercent && seriesYSum > 0)
                        point.Label = Convert.ToInt16((point.YValues[0] / seriesYSum) * 100) + "%";
                    else
                        point.Label = string.Empty;
                }
            }
        }

        /// <summary>
        /// Pushes the shared appearance fields into the chart and updates the title font only when
        /// a title exists and the settings carry a font. It then sizes the chart to the control.
        /// </summary>
        private void SetBaseChartSettings(ChartingBaseSettings settings)
        {
            this.BackColor = settings.BackColor;
            this.BackGradientEndColor = settings.BackGradientEndColor;
            this.BackGradientType = settings.BackGradientType;
            this.BorderLineColor = settings.BorderLineColor;
            this.BorderLineWidth = settings.BorderLineWidth;

            if (dundasChart.Titles.Count > 0 && settings.TitleFont != null)
                dundasChart.Titles[0].Font = settings.TitleFont;
            
            dundasChart.SetBounds(0, 0, this.Width, this.Height);
        }

        /// <summary>
        /// Creates or replaces the legend for one chart area. Index 0 always starts from a fresh
        /// Default legend after clearing all legends; a higher index reuses the legend already at
        /// that position or makes Legend_Series plus the index. For non-pie types all legends are
        /// cleared first, so a higher index always builds a new legend.
        /// </summary>
        private void VerifyLegend(string title, bool visible, int areaIndex)
        {
            if (this.DisplayType != ChartingTypes.Pie2D && this.DisplayType != ChartingTypes.Pie3D)
                dundasChart.Legends.Clear();

            Legend legend = null;
            int index = areaIndex;
            if (areaIndex > 0)
            {
                try
                {
                    // When no legend sits at this position, the lookup fails and the catch builds
                    // a new named legend, docked and styled the same way below.
                    legend = dundasChart.Legends[areaIndex];
                }
                catch
                {
                    legend = new Legend("Legend_Series" + areaIndex.ToString());
                    index = dundasChart.Legends.Count;
                }
            }
            else
            {
                dundasChart.Legends.Clear();
                legend = new Legend("Default");
            }

            legend.LegendStyle = LegendStyle.Table;
            legend.DockInsideChartArea = false;
            // The chart area at areaIndex must exist. The legend is docked left, outside the area,
            // in table style.
            legend.DockToChartArea = dundasChart.ChartAreas[areaIndex].Name;
            legend.Enabled = visible;
            legend.Docking = LegendDocking.Left;
            legend.Title = title;
            // The position is looked up again by name, so a reused legend is stored over itself
            // and a new one is appended.
            index = dundasChart.Legends.GetIndex(legend.Name);
            if (index == -1)
                dundasChart.Legends.Add(legend);
            else
                dundasChart.Legends[index] = legend;

            SetLegendTextSize();
        }

        /// <summary>
        /// Returns null unless the display type is a pie. Otherwise it returns cached pie settings
        /// or reads the chart back. Label position and grouping threshold come from the first
        /// series' custom attributes, falling back to Inside and 0 on any read or parse failure,
        /// and legend visibility follows that series' Enabled flag.
        /// </summary>
        internal PieChartBaseSettings GetPieChartSettings()
        {
            if (_type != ChartingTypes.Pie2D && _type != ChartingTypes.Pie3D)
                return null;

            if (_settings != null && _settings is PieChartBaseSettings)
                return _settings as PieChartBaseSettings;

            PieChartBaseSettings settings = new PieChartBaseSettings();
            GetBaseChartSettings(settings);
            settings.LegendTitle = LegendTitle;
            settings.DisplayPointLabels = ShowDataPoints;
            try
            {
                settings.DataPointLabelPosition = (DataPointLabelPosition)Enum.Parse(typeof(DataPointLabelPosition),
                                                                                    dundasChart.Series[0].GetAttribute("PieLabelStyle"));
            }
            catch
            {
                settings.DataPointLabelPosition = DataPointLabelPosition.Inside;
            }

            try
            {
                settings.MinGroupingValue = Convert.ToDouble(dundasChart.Series[0].GetAttribute("CollectedThreshold"));
            }
            catch
            {
                settings.MinGroupingValue = 0;
            }

            if (dundasChart.Series.Count > 0)
                settings.LegendVisible = dundasChart.Series[0].Enabled;

            return settings;
        }

        /// <summary>
        /// Copies the shared appearance fields from the chart into the settings, as the mirror of
        /// SetBaseChartSettings; the title font is copied only when a title exists.
        /// </summary>
        private void GetBaseChartSettings(ChartingBaseSettings settings)
        {
            settings.BackColor = this.BackColor;
            settings.BackGradientEndColor = this.BackGradientEndColor;
            settings.BackGradientType = this.BackGradientType;
            settings.BorderLineColor = this.BorderLineColor;
            settings.BorderLineWidth = this.BorderLineWidth;
            
            if (dundasChart.Titles.Count > 0)
                settings.TitleFont = dundasChart.Titles[0].Font;
        }
        
        private void BindDrilldown()
        {
            if (!this.AdminMode)
            {
                dundasChart.MouseClick += new MouseEventHandler(dundasChart_MouseClick);
                dundasChart.MouseDoubleClick += new MouseEventHandler(dundasChart_MouseClick);
                dundasChart.MouseMove += new MouseEventHandler(OnChartHover);
            }
        }

        /// <summary>
        /// Removes the loading label added by Initialize and shows the chart; SetSeries calls it
        /// after every bind.
        /// </summary>
        public override void OnDataMapped()
        {
            Controls.RemoveByKey("loading");            
            dundasChart.Visible = true;
        }
        
        /// <summary>
        /// Binds one table of the data set as a series named after the data source. Rows come from
        /// Select with no filter, the source's sort expression and current rows only, so deleted
        /// rows are left out.
        /// </summary>
        public void AddSeries(string name, DataSet source, string tableName, string pstrXValue, DataSource pSource)
        {
            SetSeries(name, source.Tables[tableName].Select(string.Empty, pSource.Sort, DataViewRowState.CurrentRows), pstrXValue, name, pSource);
        }

        /// <summary>
        /// Binds rows to the series named Default.
        /// </summary>
        public void SetSeries(IEnumerable pDataRows, string pstrXValue, DataSource pSource)
        {
            SetSeries("Default", pDataRows, pstrXValue, "Default", pSource);
        }

        /// <summary>
        /// Binds rows to the named series, creating it on first use. An existing series keeps its
        /// area and legend and only loses its points. A new pie series gets its own chart area and
        /// legend, while a new column or line series goes into the first area. Each bind then sets
        /// type, color and value members, binds the points, fills in labels and realigns column and
        /// line series.
        /// </summary>
        public void SetSeries(string name, IEnumerable pDataRows, string pstrXValue, string xLabel, DataSource pSource)
        {
            Series dataSeries = null;
            VerifyChartArea();
            try
            {
                // The name lookup fails when no series has that name; the empty catch leaves
                // dataSeries null, so the series is created below.
                dataSeries = dundasChart.Series[name];
                dataSeries.Points.Clear();
            }
            catch { }
            if (dataSeries == null)
            {
                dataSeries = new Series(name);
                dundasChart.Series.Add(dataSeries);
                if (_type == ChartingTypes.Pie2D || _type == ChartingTypes.Pie3D)
                {
                    int chartIndex = 0;
                    // Pie areas are numbered by the data source's position in Mapping, so the
                    // second source gets Chart Area 2. A name that is not found gives index -1 and
                    // the area name Chart Area 0.
                    int displayIndex = Mapping.DataSources.FindIndex(match => match.Name == name);
                    string chartArea = "Chart Area " + (displayIndex + 1).ToString();
                    string legendName = "Default";
                    // The first source uses the Default legend. Later sources reuse the legend at
                    // their position or name a new Legend_Series legend.
                    if (displayIndex > 0)
                    {
                        try
                        {
                            legendName = dundasChart.Legends[displayIndex].Name;
                        }
                        catch
                        {
                            legendName = "Legend_Series" + displayIndex.ToString();
                        }
                    }
                    // A new area copies its look from the first area, and every pie area is
                    // aligned vertically.
                    chartIndex = dundasChart.ChartAreas.GetIndex(chartArea);
                    if (chartIndex == -1)
                    {
                        dundasChart.ChartAreas.Add(chartArea);
                        chartIndex = dundasChart.ChartAreas.GetIndex(chartArea);
                        SetChartAreaProperties(chartIndex);
                    }
                    dundasChart.ChartAreas[chartIndex].AlignOrientation = AreaAlignOrientation.Vertical;

                    // The legend is added by name when missing so that the series can refer to it.
                    if (dundasChart.Legends.GetIndex(legendName) == -1)
                    {
                        dundasChart.Legends.Add(legendName);
                        dundasChart.Legends.GetIndex(legendName);
                    }

                    dataSeries.Legend = legendName;
                    dataSeries.ChartArea = chartArea;
                    // Pie settings are applied to this area before the points are bound; percent
                    // labels for the bound points are written further down.
                    SetSettings(GetPieChartSettings(), chartIndex);
                    SetLegendTextSize();
                }
                else
                {
                    if (!pSource.Color.IsEmpty)
                        dataSeries.Color = pSource.Color;
                    
                    // Column and line series share the first area, and the column settings are
                    // applied to it again.
                    SetSettings(GetColumnChartSettings(), 0);
                    SetLegendTextSize();
                }

                dataSeries.ShowLabelAsValue = _showDataPoints;
            }

            if(dataSeries != null)
            {
                // Everything from here runs for both new and reused series.
                dataSeries.LegendText = pSource.LegendText;

                // Column2D and Column3D both map to the library's Bar type.
                if (this.DisplayType == ChartingTypes.Column2D || this.DisplayType == ChartingTypes.Column3D)
                    dataSeries.Type = SeriesChartType.Bar;
                else if (this.DisplayType == ChartingTypes.Line)
                    dataSeries.Type = SeriesChartType.Line;
                else
                    dataSeries.Type = SeriesChartType.Pie;
                
                // A source color that is set replaces the series color.
                if (pSource.Color != Color.Empty || pSource.Color == Color.Transparent)
                    dataSeries.Color = pSource.Color;
                
                // The 3D types turn on 3D in every chart area, not only in the one this series
                // uses.
                if (this.DisplayType == ChartingTypes.Column3D || this.DisplayType == ChartingTypes.Pie3D)
                    for (int chartInArea = 0; chartInArea < dundasChart.ChartAreas.Count; chartInArea++)
                        dundasChart.ChartAreas[chartInArea].Area3DStyle.Enable3D = true;

                dataSeries.ValueMembersY = pSource.yValue;
                
                dataSeries.ValueMemberX = pstrXValue;
                // The X field also becomes the point tooltip field, and an empty X field binds
                // with no extra properties. Example: field Region binds with ToolTip=Region.
                string xValueStr = (pstrXValue == string.Empty) ? "" : "ToolTip=" + pstrXValue;
                dataSeries.Points.DataBind(pDataRows, pstrXValue, pSource.yValue, xValueStr);

                bool displayPointsAsPercent = false;
                // The sum is rebuilt for every bound series. Each Y value is rounded to an int
                // before it is added.
                mintSeriesYSum = 0;

                // Percent labels apply only to pie types whose settings ask for them, and only
                // when the Y values are numeric and their rounded total is above zero. Example:
                // 30, 50 and 20 total 100 and are labelled 30%, 50% and 20%.
                if(this.DisplayType == ChartingTypes.Pie2D || this.DisplayType == ChartingTypes.Pie3D)
                    displayPointsAsPercent = GetPieChartSettings().DisplayPointAsPercent;
                if(displayPointsAsPercent && IsSeriesYNumeric(dataSeries))
                    foreach(DataPoint point in dataSeries.Points)
                        mintSeriesYSum += Convert.ToInt32(point.YValues[0]);
                displayPointsAsPercent &= mintSeriesYSum > 0;

                foreach(DataPoint point in dataSeries.Points)
                {
                    // Points with no axis label show (Not Set) on the axis and in the legend.
                    if(point.AxisLabel == string.Empty)
                        point.AxisLabel = "(Not Set)";
                    point.LegendText = point.AxisLabel == string.Empty ? " " : point.AxisLabel;
                    if(displayPointsAsPercent)
                        point.Label = Convert.ToInt16((point.YValues[0] / mintSeriesYSum) * 100) + "%";

                }
                // An empty result still draws one transparent point at 0 labelled (No Data
                // Available), so the chart shows that text instead of nothing.
                if(dataSeries.Points.Count == 0)
                {
                    DataPoint nullPoint = new DataPoint(0,0);
                    nullPoint.Color = Color.Transparent;
                    nullPoint.AxisLabel = "(No Data Available)";
                    nullPoint.LegendText = "";
                    dataSeries.Points.Add(nullPoint);
                }

                // Column and line charts index every series by position and align them by axis
                // label, so series with different categories line up; interval 1 labels each
                // category.
                if (this.DisplayType != ChartingTypes.Pie3D && this.DisplayType != ChartingTypes.Pie2D)
                {
                    dundasChart.ChartAreas[0].AxisX.Interval = 1;
                    dataSeries.XValueIndexed = true;
                    RealignAllSeries();
                }

                OnDataMapped();
            }
        }

        /// <summary>
        /// True only for the six integer and floating types; strings, dates and any other type
        /// count as non-numeric.
        /// </summary>
        public bool IsSeriesXNumeric(Series pSeries)
        {
            return (pSeries.XValueType == ChartValueTypes.Int32 ||
                        pSeries.XValueType == ChartValueTypes.Int64 ||
                        pSeries.XValueType == ChartValueTypes.UInt32 ||
                        pSeries.XValueType == ChartValueTypes.UInt64 ||
                        pSeries.XValueType == ChartValueTypes.Double ||
                        pSeries.XValueType == ChartValueTypes.Single);
        }

        /// <summary>
        /// Same test on the Y value type. SetSeries sums Y values for percent labels only when this
        /// holds.
        /// </summary>
        public bool IsSeriesYNumeric(Series pSeries)
        {
            return (pSeries.YValueType == ChartValueTypes.Int32 ||
                        pSeries.YValueType == ChartValueTypes.Int64 ||
                        pSeries.YValueType == ChartValueTypes.UInt32 ||
                        pSeries.YValueType == ChartValueTypes.UInt64 ||
                        pSeries.YValueType == ChartValueTypes.Double ||
                        pSeries.YValueType == ChartValueTypes.Single);
        }

        /// <summary>
        /// Marks every series as X-indexed and asks the chart to align points across series by axis
        /// label. A failure, such as having no valid points, is ignored and leaves the series
        /// unaligned.
        /// </summary>
        private void RealignAllSeries()
        {
            for (int i = 0; i < dundasChart.Series.Count; i++)
                dundasChart.Series[i].XValueIndexed = true;
            try
            {
                dundasChart.AlignDataPointsByAxisLabel();
            }
            catch
            {
                //no valid points
            }
        }

        /// <summary>
        /// Copies background, border, shadow, 3D and alignment settings from the first area into a
        /// later one and aligns it with the first. Index 0 and out-of-range indexes are left alone.
        /// </summary>
        private void SetChartAreaProperties(int chartIndex)
        {
            if (chartIndex > 0 && chartIndex < dundasChart.ChartAreas.Count)
            {
                ChartArea area = dundasChart.ChartAreas[chartIndex];
                area.BackColor = dundasChart.ChartAreas[0].BackColor;
                area.BackGradientEndColor = dundasChart.ChartAreas[0].BackGradientEndColor;
                area.BackGradientType = dundasChart.ChartAreas[0].BackGradientType;
                area.BorderColor = dundasChart.ChartAreas[0].BorderColor;
                area.BorderStyle = dundasChart.ChartAreas[0].BorderStyle;
                area.ShadowColor = dundasChart.ChartAreas[0].ShadowColor;
                area.ShadowOffset = dundasChart.ChartAreas[0].ShadowOffset;
                area.Area3DStyle = dundasChart.ChartAreas[0].Area3DStyle;
                area.AlignType = dundasChart.ChartAreas[0].AlignType;
                area.AlignWithChartArea = dundasChart.ChartAreas[0].Name;
            }
        }

        private void SetSeriesLocation(Series dataSeries, string xLabel)
        {
            string chart = "Default";
            if (seriesLocations.Count == 0)
                seriesLocations.Add(new ChartAreaLocation(xLabel, chart));
            else
            {
                ChartAreaLocation location = seriesLocations.Find(delegate(ChartAreaLocation m) { return m.xValue == xLabel; });
                if (location == null)
                {
                    chart = "Area" + dundasChart.ChartAreas.Count.ToString();
                    seriesLocations.Add(new ChartAreaLocation(xLabel, chart));
                    if (dundasChart.ChartAreas.GetIndex(chart) == -1)
                        dundasChart.ChartAreas.Add(chart);
                }
                else
                    chart = location.ChartArea;
            }

            dataSeries.ChartArea = chart;
        }

        /// <summary>
        /// Before each bind, pie types force every series to Pie, and an empty area list gets a
        /// Default area, with 3D turned on for the 3D types.
        /// </summary>
        private void VerifyChartArea()
        {
            if (this.DisplayType == ChartingTypes.Pie2D || this.DisplayType == ChartingTypes.Pie3D)
                foreach (Series series in dundasChart.Series)
                    series.Type = SeriesChartType.Pie;

            if (dundasChart.ChartAreas.Count == 0)
            {
                dundasChart.ChartAreas.Add("Default");
                if (this.DisplayType == ChartingTypes.Column3D || this.DisplayType == ChartingTypes.Pie3D)
                    dundasChart.ChartAreas[0].Area3DStyle.Enable3D = true;
            }
        }


        /// <summary>
        /// Removes all series and legends and every chart area but the first; in admin mode the
        /// mapped data sources are cleared as well.
        /// </summary>
        public void ClearSeries()
        {
            if (this.AdminMode)
                Mapping.DataSources.Clear();
            this.seriesLocations.Clear();
            while (dundasChart.ChartAreas.Count > 1)
                dundasChart.ChartAreas.RemoveAt(1);

            dundasChart.Legends.Clear();
            dundasChart.Series.Clear();
        }

        /// <summary>
        /// Handles drill-down on a click. It hit-tests for a data point, maps the series' position
        /// to the data source at the same position in Mapping, builds a filter from the point's
        /// axis label and opens that source's report. Sample data, clicks that hit no series, a
        /// ReportID that is not a number and errors from DrillDown all end with no action.
        /// </summary>
        public override void OnChartClick(object sender, MouseEventArgs e)
        {
            if (!IsSampleData)
            {
                HitTestResult result = dundasChart.HitTest(e.X, e.Y, ChartElementType.DataPoint);
                if (result != null && result.Series != null)
                {
                    Series chartSeries = result.Series;
                    int index = dundasChart.Series.GetIndex(chartSeries.Name);
                    if (index != -1)
                    {
                        string dsValue = Mapping.GetReportFilter(index, result.Series.Points[result.PointIndex].AxisLabel);
                        DataSource d = Mapping.DataSources[index];
                        try
                        {
                            int reportID = Convert.ToInt32(d.ReportID);
                            DrillDown(d, reportID, dsValue);
                        }
                        catch
                        { }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the type and retypes existing series: both column types use Bar, both pies use
        /// Pie and Line uses Line. The 3D types turn on 3D in the first area, which must exist;
        /// other types leave that flag as it is.
        /// </summary>
        private void SetChartType(ChartingTypes type)
        {
            _type = type;
            switch (_type)
            {
                case ChartingTypes.Column2D:
                    SetSeriesType(SeriesChartType.Bar);
                    break;
                case ChartingTypes.Column3D:
                    SetSeriesType(SeriesChartType.Bar);
                    dundasChart.ChartAreas[0].Area3DStyle.Enable3D = true;
                    break;
                case ChartingTypes.Pie2D:
                    SetSeriesType(SeriesChartType.Pie);
                    break;
                case ChartingTypes.Pie3D:
                    SetSeriesType(SeriesChartType.Pie);
                    dundasChart.ChartAreas[0].Area3DStyle.Enable3D = true;
                    break;
                case ChartingTypes.Line:
                    SetSeriesType(SeriesChartType.Line);
                    break;
            }
        }

        private void SetSeriesType(SeriesChartType type)
        {
            foreach (Series bcSeries in dundasChart.Series)
                bcSeries.Type = type;
        }

        private void UnbindDrilldown()
        {
            if (!this.AdminMode)
            {
                dundasChart.MouseClick -= new MouseEventHandler(dundasChart_MouseClick);
                dundasChart.MouseDoubleClick -= new MouseEventHandler(dundasChart_MouseClick);
                dundasChart.MouseMove -= new MouseEventHandler(OnChartHover);
            }
        }

        /// <summary>
        /// Public entry for realigning series by axis label; pie charts are left alone.
        /// </summary>
        public void AlignPointsByAxisLabel()
        {
            if(this.DisplayType != ChartingTypes.Pie3D && this.DisplayType != ChartingTypes.Pie2D)
                this.RealignAllSeries();
        }

        #endregion

        /// <summary>
        /// Handles both click and double-click. In admin mode the click goes to the base control's
        /// mouse handling instead of to drill-down.
        /// </summary>
        private void dundasChart_MouseClick(object sender, MouseEventArgs e)
        {
            if (AdminMode)
            {
                base.OnMouseClick(e);
                return;
            }

            this.OnChartClick(sender, e);
        }

        /// <summary>
        /// Applies an XML style document, reading each value from its own node. A missing or
        /// malformed value keeps a default: the current back color for the background, and
        /// Transparent, None or Solid for the rest. Series entries are matched by name, and names
        /// not in the chart are skipped. A null document changes nothing.
        /// </summary>
        public override void SetStyles(XmlDocument styles)
        {
            if (styles != null)
            {
                Color backColor = this.BackColor;
                try
                {
                    // Colors use HTML notation, such as #336699 or a named color.
                    backColor = ColorTranslator.FromHtml(styles.SelectSingleNode("/style/backcolor/@value").Value);
                }
                catch
                { }

                Color backGradientColor = Color.Transparent;
                try
                {
                    backGradientColor = ColorTranslator.FromHtml(styles.SelectSingleNode("/style/backgradientcolor/@value").Value);
                }
                catch
                { }

                GradientType backGradientType = GradientType.None;
                try
                {
                    backGradientType = (GradientType)Enum.Parse(typeof(GradientType),
                                                        styles.SelectSingleNode("/style/backgradientstyle/@value").Value, true);
                }
                catch
                { }

                ChartDashStyle borderStyle = ChartDashStyle.Solid;
                try
                {
                    borderStyle = (ChartDashStyle)Enum.Parse(typeof(ChartDashStyle),
                                                        styles.SelectSingleNode("/style/borderstyle/@value").Value, true);
                }
                catch
                { }

                Color borderColor = Color.Transparent;
                try
                {
                    borderColor = ColorTranslator.FromHtml(styles.SelectSingleNode("/style/bordercolor/@value").Value);
                }
                catch
                { }

                ChartingTypes chartType = ChartingTypes.Column2D;
                try
                {
                    // The parsed type updates only the stored type; the series are not retyped
                    // here.
                    chartType = (ChartingTypes)Enum.Parse(typeof(ChartingTypes), styles.SelectSingleNode("@type").Value);
                    _type = chartType;
                }
                catch
                { }

                this.BackColor = backColor;

                this.BackGradientType = backGradientType;

                this.BackGradientEndColor = backGradientColor;

                this.BorderLineStyle = borderStyle;

                this.BorderLineColor = borderColor;

                #region Series Foreach
                // Each series attribute is optional and set in its own try, so one bad attribute
                // does not stop the others.
                try
                {
                    foreach (XmlNode seriesNode in styles.SelectNodes("/style/series"))
                    {
                        string seriesName = seriesNode.SelectSingleNode("@name").Value;
                        if (dundasChart.Series.GetIndex(seriesName) != -1)
                        {
                            Series chartSeries = dundasChart.Series[seriesName];

                            try
                            {
                                chartSeries.AxisLabel = seriesNode.SelectSingleNode("@axislabel").Value;
                            }
                            catch
                            {}
                            try
                            {
                                chartSeries.ValueMemberX = seriesNode.SelectSingleNode("@xvalue").Value;
                            }
                            catch
                            {}
                            try
                            {
                                chartSeries.ValueMembersY = seriesNode.SelectSingleNode("@yvalue").Value;
                            }
                            catch
                            {}
                            try
                            {
                                chartSeries.Color = ColorTranslator.FromHtml(seriesNode.SelectSingleNode("@color").Value);
                            }
                            catch
                            {}
                            try
                            {
                                chartSeries.Type = (SeriesChartType)Enum.Parse(typeof(SeriesChartType), seriesNode.SelectSingleNode("@type").Value);
                            }
                            catch
                            {}
                            try
                            {
                                // When the transparent flag reads 1, the series color keeps its
                                // RGB and gets alpha 192 of 255. For example, #FF0000 becomes ARGB
                                // 192, 255, 0, 0.
                                if (Convert.ToInt32(styles.SelectSingleNode("@transparent").Value) == 1)
                                    chartSeries.Color = Color.FromArgb(192, chartSeries.Color);
                            }
                            catch
                            {
                            }
                            
                        }
                    }
                }
                catch
                { }
                #endregion

            }
        }

        /// <summary>
        /// Always throws; this chart type does not support setting a single value.
        /// </summary>
        public void SetValue(string name, double value, object pointerIndex)
        {
            throw new Exception("The method or operation is not implemented for this Chart type.");
        }

        #region IControlBase Members


        /// <summary>
        /// Fixed type. Its name is the root element name that GetTemplate replaces, and it is the
        /// type Initialize compares against.
        /// </summary>
        public override ChartType Type
        {
            get { return ChartType.Chart; }
        }

        #endregion

        /// <summary>
        /// Next one-based series number; with two series it returns 3.
        /// </summary>
        internal int GetNextSeriesSequence()
        {
            return dundasChart.Series.Count + 1;
        }

        #region Component Designer generated code
        
        /// <summary>
        /// When disposing from code, disposes the designer components, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Dundas.Charting.WinControl.ChartArea chartArea = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series = new Dundas.Charting.WinControl.Series();
            this.dundasChart = new Dundas.Charting.WinControl.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.dundasChart)).BeginInit();
            this.SuspendLayout();
            // 
            // dundasChart
            // 
            chartArea.Name = "Default";
            this.dundasChart.ChartAreas.Add(chartArea);
            this.dundasChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend.Name = "Default";
            this.dundasChart.Legends.Add(legend);
            this.dundasChart.Location = new System.Drawing.Point(0, 0);
            this.dundasChart.Name = "dundasChart";
            series.Name = "Default";
            this.dundasChart.Series.Add(series);
            this.dundasChart.Size = new System.Drawing.Size(224, 150);
            this.dundasChart.TabIndex = 0;
            this.dundasChart.Text = "Title";
            this.dundasChart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dundasChart_MouseClick);
            this.dundasChart.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dundasChart_MouseClick);
            this.dundasChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnChartHover);
            // 
            // ChartContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dundasChart);
            this.Name = "ChartContainer";
            this.Size = new System.Drawing.Size(224, 150);
            ((System.ComponentModel.ISupportInitialize)(this.dundasChart)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
