/*
 * Builds and shows a report at run time. Initialize reads ModuleName and ClassName from the Params
 * XML, creates that class by reflection, shows a wait form and starts a BackgroundWorker. b_DoWork
 * calls the object's public GetReport(ReportType, ReportID, Params) and reads its public dsData
 * field if it has one. b_RunWorkerCompleted then binds the result to the Crystal viewer or shows
 * the error, closes the wait form and enables the buttons. Back and Finish swap the cached
 * "PanelList" entry to the criteria or selection panel and re-initialize it, while Export writes
 * each non-empty table of dsData to its own CSV file.
 */
using System;
using System.IO;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using Microsoft.Win32;
using System.Collections;
using System.Threading;
using Velreto.Client.Common;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Report
{
	public class PanelViewReport : Common.CustomUserControl
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private Velreto.Client.Common.VelretoButton btnBack;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private System.ComponentModel.Container components = null;
		private int ReportType;
		private int ReportID;
		private string Params;
		private DateTime dtBegin = DateTime.Now;
		private PanelCriteria ParentPanel;
		private string ReportSecurity;
		private string TypeSecurity;
        private Velreto.Client.Common.VelretoButton btnExport;
        private System.Data.DataSet dsData;
        /// <summary>
        /// Report-building object created by reflection; assigned on the worker thread in b_DoWork.
        /// </summary>
        private object objGetReport;
        /// <summary>
        /// ReportClass returned by GetReport; it is null until a build succeeds.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportClass objReport;
        public System.Threading.Thread thdWait;
        /// <summary>
        /// Wait form shown while the report builds; closed on the error path in b_DoWork and again
        /// on completion.
        /// </summary>
        frmTestWait f = new frmTestWait();

		public PanelViewReport()
		{
			InitializeComponent();
		}

		public bool CheckEditMode()
		{
			return false;
		}

		public void Initialize(int ReportType, int ReportID, string Params, PanelCriteria ParentPanel, string TypeSecurity, string ReportSecurity)
		{
            // Export is shown only for one fixed account name, compared after lowercasing the
            // cached user name.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.ToLower() == "6naccess")
            {
                btnExport.Visible = true;
            }
            else
            {
                btnExport.Visible = false;
            }
                this.ReportID = ReportID;
                this.ReportType = ReportType;
                this.Params = Params;
                this.ParentPanel = ParentPanel;
                this.ReportSecurity = ReportSecurity;
                this.TypeSecurity = TypeSecurity;

                XmlDocument doc = new XmlDocument();
                // Params must be XML whose root Report element carries ModuleName and ClassName
                // attributes. If either is missing, SelectSingleNode returns null and reading
                // .Value throws.
                doc.LoadXml(Params);

                string ModuleName = doc.SelectSingleNode("/Report/@ModuleName").Value;
                string ClassName = doc.SelectSingleNode("/Report/@ClassName").Value;

                // This local hides the field; the field is filled in b_DoWork from the argument
                // array.
                Object objGetReport;

                Assembly ThisAssembly;
                // An empty ModuleName means the class lives in this assembly; otherwise ModuleName
                // is a path for Assembly.LoadFrom.
                if (ModuleName.Length == 0)
                    ThisAssembly = this.GetType().Assembly;
                else
                    ThisAssembly = Assembly.LoadFrom(ModuleName);

                // ClassName must be a full type name with a public parameterless constructor;
                // CreateInstance returns null if the type is not found.
                objGetReport = ThisAssembly.CreateInstance(ClassName);

                // The order is fixed: b_DoWork takes the first three entries as GetReport's
                // arguments and the fourth as the target.
                Object[] GetRep = new Object[4];
                GetRep[0] = ReportType;
                GetRep[1] = ReportID;
                GetRep[2] = Params;
                GetRep[3] = objGetReport;

                BackgroundWorker b = new BackgroundWorker();

                b.DoWork += new DoWorkEventHandler(b_DoWork);
                b.RunWorkerCompleted += new RunWorkerCompletedEventHandler(b_RunWorkerCompleted);


                // The wait form is shown, owned by this control, before the worker starts, so it
                // is up for the whole build.
                f.Show(this);
                b.RunWorkerAsync(GetRep);  
		}
        private void b_DoWork(object sender, DoWorkEventArgs e)
        {
            Object[] GetRep = new Object[4];
            Object[] _params = new Object[3];
            GetRep = (object[])e.Argument;
            _params[0] = GetRep[0];
            _params[1] = GetRep[1];
            _params[2] = GetRep[2];
            objGetReport = GetRep[3];

            DateTime Begin = DateTime.Now;
            try
            {
                // Invokes the public instance method GetReport by name with (ReportType, ReportID,
                // Params); its result must cast to ReportClass.
                objReport = (CrystalDecisions.CrystalReports.Engine.ReportClass)objGetReport.GetType().InvokeMember("GetReport", System.Reflection.BindingFlags.InvokeMethod |
                      System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, objGetReport, _params);
            }
            catch (Exception ex)
            {
                // The wait form is closed and the exception rethrown; BackgroundWorker then hands
                // it to b_RunWorkerCompleted as e.Error.
                f.Close();
                try
                {
                    Thread.Sleep(1000);
                }
                catch
                {
                }
                throw ex;
            }
            TimeSpan ts = DateTime.Now - Begin;
            // Holds the wait form up when a build finishes quickly. ts.Milliseconds is only the
            // millisecond part (0–999), so a 2.4 s build sleeps 400 + 1000 = 1400 ms.
            if (ts.TotalSeconds < 3)
            {
                Thread.Sleep(ts.Milliseconds + 1000);
            }

            dsData = null;
            try
            {
                // Reads a public instance field named dsData; if this fails, dsData stays null,
                // which Export reports as unsupported.
                dsData = (System.Data.DataSet)objGetReport.GetType().InvokeMember("dsData", System.Reflection.BindingFlags.GetField |
                        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, objGetReport, null);
            }
            catch
            {
                dsData = null;
            }

            // Sets StatusClassMulti's static StopThread flag to 1, then waits one second before
            // the worker returns.
            StatusClassMulti.StopThread = 1;
                Thread.Sleep(1000);
        }
        /// <summary>
        /// Raised after b_DoWork ends, whether it returned normally or threw.
        /// </summary>
        private void b_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else
            {
                crystalReportViewer1.ReportSource = objReport;
            }
            try
            {
                // Wrapped in try because the error path in b_DoWork may already have closed the
                // form.
                f.Close();
            }
            catch
            {
            }
            // The buttons stay disabled from the designer until the build finishes; after a
            // failed build objReport may still be null.
            this.btnBack.Enabled = this.btnCancel.Enabled = this.btnExport.Enabled = true;
            this.Visible = true;
        }
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.btnBack = new Velreto.Client.Common.VelretoButton();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnExport = new Velreto.Client.Common.VelretoButton();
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
			this.crystalReportViewer1.Size = new System.Drawing.Size(784, 544);
			this.crystalReportViewer1.TabIndex = 0;
			this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
			// 
			// btnBack
			// 
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnBack.Enabled = false;
			this.btnBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnBack.Icon = "arrow_back_vista_24";
			this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnBack.Location = new System.Drawing.Point(626, 558);
			this.btnBack.Name = "btnBack";
			this.btnBack.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnBack.ReadOnlyDisabled = false;
			this.btnBack.Size = new System.Drawing.Size(80, 32);
			this.btnBack.TabIndex = 2;
			this.btnBack.Text = "Back";
			this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Enabled = false;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Icon = "check_green_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(712, 558);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Finish";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnExport
			// 
			this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnExport.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnExport.Enabled = false;
			this.btnExport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnExport.Icon = "save_24";
			this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnExport.Location = new System.Drawing.Point(8, 558);
			this.btnExport.Name = "btnExport";
			this.btnExport.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.btnExport.ReadOnlyDisabled = false;
			this.btnExport.Size = new System.Drawing.Size(80, 32);
			this.btnExport.TabIndex = 4;
			this.btnExport.Text = "Export";
			this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnExport.UseVisualStyleBackColor = false;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// PanelViewReport
			// 
			this.Controls.Add(this.btnExport);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.crystalReportViewer1);
			this.Name = "PanelViewReport";
			this.Size = new System.Drawing.Size(800, 600);
			this.VisibleChanged += new System.EventHandler( this.PanelViewReport_VisibleChanged );
			this.ResumeLayout(false);
		}
      
        
		#endregion

		// -- BUTTON LOGIC -- //

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Finish returns to the report selection panel, the criteria panel's own parent, and
			// re-runs its Initialize, which reloads the report list.
			System.Collections.ArrayList prevPane = (System.Collections.ArrayList)Cache.GetCacheObject("PanelList");
			if(prevPane.Count > 0)
			{
				((Control)prevPane[0]).Visible = false;
				prevPane.RemoveAt(0);
			}
            // The built report is disposed and the export data dropped before leaving this panel.
            if (objReport != null)
                objReport.Dispose();
            dsData = null;
            prevPane.Add(ParentPanel.ParentPanel);
			ParentPanel.ParentPanel.Initialize(ReportType);
		}
		
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			System.Collections.ArrayList prevPane = (System.Collections.ArrayList)Cache.GetCacheObject("PanelList");
			if(prevPane.Count > 0)
			{
				((Control)prevPane[0]).Visible = false;
				prevPane.RemoveAt(0);
			}
            if (objReport != null)
                objReport.Dispose();
            dsData = null;
			prevPane.Add(ParentPanel);
			// Back returns to the criteria panel with the same report, security names and stored
			// Params.
			ParentPanel.Initialize(ReportType,ReportID,ParentPanel.ParentPanel,TypeSecurity,ReportSecurity,Params);
        }

        // onVisibleChanged
        private void PanelViewReport_VisibleChanged(object sender, System.EventArgs e)
        {
            // Disposes the report whenever the panel is hidden; the empty catch absorbs the
            // NullReferenceException when no report was built.
            if (!Visible)
            {
                try
                {
                    objReport.Dispose();
                    dsData = null;
                }
                catch
                {
                }
            }
        }

        private void btnExport_Click(object sender, System.EventArgs e)
        {
            string strRowData = "";

            if (dsData == null)
            {
                MessageBox.Show("This report does not yet support the export function.");
                return;
            }
            else if (MessageBox.Show("WARNING: The data you are about to export may contain HIPAA protected information. Please use appropriate methods when saving or sending this data. Do you want to continue?", "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                return;
            else
            {
                string lstrFileType = ".csv";

                // export it
                System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();

                // Built from the extension; ".csv" gives "csv files (*.csv)|*.csv|All files
                // (*.*)|*.*".
                dlg.Filter = lstrFileType.Substring(1) + " files (*" + lstrFileType.ToString() + ")|*" + lstrFileType.ToString() + "|All files (*.*)|*.*";
                dlg.FilterIndex = 1;
                dlg.RestoreDirectory = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Each table with at least one row gets its own file; empty tables are
                    // skipped.
                    for (int i = 0; i < dsData.Tables.Count; i++)
                    {
                        if (dsData.Tables[i].Rows.Count > 0)
                        {
                            string lstrFilePath = dlg.FileName;

                            if (dsData.Tables.Count > 0)
                            {
                                // The table name goes in before the last dot, so "C:\out\data.csv"
                                // with table "Main" becomes "C:\out\data~~Main.csv".
                                lstrFilePath = lstrFilePath.Insert(lstrFilePath.LastIndexOf('.'), "~~" + dsData.Tables[i].TableName);
                            }

                            // With append set to false, an existing file at that path is
                            // overwritten.
                            StreamWriter file = new StreamWriter(lstrFilePath, false);

                            if (file != null)
                            {
                                strRowData = "";

                                foreach (System.Data.DataColumn dc in dsData.Tables[i].Columns)
                                {
                                    // Fields are separated by commas, and a value containing a
                                    // comma is wrapped in double quotes, e.g. Smith, J becomes
                                    // "Smith, J". Other values are written exactly as ToString
                                    // returns them.
                                    if (strRowData.Length > 0)
                                        strRowData += ",";

                                    if (dc.ColumnName.Contains(","))
                                        strRowData += "\"";

                                    strRowData += dc.ColumnName;

                                    if (dc.ColumnName.Contains(","))
                                        strRowData += "\"";
                                }

                                // The first line holds the column names, written with the same
                                // quoting rule as the data rows.
                                file.WriteLine(strRowData);

                                foreach (System.Data.DataRow dr in dsData.Tables[i].Rows)
                                {
                                    strRowData = "";

                                    foreach (System.Data.DataColumn dc in dsData.Tables[i].Columns)
                                    {
                                        if (strRowData.Length > 0)
                                            strRowData += ",";

                                        if (dr[dc.ColumnName].ToString().Contains(","))
                                            strRowData += "\"";

                                        strRowData += dr[dc.ColumnName].ToString();

                                        if (dr[dc.ColumnName].ToString().Contains(","))
                                            strRowData += "\"";
                                    }

                                    file.WriteLine(strRowData);
                                }

                                file.Close();
                            }
                        }
                    }

                    MessageBox.Show("Data exported successfully");
                }
            }
        }

	}
}
