/*
 * A Windows Forms user control that lists medication orders in a read-only grid, driven by a
 * companion filter panel. Initialize subscribes to the filter's FilterChanged and ScheduleClicked
 * events. It then runs the load path in order: GetFilterValues copies the filter flags into
 * fields, ResetData queries the server and builds the sorted DataView dvOrder, BuildGrid creates
 * columns from that view's table, and RebindData attaches the view through bindingSource1. Later
 * refreshes and schedule edits repeat only the fetch and rebind, so the columns built once must
 * keep matching the table's columns. CellFormatting derives the audit text, row colours and icons
 * each time a cell is painted.
 */
namespace Velreto.Client.EMROrders {
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Xml.XPath;
    using System.Xml;
    using System.Xml.Xsl;
    using Velreto.Server;
    using Velreto.Common;
    using Velreto.Client.Common;
    using Velreto.Client.EMR;
    using Velreto.ServerProxy;

    /// <summary>
    /// Initialize must be called before the control is used: the constructor only builds the
    /// designer controls, and sContext and dvOrder stay null until Initialize runs ResetData.
    /// </summary>
    public class pnlMedicationOrderList : UserControl {

        #region "Fields"
        /// <summary>
        /// These three flags copy the filter panel's settings in GetFilterValues. ResetData sends
        /// the scheduled and unscheduled flags to the server as 0 or 1 and uses showWarning to
        /// decide whether to run the warning check.
        /// </summary>
        private bool showScheduled;
        private bool showUnscheduled;
        private bool showWarning;
        /// <summary>
        /// The current order view, filtered by unit and sorted by ResidentName; it is replaced with
        /// a fresh view on every ResetData.
        /// </summary>
        private DataView dvOrder;
        #endregion

        #region "Private Fields"
        private bool showPRN = false;

        private pnlMedicationOrderFilter _filter = null;
        /// <summary>
        /// Stays int.MinValue until a filter is read, and is passed to the server query as is.
        /// </summary>
        private int mintUnitID = int.MinValue;
        /// <summary>
        /// When true, the query is limited to the cached ClientContext episode, the unit filter is
        /// skipped, and BuildGrid uses the narrower episode column layout.
        /// </summary>
        private bool EpisodeOnly = false;
        #endregion

        private IContainer components;

        private Velreto.Client.Common.DataGridViewCustom dgOrders;
        private BindingSource bindingSource1;
        /// <summary>
        /// Taken from the cache in Initialize; ResetData dereferences it for the org unit, version,
        /// key and unit filter.
        /// </summary>
        private SecurityContext sContext;

        #region "Public Methods"
        public pnlMedicationOrderList() {
            InitializeComponent();

        }
        /// <summary>
        /// The order of steps matters. Filter values must be read before ResetData because the
        /// query uses them, and ResetData must run before BuildGrid because BuildGrid walks
        /// dvOrder.Table.Columns.
        /// </summary>
        public void Initialize(pnlMedicationOrderFilter filter, bool EpisodeOnly) {
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            this.Visible = true;
            this.EpisodeOnly = EpisodeOnly;

            _filter = filter;
            // A filter change reloads and rebinds the data through the refresh handler but keeps
            // the existing grid columns.
            _filter.FilterChanged += new EventHandler(btnRefresh_Click);
            _filter.ScheduleClicked += new EventHandler(btnSchedule_Click);

            GetFilterValues();

            ResetData();
            BuildGrid();
            RebindData();

        }
        #endregion

