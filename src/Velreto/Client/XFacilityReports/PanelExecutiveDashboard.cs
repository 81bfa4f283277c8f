/*
 * Hosts a four-section executive dashboard. A nav bar on the left holds Census, Billing, Accounts
 * Receivable and Executive Compare filter panels, and the area on the right shows the report panel
 * for the facility picked in one shared facility combo. Initialize must run first: it loads groups
 * and facilities from the server into one selection table, which is bound to all four facility
 * lists. Each section's Refresh click either fetches one facility's data directly or hands a group
 * to a loader form, whose load event fills that section's hashtable. Choosing a combo entry builds
 * the section's report from that hashtable, and each section saves its combo entries so they come
 * back when the user switches to it again.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.XFacilityReports
{
    public partial class PanelExecutiveDashboard : CustomUserControl
    {
        /// <summary>
        /// Pairs a display name with an int value for the combo boxes. ToString returns Name, so
        /// the combo shows the name, and handlers read Value back as a facility hashtable key or an
        /// aging code.
        /// </summary>
        private class Item
        {
            public string Name;
            public int Value;
            public Item(string name, int value) { Name = name; Value = value; }
            public override string ToString() { return Name; }
        }

        /// <summary>
        /// Only builds the controls; no data is loaded until Initialize is called.
        /// </summary>
        public PanelExecutiveDashboard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds dtFacilitySelect, the one list that all four facility selectors show, from the
        /// server's facility data. Row order is the synthetic all-facilities group, then each group
        /// from Tables[0], then each facility from Tables[2]. Group rows get Type 1 and a "Group -
        /// " prefix, and the refresh handlers rely on that prefix to choose the group path.
        /// Facility rows get Type 2 and their plain name.
        /// </summary>
        public void Initialize()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            this.dtFacilitySelect = new System.Data.DataTable("FacilitySelect");
            this.dtFacilitySelect.Columns.Add(new System.Data.DataColumn("ID", typeof(int)));
            this.dtFacilitySelect.Columns.Add(new System.Data.DataColumn("Description", typeof(string)));
            this.dtFacilitySelect.Columns.Add(new System.Data.DataColumn("Type", typeof(int)));

            // The returned DataSet is read by table index throughout: Tables[0] holds groups
            // (FacilityGroupID, Description), Tables[1] links groups to facilities
            // (FacilityGroupID, FacilityID) and Tables[2] holds facilities (FacilityID,
            // FacilityName). The server object is disposed as soon as the call returns.
            Velreto.Server.Report r = new Velreto.Server.Report();
            this.dsFacility = r.FacilityGroupAdminSelect(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            r.Dispose();

            // ID 0 is not a stored group. When the refresh handlers see SelectedValue "0", they
            // send every facility in Tables[2] instead of filtering Tables[1].
            System.Data.DataRow row = this.dtFacilitySelect.NewRow();
            row["ID"] = 0;
            row["Description"] = "Group - All Facilities";
            row["Type"] = 1;
            this.dtFacilitySelect.Rows.Add(row);

            foreach (DataRow row1 in this.dsFacility.Tables[0].Rows)
            {
                System.Data.DataRow row2 = this.dtFacilitySelect.NewRow();
                row2["ID"] = row1["FacilityGroupID"];
                row2["Description"] = "Group - " + row1["Description"];
                row2["Type"] = 1;
                this.dtFacilitySelect.Rows.Add(row2);
            }


            // Facilities follow the groups, so every group row appears above every single-facility
            // row in the lists.
            foreach (DataRow row3 in this.dsFacility.Tables[2].Rows)
            {
                System.Data.DataRow row4 = this.dtFacilitySelect.NewRow();
                row4["ID"] = row3["FacilityID"];
                row4["Description"] = row3["FacilityName"];
                row4["Type"] = 2;
                this.dtFacilitySelect.Rows.Add(row4);
            }

            // All four lists bind to the same table object and show the same rows. ValueMember ID
            // is what SelectedValue returns to the refresh handlers.
            this.CenFacilitySelector.DataSource = dtFacilitySelect;
            this.CenFacilitySelector.DisplayMember = "Description";
            this.CenFacilitySelector.ValueMember = "ID";

            this.BillFacilitySelector.DataSource = dtFacilitySelect;
            this.BillFacilitySelector.DisplayMember = "Description";
            this.BillFacilitySelector.ValueMember = "ID";

            this.ARFacilitySelector.DataSource = dtFacilitySelect;
            this.ARFacilitySelector.DisplayMember = "Description";
            this.ARFacilitySelector.ValueMember = "ID";

            this.ExecFacilitySelector.DataSource = dtFacilitySelect;
            this.ExecFacilitySelector.DisplayMember = "Description";
            this.ExecFacilitySelector.ValueMember = "ID";

            this.Visible = true;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Always returns false; nothing in this control holds pending edits.
        /// </summary>
        public bool CheckEditMode()
        {
            return false;
        }

        #region CENSUS

        /// <summary>
        /// Rebuilds census results for the selected list entry. The combo is cleared and htCensus
        /// reset first so entries and data from an earlier run cannot mix with this one. Groups go
        /// through the loader form and a single facility is fetched inline. Either way the combo
        /// ends with one Item per facility, and selecting its first entry shows that facility's
        /// report.
        /// </summary>
        private void btnCenRefresh_Click(object sender, EventArgs e)
        {
            this.cboFacility.Items.Clear();
            this.htCensus = new Hashtable();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // The branch depends on display text: every group row built in Initialize starts with
            // "Group - ", while facility rows show only their name.
            if (CenFacilitySelector.Text.StartsWith("Group"))
            {
                frmExecutiveDashboardLoad frm = new frmExecutiveDashboardLoad();
                // The handler is attached before the loader is initialized and shown, so it can
                // receive the results. It replaces htCensus, which
                // cboFacility_SelectedIndexChanged later reads by facility ID.
                frm.OnExecutiveDashboardLoad += new frmExecutiveDashboardLoad.ExecutiveDashboardLoadEventHandler(this.Census_OnExecutiveDashboardLoad);
                if (CenFacilitySelector.SelectedValue.ToString() == "0")
                {
                    // Census needs only the as-of date, so both range dates go in as
                    // DateTime.MinValue and the aging type as 0.
                    frm.Initialize(this.dsFacility.Tables[2], DateTime.MinValue, DateTime.MinValue, Convert.ToDateTime(this.dtpCenAsOfDate.Text.ToString()), 0, "Census");

                    foreach (System.Data.DataRow row4 in this.dsFacility.Tables[2].Rows)
                    {
                        // The name comes from Tables[2] by FacilityID. The Item's Value is that
                        // ID, which later serves as the hashtable key.
                        this.cboFacility.Items.Add(new Item(this.dsFacility.Tables[2].Select("FacilityID=" + row4["FacilityID"])[0]["FacilityName"].ToString(), Convert.ToInt32(row4["FacilityID"])));
                    }
                }
                else
                {
                    // For example, a group with ID 4 gives the row filter "FacilityGroupID = 4" on
                    // Tables[1], and only those membership rows are handed to the loader.
                    frm.Initialize(new System.Data.DataView(
                        this.dsFacility.Tables[1], "FacilityGroupID = " + CenFacilitySelector.SelectedValue.ToString(), "", System.Data.DataViewRowState.CurrentRows
                        ).ToTable(), DateTime.MinValue, DateTime.MinValue, Convert.ToDateTime(this.dtpCenAsOfDate.Text.ToString()), 0, "Census");

                    // Every member FacilityID must have a row in Tables[2]; an empty Select result
                    // makes the [0] index throw.
                    foreach (System.Data.DataRow row4 in this.dsFacility.Tables[1].Select("FacilityGroupID = " + CenFacilitySelector.SelectedValue.ToString()))
                    {
                        this.cboFacility.Items.Add(new Item(this.dsFacility.Tables[2].Select("FacilityID=" + row4["FacilityID"])[0]["FacilityName"].ToString(), Convert.ToInt32(row4["FacilityID"])));
                    }
                }

                // The loader is shown while hidden and then closed at once. Whatever its load
                // event has stored in htCensus by then is what the combo selection below reads.
                frm.Visible = false;
                frm.Show();
                frm.Close();
            }
            else
            {
                // For a single facility there is one combo entry, and its dataset is stored under
                // the boxed int ID. The lookup with Item.Value in cboFacility_SelectedIndexChanged
                // matches it.
                this.cboFacility.Items.Add(new Item(CenFacilitySelector.Text, Convert.ToInt32(CenFacilitySelector.SelectedValue)));
                Velreto.Server.Report r = new Velreto.Server.Report();
                this.dsCensus = r.RptExecutiveDashboardCensus_Select(Convert.ToDateTime(this.dtpCenAsOfDate.Text.ToString()), Convert.ToInt32(CenFacilitySelector.SelectedValue), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                this.htCensus.Add(Convert.ToInt32(CenFacilitySelector.SelectedValue), this.dsCensus);
            }

            // The old panel is disposed and a fresh, empty one created. A non-null pCen is what
            // c1NavBar1_SelectedPanelChanged treats as this section having been refreshed.
            if (pCen != null) { pCen.Dispose(); }
            this.pCen = new PanelCensusSummaryNew();

            this.cboFacility.Enabled = true;
            if (cboFacility.Items.Count > 0)
            {
                // After Items.Clear the index is -1, so setting 0 raises SelectedIndexChanged.
                // That handler builds pCen from htCensus for the first facility and shows it.
                this.cboFacility.SelectedIndex = 0;
            }
            else
            {
                // With no facilities, for example a group with no members, there is nothing to
                // show, so the report area is emptied.
                this.cboFacility.Items.Clear();
                this.cboFacility.Text = "";
                this.pnlContainer.Controls.Clear();
            }

            // Snapshots the combo entries so they are restored when the user returns to this
            // section. Refresh is then disabled until a census filter changes.
            this.SaveFacilityList("Census");
            this.SetRefreshState(false, this.btnCenRefresh);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Any change to the census selection means the shown data may be stale, so Refresh is
        /// enabled again.
        /// </summary>
        private void CenFacilitySelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetRefreshState(true, this.btnCenRefresh);
        }

        /// <summary>
        /// When the picker loads with no text, the current date is filled in. This gives the
        /// Convert.ToDateTime calls on its Text in the refresh handler something to parse.
        /// </summary>
        private void dtpCenAsOfDate_Load(object sender, EventArgs e)
        {
            if (dtpCenAsOfDate.Text == String.Empty)
            {
                dtpCenAsOfDate.Text = DateTime.Now.ToString("MM/dd/yyy");
            }
        }

        private void dtpCenAsOfDate_DateChanged(object sender, EventArgs e)
        {
            this.SetRefreshState(true, this.btnCenRefresh);
        }
        #endregion
        #region Billing

        /// <summary>
        /// Follows the census flow but uses a date range. The as-of date is DateTime.MinValue and
        /// the aging type 0 because billing takes only begin and end dates.
        /// </summary>
        private void btnBillRefresh_Click(object sender, EventArgs e)
        {
            this.cboFacility.Items.Clear();
            this.htBilling = new Hashtable();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            if (BillFacilitySelector.Text.StartsWith("Group"))
            {
                frmExecutiveDashboardLoad frm = new frmExecutiveDashboardLoad();
                frm.OnExecutiveDashboardLoad += new frmExecutiveDashboardLoad.ExecutiveDashboardLoadEventHandler(this.Billing_OnExecutiveDashboardLoad);
                if (BillFacilitySelector.SelectedValue.ToString() == "0")
                {
                    // All facilities: the full Tables[2] goes to the loader with the billing
                    // range.
                    frm.Initialize(this.dsFacility.Tables[2], Convert.ToDateTime(this.dtpBillBeginDate.Text), Convert.ToDateTime(this.dtpBillEndDate.Text), DateTime.MinValue, 0, "Billing");

                    foreach (System.Data.DataRow row4 in this.dsFacility.Tables[2].Rows)
                    {
                        this.cboFacility.Items.Add(new Item(this.dsFacility.Tables[2].Select("FacilityID=" + row4["FacilityID"])[0]["FacilityName"].ToString(), Convert.ToInt32(row4["FacilityID"])));
                    }
                }
                else
                {
                    frm.Initialize(new System.Data.DataView(
                         this.dsFacility.Tables[1], "FacilityGroupID = " + BillFacilitySelector.SelectedValue.ToString(), "", System.Data.DataViewRowState.CurrentRows
                         ).ToTable(), Convert.ToDateTime(this.dtpBillBeginDate.Text), Convert.ToDateTime(this.dtpBillEndDate.Text), DateTime.MinValue, 0, "Billing");

                    foreach (System.Data.DataRow row4 in this.dsFacility.Tables[1].Select("FacilityGroupID = " + BillFacilitySelector.SelectedValue.ToString()))
                    {
                        this.cboFacility.Items.Add(new Item(this.dsFacility.Tables[2].Select("FacilityID=" + row4["FacilityID"])[0]["FacilityName"].ToString(), Convert.ToInt32(row4["FacilityID"])));
                    }
                }

                frm.Visible = false;
                frm.Show();
                frm.Close();
            }
            else
            {
                this.cboFacility.Items.Add(new Item(BillFacilitySelector.Text, Convert.ToInt32(BillFacilitySelector.SelectedValue)));
                Velreto.Server.Report r = new Velreto.Server.Report();
                // One server call for the single facility. The result is stored under its int ID,
                // the same key type the combo lookup uses.
                this.dsBilling = r.RptExecutiveDashboardBilling_Select(Convert.ToDateTime(this.dtpBillBeginDate.Text.ToString()), Convert.ToDateTime(this.dtpBillEndDate.Text.ToString()), Convert.ToInt32(BillFacilitySelector.SelectedValue), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                this.htBilling.Add(Convert.ToInt32(BillFacilitySelector.SelectedValue), this.dsBilling);
            }

            // A fresh billing panel marks this section as refreshed for the nav bar handler. The
            // shown report is built when the combo selection changes below.
            if (pBill != null) { this.pBill.Dispose(); }
            this.pBill = new PanelBillingSummaryNew();

            this.cboFacility.Enabled = true;
            if (cboFacility.Items.Count > 0)
            {
                this.cboFacility.SelectedIndex = 0;
            }
            else
            {
                this.cboFacility.Items.Clear();
                this.cboFacility.Text = "";
                this.pnlContainer.Controls.Clear();
            }

            this.SaveFacilityList("Billing");
            this.SetRefreshState(false, this.btnBillRefresh);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }


        private void BillFacilitySelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetRefreshState(true, this.btnBillRefresh);
        }

        /// <summary>
        /// Same as the census picker: an empty date is filled with the current date so the refresh
        /// can parse it.
        /// </summary>
        private void dtpBillBeginDate_Load(object sender, EventArgs e)
        {
            if (dtpBillBeginDate.Text == String.Empty)
            {
                dtpBillBeginDate.Text = DateTime.Now.ToString("MM/dd/yyy");
            }
        }

        private void dtpBillEndDate_Load(object sender, EventArgs e)
        {
            if (dtpBillEndDate.Text == String.Empty)
            {
                dtpBillEndDate.Text = DateTime.Now.ToString("MM/dd/yyy");
            }
        }

        private void dtpBillBeginDate_DateChanged(object sender, EventArgs e)
        {
            this.SetRefreshState(true, this.btnBillRefresh);
        }

        private void dtpBillEndDate_DateChanged(object sender, EventArgs e)
        {
            this.SetRefreshState(true, this.btnBillRefresh);
        }
        #endregion
        #region AR

        /// <summary>
        /// Same flow as billing, but AR passes begin, end and as-of dates plus the aging code taken
        /// from cboARAgingDate.
        /// </summary>
        private void btnARRefresh_Click(object sender, EventArgs e)
        {
            this.cboFacility.Items.Clear();
            this.htAR = new Hashtable();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            if (ARFacilitySelector.Text.StartsWith("Group"))
            {
                frmExecutiveDashboardLoad frm = new frmExecutiveDashboardLoad();
                frm.OnExecutiveDashboardLoad += new frmExecutiveDashboardLoad.ExecutiveDashboardLoadEventHandler(this.AR_OnExecutiveDashboardLoad);
                if (ARFacilitySelector.SelectedValue.ToString() == "0")
                {
                    // SelectedItem is cast to Item and its Value read. cboARAgingDate is filled
                    // only when the AR nav panel is selected, so that selection must happen before
                    // this click, or SelectedItem is null and .Value throws.
                    frm.Initialize(this.dsFacility.Tables[2], Convert.ToDateTime(this.dtpARBeginDate.Text), Convert.ToDateTime(this.dtpAREndDate.Text), Convert.ToDateTime(this.dtpARAsofDate.Text), ((Item)this.cboARAgingDate.SelectedItem).Value, "AR");

                    foreach (System.Data.DataRow row4 in this.dsFacility.Tables[2].Rows)
                    {
                        this.cboFacility.Items.Add(new Item(this.dsFacility.Tables[2].Select("FacilityID=" + row4["FacilityID"])[0]["FacilityName"].ToString(), Convert.ToInt32(row4["FacilityID"])));
                    }
                }
                else
                {
                    frm.Initialize(new System.Data.DataView(
                        this.dsFacility.Tables[1], "FacilityGroupID = " + ARFacilitySelector.SelectedValue.ToString(), "", System.Data.DataViewRowState.CurrentRows
                        ).ToTable(), Convert.ToDateTime(this.dtpARBeginDate.Text), Convert.ToDateTime(this.dtpAREndDate.Text), Convert.ToDateTime(this.dtpARAsofDate.Text), ((Item)this.cboARAgingDate.SelectedItem).Value, "AR");

                    foreach (System.Data.DataRow row4 in this.dsFacility.Tables[1].Select("FacilityGroupID = " + ARFacilitySelector.SelectedValue.ToString()))
                    {
                        this.cboFacility.Items.Add(new Item(this.dsFacility.Tables[2].Select("FacilityID=" + row4["FacilityID"])[0]["FacilityName"].ToString(), Convert.ToInt32(row4["FacilityID"])));
                    }
                }

                frm.Visible = false;
                frm.Show();
                frm.Close();
            }
            else
            {
                this.cboFacility.Items.Add(new Item(ARFacilitySelector.Text, Convert.ToInt32(ARFacilitySelector.SelectedValue)));
                Velreto.Server.Report r = new Velreto.Server.Report();
                // Aging code 1 or 2 comes from the Billing/Service entries added in
                // c1NavBar1_SelectedPanelChanged.
                this.dsAR = r.RptExecutiveDashboardAR_Select(Convert.ToDateTime(this.dtpARBeginDate.Text.ToString()), Convert.ToDateTime(this.dtpAREndDate.Text.ToString()), Convert.ToDateTime(this.dtpARAsofDate.Text.ToString()), ((Item)this.cboARAgingDate.SelectedItem).Value, Convert.ToInt32(ARFacilitySelector.SelectedValue), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                this.htAR.Add(Convert.ToInt32(ARFacilitySelector.SelectedValue), this.dsAR);
            }

            // PanelFinancialSummary is the report type for this section. Creating it marks AR as
            // refreshed.
            if (pAR != null) { this.pAR.Dispose(); }
            this.pAR = new PanelFinancialSummary();

            this.cboFacility.Enabled = true;
            if (cboFacility.Items.Count > 0)
            {
                this.cboFacility.SelectedIndex = 0;
            }
            else
            {
                this.cboFacility.Items.Clear();
                this.cboFacility.Text = "";
                this.pnlContainer.Controls.Clear();
            }

            this.SaveFacilityList("AR");
            this.SetRefreshState(false, this.btnARRefresh);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void ARFacilitySelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetRefreshState(true, this.btnARRefresh);
        }

        private void dtpARBeginDate_Load(object sender, EventArgs e)
        {
            if (dtpARBeginDate.Text == String.Empty)
            {
                dtpARBeginDate.Text = DateTime.Now.ToString("MM/dd/yyy");
            }
        }

        private void dtpAREndDate_Load(object sender, EventArgs e)
        {
            if (dtpAREndDate.Text == String.Empty)
            {
                dtpAREndDate.Text = DateTime.Now.ToString("MM/dd/yyy");
            }
        }

        /// <summary>
        /// The as-of picker is defaulted the same way as the range pickers.
        /// </summary>
        private void dtpARAsofDate_Load(object sender, EventArgs e)
        {
            if (dtpARAsofDate.Text == String.Empty)
            {
                dtpARAsofDate.Text = DateTime.Now.ToString("MM/dd/yyy");
            }
        }

        private void dtpARBeginDate_DateChanged(object sender, EventArgs e)
        {
            this.SetRefreshState(true, this.btnARRefresh);
        }

        private void dtpAREndDate_DateChanged(object sender, EventArgs e)
        {
            this.SetRefreshState(true, this.btnARRefresh);
        }

        private void dtpARAsofDate_DateChanged(object sender, EventArgs e)
        {
            this.SetRefreshState(true, this.btnARRefresh);
        }

        /// <summary>
        /// Switching between Billing and Service aging changes the query, so Refresh is enabled.
        /// </summary>
        private void cboARAgingDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetRefreshState(true, this.btnARRefresh);
        }
        #endregion
        #region EXECUTIVE

        /// <summary>
        /// Executive compare differs from the other sections. A single facility needs two server
        /// calls, census then AR, and the summary panel is built from the whole hashtable at once
        /// rather than per combo entry.
        /// </summary>
        private void btnExecRefresh_Click(object sender, EventArgs e)
        {
            this.cboFacility.Items.Clear();
            this.htExecutive = new Hashtable();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            if (ExecFacilitySelector.Text.StartsWith("Group"))
            {
                frmExecutiveDashboardLoad frm = new frmExecutiveDashboardLoad();
                frm.OnExecutiveDashboardLoad += new frmExecutiveDashboardLoad.ExecutiveDashboardLoadEventHandler(this.Executive_OnExecutiveDashboardLoad);
                if (ExecFacilitySelector.SelectedValue.ToString() == "0")
                {
                    // As with AR, this needs cboExecAgingDate to have been filled by selecting the
                    // Executive nav panel first.
                    frm.Initialize(this.dsFacility.Tables[2], Convert.ToDateTime(this.dtpExecBeginDate.Text), Convert.ToDateTime(this.dtpExecEndDate.Text), Convert.ToDateTime(this.dtpExecAsOfDate.Text), ((Item)this.cboExecAgingDate.SelectedItem).Value, "Executive");

                    foreach (System.Data.DataRow row4 in this.dsFacility.Tables[2].Rows)
                    {
                        this.cboFacility.Items.Add(new Item(this.dsFacility.Tables[2].Select("FacilityID=" + row4["FacilityID"])[0]["FacilityName"].ToString(), Convert.ToInt32(row4["FacilityID"])));
                    }
                }
                else
                {
                    frm.Initialize(new System.Data.DataView(
                        this.dsFacility.Tables[1], "FacilityGroupID = " + ExecFacilitySelector.SelectedValue.ToString(), "", System.Data.DataViewRowState.CurrentRows
                        ).ToTable(), Convert.ToDateTime(this.dtpExecBeginDate.Text), Convert.ToDateTime(this.dtpExecEndDate.Text), Convert.ToDateTime(this.dtpExecAsOfDate.Text), ((Item)this.cboExecAgingDate.SelectedItem).Value, "Executive");

                    foreach (System.Data.DataRow row4 in this.dsFacility.Tables[1].Select("FacilityGroupID = " + ExecFacilitySelector.SelectedValue.ToString()))
                    {
                        this.cboFacility.Items.Add(new Item(this.dsFacility.Tables[2].Select("FacilityID=" + row4["FacilityID"])[0]["FacilityName"].ToString(), Convert.ToInt32(row4["FacilityID"])));
                    }
                }

                frm.Visible = false;
                frm.Show();
                frm.Close();
            }
            else
            {
                this.cboFacility.Items.Add(new Item(ExecFacilitySelector.Text, Convert.ToInt32(ExecFacilitySelector.SelectedValue)));
                Velreto.Server.Report r = new Velreto.Server.Report();
                // The census result goes in under a string key ending in "A" and the AR result
                // under one ending in "B". These string keys differ from the int keys the other
                // sections use.
                this.dsExecutive = r.RptExecutiveDashboardCensus_Select(Convert.ToDateTime(this.dtpExecAsOfDate.Text.ToString()), Convert.ToInt32(ExecFacilitySelector.SelectedValue), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                this.htExecutive.Add(BillFacilitySelector.SelectedValue.ToString() + "A", this.dsExecutive);
                // The same Report instance serves both calls; dsExecutive is overwritten, but the
                // first result is already in the hashtable.
                this.dsExecutive = r.RptExecutiveDashboardAR_Select(Convert.ToDateTime(this.dtpExecBeginDate.Text.ToString()), Convert.ToDateTime(this.dtpExecEndDate.Text.ToString()), Convert.ToDateTime(this.dtpExecAsOfDate.Text.ToString()), ((Item)this.cboExecAgingDate.SelectedItem).Value, Convert.ToInt32(ExecFacilitySelector.SelectedValue), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                this.htExecutive.Add(BillFacilitySelector.SelectedValue.ToString() + "B", this.dsExecutive);
            }

            // pExec receives the whole htExecutive plus dsFacility, so it covers every facility
            // itself. It is shown directly here instead of through a combo selection.
            if (pExec != null) { this.pExec.Dispose(); }
            this.pExec = new PanelExecutiveSummary();
            this.pExec.Initialize(this.htExecutive, this.dsFacility);
            this.ShowPanel("Executive");

            // The combo shows the selection's text and is disabled, since one summary covers all
            // facilities.
            this.cboFacility.Text = ExecFacilitySelector.Text;
            this.cboFacility.Enabled = false;
            // The entries are still saved. On return to this section they are restored, and
            // selecting the first entry rebuilds pExec.
            this.SaveFacilityList("Executive");
            this.SetRefreshState(false, this.btnExecRefresh);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void ExecFacilitySelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetRefreshState(true, this.btnExecRefresh);
        }

        private void cboExecAgingDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetRefreshState(true, this.btnExecRefresh);
        }

        private void dtpExecBeginDate_Load(object sender, EventArgs e)
        {
            if (dtpExecBeginDate.Text == String.Empty)
            {
                dtpExecBeginDate.Text = DateTime.Now.ToString("MM/dd/yyy");
            }
        }

        private void dtpExecEndDate_Load(object sender, EventArgs e)
        {
            if (dtpExecEndDate.Text == String.Empty)
            {
                dtpExecEndDate.Text = DateTime.Now.ToString("MM/dd/yyy");
            }
        }

        private void dtpExecAsOfDate_Load(object sender, EventArgs e)
        {
            if (dtpExecAsOfDate.Text == String.Empty)
            {
                dtpExecAsOfDate.Text = DateTime.Now.ToString("MM/dd/yyy");
            }
        }

        private void dtpExecBeginDate_DateChanged(object sender, EventArgs e)
        {
            this.SetRefreshState(true, this.btnExecRefresh);
        }

        private void dtpExecEndDate_DateChanged(object sender, EventArgs e)
        {
            this.SetRefreshState(true, this.btnExecRefresh);
        }

        private void dtpExecAsOfDate_DateChanged(object sender, EventArgs e)
        {
            this.SetRefreshState(true, this.btnExecRefresh);
        }

        #endregion

        #region Events
        /// <summary>
        /// Loader event for census: replaces htCensus with the loader's result table and hides the
        /// sending form. The other three handlers differ only in which section's hashtable they
        /// fill.
        /// </summary>
        public void Census_OnExecutiveDashboardLoad(object sender, ExecutiveDashboardLoadEventArgs Args)
        {
            htCensus = Args.htResults;
            ((frmExecutiveDashboardLoad)sender).Visible = false;
        }

        public void Billing_OnExecutiveDashboardLoad(object sender, ExecutiveDashboardLoadEventArgs Args)
        {
            htBilling = Args.htResults;
            ((frmExecutiveDashboardLoad)sender).Visible = false;
        }

        public void AR_OnExecutiveDashboardLoad(object sender, ExecutiveDashboardLoadEventArgs Args)
        {
            htAR = Args.htResults;
            ((frmExecutiveDashboardLoad)sender).Visible = false;
        }

        public void Executive_OnExecutiveDashboardLoad(object sender, ExecutiveDashboardLoadEventArgs Args)
        {
            htExecutive = Args.htResults;
            ((frmExecutiveDashboardLoad)sender).Visible = false;
        }
        #endregion

        /// <summary>
        /// Switching sections first clears the report area. If the section's report panel exists,
        /// its saved combo entries are restored, and selecting the first entry rebuilds and shows
        /// the report. A section not yet refreshed gets an empty, disabled combo.
        /// </summary>
        private void c1NavBar1_SelectedPanelChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // With no panel selected, nothing else changes.
            if (this.c1NavBar1.SelectedPanel == null) { return; }

            this.pnlContainer.Controls.Clear();
            switch (this.c1NavBar1.SelectedPanel.Name)
            {
                case "pnlCensusSummary":
                    if (pCen != null)
                    {
                        this.cboFacility.Items.Clear();
                        foreach (Item i in CensusFacilities)
                        {
                            this.cboFacility.Items.Add(i);
                        }

                        // If the saved list is empty, the combo keeps its previous Enabled state
                        // and the report area stays empty.
                        if (cboFacility.Items.Count > 0)
                        {
                            this.cboFacility.SelectedIndex = 0;
                            this.cboFacility.Enabled = true;
                        }
                    }
                    else
                    {
                        this.cboFacility.Text = "";
                        this.cboFacility.Items.Clear();
                        this.cboFacility.Enabled = false;
                    }
                    break;
                case "pnlBillingSummary":
                    if (pBill != null)
                    {
                        this.cboFacility.Items.Clear();
                        foreach (Item i in BillingFacilities)
                        {
                            this.cboFacility.Items.Add(i);
                        }

                        if (cboFacility.Items.Count > 0)
                        {
                            this.cboFacility.SelectedIndex = 0;
                            this.cboFacility.Enabled = true;
                        }
                    }
                    else
                    {
                        this.cboFacility.Text = "";
                        this.cboFacility.Items.Clear();
                        this.cboFacility.Enabled = false;
                    }
                    break;
                case "pnlAccountsReceivable":
                    // Aging choices are added only on the first visit, Billing as 1 and Service as
                    // 2. Selecting index 0 raises cboARAgingDate_SelectedIndexChanged, which
                    // enables AR Refresh.
                    if (this.cboARAgingDate.Items.Count == 0)
                    {
                        this.cboARAgingDate.Items.Add(new Item("Billing", 1));
                        this.cboARAgingDate.Items.Add(new Item("Service", 2));
                        this.cboARAgingDate.SelectedIndex = 0;
                    }
                    if (pAR != null)
                    {
                        this.cboFacility.Items.Clear();
                        foreach (Item i in ARFacilities)
                        {
                            this.cboFacility.Items.Add(i);
                        }

                        if (cboFacility.Items.Count > 0)
                        {
                            this.cboFacility.SelectedIndex = 0;
                            this.cboFacility.Enabled = true;
                        }
                    }
                    else
                    {
                        this.cboFacility.Text = "";
                        this.cboFacility.Items.Clear();
                        this.cboFacility.Enabled = false;
                    }
                    break;
                case "pnlExecutiveCompare":
                    // The same one-time aging setup for the Executive section, which the Executive
                    // refresh depends on.
                    if (this.cboExecAgingDate.Items.Count == 0)
                    {
                        this.cboExecAgingDate.Items.Add(new Item("Billing", 1));
                        this.cboExecAgingDate.Items.Add(new Item("Service", 2));
                        this.cboExecAgingDate.SelectedIndex = 0;
                    }
                    if (pExec != null)
                    {
                        this.cboFacility.Items.Clear();
                        foreach (Item i in ExecutiveFacilities)
                        {
                            this.cboFacility.Items.Add(i);
                        }

                        if (cboFacility.Items.Count > 0)
                        {
                            this.cboFacility.SelectedIndex = 0;
                            this.cboFacility.Enabled = true;
                        }
                    }
                    else
                    {
                        this.cboFacility.Text = "";
                        this.cboFacility.Items.Clear();
                        this.cboFacility.Enabled = false;
                    }
                    break;
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Clears the report area and docks the named section panel to fill it. An unrecognized
        /// name leaves the area empty. Callers create the panel field before calling this.
        /// </summary>
        private void ShowPanel(string PanelName)
        {
            this.pnlContainer.Controls.Clear();
            switch (PanelName)
            {
                case "Census":
                    pnlContainer.Controls.Add(pCen);
                    pCen.Location = new System.Drawing.Point(0, 0);
                    pCen.Dock = System.Windows.Forms.DockStyle.Fill;
                    break;
                case "Billing":
                    pnlContainer.Controls.Add(pBill);
                    pBill.Location = new System.Drawing.Point(0, 0);
                    pBill.Dock = System.Windows.Forms.DockStyle.Fill;
                    break;
                case "AR":
                    pnlContainer.Controls.Add(pAR);
                    pAR.Location = new System.Drawing.Point(0, 0);
                    pAR.Dock = System.Windows.Forms.DockStyle.Fill;
                    break;
                case "Executive":
                    pnlContainer.Controls.Add(pExec);
                    pExec.Location = new System.Drawing.Point(0, 0);
                    pExec.Dock = System.Windows.Forms.DockStyle.Fill;
                    break;
            }
            this.pnlContainer.Enabled = true;
        }

        /// <summary>
        /// The section is chosen by the nav bar's selected panel name. Census, billing and AR
        /// dispose the old panel and build a new one from the dataset stored under the selected
        /// Item's int Value. A Hashtable returns null for a missing key, so a facility with no
        /// stored result passes null to Initialize.
        /// </summary>
        private void cboFacility_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.c1NavBar1.SelectedPanel.Name)
            {
                case "pnlCensusSummary":
                    if (pCen != null) { pCen.Dispose(); }
                    this.pCen = new PanelCensusSummaryNew();
                    // For example, selecting an Item with Value 12 reads htCensus[12]; the boxed
                    // int matches a key stored as int 12.
                    this.pCen.Initialize((DataSet)htCensus[((Item)this.cboFacility.SelectedItem).Value]);

                    this.ShowPanel("Census");
                    break;
                case "pnlBillingSummary":
                    if (pBill != null) { pBill.Dispose(); }
                    this.pBill = new PanelBillingSummaryNew();
                    this.pBill.Initialize((DataSet)htBilling[((Item)this.cboFacility.SelectedItem).Value]);

                    this.ShowPanel("Billing");
                    break;
                case "pnlAccountsReceivable":
                    if (pAR != null) { pAR.Dispose(); }
                    this.pAR = new PanelFinancialSummary();
                    this.pAR.Initialize((DataSet)htAR[((Item)this.cboFacility.SelectedItem).Value]);

                    this.ShowPanel("AR");
                    break;
                case "pnlExecutiveCompare":
                    if (pExec != null) { pExec.Dispose(); }
                    this.pExec = new PanelExecutiveSummary();
                    // Executive ignores which entry is selected and rebuilds from the full
                    // htExecutive every time.
                    this.pExec.Initialize(this.htExecutive, this.dsFacility);

                    this.ShowPanel("Executive");
                    break;
            }
        }

        /// <summary>
        /// Replaces the named section's saved list with the current combo entries. The Item objects
        /// are shared with the combo, not copied. An unrecognized section name clears nothing and
        /// adds nothing.
        /// </summary>
        private void SaveFacilityList(string currentSection)
        {
            switch (currentSection)
            {
                case "Census":
                    this.CensusFacilities.Clear();
                    break;
                case "Billing":
                    this.BillingFacilities.Clear();
                    break;
                case "AR":
                    this.ARFacilities.Clear();
                    break;
                case "Executive":
                    this.ExecutiveFacilities.Clear();
                    break;
            }

            foreach(Item i in this.cboFacility.Items)
            {
                switch (currentSection)
                {
                    case "Census":
                        CensusFacilities.Add(i);
                        break;
                    case "Billing":
                        BillingFacilities.Add(i);
                        break;
                    case "AR":
                        ARFacilities.Add(i);
                        break;
                    case "Executive":
                        ExecutiveFacilities.Add(i);
                        break;
                }
            }
        }

        /// <summary>
        /// Enables or disables the given Refresh button. It is set false after a refresh completes
        /// and true when any of that section's filters change.
        /// </summary>
        private void SetRefreshState(bool status, Button btnRefresh)
        {
            btnRefresh.Enabled = status;
        }
    }
}
