/*
 * Shows the reports for a finished PRI or MDS batch in a Crystal Reports viewer and saves each one
 * as a PDF that it hands to the upload form. Initialize checks access and stores the batch data
 * set, dates, submission type and parent panel. It then fills the report list according to the
 * submission type and calls SetupReport with saving on for each report. SetupReport builds the
 * chosen report over that shared data set, fills its header formula fields and shows it. When
 * asked, it also exports the report to the first free numbered PDF in a temp folder and uploads
 * it. Picking a report in the combo box only redisplays it, and Finish swaps the cached current
 * panel for the parent panel's ParentPanel.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Velreto.Client.Common;
using Velreto.Client.PRI;
using Velreto.Client.FileInterface;

namespace Velreto.Client.PRI
{
	/// <summary>
	/// Summary description for PanelPRIBatchFinish.
	/// </summary>
	public class PanelPRIBatchFinish : Velreto.Client.Common.CustomUserControl
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private Velreto.Client.Common.VelretoButton btnFinish;

		/// <summary>
		/// Batch context stored by Initialize and read by every later SetupReport call; these
		/// fields are left untouched when the access check hides the panel.
		/// </summary>
		private DateTime StartDate;
		private DateTime EndDate;
		private PanelPRIBatchPost ParentPanel;
		/// <summary>
		/// Values below 2 select the PRI reports, with 1 dropping the discharge report; 2 and above
		/// select only the MDS census roster.
		/// </summary>
		private int SubmissionType;
		private System.Data.DataSet dsBatch;

		private Velreto.Client.Common.CustomComboBox cmbReport;
		/// <summary>
		/// Report currently shown in the viewer; it is disposed before the next report replaces it
		/// and again when the panel is hidden.
		/// </summary>
		private CrystalDecisions.CrystalReports.Engine.ReportClass objCurrentReport;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PanelPRIBatchFinish()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Keeps SetupReport inert while Initialize is filling the combo box, so setting
		/// SelectedIndex does not build a report before panel security is applied.
		/// </summary>
		bool Initialized = false;

		/// <summary>
		/// Always returns false; nothing on this panel is edited.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}

		public void Initialize(System.Data.DataSet dsBatch, DateTime StartDate, DateTime EndDate, int SubmissionType, PanelPRIBatchPost ParentPanel)
		{
			Initialized = false;

			// An access level above READ_WRITE hides the panel and returns early, leaving
			// Initialized false so later combo changes do nothing.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("PRI Submission Finish", "", 0, true) > (int)AccessLevel.READ_WRITE)
			{
				Visible = false;
				return;
			}

			this.StartDate = StartDate;
			this.EndDate = EndDate;
			this.SubmissionType = SubmissionType;
			this.ParentPanel = ParentPanel;
			this.dsBatch = dsBatch;

			cmbReport.Items.Clear();

			// Example: type 0 lists Admit, Discharge, Assessor; type 1 lists Admit, Assessor; type
			// 2 lists only the census roster.
			if(SubmissionType < 2)
			{
				cmbReport.Items.Add("PRI Admit Batch Report");
				if(SubmissionType != 1)
					cmbReport.Items.Add("PRI Discharge Batch Report");
				cmbReport.Items.Add("PRI Assessor Summary Report");
			}
			else
			{
				cmbReport.Items.Add("MDS Census Roster Report");
			}

			// Raises SelectedIndexChanged, but SetupReport returns at once because Initialized is
			// still false.
			cmbReport.SelectedIndex = 0;
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "PRI Submission Finish");
			Initialized = true;

			// Reports are built and saved in reverse list order, so the viewer ends on the report
			// at index 0, which matches what the combo box shows.
			if(SubmissionType < 2)
			{			
				SetupReport("PRI Assessor Summary Report", true);
				if(SubmissionType != 1)
					SetupReport("PRI Discharge Batch Report", true);
				SetupReport("PRI Admit Batch Report", true);
			}
			else
			{
				SetupReport("MDS Census Roster Report", true);
			}

		}


		/// <summary>
		/// Replaces the viewer's report with a freshly built one named by ReportName; with
		/// SaveReport true it also exports and uploads it.
		/// </summary>
		void SetupReport(string ReportName, bool SaveReport)
		{
			FieldDefinition field;
			ReportClass objReport;
			string rawFluShot;

			if(!Initialized)
				return;
			
			// On the first call objCurrentReport is null; the empty catch absorbs that and any
			// failure while disposing.
			try
			{
				crystalReportViewer1.ReportSource = null;
				objCurrentReport.Dispose();
			} catch{}

			// Submission type 1 is labelled Full House and every other value Quarterly; the label
			// goes into the assessor and admit headers and into the upload comment.
			rawFluShot = "";
			if(SubmissionType == 1)
				rawFluShot = "Full House";
			else
				rawFluShot = "Quarterly";

			// Any unmatched name, including "PRI Admit Batch Report", falls through to the admit
			// report in default.
			switch(ReportName)
			{
				case "MDS Census Roster Report":
					objReport = new RptMDSCensusRoster();
					objReport.SetDataSource(dsBatch);

					// Formula text must be a quoted Crystal string literal, so single quotes are
					// doubled: an organisation named St. Mary's becomes 'St. Mary''s'.
					field = ((FieldObject)objReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
					field = ((FieldObject)objReport.ReportDefinition.ReportObjects["fldReportName"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'MDS Census Roster Report'";
					field = ((FieldObject)objReport.ReportDefinition.ReportObjects["fldReportNum"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'CLN258'";
					field = ((FieldObject)objReport.ReportDefinition.ReportObjects["fldUsername"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";

					objCurrentReport = objReport;
					crystalReportViewer1.ReportSource = objReport;

				break;
				// The discharge report sets the date range but, unlike the assessor and admit
				// reports, sets no fldSubmissionType.
				case "PRI Discharge Batch Report":

					RptPRIDischarge rptDischarge = new RptPRIDischarge();
					rptDischarge.SetDataSource(dsBatch);

					field = ((FieldObject)rptDischarge.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
					field = ((FieldObject)rptDischarge.ReportDefinition.ReportObjects["fldReportName"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'PRI Discharge Post Report'";
					field = ((FieldObject)rptDischarge.ReportDefinition.ReportObjects["fldReportNum"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'CLN256'";
					field = ((FieldObject)rptDischarge.ReportDefinition.ReportObjects["fldUsername"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
					// Dates go in as literal MM/dd/yyyy strings, not Crystal date values.
					field = ((FieldObject)rptDischarge.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'" + StartDate.ToString("MM/dd/yyyy") + "'";
					field = ((FieldObject)rptDischarge.ReportDefinition.ReportObjects["fldEndDate"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'" + EndDate.ToString("MM/dd/yyyy") + "'";

					objCurrentReport = rptDischarge;
					crystalReportViewer1.ReportSource = rptDischarge;
					objReport = rptDischarge;

				break;
				case "PRI Assessor Summary Report":

					RptAssessor assessorRpt = new RptAssessor();
					assessorRpt.SetDataSource(dsBatch);

					field = ((FieldObject)assessorRpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
					field = ((FieldObject)assessorRpt.ReportDefinition.ReportObjects["fldReportName"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'PRI Assessor Summary Report'";
					field = ((FieldObject)assessorRpt.ReportDefinition.ReportObjects["fldReportNum"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'CLN257'";
					field = ((FieldObject)assessorRpt.ReportDefinition.ReportObjects["fldUsername"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
					field = ((FieldObject)assessorRpt.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'" + StartDate.ToString("MM/dd/yyyy") + "'";
					field = ((FieldObject)assessorRpt.ReportDefinition.ReportObjects["fldEndDate"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'" + EndDate.ToString("MM/dd/yyyy") + "'";
					field = ((FieldObject)assessorRpt.ReportDefinition.ReportObjects["fldSubmissionType"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'" + rawFluShot + "'";

					objCurrentReport = assessorRpt;
					crystalReportViewer1.ReportSource = assessorRpt;
					objReport = assessorRpt;

				break;
				default:

					RptPRIAdmit rptAdmit = new RptPRIAdmit();
					rptAdmit.SetDataSource(dsBatch);

					field = ((FieldObject)rptAdmit.ReportDefinition.ReportObjects["fldFacility"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
					field = ((FieldObject)rptAdmit.ReportDefinition.ReportObjects["fldReportName"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'PRI Admit Post Report'";
					field = ((FieldObject)rptAdmit.ReportDefinition.ReportObjects["fldReportNum"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'CLN252'";
					field = ((FieldObject)rptAdmit.ReportDefinition.ReportObjects["fldUsername"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
					field = ((FieldObject)rptAdmit.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'" + StartDate.ToString("MM/dd/yyyy") + "'";
					field = ((FieldObject)rptAdmit.ReportDefinition.ReportObjects["fldEndDate"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'" + EndDate.ToString("MM/dd/yyyy") + "'";
					field = ((FieldObject)rptAdmit.ReportDefinition.ReportObjects["fldSubmissionType"]).DataSource;
					((FormulaFieldDefinition)field).Text = "'" + rawFluShot + "'";

					objCurrentReport = rptAdmit;
					crystalReportViewer1.ReportSource = rptAdmit;

					objReport = rptAdmit;
					break;
			}

			// Only Initialize passes true; combo box changes just display the report.
			if(SaveReport)
			{
				string filename;
				int i=0;

				System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"temp");
				// Probes report0.pdf, report1.pdf and so on, stopping at the first name whose open
				// throws FileNotFoundException. Any other open failure, such as a locked file,
				// counts as taken. Example: with report0 and report1 present, i ends at 2. If no
				// name below 999999 is free, i is left at 999999 and that name is used.
				while(i < 999999)
				{
					try
					{
						filename = AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + i.ToString() + ".pdf";

						System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
						fs.Close();
					}
					catch (System.IO.FileNotFoundException)
					{
						break;
					}
					catch
					{}
					i++;
				};

				filename = AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + i.ToString() + ".pdf";

				ExportOptions exOption = new ExportOptions();
				DiskFileDestinationOptions diskOption = new DiskFileDestinationOptions();

				// The fresh ExportOptions is discarded in favour of the report's own options
				// object, so the settings below configure objReport.Export directly.
				exOption = objReport.ExportOptions;
				exOption.ExportFormatType = ExportFormatType.PortableDocFormat;
				exOption.ExportDestinationType = ExportDestinationType.DiskFile;
				diskOption.DiskFileName = filename;
				exOption.DestinationOptions = diskOption;
				objReport.Export();

				// The comment built below records the report name, date range and submission label
				// with the upload; 14 and true are passed through as they stand.
				Velreto.Client.FileInterface.FormFileUpload formUpload = new FormFileUpload();
				formUpload.Show();
				string comment = "Report Name: " + ReportName + "\r\n";
				comment += "Begin Date: " + StartDate.ToString("MM/dd/yyyy") + "\r\n";
				comment += "End Date: " + EndDate.ToString("MM/dd/yyyy") + "\r\n";
				comment += "Submission Type: " + rawFluShot.ToString() + "\r\n";
				formUpload.UploadFile(filename, "AutoSaving Report File. Please wait.", 14, comment, true, "pdf", ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID);

			}

		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.btnFinish = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			// 
			// cmbReport
			// 
			this.cmbReport.AccessibleName = "Report Type";
			this.cmbReport.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbReport.Location = new System.Drawing.Point(8, 8);
			this.cmbReport.Name = "cmbReport";
			this.cmbReport.Size = new System.Drawing.Size(192, 21);
			this.cmbReport.TabIndex = 0;
			this.cmbReport.SelectedIndexChanged += new System.EventHandler(this.cmbReport_SelectedIndexChanged);
			// 
			// crystalReportViewer1
			// 
			this.crystalReportViewer1.ActiveViewIndex = -1;
			this.crystalReportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
			this.crystalReportViewer1.EnableDrillDown = false;
			this.crystalReportViewer1.Location = new System.Drawing.Point(8, 36);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.ShowCloseButton = false;
			this.crystalReportViewer1.ShowGroupTreeButton = false;
			this.crystalReportViewer1.ShowParameterPanelButton = false;
			this.crystalReportViewer1.ShowRefreshButton = false;
			this.crystalReportViewer1.Size = new System.Drawing.Size(784, 522);
			this.crystalReportViewer1.TabIndex = 1;
			this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
			// 
			// btnFinish
			// 
			this.btnFinish.AccessibleName = "Finish Button";
			this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFinish.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnFinish.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnFinish.Icon = "";
			this.btnFinish.Location = new System.Drawing.Point(717, 564);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Size = new System.Drawing.Size(75, 23);
			this.btnFinish.TabIndex = 2;
			this.btnFinish.Text = "Finish";
			this.btnFinish.UseVisualStyleBackColor = false;
			this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
			// 
			// PanelPRIBatchFinish
			// 
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.crystalReportViewer1);
			this.Controls.Add(this.cmbReport);
			this.Name = "PanelPRIBatchFinish";
			this.Size = new System.Drawing.Size(800, 600);
            this.VisibleChanged += new System.EventHandler(this.PanelPRIBatchFinish_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Treats index 0 of the cached PanelList as the current panel: it hides and removes that
		/// entry, then appends the parent panel's ParentPanel and reinitializes it. With an empty
		/// list nothing is hidden and that panel is simply added.
		/// </summary>
		private void btnFinish_Click(object sender, System.EventArgs e)
		{
            ArrayList list = (ArrayList)Cache.GetCacheObject("PanelList");
			if(list.Count > 0)
			{
				((Control)list[0]).Visible = false;
				list.RemoveAt(0);
			}
			list.Add(ParentPanel.ParentPanel);
			ParentPanel.ParentPanel.Initialize();
		}

		private void cmbReport_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Uses the selected item's text, which must match a case in SetupReport or it falls
			// back to the admit report.
			SetupReport(cmbReport.Items[cmbReport.SelectedIndex].ToString(), false);
		}

        private void PanelPRIBatchFinish_VisibleChanged(object sender, System.EventArgs e)
        {
            // Hiding the panel disposes the current report; the empty catch covers the case where
            // no report was ever built.
            if (Visible == false)
            {
                try
                {
                    objCurrentReport.Dispose();
                }
                catch { }
            }
        }
    }
}