        #region "Helper methods"
        /// <summary>
        /// Does nothing when no filter is attached, so the previous flag and unit values stay in
        /// force.
        /// </summary>
        private void GetFilterValues() {

            if (_filter == null) {
                return;
            }
            MedicationFilter f = _filter.Filter;
            
            mintUnitID = f.UnitID;
            showScheduled = f.Scheduled;
            showUnscheduled = f.Unscheduled;
            showWarning = f.DisplayWarnings;
            showPRN = f.PRN;
        }
        /// <summary>
        /// Fetches the orders, marks warnings and builds dvOrder. It does not touch the grid;
        /// RebindData has to follow for the new view to show.
        /// </summary>
        private void ResetData() {
            Cursor.Current = Cursors.WaitCursor;

            // Each boolean becomes 0 or 1 for the server. The episode argument is 0 unless
            // EpisodeOnly is set, in which case it reads EpisodeID from the cached ClientContext.
            DataSet dsOrder = new Velreto.Server.EMROrder().EMRMedicationOrderSelect(sContext.OrgUnitID, mintUnitID,
                this.EpisodeOnly == false ? 0 : ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID,
                showUnscheduled == false ? 0 : 1, showScheduled == false ? 0 : 1, showPRN == false ? 0 : 1, sContext.OVVersion, 0, sContext.GenerateKey());
            // Keying the table on EMROrderID lets Rows.Find in the warning loop locate each order;
            // DataRowCollection.Find throws when the table has no primary key.
            dsOrder.Tables["EMROrder"].PrimaryKey = new DataColumn[] { dsOrder.Tables["EMROrder"].Columns["EMROrderID"] };

            string szFilter = "";
            string szUnitFilter = "";

            //
            // Apply unit filter
            //
            if (!this.EpisodeOnly) {
                // Joins the UnitID attribute of each /Units/Unit node into a comma list. For
                // example, units 3 and 7 give "UnitID IN (3, 7)". No units leaves the filter
                // empty, so every row shows. Any exception (bad XML, a node without UnitID) also
                // clears the filter.
                try {
                    XmlDocument xmlFilter = new XmlDocument();
                    xmlFilter.LoadXml(sContext.GetCurrentUnitFilter());
                    foreach (XmlNode node in xmlFilter.SelectNodes("/Units/Unit")) {
                        if (szUnitFilter.Length > 0) {
                            szUnitFilter += ", ";
                        }
                        szUnitFilter += node.SelectSingleNode("@UnitID").Value.ToString();
                    }
                    if (szUnitFilter.Length > 0) {
                        szFilter = "UnitID IN (" + szUnitFilter + ")";
                    }
                } catch {
                    szFilter = "";
                }
            }

            //
            // Determine Schedule/Unscheduled warning flag
            //
            if (showScheduled && showWarning) {
                // The warning check covers only scheduled rows inside the unit filter, e.g.
                // "UnitID IN (3, 7) AND ScheduledFlag = 1", or just "ScheduledFlag = 1" when no
                // unit filter applies.
                DataView dvWarning = new DataView(dsOrder.Tables["EMROrder"], szFilter + (szFilter.Length > 0 ? " AND " : "") + "ScheduledFlag = 1", "", DataViewRowState.CurrentRows);

                // The warning form is shown, and GetOrderWarnings returns rows carrying
                // EMROrderID. Each returned order gets WarningFlag set to 1 in the main table,
                // which CellFormatting later paints red.
                frmProcessWarning procWarning = new frmProcessWarning();
                procWarning.Show();
                foreach (DataRow r in procWarning.GetOrderWarnings(dvWarning).Rows) {
                    dsOrder.Tables["EMROrder"].Rows.Find(((int)r["EMROrderID"]))["WarningFlag"] = 1;
                }
            }

            // Uses the same unit filter as the warning check, sorted by resident name, over
            // current rows only.
            dvOrder = new DataView(dsOrder.Tables["EMROrder"], szFilter, "ResidentName", DataViewRowState.CurrentRows);
            Cursor.Current = Cursors.Default;

        }
        /// <summary>
        /// Rebuilds every grid column from scratch. Each table column gets a grid column, hidden
        /// unless named below, so CellFormatting can read cells such as DiscontinueUser or
        /// ModifyDate by name. AutoGenerateColumns is off so the data binding adds nothing further.
        /// </summary>
        private void BuildGrid() {
            dgOrders.AutoGenerateColumns = false;
            dgOrders.Columns.Clear();
            dgOrders.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dgOrders.AutoResizeColumns();
            dgOrders.AutoSize = true;

            //
            // Hard code columns
            //
            if (!this.EpisodeOnly) {
                // Full list layout: six named columns become visible in the table's own column
                // order, with the weights setting their share of width once Fill mode is on.
                foreach (DataColumn c in dvOrder.Table.Columns) {
                    switch (c.ColumnName) {
                        case "ResidentName":
                            DataGridViewTextBoxColumn resName = new DataGridViewTextBoxColumn();
                            resName.Name = "ResName";
                            resName.HeaderText = "Resident Name";
                            resName.DataPropertyName = "ResidentName";
                            resName.FillWeight = 20.0F;
                            resName.MinimumWidth = 150;
                            resName.Visible = true;
                            dgOrders.Columns.Add(resName);
                            break;
                        case "ResidentNumber":
                            DataGridViewTextBoxColumn resNumber = new DataGridViewTextBoxColumn();
                            resNumber.Name = "ResidentNumber";
                            resNumber.HeaderText = "Resident #";
                            resNumber.DataPropertyName = "ResidentNumber";
                            resNumber.FillWeight = 12.0F;
                            resNumber.MinimumWidth = 100;
                            resNumber.Visible = true;
                            dgOrders.Columns.Add(resNumber);
                            break;
                        case "Location":
                            DataGridViewTextBoxColumn Location = new DataGridViewTextBoxColumn();
                            Location.Name = "Location";
                            Location.HeaderText = "Location";
                            Location.DataPropertyName = "Location";
                            Location.FillWeight = 11.0F;
                            Location.MinimumWidth = 74;
                            Location.Visible = true;
                            dgOrders.Columns.Add(Location);
                            break;
                        case "Description":
                            DataGridViewTextBoxColumn orderName = new DataGridViewTextBoxColumn();
                            orderName.Name = "Description";
                            orderName.HeaderText = "Order";
                            orderName.DataPropertyName = "Description";
                            orderName.FillWeight = 35.0F;
                            orderName.MinimumWidth = 200;
                            orderName.Visible = true;
                            dgOrders.Columns.Add(orderName);
                            break;
                        case "BeginDate":
                            DataGridViewTextBoxColumn begDate = new DataGridViewTextBoxColumn();
                            begDate.Name = "BeginDate";
                            begDate.HeaderText = "Begin Date";
                            begDate.DataPropertyName = "BeginDate";
                            begDate.FillWeight = 12.0F;
                            begDate.MinimumWidth = 90;
                            begDate.Visible = true;
                            dgOrders.Columns.Add(begDate);
                            break;
                        case "EndDate":
                            DataGridViewTextBoxColumn endDate = new DataGridViewTextBoxColumn();
                            endDate.Name = "EndDate";
                            endDate.HeaderText = "Exp Date";
                            endDate.DataPropertyName = "EndDate";
                            endDate.FillWeight = 12.0F;
                            endDate.MinimumWidth = 80;
                            endDate.Visible = true;
                            dgOrders.Columns.Add(endDate);
                            break;
                        default:
                            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                            col.Name = c.ColumnName;
                            col.DataPropertyName = c.ColumnName;
                            col.Visible = false;
                            dgOrders.Columns.Add(col);
                            break;
                    }
                }

                // Username, ChangedDate and Action have no DataPropertyName; their text is filled
                // in per cell by CellFormatting. They are only added when the table has no column
                // of the same name, since such a column would already exist as a hidden bound
                // column from the default branch.
                if (!dgOrders.Columns.Contains("Username")) {
                    DataGridViewTextBoxColumn resu = new DataGridViewTextBoxColumn();
                    resu.DisplayIndex = dgOrders.Columns.Count - 1;
                    resu.Visible = true;
                    resu.Name = "Username";
                    resu.HeaderText = "Modified By";
                    resu.FillWeight = 12.0F;
                    resu.MinimumWidth = 120;
                    resu.SortMode = DataGridViewColumnSortMode.Automatic;
                    dgOrders.Columns.Add(resu);
                }
                if (!dgOrders.Columns.Contains("ChangedDate")) {
                    DataGridViewTextBoxColumn changed = new DataGridViewTextBoxColumn();
                    changed.DisplayIndex = dgOrders.Columns.Count - 1;
                    changed.Visible = true;
                    changed.Name = "ChangedDate";
                    changed.HeaderText = "Modified Date";
                    changed.FillWeight = 12.0F;
                    changed.MinimumWidth = 120;
                    changed.SortMode = DataGridViewColumnSortMode.Automatic;
                    dgOrders.Columns.Add(changed);
                }
                if (!dgOrders.Columns.Contains("Action")) {
                    DataGridViewTextBoxColumn action = new DataGridViewTextBoxColumn();
                    action.DisplayIndex = dgOrders.Columns.Count - 1;
                    action.Visible = true;
                    action.Name = "Action";
                    action.HeaderText = "Action";
                    action.FillWeight = 12.0F;
                    action.MinimumWidth = 90;
                    action.SortMode = DataGridViewColumnSortMode.Automatic;
                    dgOrders.Columns.Add(action);
                }
            } else {
                // Episode layout shows only the order, dates and status. The Insert calls need at
                // least as many columns to exist as their index when each case is reached, which
                // depends on the column order of the table returned by the server.
                foreach (DataColumn c in dvOrder.Table.Columns) {
                    switch (c.ColumnName) {
                        case "Description":
                            DataGridViewTextBoxColumn orderName = new DataGridViewTextBoxColumn();
                            orderName.Name = "Description";
                            orderName.HeaderText = "Order";
                            orderName.DataPropertyName = "Description";
                            orderName.FillWeight = 92.0F;
                            orderName.MinimumWidth = 324;
                            orderName.Visible = true;
                            orderName.DisplayIndex = 1;
                            dgOrders.Columns.Insert(1, orderName);
                            break;
                        case "BeginDate":
                            DataGridViewTextBoxColumn begDate = new DataGridViewTextBoxColumn();
                            begDate.Name = "BeginDate";
                            begDate.HeaderText = "Begin Date";
                            begDate.DataPropertyName = "BeginDate";
                            begDate.FillWeight = 1.0F;
                            begDate.MinimumWidth = 90;
                            begDate.Visible = true;
                            begDate.DisplayIndex = 2;
                            dgOrders.Columns.Insert(3, begDate);
                            break;
                        case "EndDate":
                            DataGridViewTextBoxColumn endDate = new DataGridViewTextBoxColumn();
                            endDate.Name = "EndDate";
                            endDate.HeaderText = "Exp Date";
                            endDate.DataPropertyName = "EndDate";
                            endDate.FillWeight = 1.0F;
                            endDate.MinimumWidth = 80;
                            endDate.Visible = true;
                            endDate.DisplayIndex = 4;
                            dgOrders.Columns.Insert(5, endDate);
                            break;
                        case "ScheduleStat":
                            DataGridViewTextBoxColumn status = new DataGridViewTextBoxColumn();
                            status.Name = "ScheduleStat";
                            status.HeaderText = "Status";
                            status.DataPropertyName = "ScheduleStat";
                            status.FillWeight = 5.0F;
                            status.MinimumWidth = 100;
                            status.Visible = true;
                            status.DisplayIndex = 3;
                            dgOrders.Columns.Insert(4, status);
                            break;
                        default:
                            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                            col.Name = c.ColumnName;
                            col.DataPropertyName = c.ColumnName;
                            col.Visible = false;
                            dgOrders.Columns.Add(col);
                            break;
                    }
                }
            }

            //
            // Add DEA Table Column
            //
            if (!dgOrders.Columns.Contains("DEACodeIcon")) {
                DataGridViewImageColumn drugClass = new DataGridViewImageColumn();
                drugClass.Image = new Bitmap(1, 1);
                drugClass.Name = "DEACodeIcon";
                drugClass.HeaderText = "Rx";
                drugClass.DataPropertyName = "DEACodeIcon";
                drugClass.FillWeight = 1.0F;
                drugClass.MinimumWidth = 30;
                drugClass.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                drugClass.DisplayIndex = dgOrders.Columns.IndexOf(dgOrders.Columns["Description"]);
                dgOrders.Columns.Add(drugClass);

            }

            //
            // Add Image column
            //
            if (!dgOrders.Columns.Contains("EditIcon")) {
                // The icon is loaded from an embedded resource named order.ico, resolved against
                // this type. Clicking a cell in this column opens the order view in
                // dgOrders_CellContentClick.
                Icon cic = new Icon(this.GetType(), "order.ico");
                DataGridViewImageColumn img = new DataGridViewImageColumn();
                img.Image = cic.ToBitmap();
                img.Name = "EditIcon";
                img.HeaderText = "";
                img.DataPropertyName = "EditIcon";
                img.FillWeight = 1.0F;
                img.MinimumWidth = 30;
                img.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                img.DisplayIndex = 0;
                dgOrders.Columns.Add(img);
            }

            //
            // Add Image column
            //
            if (!dgOrders.Columns.Contains("DoseWarnIcon")) {
                // Holds the dose warning alert; CellFormatting swaps in the alert image or a blank
                // bitmap depending on DoseWarningFlag.
                DataGridViewImageColumn img = new DataGridViewImageColumn();
                img.Image = new Bitmap(1, 1);
                img.Name = "DoseWarnIcon";
                img.HeaderText = "";
                img.DataPropertyName = "DoseWarnIcon";
                img.FillWeight = 1.0F;
                img.MinimumWidth = 30;
                img.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                img.DisplayIndex = 1;
                dgOrders.Columns.Add(img);
            }

            // Fill mode is switched on only after every column exists, so the FillWeight values
            // share the width while MinimumWidth sets each floor.
            dgOrders.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgOrders.AutoResizeColumns();
        }
        /// <summary>
        /// Clearing both data sources first forces a full rebind to the new view. The grid binds
        /// through bindingSource1 so btnSchedule_Click can use Find and Position on it.
        /// </summary>
        private void RebindData() {
            bindingSource1.DataSource = null;
            bindingSource1.DataSource = dvOrder;
            dgOrders.DataSource = null;
            dgOrders.DataSource = bindingSource1;
        }
        #endregion

