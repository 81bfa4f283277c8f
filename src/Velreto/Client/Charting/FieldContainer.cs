/*
 * Shows the value of one document field inside a chart layout, using a read-only checkbox, a plain
 * label or a data grid as the display control, according to the field type and settings. A layout
 * template is parsed by LoadLayout into a field descriptor and a settings object. SetDocumentField
 * then picks or reuses the display control, and RedrawControls rebuilds the inner panel, styles
 * the label and value, and hands off to PositionControls for placement. The MapDocument overloads
 * narrow a DataSet, DataRow or XML string down to an XmlDocument and push the matching field
 * values into the display control, with MapData filling grids and comma-joined labels. The field,
 * settings, field type, display control and grid flag are shared across all of these, so a field
 * must be set before mapping or redrawing does anything useful.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;
using Velreto.Client.EMRData;
using Velreto.Client.Charting.Admin;


namespace Velreto.Client.Charting
{
    public partial class FieldContainer : ChartControlBase
    {
        /// <summary>
        /// Control now showing the field value: a ReadOnlyCheckBox, DataGridViewCustom or Label.
        /// SetDocumentField replaces it only when the required type changes, so an existing
        /// instance keeps its state between redraws.
        /// </summary>
        private Control displayControl;
        /// <summary>
        /// Descriptor of the displayed field; null when the template held no parsable field element
        /// or after ClearDocumentField.
        /// </summary>
        private DocumentFieldDisplay _field;
        /// <summary>
        /// May be null until GetSettings, SetSettings or LoadLayout provides one; ConfigureSettings
        /// can swap it for a new object of the other settings class.
        /// </summary>
        private FieldContainerSettings _settings;
        /// <summary>
        /// Copied from the field in SetDocumentField and LoadLayout; it keeps its last value when
        /// the field is cleared.
        /// </summary>
        private FieldType _fieldType;
        /// <summary>
        /// Chooses a DataGridViewCustom over a Label for grid fields; RedrawControls overwrites it
        /// from GridContainerSettings.UseDataGrid whenever grid settings are in use.
        /// </summary>
        private bool mblnUseDataGrid;

        /// <summary>
        /// Raised by ConfigureSettings on every call that has a field, whether or not the settings
        /// object was replaced.
        /// </summary>
        public event EventHandler SettingsChanged;
        
        /// <summary>
        /// Set only through SetDocumentField, SetField and LoadLayout, each of which also updates
        /// the field type.
        /// </summary>
        public DocumentFieldDisplay Field
        {
            get { return _field; }
        }
        /// <summary>
        /// Assigning here does not redraw; use SetSettings to apply new settings to the visible
        /// controls.
        /// </summary>
        public FieldContainerSettings Settings
        {
            get { return _settings; }
            set { _settings = value; }
        }
        public FieldType FieldType
        {
            get { return _fieldType; }
        }

        /// <summary>
        /// Written into the type attribute of the template by GetTemplate.
        /// </summary>
        public override ChartType Type
        {
            get { return ChartType.DocumentField; }
        }

        /// <summary>
        /// Setting this alone neither rebuilds the control nor survives a redraw under grid
        /// settings, which supply their own flag.
        /// </summary>
        public bool UseDataGrid
        {
            get { return mblnUseDataGrid; }
            set { mblnUseDataGrid = value; }
        }

        public FieldContainer()
        {
            InitializeComponent();

            // Drilldown starts disabled for this control; the AddSeries overload below passes the
            // reader's own drilldown flag instead.
            AllowDrilldown = false;
        }

        /// <summary>
        /// Forwards with an empty y label, Color.Empty and the drilldown flag taken from the
        /// parameters object, which therefore must not be null.
        /// </summary>
        public override void AddSeries(string name, string reportId, string xValue, string yValue, SummaryDataReader parameters)
        {
            AddSeries(name, reportId, xValue, yValue, string.Empty, Color.Empty, parameters, parameters.AllowDrilldown);
        }

        public void AddSeries(string name, string reportId, string xValue, string yValue, string yLabel, Color color, SummaryDataReader parameters, bool pAllowDrilldown)
        {
            // Registers the series with the mapping using the fixed source name "Document" and the
            // Columns summary function.
            Mapping.AddDataSource(name, reportId, "Document", xValue, yValue, yLabel, string.Empty, string.Empty, parameters, color, pAllowDrilldown, SummaryFunctionTypes.Columns);
        }
        public override void SetSeries(string name, DataSource source)
        {
            //not implemented
        }
        public override void SetSeries(string name, System.Collections.IEnumerable dataSource, string xValue, string yValue, string xLabel, string yLabel, SummaryDataReader parameters, Color color)
        {
            //not implemented
        }
        /// <summary>
        /// Returns the current settings, creating defaults on first use; an existing object is
        /// returned unchanged, without the defaults below being reapplied.
        /// </summary>
        public FieldContainerSettings GetSettings()
        {
            if (_settings == null)
            {
                if (_fieldType == FieldType.Grid)
                {
                    // Grid fields get grid settings so the table-specific properties exist,
                    // starting with no border.
                    _settings = new GridContainerSettings();
					((GridContainerSettings)Settings).BorderStyle = BorderStyle.None;
                }
                else
                {
                    _settings = new FieldContainerSettings();
                }
                // Defaults for a new object: content at the top left, label to the left of the
                // value, label shown.
                _settings.Alignment = ContentAlignment.TopLeft;
                _settings.LabelPosition = LabelPosition.LeftOfField;
                _settings.LabelVisible = true;
            }
            return _settings;
        }

        /// <summary>
        /// Keeps the caller's object by reference, so later changes to it show up on the next
        /// redraw.
        /// </summary>
        public void SetSettings(FieldContainerSettings settings)
        {
            _settings = settings;
            RedrawControls();
        }

       /// <summary>
       /// Rebuilds the panel from scratch: refreshes the title text, swaps the display control if
       /// the grid choice no longer matches it, styles it by field type, then re-adds title and
       /// value and lays them out. With no settings it only updates the title and leaves the panel
       /// empty.
       /// </summary>
       public void RedrawControls()
        {
            if (Field != null && Field.Label != null)
            {
                lblTitle.Text = Field.Label;
                // Height comes from the measured text in the label's own font; for example a
                // measured height of 13.4 becomes 13 after conversion.
                lblTitle.Height = Convert.ToInt16(CreateGraphics().MeasureString(lblTitle.Text, lblTitle.Font).Height);
            }
            // Everything is removed first and added back at the end, so the order of children
            // always ends as title then value.
            pnlContainer.Controls.Clear();

            pnlContainer.Margin = new Padding(0);
            if (Settings != null)
            {
                lblTitle.Visible = Settings.LabelVisible;
                if (Settings is GridContainerSettings)
                {
                    // The grid settings' own flag takes precedence over the UseDataGrid property.
                    mblnUseDataGrid = ((GridContainerSettings)Settings).UseDataGrid;
                }
                if (Field != null)
                {
                    // Runs only when the flag and the current control type disagree, for example
                    // the flag is on but a Label is shown; the control is rebuilt and, in admin
                    // mode, refilled with sample data.
                    if (mblnUseDataGrid && !(displayControl is System.Windows.Forms.DataGridView) ||
                        !mblnUseDataGrid && displayControl is System.Windows.Forms.DataGridView)
                    {
                        SetDocumentField(Field);
                        RemapData();
                    }
                }
                // Type-specific styling of the value control happens only in this branch, so with
                // the label hidden only a grid is restyled, and it also loses its headers.
                if (Settings.LabelVisible)
                {
                    if (Settings.LabelFont != null)
                        lblTitle.Font = Settings.LabelFont;

                    if (Field != null)
                    {
                        // Ensures the display control matches the field type, reusing it when it
                        // already does.
                        SetDocumentField(Field);

                        // The checkbox aligns both its text and its box to the single configured
                        // alignment.
                        if (Field.FieldType == FieldType.Checkbox)
                        {
                            ((ReadOnlyCheckBox)displayControl).TextAlign = Settings.Alignment;
                            ((ReadOnlyCheckBox)displayControl).CheckAlign = Settings.Alignment;
                            displayControl.ForeColor = Settings.Color;
                            displayControl.BackColor = Settings.BackColor;

                        }
                        else if (Field.FieldType == FieldType.Grid && mblnUseDataGrid)
                        {
                            // For a grid the field label becomes the first column header, which
                            // takes the place of the separate title label.
                            ApplyDataGridSettings();
                            DataGridViewCustom c = ((DataGridViewCustom)displayControl);
                            if (c.Columns.Count > 0)
                            {
                                c.Columns[0].HeaderText = Field.Label;
                            }
                            c.AutoResizeColumns();
                            c.Refresh();
                        }
                        else
                        {
                            // AutoFill makes the value use the configured alignment; otherwise the
                            // text is vertically centred at the left.
                            if (Settings.AutoFill)
                            {
                                ((System.Windows.Forms.Label)displayControl).TextAlign = Settings.Alignment;
                            }
                            else
                            {
                                ((System.Windows.Forms.Label)displayControl).TextAlign = ContentAlignment.MiddleLeft;
                            }
                            displayControl.ForeColor = Settings.Color;
                            displayControl.BackColor = Settings.BackColor;
                        }

                        // May replace the settings object, so every later read of Settings in this
                        // method sees the converted copy.
                        ConfigureSettings();
                        if (Settings.FieldFont != null)
                            displayControl.Font = Settings.FieldFont;
                    }
                  
                    // Measured again because the label font may have just been changed from the
                    // settings.
                    lblTitle.Height = Convert.ToInt16(CreateGraphics().MeasureString(lblTitle.Text, lblTitle.Font).Height);
                                       
                }
                else if (displayControl is DataGridViewCustom)
                {
                    // The grid styling above sets header visibility only for grid settings; this
                    // line hides the headers for any settings when the label is hidden.
                    ApplyDataGridSettings();
                    ((DataGridView)((DataGridViewCustom)displayControl)).ColumnHeadersVisible = false;
                }
                // Label colours are applied whatever the label's visibility and the control type.
                lblTitle.ForeColor = Settings.LabelColor;
                lblTitle.BackColor = Settings.LabelBackColor;
                //check for label not displaying on grid controls
                if (lblTitle.Visible && !(displayControl is DataGridViewCustom))
                {
                    pnlContainer.Controls.Add(lblTitle);
                }

                
                // The value control goes in after the title and is then placed by
                // PositionControls.
                pnlContainer.Controls.Add(displayControl);
                PositionControls();
                
            }
        }

        /// <summary>
        /// Makes the grid read-only in practice: no tooltips, no added, deleted, reordered or
        /// resized rows. The display control must already be a DataGridViewCustom, since it is cast
        /// without checking. Colours, fonts and borders are applied only when the settings are grid
        /// settings.
        /// </summary>
        private void ApplyDataGridSettings()
        {
            DataGridViewCustom c = ((DataGridViewCustom)displayControl);
            c.ShowCellToolTips = false;
            c.AllowUserToAddRows = false;
            c.AllowUserToDeleteRows = false;
            c.AllowUserToOrderColumns = false;
            c.AllowUserToResizeRows = false;
            if (Settings != null && Settings is GridContainerSettings)
            {
                c.ColumnHeadersVisible = Settings.LabelVisible;
                c.DefaultCellStyle.ForeColor = Settings.Color;
                c.AlternatingRowsDefaultCellStyle.BackColor = ((GridContainerSettings)Settings).AlternateRowColor;
                c.RowsDefaultCellStyle.ForeColor = ((GridContainerSettings)Settings).Color;
                c.RowsDefaultCellStyle.BackColor = ((GridContainerSettings)Settings).RowColor;
                c.BorderStyle = ((GridContainerSettings)Settings).BorderStyle;

                if (Settings.LabelFont != null)
                {
                    c.ColumnHeadersDefaultCellStyle.Font = Settings.LabelFont;
                }

                if (Settings.FieldFont != null)
                {
                    c.DefaultCellStyle.Font = this.Settings.FieldFont;
                }

                // Header visual styles stay on only when neither label colour is set; WinForms
                // ignores header cell colours while visual styles are enabled, so turning them off
                // lets the two colours below show.
                c.EnableHeadersVisualStyles = Settings.LabelColor == Color.Empty && Settings.LabelBackColor == Color.Empty;
                c.ColumnHeadersDefaultCellStyle.ForeColor = Settings.LabelColor;
                c.ColumnHeadersDefaultCellStyle.BackColor = Settings.LabelBackColor;
            }
        }

        /// <summary>
        /// Wired to the TextChanged event of each Label display control created in
        /// SetDocumentField, so a new value relays out the title and value.
        /// </summary>
        private void FieldContainer_TextChanged(Object sender, EventArgs e)
        {
            PositionControls();
        }

        /// <summary>
        /// Places the title and value inside the control's bounds. A checkbox is left where it is,
        /// a grid only gets its column sizing, and labels are placed side by side or stacked
        /// according to LabelPosition, Alignment and AutoFill. Settings must be non-null and the
        /// display control a Label when it is neither checkbox nor grid, because both are used
        /// without checks.
        /// </summary>
        private void PositionControls()
        {
            if (!(displayControl is ReadOnlyCheckBox))
            {
                #region Data Grid
                if (displayControl is DataGridViewCustom)
                {
                    // AutoFill stretches the columns across the grid width; otherwise columns keep
                    // their content-based widths.
                    if (Settings.AutoFill)
                    {
                        ((DataGridViewCustom)displayControl).AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    }
                    else
                    {
                        ((DataGridViewCustom)displayControl).AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    }
                    ((DataGridViewCustom)displayControl).AutoResizeColumns();
                }
                #endregion
                #region Text Box, Label, etc
                else
                {
                    int lblMargin = 2; // margin between label's text and the label's container ( lblTitle or displayControl )
                    int lblSpacing = 3; // space between lblTitle and displayControl
                    int padding = 0; // control padding

                    // With padding at 0 the usable area equals the control's own size.
                    int actW = Width - padding * 2;
                    int actH = Height - padding * 2;

                    Label first, second;
                    // First is always the left or upper one, so a label placed right of the field
                    // puts the value first.
                    if (Settings.LabelPosition == LabelPosition.RightOfField)
                    {
                        first = (Label)displayControl;
                        second = lblTitle;
                    }
                    else
                    {
                        first = lblTitle;
                        second = (Label)displayControl;
                    }
                    Graphics g = CreateGraphics();
                    int firstWidth, secondWidth, firstHeight, secondHeight;
                    // Each width is the measured text plus a margin on both sides; text measuring
                    // 50 pixels gives 54.
                    firstWidth = Convert.ToInt16(g.MeasureString(first.Text, first.Font).Width) + lblMargin * 2;
                    secondWidth = Convert.ToInt16(g.MeasureString(second.Text, second.Font).Width) + lblMargin * 2;
                    firstHeight = Convert.ToInt16(g.MeasureString(first.Text, first.Font).Height);
                    secondHeight = Convert.ToInt16(g.MeasureString(second.Text, second.Font).Height);

                    // A hidden title takes no width, so the value moves into its space; the
                    // spacing between them is still added.
                    if (!Settings.LabelVisible)
                    {
                        if (first == lblTitle)
                            firstWidth = 0;
                        else
                            secondWidth = 0;
                    }

                    // Auto sizing and docking are turned off so the explicit bounds set below are
                    // kept.
                    first.AutoSize = false;
                    second.AutoSize = false;
                    first.Dock = DockStyle.None;
                    second.Dock = DockStyle.None;

                    if (Settings.LabelPosition != LabelPosition.OverField)
                    {
                        #region Label's actual position
                        //=====================================================================
                        second.TextAlign = ContentAlignment.TopLeft;
                        // The first part is right-aligned so its text sits next to the second part
                        // across the gap.
                        first.TextAlign = ContentAlignment.TopRight;

                        // Both parts share the height of the taller one so they line up in a row.
                        first.Height = Math.Max(firstHeight, secondHeight);
                        second.Height = first.Height;
                        // When the row is wider than the parent, the second part is narrowed to
                        // the remaining width and made taller by the estimated number of lines.
                        // With parent width 200, first 60, spacing 3 and second 300, the space
                        // left is 137, giving three lines and a width of 137.
                        if (Parent != null && firstWidth + secondWidth + lblSpacing > Parent.Width)
                        {
                            int numSecondLineText = (int)Math.Ceiling(((double)secondWidth / (double)(Parent.Width - firstWidth - lblSpacing)));
                            secondWidth = Parent.Width - firstWidth - lblSpacing;
                            secondHeight = secondHeight * numSecondLineText;

                            second.Height = secondHeight;
                        }

                        // Horizontal placement: the left, centre or right column of the alignment
                        // grid decides the case.
                        switch (Settings.Alignment)
                        {
                            case ContentAlignment.TopLeft:
                            case ContentAlignment.MiddleLeft:
                            case ContentAlignment.BottomLeft:
                                first.Left = padding;
                                first.Width = firstWidth;
                                second.Left = padding + firstWidth + lblSpacing;
                                if (Settings.AutoFill)
                                {
                                    // AutoFill stretches the second part to the right edge.
                                    second.Width = actW - second.Left;
                                }
                                else
                                {
                                    second.Width = secondWidth;
                                }
                                break;
                            case ContentAlignment.TopCenter:
                            case ContentAlignment.MiddleCenter:
                            case ContentAlignment.BottomCenter:
                                // The pair is centred as a block; with width 200 and parts of 60
                                // and 80 plus 3 spacing, first starts at 28 and second at 91.
                                first.Left = (actW - (firstWidth + secondWidth + lblSpacing)) / 2;
                                second.Left = first.Left + firstWidth + lblSpacing;
                                if (Settings.AutoFill)
                                {
                                    // AutoFill widens the first part back to the left edge and the
                                    // second to the right edge, keeping the gap where centring
                                    // placed it.
                                    first.Width = second.Left - lblSpacing - padding;
                                    first.Left = padding;
                                    second.Width = actW - second.Left;
                                }
                                else
                                {
                                    first.Width = firstWidth;
                                    second.Width = secondWidth;
                                }
                                break;
                            case ContentAlignment.TopRight:
                            case ContentAlignment.MiddleRight:
                            case ContentAlignment.BottomRight:
                                // The second part is flush with the right edge and the first part
                                // sits before it.
                                second.Left = actW - secondWidth;
                                second.Width = secondWidth;
                                if (Settings.AutoFill)
                                {
                                    // AutoFill lets the first part fill everything to the left of
                                    // the gap.
                                    first.Width = actW - secondWidth - lblSpacing;
                                    first.Left = padding;
                                }
                                else
                                {
                                    first.Left = second.Left - lblSpacing - firstWidth;
                                    first.Width = firstWidth;
                                }
                                break;
                        }
                        // Vertical placement: the top, middle or bottom row of the alignment grid
                        // decides the case.
                        switch (Settings.Alignment)
                        {
                            case ContentAlignment.TopLeft:
                            case ContentAlignment.TopCenter:
                            case ContentAlignment.TopRight:
                                first.Top = padding;
                                second.Top = padding;
                                break;
                            case ContentAlignment.MiddleLeft:
                            case ContentAlignment.MiddleCenter:
                            case ContentAlignment.MiddleRight:
                                // The taller part is centred; with height 82 and a tallest part of
                                // 13, both tops become 34.
                                first.Top = (actH - Math.Max(first.Height, second.Height)) / 2;
                                second.Top = (actH - Math.Max(first.Height, second.Height)) / 2;
                                break;
                            case ContentAlignment.BottomLeft:
                            case ContentAlignment.BottomCenter:
                            case ContentAlignment.BottomRight:
                                // The taller part touches the bottom edge and both share its top.
                                first.Top = actH - Math.Max(first.Height, second.Height);
                                second.Top = first.Top;
                                break;
                        }
                        //=====================================================================
                        #endregion
                    }
                    else
                    {
                        #region Label Position Over Field
                        //=====================================================================
                        first.TextAlign = ContentAlignment.TopLeft;
                        second.TextAlign = ContentAlignment.TopLeft;

                        // Stacked layout: each part keeps its own measured height.
                        first.Height = firstHeight;
                        second.Height = secondHeight;
                        // Wrapping is measured against the whole parent width, since the second
                        // part has the full width to itself here.
                        if (Parent != null && secondWidth > Parent.Width)
                        {
                            int numSecondLineText = (int)Math.Ceiling((double)secondWidth / (double)Parent.Width);
                            secondWidth = Parent.Width;
                            secondHeight = secondHeight * numSecondLineText;

                            second.Height = secondHeight;
                        }
                        switch (Settings.Alignment)
                        {
                            case ContentAlignment.TopLeft:
                            case ContentAlignment.TopCenter:
                            case ContentAlignment.TopRight:
                                first.Top = padding;
                                break;
                            case ContentAlignment.MiddleLeft:
                            case ContentAlignment.MiddleCenter:
                            case ContentAlignment.MiddleRight:
                                // The combined height is centred; with height 82 and two parts of
                                // 13, the first part starts at 28.
                                first.Top = (actH - (firstHeight + secondHeight)) / 2;
                                break;
                            case ContentAlignment.BottomLeft:
                            case ContentAlignment.BottomCenter:
                            case ContentAlignment.BottomRight:
                                first.Top = actH - (firstHeight + secondHeight);
                                second.Top = first.Top;
                                break;
                        }
                        // The second part always sits directly below the first, whatever the
                        // alignment case set.
                        second.Top = first.Top + first.Height;
                        if (Settings.AutoFill)
                        {
                            first.Width = actW;
                        }
                        else
                        {
                            // Both parts share the width of the wider one so their edges line up.
                            first.Width = Math.Max(firstWidth, secondWidth);
                        }
                        second.Width = first.Width;
                        switch (Settings.Alignment)
                        {
                            case ContentAlignment.TopLeft:
                            case ContentAlignment.MiddleLeft:
                            case ContentAlignment.BottomLeft:
                                first.Left = padding;
                                break;
                            case ContentAlignment.TopCenter:
                            case ContentAlignment.MiddleCenter:
                            case ContentAlignment.BottomCenter:
                                // Centred alignment also centres the text inside each part; the
                                // block is centred unless AutoFill already spans the full width.
                                first.TextAlign = ContentAlignment.TopCenter;
                                second.TextAlign = ContentAlignment.TopCenter;

                                if (Settings.AutoFill)
                                {
                                    first.Left = padding;
                                }
                                else
                                {
                                    first.Left = (actW - first.Width) / 2;
                                }
                                break;
                            case ContentAlignment.TopRight:
                            case ContentAlignment.MiddleRight:
                            case ContentAlignment.BottomRight:
                                // Right alignment right-aligns the text and, without AutoFill,
                                // puts the block against the right edge.
                                first.TextAlign = ContentAlignment.TopRight;
                                second.TextAlign = ContentAlignment.TopRight;

                                if (Settings.AutoFill)
                                {
                                    first.Left = padding;
                                }
                                else
                                {
                                    first.Left = actW - first.Width;
                                }
                                break;
                        }
                        // The second part shares the first part's left edge in every case.
                        second.Left = first.Left;
                        //=====================================================================
                        #endregion
                    }
                }
                #endregion
            }
            // After layout the panel is re-docked to fill the control.
            if (this.Parent != null)
            {
                FitChart(this.Parent);
            }
        }
        /// <summary>
        /// Converts the settings between the plain and grid classes so they match the field type,
        /// copying the shared label, colour, font, alignment and position values. Properties only
        /// the grid class has are left at the new object's defaults. Its only call is in
        /// RedrawControls, where Settings is known to be non-null.
        /// </summary>
        private void ConfigureSettings()
        {
            if (Field != null)
            {
                if (Settings is GridContainerSettings && Field.FieldType != FieldType.Grid)
                {
                    FieldContainerSettings newSettings = new FieldContainerSettings();
                    newSettings.LabelVisible = _settings.LabelVisible;
                    newSettings.FieldFont = _settings.FieldFont;
                    newSettings.Alignment = _settings.Alignment;
                    newSettings.LabelPosition = _settings.LabelPosition;
                    newSettings.Color = _settings.Color;
                    newSettings.BackColor = _settings.BackColor;
                    newSettings.LabelFont = _settings.LabelFont;
                    newSettings.LabelColor = _settings.LabelColor;
                    newSettings.LabelBackColor = _settings.LabelBackColor;
                    _settings = newSettings;
                }
                else if (!(Settings is GridContainerSettings) && Field.FieldType == FieldType.Grid)
                {
                    GridContainerSettings newSettings = new GridContainerSettings();
                    newSettings.LabelVisible = _settings.LabelVisible;
                    newSettings.FieldFont = _settings.FieldFont;
                    newSettings.Alignment = _settings.Alignment;
                    newSettings.LabelPosition = _settings.LabelPosition;
                    newSettings.BackColor = _settings.BackColor;
                    newSettings.Color = _settings.Color;
                    newSettings.LabelFont = _settings.LabelFont;
                    newSettings.LabelColor = _settings.LabelColor;
                    newSettings.LabelBackColor = _settings.LabelBackColor;
                    _settings = newSettings;
                }
                // Listeners are told on every call with a field, even when nothing was converted.
                if (SettingsChanged != null)
                    SettingsChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// The single-argument form always loads outside admin mode.
        /// </summary>
        public override void Initialize(string template)
        {
            Initialize(template, false);
        }
        public override void Initialize(string template, bool pblnIsAdminMode)
        {
            // Admin mode is stored before loading so RemapData can fill in sample values; an empty
            // template leaves the current layout untouched.
            AdminMode = pblnIsAdminMode;

            if (template != string.Empty)
            {
                LoadLayout(template);
                RemapData();
            }
        }

        /// <summary>
        /// Maps a DataRow to the control.
        /// </summary>
        /// <param name="documentRow">DataRow containing the document xml</param>
        public void MapDocument(DataRow documentRow)
        {
            #region Map Document

            // The row must have a Document column holding the XML text.
            MapDocument(documentRow["Document"].ToString());
            #endregion
        }

        /// <summary>
        /// Maps an XML string to the control
        /// </summary>
        /// <param name="pstrDocumentXml">String containing the document xml</param>
        public void MapDocument(string pstrDocumentXml)
        {
            XmlDocument xDoc = new XmlDocument();
            // With no resolver set, external DTDs and entities referenced by the XML are not
            // fetched.
            xDoc.XmlResolver = null;
            xDoc.LoadXml(pstrDocumentXml);
            MapDocument(xDoc);
        }

        /// <summary>
        /// Maps the configured documentfield to the currently loaded control.
        /// </summary>
        public void MapDocument(XmlDocument document)
        {
            if (Field != null)
            {
                // The name is quoted through ToXPathLiteral so names containing quotes still form
                // a valid query.
                string xml = string.Format("Document/Field[@Name={0}]", ToXPathLiteral(Convert.ToString(Field.Field)));
                XmlNodeList docnode = document.SelectNodes(xml);
                if (docnode.Count == 0)
                {
                    if (displayControl is ReadOnlyCheckBox)
                    {
                        ((ReadOnlyCheckBox)displayControl).Checked = false;
                    }
                    // Assumes a display control exists, which holds once a field has been set
                    // through SetDocumentField or LoadLayout.
                    displayControl.Text = string.Empty;
                    return;
                }
                else if (docnode.Count == 1)
                {
                    displayControl.Text = string.Empty; // default to empty

                    // @TextValue wins over @Value. Value "1" with TextValue "Yes" gives "Yes",
                    // Value alone gives "1", and TextValue without Value gives an empty string
                    // because the first lookup throws before the second runs.
                    string node = string.Empty;
                    try
                    {
                        node = docnode[0].SelectSingleNode("@Value").Value;
                        node = docnode[0].SelectSingleNode("@TextValue").Value;
                    }
                    catch
                    {

                    }

                    try
                    {
                        // Child elements replace the single value with their @TextValue values
                        // joined by commas; children A and B give "A, B".
                        if (docnode[0].ChildNodes.Count > 0)
                        {
                            node = string.Empty; //default to empty

                            foreach (XmlNode childNode in docnode[0].ChildNodes)
                            {
                                node += childNode.SelectSingleNode("@TextValue").Value + ", ";
                            }

                            node = node.TrimEnd(new char[] { ',', ' ' });
                        }
                    }
                    catch { }

                    // A matched checkbox field is always shown checked, with the title reset to
                    // the field label.
                    if (displayControl is ReadOnlyCheckBox)
                    {
                        ((ReadOnlyCheckBox)displayControl).Checked = true;
                        displayControl.Text = node;
                        lblTitle.Text = Field.Label;
                    }
                    else if (displayControl is Label)
                    {
                        displayControl.Text = node;
                    }
                    else
                    {
                        // Any other control, such as a grid, gets one row per child element from
                        // its @TextValue.
                        MapData(docnode[0].ChildNodes, "@TextValue");
                    }
                }
                else if (docnode.Count > 1)
                {
                    // Several matching fields become one row each from @Value, such as the three
                    // sample rows RemapData builds.
                    MapData(docnode, "@Value");
                }
            }
        }

        /// <summary>
        /// Quotes a string as an XPath 1.0 literal, which has no escape character. Text without
        /// single quotes is wrapped in single quotes, text with only single quotes in double
        /// quotes. Text with both is split into a concat call; a'b"c becomes concat('a',"'",'b"c').
        /// Null becomes the empty literal.
        /// </summary>
        internal static string ToXPathLiteral(string value)
        {
            if (value == null)
                return "''";
            if (!value.Contains("'"))
                return "'" + value + "'";
            if (!value.Contains("\""))
                return "\"" + value + "\"";
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// Maps document xml from an EMRDocument dataset.
        /// </summary>
        public void MapDocument(DataSet data)
        {
            // A missing field or rule hides the whole control rather than showing an empty value.
            if (Field == null || Field.Rule == null)
            {
                Visible = false;
                return;
            }
                       
            // Picks the rule map entry for this field's document type and rule; type 5, rule 2,
            // count 1 and status 3 give ((DocumentTypeID=5) AND (RuleID=2) AND (RuleN=1) AND
            // (StatusID=3)).
            string selectExpression = string.Format("((DocumentTypeID={0}) AND (RuleID={1}) AND (RuleN={2}) AND (StatusID={3}))", Field.DocumentType, (int)Field.Rule.FunctionType, Field.Rule.Count, (int)Field.Rule.Status);
            DataRow[] rows = data.Tables["RuleMap"].Select(selectExpression);
            
            // With no rule map rows, nothing changes: the control keeps its previous value and
            // visibility.
            if (rows.Length > 0)
            {
                // The DocumentID column must hold an int, since the value is cast directly; only
                // the first matching rule row is used.
                int documentID = (int)rows[0]["DocumentID"];
                // A DocumentID of 0 in the rule map means no document matched the rule. Only
                // checkbox, text box or label content is cleared in that case.
                if (documentID == 0)
                {                    
                    if (displayControl is ReadOnlyCheckBox)
                        ((ReadOnlyCheckBox)displayControl).Checked = false;
                    if (displayControl is System.Windows.Forms.CheckBox || displayControl is System.Windows.Forms.TextBox || displayControl is System.Windows.Forms.Label)
                        displayControl.Text = string.Empty;
                    return;
                }

                // Only the first document row with that ID is read; none at all hides the control.
                DataRow[] row = data.Tables["EMRDocument"].Select("DocumentID=" + documentID);
                

                if (row.Length > 0)
                {
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.XmlResolver = null;
                    xDoc.LoadXml(row[0]["Document"].ToString());

                    // Adds an Entry Date field built from ModifyDate to the document, so a field
                    // configured with that name shows the document's modify date. A missing or
                    // non-date ModifyDate skips this silently.
                    XmlNode entryDate;
                    try
                    {
                        DateTime modifyDate = (DateTime)row[0]["ModifyDate"];
                        entryDate = GetEntryDateNode(modifyDate);
                        XmlNode newNode = xDoc.ImportNode(entryDate, true);
                        xDoc.DocumentElement.AppendChild(newNode);
                    }
                    catch { }
                    
                    MapDocument(xDoc);
                }
                else
                    Visible = false;
            }
        }

        /// <summary>
        /// Builds a one-column table titled with the field label, one row per node from the given
        /// attribute, and shows it without a full redraw. A node missing the attribute throws,
        /// since nothing here catches it.
        /// </summary>
        private void MapData(XmlNodeList docnode, string nodeName)
        {
            DataTable dataTable = new DataTable("Table1");
            dataTable.Columns.Add(Field.Label, typeof(string));
            foreach (XmlNode node in docnode)
            {
                var NewRow = node.SelectSingleNode(nodeName).Value;
                dataTable.Rows.Add(new object[] { NewRow });
            }
            MapData(dataTable, false);
            // The display control is added again after mapping, then the control is repainted.
            pnlContainer.Controls.Add(displayControl);
            Refresh();
        }

        /// <summary>
        /// Maps result ata to the control.
        /// </summary>
        /// <param name="data">DataTable containing the result data</param>
        public void MapData(DataTable data, bool redraw)
        {
            if (redraw)
            {
                RedrawControls();
            }
            if (displayControl is DataGridViewCustom)
            {
                ApplyDataGridSettings();
                DataGridView c = (DataGridView)displayControl;
                c.DataSource = data;
                c.AutoResizeColumns();
            }
            else if (displayControl is Label)
            {
                System.Text.StringBuilder node = new System.Text.StringBuilder();
                foreach (DataRow dr in data.Rows)
                {
                    node.Append(System.Convert.ToString(dr[0]) + ", ");
                }
                // Rows "100" and "200" give "100, 200"; trailing commas and spaces on the last
                // value are trimmed as well.
                displayControl.Text = node.ToString().TrimEnd(new char[] { ',', ' ' });
            }
        }

        /// <summary>
        /// Outside admin mode this does nothing. In admin mode it maps a sample document so the
        /// layout has content: one value of 100, or three rows of 100, 200 and 300 for a grid
        /// field.
        /// </summary>
        internal void RemapData()
        {
            if (AdminMode)
            {
                if (Field == null)
                    return;
                // The name is escaped so characters such as quotes or ampersands keep the sample
                // XML well formed.
                string fieldName = System.Security.SecurityElement.Escape(Convert.ToString(Field.Field));
                string xml = string.Empty;
                if (Field.FieldType != FieldType.Grid)
                    xml = string.Format("<Document><Field Name=\"{0}\" Value=\"100\" /></Document>", fieldName);
                else
                    xml = string.Format("<Document><Field Name=\"{0}\" Value=\"100\" /><Field Name=\"{0}\" Value=\"200\" /><Field Name=\"{0}\" Value=\"300\" /></Document>", fieldName);
                MapDocument(xml);
                
            }
        }

        /// <summary>
        /// A redraw after data mapping reapplies the settings to the filled control.
        /// </summary>
        public override void OnDataMapped()
        {
            RedrawControls();
        }
        private XmlNode GetEntryDateNode(DateTime entryDate)
        {
            // The date is written with DateTime.ToString, so its format follows the current
            // culture.
            string xml = string.Format("<Document><Field Name=\"Entry Date\" Value=\"{0}\" /></Document>", entryDate.ToString());
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // Returns a node owned by this temporary document; callers must import it before
            // appending it elsewhere.
            return doc.SelectSingleNode("//Document/Field[@Name='Entry Date']");
        }
        /// <summary>
        /// Reads the fieldcontainer root of a template. Every attribute and child is optional:
        /// failures fall back to defaults instead of aborting. The settings class follows the field
        /// type, and the controls are redrawn only when a field was read.
        /// </summary>
        private void LoadLayout(string template)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(template);
            XmlNode node = doc.SelectSingleNode("fieldcontainer");
            // An ID already assigned is kept; only a control with ID 0 takes the template's id.
            if (ID == 0)
            {
                try
                {
                    ID = Convert.ToInt32(node.SelectSingleNode("@id").Value);
                }
                catch
                { }
            }
            DisplayName = "";
            try
            {
                DisplayName = node.SelectSingleNode("@displayname").Value;
            }
            catch
            { }
            // A missing or non-numeric record status becomes 1.
            RecordStatus = 1;
            try
            {
                RecordStatus = Convert.ToInt32(node.SelectSingleNode("@recordstatus").Value);
            }
            catch
            { }
            Description = "";
            try
            {
                Description = node.SelectSingleNode("@description").Value;
            }
            catch
            { }

            // The previous field is discarded first, so a template without a readable field leaves
            // none.
            _field = null;
            try
            {
                _field = new DocumentFieldDisplay(node.SelectSingleNode("field"));
            }
            catch
            { }

            _settings = null;
           
            try
            {
                if (Field != null && Field.FieldType == FieldType.Grid)
                {
                    _settings = new GridContainerSettings();
                }
                else
                {
                    _settings = new FieldContainerSettings();
                }
                _settings.Initialize(node.SelectSingleNode("settings"));
            }
            catch 
            {
                // Any failure while reading the settings leaves no settings at all, so the
                // following redraw only clears the panel.
                _settings = null;
            }
            
            // Without a field, the field type and display control keep their state from before.
            if (_field != null)
            {
                _fieldType = _field.FieldType;
                RedrawControls();
            }
        }

        public override void SetChartType(int displayType)
        {
            //not implemented
        }

        /// <summary>
        /// Writes the template LoadLayout reads back, escaping the free-text attributes. Both
        /// Settings and Field must be set, as each is asked for its own XML. LoadLayout does not
        /// read the type and displaytype attributes.
        /// </summary>
        public override string GetTemplate()
        {
            return string.Format("<fieldcontainer id=\"{0}\" displayname=\"{1}\"  type=\"{2}\" recordstatus=\"{3}\" description=\"{4}\" displaytype=\"{5}\">{6}{7}</fieldcontainer>"
                                                                                    , ID
                                                                                    , System.Security.SecurityElement.Escape(DisplayName)
                                                                                    , Type
                                                                                    , RecordStatus
                                                                                    , System.Security.SecurityElement.Escape(Description)
                                                                                    , FieldType
                                                                                    , Settings.GetResult()
                                                                                    , Field.GetResult()); 
        }

        public override void FitChart(Control container)
        {
            // Re-docks the panel to fill this control whatever the container passed in.
            pnlContainer.Location = new Point(0, 0);
            pnlContainer.Dock = DockStyle.Fill;
            // A data grid fills the whole panel and the title is hidden, since the grid shows the
            // label as its header.
            if (displayControl != null && _fieldType == FieldType.Grid && mblnUseDataGrid)
            {
                lblTitle.Visible = false;
                displayControl.Dock = DockStyle.Fill;
            }
        }

        public override void SetLayoutFromTemplate(string template)
        {
            // Loads the layout without changing admin mode and without mapping sample data.
            LoadLayout(template);
        }

        //clears out the current document field setting
        internal void ClearDocumentField()
        {
            // The display control, field type and panel contents are left as they are.
            _field = null;
        }

        /// <summary>
        /// Chooses the display control for the field type: a checkbox, a data grid when grid fields
        /// use one, otherwise a label, which also covers grid fields when the data grid is off. An
        /// existing control of the right type is kept. The new control is not added to the panel;
        /// RedrawControls does that.
        /// </summary>
        public void SetDocumentField(DocumentFieldDisplay field)
        {
            _field = field;
            _fieldType = field.FieldType;
            if (_fieldType == FieldType.Checkbox)
            {
                if (displayControl == null || !(displayControl is ReadOnlyCheckBox))
                {
                    displayControl = new ReadOnlyCheckBox();
                }
            }
            else if (_fieldType == FieldType.Grid && mblnUseDataGrid)
            {
                if (displayControl == null || !(displayControl is DataGridViewCustom))
                {
                    displayControl = new DataGridViewCustom();
                }
            }
            else
            {
                if (displayControl == null || !(displayControl is System.Windows.Forms.Label))
                {
                    displayControl = new System.Windows.Forms.Label();
                    ((Label)displayControl).TextChanged += new EventHandler(FieldContainer_TextChanged);
                }
            }
        }

        internal void SetField(DocumentFieldDisplay documentFieldDisplay)
        {
            // Unlike SetDocumentField alone, this also redraws so the new field shows at once.
            SetDocumentField(documentFieldDisplay);
            
            RedrawControls();
        }
        
    }
}
