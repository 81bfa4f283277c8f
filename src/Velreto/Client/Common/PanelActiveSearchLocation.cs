/*
 * Shows three lists side by side (unit, room and resident), each filled from a table of the
 * DataSet given to Initialize and filtered by the pick in the list to its left. Picks are held in
 * the UnitID, RoomID and EpisodeID fields. Picking a unit rebuilds rooms and empties residents,
 * and picking a room rebuilds residents. Select or a double-click on a resident looks up that
 * episode in ResidentInfo, refreshes it from the server when the app is online, and raises
 * OnSearchSelect with formatted fields. Cancel raises the same event with -1 values, and Switch
 * View only raises OnSwitchView.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.EMRSecurity;
using Velreto.Server;

namespace Velreto.Client.Common {
    /// <summary>
    /// This panel narrows the choice unit to room to resident, and raises OnSearchSelect with the
    /// chosen episode or a cancel.
    /// </summary>
    public class PanelActiveSearchLocation : CustomUserControl {

        /// <summary>
        /// The sender is this control. The args carry the episode ID, resident name, admit date,
        /// birth date, client number, episode number and resident ID, in the order btnSelect_Click
        /// passes them.
        /// </summary>
        public delegate void ActiveSearchSelectHandler(object PanelActiveSearchLocation, ActiveSearchEventArgs SearchArgs);
        public event ActiveSearchSelectHandler OnSearchSelect;

        /// <summary>
        /// Raised only by the Switch View button, with empty EventArgs. This control changes
        /// nothing else when it fires.
        /// </summary>
        public delegate void ActiveSearchViewHandler(object PanelActiveSearchLocation, EventArgs ViewArgs);
        public event ActiveSearchViewHandler OnSwitchView;

        /// <summary>
        /// Supplied by Initialize and only read here, from the UnitTab, RoomTab and ResidentInfo
        /// tables.
        /// </summary>
        private DataSet dsData;
        /// <summary>
        /// Supplies the unit filter XML for BuildUnits and, in btnSelect_Click, the online flag and
        /// the key for the server call.
        /// </summary>
        private SecurityContext sContext;
        /// <summary>
        /// -1 means nothing is chosen at this level.
        /// </summary>
        private int UnitID = -1;
        /// <summary>
        /// Set from the room list, and reset to -1 whenever a new unit is picked.
        /// </summary>
        private int RoomID = -1;
        /// <summary>
        /// Select treats any value of 0 or below as no resident picked, not only -1.
        /// </summary>
        private int EpisodeID = -1;

        private System.ComponentModel.IContainer components;

        public PanelActiveSearchLocation() {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// This must run before any Build method, because they read dsData and sContext.
        /// </summary>
        public void Initialize(DataSet dsData) {
            // The cast throws InvalidCastException if the cached object under this key is another
            // type.
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            this.dsData = dsData;
            // Replaces the designer fonts on the three lists at run time, so the items draw larger
            // than the Verdana labels.
            lstResident.Font = new Font("Microsoft Sans Serif", 18.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            lstUnit.Font = new Font("Microsoft Sans Serif", 18.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            lstRoom.Font = new Font("Microsoft Sans Serif", 18.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            // Only units are filled here. Rooms and residents stay empty until a unit is picked.
            BuildUnits();
        }

        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Design Code

        /// <summary>Required designer variable.</summary>
        private System.Windows.Forms.Label label1;
        private CustomListbox lstUnit;
        private System.Windows.Forms.Label label2;
        private CustomListbox lstRoom;
        private System.Windows.Forms.Label label3;
        private CustomListbox lstResident;
        private VelretoButton btnSelect;
        private VelretoButton btnSwitchView;
        private VelretoButton btnCancel;

        /// <summary> Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent() {
            this.lstUnit = new CustomListbox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lstRoom = new CustomListbox();
            this.label3 = new System.Windows.Forms.Label();
            this.lstResident = new CustomListbox();
            this.btnSelect = new VelretoButton();
            this.btnSwitchView = new VelretoButton();
            this.btnCancel = new VelretoButton();
            this.SuspendLayout();
            // 
            // lstUnit
            // 
            this.lstUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lstUnit.BackColor = System.Drawing.SystemColors.Window;
            this.lstUnit.ButtonHeight = 1;
            this.lstUnit.DisplayMember = "";
            this.lstUnit.Location = new System.Drawing.Point(3, 33);
            this.lstUnit.MultiSelect = Velreto.Client.Common.MultiSelectType.None;
            this.lstUnit.Name = "lstUnit";
            this.lstUnit.ShowButtonArrows = false;
            this.lstUnit.Size = new System.Drawing.Size(112, 361);
            this.lstUnit.TabIndex = 0;
            this.lstUnit.ValueMember = "";
            this.lstUnit.OnListSelectItem += new Velreto.Client.Common.CustomListbox.CustomListSelectHandler(this.lstUnit_OnListSelectItem);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "Unit";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(131, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Room";
            // 
            // lstRoom
            // 
            this.lstRoom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lstRoom.BackColor = System.Drawing.SystemColors.Window;
            this.lstRoom.ButtonHeight = 1;
            this.lstRoom.DisplayMember = "";
            this.lstRoom.Location = new System.Drawing.Point(134, 33);
            this.lstRoom.MultiSelect = Velreto.Client.Common.MultiSelectType.None;
            this.lstRoom.Name = "lstRoom";
            this.lstRoom.ShowButtonArrows = false;
            this.lstRoom.Size = new System.Drawing.Size(112, 361);
            this.lstRoom.TabIndex = 3;
            this.lstRoom.ValueMember = "";
            this.lstRoom.OnListSelectItem += new Velreto.Client.Common.CustomListbox.CustomListSelectHandler(this.lstRoom_OnListSelectItem);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(262, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(121, 18);
            this.label3.TabIndex = 4;
            this.label3.Text = "Select Resident";
            // 
            // lstResident
            // 
            this.lstResident.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstResident.BackColor = System.Drawing.SystemColors.Window;
            this.lstResident.ButtonHeight = 1;
            this.lstResident.DisplayMember = "";
            this.lstResident.Location = new System.Drawing.Point(265, 33);
            this.lstResident.MultiSelect = Velreto.Client.Common.MultiSelectType.None;
            this.lstResident.Name = "lstResident";
            this.lstResident.ShowButtonArrows = true;
            this.lstResident.Size = new System.Drawing.Size(334, 361);
            this.lstResident.TabIndex = 5;
            this.lstResident.ValueMember = "";
            this.lstResident.OnListSelectItem += new Velreto.Client.Common.CustomListbox.CustomListSelectHandler(this.lstResident_OnListSelectItem);
            this.lstResident.OnListDblClickItem += new Velreto.Client.Common.CustomListbox.CustomListSelectHandler(this.lstResident_OnListDblClickItem);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Icon = "go_24";
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelect.Location = new System.Drawing.Point(425, 400);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Padding = new Padding(0, 0, 8, 0);
            this.btnSelect.ReadOnlyDisabled = false;
            this.btnSelect.Size = new System.Drawing.Size(84, 36);
            this.btnSelect.TabIndex = 6;
            this.btnSelect.Text = "Select";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnSwitchView
            // 
            this.btnSwitchView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSwitchView.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSwitchView.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSwitchView.Icon = "view_24";
            this.btnSwitchView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSwitchView.Location = new System.Drawing.Point(3, 400);
            this.btnSwitchView.Name = "btnSwitchView";
            this.btnSwitchView.Padding = new System.Windows.Forms.Padding(0, 0, 30, 0);
            this.btnSwitchView.ReadOnlyDisabled = false;
            this.btnSwitchView.Size = new System.Drawing.Size(156, 36);
            this.btnSwitchView.TabIndex = 7;
            this.btnSwitchView.Text = "Switch View";
            this.btnSwitchView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSwitchView.UseVisualStyleBackColor = false;
            this.btnSwitchView.Click += new System.EventHandler(this.btnSwitchView_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(515, 400);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(84, 36);
            this.btnCancel.TabIndex = 33;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PanelActiveSearchLocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSwitchView);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.lstResident);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lstRoom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lstUnit);
            this.DoubleBuffered = true;
            this.Name = "PanelActiveSearchLocation";
            this.Size = new System.Drawing.Size(602, 439);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Applies two filters in turn: the resident filter on UnitTab, then the unit-name list
        /// from the security context. For example, with rows A, B and C and Unit elements naming A
        /// and C, only A and C are copied into the new two-column table.
        /// </summary>
        public void BuildUnits() {
            string UnitFilter = ((EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext")).GetResidentFilter();
            // Only a resident filter that starts with a UnitID clause is applied to UnitTab. Any
            // other filter is dropped and every unit is listed.
            if (!UnitFilter.StartsWith("UnitID")) {
                UnitFilter = "";
            }
            // The view lists current rows sorted by Name, and an empty filter keeps all of them.
            DataView dvUnit = new DataView(dsData.Tables["UnitTab"], UnitFilter, "Name", DataViewRowState.CurrentRows);
            DataTable dtUnit = new DataTable();
            dtUnit.Columns.Add(new DataColumn("Name", typeof(string)));
            dtUnit.Columns.Add(new DataColumn("OrgUnitID", typeof(int)));

            XmlDocument xmlUnits = new XmlDocument();
            // LoadXml throws on a string that is not well-formed XML. Nothing here catches it, so
            // Initialize fails too.
            xmlUnits.LoadXml(sContext.GetCurrentUnitFilter());
            // If the current unit filter lists no Unit elements, all units are allowed. Otherwise
            // only units whose Name equals a UnitName attribute are allowed.
            bool AddAll = xmlUnits.SelectNodes("/Units/Unit").Count == 0;

            foreach (DataRowView drv in dvUnit) {
                bool add = AddAll;
                string unitName = drv["Name"].ToString();
                // Runs the XPath query again for every unit row. The match is an exact,
                // case-sensitive string comparison.
                foreach (XmlElement unit in xmlUnits.SelectNodes("/Units/Unit")) {
                    if (unit.GetAttribute("UnitName") == unitName) {
                        add = true;
                    }
                }
                if (add) {
                    DataRow nr = dtUnit.NewRow();
                    nr["Name"] = drv["Name"];
                    nr["OrgUnitID"] = drv["OrgUnitID"];
                    dtUnit.Rows.Add(nr);
                }
            }
            DataView dvUnitSorted = new DataView(dtUnit, "", "Name", DataViewRowState.CurrentRows);
            lstUnit.DisplayMember = "Name";
            // This OrgUnitID value becomes UnitID in lstUnit_OnListSelectItem, and BuildRooms
            // matches it against RoomTab's UnitID column.
            lstUnit.ValueMember = "OrgUnitID";
            lstUnit.DataSource = dvUnitSorted;
        }

        public void BuildRooms() {
            // The filter is built by concatenation, so UnitID 7 gives "UnitID=7".
            DataView dv = new DataView(dsData.Tables["RoomTab"], "UnitID=" + this.UnitID.ToString(), "Name", DataViewRowState.CurrentRows);
            lstRoom.DisplayMember = "Name";
            // A room's OrgUnitID becomes RoomID, which BuildEpisodes matches against
            // ResidentInfo.CurrentRoomID.
            lstRoom.ValueMember = "OrgUnitID";
            lstRoom.DataSource = dv;
        }

        public void BuildEpisodes() {
            string filter = ((EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext")).GetResidentFilter();
            // The access filter is joined with AND onto the room clause. An empty filter leaves
            // only the room clause.
            if (filter.Length > 0) {
                filter = " AND " + filter;
            }
            // With RoomID 12 and a resident filter F, the expression is "CurrentRoomID=12 AND F".
            DataView dv = new DataView(dsData.Tables["ResidentInfo"], "CurrentRoomID=" + this.RoomID.ToString() + filter, "ResidentName", DataViewRowState.CurrentRows);
            lstResident.DisplayMember = "ResidentName";
            // EpisodeID is the value the resident handlers store and Select later looks up.
            lstResident.ValueMember = "EpisodeID";
            lstResident.DataSource = dv;
        }

        /// <summary>
        /// Rooms are rebuilt before RoomID is reset. Residents are then rebuilt with
        /// CurrentRoomID=-1, so the resident list stays empty until a room is chosen.
        /// </summary>
        private void lstUnit_OnListSelectItem(object CustomListbox, CustomListSelectArgs ListArgs) {
            // The empty catch stops the remaining steps without notice. A throw inside BuildRooms
            // leaves UnitID set, but RoomID, the resident list and EpisodeID are left as they
            // were.
            try {
                UnitID = Convert.ToInt32(ListArgs.Value);
                BuildRooms();
                RoomID = -1;
                BuildEpisodes();
                // This is cleared after the rebuild, so Select needs a fresh resident pick from
                // the new lists.
                EpisodeID = -1;
            } catch { }
        }

        private void lstRoom_OnListSelectItem(object CustomListbox, CustomListSelectArgs ListArgs) {
            try {
                // The same silent catch applies: if BuildEpisodes throws, RoomID is kept and
                // EpisodeID is not cleared.
                RoomID = Convert.ToInt32(ListArgs.Value);
                BuildEpisodes();
                EpisodeID = -1;
            } catch { }
        }
        private void lstResident_OnListSelectItem(object CustomListbox, CustomListSelectArgs ListArgs) {
            try {
                // Only records the pick. Nothing is raised until Select or a double-click.
                EpisodeID = Convert.ToInt32(ListArgs.Value);
            } catch { }
        }

        private void btnSwitchView_Click(object sender, EventArgs e) {
            if (OnSwitchView != null) {
                // Passes this control as the sender.
                OnSwitchView.Invoke(this, new EventArgs());
            }
        }

        private void btnSelect_Click(object sender, EventArgs e) {
            // The message path never changes the cursor, so nothing needs restoring there.
            if (EpisodeID <= 0) {
                MessageBox.Show("You must select a resident.");
            }
            else {
                Cursor.Current = Cursors.WaitCursor; 
                // For example, EpisodeID 42 gives the expression "EpisodeID=42", and only the
                // first matching row is used.
                DataRow[] drEpisode = dsData.Tables["ResidentInfo"].Select("EpisodeID=" + EpisodeID.ToString());
                // With no matching row or no subscriber, nothing is raised and only the cursor is
                // restored.
                if (drEpisode.Length > 0 && OnSearchSelect != null) {
                    DataRow dr = drEpisode[0];
                    // When online, the locally cached row is replaced by the first row the server
                    // returns for this episode. AdmitDate, ResidentID and ResidentName are added
                    // and copied from BeginDate, ClientID and Name, so the code below reads the
                    // same column names from either source.
                    if (sContext.AppOnline == 1) {
                        Velreto.Server.Client cl = new Velreto.Server.Client();
                        // A fresh key is generated from the security context for each server call.
                        DataSet dsData2 = cl.GetClientEpisodeID(EpisodeID, sContext.GenerateKey());
                        DataTable dt2 = dsData2.Tables[0];
                        // With no row from the server, the locally cached row is kept.
                        if (dt2.Rows.Count > 0) {
                            dt2.Columns.Add(new DataColumn("AdmitDate", typeof(DateTime)));
                            dt2.Columns.Add(new DataColumn("ResidentID", typeof(int)));
                            dt2.Columns.Add(new DataColumn("ResidentName", typeof(string)));
                            dr = dt2.Rows[0];
                            dr["AdmitDate"] = dr["BeginDate"];
                            dr["ResidentID"] = dr["ClientID"];
                            dr["ResidentName"] = dr["Name"];
                            // This runs on the server data set before DOB is read below, naming DOB in
                            // the second column list.
                            CommonFunctions.TZProcessDataSet(dsData2, "server", "facility", new string[] { }, new string[] { "DOB" });
                        }
                    }
                    // A missing or unparseable date yields an empty string rather than failing the
                    // selection.
                    string AdmitDate = "";
                    try {
                        // The date is written as two-digit month, two-digit day and four-digit
                        // year, separated by slashes.
                        AdmitDate = DateTime.Parse(dr["AdmitDate"].ToString()).ToString("MM/dd/yyyy");
                    }
                    catch { }

                    string BirthDate = "";
                    try {
                        BirthDate = DateTime.Parse(dr["DOB"].ToString()).ToString("MM/dd/yyyy");
                    }
                    catch { }

                    // The unboxing cast needs ResidentID to hold an int, so a DBNull or any other
                    // type throws here. ClientNumber and EpisodeNumber are read from whichever row
                    // dr ended on.
                    OnSearchSelect.Invoke(this, new ActiveSearchEventArgs(EpisodeID,
                        dr["ResidentName"].ToString(),
                        AdmitDate,
                        BirthDate,
                        dr["ClientNumber"].ToString(),
                        dr["EpisodeNumber"].ToString(),
                        (int)dr["ResidentID"]));
                }
                // Reached only after a resident was picked, whether or not the event was raised.
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Needs a subscriber to OnSearchSelect, because there is no null check here as there is in
        /// Select and Invoke on a null event throws NullReferenceException.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            // A cancel is reported with EpisodeID and ResidentID of -1 and empty strings.
            OnSearchSelect.Invoke(this, new ActiveSearchEventArgs(-1, "", "", "",
                "", "", -1));
        }

        /// <summary>
        /// The try wraps the whole Select path, server call included, so any exception in it is
        /// swallowed here, unlike a click on the button.
        /// </summary>
        private void lstResident_OnListDblClickItem(object CustomListbox, CustomListSelectArgs ListArgs) {
            try {
                // The double-clicked value replaces any earlier single-click pick before Select
                // runs.
                EpisodeID = Convert.ToInt32(ListArgs.Value);
                // A double-click records the episode and then takes the same path as the Select
                // button.
                btnSelect_Click(CustomListbox, new EventArgs());
            } catch { }

        }

    }

}
