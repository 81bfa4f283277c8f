/*
 * Lists a care plan's approaches in a modal dialog and lets the user pick one. The caller runs
 * Initialize with the episode and the currently linked approach ID before showing the form.
 * Initialize fetches the worksheet from the server, binds the CPApproach table and preselects the
 * row that matches. The OK handler copies the selected row's ID and title into the read-back
 * properties. After Cancel those properties keep the ID passed to Initialize and an empty text.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.CarePlan
{
    /// <summary>
    /// The episode's care plan read-only (CPWorksheetSelect_ReadOnly): its open approaches, one a
    /// line. OK returns the chosen approach (CPApproachID, ApproachText) to the progress note.
    /// </summary>
    public class FormCarePlan_RO : Form
    {
        private ListBox lstApproach;
        private Button btnOK;
        private Button btnCancel;
        /// <summary>
        /// Starts as the ID given to Initialize and is replaced only when OK accepts a selection.
        /// </summary>
        private int mintCPApproachID;
        private string mstrApproachText = "";

        public FormCarePlan_RO()
        {
            lstApproach = new ListBox();
            btnOK = new Button();
            btnCancel = new Button();
            lstApproach.SetBounds(8, 8, 470, 260);
            lstApproach.DisplayMember = "Title";
            lstApproach.ValueMember = "CPApproachID";
            // A double-click goes through OK, so it gets the same empty-selection check.
            lstApproach.DoubleClick += delegate(object sender, EventArgs e) { btnOK.PerformClick(); };
            btnOK.Text = "OK";
            btnOK.SetBounds(322, 276, 75, 23);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(403, 276, 75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lstApproach, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(486, 307);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            Text = "Select Careplan Approach";
        }

        public int CPApproachID
        {
            get { return mintCPApproachID; }
        }

        public string ApproachText
        {
            get { return mstrApproachText; }
        }

        public void Initialize(int EpisodeID, int IncludeClosed, int CPApproachID)
        {
            mintCPApproachID = CPApproachID;
            // The security key comes from the SecurityContext held in the client cache. That
            // object must already be cached, because the cast result is dereferenced here.
            DataSet ds = new Velreto.Server.Careplan().CPWorksheetSelect_ReadOnly(EpisodeID, IncludeClosed,
                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // When there is no dataset or no CPApproach table, the list stays unbound, and OK will
            // then ask the user to select an approach.
            if (ds == null || !ds.Tables.Contains("CPApproach"))
                return;
            DataView dvApproach = new DataView(ds.Tables["CPApproach"]);
            // The filter is applied only when a Version column exists; without that column every
            // approach row is shown.
            if (ds.Tables["CPApproach"].Columns.Contains("Version"))
                dvApproach.RowFilter = "Version = 9999";
            lstApproach.DataSource = dvApproach;
            // Picks the row whose CPApproachID equals the passed ID. If several rows match, the
            // last one wins; if none match, the list keeps whatever selection binding left.
            for (int i = 0; i < dvApproach.Count; i++)
                if (Convert.ToInt32(dvApproach[i]["CPApproachID"]) == CPApproachID)
                    lstApproach.SelectedIndex = i;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Items are DataRowView objects because the list is bound to a DataView.
            DataRowView drv = lstApproach.SelectedItem as DataRowView;
            if (drv == null)
            {
                MessageBox.Show("Please select an approach.", "Select Approach", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            mintCPApproachID = Convert.ToInt32(drv["CPApproachID"]);
            mstrApproachText = Convert.ToString(drv["Title"]);
            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
