/*
 * Builds a PRI discharge report, saves it as a PDF, hands it to an upload form, and returns to an
 * earlier panel when Finish is clicked. Initialize must run first: it stores the caller panel,
 * dates and dataset, then checks access. If access allows, it fills the report's header formulas,
 * exports and uploads the file, and binds the report to the viewer. The report is kept in a field
 * so that hiding the panel disposes it. The Finish handler swaps the shared panel list back to the
 * caller's own parent.
 */
namespace Velreto.Client.PRI
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Velreto.Client.Common;

	public class PanelGenerateDischargePost : Velreto.Client.Common.CustomUserControl
	{
		#region class-level declarations
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private System.ComponentModel.Container components = null;
		private Velreto.Client.Common.VelretoButton btnFinish;
		/// <summary>
		/// Holds the report last bound to the viewer so the VisibleChanged handler can dispose it;
		/// it stays null until Initialize passes the access check.
		/// </summary>
		private CrystalDecisions.CrystalReports.Engine.ReportClass objEditReport;
		#endregion

		#region properties
		/// <summary>
		/// Set by Initialize; btnFinish_Click reaches through it to that panel's own ParentPanel,
		/// so Finish needs Initialize to have run with a non-null caller.
		/// </summary>
		public PanelGenerateDischargeBatch ParentPanel;
		public DateTime AssessmentDate, LFBeginDate, LFEndDate;
		public System.Data.DataSet dsPRI;
		#endregion

		public PanelGenerateDischargePost()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Always reports that the panel has no pending edits.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}

		#region Initialize
		/// <summary>
		/// The arguments are stored in the public fields before the access check, so they are kept
		/// even when the panel ends up hidden.
		/// </summary>
		public void Initialize(DateTime AssessmentDate, PanelGenerateDischargeBatch ParentPanel, System.Data.DataSet dsPRI, DateTime lfBeginDate, DateTime lfEndDate)
		{

			//set the class-level ParentPanel to the caller
			this.ParentPanel = ParentPanel;

			//set date/time variables
			this.AssessmentDate = AssessmentDate;
			this.LFBeginDate=lfBeginDate;
			this.LFEndDate=lfEndDate;
			this.dsPRI = dsPRI;
			// A returned level above AccessLevel.READ_WRITE hides the panel and skips building,
			// exporting and uploading the report. Setting Visible false also fires VisibleChanged,
			// which disposes any report kept from an earlier call.
			if (((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("PRI Generate Discharge Finish", "", 0, true) > (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
			}
			else
			{
				// The report is filled from the supplied dataset; the formulas set below then
				// replace the text of its header fields.
				Velreto.Client.PRI.RptPRIGenerateDischarge cr = new Velreto.Client.PRI.RptPRIGenerateDischarge();
				cr.SetDataSource(dsPRI);


				CrystalDecisions.CrystalReports.Engine.FieldDefinition fd;

				// Each header field is a formula, so its text must be a quoted string literal; a
				// single quote in a name is doubled so it does not end the literal early.
				fd = ((CrystalDecisions.CrystalReports.Engine.FieldObject)(cr.ReportDefinition.ReportObjects["fldFacility"])).DataSource;
				((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fd).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";

				fd = ((CrystalDecisions.CrystalReports.Engine.FieldObject)(cr.ReportDefinition.ReportObjects["fldReportName"])).DataSource;
				((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fd).Text = "'PRI Discharge Post Report'";

				fd = ((CrystalDecisions.CrystalReports.Engine.FieldObject)(cr.ReportDefinition.ReportObjects["fldReportNumber"])).DataSource;
				((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fd).Text = "'CLN254'";

				fd = ((CrystalDecisions.CrystalReports.Engine.FieldObject)(cr.ReportDefinition.ReportObjects["fldUsername"])).DataSource;
				((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fd).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";

				// MM/dd/yyyy yields only digits and date separators, so the dates need no quote
				// doubling.
				fd = ((CrystalDecisions.CrystalReports.Engine.FieldObject)(cr.ReportDefinition.ReportObjects["fldAssessmentDate"])).DataSource;
				((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fd).Text = "'" + this.AssessmentDate.ToString("MM/dd/yyyy") + "'";

				fd = ((CrystalDecisions.CrystalReports.Engine.FieldObject)(cr.ReportDefinition.ReportObjects["fldLFBeginDate"])).DataSource;
				((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fd).Text = "'" + this.LFBeginDate.ToString("MM/dd/yyyy") + "'";

				fd = ((CrystalDecisions.CrystalReports.Engine.FieldObject)(cr.ReportDefinition.ReportObjects["fldLFEndDate"])).DataSource;
				((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)fd).Text = "'" + this.LFEndDate.ToString("MM/dd/yyyy") + "'";

				//Find out if the report exists and find the next available file for the temporary report, then export.
				string tmpFileName;
				int file;
				// CreateDirectory leaves an existing temp folder as it is, so repeated calls are
				// fine.
				System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"temp");
				// Probes report0.pdf, report1.pdf and so on. A successful open means the name is
				// taken and the loop moves on, while FileNotFoundException stops it at the first
				// free number. Any other failure, such as a locked file, is ignored and the next
				// number is tried. If every name up to report999998 opens, the loop ends with file
				// at 999999.
				for(file=0;file<999999;file++)
				{
					try
					{
						tmpFileName = AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + file.ToString() + ".pdf";
						System.IO.FileStream newfile = new System.IO.FileStream(tmpFileName,System.IO.FileMode.Open,System.IO.FileAccess.Read);
						newfile.Close();
					}
					catch (System.IO.FileNotFoundException)
					{
						break;
					}
					catch
					{
					}
				}

				#region Export report to temp folder and upload on server
				// tmpFileName is assigned only inside the try, so it is rebuilt from file here
				// before use.
				tmpFileName = AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + file.ToString() + ".pdf";
				CrystalDecisions.Shared.ExportOptions exportOpts = new CrystalDecisions.Shared.ExportOptions();
				CrystalDecisions.Shared.DiskFileDestinationOptions destinationOpts = new CrystalDecisions.Shared.DiskFileDestinationOptions();
				// The report's own options object is edited, so the PDF format and disk
				// destination set below are what cr.Export uses.
				exportOpts = cr.ExportOptions;
				exportOpts.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
				exportOpts.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
				destinationOpts.DiskFileName = tmpFileName;
				exportOpts.DestinationOptions = destinationOpts;
				// Writes the PDF to tmpFileName, the same path passed to UploadFile below.
				cr.Export();

				// The upload form is shown before UploadFile runs; the description sent with the
				// file records the report name and assessment date.
				Velreto.Client.FileInterface.FormFileUpload upload = new Velreto.Client.FileInterface.FormFileUpload();
				upload.Show();
				string description = "Report Name: PRI Discharge Post Report\r\n";
				description +="Quarterly Assessment End Date: " + this.AssessmentDate.ToString("MM/dd/yyyy") + "\r\n";
				upload.UploadFile(tmpFileName,"AutoSaving Report File. Please wait.", 13,description,true,"pdf",((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID);
				#endregion

				// Kept so the VisibleChanged handler can dispose this report when the panel is
				// hidden.
				objEditReport = cr;
				this.crystalReportViewer1.ReportSource = cr;	//Sets the Data Source for the report to the DataSet previously initialized.

				((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "PRI Generate Discharge Finish");	//this sets the user's access level on buttons and controls on this panel.
				this.Visible = true;  //Finally, we set the panel to visible.
			}
		}
		#endregion Initialize

		#region Dispose
		/// <summary>
		/// Designer components are released only on the disposing path before the base control
		/// cleans up; the report itself is disposed by the VisibleChanged handler.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion Dispose
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.btnFinish = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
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
			this.crystalReportViewer1.Location = new System.Drawing.Point(8, 8);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.ShowCloseButton = false;
			this.crystalReportViewer1.ShowGroupTreeButton = false;
			this.crystalReportViewer1.ShowParameterPanelButton = false;
			this.crystalReportViewer1.ShowRefreshButton = false;
			this.crystalReportViewer1.Size = new System.Drawing.Size(784, 550);
			this.crystalReportViewer1.TabIndex = 0;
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
			this.btnFinish.TabIndex = 1;
			this.btnFinish.Text = "Finish";
			this.btnFinish.UseVisualStyleBackColor = false;
			this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
			// 
			// PanelGenerateDischargePost
			// 
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.crystalReportViewer1);
			this.Name = "PanelGenerateDischargePost";
			this.Size = new System.Drawing.Size(800, 600);
			this.VisibleChanged += new System.EventHandler(this.PanelGenerateDischargePost_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		#region Finish Click
		/// <summary>
		/// Hides and drops the first entry of the cached panel list, then appends the caller's
		/// parent panel and re-initializes it; with an empty list only the append happens. If the
		/// removed entry is this panel, hiding it fires VisibleChanged and disposes the report.
		/// </summary>
		private void btnFinish_Click(object sender, System.EventArgs e)
		{
			//RETURN TO ORIGINATING PANEL
			ArrayList pl = (ArrayList)Cache.GetCacheObject("PanelList");

			if(pl.Count > 0)
			{
				((Control)pl[0]).Visible = false;
				pl.RemoveAt(0);
			}

			pl.Add(ParentPanel.ParentPanel);
			ParentPanel.ParentPanel.Initialize();
		}
		#endregion Finish Click

		private void PanelGenerateDischargePost_VisibleChanged(object sender, System.EventArgs e)
		{
			// Runs on every visibility change but acts only on hide; the empty catch absorbs the
			// failure when objEditReport was never assigned or Dispose throws.
			if(!this.Visible)
			{
				try
				{
					this.objEditReport.Dispose();
				}
				catch
				{
				}
			}
		}
	}
}
