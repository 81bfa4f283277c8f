using System;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
    // A menu page: the main window hosts only CustomUserControl pages (it casts each page to it).
    public partial class pnlPerfIndicators : Velreto.Client.Common.CustomUserControl
    {
        /// <summary>
        /// All three tab panels are created by the designer; nothing is loaded here.
        /// </summary>
        public pnlPerfIndicators()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opened from the menu: each tab loads the current shift's tasks. The main window hides a
        /// page it leaves and reuses it, so the page shows itself again here.
        /// </summary>
        public void Initialize()
        {
            pnlTaskDashboard1.Initialize();
            pnlResidentTasks1.Initialize();
            pnlUserDetails1.Initialize();
            this.Visible = true;
        }

        /// <summary>
        /// FormStart asks every page before leaving it; nothing here is edited.
        /// </summary>
        public bool CheckEditMode()
        {
            return false;
        }

        private void pnlUserDetails1_Load(object sender, EventArgs e)
        {

        }
    }
}
