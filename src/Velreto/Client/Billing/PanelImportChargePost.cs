/*
 * A wizard step that shows an edit report and an error report for a loaded import batch, then
 * posts the batch to the server. Initialize stores the DataSet and parent panel, builds both
 * Crystal reports for the file type, and opens on the error report when error rows exist. Post
 * sends either one ancillary reversal call or the charge detail rows in chunks of 4000. It then
 * moves to a finish panel by swapping the front entry of the cached "PanelList". Cancel swaps that
 * entry back to the parent panel, and hiding the panel disposes the report documents.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Velreto.ServerProxy;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace Velreto.Client.Billing
{
    public class PanelImportChargePost : CustomUserControl
    {
        #region Declarations
        private System.ComponentModel.Container components = null;
        private DataSet dsData;
        private CustomComboBox cmbReport;
        private CrystalReportViewer crystalReportViewer1;
        private VelretoButton btnPost;
        private VelretoButton btnCancel;
        public PanelImportCharge ParentPanel = null;
        /// <summary>
        /// Guards cmbReport_SelectedIndexChanged so the SelectedIndex assignments made inside
        /// Initialize do not switch the viewer before both reports exist.
        /// </summary>
        private bool Initialized = false;
        private ReportClass objErrorReport = null;
        private ReportClass objEditReport = null;
        private Label lblNoException;
        /// <summary>
        /// Also selects which report classes Initialize builds and which server call btnPost_Click
        /// makes.
        /// </summary>
        int FileType; // 0 - charges, 1 - ancillary reversals
        #endregion
        #region Standard Methods that should be overwritten
        public bool CheckEditMode()
        {
            return false;
        }
        /// <summary>
        /// Without access, the panel is hidden and the method returns before dsData, ParentPanel or
        /// the reports are set, so Post and Cancel have nothing to work with.
        /// </summary>
        public void Initialize(DataSet dsData, PanelImportCharge ParentPanel, int FileType)
        {
            Initialized = false;
            this.FileType = FileType;
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Import Ancillary Charges Post", "", 0, true) == (int)AccessLevel.NO_ACCESS)
            {
                Visible = false;
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // Index 0 is the edit report and index 1 is the error report, the same mapping
            // cmbReport_SelectedIndexChanged uses.
            cmbReport.Items.Clear();
            cmbReport.Items.Add("Edit Report");
            cmbReport.Items.Add("Error Report");
            cmbReport.SelectedIndex = 0;

            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "Import Ancillary Charges Post");

            this.dsData = dsData;
            this.ParentPanel = ParentPanel;

            if (this.FileType == 0)
            {

                RptImportCharge objRptEdit = new RptImportCharge();
                // Each field is given a quoted string literal with embedded apostrophes doubled,
                // so an org unit named O'Hara becomes 'O''Hara'.
                objRptEdit.ReportDefinition.ReportObjects["fldFacility"].DataSource.Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
                // Requires at least one BatchInfo row whose BatchDate holds a DateTime, or the
                // cast or indexer throws.
                objRptEdit.ReportDefinition.ReportObjects["fldBatchDate"].DataSource.Text = "'" + ((DateTime)dsData.Tables["BatchInfo"].Rows[0]["BatchDate"]).ToString("MM/dd/yyyy") + "'";
                objRptEdit.ReportDefinition.ReportObjects["fldReportName"].DataSource.Text = "'Import Charges Batch Report'";
                objRptEdit.ReportDefinition.ReportObjects["fldReportNum"].DataSource.Text = "'FIN155'";
                objRptEdit.ReportDefinition.ReportObjects["fldUsername"].DataSource.Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
                objRptEdit.SetDataSource(dsData);
                objEditReport = objRptEdit;

                RptImportChargeError objRptError = new RptImportChargeError();
                objRptError.ReportDefinition.ReportObjects["fldFacility"].DataSource.Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
                objRptError.ReportDefinition.ReportObjects["fldBatchDate"].DataSource.Text = "'" + ((DateTime)dsData.Tables["BatchInfo"].Rows[0]["BatchDate"]).ToString("MM/dd/yyyy") + "'";
                objRptError.ReportDefinition.ReportObjects["fldReportName"].DataSource.Text = "'Import Charges Error Report'";
                objRptError.ReportDefinition.ReportObjects["fldReportNum"].DataSource.Text = "'FIN157'";
                objRptError.ReportDefinition.ReportObjects["fldUsername"].DataSource.Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
                objRptError.SetDataSource(dsData);
                objErrorReport = objRptError;
            }
            else
            {
                // The reversal reports get no batch date field, so BatchInfo is not read on this
                // path.
                RptAncillaryReversal objRptEdit = new RptAncillaryReversal();
                objRptEdit.ReportDefinition.ReportObjects["fldFacility"].DataSource.Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
                objRptEdit.ReportDefinition.ReportObjects["fldReportName"].DataSource.Text = "'Ancillary Reversal Batch Report'";
                objRptEdit.ReportDefinition.ReportObjects["fldReportNum"].DataSource.Text = "'FIN162'";
                objRptEdit.ReportDefinition.ReportObjects["fldUsername"].DataSource.Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
                objRptEdit.SetDataSource(dsData);
                objEditReport = objRptEdit;

                RptAncillaryReversalError objRptError = new RptAncillaryReversalError();
                objRptError.ReportDefinition.ReportObjects["fldFacility"].DataSource.Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
                objRptError.ReportDefinition.ReportObjects["fldReportName"].DataSource.Text = "'Ancillary Reversal Error Report'";
                objRptError.ReportDefinition.ReportObjects["fldReportNum"].DataSource.Text = "'FIN163'";
                objRptError.ReportDefinition.ReportObjects["fldUsername"].DataSource.Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
                objRptError.SetDataSource(dsData);
                objErrorReport = objRptError;
            }
            Visible = true;
            // && binds tighter than ||, so this is (charges with ErrorInfo rows) or (reversals
            // with ProcessAncillaryReversalError rows). Only then can the user pick between the
            // two reports; otherwise just the edit report is shown.
            if (FileType == 0 && dsData.Tables["ErrorInfo"].Rows.Count > 0
                || FileType == 1 && dsData.Tables["ProcessAncillaryReversalError"].Rows.Count > 0)
            {
                lblNoException.Visible = false;
                cmbReport.Visible = true;
                cmbReport.SelectedIndex = 1;
                crystalReportViewer1.ReportSource = objErrorReport;
            }
            else
            {
                lblNoException.Visible = true;
                cmbReport.Visible = false;
                crystalReportViewer1.ReportSource = objEditReport;
            }

            // Set last, so later combo changes swap between the two reports just built.
            Initialized = true;
            Cursor.Current = Cursors.Default;
        }
        #endregion
        public PanelImportChargePost()
        {
            InitializeComponent();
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
        private void InitializeComponent()
        {
            this.cmbReport = new CustomComboBox();
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.btnPost = new VelretoButton();
            this.btnCancel = new VelretoButton();
            this.lblNoException = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmbReport
            // 
            this.cmbReport.AccessibleName = "Report Type";
            this.cmbReport.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReport.Location = new System.Drawing.Point(8, 8);
            this.cmbReport.Name = "cmbReport";
            this.cmbReport.Size = new System.Drawing.Size(208, 21);
            this.cmbReport.TabIndex = 0;
            this.cmbReport.SelectedIndexChanged += new System.EventHandler(this.cmbReport_SelectedIndexChanged);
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
            this.crystalReportViewer1.Location = new System.Drawing.Point(8, 40);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowGroupTreeButton = false;
            this.crystalReportViewer1.ShowParameterPanelButton = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(784, 518);
            this.crystalReportViewer1.TabIndex = 1;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // btnPost
            // 
            this.btnPost.AccessibleName = "Post Button";
            this.btnPost.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnPost.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPost.Icon = "check_green_24";
            this.btnPost.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPost.Location = new System.Drawing.Point(626, 564);
            this.btnPost.Name = "btnPost";
            this.btnPost.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnPost.ReadOnlyDisabled = false;
            this.btnPost.Size = new System.Drawing.Size(80, 32);
            this.btnPost.TabIndex = 2;
            this.btnPost.Text = "Post";
            this.btnPost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPost.UseVisualStyleBackColor = false;
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.lblNoException.Size = new System.Drawing.Size(141, 13);
            this.lblNoException.TabIndex = 7;
            this.lblNoException.Text = "No Charge Errors Generated";
            // 
            // PanelImportChargePost
            // 
            this.Controls.Add(this.lblNoException);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPost);
            this.Controls.Add(this.crystalReportViewer1);
            this.Controls.Add(this.cmbReport);
            this.Name = "PanelImportChargePost";
            this.Size = new System.Drawing.Size(800, 600);
            this.VisibleChanged += new System.EventHandler(this.PanelImportChargePost_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Hides the front panel in the shared PanelList, puts ParentPanel in its place, and
        /// re-runs its Initialize. btnPost_Click also uses this handler to back out after a failed
        /// reversal post.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
            if (PanelList.Count > 0)
            {
                ((Control)PanelList[0]).Visible = false;
                PanelList.RemoveAt(0);
            }
            PanelList.Add(ParentPanel);
            ParentPanel.Initialize();
        }
        private void cmbReport_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (Initialized)
            {
                // Any index other than 1, including -1 with nothing selected, shows the edit
                // report.
                if (cmbReport.SelectedIndex == 1)
                {
                    crystalReportViewer1.ReportSource = objErrorReport;
                }
                else
                {
                    crystalReportViewer1.ReportSource = objEditReport;
                }
            }
        }
        private void btnPost_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            ServerProxy.Billing server = new Velreto.Server.Billing();

            if (FileType == 1)
            {
                // Only the first ProcessAncillaryReversal row's ID is posted; the server works
                // from that ID rather than from the rows.
                int ProcessAncillaryReversalID = (int)dsData.Tables["ProcessAncillaryReversal"].Rows[0]["ProcessAncillaryReversalID"];
                int intResult = server.PostAncillaryReversal(ProcessAncillaryReversalID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // For -1, -2 and -3 a message is shown first. Any negative result returns to the
                // parent panel without creating the finish panel.
                if (intResult < 0)
                {
                    if (intResult == -1)
                        MessageBox.Show("Batch is in an invalid status to be posted.");
                    if (intResult == -2)
                        MessageBox.Show("Charge information has changed since the file was loaded. Please reload the file and try again.");
                    if (intResult == -3)
                        MessageBox.Show("An ancillary batch being modified by this process is no longer under your control. Please reload the file and try again.");

                    btnCancel_Click(this, new EventArgs());
                    return;
                }
            }

            else
            {

                // Runs on the whole DataSet before it is split, so every chunk carries
                // already-processed rows.
                CommonFunctions.TZProcessDataSet(dsData, "server", "server");

                // Clone copies only the schema. The single BatchInfo row is imported once and
                // stays in every chunk, because only DetailInfo is cleared between calls.
                DataSet dsTemp = dsData.Clone();
                dsTemp.Tables["BatchInfo"].ImportRow(dsData.Tables["BatchInfo"].Rows[0]);

                // i counts chunks and j marks where the next chunk starts. For 9500 detail rows
                // the chunks are rows 0–3999, 4000–7999 and 8000–9499, and j then reaches 12000
                // and ends the loop. With no detail rows, no call is made.
                int intInterval = 4000, i = 0, j = 0, k = 0;
                while (j < dsData.Tables["DetailInfo"].Rows.Count)
                {
                    for (int x = i * intInterval; x < (i + 1) * intInterval; x++)
                    {
                        // Stops the last, shorter chunk at the end of the table.
                        if (x >= dsData.Tables["DetailInfo"].Rows.Count)
                            break;
                        dsTemp.Tables["DetailInfo"].ImportRow(dsData.Tables["DetailInfo"].Rows[x]);
                    }
                    // k starts at 0 and each call's return value is passed into the next call. The
                    // result is not checked for errors here.
                    k = server.PostImportCharges(dsTemp, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID,
                        ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
                        k, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    // Empties the chunk so the next pass holds only its own 4000 rows beside the
                    // kept BatchInfo row.
                    dsTemp.Tables["DetailInfo"].Clear();
                    i++;
                    j = i * intInterval;
                }
            }
            // Reached after any successful reversal post or after the charge loop ends. The finish
            // panel goes into the same parent control and replaces this panel at the front of
            // PanelList.
            PanelImportChargeFinish objPanelImportChargeFinish = new PanelImportChargeFinish();
            objPanelImportChargeFinish.Dock = DockStyle.Fill;
            Parent.Controls.Add(objPanelImportChargeFinish);

            ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
            if (PanelList.Count > 0)
            {
                ((Control)PanelList[0]).Visible = false;
                PanelList.RemoveAt(0);
            }

            PanelList.Add(objPanelImportChargeFinish);
            // Gets the same DataSet and file type, and this panel as its parent.
            objPanelImportChargeFinish.Initialize(dsData, this, FileType);

            Cursor.Current = Cursors.Default;
        }

        private void PanelImportChargePost_VisibleChanged(object sender, EventArgs e)
        {
            // Both post and cancel hide this panel, which disposes both reports. Because
            // Initialize builds new ones, showing the panel again needs another Initialize call.
            // The empty catches also absorb calls on a report that was never built, as after the
            // early return for no access.
            if (!Visible)
            {
                // Release the report documents when the panel is hidden
                try { objEditReport.Dispose(); }
                catch { }
                try { objErrorReport.Dispose(); }
                catch { }
            }
        }


    }
}
