/*
 * A WinForms panel that fills a Crystal batch report for one resident fund batch, exports it to a
 * PDF file under the app's temp folder, uploads that file through the upload form and then shows
 * the report in the viewer. Initialize must run before the panel is useful, because it builds the
 * report and stores it in objEditReport. The Finish button puts a new batch panel in the cached
 * PanelList and hides this panel. Hiding the panel disposes the stored report.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.IO;
using Velreto.Client.Census;

namespace Velreto.Client.ResidentFund
{
	public class PanelResidentFundPostFinish : Velreto.Client.Common.CustomUserControl
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer viewer;
		private Velreto.Client.Common.VelretoButton btnFinish;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Velreto.Server.ResidentFund r;
		private bool editmode = false;

		/// <summary>
		/// Holds the report shown in the viewer, so the VisibleChanged handler can dispose it once
		/// the panel is hidden.
		/// </summary>
		private CrystalDecisions.CrystalReports.Engine.ReportClass objEditReport;

		public PanelResidentFundPostFinish()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Turns a value into a quoted Crystal formula string literal by doubling embedded single
		/// quotes, so O'Neil becomes 'O''Neil' and null becomes ''.
		/// </summary>
		private static string FormulaText(string value)
		{
			return "'" + (value ?? "").Replace("'", "''") + "'";
		}
		
		/// <summary>
		/// The count and amount arguments are placed into the report as literal text, so they
		/// appear exactly as the caller formatted them.
		/// </summary>
		public void Initialize(int BatchID, string TotalItems, string TotalAmount, string CalcItems, string CalcAmount, string DiffItems, string DiffAmount)
		{
			Cursor.Current = Cursors.WaitCursor;

			RptResidentFundBatch objRptResidentFundBatch = new RptResidentFundBatch();

			r = new Velreto.Server.ResidentFund();
			// The batch rows come from the server call, which gets the key generated by the cached
			// SecurityContext.
			objRptResidentFundBatch.SetDataSource(r.GetResidentFundBatchReport(BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()));
			((FormulaFieldDefinition)((FieldObject)objRptResidentFundBatch.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = FormulaText(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName);
			((FormulaFieldDefinition)((FieldObject)objRptResidentFundBatch.ReportDefinition.ReportObjects["fldNumber"]).DataSource).Text = "'FIN452'";
			((FormulaFieldDefinition)((FieldObject)objRptResidentFundBatch.ReportDefinition.ReportObjects["fldTitle"]).DataSource).Text = "'Resident Fund Post'";
			((FormulaFieldDefinition)((FieldObject)objRptResidentFundBatch.ReportDefinition.ReportObjects["fldUser"]).DataSource).Text = FormulaText(((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName);
			((FormulaFieldDefinition)((FieldObject)objRptResidentFundBatch.ReportDefinition.ReportObjects["fldManualTrans"]).DataSource).Text = FormulaText(TotalItems);
			((FormulaFieldDefinition)((FieldObject)objRptResidentFundBatch.ReportDefinition.ReportObjects["fldCalculatedTrans"]).DataSource).Text = FormulaText(CalcItems);
			((FormulaFieldDefinition)((FieldObject)objRptResidentFundBatch.ReportDefinition.ReportObjects["fldDiffTrans"]).DataSource).Text = FormulaText(DiffItems);
			((FormulaFieldDefinition)((FieldObject)objRptResidentFundBatch.ReportDefinition.ReportObjects["fldManualAmount"]).DataSource).Text = FormulaText(TotalAmount);
			((FormulaFieldDefinition)((FieldObject)objRptResidentFundBatch.ReportDefinition.ReportObjects["fldCalculatedAmount"]).DataSource).Text = FormulaText(CalcAmount);
			((FormulaFieldDefinition)((FieldObject)objRptResidentFundBatch.ReportDefinition.ReportObjects["fldDiffAmount"]).DataSource).Text = FormulaText(DiffAmount);
			
			//Export the report to temp file for automatically uploading
			string strFileName;
			int x;
			// CreateDirectory does nothing when the folder already exists, so this is safe to
			// repeat on every run.
			Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"temp");
			// Probes report0.pdf, report1.pdf and so on for the first name that does not exist
			// yet. If no name up to report999998 is missing, x ends at 999999 and that name is
			// used.
			for(x = 0; x < 999999; x ++)
			{
				try
				{
					strFileName = AppDomain.CurrentDomain.BaseDirectory +
						"temp\\" +
						"report" + x.ToString() + ".pdf";
					// A successful open only proves the file exists, so it is closed at once and
					// the loop moves on.
					FileStream fs = new FileStream( strFileName, FileMode.Open, FileAccess.Read );
					fs.Close();
				}
				catch( FileNotFoundException )
				{
					// A missing file means this index is free, and x keeps that value for the name
					// built below.
					break;
				}
				catch
				{

				}
			}
			strFileName = AppDomain.CurrentDomain.BaseDirectory +
				"temp\\" +
				"report" + x.ToString() + ".pdf";

			CrystalDecisions.Shared.ExportOptions CrExportOptions = new CrystalDecisions.Shared.ExportOptions();
			CrystalDecisions.Shared.DiskFileDestinationOptions CrDiskFileDestOptions = new CrystalDecisions.Shared.DiskFileDestinationOptions();
			// Sets the report's own ExportOptions, because Export() below reads the format and
			// destination from them.
			CrystalDecisions.Shared.ExportOptions CrExportOpts = objRptResidentFundBatch.ExportOptions;
			CrExportOpts.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
			CrExportOpts.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
			CrDiskFileDestOptions.DiskFileName = strFileName;
			CrExportOpts.DestinationOptions = CrDiskFileDestOptions;
			objRptResidentFundBatch.Export();

			Velreto.Client.FileInterface.FormFileUpload objFormFileUpload = new Velreto.Client.FileInterface.FormFileUpload();

			objFormFileUpload.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

			// Shown non-modally over the parent form so the upload progress stays visible.
			objFormFileUpload.Show(this.ParentForm);

			string description = "Report Name: Batch Entry Post\r\n";
			// Uploads the new PDF with the description and the current user's ID from the cached
			// SecurityContext.
			objFormFileUpload.UploadFile(strFileName, "AutoSaving Report File. Please wait.", 25, description, true, "pdf", ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID);

			objEditReport = objRptResidentFundBatch;
			viewer.ReportSource = objRptResidentFundBatch;
			this.Visible = true;

			Cursor.Current = Cursors.Default;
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
		/// <summary>
		/// Does no work and always returns true.
		/// </summary>
		public bool Initialize()
		{
			return true;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.viewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.btnFinish = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			// 
			// viewer
			// 
			this.viewer.ActiveViewIndex = -1;
			this.viewer.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right;
			this.viewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.viewer.Cursor = System.Windows.Forms.Cursors.Default;
			this.viewer.EnableDrillDown = false;
			this.viewer.Location = new System.Drawing.Point(8, 8);
			this.viewer.Name = "viewer";
			this.viewer.ShowCloseButton = false;
			this.viewer.ShowGroupTreeButton = false;
			this.viewer.ShowParameterPanelButton = false;
			this.viewer.ShowRefreshButton = false;
			this.viewer.Size = new System.Drawing.Size(784, 550);
			this.viewer.TabIndex = 0;
			this.viewer.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
			// 
			// btnFinish
			// 
			this.btnFinish.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnFinish.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnFinish.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnFinish.Icon = "";
			this.btnFinish.Location = new System.Drawing.Point(717, 564);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Size = new System.Drawing.Size(75, 23);
			this.btnFinish.TabIndex = 1;
			this.btnFinish.Text = "Finish";
			this.btnFinish.UseVisualStyleBackColor = false;
			this.btnFinish.Click += new System.EventHandler(btnFinish_Click);
			// 
			// PanelResidentFundPostFinish
			// 
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.viewer);
			this.Name = "PanelResidentFundPostFinish";
			this.Size = new System.Drawing.Size(800, 600);
			this.VisibleChanged += new EventHandler(PanelResidentFundPostFinish_VisibleChanged);
			this.ResumeLayout(false);
		}
		#endregion

		private void btnFinish_Click(object sender, System.EventArgs e)
		{
			Velreto.Client.ResidentFund.PanelResidentFundBatch objPanelResidentFundBatch = new Velreto.Client.ResidentFund.PanelResidentFundBatch();
			objPanelResidentFundBatch.Initialize();
			objPanelResidentFundBatch.Parent = this.Parent;
			objPanelResidentFundBatch.Dock = DockStyle.Fill;
			// PanelList is a shared cached list. Removing index 0 before adding means a list that
			// held one panel now holds only the new batch panel.
			if(((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).Count > 0)
			{
				((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
			}
			((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).Add(objPanelResidentFundBatch);

			// Hiding raises VisibleChanged, which disposes the report that this panel showed.
			this.Visible = false;

			objPanelResidentFundBatch.Visible = true;
		}

		private void PanelResidentFundPostFinish_VisibleChanged(object sender, EventArgs e)
		{
			// Only acts on hiding. The event also fires when Initialize makes the panel visible.
			if(!this.Visible)
			{
				try
				{
					// objEditReport is null if Initialize never ran, and the empty catch swallows
					// that error and any other dispose failure.
					objEditReport.Dispose();
				}
				catch
				{}
			}
		}
	}
}
