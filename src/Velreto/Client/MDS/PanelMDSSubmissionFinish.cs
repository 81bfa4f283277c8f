/*
 * Exports the given report to a PDF file in a temp folder under the application base directory,
 * then uploads that file with the report name and date range as parameters. If CheckAccess returns
 * a level above READ_WRITE the panel hides, otherwise the viewer shows the report. Whenever the
 * panel becomes invisible the report is disposed, so it must not be used afterwards. Finish hides
 * this panel and puts a new submission panel in the cached panel list.
 */
using System;
using System.Windows.Forms;
using System.IO; 
using Velreto.Client.MDSReport;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Summary description for PanelMDSSubmissionFinish.
	/// </summary>
	public class PanelMDSSubmissionFinish : Velreto.Client.Common.CustomUserControl
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer viewer;
		private Velreto.Client.Common.VelretoButton btnFinish;

		/// <summary>
		/// Kept so the VisibleChanged handler can dispose the report.
		/// </summary>
		private CrystalDecisions.CrystalReports.Engine.ReportClass objEditReport;

		private System.ComponentModel.Container components = null;
		private bool editmode = false;


        public PanelMDSSubmissionFinish(RptMDSSubmissionBatch rpt, DateTime dtBeginDate, DateTime dtEndDate)
        {
            InitializeComponent();

            objEditReport = rpt;


            string sPath = System.AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(sPath + @"temp");

            

            string sReportFilePath="";
            int i=0;
            // Probes report0.pdf, report1.pdf and so on by opening each for reading; the first
            // index whose open throws FileNotFoundException is used. Any other exception, such as
            // a locked file, is ignored and the next index is tried. With report0 and report1
            // present, i stops at 2 and the export goes to report2.pdf.
            while (i< 999999)
            {
                try
                {
                    sReportFilePath = sPath + @"temp\report" + i.ToString() + ".pdf";
				
                    FileStream fs = new FileStream(sReportFilePath,FileMode.Open,FileAccess.Read);
                    fs.Close(); 
                }
                catch (FileNotFoundException)
                {
                    break;
                }
                catch{};

                i++;
            }


            sReportFilePath = sPath + @"temp\report" + i.ToString() + ".pdf";
				
			
            CrystalDecisions.Shared.ExportOptions options = new CrystalDecisions.Shared.ExportOptions();
            CrystalDecisions.Shared.DiskFileDestinationOptions df = new CrystalDecisions.Shared.DiskFileDestinationOptions();
            // Replaced by the report's own export options, so the format and destination set below
            // are what rpt.Export uses.
            options=rpt.ExportOptions;
            options.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
            options.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
            df.DiskFileName = sReportFilePath;
            options.DestinationOptions = df;
            rpt.Export();
            

            Velreto.Client.FileInterface.FormFileUpload o = new Velreto.Client.FileInterface.FormFileUpload();
            o.Show();
            string sParams= "Report Name: MDS Processing Report\r\n";
            // Dates are written month/day/year.
            sParams += "Begin Date: " + dtBeginDate.ToString("MM/dd/yyyy") + "\r\n";
            sParams += "End Date: " + dtEndDate.ToString("MM/dd/yyyy") + "\r\n";
            

            // The user ID comes from the cached SecurityContext.
            o.UploadFile(sReportFilePath, "AutoSaving Report File. Please wait.", 28, sParams,true, "pdf",((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID); 

            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Processing Finish","",0, true) > (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
            {
                Visible = false;
            }
            else
            {
                viewer.ReportSource= rpt;
                Visible = true;
            }
        }


		#region IVelreto

		public bool CheckEditMode()
		{
			return this.editmode;
		}

		#endregion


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


		private void InitializeComponent()
		{
			this.viewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.btnFinish = new Velreto.Client.Common.VelretoButton();
			this.SuspendLayout();
			// 
			// viewer
			// 
			this.viewer.ActiveViewIndex = -1;
			this.viewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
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
			this.btnFinish.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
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
			// PanelMDSSubmissionFinish
			// 
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.viewer);
			this.Name = "PanelMDSSubmissionFinish";
			this.Size = new System.Drawing.Size(800, 600);
			this.VisibleChanged += new System.EventHandler(this.PanelMDSSubmissionFinish_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnFinish_Click(object sender, System.EventArgs e)
		{
			Visible = false;
			PanelMDSSubmission panel = new PanelMDSSubmission();
			panel.Initialize();
			panel.Parent = Parent;
			panel.Dock = System.Windows.Forms.DockStyle.Fill;
			// Drops the first cached panel, if there is one, before appending the new panel.
			if (((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).Count > 0)
			{
				((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
			}
			((System.Collections.ArrayList)Cache.GetCacheObject("PanelList")).Add(panel);
		}

		private void PanelMDSSubmissionFinish_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!this.Visible)
			{
				try
				{
					// Errors from disposing are ignored.
					objEditReport.Dispose();
				}
				catch 
				{}
			}
		}
	}
}
