/*
 * Previews an MDS submission batch before posting it, and posts it on request. The panel is built
 * with a date range, a dataset holding "MDS" and "MDSErrors" tables, and the status panel that
 * opened it; Initialize must then be called to build a batch report of ready assessments and an
 * incomplete-assessment report. The combo box switches the viewer between the two reports. Post
 * sends the date range to the server, retitles the batch report and passes it to a finish panel,
 * while Back and Cancel return to earlier panels. Each navigation hides this panel, removes the
 * first entry of the cached PanelList if there is one, and appends the next panel.
 */
namespace Velreto.Client.MDS
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	// custom using
	using Velreto.Client.MDSReport;
	using Velreto.Client.Dashboard;
	using Velreto.Client.Common;
	using Velreto.Server;
	using CrystalDecisions.Shared;
	using CrystalDecisions.CrystalReports.Engine;

	/// <summary>
	/// Summary description for PanelMDSSubmissionPost.
	/// </summary>
	public class PanelMDSSubmissionPost : Velreto.Client.Common.CustomUserControl
	{
		/// <summary>
		/// Bound to the two-row ReportType table built in the constructor, so its selected value is
		/// 1 or 2.
		/// </summary>
		private Velreto.Client.Common.CustomComboBox cmbReport;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer viewer;
		private Velreto.Client.Common.VelretoButton btnPost;
		private Velreto.Client.Common.VelretoButton btnCancel;
        private System.Data.DataSet ds;
        /// <summary>
        /// Created in Initialize and later handed, retitled, to the finish panel by Post, so it is
        /// not disposed here.
        /// </summary>
        private RptMDSSubmissionBatch rptBatch;
        /// <summary>
        /// Disposed whenever this panel is hidden.
        /// </summary>
        private Velreto.Client.MDSReport.RptMDSIncompleteAssessment rptError;
        private Velreto.Server.MDS wsMDS;

		private System.DateTime dtBeginDate;
		private System.DateTime dtEndDate;
		private Velreto.Client.Common.VelretoButton btnBack;
        /// <summary>
        /// Holds only the status 3 rows copied from ds; it is the batch report's data source.
        /// </summary>
        private System.Data.DataSet dsReady;

        /// <summary>
        /// Re-initialized and shown again by Back.
        /// </summary>
        private PanelMDSSubmissionStatus p;   // calling object

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private bool editmode = false;

        /// <summary>
        /// Only binds the report selector and stores the inputs; no report exists until Initialize
        /// runs. The MDS table in ds needs a primary key on MDSID, because Initialize calls
        /// Rows.Find, which throws without one.
        /// </summary>
        public PanelMDSSubmissionPost(System.DateTime dtBeginDate, System.DateTime dtEndDate, System.Data.DataSet ds, PanelMDSSubmissionStatus p)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

            System.Data.DataTable report = new System.Data.DataTable("ReportType");
            report.Columns.Add("xReportTypeID", typeof(int));
            report.Columns.Add("Description", typeof(string));
            report.Rows.Add(new object[] { 1, "MDS Batch Report" });
            report.Rows.Add(new object[] { 2, "MDS Incomplete Assessment Report" });

            cmbReport.DisplayMember = "Description";
            cmbReport.ValueMember = "xReportTypeID";
            cmbReport.DataSource = report;

			this.dtBeginDate = dtBeginDate;
			this.dtEndDate = dtEndDate;
			this.ds = ds;
			this.p = p;

        }

        public bool CheckEditMode()
        {
            return editmode;
        }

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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.cmbReport = new Velreto.Client.Common.CustomComboBox();
            this.viewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.btnPost = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnBack = new Velreto.Client.Common.VelretoButton();
            this.SuspendLayout();
            // 
            // cmbReport
            // 
            this.cmbReport.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReport.Location = new System.Drawing.Point(8, 8);
            this.cmbReport.Name = "cmbReport";
            this.cmbReport.Size = new System.Drawing.Size(216, 21);
            this.cmbReport.TabIndex = 0;
            this.cmbReport.SelectionChangeCommitted += new System.EventHandler(this.cmdReport_OnSelectionChangeCommitted);
            // 
            // viewer
            // 
            this.viewer.ActiveViewIndex = -1;
            this.viewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.viewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewer.Cursor = System.Windows.Forms.Cursors.Default;
            this.viewer.EnableDrillDown = false;
            this.viewer.Location = new System.Drawing.Point(8, 32);
            this.viewer.Name = "viewer";
            this.viewer.ShowCloseButton = false;
            this.viewer.ShowGroupTreeButton = false;
            this.viewer.ShowParameterPanelButton = false;
            this.viewer.ShowRefreshButton = false;
            this.viewer.Size = new System.Drawing.Size(784, 526);
            this.viewer.TabIndex = 1;
            this.viewer.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // btnPost
            // 
            this.btnPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPost.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnPost.Icon = "check_green_24";
            this.btnPost.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPost.Location = new System.Drawing.Point(626, 564);
            this.btnPost.Name = "btnPost";
            this.btnPost.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnPost.Size = new System.Drawing.Size(80, 32);
            this.btnPost.TabIndex = 3;
            this.btnPost.Text = "Post";
            this.btnPost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPost.UseVisualStyleBackColor = false;
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(712, 564);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnBack.Icon = "arrow_back_vista_24";
            this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack.Location = new System.Drawing.Point(540, 564);
            this.btnBack.Name = "btnBack";
            this.btnBack.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnBack.Size = new System.Drawing.Size(80, 32);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "Back";
            this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // PanelMDSSubmissionPost
            // 
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPost);
            this.Controls.Add(this.viewer);
            this.Controls.Add(this.cmbReport);
            this.Name = "PanelMDSSubmissionPost";
            this.Size = new System.Drawing.Size(800, 600);
            this.VisibleChanged += new System.EventHandler(this.PanelMDSSubmissionPost_VisibleChanged);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Turns a value into a Crystal formula string literal by doubling embedded single quotes
        /// and wrapping the result in quotes. For example, O'Neil becomes 'O''Neil', and null
        /// becomes ''.
        /// </summary>
        private static string QuoteFormula(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        public void Initialize()
        {

            // Any access level above READ_WRITE hides the panel and returns before either report
            // is built, leaving rptBatch and rptError null.
            if (((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).CheckAccess("MDS Processing Post", "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
                this.Visible = false;
                return;
            }

            // create MDS table
            dsReady = new System.Data.DataSet();
            // Values are added by position at the Rows.Add below, so the column order here must
            // match that object array exactly.
            System.Data.DataTable assessment = new System.Data.DataTable("MDS");

            assessment.Columns.Add("MDSID", typeof(int));
            assessment.Columns.Add("EpisodeNumber", typeof(string));
            assessment.Columns.Add("ClientNumber", typeof(string));
            assessment.Columns.Add("MedicalRecordNumber", typeof(string));
            assessment.Columns.Add("SubmissionStatus", typeof(int));
            assessment.Columns.Add("ResidentName", typeof(string));
            assessment.Columns.Add("MDSDate", typeof(DateTime));
            assessment.Columns.Add("PrimaryReasonDesc", typeof(string));
            assessment.Columns.Add("AssessmentDesc", typeof(string));
            assessment.Columns.Add("xMDSAssessmentTypeID", typeof(int));
            assessment.Columns.Add("xMDSPrimaryReasonID", typeof(int));
            assessment.Columns.Add("ADLScore", typeof(int));
            assessment.Columns.Add("HIPPS", typeof(string));
            assessment.Columns.Add("AcuityDesc", typeof(string));
            assessment.Columns.Add("EpisodeID", typeof(int));
            assessment.Columns.Add("RecordType", typeof(string));
            assessment.Columns.Add("xAcuityID", typeof(int));
            assessment.Columns.Add("AT2Desc", typeof(string));
            assessment.Columns.Add("CMI", typeof(decimal));
            assessment.Columns.Add("ChangeStatus", typeof(int));

            dsReady.Tables.Add(assessment);

            int errorcount = 0;
            // Status 3 rows go into the batch, status -1 rows are only counted, and other statuses
            // are ignored. For example, statuses 3, 3, -1, 0 give two batch rows and an errorcount
            // of 1.
            foreach (System.Data.DataRow row in ds.Tables["MDS"].Rows)
            {
                // The direct int cast throws if SubmissionStatus holds DBNull.
                if (((int)row["SubmissionStatus"]) == 3)
                {
                    assessment.Rows.Add(new object[] { row["MDSID"], row["EpisodeNumber"], row["ClientNumber"],row["MedicalRecordNumber"], row["SubmissionStatus"],
							row["ResidentName"], row["MDSDate"],row["PrimaryReasonDesc"], row["AssessmentDesc"],row["xMDSAssessmentTypeID"], row["xMDSPrimaryReasonID"],
							row["ADLScore"],row["HIPPS"],row["AcuityDesc"],row["EpisodeID"],row["RecordType"], row["xAcuityID"], row["AT2Desc"],row["CMI"],
							row["ChangeStatus"]});


                }
                else if (((int)row["SubmissionStatus"]) == -1)
                    errorcount++;
            }

            // create error table
            System.Data.DataSet dsError = new System.Data.DataSet();
            // Its columns are filled positionally by the Rows.Add below. MDSDate is a string here,
            // unlike the DateTime column in the MDS table.
            System.Data.DataTable error = new System.Data.DataTable("MDSErrors");

            // add columns to table
            error.Columns.Add("MDSID", typeof(int));
            error.Columns.Add("ResidentName", typeof(string));
            error.Columns.Add("EpisodeNumber", typeof(string));
            error.Columns.Add("ClientNumber", typeof(string));
            error.Columns.Add("PrimaryReason", typeof(string));
            error.Columns.Add("AssessmentType", typeof(string));
            error.Columns.Add("MDSDate", typeof(string));
            error.Columns.Add("Location", typeof(string));
            error.Columns.Add("Type", typeof(string));
            error.Columns.Add("Description", typeof(string));
            error.Columns.Add("SortOrder", typeof(string));

            dsError.Tables.Add(error);

            // add error records to Error
            foreach (System.Data.DataRow row in ds.Tables["MDSErrors"].Rows)
            {
                // Keeps an error row only when its assessment has status -1. If the MDSID is not
                // in the MDS table, Find returns null and the indexer throws.
                if (((int)ds.Tables["MDS"].Rows.Find(row["MDSID"])["SubmissionStatus"]) == -1)
                {
                    error.Rows.Add(new object[] { row["MDSID"], row["ResidentName"], row["EpisodeNumber"],row["ClientNumber"],row["PrimaryReason"],
						row["AssessmentType"],
						row["MDSDate"],row["Location"],row["Type"],
						row["Description"], row["SortOrder"]	});

                }

            }

            // create report table
            System.Data.DataTable report = new System.Data.DataTable("ReportInfo");
            report.Columns.Add("FacilityName", typeof(string));
            report.Columns.Add("BeginDate", typeof(DateTime));
            report.Columns.Add("EndDate", typeof(DateTime));
            report.Columns.Add("AssessmentCount", typeof(int));
            // AssessmentCount gets errorcount, the number of status -1 assessments, not the number
            // of batch rows.
            report.Rows.Add(new object[] { ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).OrgUnitName, dtBeginDate, dtEndDate, errorcount });
            dsError.Tables.Add(report);

            // configure batch report
            rptBatch = new RptMDSSubmissionBatch();
            rptBatch.SetDataSource(dsReady);
            FieldDefinition objFieldDef;
            // Each formula field is looked up by name; a missing object or a non-formula field
            // makes the cast or indexer throw.
            objFieldDef = ((FieldObject)rptBatch.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
            ((FormulaFieldDefinition)objFieldDef).Text = QuoteFormula(((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).OrgUnitName);

            objFieldDef = ((FieldObject)rptBatch.ReportDefinition.ReportObjects["fldNumber"]).DataSource;
            ((FormulaFieldDefinition)objFieldDef).Text = "'CLN151'";

            objFieldDef = ((FieldObject)rptBatch.ReportDefinition.ReportObjects["fldTitle"]).DataSource;
            ((FormulaFieldDefinition)objFieldDef).Text = "'MDS Processing Batch'";

            objFieldDef = ((FieldObject)rptBatch.ReportDefinition.ReportObjects["fldUser"]).DataSource;
            ((FormulaFieldDefinition)objFieldDef).Text = QuoteFormula(((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).UserName);


            objFieldDef = ((FieldObject)rptBatch.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource;
            ((FormulaFieldDefinition)objFieldDef).Text = "'" + dtBeginDate.ToString("MM/dd/yyyy") + "'";

            objFieldDef = ((FieldObject)rptBatch.ReportDefinition.ReportObjects["fldEndDate"]).DataSource;
            ((FormulaFieldDefinition)objFieldDef).Text = "'" + dtEndDate.ToString("MM/dd/yyyy") + "'";

            // The batch report is shown first, matching the first item in the combo box.
            viewer.ReportSource = rptBatch;
            // The error dataset is passed as XML to build the incomplete-assessment report.
            rptError = (Velreto.Client.MDSReport.RptMDSIncompleteAssessment)new RMDSIncompleteAssessmentReport().GetReport(2, 107, dsError.GetXml());

            this.Visible = true;
        }

        private void btnPost_Click(object sender, System.EventArgs e)
        {
            // Only the date range, org unit, user and a generated key are sent; the previewed
            // datasets are not passed to the server.
            wsMDS = new Velreto.Server.MDS();
            // call setMDSSubmissionPost(start, end, orgunitid,userid, ukey)
            int result = wsMDS.SetMDSSubmissonPost(dtBeginDate, dtEndDate, ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).OrgUnitID,
                ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).UserID,
                ((SecurityContext)(Cache.GetCacheObject("SecurityContext"))).GenerateKey());

            FieldDefinition objFieldDef;
            // The batch report instance already shown is relabelled for the post step instead of
            // being rebuilt.
            objFieldDef = ((FieldObject)rptBatch.ReportDefinition.ReportObjects["fldNumber"]).DataSource;
            ((FormulaFieldDefinition)objFieldDef).Text = "'CLN152'";

            objFieldDef = ((FieldObject)rptBatch.ReportDefinition.ReportObjects["fldTitle"]).DataSource;
            ((FormulaFieldDefinition)objFieldDef).Text = "'MDS Processing Post'";

            // Hiding fires VisibleChanged, which disposes rptError before the finish panel takes
            // over.
            this.Visible = false;

            PanelMDSSubmissionFinish panel = new PanelMDSSubmissionFinish(rptBatch, dtBeginDate, dtEndDate);
            panel.Parent = this.Parent;
            panel.Dock = DockStyle.Fill;

            // Removes the oldest entry, if any, before appending the finish panel.
            if (((ArrayList)(Cache.GetCacheObject("PanelList"))).Count > 0)
            {
                ((ArrayList)(Cache.GetCacheObject("PanelList"))).RemoveAt(0);
            }
            ((ArrayList)(Cache.GetCacheObject("PanelList"))).Add(panel);
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Visible = false;
            // Builds a new submission panel from scratch, so this panel's date range and datasets
            // are not carried over.
            PanelMDSSubmission panel = new PanelMDSSubmission();
            panel.Initialize();

            panel.Parent = this.Parent;
            panel.Dock = DockStyle.Fill;

            if (((ArrayList)(Cache.GetCacheObject("PanelList"))).Count > 0)
            {
                ((ArrayList)(Cache.GetCacheObject("PanelList"))).RemoveAt(0);
            }
            ((ArrayList)(Cache.GetCacheObject("PanelList"))).Add(panel);
        }

        private void cmdReport_OnSelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // The value is the xReportTypeID of the chosen row: 1 selects the batch report and any
            // other value selects the error report.
            int reportID = (int)cmbReport.SelectedValue;
            switch (reportID)
            {
                case 1:
                    viewer.ReportSource = rptBatch;
                    break;
                default:
                    viewer.ReportSource = rptError;
                    break;

            }
        }

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			this.Visible=false;
			// Re-initializes the calling status panel before showing it again.
			p.Initialize();

			if (((ArrayList)(Cache.GetCacheObject("PanelList"))).Count > 0)
			{
				((ArrayList)(Cache.GetCacheObject("PanelList"))).RemoveAt(0);
			}
			((ArrayList)(Cache.GetCacheObject("PanelList"))).Add(p);

		}

        private void PanelMDSSubmissionPost_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                // Any exception from Dispose, including one from a null rptError, is ignored.
                try
                {
                    this.rptError.Dispose();
                }
                catch
                {
                }
            }
        }
	}
}
