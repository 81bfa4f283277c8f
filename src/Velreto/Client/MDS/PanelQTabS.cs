/*
 * Shows and edits the section W items of one MDS record inside a tab page: a read-only provider
 * number and four coded answer lists. Initialize checks access, fetches the record through wsMDS,
 * builds the answer lists, fills them from the first MDS row, and leaves the panel read-only, with
 * Edit possibly locked. Edit unlocks the inputs through SetReadOnly. Save validates, copies the
 * selections back into the shared DataSet and sends only its changes. Cancel, or a successful
 * save, calls Initialize again to reload. The DataSet field ds is the state every step reads and
 * writes, so Initialize must have loaded it before any button handler runs.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Velreto.Client.Common;
using System.Collections.Generic;
using Velreto.Client.MDSReport;

namespace Velreto.Client.MDS
{
    /// <summary>
    /// MDSSections and VisitedName satisfy iMDSTab, while Initialize overrides the MDSTabBase
    /// version and calls it first.
    /// </summary>
    public class PanelQTabS : MDSTabBase, iMDSTab
    {
        private VelretoButton btnEdit;
        private VelretoButton btnCancel;
        private VelretoButton btnSave;
        /// <summary>
        /// Replaced on every successful Initialize by the result of GetMDSSectionS. Row 0 of its
        /// MDS table is the record shown and saved, MDSNA decides which lists get an NA row, and
        /// row 0 of FacilityAttribute holds the locking flag.
        /// </summary>
        private System.Data.DataSet ds;
        private System.Windows.Forms.GroupBox grpW;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox grpW3;
        private System.Windows.Forms.Label label11;
        private CustomComboBox cmbW3b;
        private CustomComboBox cmbW3a;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox grpW2;
        private CustomComboBox cmbW2b;
        private System.Windows.Forms.Label label9;
        private CustomComboBox cmbW2a;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox grpW1;
        private System.Windows.Forms.TextBox txtW1;
        private System.Windows.Forms.Label label7;
        private VelretoButton btnDashboard;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Returned unchanged by VisitedName; nothing in this class assigns it again.
        /// </summary>
        private string visitedname = "VisitedS";

        public PanelQTabS()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Returns an array of MDS Section identifiers 
        /// E.g. "A1", "A2", "B1", orthe entire "W" section etc 
        /// The section identifier strings directly corrlate
        /// to the individual Section user control on the MDS form.
        /// </summary>
        public string[] MDSSections
        {
            // A new one-element array is built on every get, so a caller that changes it does not
            // affect later calls.
            get
            {
                // This tab owns only section W.
                string[] ret = { "W" };
                return ret;
            }
        }

        public string VisitedName
        {
            get
            {
                return visitedname;
            }
        }

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose (disposing true), and the
        /// base class is called in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the fixed layout: grpW holds one group box each for W1, W2 and W3, with Edit,
        /// Save, Cancel and a hidden Dashboard button beside it. Each of the four combos has its
        /// Enter event wired to OnMDSFieldFocus.
        /// </summary>
        private void InitializeComponent()
        {

            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.grpW = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.grpW3 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbW3b = new Velreto.Client.Common.CustomComboBox();
            this.cmbW3a = new Velreto.Client.Common.CustomComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.grpW2 = new System.Windows.Forms.GroupBox();
            this.cmbW2b = new Velreto.Client.Common.CustomComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbW2a = new Velreto.Client.Common.CustomComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.grpW1 = new System.Windows.Forms.GroupBox();
            this.txtW1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnDashboard = new Velreto.Client.Common.VelretoButton();
            this.grpW.SuspendLayout();
            this.grpW3.SuspendLayout();
            this.grpW2.SuspendLayout();
            this.grpW1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleName = "Edit Button";
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(8, 8);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(672, 773);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(586, 773);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grpW
            // 
            this.grpW.Controls.Add(this.label17);
            this.grpW.Controls.Add(this.grpW3);
            this.grpW.Controls.Add(this.grpW2);
            this.grpW.Controls.Add(this.grpW1);
            this.grpW.Location = new System.Drawing.Point(8, 40);
            this.grpW.Name = "grpW";
            this.grpW.Size = new System.Drawing.Size(376, 728);
            this.grpW.TabIndex = 6;
            this.grpW.TabStop = false;
            this.grpW.Text = "Section W";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 88);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(360, 32);
            this.label17.TabIndex = 3;
            this.label17.Text = "If the ARD of this assessment or the discharge date of this discharge tracking for" +
                "m is between July 1 and September 30, skip to W3.";
            // 
            // grpW3
            // 
            this.grpW3.Controls.Add(this.label11);
            this.grpW3.Controls.Add(this.cmbW3b);
            this.grpW3.Controls.Add(this.cmbW3a);
            this.grpW3.Controls.Add(this.label10);
            this.grpW3.Location = new System.Drawing.Point(8, 272);
            this.grpW3.Name = "grpW3";
            this.grpW3.Size = new System.Drawing.Size(360, 120);
            this.grpW3.TabIndex = 2;
            this.grpW3.TabStop = false;
            this.grpW3.Text = "3. Pneumococcal Vaccine";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 72);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(336, 16);
            this.label11.TabIndex = 3;
            this.label11.Text = "b. If PPV not received, state reason:";
            // 
            // cmbW3b
            // 
            this.cmbW3b.AccessibleName = "W3b";
            this.cmbW3b.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbW3b.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbW3b.Location = new System.Drawing.Point(8, 88);
            this.cmbW3b.Name = "cmbW3b";
            this.cmbW3b.Size = new System.Drawing.Size(344, 21);
            this.cmbW3b.TabIndex = 2;
            this.cmbW3b.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // cmbW3a
            // 
            this.cmbW3a.AccessibleName = "W3a";
            this.cmbW3a.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbW3a.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbW3a.Location = new System.Drawing.Point(8, 40);
            this.cmbW3a.Name = "cmbW3a";
            this.cmbW3a.Size = new System.Drawing.Size(344, 21);
            this.cmbW3a.TabIndex = 1;
            this.cmbW3a.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(328, 16);
            this.label10.TabIndex = 0;
            this.label10.Text = "a. Is the resident\'s PPV status up to date?";
            // 
            // grpW2
            // 
            this.grpW2.Controls.Add(this.cmbW2b);
            this.grpW2.Controls.Add(this.label9);
            this.grpW2.Controls.Add(this.cmbW2a);
            this.grpW2.Controls.Add(this.label8);
            this.grpW2.Location = new System.Drawing.Point(8, 128);
            this.grpW2.Name = "grpW2";
            this.grpW2.Size = new System.Drawing.Size(360, 136);
            this.grpW2.TabIndex = 1;
            this.grpW2.TabStop = false;
            this.grpW2.Text = "2. Influenza Vaccine";
            // 
            // cmbW2b
            // 
            this.cmbW2b.AccessibleName = "W2b";
            this.cmbW2b.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbW2b.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbW2b.Location = new System.Drawing.Point(8, 104);
            this.cmbW2b.Name = "cmbW2b";
            this.cmbW2b.Size = new System.Drawing.Size(344, 21);
            this.cmbW2b.TabIndex = 3;
            this.cmbW2b.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 88);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(312, 16);
            this.label9.TabIndex = 2;
            this.label9.Text = "b. If Influenza vaccine not received, state reason:";
            // 
            // cmbW2a
            // 
            this.cmbW2a.AccessibleName = "W2a";
            this.cmbW2a.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbW2a.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbW2a.Location = new System.Drawing.Point(8, 56);
            this.cmbW2a.Name = "cmbW2a";
            this.cmbW2a.Size = new System.Drawing.Size(344, 21);
            this.cmbW2a.TabIndex = 1;
            this.cmbW2a.Enter += new System.EventHandler(this.OnMDSFieldFocus);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(344, 32);
            this.label8.TabIndex = 0;
            this.label8.Text = "a. Did the resident receive the Influenza vaccine in this facility for this year" +
                "\'s Influenza season (October 1 through March 31)?";
            // 
            // grpW1
            // 
            this.grpW1.Controls.Add(this.txtW1);
            this.grpW1.Controls.Add(this.label7);
            this.grpW1.Location = new System.Drawing.Point(8, 24);
            this.grpW1.Name = "grpW1";
            this.grpW1.Size = new System.Drawing.Size(360, 56);
            this.grpW1.TabIndex = 0;
            this.grpW1.TabStop = false;
            this.grpW1.Text = "1. National Provider Number";
            // 
            // txtW1
            // 
            this.txtW1.AccessibleName = "W1";
            this.txtW1.Location = new System.Drawing.Point(248, 24);
            this.txtW1.MaxLength = 10;
            this.txtW1.Name = "txtW1";
            this.txtW1.ReadOnly = true;
            this.txtW1.Size = new System.Drawing.Size(100, 20);
            this.txtW1.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(216, 24);
            this.label7.TabIndex = 0;
            this.label7.Text = "Enter for all assessments and tracking forms, if available.";
            // 
            // btnDashboard
            // 
            this.btnDashboard.AccessibleName = "Dashboard";
            this.btnDashboard.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDashboard.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDashboard.Icon = "graph_24";
            this.btnDashboard.Location = new System.Drawing.Point(718, 8);
            this.btnDashboard.Name = "btnDashboard";
            this.btnDashboard.Size = new System.Drawing.Size(34, 33);
            this.btnDashboard.TabIndex = 33;
            this.btnDashboard.UseVisualStyleBackColor = false;
            this.btnDashboard.Visible = false;
            this.btnDashboard.Click += new System.EventHandler(this.btnDashboard_Click);
            // 
            // PanelQTabS
            // 
            this.Controls.Add(this.btnDashboard);
            this.Controls.Add(this.grpW);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Name = "PanelQTabS";
            this.Size = new System.Drawing.Size(760, 813);
            this.grpW.ResumeLayout(false);
            this.grpW3.ResumeLayout(false);
            this.grpW2.ResumeLayout(false);
            this.grpW1.ResumeLayout(false);
            this.grpW1.PerformLayout();
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Loads section W for the given MDS record and sets the panel read-only. Returns false and
        /// hides the panel when the access level is above 2; otherwise returns true.
        /// </summary>
        public override bool Initialize(int pMDSID)
        {
            //call base
            base.Initialize(pMDSID);

            //check security
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Quarterly S", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE)
            {
                //hide panel and exit initialization
                Visible = false;
                // Nothing is fetched on this path, so ds keeps whatever an earlier load put there.
                return false;
            }
            else
            {
                //set display
                Visible = true;

                // Set Query Carechart Button
                if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).EnableCareChart == 1)
                {
                    // The button appears only when care charts are enabled; otherwise it keeps the
                    // Visible = false from InitializeComponent, and SetReadOnly skips it either
                    // way.
                    this.btnDashboard.Visible = true;
                    List<int> dashboardList = new List<int>();
                    dashboardList.Add(25);
                    // Dashboard 25 is the same one btnDashboard_Click opens.
                    this.btnDashboard.Enabled = MDSDashboardHelper.HasDashboards(dashboardList);
                }

                //get data
                ds = wsMDS.GetMDSSectionS(this.MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                //set MDS Logic solver
                DataTable dt = ds.Tables["MDSNA"];
                // Rows.Find below needs this primary key; without it Find throws instead of
                // returning null.
                dt.PrimaryKey = new DataColumn[] { ds.Tables["MDSNA"].Columns["xMDSNAID"] };

                DataRow dr;
                DataTable dataTable;

                //declare data members
                if (this.cmbW2a.Items.Count == 0)
                {
                    // This guard means the lists are built only on the first load. When Cancel or
                    // Save calls Initialize again, the existing lists, including any NA rows
                    // chosen the first time, are kept even if MDSNA now says otherwise.
                    dataTable = new DataTable("xW2a");
                    dataTable.Columns.Add("xW2aID", typeof(int));
                    dataTable.Columns.Add("Description", typeof(string));
                    // Every list starts with -1 / "" at index 0, which is what ClearUI and the
                    // DBNull branches of PopulateUI select; -1 is also the value Save writes for a
                    // skipped item.
                    dataTable.Rows.Add(new object[] { -1, "" });
                    dataTable.Rows.Add(new object[] { 0, "0. No (If No, go to item W2b)" });
                    dataTable.Rows.Add(new object[] { 1, "1. Yes (If Yes, go to item W3)" });

                    //Is NA Allowed?
                    dr = ds.Tables["MDSNA"].Rows.Find(106);
                    // The NA row (-2) is added only when MDSNA has a row with key 106 whose Enable
                    // is 1, and a missing row means no NA choice. The same pattern repeats with
                    // keys 107, 108 and 109 for W2b, W3a and W3b.
                    if (dr != null)
                    {
                        if ((int)dr["Enable"] == 1)
                        {
                            dataTable.Rows.Add(new object[] { -2, "NA" });
                        }
                    }

                    this.cmbW2a.ValueMember = "xW2aID";
                    this.cmbW2a.DisplayMember = "Description";
                    this.cmbW2a.DataSource = dataTable;

                    dataTable = new DataTable("xW2b");
                    dataTable.Columns.Add("xW2bID", typeof(int));
                    dataTable.Columns.Add("Description", typeof(string));
                    dataTable.Rows.Add(new object[] { -1, "" });
                    dataTable.Rows.Add(new object[] { 1, "1. Not in facility during this year's flu season" });
                    dataTable.Rows.Add(new object[] { 2, "2. Received outside of this facility" });
                    dataTable.Rows.Add(new object[] { 3, "3. Not eligible" });
                    dataTable.Rows.Add(new object[] { 4, "4. Offered and declined" });
                    dataTable.Rows.Add(new object[] { 5, "5. Not offered" });
                    dataTable.Rows.Add(new object[] { 6, "6. Inability to obtain vaccine" });

                    //Is NA Allowed?
                    dr = ds.Tables["MDSNA"].Rows.Find(107);
                    if (dr != null)
                    {
                        if ((int)dr["Enable"] == 1)
                        {
                            dataTable.Rows.Add(new object[] { -2, "NA" });
                        }
                    }

                    this.cmbW2b.ValueMember = "xW2bID";
                    this.cmbW2b.DisplayMember = "Description";
                    this.cmbW2b.DataSource = dataTable;

                    dataTable = new DataTable("xW3a");
                    dataTable.Columns.Add("xW3aID", typeof(int));
                    dataTable.Columns.Add("Description", typeof(string));                    
                    dataTable.Rows.Add(new object[] { -1, "" });
                    dataTable.Rows.Add(new object[] { 0, "0. No (If No, go to item W3b)" });
                    dataTable.Rows.Add(new object[] { 1, "1. Yes (If Yes, skip item W3b)" });

                    //Is NA Allowed?
                    dr = ds.Tables["MDSNA"].Rows.Find(108);
                    if (dr != null)
                    {
                        if ((int)dr["Enable"] == 1)
                        {
                            dataTable.Rows.Add(new object[] { -2, "NA" });
                        }
                    }

                    this.cmbW3a.ValueMember = "xW3aID";
                    this.cmbW3a.DisplayMember = "Description";
                    this.cmbW3a.DataSource = dataTable;

                    dataTable = new DataTable("xW3b");
                    dataTable.Columns.Add("xW3bID", typeof(int));
                    dataTable.Columns.Add("Description", typeof(string));
                    dataTable.Rows.Add(new object[] { -1, "" });                    
                    dataTable.Rows.Add(new object[] { 1, "1. Not eligible" });
                    dataTable.Rows.Add(new object[] { 2, "2. Offered and declined" });
                    dataTable.Rows.Add(new object[] { 3, "3. Not Offered" });

                    //Is NA Allowed?
                    dr = ds.Tables["MDSNA"].Rows.Find(109);
                    if (dr != null)
                    {
                        if ((int)dr["Enable"] == 1)
                        {
                            dataTable.Rows.Add(new object[] { -2, "NA" });
                        }
                    }

                    this.cmbW3b.ValueMember = "xW3bID";
                    this.cmbW3b.DisplayMember = "Description";
                    this.cmbW3b.DataSource = dataTable;
                    
                }

                //clear and populate data
                ClearUI();
                // PopulateUI overwrites every control that ClearUI just reset, using the freshly
                // fetched row.
                PopulateUI();

                //state readonly
                SetReadOnly(this.Controls, true);

                //scroll to top
                ((TabPage)this.Parent).AutoScrollPosition = new Point(0, 0);

                //set button state
                if (ds.Tables["MDS"].Rows[0]["SubmissionDate"] != DBNull.Value)
                {
                    // These checks must come after SetReadOnly(true), which enables Edit; run in
                    // the other order, they would be undone. Any one of them is enough to keep
                    // Edit disabled.
                    this.btnEdit.Enabled = false;
                }

                if (ds.Tables["MDS"].Rows[0]["AT2"] != DBNull.Value)
                {
                    // Only an AT2 of exactly 2 locks editing; a null AT2 or any other value leaves
                    // Edit as SetReadOnly set it.
                    if ((int)ds.Tables["MDS"].Rows[0]["AT2"] == 2)
                    {
                        this.btnEdit.Enabled = false;
                    }
                }

                //check for locking
                if (ds.Tables["MDS"].Rows[0]["SubmissionStatus"] != DBNull.Value)
                {
                    if ((int)ds.Tables["MDS"].Rows[0]["SubmissionStatus"] == 3)
                    {
                        // Locking needs both a SubmissionStatus of 3 and the facility's
                        // MDSEnableLocking equal to 1, and reading it expects FacilityAttribute to
                        // have at least one row.
                        if ((int)ds.Tables["FacilityAttribute"].Rows[0]["MDSEnableLocking"] == 1)
                        {
                            this.btnEdit.Enabled = false;
                        }
                    }
                }


                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS Quarterly S");
                return true;
            }
        }
        #region "Populate/Clear UI"

        private void PopulateUI()
        {
            DataRow dr = ds.Tables["MDS"].Rows[0];
	        // A DBNull W1 turns into an empty string through ToString, so no null check is needed
	        // here.
	        this.txtW1.Text = dr["W1"].ToString();

            // The stored int ID is matched against the list's ValueMember column; a DBNull falls
            // back to the blank row at index 0.
            if (!(dr["W2a"] is System.DBNull))
                this.cmbW2a.SelectedValue = dr["W2A"];
            else
                this.cmbW2a.SelectedIndex = 0;

            if (!(dr["W2b"] is System.DBNull))
                this.cmbW2b.SelectedValue = dr["W2b"];
            else
                this.cmbW2b.SelectedIndex = 0;

            if (!(dr["W3a"] is System.DBNull))
                this.cmbW3a.SelectedValue = dr["W3a"];
            else
                this.cmbW3a.SelectedIndex = 0;

            if (!(dr["W3b"] is System.DBNull))
                this.cmbW3b.SelectedValue = dr["W3b"];
            else
                this.cmbW3b.SelectedIndex = 0;

        }

        private void ClearUI()
        {
            this.txtW1.Text = "";
            // Needs the lists to be bound already, since index 0 is the blank row.
            this.cmbW2a.SelectedIndex = 0;
            this.cmbW2b.SelectedIndex = 0;
            this.cmbW3a.SelectedIndex = 0;
            this.cmbW3b.SelectedIndex = 0;
        }

        #endregion

        /// <summary>
        /// Both rules are checked before anything is shown, so a single message box lists every
        /// broken rule. Example: W2a set to NA with W2b set to 4 gives false and the W2b line only.
        /// </summary>
        private bool IsValid()
        {
            bool valid = true;
            string message = "";
            DataRow drMDS = ds.Tables["MDS"].Rows[0];

            // The casts assume every combo holds an int value; -2 is the "NA" row, which exists
            // only when the matching MDSNA row is enabled. The rule is one-way: a "b" item may be
            // NA while its "a" item is not.
            if ((int)this.cmbW2a.SelectedValue == -2)
            {
                if ((int)this.cmbW2b.SelectedValue != -2)
                {
                    valid = false;
                    message += "W2b must be NA when W2a is NA\n";
                }
            }

            if ((int)this.cmbW3a.SelectedValue == -2)
            {
                if ((int)this.cmbW3b.SelectedValue != -2)
                {
                    valid = false;
                    message += "W3b must be NA when W3a is NA\n";
                }
            }

            if (!valid)
            {
                MessageBox.Show(message, "Error: MDS Section W");
            }

            return valid;
        }

        /// <summary>
        /// Unlocks the inputs and swaps Edit for Save and Cancel. SetPanelSecurity is applied again
        /// afterwards so the security context has the last say over the controls SetReadOnly just
        /// enabled.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            //turn on controls
            SetReadOnly(this.Controls, false);

            //scroll to top
            ((TabPage)this.Parent).AutoScrollPosition = new Point(0, 0);

            //set focus
            this.cmbW2a.Focus();

            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS Quarterly S");
        }

        /// <summary>
        /// Walks the whole control tree. bFlag true locks inputs, enables Edit and disables
        /// Save/Cancel; false does the reverse. The dashboard button is skipped, and txtW1 always
        /// stays read-only. Also sets editmode to the opposite of bFlag.
        /// </summary>
        private void SetReadOnly(Control.ControlCollection coll, bool bFlag)
        {
            // Recurses into each control's children, which is how the combos nested in grpW and
            // its inner group boxes are reached.
            foreach (Control c in coll)
            {
                if (c is TextBox)
                {
                    if (((TextBox)c).Name != "txtW1")
                    {
                        ((TextBox)c).ReadOnly = bFlag;
                        ((TextBox)c).TabStop = !bFlag;
                    }
                }
                if (c is CustomComboBox)
                {
                    ((CustomComboBox)c).Enabled = !bFlag;
                }
                if (c is DateTimePickerCustom)
                {
                    ((DateTimePickerCustom)c).SetReadOnly(bFlag);
                    c.TabStop = !bFlag;
                }
                if (c is Button)
                {
                    // continue also skips recursion into this button's children, which is harmless
                    // for a button.
                    if (((Button)c).Name == "btnDashboard")
                    {
                        continue;
                    }
                    else if (((Button)c).Name == "btnSave" || ((Button)c).Name == "btnCancel")
                    {
                        c.Enabled = !bFlag;
                    }
                    else
                    {
                        ((Button)c).Enabled = bFlag;
                    }
                }
                if (c is CheckBoxList)
                {
                    ((CheckBoxList)c).EnableInside = (!bFlag);
                    ((CheckBoxList)c).TabStop = !bFlag;
                }

                SetReadOnly(c.Controls, bFlag);
            }

            // Every recursive call sets this too, all to the same value, so the panel ends with
            // editmode equal to !bFlag.
            editmode = !bFlag;
        }

        /// <summary>
        /// Confirmation is asked only in edit mode. Either way the panel reloads through
        /// Initialize, which fetches the record again and discards any unsaved edits held in ds.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Check if user is in edit mode when clicking on cancel.
            if (editmode == true)
            {
                // Prompt user if they are sure they want to discard changes.
                if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?",
                    "Discard Changes?",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question)) return;
            }

            //reinitialize data
            this.Initialize(this.MDSID);

            //scroll to top
            ((TabPage)this.Parent).AutoScrollPosition = new Point(0, 0);
        }

        /// <summary>
        /// Nothing is written when IsValid fails or A3A does not parse. Otherwise row 0 of ds is
        /// updated inside BeginEdit/EndEdit and then sent.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            if (IsValid())
            {
                DataRow dr = ds.Tables["MDS"].Rows[0];
                // A3A holds a date string; save requires A3A to be a valid date before this tab
                // can be saved.
                DateTime a3b;
                if (!DateTime.TryParse(dr["A3A"].ToString(), out a3b))
                {
                    MessageBox.Show("A3a must be a valid date before Section W can be saved.\n", "Error: MDS Section W");
                    return;
                }

                dr.BeginEdit();

                // txtW1 always stays read-only, so this writes back the W1 value that was loaded.
                dr["W1"] = this.txtW1.Text;


                // Check date for W2 enableing
                if (a3b.Month >= 10 || a3b.Month <= 6)
                {
                    // W2 is taken from the combos only when A3A's month is October through June.
                    // For a month of 8, the else branch writes -1 to both W2A and W2B, whatever
                    // the combos show.
                    dr["W2A"] = this.cmbW2a.SelectedValue;

                    // A "Yes" on W2a makes W2b meaningless, so W2B is blanked to -1 rather than
                    // keeping a stale reason from an earlier save.
                    if ((int)this.cmbW2a.SelectedValue == 1)
                    {
                        dr["W2B"] = -1;                        
                    }
                    else
                    {
                        dr["W2B"] = this.cmbW2b.SelectedValue;
                    }
                }
                else
                {
                    dr["W2A"] = -1;
                    dr["W2B"] = -1;
                }

                // W3 has no date test and is always taken from the combos.
                dr["W3A"] = this.cmbW3a.SelectedValue;

                // Same rule as W2: a "Yes" on W3a clears W3B to -1 so no reason is stored
                // alongside an up-to-date status.
                if ((int)this.cmbW3a.SelectedValue == 1)
                {
                    dr["W3B"] = -1;
                }
                else
                {
                    dr["W3B"] = this.cmbW3b.SelectedValue;
                }

                dr.EndEdit();

                // Nothing is sent when the row is unchanged; in that case the panel stays in edit
                // mode and TabVisited is not called.
                if (ds.HasChanges())
                {
                    // GetChanges carries only changed rows, so the edited MDS row is sent without
                    // the unchanged rows of the other tables.
                    int ret = wsMDS.SetMDSSectionS(ds.GetChanges(), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    // Only a return of 0 counts as success; after it the panel reloads from the
                    // service, which also returns it to read-only and reapplies the edit locks.
                    if (ret == 0)
                    {
                        this.Initialize(this.MDSID);
                        this.TabVisited();
                    }
                    else
                    {
                        // On failure, ds still holds the unsaved edits and the panel stays in edit
                        // mode, so pressing Save again resends the same changes.
                        MessageBox.Show("There was a problem saving your changes.", "Error: MDS Section S");
                    }
                }
            }
        }
        private void btnDashboard_Click(object sender, System.EventArgs e)
        {
            // Opens the same dashboard 25 whose availability Initialize checked, passing the
            // parent form's AssessmentReferenceDate.
            MDSDashboardHelper.ShowMDSDashboard(25,pnlParentForm.AssessmentReferenceDate);
        }

        /// <summary>
        /// Runs when any of the four combos gains focus, passing that combo on to
        /// ShowPreviousAnswer.
        /// </summary>
        private void OnMDSFieldFocus(object sender, System.EventArgs e)
        {
            ShowPreviousAnswer(sender);
        }
    }
}
