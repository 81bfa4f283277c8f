/*
 * Fetches per-facility data from the Report web service inside a small progress dialog and returns
 * all results to the caller in one event. The caller must create the form, call Initialize,
 * subscribe to OnExecutiveDashboardLoad and only then show it. OnLoad then runs every request
 * synchronously on the UI thread, updating the label and bar as it goes, and gathers the results
 * in one Hashtable keyed per facility.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.XFacilityReports
{
    /// <summary>
    /// Loads one section's dashboard data for every facility of a group. Initialize takes the
    /// facilities (rows with a FacilityID) and the section's dates; when the form is shown it calls
    /// the server once per facility (twice for "Executive": census and AR), showing which facility
    /// it is on, and hands the results back through OnExecutiveDashboardLoad.
    /// </summary>
    public class frmExecutiveDashboardLoad : Form
    {
        /// <summary>
        /// Handlers get the whole result table in one call, raised on the UI thread from OnLoad.
        /// </summary>
        public delegate void ExecutiveDashboardLoadEventHandler(object sender, ExecutiveDashboardLoadEventArgs Args);
        public event ExecutiveDashboardLoadEventHandler OnExecutiveDashboardLoad;

        /// <summary>
        /// Set only by Initialize; OnLoad reads its Rows without a null check, so showing the form
        /// before Initialize throws.
        /// </summary>
        private DataTable dtFacilities;
        private DateTime BeginDate;
        private DateTime EndDate;
        private DateTime AsOfDate;
        private int AgingType;
        private string Section;

        private Label lblStatus;
        private ProgressBar pbLoad;

        public frmExecutiveDashboardLoad()
        {
            this.lblStatus = new Label();
            this.pbLoad = new ProgressBar();
            this.lblStatus.Location = new Point(12, 12);
            this.lblStatus.Size = new Size(300, 20);
            this.pbLoad.Location = new Point(12, 40);
            this.pbLoad.Size = new Size(300, 20);
            this.ClientSize = new Size(324, 72);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pbLoad);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Loading Dashboard";
        }

        public void Initialize(DataTable facilities, DateTime beginDate, DateTime endDate, DateTime asOfDate, int agingType, string section)
        {
            this.dtFacilities = facilities;
            this.BeginDate = beginDate;
            this.EndDate = endDate;
            this.AsOfDate = asOfDate;
            this.AgingType = agingType;
            this.Section = section;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Hashtable results = new Hashtable();
            string key = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey();
            Velreto.Server.Report r = new Velreto.Server.Report();
            // Math.Max keeps Maximum at least 1, so an empty facility table still gives a valid
            // bar; the loop then does nothing and an empty Hashtable is raised.
            this.pbLoad.Maximum = Math.Max(1, this.dtFacilities.Rows.Count);
            foreach (DataRow row in this.dtFacilities.Rows)
            {
                // A DBNull or non-numeric FacilityID makes Convert throw, which ends the load
                // before the event is raised.
                int facilityID = Convert.ToInt32(row["FacilityID"]);
                this.lblStatus.Text = "Loading facility " + facilityID.ToString() + "...";
                // Refresh paints the label at once, because the loop holds the UI thread and no
                // normal paint message is handled until OnLoad returns.
                this.lblStatus.Refresh();
                // Keys differ by section: Census, Billing and AR store under the int ID, while
                // Executive stores two string keys, e.g. facility 12 gives "12A" for census and
                // "12B" for AR. A repeated ID overwrites the earlier entry, and any other section
                // makes no call.
                switch (this.Section)
                {
                    case "Census":
                        results[facilityID] = r.RptExecutiveDashboardCensus_Select(this.AsOfDate, facilityID, key);
                        break;
                    case "Billing":
                        results[facilityID] = r.RptExecutiveDashboardBilling_Select(this.BeginDate, this.EndDate, facilityID, key);
                        break;
                    case "AR":
                        results[facilityID] = r.RptExecutiveDashboardAR_Select(this.BeginDate, this.EndDate, this.AsOfDate, this.AgingType, facilityID, key);
                        break;
                    case "Executive":
                        results[facilityID.ToString() + "A"] = r.RptExecutiveDashboardCensus_Select(this.AsOfDate, facilityID, key);
                        results[facilityID.ToString() + "B"] = r.RptExecutiveDashboardAR_Select(this.BeginDate, this.EndDate, this.AsOfDate, this.AgingType, facilityID, key);
                        break;
                }
                // Math.Min keeps Value within Maximum, which ProgressBar would otherwise reject
                // with an exception.
                this.pbLoad.Value = Math.Min(this.pbLoad.Maximum, this.pbLoad.Value + 1);
            }
            r.Dispose();

            // With no subscriber the fetched results are dropped.
            if (OnExecutiveDashboardLoad != null)
            {
                OnExecutiveDashboardLoad(this, new ExecutiveDashboardLoadEventArgs(results));
            }
        }
    }
}
