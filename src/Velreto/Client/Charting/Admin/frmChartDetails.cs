/*
 * Lets a user edit one chart's name, data series and appearance settings, and shows a live preview
 * while they do so. Initialize receives the chart and its chart table, fills the series panel and
 * the PropertyGrid from the chart's mapping and settings, and then draws the preview with sample
 * or live data. Each edit to a series selector or a setting marks the form as changed and then
 * either redraws the chart from the panel's selectors or reapplies settings to the chart already
 * drawn. On save, the chart is handed to ChartUpdated subscribers. Closing with unsaved changes
 * asks for confirmation and raises Cancelled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

using System.Windows.Forms;

using Velreto.Client.EMRData;
using Velreto.Client.EMRSecurity;
using System.Xml;

namespace Velreto.Client.Charting.Admin
{
    public partial class frmChartDetails : Form
    {

        /// <summary>
        /// The chart being edited. The four-argument Initialize must set it before any other member
        /// runs, because almost every method dereferences it.
        /// </summary>
        internal ChartControlBase mobjChart = null;
        /// <summary>
        /// Chart table searched by IsUnique when checking the name.
        /// </summary>
        private dsChart mdsCharts;
        /// <summary>
        /// Live data kept across Initialize calls. It is replaced only when a non-null set is
        /// passed in, so toggling the preview reuses it.
        /// </summary>
        private DataSet mdsLiveData = null;
        /// <summary>
        /// Set only by a save that reached a ChartUpdated subscriber. It stops the discard prompt
        /// when the form closes.
        /// </summary>
        private bool mblnIsSaved = false;
        /// <summary>
        /// Dirty flag checked on close. Every user edit handler sets it.
        /// </summary>
        private bool mblnHasFormDataChanged = false;
        public event EventHandler Cancelled;
        public event EventHandler<ChartChangedEventArgs> ChartUpdated;

        public frmChartDetails()
        {
            // Designer setup only. The form cannot be used until Initialize has been given a
            // chart.
            InitializeComponent();
        }

        public void Initialize(bool pblnLoadSampleData)
        {
            // Reuses the chart and chart table stored by an earlier full Initialize. The preview
            // toggle uses this overload.
            Initialize(mobjChart, mdsCharts, pblnLoadSampleData, null);
        }

        internal void Initialize(ChartControlBase pChart, dsChart pCharts)
        {
            Initialize(pChart, pCharts, true, null);
        }

        /// <summary>
        /// The order matters here: SetChartProperties rebuilds the series selectors that
        /// RedrawChart later reads.
        /// </summary>
        internal void Initialize(ChartControlBase pChart, dsChart pCharts, bool pblnLoadSampleData, DataSet pData)
        {
            Velreto.Client.SecurityContext SecurityInfo = (Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext");
            Velreto.Client.ClientContext ClientInfo = (Velreto.Client.ClientContext)Velreto.Client.Cache.GetCacheObject("ClientContext");

            mobjChart = pChart;
            mdsCharts = pCharts;
            // Admin mode is on by default. It is turned off only when a saved mapping is drawn
            // from its own live data.
            mobjChart.AdminMode = true;

            // A null argument keeps any live data already held rather than clearing it.
            if (pData != null)
            {
                mdsLiveData = pData;
            }

            SetChartProperties();

            // Live data was asked for, none is on hand, and the chart has a saved mapping, so the
            // mapping fetches and draws its own data instead of the selectors being re-mapped.
            if (!pblnLoadSampleData && mdsLiveData == null && mobjChart.Mapping != null)
            {
                // Live data which has been previously saved. (chart mapping exists)
                mobjChart.AdminMode = false;
                ClearChart();
                mobjChart.Mapping.Map();
                
            }
            else
            {
                // Sample data or the live data set on hand
                RedrawChart(pblnLoadSampleData, mdsLiveData);
            }

            // Preview is offered when an episode is selected or the chart does not depend on a
            // resident. Otherwise a hint label replaces the button.
            bool blnResidentSpecific = (ClientInfo.EpisodeID > 0 || (mobjChart.IsResidentSpecific == false));
            btnPreview.Visible = blnResidentSpecific;
            lblSelectResident.Visible = !blnResidentSpecific;
            // The button names the mode the user can switch to, and btnPreview_Click reads this
            // exact text back to choose the next mode.
            btnPreview.Text = (pblnLoadSampleData == true ? "View Live Data" : "View Sample Data");
            btnPreview.Padding = new Padding(0, 0, (pblnLoadSampleData == true ? 26 : 6), 0);
            // Needed because setting txtChartName.Text in SetChartProperties fires TextChanged,
            // which would otherwise leave a freshly loaded chart marked as changed.
            mblnHasFormDataChanged = false;
            
        }

        private void SetChartProperties()
        {
            // Fallback when the chart is neither a ChartContainer nor a GaugeContainer.
            // ApplyPropertyChanges ignores this type.
            ChartingBaseSettings objSetting = new ChartingBaseSettings();
            txtChartName.Text = mobjChart.DisplayName;
            if (mobjChart is ChartContainer)
            {
                ChartingTypes chartType = ((ChartContainer)mobjChart).DisplayType;
                // Column and line types get column settings. RedrawChart later casts
                // SelectedObject to ColumnChartSettings for these same three types.
                if (chartType == ChartingTypes.Column2D || chartType == ChartingTypes.Column3D || chartType == ChartingTypes.Line)
                {
                    objSetting = ((ChartContainer)mobjChart).GetColumnChartSettings();
                    
                }
                else
                {
                    objSetting = ((ChartContainer)mobjChart).GetPieChartSettings();
                    // Pie charts allow adding while the mapping has at most one source. The check
                    // at 337 then tightens this once the mapping is trimmed.
                    this.EnableSeriesAddition(mobjChart.Mapping == null || mobjChart.Mapping.DataSources.Count <= 1);
                }
            }
            else if (mobjChart is GaugeContainer)
            {
                objSetting = ((GaugeContainer)mobjChart).GetSettings();
                // A gauge allows adding only while its mapping has no data source, so it holds one
                // series.
                this.EnableSeriesAddition(mobjChart.Mapping == null || mobjChart.Mapping.DataSources.Count < 1);
            }
            
            // Selectors are rebuilt from the mapping on every call, so panel order matches
            // DataSources order.
            pnlSeries.Controls.Clear();
            if (mobjChart.Mapping != null)
            {
                if (mobjChart is ChartContainer)
                {
                    // Only the first series is drawn.
                    if (((ChartContainer)mobjChart).DisplayType == ChartingTypes.Pie2D || ((ChartContainer)mobjChart).DisplayType == ChartingTypes.Pie3D)
                    {
                        // Trims a pie mapping down to its first source. For example, with three
                        // sources, index 1 is removed twice, leaving one.
                        while (mobjChart.Mapping.DataSources.Count > 1)
                        {
                            mobjChart.Mapping.DataSources.RemoveAt(1);
                        }
                        // With exactly one source left, adding is disabled. With none, it stays
                        // enabled.
                        this.EnableSeriesAddition(mobjChart.Mapping.DataSources.Count != 1);
                    }
                    ((ChartContainer)mobjChart).AlignPointsByAxisLabel();
                }
                for (int intIndex = 0; intIndex < mobjChart.Mapping.DataSources.Count; intIndex++)
                {
                    // One selector per data source, given its index, the source and the chart.
                    this.AddSeriesSelector().Initialize(intIndex, mobjChart.Mapping.DataSources[intIndex], mobjChart);
                }
            }

            // Charting uses reflection to get the data from the classes with properties
            // that affect how the chart draws.  This PropertyGrid is capable of reading
            // the attributes of the different chart types in this application and drawing
            // the proper input interfaces for editing the chart.
            
            propBasic.SelectedObject = objSetting;
            // PropertyGrid edits push straight into the chart through
            // propBasic_PropertyValueChanged.
            propBasic.PropertyValueChanged += new PropertyValueChangedEventHandler(propBasic_PropertyValueChanged);
            // CollectionChanged is reached through the type name, so the handler is removed before
            // it is added to keep a single subscription per form. OnFormClosed removes it again.
            LabelledRangeCollectionEditor.CollectionChanged -= new PropertyValueChangedEventHandler(propBasic_PropertyValueChanged);
            LabelledRangeCollectionEditor.CollectionChanged += new PropertyValueChangedEventHandler(propBasic_PropertyValueChanged);
        }

        /// <summary>
        /// Chart types other than the two containers are left untouched.
        /// </summary>
        private void ClearChart()
        {
            if (mobjChart is ChartContainer)
            {
                ((ChartContainer)mobjChart).ClearSeries();
            }
            else if (mobjChart is GaugeContainer)
            {
                ((GaugeContainer)mobjChart).ClearSeries();
            }
        }

        /// <summary>
        /// Always passes true for sample data, so a series edit redraws with sample data even when
        /// live data was on screen.
        /// </summary>
        private void RedrawChart()
        {
            RedrawChart(true, mdsLiveData);
        }

        /// <summary>
        /// Rebuilds every series from the selectors in panel order, maps each to data, then shows
        /// either the chart or an error label.
        /// </summary>
        private void RedrawChart(bool pblnLoadSampleData, DataSet pDataSet)
        {
            grpPreview.Controls.Clear();
            ClearChart();

            int intIndex = 1;
            bool blnIsValid = true;

            // intIndex counts panel controls for series names, but the continue below skips the
            // increment. For example, selectors A (valid), B (null) and C (valid) give Series1 and
            // Series2.
            foreach (Control ctlPanel in pnlSeries.Controls)
            {
                if (ctlPanel is ucSeriesSelector)
                {
                    string strSeriesName = "Series" + intIndex.ToString();
                    DataSource dts = ((ucSeriesSelector)ctlPanel).dataSource;

                    // A selector without a data source or a y value makes the whole chart invalid
                    // and is highlighted. A source with an empty y value is still added and
                    // mapped.
                    if (dts == null || string.IsNullOrEmpty(dts.yValue))
                    {
                        blnIsValid = false;
                        ctlPanel.BackColor = SystemColors.Info;
                    }
                    else
                    {
                        ctlPanel.BackColor = Color.Transparent;
                    }
                    if (dts == null)
                    {
                        continue;
                    }
                    string strSummaryValues;
                    #region Detect summary tab
                    // Chooses the summary layout: no parameters gives SummaryTab1, FilteredDetail
                    // gives DetailTab, a Group numbered 3 in the parameter XML gives SummaryTab2,
                    // and anything else falls back to SummaryTab1.
                    if (dts.Parameters == null)
                    {
                        strSummaryValues = "SummaryTab1";
                    }
                    else if (dts.Parameters.Type == SummaryDataType.FilteredDetail)
                    {
                        strSummaryValues = "DetailTab";
                    }
                    else if (dts.Parameters.Xml.SelectSingleNode("//SummaryInfo/Groups/Group[@Number = '3']") != null)
                    {
                        strSummaryValues = "SummaryTab2";
                    }
                    else
                    {
                        strSummaryValues = "SummaryTab1";
                    }
                    #endregion




                    dts.Name = strSeriesName;
                    mobjChart.AddSeries(strSummaryValues, dts);

                    // Once the first series replaces pDataSet here, later series in a call with
                    // the sample flag false reuse that same set.
                    if (pblnLoadSampleData || pDataSet == null)
                    {
                        // Default ceiling for sample values. Column/line charts with AutoScale
                        // off, and gauges, take it from their configured maximum.
                        int intMaxVal = 100;
                        if (mobjChart is ChartContainer)
                        {
                            ChartingTypes chartType = ((ChartContainer)mobjChart).DisplayType;

                            if ((chartType == ChartingTypes.Column2D ||
                                chartType == ChartingTypes.Column3D ||
                                chartType == ChartingTypes.Line)
                                && !((ColumnChartSettings)propBasic.SelectedObject).AutoScale)
                            {
                                string strMaxValue = ((ColumnChartSettings)propBasic.SelectedObject).YMaxValue;
                                if (strMaxValue.Length > 0)
                                {
                                    // Parsed as a double and then truncated, so "75.9" gives a
                                    // ceiling of 75.
                                    intMaxVal = (int)Convert.ToDouble(strMaxValue);
                                }
                            }
                        }
                        else if (mobjChart is GaugeContainer)
                        {
                            GaugeBaseSettings objGaugeSetting = ((GaugeContainer)mobjChart).GetSettings();
                            if (objGaugeSetting != null)
                            {
                                if (objGaugeSetting.MaxValue.Length > 0)
                                {
                                    intMaxVal = (int)Convert.ToDouble(objGaugeSetting.MaxValue);
                                }
                            }
                        }
                        // The generated set uses this series' x and y columns, so it fits what Map
                        // expects for this series.
                        pDataSet = SampleDataLibrary.GetSampleDataSet(strSummaryValues, 10, intMaxVal, dts.xValue, dts.yValue);
                        btnPreview.Text = "View Live Data";

                    }

                    mobjChart.Map(dts, pDataSet);
                }
                intIndex += 1;
            }

            // The user may have altered some display properties of the chart container
            // while adding/removing/altering series. We are definitely rendering the
            // chart for the user AGAIN, so the properties must be applied.

            ApplyPropertyChanges();

            // Preview switching is blocked while any series is invalid.
            btnPreview.Enabled = blnIsValid;
            if (blnIsValid == true)
            {
                // Chart has now been rendered. Now add it to a presentation panel.

                grpPreview.Controls.Add(mobjChart);
                // Hidden when nothing was added as a series, so an empty chart is not shown.
                mobjChart.Visible = mobjChart.SeriesCount > 0;
                mobjChart.FitChart(grpPreview);
            }
            else
            {
                // Create a label to display trapped error(s)
                System.Windows.Forms.Label lblError = new System.Windows.Forms.Label();
                grpPreview.Controls.Add(lblError);
                // Shown in place of the chart, filling the preview group.
                lblError.Text = "Highlighted chart series need to have properties defined. Cannot render chart.";
                lblError.Dock = System.Windows.Forms.DockStyle.Fill;
                lblError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            }
            RefreshChart();
        }

        /// <summary>
        /// Repaints the group and the chart without re-mapping any data.
        /// </summary>
        private void RefreshChart()
        {
            grpPreview.Refresh();
            mobjChart.Refresh();
        }

        /// <summary>
        /// Copies the grid's settings object back onto the chart, matched by type. A settings
        /// object of a mismatched type is ignored.
        /// </summary>
        private void ApplyPropertyChanges()
        {
            if (mobjChart is ChartContainer)
            {
                if (propBasic.SelectedObject is ColumnChartSettings)
                {
                    ((ChartContainer)mobjChart).SetSettings((ColumnChartSettings)propBasic.SelectedObject);
                }
                else if (propBasic.SelectedObject is PieChartBaseSettings)
                {
                    ((ChartContainer)mobjChart).SetSettings((PieChartBaseSettings)propBasic.SelectedObject);
                }
            }
            else if (mobjChart is GaugeContainer)
            {
                if (propBasic.SelectedObject is GaugeBaseSettings)
                {
                    ((GaugeContainer)mobjChart).SetSettings((GaugeBaseSettings)propBasic.SelectedObject);
                }
            }
            
        }

        /// <summary>
        /// Grid edits only reapply settings and repaint. Series data is not re-mapped.
        /// </summary>
        private void propBasic_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            mblnHasFormDataChanged = true;
            ApplyPropertyChanges();
            RefreshChart();
        }

        /// <summary>
        /// After the new selector is added, pie charts and gauges stop further additions because
        /// they hold a single series.
        /// </summary>
        private void btnAddSeries_Click(object sender, EventArgs e)
        {
            mblnHasFormDataChanged = true;
            AddNewSeries();
            if (mobjChart is ChartContainer)
            {
                if (((ChartContainer)mobjChart).DisplayType == ChartingTypes.Pie2D ||
                    ((ChartContainer)mobjChart).DisplayType == ChartingTypes.Pie3D)
                {
                    EnableSeriesAddition(false);
                }
            }
            else if (mobjChart is GaugeContainer)
            {
                EnableSeriesAddition(false);
            }
            // Redraws with sample data, and the new selector is highlighted until its y value is
            // set.
            RedrawChart();
        }

        /// <summary>
        /// Adds an empty selector and scrolls to it.
        /// </summary>
        private void AddNewSeries()
        {
            ucSeriesSelector ctlSeries;

            if (mobjChart is ChartContainer)
            {
                ChartContainer chart = (ChartContainer)mobjChart;
                // A pie that already draws a series gets no new selector.
                if ((chart.DisplayType == ChartingTypes.Pie2D ||
                            chart.DisplayType == ChartingTypes.Pie3D) && chart.SeriesCount >= 1)
                {
                    EnableSeriesAddition(false);
                    return;
                }
            }
            else if (mobjChart is GaugeContainer)
            {
                // Adding is disabled for a gauge, but this call still adds the selector.
                EnableSeriesAddition(false);
            }

            ctlSeries = AddSeriesSelector();
            pnlSeries.Focus();
            RedrawControls();
            pnlSeries.ScrollControlIntoView(ctlSeries);

        }

        /// <summary>
        /// Creates a selector wired to this form's move, delete and update handlers and stacks it
        /// below the existing ones.
        /// </summary>
        private ucSeriesSelector AddSeriesSelector()
        {
            ucSeriesSelector ultSeries = new ucSeriesSelector();
            ultSeries.MoveUp += new EventHandler(this.seriesSelector_MoveUp);
            ultSeries.MoveDown += new EventHandler(this.seriesSelector_MoveDown);
            ultSeries.SeriesDeleted += new EventHandler<DataSourceEventArgs>(this.seriesSelector_SeriesDeleted);
            ultSeries.SeriesUpdated += new EventHandler<DataSourceEventArgs>(this.seriesSelector_SeriesUpdated);

            ultSeries.Visible = true;
            // Position comes from the count before adding. For example, with two selectors of
            // height 40, the new one goes at y = 2 × 45 = 90.
            ultSeries.Location = new Point(0, pnlSeries.Controls.Count * (ultSeries.Height + 5));

            pnlSeries.Controls.Add(ultSeries);
            ultSeries.Width = pnlSeries.Width - 20;
            return ultSeries;
        }

        private void EnableSeriesAddition(bool isEnabled)
        {
            btnSeriesAdd.Enabled = isEnabled;
        }


        /// <summary>
        /// Child index order is the vertical order and also the series order RedrawChart uses.
        /// </summary>
        private void RedrawControls()
        {
            // Scroll panel set back to start position.
            pnlSeries.AutoScrollPosition = new Point(0, 0);
                    
            // Redraw the controls from the top again after moving them.
            for (int intIndex = 0; intIndex < pnlSeries.Controls.Count; intIndex++)
            {
                // Scroll is reset first so these positions are measured from the top of the
                // content rather than the scrolled view.
                pnlSeries.Controls[intIndex].Location =
                    new Point(0, intIndex * (pnlSeries.Controls[intIndex].Height + 5));
            }
        }

        /// <summary>
        /// Pushes the edited source into the mapping and drops its data sets before redrawing.
        /// </summary>
        private void seriesSelector_SeriesUpdated(object sender, DataSourceEventArgs e)
        {
            mblnHasFormDataChanged = true;
            mobjChart.Mapping.SetDataSource(e.DataSource);
            mobjChart.Mapping.ClearDataSets();
            RedrawChart();
        }

        /// <summary>
        /// Removing a series always re-enables adding, whatever the chart type.
        /// </summary>
        private void seriesSelector_SeriesDeleted(object sender, DataSourceEventArgs e)
        {
            mblnHasFormDataChanged = true;
            if (e.DataSource != null && !string.IsNullOrEmpty((e.DataSource.Name)))
            {
                try
                {
                    mobjChart.Mapping.RemoveDataSource(e.DataSource.Name);
                }
                catch
                {
                    // A second existing series panel might exist in UI. Mapping might not know about it yet.
                }
            }
            // The selector that raised the event is removed, and the rest are restacked to close
            // the gap.
            pnlSeries.Controls.Remove((Control)sender);
            EnableSeriesAddition(true);
            RedrawControls();
            RedrawChart();
        }
        private void seriesSelector_MoveDown(object sender, EventArgs e)
        {
            mblnHasFormDataChanged = true;
            // Moving swaps the selector's child index, which changes both its stacking and its
            // series number. The form is marked changed even when the selector is already at the
            // edge.
            int intIndex = pnlSeries.Controls.GetChildIndex((Control)sender);
            if (intIndex < (pnlSeries.Controls.Count - 1))
            {
                pnlSeries.Controls.SetChildIndex((Control)sender, intIndex + 1);
                pnlSeries.ScrollControlIntoView((Control)sender);
                RedrawControls();
                RedrawChart();
            }
        }
        private void seriesSelector_MoveUp(object sender, EventArgs e)
        {
            mblnHasFormDataChanged = true;
            int intIndex = pnlSeries.Controls.GetChildIndex((Control)sender);
            if (intIndex > 0)
            {
                pnlSeries.Controls.SetChildIndex((Control)sender, intIndex - 1);
                pnlSeries.ScrollControlIntoView((Control)sender);
                RedrawControls();
                RedrawChart();
            }
        }

        /// <summary>
        /// Nothing is saved, and the form stays open, when validation fails. Without a ChartUpdated
        /// subscriber the form still closes, but mblnIsSaved stays false.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (IsValid())
            {
                if (ChartUpdated != null)
                {
                    mobjChart.DisplayName = txtChartName.Text;
                    // IsUnique treats RecordStatus >= 0 as a live chart, and 0 falls in that
                    // range.
                    mobjChart.RecordStatus = 0;
                    ChartUpdated(this, new ChartChangedEventArgs(mobjChart, ChartAction.Update));
                    mblnIsSaved = true;
                }
                this.Close();
            }
        }

        /// <summary>
        /// Each rule throws its message. The first failure is shown and ends the check.
        /// </summary>
        private bool IsValid()
        {
            try
            {
                if (!IsUnique(txtChartName.Text, mobjChart.ID))
                {
                    throw new Exception("Chart name must be unique.");
                }
                if (ValidSeriesCount() == 0)
                {
                    throw new Exception("Chart must have at least one valid data series to be saved.");
                }
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Invalid chart");
                return false;
            }
        }

        /// <summary>
        /// Counts selectors whose own IsValid passes. Other panel controls are not counted.
        /// </summary>
        private int ValidSeriesCount()
        {
            int intCount = 0;
            foreach (Control ctlPanel in pnlSeries.Controls)
            {
                if (ctlPanel is ucSeriesSelector)
                {
                    if (((ucSeriesSelector)ctlPanel).IsValid())
                    {
                        intCount += 1;
                    }
                }
            }
            return intCount;
        }

        /// <summary>
        /// Closing then goes through FormClosing, so a changed form still asks before discarding.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            mblnIsSaved = false;
            this.Close();
        }

        private bool IsUnique(string name, int id)
        {
            // Single quotes are doubled for the DataTable filter, so O'Neil becomes 'O''Neil'. The
            // chart's own ID is excluded, and a null name is treated as empty.
            string strLookup = string.Format("DisplayName='{0}' AND EMRChartID <> {1} AND RecordStatus >= 0", (name ?? string.Empty).Replace("'", "''"), id);
            return mdsCharts.EMRChart.Select(strLookup).Length == 0;
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Initialize resets the dirty flag, so it is saved here and restored after the mode
            // switch.
            bool blnHasChartDataChanged = mblnHasFormDataChanged;
            // "View Sample Data" means live data is showing, so sample data is loaded next. Any
            // other text loads live data.
            bool blnLoadSampleData = btnPreview.Text.Equals("View Sample Data");

            Cursor = Cursors.WaitCursor;
            Initialize(blnLoadSampleData);
            Cursor = Cursors.Default;
            mblnHasFormDataChanged = blnHasChartDataChanged;

        }

        private void frmChartDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only for unsaved edits. Yes raises Cancelled and lets the close
            // go ahead, and No keeps the form open.
            if (mblnIsSaved == false && mblnHasFormDataChanged == true)
            {
                if (MessageBox.Show("Are you sure that you want to discard your changes?", "Cancel Changes", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (this.Cancelled != null)
                    {
                        this.Cancelled(this, new EventArgs());
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        private void txtChartName_TextChanged(object sender, EventArgs e)
        {
            mblnHasFormDataChanged = true;
            // The name is pushed to the chart as it is typed. A gauge re-checks its title against
            // it.
            mobjChart.DisplayName = txtChartName.Text;
            if (mobjChart is GaugeContainer)
            {
                ((GaugeContainer)mobjChart).VerifyChartTitle();
            }
        }

        /// <summary>
        /// Reapplies the current settings and repaints without re-mapping series data.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ApplyPropertyChanges();
            RefreshChart();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Because the editor event is reached through its type, it holds this handler until it
            // is removed here, which stops the closed form from still receiving collection
            // changes.
            LabelledRangeCollectionEditor.CollectionChanged -= new PropertyValueChangedEventHandler(propBasic_PropertyValueChanged);
            base.OnFormClosed(e);
        }

    }
}
