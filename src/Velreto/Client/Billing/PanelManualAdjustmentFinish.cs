/*
 * Builds the manual adjustment batch report from a detail DataSet, exports it to a PDF in the
 * application's temp folder, optionally hands that file to an upload form, and shows the report in
 * the embedded viewer. The five-argument Initialize does all of this. The four-argument overload
 * always uploads. SaveReportFile fetches the detail from the server itself and marks the upload
 * notes as a regeneration. BatchType picks which panel chain is cast through, both to retitle the
 * host and, on Finish, to return to the starting panel; the report object is disposed once the
 * panel is hidden.
 */
using System;
using System.ComponentModel;
using System.Data;
using Velreto.Client.Common;
using System.Collections;
using Velreto.Client.BillingReport;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Velreto.Client.Billing;
using Velreto.Server;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Velreto.Client.FileInterface;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Final step of a manual adjustment batch: shows, saves and uploads the batch report.
	/// </summary>
	public class PanelManualAdjustmentFinish : CustomUserControl
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private Velreto.Client.Common.VelretoButton btnFinish;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Null when reached through SaveReportFile, so the title update in Initialize is skipped.
		/// </summary>
		private PanelManualAdjustmentPost ParentPanel;
		private int BatchID;
		/// <summary>
		/// 1, 2 and 3 select the Episode, Allowance and Balance panel chains; any other value uses
		/// the Detail chain.
		/// </summary>
		int BatchType;
		ReportClass objEditReport = null;
		/// <summary>
		/// Once SaveReportFile sets this, it stays set for every later Initialize on the same
		/// instance.
		/// </summary>
		private string strExtra = "";

		public PanelManualAdjustmentFinish()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		public string SaveReportFile(int BatchID, bool UploadFile)
		{
			// Becomes the first line of the upload notes; it has no visible effect when UploadFile
			// is false.
			strExtra = "***REGENERATION***";

			DataSet dsDetail = new Velreto.Server.Billing().GetManualAdjustmentDetail(
				BatchID,
				((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Null parent and BatchType 0 skip the title update; the caller gets the exported PDF
			// path.
			return Initialize(BatchID, null, dsDetail, 0, UploadFile);
		}

		public void Initialize(int BatchID, PanelManualAdjustmentPost Parent, DataSet dsDetail, int BatchType)
		{
			// Always uploads, and the returned file path is discarded.
			Initialize(BatchID, Parent, dsDetail, BatchType, true);
		}

		public string Initialize(int BatchID, PanelManualAdjustmentPost Parent, DataSet dsDetail, int BatchType, bool UploadFile)
		{
			// Without access the panel is hidden and an empty string is returned before any field
			// is set or file written.
			if (((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Manual Adjustment Finish", "", 0, true) == (int)Velreto.Client.Common.AccessLevel.NO_ACCESS)
			{
                this.Visible = false;
				return string.Empty;
			}

			// The cursor is reset only at the end of the normal path, so an exception leaves the
			// wait cursor.
			Cursor.Current = Cursors.WaitCursor;
			this.BatchType = BatchType;
			ParentPanel = Parent;
			this.BatchID = BatchID;
			// The post panel's own ParentPanel is cast according to BatchType to reach the
			// container whose title is changed.
			if (ParentPanel != null)
			{
				if (BatchType == 3)
					((PanelManualAdjustmentBalance)ParentPanel.ParentPanel).ParentPanel.Parent.Text = "Adjustment Finish";
				else if (BatchType == 2)
					((PanelManualAdjustmentAllowance)ParentPanel.ParentPanel).ParentPanel.Parent.Text = "Adjustment Finish";
				else if (BatchType == 1)
					((PanelManualAdjustmentEpisode)ParentPanel.ParentPanel).ParentPanel.Parent.Text = "Adjustment Finish";
				else
					((PanelManualAdjustmentDetail)ParentPanel.ParentPanel).ParentPanel.Parent.Text = "Adjustment Finish";
			}

			int CalcCharges = 0;
			decimal CalcAmount = 0;
			int ManualCharges = 0;
			decimal ManualAmount = 0;
			int diffCharges = 0;
			decimal diffAmount = 0;

			// Counts detail rows and sums ChargeAmount, e.g. rows of 10.00 and 5.50 give 2 charges
			// and 15.50.
			foreach (DataRow dr in dsDetail.Tables["ManualAdjustmentDetail"].Rows)
			{
				CalcCharges++;
				CalcAmount = CalcAmount + Convert.ToDecimal(dr["ChargeAmount"]);
			}
			// Row 0 of the batch table holds the totals the user entered, so at least one batch
			// row is required. The differences are calculated minus entered, e.g. 2 rows against
			// an entered 3 gives -1.
			ManualCharges = (int)dsDetail.Tables["ManualAdjustmentBatch"].Rows[0]["TotalAdjustments"];
			ManualAmount = Convert.ToDecimal(dsDetail.Tables["ManualAdjustmentBatch"].Rows[0]["TotalAmount"]);
			diffCharges = CalcCharges - ManualCharges;
			diffAmount = CalcAmount - ManualAmount;

			RptManualAdjustment oReport = new RptManualAdjustment();
            // Each formula field gets a quoted string literal. Single quotes in user and facility
            // names are doubled, so O'Neil becomes 'O''Neil'. Amounts use the current culture's
            // currency format.
            oReport.SetDataSource(dsDetail);    //	Data used by report
			((FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)oReport.ReportDefinition.ReportObjects["fldManualCharges"]).DataSource).Text = "'" + ManualCharges.ToString() + "'";
			((FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)oReport.ReportDefinition.ReportObjects["fldCalcCharges"]).DataSource).Text = "'" + CalcCharges.ToString() + "'";
			((FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)oReport.ReportDefinition.ReportObjects["fldDiffCharges"]).DataSource).Text = "'" + diffCharges.ToString() + "'";
			((FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)oReport.ReportDefinition.ReportObjects["fldBatchNum"]).DataSource).Text = "'" + this.BatchID.ToString() + "'";
            ((FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)oReport.ReportDefinition.ReportObjects["fldBatchDate"]).DataSource).Text = "'" + ((DateTime)dsDetail.Tables["ManualAdjustmentBatch"].Rows[0]["BatchEntryDate"]).ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)oReport.ReportDefinition.ReportObjects["fldManualAmount"]).DataSource).Text = "'" + ManualAmount.ToString("C") + "'";
			((FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)oReport.ReportDefinition.ReportObjects["fldCalcAmount"]).DataSource).Text = "'" + CalcAmount.ToString("C") + "'";
			((FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)oReport.ReportDefinition.ReportObjects["fldDiffAmount"]).DataSource).Text = "'" + diffAmount.ToString("C") + "'";
			((FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)oReport.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)oReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
			((FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)oReport.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Adjustment Post'";
			((FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)oReport.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text = "'FIN358'";

			int i;
			string strFileName;

			// Creating an existing directory is not an error, so this is safe to repeat.
			Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"temp");
			// Probes report0.pdf, report1.pdf and so on, stopping at the first index whose open
			// throws FileNotFoundException. Any other exception, such as a locked file, is ignored
			// and the next index is tried. If every index exists, i ends at 999999.
			for (i = 0; i < 999999; i++)
			{
				try
				{
					strFileName = AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + i.ToString() + ".pdf";
					FileStream fstream = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
					fstream.Close();
				}

				catch (FileNotFoundException e)
				{
					break;
				}

				catch (Exception e)
				{

				}
			}

			// Rebuilt outside the loop because the assignment inside the try does not count as
			// definite assignment here.
			strFileName = AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + i.ToString() + ".pdf";

			//...Initialize Report Export
			ExportOptions co = new ExportOptions();
			DiskFileDestinationOptions cdo = new DiskFileDestinationOptions();
			// The report's own export options are set to a PDF on disk at the probed path; Export
			// then writes the file synchronously.
			ExportOptions oExportOptions = oReport.ExportOptions;
			oExportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
			oExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
			cdo.DiskFileName = strFileName;
			oExportOptions.DestinationOptions = cdo;
			oReport.Export();

			if (UploadFile)
			{
				// The upload form is shown modeless over the parent form before the notes are
				// built.
				FormFileUpload fAssessment = new FormFileUpload();
				fAssessment.StartPosition = FormStartPosition.CenterParent;
				fAssessment.Show(this.ParentForm);
				StringBuilder sb = new StringBuilder();
				// The notes text is the optional regeneration marker followed by the report name,
				// batch date, batch ID and batch notes, one per line.
				if (strExtra.Length > 0)
				{
					sb.AppendLine(strExtra);
				}
				sb.AppendLine("Report Name: Adjustment Post");
				sb.AppendLine("Batch Date: " + ((DateTime)dsDetail.Tables["ManualAdjustmentBatch"].Rows[0]["BatchEntryDate"]).ToString("MM/dd/yyyy"));
				sb.AppendLine("Batch ID: " + this.BatchID.ToString());
				sb.AppendLine("Notes: " + dsDetail.Tables["ManualAdjustmentBatch"].Rows[0]["Notes"].ToString());
				// Passes the exported path, a wait message, the notes built above, the file
				// extension and the current user ID.
				fAssessment.UploadFile(
					strFileName,
					"AutoSaving Report File. Please wait.",
					11,
					sb.ToString(),
					true,
					"pdf",
					((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID
					);
			}

			// Kept so the VisibleChanged handler can dispose it when the panel is hidden.
			objEditReport = oReport;
			crystalReportViewer1.ReportSource = oReport;

			((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Manual Adjustment Finish");

			// Made visible only after export and any upload have started, which matches the early
			// hide on no access.
			this.Visible = true;

			Cursor.Current = Cursors.Default;

			// Returns the path even when no upload was requested, so callers can use the file
			// directly.
			return strFileName;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support. Do not change the contents
		/// of this method with the code editor.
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
			this.btnFinish.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnFinish.Icon = "";
			this.btnFinish.Location = new System.Drawing.Point(717, 564);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Size = new System.Drawing.Size(75, 23);
			this.btnFinish.TabIndex = 1;
			this.btnFinish.Text = "Finish";
			this.btnFinish.UseVisualStyleBackColor = false;
			this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
			// 
			// PanelManualAdjustmentFinish
			// 
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.crystalReportViewer1);
			this.Name = "PanelManualAdjustmentFinish";
			this.Size = new System.Drawing.Size(800, 600);
			this.VisibleChanged += new System.EventHandler(this.PanelManualAdjustmentFinish_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Always reports that the panel is not in edit mode.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}

		/// <summary>
		/// Takes the cached PanelList, hides and removes its first entry, then appends the starting
		/// panel reached through two ParentPanel hops and reinitializes it. This depends on
		/// ParentPanel having been set by Initialize.
		/// </summary>
		private void btnFinish_Click(object sender, System.EventArgs e)
		{
			ArrayList panelList = (ArrayList)Cache.GetCacheObject("PanelList");
			if (panelList.Count > 0)
			{
				((Control)panelList[0]).Visible = false;
				panelList.RemoveAt(0);
			}
			if (BatchType == 3)
			{
				panelList.Add(((PanelManualAdjustmentBalance)ParentPanel.ParentPanel).ParentPanel);
				((PanelManualAdjustmentBalance)ParentPanel.ParentPanel).ParentPanel.Initialize();
			}
			else if (BatchType == 2)
			{
				panelList.Add(((PanelManualAdjustmentAllowance)ParentPanel.ParentPanel).ParentPanel);
				((PanelManualAdjustmentAllowance)ParentPanel.ParentPanel).ParentPanel.Initialize();
			}
			else if (BatchType == 1)
			{
				panelList.Add(((PanelManualAdjustmentEpisode)ParentPanel.ParentPanel).ParentPanel);
				((PanelManualAdjustmentEpisode)ParentPanel.ParentPanel).ParentPanel.Initialize();
			}
			else
			{
				panelList.Add(((PanelManualAdjustmentDetail)ParentPanel.ParentPanel).ParentPanel);
				((PanelManualAdjustmentDetail)ParentPanel.ParentPanel).ParentPanel.Initialize();
			}
		}

		private void PanelManualAdjustmentFinish_VisibleChanged(object sender, EventArgs e)
		{
			// Disposal errors are swallowed, including the case where no report has been built yet
			// and the field is still null.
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
