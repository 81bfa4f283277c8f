using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    /// <summary>
    /// Chooses an active resident of a facility by unit, room and name (PanelActiveSearchLocation
    /// over the facility's active residents). After the dialog, EpisodeID is the chosen episode
    /// (0 when none was chosen) and the other properties describe that resident.
    /// </summary>
    public class frmActiveResidentSearch : ResidentSearchFormBase
    {
        private PanelActiveSearchLocation pnlSearch;

        public int ResidentID = 0;
        public string ResidentName = string.Empty;
        public string ResidentNum = string.Empty;
        public string DOB = string.Empty;

        public frmActiveResidentSearch()
        {
            pnlSearch = new PanelActiveSearchLocation();
            pnlSearch.Dock = DockStyle.Fill;
            pnlSearch.OnSearchSelect += new PanelActiveSearchLocation.ActiveSearchSelectHandler(pnlSearch_OnSearchSelect);
            this.Controls.Add(pnlSearch);
            this.ClientSize = new Size(640, 480);
            this.Text = "Active Resident Search";
        }

        /// <summary>Searches the residents of the facility the user is logged in to.</summary>
        public override void Initialize()
        {
            Initialize(SecurityContext.OrgUnitID);
        }

        /// <summary>The facility's active residents through GetData: from the server, or offline (the
        /// back-up viewer) from the back-up set's resident file.</summary>
        public void Initialize(int FacilityID)
        {
            episodeID = 0;
            DataSet dsResidents = new Velreto.Client.ClientCaller.GetData().GetResidents(FacilityID);
            pnlSearch.Initialize(dsResidents);
        }

        private void pnlSearch_OnSearchSelect(object PanelActiveSearchLocation, ActiveSearchEventArgs SearchArgs)
        {
            // The panel raises the event with EpisodeID 0 or less when the search is cancelled.
            if (SearchArgs.EpisodeID > 0)
            {
                episodeID = SearchArgs.EpisodeID;
                ResidentID = SearchArgs.ResidentID;
                ResidentName = SearchArgs.ResidentName;
                ResidentNum = SearchArgs.ClientNumber;
                DOB = SearchArgs.BirthDate;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
    }
}
