/*
 * Windows Forms dialog for choosing a report source for a ListingContainer, editing its settings
 * in a property grid and previewing the result. Initialize binds the list, loads sample or live
 * data, rebinds its single data source and redraws the preview. Choosing a report builds a new
 * source with sample data and runs Initialize again. Save copies the grid's settings and the name
 * into the list, validates, and raises ListUpdated. Closing asks before discarding edits and
 * unhooks the static column-editor events hooked in the constructor.
 */
#pragma warning disable 1591

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Velreto;
using Velreto.Client.Common;
using Velreto.Client.EMRSecurity;
using Velreto.Client.EMRData;
using Velreto.Server;
using Velreto.ServerProxy;
using System.Data;

namespace Velreto.Client.Charting.Admin
{
	/// <summary>
	/// Dialog for editing the report source and display settings of a list.
	/// </summary>
	public class frmListDetails : System.Windows.Forms.Form
	{
		/// <summary>
		/// The list being edited; each redraw places it in the preview group, and a successful save
		/// hands it to ListUpdated subscribers.
		/// </summary>
		ListingContainer				mobjList;
		dsChart mobjCharts;
		/// <summary>
		/// Report picker, created on the first click of btnSelect and reused after that.
		/// </summary>
		frmSelectReport			        mfrmSelectReport;
		/// <summary>
		/// In special report mode the report selection group is hidden and sample data is built
		/// from the list's own table and columns.
		/// </summary>
		bool							mblnIsSpecialReportMode;
		/// <summary>
		/// Set by any edit; together with mblnIsSaved it decides whether closing asks for
		/// confirmation.
		/// </summary>
		bool							mblnHasFormDataChanged;
		bool							mblnIsSaved;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer		components = null;
		private Velreto.Client.Common.VelretoButton	btnSelect;
		private System.Windows.Forms.TextBox	txtReportName;
		private System.Windows.Forms.GroupBox	grpProperties;
		private System.Windows.Forms.GroupBox	grpPreview;
		private ListingContainer				listContainer;
		private Velreto.Client.Common.VelretoButton	btnPreview;
		private Velreto.Client.Common.VelretoButton	btnSave;
		internal System.Windows.Forms.PropertyGrid	propListContainer;
		private Velreto.Client.Common.VelretoButton	btnCancel;
		private System.Windows.Forms.TextBox txtChartName;
		private System.Windows.Forms.Label lblChartName;
		private GroupBox grpSelectedReport;
		private Label lblSelectResident;
		private Label lblDataSource;

		#region delegates and events

		public event EventHandler<ListContainerEventArgs> ListUpdated;
		public event EventHandler Cancelled;

		#endregion

		#region constructors

		public frmListDetails(bool pblnIsSpecialReportMode)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			mblnIsSpecialReportMode = pblnIsSpecialReportMode;

			// If we're editing a special report, don't worry about the summary or detail selection
			if (pblnIsSpecialReportMode)
			{
				// At designer sizes this is 98 - 51 = 47 pixels, so the groups below move up by 47
				// and grow by 47, and their bottom edges stay where they were.
				int pintShift = grpProperties.Top - grpSelectedReport.Top;

				this.SuspendLayout();

				grpSelectedReport.Visible = false;
				grpProperties.Top -= pintShift;
				grpProperties.Height += pintShift;
				propListContainer.Height += pintShift;
				grpPreview.Top -= pintShift;
				grpPreview.Height += pintShift;
				listContainer.Height += pintShift;

				this.ResumeLayout();
			}

			// These are static events, so each instance subscribes here and must unsubscribe in
			// FormClosing; otherwise the event keeps calling handlers on a closed form.
			ColumnSettingsCollectionEditor.ColumnSettingsChanged += new PropertyValueChangedEventHandler(propListContainer_PropertyValueChanged);
			ColumnSettingsCollectionEditor.ColumnOrderChanged += new EventHandler(propListContainer_ColumnOrderChanged);
		}

		#endregion

		#region methods

		/// <summary>
		/// Reuses the list and charts stored by the last full Initialize call; the preview button
		/// uses it to switch between sample and live data.
		/// </summary>
		public void Initialize(bool pblnLoadSampleData)
		{
			Initialize(mobjList, mobjCharts, pblnLoadSampleData, null);
		}

