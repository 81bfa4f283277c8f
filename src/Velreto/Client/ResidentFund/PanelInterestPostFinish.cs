/*
 * Shows an interest-posting report and auto-saves it. The constructor sets two formula fields,
 * exports the report to a PDF under a numbered temp name, uploads that file with the batch notes,
 * and then shows the report in the viewer. Finish puts a PanelInterestProcessing panel in this
 * one's parent, drops the first cached panel entry if there is one, appends the new panel and
 * hides this control. Hiding it disposes the report.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.FileInterface;
using System.IO;
namespace Velreto.Client.ResidentFund
{
	public class PanelInterestPostFinish : System.Windows.Forms.UserControl
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer viewer;
		private Velreto.Client.Common.VelretoButton btnFinish;
		
		CrystalDecisions.CrystalReports.Engine.ReportClass objEditReport;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private bool EditMode;

		public PanelInterestPostFinish(RptResidentFundInterest objReport, DataSet dsBatch)
		{
			// Kept so the VisibleChanged handler can dispose the report when the panel is hidden.
			objEditReport = objReport;
		
			InitializeComponent();
			// The wait cursor stays on through the export and the upload, and is reset after the
			// viewer is bound.
			Cursor.Current=Cursors.WaitCursor;
			((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldNumber"]).DataSource).Text = "'FIN454'";
			((FormulaFieldDefinition)((FieldObject)objReport.ReportDefinition.ReportObjects["fldTitle"]).DataSource).Text = "'Interest Applied Post'";
			string TempFileName;
			int i=0;
			Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"temp");
			// Probes report0.pdf, report1.pdf and so on. A missing file stops the search. Any
			// other open error is ignored and the next number is tried. For example, if report0
			// and report1 exist, i ends at 2.
			for(;i<999999;i++) 
			{
				try 
				{
					TempFileName=AppDomain.CurrentDomain.BaseDirectory+"temp\\report"+i+".pdf";
					FileStream TempFile=new FileStream(TempFileName,FileMode.Open,FileAccess.Read);
					TempFile.Close();

				} 
				catch(FileNotFoundException) 
				{
					break;
				}
				catch
				{
				}
			}
			// The name is rebuilt from the final i, so it is set even when the loop runs to 999999
			// without a break.
			TempFileName=AppDomain.CurrentDomain.BaseDirectory+"temp\\report"+i+".pdf";

			CrystalDecisions.Shared.ExportOptions CrExportOptions;
			CrystalDecisions.Shared.DiskFileDestinationOptions CrDiskFileDestinationOptions=new CrystalDecisions.Shared.DiskFileDestinationOptions();
			CrExportOptions = objReport.ExportOptions;
			{
				CrExportOptions.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
				CrExportOptions.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
				CrDiskFileDestinationOptions.DiskFileName = TempFileName;
				CrExportOptions.DestinationOptions = CrDiskFileDestinationOptions;
			}
			// The PDF must be written before the upload below reads it.
			objReport.Export();


			FormFileUpload frm = new FormFileUpload();
			frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			frm.Show(this.ParentForm);
			System.Text.StringBuilder strB=new System.Text.StringBuilder();
			strB.AppendLine("Report Name: " + "Interest Applied Post");
			// Needs a FundInterestBatch table with at least one row. Row 0 supplies the notes.
			strB.AppendLine("Notes: " + dsBatch.Tables["FundInterestBatch"].Rows[0]["Notes"].ToString());
			frm.UploadFile(TempFileName, "AutoSaving Report File. Please wait.",Module.FiscalReport,strB.ToString(),true,"pdf",((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserID);
			
			viewer.ReportSource = objReport;
			Cursor.Current = Cursors.Default;
		}

		public bool CheckEditMode()
		{
			return EditMode;
		}

		#region Initialize
		public bool Initialize()
		{
			return true;
		}
		#endregion

		
				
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
			this.viewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.btnFinish = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			// 
			// viewer
			// 
			this.viewer.ActiveViewIndex = -1;
			this.viewer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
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
			this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFinish.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnFinish.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnFinish.Icon = "";
			this.btnFinish.Location = new System.Drawing.Point(717, 564);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.ReadOnlyDisabled = false;
			this.btnFinish.Size = new System.Drawing.Size(75, 23);
			this.btnFinish.TabIndex = 1;
			this.btnFinish.Text = "Finish";
			this.btnFinish.UseVisualStyleBackColor = false;
			this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
			// 
			// PanelInterestPostFinish
			// 
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.viewer);
			this.DoubleBuffered = true;
			this.Name = "PanelInterestPostFinish";
			this.Size = new System.Drawing.Size(800, 600);
			this.VisibleChanged += new System.EventHandler(this.PanelInterestPostFinish_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnFinish_Click(object sender, System.EventArgs e)
		{
			PanelInterestProcessing newPanel = new PanelInterestProcessing();
			newPanel.Initialize();
			newPanel.Parent = this.Parent;
			newPanel.Dock = DockStyle.Fill;
			
			// Removes the first cached panel before the new one is appended.
			if (((System.Collections.ArrayList)Velreto.Client.Cache.GetCacheObject("PanelList")).Count > 0) 
			{
				((System.Collections.ArrayList)Velreto.Client.Cache.GetCacheObject("PanelList")).RemoveAt(0);
			}


			((System.Collections.ArrayList)Velreto.Client.Cache.GetCacheObject("PanelList")).Add(newPanel);
			// Hiding this panel raises VisibleChanged, which disposes the report.
			Visible=false;
			newPanel.Visible=true; 
		}

		private void PanelInterestPostFinish_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!Visible)
				try
				{
					// Errors from disposing are swallowed, so a repeated hide does nothing
					// harmful.
					objEditReport.Dispose();
				}
				catch{}
		}

	}
}
