using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
    /// <summary>
    /// Retro processing, second step: the batch RetroBuild made (RetroSelect: the batch and the charges
    /// of the invalidated episodes at their new rate) shown as a report; Post (RetroPost) puts the
    /// differences on the residents' ledgers and shows the posted report, Finish (or Cancel before
    /// posting) goes back to PanelRetro.
    /// </summary>
    public class PanelRetroPost : PanelReportStep
    {
        private VelretoButton btnCancel;
        private VelretoButton btnPost;

        public PanelRetro ParentPanel;
        private int BillingBatchID;
        private DataSet dsRetro;

        public PanelRetroPost()
            : base("PanelRetroPost")
        {
            InitializeComponent();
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
            RptRetroPost objReport = new RptRetroPost();
            objReport.SetDataSource(dsRetro);
            SetReportField(objReport, "fldReportName", ReportName);
            if (dsRetro.Tables["RetroBatch"].Rows.Count > 0)
            {
                SetReportField(objReport, "fldRetroDate", ((DateTime)dsRetro.Tables["RetroBatch"].Rows[0]["RetroDate"]).ToString("MM/dd/yyyy"));
            }
            ShowReport(objReport);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.btnPost = AddButton("Post", "check_green_24", 626, 1, new EventHandler(this.btnPost_Click));
            this.btnPost.ReadOnlyDisabled = true;
            this.btnCancel = AddButton("Cancel", "cancel_24", 712, 2, new EventHandler(this.btnCancel_Click));
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Cancel before posting leaves the batch open; after posting this button reads Finish. Both go
        /// back to the retro panel, which reloads its list of invalidated episodes.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            PanelSwitch.Show(this.ParentPanel);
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
    }
}
