/*
 * Shows the report for a claim omission batch that has just been posted, and files a PDF copy of
 * it. Initialize checks access, loads the batch from the server, fills an RptClaimOmissionBatch
 * with its tables and header formulas, exports it to a free temp file, and hands that file to a
 * FileUpload form with a notes block. It then shows the report in the viewer. The report is kept
 * so it can be released when the panel hides. The Finish button swaps this panel out of the shared
 * PanelList for the panel three ParentPanel links up, and reinitializes that panel.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Velreto.Client.Common;
using Velreto.Client.FileInterface;

namespace Velreto.Client.Billing
{
	public partial class PanelClaimOmissionFinish : CustomUserControl
	{
		/// <summary>
		/// The Post panel that opened this one; btnFinish_Click walks three ParentPanel links up
		/// from it to find where to return.
		/// </summary>
		private PanelClaimOmissionPost ParentPanel;
		private int BatchID;
		/// <summary>
		/// Held only so the VisibleChanged handler can dispose the report once the panel is hidden.
		/// </summary>
		private CrystalDecisions.CrystalReports.Engine.ReportClass objEditReport;

		public PanelClaimOmissionFinish()
		{
			InitializeComponent();
		}
		/// <summary>
		/// BaseInfo must hold at least one row with non-null BatchDate, StartDate and EndDate,
		/// since every header value is read from Rows[0] and cast to DateTime.
		/// </summary>
		public void Initialize(int BatchID, PanelClaimOmissionPost ParentPanel)
		{
            // A CheckAccess result above AccessLevel.READ_WRITE hides the panel and returns before
            // anything is stored, so BatchID, ParentPanel and objEditReport keep whatever they
            // held before.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Claims Omission Finish", "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
                Visible = false;
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

			this.BatchID = BatchID;
			this.ParentPanel = ParentPanel;

			// One server call supplies both the BaseInfo header table and the DetailInfo rows; the
			// same DataSet feeds the report and the upload notes below.
			DataSet dsBatch = new Velreto.Server.Billing().ProcessClaimOmissionBatchSelect(BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			RptClaimOmissionBatch objRpt1 = new RptClaimOmissionBatch();
			objRpt1.Database.Tables["BaseInfo"].SetDataSource(dsBatch.Tables["BaseInfo"]);
			// Each header formula below is set to a string literal: the value is wrapped in single
			// quotes with inner quotes doubled, so a user name O'Neil becomes 'O''Neil' and batch
			// 42 becomes '42'. In MM/dd/yyyy the / is replaced by the current culture's date
			// separator.
			objRpt1.Database.Tables["DetailInfo"].SetDataSource(dsBatch.Tables["DetailInfo"]);
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objRpt1.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + (((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName ?? "").Replace("'", "''") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objRpt1.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN269'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objRpt1.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Claim Omission Post'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objRpt1.ReportDefinition.ReportObjects["fldUserName"]).DataSource).Text = "'" + (((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName ?? "").Replace("'", "''") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objRpt1.ReportDefinition.ReportObjects["fldBatchNumber"]).DataSource).Text = "'" + this.BatchID.ToString() + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objRpt1.ReportDefinition.ReportObjects["fldBatchDate"]).DataSource).Text = "'" + ((DateTime)dsBatch.Tables["BaseInfo"].Rows[0]["BatchDate"]).ToString("MM/dd/yyyy") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objRpt1.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text = "'" + ((DateTime)dsBatch.Tables["BaseInfo"].Rows[0]["StartDate"]).ToString("MM/dd/yyyy") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objRpt1.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'" + ((DateTime)dsBatch.Tables["BaseInfo"].Rows[0]["EndDate"]).ToString("MM/dd/yyyy") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objRpt1.ReportDefinition.ReportObjects["fldClaimFormName"]).DataSource).Text = "'" + dsBatch.Tables["BaseInfo"].Rows[0]["ClaimFormName"].ToString().Replace("'", "''") + "'";

			// Finds the first unused temp\reportN.pdf name. Only FileNotFoundException stops the
			// search; any other open failure, such as a locked file, moves on to the next number. The
			// temp folder is made first when it is missing.
			string strFileName;
			int i = 0;
			Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"temp");
			// If report0.pdf and report1.pdf exist, opening report2.pdf throws
			// FileNotFoundException at i = 2 and the loop breaks. If no number up to 999998 stops
			// the search, i ends at 999999 and that name is used.
			for (; i < 999999; i++)
			{
				try
				{
					strFileName = AppDomain.CurrentDomain.BaseDirectory + @"temp\report" + i.ToString() + ".pdf";
					FileStream objTest = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
					objTest.Close();
				}
				catch (FileNotFoundException)
				{
					break;
				}
				catch
				{
				}
			}
			// Rebuilt after the loop because C# does not treat the value set inside the try as
			// definitely assigned; i here is the number the loop stopped on.
			strFileName = AppDomain.CurrentDomain.BaseDirectory + @"temp\report" + i.ToString() + ".pdf";

			CrystalDecisions.Shared.ExportOptions expOptions = new CrystalDecisions.Shared.ExportOptions();
			CrystalDecisions.Shared.DiskFileDestinationOptions destialfiledestionationOptions = new CrystalDecisions.Shared.DiskFileDestinationOptions();
			// The PDF-to-disk settings go on the report's own ExportOptions, so Export writes
			// strFileName before the upload form reads it.
			CrystalDecisions.Shared.ExportOptions opts = objRpt1.ExportOptions;
			opts.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
			opts.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
			destialfiledestionationOptions.DiskFileName = strFileName;
			opts.DestinationOptions = destialfiledestionationOptions;
			objRpt1.Export();

			// The upload form is shown modeless and centred on its owner before UploadFile starts,
			// so the wait message is visible during the upload.
			FormFileUpload objForm = new FormFileUpload();
			objForm.StartPosition = FormStartPosition.CenterParent;
			objForm.Show(this.ParentForm);
			// Notes filed with the PDF, one "Label: value" line per batch field; ClaimFormName and
			// Notes are not quote-escaped here because they are plain text, not formula literals.
			StringBuilder strNotesSM = new StringBuilder();
			strNotesSM.AppendLine("Report Name: Claim Omission Post - BIL791");
			strNotesSM.AppendLine("BatchID: " + this.BatchID.ToString());
			strNotesSM.AppendLine("Batch Date: " + ((DateTime)dsBatch.Tables["BaseInfo"].Rows[0]["BatchDate"]).ToString("MM/dd/yyyy"));
			strNotesSM.AppendLine("Begin Date: " + ((DateTime)dsBatch.Tables["BaseInfo"].Rows[0]["StartDate"]).ToString("MM/dd/yyyy"));
			strNotesSM.AppendLine("End Date: " + ((DateTime)dsBatch.Tables["BaseInfo"].Rows[0]["EndDate"]).ToString("MM/dd/yyyy"));
			strNotesSM.AppendLine("Claim Form: " + dsBatch.Tables["BaseInfo"].Rows[0]["ClaimFormName"].ToString());
			strNotesSM.AppendLine("Notes: " + dsBatch.Tables["BaseInfo"].Rows[0]["Notes"].ToString());
			objForm.UploadFile(strFileName, "AutoSaving Report File. Please wait.", 41,strNotesSM.ToString(), true,"pdf",((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID);

			// Set only after export and upload finish; an exception earlier leaves the previous
			// report in objEditReport.
			this.objEditReport = objRpt1;
			crystalReportViewer1.ReportSource = objRpt1;

            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Claims Omission Finish");
            Cursor.Current = Cursors.Default;
        }
		public bool CheckEditMode()
		{
			return false;
		}

		/// <summary>
		/// Hides and removes the current panel at PanelList index 0, skipping this step if the list
		/// is empty. It then appends the panel three ParentPanel links up and calls its
		/// parameterless Initialize.
		/// </summary>
		private void btnFinish_Click(object sender, EventArgs e)
		{
			ArrayList objControlList = (ArrayList)Cache.GetCacheObject("PanelList");
			if (objControlList.Count > 0)
			{
				((Control)objControlList[0]).Visible = false;
				objControlList.RemoveAt(0);
			}

			objControlList.Add(this.ParentPanel.ParentPanel.ParentPanel);
			this.ParentPanel.ParentPanel.ParentPanel.Initialize();
		}
		private void PanelClaimOmissionFinish_VisibleChanged(object sender, EventArgs e)
		{
			// Runs on every hide. The empty catch also absorbs the NullReferenceException when the
			// panel hides before any report was loaded, such as when the access check in
			// Initialize fails.
			if (Visible == false)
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
