/*
 * Shows the current episode's assessments in a grid, loaded from the server with their dates
 * converted to facility time. New Assessment and Open hide the grid and buttons and show one
 * screen docked in their place, either a wizard or an assessment form, which is kept in
 * mctlActive. CloseScreen disposes that screen, shows the grid again and reloads it, so new or
 * changed assessments appear. The wizard comes back through its completion event, and the
 * assessment form is handed this panel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3
{
    /// <summary>
    /// The resident's MDS 3.0 history: the current episode's assessments
    /// (MDS3_EpisodeAssessmentList_Select). "New Assessment" runs pnlNewAssessmentWizard in place;
    /// opening a row shows that assessment in pnlFormBase. Both come back to the list, reloaded.
    /// </summary>
    public class pnlResidentMDSHistory : CustomUserControl
    {
        private DataGridView dgvHistory;
        private Button btnNew;
        private Button btnOpen;
        private Panel pnlButtons;
        /// <summary>
        /// The screen that covers the grid, or null while the list is showing.
        /// </summary>
        private Control mctlActive;
        private DataSet mdsHistory;

        public pnlResidentMDSHistory()
        {
            dgvHistory = new DataGridView();
            dgvHistory.Name = "dgvHistory";
            dgvHistory.Dock = DockStyle.Fill;
            dgvHistory.ReadOnly = true;
            dgvHistory.AllowUserToAddRows = false;
            dgvHistory.RowHeadersVisible = false;
            dgvHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvHistory.MultiSelect = false;
            dgvHistory.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvHistory.CellDoubleClick += new DataGridViewCellEventHandler(dgvHistory_CellDoubleClick);
            btnNew = new Button();
            btnNew.Name = "btnNew";
            btnNew.Text = "New Assessment";
            btnNew.AutoSize = true;
            btnNew.Dock = DockStyle.Left;
            btnNew.Click += new EventHandler(btnNew_Click);
            btnOpen = new Button();
            btnOpen.Name = "btnOpen";
            btnOpen.Text = "Open";
            btnOpen.AutoSize = true;
            btnOpen.Dock = DockStyle.Left;
            btnOpen.Click += new EventHandler(btnOpen_Click);
            pnlButtons = new Panel();
            pnlButtons.Height = 28;
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Controls.Add(btnOpen);
            // Docking runs from the last added control back to the first, so New docks first at
            // the left edge and Open sits to its right.
            pnlButtons.Controls.Add(btnNew);
            this.Controls.Add(dgvHistory);
            // For the same reason the bottom panel docks before the grid, and the grid fills only
            // the space above it.
            this.Controls.Add(pnlButtons);
            this.Name = "pnlResidentMDSHistory";
        }

        public DataGridView HistoryGrid
        {
            get { return dgvHistory; }
        }

        public Control ActiveScreen
        {
            get { return mctlActive; }
        }

        public void Initialize()
        {
            LoadHistory();
            // The main window hides the shown page before it reuses its cached instance (another episode).
            Visible = true;
        }

        public bool CheckEditMode()
        {
            // Returns false when no assessment is open, including while the wizard is showing.
            if (mctlActive is pnlFormBase)
                return ((pnlFormBase)mctlActive).CheckEditMode();
            return false;
        }

        public void LoadHistory()
        {
            SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            ClientContext cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
            Velreto.Server.MDS wsMDS = new Velreto.Server.MDS();
            // Reads the episode and a fresh key from the cached contexts on every load.
            mdsHistory = wsMDS.MDS3_EpisodeAssessmentList_Select(cContext.EpisodeID, false, sContext.GenerateKey());
            CommonFunctions.TZProcessDataSet(mdsHistory, "server", "facility");
            // An empty result leaves the grid with no source instead of throwing.
            dgvHistory.DataSource = mdsHistory.Tables.Count > 0 ? mdsHistory.Tables[0] : null;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            pnlNewAssessmentWizard wiz = new pnlNewAssessmentWizard();
            wiz.OnWizardComplete += new EventHandler(Screen_Complete);
            ShowScreen(wiz);
            // The wizard gets the history rows as a view, or null when nothing was loaded.
            wiz.Initialize(mdsHistory != null && mdsHistory.Tables.Count > 0 ? mdsHistory.Tables[0].DefaultView : null);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (dgvHistory.CurrentRow != null)
                OpenAssessment(dgvHistory.CurrentRow.Index);
        }

        private void dgvHistory_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                OpenAssessment(e.RowIndex);
        }

        /// <summary>
        /// Shows the assessment of the given history row in an assessment screen.
        /// </summary>
        public pnlFormBase OpenAssessment(int pRowIndex)
        {
            DataRowView drv = (DataRowView)dgvHistory.Rows[pRowIndex].DataBoundItem;
            pnlFormBase frm = new pnlFormBase();
            ShowScreen(frm);
            // Optional columns are checked for presence and DBNull. Without CorrectionOfID the
            // form gets int.MinValue, without StateID it gets 0, and without a reference date none
            // is set. MDS3AssessmentID and xMDS3FormTypeID must be present and non-null, or the
            // casts throw.
            if (drv.Row.Table.Columns.Contains("A2300_ARD") && drv["A2300_ARD"] != DBNull.Value)
                frm.AssessmentReferenceDate = Convert.ToDateTime(drv["A2300_ARD"]);
            frm.Initialize((int)drv["MDS3AssessmentID"],
                drv.Row.Table.Columns.Contains("CorrectionOfID") && drv["CorrectionOfID"] != DBNull.Value ? (int)drv["CorrectionOfID"] : int.MinValue,
                (int)drv["xMDS3FormTypeID"],
                drv.Row.Table.Columns.Contains("StateID") && drv["StateID"] != DBNull.Value ? (int)drv["StateID"] : 0,
                this);
            return frm;
        }

        /// <summary>
        /// Returns from the wizard or an assessment to the reloaded list.
        /// </summary>
        public void CloseScreen()
        {
            if (mctlActive != null)
            {
                // An assessment form unloads its sections before it is removed and disposed.
                if (mctlActive is pnlFormBase)
                    ((pnlFormBase)mctlActive).UnloadSections();
                this.Controls.Remove(mctlActive);
                mctlActive.Dispose();
                mctlActive = null;
            }
            dgvHistory.Visible = true;
            pnlButtons.Visible = true;
            // When nothing is open, this only reloads the list.
            LoadHistory();
        }

        private void ShowScreen(Control pScreen)
        {
            // The grid and buttons stay loaded but hidden, so CloseScreen only has to show them
            // again.
            dgvHistory.Visible = false;
            pnlButtons.Visible = false;
            pScreen.Dock = DockStyle.Fill;
            mctlActive = pScreen;
            this.Controls.Add(pScreen);
            pScreen.BringToFront();
        }

        private void Screen_Complete(object sender, EventArgs e)
        {
            CloseScreen();
        }
    }
}
