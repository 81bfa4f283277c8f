/*
 * Closes out a service charge batch by checking that the batch's detail rows agree with the totals
 * entered on the batch. Initialize counts the detail rows and sums their quantity and amount, then
 * sets the report's formula fields to the entered totals, the counted totals and the differences.
 * It exports the report to a numbered PDF, uploads that file with a note and shows the report in
 * the viewer. The report is kept in objEditReport so that the VisibleChanged handler can dispose
 * it when the panel is hidden. The Finish button puts the panel reached through ParentPanel three
 * times in place of the first cached panel and reinitializes it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.IO;
using Velreto.Client.FileInterface;
using Velreto.Client.BillingReport;
using CrystalDecisions.Shared;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	public class PanelServiceChargeFinish : CustomUserControl
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private VelretoButton btnFinish;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private PanelServiceChargePost	ParentPanel;
		private int						BatchID;
		private DataSet					dsDetail;
		private DataSet					dsBatch;
		/// <summary>
		/// Null until Initialize gets past the export and upload, so hiding the panel earlier makes
		/// the dispose in VisibleChanged throw, and that handler's catch absorbs it.
		/// </summary>
		private CrystalDecisions.CrystalReports.Engine.ReportClass objEditReport;
		public PanelServiceChargeFinish()
		{
			InitializeComponent();
		}
		public void Initialize(int BatchID, PanelServiceChargePost Parent, DataSet dsBatch, DataSet dsDetail)
		{
			this.BatchID = BatchID;
			ParentPanel = Parent;

			// With no access the panel is hidden before the datasets are stored or the report is
			// built. That hiding fires VisibleChanged while objEditReport is still unset.
			if(((Velreto.Client.SecurityContext)(Cache.GetCacheObject("SecurityContext"))).CheckAccess("Service Charge Finish", "") == (int)Velreto.Client.Common.AccessLevel.NO_ACCESS) 
			{
				//-- Make panel invisible if no read access--
				this.Visible = false;
				return;
			}

			Cursor.Current = Cursors.WaitCursor;
			this.dsDetail = dsDetail;
			this.dsBatch = dsBatch;

			// The calc values come from the detail rows, the manual values from the batch row, and
			// each diff is calc minus manual. For example, 12 detail rows with quantity 30 against
			// an entered quantity of 28 give diffQuantity 2.
			int calcQuantity = 0;
			int calcCharges	 = 0;
			decimal calcAmount = 0.0M;

			int manualQuantity = 0;
			int manualCharges	 = 0;
			decimal manualAmount = 0.0M;

			int diffQuantity = 0;
			int diffCharges	 = 0;
			decimal diffAmount = 0.0M;

			//-- Add up total charges and quantities --
			foreach(DataRow item in dsDetail.Tables["ServiceChargeDetail"].Rows)
			{
				// Each detail row counts as one charge. The Quantity cast requires a non-null int
				// column, and a DBNull value throws here.
				calcCharges ++;
				calcQuantity += (int)item["Quantity"];
				calcAmount += Convert.ToDecimal(item["Amount"]);
			}

			// Only the first row of ServiceChargeBatchSingle is read, so that table must hold at
			// least one row.
			manualQuantity = (int)dsBatch.Tables["ServiceChargeBatchSingle"].Rows[0]["TotalQuantity"];
			manualCharges = (int)dsBatch.Tables["ServiceChargeBatchSingle"].Rows[0]["TotalCharges"];
			manualAmount = Convert.ToDecimal(dsBatch.Tables["ServiceChargeBatchSingle"].Rows[0]["TotalAmount"]);

			diffQuantity = calcQuantity - manualQuantity;
			diffCharges = calcCharges - manualCharges;
			diffAmount = calcAmount - manualAmount;

			//-- Load report --
			RptServiceChargePostNew	rptSCPost = new RptServiceChargePostNew();
			// Each formula field below gets its value wrapped in single quotes as a string
			// literal. The user and facility names have each ' doubled so that an apostrophe in
			// them doesn't end the literal early.
			rptSCPost.SetDataSource(dsDetail);
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptSCPost.ReportDefinition.ReportObjects ["fldBatchDate"].DataSource).Text = "\'" + ((DateTime)dsBatch.Tables["ServiceChargeBatchSingle"].Rows[0]["BatchEntryDate"]).ToString("MM/dd/yyyy") + "\'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptSCPost.ReportDefinition.ReportObjects ["fldManualNumCharges"].DataSource).Text = "\'" + manualCharges.ToString() + "\'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptSCPost.ReportDefinition.ReportObjects ["fldCalcNumCharges"].DataSource).Text = "\'" + calcCharges.ToString() + "\'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptSCPost.ReportDefinition.ReportObjects ["fldDiffNumCharges"].DataSource).Text = "\'" + diffCharges.ToString() + "\'";

			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptSCPost.ReportDefinition.ReportObjects ["fldManualQuantity"].DataSource).Text = "\'" + manualQuantity.ToString() + "\'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptSCPost.ReportDefinition.ReportObjects ["fldCalcQuantity"].DataSource).Text = "\'" + calcQuantity.ToString() + "\'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptSCPost.ReportDefinition.ReportObjects ["fldDiffQuantity"].DataSource).Text = "\'" + diffQuantity.ToString() + "\'";

			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptSCPost.ReportDefinition.ReportObjects ["fldManualAmount"].DataSource).Text = "\'" + manualAmount.ToString("C") + "\'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptSCPost.ReportDefinition.ReportObjects ["fldCalcAmount"].DataSource).Text = "\'" + calcAmount.ToString("C") + "\'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptSCPost.ReportDefinition.ReportObjects ["fldDiffAmount"].DataSource).Text = "\'" + diffAmount.ToString("C") + "\'";

			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptSCPost.ReportDefinition.ReportObjects ["fldUsername"].DataSource).Text = "\'" + ((Velreto.Client.SecurityContext)(Cache.GetCacheObject("SecurityContext"))).UserName.Replace("'", "''") + "\'";
			
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptSCPost.ReportDefinition.ReportObjects ["fldFacility"].DataSource).Text = "\'" + ((Velreto.Client.SecurityContext)(Cache.GetCacheObject("SecurityContext"))).OrgUnitName.Replace("'", "''") + "\'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptSCPost.ReportDefinition.ReportObjects ["fldReportName"].DataSource).Text = "\'Ancillary Charge Entry Post\'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rptSCPost.ReportDefinition.ReportObjects ["fldReportNumber"].DataSource).Text = "\'FIN154\'";


			//-- Export Report --
			//-- Generate Report File Name --
			int i;
			string ReportFileName;
			// Opens report0.pdf, report1.pdf and so on in turn until FileNotFoundException shows a
			// free name. Any other exception is ignored and the next number is tried. If report0
			// and report1 exist, the loop stops at 2.
			for(i=0;i<999999;i++)
			{
				try
				{
					ReportFileName = AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + i.ToString() + ".pdf";
					FileStream doesExist = new FileStream(ReportFileName,FileMode.Open,FileAccess.Read);
					doesExist.Close();
				}
				catch(FileNotFoundException)
				{
					break;
				}
				catch
				{
				}
			}

			// Rebuilt from the final i because the value assigned inside the try is not definitely
			// assigned after the loop. If no free name turned up, i is 999999.
			ReportFileName = AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + i.ToString() + ".pdf";

			//-- Setup Export Options --
			CrystalDecisions.Shared.ExportOptions crExportOptions = new ExportOptions();
			CrystalDecisions.Shared.DiskFileDestinationOptions crDiskFileDestinationOptions = new DiskFileDestinationOptions();

			//-- Set properties --
			crExportOptions = rptSCPost.ExportOptions;
			// These settings land on the report's own ExportOptions, which was fetched just above,
			// so Export writes a PDF to ReportFileName.
			crExportOptions.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
			crExportOptions.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
			crDiskFileDestinationOptions.DiskFileName = ReportFileName;

			crExportOptions.DestinationOptions = crDiskFileDestinationOptions;
			// The export has to finish before UploadFile, which is given this file's path.
			rptSCPost.Export();

			//-- Upload report to archive --
			//-- Show document save window --
			FormFileUpload formFileUpload = new FormFileUpload();
			formFileUpload.StartPosition = FormStartPosition.CenterParent;
			// Shown modeless, owned by the parent form, before the upload starts.
			formFileUpload.Show(this.ParentForm);

			//-- Setup report note --
			System.Text.StringBuilder reportNote = new StringBuilder();
			reportNote.AppendLine("Report Name: Ancillary Charge Entry Post");
			reportNote.AppendLine("Batch Date: " + ((DateTime)dsBatch.Tables["ServiceChargeBatchSingle"].Rows[0]["BatchEntryDate"]).ToString("MM/dd/yyyy"));
			reportNote.AppendLine("Batch ID: " + this.BatchID.ToString());
			// A DBNull DefaultNotes becomes an empty string through ToString.
			reportNote.AppendLine("Notes: " + dsBatch.Tables["ServiceChargeBatchSingle"].Rows[0]["DefaultNotes"].ToString());

			//-- Get report into archive --
			formFileUpload.UploadFile(ReportFileName,"AutoSaving Report File. Please wait.",7, reportNote.ToString(),true,"pdf", ((Velreto.Client.SecurityContext)(Cache.GetCacheObject("SecurityContext"))).UserID);

			// Kept so that the report can be disposed when the panel is hidden.
			objEditReport = rptSCPost;

			//-- Open report to display --
			crystalReportViewer1.ReportSource = rptSCPost;
			((Velreto.Client.SecurityContext)(Cache.GetCacheObject("SecurityContext"))).SetPanelSecurity(this.Controls, "Service Charge Finish");
			// Made visible only after the panel security has been applied to the controls.
			this.Visible = true;
			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// Always false: this panel has no edit state to report.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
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
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.btnFinish = new Velreto.Client.Common.VelretoButton();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.EnableDrillDown = false;
            this.crystalReportViewer1.Location = new System.Drawing.Point(8, 8);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowGroupTreeButton = false;
            this.crystalReportViewer1.ShowParameterPanelButton = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(784, 552);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // btnFinish
            // 
            this.btnFinish.AccessibleName = "Finish Button";
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnFinish.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFinish.Icon = "";
            this.btnFinish.Location = new System.Drawing.Point(717, 566);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(75, 23);
            this.btnFinish.TabIndex = 1;
            this.btnFinish.Text = "Finish";
            this.btnFinish.UseVisualStyleBackColor = false;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // PanelServiceChargeFinish
            // 
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.crystalReportViewer1);
            this.Name = "PanelServiceChargeFinish";
            this.Size = new System.Drawing.Size(800, 600);
            this.VisibleChanged += new System.EventHandler(this.PanelServiceChargeFinish_VisibleChanged);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// PanelList is the cached ArrayList of shown panels. Its first entry is hidden and
		/// removed, then the target panel is added and initialized.
		/// </summary>
		private void btnFinish_Click(object sender, System.EventArgs e)
		{
			ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			if (PanelList.Count>0){
				((Control)PanelList[0]).Visible = false;
				PanelList.RemoveAt(0);
			}

			// ParentPanel is followed three times, so each link in that chain must be set when
			// this handler runs.
			PanelList.Add(ParentPanel.ParentPanel.ParentPanel);
			ParentPanel.ParentPanel.ParentPanel.Initialize();
		}

		/// <summary>
		/// When the panel is hidden the report is disposed. Any exception, including one on a
		/// report that was never set, is ignored.
		/// </summary>
		private void PanelServiceChargeFinish_VisibleChanged(object sender, System.EventArgs e)
		{
			if(!this.Visible)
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
