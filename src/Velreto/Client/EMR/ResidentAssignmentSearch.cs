/*
 * Offers the residents assigned to the current user as a grid of photo tiles. Initialize asks the
 * server for the user's assignments in the current org unit and adds one tile per row. Clicking a
 * tile stores that episode in EpisodeID and closes the form with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// The resident search when the care chart or orders are on: a photo tile (ucResidentPhoto) for
    /// each resident assigned to the user; clicking a tile selects that resident's episode.
    /// </summary>
    public class ResidentAssignmentSearch : ResidentSearchFormBase
    {
        private FlowLayoutPanel pnlResidents;

        /// <summary>
        /// Returns the form already loaded, so the caller only needs to show it.
        /// </summary>
        public static ResidentSearchFormBase GetResidentSearchForm()
        {
            ResidentAssignmentSearch f = new ResidentAssignmentSearch();
            f.Initialize();
            return f;
        }

        public ResidentAssignmentSearch()
        {
            pnlResidents = new FlowLayoutPanel();
            pnlResidents.Dock = DockStyle.Fill;
            pnlResidents.AutoScroll = true;
            this.Controls.Add(pnlResidents);
            this.Text = "Select Resident";
            this.ClientSize = new System.Drawing.Size(640, 480);
        }

        public override void Initialize()
        {
            // Emptied first, so calling Initialize again does not duplicate tiles.
            pnlResidents.Controls.Clear();
            DataSet ds = new Velreto.Server.EMR().ResidentAssignmentSelect(SecurityContext.UserID, SecurityContext.OrgUnitID, SecurityContext.GenerateKey());
            // With no data set or no table, the form stays open with no tiles.
            if (ds == null || ds.Tables.Count == 0)
            {
                return;
            }
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ucResidentPhoto tile = new ucResidentPhoto();
                tile.Initialize(dr);
                tile.ResidentSelected += new EventHandler<ResidentEventArgs>(tile_ResidentSelected);
                pnlResidents.Controls.Add(tile);
            }
        }

        private void tile_ResidentSelected(object sender, ResidentEventArgs e)
        {
            this.EpisodeID = e.EpisodeID;
            // Setting DialogResult on a modal form closes it; the caller reads EpisodeID
            // afterwards.
            this.DialogResult = DialogResult.OK;
        }
    }
}
