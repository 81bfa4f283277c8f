/*
 * Builds a payment-posting report for one batch from summary and payment datasets, exports it as a
 * PDF into the application's temp folder, can hand that file to an upload form, and shows the
 * report in the embedded viewer. Initialize takes a parent posting panel and payment mode, which
 * the Finish button later uses to go back to an earlier panel through the cached panel list.
 * SaveReportFile instead reloads a batch by ID and regenerates the report with no parent panel.
 * The built report is kept in a field and disposed whenever the panel becomes hidden.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using Velreto.Client.Common;
using Velreto.Client.FileInterface;

namespace Velreto.Client.Billing
{
	public class PanelPaymentFinishStandard : Velreto.Client.Common.CustomUserControl
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private Velreto.Client.Common.VelretoButton btnFinish;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set by Initialize; btnFinish_Click walks up from this panel's own ParentPanel to find
		/// the panel to return to.
		/// </summary>
		private PanelPaymentPostStandard ParentPanel;
		/// <summary>
		/// In btnFinish_Click, 1 and 2 pick the type that ParentPanel.ParentPanel is cast to, and
		/// every other value takes the standard detail path.
		/// </summary>
		private int PaymentMode;
		/// <summary>
		/// Holds the report last built so that the VisibleChanged handler can dispose it when the
		/// panel is hidden.
		/// </summary>
		private CrystalDecisions.CrystalReports.Engine.ReportClass objEditReport;
		/// <summary>
		/// Placed before the upload description. It is empty unless SaveReportFile has run on this
		/// instance, and once set it stays set for later calls.
		/// </summary>
		private string strExtra = "";

		public PanelPaymentFinishStandard()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Always returns false.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}
		/// <summary>
		/// Loads the batch into a new posting panel, then passes its datasets and payor name with a
		/// null parent and mode 0. Returns the PDF path, or an empty string if the access check
		/// hides the panel.
		/// </summary>
		public string SaveReportFile(int BatchID, bool UploadFile)
		{
			strExtra = "***REGENERATION***\r\n";
			PanelPaymentPostStandard objPaymentPanel = new PanelPaymentPostStandard();
			objPaymentPanel.LoadData(BatchID, true);
			return Initialize(objPaymentPanel.dsSummary, objPaymentPanel.dsPayments, null, 0, BatchID, objPaymentPanel.PayorName, UploadFile);
		}
		/// <summary>
		/// This overload always uploads and discards the returned path.
		/// </summary>
		public void Initialize(DataSet dsSummary, DataSet dsPayments, PanelPaymentPostStandard ParentPanel, int PaymentMode, int ProcessPaymentLogID, string PayorName)
		{
			Initialize(dsSummary, dsPayments, ParentPanel, PaymentMode, ProcessPaymentLogID, PayorName, true);
		}
		/// <summary>
		/// Doubles single quotes so the value can sit inside a single-quoted Crystal formula
		/// literal. For example, O'Neil becomes O''Neil and is wrapped as 'O''Neil'. Null gives an
		/// empty string.
		/// </summary>
		private static string FormulaText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}
		private string Initialize(DataSet dsSummary, DataSet dsPayments, PanelPaymentPostStandard ParentPanel, int PaymentMode, int ProcessPaymentLogID, string PayorName, bool UploadFile)
		{
			this.ParentPanel = ParentPanel;
			this.PaymentMode = PaymentMode;
			RptPaymentPostStandardNew objReport;
			int intCounter;
			string strPath;
			CrystalDecisions.Shared.ExportOptions objExportOptions;
			CrystalDecisions.Shared.DiskFileDestinationOptions objDiskOptions;

			// A level numerically above READ_WRITE hides the panel and returns before any report
			// is built.
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Process Payment Finish Standard", "", 0, true)>(int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return string.Empty;
			}
			// The wait cursor is set back to the default just before the path is returned.
			Cursor.Current = Cursors.WaitCursor;

			int intCount = 0;
			decimal decAmount = 0;
			int intManualCount = 0;
			decimal decManualAmount = 0;
			// The calculated count and total come from every PaymentDetail row.
			foreach (DataRow dr in dsPayments.Tables["PaymentDetail"].Rows)
			{
				intCount++;
				decAmount += Convert.ToDecimal(dr["PaymentAmount"]);
			}
			// PaymentLog row 0 holds the manually entered item count and total, so that table
			// needs at least one row.
			intManualCount = (int)dsPayments.Tables["PaymentLog"].Rows[0]["ItemCount"];
			decManualAmount = Convert.ToDecimal(dsPayments.Tables["PaymentLog"].Rows[0]["TotalAmount"]);
		
			// For example, 10 detail rows totalling 500.00 against manual figures of 8 and 450.00
			// give differences of 2 and 50.00.
			int intCalcCount = intCount - intManualCount;
			decimal decCalcAmount = decAmount - decManualAmount;

			// The main report reads PaymentSummary and the first subreport reads PaymentGLDetail.
			// Each named formula field then gets its text as a single-quoted literal, with amounts
			// in the current culture's currency format and dates as MM/dd/yyyy.
			objReport = new RptPaymentPostStandardNew();
			objReport.Database.Tables["PaymentSummary"].SetDataSource(dsSummary.Tables["PaymentSummary"]);
			objReport.Subreports[0].Database.Tables["PaymentGLDetail"].SetDataSource(dsSummary.Tables["PaymentGLDetail"]);
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldPayor"]).DataSource).Text = "'" + FormulaText(PayorName) + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + FormulaText(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName) + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldManualItems"]).DataSource).Text = "'" + intManualCount.ToString() + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldManualAmount"]).DataSource).Text = "'" + decManualAmount.ToString("C") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldCalcItems"]).DataSource).Text = "'" + intCount.ToString() + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldCalcAmount"]).DataSource).Text = "'" + decAmount.ToString("C") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldDiffItems"]).DataSource).Text = "'" + intCalcCount.ToString() + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldDiffAmount"]).DataSource).Text = "'" + decCalcAmount.ToString("C") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Process Payment Post'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN354'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldBatchNumber"]).DataSource).Text = "'" + ProcessPaymentLogID.ToString() + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldTransDate"]).DataSource).Text = "'" + ((DateTime)dsPayments.Tables["PaymentLog"].Rows[0]["TransDate"]).ToString("MM/dd/yyyy") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldBeginDate"]).DataSource).Text = "'" + ((DateTime)dsPayments.Tables["PaymentLog"].Rows[0]["StartDate"]).ToString("MM/dd/yyyy") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldEndDate"]).DataSource).Text = "'" + ((DateTime)dsPayments.Tables["PaymentLog"].Rows[0]["EndDate"]).ToString("MM/dd/yyyy") + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldPaymentType"]).DataSource).Text = "'" + dsPayments.Tables["PaymentLog"].Rows[0]["Transtype"].ToString() + "'";
			((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + FormulaText(((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName) + "'";

			// Probes temp\reportN.pdf upward from N = 0. A missing file throws
			// FileNotFoundException and ends the loop, which leaves N at the first unused name.
			// Any other exception, such as a locked file, is swallowed and the next N is tried. If
			// report0 and report1 exist, the result is report2.pdf.
			for (intCounter = 0; intCounter < 999999; intCounter++)
			{
				try
				{
					strPath = AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + intCounter.ToString() + ".pdf";
					FileStream fs;
					fs = new FileStream(strPath, FileMode.Open, FileAccess.Read);
					fs.Close();
				}
				catch (FileNotFoundException)
				{
					break;
				}
				catch (Exception)
				{}
			}

			// Rebuilt from the final counter, which is 999999 if the loop never found a free name.
			strPath = AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + intCounter.ToString() + ".pdf";

			objExportOptions = new CrystalDecisions.Shared.ExportOptions();
			objDiskOptions = new CrystalDecisions.Shared.DiskFileDestinationOptions();

			// The options object created just above is replaced by the report's own ExportOptions,
			// so the settings below apply to this report's export.
			objExportOptions = objReport.ExportOptions;
			objExportOptions.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
			objExportOptions.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
			objDiskOptions.DiskFileName = strPath;
			objExportOptions.DestinationOptions = objDiskOptions;
			// Writes the PDF to strPath before any upload and before the viewer is bound.
			objReport.Export();

			// The upload form is shown modelessly, owned by the parent form. It receives the
			// exported path and a description made of strExtra followed by one batch field per
			// line.
			if (UploadFile)
			    {
				FormFileUpload objUpload = new FormFileUpload();
				objUpload.StartPosition = FormStartPosition.CenterParent;
				objUpload.Show(base.ParentForm);
				string strDescription = strExtra;
				
				strDescription += "Report Name: Process Payment Post\r\n";
				strDescription += "Payor: " + PayorName + "\r\n";
				// The batch ID is taken from the PaymentLog row, not from the ProcessPaymentLogID
				// parameter.
				strDescription += "Batch ID: " + dsPayments.Tables["PaymentLog"].Rows[0]["ProcessPaymentLogID"].ToString() + "\r\n";
				strDescription += "Begin Date: " + ((DateTime)dsPayments.Tables["PaymentLog"].Rows[0]["StartDate"]).ToString("MM/dd/yyyy") + "\r\n";
				strDescription += "End Date: " + ((DateTime)dsPayments.Tables["PaymentLog"].Rows[0]["EndDate"]).ToString("MM/dd/yyyy") + "\r\n";
				strDescription += "Payment Type: " + dsPayments.Tables["PaymentLog"].Rows[0]["Transtype"].ToString() + "\r\n";
				strDescription += "Transaction Date: " + ((DateTime)dsPayments.Tables["PaymentLog"].Rows[0]["TransDate"]).ToString("MM/dd/yyyy") + "\r\n";
				objUpload.UploadFile(strPath, "AutoSaving Report File. Please wait.", 8, strDescription, true, "pdf", ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID);	
			    }

			// The viewer and the disposal field share the same report object.
			objEditReport = objReport;
			crystalReportViewer1.ReportSource = objReport;
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Process Payment Finish Standard");
			// Made visible only after panel security has been applied to the controls.
			this.Visible = true;
			Cursor.Current = Cursors.Default;
			// Path of the exported PDF, which the SaveReportFile caller receives.
			return strPath;
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			// PanelPaymentFinishStandard
			// 
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.crystalReportViewer1);
			this.Name = "PanelPaymentFinishStandard";
			this.Size = new System.Drawing.Size(800, 600);
			this.VisibleChanged += new System.EventHandler(this.PanelPaymentFinishStandard_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Hides and removes the first entry of the cached PanelList if it has one. It then appends
		/// the panel found at ParentPanel.ParentPanel.ParentPanel and calls its Initialize. For
		/// example, mode 2 casts the grandparent to PanelPaymentDetailEpisode.
		/// </summary>
		private void btnFinish_Click(object sender, System.EventArgs e)
		{
			ArrayList arrPanelList = (ArrayList)Cache.GetCacheObject("PanelList");

			if ( arrPanelList.Count > 0 )
			{
				((Control)arrPanelList[0]).Visible = false;
				arrPanelList.RemoveAt(0);
			}

			// Each mode branch returns so that it does not fall through to the standard path
			// below.
			if (PaymentMode == 1)
			{
				arrPanelList.Add(((PanelUnappliedCash)ParentPanel.ParentPanel).ParentPanel);
				((PanelUnappliedCash)ParentPanel.ParentPanel).ParentPanel.Initialize();
				return;
			}
			if (PaymentMode == 2)
				{
				arrPanelList.Add(((PanelPaymentDetailEpisode)ParentPanel.ParentPanel).ParentPanel);
				((PanelPaymentDetailEpisode)ParentPanel.ParentPanel).ParentPanel.Initialize();
				return;
				}

			// Any mode other than 1 or 2, including the 0 passed by SaveReportFile, is treated as
			// the standard detail panel.
			arrPanelList.Add(((PanelPaymentDetailStandard)ParentPanel.ParentPanel).ParentPanel);
			((PanelPaymentDetailStandard)ParentPanel.ParentPanel).ParentPanel.Initialize();
		}

		/// <summary>
		/// Disposes the report on hide. Any exception is ignored, including the one thrown when no
		/// report has been built yet and the field is still null.
		/// </summary>
		private void PanelPaymentFinishStandard_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!this.Visible)
			{
				try
				{
					objEditReport.Dispose();
				}
				catch (Exception)
				{
				}
			}
		}
	}
}
