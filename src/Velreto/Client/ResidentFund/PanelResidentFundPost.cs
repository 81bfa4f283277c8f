/*
 * A Windows Forms panel for the last step of posting a resident fund batch. Initialize loads the
 * batch from the server and compares the header's entered item count and amount with a count and
 * sum of its detail lines. It shows the three figure pairs in labels and in a report, and it turns
 * Post off when either pair differs. Post marks every detail line as posted, sends the changed
 * rows back, and opens the finish panel. Back, Cancel and Post all swap panels through the cached
 * "PanelList" list, whose slot 0 holds the active panel. btnPost_Click uses the data set that
 * Initialize loads, so Initialize has to run first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using Velreto.Server;
using Velreto.Client.Census;
using Velreto.Client.Common;

namespace Velreto.Client.ResidentFund
{
    /// <summary>
    /// A full-size step panel that is shown and hidden in place. It never closes, so its state
    /// stays in the fields between Initialize and the button handlers.
    /// </summary>
    public class PanelResidentFundPost : CustomUserControl
    {
        #region Controls
        private VelretoButton btnCancel;
        private VelretoButton btnBack;
        private VelretoButton btnPost;
        private Label lblDiffAmount;
        private Label lblDiffTrans;
        private Label lblCalcAmount;
        private Label lblCalcTrans;
        private Label lblManualAmount;
        private Label lblManualTrans;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label lblAmount;
        private Label lblTransactions;
        private System.ComponentModel.Container components = null;
        #endregion

        #region "Variables"
        /// <summary>
        /// Server object for the batch calls. Initialize and btnPost_Click each replace it with a
        /// new instance before they use it.
        /// </summary>
        private Velreto.Server.ResidentFund r;
        /// <summary>
        /// The batch loaded by Initialize, holding the FundBatch and FundDetail tables. Post edits
        /// these same rows and sends back only what changed.
        /// </summary>
        private DataSet ds;
        private int BatchID;
        private PanelResidentFundDetail pDetail;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer viewer;
        private bool editmode;
        /// <summary>
        /// Set by Initialize from the first FundBatch row. The Calc fields come from FundDetail,
        /// and the Diff fields hold manual minus calculated.
        /// </summary>
        private decimal TotalAmount;
        private int TotalItems;
        private decimal CalcAmount;
        private int CalcItems;
        private decimal DiffAmount;
        private int DiffItems;
        private CrystalDecisions.CrystalReports.Engine.ReportClass objEditReport;
        #endregion

        public PanelResidentFundPost()
        {
            InitializeComponent();
        }
        /// <summary>
        /// pDetail is the panel that Back returns to. BatchID selects the batch that Initialize
        /// loads.
        /// </summary>
        public PanelResidentFundPost(int BatchID, PanelResidentFundDetail pDetail)
        {
            InitializeComponent();
            this.BatchID = BatchID;
            this.pDetail = pDetail;
        }
        public bool CheckEditMode()
        {
            return this.editmode;
        }
        /// <summary>
        /// Disposing the base control also disposes the child controls added in
        /// InitializeComponent, the report viewer among them.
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
        #region "Component Designer generated code"
        /// <summary>
        /// The viewer is anchored on all four sides, so it grows with the panel. The summary labels
        /// sit below it in two rows, transactions and then amount, with columns for manual,
        /// calculated and difference, and the buttons stay pinned to the bottom right.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnBack = new Velreto.Client.Common.VelretoButton();
            this.btnPost = new Velreto.Client.Common.VelretoButton();
            this.lblDiffAmount = new System.Windows.Forms.Label();
            this.lblDiffTrans = new System.Windows.Forms.Label();
            this.lblCalcAmount = new System.Windows.Forms.Label();
            this.lblCalcTrans = new System.Windows.Forms.Label();
            this.lblManualAmount = new System.Windows.Forms.Label();
            this.lblManualTrans = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lblTransactions = new System.Windows.Forms.Label();
            this.viewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(712, 565);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBack
            // 
            this.btnBack.AccessibleName = "Back Button";
            this.btnBack.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnBack.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Icon = "arrow_back_vista_24";
            this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack.Location = new System.Drawing.Point(540, 565);
            this.btnBack.Name = "btnBack";
            this.btnBack.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnBack.ReadOnlyDisabled = false;
            this.btnBack.Size = new System.Drawing.Size(80, 32);
            this.btnBack.TabIndex = 12;
            this.btnBack.Text = "Back";
            this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnPost
            // 
            this.btnPost.AccessibleName = "Post Button";
            this.btnPost.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnPost.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPost.Icon = "check_green_24";
            this.btnPost.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPost.Location = new System.Drawing.Point(626, 565);
            this.btnPost.Name = "btnPost";
            this.btnPost.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnPost.ReadOnlyDisabled = true;
            this.btnPost.Size = new System.Drawing.Size(80, 32);
            this.btnPost.TabIndex = 13;
            this.btnPost.Text = "Post";
            this.btnPost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPost.UseVisualStyleBackColor = false;
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // lblDiffAmount
            // 
            this.lblDiffAmount.AccessibleName = "Difference Amount";
            this.lblDiffAmount.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblDiffAmount.Location = new System.Drawing.Point(512, 536);
            this.lblDiffAmount.Name = "lblDiffAmount";
            this.lblDiffAmount.Size = new System.Drawing.Size(112, 16);
            this.lblDiffAmount.TabIndex = 11;
            this.lblDiffAmount.Text = "0.00";
            // 
            // lblDiffTrans
            // 
            this.lblDiffTrans.AccessibleName = "Difference Transactions";
            this.lblDiffTrans.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblDiffTrans.Location = new System.Drawing.Point(512, 512);
            this.lblDiffTrans.Name = "lblDiffTrans";
            this.lblDiffTrans.Size = new System.Drawing.Size(112, 16);
            this.lblDiffTrans.TabIndex = 7;
            this.lblDiffTrans.Text = "0";
            // 
            // lblCalcAmount
            // 
            this.lblCalcAmount.AccessibleName = "Calculated Amount";
            this.lblCalcAmount.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblCalcAmount.Location = new System.Drawing.Point(400, 536);
            this.lblCalcAmount.Name = "lblCalcAmount";
            this.lblCalcAmount.Size = new System.Drawing.Size(100, 16);
            this.lblCalcAmount.TabIndex = 10;
            this.lblCalcAmount.Text = "0.00";
            // 
            // lblCalcTrans
            // 
            this.lblCalcTrans.AccessibleName = "Calculated Transactions";
            this.lblCalcTrans.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblCalcTrans.Location = new System.Drawing.Point(400, 512);
            this.lblCalcTrans.Name = "lblCalcTrans";
            this.lblCalcTrans.Size = new System.Drawing.Size(104, 16);
            this.lblCalcTrans.TabIndex = 6;
            this.lblCalcTrans.Text = "0";
            // 
            // lblManualAmount
            // 
            this.lblManualAmount.AccessibleName = "Manual Amount";
            this.lblManualAmount.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblManualAmount.Location = new System.Drawing.Point(288, 536);
            this.lblManualAmount.Name = "lblManualAmount";
            this.lblManualAmount.Size = new System.Drawing.Size(96, 16);
            this.lblManualAmount.TabIndex = 9;
            this.lblManualAmount.Text = "0.00";
            // 
            // lblManualTrans
            // 
            this.lblManualTrans.AccessibleName = "Manual Transactions";
            this.lblManualTrans.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblManualTrans.Location = new System.Drawing.Point(288, 512);
            this.lblManualTrans.Name = "lblManualTrans";
            this.lblManualTrans.Size = new System.Drawing.Size(96, 16);
            this.lblManualTrans.TabIndex = 5;
            this.lblManualTrans.Text = "0";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(512, 488);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 16);
            this.label6.TabIndex = 3;
            this.label6.Text = "Difference";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(392, 488);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 24);
            this.label5.TabIndex = 2;
            this.label5.Text = "Calculated";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(288, 488);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 16);
            this.label4.TabIndex = 1;
            this.label4.Text = "Manual";
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblAmount.Location = new System.Drawing.Point(152, 536);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(100, 16);
            this.lblAmount.TabIndex = 8;
            this.lblAmount.Text = "Amount";
            // 
            // lblTransactions
            // 
            this.lblTransactions.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblTransactions.Location = new System.Drawing.Point(152, 512);
            this.lblTransactions.Name = "lblTransactions";
            this.lblTransactions.Size = new System.Drawing.Size(154, 16);
            this.lblTransactions.TabIndex = 4;
            this.lblTransactions.Text = "Number of Transactions";
            // 
            // viewer
            // 
            this.viewer.ActiveViewIndex = -1;
            this.viewer.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.viewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewer.Cursor = System.Windows.Forms.Cursors.Default;
            this.viewer.EnableDrillDown = false;
            this.viewer.Location = new System.Drawing.Point(8, 8);
            this.viewer.Name = "viewer";
            this.viewer.ShowCloseButton = false;
            this.viewer.ShowGroupTreeButton = false;
            this.viewer.ShowParameterPanelButton = false;
            this.viewer.ShowRefreshButton = false;
            this.viewer.Size = new System.Drawing.Size(784, 467);
            this.viewer.TabIndex = 15;
            this.viewer.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // PanelResidentFundPost
            // 
            this.Controls.Add(this.viewer);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnPost);
            this.Controls.Add(this.lblDiffAmount);
            this.Controls.Add(this.lblDiffTrans);
            this.Controls.Add(this.lblCalcAmount);
            this.Controls.Add(this.lblCalcTrans);
            this.Controls.Add(this.lblManualAmount);
            this.Controls.Add(this.lblManualTrans);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.lblTransactions);
            this.Name = "PanelResidentFundPost";
            this.Size = new System.Drawing.Size(800, 600);
            this.VisibleChanged += new System.EventHandler(this.PanelResidentFundPost_VisibleChanged);
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Returns false and hides the panel when the user is denied view rights on "Resident Fund
        /// Post". Otherwise it loads the batch, compares totals, fills the labels and shows the
        /// report.
        /// </summary>
        public bool Initialize()
        {
            //check for security settings and hide panel if action is not allowed
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Resident Fund Post", "", 0, true) == (int)SecurityContext.Access.Hidden)
            {
                // Hiding the panel raises VisibleChanged even on the way out. On a first call no
                // report exists yet, so that handler's Dispose throws and the exception is
                // swallowed.
                Visible = false;
                return false;
            }
            Visible = true;
            // Initialize resets the cursor near its end, once the report is bound.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            r = new Velreto.Server.ResidentFund();
            // Every server call gets a fresh key from the cached security context, along with the
            // batch ID passed to the constructor.
            ds = r.GetResidentFund_Post(BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // Assumes the FundBatch table has at least one row. The first row holds the totals
            // entered by hand, and TotalItems must come back boxed as an int for this cast.
            TotalItems = (int)ds.Tables["FundBatch"].Rows[0]["TotalItems"];
            TotalAmount = Convert.ToDecimal(ds.Tables["FundBatch"].Rows[0]["TotalAmount"]);
            // The totals are fields, so they are reset here. Without this, a second Initialize
            // would add the detail lines on top of the earlier sums.
            CalcItems = 0;
            CalcAmount = 0;
            // The calculated figures count every FundDetail row and sum its Amount, so an empty
            // detail table gives 0 items and 0.00.
            foreach (DataRow d in ds.Tables["FundDetail"].Rows)
            {
                CalcItems++;
                CalcAmount = CalcAmount + Convert.ToDecimal(d["Amount"]);
            }

            // Manual minus calculated. For example, 10 entered items and 250.00 against 9 lines
            // totalling 240.00 gives a difference of 1 and 10.00. A positive value means the
            // detail lines fall short of the batch header.
            DiffItems = TotalItems - CalcItems;
            // The item check and the amount check each disable Post on their own. Posting stays
            // possible only when both differences are zero.
            if (DiffItems != 0)
            {
                this.btnPost.Enabled = false;
                this.lblDiffTrans.ForeColor = Color.Red;
            }
            else
            {
                this.lblDiffTrans.ForeColor = Color.Black;
            }

            // Taking the earlier example, 250.00 entered against 240.00 calculated gives 10.00. If
            // the lines add up to more than the header, say 260.00, the result is -10.00.
            DiffAmount = TotalAmount - CalcAmount;
            // Decimal comparison is exact, so even a 0.01 mismatch blocks posting.
            if (DiffAmount != 0.0M)
            {
                this.btnPost.Enabled = false;
                this.lblDiffAmount.ForeColor = Color.Red;
            }
            else
            {
                this.lblDiffAmount.ForeColor = Color.Black;
            }

            if (TotalItems.ToString() != "")
            {
                this.lblManualTrans.Text = (TotalItems.ToString());
            }
            if (TotalAmount.ToString() != "")
            {
                // The "C" format uses the current culture's currency symbol and decimals. The
                // figures passed on to the report and the finish panel use the same format.
                this.lblManualAmount.Text = (TotalAmount.ToString("C"));
            }
            if (CalcItems.ToString() != "")
            {
                this.lblCalcTrans.Text = (CalcItems.ToString());
            }
            if (CalcAmount.ToString() != "")
            {
                this.lblCalcAmount.Text = (CalcAmount.ToString("C"));
            }
            if (DiffItems.ToString() != "")
            {
                this.lblDiffTrans.Text = (DiffItems.ToString());
            }
            if (DiffAmount.ToString() != "")
            {
                this.lblDiffAmount.Text = (DiffAmount.ToString("C"));
            }

            // The report comes from its own server call, separate from the data set that is
            // posted.
            RptResidentFundBatch report = new RptResidentFundBatch();
            DataSet reportData;
            reportData = r.GetResidentFundBatchReport(this.BatchID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // Once the data is bound, each header and summary field's formula text is replaced
            // with a quoted string literal. Single quotes inside the organisation unit name and
            // the user name are doubled before they are wrapped.
            report.SetDataSource(reportData);
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(report.ReportDefinition.ReportObjects["fldFacility"] as
                    CrystalDecisions.CrystalReports.Engine.FieldObject).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitName.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(report.ReportDefinition.ReportObjects["fldNumber"] as
                    CrystalDecisions.CrystalReports.Engine.FieldObject).DataSource).Text = "'FIN451'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(report.ReportDefinition.ReportObjects["fldTitle"] as
                    CrystalDecisions.CrystalReports.Engine.FieldObject).DataSource).Text = "'Resident Fund Batch'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(report.ReportDefinition.ReportObjects["fldUser"] as
                    CrystalDecisions.CrystalReports.Engine.FieldObject).DataSource).Text = "'" + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName.Replace("'", "''") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(report.ReportDefinition.ReportObjects["fldManualTrans"] as
                   CrystalDecisions.CrystalReports.Engine.FieldObject).DataSource).Text = "'" + TotalItems.ToString() + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(report.ReportDefinition.ReportObjects["fldCalculatedTrans"] as
                   CrystalDecisions.CrystalReports.Engine.FieldObject).DataSource).Text = "'" + CalcItems.ToString() + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(report.ReportDefinition.ReportObjects["fldDiffTrans"] as
                   CrystalDecisions.CrystalReports.Engine.FieldObject).DataSource).Text = "'" + DiffItems.ToString() + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(report.ReportDefinition.ReportObjects["fldManualAmount"] as
                   CrystalDecisions.CrystalReports.Engine.FieldObject).DataSource).Text = "'" + TotalAmount.ToString("C") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(report.ReportDefinition.ReportObjects["fldCalculatedAmount"] as
                   CrystalDecisions.CrystalReports.Engine.FieldObject).DataSource).Text = "'" + CalcAmount.ToString("C") + "'";
            ((CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)(report.ReportDefinition.ReportObjects["fldDiffAmount"] as
                   CrystalDecisions.CrystalReports.Engine.FieldObject).DataSource).Text = "'" + DiffAmount.ToString("C") + "'";

            // Kept so that VisibleChanged can dispose the report once this panel is hidden.
            objEditReport = report;
            // The viewer shows the report it is given, so the report is built in full before it is
            // assigned here.
            viewer.ReportSource = report;

            System.Windows.Forms.Cursor.Current = Cursors.Default;
            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "Resident Fund Post");
            return true;
        }
        private void btnBack_Click(object sender, EventArgs e)
        {

            // The detail panel is reinitialized so it shows current data when the user goes back.
            pDetail.Initialize();

            // PanelList keeps the active panel in slot 0. That entry is replaced by the panel
            // being shown, and the count check allows an empty list.
            if (((ArrayList)Cache.GetCacheObject("PanelList")).Count > 0)
            {
                ((ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
            }
            ((ArrayList)Cache.GetCacheObject("PanelList")).Add(pDetail);
            // Hiding this panel raises VisibleChanged, which disposes the report before the detail
            // panel is shown.
            this.Visible = false;
            pDetail.Visible = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
           
            // A new batch list panel is built rather than an earlier one reused. It is
            // initialized, then put in this panel's parent and docked to fill it before it
            // replaces slot 0.
            PanelResidentFundBatch p = new PanelResidentFundBatch();
            p.Initialize();
            p.Parent = this.Parent;
            p.Dock = DockStyle.Fill;
            if (((ArrayList)Cache.GetCacheObject("PanelList")).Count > 0)
            {
                ((ArrayList)Cache.GetCacheObject("PanelList")).RemoveAt(0);
            }
            ((ArrayList)Cache.GetCacheObject("PanelList")).Add(p);
            this.Visible = false;
            p.Visible = true;
        }

        /// <summary>
        /// This needs the data set from a completed Initialize. If Initialize returned false or was
        /// never called, ds is null.
        /// </summary>
        private void btnPost_Click(object sender, EventArgs e)
        {
            this.r = new Velreto.Server.ResidentFund();

            // Every detail line is marked Posted with the same local time. This does not depend on
            // which lines the user viewed.
            foreach (DataRow d in ds.Tables["FundDetail"].Rows)
            {
                d["PostStatus"] = (int)Velreto.Client.ResidentFund.FundTransPostStatus.Posted;
                d["PostDate"] = System.DateTime.Now;
            }
            int result;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Zero is also the success value, so a data set with no changes counts as a successful
            // post.
            result = 0;
            // Runs on the whole data set before changes are gathered, so what is sent reflects its
            // processing.
            CommonFunctions.TZProcessDataSet(ds, "server", "server");
            // Only changed rows go to the server. If nothing changed, result stays 0 and the flow
            // still moves on to the confirmation screen.
            if (ds.HasChanges())
            {
                result = r.SetResidentFund_Post(ds.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            // Zero from the server is treated as success. Any other value leaves this panel open
            // and shows an error.
            if (result == 0)
            {
                // This parameterless Initialize runs first. The overload that takes the batch ID
                // and the formatted figures runs only after the panel has been added to the list.
                PanelResidentFundPostFinish post = new PanelResidentFundPostFinish();
                post.Initialize();
                post.Parent = this.Parent;
                post.Dock = DockStyle.Fill;
                ArrayList array = (ArrayList)Cache.GetCacheObject("PanelList");
                // Here the panel in slot 0 is hidden through the list rather than through this.
                // The code expects slot 0 to hold the active panel, so this panel's report gets
                // disposed when it is hidden.
                if (array.Count > 0)
                {
                    ((Control)array[0]).Visible = false;
                    array.RemoveAt(0);
                }
                array.Add(post);

                // The figures passed on are the formatted values shown here, so the confirmation
                // screen matches this panel's labels.
                post.Initialize(
                    this.BatchID,
                    TotalItems.ToString(),
                    TotalAmount.ToString("C"),
                    CalcItems.ToString(),
                    CalcAmount.ToString("C"),
                    DiffItems.ToString(),
                    DiffAmount.ToString("C"));

            }
            else
            {
                // The rows stay marked as posted in ds, so pressing Post again reprocesses them
                // and sends them again.
                MessageBox.Show("There was a problem with your post.", "Error: Resident Fund Post");
            }
        }

        /// <summary>
        /// VisibleChanged fires when the panel is shown and when it is hidden, and only the hide
        /// does anything. objEditReport keeps pointing to the disposed report, so a later hide
        /// calls Dispose on it again, and any exception from that is caught.
        /// </summary>
        private void PanelResidentFundPost_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                // objEditReport is null when Initialize never got as far as the report. Any
                // exception from disposing it is ignored so that hiding the panel never fails.
                try
                {
                    objEditReport.Dispose();
                }
                catch { }
            }
        }
    }
}
