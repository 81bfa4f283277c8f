/*
 * A panel that turns a monthly income batch into a report, files it as a PDF and shows it.
 * Initialize checks the user's access, loads the given dataset into the report and fills the
 * report's header formula fields. It then exports a PDF to the first free temp file name, uploads
 * that file with tagging text and shows the report in the viewer. The Finish button puts the
 * parent panel back in the cached panel list and reinitializes it. Hiding the panel disposes the
 * report, so Initialize must run before either of these uses its fields.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.FileInterface;

namespace Velreto.Client.Billing
{
	public class PanelFinishNAMI : Velreto.Client.Common.CustomUserControl
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private Velreto.Client.Common.VelretoButton btnFinish;
		private CrystalDecisions.CrystalReports.Engine.ReportClass objEditReport;
		
		
		private System.ComponentModel.Container components = null;
		private System.Data.DataSet dsNAMI;
		private int ProcessNAMILogID;
		private System.DateTime NAMIDate;
		private PanelProcessNAMI ParentPanel;
		public PanelFinishNAMI()
		{
			InitializeComponent();			
		}
		public bool CheckEditMode()
		{			
			return false;
		}
		
		public void Initialize(int ProcessNAMILogID,System.Data.DataSet dsData,PanelProcessNAMI ParentPanel,System.DateTime NAMIDate)
		{
			Velreto.Client.SecurityContext sc = (Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext");			
			
			dsNAMI = dsData;
			this.ProcessNAMILogID = ProcessNAMILogID;
			this.NAMIDate = NAMIDate;
			
			// An access level above READ_WRITE hides the panel and skips all report work, so
			// ParentPanel and objEditReport stay unset.
			if (sc.CheckAccess("Finish Monthly Income", "", 0, true) > (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
				this.Visible = false;
			else
			{
				RptProcessNAMINew rpt = new RptProcessNAMINew();
				
				// Each formula field below gets its text as a quoted formula string. Single quotes
				// are doubled so a name with an apostrophe stays valid, and + "" turns a null name
				// into an empty one.
				rpt.SetDataSource(dsNAMI);

				((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text = "'" + (sc.OrgUnitName + "").Replace("'", "''") + "'";
				((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldProcessDate"]).DataSource).Text = "'" + this.NAMIDate.ToString("MM/dd/yyyy") + "'";

				((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text = "'Process Monthly Income Post'";
				((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldReportNumber"]).DataSource).Text = "'FIN252'";
				((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text = "'" + (sc.UserName + "").Replace("'", "''") + "'";

				//Temporary Report
				string Source;
				// i lives outside the loop because its final value picks the file name. If
				// report0.pdf and report1.pdf exist and report2.pdf is missing, the loop stops at
				// i = 2.
				int i=0;
				for(;i<999999;i++)
				{
					// Any other exception, such as a locked file, counts the name as taken and
					// moves on to the next index.
					try
					{
						Source=System.AppDomain.CurrentDomain.BaseDirectory + @"temp\report" + i.ToString() + ".pdf";
						System.IO.FileStream fs = new System.IO.FileStream(Source,System.IO.FileMode.Open,System.IO.FileAccess.Read);
						fs.Close();
						
					}
					catch (System.IO.FileNotFoundException)
					{
						break;
					}
					catch (Exception)
					{
					}
				}

				// Rebuilt here because the assignment inside the try is not definitely assigned
				// after the loop.
				Source=System.AppDomain.CurrentDomain.BaseDirectory + @"temp\report" + i.ToString() + ".pdf";

				CrystalDecisions.Shared.ExportOptions	crExportOptions = new CrystalDecisions.Shared.ExportOptions();
				CrystalDecisions.Shared.DiskFileDestinationOptions crDiskFileDestinationOptions = new CrystalDecisions.Shared.DiskFileDestinationOptions();

				CrystalDecisions.Shared.ExportOptions crExportOptions2 = rpt.ExportOptions;
				{
					// The PDF format and disk destination must be set before Export, which writes
					// to Source.
					crExportOptions2.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
					crExportOptions2.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;

					crDiskFileDestinationOptions.DiskFileName = Source;
					crExportOptions2.DestinationOptions = crDiskFileDestinationOptions;
				}
				
				rpt.Export();

				FormFileUpload FormUpload = new FormFileUpload();
				FormUpload.StartPosition=FormStartPosition.CenterParent;
				// Show is modeless, so the upload form opens without blocking this method.
				FormUpload.Show(ParentForm);
				
				// The tagging text records the report name and number, the batch ID and the
				// process date for the uploaded file.
				string Tagging="Report Name: Process Monthly Income Post - FIN252\r\n" +
					"Batch ID: " + this.ProcessNAMILogID.ToString() + "\r\n" +
					"Process Date: " + this.NAMIDate.ToString("MM/dd/yyyy") + "\r\n";
				

				FormUpload.UploadFile(Source,"AutoSaving Report File. Please wait.",10,Tagging,true,"pdf",sc.UserID);
				
				// Kept so that VisibleChanged can dispose the report when the panel is hidden.
				objEditReport = rpt;
				
				this.crystalReportViewer1.ReportSource = rpt;
				sc.SetPanelSecurity(this.Controls,"Finish Monthly Income");

				this.ParentPanel=ParentPanel;
				this.Visible=true;
			}

			
		}
	
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
			this.crystalReportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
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
			this.btnFinish.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnFinish.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnFinish.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnFinish.Icon = "";
			this.btnFinish.Location = new System.Drawing.Point(717, 566);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Size = new System.Drawing.Size(75, 23);
			this.btnFinish.TabIndex = 1;
			this.btnFinish.Text = "Finish";
			this.btnFinish.UseVisualStyleBackColor = false;
			this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
			// 
			// PanelFinishNAMI
			// 
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.crystalReportViewer1);
			this.Name = "PanelFinishNAMI";
			this.Size = new System.Drawing.Size(800, 600);
			this.VisibleChanged += new System.EventHandler(this.PanelFinishNAMI_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnFinish_Click(object sender, System.EventArgs e)
		{
			ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");

			// With an empty list the parent panel is only added, and nothing is hidden.
			if(PanelList.Count > 0)
			{
				((Control)PanelList[0]).Visible=false;
				PanelList.RemoveAt(0);
			}
			
			PanelList.Add(ParentPanel);
			// ParentPanel is set only when Initialize passed the access check.
			ParentPanel.Initialize();
		}

		private void PanelFinishNAMI_VisibleChanged(object sender, EventArgs e)
		{

			if(!this.Visible)
			{
				try
				{
					// The empty catch also covers a null report when Initialize hid the panel
					// before creating one.
					objEditReport.Dispose();
				}
				catch
				{}
				
			}

			
		}
	}
}
