/*
 * Shows one summary's data in a C1Report preview, where the user can filter, sort, change an as-of
 * date and put page breaks after groups. Initialize fetches the summary data set. It builds a
 * reader for the view if the view has none, loads the view's report definition, fills the header
 * fields and renames the marked DetailTab columns. It then calls SetReportData, which every
 * refresh path also uses. SetReportData reloads the data when the as-of date has changed, builds
 * the filter and sort strings, binds a DataView, wires the detail subreport, sets group page
 * breaks and hands the document to the preview control. The window size is read in the constructor
 * and saved again on closing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using Velreto.Client.Common;
using Velreto.Client.EMRData;

namespace Velreto.Client.EMRReportView
{
	/// <summary>
	/// Preview window for one summary. Initialize must be called before the data or report is used.
	/// </summary>
	public class frmReportPreview : System.Windows.Forms.Form
	{
		#region Fields
		#region Declarations
		/// <summary>
		/// The summary data set last fetched; its DetailTab table feeds the detail subreport.
		/// </summary>
		private DataSet mdsRptData;
		/// <summary>
		/// The table the main report binds to, picked by the reader's table name. It is replaced
		/// when the as-of date changes, and VerifyReportData adds typed sort columns to it.
		/// </summary>
		private DataTable mdtRptData;
		/// <summary>
		/// The view whose report definition, reader, groups and detail options drive each render.
		/// </summary>
		private ReportView mobjView;
		/// <summary>
		/// Null means no filter; SetReportData then falls back to the default group sort.
		/// </summary>
		private FilterConditions mFilters;
        private Velreto.Client.SecurityContext securityContext;
		private bool mblnIsRefreshing;
		/// <summary>
		/// Set once page breaks have been applied, so a later pass with the box unticked knows to
		/// switch them off.
		/// </summary>
		private bool bSetPage;
		#endregion
		#region Controls
		private System.ComponentModel.IContainer components = null;
		private C1.C1Report.C1Report report;
		private Velreto.Client.Common.VelretoButton btnClose;
		private C1.Win.C1Preview.C1PrintPreviewControl printPreview;
		private Velreto.Client.Common.VelretoButton btnRefresh;
		private Velreto.Client.Common.VelretoButton btnFilter;
		private System.Windows.Forms.Label lblCurrentFilter;
		private Velreto.Client.Common.DateTimePickerCustom dtpAsOfDate;
		private System.Windows.Forms.Label lblAsOfDate;
		private System.Windows.Forms.CheckBox chkPageGroup;
		#endregion
		#region Summary Info
        /// <summary>
        /// Stays int.MinValue until the constructor stores the caller's key.
        /// </summary>
        private int mintSummaryID = int.MinValue;
        private int mintClientID = int.MinValue;
        private int mintUnitID = int.MinValue;
        private int mintFacilityID = int.MinValue;
        /// <summary>
        /// Starts at today, so the first SetReportData reloads nothing while the picker shows
        /// today's date.
        /// </summary>
        private DateTime mdtAsOfDate = DateTime.Today;
		        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// Stores the summary keys that every fetch uses and restores the saved window size; data
        /// loading waits for Initialize.
        /// </summary>
        public frmReportPreview(int summaryID, int clientID, int unitID, int facilityID)
        {		
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Summary
            mintSummaryID = summaryID;
            mintClientID = clientID;
            mintUnitID = unitID;
            mintFacilityID = facilityID;

            //Set Window Size
			String strSize = Velreto.Client.Common.AppConfiguration.ReadConfigurationValue("EMRReportView.frmReportPreview.WindowSize");
			// The stored size is "width,height", as written on closing.
			if (strSize.Length > 0)
			{
				// Split(',')[1] needs a comma: text such as "800" makes the index throw, and a
				// non-numeric part makes Convert.ToInt32 throw.
				this.Width = Convert.ToInt32(strSize.Split(',')[0]);
				this.Height = Convert.ToInt32(strSize.Split(',')[1]);
			}
        }
        #endregion        

		#region Dispose
		/// <summary>
		/// Disposes the designer's component container, then lets the base form release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

        #region Methods
		#region Private
		/// <summary>
		/// Hooked to report.StartReport in Initialize.
		/// </summary>
		private void report_StartReport(object sender, EventArgs e)
		{
			// Registered at each report start so report scripts see the current table.
			ReportScriptHelper helper = new ReportScriptHelper(this.report, mdtRptData);
			this.report.AddScriptObject("ReportScriptHelper", helper);
		}
		#endregion

		#region Public
		/// <summary>
		/// Loads the summary data, applies the view's report definition and fills header fields,
		/// then renders the first preview.
		/// </summary>
		public void Initialize(ReportView pView)
		{
            // The security context is read from the application cache and used only for the
            // facility and user name header fields.
            securityContext = (Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext");

			// The first fetch passes no as-of date; a later date change fetches again in
			// SetReportData.
			DataSet ds = SummaryData.GetSummaryData(mintSummaryID, mintClientID, mintUnitID, mintFacilityID);
            // The reader is built only when the view has none, but the summary data set is always
            // fetched because its tables feed the report.
            if (pView.Reader == null)
			{
				// Throws when the SummaryInfo table is absent or the first table has no rows.
				if (!ds.Tables.Contains("SummaryInfo") || ds.Tables[0].Rows.Count == 0)
				{
					throw new Exception("Could not load SummaryDataReader.");
				}
				DataRow row = ds.Tables["SummaryInfo"].Rows[0];
                int summaryID = (int)row["EMRDataSummaryID"];
				string summaryName = row["SummaryName"].ToString();
				XmlDocument xmlSummaryInfo = new XmlDocument();
				// The SummaryInfo column must hold well-formed XML, or LoadXml throws.
				xmlSummaryInfo.LoadXml(row["SummaryInfo"].ToString());
				SummaryDataType type = (SummaryDataType)Convert.ToInt32(row["SummaryType"]);

				// The ReportFields XML is optional and stays null when the column is missing or
				// empty.
				XmlDocument xmlReportFields = null;
				if (ds.Tables[0].Columns.Contains("ReportFields") && !String.IsNullOrEmpty(row["ReportFields"].ToString()))
				{
					xmlReportFields = new XmlDocument();
					xmlReportFields.LoadXml(row["ReportFields"].ToString());
				}

			    int docid = 0;
			    // A missing or non-integer DocumentID or CombineOption leaves 0.
			    try { docid = (int)row["DocumentID"]; }
			    catch { }
			    int combineoption = 0;
			    try { combineoption = (int)row["CombineOption"]; }
			    catch { }

				// The view keeps its own ID and title; only its reader is replaced.
				pView.SetSummary(pView.SummaryID, pView.SummaryTitle, 
                            SummaryDataReader.GetReader(summaryName, type, xmlSummaryInfo, xmlReportFields, docid, combineoption));
			}
			mobjView = pView;
			// Clearing before the definition is assigned leaves nothing over from an earlier
			// definition, including sort groups that SetReportData may have added.
			report.Clear();
			report.ReportDefinition = mobjView.ReportDefinition;

            
			//set facility name here
			if (report.Fields.Contains("fldFacilityName"))
			{
			    report.Fields["fldFacilityName"].Text = securityContext.OrgUnitName;
			}

		    //set username here
		    if (report.Fields.Contains("fldUsername"))
		    {
		        // Pads to 16 characters, so "jdoe" gets 12 leading spaces. Longer names are not
		        // cut.
		        string username = "Username::" + securityContext.UserName.PadLeft(16, ' ');
		        report.Fields["fldUsername"].Text = username;
		    }

			//Change all system fields by adding '_sys' at the end.
			if (ds.Tables.Contains("DetailTab"))
			{
				foreach (DataColumn col in ds.Tables["DetailTab"].Columns)
				{
					// Marked columns get "_sys" and the marker is then removed from every name, so
					// "Age~~*SYSTEM*~~" becomes "Age_sys" while "Group1~~*SYSTEM*~~" becomes
					// "Group1". The same rename is repeated when the table is reloaded so report
					// fields keep matching.
					if (col.ColumnName.Contains("~~*SYSTEM*~~") && !col.ColumnName.Contains("Group"))
					{
						col.ColumnName += "_sys";
					}
					col.ColumnName = col.ColumnName.Replace("~~*SYSTEM*~~", "");
				}
			}

			mdsRptData = ds;
          	// At this point the reader is set, either passed in with the view or built above, so
          	// its table name can choose the bound table.
          	mdtRptData = ds.Tables[pView.Reader.GetTableName()];
			// Attached before SetReportData runs, so the script helper is registered for the first
			// render.
			report.StartReport += new EventHandler(report_StartReport);
			SetReportData();
		}
		#endregion
		
		#region SetReportData
		/// <summary>
		/// Reloads on an as-of date change, applies filter or default sort, wires the detail
		/// subreport and toggles group page breaks.
		/// </summary>
		private void SetReportData()
		{
	        // Guards against re-entry while a refresh is running; the flag is cleared only at the
	        // end, so later calls do nothing until then.
	        if (mblnIsRefreshing)
	        {
	            return;
	        }

	        mblnIsRefreshing = true;

	        Cursor = Cursors.WaitCursor;
	        // Empty strings give the DataView no row filter and no sort.
	        string filterCondition = "";
	        string sortCondition = "";

	        //check if as of date changed
	        string asOfDateStr = this.dtpAsOfDate.Text.Trim();
	        string refreshDataTableName = string.Empty;
			// Unparseable text falls back to today. An empty picker resets to today, and only a
			// changed date triggers a reload.
			if (asOfDateStr.Length > 0)
			{
				DateTime dt = DateTime.Today;
				try { dt = DateTime.Parse(asOfDateStr); }
				catch { }

				if (DateTime.Compare(mdtAsOfDate,dt) != 0)
				{
					mdtAsOfDate = dt;
					// The current table name is kept so that the reload picks the same table out
					// of the new data set.
					refreshDataTableName = this.mdtRptData.TableName;
				}
			}
			else if (mdtAsOfDate != DateTime.Today)
			{
				mdtAsOfDate = DateTime.Today;
				refreshDataTableName = this.mdtRptData.TableName;
			}

			//if as of date changed refresh datatable
			if (refreshDataTableName.Length > 0)
			{
				// The summary data set is fetched again for the new as-of date.
				this.mdsRptData = SummaryData.GetSummaryData(this.mintSummaryID,
					this.mintClientID,this.mintUnitID,this.mintFacilityID,this.mdtAsOfDate);
				this.mdtRptData = this.mdsRptData.Tables[refreshDataTableName];

				//Change all system fields by adding '_sys' at the end.
				if (this.mdsRptData.Tables.Contains("DetailTab"))
				{
					// This must stay identical to the rename in Initialize, or the reloaded
					// columns stop matching the report fields.
					foreach (DataColumn col in this.mdsRptData.Tables["DetailTab"].Columns)
					{
						if (col.ColumnName.Contains("~~*SYSTEM*~~") && !col.ColumnName.Contains("Group"))
						{
							col.ColumnName += "_sys";
						}
						col.ColumnName = col.ColumnName.Replace("~~*SYSTEM*~~", "");
					}
				}
			}

			if (mFilters != null)
			{
                // Both strings come from the filter conditions and go straight into the DataView
                // constructor, so they must use DataView expression syntax.
                filterCondition = mFilters.GetResult(this.mdtRptData);
				sortCondition = mFilters.GetSortingResult(this.mdtRptData);
			}
            else
            {
                // By default sort by group 1/2/3
                if (!String.IsNullOrEmpty(mobjView.Reader.Group1.DisplayName))
                {
                    if (mobjView.Reader.Type == SummaryDataType.PatientListing ||
                        mobjView.Reader.Type == SummaryDataType.ProviderListing)
                    {
						if (IsFieldInReport("[Group1]"))
						{
							// The default sort covers only listing types and only groups whose
							// "[GroupN]" field appears in the report. All three give
							// "Group1Sort,Group2Sort,Group3Sort".
							sortCondition = "Group1Sort,";
						}
                        if (!String.IsNullOrEmpty(mobjView.Reader.Group2.DisplayName) &&
							IsFieldInReport("[Group2]"))
                        {
                            sortCondition += "Group2Sort,";
                        }
						if (mobjView.Reader.Group3 != null && 
                            !String.IsNullOrEmpty(mobjView.Reader.Group3.DisplayName) &&
							IsFieldInReport("[Group3]"))
                        {
                            sortCondition += "Group3Sort";
                        }
                        // Drops the trailing comma left when Group3 is not added.
                        sortCondition = sortCondition.TrimEnd(',');
                    }
                }

				// Runs only when there are no filters. Each name in the sort string becomes an
				// ascending report group, so "Group1Sort,Group2Sort" adds two groups.
				foreach (string fld in sortCondition.Split(",".ToCharArray(), 
													StringSplitOptions.RemoveEmptyEntries))
				{
					// Groups already defined for a field are not added a second time.
					if (!IsGroupInReport(fld))
					{
						C1.C1Report.Group g = this.report.Groups.Add(fld, fld, C1.C1Report.SortEnum.Ascending);
						// Sort-only groups are tagged so the page-break checkbox never puts breaks
						// after them, and unticking it leaves them alone.
						g.Tag = "NOPAGEBREAK";
					}
				}
            }

	        // The recordset is cleared before the new view is assigned, so the report always binds
	        // again, even when the filter and sort are unchanged.
	        this.report.DataSource.Recordset = null;
			// CurrentRows leaves out deleted rows; the filter and sort strings chosen above apply
			// here.
			DataView dataView = new DataView(mdtRptData, filterCondition, sortCondition, DataViewRowState.CurrentRows);
			this.report.DataSource.Recordset = dataView;

	        // Load the Details
	        if (mobjView.ShowDetails && mobjView.DetailColumns.Visible)
	        {
	            if (report.Fields.Contains("fldDetails"))
                {
					C1.C1Report.Field fldDetails = report.Fields["fldDetails"];
			        // The whole DetailTab is bound, and the expression built below picks the rows
			        // that belong to each record.
			        fldDetails.Subreport.DataSource.Recordset = mdsRptData.Tables["DetailTab"].DefaultView;
	                // This sets an expression the report evaluates per record, not a literal. With
	                // two groups it yields a string such as "Group1 = 'A' AND Group2 = 'B'" for
	                // the subreport.
	                fldDetails.Text = "\"Group1 = '\" + [Group1] + \"'";
	                // With a GroupCount of 1, only the Group1 clause is kept.
	                if (mobjView.Reader.GroupCount > 1)
	                {
	                    fldDetails.Text += " AND Group2 = '\" + [Group2] + \"'";
	                }
	                if (mobjView.Reader.GroupCount > 2)
	                {
	                    fldDetails.Text += " AND Group3 = '\" + [Group3] + \"'";
	                }
	                fldDetails.Text += "\"";
	                fldDetails.Calculated = true;
					fldDetails.Visible = true;
					fldDetails.KeepTogether = true;
	            }
	        }

	        // Page breaks go only after groups whose header is visible and has a height; groups
	        // tagged as sort-only are skipped.
	        if (chkPageGroup.Checked)
	        {
	            foreach (C1.C1Report.Group group in report.Groups)
	            {
					if (group.Tag == null || group.Tag.ToString() != "NOPAGEBREAK")
					{
						if (group.SectionHeader.Visible &&
							group.SectionHeader.Height > 0)
						{
							group.SectionFooter.ForcePageBreak = C1.C1Report.ForcePageBreakEnum.After;
	                        group.SectionFooter.Visible = true;
	                        // The footer carries the page break, so it is made visible but given a
	                        // near-zero height that adds no visible space after each group.
	                        group.SectionFooter.Height = 0.00001;
						}
					}
	            }
				// Render is called explicitly only on this branch, after the footers are changed,
				// so the document reflects the new breaks.
				report.Render();
	            this.bSetPage = true;
	        }
	        else if (bSetPage)
	        {
	            // Unticking the box clears the breaks but leaves the footers visible at their tiny
	            // height.
	            foreach (C1.C1Report.Group group in report.Groups)
	            {
					if (group.Tag == null || group.Tag.ToString() != "NOPAGEBREAK")
					{
						if (group.SectionHeader.Visible &&
							group.SectionHeader.Height > 0)
						{
							group.SectionFooter.ForcePageBreak = C1.C1Report.ForcePageBreakEnum.None;
						}
					}
	            }
	        }
	        // The preview shows whatever document the report now holds.
	        this.printPreview.Document = this.report.C1Document;
	        Cursor = Cursors.Default;
			mblnIsRefreshing = false;
		}
				
		/// <summary>
		/// Scans the report's groups in order and returns on the first exact GroupBy match.
		/// </summary>
		private bool IsGroupInReport(string pFieldName)
		{
			foreach (C1.C1Report.Group g in report.Groups)
			{
				// Matches the GroupBy text exactly.
				if (g.GroupBy == pFieldName)
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Scans the report's fields in order and returns on the first exact text match.
		/// </summary>
		private bool IsFieldInReport(string pFieldName)
		{
			foreach (C1.C1Report.Field f in report.Fields)
			{
				// Matches the field text exactly, e.g. "[Group1]".
				if (f.Text == pFieldName)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Called when new filter conditions arrive. For each filter column it may add a typed
		/// companion column named after the column with "Sort" appended, filled from the data.
		/// </summary>
		private void VerifyReportData()
		{
			if ( mFilters != null )
			{
				// Maps each sort column name to its detected type. The columns are added only
				// after the scan, so the table is not changed while its rows are being read.
				Dictionary<string, Type> types = new Dictionary<string, Type>();
				foreach ( FilterCondition fc in mFilters )
				{
					//handle MainTab.Sort as date, int and decimal
					//build a Sort fields if not present
                    string fld = fc.Column.DataMember + "Sort";
					// A typed "Sort" column is built only once per filter column and only when the
					// table lacks it. Decimal-typed filters are skipped.
					if (!types.ContainsKey(fld) && !mdtRptData.Columns.Contains(fld))
					{
						if (!(fc.ValueType.Name.ToLower() == "decimal"))
						{
							bool bChecked = false;
							foreach(DataRow row in mdtRptData.Rows)
							{
                                // Rows holding DBNull are passed over; if every row is null, no
                                // sort column is built for that filter.
                                if (row[fc.Column.DataMember] != DBNull.Value)
								{
                                    object o = row[fc.Column.DataMember];
									Type tp = typeof(string);
									try
									{
										if (!bChecked)
										{
											// The first non-null value decides the type. Decimal
											// is tried before DateTime and Int32, so "12" becomes
											// decimal and "2020-01-05" becomes DateTime.
											Convert.ToDecimal(o);
											tp = typeof(decimal);
											bChecked = true;
										}
									}
									catch {}
									try
									{
										if (!bChecked)
										{
											Convert.ToDateTime(o);
											tp = typeof(DateTime);
											bChecked = true;
										}
									}
									catch {}
									try
									{
										if (!bChecked)
										{
											Convert.ToInt32(o);
											tp = typeof(Int32);
											bChecked = true;
										}
									}
									catch {}

									// Text values get no sort column and the scan stops at the
									// first non-null row.
									if (tp.Name.ToLower() == "string" || mdtRptData.Columns.Contains(fld))
									{
										// We don't need to build a THIS.Sort col.
										break;
									}
									// Only decimal, DateTime or Int32 get this far.
									types.Add(fld, tp);
									break;
								}
							}
						}
					}
				}
				// Each collected entry becomes one new column on the bound table.
				foreach (string s in types.Keys)
				{
					BuildSortingColumn(this.mdtRptData, s, types[s]);
				}
			}
		}

		/// <summary>
		/// Works on the table passed in, which shadows the field of the same name. A string type or
		/// an existing column leaves the table unchanged.
		/// </summary>
		private void BuildSortingColumn(DataTable mdtRptData, string pstrSortColumn, Type pNewColType)
		{
			if (pNewColType.Name.ToLower() == "string")
			{
				return;
			}
			if ( !mdtRptData.Columns.Contains(pstrSortColumn) )
			{
				mdtRptData.Columns.Add(pstrSortColumn, pNewColType);
				// The source column is the sort name with "Sort" removed, so "AdmitDateSort" reads
				// from "AdmitDate".
				string fld = pstrSortColumn.Replace("Sort", "");
				foreach (DataRow row in mdtRptData.Rows)
				{
					try
					{
						// The type name is tested by substring: "datetime" is checked first, then
						// "int", which also matches "Int32".
						if (pNewColType.Name.ToLower().Contains("datetime"))
						{
                            row[pstrSortColumn] = Convert.ToDateTime(row[fld]);
						}
						else if (pNewColType.Name.ToLower().Contains("int"))
						{
                            row[pstrSortColumn] = Convert.ToInt32(row[fld]);
						}
						else if (pNewColType.Name.ToLower().Contains("decimal"))
						{
							row[pstrSortColumn] = Convert.ToDecimal(row[fld]);
						}
					}
					catch
					{
						// Values that fail to convert become DBNull instead of stopping the build.
						row[pstrSortColumn] = DBNull.Value;
					}
				}
				// Marks the filled rows as unchanged.
				mdtRptData.AcceptChanges();
			}
		}

		private string GetSubfieldText(DataTable dataTable)
		{
			string retVal = "\"Group1 = '\" + [Group1] + \"'\"";
			if (dataTable.Columns.Contains("Group2"))
			{
				if (dataTable.Rows.Count > 0 && !String.IsNullOrEmpty(Convert.ToString(dataTable.Rows[0]["Group2"]).Trim()))
				{
					retVal += "\" + Group2 = '\" + [Group2] + \"'\"";
				}
			}
			if (dataTable.Columns.Contains("Group3"))
			{
				if (dataTable.Rows.Count > 0 && !String.IsNullOrEmpty(Convert.ToString(dataTable.Rows[0]["Group3"]).Trim()))
				{
					retVal += "\" + Group3 = '\" + [Group3] + \"'\"";
				}
			}
			return retVal;
		}
		#endregion
		#endregion
		#region Event Implementation
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Writes "width,height", the format the constructor parses the next time the form opens.
		/// </summary>
		private void frmReportPreview_FormClosing(object sender, FormClosingEventArgs e)
		{
			//Get Window size
			AppConfiguration.WriteConfigurationValue("EMRReportView.frmReportPreview.WindowSize",this.Width + "," + this.Height);
		}

		private void btnFilter_Click(object sender, System.EventArgs e)
		{
			// The dialog gets the current table, view and filters, so it opens showing the
			// conditions already in use.
			frmReportFilter frmFilterView = new frmReportFilter();
			frmFilterView.Initialize(mdtRptData, mobjView, mFilters);
			// Each dialog instance is given its own handler; the FilterUpdated event drives the
			// refresh.
			frmFilterView.FilterUpdated+=new EventHandler<FilterConditionsEventArgs>(filterView_FilterUpdated);
			frmFilterView.StartPosition = FormStartPosition.CenterParent;
			// The call is modal, so it returns only after the dialog closes.
			frmFilterView.ShowDialog(this);
		}
        
		private void filterView_FilterUpdated(object sender, FilterConditionsEventArgs e)
		{
			StringBuilder builder = new StringBuilder();
			// An empty condition list clears the filters, and the label is emptied.
			if ( e.Conditions.Count == 0 )
			{
				mFilters = null;
			}
			else
			{
				mFilters = e.Conditions;
				// Runs before SetReportData, so any sort columns already exist when the filter and
				// sort strings are built.
				VerifyReportData();
				
				foreach ( FilterCondition fc in mFilters )
				{
					// The grouping joins a condition to the next one and is left off the last,
					// giving e.g. "(Age > 65) And (Sex = F) ".
					bool isLast = mFilters.IndexOf(fc) == mFilters.Count - 1;
					builder.AppendFormat("({0} {1} {2}) {3} ", fc.Column.DisplayText, fc.GetConditionString(), fc.GetValueString(), isLast ? "" : fc.Grouping.ToString());
				}
			}
			// The label is updated before the refresh.
			lblCurrentFilter.Text = builder.ToString();
			SetReportData();
		}

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			// Also applies a changed as-of date or page-break checkbox, since neither control
			// triggers a refresh by itself.
			SetReportData();
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the designer layout and turns on ExposeScriptObjects for the report. The checkbox
		/// and date picker get no change handlers here, so their values take effect only when
		/// SetReportData next runs.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportPreview));
			this.report = new C1.C1Report.C1Report();
			this.printPreview = new C1.Win.C1Preview.C1PrintPreviewControl();
			this.lblCurrentFilter = new System.Windows.Forms.Label();
			this.btnFilter = new Velreto.Client.Common.VelretoButton();
			this.btnRefresh = new Velreto.Client.Common.VelretoButton();
			this.btnClose = new Velreto.Client.Common.VelretoButton();
			this.dtpAsOfDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.lblAsOfDate = new System.Windows.Forms.Label();
			this.chkPageGroup = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.report)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.printPreview)).BeginInit();
			this.printPreview.SuspendLayout();
			this.SuspendLayout();
			// 
			// report
			// 
			this.report.ExposeScriptObjects = true;
			this.report.ReportDefinition = resources.GetString("report.ReportDefinition");
			this.report.ReportName = "";
			// 
			// printPreview
			// 
			this.printPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.printPreview.ImageSet = ((C1.Win.C1Preview.ImageSetEnum)(4));
			this.printPreview.Location = new System.Drawing.Point(-4, 0);
			this.printPreview.Name = "printPreview";
			this.printPreview.NavigationPanelVisible = false;
			// 
			// printPreview.OutlineView
			// 
			this.printPreview.PreviewOutlineView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.printPreview.PreviewOutlineView.Location = new System.Drawing.Point(0, 0);
			this.printPreview.PreviewOutlineView.Name = "OutlineView";
			this.printPreview.PreviewOutlineView.Size = new System.Drawing.Size(165, 427);
			this.printPreview.PreviewOutlineView.TabIndex = 0;
			// 
			// printPreview.PreviewPane
			// 
			this.printPreview.PreviewPane.IntegrateExternalTools = true;
			this.printPreview.PreviewPane.TabIndex = 0;
			this.printPreview.PreviewPane.ZoomMode = ((C1.Win.C1Preview.ZoomModeEnum)(1));
			// 
			// printPreview.PreviewTextSearchPanel
			// 
			this.printPreview.PreviewTextSearchPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.printPreview.PreviewTextSearchPanel.Location = new System.Drawing.Point(530, 0);
			this.printPreview.PreviewTextSearchPanel.MinimumSize = new System.Drawing.Size(200, 240);
			this.printPreview.PreviewTextSearchPanel.Name = "PreviewTextSearchPanel";
			this.printPreview.PreviewTextSearchPanel.Size = new System.Drawing.Size(200, 453);
			this.printPreview.PreviewTextSearchPanel.TabIndex = 0;
			this.printPreview.PreviewTextSearchPanel.Visible = false;
			// 
			// printPreview.ThumbnailView
			// 
			this.printPreview.PreviewThumbnailView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.printPreview.PreviewThumbnailView.Location = new System.Drawing.Point(0, 0);
			this.printPreview.PreviewThumbnailView.Name = "ThumbnailView";
			this.printPreview.PreviewThumbnailView.Size = new System.Drawing.Size(165, 427);
			this.printPreview.PreviewThumbnailView.TabIndex = 0;
			this.printPreview.PreviewThumbnailView.UseImageAsThumbnail = false;
			this.printPreview.Size = new System.Drawing.Size(788, 517);
			this.printPreview.TabIndex = 2;
			// 
			// printPreview toolbars
			// 
			this.printPreview.ToolBars.File.Open.Image = ((System.Drawing.Image)(resources.GetObject("printPreview.ToolBars.File.Open.Image")));
			this.printPreview.ToolBars.File.Open.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreview.ToolBars.File.Open.Name = "btnFileOpen";
			this.printPreview.ToolBars.File.Open.Size = new System.Drawing.Size(32, 22);
			this.printPreview.ToolBars.File.Open.Tag = "C1PreviewActionEnum.FileOpen";
			this.printPreview.ToolBars.File.Open.ToolTipText = "Open File";
			this.printPreview.ToolBars.File.PageSetup.Image = ((System.Drawing.Image)(resources.GetObject("printPreview.ToolBars.File.PageSetup.Image")));
			this.printPreview.ToolBars.File.PageSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreview.ToolBars.File.PageSetup.Name = "btnPageSetup";
			this.printPreview.ToolBars.File.PageSetup.Size = new System.Drawing.Size(23, 22);
			this.printPreview.ToolBars.File.PageSetup.Tag = "C1PreviewActionEnum.PageSetup";
			this.printPreview.ToolBars.File.PageSetup.ToolTipText = "Page Setup";
			this.printPreview.ToolBars.File.Print.Image = ((System.Drawing.Image)(resources.GetObject("printPreview.ToolBars.File.Print.Image")));
			this.printPreview.ToolBars.File.Print.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreview.ToolBars.File.Print.Name = "btnPrint";
			this.printPreview.ToolBars.File.Print.Size = new System.Drawing.Size(23, 22);
			this.printPreview.ToolBars.File.Print.Tag = "C1PreviewActionEnum.Print";
			this.printPreview.ToolBars.File.Print.ToolTipText = "Print";
			this.printPreview.ToolBars.File.Reflow.Image = ((System.Drawing.Image)(resources.GetObject("printPreview.ToolBars.File.Reflow.Image")));
			this.printPreview.ToolBars.File.Reflow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreview.ToolBars.File.Reflow.Name = "btnReflow";
			this.printPreview.ToolBars.File.Reflow.Size = new System.Drawing.Size(23, 22);
			this.printPreview.ToolBars.File.Reflow.Tag = "C1PreviewActionEnum.Reflow";
			this.printPreview.ToolBars.File.Reflow.ToolTipText = "Reflow";
			this.printPreview.ToolBars.File.Save.Image = ((System.Drawing.Image)(resources.GetObject("printPreview.ToolBars.File.Save.Image")));
			this.printPreview.ToolBars.File.Save.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreview.ToolBars.File.Save.Name = "btnFileSave";
			this.printPreview.ToolBars.File.Save.Size = new System.Drawing.Size(23, 22);
			this.printPreview.ToolBars.File.Save.Tag = "C1PreviewActionEnum.FileSave";
			this.printPreview.ToolBars.File.Save.ToolTipText = "Save File";
			this.printPreview.ToolBars.Navigation.GoFirst.Image = ((System.Drawing.Image)(resources.GetObject("printPreview.ToolBars.Navigation.GoFirst.Image")));
			this.printPreview.ToolBars.Navigation.GoFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreview.ToolBars.Navigation.GoFirst.Name = "btnGoFirst";
			this.printPreview.ToolBars.Navigation.GoFirst.Size = new System.Drawing.Size(23, 22);
			this.printPreview.ToolBars.Navigation.GoFirst.Tag = "C1PreviewActionEnum.GoFirst";
			this.printPreview.ToolBars.Navigation.GoFirst.ToolTipText = "Go To First Page";
			this.printPreview.ToolBars.Navigation.GoLast.Image = ((System.Drawing.Image)(resources.GetObject("printPreview.ToolBars.Navigation.GoLast.Image")));
			this.printPreview.ToolBars.Navigation.GoLast.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreview.ToolBars.Navigation.GoLast.Name = "btnGoLast";
			this.printPreview.ToolBars.Navigation.GoLast.Size = new System.Drawing.Size(23, 22);
			this.printPreview.ToolBars.Navigation.GoLast.Tag = "C1PreviewActionEnum.GoLast";
			this.printPreview.ToolBars.Navigation.GoLast.ToolTipText = "Go To Last Page";
			this.printPreview.ToolBars.Navigation.GoNext.Image = ((System.Drawing.Image)(resources.GetObject("printPreview.ToolBars.Navigation.GoNext.Image")));
			this.printPreview.ToolBars.Navigation.GoNext.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreview.ToolBars.Navigation.GoNext.Name = "btnGoNext";
			this.printPreview.ToolBars.Navigation.GoNext.Size = new System.Drawing.Size(23, 22);
			this.printPreview.ToolBars.Navigation.GoNext.Tag = "C1PreviewActionEnum.GoNext";
			this.printPreview.ToolBars.Navigation.GoNext.ToolTipText = "Go To Next Page";
			this.printPreview.ToolBars.Navigation.GoPrev.Image = ((System.Drawing.Image)(resources.GetObject("printPreview.ToolBars.Navigation.GoPrev.Image")));
			this.printPreview.ToolBars.Navigation.GoPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreview.ToolBars.Navigation.GoPrev.Name = "btnGoPrev";
			this.printPreview.ToolBars.Navigation.GoPrev.Size = new System.Drawing.Size(23, 22);
			this.printPreview.ToolBars.Navigation.GoPrev.Tag = "C1PreviewActionEnum.GoPrev";
			this.printPreview.ToolBars.Navigation.GoPrev.ToolTipText = "Go To Previous Page";
			this.printPreview.ToolBars.Navigation.HistoryNext.Image = ((System.Drawing.Image)(resources.GetObject("printPreview.ToolBars.Navigation.HistoryNext.Image")));
			this.printPreview.ToolBars.Navigation.HistoryNext.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreview.ToolBars.Navigation.HistoryNext.Name = "btnHistoryNext";
			this.printPreview.ToolBars.Navigation.HistoryNext.Size = new System.Drawing.Size(32, 22);
			this.printPreview.ToolBars.Navigation.HistoryNext.Tag = "C1PreviewActionEnum.HistoryNext";
			this.printPreview.ToolBars.Navigation.HistoryNext.ToolTipText = "Next View";
			this.printPreview.ToolBars.Navigation.HistoryPrev.Image = ((System.Drawing.Image)(resources.GetObject("printPreview.ToolBars.Navigation.HistoryPrev.Image")));
			this.printPreview.ToolBars.Navigation.HistoryPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreview.ToolBars.Navigation.HistoryPrev.Name = "btnHistoryPrev";
			this.printPreview.ToolBars.Navigation.HistoryPrev.Size = new System.Drawing.Size(32, 22);
			this.printPreview.ToolBars.Navigation.HistoryPrev.Tag = "C1PreviewActionEnum.HistoryPrev";
			this.printPreview.ToolBars.Navigation.HistoryPrev.ToolTipText = "Previous View";
			this.printPreview.ToolBars.Navigation.LblOfPages.Name = "lblOfPages";
			this.printPreview.ToolBars.Navigation.LblOfPages.Size = new System.Drawing.Size(27, 22);
			this.printPreview.ToolBars.Navigation.LblOfPages.Tag = "C1PreviewActionEnum.GoPageCount";
			this.printPreview.ToolBars.Navigation.LblOfPages.Text = "of 0";
			this.printPreview.ToolBars.Navigation.LblPage.Name = "lblPage";
			this.printPreview.ToolBars.Navigation.LblPage.Size = new System.Drawing.Size(33, 22);
			this.printPreview.ToolBars.Navigation.LblPage.Tag = "C1PreviewActionEnum.GoPageLabel";
			this.printPreview.ToolBars.Navigation.LblPage.Text = "Page";
			this.printPreview.ToolBars.Navigation.ToolTipPageNo = null;
			this.printPreview.ToolBars.Page.Continuous.Checked = true;
			this.printPreview.ToolBars.Page.Continuous.CheckState = System.Windows.Forms.CheckState.Checked;
			this.printPreview.ToolBars.Page.Continuous.Image = ((System.Drawing.Image)(resources.GetObject("printPreview.ToolBars.Page.Continuous.Image")));
			this.printPreview.ToolBars.Page.Continuous.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreview.ToolBars.Page.Continuous.Name = "btnPageContinuous";
			this.printPreview.ToolBars.Page.Continuous.Size = new System.Drawing.Size(23, 22);
			this.printPreview.ToolBars.Page.Continuous.Tag = "C1PreviewActionEnum.PageContinuous";
			this.printPreview.ToolBars.Page.Continuous.ToolTipText = "Continuous View";
			this.printPreview.ToolBars.Page.Facing.Image = ((System.Drawing.Image)(resources.GetObject("printPreview.ToolBars.Page.Facing.Image")));
			this.printPreview.ToolBars.Page.Facing.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreview.ToolBars.Page.Facing.Name = "btnPageFacing";
			this.printPreview.ToolBars.Page.Facing.Size = new System.Drawing.Size(23, 22);
			this.printPreview.ToolBars.Page.Facing.Tag = "C1PreviewActionEnum.PageFacing";
			this.printPreview.ToolBars.Page.Facing.ToolTipText = "Pages Facing View";
			this.printPreview.ToolBars.Page.FacingContinuous.Image = ((System.Drawing.Image)(resources.GetObject("printPreview.ToolBars.Page.FacingContinuous.Image")));
			this.printPreview.ToolBars.Page.FacingContinuous.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreview.ToolBars.Page.FacingContinuous.Name = "btnPageFacingContinuous";
			this.printPreview.ToolBars.Page.FacingContinuous.Size = new System.Drawing.Size(23, 22);
			this.printPreview.ToolBars.Page.FacingContinuous.Tag = "C1PreviewActionEnum.PageFacingContinuous";
			this.printPreview.ToolBars.Page.FacingContinuous.ToolTipText = "Pages Facing Continuous View";
			this.printPreview.ToolBars.Page.Single.Image = ((System.Drawing.Image)(resources.GetObject("printPreview.ToolBars.Page.Single.Image")));
			this.printPreview.ToolBars.Page.Single.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreview.ToolBars.Page.Single.Name = "btnPageSingle";
			this.printPreview.ToolBars.Page.Single.Size = new System.Drawing.Size(23, 22);
			this.printPreview.ToolBars.Page.Single.Tag = "C1PreviewActionEnum.PageSingle";
			this.printPreview.ToolBars.Page.Single.ToolTipText = "Single Page View";
			this.printPreview.ToolBars.Text.Find.Image = ((System.Drawing.Image)(resources.GetObject("printPreview.ToolBars.Text.Find.Image")));
			this.printPreview.ToolBars.Text.Find.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreview.ToolBars.Text.Find.Name = "btnFind";
			this.printPreview.ToolBars.Text.Find.Size = new System.Drawing.Size(23, 22);
			this.printPreview.ToolBars.Text.Find.Tag = "C1PreviewActionEnum.Find";
			this.printPreview.ToolBars.Text.Find.ToolTipText = "Find Text";
			this.printPreview.ToolBars.Text.Hand.Checked = true;
			this.printPreview.ToolBars.Text.Hand.CheckState = System.Windows.Forms.CheckState.Checked;
			this.printPreview.ToolBars.Text.Hand.Image = ((System.Drawing.Image)(resources.GetObject("printPreview.ToolBars.Text.Hand.Image")));
			this.printPreview.ToolBars.Text.Hand.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreview.ToolBars.Text.Hand.Name = "btnHandTool";
			this.printPreview.ToolBars.Text.Hand.Size = new System.Drawing.Size(23, 22);
			this.printPreview.ToolBars.Text.Hand.Tag = "C1PreviewActionEnum.HandTool";
			this.printPreview.ToolBars.Text.Hand.ToolTipText = "Hand Tool";
			this.printPreview.ToolBars.Text.SelectText.Image = ((System.Drawing.Image)(resources.GetObject("printPreview.ToolBars.Text.SelectText.Image")));
			this.printPreview.ToolBars.Text.SelectText.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreview.ToolBars.Text.SelectText.Name = "btnSelectTextTool";
			this.printPreview.ToolBars.Text.SelectText.Size = new System.Drawing.Size(23, 22);
			this.printPreview.ToolBars.Text.SelectText.Tag = "C1PreviewActionEnum.SelectTextTool";
			this.printPreview.ToolBars.Text.SelectText.ToolTipText = "Text Select Tool";
			this.printPreview.ToolBars.Zoom.DropZoomFactor.Name = "dropZoomFactor";
			this.printPreview.ToolBars.Zoom.DropZoomFactor.Size = new System.Drawing.Size(13, 22);
			this.printPreview.ToolBars.Zoom.DropZoomFactor.Tag = "C1PreviewActionEnum.ZoomFactor";
			this.printPreview.ToolBars.Zoom.ToolTipZoomFactor = null;
			this.printPreview.ToolBars.Zoom.ZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("printPreview.ToolBars.Zoom.ZoomIn.Image")));
			this.printPreview.ToolBars.Zoom.ZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreview.ToolBars.Zoom.ZoomIn.Name = "btnZoomIn";
			this.printPreview.ToolBars.Zoom.ZoomIn.Size = new System.Drawing.Size(23, 22);
			this.printPreview.ToolBars.Zoom.ZoomIn.Tag = "C1PreviewActionEnum.ZoomIn";
			this.printPreview.ToolBars.Zoom.ZoomIn.ToolTipText = "Zoom In";
			this.printPreview.ToolBars.Zoom.ZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("printPreview.ToolBars.Zoom.ZoomOut.Image")));
			this.printPreview.ToolBars.Zoom.ZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreview.ToolBars.Zoom.ZoomOut.Name = "btnZoomOut";
			this.printPreview.ToolBars.Zoom.ZoomOut.Size = new System.Drawing.Size(23, 22);
			this.printPreview.ToolBars.Zoom.ZoomOut.Tag = "C1PreviewActionEnum.ZoomOut";
			this.printPreview.ToolBars.Zoom.ZoomOut.ToolTipText = "Zoom Out";
			this.printPreview.ToolBars.Zoom.ZoomTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.printPreview.ToolBars.Zoom.ZoomInTool,
				this.printPreview.ToolBars.Zoom.ZoomOutTool});
			this.printPreview.ToolBars.Zoom.ZoomTool.Image = ((System.Drawing.Image)(resources.GetObject("printPreview.ToolBars.Zoom.ZoomTool.Image")));
			this.printPreview.ToolBars.Zoom.ZoomTool.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreview.ToolBars.Zoom.ZoomTool.Name = "btnZoomTool";
			this.printPreview.ToolBars.Zoom.ZoomTool.Size = new System.Drawing.Size(32, 22);
			this.printPreview.ToolBars.Zoom.ZoomTool.Tag = "C1PreviewActionEnum.ZoomInTool";
			this.printPreview.ToolBars.Zoom.ZoomTool.ToolTipText = "Zoom In Tool";
			// 
			// lblCurrentFilter
			// 
			this.lblCurrentFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblCurrentFilter.Location = new System.Drawing.Point(358, 526);
			this.lblCurrentFilter.Name = "lblCurrentFilter";
			this.lblCurrentFilter.Size = new System.Drawing.Size(323, 36);
			this.lblCurrentFilter.TabIndex = 27;
			// 
			// btnFilter
			// 
			this.btnFilter.AccessibleDescription = "Filter";
			this.btnFilter.AccessibleName = "Filter";
			this.btnFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnFilter.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnFilter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnFilter.Icon = "filter_24";
			this.btnFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnFilter.Location = new System.Drawing.Point(12, 522);
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.btnFilter.Size = new System.Drawing.Size(80, 32);
			this.btnFilter.TabIndex = 26;
			this.btnFilter.Text = "Filters";
			this.btnFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnFilter.UseVisualStyleBackColor = false;
			this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			// 
			// btnRefresh
			// 
			this.btnRefresh.AccessibleDescription = "Refresh";
			this.btnRefresh.AccessibleName = "Refresh";
			this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnRefresh.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnRefresh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRefresh.Icon = "change_24";
			this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRefresh.Location = new System.Drawing.Point(98, 522);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnRefresh.Size = new System.Drawing.Size(85, 32);
			this.btnRefresh.TabIndex = 5;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnRefresh.UseVisualStyleBackColor = false;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.Icon = "exit_24";
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Location = new System.Drawing.Point(692, 522);
			this.btnClose.Name = "btnClose";
			this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
			this.btnClose.Size = new System.Drawing.Size(80, 32);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// dtpAsOfDate
			// 
			this.dtpAsOfDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.dtpAsOfDate.Location = new System.Drawing.Point(253, 522);
			this.dtpAsOfDate.LowCalendar = 0;
			this.dtpAsOfDate.MonthOnly = false;
			this.dtpAsOfDate.Name = "dtpAsOfDate";
			this.dtpAsOfDate.Size = new System.Drawing.Size(91, 20);
			this.dtpAsOfDate.TabIndex = 29;
			// 
			// lblAsOfDate
			// 
			this.lblAsOfDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblAsOfDate.AutoSize = true;
			this.lblAsOfDate.Location = new System.Drawing.Point(189, 522);
			this.lblAsOfDate.Name = "lblAsOfDate";
			this.lblAsOfDate.Size = new System.Drawing.Size(58, 13);
			this.lblAsOfDate.TabIndex = 28;
			this.lblAsOfDate.Text = "As of date:";
			// 
			// chkPageGroup
			// 
			this.chkPageGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkPageGroup.AutoSize = true;
			this.chkPageGroup.Location = new System.Drawing.Point(192, 545);
			this.chkPageGroup.Name = "chkPageGroup";
			this.chkPageGroup.Size = new System.Drawing.Size(143, 17);
			this.chkPageGroup.TabIndex = 30;
			this.chkPageGroup.Text = "Page Break after Groups";
			this.chkPageGroup.UseVisualStyleBackColor = true;
			// 
			// frmReportPreview
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(784, 566);
			this.Controls.Add(this.chkPageGroup);
			this.Controls.Add(this.dtpAsOfDate);
			this.Controls.Add(this.lblAsOfDate);
			this.Controls.Add(this.lblCurrentFilter);
			this.Controls.Add(this.btnFilter);
			this.Controls.Add(this.btnRefresh);
			this.Controls.Add(this.printPreview);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "frmReportPreview";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Report Preview";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmReportPreview_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.report)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.printPreview)).EndInit();
			this.printPreview.ResumeLayout(false);
			this.printPreview.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
    }
}
