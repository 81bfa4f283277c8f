/*
 * Edits a single acuity entry in a WinForms user control. The constructor binds the type, reason
 * and case mix combos to copies of the cached MDS support tables, and builds a one-row SetActivity
 * table inside an outgoing dataset. Initialize prepares that row, either for a new record with
 * SpanID 0 or for an existing one that PopulateUI loads from the parent panel's Acuity table.
 * Changing the reason, type, case mix or OMRA box derives the HIPPS code again in SetHIPPS from
 * private copies of the HIPPS and xAcuity tables. Save runs IsValid, fills the row, asks the
 * server whether the activity may be recorded, and only then sends the dataset and reports the
 * result to the parent. Cancel either reloads the entry from the cached row and locks the panel,
 * or resets the parent when the record is new.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;

using Velreto.Client.Common;

namespace Velreto.Client.Census
{
    /// <summary>
    /// Edits one acuity entry. It derives the HIPPS code from reason, type, OMRA flag and case mix.
    /// It then checks with the server whether the entry is allowed and sends it as the one-row
    /// SetActivity table.
    /// </summary>
    public class PanelAcuity : CustomUserControl, iResActivityPanel, iResActivityAcuityPanel
    {
        private GroupBox grpAcuity;
        /// <summary>
        /// The parent's Acuity row for the record being edited. Only PopulateUI sets it, and the
        /// new-record Initialize does not touch it. Save and cancel read it only when SpanID is
        /// nonzero.
        /// </summary>
        private DataRow drCache;
        #region Defined UI
        private VelretoButton btnSave;
        private VelretoButton btnCancel;
        /// <summary>
        /// The AcuityID of the record being edited, or 0 for a new record. It chooses between the
        /// edit and new-record paths in both save and cancel.
        /// </summary>
        private int SpanID;
        private Label lblMDSAssessmentDate;
        private Label lblAssessmentType;
        private Label lblEffectiveDate;
        private DateTimePickerCustom dtpMDSDate;
        private DateTimePickerCustom dtpEffectiveDate;
        private Label lblCaseMix;
        private Label lblPaymentEndDate;
        private Label lblNotes;
        private TextBox txtNotes;
        #endregion
        /// <summary>
        /// True while the panel is unlocked for editing. SetReadOnly sets it, a successful server
        /// call clears it, and Cancel asks before discarding changes only while it is set.
        /// </summary>
        private bool editmode;
        private DateTimePickerCustom dtpEndDate;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Holds the server client created anew on each save.
        /// </summary>
        private Server.Client c;
        /// <summary>
        /// During construction this holds the cached support set. After that it holds the outgoing
        /// AcuityDS that wraps dt.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// The SetActivity table sent to the server. It holds exactly one row once either
        /// Initialize has run.
        /// </summary>
        private DataTable dt;
        private CustomComboBox cmbAssessmentType;
        private CustomComboBox cmbCaseMix;
        /// <summary>
        /// Private copies of the HIPPS and xAcuity tables. SetHIPPS and IsValid run their lookups
        /// here, so the primary key and the selects never touch the cached tables.
        /// </summary>
        private DataSet xds;
        private Label lblTime;
        private TextBox txtTime;
        private CustomComboBox cmbAMPM;
        private Label lblPrimaryReason;
        private Label lblHIPPS;
        private TextBox txtHIPPS;
        private CustomComboBox cmbPrimaryReason;
        private CheckBox chkOMRA;
        private Label label1;

        /// <summary>
        /// Reads the MDSPRISupport dataset from the cache. That dataset must hold the
        /// xMDSAssessmentType, xMDSPrimaryReason, xAcuity and HIPPS tables, otherwise the Copy
        /// calls below throw on a missing table.
        /// </summary>
        public PanelAcuity()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The blank first item is index 0. ClearUI selects it, cmbAMPM_OnLeave turns it into
            // AM, and the save step treats every index other than 2 as AM.
            cmbAMPM.Items.Add("");
            cmbAMPM.Items.Add("AM");
            cmbAMPM.Items.Add("PM");

            ds = (DataSet)Cache.GetCacheObject("MDSPRISupport");

            cmbAssessmentType.DisplayMember = "Description";
            cmbAssessmentType.ValueMember = "xMDSAssessmentTypeID";
            // The combo binds to a filtered view over a copy, so rows with xMDSAssessmentTypeID 6
            // are never offered and the cached table's rows and filter are left as they are.
            cmbAssessmentType.DataSource = new DataView(ds.Tables["xMDSAssessmentType"].Copy(), "xMDSAssessmentTypeID <> 6", "", DataViewRowState.CurrentRows);

            cmbPrimaryReason.DisplayMember = "Description";
            cmbPrimaryReason.ValueMember = "xMDSPrimaryReasonID";
            cmbPrimaryReason.DataSource = ds.Tables["xMDSPrimaryReason"].Copy();
            
            cmbCaseMix.DisplayMember = "Description";
            cmbCaseMix.ValueMember = "xAcuityID";
            cmbCaseMix.DataSource = ds.Tables["xAcuity"].Copy();

            // The tables are copied because a DataTable can belong to only one DataSet, and the
            // cached tables already belong to theirs.
            xds = new DataSet();
            xds.Tables.Add(ds.Tables["HIPPS"].Copy());
            xds.Tables.Add(ds.Tables["xAcuity"].Copy());
            // Setting this key throws if the cached HIPPS table holds two rows with the same
            // reason, type and type2, so each combination maps to at most one code.
            xds.Tables["HIPPS"].PrimaryKey = new DataColumn[] { xds.Tables["HIPPS"].Columns["xMDSPrimaryReasonID"], xds.Tables["HIPPS"].Columns["xMDSAssessmentTypeID"], xds.Tables["HIPPS"].Columns["xMDSAssessmentTypeID2"] };
                        
            // btnSave_Click and SetReadOnly address these columns by their names as strings, so
            // renaming a column here means changing those lines too.
            dt = new DataTable("SetActivity");
            dt.Columns.Add("TypeID", typeof(Int32));
            dt.Columns.Add("SpanID", typeof(Int32));
            dt.Columns.Add("xAcuityID", typeof(Int32));
            dt.Columns.Add("xMDSPrimaryReasonID", typeof(Int32));
            dt.Columns.Add("xMDSAssessmentTypeID", typeof(Int32));
            dt.Columns.Add("OMRAReplace", typeof(Int32));
            dt.Columns.Add("EffectiveDate", typeof(DateTime));
            dt.Columns.Add("Notes", typeof(String));
            dt.Columns.Add("EpisodeID", typeof(Int32));
            dt.Columns.Add("EntityID", typeof(Int32));
            dt.Columns.Add("EndDate", typeof(DateTime));
            dt.Columns.Add("MDSID", typeof(Int32));
            dt.Columns.Add("HIPPS", typeof(String));
            dt.Columns.Add("AssessmentDate", typeof(DateTime));
            dt.Columns.Add("EntryType", typeof(Int32));
            dt.Columns.Add("OrigEffectiveDate", typeof(DateTime));
            dt.Columns.Add("OrigxAcuityID", typeof(Int32));
            dt.Columns.Add("OrigxMDSPrimaryReasonID", typeof(Int32));
            dt.Columns.Add("OrigxMDSAssessmentTypeID", typeof(Int32));
            dt.Columns.Add("OrigOMRAReplace", typeof(Int32));
            dt.Columns.Add("OrigNotes", typeof(String));
            dt.Columns.Add("OrigEndDate", typeof(DateTime));
            dt.Columns.Add("OrigHIPPS", typeof(String));
            dt.Columns.Add("OrigAssessmentDate", typeof(DateTime));

            // From here on ds is the outgoing AcuityDS, not the cached support set. The support
            // tables are needed only above, through the copies already made.
            ds = new DataSet("AcuityDS");
            // dt now belongs to this dataset, so each ds.Clear() elsewhere also empties
            // SetActivity.
            ds.Tables.Add(dt);
        }

        /// <summary>
        /// Exposes the same flag that SetReadOnly, save and cancel change.
        /// </summary>
        public bool EditMode
        {
            get { return editmode; }
            set { editmode = value; }
        }

        #region Interface Methods

        /// <summary>
        /// Leaves SetActivity holding exactly one row, for a new record (SpanID 0). btnSave_Click
        /// fills in that row.
        /// </summary>
        public bool Initialize()
        {
            ClearUI();
           
            // Clearing here drops any row left behind by an earlier load or by a save the server
            // rejected, so the table never holds two rows.
            ds.Clear();
            // Resetting SpanID keeps save and cancel on the new-record path, even if this panel
            // last showed an existing record.
            SpanID = 0;

            DataRow r = dt.NewRow();
            r["SpanID"] = 0;
            dt.Rows.Add(r);

            return true;
        }

        /// <summary>
        /// Loads an existing record. SpanID must be an AcuityID that is present in the parent's
        /// Acuity table, because PopulateUI reads the record from there.
        /// </summary>
        public bool Initialize(int SpanID)
        {
            this.SpanID = SpanID;

            ds.Clear();
            ClearUI();
            // ClearUI runs first, so fields that PopulateUI can't read from the cache keep their
            // cleared values.
            PopulateUI();

            // Until save, the row carries only SpanID and EntryType. EntryType is copied so that
            // SetReadOnly can decide whether the assessment date stays locked.
            DataRow dr = dt.NewRow();
            dr["SpanID"] = SpanID;
            dr["EntryType"] = drCache["EntryType"];
            dt.Rows.Add(dr);

            return true;
        }

        #endregion

        #region Auxilary Methods

        /// <summary>
        /// Resets every input to its blank state. Setting SelectedIndex to 0 requires each combo to
        /// hold at least one item, otherwise the assignment throws.
        /// </summary>
        private void ClearUI()
        {
            dtpMDSDate.ClearDate();
            cmbAssessmentType.SelectedIndex = 0;
            cmbPrimaryReason.SelectedIndex = 0;
            dtpEffectiveDate.ClearDate();
            txtTime.Text = "";
            cmbAMPM.SelectedIndex = 0;
            dtpEndDate.ClearDate();
            cmbCaseMix.SelectedIndex = 0;
            txtNotes.Text = "";
            txtHIPPS.Text = "";
            // If the box was checked, unchecking it raises CheckedChanged and so SetHIPPS. With
            // case mix at index 0, SetHIPPS leaves the code empty.
            chkOMRA.Checked = false;
        }

        /// <summary>
        /// Fills the controls from the parent's cached Acuity row. Each field has its own try, so a
        /// single bad or missing value does not stop the fields after it from loading.
        /// </summary>
        private void PopulateUI()
        {
            // The cast requires this panel to sit directly inside a PanelResActivity. With any
            // other parent, this line throws.
            DataSet dsActivity = ((PanelResActivity)Parent).dsActivity;

            // This requires Parent to be a PanelResActivity whose Acuity table has a row with this
            // AcuityID; otherwise [0] throws. drCache is kept for the Orig values on save and for
            // reloading on cancel.
            drCache = dsActivity.Tables["Acuity"].Select("AcuityID = " + SpanID)[0];

            try
            {
                // A DBNull value fails the cast. The catch blanks the field instead of failing the
                // whole load.
                dtpMDSDate.Text = ((DateTime)drCache["AssessmentDate"]).ToString("MM/dd/yyyy");
            }
            catch { dtpMDSDate.Text = ""; }
            try
            {
                cmbAssessmentType.SelectedValue = drCache["xMDSAssessmentTypeID"];
            }
            catch { cmbAssessmentType.SelectedIndex = 0; }
            try
            {
                cmbPrimaryReason.SelectedValue = drCache["xMDSPrimaryReasonID"];
            }
            catch { cmbPrimaryReason.SelectedIndex = 0;}
            try
            {
                dtpEffectiveDate.Text = ((DateTime)drCache["EffectiveDate"]).ToString("MM/dd/yyyy");
            }
            catch { dtpEffectiveDate.Text = ""; }
            try
            {
                // "hh" is the 12-hour clock, so AM/PM is set separately from Hour. 14:30 shows as
                // "02:30" with PM.
                txtTime.Text = ((DateTime)drCache["EffectiveDate"]).ToString("hh:mm");
            }
            catch
            {
                txtTime.Text = "";
            }
            try
            {
                // This step has its own try, so a missing date skips the AM/PM choice instead of
                // blanking it. The combo then keeps the blank entry that ClearUI selected.
                cmbAMPM.Text = ((DateTime)drCache["EffectiveDate"]).Hour >= 12 ? "PM" : "AM";
            }
            catch { }
            try
            {
                dtpEndDate.Text = ((DateTime)drCache["EndDate"]).ToString("MM/dd/yyyy");
            }
            catch { dtpEndDate.Text = ""; }
            try
            {
                cmbCaseMix.SelectedValue = drCache["xAcuityID"];
            }
            catch { cmbCaseMix.SelectedIndex = 0; }

            // ToString turns DBNull into an empty string, so the HIPPS and Notes fields need no
            // try.
            txtHIPPS.Text = drCache["HIPPS"].ToString();
            txtNotes.Text = drCache["Notes"].ToString();

            // A nonzero OMRAReplace changes the box from unchecked to checked, which raises
            // CheckedChanged. SetHIPPS then replaces the stored HIPPS code shown above with one
            // derived from the loaded selections.
            try
            {
                // Any nonzero value counts as checked.
                chkOMRA.Checked = ((int)drCache["OMRAReplace"] == 0) ? false : true;
            }
            catch { chkOMRA.Checked = false; }
        }

        /// <summary>
        /// Locks the editing controls and the Save and Cancel buttons together when bFlag is true,
        /// and unlocks them when it is false.
        /// </summary>
        public void SetReadOnly(Control.ControlCollection collControl, bool bFlag)
        {
            cmbPrimaryReason.Enabled = !bFlag;
            cmbAssessmentType.Enabled = !bFlag;
            cmbCaseMix.Enabled = !bFlag; 
            
            // Combos and buttons switch Enabled, while text boxes and date pickers switch a
            // read-only state. The text boxes and date pickers also leave the tab order while
            // locked.
            dtpEffectiveDate.SetReadOnly(bFlag);
            dtpEffectiveDate.TabStop = !bFlag;
            cmbAMPM.Enabled = !bFlag;
            txtTime.ReadOnly = bFlag;
            txtTime.TabStop = !bFlag;
            dtpEndDate.SetReadOnly(bFlag);
            dtpEndDate.TabStop = !bFlag;
            // Edit mode is tied to the read-only state: unlocking the panel puts it in edit mode.
            editmode = !bFlag;
            txtNotes.ReadOnly = bFlag;
            txtNotes.TabStop = !bFlag;
            btnSave.Enabled = !bFlag;
            btnCancel.Enabled = !bFlag;
            chkOMRA.Enabled = !bFlag;
            if (bFlag)
            {
                dtpMDSDate.SetReadOnly(true);
            }
            else
            {
                // While editing, an entry whose EntryType is MDS10 keeps its assessment date
                // locked. The DBNull test stops the cast from throwing on a new row.
                if (ds.Tables["SetActivity"].Rows.Count > 0 && ds.Tables["SetActivity"].Rows[0]["EntryType"] != DBNull.Value && (int)ds.Tables["SetActivity"].Rows[0]["EntryType"] == (int)Common.EnumEntryType.MDS10)
                {
                    dtpMDSDate.SetReadOnly(true);
                }
                else
                {
                    dtpMDSDate.SetReadOnly(false);
                }
            }

            // The HIPPS code is only ever derived by SetHIPPS, so it stays read-only in both
            // states.
            txtHIPPS.ReadOnly = true;
            
        }
        #endregion


        #region Generated Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on the disposing path, that is, from Dispose()
            // and not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpAcuity = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkOMRA = new System.Windows.Forms.CheckBox();
            this.txtHIPPS = new System.Windows.Forms.TextBox();
            this.lblHIPPS = new System.Windows.Forms.Label();
            this.cmbPrimaryReason = new Velreto.Client.Common.CustomComboBox();
            this.lblPrimaryReason = new System.Windows.Forms.Label();
            this.cmbAMPM = new Velreto.Client.Common.CustomComboBox();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.dtpEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.lblPaymentEndDate = new System.Windows.Forms.Label();
            this.cmbCaseMix = new Velreto.Client.Common.CustomComboBox();
            this.lblCaseMix = new System.Windows.Forms.Label();
            this.dtpEffectiveDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpMDSDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.lblEffectiveDate = new System.Windows.Forms.Label();
            this.cmbAssessmentType = new Velreto.Client.Common.CustomComboBox();
            this.lblAssessmentType = new System.Windows.Forms.Label();
            this.lblMDSAssessmentDate = new System.Windows.Forms.Label();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.grpAcuity.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAcuity
            // 
            this.grpAcuity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAcuity.Controls.Add(this.label1);
            this.grpAcuity.Controls.Add(this.chkOMRA);
            this.grpAcuity.Controls.Add(this.txtHIPPS);
            this.grpAcuity.Controls.Add(this.lblHIPPS);
            this.grpAcuity.Controls.Add(this.cmbPrimaryReason);
            this.grpAcuity.Controls.Add(this.lblPrimaryReason);
            this.grpAcuity.Controls.Add(this.cmbAMPM);
            this.grpAcuity.Controls.Add(this.txtTime);
            this.grpAcuity.Controls.Add(this.lblTime);
            this.grpAcuity.Controls.Add(this.txtNotes);
            this.grpAcuity.Controls.Add(this.lblNotes);
            this.grpAcuity.Controls.Add(this.dtpEndDate);
            this.grpAcuity.Controls.Add(this.lblPaymentEndDate);
            this.grpAcuity.Controls.Add(this.cmbCaseMix);
            this.grpAcuity.Controls.Add(this.lblCaseMix);
            this.grpAcuity.Controls.Add(this.dtpEffectiveDate);
            this.grpAcuity.Controls.Add(this.dtpMDSDate);
            this.grpAcuity.Controls.Add(this.lblEffectiveDate);
            this.grpAcuity.Controls.Add(this.cmbAssessmentType);
            this.grpAcuity.Controls.Add(this.lblAssessmentType);
            this.grpAcuity.Controls.Add(this.lblMDSAssessmentDate);
            this.grpAcuity.Location = new System.Drawing.Point(0, 8);
            this.grpAcuity.Name = "grpAcuity";
            this.grpAcuity.Size = new System.Drawing.Size(784, 272);
            this.grpAcuity.TabIndex = 0;
            this.grpAcuity.TabStop = false;
            this.grpAcuity.Text = "Acuity Level";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(592, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 16);
            this.label1.TabIndex = 7;
            this.label1.Text = "Replace with OMRA";
            // 
            // chkOMRA
            // 
            this.chkOMRA.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOMRA.Location = new System.Drawing.Point(576, 48);
            this.chkOMRA.Name = "chkOMRA";
            this.chkOMRA.Size = new System.Drawing.Size(16, 16);
            this.chkOMRA.TabIndex = 6;
            this.chkOMRA.CheckedChanged += new System.EventHandler(this.chkOMRA_CheckedChanged);
            // 
            // txtHIPPS
            // 
            this.txtHIPPS.AccessibleName = "HIPPS Code";
            this.txtHIPPS.Location = new System.Drawing.Point(648, 120);
            this.txtHIPPS.Name = "txtHIPPS";
            this.txtHIPPS.ReadOnly = true;
            this.txtHIPPS.Size = new System.Drawing.Size(120, 20);
            this.txtHIPPS.TabIndex = 18;
            // 
            // lblHIPPS
            // 
            this.lblHIPPS.Location = new System.Drawing.Point(648, 104);
            this.lblHIPPS.Name = "lblHIPPS";
            this.lblHIPPS.Size = new System.Drawing.Size(112, 16);
            this.lblHIPPS.TabIndex = 17;
            this.lblHIPPS.Text = "HIPPS Code";
            // 
            // cmbPrimaryReason
            // 
            this.cmbPrimaryReason.AccessibleName = "Primary Reason for Assessment";
            this.cmbPrimaryReason.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPrimaryReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrimaryReason.Location = new System.Drawing.Point(160, 48);
            this.cmbPrimaryReason.Name = "cmbPrimaryReason";
            this.cmbPrimaryReason.Size = new System.Drawing.Size(192, 21);
            this.cmbPrimaryReason.TabIndex = 3;
            this.cmbPrimaryReason.SelectionChangeCommitted += new System.EventHandler(this.cmb_OnSelectionChangeCommitted);
            // 
            // lblPrimaryReason
            // 
            this.lblPrimaryReason.Location = new System.Drawing.Point(160, 32);
            this.lblPrimaryReason.Name = "lblPrimaryReason";
            this.lblPrimaryReason.Size = new System.Drawing.Size(184, 16);
            this.lblPrimaryReason.TabIndex = 2;
            this.lblPrimaryReason.Text = "Primary Reason for Assessment";
            // 
            // cmbAMPM
            // 
            this.cmbAMPM.AccessibleName = "Effective Date";
            this.cmbAMPM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAMPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAMPM.Location = new System.Drawing.Point(152, 120);
            this.cmbAMPM.Name = "cmbAMPM";
            this.cmbAMPM.Size = new System.Drawing.Size(48, 21);
            this.cmbAMPM.TabIndex = 12;
            this.cmbAMPM.Leave += new System.EventHandler(this.cmbAMPM_OnLeave);
            // 
            // txtTime
            // 
            this.txtTime.AccessibleName = "Effective Date";
            this.txtTime.Location = new System.Drawing.Point(112, 120);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(40, 20);
            this.txtTime.TabIndex = 11;
            this.txtTime.Leave += new System.EventHandler(this.Time_OnLeave);
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(112, 104);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(72, 16);
            this.lblTime.TabIndex = 10;
            this.lblTime.Text = "Time";
            // 
            // txtNotes
            // 
            this.txtNotes.AccessibleName = "Notes";
            this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNotes.Location = new System.Drawing.Point(8, 176);
            this.txtNotes.MaxLength = 4000;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(760, 88);
            this.txtNotes.TabIndex = 20;
            // 
            // lblNotes
            // 
            this.lblNotes.Location = new System.Drawing.Point(8, 160);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(104, 16);
            this.lblNotes.TabIndex = 19;
            this.lblNotes.Text = "Notes";
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.AccessibleName = "Payment End Date";
            this.dtpEndDate.Location = new System.Drawing.Point(224, 120);
            this.dtpEndDate.LowCalendar = 0;
            this.dtpEndDate.MonthOnly = false;
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(144, 24);
            this.dtpEndDate.TabIndex = 14;
            // 
            // lblPaymentEndDate
            // 
            this.lblPaymentEndDate.Location = new System.Drawing.Point(224, 104);
            this.lblPaymentEndDate.Name = "lblPaymentEndDate";
            this.lblPaymentEndDate.Size = new System.Drawing.Size(104, 16);
            this.lblPaymentEndDate.TabIndex = 13;
            this.lblPaymentEndDate.Text = "Payment End Date";
            // 
            // cmbCaseMix
            // 
            this.cmbCaseMix.AccessibleName = "Case Mix";
            this.cmbCaseMix.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCaseMix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCaseMix.Location = new System.Drawing.Point(384, 120);
            this.cmbCaseMix.Name = "cmbCaseMix";
            this.cmbCaseMix.Size = new System.Drawing.Size(248, 21);
            this.cmbCaseMix.TabIndex = 16;
            this.cmbCaseMix.SelectionChangeCommitted += new System.EventHandler(this.cmb_OnSelectionChangeCommitted);
            // 
            // lblCaseMix
            // 
            this.lblCaseMix.Location = new System.Drawing.Point(384, 104);
            this.lblCaseMix.Name = "lblCaseMix";
            this.lblCaseMix.Size = new System.Drawing.Size(192, 16);
            this.lblCaseMix.TabIndex = 15;
            this.lblCaseMix.Text = "Case Mix";
            // 
            // dtpEffectiveDate
            // 
            this.dtpEffectiveDate.AccessibleName = "Effective Date";
            this.dtpEffectiveDate.Location = new System.Drawing.Point(8, 120);
            this.dtpEffectiveDate.LowCalendar = 0;
            this.dtpEffectiveDate.MonthOnly = false;
            this.dtpEffectiveDate.Name = "dtpEffectiveDate";
            this.dtpEffectiveDate.Size = new System.Drawing.Size(104, 24);
            this.dtpEffectiveDate.TabIndex = 9;
            // 
            // dtpMDSDate
            // 
            this.dtpMDSDate.AccessibleName = "MDS Assessment Date";
            this.dtpMDSDate.Location = new System.Drawing.Point(8, 48);
            this.dtpMDSDate.LowCalendar = 0;
            this.dtpMDSDate.MonthOnly = false;
            this.dtpMDSDate.Name = "dtpMDSDate";
            this.dtpMDSDate.Size = new System.Drawing.Size(144, 24);
            this.dtpMDSDate.TabIndex = 1;
            // 
            // lblEffectiveDate
            // 
            this.lblEffectiveDate.Location = new System.Drawing.Point(8, 104);
            this.lblEffectiveDate.Name = "lblEffectiveDate";
            this.lblEffectiveDate.Size = new System.Drawing.Size(112, 16);
            this.lblEffectiveDate.TabIndex = 8;
            this.lblEffectiveDate.Text = "Effective Date";
            // 
            // cmbAssessmentType
            // 
            this.cmbAssessmentType.AccessibleName = "Code for Assessment";
            this.cmbAssessmentType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAssessmentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAssessmentType.Location = new System.Drawing.Point(368, 48);
            this.cmbAssessmentType.Name = "cmbAssessmentType";
            this.cmbAssessmentType.Size = new System.Drawing.Size(200, 21);
            this.cmbAssessmentType.TabIndex = 5;
            this.cmbAssessmentType.SelectionChangeCommitted += new System.EventHandler(this.cmb_OnSelectionChangeCommitted);
            // 
            // lblAssessmentType
            // 
            this.lblAssessmentType.Location = new System.Drawing.Point(368, 32);
            this.lblAssessmentType.Name = "lblAssessmentType";
            this.lblAssessmentType.Size = new System.Drawing.Size(136, 16);
            this.lblAssessmentType.TabIndex = 4;
            this.lblAssessmentType.Text = "Code for Assessment";
            // 
            // lblMDSAssessmentDate
            // 
            this.lblMDSAssessmentDate.Location = new System.Drawing.Point(8, 32);
            this.lblMDSAssessmentDate.Name = "lblMDSAssessmentDate";
            this.lblMDSAssessmentDate.Size = new System.Drawing.Size(168, 16);
            this.lblMDSAssessmentDate.TabIndex = 0;
            this.lblMDSAssessmentDate.Text = "MDS Assessment Date";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(618, 283);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(704, 283);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PanelAcuity
            // 
            this.AccessibleName = "Acuity";
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpAcuity);
            this.Name = "PanelAcuity";
            this.Size = new System.Drawing.Size(784, 320);
            this.grpAcuity.ResumeLayout(false);
            this.grpAcuity.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #region Event Handlers

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (IsValid())
            {
                // A blank time is saved as 12:00 AM, which is midnight. It is written back to the
                // controls so the panel shows the time that was stored.
                if (txtTime.Text.Trim().Length == 0)
                {
                    txtTime.Text = "12:00";
                    cmbAMPM.Text = "AM";
                }
                // The fields are written into the row that Initialize created, so the SpanID and
                // EntryType set there are kept.
                DataRow dr = dt.Rows[0];
                dr["TypeID"] = (int)ResidentActivityType.Acuity;
                dr["EntityID"] = ((ClientContext)Cache.GetCacheObject("ClientContext")).ID;
                dr["EpisodeID"] = ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID;
                try
                {
                    // The date, the time text and the AM/PM choice are joined into one string and
                    // parsed. For example, a date with "02:30" and index 2 parses as 2:30 PM,
                    // while index 0 or 1 with the same time gives 2:30 AM.
                    dr["EffectiveDate"] = DateTime.Parse(dtpEffectiveDate.Text + " " + (txtTime.Text.Trim().Length == 0 ? "12:00" : txtTime.Text) + " " + (cmbAMPM.SelectedIndex == 2 ? "PM" : "AM"));
                }
                catch
                {
                    // If date plus time won't parse, only the date is kept, so the time is
                    // midnight.
                    dr["EffectiveDate"] = DateTime.Parse(dtpEffectiveDate.Text);
                }
                // These parses run only after IsValid has accepted the end date and the assessment
                // date.
                dr["EndDate"] = DateTime.Parse(dtpEndDate.Text);
                // SelectedValue yields the ValueMember IDs bound in the constructor, not positions
                // in the list.
                dr["xAcuityID"] = cmbCaseMix.SelectedValue;
                dr["xMDSAssessmentTypeID"] = cmbAssessmentType.SelectedValue;
                dr["xMDSPrimaryReasonID"] = cmbPrimaryReason.SelectedValue;
                dr["HIPPS"] = txtHIPPS.Text;
                dr["Notes"] = txtNotes.Text;
                dr["AssessmentDate"] = DateTime.Parse(dtpMDSDate.Text);
                dr["OMRAReplace"] = chkOMRA.Checked ? 1 : 0;

                // On an edit, the Orig columns carry the values as first loaded from drCache, next
                // to the new ones. Only for a new record (SpanID 0) do they stay empty.
                if (SpanID != 0)
                {
                    dr["OrigEffectiveDate"] = drCache["EffectiveDate"];
                    dr["OrigEndDate"] = drCache["EndDate"];
                    dr["OrigxAcuityID"] = drCache["xAcuityID"];
                    dr["OrigxMDSAssessmentTypeID"] = drCache["xMDSAssessmentTypeID"];
                    dr["OrigOMRAReplace"] = drCache["OMRAReplace"];
                    dr["OrigxMDSPrimaryReasonID"] = drCache["xMDSPrimaryReasonID"];
                    dr["OrigHIPPS"] = drCache["HIPPS"];
                    dr["OrigNotes"] = drCache["Notes"];
                    dr["OrigAssessmentDate"] = drCache["AssessmentDate"];
                }

                // A new client is created for each save and kept in the field c.
                c = new Velreto.Server.Client();

                try
                {
                    DateTime dtActivityDate;
                    // The state check receives the effective date in server time. The row itself
                    // stays in facility time until TZProcessDataSet runs below.
                    dtActivityDate = Common.CommonFunctions.TZConvertDate((DateTime)dr["EffectiveDate"], "facility", "server");

                    // The integer the state check returns selects the branch below. Only the
                    // default branch reaches SetActivity.
                    switch (c.CheckActivityState((int)ResidentActivityType.Acuity, 0, (Int32)dr["SpanID"], dtActivityDate, ((ClientContext)Cache.GetCacheObject("ClientContext")).ID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, (Int32)dr["EpisodeID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()))
                    {
                        // Any code not listed, including 0 and positive values, goes on to save.
                        // The listed negative codes show a message and save nothing.
                        default:
                            {
                                // The conversion runs only on this branch, after the check has
                                // passed. A rejected save therefore leaves the row in facility
                                // time for the next attempt.
                                Common.CommonFunctions.TZProcessDataSet(ds, "facility", "server", new string[] { }, new string[] { "AssessmentDate" });
                                DataTable dtResult = c.SetActivity(ds, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                                // The first result row's ReturnValue is -1 on a conflict. Any
                                // other value is stored below as the parent's current ID.
                                Int32 iResult = (Int32)dtResult.Rows[0]["ReturnValue"];

                                // Edit mode is cleared before the conflict check, so Cancel won't
                                // ask to discard changes after either outcome.
                                editmode = false;

                                if (iResult == -1)
                                {
                                    // This path returns early and skips the reset at the end of
                                    // the method, so the cursor is restored here.
                                    Cursor.Current = Cursors.Default;

                                    MessageBox.Show("Warning: Another user has made changes to this record. Please refresh.");

                                    ((PanelResActivity)this.Parent).OnDataChanged();

                                    return;
                                }

                                // A false AcuityUpdateSuccess still counts as a save. Only a
                                // warning is shown, and the steps below still run.
                                if (!System.Convert.ToBoolean(dtResult.Rows[0]["AcuityUpdateSuccess"]))
                                {
                                    MessageBox.Show("The record was updated but an error occurred when updating the acuity levels for this resident. Please check the server log for more details.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }

                                // This empties SetActivity, and btnSave_Click reads dt.Rows[0], so
                                // Initialize must run again before another save.
                                ds.Clear();

                                ((PanelResActivity)this.Parent).iCurrentID = iResult;
                                ((PanelResActivity)this.Parent).iType = (int)ResidentActivityType.Acuity;
                                ((PanelResActivity)this.Parent).OnDataChanged();
                                break;
                            }
                        // These negative codes are the check's rejections. Each one shows a single
                        // message, keeps the entered values and leaves edit mode on, so the user
                        // can correct the entry and save again.
                        case -1:
                            {
                                MessageBox.Show("Effective Date Cannot Be In The Future");
                                break;
                            }
                        case -2:
                        case -70:
                        case -71:
                            {
                                MessageBox.Show("Acuity record must fall with the current episode");
                                break;
                            }
                        case -72:
                            {
                                MessageBox.Show("Can't enter an acuity record with the same date and time as an existing acuity record");
                                break;
                            }
                    }

                }
                catch (Exception ex)
                {
                    // An exception from the time conversion, either server call or reading the
                    // result is shown in this dialog. The method then goes on to reset the cursor.
                    Common.frmUnityError ferror = new Common.frmUnityError();
                    ferror.Initialize(ex);
                    ferror.ShowDialog();
                }
            }

            // This also restores the cursor when IsValid fails, or when the server check rejects
            // the entry.
            Cursor.Current = Cursors.Default;

        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // The prompt appears only in edit mode. Answering No keeps the edits and the panel as
            // it is.
            if (editmode && DialogResult.No == MessageBox.Show("Are you sure you wish to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }

            // Edit mode is cleared before anything else, so a later Cancel does not prompt again.
            editmode = false;

            // An existing record is reloaded from drCache and locked again. A new record has
            // nothing to reload, so the parent panel is reset.
            if (SpanID != 0)
            {
                ClearUI();
                PopulateUI();
                // SetReadOnly(true) also leaves editmode false.
                SetReadOnly(this.Controls, true);
                ((PanelResActivity)this.Parent).ResetMenuButtonAccess("Acuity");
            }
            else
            {
                ((PanelResActivity)this.Parent).Initialize();
            }
        }

        /// <summary>
        /// Collects every problem into one message instead of stopping at the first, shows that
        /// message once, and returns true only when no problem was found.
        /// </summary>
        private bool IsValid()
        {
            StringBuilder sb = new StringBuilder();

            // Index 0 is the blank entry set by ClearUI, so anything below 1 means nothing was
            // chosen.
            if (cmbAssessmentType.SelectedIndex < 1)
                sb.AppendLine("The MDS Assessment Type is required.");
            if (cmbPrimaryReason.SelectedIndex < 1)
                sb.AppendLine("The MDS Primary Reason is required.");
            // Each date is tested in order: empty, then invalid, then past the cutoff. So each
            // date adds at most one message.
            if (dtpEffectiveDate.Text.Length == 0)
                sb.AppendLine("The Effective Date is required.");
            else if (!dtpEffectiveDate.CheckValidDate())
                sb.AppendLine("The Effective Date is invalid.");
            else if (Convert.ToDateTime(dtpEffectiveDate.Text) >= new DateTime(2010, 10, 1))
            {
                sb.AppendLine("Version 2.0 acuity records cannot occur after 10/1/2010. End this record at 9/30/2010 and create a 3.0 acuity record to cover the remaining days.");
            }
            // The assessment date is checked only for presence and validity. It has no cutoff.
            if (dtpMDSDate.Text.Length == 0)
                sb.AppendLine("The Assessment Date is required.");
            else if (!dtpMDSDate.CheckValidDate())
                sb.AppendLine("The Assessment Date is invalid.");

            // The array starts empty, so a null selection falls through to the "combination is
            // invalid" message.
            DataRow[] drHIPPS = new DataRow[0];
            if (chkOMRA.Checked)
            {
                // The OMRA lookup matches only the assessment type with xMDSAssessmentTypeID2 = 8;
                // the primary reason is not used.
                if(cmbAssessmentType.SelectedValue != null)
                    drHIPPS = xds.Tables["HIPPS"].Select("xMDSAssessmentTypeID = " + cmbAssessmentType.SelectedValue.ToString() + " AND xMDSAssessmentTypeID2 = 8", "", DataViewRowState.CurrentRows);
            }
            else
            {
                if(cmbAssessmentType.SelectedValue != null && cmbPrimaryReason.SelectedValue != null)
                    drHIPPS = xds.Tables["HIPPS"].Select("xMDSPrimaryReasonID = " + cmbPrimaryReason.SelectedValue.ToString() + " AND xMDSAssessmentTypeID = " + cmbAssessmentType.SelectedValue.ToString(), "", DataViewRowState.CurrentRows);
            }

            // This lookup only proves that the combination exists. The HIPPS text itself is
            // checked separately below.
            if (drHIPPS.Length == 0)
                sb.AppendLine("The Primary Reason/Assessment Type combination is invalid.");

            // A blank time gets past this check only if CheckTime accepts empty text. Save then
            // stores the blank time as midnight.
            if (!Common.Format.CheckTime(txtTime.Text))
                sb.AppendLine("The time is invalid.");
            if (cmbCaseMix.SelectedIndex < 1)
                sb.AppendLine("The Case Mix Group is required.");
            if (txtHIPPS.Text.Trim().Length == 0)
                sb.AppendLine("A valid HIPPS Code is required.");
            if (dtpEndDate.Text.Trim().Length == 0)
                sb.AppendLine("The Payment End Date is required.");
            else if (!dtpEndDate.CheckValidDate())
                sb.AppendLine("The Payment End Date is invalid.");
            else if (Convert.ToDateTime(dtpEndDate.Text) >= new DateTime(2010, 10, 1))
            {
                sb.AppendLine("Version 2.0 acuity records cannot continue beyond 10/1/2010. End this record at 9/30/2010 and create a 3.0 acuity record to cover the remaining days.");
                // Validation has a side effect. The end date is moved to the last day the message
                // allows, but the method still returns false, so the user sees the change and
                // saves again.
                dtpEndDate.Text = "09/30/2010";
            }

            if (sb.Length > 0)
                MessageBox.Show(sb.ToString(), "Error: Acuity");

            // True only when no message was appended. The end-date adjustment above still makes
            // this false.
            return sb.Length == 0;
        }

        private void Time_OnLeave(object sender, EventArgs e)
        {
            // Only a valid time is reformatted. Invalid text is left as typed for IsValid to
            // report.
            if (Common.Format.CheckTime(((TextBox)sender).Text))
                ((TextBox)sender).Text = Common.Format.TextTime(((TextBox)sender).Text);
        }

        private void cmbAMPM_OnLeave(object sender, System.EventArgs e)
        {
            // Leaving the blank entry selected picks AM (index 1).
            if (((ComboBox)sender).SelectedIndex == 0)
                ((ComboBox)sender).SelectedIndex = 1;
        }

        /// <summary>
        /// WinForms raises SelectionChangeCommitted only for choices the user makes. So the
        /// selections set in ClearUI and PopulateUI do not derive the code again, and a loaded
        /// record keeps its stored HIPPS unless the OMRA box changes.
        /// </summary>
        private void cmb_OnSelectionChangeCommitted(object sender, EventArgs e)
        {
            SetHIPPS();
        }

        /// <summary>
        /// Unlike the combo event, this event fires on changes made in code as well, including
        /// those in ClearUI and PopulateUI.
        /// </summary>
        private void chkOMRA_CheckedChanged(object sender, EventArgs e)
        {
            SetHIPPS();
        }

        /// <summary>
        /// Derives the code from the case mix row and one HIPPS row. When OMRA is checked, the
        /// HIPPS row is chosen by assessment type alone, otherwise by reason and type. Any missing
        /// piece clears the code.
        /// </summary>
        private void SetHIPPS()
        {
            // SelectedValue is null when the combo has no selection. The code is cleared instead
            // of building a filter from an empty value.
            if(cmbAssessmentType.SelectedValue == null)
            {
                txtHIPPS.Text = "";
                return;
            }

            if (chkOMRA.Checked)
            {
                // Reason, type and type2 form the HIPPS primary key, so with only type and type2 =
                // 8 fixed, several reasons can match. The first match is used.
                DataRow[] drHIPPS = xds.Tables["HIPPS"].Select("xMDSAssessmentTypeID = " + cmbAssessmentType.SelectedValue.ToString() + " AND xMDSAssessmentTypeID2 = 8", "", DataViewRowState.CurrentRows);

                if (drHIPPS.Length > 0 && cmbCaseMix.SelectedIndex > 0)
                {
                    // This relies on cmbCaseMix being bound to a copy of the same xAcuity table,
                    // so combo index i is row i here. If the combo is re-sorted or filtered, the
                    // wrong code is read. The code is the case mix code followed by the HIPPS row
                    // code, so "X" and "Y" give "XY".
                    txtHIPPS.Text = xds.Tables["xAcuity"].Rows[cmbCaseMix.SelectedIndex]["Code"].ToString() + drHIPPS[0]["Code"].ToString();
                }
                else
                {
                    txtHIPPS.Text = "";
                }
            }
            else
            {
                // This check happens only on this branch, because the OMRA lookup above does not
                // use the reason.
                if (cmbPrimaryReason.SelectedValue == null)
                {
                    txtHIPPS.Text = "";
                    return;
                }

                // Unlike the lookup in IsValid, this one also requires xMDSAssessmentTypeID2 = 0.
                // A combination that passes that lookup still leaves the code empty here, and the
                // HIPPS check in IsValid then rejects it.
                DataRow[] drHIPPS = xds.Tables["HIPPS"].Select("xMDSPrimaryReasonID = " + cmbPrimaryReason.SelectedValue.ToString() + " AND xMDSAssessmentTypeID = " + cmbAssessmentType.SelectedValue.ToString() + " AND xMDSAssessmentTypeID2 = 0", "", DataViewRowState.CurrentRows);

                // Reason, type and type2 together form the primary key, so this lookup finds at
                // most one row.
                if (drHIPPS.Length > 0 && cmbCaseMix.SelectedIndex > 0)
                {
                    // Index 0 is skipped by the check above, so the first xAcuity row never
                    // supplies a code.
                    txtHIPPS.Text = xds.Tables["xAcuity"].Rows[cmbCaseMix.SelectedIndex]["Code"].ToString() + drHIPPS[0]["Code"].ToString();
                }
                else
                {
                    txtHIPPS.Text = "";
                }
            }
        }
        #endregion
    }

}
