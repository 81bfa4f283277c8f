/*
 * Sends a remittance file to the billing server for processing, shows the result as an edit report
 * or an error report in a Crystal viewer, and on Post writes the accepted payment lines to the
 * server as a payment batch. Initialize must run first: it checks access, calls ProcessRemittance,
 * copies the returned rows into dsEdit and dsError, and picks a report class from RuleType and
 * FunctionName. SetupEditReport and SetupErrorReport fill the formula fields of the one shared
 * report object and swap its data source, so the viewer and any export show whichever of the two
 * ran last. Posting inserts a payment log, sends the detail rows in pages, exports both reports to
 * PDF for upload, and then puts a payment-detail panel in its place in the cached PanelList.
 * Cancel swaps the parent panel back in.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data; 
using System.Windows.Forms;
using System.Web;
using System.Web.Services.Protocols;
using System.IO;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	public class PanelMedicaidRemittancePost : CustomUserControl
	{
		/// <summary>
		/// Used in the report name only when RuleType is 2.
		/// </summary>
		private string PayorName="";
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private Velreto.Client.Common.VelretoButton btnPost;
		private System.ComponentModel.Container components = null;
		private DataSet dsRemittance;
		private DataSet dsEdit;
		private DataSet dsError;
		/// <summary>
		/// Kept from Initialize so the report headers, the batch row and the upload notes all use
		/// the same transaction date.
		/// </summary>
		private DateTime TransDate;
		private Velreto.Client.Common.CustomComboBox cmbReportType;
		/// <summary>
		/// Stays false while Initialize sets the combo's index, so the SelectedIndexChanged handler
		/// does not rebuild the report; Initialize calls the matching setup method itself.
		/// </summary>
		private bool Initialized;
		/// <summary>
		/// One report instance serves both the edit and the error view. It is disposed whenever the
		/// panel is hidden.
		/// </summary>
		private CrystalDecisions.CrystalReports.Engine.ReportClass objReport;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private string FunctionName="";
		private PanelMedicaidRemittance ParentPanel;
		/// <summary>
		/// Read from the cached xRemittance row. It picks the report class and name, and only
		/// RuleType 0 fills the TotalCharges field.
		/// </summary>
		private int RuleType;
		private System.Windows.Forms.Label lblNoException;

		public PanelMedicaidRemittancePost()
		{
			InitializeComponent();
		}
		/// <summary>
		/// RuleType is tested before FunctionName, so RuleType 1 or 2 wins even for the summary or
		/// auto functions. For example, RuleType 2 with PayorName "X" gives "X Remittance";
		/// RuleType 0 with any other function gives the default "Medicaid Remittance".
		/// </summary>
		private string GetReportName()
		{
			
			string ReportName="Medicaid Remittance";
			if(this.RuleType==1)
				ReportName = "Medicare Remittance";
			else if(this.RuleType == 2)
				ReportName = this.PayorName + " Remittance";
			else if(this.FunctionName == "ProcessSummary835")
				ReportName = "Summary Remittance";
			else if(this.FunctionName == "ProcessAuto835")
				ReportName = "Automatic Remittance";
			return ReportName;
		}
		/// <summary>
		/// Turns a value into a Crystal formula string literal by wrapping it in single quotes and
		/// doubling any embedded quote. For example, St. Mary's becomes 'St. Mary''s'.
		/// </summary>
		private static string FormulaText(string Value)
		{
			return "'" + Value.Replace("'", "''") + "'";
		}
		/// <summary>
		/// xRemittanceID must match a row in the cached xRemittance table; otherwise arRows[0]
		/// throws before anything is shown.
		/// </summary>
		public void Initialize(int xRemittanceID,string Filename,DateTime TransDate,int Filter,DateTime FilterDate,PanelMedicaidRemittance ParentPanel,string PayorName)
		{
			this.PayorName = PayorName;
			this.ParentPanel = ParentPanel;
			SecurityContext objSecurity=(SecurityContext) Cache.GetCacheObject("SecurityContext");
			// A result above READ_WRITE hides the panel and returns at once, with no server call
			// and no report built.
			if(objSecurity.CheckAccess("Payment Remittance Post","",0,true) > (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return;
			}

			Cursor.Current = Cursors.WaitCursor;
			this.Initialized=false;
			this.TransDate = TransDate;
			Velreto.ServerProxy.Billing oServer = new Velreto.Server.Billing();
			
			// 600000 ms is ten minutes for this proxy's calls, ProcessRemittance included.
			oServer.Timeout = 600000;
			System.Data.DataRow[] arRows;
			arRows= ((DataSet) Cache.GetCacheObject("InsuranceSupport")).Tables["xRemittance"].Select("xRemittanceID = " + xRemittanceID.ToString());
			this.RuleType = (int) arRows[0]["RuleType"];
			this.FunctionName = arRows[0]["FunctionName"].ToString();
			// This mirrors the tests in GetReportName: only RuleType 0 with a function other than
			// the summary or auto 835 uses the Medicaid layout, and every other case uses the
			// Medicare layout.
			if(this.RuleType == 0 && this.FunctionName != "ProcessSummary835" && this.FunctionName != "ProcessAuto835")
				this.objReport = new RptMedicaidRemittance();
			else
				this.objReport = new RptMedicareRemittance();
			// FilterDate is marked Unspecified so it is sent without a time-zone offset attached.
			this.dsRemittance = oServer.ProcessRemittance(xRemittanceID,Filename,arRows[0]["ModuleName"].ToString(),arRows[0]["FunctionName"].ToString(),this.RuleType,((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID,Filter,DateTime.SpecifyKind(FilterDate,DateTimeKind.Unspecified),((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());
			DataTable tbl = new DataTable("ReportData");
			// Clone copies the PaymentDetail schema without rows. dsEdit and dsError get identical
			// ReportData tables, so either can be bound to the same report.
			tbl = dsRemittance.Tables["PaymentDetail"].Clone();
			tbl.TableName = "ReportData";
			this.dsEdit = new DataSet("ReportDS");
			this.dsError = new DataSet("ReportDS");
			this.dsEdit.Tables.Add(tbl);
			this.dsError.Tables.Add(tbl.Clone());
			foreach(DataRow rw in dsRemittance.Tables["PaymentDetail"].Rows)
			{
				dsEdit.Tables["ReportData"].ImportRow(rw);
			}
			// Every error row is imported. ImportRow fills only the columns whose names match the
			// PaymentDetail schema.
			foreach(DataRow rw in dsRemittance.Tables["PaymentDetailErrors"].Rows)
			{
				if(this.RuleType == 0 || this.RuleType == 2)
				{
					dsError.Tables["ReportData"].ImportRow(rw);
				}
				else
				{
					dsError.Tables["ReportData"].ImportRow(rw);
				}
			}
			// The item order matters: index 0 is the edit report and index 1 the error report,
			// which is what the combo handler's SelectedIndex+1 switch expects.
			this.cmbReportType.Items.Clear();
			cmbReportType.Items.Add("Edit Report");
			cmbReportType.Items.Add("Error Report");
			this.cmbReportType.SelectedIndex=0;
			
			// When errors exist, the combo is shown and the error report opens first. Otherwise
			// the label replaces the combo, so only the edit report can be viewed.
			if(dsError.Tables["ReportData"].Rows.Count > 0)
			{
				lblNoException.Visible=false;
				cmbReportType.Visible=true;
				this.cmbReportType.SelectedIndex=1;
				SetupErrorReport();
			}
			else
			{
				lblNoException.Visible=true;
				cmbReportType.Visible=false;
				
				SetupEditReport();
			}
			
			this.crystalReportViewer1.ReportSource = this.objReport;
			Initialized=true;
			objSecurity.SetPanelSecurity(this.Controls,"Payment Remittance Post");
			this.Visible=true;
			Cursor.Current = Cursors.Default;
		}
		public bool CheckEditMode()
		{
			return false;
		}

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
			this.btnPost = new Velreto.Client.Common.VelretoButton();
			this.cmbReportType = new Velreto.Client.Common.CustomComboBox();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.lblNoException = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// crystalReportViewer1
			// 
			this.crystalReportViewer1.ActiveViewIndex = -1;
			this.crystalReportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
				| System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
			this.crystalReportViewer1.EnableDrillDown = false;
			this.crystalReportViewer1.Location = new System.Drawing.Point(8, 32);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.ShowCloseButton = false;
			this.crystalReportViewer1.ShowGroupTreeButton = false;
			this.crystalReportViewer1.ShowParameterPanelButton = false;
			this.crystalReportViewer1.ShowRefreshButton = false;
			this.crystalReportViewer1.Size = new System.Drawing.Size(784, 526);
			this.crystalReportViewer1.TabIndex = 0;
			this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
			// 
			// btnPost
			// 
			this.btnPost.AccessibleName = "Post Button";
			this.btnPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPost.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnPost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnPost.Icon = "go_24";
			this.btnPost.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPost.Location = new System.Drawing.Point(626, 564);
			this.btnPost.Name = "btnPost";
			this.btnPost.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
			this.btnPost.ReadOnlyDisabled = false;
			this.btnPost.Size = new System.Drawing.Size(80, 32);
			this.btnPost.TabIndex = 1;
			this.btnPost.Text = "Post";
			this.btnPost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPost.UseVisualStyleBackColor = false;
			this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
			// 
			// cmbReportType
			// 
			this.cmbReportType.AccessibleName = "Report Type";
			this.cmbReportType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbReportType.Location = new System.Drawing.Point(8, 8);
			this.cmbReportType.Name = "cmbReportType";
			this.cmbReportType.Size = new System.Drawing.Size(128, 21);
			this.cmbReportType.TabIndex = 2;
			this.cmbReportType.SelectedIndexChanged += new System.EventHandler(this.cmbReportType_SelectedIndexChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(712, 564);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblNoException
			// 
			this.lblNoException.AutoSize = true;
			this.lblNoException.Location = new System.Drawing.Point(5, 11);
			this.lblNoException.Name = "lblNoException";
			this.lblNoException.Size = new System.Drawing.Size(161, 13);
			this.lblNoException.TabIndex = 8;
			this.lblNoException.Text = "No Remittance Errors Generated";
			// 
			// PanelMedicaidRemittancePost
			// 
			this.Controls.Add(this.lblNoException);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.cmbReportType);
			this.Controls.Add(this.btnPost);
			this.Controls.Add(this.crystalReportViewer1);
			this.Name = "PanelMedicaidRemittancePost";
			this.Size = new System.Drawing.Size(800, 600);
			this.VisibleChanged += new System.EventHandler(this.PanelMedicaidRemittancePost_VisibleChanged);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Posting runs in this order: build the detail rows, insert the batch log to get its ID,
		/// send the detail in pages, export and upload both reports, then swap panels. A
		/// closed-period answer from the log insert stops it before any detail is sent.
		/// </summary>
		private void btnPost_Click(object sender, System.EventArgs e)
		{

			Cursor.Current = Cursors.WaitCursor;
			Velreto.ServerProxy.Billing oServer = new Velreto.Server.Billing();

			//create new dataset to to import into server
			DataSet dsLog = new DataSet("ProcessPaymentDS");
			// Built by hand with no rows yet. ProcessPaymentLogID stays empty until the log insert
			// returns an ID.
			DataTable dtLog = new DataTable("ProcessPaymentDetail");
			dtLog.Columns.Add("ProcessPaymentLogID",typeof(int));
			dtLog.Columns.Add("ARID",typeof(int));
			dtLog.Columns.Add("Amount",typeof(Decimal));
			dtLog.Columns.Add("FullFlag",typeof(int));
			dtLog.Columns.Add("PendCode1",typeof(string));
			dtLog.Columns.Add("PendCode2",typeof(string));
			dtLog.Columns.Add("PendCode3",typeof(string));
			dtLog.Columns.Add("ClaimReferenceNumber",typeof(string));
			dtLog.Columns.Add("Notes",typeof(string));
			dtLog.Columns.Add("NoteFlag",typeof(int));
			dtLog.Columns.Add("xPaymentPendStatusID",typeof(int));
			dtLog.Columns.Add("GLAccount",typeof(string));
			dtLog.Columns.Add("GLAccountID",typeof(int));
			dsLog.Tables.Add(dtLog);

			int TransCount=0;
			decimal AmountPaid=0.0M;

			foreach(System.Data.DataRow rw in this.dsEdit.Tables["ReportData"].Rows)
			{
				// Only rows with AROK above 0 are posted, and only when the History column is
				// absent or not "1". For example, rows (AROK 1, 10.00), (AROK 0, 5.00) and (AROK
				// 1, History "1", 7.00) give TransCount 1 and AmountPaid 10.00.
				if((int) rw["AROK"] > 0)
				{
					if(!dsEdit.Tables["ReportData"].Columns.Contains("History") || rw["History"].ToString() != "1")
					{
						TransCount++;
						AmountPaid = AmountPaid + Convert.ToDecimal(rw["PaidAmount"]);
						System.Data.DataRow newrow = dsLog.Tables["ProcessPaymentDetail"].NewRow();
						newrow["Amount"] = Convert.ToDecimal(rw["PaidAmount"]);
						newrow["ARID"] = (int) rw["PaymentARID"];
						newrow["FullFlag"] = 0;
						newrow["ClaimReferenceNumber"] = rw["ClaimReferenceNum"].ToString();
						newrow["Notes"] = "";
						newrow["NoteFlag"] = 0;
						newrow["xPaymentPendStatusID"] = 0;
						// "00000" means no code and becomes an empty PendCode. Only Error1 sets
						// the pend status: 2 when Code is DENY, otherwise 1. Error2 and Error3
						// leave the status at 0.
						if(rw["Error1"].ToString() != "00000")
						{
							newrow["PendCode1"] =rw["Error1"].ToString();
							if(rw["Code"].ToString() == "DENY")
								newrow["xPaymentPendStatusID"] = 2; //denied
							else
								newrow["xPaymentPendStatusID"] = 1;
						}
						else
							newrow["PendCode1"] = "";
						if(rw["Error2"].ToString() != "00000")
							newrow["PendCode2"] =rw["Error2"].ToString();
						else
							newrow["PendCode2"] = "";

						if(rw["Error3"].ToString() != "00000")
							newrow["PendCode3"] =rw["Error3"].ToString();
						else
							newrow["PendCode3"] = "";
						// The non-short-circuit | still yields a plain OR. NoteFlag becomes 1 when
						// any pend code or a claim reference number is present.
						if(newrow["PendCode1"].ToString().Length > 0 | newrow["PendCode2"].ToString().Length > 0 | newrow["PendCode3"].ToString().Length > 0 | newrow["ClaimReferenceNumber"].ToString().Length > 0)
							newrow["NoteFlag"] = 1;
						newrow["GLAccountID"] = 0;
						newrow["GLAccount"] = "";
						dsLog.Tables["ProcessPaymentDetail"].Rows.Add(newrow);
					}
				}
			}
			// Create New Table
			DataSet dsBatchAdd = new DataSet("AddDS");
			// One summary row for the whole batch; its ItemCount and TotalAmount come from the
			// loop above.
			DataTable tblLog = new DataTable("PaymentLog");
			tblLog.Columns.Add("BatchDate",typeof(DateTime));
			tblLog.Columns.Add("ItemCount",typeof(int));
			tblLog.Columns.Add("TotalAmount",typeof(Decimal));
			tblLog.Columns.Add("TransDate",typeof(DateTime));
			tblLog.Columns.Add("xPaymentTransactionID",typeof(int));
			tblLog.Columns.Add("StartDate",typeof(DateTime));
			tblLog.Columns.Add("EndDate",typeof(DateTime));
			tblLog.Columns.Add("PayorID",typeof(int));
			tblLog.Columns.Add("xPaymentInterfaceID",typeof(int));
			tblLog.Columns.Add("ShowZero",typeof(int));
			tblLog.Columns.Add("UserName",typeof(string));
			tblLog.Columns.Add("UserID",typeof(int));
			tblLog.Columns.Add("FacilityID",typeof(int));
			tblLog.Columns.Add("SummaryMode",typeof(int));
			tblLog.Columns.Add("FromBalance",typeof(decimal));
			tblLog.Columns.Add("ToBalance",typeof(decimal));
			tblLog.Columns.Add("DateType",typeof(int));
			tblLog.Columns.Add("TotalGLAmount",typeof(Decimal));
			tblLog.Columns.Add("EpisodeID",typeof(int));
			tblLog.Columns.Add("RemittanceFlag",typeof(int));
			dsBatchAdd.Tables.Add(tblLog);
			//insert into batch log and get xProcessPaymentLogID
			DataRow rwBatch = dsBatchAdd.Tables["PaymentLog"].NewRow();
			rwBatch["BatchDate"] = DateTime.Now;
			rwBatch["ItemCount"] = TransCount;
			rwBatch["TotalAmount"] = AmountPaid;
			rwBatch["TransDate"] = this.TransDate;
			rwBatch["xPaymentTransactionID"] = 1;
			// StartDate and EndDate come from the first BaseInfo row; the cast throws if either is
			// DBNull.
			rwBatch["StartDate"] = (DateTime) dsRemittance.Tables["BaseInfo"].Rows[0]["StartDate"];
			rwBatch["EndDate"] = (DateTime) dsRemittance.Tables["BaseInfo"].Rows[0]["EndDate"];
			rwBatch["PayorID"] = 0;
			rwBatch["xPaymentInterfaceID"] = 0;
			rwBatch["ShowZero"] = 1;
			rwBatch["UserName"] = ((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserName;
			rwBatch["UserID"] = ((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserID;
			rwBatch["FacilityID"] = ((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitID;
			rwBatch["SummaryMode"] = 0;
			rwBatch["FromBalance"] = System.DBNull.Value;
			rwBatch["ToBalance"] = System.DBNull.Value;
			rwBatch["DateType"]=0;
			rwBatch["EpisodeID"]=0;
			rwBatch["RemittanceFlag"]=1;
			rwBatch["TotalGLAmount"] = 0;
			dsBatchAdd.Tables["PaymentLog"].Rows.Add(rwBatch);

			// The batch dataset goes through TZProcessDataSet before it is sent, as the detail
			// datasets do below.
			Velreto.Client.Common.CommonFunctions.TZProcessDataSet(dsBatchAdd,"server","server");
			int ProcessPaymentLogID=oServer.InsertProcessPaymentLog(dsBatchAdd,((SecurityContext) Cache.GetCacheObject("SecurityContext")).GenerateKey());
			// -74 means the transaction date is in a closed period: the user is told, and no
			// detail rows or reports are sent. Any other value is used as the new log ID.
			if(ProcessPaymentLogID == -74)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show("Transaction Date is in a closed period and can not be posted.");
				return;
			}
			// Set ProcessPaymentLogID
            foreach (object rw in dsLog.Tables["ProcessPaymentDetail"].Rows)
            {
                ((DataRow)rw)["ProcessPaymentLogID"] = ProcessPaymentLogID;
            }
            Velreto.Client.Common.CommonFunctions.TZProcessDataSet(dsLog, "server", "server");
            // An empty copy of the detail schema, used as the buffer for one page.
            DataSet dsAdd = dsLog.Clone();
            Velreto.Client.Common.CommonFunctions.TZProcessDataSet(dsAdd, "server", "server");
            // Pages hold 8000 rows. With 17000 rows, pages 0, 1 and 2 carry 8000, 8000 and 1000
            // rows, then i becomes 24000 and the loop ends. With zero rows, no detail call is
            // made.
            int PageSize = 8000;
            int page = 0;
            for (int i = 0; i < dsLog.Tables["ProcessPaymentDetail"].Rows.Count; i = page * PageSize)
            {
                for (int j = page * PageSize; j < (page + 1) * PageSize; j++)
                {
                    if (j >= dsLog.Tables["ProcessPaymentDetail"].Rows.Count) break;
                    dsAdd.Tables["ProcessPaymentDetail"].ImportRow(dsLog.Tables["ProcessPaymentDetail"].Rows[j]);
                }
                // The first page goes through UpdatePaymentDetail and every later page through
                // UpdatePaymentDetailAppend, all under the same log ID.
                if (page == 0) oServer.UpdatePaymentDetail(ProcessPaymentLogID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, 1, dsAdd, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                else oServer.UpdatePaymentDetailAppend(ProcessPaymentLogID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, 1, dsAdd, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // Emptying the buffer keeps each page from resending the rows of the page before
                // it.
                dsAdd.Tables["ProcessPaymentDetail"].Clear();
                page++;
            }
            Cursor.Current = Cursors.Default;

			// The report is rebound to the edit data before the first export, whichever view the
			// user had open.
			SetupEditReport();
              Cursor.Current = Cursors.WaitCursor;

            // Upload Edit Report
            int i2;
			Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"temp");
			// Tries report0.pdf, report1.pdf and so on until opening one throws
			// FileNotFoundException, and uses that name. Any other exception, such as a locked
			// file, counts as taken and moves on. If report0 and report1 exist, the name is
			// report2.pdf.
			for(i2=0;i2<999999;i2++)
			{
				string tip;
				tip = System.AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + i2.ToString() + ".pdf";
				try
				{
					FileStream fs = new FileStream(tip,System.IO.FileMode.Open,System.IO.FileAccess.Read);
					fs.Close();
				}
				catch(System.IO.FileNotFoundException)
				{
					break;
				}
				catch(Exception)
				{
				}
			}
			string fileN = System.AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + i2.ToString() + ".pdf";
			CrystalDecisions.Shared.ExportOptions CrExportOptions;
			CrystalDecisions.Shared.DiskFileDestinationOptions CrDiskFileDestinationOptions = new CrystalDecisions.Shared.DiskFileDestinationOptions();
			// These are the shared report's export options, so the export writes whatever data
			// source the report holds at this point.
			CrExportOptions =  this.objReport.ExportOptions;
		    CrExportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
			CrExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
			CrDiskFileDestinationOptions.DiskFileName = fileN;
			CrExportOptions.DestinationOptions = CrDiskFileDestinationOptions;
			this.objReport.Export();
			Velreto.Client.FileInterface.FormFileUpload frmUpload = new Velreto.Client.FileInterface.FormFileUpload();
			frmUpload.StartPosition = FormStartPosition.CenterParent;
			frmUpload.Show(this.ParentForm);
			string ReportName = GetReportName();
			// The notes saved with the upload hold the report name, remittance number, transaction
			// date and provider number, one per line.
			string ReportAnnotation = "Report Name: " + ReportName + "\r\n";
			ReportAnnotation = ReportAnnotation + "Remittance Number: " + this.dsRemittance.Tables["BaseInfo"].Rows[0]["RemittanceNumber"].ToString()+ "\r\n";
			ReportAnnotation = ReportAnnotation + "Transaction Date: " + this.TransDate.ToString("MM/dd/yyyy") + "\r\n";
			ReportAnnotation = ReportAnnotation + "Provider Number: " + this.dsRemittance.Tables["BaseInfo"].Rows[0]["ProviderNumber"].ToString()+ "\r\n";
			frmUpload.UploadFile(fileN,"AutoSaving Report File. Please wait.",6,ReportAnnotation,true,"pdf",((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserID);

			// Upload Error Report
			SetupErrorReport();
			Cursor.Current = Cursors.WaitCursor;
			// The same probe runs again. Because the edit PDF now exists, it picks a later name,
			// and the error report is exported even when dsError has no rows.
			Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"temp");
			for(i2=0;i2<999999;i2++)
			{
				string tip;
				tip = System.AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + i2.ToString() + ".pdf";
				try
				{
					FileStream fs = new FileStream(tip,System.IO.FileMode.Open,System.IO.FileAccess.Read);
					fs.Close();
				}
				catch(System.IO.FileNotFoundException)
				{
					break;
				}
				catch(Exception)
				{
				}
			}
			fileN = System.AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + i2.ToString() + ".pdf";
			CrExportOptions =  this.objReport.ExportOptions;
		    CrExportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
			CrExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
			// The destination options object is reused, pointed at the new file name.
			CrDiskFileDestinationOptions.DiskFileName = fileN;
			CrExportOptions.DestinationOptions = CrDiskFileDestinationOptions;
			this.objReport.Export();
			Velreto.Client.FileInterface.FormFileUpload frmUpload1 = new Velreto.Client.FileInterface.FormFileUpload();
			frmUpload1.StartPosition = FormStartPosition.CenterParent;
			frmUpload1.Show(this.ParentForm);
			// The error upload's notes add " Error Report" to the name; the other lines match the
			// edit upload.
			ReportAnnotation = "Report Name: " + ReportName + " Error Report\r\n";
			ReportAnnotation = ReportAnnotation + "Remittance Number: " + this.dsRemittance.Tables["BaseInfo"].Rows[0]["RemittanceNumber"].ToString()+ "\r\n";
			ReportAnnotation = ReportAnnotation + "Transaction Date: " + this.TransDate.ToString("MM/dd/yyyy") + "\r\n";
			ReportAnnotation = ReportAnnotation + "Provider Number: " + this.dsRemittance.Tables["BaseInfo"].Rows[0]["ProviderNumber"].ToString()+ "\r\n";
			frmUpload1.UploadFile(fileN,"AutoSaving Report File. Please wait.",6,ReportAnnotation,true,"pdf",((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserID);

			Cursor.Current = Cursors.Default;
			ArrayList panels;
  			// PanelList is a shared cached list whose first entry is treated as the panel on
  			// screen: it is hidden and removed, and the new panel is added in its place. Cancel
  			// follows the same pattern.
  			panels =(ArrayList) Cache.GetCacheObject("PanelList");
			if(panels.Count > 0)
			{
				((Control) panels[0]).Visible=false;
				panels.RemoveAt(0);
			}
			PanelPaymentDetailStandard pmnt = new PanelPaymentDetailStandard();
			PanelPaymentBatch pmntBatch = new PanelPaymentBatch();
			pmntBatch.Dock=DockStyle.Fill;
			pmnt.Dock=DockStyle.Fill;

			// The batch panel is added, initialized and hidden, then passed to the detail panel,
			// which is initialized with the new log ID.
			this.Parent.Controls.Add(pmntBatch);
			this.Parent.Controls.Add(pmnt);
			pmntBatch.Initialize();
			pmntBatch.Visible=false;
			panels.Add(pmnt);
			pmnt.Initialize(ProcessPaymentLogID,pmntBatch);
		}
		/// <summary>
		/// Fills the header formula fields with report number FIN351, binds dsEdit and refreshes.
		/// Posting calls it too, so it can run outside the combo handler.
		/// </summary>
		public void SetupEditReport()
		{
			Cursor.Current = Cursors.WaitCursor;
			string ReportName = GetReportName();
			((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = FormulaText(((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitName);
			((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN351'";
			((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = FormulaText(ReportName);
			((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldUserName"]).DataSource).Text = FormulaText(((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserName);
			((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldProvider"]).DataSource).Text = "'" + this.dsRemittance.Tables["BaseInfo"].Rows[0]["ProviderNumber"].ToString()+ "'";
			((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldRemitNo"]).DataSource).Text = "'" + this.dsRemittance.Tables["BaseInfo"].Rows[0]["RemittanceNumber"].ToString()+ "'";
			((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldLocatorCode"]).DataSource).Text = "'" + this.dsRemittance.Tables["BaseInfo"].Rows[0]["LocatorCode"].ToString()+ "'";
			((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldTotalClaims"]).DataSource).Text = "'" + this.dsRemittance.Tables["BaseInfo"].Rows[0]["TotalClaims"].ToString() + "'";
			// TotalCharges is shown as currency when the value is a decimal. If the cast fails,
			// the raw text is used instead. The outer catch leaves the field as it was if the
			// fallback throws as well.
			if(this.RuleType == 0)
			{
				try
				{
					try
					{
						((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldTotalCharges"]).DataSource).Text = "'" + ((decimal) this.dsRemittance.Tables["BaseInfo"].Rows[0]["TotalCharges"]).ToString("C") + "'";
					}
					catch
					{
						((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldTotalCharges"]).DataSource).Text = "'" + this.dsRemittance.Tables["BaseInfo"].Rows[0]["TotalCharges"].ToString()+ "'";
					}
				}
				catch
				{
				}
			}
			// TotalPaid follows the same currency-or-raw fallback, for every RuleType, but has no
			// outer guard.
			try
			{
				((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldTotalPaid"]).DataSource).Text = "'" + ((decimal) this.dsRemittance.Tables["BaseInfo"].Rows[0]["TotalPaid"]).ToString("C") + "'";
			}
			catch
			{
				((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldTotalPaid"]).DataSource).Text = "'" + this.dsRemittance.Tables["BaseInfo"].Rows[0]["TotalPaid"].ToString() + "'";
			}
			((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldTransDate"]).DataSource).Text = "'" + TransDate.ToString("MM/dd/yyyy") + "'";
			// Binding the data before Refresh means the viewer and any export read the new rows
			// and field text.
			objReport.SetDataSource(dsEdit);
			objReport.Refresh();
			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// Same fields as the edit report, but with number FIN352, " Error" added to the name, and
		/// dsError as the data. Totals are shown as raw text, not currency.
		/// </summary>
		public void SetupErrorReport()
		{
			Cursor.Current = Cursors.WaitCursor;
			string ReportName = GetReportName();
			((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = FormulaText(((SecurityContext) Cache.GetCacheObject("SecurityContext")).OrgUnitName);
			((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN352'";
			((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = FormulaText(ReportName + " Error");
			((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldUserName"]).DataSource).Text = FormulaText(((SecurityContext) Cache.GetCacheObject("SecurityContext")).UserName);
			((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldProvider"]).DataSource).Text = "'" + this.dsRemittance.Tables["BaseInfo"].Rows[0]["ProviderNumber"].ToString()+ "'";
			((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldRemitNo"]).DataSource).Text = "'" + this.dsRemittance.Tables["BaseInfo"].Rows[0]["RemittanceNumber"].ToString()+ "'";
			((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldLocatorCode"]).DataSource).Text = "'" + this.dsRemittance.Tables["BaseInfo"].Rows[0]["LocatorCode"].ToString()+ "'";
			((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldTotalClaims"]).DataSource).Text = "'" + this.dsRemittance.Tables["BaseInfo"].Rows[0]["TotalClaims"].ToString() + "'";
			if(this.RuleType == 0)
			{
				try
				{
					((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldTotalCharges"]).DataSource).Text = "'" + this.dsRemittance.Tables["BaseInfo"].Rows[0]["TotalCharges"].ToString()+ "'";
				}
				catch
				{
				}
			}
			((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldTotalPaid"]).DataSource).Text = "'" + this.dsRemittance.Tables["BaseInfo"].Rows[0]["TotalPaid"].ToString()+ "'";
			((FormulaFieldDefinition)((FieldObject) this.objReport.ReportDefinition.ReportObjects["fldTransDate"]).DataSource).Text = "'" + TransDate.ToString("MM/dd/yyyy") + "'";
			objReport.SetDataSource(dsError);
			objReport.Refresh();
			Cursor.Current = Cursors.Default;
		}

		private void cmbReportType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.Initialized)
			{
				// Index 0 maps to 1 (edit) and index 1 maps to 2 (error). Any other index, such as
				// -1, falls to the edit report.
				int xReport = this.cmbReportType.SelectedIndex+1;
				switch(xReport)
				{
					case 2:
						SetupErrorReport();
						this.crystalReportViewer1.ReportSource = this.objReport;
						break;
					default:
						SetupEditReport();
						this.crystalReportViewer1.ReportSource = this.objReport;
						break;
				}
			}
		}

		/// <summary>
		/// Nothing is posted. The current panel is swapped for the parent remittance panel, which
		/// is initialized again.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			ArrayList panels;
  			panels =(ArrayList) Cache.GetCacheObject("PanelList");
			if(panels.Count > 0)
			{
				((Control) panels[0]).Visible=false;
				panels.RemoveAt(0);
			}
			panels.Add(this.ParentPanel);
			ParentPanel.Initialize();
		}

		/// <summary>
		/// Once the panel is hidden, the report is disposed, so Initialize must run again before
		/// the report is used. Errors are swallowed, including the null report left when the access
		/// check hid the panel.
		/// </summary>
		private void PanelMedicaidRemittancePost_VisibleChanged(object sender, System.EventArgs e)
		{
			if(!this.Visible)
			{
				try
				{
					this.objReport.Dispose();
				}
				catch
				{
				}
			}
		}
	}
}
