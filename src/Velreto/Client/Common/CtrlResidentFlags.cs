/*
 * Loads a resident's alert flags from the server and shows each as a small clickable icon, with
 * its short description as a tooltip. GetResidentFlags builds the flag table that both this
 * control and FormResidentFlagView draw from, and Initialize rebuilds the icons from it. Any click
 * on an icon or on the panel raises the single ShowDetails event, which does not say which flag
 * was clicked.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    /// <summary>
    /// The resident's alert flags in the resident banner: one icon per flag (its shape and color,
    /// its short description as tooltip). Clicking raises ShowDetails.
    /// </summary>
    public class CtrlResidentFlags : UserControl
    {
        public event EventHandler ShowDetails;

        private FlowLayoutPanel pnlFlags;
        private ToolTip ttFlags;

        public CtrlResidentFlags()
        {
            pnlFlags = new FlowLayoutPanel();
            pnlFlags.Dock = DockStyle.Fill;
            // The panel shares the handler, so a click on empty space between icons also raises
            // ShowDetails.
            pnlFlags.Click += new EventHandler(Flag_Click);
            ttFlags = new ToolTip();
            this.Controls.Add(pnlFlags);
        }

        /// <summary>
        /// The resident's flags: the xREFClientResidentFlag rows of the resident joined with the
        /// ResidentFlag definitions of the same data set.
        /// </summary>
        public static DataTable GetResidentFlags(int pintResidentID)
        {
            SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // The security context is read from the shared cache, so it must have been stored
            // there before this runs.
            DataSet dsFlags = new Velreto.Server.Client().xREFClientResidentFlagSelect(pintResidentID, sContext.GenerateKey());

            DataTable dtFlags = new DataTable("ResidentFlag");
            dtFlags.Columns.Add("ResidentFlagID", typeof(int));
            dtFlags.Columns.Add("ShortDesc", typeof(string));
            dtFlags.Columns.Add("Description", typeof(string));
            dtFlags.Columns.Add("ShapeID", typeof(int));
            dtFlags.Columns.Add("ColorID", typeof(int));
            // A missing data set or table yields the empty but fully shaped table, so callers can
            // always loop over its Rows.
            if (dsFlags == null || !dsFlags.Tables.Contains("xREFClientResidentFlag") || !dsFlags.Tables.Contains("ResidentFlag"))
                return dtFlags;

            // Each link row of the resident is matched to its definition by ID; a link with no
            // definition adds nothing, and a flag linked twice appears twice.
            foreach (DataRow drXref in dsFlags.Tables["xREFClientResidentFlag"].Select("ResidentID = " + pintResidentID))
            {
                foreach (DataRow drFlag in dsFlags.Tables["ResidentFlag"].Select("ResidentFlagID = " + Convert.ToInt32(drXref["ResidentFlagID"])))
                {
                    dtFlags.Rows.Add(drFlag["ResidentFlagID"], drFlag["ShortDesc"], drFlag["Description"], drFlag["ShapeID"], drFlag["ColorID"]);
                }
            }
            return dtFlags;
        }

        public void Initialize(int pintResidentID)
        {
            // Old icons are removed first, so calling again for another resident replaces the
            // icons rather than adding to them.
            pnlFlags.Controls.Clear();
            foreach (DataRow drFlag in GetResidentFlags(pintResidentID).Rows)
            {
                PictureBox pbxFlag = new PictureBox();
                pbxFlag.Size = new Size(18, 18);
                pbxFlag.Margin = new Padding(1);
                pbxFlag.Image = ResidentFlags.GetAlertIcon(Convert.ToInt32(drFlag["ShapeID"]), Convert.ToInt32(drFlag["ColorID"]), 16, 16);
                pbxFlag.Cursor = Cursors.Hand;
                pbxFlag.Click += new EventHandler(Flag_Click);
                ttFlags.SetToolTip(pbxFlag, Convert.ToString(drFlag["ShortDesc"]));
                pnlFlags.Controls.Add(pbxFlag);
            }
        }

        private void Flag_Click(object sender, EventArgs e)
        {
            if (ShowDetails != null)
                ShowDetails(this, EventArgs.Empty);
        }
    }
}