		// For initial loading of form OR for re-editing of existing list
		public void Initialize(ListingContainer pList, dsChart pCharts)
		{
			// Setting txtChartName.Text inside Initialize fires its TextChanged handler, which
			// marks the form as changed, so the flag is reset afterwards so that just opening the
			// form is not an edit.
			Initialize(pList, pCharts, true, null);
			mblnHasFormDataChanged = false;
		}

		// For initial loading of form OR for re-editing of existing list
		public void Initialize(ListingContainer pList, dsChart pCharts, bool pblnLoadSampleData, DataSet pData)
		{
			SecurityContext pobjSecurityContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			ClientContext pobjClientContext = (ClientContext)Cache.GetCacheObject("ClientContext");

			mobjList = pList;
			mobjCharts = pCharts;

			// Column changes on the list refresh the report name box and the property grid through
			// SetUI.
			mobjList.ColumnsChanged += new EventHandler(list_ColumnsChanged);

			mobjList.IsSampleData = pblnLoadSampleData;

			// Fires txtChartName_TextChanged, which writes the same name back to the list.
			txtChartName.Text = mobjList.DisplayName;

			// Set special report UI defaults
			btnPreview.Visible = false;
			lblDataSource.Text = string.Empty;

			if (mblnIsSpecialReportMode && pblnLoadSampleData)
			{
				pData = SampleDataLibrary.GetSampleDataSet(mobjList.GetDataTableName(), 10, 100, mobjList.GetSettings().Columns);

				// Only a list with no source yet gets one, named after the first sample table, so
				// that the block below has a source to rebind.
				if (mobjList.Mapping.DataSources.Count == 0)
				{
					mobjList.SetSeries(pData);

					DataSource pobjDataSource = new DataSource(pData.Tables[0].TableName, "0", pData.Tables[0].TableName);
					pobjDataSource.SetData(pData);

					mobjList.Mapping.SetDataSource(pobjDataSource, pData);
				}
			}

			// Only the report selection is checked here; the name is validated on save, so loading
			// does not prompt the user.
			if (mobjList.Mapping.DataSources.Count == 1)
			{
				// The single source is kept, the mapping cleared, and the same source added back
				// with fresh data. With zero or several sources the block is skipped, the preview
				// button stays hidden and lblDataSource stays empty.
				DataSource p = mobjList.Mapping.DataSources[0];
				DataSet pobjData = pData;

				mobjList.Mapping.ClearDataSources();

				// Setup data if being called for the first time
				if (pobjData == null)
				{
					// The parameters' table name takes priority over TableName, and an empty
					// result falls back to "SummaryTab1".
					if (pblnLoadSampleData)
					{
						string pstrQuery = p.TableName;

						if (p.Parameters != null)
							pstrQuery = p.Parameters.GetTableName();

						if (pstrQuery.Length == 0)
							pstrQuery = "SummaryTab1";

                        pobjData = SampleDataLibrary.GetSampleDataSet(pstrQuery, 10, 100, p.Parameters);
					}
					else
					{
						// Live data: default lists load summary data by report ID, which must
						// convert to an int; other list types load the special list for the
						// current episode.
						mobjList.ResetColumnFormatting();

                        if (mobjList.ListType == ListingTypes.Default)
                            pobjData = Velreto.Client.EMRData.SummaryData.GetSummaryData(Convert.ToInt32(p.ReportID), pobjClientContext.ID, pobjClientContext.UnitID, pobjSecurityContext.OrgUnitID, true);
                        else
                            pobjData = ((Velreto.ServerProxy.EMR)new Velreto.Server.EMR()).EMRChartSpecialListSelect(pobjClientContext.EpisodeID, pobjClientContext.ID, pobjSecurityContext.GenerateKey());
					}
				}

				mobjList.Mapping.SetDataSource(p, pobjData);

				// Through SetUI this also refreshes the report name box and the grid before the
				// preview is refitted.
				RedrawList();

				// Live preview is offered when an episode is selected (EpisodeID > 0) or the list
				// is not resident-specific; otherwise a label asks the user to select a resident.
				bool blnValid = pobjClientContext.EpisodeID > 0 || !mobjList.IsResidentSpecific;

				btnPreview.Visible = blnValid;

				lblSelectResident.Visible = !blnValid;

				// The button offers the opposite of what is on screen, and btnPreview_Click reads
				// this text to choose what to load next.
				btnPreview.Text = (pblnLoadSampleData)
									? "View Live Data"
									: "View Sample Data";

				btnPreview.Padding = new System.Windows.Forms.Padding(0, 0, (pblnLoadSampleData)
																		? 26
																		: 6, 0);

				if (!mblnIsSpecialReportMode)
				{
					// For example, "Vitals >> Weight" shows Found in Detail "Vitals". A separator
					// at position 0 fails the > 0 test, and the whole label is shown.
					if (p.ReportSetRelationLabel.IndexOf(" >> ") > 0)
						lblDataSource.Text = "Found in Detail \"" + p.ReportSetRelationLabel.Substring(0, p.ReportSetRelationLabel.IndexOf(" >> ")).Trim() + "\"";
					else
						lblDataSource.Text = p.ReportSetRelationLabel;
				}
			}
		}

