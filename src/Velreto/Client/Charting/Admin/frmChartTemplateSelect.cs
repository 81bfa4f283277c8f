/*
 * A Windows Forms dialog where the user picks a chart type and then a template, sees a preview of
 * that template filled with generated sample data, and passes the previewed chart on to a details
 * dialog. Initialize binds the chart-type combo, which fills the template combo with templates
 * filtered by type. Choosing a template builds a chart from its row and places it in grpPreview.
 * Next takes that preview control, resets it, and opens the list, field or chart details dialog
 * according to its runtime type. An update from that dialog is forwarded through ChartSelected as
 * an Add and closes this form with OK, while the cancel paths close it with Cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Charting.Admin
{
    public class frmChartTemplateSelect : Form
    {
        #region Private Members
            /// <summary>
            /// Chart types returned by ChartLibrary.GetChartTypes, bound as the data source of
            /// cboChartType.
            /// </summary>
            DataSet chartTypeList;
            /// <summary>
            /// Every template, loaded once by SetTemplateData and afterwards only filtered, never
            /// reloaded.
            /// </summary>
            dsChartTemplate templateList;
            /// <summary>
            /// Generated sample rows for the current preview, replaced each time a template is
            /// previewed.
            /// </summary>
            DataSet sampleData;
            /// <summary>
            /// Chart collection received in Initialize and handed unchanged to the list and chart
            /// details dialogs.
            /// </summary>
            dsChart charts;
            /// <summary>
            /// Set by combo selections and list updates, cleared by Initialize and the cancel
            /// paths; FormClosing reads it to decide whether to ask before discarding.
            /// </summary>
            bool mblnHasFormDataChanged;
        #endregion Private Members

        #region Controls
            private System.ComponentModel.IContainer components;
            private CustomComboBox cboChartType;
            private Label lblChartType;
            private Label lblTemplate;
            private CustomComboBox cboTemplate;
            private GroupBox grpPreview;
            private VelretoButton btnCancel;
            private VelretoButton btnNextStep;
        #endregion Controls

        #region Events
            /// <summary>
            /// Raised only from the details-dialog update handlers, always with ChartAction.Add;
            /// with no subscriber those handlers neither raise it nor close the form.
            /// </summary>
            public event EventHandler<ChartChangedEventArgs> ChartSelected;
        #endregion Events

        #region Constructors
            public frmChartTemplateSelect()
            {
                InitializeComponent();
            }
        #endregion Constructors

        #region Public Methods
            /// <summary>
            /// Must be called before the form is shown, because nothing is bound until then.
            /// </summary>
            public void Initialize(dsChart charts)
            {
                this.charts = charts;
                SetDataBindings();
                this.Refresh();

                // Cleared after binding because assigning combo data sources can fire the
                // SelectedIndexChanged handlers, which set the flag; otherwise the initial load
                // would trigger the discard prompt.
                mblnHasFormDataChanged = false;
            }
        #endregion Public Methods

        #region Private Methods
            private void SetDataBindings()
            {
                //get element types
                chartTypeList = ChartLibrary.GetChartTypes();

                // Value and display members are set before DataSource so the first selection
                // already exposes the ID column as SelectedValue.
                cboChartType.ValueMember = "ID";
                cboChartType.DisplayMember = "Name";
                cboChartType.DataSource = chartTypeList.Tables[0];
                // Loads the templates for the first chart type; with an empty type table
                // SelectedValue is null, and Convert.ToInt32 turns that into 0.
                SetTemplateList(Convert.ToInt32(cboChartType.SelectedValue));
            }
            /// <summary>
            /// Builds a filtered, sorted view over the cached templates; for example, chartType 3
            /// gives the filter "ChartType=3", sorted by TemplateID.
            /// </summary>
            private void SetTemplateList(int chartType)
            {
                SetTemplateData();
                //get the current type
                string strFilter = string.Format("ChartType={0}", chartType);
                string strSort   = "TemplateID";
                DataView v = new DataView
                    (templateList.Tables[0], strFilter, strSort, DataViewRowState.CurrentRows);

                cboTemplate.DisplayMember = "DisplayName";
                cboTemplate.ValueMember = "TemplateID";
                // Rebinding to the new view can move the selection, which previews the first
                // template of the type through cboTemplate_SelectedIndexChanged.
                cboTemplate.DataSource = v;
            }
            private void btnCancel_Click(object sender, EventArgs e)
            {
                this.DialogResult = DialogResult.Cancel;
                Close();
            }
            private void cboChartType_SelectedIndexChanged(object sender, EventArgs e)
            {
                // Only reacts when SelectedValue is a boxed int, so null and other values, such as
                // when no row is selected, are ignored.
                if (((ComboBox)sender).SelectedValue is int)
                {
                    int intTemplateType = Convert.ToInt32(((ComboBox)sender).SelectedValue);
                    SetTemplateList(intTemplateType);
                    mblnHasFormDataChanged = true;
                }
            }
            private void cboTemplate_SelectedIndexChanged(object sender, EventArgs e)
            {
                if (((ComboBox)sender).SelectedValue is int)
                {
                    int intTemplateID = Convert.ToInt32(((ComboBox)sender).SelectedValue);
                    SetChartTemplate(intTemplateID);
                    mblnHasFormDataChanged = true;
                }
            }
            /// <summary>
            /// Rebuilds the preview for one template; if no row matches templateID, the old preview
            /// stays in place.
            /// </summary>
            private void SetChartTemplate(int templateID)
            {
                SetTemplateData();
                //get selected template
                string strFilter = string.Format("TemplateID={0}", templateID);
                dsChartTemplate.ChartTemplateRow[] templates =
                    (dsChartTemplate.ChartTemplateRow[])templateList.Tables[0].Select(strFilter);
                //get selected template

                if(templates.Length > 0)
                {
                    // Removes the previous preview so that grpPreview holds at most this one
                    // chart.
                    grpPreview.Controls.Clear();
                    ChartControlBase newChart 
                        = ChartLibrary.GetChartFromTemplate(templates[0]);

                    string tableName        = "SummaryTab1";
                    // Ten sample rows by default; gauge, stoplight and document-field charts show
                    // one value, so they get a single row.
                    int sampleRows      = 10;
                    if (newChart.Type == ChartType.Gauge          || 
                        newChart.Type == ChartType.StopLight      || 
                        newChart.Type == ChartType.DocumentField)
                    {
                        sampleRows = 1;
                    }

                    // Drops the mappings that came with the template so that only the sample data
                    // below is mapped.
                    newChart.Mapping.DataSources.Clear();
                    //set mapping to sample data
                    if (newChart is FieldContainer)
                    {
                        FieldContainer container = (FieldContainer)newChart;

                        // Field containers get one label field named "Name", and the XML document
                        // below gives it the value 100.
                        DocumentFieldDisplay field = new DocumentFieldDisplay("Sample", -1, "Name", FieldType.Label, null);
                        container.SetDocumentField(field);
                        container.MapDocument("<Document><Field Name=\"Name\" Value=\"100\" /></Document>");
                        container.RedrawControls();

                        //center chart
                        int top = grpPreview.Height / 2 - container.Height / 2;
                        int left = grpPreview.Width / 2 - container.Width / 2;
                        newChart.Location = new System.Drawing.Point(left, top);
                        //center chart

                    }
                    else
                    {
                        // Listing charts with a DisplayType above zero use their own table name
                        // and configured columns, with 10 sample rows.
                        if (newChart is ListingContainer && templates[0].DisplayType > 0)
                        {
                            tableName = ((ListingContainer)newChart).GetDataTableName();
                            sampleData = SampleDataLibrary.GetSampleDataSet(tableName, 10, 100, ((ListingContainer)newChart).GetSettings().Columns);
                            ((ListingContainer)newChart).SetSeries(sampleData);
                        }
                        else
                        {
                            // Other charts get a "SummaryTab1" table with Name and Value columns,
                            // mapped as series "Series1" under the lowercased table name
                            // "summarytab1".
                            sampleData = SampleDataLibrary.GetSampleDataSet(tableName, sampleRows, 100, "Name", "Value");
                            DataSource source = new DataSource
                                ("Series1", tableName.ToLower(), tableName, "Name", "Value", "", "", null);
                            newChart.Mapping.Map(source, sampleData, true);
                        }//if tabular

                        newChart.FitChart(grpPreview);
                    }
                    newChart.AdminMode = true;

                    // The preview becomes grpPreview.Controls[0], which btnNextStep_Click reads
                    // back.
                    grpPreview.Controls.Add(newChart);
                }
            }
            private void SetTemplateData()
            {
                // Lazy load: templates are fetched on the first call only, and the typed dataset
                // is reused by every later filter.
                if (templateList == null)
                {
                    //load all templates if they have not been loaded
                    DataSet templates = ChartLibrary.GetChartingTemplates();
                    templateList = new dsChartTemplate();
                    templateList.ChartTemplate.Merge(templates.Tables[0]);
                    //load all templates if they have not been loaded
                }
            }

            /// <summary>
            /// When no preview exists, chart stays null and ShowEditChart falls through to the
            /// general chart details dialog with null.
            /// </summary>
            private void btnNextStep_Click(object sender, EventArgs e)
            {
                ChartControlBase chart = null;
                if(grpPreview.Controls.Count > 0)
                {
                    //clear the preview, we only want the chart
                    chart = (ChartControlBase)grpPreview.Controls[0];
                    // ID 0 and a default name make the template preview a new chart, and clearing
                    // the data sources removes the sample-data mapping.
                    chart.ID = 0;
                    chart.DisplayName = "New Chart";
                    chart.Mapping.DataSources.Clear();
                    //clear the preview, we only want the chart
                }

                ShowEditChart(chart);
            }
            /// <summary>
            /// Chooses the dialog by runtime type, testing ListingContainer before FieldContainer;
            /// every other chart, including null, goes to frmChartDetails.
            /// </summary>
            private void ShowEditChart(ChartControlBase chart)
            {
                bool blnShowTemplateSelection = false;

                if (chart is ListingContainer)
                {
                    // The constructor flag is true for any list type other than
                    // ListingTypes.Default.
                    frmListDetails frmListDetails = new frmListDetails(((ListingContainer)chart).ListType != ListingTypes.Default);

                    frmListDetails.Initialize((ListingContainer)chart, charts);

                    frmListDetails.ListUpdated += new EventHandler<ListContainerEventArgs>(details_ListUpdated);
                    frmListDetails.Cancelled += new EventHandler(details_Cancelled);

                    // Any result other than OK closes this form with Cancel further down.
                    blnShowTemplateSelection = (frmListDetails.ShowDialog(this) != DialogResult.OK);
                    //show the dialog that applies to the type
                }
                else if (chart is FieldContainer)
                {
                    frmFieldDetails frmFieldDetails = new frmFieldDetails();

                    frmFieldDetails.Initialize((FieldContainer)chart);

                    frmFieldDetails.ChartUpdated += new EventHandler<ChartChangedEventArgs>(details_ChartUpdated);
                    frmFieldDetails.Cancelled += new EventHandler(details_Cancelled);

                    blnShowTemplateSelection = (frmFieldDetails.ShowDialog(this) != DialogResult.OK);
                    //show the dialog that applies to the type
                }
                else
                {
                    frmChartDetails frmChartDetails = new frmChartDetails();

                    frmChartDetails.Initialize(chart, charts);

                    //attach the updated event
                    frmChartDetails.ChartUpdated += new EventHandler<ChartChangedEventArgs>(details_ChartUpdated);
                    frmChartDetails.Cancelled += new EventHandler(details_Cancelled);

                    blnShowTemplateSelection = (frmChartDetails.ShowDialog(this) != DialogResult.OK);
                    //show the dialog
                }

                if (blnShowTemplateSelection)
                {
                    mblnHasFormDataChanged = false;
                    // The flag was cleared just before this, so closing here skips the discard
                    // prompt.
                    this.DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
            /// <summary>
            /// Forwards a list update as a new chart; the ID is reset to 0 again because the
            /// details dialog may have changed it.
            /// </summary>
            private void details_ListUpdated(object sender, ListContainerEventArgs e)
            {
                //the reference is being used for a new chart so reset the id
                e.ListContainer.ID = 0;

                if (this.ChartSelected != null)
                {
                    // Set before closing; the OK result below still keeps FormClosing from
                    // prompting.
                    mblnHasFormDataChanged = true;
                    //the chart has been updated send the event forward
                    if (this.ChartSelected != null)
                    {
                        this.ChartSelected(this, new ChartChangedEventArgs(e.ListContainer, ChartAction.Add));
                    }

                    //make sure the parent dialog is closed as well
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
            }
            /// <summary>
            /// Clears the flag before closing so a cancel from a details dialog closes without the
            /// discard question.
            /// </summary>
            private void details_Cancelled(object sender, EventArgs e)
            {
                mblnHasFormDataChanged = false;
                this.DialogResult = DialogResult.Cancel;
                Close();
            }
            /// <summary>
            /// Forwards a chart or field update as an Add, then closes this form with OK so the
            /// caller sees a finished selection.
            /// </summary>
            private void details_ChartUpdated(object sender, ChartChangedEventArgs e)
            {
                if (this.ChartSelected != null)
                {
                    //the chart has been updated send the event forward
                    if (this.ChartSelected != null)
                    {
                        this.ChartSelected(this, new ChartChangedEventArgs(e.Chart, ChartAction.Add));
                    }
                    //the chart has been updated send the event forward

                    //make sure the parent dialog is closed as well
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
            }
        #endregion Private Methods

        /// <summary>
        /// Prompts only when closing without OK after a change; for example, picking a template and
        /// then pressing Cancel asks, and answering No keeps the form open.
        /// </summary>
        private void frmChartTemplateSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK && mblnHasFormDataChanged)
                e.Cancel = MessageBox.Show("Are you sure that you want to discard your changes?",
                                                "Cancel Changes?", MessageBoxButtons.YesNo) == DialogResult.No;
        }

        #region Designer
            /// <summary>
            /// Disposes designer components along with the form.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// Designer layout; btnCancel also carries DialogResult.Cancel, and the combo handlers
            /// are attached here, before Initialize assigns any data source.
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChartTemplateSelect));
                this.lblChartType = new Label();
                this.lblTemplate = new Label();
                this.grpPreview = new GroupBox();
                this.btnNextStep = new VelretoButton();
                this.cboTemplate = new CustomComboBox();
                this.cboChartType = new CustomComboBox();
                this.btnCancel = new VelretoButton();
                this.SuspendLayout();
                // 
                // lblChartType
                // 
                this.lblChartType.AutoSize = true;
                this.lblChartType.Location = new System.Drawing.Point(27, 14);
                this.lblChartType.Name = "lblChartType";
                this.lblChartType.Size = new System.Drawing.Size(59, 13);
                this.lblChartType.TabIndex = 1;
                this.lblChartType.Text = "Chart Type";
                // 
                // lblTemplate
                // 
                this.lblTemplate.AutoSize = true;
                this.lblTemplate.Location = new System.Drawing.Point(27, 73);
                this.lblTemplate.Name = "lblTemplate";
                this.lblTemplate.Size = new System.Drawing.Size(51, 13);
                this.lblTemplate.TabIndex = 3;
                this.lblTemplate.Text = "Template";
                // 
                // grpPreview
                // 
                this.grpPreview.Location = new System.Drawing.Point(27, 135);
                this.grpPreview.Name = "grpPreview";
                this.grpPreview.Size = new System.Drawing.Size(377, 332);
                this.grpPreview.TabIndex = 3;
                this.grpPreview.TabStop = false;
                this.grpPreview.Text = "Preview";
                // 
                // btnNextStep
                // 
                this.btnNextStep.BackColor = System.Drawing.SystemColors.ButtonFace;
                this.btnNextStep.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.btnNextStep.Icon = "go_24";
                this.btnNextStep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.btnNextStep.Location = new System.Drawing.Point(254, 473);
                this.btnNextStep.Name = "btnNextStep";
                this.btnNextStep.Padding = new Padding(0, 0, 12, 0);
                this.btnNextStep.Size = new System.Drawing.Size(80, 32);
                this.btnNextStep.TabIndex = 3;
                this.btnNextStep.Text = "Next";
                this.btnNextStep.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.btnNextStep.UseVisualStyleBackColor = false;
                this.btnNextStep.Click += new EventHandler(this.btnNextStep_Click);
                // 
                // cboTemplate
                // 
                this.cboTemplate.DrawMode = DrawMode.OwnerDrawFixed;
                this.cboTemplate.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cboTemplate.FormattingEnabled = true;
                this.cboTemplate.Location = new System.Drawing.Point(27, 90);
                this.cboTemplate.Name = "cboTemplate";
                this.cboTemplate.Size = new System.Drawing.Size(274, 21);
                this.cboTemplate.TabIndex = 1;
                this.cboTemplate.SelectedIndexChanged += new EventHandler(this.cboTemplate_SelectedIndexChanged);
                // 
                // cboChartType
                // 
                this.cboChartType.DrawMode = DrawMode.OwnerDrawFixed;
                this.cboChartType.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cboChartType.FormattingEnabled = true;
                this.cboChartType.Location = new System.Drawing.Point(27, 33);
                this.cboChartType.Name = "cboChartType";
                this.cboChartType.Size = new System.Drawing.Size(274, 21);
                this.cboChartType.TabIndex = 0;
                this.cboChartType.SelectedIndexChanged += new EventHandler(this.cboChartType_SelectedIndexChanged);
                // 
                // btnCancel
                // 
                this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
                this.btnCancel.DialogResult = DialogResult.Cancel;
                this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.btnCancel.Icon = "cancel_24";
                this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.btnCancel.Location = new System.Drawing.Point(340, 473);
                this.btnCancel.Name = "btnCancel";
                this.btnCancel.Padding = new Padding(0, 0, 1, 0);
                this.btnCancel.Size = new System.Drawing.Size(80, 32);
                this.btnCancel.TabIndex = 4;
                this.btnCancel.Text = "Cancel";
                this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.btnCancel.UseVisualStyleBackColor = false;
                this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
                // 
                // frmChartTemplateSelect
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = AutoScaleMode.Font;
                this.AutoValidate = AutoValidate.Disable;
                this.BackColor = System.Drawing.SystemColors.Window;
                this.ClientSize = new System.Drawing.Size(432, 511);
                this.Controls.Add(this.btnCancel);
                this.Controls.Add(this.btnNextStep);
                this.Controls.Add(this.grpPreview);
                this.Controls.Add(this.cboTemplate);
                this.Controls.Add(this.cboChartType);
                this.Controls.Add(this.lblTemplate);
                this.Controls.Add(this.lblChartType);
                this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.Name = "frmChartTemplateSelect";
                this.ShowInTaskbar = false;
                this.StartPosition = FormStartPosition.CenterParent;
                this.Text = "Select Chart Template";
                this.FormClosing += new FormClosingEventHandler(this.frmChartTemplateSelect_FormClosing);
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        #endregion Designer
    }
}
