/*
 * Two WinForms panels run the posting and finishing steps of a retro rate adjustment for one
 * batch. PanelRateAdjustmentPost fetches the batch detail from the server billing service and
 * shows it in a Crystal report. Its Post button runs the posting on a worker thread while a
 * progress form is polled, then MovetoFinish swaps in PanelRateAdjustmentFinish, which reuses the
 * same DataSet. The Finish panel exports its report to a PDF in a temp folder and uploads it with
 * a text log. Navigation between panels goes through the cached "PanelList" ArrayList: each move
 * hides and removes entry 0 and appends the next panel before calling its Initialize.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using Velreto.Server;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Client.FileInterface;
using CrystalDecisions.CrystalReports.Engine;


namespace Velreto.Client.Billing
{
    /// <summary>
    /// Final wizard step; MovetoFinish on the Post panel adds it to the container and to PanelList
    /// before calling Initialize.
    /// </summary>
    public class PanelRateAdjustmentFinish : CustomUserControl
    {
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private Velreto.Client.Common.VelretoButton btnFinish;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The Post panel that created this one; its own ParentPanel is the batch panel that Finish
        /// returns to.
        /// </summary>
        private PanelRateAdjustmentPost ParentPanel;
        private int BatchID;
        /// <summary>
        /// Kept so VisibleChanged can dispose the report once this panel is hidden.
        /// </summary>
        private CrystalDecisions.CrystalReports.Engine.ReportClass objEditReport;

        /// <summary>
        /// Always false, so this panel never reports unsaved edits.
        /// </summary>
        public bool CheckEditMode()
        {
            return false;
        }

        /// <summary>
        /// Uses the DataSet already fetched by the Post panel, so no server call happens here;
        /// RateAdjustmentBatch must have at least one row or Rows[0] throws.
        /// </summary>
        public void Initialize(int BatchID, PanelRateAdjustmentPost Parent, DataSet dsDetail)
        {

            //Check User Security
            SecurityContext objSecurity = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // On NO_ACCESS the panel hides and returns before any field is set, leaving
            // ParentPanel and objEditReport null.
            if (objSecurity.CheckAccess("Rate Adjustment Finish", "", 0, true) == (int)Velreto.Client.Common.AccessLevel.NO_ACCESS)
            {
                this.Visible = false;
                return;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            ParentPanel = Parent;
            this.BatchID = BatchID;
            // Sets the caption on the container that holds the Post panel.
            ParentPanel.Parent.Text = "Retro Rate Change Finish";


            RptRateAdjustment objReport = new RptRateAdjustment();
            objReport.SetDataSource(dsDetail);

            // Only the first batch row feeds the header formulas. Each formula is a quoted string
            // literal with embedded quotes doubled, so O'Neil becomes 'O''Neil'; dates use
            // MM/dd/yyyy and the amount uses the current culture's currency format.
            DataRow drFLDs = dsDetail.Tables["RateAdjustmentBatch"].Rows[0];
            ((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldPayor"].DataSource).Text = "'" + drFLDs["InsuranceName"].ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldBeginDate"].DataSource).Text = "'" + ((DateTime)drFLDs["BeginDate"]).ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldEndDate"].DataSource).Text = "'" + ((DateTime)drFLDs["EndDate"]).ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldAmount"].DataSource).Text = "'" + Convert.ToDecimal(drFLDs["Amount"]).ToString("C") + "'";
            ((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldUsername"].DataSource).Text = "'" + (objSecurity.UserName ?? "").Replace("'", "''") + "'";
            ((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldFacility"].DataSource).Text = "'" + (objSecurity.OrgUnitName ?? "").Replace("'", "''") + "'";
            ((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldReportName"].DataSource).Text = "'Rate Adjustment Post'";
            ((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text = "'FIN356'";

            // The loop below probes report0.pdf, report1.pdf and so on by opening each one for
            // read. The first FileNotFoundException stops it with i at the free index; any other
            // error, such as a locked file, is swallowed and the next index is tried. For example,
            // if report0 and report1 exist, i ends at 2.
            string fileName;
            //Look for a file name that is not currently used.
            int i = 0;
            // CreateDirectory succeeds quietly when the temp folder already exists.
            System.IO.Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + @"temp");
            for (; i < 999999; i++)
            {
                try
                {
                    fileName = AppDomain.CurrentDomain.BaseDirectory + "temp" + "\\" + "report" + i.ToString() + ".pdf";
                    System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    fs.Close();
                }
                catch (System.IO.FileNotFoundException)
                {
                    break;
                }
                catch { }
            }

            // Rebuilt after the loop because the assignment inside the try does not count as
            // definite assignment; if no break happened, i is 999999 and that name is used.
            fileName = AppDomain.CurrentDomain.BaseDirectory + "temp" + "\\" + "report" + i.ToString() + ".pdf";

            CrystalDecisions.Shared.ExportOptions CrExportOptions = new CrystalDecisions.Shared.ExportOptions();
            CrystalDecisions.Shared.DiskFileDestinationOptions CrDiskFileDestinationOptions = new CrystalDecisions.Shared.DiskFileDestinationOptions();
            {
                CrystalDecisions.Shared.ExportOptions objCrExportOptions;
                // The settings go on the report's own ExportOptions, so Export writes a PDF
                // straight to fileName.
                objCrExportOptions = objReport.ExportOptions;
                objCrExportOptions.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
                objCrExportOptions.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
                CrDiskFileDestinationOptions.DiskFileName = fileName;
                objCrExportOptions.DestinationOptions = CrDiskFileDestinationOptions;
                // Export finishes writing the file before the upload below reads it.
                objReport.Export();
            }

            // Shown modeless over the parent form so the upload can report progress.
            FormFileUpload objForm = new FormFileUpload();
            objForm.StartPosition = FormStartPosition.CenterParent;
            objForm.Show(this.ParentForm);

            // Log text sent along with the upload; it repeats the header fields plus TransDate and
            // Notes from the same first row.
            System.Text.StringBuilder strReportLog = new System.Text.StringBuilder();
            strReportLog.AppendLine("Report Name: Rate Adjustment Post");
            strReportLog.AppendLine("Transaction Date: " + ((DateTime)dsDetail.Tables["RateAdjustmentBatch"].Rows[0]["TransDate"]).ToString("MM/dd/yyyy"));
            strReportLog.AppendLine("BatchID: " + this.BatchID);
            strReportLog.AppendLine("Payor: " + drFLDs["InsuranceName"].ToString());
            strReportLog.AppendLine("Amount: " + Convert.ToDecimal(drFLDs["Amount"]).ToString("C"));
            strReportLog.AppendLine("Begin Date: " + ((DateTime)drFLDs["BeginDate"]).ToString("MM/dd/yyyy"));
            strReportLog.AppendLine("End Date: " + ((DateTime)drFLDs["EndDate"]).ToString("MM/dd/yyyy"));
            strReportLog.AppendLine("Notes: " + drFLDs["Notes"].ToString());

            // Uploads the PDF just exported, tagged with the current user's ID.
            objForm.UploadFile(fileName, "AutoSaving Report File. Please wait.", 12, strReportLog.ToString(), true, "pdf", objSecurity.UserID);

            // The viewer and objEditReport share one report object, which is disposed when the
            // panel hides.
            objEditReport = objReport;
            crystalReportViewer1.ReportSource = objReport;
            //Initialize Security
            objSecurity.SetPanelSecurity(this.Controls, "Rate Adjustment Finish");
            this.Visible = true;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        public PanelRateAdjustmentFinish()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are released here; the report is disposed in VisibleChanged
            // instead.
            if (disposing)
            {
                if (components != null)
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
            // PanelRateAdjustmentFinish
            // 
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.crystalReportViewer1);
            this.Name = "PanelRateAdjustmentFinish";
            this.Size = new System.Drawing.Size(800, 600);
            this.VisibleChanged += new System.EventHandler(this.PanelRateAdjustmentFinish_VisibleChanged);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Returns to the batch panel. Entry 0 of PanelList is taken as the panel on screen, so it
        /// is hidden and removed; with an empty list nothing is hidden and the batch panel is just
        /// appended.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            System.Collections.ArrayList myPanelList = (System.Collections.ArrayList)Cache.GetCacheObject("PanelList");

            if (myPanelList.Count > 0)
            {
                ((Control)myPanelList[0]).Visible = false;
                myPanelList.RemoveAt(0);
            }

            myPanelList.Add(ParentPanel.ParentPanel);

            // Called after the list update so the batch panel is already the tracked entry when it
            // initializes.
            ParentPanel.ParentPanel.Initialize();
        }

        /// <summary>
        /// Any failure while disposing is swallowed, including the null report left when Initialize
        /// returned early for lack of access.
        /// </summary>
        private void PanelRateAdjustmentFinish_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == false)
            {
                try
                {
                    objEditReport.Dispose();
                }
                catch { }
            }
        }


    }

    /// <summary>
    /// Posting step; shows the batch report (FIN355) and lets the user post or cancel.
    /// </summary>
    public class PanelRateAdjustmentPost : CustomUserControl
    {
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnPost;
        private System.ComponentModel.Container components = null;
        private CrystalDecisions.CrystalReports.Engine.ReportClass objEditReport;

        /// <summary>
        /// Public so the Finish panel can reach the batch panel through it.
        /// </summary>
        public PanelRateAdjustmentBatch ParentPanel;
        private int BatchID;
        /// <summary>
        /// Filled in Initialize and handed to the Finish panel in MovetoFinish.
        /// </summary>
        private DataSet dsDetail;

        public PanelRateAdjustmentPost()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Always false, so this panel never reports unsaved edits.
        /// </summary>
        public bool CheckEditMode()
        {
            return false;
        }

        /// <summary>
        /// Like the Finish panel's Initialize, but it loads the detail itself; on NO_ACCESS it
        /// hides and returns with dsDetail still null.
        /// </summary>
        public void Initialize(int BatchID, PanelRateAdjustmentBatch Parent)
        {
            //Check User Security
            SecurityContext objSecurity = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            if (objSecurity.CheckAccess("Rate Adjustment Post", "", 0, true) == (int)Velreto.Client.Common.AccessLevel.NO_ACCESS)
            {
                this.Visible = false;
                return;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            this.ParentPanel = Parent;
            this.BatchID = BatchID;
            this.ParentPanel.Parent.Text = "Retro Rate Change Post";

            Velreto.Server.Billing obj = new Velreto.Server.Billing();

            // The request carries a key generated from the cached SecurityContext.
            dsDetail = obj.GetRateAdjustmentDetail(BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            RptRateAdjustment objReport = new RptRateAdjustment();
            objReport.SetDataSource(dsDetail);

            // Header formulas are built as in the Finish panel, plus TransDate; embedded quotes
            // are doubled to keep each literal valid.
            DataRow drFLDs = dsDetail.Tables["RateAdjustmentBatch"].Rows[0];
            ((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldPayor"].DataSource).Text = "'" + drFLDs["InsuranceName"].ToString().Replace("'", "''") + "'";
            ((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldBeginDate"].DataSource).Text = "'" + ((DateTime)drFLDs["BeginDate"]).ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldEndDate"].DataSource).Text = "'" + ((DateTime)drFLDs["EndDate"]).ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldTransDate"].DataSource).Text = "'" + ((DateTime)drFLDs["TransDate"]).ToString("MM/dd/yyyy") + "'";
            ((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldAmount"].DataSource).Text = "'" + Convert.ToDecimal(drFLDs["Amount"]).ToString("C") + "'";
            ((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldUsername"].DataSource).Text = "'" + (objSecurity.UserName ?? "").Replace("'", "''") + "'";
            ((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldFacility"].DataSource).Text = "'" + (objSecurity.OrgUnitName ?? "").Replace("'", "''") + "'";
            ((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldReportName"].DataSource).Text = "'Rate Adjustment Batch'";
            ((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldReportNumber"].DataSource).Text = "'FIN355'";

            // Stored so VisibleChanged can dispose the report when the panel hides.
            objEditReport = objReport;
            crystalReportViewer1.ReportSource = objReport;
            //Initialize Security
            objSecurity.SetPanelSecurity(this.Controls, "Rate Adjustment Post");
            this.Visible = true;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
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
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnPost = new Velreto.Client.Common.VelretoButton();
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
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(712, 564);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPost
            // 
            this.btnPost.AccessibleName = "Post Button";
            this.btnPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPost.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPost.Icon = "check_green_24";
            this.btnPost.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPost.Location = new System.Drawing.Point(626, 564);
            this.btnPost.Name = "btnPost";
            this.btnPost.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnPost.ReadOnlyDisabled = true;
            this.btnPost.Size = new System.Drawing.Size(80, 32);
            this.btnPost.TabIndex = 2;
            this.btnPost.Text = "Post";
            this.btnPost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPost.UseVisualStyleBackColor = false;
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // PanelRateAdjustmentPost
            // 
            this.Controls.Add(this.btnPost);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.crystalReportViewer1);
            this.Name = "PanelRateAdjustmentPost";
            this.Size = new System.Drawing.Size(800, 600);
            this.VisibleChanged += new System.EventHandler(this.PanelRateAdjustmentPost_VisibleChanged);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Leaves without posting, using the same PanelList swap as the Finish button, and
        /// re-initializes the batch panel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            System.Collections.ArrayList myPanelList = (System.Collections.ArrayList)Cache.GetCacheObject("PanelList");

            if (myPanelList.Count > 0)
            {
                ((Control)myPanelList[0]).Visible = false;
                myPanelList.RemoveAt(0);
            }

            myPanelList.Add(this.ParentPanel);

            this.ParentPanel.Initialize();
        }

        private void btnPost_Click(object sender, EventArgs e)
        {
            Velreto.Server.Billing objWS = new Velreto.Server.Billing();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            objWS.Timeout = 1200000;

            // Stopped is reset before the worker starts; the worker receives { BatchID, 0 } as its
            // parameter.
            StatusClass.Stopped = 0;
            System.Threading.Thread statusThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(StatusClass.RateAdjustmentPost));
            object myStatusParm;
            myStatusParm = new int[] { BatchID, 0 };
            statusThread.Start((object)myStatusParm);

            // Shown modeless so the loop below can keep updating it.
            FormProcessBillingProgress myStatusForm = new FormProcessBillingProgress(BatchID, 4);
            myStatusForm.StartPosition = FormStartPosition.CenterParent;
            myStatusForm.Show(this.ParentForm);

            // Spins on the UI thread, calling UpdateStatusSingle on each pass until
            // StatusClass.Stopped becomes non-zero.
            while (StatusClass.Stopped == 0)
            {
                myStatusForm.UpdateStatusSingle();

            }
            myStatusForm.Close();
            // ReturnStatus is read once the loop exits, and only then is the worker thread
            // aborted.
            Int32 returnStatus = StatusClass.ReturnStatus;
            statusThread.Abort();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            // Any other status goes straight to MovetoFinish; on -2 with No, nothing further
            // happens and this panel stays on screen.
            if (returnStatus == -2)
            {//Somebody already has control.

                if (MessageBox.Show("Another User has control of this batch. Would you like to take control?", "Rate Adjustment", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                    // The retry mirrors the first run, except the worker parameter is { BatchID, 1
                    // } after the user agrees to take control.
                    StatusClass.Stopped = 0;
                    System.Threading.Thread statusThread2 = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(StatusClass.RateAdjustmentPost));
                    myStatusParm = new int[] { BatchID, 1 };
                    statusThread2.Start((object)myStatusParm);

                    FormProcessBillingProgress myStatusForm2 = new FormProcessBillingProgress(BatchID, 4);
                    myStatusForm2.StartPosition = FormStartPosition.CenterParent;
                    myStatusForm2.Show(this.ParentForm);

                    while (StatusClass.Stopped == 0)
                    {
                        myStatusForm2.UpdateStatusSingle();
                    }

                    myStatusForm2.Close();
                    returnStatus = StatusClass.ReturnStatus;
                    statusThread2.Abort();

                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                    // Reached after the retry, so -2 followed by Yes always ends on the Finish
                    // panel.
                    MovetoFinish();
                }
            }
            else
            {
                MovetoFinish();
            }
        }

        /// <summary>
        /// Adds the Finish panel to this panel's container, swaps it into PanelList, then calls
        /// Initialize with this panel and dsDetail.
        /// </summary>
        private void MovetoFinish()
        {
            //Add and Initialize the next Panel.
            PanelRateAdjustmentFinish objPanel = new PanelRateAdjustmentFinish();
            objPanel.Dock = DockStyle.Fill;
            // Needs a non-null Parent; the new panel fills the same container as this one.
            this.Parent.Controls.Add(objPanel);

            System.Collections.ArrayList myPanelList = (System.Collections.ArrayList)Cache.GetCacheObject("PanelList");

            if (myPanelList.Count > 0)
            {
                ((Control)myPanelList[0]).Visible = false;
                myPanelList.RemoveAt(0);
            }

            myPanelList.Add(objPanel);

            // Initialize runs last, so its access check can hide a panel that is already added and
            // tracked.
            objPanel.Initialize(BatchID, this, dsDetail);
        }

        /// <summary>
        /// Also fires when the PanelList swap hides this panel; the Finish panel builds its own
        /// report from dsDetail, so disposing this one leaves it unaffected.
        /// </summary>
        private void PanelRateAdjustmentPost_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == false)
            {             
                try
                {
                    objEditReport.Dispose();
                }
                catch { }
            }
        }
    }
}