		void list_ColumnsChanged(object sender, EventArgs e)
		{
			SetUI();
		}

		private void SetUI()
		{
			// Shows the first data source's name, or the list's display name when there is none.
			if (!mblnIsSpecialReportMode)
				txtReportName.Text = (mobjList.Mapping.DataSources.Count > 0) ? mobjList.Mapping.DataSources[0].Name : mobjList.DisplayName;

			// The grid edits the object returned by GetSettings; the handlers below push it back
			// with SetSettings.
			propListContainer.SelectedObject = mobjList.GetSettings();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;

			this.Close();
		}

		private void propListContainer_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			if (propListContainer.SelectedObject is ListContainerSettings)
			{
				mblnHasFormDataChanged = true;

				mobjList.SetSettings((ListContainerSettings)propListContainer.SelectedObject);

				// A change to SummaryFunction also re-maps the list so the preview reflects it.
				if (e.ChangedItem.Label == "SummaryFunction")
				{
					mobjList.Map();
				}
			}
		}

		private void propListContainer_ColumnOrderChanged(object sender, EventArgs e)
		{
			if (propListContainer.SelectedObject is ListContainerSettings)
			{
				mblnHasFormDataChanged = true;

				mobjList.SetSettings((ListContainerSettings)propListContainer.SelectedObject);
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Validate user input and notify listeners
			SetListValues();

			// IsValid shows its own message on failure, and the dialog stays open.
			if (IsValid())
			{
				// With no subscriber nothing is saved and the dialog stays open.
				if (ListUpdated != null)
				{
					ListUpdated(this, new ListContainerEventArgs(mobjList));

					// Set before Close so that FormClosing skips the discard prompt.
					mblnIsSaved = true;

					this.DialogResult = DialogResult.OK;

					this.Close();
				}
			}
		}

		private void SetListValues()
		{
			try
			{
				mobjList.DisplayName = txtChartName.Text;

                // The grid object is cast to the settings type matching ListType. Any exception,
                // such as a failed cast, is discarded and saving goes on to validation.
                switch (this.mobjList.ListType)
                {
                    case ListingTypes.AllergyList:
                        mobjList.SetSettings((AllergyListingSettings)propListContainer.SelectedObject);
                        break;

                    case ListingTypes.ApproachList:
                        mobjList.SetSettings((ApproachListingSettings)propListContainer.SelectedObject);
                        break;

					case ListingTypes.DiagnosisList:
					    mobjList.SetSettings((DiagnosisListingSettings)propListContainer.SelectedObject);
					    break;

                    default: mobjList.SetSettings((ListContainerSettings)propListContainer.SelectedObject);  break;
                }
			}
			catch { }
		}

		private bool IsValid()
		{
			try
			{
				// User must have selected a report and must have provided a name. That is enough.
				bool blnValid = (mobjList.Mapping.DataSources.Count == 1);

				// Exactly one data source is required; zero or several are rejected.
				if (!blnValid)
					throw new Exception("There is no report selected for the list.");

				// Only the empty string is rejected here.
				blnValid &= mobjList.DisplayName != string.Empty;

				if (!blnValid)
					throw new Exception("The list must have a name.");

				return blnValid;
			}
			catch (Exception exc)
			{
				// The exception messages above serve as the text shown to the user.
				MessageBox.Show("This list cannot be saved: " + exc.Message);

				return false;
			}
		}

		private bool IsUnique(string name)
		{
			// Single quotes are doubled for DataTable.Select syntax, so O'Hara becomes 'O''Hara'.
			// The result is true only when exactly one active row (RecordStatus >= 0) has that
			// name.
			string pstrFilter = string.Format("DisplayName='{0}' AND RecordStatus >= 0", (name == null) ? null : name.Replace("'", "''"));

			return (mobjCharts.EMRChart.Select(pstrFilter).Length == 1);
		}

		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			if (mfrmSelectReport == null)
			{
				Cursor.Current = Cursors.WaitCursor;

				mfrmSelectReport = new frmSelectReport();

				mfrmSelectReport.Initialize(true);

				mfrmSelectReport.ReportSelected += new EventHandler<ReportInfoChangedEventArgs>(frmSelectReport_ReportSelected);

				mfrmSelectReport.StartPosition = FormStartPosition.CenterParent;

				mfrmSelectReport.Visible = false;

				Cursor.Current = Cursors.Default;
			}

			// Modal, with this form as owner; the choice comes back through
			// frmSelectReport_ReportSelected.
			mfrmSelectReport.ShowDialog(this);
		}

		public void RedrawList()
		{
			RedrawList(true);
		}

		private void RedrawList(bool pblnSetUI)
		{
			if (pblnSetUI)
				SetUI();

			// Removes the designer's placeholder list, or the previous preview, before the edited
			// list is added and fitted to the group.
			grpPreview.Controls.Clear();

			mobjList.ResetColumnFormatting();
			mobjList.Mapping.Map();
			mobjList.AdminMode = true;

			grpPreview.Controls.Add(mobjList);

			mobjList.FitChart(grpPreview);
		}

		private void frmSelectReport_ReportSelected(object sender, ReportInfoChangedEventArgs e)
		{
			mblnHasFormDataChanged = true;

			string pstrTableName = string.Empty;

			// The previous source's parameter table name is kept as a fallback for the new source.
			if (mobjList.Mapping != null && mobjList.Mapping.DataSources.Count > 0 && mobjList.Mapping.DataSources[0].Parameters != null)
				pstrTableName = mobjList.Mapping.DataSources[0].Parameters.GetTableName();

			DataSource pobjDataSource = new DataSource(e.Report.Name, e.Report.ID.ToString(), pstrTableName, "", "", e.Report.Name, "", "", e.Report.Reader, Color.Empty, e.Report.Reader.AllowDrilldown, SummaryFunctionTypes.Count);

			// The new source's own parameter table name takes priority when present.
			if (pobjDataSource.Parameters != null)
				pstrTableName = pobjDataSource.Parameters.GetTableName();

			if (pstrTableName.Length == 0)
				pstrTableName = "SummaryTab1";

            // A newly selected report is always previewed with sample data first.
            System.Data.DataSet pobjData = SampleDataLibrary.GetSampleDataSet(pstrTableName, 10, 100, pobjDataSource.Parameters);

			mobjList.Mapping.ClearDataSources();

			mobjList.Mapping.SetDataSource(pobjDataSource, pobjData);

			// Series and columns are rebuilt from the new data before Initialize, which receives
			// pobjData and so does not load data again.
			mobjList.SetSeries(pobjData);
			mobjList.SetColumnsFromReader(pobjDataSource.Parameters, pstrTableName);

			Initialize(mobjList, mobjCharts, true, pobjData);
		}

		private void btnPreview_Click(object sender, EventArgs e)
		{
			// True while live data is on screen. It is passed as the sample-data flag, so each
			// click switches between live and sample data.
			bool blnLoadLiveData = btnPreview.Text == "View Sample Data";

			this.Cursor = Cursors.WaitCursor;

			Initialize(blnLoadLiveData);

			this.Cursor = Cursors.Default;
		}

		private void frmListDetails_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The prompt appears only for unsaved edits. Yes raises Cancelled and lets the form
			// close; No cancels the close.
			if (!mblnIsSaved && mblnHasFormDataChanged)
			{
				if (MessageBox.Show("Are you sure that you want to discard your changes?", "Cancel Changes?", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					if (Cancelled != null)
						Cancelled(this, new EventArgs());
				}
				else
					e.Cancel = true;
			}

			// A new delegate with the same target and method matches the one added in the
			// constructor, so this removes it.
			if (!e.Cancel)
			{
				ColumnSettingsCollectionEditor.ColumnSettingsChanged -= new PropertyValueChangedEventHandler(propListContainer_PropertyValueChanged);
				ColumnSettingsCollectionEditor.ColumnOrderChanged -= new EventHandler(propListContainer_ColumnOrderChanged);
			}
		}

		private void txtChartName_TextChanged(object sender, EventArgs e)
		{
			// Keeps the list's name in step with the text box, so IsValid checks the current text.
			mblnHasFormDataChanged = true;

			mobjList.DisplayName = txtChartName.Text;
		}

		private void txtReportName_TextChanged(object sender, EventArgs e)
		{
			mblnHasFormDataChanged = true;
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListDetails));
            this.btnSelect = new Velreto.Client.Common.VelretoButton();
            this.txtReportName = new System.Windows.Forms.TextBox();
            this.grpProperties = new System.Windows.Forms.GroupBox();
            this.propListContainer = new System.Windows.Forms.PropertyGrid();
            this.grpPreview = new System.Windows.Forms.GroupBox();
            this.listContainer = new Velreto.Client.Charting.ListingContainer();
            this.btnPreview = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.txtChartName = new System.Windows.Forms.TextBox();
            this.lblChartName = new System.Windows.Forms.Label();
            this.grpSelectedReport = new System.Windows.Forms.GroupBox();
            this.lblDataSource = new System.Windows.Forms.Label();
            this.lblSelectResident = new System.Windows.Forms.Label();
            this.grpProperties.SuspendLayout();
            this.grpPreview.SuspendLayout();
            this.grpSelectedReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelect.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Icon = "";
            this.btnSelect.Location = new System.Drawing.Point(317, 14);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(31, 23);
            this.btnSelect.TabIndex = 22;
            this.btnSelect.Text = "...";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // txtReportName
            // 
            this.txtReportName.Location = new System.Drawing.Point(6, 16);
            this.txtReportName.Name = "txtReportName";
            this.txtReportName.ReadOnly = true;
            this.txtReportName.Size = new System.Drawing.Size(305, 20);
            this.txtReportName.TabIndex = 21;
            this.txtReportName.TextChanged += new System.EventHandler(this.txtReportName_TextChanged);
            // 
            // grpProperties
            // 
            this.grpProperties.Controls.Add(this.propListContainer);
            this.grpProperties.Location = new System.Drawing.Point(16, 98);
            this.grpProperties.Name = "grpProperties";
            this.grpProperties.Size = new System.Drawing.Size(311, 371);
            this.grpProperties.TabIndex = 25;
            this.grpProperties.TabStop = false;
            this.grpProperties.Text = "Properties";
            // 
            // propListContainer
            // 
            this.propListContainer.CommandsVisibleIfAvailable = false;
            this.propListContainer.HelpVisible = false;
            this.propListContainer.Location = new System.Drawing.Point(7, 20);
            this.propListContainer.Name = "propListContainer";
            this.propListContainer.Size = new System.Drawing.Size(298, 342);
            this.propListContainer.TabIndex = 0;
            this.propListContainer.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propListContainer_PropertyValueChanged);
            // 
            // grpPreview
            // 
            this.grpPreview.Controls.Add(this.listContainer);
            this.grpPreview.Location = new System.Drawing.Point(333, 98);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.Size = new System.Drawing.Size(475, 371);
            this.grpPreview.TabIndex = 26;
            this.grpPreview.TabStop = false;
            this.grpPreview.Text = "Preview";
            // 
            // listContainer
            // 
            this.listContainer.AdminMode = false;
            this.listContainer.AllowDrilldown = false;
            this.listContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.listContainer.Description = null;
            this.listContainer.DisplayName = null;
            this.listContainer.Filter = "";
            this.listContainer.ID = 0;
            this.listContainer.IsDrilling = false;
            this.listContainer.IsSampleData = false;
            this.listContainer.Location = new System.Drawing.Point(6, 19);
            this.listContainer.Name = "listContainer";
            this.listContainer.RecordStatus = 0;
            this.listContainer.Size = new System.Drawing.Size(463, 343);
            this.listContainer.TabIndex = 0;
            // 
            // btnPreview
            // 
            this.btnPreview.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPreview.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreview.Icon = "view_24";
            this.btnPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPreview.Location = new System.Drawing.Point(339, 474);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Padding = new System.Windows.Forms.Padding(0, 0, 24, 0);
            this.btnPreview.Size = new System.Drawing.Size(150, 32);
            this.btnPreview.TabIndex = 29;
            this.btnPreview.Text = "View Live Data";
            this.btnPreview.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPreview.UseVisualStyleBackColor = false;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(636, 474);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 27;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(722, 474);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtChartName
            // 
            this.txtChartName.Location = new System.Drawing.Point(23, 25);
            this.txtChartName.Name = "txtChartName";
            this.txtChartName.Size = new System.Drawing.Size(304, 20);
            this.txtChartName.TabIndex = 31;
            this.txtChartName.TextChanged += new System.EventHandler(this.txtChartName_TextChanged);
            // 
            // lblChartName
            // 
            this.lblChartName.AutoSize = true;
            this.lblChartName.Location = new System.Drawing.Point(23, 9);
            this.lblChartName.Name = "lblChartName";
            this.lblChartName.Size = new System.Drawing.Size(63, 13);
            this.lblChartName.TabIndex = 30;
            this.lblChartName.Text = "Chart Name";
            // 
            // grpSelectedReport
            // 
            this.grpSelectedReport.Controls.Add(this.lblDataSource);
            this.grpSelectedReport.Controls.Add(this.btnSelect);
            this.grpSelectedReport.Controls.Add(this.txtReportName);
            this.grpSelectedReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grpSelectedReport.Location = new System.Drawing.Point(16, 51);
            this.grpSelectedReport.Name = "grpSelectedReport";
            this.grpSelectedReport.Size = new System.Drawing.Size(792, 41);
            this.grpSelectedReport.TabIndex = 32;
            this.grpSelectedReport.TabStop = false;
            this.grpSelectedReport.Text = "Select Detail or Summary Set";
            // 
            // lblDataSource
            // 
            this.lblDataSource.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataSource.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblDataSource.Location = new System.Drawing.Point(363, 13);
            this.lblDataSource.Name = "lblDataSource";
            this.lblDataSource.Size = new System.Drawing.Size(423, 22);
            this.lblDataSource.TabIndex = 23;
            this.lblDataSource.Text = "value";
            this.lblDataSource.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSelectResident
            // 
            this.lblSelectResident.AutoSize = true;
            this.lblSelectResident.Location = new System.Drawing.Point(227, 484);
            this.lblSelectResident.Name = "lblSelectResident";
            this.lblSelectResident.Size = new System.Drawing.Size(349, 13);
            this.lblSelectResident.TabIndex = 33;
            this.lblSelectResident.Text = "You may preview this list with live data if you select a resident and return.";
            // 
            // frmListDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.ControlBox = false;
            this.Controls.Add(this.grpSelectedReport);
            this.Controls.Add(this.txtChartName);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpPreview);
            this.Controls.Add(this.grpProperties);
            this.Controls.Add(this.lblChartName);
            this.Controls.Add(this.lblSelectResident);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmListDetails";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "List Details";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmListDetails_FormClosing);
            this.grpProperties.ResumeLayout(false);
            this.grpPreview.ResumeLayout(false);
            this.grpSelectedReport.ResumeLayout(false);
            this.grpSelectedReport.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
	#region EventArgs Classes

	/// <summary>
	/// Event arguments for a listingContainer
	/// </summary>
	public class ListContainerEventArgs : EventArgs
	{
		/// <summary>
		/// The dialog's own edited list, handed to ListUpdated subscribers on save.
		/// </summary>
		private ListingContainer mobjList;

		#region properties

		public ListingContainer ListContainer
		{
			get
			{
				return mobjList;
			}
		}

		#endregion

		#region constructors

		public ListContainerEventArgs(ListingContainer pList)
		{
			mobjList = pList;
		}

		#endregion
	}

	#endregion
}
#pragma warning restore 1591
