/*
 * Runs the last step of claim generation. After an access check, it fills a Crystal Reports claim
 * report from the batch data set and exports it as a PDF into a temp folder under the application
 * directory. It then uploads that PDF with batch metadata and shows the same report in the
 * embedded viewer. The Finish button hands control back to the parent claim panel through the
 * cached "PanelList", and hiding this panel disposes the report it displayed. Initialize must run
 * before Finish is clicked, because the click handler calls Initialize on the ParentPanel it
 * stores.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Velreto.Client.Common;
using Velreto.Client.FileInterface;
using CrystalDecisions.Windows.Forms;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Finish panel for Generate Claim form.
	/// </summary>
	public class PanelGenerateClaimFinish : CustomUserControl
	{
		private CrystalReportViewer crystalReportViewer1;
		private VelretoButton btnFinish;
		/// <summary>
		/// Holds the report shown in the viewer so the VisibleChanged handler can dispose it; it
		/// stays null until Initialize reaches its end.
		/// </summary>
		private ReportClass objEditReport;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set by Initialize and used by btnFinish_Click, which reinitializes it and appends it to
		/// the panel list.
		/// </summary>
		private PanelGenerateClaim ParentPanel;

		/// <summary>
		/// Constructor of the panel.
		/// </summary>
		public PanelGenerateClaimFinish()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public bool CheckEditMode()
		{
			return false;
		}

		public void Initialize(DataSet dsData, PanelGenerateClaim ParentPanel)
		{
			// check if user has access to this panel
			if (((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Claim Generation Finish", "", 0, true) > (int)AccessLevel.READ_WRITE)
			{
				// hide this panel
				this.Visible = false;
				// On this early return nothing below runs, so no report is built, exported,
				// uploaded or shown.
				return;
			}

			// set security if available
			((Velreto.Client.SecurityContext) Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(
				this.Controls, "Claim Generation Finish");

			this.ParentPanel = ParentPanel;

			RptGenerateClaim objReport = new RptGenerateClaim();
			
			// The formula texts below are Crystal string literals, so each value is wrapped in
			// single quotes and embedded quotes are doubled, e.g. O'Brien becomes 'O''Brien'. Only
			// row 0 of BatchInfo is read, so that table needs at least one row.
			objReport.SetDataSource(dsData);
			((FormulaFieldDefinition) ((FieldObject) objReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text=
				"'" + ((Velreto.Client.SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'","''") + "'";
			( (FormulaFieldDefinition) ((FieldObject) objReport.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text=
				"'" + "Generate Claim Post" + "'";
			( (FormulaFieldDefinition) ((FieldObject) objReport.ReportDefinition.ReportObjects["fldBatchDate"]).DataSource).Text=
				"'" + DateTime.Parse(dsData.Tables["BatchInfo"].Rows[0]["BatchDate"].ToString())
				.ToString("MM/dd/yyyy") + "'";
			( (FormulaFieldDefinition) ((FieldObject) objReport.ReportDefinition.ReportObjects["fldClaimFormType"]).DataSource).Text=
				"'" + dsData.Tables["BatchInfo"].Rows[0]["ClaimFormName"].ToString().Replace("'","''") + "'";
			( (FormulaFieldDefinition) ((FieldObject) objReport.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text =
				"'FIN267'";
			( (FormulaFieldDefinition) ((FieldObject) objReport.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text =
				"'" + ((Velreto.Client.SecurityContext) Cache.GetCacheObject("SecurityContext")).UserName.Replace("'","''") + "'";
			
			string ResidentName=dsData.Tables["BatchInfo"].Rows[0]["ResidentName"].ToString();
			// With an empty name fldResidentName is left as the report defines it.
			if(ResidentName.Length>0)
			{
				( (FormulaFieldDefinition) ((FieldObject) objReport.ReportDefinition.ReportObjects["fldResidentName"]).DataSource).Text =
				"'Resident: " + ResidentName.Replace("'","''") + "'";
			}

			string strSaveDir;
			int FileNameCounter = 0;
			Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"temp");
			// Probes report0.pdf, report1.pdf and so on by opening each for reading, and stops at
			// the first one that throws FileNotFoundException; other errors fall into the bare
			// catch and the next number is tried. If report0 and report1 exist, report2.pdf is
			// chosen.
			for (FileNameCounter = 0; FileNameCounter < 999999; FileNameCounter++)
			{
				try 
				{
					strSaveDir = AppDomain.CurrentDomain.BaseDirectory + @"temp\report"
						+ FileNameCounter.ToString() + ".pdf";
					FileStream fs = new FileStream(strSaveDir, System.IO.FileMode.Open, System.IO.FileAccess.Read);
					fs.Close();
				}
				catch(FileNotFoundException)
				{
					// file is not found, we will use this name
					break;
				}
				catch 
				{
				}
			}
			// Rebuilt outside the loop because the assignment inside try is not definitely
			// assigned here; the counter still holds the free index found.
			strSaveDir = AppDomain.CurrentDomain.BaseDirectory + @"temp\report"
				+ FileNameCounter.ToString() + ".pdf";

			ExportOptions CrExportOptions = new ExportOptions();
			DiskFileDestinationOptions CrDiskFileDestinationOptions =
				new DiskFileDestinationOptions();
				
			// The object created above is replaced by the report's own ExportOptions, so the
			// settings below are the ones objReport.Export() uses.
			CrExportOptions = objReport.ExportOptions;
			CrExportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
			CrExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
			CrDiskFileDestinationOptions.DiskFileName = strSaveDir;
			CrExportOptions.DestinationOptions = CrDiskFileDestinationOptions;
			objReport.Export();

			// upload the report file
			FormFileUpload frmFileUpload=new FormFileUpload();
			frmFileUpload.StartPosition=FormStartPosition.CenterParent;
			// Shown modeless with the parent form as owner, so the upload runs while this panel
			// stays usable.
			frmFileUpload.Show(this.ParentForm);

			StringBuilder sbMetadata=new StringBuilder();
			sbMetadata.AppendLine("Report Name: Claim Generation Post Report");
			sbMetadata.AppendLine("Batch ID: " + dsData.Tables["BatchInfo"].Rows[0]["ProcessGenerateClaimID"].ToString());
			sbMetadata.AppendLine("Batch Date: " + DateTime.Parse(dsData.Tables["BatchInfo"].Rows[0]["BatchDate"].ToString()).ToString("MM/dd/yyyy"));
			sbMetadata.AppendLine("Claim Form Type: " + dsData.Tables["BatchInfo"].Rows[0]["ClaimFormName"].ToString());
			sbMetadata.AppendLine("Notes: " + dsData.Tables["BatchInfo"].Rows[0]["Notes"].ToString());
			// Sends the exported PDF path together with the metadata lines built above, one
			// "Label: value" pair per line.
			frmFileUpload.UploadFile(strSaveDir, "AutoSaving Report File. Please wait.",
				37, sbMetadata.ToString(), true, "pdf",
				((Velreto.Client.SecurityContext) Cache.GetCacheObject("SecurityContext")).UserID);

			// show the report
			this.objEditReport = objReport;
			crystalReportViewer1.ReportSource = objReport;
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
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
			// PanelGenerateClaimFinish
			// 
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.crystalReportViewer1);
			this.Name = "PanelGenerateClaimFinish";
			this.Size = new System.Drawing.Size(800, 600);
			this.VisibleChanged += new System.EventHandler(this.PanelGenerateClaimFinish_VisibleChanged);
			this.ResumeLayout(false);
		}
		#endregion

		#region Event Handlers Implementation
		private void btnFinish_Click(object sender, System.EventArgs e)
		{
			// The first cached panel is hidden and removed, then the parent panel goes to the end
			// of the list and is reinitialized; hiding this panel raises its VisibleChanged, which
			// disposes its report.
			ArrayList arlPanels = (ArrayList) Cache.GetCacheObject("PanelList");
			if(arlPanels.Count>0)
			{
				(((Control) arlPanels[0])).Visible=false;
				arlPanels.RemoveAt(0);
			}
			// add this panel to the last panel of Panel List
			arlPanels.Add(ParentPanel);

			ParentPanel.Initialize();
		}

		private void PanelGenerateClaimFinish_VisibleChanged(object sender, System.EventArgs e)
		{
			// Only the change to hidden disposes the report. The empty catch swallows failures
			// such as a null report after an early return from Initialize.
			if(!this.Visible)
			{
				try
				{
					objEditReport.Dispose();
				}
				catch {}
			}
		}
		#endregion

	}
}
