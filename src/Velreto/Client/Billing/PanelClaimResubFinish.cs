/*
 * Builds and shows the report for a posted claim resubmit batch, files a PDF copy of it, and leads
 * back to an earlier panel when the user finishes. Initialize does the work in order. It checks
 * access, loads the batch from the server, and fills the report's formula fields from the first
 * BaseInfo row. It then exports a PDF to the first unused temp file name, uploads that file with a
 * text description, and shows the report in the viewer. The Finish button swaps the first entry of
 * the cached panel list for the panel three ParentPanel steps up and re-initializes that panel.
 * Hiding this panel disposes the report kept by Initialize.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Velreto.Client.Common;
using Velreto.Client.FileInterface;
using System.Text;
namespace Velreto.Client.Billing
{
	public class PanelClaimResubFinish : Velreto.Client.Common.CustomUserControl
	{
		public void Initialize(int BatchID, PanelClaimResubPost ParentPanel)
		{
			// If the returned access level is numerically above READ_WRITE, the panel is hidden
			// and the method returns before the server is called or any field is set.
			if(((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Claims Resubmit Finish",System.String.Empty,SystemDefiniedStatus.New,true) > (int)AccessLevel.READ_WRITE)
			{
				this.Visible = false;
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			Velreto.ServerProxy.Billing objServer = new Velreto.Server.Billing();
			this.BatchID = BatchID;
			this.ParentPanel = ParentPanel;

			DataSet ds = objServer.ProcessClaimResubBatchSelect(BatchID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			RptClaimResubBatch rpt = new RptClaimResubBatch();
			// Each formula field below is given a single-quoted literal, and quotes inside the
			// text are doubled, so A'B becomes 'A''B'. The values come from row 0 of BaseInfo, so
			// that row must exist and its date columns must hold DateTime values, or the lookups
			// and casts throw.
			rpt.SetDataSource(ds);
			((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldFacility"].DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
			((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text = "'FIN258'";
			((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldReportName"].DataSource).Text = "'Claim Resubmit Post'";
			((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldUserName"].DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
			((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldBatchNumber"].DataSource).Text = "'" + this.BatchID.ToString() + "'";
			((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldBatchDate"].DataSource).Text = "'" + ((DateTime)ds.Tables["BaseInfo"].Rows[0]["BatchDate"]).ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldBeginDate"].DataSource).Text = "'" + ((DateTime)ds.Tables["BaseInfo"].Rows[0]["StartDate"]).ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldEndDate"].DataSource).Text = "'" + ((DateTime)ds.Tables["BaseInfo"].Rows[0]["EndDate"]).ToString("MM/dd/yyyy") + "'";
			((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldFromBalance"].DataSource).Text = "'" + Convert.ToDecimal(ds.Tables["BaseInfo"].Rows[0]["FromBalance"]).ToString("C") + "'";
			((FormulaFieldDefinition)rpt.ReportDefinition.ReportObjects["fldToBalance"].DataSource).Text = "'" + Convert.ToDecimal(ds.Tables["BaseInfo"].Rows[0]["ToBalance"]).ToString("C") + "'";
			
			int intCounter;
			string strFilePath;

			// Probes report0.pdf, report1.pdf and so on. A file that opens already exists, so the
			// loop moves on. FileNotFoundException stops the loop at the first free number, and
			// any other failure also skips that number. For example, if report0 and report1 exist,
			// intCounter ends at 2.
			for (intCounter=0;intCounter<999999;intCounter++)
			{
				try
				{
					// Check if file exists with its full path    
					strFilePath = System.AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + intCounter.ToString() + ".pdf";
					FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
					fs.Close();
				}
				catch(FileNotFoundException)
				{
					break;
				}
				catch
				{
					continue;
				}
			}
			// C# does not count the assignment inside the try as definite, so the path is built
			// again here from the final counter.
			strFilePath = System.AppDomain.CurrentDomain.BaseDirectory + "temp\\report" + intCounter.ToString() + ".pdf";

			ExportOptions expOp = new ExportOptions();
			DiskFileDestinationOptions DiskOpts=new DiskFileDestinationOptions();
			// The export settings are set on the report's own ExportOptions, and DiskOpts carries
			// the target file name.
			ExportOptions CrExportOptions = rpt.ExportOptions;
			CrExportOptions.ExportFormatType=ExportFormatType.PortableDocFormat;
			CrExportOptions.ExportDestinationType=ExportDestinationType.DiskFile;
			DiskOpts.DiskFileName=strFilePath;
			CrExportOptions.DestinationOptions=DiskOpts;
			rpt.Export();
			FormFileUpload objEditFormFileUpload=new FormFileUpload();
			objEditFormFileUpload.StartPosition=System.Windows.Forms.FormStartPosition.CenterParent;
			// The upload form is shown modeless, with this panel's form as its owner.
			objEditFormFileUpload.Show(this.ParentForm);
			
			StringBuilder strDescription=new StringBuilder();

			strDescription.AppendLine("Report Name: Claim Resub Post - BIL790");
			strDescription.AppendLine("Batch ID: " + this.BatchID.ToString());
			strDescription.AppendLine("Batch Date: " + ((DateTime)ds.Tables["BaseInfo"].Rows[0]["BatchDate"]).ToString("MM/dd/yyyy"));
			strDescription.AppendLine("Begin Date: " + ((DateTime)ds.Tables["BaseInfo"].Rows[0]["StartDate"]).ToString("MM/dd/yyyy"));
			strDescription.AppendLine("End Date: " + ((DateTime)ds.Tables["BaseInfo"].Rows[0]["EndDate"]).ToString("MM/dd/yyyy"));
			strDescription.AppendLine("From Balance: " + Convert.ToDecimal(ds.Tables["BaseInfo"].Rows[0]["FromBalance"]).ToString("C"));
			strDescription.AppendLine("To Balance: " + Convert.ToDecimal(ds.Tables["BaseInfo"].Rows[0]["ToBalance"]).ToString("C"));
			// ToString turns a DBNull note into an empty string.
			strDescription.AppendLine("Notes: " + ds.Tables["BaseInfo"].Rows[0]["Notes"].ToString());

			objEditFormFileUpload.UploadFile(strFilePath,"AutoSaving Report File. Please wait.", SystemDefiniedCategories.Report, strDescription.ToString(), true, "pdf", ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID);
			// The report is kept so the VisibleChanged handler can dispose it later.
			this.objEditReport=rpt;
			crystalReportViewer1.ReportSource=rpt;
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls,"Claims Resubmit Finish");
			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// Always false, because this panel holds no editable state.
		/// </summary>
		public bool CheckEditMode()
		{
			return false;
		}
		public PanelClaimResubFinish()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		#region Component Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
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
			// PanelClaimResubFinish
			// 
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.crystalReportViewer1);
			this.Name = "PanelClaimResubFinish";
			this.Size = new System.Drawing.Size(800, 600);
			this.VisibleChanged += new System.EventHandler(this.PanelClaimResubFinish_VisibleChanged);
			this.ResumeLayout(false);

		}
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private Velreto.Client.Common.VelretoButton btnFinish;
		/// <summary>
		/// Set by Initialize; Finish walks three ParentPanel steps up from it.
		/// </summary>
		private PanelClaimResubPost ParentPanel;

		#endregion

		private int BatchID;
		private CrystalDecisions.CrystalReports.Engine.ReportClass objEditReport;
		private System.ComponentModel.Container components = null;


		private void btnFinish_Click(object sender, System.EventArgs e)
		{
			// The cached PanelList must exist. Hiding its first entry can fire VisibleChanged on
			// this panel, which disposes the report, and that entry is removed before the target
			// panel is appended.
			ArrayList objPanelList=(ArrayList)Cache.GetCacheObject("PanelList");
			if(objPanelList.Count > 0)
			{
				((UserControl)objPanelList[0]).Visible = false;
				objPanelList.RemoveAt(0);
			}
			objPanelList.Add(this.ParentPanel.ParentPanel.ParentPanel);
			ParentPanel.ParentPanel.ParentPanel.Initialize();
		}

		private void PanelClaimResubFinish_VisibleChanged(object sender, System.EventArgs e)
		{
			// Every hide disposes the report. The empty catch absorbs the failure when
			// objEditReport was never set, such as after Initialize returned early.
			if(Visible == false)
			{
				try
				{
					this.objEditReport.Dispose();
				}
				catch
				{}
			} 
		}


	}
}
