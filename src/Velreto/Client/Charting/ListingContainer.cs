/*
 * Hosts a read-only grid that shows a chart's data as a list. An XML template is parsed into a
 * settings object, which drives the colors, border, column set and the sort, filter and group
 * switches, and GetTemplate writes the same settings back out. SetSeries binds a data set by
 * finding the table named for the list type and building grid columns from the saved column
 * settings or from the data source's summary reader. It then wraps the table in a filtered, sorted
 * view or replaces it with a rolled-up summary table. The settings field is shared by nearly every
 * method, is created on demand by GetSettings and is null-checked before use. Grid event handlers
 * apply row colors, header styling, cached cell formats and drilldown on click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Velreto.Client.Charting;
using Velreto.Client.Charting.Admin;
using Velreto.Client.EMRData;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using Telerik.WinControls;


namespace Velreto.Client.Charting
{
  public partial class ListingContainer : ChartControlBase
  {

    /// <summary>
    /// The data set last passed to SetSeries that held the list's table; cell formatting reads
    /// column types from it, and SetColumns throws unless it contains the table, so it must be set
    /// before SetColumns runs.
    /// </summary>
    private DataSet _dataSource;
    /// <summary>
    /// Name of the bound table inside _dataSource; GetDataTableName falls back to it for default
    /// lists with no reader, and cell formatting looks the table up by it.
    /// </summary>
    private string _tableName;
    /// <summary>
    /// Display settings shared by layout, template writing and column building; null until
    /// GetSettings, SetSettings or LoadLayout fills it and reset to null by ClearSettings, so most
    /// readers call GetSettings when it is missing.
    /// </summary>
    protected ListContainerSettings settings = null;

    /// <summary>
    /// Backing list for Columns, created the first time that property is read.
    /// </summary>
    private DataFieldList _columns;
       
    /// <summary>
    /// The type of list.
    /// </summary>
    public virtual ListingTypes ListType
    {
      get
      {
        // The base container is the Default type; sample data, the access check, the table name
        // and ClearDataSet all branch on whether the type is Default.
        return ListingTypes.Default;
      }
    }

    /// <summary>
    /// A list of the columns that are available for display.
    /// </summary>
    public DataFieldList Columns
    {
      get
      {
        if (_columns == null)
        {
          // Created lazily so the property never returns null.
          _columns = new DataFieldList();
        }
        return _columns;
      }
    }

    #region Public Area

    /// <summary>
    /// The event that will be fired when the columns are changed on a report based listing control.
    /// </summary>
    public event EventHandler ColumnsChanged;

    /// <summary>
    /// Used by the client to change the backcolor of the container, most probably to transparent
    /// </summary>
    public new Color BackColor
    {
      // Reads the grid's color rather than the control's own; GetSettings stores this value as the
      // saved back color.
      get { return dgList.BackColor; }
      // A Transparent request is ignored and the grid keeps its current color; any other color
      // goes straight to the grid.
      set { if (value != Color.Transparent) dgList.BackColor = value; }
    }

    /// <summary>
    /// The grid that displays the list.
    /// </summary>
    public RadGridView ListingGrid
    {
      get { return dgList; }
    }

    /// <summary>
    /// Allows grouping to be enabled or disabled.
    /// </summary>
    /// <param name="Enabled">true for enabling grouping, false otherwise</param>
    public void SetEnableGrouping(bool Enabled)
    {
      // The grid is updated first and the settings second, so the choice shows at once and is
      // written by the next GetTemplate; when settings are absent GetSettings creates them from
      // the grid's current flags before this value is stored.
      dgList.EnableGrouping = Enabled;
      if (settings == null)
      {
        GetSettings();
      }
      settings.AllowGrouping = Enabled;
    }

    /// <summary>
    /// Allows filtering to be enabled or disabled
    /// </summary>
    /// <param name="Enabled">true for enabling filtering, false otherwise</param>
    public void SetEnableFiltering(bool Enabled)
    {
      // Same order as SetEnableGrouping: the grid first, then the settings that GetTemplate
      // serializes.
      dgList.EnableFiltering = Enabled;
      if (settings == null)
      {
        GetSettings();
      }
      settings.AllowFiltering = Enabled;
    }
    #endregion

    #region Constructors and initializers

    public ListingContainer()
    {
      // The designer setup must run first because every later line uses dgList.
      InitializeComponent();

      // Caches of grid column indexes already classified by dgList_CellFormatting; they must exist
      // before the first cell is formatted.
      _formattedColumnIndexes = new List<int>();
      _unformattedColumns = new List<int>();

      // CellFormatting applies number and date formats, CellClick starts a drilldown and MouseMove
      // goes to OnChartHover.
      dgList.CellFormatting += new CellFormattingEventHandler(dgList_CellFormatting);
      dgList.CellClick += new GridViewCellEventHandler(dgList_CellClick);
      dgList.MouseMove += new MouseEventHandler(OnChartHover);
    }

    /// <summary>
    /// Initializes the list from the template outside of admin mode.
    /// </summary>
    public override void Initialize(string template)
    {
      // Plain initialization is the non-admin case of the two-argument overload.
      Initialize(template, false);
    }

    /// <summary>
    /// Initializes the chart
    /// </summary>
    public override void Initialize(string pstrXmlTemplate, bool pIsAdminMode)
    {
      XmlDocument doc = new XmlDocument();
      doc.LoadXml(pstrXmlTemplate);
      // Only the mapping element goes to the base class; SelectSingleNode returns null when the
      // template has no List/mapping element and reading OuterXml then throws, so the template
      // must contain one.
      base.Initialize(doc.SelectSingleNode("//List/mapping").OuterXml, pIsAdminMode);

      // we don't want to render the list if it's not visible, so the additional
      // processing in LoadLayout only happens for a visible list.
      if (this.Visible == true)
      {
        // Reset before loading so a list that showed sample data earlier counts as real again; it
        // is set back to true below only when sample data is generated.
        IsSampleData = false;
        // LoadLayout reads colors, flags and columns from the template and ends by applying them
        // through SetSettings.
        LoadLayout(doc);

        // Set the sample data for a "new" chart in admin mode
        if (AdminMode && (_dataSource == null) && ((int)ListType != (int)ListingTypes.Default))
        {
          // Reached only in admin mode for a typed list that has no data set yet; the sample set
          // is built for the list's fixed table name with the columns from GetColumns, and
          // SetSeries binds it only if it contains that table.
          string tableName = this.GetDataTableName();
          SetSeries(SampleDataLibrary.GetSampleDataSet(tableName, 10, 100, GetColumns()));
          IsSampleData = true;
        }

        // Hide the chart if no data mapping exists that won't return any data
        if (Mapping.DataSources.Count == 0 && (int)ListType == (int)ListingTypes.Default)
        {
          // A default list gets its data only through its mapping, so with no data sources it is
          // hidden; typed lists are not hidden by this check.
          this.Visible = false;
        }
      }

    }
    #endregion

    #region public static methods

    /// <summary>
    /// A utility method that will parse the list metadata and instantiate the correct type of list.
    /// </summary>
    /// <param name="chartDefinitions">The list xml metadata</param>
    /// <returns>The list display object.</returns>
    public static ListingContainer GetListContainer(string chartDefinitions)
    {
      XmlDocument xdoc = new XmlDocument();
      xdoc.LoadXml(chartDefinitions);

      ListingTypes lType = ListingTypes.Default;
      try
      {
        // Any failure is swallowed and leaves Default: a missing listtype attribute makes
        // SelectSingleNode return null, and Enum.Parse throws on a name that is not a ListingTypes
        // member, matching case exactly. For example listtype="ProblemList" yields a
        // ProblemListingContainer, while listtype="problemlist" yields the base container.
        string strType = xdoc.SelectSingleNode("//List/@listtype").Value;
        lType = (ListingTypes)Enum.Parse(typeof(ListingTypes), strType);
      }
      catch
      {
      }

      return GetListContainerByListType(lType);
    }

    /// <summary>
    /// Gets the column settings of the list, filled from the report fields when none are set.
    /// </summary>
    /// <returns>The column settings.</returns>
    public List<ColumnSettings> GetColumns()
    {
      if (settings == null)
      {
        GetSettings();
      }

      // Only an empty column list is seeded, so existing columns are never overwritten; seeding
      // uses the report fields of the first data source and only when its reader is FilteredDetail
      // with at least one field.
      if (settings.Columns.Count == 0)
      {
        try
        {
          DataSource ds = this.Mapping.DataSources[0];
          if (ds.Parameters != null && ds.Parameters.Type == SummaryDataType.FilteredDetail && ds.Parameters.ReportFields.Count > 0)
          {
            foreach (DataField field in ds.Parameters.ReportFields)
            {
              ColumnSettings col = new ColumnSettings(field);
              settings.Columns.Add(col);
            }
          }
        }
        catch
        {
          // this will catch an empty data mapping
        }
      }
      // The settings' own list is returned, not a copy, so a caller that changes it changes what
      // GetTemplate writes.
      return settings.Columns;
    }
   
    public static ListingContainer GetListContainerByListType(ListingTypes listType)
    {
      // Maps a list type to its container class; any other value, including Default and OrderList,
      // yields the base ListingContainer.
      switch (listType)
      {
        case ListingTypes.AllergyList:
          return new AllergyListingContainer();
        case ListingTypes.DiagnosisList:
          return new DiagnosisListingContainer();
        case ListingTypes.ProblemList:
          return new ProblemListingContainer();
        case ListingTypes.ApproachList:
          return new ApproachListingContainer();
        default:
          return new ListingContainer();
      }
    }

    #endregion

    #region overridden methods
    /// <summary>
    /// Called when the user is done mapping the chart and returns to the list container
    /// </summary>
    public override void OnDataMapped()
    {
      // Nothing to be done for this release.
    }

    /// <summary>
    /// Get the chart type.
    /// </summary>
    public override ChartType Type
    {
      get
      {
        return ChartType.List;
      }
    }

    /// <summary>
    /// Displays the title when the display name is overriden
    /// </summary>
    public override string DisplayName
    {
      get
      {
        return base.DisplayName;
      }

      set
      {
        base.DisplayName = value;
        // Setting the name re-lays out the title label and grid, since an empty name hides the
        // label.
        DisplayTitle();
      }
    }

    /// <summary>
    /// Redisplays the title when the user docks the list
    /// </summary>
    public override DockStyle Dock
    {
      get
      {
        return base.Dock;
      }
      set
      {
        base.Dock = value;
        // Docking changes the control's size, so title and grid are repositioned.
        DisplayTitle();
      }
    }

    /// <summary>
    /// Fetches the chart template, also sets the mapping.
    /// </summary>
    /// <returns>The chart template for the control.</returns>
    public override string GetTemplate()
    {
      // This local shadows the field but refers to the same object, since GetSettings creates the
      // field when missing and returns it; GetSettings also copies any new grid columns into it.
      ListContainerSettings settings = GetSettings();

      StringBuilder attributes = new StringBuilder();
      // The name is escaped so quotes, ampersands or angle brackets in it cannot break the
      // attribute; ListType is written by its enum name so GetListContainer can parse it back.
      attributes.AppendFormat("name=\"{0}\" ", System.Security.SecurityElement.Escape(DisplayName));
      attributes.AppendFormat("allowdrilldown=\"{0}\" ", AllowDrilldown);
      attributes.AppendFormat("listtype=\"{0}\" ", ListType);
      attributes.Append(settings.GetSettingsAttributeString());
      attributes.Append(GetAdditionalAttributes());

      StringBuilder childNodes = new StringBuilder();

      if (Mapping != null)
      {
        childNodes.Append(Mapping.GetResult());
      }
      if (settings != null)
      {
        childNodes.Append(settings.GetSettingResults().OuterXml);
      }

      // The result has the shape <List name="..." allowdrilldown="True" listtype="Default" ...>
      // followed by the mapping XML and the settings XML; TrimEnd removes the trailing space left
      // by the last attribute.
      string strTemplate = string.Format("<List {0}>{1}</List>", attributes.ToString().TrimEnd(), childNodes.ToString());

      return strTemplate;
    }

    /// <summary>
    /// Additional attributes that derived lists write into the template.
    /// </summary>
    protected virtual string GetAdditionalAttributes()
    {
      // The base list adds no attributes.
      return string.Empty;
    }

    /// <summary>
    /// Sets the chart layout from the template.
    /// </summary>
    /// <param name="template">The chart template</param>      
    public override void SetLayoutFromTemplate(string template)
    {
      XmlDocument doc = new XmlDocument();
      doc.LoadXml(template);
      // Unlike Initialize, this ignores visibility and leaves the mapping and sample-data state
      // untouched.
      LoadLayout(doc);
    }
    #endregion

    /// <summary>
    /// Fetches the list display properties.
    /// </summary>
    /// <returns></returns>
    internal ListContainerSettings GetSettings()
    {
      if (settings == null)
      {
        // Defaults come from the grid's current flags and the color fields, so new settings
        // describe what the control shows at this moment; the summary function starts as None.
        ListContainerSettings st = new ListContainerSettings();
        st.BackColor               = BackColor;
        st.HeaderForeColor         = mHeaderForeColor;
        st.HeaderBackColor         = mHeaderBackColor;
        st.AlternateRowForeColor   = mAlternateRowForeColor;
        st.AlternateRowBackColor   = mAlternateRowBackColor;
        st.RowForeColor            = mRowForeColor;
        st.RowBackColor            = mRowBackColor;
        st.BorderStyle             = BorderStyle.None;
        st.AllowSorting            = dgList.EnableSorting;
        st.AllowGrouping           = dgList.EnableGrouping;
        st.AllowFiltering          = dgList.EnableFiltering;
        st.AutoSize                = dgList.AutoSize;
        st.SummaryFunction         = SummaryFunctionTypes.None;

        settings = st;
      }

      // Runs on every call, not only on creation, so each call merges grid columns not yet listed
      // into the settings.
      SetColumnsFromDataGrid();
      return settings;
    }

    /// <summary>
    /// Sets the columns in the settings from the current data grid.
    /// </summary>
    internal void SetColumnsFromDataGrid()
    {
      if (settings.Columns == null)
      {
        // We should never hit this area, but just in case.
        settings.Columns = new List<ColumnSettings>();
      } 

      foreach (GridViewColumn dc in dgList.Columns)
      {
        // Headers starting with "<function> of ", such as "Average of Weight", are the summary
        // headers written by SyncGridColumnsToView and are skipped so they are not saved as
        // ordinary columns.
        if (!dc.HeaderText.StartsWith(this.settings.SummaryFunction.ToString() + " of "))
        {
          GridViewDataColumn dgc = dc as GridViewDataColumn;
          if (dgc != null)
          {
            ColumnSettings colSettings = new ColumnSettings(dgc);
            // A column is added only when no entry matches on name, display text and data member
            // together, so repeated calls do not duplicate entries.
            if (!settings.Columns.Exists(c => { return c.Name == colSettings.Name && c.DisplayText == colSettings.DisplayText && c.DataMember == colSettings.DataMember; }))
            {
              settings.Columns.Add(colSettings);
            }
          }
        }
      }
    }

    /// <summary>
    /// Fired when a SummaryDataReader is built (in this case, only an admin mode)
    /// </summary>
    /// <param name="reader">The SummaryDataReader that is built.</param>
    /// <param name="tableName">The name of the table that is created by the reader.</param>
    internal virtual void SetColumnsFromReader(SummaryDataReader reader, string tableName)
    {
      try
      {
        // SetColumns rebuilds the grid columns from the reader and throws when the table is
        // missing from _dataSource.
        SetColumns(reader, tableName);
        if (settings == null)
          GetSettings();
        else
        {
          // Existing settings drop their columns and are refilled from the freshly built grid
          // columns, so the saved column list follows the reader.
          settings.Columns.Clear();
          SetColumnsFromDataGrid();
        }
      }
      catch
      {
        // this may be a saved chart without saved settings.
        // we'll just clear the settings out and get the settings from the datagrid instead.
        dgList.Columns.Clear();
        // With the grid columns cleared first, GetSettings builds fresh settings with no columns.
        ClearSettings();
        GetSettings();
      }
    }

    /// <summary>
    /// Sort switch from the last SetSettings call; SetColumns re-applies it after rebuilding
    /// columns for a combined reader.
    /// </summary>
    private bool mblnAllowSorting;
    private string mstrCurrentSortCol = string.Empty;
    /// <summary>
    /// Grid column indexes whose cells take the column settings' format string, and indexes that
    /// need none; both are filled lazily by dgList_CellFormatting and emptied by
    /// ResetColumnFormatting.
    /// </summary>
    private List<int> _formattedColumnIndexes;
    private List<int> _unformattedColumns;
    #region Colors
    /// <summary>
    /// Colors read by the row and header formatting handlers, copied from the settings in
    /// SetSettings; fore colors start black, back colors start as Color.Empty and the header font
    /// as null until settings arrive.
    /// </summary>
    private Color mAlternateRowBackColor;
    private Color mAlternateRowForeColor = Color.Black;
    private Color mHeaderBackColor;
    private Color mHeaderForeColor = Color.Black;
    private Font mHeaderFont;
    private Color mRowBackColor;
    private Color mRowForeColor = Color.Black;
    #endregion
    internal void SetSettings(ListContainerSettings listSettings)
    {
      // The whole update holds the dgList lock, the same lock SetSeries takes while binding data.
      lock (dgList)
      {
        dgList.SuspendLayout();
        // Replaces the shared settings object, so later GetSettings calls return this one.
        this.settings = listSettings;
        //set the backcolor first because the controls
        //under it must be transparent
        BackColor = settings.BackColor;
        lblTitle.Font = listSettings.TitleFont;

        #region Colors
        // Copied into fields because the formatting handlers run for every row and read these
        // directly.
        mHeaderFont = settings.HeaderFont;
        mHeaderForeColor = settings.HeaderForeColor;
        mHeaderBackColor = settings.HeaderBackColor;
        mAlternateRowForeColor = settings.AlternateRowForeColor;
        mAlternateRowBackColor = settings.AlternateRowBackColor;
        mRowForeColor = settings.RowForeColor;
        mRowBackColor = settings.RowBackColor;
        #endregion
        
        // Any border style other than None gives the table element a border of width 2.
        if (settings.BorderStyle == BorderStyle.None)
        {
          this.dgList.TableElement.BorderWidth = 0;
        }
        else
        {
          this.dgList.TableElement.BorderWidth = 2;
        }

        // Auto sizing is turned off while columns are rebuilt and set from the settings
        // afterwards.
        dgList.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.None;

        // Add columns
        if (AdminMode)
        {
          // Only admin mode rebuilds grid columns here; outside it SetSeries adds them. With saved
          // columns the grid is replaced by them, and with none the current grid columns are
          // copied into the settings instead.
          if (settings.Columns != null && settings.Columns.Count > 0)
          {
            dgList.Columns.Clear();
            foreach (ColumnSettings colSettings in settings.Columns)
            {
              // In admin mode UserHasAccess always returns true, so every saved column is added.
              if (UserHasAccess(colSettings))
              {
                AddGridColumn(colSettings);
              }
            }
            // Adds summary headers and the tally column when a summary function is set and data is
            // bound.
            SyncGridColumnsToView();
          }
          else
          {
            SetColumnsFromDataGrid();
          }
        }

        dgList.AutoSizeColumnsMode = (settings.AutoSize) ? Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill : Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.None;
        
        dgList.ResumeLayout(false);
        dgList.PerformLayout();

        // Set sorting, filtering and grouping.
        mblnAllowSorting = settings.AllowSorting;
        dgList.EnableSorting    = mblnAllowSorting;
        dgList.EnableFiltering  = settings.AllowFiltering;
        dgList.EnableGrouping   = settings.AllowGrouping;

        // Clear selection marker when template changes
        dgList.ClearSelection();
        // Clearing the current row as well removes the selection marker from the first row.
        dgList.CurrentRow = null;

        // Forces the table element to refresh with this notify action; dgList_SortChanged sends
        // the same one.
        dgList.TableElement.Update((GridUINotifyAction)2048);
      }
    }

    private void DisplayTitle()
    {
      // With no name the grid takes the whole control; otherwise the label fills a top strip of
      // its own height and the grid the rest, e.g. a 246-pixel control with the 31-pixel label
      // puts the grid at top 31 with height 215.
      if (String.IsNullOrEmpty(base.DisplayName))
      {
        lblTitle.Visible    = false;
        dgList.Top          = 0;
        dgList.Height         = this.Height;
        dgList.Width           = this.Width;
        dgList.Left            = 0;
      }
      else
      {
        lblTitle.Visible    = true;
        lblTitle.Text       = DisplayName;
        lblTitle.Width      = this.Width;
        dgList.Height        = this.Height - lblTitle.Height;
        dgList.Top           = lblTitle.Height;
      }
      // Scrollbars appear only when the content overflows.
      dgList.HorizontalScrollState = ScrollState.AutoHide;
      dgList.VerticalScrollState   = ScrollState.AutoHide;
    }

    public override void SetChartType(int displayType)
    {
      //no need to implement 
    }

    /// <summary>
    /// Fits the size of the list to the container.
    /// </summary>
    public override void FitChart(Control container)
    {
      this.Width = container.Width;
      this.Height = container.Height;
      // Docking to fill also re-runs DisplayTitle through the Dock override.
      this.Dock = DockStyle.Fill;
      SetAutoSizeColumnsMode();
    }

    /// <summary>
    /// Called to set the auto size columns mode on the grid
    /// </summary>
    public void SetAutoSizeColumnsMode()
    {
      Telerik.WinControls.UI.GridViewAutoSizeColumnsMode autoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.None;
      // Fill is used only when settings exist and ask for auto size; otherwise columns keep their
      // own widths.
      if (settings != null && settings.AutoSize)
        autoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;

      // The mode is assigned only when it differs, so an unchanged mode is not re-applied.
      if (dgList.AutoSizeColumnsMode != autoSizeColumnsMode)
        dgList.AutoSizeColumnsMode = autoSizeColumnsMode;
    }

    #region Settings
    /// <summary>
    /// The function that actually fills the control with the loaded settings
    /// </summary>
    /// <param name="doc">The xml template of the control</param>
    protected virtual void LoadLayout(XmlDocument doc)
    {
      // Derived lists can supply their own settings type through GetEmptySettings; the values
      // below fill that object and SetSettings at the end applies it.
      ListContainerSettings settings = this.GetEmptySettings();

      XmlNode node = doc.DocumentElement;


      // the chart may lose its name when saved, so it is read back from the template.
      if (DisplayName == "New Chart")
      {
	       try
	       {
		       // Only the placeholder name is replaced; a missing attribute makes SelectSingleNode
		       // return null and the exception leaves the name unchanged.
		       DisplayName = node.SelectSingleNode("@Name").Value;
	       }
	       catch
	       {
	       }
      }

      // One converter turns the saved font strings back into Font objects for both the title and
      // header fonts.
      TypeConverter converter = TypeDescriptor.GetConverter(typeof(Font));


      //title font
      try
      {
        // Fonts come from attributes of the settings child element, while colors and flags come
        // from attributes of the List element itself; a missing or unparsable value keeps the
        // default.
        settings.TitleFont = (Font)converter.ConvertFromString(node.SelectSingleNode("settings/@titlefont").Value);
      }
      catch { }
      try
      {
        settings.BackColor = ColorTranslator.FromHtml(node.SelectSingleNode("@backcolor").Value);
      }
      catch { }

      try
      {
        // A missing or unknown border style falls back to FixedSingle rather than the settings
        // default.
        settings.BorderStyle = (BorderStyle)Enum.Parse(typeof(BorderStyle), node.SelectSingleNode("@borderstyle").Value);
      }
      catch
      {
        settings.BorderStyle = BorderStyle.FixedSingle;
      }

      // header font
      try
      {
        settings.HeaderFont = (Font)converter.ConvertFromString(node.SelectSingleNode("settings/@headerFont").Value);
      }
      catch { }

      // header fore color
      try
      {
        // Each color follows the same rule: a non-empty attribute is parsed with
        // ColorTranslator.FromHtml, and an empty, missing or unparsable one falls back to a system
        // color; e.g. headerForeColor="#FF0000" gives red, while headerForeColor="" gives
        // ControlText.
        if (node.SelectSingleNode("@headerForeColor").Value.Length > 0)
        {
          settings.HeaderForeColor = ColorTranslator.FromHtml(node.SelectSingleNode("@headerForeColor").Value);
        }
        else
        {
          settings.HeaderForeColor = SystemColors.ControlText;
        }
      }
      catch
      {
        settings.HeaderForeColor = SystemColors.ControlText;
      }

      // header back color
      try
      {
        // Header background falls back to the Control system color.
        if (node.SelectSingleNode("@headerBgColor").Value.Length > 0)
        {
          settings.HeaderBackColor = ColorTranslator.FromHtml(node.SelectSingleNode("@headerBgColor").Value);
        }
        else
        {
          settings.HeaderBackColor = SystemColors.Control;
        }
      }
      catch
      {
        settings.HeaderBackColor = SystemColors.Control;
      }

      // row fore color
      try
      {
        if (node.SelectSingleNode("@rowForeColor").Value.Length > 0)
        {
          settings.RowForeColor = ColorTranslator.FromHtml(node.SelectSingleNode("@rowForeColor").Value);
        }
        else
        {
          settings.RowForeColor = SystemColors.ControlText;
        }
      }
      catch 
      {
        settings.RowForeColor = SystemColors.ControlText;
      }

      // row back color
      try
      {
        // Row background is read from the rowcolor attribute and falls back to Window.
        if (node.SelectSingleNode("@rowcolor").Value.Length > 0)
        {
          settings.RowBackColor = ColorTranslator.FromHtml(node.SelectSingleNode("@rowcolor").Value);
        }
        else
        {
          settings.RowBackColor = SystemColors.Window;
        }
      }
      catch 
      {
        settings.RowBackColor = SystemColors.Window;
      }

      // alternating row fore color
      try
      {
        // Alternate rows fall back to the same colors as plain rows, ControlText and Window, so
        // when neither is set dgList_RowFormatting draws no stripes.
        if (node.SelectSingleNode("@alternateRowForeColor").Value.Length > 0)
        {
          settings.AlternateRowForeColor = ColorTranslator.FromHtml(node.SelectSingleNode("@alternateRowForeColor").Value);
        }
        else
        {
          settings.AlternateRowForeColor = SystemColors.ControlText;
        }
      }
      catch
      {
        settings.AlternateRowForeColor = SystemColors.ControlText;
      }

      // alternating row back color
      try
      {
        if (node.SelectSingleNode("@alternaterowcolor").Value.Length > 0)
        {
          settings.AlternateRowBackColor = ColorTranslator.FromHtml(node.SelectSingleNode("@alternaterowcolor").Value);
        }
        else
        {
          settings.AlternateRowBackColor = SystemColors.Window;
        }
      }
      catch
      {
        settings.AlternateRowBackColor = SystemColors.Window;
      }


      //allowsorting
      try
      {
        // Convert.ToBoolean accepts only "true" or "false" in any letter case; other text or a
        // missing attribute keeps the default.
        settings.AllowSorting = Convert.ToBoolean(node.SelectSingleNode("@allowsorting").Value);
      }
      catch { }
      //allowfiltering
      try
      {
        settings.AllowFiltering = Convert.ToBoolean(node.SelectSingleNode("@allowfiltering").Value);
      }
      catch { }
      //allowgrouping
      try
      {
        settings.AllowGrouping = Convert.ToBoolean(node.SelectSingleNode("@allowgrouping").Value);
      }
      catch { }
      //automaticsize
      try
      {
        settings.AutoSize = Convert.ToBoolean(node.SelectSingleNode("@autosize").Value);
      }
      catch { }
      //summaryfunction
      try
      {
        // The value must name a SummaryFunctionTypes member exactly; otherwise the default stays.
        settings.SummaryFunction = (SummaryFunctionTypes)Enum.Parse(typeof(SummaryFunctionTypes), node.SelectSingleNode("@summaryFunction").Value);
      }
      catch { }

      //columns
      XmlNode columnsNode = node.SelectSingleNode("settings/columns");
      LoadTemplateColumns(columnsNode, settings);

      // Applying the settings replaces the settings field and restyles the grid.
      SetSettings(settings);

    }

    protected virtual void LoadAdditionalSettings(ListContainerSettings settings, XmlDocument doc)
    {
    }

    protected virtual ListContainerSettings GetEmptySettings()
    {
      // The base list starts from a fresh ListContainerSettings; derived lists may return their
      // own type.
      return new ListContainerSettings();
    }
    private void LoadTemplateColumns(XmlNode columnsNode, ListContainerSettings settings)
    {
      if (settings != null && columnsNode != null)
      {
        // The "//column" path searches the whole document that columnsNode belongs to, so every
        // column element in the template is added; columnsNode only has to exist.
        foreach (XmlNode node in columnsNode.SelectNodes("//column"))
        {
          settings.Columns.Add(new ColumnSettings(node));
        }
      }
    }
    #endregion

    /// <summary>
    /// Verifies that column security privileges will allow the provided column to be 
    /// added to the user's list.
    /// </summary>
    /// <param name="pColumnSettings">the name of the column to validate security for</param>
    private bool UserHasAccess(ColumnSettings pColumnSettings)
    {
      // Admin mode and typed lists skip field security; only default lists outside admin mode are
      // checked.
      if (AdminMode || ListType != ListingTypes.Default)
      {
        return true;
      }

      try
      {
        // With no data source or reader there is nothing to check against, so the column is
        // refused.
        if (this.Mapping.DataSources.Count == 0 || this.Mapping.DataSources[0] == null)
        {
          return false;
        }
        SummaryDataReader reader = this.Mapping.DataSources[0].Parameters;
        if (reader == null)
        {
          return false;
        }
        // Group columns of a summary reader are always allowed.
        if (reader.Type == SummaryDataType.Summary && pColumnSettings.DataMember.StartsWith("Group"))
        {
          return true;
        }
        // The column's data member is mapped to a summary id and then to the section id that the
        // security checks take.
        Int32 sectionID = reader.GetDocID(reader.GetSummaryID(pColumnSettings.DataMember));

        if (reader.Type == SummaryDataType.FilteredDetail)
        {
          // Detail lists must pass both the field check and the field-summary check against the
          // fixed levels shown; other reader types need only the field check.
          return (EMRSecurity.CheckFieldSecurity(sectionID, pColumnSettings.DataMember) < 3 &&
                  EMRSecurity.CheckFieldSummarySecurity(sectionID, pColumnSettings.DataMember) == 1);
        }
        else
        {
          return (EMRSecurity.CheckFieldSecurity(sectionID, pColumnSettings.DataMember) < 3);
        }
      }
      catch
      {
        // Any failure along the way, such as an unknown data member, refuses the column.
        return false;
      }
    }

    public override void OnChartClick(object sender, MouseEventArgs e)
    {
    }

    /// <summary>
    /// A utility method to get the data table name
    /// </summary>
    /// <returns>The name of the data table</returns>
    public string GetDataTableName()
    {
      string tableName = string.Empty;
      switch (ListType)
      {
        // Typed lists always read a fixed table name; only the default list looks its name up.
        case ListingTypes.AllergyList:
          tableName = "Allergy";
          break;
        case ListingTypes.ApproachList:
          tableName = "Approach";
          break;
        case ListingTypes.DiagnosisList:
          tableName = "Diagnosis";
          break;
        case ListingTypes.OrderList:
          tableName = "Order";
          break;
        case ListingTypes.ProblemList:
          tableName = "Problem";
          break;
        default:
          // A default list prefers the table name from its first reader, then the name remembered
          // by SetSeries, then SummaryTab1.
          if (Mapping != null && Mapping.DataSources != null && Mapping.DataSources.Count > 0 && Mapping.DataSources[0].Parameters != null)
          {
              tableName = Mapping.DataSources[0].Parameters.GetTableName();
          }
          else
          {
            tableName = !string.IsNullOrEmpty(this._tableName) ? this._tableName : "SummaryTab1";
          }
          break;
      }
      return tableName;
    }

    public void SetSeries(DataSet pDataSet)
    {
      string tableName = GetDataTableName();
      // A data set without the expected table is ignored entirely: nothing is stored or rebound.
      if (pDataSet.Tables.Contains(tableName))
      {
        this._dataSource = pDataSet;
        this._tableName = tableName;
        // Settings with no columns are refreshed from the current grid columns before those are
        // cleared just below.
        if (settings == null || settings.Columns.Count == 0)
        {
          GetSettings();
        }
        dgList.Columns.Clear();
        // The grid generates its own columns only when there are no column settings to build from.
        dgList.AutoGenerateColumns = settings.Columns.Count == 0;
        dgList.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.None;
        if (!AdminMode)
        {
          if (settings.Columns.Count == 0)
          {
            // With no saved columns the grid columns are built straight from the reader; this
            // relies on _dataSource being set above, since SetColumns throws when the table is
            // missing from it.
            SetColumns((Mapping.DataSources.Count > 0 ? Mapping.DataSources[0].Parameters : null), tableName);
          }
          if (settings.Columns.Count > 0)
          {
            DataTable tbl = pDataSet.Tables[tableName];
            foreach (ColumnSettings col in settings.Columns)
            {
              // A saved column is shown only if the user may see it and the table has its data
              // member; DateTime table columns mark their settings as dates so cell formatting
              // picks a date format.
              if (UserHasAccess(col) && tbl.Columns.Contains(col.DataMember))
              {
                if (tbl.Columns[col.DataMember].DataType == typeof(DateTime))
                {
                  col.SetColumnType(ColumnDataType.DateTime);
                }
                AddGridColumn(col);
              }
            }
          }
        }

        lock (dgList)
        {
        // GetFilteredView applies the filter and sort, or replaces the table with a summary table.
        dgList.DataSource = GetFilteredView(pDataSet.Tables[tableName]);
        }

        // SetSettings restyles the grid after binding, and SyncGridColumnsToView then needs the
        // bound DataView to prune and relabel columns.
        SetSettings(settings);
        SyncGridColumnsToView();
        // Set once more after binding and syncing so the grid ends with the saved switches.
        dgList.EnableSorting = settings.AllowSorting;
        dgList.EnableGrouping = settings.AllowGrouping;
        dgList.EnableFiltering = settings.AllowFiltering;
      }
    }

    private GridViewDataColumn AddGridColumn(ColumnSettings pColSetting)
    {
      GridViewDataColumn col = pColSetting.GetColumn();
      // this is added to ensure that every column has a unique name.
      string baseName = pColSetting.Name;
      // A clashing name gets 1, 2, 3 and so on appended to the settings name until it is free,
      // stopping after 999; e.g. with Weight and Weight1 present the new column becomes Weight2.
      // The column is added even if no free name was found.
      for (int ix = 1; (dgList.Columns.Contains(col.Name) && ix < 1000); ix++)
      {
        col.Name = baseName + ix.ToString();
      }
      dgList.Columns.Add(col);
      // Format and width are set through the grid's collection under the possibly renamed name.
      dgList.Columns[col.Name].FormatString = pColSetting.GetFormat();
      dgList.Columns[col.Name].Width = col.Width;
      dgList.Columns[col.Name].Width = col.Width;
      col.IsVisible = pColSetting.Visible;
      return col;
    }

    private void SyncGridColumnsToView()
    {
      // Only summary lists with bound data are adjusted; DataSource is cast to DataView, which is
      // what GetFilteredView returns.
      if (dgList.DataSource != null && this.settings.SummaryFunction != SummaryFunctionTypes.None)
      {
        bool summaryColumnIndicator = false;
        // remove non-existent columns
        for (int ix = 0; ix < dgList.ColumnCount; ix++)
        {
          GridViewColumn col = dgList.Columns[ix];
          if (!((DataView)dgList.DataSource).ToTable().Columns.Contains(col.FieldName))
          {
            // Grid columns with no matching field in the bound view are removed, and the index
            // steps back so the next column is not skipped.
            dgList.Columns.RemoveAt(ix);
            ix--;
          }
          else if (!col.FieldName.StartsWith("Group"))
          {
            // Non-group columns get the "<function> of " prefix once, e.g. Weight becomes "Average
            // of Weight"; the check keeps a second sync from doubling it.
            if (!col.HeaderText.StartsWith(this.settings.SummaryFunction.ToString() + " of "))
            {
              col.HeaderText = this.settings.SummaryFunction.ToString() + " of " + col.HeaderText;
            }
            summaryColumnIndicator = true;
          }
        }
        // When no value column survived, Count and Sum lists get a column bound to the Count or
        // Sum field that GetFilteredView added.
        if (!summaryColumnIndicator)
        {
          if (this.settings.SummaryFunction == SummaryFunctionTypes.Count || this.settings.SummaryFunction == SummaryFunctionTypes.Sum)
          {
            GridViewDataColumn col = new GridViewTextBoxColumn();
            col.Name = this.settings.SummaryFunction.ToString();
            col.FieldName = col.Name;
            col.HeaderText = col.Name;
            col.DataType = typeof(int);
            // Width comes from the column count: with 3 existing columns it is 100 / 4 * 100 =
            // 2500.
            col.Width = Convert.ToInt32(100.0 / (dgList.Columns.Count + 1) * 100.0);
            dgList.Columns.Add(col);
          }
        }
        dgList.Refresh();
      }
    }

    private void SetColumns(SummaryDataReader summaryDataReader, string tableName)
    {
      // Combined readers describe their fields through SelectedFields, other readers through
      // Fields or report fields; both branches throw when the table is missing from _dataSource.
      if (summaryDataReader is CombinedSummaryReader)
      {
        if (!_dataSource.Tables.Contains(tableName))
        {
          throw new Exception("Table " + tableName + " not found in the dataset.");
        }

        CombinedSummaryReader reader = summaryDataReader as CombinedSummaryReader;
        if (reader == null || reader.SelectedFields == null)
        {
          // Without selected fields the grid generates columns, and only visible headers pass
          // through GetDisplayName.
          dgList.AutoGenerateColumns = true;
          foreach (GridViewColumn column in dgList.Columns)
          {
            if (column.IsVisible)
              column.HeaderText = GetDisplayName(column.HeaderText);
          }
        }
        else
        {
          // The grid is unbound before its columns are cleared and rebuilt by hand.
          dgList.SuspendLayout();
          dgList.DataSource = null;
          dgList.ResumeLayout();
          dgList.Columns.Clear();
          dgList.AutoGenerateColumns = false;
          dgList.EnableSorting = mblnAllowSorting;

          // Add columns for the groupings
          int groupCount = reader.GroupCount;
          // One column per group level, at most three, each bound to a GroupN field of the table.
          if (groupCount > 0)
          {
            GridViewDataColumn groupColumn = new GridViewTextBoxColumn();
            groupColumn.Name = "Group1";
            groupColumn.FieldName = "Group1";
            groupColumn.HeaderText = GetDisplayName(reader.Group1.DisplayName, reader.Group1.Field.Name);
            dgList.Columns.Add(groupColumn);
          }
          if (groupCount > 1)
          {
            GridViewDataColumn groupColumn = new GridViewTextBoxColumn();
            groupColumn.Name = "Group2";
            groupColumn.FieldName = "Group2";
            groupColumn.HeaderText = GetDisplayName(reader.Group2.DisplayName, reader.Group2.Field.Name);
            dgList.Columns.Add(groupColumn);
          }
          if (groupCount > 2)
          {
            GridViewDataColumn groupColumn = new GridViewTextBoxColumn();
            groupColumn.Name = "Group3";
            groupColumn.FieldName = "Group3";
            groupColumn.HeaderText = GetDisplayName(summaryDataReader.Group3.DisplayName, reader.Group3.Field.Name);
            dgList.Columns.Add(groupColumn);
          }

          // Add columns for the summary fields
          for (int ix = 0; ix < reader.SelectedFields.Count; ix++)
          {
            SelectedField field = reader.SelectedFields[ix];
            // Fields ending in "sort" in any letter case only order the data and get no column.
            if (!field.FieldName.ToLower().EndsWith("sort"))
            {
              GridViewDataColumn column = new GridViewTextBoxColumn();
              // Appending the field's index keeps names unique when a field is selected twice,
              // e.g. Weight at index 2 becomes Weight2.
              column.Name = field.FieldName + ix.ToString();
              column.FieldName = field.ColumnName;
              column.HeaderText = this.GetDisplayName(field.Display, field.FieldName);
              dgList.Columns.Add(column);
            }
          }

          // Listeners are told only when columns were built explicitly, not when the grid
          // generates them.
          if (ColumnsChanged != null)
          {
            ColumnsChanged(this, new EventArgs());
          }
        }

      }
      else
      {
        if (!_dataSource.Tables.Contains(tableName))
        {
          throw new Exception("Table " + tableName + " not found in the dataset.");
        }

        // No reader, or a reader without fields, leaves column generation to the grid.
        if (summaryDataReader == null || summaryDataReader.Fields == null)
        {
          dgList.AutoGenerateColumns = true;
        }
        else
        {
          dgList.SuspendLayout();
          dgList.DataSource = null;
          dgList.ResumeLayout();
          dgList.Columns.Clear();
          dgList.AutoGenerateColumns = false;

          // Detail lists show the report fields when there are any; otherwise they use the
          // reader's drilldown fields, which requires drilldown to be allowed.
          if (summaryDataReader.Type == SummaryDataType.FilteredDetail)
          {
            if (summaryDataReader.ReportFields.Count > 0)
            {
              foreach (DataField field in summaryDataReader.ReportFields)
              {
                GridViewTextBoxColumn column = new GridViewTextBoxColumn();
                column.Name = field.Name;
                column.FieldName = field.Name;
                column.HeaderText = this.GetDisplayName(field.DisplayName, field.Name);
                dgList.Columns.Add(column);
              }
            }
            else
            {
              if (!summaryDataReader.AllowDrilldown)
              {
                throw new Exception("Drilldowns have not been enabled on this chart. Please contact your chart administrator.");
              }
              // report based reports will not have the group fields added
              foreach (DataField field in summaryDataReader.Drilldown)
              {
                GridViewTextBoxColumn column = new GridViewTextBoxColumn();
                column.Name = field.Name;
                column.FieldName = field.Name;
                column.HeaderText = this.GetDisplayName(field.DisplayName, field.Name);
                dgList.Columns.Add(column);
              }
            }
          }
          else
          {
            // Add columns for the groupings
            int groupCount = summaryDataReader.GroupCount;
            // Group columns come first, in level order, ahead of the summary fields.
            if (groupCount > 0)
            {
              GridViewTextBoxColumn groupColumn = new GridViewTextBoxColumn();
              groupColumn.Name = "Group1";
              groupColumn.FieldName = "Group1";
              groupColumn.HeaderText = GetDisplayName(summaryDataReader.Group1.DisplayName, summaryDataReader.Group1.Field.Name);
              dgList.Columns.Add(groupColumn);
            }
            if (groupCount > 1)
            {
              GridViewTextBoxColumn groupColumn = new GridViewTextBoxColumn();
              groupColumn.Name = "Group2";
              groupColumn.FieldName = "Group2";
              groupColumn.HeaderText = GetDisplayName(summaryDataReader.Group2.DisplayName, summaryDataReader.Group2.Field.Name);
              dgList.Columns.Add(groupColumn);
            }
            if (groupCount > 2)
            {
              GridViewTextBoxColumn groupColumn = new GridViewTextBoxColumn();
              groupColumn.Name = "Group3";
              groupColumn.FieldName = "Group3";
              groupColumn.HeaderText = GetDisplayName(summaryDataReader.Group3.DisplayName, summaryDataReader.Group3.Field.Name);
              dgList.Columns.Add(groupColumn);
            }

            // Add columns for the summary fields
            for (int ix = 0; ix < summaryDataReader.Fields.Count; ix++)
            {
              SummaryField field = summaryDataReader.Fields[ix];
              // sort fields are identified by a fieldname ending with sort and are not displayed
              if (!field.FieldName.ToLower().EndsWith("sort"))
              {
                // A blank summary caption falls back to the field's display text; the column binds
                // to the summary name, not the field name.
                string displayText = field.SummaryDisplay.Trim();
                if (displayText.Length == 0)
                {
                  displayText = field.FieldDisplay;
                }
                GridViewTextBoxColumn column = new GridViewTextBoxColumn();
                column.Name = field.FieldName + ix.ToString();
                column.FieldName = field.SummaryName;
                column.HeaderText = this.GetDisplayName(displayText, field.SummaryName);
                dgList.Columns.Add(column);
              }
            }
          }

          if (ColumnsChanged != null)
          {
            ColumnsChanged(this, new EventArgs());
          }
        }
      }
    }

    private string GetDisplayName(string displayName)
    {
      // The display name is also passed as the field name, so the marker must appear in it for the
      // rewrite to apply.
      return GetDisplayName(displayName, displayName);
    }

    private string GetDisplayName(string displayName, string pFieldName)
    {
      // Both names must carry the *SYSTEM* marker; it is removed and a trailing asterisk added, so
      // "*SYSTEM*Weight" shows as "Weight*".
      if (pFieldName.Contains("*SYSTEM*") && displayName.Contains("*SYSTEM*"))
      {
        displayName = displayName.Replace("*SYSTEM*", "") + "*";
      }
      return displayName;
    }

    private DataView GetFilteredView(DataTable pTable)
    {
      // Admin mode shows rows unfiltered; otherwise the settings build the filter from the data
      // set.
      string filter = (AdminMode ? "" : this.settings.GetFilter(pTable.DataSet));

      // Summary functions other than None and List, on a non-detail reader, replace the table with
      // a rolled-up one; every other case returns a filtered, sorted view of the table itself.
      if (settings != null && settings.SummaryFunction != SummaryFunctionTypes.None && settings.SummaryFunction != SummaryFunctionTypes.List && Mapping.DataSources[0].Parameters.Type != SummaryDataType.FilteredDetail)
      {
        DataTable summaryTable = new DataTable(pTable.TableName);
        DataRow newRow = null;
        List<string> columnList = new List<string>();

        string[] groupFieldNames;
        string[] groupFieldVals;

        // Add all columns that are in settings.Columns
        foreach (DataColumn col in pTable.Columns)
        {
          // Only table columns named by a column setting are kept, in table order.
          if (settings.Columns.Exists(c => { return c.DataMember == col.ColumnName; }))
          {
            columnList.Add(col.ColumnName);
          }
        }

        int groupCount = Mapping.DataSources[0].Parameters.GroupCount;
        if (groupCount > 0)
        {
          // The deepest group level is dropped along with its sort column, so rows roll up one
          // level higher: with GroupCount 2, Group2 and Group2Sort go and only Group1 stays a
          // grouping key.
          columnList.Remove("Group" + groupCount);
          columnList.Remove("Group" + groupCount + "Sort");
          groupCount--;
        }

        // Set the group field array so that the data table has only one row group
        groupFieldNames = new string[groupCount];
        // Holds the previous row's group values so a change can be spotted while walking the
        // sorted rows.
        groupFieldVals = new string[groupFieldNames.Length];
        for (int ix = 1; ix <= groupCount; ix++)
        {
          groupFieldNames[ix - 1] = "Group" + ix;
        }

        // Eliminate duplicate rows and make the table smaller if possible.
        //  Essentially, translating either a raw or a summarized table into a group only table.
        DataTable tempTable = pTable.DefaultView.ToTable(pTable.TableName, this.settings.SummaryFunction == SummaryFunctionTypes.Count, columnList.ToArray());

        // Build new table
        foreach (DataColumn col in tempTable.Columns)
        {
          summaryTable.Columns.Add(col.ColumnName, col.DataType);
        }
        // Count and Sum keep the group columns plus the last kept column, since the loop stops
        // before it, and add a tally named after the function; other functions keep all columns
        // and add a tally named Count.
        string summarColumnName = "Count";
        if (this.settings.SummaryFunction == SummaryFunctionTypes.Count || this.settings.SummaryFunction == SummaryFunctionTypes.Sum)
        {
          summarColumnName = this.settings.SummaryFunction.ToString();
          for (int ix = 0; ix < summaryTable.Columns.Count - 1; ix++)
          {
            if (!summaryTable.Columns[ix].ColumnName.StartsWith("Group"))
            {
              summaryTable.Columns.RemoveAt(ix);
              ix--;
            }
          }
        }
        // The tally is a short; Convert.ToInt16 throws once a group passes 32767 rows.
        summaryTable.Columns.Add(summarColumnName, typeof(short));

        // Fill the new table.  (So, the Group2 columns is now the leftmost representation for a grouped tally.)
        foreach (DataRow record in tempTable.Select(filter, string.Join(",", groupFieldNames), DataViewRowState.CurrentRows))
        {
          // Rows arrive sorted by the group fields and are compared as strings, so a new output
          // row starts whenever a group value differs from the previous row's; Group1 values A, A,
          // B give row A with tally 2 and row B with tally 1, and with no groups every row lands
          // in one output row.
          bool groupChanged = false;
          for (int ix = 0; ix < groupFieldNames.Length; ix++)
          {
            groupChanged |= (groupFieldVals[ix] != Convert.ToString(record[groupFieldNames[ix]]));
            groupFieldVals[ix] = Convert.ToString(record[groupFieldNames[ix]]);
          }

          if (groupChanged || newRow == null)
          {
            newRow = summaryTable.NewRow();

            for (int ix = 0; ix < groupFieldVals.Length; ix++)
            {
              // Group values fill the first columns by position, which relies on the kept group
              // columns coming first in the table.
              newRow[ix] = groupFieldVals[ix];
            }
            newRow[summarColumnName] = 0;
            summaryTable.Rows.Add(newRow);
          }

          newRow[summarColumnName] = Convert.ToInt16(newRow[summarColumnName]) + 1;
          switch (this.settings.SummaryFunction)
          {
            case SummaryFunctionTypes.List:
              // nothing more to tally
              break;
            case SummaryFunctionTypes.Count:
            case SummaryFunctionTypes.Sum:
              // The tally is copied into the first column after the groups
              newRow[groupCount] = newRow[summarColumnName];
              break;
            case SummaryFunctionTypes.Average:
            default:
              // Other functions add each value column of the record into the output row as a
              // double; a cell that cannot be read or converted is skipped on its own.
              for (int ix = groupCount; ix < summaryTable.Columns.Count; ix++)
              {
                try
                {
                  if (record[ix] != DBNull.Value)
                  {
                    if (newRow[ix] == DBNull.Value)
                    {
                      newRow[ix] = Convert.ToDouble(record[ix]);
                    }
                    else
                    {
                      newRow[ix] = Convert.ToDouble(newRow[ix]) + Convert.ToDouble(record[ix]);
                    }
                  }
                }
                catch
                {
                }
              }
              break;
          }
        }

        // Remove any extraneous columns that contain the value DBNull.Value.        
        if (summaryTable.Rows.Count > 0)
        {
          // Columns whose first summary row is still DBNull got no values and are dropped,
          // stepping the index back after each removal.
          for (int ix = groupCount; ix < summaryTable.Columns.Count; ix++)
          {
            if (summaryTable.Rows[0][ix] == DBNull.Value)
            {
              summaryTable.Columns.RemoveAt(ix);
              ix--;
            }
          }
        }

        // Average divides each accumulated total by the row's tally, e.g. a total of 150 over a
        // tally of 3 gives 50.
        if (settings.SummaryFunction == SummaryFunctionTypes.Average)
        {
          for (int ix = groupCount; ix < summaryTable.Columns.Count; ix++)
          {
            foreach (DataRow row in summaryTable.Rows)
            {
              try
              {
                row[ix] = Convert.ToDouble(row[ix]) / Convert.ToDouble(row[summarColumnName]);
              }
              catch
              {
              }
            }
          }
        }

        // Rolled-up rows no longer map to detail rows, so drilldown is switched off.
        AllowDrilldown = false;
        return summaryTable.DefaultView;
      }
      else
      {
        string sort = string.Empty;
        if (Mapping != null && Mapping.DataSources.Count > 0)
        {
          // VerifySort may change the data source's Sort for this table; the checked value is used
          // and the original restored, so the mapping is left as it was. Sample data is shown
          // unsorted.
          string oSort = Mapping.DataSources[0].Sort;
          Mapping.DataSources[0].VerifySort(pTable);
          sort = (IsSampleData) ? string.Empty : Mapping.DataSources[0].Sort;
          Mapping.DataSources[0].Sort = oSort;

          // The control's own Filter is used only when the settings produced no filter.
          if (filter.Length == 0 && Filter.Length > 0)
            filter = this.Filter;
        }
        return new DataView(pTable, filter, sort, DataViewRowState.CurrentRows);
      }
    }

    /// <summary>
    /// Styles are not applied to the list.
    /// </summary>
    public override void SetStyles(System.Xml.XmlDocument styles)
    {
      // Nothing to be done for this release.
    }

    /// <summary>
    /// An internal function to clear the chart settings
    /// </summary>
    internal void ClearSettings()
    {
      // The next GetSettings call rebuilds settings from the grid.
      settings = null;
    }

    #region Event Handlers

    #region Drilldown Code
    private void dgList_CellFormatting(object sender, CellFormattingEventArgs e)
    {
      // Negative indexes belong to non-data cells and are ignored.
      if (dgList.DataSource != null && e.RowIndex >= 0 && e.ColumnIndex >= 0)
      {
        try
        {
          // Assumes grid column order matches the settings' column order; a mismatch or missing
          // settings throws and is absorbed by the catch below.
          ColumnSettings colSetting = settings.Columns[e.ColumnIndex];
          string dataName = colSetting.DataMember;

          // If we don't know what kind of column type this is, then lets find the answer.
          if (!_formattedColumnIndexes.Contains(e.ColumnIndex) && !_unformattedColumns.Contains(e.ColumnIndex))
          {
            bool blnFormatted = true;
            DataTable tbl;
            // The data type is read from the stored data set first, else from what the grid is
            // bound to: a DataView's table, the table of the first row of a DataRow array (an
            // empty array returns without caching), or a DataTable.
            if (_dataSource != null && _dataSource.Tables.Contains(_tableName))
            {
              tbl = _dataSource.Tables[_tableName];
            }
            else if (dgList.DataSource is DataView)
            {
              tbl = ((DataView)dgList.DataSource).Table;
            }
            else if (dgList.DataSource is DataRow[])
            {
              if (((DataRow[])dgList.DataSource).Length == 0)
              {
                return;
              }
              tbl = ((DataRow[])dgList.DataSource)[0].Table;
            }
            else
            {
              tbl = (DataTable)dgList.DataSource;
            }

            // Figure out what kind of column type it is...
            if (tbl != null && tbl.Columns.Contains(dataName))
            {
              // Decimal columns are formatted as numbers unless their precision is 4.
              if (tbl.Columns[dataName].DataType == typeof(decimal) && colSetting.Precision != 4)
              {
                colSetting.SetColumnType(ColumnDataType.Numeric);
                _formattedColumnIndexes.Add(e.ColumnIndex);
              }
              else if (colSetting.Type == ColumnDataType.DateTime)
              {
                // If the column is a date, try parsing it
                try
                {
                  if (tbl.Rows.Count > 0)
                  {
                    foreach (DataRow row in tbl.Rows)
                    {
                      // The first non-empty value decides: if it converts to a date the column
                      // gets the short date format and is cached as formatted; if it fails to
                      // convert, or every value is empty, the flag stays true and the column is
                      // cached as unformatted.
                      if (row[dataName] != DBNull.Value && row[dataName].ToString() != string.Empty)
                      {
                        Convert.ToDateTime(row[dataName]);
                        dgList.Columns[e.ColumnIndex].FormatString = "{0:d}";
                        blnFormatted = false;
                        break;
                      }
                    }
                  }
                }
                catch
                {
                  // do nothing
                }

                if (blnFormatted)
                {
                  _unformattedColumns.Add(e.ColumnIndex);
                }
                else
                {
                  _formattedColumnIndexes.Add(e.ColumnIndex);
                }
              }
              else
              {
                _unformattedColumns.Add(e.ColumnIndex);
              }
            }
            else
            {
              _unformattedColumns.Add(e.ColumnIndex);
            }
          }

          // Check to see if the column needs to be formatted
          if (_formattedColumnIndexes.Contains(e.ColumnIndex))
          {
            // Formatted columns take the settings' format on every cell, which replaces the
            // short-date format set above with whatever GetFormat returns.
            dgList.Columns[e.ColumnIndex].FormatString = colSetting.GetFormat();
          }
        }
        catch
        { 
          // catch any errors encountered with the format string
        }
      }
    }

    private void dgList_CellClick(object sender, GridViewCellEventArgs e)
    {
      int colClick = e.ColumnIndex;
      // Only rows with a non-negative index start a drilldown.
      if (e.RowIndex >= 0)
      {
        Drilldown(colClick);
      }
         
      // Selection is cleared after every click so no row stays highlighted.
      dgList.ClearSelection();
      dgList.CurrentRow = null;
    }

    private void Drilldown(int columnIndex)
    {
      // A drilldown already in progress blocks a second one.
      if (IsDrilling)
      {
        return;
      }
      
      // Needs real data, drilldown allowed, a mapped data source and a selected row; a missing or
      // detail reader stops it.
      if (!IsSampleData && AllowDrilldown && Mapping != null && Mapping.DataSources.Count > 0 && dgList.SelectedRows.Count > 0)
      {
        DataSource dataSource = Mapping.DataSources[0];
        if (dataSource.Parameters == null || dataSource.Parameters.Type == SummaryDataType.FilteredDetail)
          return;

        int categoryID = -1;
        DataRow sumRow = ((DataRowView)dgList.SelectedRows[0].DataBoundItem).Row;
        string filter = "";

        // check to see if we have the GroupLineage fields...
        string groupLineageName = ((GridViewDataColumn)dgList.Columns[columnIndex]).FieldName + "***DD";
        // A column with a companion "<field>***DD" column carries lineage ids, which become a
        // filter, e.g. the value "4,7" gives "DetailTabID in (4,7)".
        if (sumRow.Table.Columns.Contains(groupLineageName))
        {
          // found the lineage columns...
          filter = string.Format("DetailTabID in ({0})", sumRow[groupLineageName].ToString());
        }
        if (dataSource.Parameters is CombinedSummaryReader)
        {
          // For combined readers the category is the text before the first "-", e.g. "12 - Weight"
          // gives 12; Group1 and Group2 columns stop the drilldown, and text that is not a number
          // leaves -1.
          string displayGroup = ((GridViewDataColumn)dgList.Columns[columnIndex]).FieldName.Split('-')[0].Trim();
          if (displayGroup == "Group1" || displayGroup == "Group2")
          {
            return;
          }
          try
          {
            categoryID = Convert.ToInt32(displayGroup);
          }
          catch {}
        }
        else
        {
          try
          {
            // Other readers use the data source's report id, or -1 if it is not a number.
            categoryID = Convert.ToInt32(dataSource.ReportID);
          }
          catch { }
        }

        DrillDown(dataSource, categoryID, filter);
      }
    }
    #endregion

    private void ListingContainer_Resize(object sender, EventArgs e)
    {
      // Resizing repositions title and grid before the selection is cleared.
      DisplayTitle();
      // Clear selection marker when size or location changes
      dgList.ClearSelection();
      dgList.CurrentRow = null;
    }

    /// <summary>
    /// An internal function to reset the column formatting by clearing the indexes of the formatted and 
    /// unformatted columns.
    /// </summary>
    internal void ResetColumnFormatting()
    {
      // After clearing, each column is classified again on its next formatted cell.
      _formattedColumnIndexes.Clear();
      _unformattedColumns.Clear();
    }

    internal void ClearDataSet()
    {
      // Default lists hold their data in the mapping; typed lists hold it in _dataSource and also
      // unbind the grid.
      if (ListType == ListingTypes.Default)
      {
        this.Mapping.ClearDataSets();
      }
      else
      {
        _dataSource = null;
        dgList.SuspendLayout();
        dgList.DataSource = null;
        dgList.ResumeLayout();
      }
    }

    private void dgList_RowFormatting(object sender, RowFormattingEventArgs e)
    {
      // A solid single-color fill makes BackColor show as a flat color.
      e.RowElement.DrawFill = true;
      e.RowElement.GradientStyle = Telerik.WinControls.GradientStyles.Solid;
      e.RowElement.NumberOfColors = 1;

      // Striping applies only when the alternate colors differ from the plain ones; then even
      // indexes (0, 2, 4 ...) get the alternate colors and odd ones the plain colors.
      if ((mAlternateRowBackColor != mRowBackColor) || (mAlternateRowForeColor != mRowForeColor))
      {
        if (e.RowElement.RowInfo.Index % 2 == 0)
        {
          e.RowElement.ForeColor = mAlternateRowForeColor;
          e.RowElement.BackColor = mAlternateRowBackColor;
          return;
        }
      }

      e.RowElement.ForeColor = mRowForeColor;
      e.RowElement.BackColor = mRowBackColor;
    }

    private void dgList_ViewRowFormatting(object sender, RowFormattingEventArgs e)
    {
      // Only the header row is styled here; data rows go through dgList_RowFormatting.
      if (e.RowElement is GridTableHeaderRowElement)
      {
        e.RowElement.DrawFill = true;
        e.RowElement.BackColor = mHeaderBackColor;
        e.RowElement.NumberOfColors = 1;

        e.RowElement.ForeColor = mHeaderForeColor;
        if (mHeaderFont != null)
        {
          e.RowElement.Font = mHeaderFont;
        }
        else
        {
          // Without a header font the local font value is cleared so the inherited font applies.
          e.RowElement.ResetValue(VisualElement.FontProperty, ValueResetFlags.Local);
        }
        // Header height follows the font, e.g. a font 13 pixels high gives an 18-pixel row.
        e.RowElement.RowInfo.Height = e.RowElement.Font.Height + 5;
      }
    }

    private void dgList_GroupSummaryEvaluate(object sender, GroupSummaryEvaluationEventArgs e)
    {
      // {0} and {1} are left for the grid to fill; the item count is appended with plural
      // handling, e.g. "1 row" or "3 rows".
      e.FormatString = "Group by: {0} : {1} - " + e.Group.ItemCount + " row" + (e.Group.ItemCount == 1 ? "" : "s");
    }

    private void dgList_SortChanged(object sender, GridViewCollectionChangedEventArgs e)
    {
      // Sends the same table element update as SetSettings after each sort change.
      dgList.TableElement.Update((GridUINotifyAction)2048);
    }
    #endregion
  }
}
