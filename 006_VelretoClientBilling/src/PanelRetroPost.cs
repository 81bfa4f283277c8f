using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using CrystalDecisions.CrystalReports.Engine;

namespace Velreto.Client.Billing
{
    /// <summary>
    /// Retro processing, second step: the batch RetroBuild made (RetroSelect: the batch and the charges
    /// of the invalidated episodes at their new rate) shown as a report; Post (RetroPost) puts the
    /// differences on the residents' ledgers and shows the posted report, Finish (or Cancel before
    /// posting) goes back to PanelRetro.
    /// </summary>
    public class PanelRetroPost : CustomUserControl
    {
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private VelretoButton btnCancel;
        private VelretoButton btnPost;
        private System.ComponentModel.Container components = null;
        private ReportClass objEditReport;

        public PanelRetro ParentPanel;
        private int BillingBatchID;
        private DataSet dsRetro;

        public PanelRetroPost()
        {
            InitializeComponent();
        }

        public bool CheckEditMode()
        {
            return false;
        }

        public void Initialize(int BillingBatchID, PanelRetro Parent)
        {
            SecurityContext objSecurity = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            if (objSecurity.CheckAccess("Process Retro", "", 0, true) == (int)AccessLevel.NO_ACCESS)
            {
                this.Visible = false;
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            this.ParentPanel = Parent;
            this.BillingBatchID = BillingBatchID;

            Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
            dsRetro = objBilling.RetroSelect(BillingBatchID, objSecurity.GenerateKey());
            ShowReport("Retro Processing Batch");

            objSecurity.SetPanelSecurity(this.Controls, "Process Retro");
            this.Visible = true;
            Cursor.Current = Cursors.Default;
        }

        private void ShowReport(string ReportName)
        {
            SecurityContext objSecurity = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            RptRetroPost objReport = new RptRetroPost();
            objReport.SetDataSource(dsRetro);
            ((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldFacility"].DataSource).Text = "'" + (objSecurity.OrgUnitName ?? "").Replace("'", "''") + "'";
            ((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldUsername"].DataSource).Text = "'" + (objSecurity.UserName ?? "").Replace("'", "''") + "'";
            ((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldReportName"].DataSource).Text = "'" + ReportName + "'";
            if (dsRetro.Tables["RetroBatch"].Rows.Count > 0)
            {
                ((FormulaFieldDefinition)objReport.ReportDefinition.ReportObjects["fldRetroDate"].DataSource).Text = "'" + ((DateTime)dsRetro.Tables["RetroBatch"].Rows[0]["RetroDate"]).ToString("MM/dd/yyyy") + "'";
            }
            try { if (objEditReport != null) objEditReport.Dispose(); }
            catch { }
            objEditReport = objReport;
            crystalReportViewer1.ReportSource = objReport;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.btnCancel = new VelretoButton();
            this.btnPost = new VelretoButton();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.EnableDrillDown = false;
            this.crystalReportViewer1.Location = new Point(8, 8);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowGroupTreeButton = false;
            this.crystalReportViewer1.ShowParameterPanelButton = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new Size(784, 544);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.BackColor = SystemColors.ButtonFace;
            this.btnCancel.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new Point(712, 560);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new Size(80, 32);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnPost
            // 
            this.btnPost.AccessibleName = "Post Button";
            this.btnPost.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPost.BackColor = SystemColors.ButtonFace;
            this.btnPost.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnPost.Icon = "check_green_24";
            this.btnPost.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPost.Location = new Point(626, 560);
            this.btnPost.Name = "btnPost";
            this.btnPost.ReadOnlyDisabled = true;
            this.btnPost.Size = new Size(80, 32);
            this.btnPost.TabIndex = 1;
            this.btnPost.Text = "Post";
            this.btnPost.TextAlign = ContentAlignment.MiddleRight;
            this.btnPost.UseVisualStyleBackColor = false;
            this.btnPost.Click += new EventHandler(this.btnPost_Click);
            // 
            // PanelRetroPost
            // 
            this.Controls.Add(this.btnPost);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.crystalReportViewer1);
            this.Name = "PanelRetroPost";
            this.Size = new Size(800, 600);
            this.VisibleChanged += new EventHandler(this.PanelRetroPost_VisibleChanged);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Cancel before posting leaves the batch open; after posting this button reads Finish. Both go
        /// back to the retro panel, which reloads its list of invalidated episodes.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ArrayList panelList = (ArrayList)Cache.GetCacheObject("PanelList");
            if (panelList.Count > 0)
            {
                ((Control)panelList[0]).Visible = false;
                panelList.RemoveAt(0);
            }
            panelList.Add(this.ParentPanel);
            this.ParentPanel.Initialize();
        }

        private void btnPost_Click(object sender, EventArgs e)
        {
            SecurityContext objSecurity = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            Cursor.Current = Cursors.WaitCursor;
            Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
            objBilling.Timeout = 900000;
            int intResult = objBilling.RetroPost(BillingBatchID, objSecurity.UserName, objSecurity.UserID, objSecurity.GenerateKey());
            Cursor.Current = Cursors.Default;
            // As the build: a negative result means the batch was not posted.
            if (intResult < 0)
            {
                MessageBox.Show("Another user was posting a Retro Processing batch for this facility. Please wait and try again.");
                btnCancel_Click(this, EventArgs.Empty);
                return;
            }

            dsRetro = objBilling.RetroSelect(BillingBatchID, objSecurity.GenerateKey());
            ShowReport("Retro Processing Post");
            btnPost.Visible = false;
            btnCancel.Text = "Finish";
        }

        private void PanelRetroPost_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == false)
            {
                try { objEditReport.Dispose(); }
                catch { }
            }
        }
    }
}
