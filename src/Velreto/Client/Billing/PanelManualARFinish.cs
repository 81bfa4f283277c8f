/*
 * Builds a reconciliation report for one manual A/R batch and shows it in the embedded Crystal
 * viewer. Manual totals come from the single BaseInfo row, system totals are summed over the
 * DetailInfo rows, and the differences between them are written into the report's formula fields.
 * The report is exported to a numbered PDF under the application's temp folder, optionally
 * uploaded with descriptive notes, and kept in objEditReport until the panel is hidden.
 * SaveReportFile fetches the batch data itself, while Initialize expects the caller to supply it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.IO;

using Velreto.Client.Common;
using Velreto.Client.Billing;
using Velreto.Client.PrintDoc;
using Velreto.Client.FileInterface;


using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Summary description for PanelManualARFinish.
	/// </summary>
	public class PanelManualARFinish : CustomUserControl
	{
		private CrystalReportViewer crystalReportViewer1;
		private VelretoButton btnFinish;
		private System.ComponentModel.Container components = null;
		private PanelManualARDetail ParentPanel;
		private int BatchID;
		private ReportClass objEditReport;
		/// <summary>
		/// Empty by default; only SaveReportFile sets it, and when non-empty it becomes the first
		/// line of the upload notes for this instance's later exports.
		/// </summary>
		private string strExtra = "";

		public PanelManualARFinish()
		{
			InitializeComponent();
		}

		public bool CheckEditMode()
		{
			// Always reports that no unsaved edits exist.
			return false;
		}

		/// <summary>
		/// Loads the batch through the server call, authorised by a key from the cached security
		/// context, and rebuilds the report with no parent panel. Returns the exported PDF path, or
		/// an empty string when the user lacks access.
		/// </summary>
		public string SaveReportFile(int BatchID, bool UploadFile)
		{
			this.strExtra = "***REGENERATION***";

			Velreto.Server.Billing Billing = new Server.Billing();
			DataSet dsData = Billing.ProcessManualARDetailSelect(BatchID, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			return Initialize(BatchID, null, dsData, UploadFile);
		}

		/// <summary>
		/// Same as the four-argument overload with uploading switched on, discarding the returned
		/// path.
		/// </summary>
		public void Initialize(int ProcessManualARID, PanelManualARDetail ParentPanel, DataSet dsData)
		{
			Initialize(ProcessManualARID, ParentPanel, dsData, true);
		}

		/// <summary>
		/// Returns the path of the exported PDF. If the user has NO_ACCESS to this screen, the
		/// panel is hidden and an empty string is returned before any report is built, although
		/// BatchID has already been recorded.
		/// </summary>
		public string Initialize(int ProcessManualARID, PanelManualARDetail ParentPanel, DataSet dsData, bool UploadFile)
		{
			BatchID = ProcessManualARID;

			if (((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("AR Manual Entry Finish") == (int)Velreto.Client.Common.AccessLevel.NO_ACCESS)
			{
				this.Visible = false;
				return string.Empty;
			}

			Cursor.Current = Cursors.WaitCursor;	
			this.ParentPanel= ParentPanel;

			Velreto.Server.Billing Billing = new Server.Billing();

			int totalUnits = 0;
			int totalQty = 0;
			decimal totalAmt = 0;
			int numTrans = 0;

			int autoUnits = 0;
			int autoQty = 0;
			decimal autoAmt = 0;
			int autoNumTrans = 0;

			int manUnits = 0;
			int manQty = 0;
			decimal manAmt = 0;
			int manNumTrans = 0;

			int diffUnits = 0;
			int diffQty = 0;
			decimal diffAmt = 0;
			int diffNumTrans = 0;

			// Requires at least one BaseInfo row; the direct int casts need integer columns. The
			// amount goes through its string form so that any numeric column type parses into a
			// decimal.
			manUnits = (int)dsData.Tables["BaseInfo"].Rows[0]["Units"];
			manQty = (int)dsData.Tables["BaseInfo"].Rows[0]["Quantity"];
			manAmt = decimal.Parse(dsData.Tables["BaseInfo"].Rows[0]["TotalAmount"].ToString());
			manNumTrans = (int)dsData.Tables["BaseInfo"].Rows[0]["NumTrans"];

			// Each detail row counts as one transaction. An empty DetailInfo table leaves every
			// system total at zero, so each difference equals the manual figure.
			foreach(DataRow drData in dsData.Tables["DetailInfo"].Rows)
			{
				autoUnits += (int)drData["Units"];
				autoQty += (int)drData["Quantity"];
				autoNumTrans += 1;
				autoAmt += decimal.Parse(drData["ChargeAmount"].ToString());
			}

			// Difference is manual minus system. For example, 10 manual units against detail rows
			// of 4 and 5 units gives 1; a zero in every column means the batch balances.
			diffUnits = manUnits - autoUnits;
			diffQty = manQty - autoQty;
			diffAmt = manAmt - autoAmt;
			diffNumTrans = manNumTrans - autoNumTrans;

			RptManualAR rptTemp = new RptManualAR();

			// Each formula is a quoted string literal, so the values print exactly as formatted
			// here. Amounts use the current culture's currency format, and single quotes in the
			// user and facility names are doubled to keep the literal intact.
			rptTemp.SetDataSource(dsData);

			((FormulaFieldDefinition)(((FieldObject)rptTemp.ReportDefinition.ReportObjects["fldManNumTrans"]).DataSource)).Text = "'" + manNumTrans.ToString()  + "'";
			((FormulaFieldDefinition)(((FieldObject)rptTemp.ReportDefinition.ReportObjects["fldAutoNumTrans"]).DataSource)).Text = "'" + autoNumTrans.ToString()  + "'";
			((FormulaFieldDefinition)(((FieldObject)rptTemp.ReportDefinition.ReportObjects["fldDiffNumTrans"]).DataSource)).Text = "'" + diffNumTrans.ToString()  + "'";

			((FormulaFieldDefinition)(((FieldObject)rptTemp.ReportDefinition.ReportObjects["fldManUnits"]).DataSource)).Text = "'" + manUnits.ToString() + "'";
			((FormulaFieldDefinition)(((FieldObject)rptTemp.ReportDefinition.ReportObjects["fldAutoUnits"]).DataSource)).Text = "'" + autoUnits.ToString() + "'";
			((FormulaFieldDefinition)(((FieldObject)rptTemp.ReportDefinition.ReportObjects["fldDiffUnits"]).DataSource)).Text = "'" + diffUnits.ToString() + "'";
			((FormulaFieldDefinition)(((FieldObject)rptTemp.ReportDefinition.ReportObjects["fldManQuantity"]).DataSource)).Text = "'" + manQty.ToString() + "'";
			((FormulaFieldDefinition)(((FieldObject)rptTemp.ReportDefinition.ReportObjects["fldAutoQuantity"]).DataSource)).Text = "'" + autoQty.ToString() + "'";
			((FormulaFieldDefinition)(((FieldObject)rptTemp.ReportDefinition.ReportObjects["fldDiffQuantity"]).DataSource)).Text = "'" + diffQty.ToString() + "'";
			((FormulaFieldDefinition)(((FieldObject)rptTemp.ReportDefinition.ReportObjects["fldManAmount"]).DataSource)).Text = "'" + manAmt.ToString("C") + "'";
			((FormulaFieldDefinition)(((FieldObject)rptTemp.ReportDefinition.ReportObjects["fldAutoAmount"]).DataSource)).Text = "'" + autoAmt.ToString("C") + "'";
			((FormulaFieldDefinition)(((FieldObject)rptTemp.ReportDefinition.ReportObjects["fldDiffAmount"]).DataSource)).Text = "'" + diffAmt.ToString("C") + "'";

			((FormulaFieldDefinition)(((FieldObject)rptTemp.ReportDefinition.ReportObjects["fldBatchDate"]).DataSource)).Text = "'" + ((DateTime)dsData.Tables["BaseInfo"].Rows[0]["BatchDate"]).ToString("MM/dd/yyyy")  + "'";

			((FormulaFieldDefinition)(((FieldObject)rptTemp.ReportDefinition.ReportObjects["fldUsername"]).DataSource)).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
			((FormulaFieldDefinition)(((FieldObject)rptTemp.ReportDefinition.ReportObjects["fldFacility"]).DataSource)).Text = "'" + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";

			((FormulaFieldDefinition)(((FieldObject)rptTemp.ReportDefinition.ReportObjects["fldReportName"]).DataSource)).Text = "'A/R Manual Entry Post'";
			((FormulaFieldDefinition)(((FieldObject)rptTemp.ReportDefinition.ReportObjects["fldReportNum"]).DataSource)).Text = "'FIN366'";

			string SaveFile;
			int FileNumber;
			// Probes report0.pdf, report1.pdf, and so on for the first name that does not exist
			// yet. A FileNotFoundException marks a free name and stops the search, while any other
			// error, such as a file locked by another process, moves on to the next number. If no
			// free name is found, the loop ends at 999999.
			for (FileNumber=0; FileNumber<999999; FileNumber++)
			{
				try
				{
					SaveFile = AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + FileNumber.ToString()  + ".pdf";
					FileStream fs = new FileStream(SaveFile, FileMode.Open, FileAccess.Read);
					fs.Close();
				}
				catch (System.IO.FileNotFoundException)
				{
					break;
				}
				catch
				{
					continue;
				}
			}

			// Rebuilt outside the loop because the assignment inside the try block is not
			// definitely assigned for the compiler; it uses the FileNumber the search stopped on.
			SaveFile = AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + FileNumber.ToString()  + ".pdf";

			ExportOptions CrExportOptions;

			DiskFileDestinationOptions CrDiskFileDestinationOptions = new DiskFileDestinationOptions();

			CrExportOptions = rptTemp.ExportOptions;

			CrExportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
			CrExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;

			CrDiskFileDestinationOptions.DiskFileName = SaveFile;
			CrExportOptions.DestinationOptions = CrDiskFileDestinationOptions;

			// Writes the PDF to SaveFile, overwriting nothing, since the probe picked an unused
			// name.
			rptTemp.Export();

			if (UploadFile == true)
			{
				//Save the file for later printing
				FormFileUpload UploadForm = new FormFileUpload();
				// Shown modelessly and owned by the containing form, so the export flow continues
				// while the upload runs.
				UploadForm.StartPosition = FormStartPosition.CenterParent;
				UploadForm.Show(this.ParentForm);

				//Setup the File Info
				StringBuilder Notes = new StringBuilder();

				// The notes are built line by line: the optional marker first, then the report
				// name, batch date, batch number and the batch's free-text notes.
				if (this.strExtra.Length > 0)
				{
					Notes.AppendLine(this.strExtra);
				}

				Notes.AppendLine("Report Name: A/R Manual Entry Post");
				Notes.AppendLine("Batch Date: " + ((DateTime)dsData.Tables["BaseInfo"].Rows[0]["BatchDate"]).ToString("MM/dd/yyyy"));
				Notes.AppendLine("Batch #: " + BatchID.ToString());
				Notes.AppendLine("Notes: " + dsData.Tables["BaseInfo"].Rows[0]["Notes"].ToString());

				UploadForm.UploadFile(SaveFile, "AutoSaving Report File. Please wait.", 0x22, Notes.ToString(), true, "pdf", ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID);
			}

			// Kept in a field so the VisibleChanged handler can release it once the panel is
			// hidden.
			objEditReport = rptTemp;
			crystalReportViewer1.ReportSource = objEditReport;

			((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "AR Manual Entry Finish");
			this.Visible = true;
			Cursor.Current = Cursors.Default;

			return SaveFile;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here; the report object is released
			// separately when the panel becomes hidden.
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
			// PanelManualARFinish
			// 
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.crystalReportViewer1);
			this.Name = "PanelManualARFinish";
			this.Size = new System.Drawing.Size(800, 600);
			this.VisibleChanged += new System.EventHandler(this.PanelManualARFinish_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Relies on ParentPanel having been set by Initialize. It hides and drops the first panel
		/// in the cached PanelList if the list has any, then appends the detail panel's own parent
		/// panel and reinitialises it.
		/// </summary>
		private void btnFinish_Click(object sender, System.EventArgs e)
		{
			ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");

			if (PanelList.Count>0)
			{
				((Control)PanelList[0]).Visible=false;
				PanelList.RemoveAt(0);
			}

			PanelList.Add(ParentPanel.ParentPanel);
			ParentPanel.ParentPanel.Initialize();
		}

		private void PanelManualARFinish_VisibleChanged(object sender, System.EventArgs e)
		{
			// Any exception from disposing is swallowed, including the case where no report was
			// ever built because access was denied.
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
