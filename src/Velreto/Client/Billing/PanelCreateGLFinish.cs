/*
 * Builds and shows a general-ledger batch post report, saving a PDF copy of it first. Initialize
 * checks access, picks one of two report classes by ProcessType and fills their formula fields
 * from the security context, the BatchInfo table and the cycle start date. It then exports the
 * report to the first free temp\reportN.pdf, passes that file to an upload form, and binds the
 * same report object to the viewer. The Finish button swaps the cached panel list back to the
 * grandparent panel, and hiding this control disposes the report.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Velreto.Client.Common;
using Velreto.Client.FileInterface;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Summary description for PanelCreateGLFinish.
	/// </summary>
	public class PanelCreateGLFinish : CustomUserControl
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private Velreto.Client.Common.VelretoButton btnFinish;
		/// <summary>
		/// Kept so Finish can reach this panel's own ParentPanel and re-initialize it.
		/// </summary>
		private PanelCreateGLPost ParentPanel;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Report built by the latest Initialize call; it is shown in the viewer and disposed when
		/// the control is hidden.
		/// </summary>
		private ReportClass objEditReport;

		public PanelCreateGLFinish()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Always reports that the panel is not in edit mode.
		/// </summary>
		public bool CheckEditMode() 
		{
			return false;
		}

		public void Initialize(int ProcessType, DataSet dsData, PanelCreateGLPost ParentPanel, DateTime CycleStart)
		{
		
			// With no access the panel hides and returns before any report is built, so
			// objEditReport keeps whatever it held before, possibly null.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Create GL Finish", "", 0, true) == (int)AccessLevel.NO_ACCESS)
			{
				this.Visible = false;
				return;
			}

			Cursor.Current = Cursors.WaitCursor;

			this.ParentPanel = ParentPanel;

			#region "Load Report"

			
			// A ProcessType of 1 selects the resident fund report (FIN363); any other value
			// selects the billing report (FIN360). Each formula text is a quoted string literal
			// with embedded quotes doubled, so O'Neil becomes 'O''Neil'.
			if(ProcessType == 1)
			{
				RptGLRFEdit objRptEdit = new RptGLRFEdit();

				((FormulaFieldDefinition) objRptEdit.ReportDefinition.ReportObjects["fldFacility"].DataSource).Text = 
					"'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";

				((FormulaFieldDefinition) objRptEdit.ReportDefinition.ReportObjects["fldEndDate"].DataSource).Text = 
					"'" + ((DateTime)dsData.Tables["BatchInfo"].Rows[0]["GLDate"]).ToString("MM/dd/yyyy") + "'";

				((FormulaFieldDefinition) objRptEdit.ReportDefinition.ReportObjects["fldReportName"].DataSource).Text = "'GL Resident Fund Batch Post Report'";

				((FormulaFieldDefinition) objRptEdit.ReportDefinition.ReportObjects["fldReportNum"].DataSource).Text = "'FIN363'";
				
				((FormulaFieldDefinition) objRptEdit.ReportDefinition.ReportObjects["fldUsername"].DataSource).Text = "'" + 
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";

				((FormulaFieldDefinition) objRptEdit.ReportDefinition.ReportObjects["fldBeginDate"].DataSource).Text = "'" + CycleStart.ToString("MM/dd/yyyy") + "'";
			

				// The main report and its first subreport share the same DataSet, which needs at
				// least one BatchInfo row for the GLDate read above.
				objRptEdit.SetDataSource(dsData);
				objRptEdit.Subreports[0].SetDataSource(dsData);

				objEditReport = objRptEdit;
			}
			else
			{
				RptGLBillingEdit objRptEdit = new RptGLBillingEdit();

			
				((FormulaFieldDefinition) objRptEdit.ReportDefinition.ReportObjects["fldFacility"].DataSource).Text = 
					"'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";

				((FormulaFieldDefinition) objRptEdit.ReportDefinition.ReportObjects["fldEndDate"].DataSource).Text = 
					"'" + ((DateTime)dsData.Tables["BatchInfo"].Rows[0]["GLDate"]).ToString("MM/dd/yyyy") + "'";

				((FormulaFieldDefinition) objRptEdit.ReportDefinition.ReportObjects["fldReportName"].DataSource).Text = "'GL Billing Batch Post Report'";

				((FormulaFieldDefinition) objRptEdit.ReportDefinition.ReportObjects["fldReportNum"].DataSource).Text = "'FIN360'";
				

				((FormulaFieldDefinition) objRptEdit.ReportDefinition.ReportObjects["fldUsername"].DataSource).Text = "'" + 
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";

				((FormulaFieldDefinition) objRptEdit.ReportDefinition.ReportObjects["fldBeginDate"].DataSource).Text = "'" + CycleStart.ToString("MM/dd/yyyy") + "'";

				objRptEdit.SetDataSource(dsData);
				objRptEdit.Subreports[0].SetDataSource(dsData);

				objEditReport = objRptEdit;
			}

			#endregion

			int i;
			string ReportFilename;

			// Probes report0.pdf, report1.pdf and so on: if a file opens it exists and the loop
			// moves on, and FileNotFoundException marks a free name and stops the loop. Any other
			// exception, such as a file held open elsewhere, is ignored and that index is skipped.
			for (i=0;i<999999;i++)
			{
				try
				{
					ReportFilename = AppDomain.CurrentDomain.BaseDirectory + @"temp\report" + i.ToString() + @".pdf";

					System.IO.FileStream fs  = new System.IO.FileStream(ReportFilename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
					fs.Close();
				}
				catch (System.IO.FileNotFoundException)
				{
					break;
				}
				catch
				{
				}
			}
		
			// Rebuilt from i because the name is only assigned inside the try; if report0.pdf and
			// report1.pdf exist, i is 2 and the export goes to report2.pdf.
			ReportFilename = AppDomain.CurrentDomain.BaseDirectory + @"temp\report" + i.ToString() + @".pdf";

			ExportOptions exportFileFormat = new ExportOptions();
			DiskFileDestinationOptions exportFileDestination = new DiskFileDestinationOptions();

			// The fresh ExportOptions is replaced by the report's own options object, so the
			// settings below take effect when Export runs.
			exportFileFormat = objEditReport.ExportOptions;
			exportFileFormat.ExportFormatType = ExportFormatType.PortableDocFormat;
			exportFileFormat.ExportDestinationType = ExportDestinationType.DiskFile;
			exportFileDestination.DiskFileName = ReportFilename;
			exportFileFormat.DestinationOptions = exportFileDestination;

			objEditReport.Export();

			FormFileUpload formFileUpload = new FormFileUpload();
			formFileUpload.StartPosition = FormStartPosition.CenterParent;
			// Shown modeless and owned by the parent form, so the upload runs while this panel
			// stays usable.
			formFileUpload.Show(this.ParentForm);

			// Two lines of text giving the report name and process date, sent along with the
			// upload.
			string ExtraTxt;
			ExtraTxt = "Report Name: ";
			if(ProcessType==1)
				ExtraTxt += "GL Resident Fund Batch\r\n";
			else
				ExtraTxt += "GL Billing Batch Post\r\n";
			ExtraTxt += "Process Date: " + ((DateTime)dsData.Tables["BatchInfo"].Rows[0]["GLDate"]).ToString("MM/dd/yyyy") + "\r\n";
			
			formFileUpload.UploadFile(ReportFilename,
				"AutoSaving Report File. Please wait.", 
				24, ExtraTxt, true, "pdf",((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID);

			// The viewer displays the same report object that was just exported.
			this.crystalReportViewer1.ReportSource = objEditReport;

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Create GL Finish");

			this.Visible = true;
			Cursor.Current = Cursors.Default;		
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
			// PanelCreateGLFinish
			// 
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.crystalReportViewer1);
			this.Name = "PanelCreateGLFinish";
			this.Size = new System.Drawing.Size(800, 600);
			this.VisibleChanged += new System.EventHandler(this.PanelCreateGLFinish_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Hides and drops the first entry of the cached PanelList, then appends the grandparent
		/// panel and re-initializes it; on an empty list it only appends.
		/// </summary>
		private void btnFinish_Click(object sender, System.EventArgs e)
		{
			ArrayList tmpPanelList = (ArrayList)Cache.GetCacheObject("PanelList");

			if (tmpPanelList.Count > 0)
			{
				((Control)tmpPanelList[0]).Visible = false;
				tmpPanelList.RemoveAt(0);
			}

			tmpPanelList.Add(ParentPanel.ParentPanel);

			ParentPanel.ParentPanel.Initialize();

		}

		/// <summary>
		/// Disposing on hide frees the report; any exception is ignored, including when Initialize
		/// built no report.
		/// </summary>
		private void PanelCreateGLFinish_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!this.Visible)
			{
				try
				{
					objEditReport.Dispose();
				}
				catch
				{
				}
			}
		}
	}
}
