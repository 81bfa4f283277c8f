/*
 * Hosts a side page view with Census Summary, Billing Summary and Accounts Receivable pages, plus
 * a dashboard page kept only for the devaccess user name. Selecting a page swaps a matching report
 * panel into pnlContainer and fills in default dates. Each report panel is created the first time
 * its page is shown and reused after that. Changing any date or the aging choice enables that
 * page's Refresh button. Refresh sends the inputs, together with the security context's org unit
 * and a generated key, to a server report call, passes the returned DataSet to the panel, and
 * disables the button again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using System.Drawing.Drawing2D;
using Telerik.WinControls.UI;
using Velreto.Client.Charting;

namespace Velreto.Client.XFacilityReports
{
    public partial class PanelFinancialDashboard : Velreto.Client.Common.CustomUserControl
    {
	
        /// <summary>
        /// These are assigned only in ShowPage and reused on later visits. The refresh handlers
        /// call Initialize on them without a null check.
        /// </summary>
        PanelBillingSummaryNew pBill;
        PanelFinancialSummary pAR;
        PanelCensusSummaryNew pCen;

		/// <summary>
		/// Assigned by Initialize. The refresh handlers read OrgUnitID and GenerateKey from it, so
		/// Initialize must run before any Refresh click.
		/// </summary>
		SecurityContext sContext;
		
		public PanelFinancialDashboard()
		{
			InitializeComponent();

            // The cache lookup runs only at run time. In the designer every page stays in place.
            if (System.ComponentModel.LicenseManager.UsageMode != System.ComponentModel.LicenseUsageMode.Designtime)
            {
                    if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName != "devaccess")
                    {
                        if (velretoPageView.Pages.Contains(pgDashboard) == true)
                        {
                            velretoPageView.Pages.Remove(pgDashboard);
                        }
                    }
            }
 
		}
		
        // Initialize the display
        public void Initialize()
        {
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            
			// A NO_ACCESS result hides the whole control and returns before any page is selected.
			if(sContext.CheckAccess("Facility Dashboard", "", 0, true) == (int)AccessLevel.NO_ACCESS)
			{	// SecureComponent/Security/Hidden
                Visible = false;
                return;
			}
			
            // Repeats the constructor's removal. The Contains check means a page already removed
            // is not removed a second time.
            if (sContext.UserName != "devaccess")
            {
                if (velretoPageView.Pages.Contains(pgDashboard) == true)
                {
                    velretoPageView.Pages.Remove(pgDashboard);
                }
            }
			
            Visible = true;

            // When this changes the selection, SelectedPageChanged calls ShowPage for the new
            // page.
            velretoPageView.SelectFirstPage();
        }

        public Boolean CheckEditMode()
        {
            return false;
        }


        public void ShowPage(string PageName)
        {

            // Clear detaches the current panel without disposing it, so the cached panel can be
            // added again later.
            pnlContainer.Controls.Clear();

            if (PageName == "pgBillingSummary")
            {
                if (pBill == null) { pBill = new PanelBillingSummaryNew(); }
                pnlContainer.Controls.Add(pBill);
                pBill.Location = new Point(0, 0);
                pBill.Dock = DockStyle.Fill;
                // Only empty pickers get defaults, so dates the user chose survive page switches.
                // The begin date becomes the first of the current month: month 03 gives "03/01/"
                // followed by the year, and the end date becomes today.
                if (dtpBillBeginDate.Text.Length == 0)
                { dtpBillBeginDate.Text = DateTime.Today.ToString("MM") + "/01/" + DateTime.Today.ToString("yyyy"); }
                if (dtpBillEndDate.Text.Length == 0)
                { dtpBillEndDate.Text = DateTime.Today.ToString("MM/dd/yyyy"); }
            }

            if (PageName == "pgAccountsReceivable")
            {
                if (pAR == null) { pAR = new PanelFinancialSummary(); }
                pnlContainer.Controls.Add(pAR);
                pAR.Location = new Point(0, 0);
                pAR.Dock = DockStyle.Fill;
                // The list is filled only once. Index 0 is Billing and index 1 is Service. Setting
                // SelectedIndex raises SelectedIndexChanged, which enables Refresh.
                if (cboARAgingDate.Items.Count == 0)
                {
                    cboARAgingDate.Items.Add("Billing");
                    cboARAgingDate.Items.Add("Service");
                    cboARAgingDate.SelectedIndex = 0;
                }
                if (dtpARBeginDate.Text.Length == 0)
                { dtpARBeginDate.Text = DateTime.Today.ToString("MM") + "/01/" + DateTime.Today.ToString("yyyy"); }
                if (dtpAREndDate.Text.Length == 0)
                { dtpAREndDate.Text = DateTime.Today.ToString("MM/dd/yyyy"); }
                if (dtpARAsofDate.Text.Length == 0)
                { dtpARAsofDate.Text = DateTime.Today.ToString("MM/dd/yyyy"); }
            }

            if (PageName == "pgCensus")
            {
                if (pCen == null) { pCen = new PanelCensusSummaryNew(); }
                pnlContainer.Controls.Add(pCen);
                pCen.Location = new Point(0, 0);
                pCen.Dock = DockStyle.Fill;
                if (dtpCenAsOfDate.Text.Length == 0)
                { dtpCenAsOfDate.Text = DateTime.Today.ToString("MM/dd/yyyy"); }
            }

        }

        /// <summary>
        /// Page names must match the literals in ShowPage. pgDashboard matches none, so the
        /// container is left empty for it.
        /// </summary>
        private void velretoPageView_SelectedPageChanged(object sender, EventArgs e)
        {
            ShowPage(velretoPageView.SelectedPage.Name);
        }


      #region "Census Summary"
        /// <summary>
        /// Each input handler enables Refresh. Each Refresh click disables it again until the next
        /// change.
        /// </summary>
        private void dtpCenAsOfDate_DateChanged(object sender, EventArgs e)
        {
            btnCenRefresh.Enabled = true;
        }

      #endregion

        #region "Billing Summary"

        private void dtpBillBeginDate_DateChanged(object sender, EventArgs e)
        {
            btnBillRefresh.Enabled = true;
        }

        private void dtpBillEndDate_DateChanged(object sender, EventArgs e)
        {
            btnBillRefresh.Enabled = true;
        }

        #endregion "Billing Summary"

        #region "Accounts Receivable"

        private void dtpARBeginDate_DateChanged(object sender, EventArgs e)
        {
            btnARRefresh.Enabled = true;
        }

        private void dtpAREndDate_DateChanged(object sender, EventArgs e)
        {
            btnARRefresh.Enabled = true;
        }

        private void dtpARAsofDate_DateChanged(object sender, EventArgs e)
        {
            btnARRefresh.Enabled = true;
        }

        private void cboARAgingDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnARRefresh.Enabled = true;
        }

        #endregion "Accounts Receivable"


        private void btnCenRefresh_Click(object sender, EventArgs e)
        {
            Velreto.Server.Report oReport = new Velreto.Server.Report();

            Cursor.Current = Cursors.WaitCursor;

            // The picker text is parsed by Convert.ToDateTime, which uses the current culture.
            DataSet ds = oReport.RptExecutiveDashboardCensus_Select(
                        Convert.ToDateTime(dtpCenAsOfDate.Text.ToString()),
                        sContext.OrgUnitID, sContext.GenerateKey()
                        );

            pCen.Initialize(ds);
            // The button stays disabled until an input changes, so the same query is not sent
            // again.
            btnCenRefresh.Enabled = false;

            Cursor.Current = Cursors.Default;
        }

        private void btnBillRefresh_Click(object sender, EventArgs e)
        {
            Velreto.Server.Report oReport = new Velreto.Server.Report();

            Cursor.Current = Cursors.WaitCursor;

            DataSet ds = oReport.RptExecutiveDashboardBilling_Select(
                        Convert.ToDateTime(dtpBillBeginDate.Text.ToString()),
                        Convert.ToDateTime(dtpBillEndDate.Text.ToString()),
                        sContext.OrgUnitID, sContext.GenerateKey()
                        );

            pBill.Initialize(ds);
            btnBillRefresh.Enabled = false;

            Cursor.Current = Cursors.Default;
        }

        private void btnARRefresh_Click(object sender, EventArgs e)
        {
            Velreto.Server.Report oReport = new Velreto.Server.Report();

            Cursor.Current = Cursors.WaitCursor;

            // The combo index is passed 1-based, so Billing is sent as 1 and Service as 2.
            DataSet ds = oReport.RptExecutiveDashboardAR_Select(
                        Convert.ToDateTime(dtpARBeginDate.Text.ToString()),
                        Convert.ToDateTime(dtpAREndDate.Text.ToString()),
                        Convert.ToDateTime(dtpARAsofDate.Text.ToString()),
                        (cboARAgingDate.SelectedIndex) + 1,
                        sContext.OrgUnitID, sContext.GenerateKey()
                        );

            pAR.Initialize(ds);
            btnARRefresh.Enabled = false;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// This handler is empty; it is wired to Load in the designer code.
        /// </summary>
        private void PanelFinancialDashboard_Load(object sender, EventArgs e)
        {
            
        }

    
    }
}
