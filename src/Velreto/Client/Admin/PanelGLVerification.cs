/*
 * Shows a Crystal Reports list of general-ledger mapping exceptions for the current org unit
 * inside a user control. Initialize checks access, then GetData starts a BackgroundWorker. Its
 * DoWork fetches the data set from the Maintenance service, totals the Qty column into ErrorCount
 * and drives a please-wait thread. RunWorkerCompleted then builds the report, fills its header
 * formulas from the cached SecurityContext and hands it to the viewer through ShowReport. dsData
 * and objReport are shared between the worker thread and the completion handler, which runs only
 * after DoWork returns.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Velreto.Client.Common;
using Velreto.Server;
#endregion

namespace Velreto.Client.Admin
{
    public class PanelGLVerification : CustomUserControl
    {
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Written on the worker thread and read in the completion handler; stays null when the
        /// call throws, and the report is then bound to null.
        /// </summary>
        DataSet dsData = null;
        rptGLVerification objReport;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Stays -1 when no data set came back or the call threw; otherwise it holds the sum of
        /// Qty, so rows with Qty 2 and 3 give 5.
        /// </summary>
        public int ErrorCount = -1;
        #region Constructor
        public PanelGLVerification()
        {
            InitializeComponent();
        }

        #endregion

        #region CheckEditMode
        /// <summary>
        /// Always returns false; the panel has no editable state.
        /// </summary>
        public bool CheckEditMode()
        {
            return false;
        }
        #endregion
        #region Initialize
        public void Initialize()
        {
            // Only a NO_ACCESS result hides the panel and skips loading; any other access level
            // loads data.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("General Ledger Admin", "", 0, true) == (int)AccessLevel.NO_ACCESS)
            {
                this.Visible = false;//do not display tab if no access at all.
                return;
            }
            GetData();
            this.Visible = true;
        }
        public void GetData()
        {
            // The single empty-string argument is unpacked in DoWork but not otherwise used.
            object[] input = new object[] { "" };
            BackgroundWorker b_Thread_GetData = new BackgroundWorker();

            b_Thread_GetData.DoWork += new DoWorkEventHandler(b_GetData_DoWork);
            b_Thread_GetData.RunWorkerCompleted += new RunWorkerCompletedEventHandler(b_GetData_RunWorkerCompleted);
            b_Thread_GetData.RunWorkerAsync(input);
            // Runs before the worker finishes, so the viewer gets whatever objReport already
            // holds, which is null on the first load; the completion handler sets it again.
            ShowReport();
            
        }
        void b_GetData_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] args = (object[])e.Argument;// no input parameters really needed...not needed for optimization
            System.Threading.Thread t_PleaseWait;
            t_PleaseWait = new Thread(new ThreadStart(StatusClass.ShowPleaseWait));
            t_PleaseWait.Start();
            DateTime start = DateTime.Now;
            int Count = 0;
            this.dsData = null;
            Maintenance maint = new Maintenance();

            // 300000 times 4 gives a timeout value of 1,200,000.
            maint.Timeout = 300000 * 4;

            try
            {
                dsData = maint.GLMappingVerification(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, DateTime.MinValue, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                if (dsData != null)
                {
                    ErrorCount = 0;
                    // Convert.ToInt32 throws on a DBNull Qty, which lands in the catch below and
                    // leaves ErrorCount partly summed.
                    foreach (DataRow dr in dsData.Tables[0].Rows)
                    {
                        ErrorCount += Convert.ToInt32(dr["Qty"]);
                    }
                }
            }
            catch (Exception ex)
            {
                this.dsData = null;
                // DoWork runs off the UI thread, so the error dialog is marshalled onto the
                // control's thread with Invoke.
                this.Invoke((MethodInvoker)delegate
                {
                    frmUnityError errForm = new frmUnityError();
                    errForm.Initialize(ex);
                    errForm.ShowDialog(this.Parent);
                });
            }


            // Setting 1 asks the please-wait thread to stop; waiting for 2 polls every 250 ms and
            // gives up after 20 tries, about 5 seconds, before the thread is aborted.
            StatusClass.Stopped = 1;
            while (StatusClass.Stopped != 2)
            {
                System.Threading.Thread.Sleep(250);
                Count += 1;
                if (Count == 20)
                    break;
            }
            System.Threading.Thread.Sleep(250);
            t_PleaseWait.Abort();
        }

        private void b_GetData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A new report object is built on each load; single quotes in names are doubled so
            // they stay valid inside the quoted formula strings, e.g. Main's becomes 'Main''s'.
            objReport = new rptGLVerification();

            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldFacility"]).DataSource).Text =
                "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldReportName"]).DataSource).Text =
                "'GL Mapping Exception List'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldReportNum"]).DataSource).Text =
                "'ADM408'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)((CrystalDecisions.CrystalReports.Engine.FieldObject)objReport.ReportDefinition.ReportObjects["fldUsername"]).DataSource).Text =
                "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
            objReport.SetDataSource(dsData);
            ShowReport();
        }

        #endregion
        private void ShowReport()
        {
            // Assigning ReportSource makes the viewer render the current objReport.
            this.crystalReportViewer1.ReportSource = objReport;
        }
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here; the viewer is released through the base class
            // along with the other child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region InitializeComponent
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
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
            this.crystalReportViewer1.Location = new System.Drawing.Point(3, 3);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowGroupTreeButton = false;
            this.crystalReportViewer1.ShowParameterPanelButton = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(774, 558);
            this.crystalReportViewer1.TabIndex = 1;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // PanelGLVerification
            // 
            this.Controls.Add(this.crystalReportViewer1);
            this.Name = "PanelGLVerification";
            this.Size = new System.Drawing.Size(780, 564);
            this.ResumeLayout(false);

        }
        #endregion
    }


}