        #region "Events: Buttons"
        /// <summary>
        /// Reloads with the current filter values but does not call BuildGrid, so the grid columns
        /// stay as first built.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e) {
            GetFilterValues();
            ResetData();
            RebindData();
        }
        /// <summary>
        /// A negative row index is a header click and is ignored. The order id comes from the bound
        /// row, not the cell, and the view opens modally without reloading the list afterwards.
        /// </summary>
        private void dgOrders_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex < 0) return;
            if (dgOrders.Columns[e.ColumnIndex].Name == "EditIcon") {
                DataGridViewRow row = dgOrders.Rows[e.RowIndex];

                frmMedicationView frm = new frmMedicationView();
                frm.Initialize((int)((DataRowView)row.DataBoundItem)["EMROrderID"]);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog(this.ParentForm);
            }
        }
        /// <summary>
        /// Runs for every painted cell. It fills the three audit columns, sets background and
        /// foreground colours from the row's flags and end date, and chooses the icon images.
        /// </summary>
        private void dgOrders_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            if (e.RowIndex < 0) {
                return;
            }
            DataGridViewRow currentRow = dgOrders.Rows[e.RowIndex];
            int intWarning = 0;
            int intScheduled = 0;
            // One try covers all three audit columns. In the episode layout those columns do not
            // exist, so Columns["Username"] returns null, the Index access throws, and the catch
            // skips all three.
            try {
                if (e.ColumnIndex == dgOrders.Columns["Username"].Index) {
                    // A discontinue takes priority over a modify. A DBNull value converts to an
                    // empty string, so a null counts as absent. For example, DiscontinueUser empty
                    // and ModifyUserFull set gives that user's name here, "Schedule Changed" in
                    // Action, and ModifyDate in ChangedDate.
                    if (dgOrders.Rows[e.RowIndex].Cells["DiscontinueUser"].Value.ToString().Length > 0) {
                        e.Value = dgOrders.Rows[e.RowIndex].Cells["DiscontinueUser"].Value.ToString();
                    } else if (dgOrders.Rows[e.RowIndex].Cells["ModifyUserFull"].Value.ToString().Length > 0) {
                        e.Value = dgOrders.Rows[e.RowIndex].Cells["ModifyUserFull"].Value.ToString();
                    } else {
                        e.Value = "Not Modified";
                    }
                }
                if (e.ColumnIndex == dgOrders.Columns["ChangedDate"].Index) {
                    if (dgOrders.Rows[e.RowIndex].Cells["DiscontinueDate"].Value.ToString().Length > 0) {
                        e.Value = dgOrders.Rows[e.RowIndex].Cells["DiscontinueDate"].Value.ToString();
                    } else if (dgOrders.Rows[e.RowIndex].Cells["ModifyDate"].Value.ToString().Length > 0) {
                        e.Value = dgOrders.Rows[e.RowIndex].Cells["ModifyDate"].Value.ToString();
                    } else {
                        e.Value = "Not Modified";
                    }
                }
                if (e.ColumnIndex == dgOrders.Columns["Action"].Index) {
                    if (dgOrders.Rows[e.RowIndex].Cells["DiscontinueUser"].Value.ToString().Length > 0) {
                        e.Value = "Discontinued";
                    } else if (dgOrders.Rows[e.RowIndex].Cells["ModifyUserFull"].Value.ToString().Length > 0) {
                        e.Value = "Schedule Changed";
                    } else {
                        e.Value = "Not Modified";
                    }
                }
            }
            catch {
            }

            // Each flag falls back to 0 if its column is missing or does not hold a boxed int, so
            // that row gets no warning styling.
            try {
                intWarning = (int)((DataRowView)currentRow.DataBoundItem)["WarningFlag"];
            } catch { }
            try {
                intScheduled = (int)((DataRowView)currentRow.DataBoundItem)["ScheduledFlag"];
            } catch { }
            int intWarningDose = 0;
            try {
                intWarningDose = (int)((DataRowView)currentRow.DataBoundItem)["DoseWarningFlag"];
            }
            catch { }

            // Background colour precedence is: a dose warning gives salmon, otherwise an EndDate
            // at or before now gives pale goldenrod, otherwise an unscheduled order gives light
            // blue. For example, an expired order with a dose warning is salmon. The red
            // foreground for WarningFlag is applied independently of the background.
            if (intWarningDose == 1) {
                dgOrders[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.FromArgb(255, 215, 200);
            }
            else if (((DataRowView)currentRow.DataBoundItem)["EndDate"] != DBNull.Value && DateTime.Parse(((DataRowView)currentRow.DataBoundItem)["EndDate"].ToString()).CompareTo(DateTime.Now) <= 0) {
                dgOrders[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.PaleGoldenrod;
            } else {
                if (intScheduled == 0) {
                    dgOrders[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.FromArgb(219, 238, 255);
                }
            }
            if (intWarning == 1) {
                dgOrders[e.ColumnIndex, e.RowIndex].Style.ForeColor = Color.Red;
            }

            //
            // Update image column for the warning of Dose
            //
            int DoseWarnIconCol = dgOrders.Columns.IndexOf(dgOrders.Columns["DoseWarnIcon"]);
            // The bound DoseWarnIcon value is replaced on each paint: the alert image when
            // DoseWarningFlag is 1, otherwise a blank 1x1 bitmap.
            if (e.RowIndex > -1 && e.ColumnIndex == DoseWarnIconCol) {
                if (intWarningDose == 1) {
                    e.Value = Velreto.Client.EMROrders.Properties.Resources.alert_y_25;
                } else {
                    e.Value = new Bitmap(1, 1);
                }
            }
            //
            // Update image column for the drug class type
            //
            int DEACodeIconCol = dgOrders.Columns.IndexOf(dgOrders.Columns["DEACodeIcon"]);
            // DEACode indexes the schedule list in the comment below. Codes outside 0 to 5 match
            // no case and leave the bound value in the cell.
            if (e.RowIndex > -1 && e.ColumnIndex == DEACodeIconCol) {
                int DEACode = 0;
                try {
                    // A missing or non-int DEACode stays 0 and shows the blank image.
                    DEACode = (int)((DataRowView)currentRow.DataBoundItem)["DEACode"];
                } catch {
                }
                //
                //    0      1      2          3         4        5
                // [None, C-I, C-II, C-III, C-IV, C-V]
                //
                switch (DEACode) {
                    case 0:
                        e.Value = new Bitmap(1, 1);
                        break;
                    case 1:
                        e.Value = Velreto.Client.EMROrders.Properties.Resources.dea_C1_16;
                        break;
                    case 2:
                        e.Value = Velreto.Client.EMROrders.Properties.Resources.dea_C2_16;
                        break;
                    case 3:
                        e.Value = Velreto.Client.EMROrders.Properties.Resources.dea_C3_16;
                        break;
                    case 4:
                        e.Value = Velreto.Client.EMROrders.Properties.Resources.dea_C4_16;
                        break;
                    case 5:
                        e.Value = Velreto.Client.EMROrders.Properties.Resources.dea_C5_16;
                        break;
                }
            }

        }
        /// <summary>
        /// Runs when the filter panel raises ScheduleClicked. It needs a bound grid with a selected
        /// row, and since MultiSelect is off it uses the first selected row.
        /// </summary>
        private void btnSchedule_Click(object sender, EventArgs e) {
            if (dgOrders.DataSource == null || dgOrders.Rows.Count == 0) {
                return;
            }
            if (dgOrders.SelectedRows.Count == 0) {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;

            DataGridViewRow sRow = dgOrders.SelectedRows[0];
            DataRowView rv = (DataRowView)sRow.DataBoundItem;

            int intEMROrderID = (int)rv["EMROrderID"];
            int intResidentID = (int)rv["ResidentID"];
            int intEpisodeID = (int)rv["EpisodeID"];
            string szDescription = rv["Description"].ToString();
            int intFreqIntID = Convert.ToInt32(rv["OrderInfo_FREQ_INT_ID"]);
            int intScheduledFlag = Convert.ToInt32(rv["ScheduledFlag"]);
            int intAdminCount = Convert.ToInt32(rv["AdminCount"]);
            int intDoseCount = Convert.ToInt32(rv["DoseCount"]);
            int intWarningDose = Convert.ToInt32(rv["DoseWarningFlag"]);
            int intWarningDoseValue = Convert.ToInt32(rv["DoseWarningOff"]);
            decimal decDosePerDayHigh = Convert.ToDecimal(rv["DOSES_PER_DAY_HIGH"]);
            decimal decDosePerDayLow = Convert.ToDecimal(rv["DOSES_PER_DAY_LOW"]);

            // A blank or unparseable EndDate is passed to the schedule form as DateTime.MinValue.
            DateTime dtEndDate = DateTime.MinValue;
            try {
                dtEndDate = DateTime.Parse(rv["EndDate"].ToString());
            } catch { }

            frmMedicationSchedule frmEditMED = new frmMedicationSchedule();
            frmEditMED.Initialize(intEMROrderID, intResidentID, intEpisodeID, intFreqIntID, szDescription, EpisodeOnly, intScheduledFlag, intAdminCount, intDoseCount, intWarningDose, intWarningDoseValue, decDosePerDayLow, decDosePerDayHigh, dtEndDate);

            frmEditMED.StartPosition = FormStartPosition.CenterParent;

            Cursor.Current = Cursors.Default;
            // Reloads only when the dialog returns OK. The rebind resets the grid position, so the
            // same order is found again by EMROrderID and reselected.
            if (frmEditMED.ShowDialog(this.ParentForm) == DialogResult.OK) {
                Cursor.Current = Cursors.WaitCursor;

                ResetData();
                RebindData();
                bindingSource1.Position = bindingSource1.Find("EMROrderID", intEMROrderID);
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer's component container, which holds bindingSource1, before the base
        /// control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.dgOrders = new Velreto.Client.Common.DataGridViewCustom();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgOrders
            // 
            this.dgOrders.AllowUserToAddRows = false;
            this.dgOrders.AllowUserToDeleteRows = false;
            this.dgOrders.AllowUserToResizeRows = false;
            this.dgOrders.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgOrders.BackgroundColor = System.Drawing.Color.White;
            this.dgOrders.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgOrders.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Lavender;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgOrders.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgOrders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgOrders.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgOrders.EnableHeadersVisualStyles = false;
            this.dgOrders.EpisodeNumber = "";
            this.dgOrders.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgOrders.IsKeyStrokeEnabled = false;
            this.dgOrders.KeyStrokeSearchField = "";
            this.dgOrders.Location = new System.Drawing.Point(0, 0);
            this.dgOrders.MultipleEpisodes = false;
            this.dgOrders.MultiSelect = false;
            this.dgOrders.Name = "dgOrders";
            this.dgOrders.PanelName = "";
            this.dgOrders.ReadOnly = true;
            this.dgOrders.RowHeadersVisible = false;
            this.dgOrders.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgOrders.RowTemplate.Height = 20;
            this.dgOrders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgOrders.Size = new System.Drawing.Size(590, 590);
            this.dgOrders.TabIndex = 4;
            this.dgOrders.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgOrders_CellContentClick);
            this.dgOrders.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgOrders_CellFormatting);
            // 
            // pnlMedicationOrderList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgOrders);
            this.DoubleBuffered = true;
            this.Name = "pnlMedicationOrderList";
            this.Size = new System.Drawing.Size(590, 590);
            ((System.ComponentModel.ISupportInitialize)(this.dgOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
