/*
 * Adds or edits one transfer-from activity for the current resident and episode, inside a
 * PanelResActivity parent. An Initialize overload sets up the panel: CommonInit builds a one-row
 * SetActivity table and binds the clinician list from the cache, ClearUI resets the fields, and
 * for an existing span PopulateUI copies the parent's cached TransferFrom and Activity rows into
 * the controls. SetReadOnly switches the controls between viewing and editing, and loads the DRG
 * list when the DRG fields are shown. Saving validates the input and writes the controls back into
 * the single row. It then asks the server whether the transfer conflicts with others, and only on
 * a zero result sends the data set and tells the parent to refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Velreto.Client.CarePlan;
using Velreto.Client.Common;
using Velreto.Client.EMR;
using Velreto.Server;
using Velreto.ServerProxy;

namespace Velreto.Client.Census
{
    /// <summary>
    /// Panel class for the Transfer From section of Resident Manager.
    /// </summary>
    public class PanelTransferFrom : CustomUserControl, iResActivityPanel
    {
        #region Member Declerations
        private System.Windows.Forms.GroupBox grpAddEdit;
        private System.ComponentModel.Container components;
        /// <summary>
        /// The single-row SetActivity table that btnSave_Click fills from the controls and sends to
        /// the server; each Initialize overload that takes a transfer type adds its one row, which
        /// save reads as Rows[0].
        /// </summary>
        private DataTable dtT;
        /// <summary>
        /// Cached org unit table whose primary key CommonInit sets to OrgUnitID, so FindRoom and
        /// FindUnit can look rows up with Rows.Find.
        /// </summary>
        private DataTable dtOrgUnit;
        private DataSet ds;
        /// <summary>
        /// Org unit chosen as the bed; 0 means none, and PopulateUI shows the unit, room and bed
        /// fields only when it is above 0.
        /// </summary>
        private int OrgUnitID;
        private System.Windows.Forms.Label lblTransferDate;
        private System.Windows.Forms.Label lblTransferTime;
        private System.Windows.Forms.Label lblTransferTo;
        private System.Windows.Forms.Label lblAuthorizingClinician;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private System.Windows.Forms.TextBox txtTime;
        private Velreto.Client.Common.CustomComboBox cmbAMPM;
        private Velreto.Client.Common.CustomComboBox cmbAuthorizingClinician;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Label lblNotes;
        private Velreto.Client.Common.VelretoButton btnSelect;
        private System.Windows.Forms.TextBox txtBed;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.TextBox txtUnit;
        private Velreto.Client.Common.DateTimePickerCustom dtpBeginDate;
        /// <summary>
        /// Passed unchanged to the xClientBedID column and to CheckActivityState; the value 2 also
        /// shows the hospital status combo and, when ShowDRG is set, the DRG fields.
        /// </summary>
        private int TransferType;
        private System.Windows.Forms.Label lblRoom;
        private System.Windows.Forms.TextBox txtRoom;
        /// <summary>
        /// True while the controls are unlocked; SetReadOnly sets it, a successful save or a cancel
        /// clears it, and btnCancel_Click asks before discarding only when it is true.
        /// </summary>
        private bool editmode;
        /// <summary>
        /// 0 for a new record; otherwise the key of the existing span, used to find its
        /// TransferFrom row and its Activity row.
        /// </summary>
        private int SpanID;
        private System.Windows.Forms.Label lblNotAdmitted;
        /// <summary>
        /// Row from the parent's TransferFrom table as loaded; when editing, btnSave_Click copies
        /// its values into the Orig columns.
        /// </summary>
        private DataRow drCache;
        private SecurityContext sContext;
        private Velreto.Client.Common.VelretoButton btnExtendedNote;
        private ClientContext cContext;
        /// <summary>
        /// The parent's Activity row for this span; opening the extended note clears its HasExNote
        /// flag, and cancel restores it.
        /// </summary>
        private DataRow drActivity;
        /// <summary>
        /// Whether the record had an extended note when loaded; unlike HasExtendedNote it changes
        /// only in PopulateUI, so cancel and save can still see the loaded state.
        /// </summary>
        private bool HadExtendedNote;
        private System.Windows.Forms.Label lblDRGDescription;
        private Velreto.Client.Common.VelretoButton btnFindDRG;
        private System.Windows.Forms.TextBox txtDRGDescription;
        private System.Windows.Forms.TextBox txtDRGCode;
        private System.Windows.Forms.Label lblDRGCode;
        /// <summary>
        /// Whether the note is still held only in the extended note; cleared once the extended note
        /// text is pulled into txtNotes.
        /// </summary>
        private bool HasExtendedNote;
        private int DRG_ID;
        /// <summary>
        /// DRG list that SetReadOnly fetches or takes from the cache when unlocking with the DRG
        /// fields visible; GetDRGDescription and the search form read it.
        /// </summary>
        private DataSet dsDRG;
        private Velreto.Client.Common.CustomComboBox cmbNotAdmitted;
        /// <summary>
        /// Set in CommonInit only when the client is linked and the security context reports both
        /// IntegratedFacility and AccountLinked as 1.
        /// </summary>
        private bool ShowDRG;
        private Velreto.Server.Client objClient = new Velreto.Server.Client();
        /// <summary>
        /// When false, txtDRGCode_Leave does nothing; PopulateUI clears it while writing the DRG
        /// fields and sets it back afterwards.
        /// </summary>
        private bool DRG_Check = true;
        #endregion

        // Public Methods

        public PanelTransferFrom()
        {
            // Creates the controls only; an Initialize overload must run before the panel holds
            // any data.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes the control for an indeterminate type
        /// </summary>
        public bool Initialize()
        {
            // Builds the table and lists but adds no row and leaves the fields as they were.
            CommonInit();

            return true;
        }

        /// <summary>
        /// Gets or sets the editing status of the control
        /// </summary>
        public bool EditMode
        {
            get
            {
                return editmode;
            }
            set
            {
                editmode = value;
            }
        }

        /// <summary>
        /// Initialises the control.  Used when the user clicks on the add button.
        /// </summary>
        public bool Initialize(int pTransferType)
        {
            // TransferType and SpanID must be set before CommonInit and ClearUI: CommonInit reads
            // SpanID to decide whether to filter deactivated clinicians out of the list (it does
            // for a new record), and ClearUI reads TransferType to show the type-specific fields.
            TransferType = pTransferType;

            SpanID = 0;

            CommonInit();
            ClearUI();

            ds.Clear();

            // create a new row, and add it to the data table
            DataRow tempRow = dtT.NewRow();
            // A SpanID of 0 is what CheckActivityState receives on save, and it also makes save
            // skip the Orig columns.
            tempRow["SpanID"] = 0;
            // ClearUI left the hospital status combo with no selection; a new record starts at the
            // first entry, so save has an index to store when the combo is visible.
            cmbNotAdmitted.SelectedIndex = 0;
            dtT.Rows.Add(tempRow);

            // A new record has no extended note, so the note box is the only editor.
            btnExtendedNote.Visible = false;
            txtNotes.Enabled = true;
            return true;
        }

        /// <summary>
        /// This method initialises the user control.  It overrides the default to allow some
        /// additional paramters
        /// </summary>
        /// <param name="pSpanID"></param>
        /// <param name="pTransferType"></param>
        /// <returns></returns>
        public bool Initialize(int pSpanID, int pTransferType)
        {
            // A non-zero SpanID set before CommonInit keeps deactivated clinicians in the list, so
            // an existing record whose clinician was later deactivated can still show that
            // selection.
            TransferType = pTransferType;
            SpanID = pSpanID;

            CommonInit();
            ClearUI();

            ds.Clear();

            // PopulateUI needs the lists CommonInit bound and the fields ClearUI reset, so this
            // order matters; the row added below carries only the SpanID, and save fills the rest
            // from the controls.
            PopulateUI();

            // create a new row, and add it to the data table
            DataRow tempRow = dtT.NewRow();
            tempRow["SpanID"] = SpanID;

            dtT.Rows.Add(tempRow);

            return true;
        }

        // Private Methods

        /// <summary>
        /// The initialisation code that is common to both Initialize methods usually used
        /// for initialising the class members
        /// </summary>
        private void CommonInit()
        {
            // Initialise objects
            sContext = ((SecurityContext)(Cache.GetCacheObject("SecurityContext")));
            // Both contexts are read from the cache again on each initialization; save, the notes
            // form and the DRG checks use them later.
            cContext = ((ClientContext)(Cache.GetCacheObject("ClientContext")));

            //Create Master Data Table
            //													Col #		Notes
            dtT = new DataTable("SetActivity");	//				
            // Column order matches the numbered comments in btnSave_Click; the Orig columns are
            // filled only when editing an existing span.
            dtT.Columns.Add("EntityID", typeof(int));			//	1			
            dtT.Columns.Add("EpisodeID", typeof(int));			//	2			
            dtT.Columns.Add("SpanID", typeof(int));				//	3			
            dtT.Columns.Add("TypeID", typeof(int));				//	4			9
            dtT.Columns.Add("xClientBedID", typeof(int));		//	5			
            dtT.Columns.Add("BeginDate", typeof(DateTime));		//	6			
            dtT.Columns.Add("OrgUnitID", typeof(int));			//	7			
            dtT.Columns.Add("AuthorizingClinician", typeof(int)); //8
            dtT.Columns.Add("WasNotAdmittedToHospital", typeof(int)); //9
            dtT.Columns.Add("Notes", typeof(string));			// 10
            dtT.Columns.Add("OrigBeginDate", typeof(DateTime));	// 11
            dtT.Columns.Add("OrigOrgUnitID", typeof(int));		// 12
            dtT.Columns.Add("OrigAuthorizingClinician", typeof(int)); // 13
            dtT.Columns.Add("OrigWasNotAdmittedToHospital", typeof(int)); //14
            dtT.Columns.Add("OrigNotes", typeof(string));		// 15
            dtT.Columns.Add("FacilityID", typeof(int));			// 16
            dtT.Columns.Add("DRG_ID", typeof(int));				// 17

            ds = new DataSet();
            ds.Tables.Add(dtT);

            // Initialise controls
            cmbAMPM.Items.Clear();
            // The blank first item is index 0: ClearUI selects it, and cmbAMPM_OnLeave replaces it
            // with AM at index 1.
            cmbAMPM.Items.Add("");
            cmbAMPM.Items.Add("AM");
            cmbAMPM.Items.Add("PM");

            // Create the Authorising Clinician Combo Box
            string filter = "OrgUnitID = " + sContext.OrgUnitID;
            
            // If we are adding a Records, we want to filter out the deactivated records
            if (SpanID == 0)
            {
                // ActiveStatus above -1 drops deactivated clinicians; for facility 12 the filter
                // becomes "OrgUnitID = 12 AND ActiveStatus > -1".
                filter += " AND ActiveStatus > -1";
            }

            // The cached Clinician table is copied before filtering, so the view's filter and its
            // sort (highest ActiveStatus first, then by name) leave the cached data set unchanged.
            DataView dvTemp = new DataView(((DataSet)Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"].Copy(), filter, "ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);

            cmbAuthorizingClinician.DataSource = dvTemp;
            cmbAuthorizingClinician.ValueMember = "ClinicianID";
            cmbAuthorizingClinician.DisplayMember = "ClinicianName";

            // This is the shared cached table, so the primary key set next applies to the cached
            // instance itself.
            dtOrgUnit = ((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["OrgUnit"];

            // Make sure the primary key of the cached table is set correctly
            dtOrgUnit.PrimaryKey = new DataColumn[] { dtOrgUnit.Columns["OrgUnitID"] };

            // DRG fields show only for a linked client whose facility is both integrated and
            // account-linked; ClearUI can hide them again by transfer type but never shows them
            // while ShowDRG is false.
            if (cContext.IsLinked)
            {
                if ((sContext.IntegratedFacility == 1) && (sContext.AccountLinked == 1))
                {
                    ShowDRG = true;
                    btnFindDRG.Visible = txtDRGDescription.Visible = txtDRGCode.Visible = lblDRGCode.Visible = lblDRGDescription.Visible = true;
                }
                else
                {
                    ShowDRG = false;
                    btnFindDRG.Visible = txtDRGDescription.Visible = txtDRGCode.Visible = lblDRGCode.Visible = lblDRGDescription.Visible = false;
                }
            }
            else
            {
                ShowDRG = false;
                btnFindDRG.Visible = txtDRGDescription.Visible = txtDRGCode.Visible = lblDRGCode.Visible = lblDRGDescription.Visible = false;
            }
        }

        /// <summary>
        /// Clears all controls on the user interface and sets them to a default state
        /// </summary>
        private void ClearUI()
        {
            // OrgUnitID 0 means no bed is chosen; save stores this 0 unless PopulateUI or the org
            // unit selector sets another value.
            OrgUnitID = 0;

            dtpBeginDate.Text = txtTime.Text = string.Empty;
            cmbAMPM.SelectedIndex = 0;

            txtUnit.Text = txtRoom.Text = txtBed.Text = string.Empty;
            // -1 leaves the hospital status combo with no selection; the new-record Initialize
            // then picks index 0.
            cmbNotAdmitted.SelectedIndex = -1;
            // Setting both the binding position and the selected index to 0 selects the first
            // clinician in the sorted view, which is the one with the highest ActiveStatus.
            cmbAuthorizingClinician.BindingContext[cmbAuthorizingClinician.DataSource].Position = 0;
            cmbAuthorizingClinician.SelectedIndex = 0;
            // Hospital status applies only when TransferType is 2.
            cmbNotAdmitted.Visible = lblNotAdmitted.Visible = (TransferType == 2);

            if (ShowDRG)
            {
                btnFindDRG.Visible = txtDRGCode.Visible = txtDRGDescription.Visible = lblDRGCode.Visible = lblDRGDescription.Visible = (TransferType == 2);
            }

            txtNotes.Text = "";

            // The unit, room and bed fields stay hidden until PopulateUI loads a record whose org
            // unit is above 0.
            txtUnit.Visible = false;
            txtRoom.Visible = false;
            txtBed.Visible = false;
            lblUnit.Visible = false;
            lblRoom.Visible = false;
            lblTransferTo.Visible = false;

            txtDRGCode.Text = "";
            txtDRGDescription.Text = "";
            DRG_ID = 0;
        }

        /// <summary>
        /// Takes next row that need to be displayed and puts it on the user interface
        /// </summary>
        private void PopulateUI()
        {
            // Reads the parent's already loaded activity data instead of calling the server; the
            // cast throws unless Parent is a PanelResActivity.
            DataSet dsActivityDB = ((PanelResActivity)Parent).dsActivity;
            // Keying TransferFrom on ClientBedID makes Rows.Find(SpanID) match the row whose
            // ClientBedID equals this span's ID.
            dsActivityDB.Tables["TransferFrom"].PrimaryKey = new DataColumn[] { dsActivityDB.Tables["TransferFrom"].Columns["ClientBedID"] };

            drCache = dsActivityDB.Tables["TransferFrom"].Rows.Find(SpanID);

            cmbAuthorizingClinician.SelectedValue = drCache["AuthorizingClinician"];
            // The stored value is used directly as an index into the four hospital status entries.
            cmbNotAdmitted.SelectedIndex = Convert.ToInt32(drCache["WasNotAdmittedToHospital"]);
            DateTime tempDate = (DateTime)drCache["BeginDate"];
            dtpBeginDate.Text = tempDate.ToString("MM/dd/yyyy");
            // hh gives a 12-hour clock, with the period held in the combo: a begin time of 14:30
            // shows as "02:30" with PM, and 00:15 as "12:15" with AM.
            txtTime.Text = tempDate.ToString("hh:mm");
            cmbAMPM.Text = tempDate.Hour >= 12 ? "PM" : "AM";
            OrgUnitID = (int)drCache["OrgUnitID"];

            if (OrgUnitID > 0)
            {
                txtBed.Text = drCache["Name"].ToString();
                txtRoom.Text = FindRoom(OrgUnitID);
                txtUnit.Text = FindUnit(OrgUnitID);

                txtUnit.Visible = true;
                txtRoom.Visible = true;
                txtBed.Visible = true;
                lblUnit.Visible = true;
                lblRoom.Visible = true;
                lblTransferTo.Visible = true;
            }

            if (ShowDRG)
            {
                DRG_Check = false;
                if (Convert.ToInt32(drCache["DRG_ID"]) > 0)
                {
                    // D3 pads to three digits, so DRG 5 shows as "005", the form that
                    // txtDRGCode_Leave accepts.
                    txtDRGCode.Text = Convert.ToInt32(drCache["DRG_ID"]).ToString("D3");
                    txtDRGDescription.Text = drCache["DRG_Description"].ToString();
                }
                DRG_Check = true;
            }

            // Takes the first Activity row for this span; its HasExNote flag decides whether the
            // note comes from the extended note or from Description.
            DataRow[] drr = dsActivityDB.Tables["Activity"].Select("SpanID = " + SpanID);
            drActivity = drr[0];

            // With an extended note the box stays empty, and save later sends blank Notes and
            // OrigNotes unless the extended note is opened first.
            if ((int)drActivity["HasExNote"] == 1)
            {
                HadExtendedNote = true;
                HasExtendedNote = true;
                btnExtendedNote.Visible = true;
                lblNotes.Text = "Note Exceeds 600 Characters. Please see extended note.";
                txtNotes.Text = "";
            }
            else
            {
                HadExtendedNote = false;
                HasExtendedNote = false;
                btnExtendedNote.Visible = false;
                lblNotes.Text = "Note";
                txtNotes.Text = (string)drCache["Description"];
            }
        }

        /// <summary>
        /// Handles the orgunit selected event from the org unit selector in the resident manager.
        /// This procedure is triggered when the user selects another org unit and populates
        /// all the org unit controls
        /// </summary>
        private void OrgUnitSelected(object sender, OrgUnitEventArgs e)
        {
            // Keeps OrgUnitID in step with the bed, room and unit shown, so save stores the
            // displayed selection.
            OrgUnitID = e.NL.OrgUnitID;
            txtBed.Text = e.NL.Text;
            txtRoom.Text = FindRoom(e.NL.OrgUnitID);
            txtUnit.Text = FindUnit(e.NL.OrgUnitID);
        }

        /// <summary>
        /// Gets the room of an org unit from the child orgunit's unique ID
        /// </summary>
        private string FindRoom(int OUID)
        {
            // Walks up the ParentID chain from the given org unit, itself included, and returns
            // the Name of the first row whose xOrgUnitID is 4, or an empty string once a lookup
            // finds no row; if unit 30's parent is 20 and row 20 has xOrgUnitID 4, the result is
            // row 20's Name.
            DataRow rowTemp = dtOrgUnit.Rows.Find(OUID);
            if (rowTemp == null)
            {
                return "";
            }

            if ((int)rowTemp["xOrgUnitID"] == 4)
            {
                return (string)rowTemp["Name"];
            }

            return FindRoom((int)rowTemp["ParentID"]);
        }

        /// <summary>
        /// Gets the unit of an org unit from the child orgunit's unique ID
        /// </summary>
        private string FindUnit(int OUID)
        {
            // Same walk as FindRoom, but it stops at the first row whose xOrgUnitID is 3.
            DataRow rowTemp = dtOrgUnit.Rows.Find(OUID);
            if (rowTemp == null)
            {
                return "";
            }

            if ((int)rowTemp["xOrgUnitID"] == 3)
            {
                return (string)rowTemp["Name"];
            }

            return FindUnit((int)rowTemp["ParentID"]);
        }

        #region Events

        /// <summary>
        /// Event that allows the selection of an org unit
        /// </summary>
        private void btnSelect_OnClick(object sender, EventArgs e)
        {
            FormOrgUnitSelect formOrgUnitSelect = new FormOrgUnitSelect();
            formOrgUnitSelect.WindowState = FormWindowState.Normal;
            // The handler is attached before the modal dialog opens, so a selection raised while
            // the dialog is open updates this panel's fields.
            formOrgUnitSelect.OrgUnitSelected += new OrgUnitEventHandler(OrgUnitSelected);
            formOrgUnitSelect.StartPosition = FormStartPosition.CenterParent;
            formOrgUnitSelect.ShowDialog(this.ParentForm);
        }

        /// <summary>
        /// Occurs when the save button has been clicked.  Handles updating the database
        /// and updating the form
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // On invalid input IsValid has already shown its message, and everything down to
            // restoring the cursor is skipped.
            if (IsValid())
            {
                // The single row added by Initialize; save writes into it in place, so its SpanID
                // stays as Initialize set it.
                DataRow dr = dtT.Rows[0];

                // TypeID 9 is the same activity type passed to CheckActivityState and given to the
                // parent as iType after saving.
                dr["TypeID"] = 9;					// 4		9
                dr["xClientBedID"] = TransferType;	// 5		
                try
                {
                    // Date, a space, time and period are joined, as in the date text followed by "
                    // 02:30PM"; if that text does not parse, the date alone is used, which gives
                    // midnight.
                    dr["BeginDate"] = DateTime.Parse(dtpBeginDate.Text + " " + txtTime.Text + cmbAMPM.Text); // 6		
                }
                catch
                {
                    dr["BeginDate"] = DateTime.Parse(dtpBeginDate.Text); // 6		
                }
                dr["OrgUnitID"] = OrgUnitID;		// 7		
                // SelectedValue is the ClinicianID bound as ValueMember in CommonInit.
                dr["AuthorizingClinician"] = cmbAuthorizingClinician.SelectedValue; // 8
                
                // The hospital status index is stored only when its combo is shown (TransferType
                // 2); otherwise 0 is stored.
                if (cmbNotAdmitted.Visible)
                {
                    dr["WasNotAdmittedToHospital"] = cmbNotAdmitted.SelectedIndex;
                }
                else
                {
                    dr["WasNotAdmittedToHospital"] = 0;
                }

                dr["Notes"] = txtNotes.Text;			// 10
                //Additional Values!!!
                dr["EpisodeID"] = cContext.EpisodeID;
                dr["EntityID"] = cContext.ID;
                dr["FacilityID"] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;

                // DRG_ID comes from the code text, not from the DRG_ID field; empty text or hidden
                // DRG fields store 0.
                if (ShowDRG)
                {
                    if (txtDRGCode.Text.Length > 0)
                    {
                        dr["DRG_ID"] = Convert.ToInt32(txtDRGCode.Text);
                    }
                    else
                    {
                        dr["DRG_ID"] = 0;
                    }
                }
                else
                {
                    dr["DRG_ID"] = 0;
                }

                // For an existing span, the values loaded into drCache go into the Orig columns
                // alongside the edited ones.
                if (SpanID != 0)
                {
                    dr["OrigBeginDate"] = drCache["BeginDate"];      // 11		
                    dr["OrigOrgUnitID"] = drCache["OrgUnitID"]; // 12		

                    dr["OrigAuthorizingClinician"] = drCache["AuthorizingClinician"]; // 13
                    dr["OrigWasNotAdmittedToHospital"] = drCache["WasNotAdmittedToHospital"]; // 14
                    // While the note is still held only in the extended note, both note columns
                    // are sent blank; once the extended note has been pulled into the box, the
                    // loaded Description goes as OrigNotes and the box text as Notes.
                    if (HadExtendedNote && HasExtendedNote)
                    {
                        dr["OrigNotes"] = "";           // 15		
                        dr["Notes"] = "";               // 10		
                    }
                    else
                    {
                        dr["OrigNotes"] = drCache["Description"]; // 15		
                        dr["Notes"] = txtNotes.Text;		// 10		
                    }
                }

                int CheckTransfer;
                //We need to check to make sure that the transfer record does not conflict with existing transfer records.
                CheckTransfer = objClient.CheckActivityState(9, TransferType, (int)dr["SpanID"], CommonFunctions.TZConvertDate((DateTime)dr["BeginDate"], "facility", "server"), cContext.ID, sContext.OrgUnitID, (int)dr["EpisodeID"], sContext.GenerateKey());
                switch (CheckTransfer)
                {
                    // These codes end the save with no message and nothing sent.
                    case -57:
                    case -56:
                    case -55:
                    case -54:
                        break;

                    case -1:
                        MessageBox.Show("Transfer record cannot be in the future.");
                        break;

                    case -51:
                    case -50:
                    case -2:
                        MessageBox.Show("Transfer record must fall within the current episode.");
                        break;

                    case -53:
                    case -52:
                        MessageBox.Show("Transfer from record must have an appropriate corresponding transfer to record.");
                        break;

                    case -59:
                        MessageBox.Show("Cannot add a transfer record with the same date and time as an existing transfer record or bed change record.");
                        break;
                    case -58:
                        MessageBox.Show("Cannot add a transfer record with the same date and time as an existing transfer record.");
                        break;

                    // Only a result of 0 sends the record to the server.
                    case 0:

                        // The event description is formatted before TZProcessDataSet runs, so it
                        // uses the facility time the user entered.
                        string description = DateTime.Parse(dr["BeginDate"].ToString()).ToString("MM/dd/yyyy hh:mm tt");
                        CommonFunctions.TZProcessDataSet(ds, "facility", "server");

                        try
                        {
                            DataTable rval = objClient.SetActivity(ds, sContext.GenerateKey());

                            int ret = (int)rval.Rows[0]["ReturnValue"];

                            editmode = false;

                            // A ReturnValue of -1 warns that another user changed the record,
                            // refreshes the parent, and skips both the event queue and the
                            // iCurrentID update.
                            if (ret == -1)
                            {
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show("Warning: Another user has made changes to this record. Please refresh.");
                                ((PanelResActivity)Parent).OnDataChanged();
                                break;
                            }
                            else
                            {
                                if (!System.Convert.ToBoolean(rval.Rows[0]["AcuityUpdateSuccess"]))
                                {
                                    MessageBox.Show("The record was updated but an error occurred when updating the acuity levels for this resident. Please check the server log for more details.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }


                            // Queues event 36 with whether this was an add or an edit and the
                            // formatted time, as in "EditType=Add,DateTime=" followed by the
                            // description.
                            string eventdata = EMR.Common.BuildEventData("EditType=" + (SpanID > 0 ? "Edit" : "Add") + ",DateTime=" + description);
                            EMR.Common.InsertQueue(36, eventdata);

                            // The table is cleared, and the parent is given the returned ID and
                            // type 9 before OnDataChanged is raised.
                            ds.Clear();

                            ((PanelResActivity)Parent).iCurrentID = ret;
                            ((PanelResActivity)Parent).iType = 9;
                            ((PanelResActivity)Parent).OnDataChanged();
                        }
                        catch (Exception ex)
                        {
                            // Unexpected errors are sent to the error dialog, which will provide information
                            // that can be sent to Tech Support
                            frmUnityError frmErrorDetail = new frmUnityError();
                            // Any exception from SetActivity, the result row or the event queue is
                            // shown in the error dialog, and the panel stays as it was.
                            frmErrorDetail.Initialize(ex);
                            frmErrorDetail.ShowDialog();
                        }
                        
                        break;
                }
            }

            // Reached on every path, including invalid input and rejected checks.
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Cleans up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// This method initialises all controls on this user control
        /// </summary>
        private void InitializeComponent()
        {
            this.grpAddEdit = new System.Windows.Forms.GroupBox();
            this.cmbNotAdmitted = new Velreto.Client.Common.CustomComboBox();
            this.lblDRGDescription = new System.Windows.Forms.Label();
            this.btnFindDRG = new Velreto.Client.Common.VelretoButton();
            this.txtDRGDescription = new System.Windows.Forms.TextBox();
            this.txtDRGCode = new System.Windows.Forms.TextBox();
            this.lblDRGCode = new System.Windows.Forms.Label();
            this.btnExtendedNote = new Velreto.Client.Common.VelretoButton();
            this.txtRoom = new System.Windows.Forms.TextBox();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.dtpBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.txtUnit = new System.Windows.Forms.TextBox();
            this.txtBed = new System.Windows.Forms.TextBox();
            this.btnSelect = new Velreto.Client.Common.VelretoButton();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.cmbAuthorizingClinician = new Velreto.Client.Common.CustomComboBox();
            this.cmbAMPM = new Velreto.Client.Common.CustomComboBox();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.lblRoom = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblNotes = new System.Windows.Forms.Label();
            this.lblAuthorizingClinician = new System.Windows.Forms.Label();
            this.lblTransferTo = new System.Windows.Forms.Label();
            this.lblTransferTime = new System.Windows.Forms.Label();
            this.lblTransferDate = new System.Windows.Forms.Label();
            this.lblNotAdmitted = new System.Windows.Forms.Label();
            this.grpAddEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAddEdit
            // 
            this.grpAddEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAddEdit.Controls.Add(this.cmbNotAdmitted);
            this.grpAddEdit.Controls.Add(this.lblDRGDescription);
            this.grpAddEdit.Controls.Add(this.btnFindDRG);
            this.grpAddEdit.Controls.Add(this.txtDRGDescription);
            this.grpAddEdit.Controls.Add(this.txtDRGCode);
            this.grpAddEdit.Controls.Add(this.lblDRGCode);
            this.grpAddEdit.Controls.Add(this.btnExtendedNote);
            this.grpAddEdit.Controls.Add(this.txtRoom);
            this.grpAddEdit.Controls.Add(this.btnCancel);
            this.grpAddEdit.Controls.Add(this.btnSave);
            this.grpAddEdit.Controls.Add(this.dtpBeginDate);
            this.grpAddEdit.Controls.Add(this.txtUnit);
            this.grpAddEdit.Controls.Add(this.txtBed);
            this.grpAddEdit.Controls.Add(this.btnSelect);
            this.grpAddEdit.Controls.Add(this.txtNotes);
            this.grpAddEdit.Controls.Add(this.cmbAuthorizingClinician);
            this.grpAddEdit.Controls.Add(this.cmbAMPM);
            this.grpAddEdit.Controls.Add(this.txtTime);
            this.grpAddEdit.Controls.Add(this.lblRoom);
            this.grpAddEdit.Controls.Add(this.lblUnit);
            this.grpAddEdit.Controls.Add(this.lblNotes);
            this.grpAddEdit.Controls.Add(this.lblAuthorizingClinician);
            this.grpAddEdit.Controls.Add(this.lblTransferTo);
            this.grpAddEdit.Controls.Add(this.lblTransferTime);
            this.grpAddEdit.Controls.Add(this.lblTransferDate);
            this.grpAddEdit.Controls.Add(this.lblNotAdmitted);
            this.grpAddEdit.Location = new System.Drawing.Point(1, 8);
            this.grpAddEdit.Name = "grpAddEdit";
            this.grpAddEdit.Size = new System.Drawing.Size(783, 309);
            this.grpAddEdit.TabIndex = 0;
            this.grpAddEdit.TabStop = false;
            this.grpAddEdit.Text = "Transfer From";
            // 
            // cmbNotAdmitted
            // 
            this.cmbNotAdmitted.AccessibleName = "Not Admitted";
            this.cmbNotAdmitted.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbNotAdmitted.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNotAdmitted.Items.AddRange(new object[] {
            "Admitted, No Observation",
            "Not Admitted, Observation",
            "Not Admitted, Not Billable",
            "Admitted After Observation"});
            this.cmbNotAdmitted.Location = new System.Drawing.Point(281, 40);
            this.cmbNotAdmitted.Name = "cmbNotAdmitted";
            this.cmbNotAdmitted.Size = new System.Drawing.Size(203, 21);
            this.cmbNotAdmitted.TabIndex = 50;
            // 
            // lblDRGDescription
            // 
            this.lblDRGDescription.Location = new System.Drawing.Point(611, 120);
            this.lblDRGDescription.Name = "lblDRGDescription";
            this.lblDRGDescription.Size = new System.Drawing.Size(66, 16);
            this.lblDRGDescription.TabIndex = 49;
            this.lblDRGDescription.Text = "Description";
            // 
            // btnFindDRG
            // 
            this.btnFindDRG.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnFindDRG.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFindDRG.Icon = "search_24";
            this.btnFindDRG.Location = new System.Drawing.Point(739, 129);
            this.btnFindDRG.Name = "btnFindDRG";
            this.btnFindDRG.ReadOnlyDisabled = false;
            this.btnFindDRG.Size = new System.Drawing.Size(32, 32);
            this.btnFindDRG.TabIndex = 47;
            this.btnFindDRG.UseVisualStyleBackColor = false;
            this.btnFindDRG.Click += new System.EventHandler(this.btnFindDRG_Click);
            // 
            // txtDRGDescription
            // 
            this.txtDRGDescription.AccessibleName = "DRG Description";
            this.txtDRGDescription.Enabled = false;
            this.txtDRGDescription.Location = new System.Drawing.Point(611, 136);
            this.txtDRGDescription.Name = "txtDRGDescription";
            this.txtDRGDescription.ReadOnly = true;
            this.txtDRGDescription.Size = new System.Drawing.Size(122, 20);
            this.txtDRGDescription.TabIndex = 46;
            this.txtDRGDescription.TabStop = false;
            // 
            // txtDRGCode
            // 
            this.txtDRGCode.AccessibleName = "DRG Code";
            this.txtDRGCode.Location = new System.Drawing.Point(541, 136);
            this.txtDRGCode.Name = "txtDRGCode";
            this.txtDRGCode.Size = new System.Drawing.Size(64, 20);
            this.txtDRGCode.TabIndex = 45;
            this.txtDRGCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
            this.txtDRGCode.Leave += new System.EventHandler(this.txtDRGCode_Leave);
            // 
            // lblDRGCode
            // 
            this.lblDRGCode.Location = new System.Drawing.Point(541, 120);
            this.lblDRGCode.Name = "lblDRGCode";
            this.lblDRGCode.Size = new System.Drawing.Size(64, 16);
            this.lblDRGCode.TabIndex = 48;
            this.lblDRGCode.Text = "DRG Code";
            // 
            // btnExtendedNote
            // 
            this.btnExtendedNote.AccessibleName = "";
            this.btnExtendedNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExtendedNote.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnExtendedNote.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExtendedNote.Icon = "note_24";
            this.btnExtendedNote.Location = new System.Drawing.Point(739, 184);
            this.btnExtendedNote.Name = "btnExtendedNote";
            this.btnExtendedNote.ReadOnlyDisabled = false;
            this.btnExtendedNote.Size = new System.Drawing.Size(32, 32);
            this.btnExtendedNote.TabIndex = 18;
            this.btnExtendedNote.UseVisualStyleBackColor = false;
            this.btnExtendedNote.Click += new System.EventHandler(this.btnExtendedNote_Click);
            // 
            // txtRoom
            // 
            this.txtRoom.AccessibleName = "Room";
            this.txtRoom.Location = new System.Drawing.Point(144, 88);
            this.txtRoom.Name = "txtRoom";
            this.txtRoom.ReadOnly = true;
            this.txtRoom.Size = new System.Drawing.Size(128, 20);
            this.txtRoom.TabIndex = 15;
            this.txtRoom.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(697, 271);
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
            // btnSave
            // 
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(611, 271);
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
            // dtpBeginDate
            // 
            this.dtpBeginDate.AccessibleName = "Transfer Date";
            this.dtpBeginDate.Location = new System.Drawing.Point(16, 40);
            this.dtpBeginDate.LowCalendar = 0;
            this.dtpBeginDate.MonthOnly = false;
            this.dtpBeginDate.Name = "dtpBeginDate";
            this.dtpBeginDate.Size = new System.Drawing.Size(120, 24);
            this.dtpBeginDate.TabIndex = 1;
            // 
            // txtUnit
            // 
            this.txtUnit.AccessibleName = "Unit";
            this.txtUnit.Location = new System.Drawing.Point(16, 88);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.ReadOnly = true;
            this.txtUnit.Size = new System.Drawing.Size(122, 20);
            this.txtUnit.TabIndex = 6;
            this.txtUnit.TabStop = false;
            // 
            // txtBed
            // 
            this.txtBed.AccessibleName = "Bed";
            this.txtBed.Location = new System.Drawing.Point(278, 88);
            this.txtBed.Name = "txtBed";
            this.txtBed.ReadOnly = true;
            this.txtBed.Size = new System.Drawing.Size(160, 20);
            this.txtBed.TabIndex = 8;
            this.txtBed.TabStop = false;
            // 
            // btnSelect
            // 
            this.btnSelect.AccessibleName = "Select Button";
            this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Icon = "";
            this.btnSelect.Location = new System.Drawing.Point(444, 86);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.ReadOnlyDisabled = false;
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 9;
            this.btnSelect.Text = "Select...";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Visible = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_OnClick);
            // 
            // txtNotes
            // 
            this.txtNotes.AccessibleName = "Notes";
            this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNotes.Location = new System.Drawing.Point(16, 184);
            this.txtNotes.MaxLength = 600;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(717, 81);
            this.txtNotes.TabIndex = 13;
            // 
            // cmbAuthorizingClinician
            // 
            this.cmbAuthorizingClinician.AccessibleName = "Authorizing Clinician";
            this.cmbAuthorizingClinician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAuthorizingClinician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAuthorizingClinician.Location = new System.Drawing.Point(16, 136);
            this.cmbAuthorizingClinician.Name = "cmbAuthorizingClinician";
            this.cmbAuthorizingClinician.Size = new System.Drawing.Size(256, 21);
            this.cmbAuthorizingClinician.TabIndex = 11;
            // 
            // cmbAMPM
            // 
            this.cmbAMPM.AccessibleName = "Transfer Date";
            this.cmbAMPM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAMPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAMPM.Location = new System.Drawing.Point(216, 40);
            this.cmbAMPM.Name = "cmbAMPM";
            this.cmbAMPM.Size = new System.Drawing.Size(56, 21);
            this.cmbAMPM.TabIndex = 4;
            this.cmbAMPM.Leave += new System.EventHandler(this.cmbAMPM_OnLeave);
            // 
            // txtTime
            // 
            this.txtTime.AccessibleName = "Transfer Date";
            this.txtTime.Location = new System.Drawing.Point(144, 40);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(72, 20);
            this.txtTime.TabIndex = 3;
            this.txtTime.Leave += new System.EventHandler(this.Time_OnLeave);
            // 
            // lblRoom
            // 
            this.lblRoom.Location = new System.Drawing.Point(141, 72);
            this.lblRoom.Name = "lblRoom";
            this.lblRoom.Size = new System.Drawing.Size(80, 16);
            this.lblRoom.TabIndex = 14;
            this.lblRoom.Text = "Room";
            // 
            // lblUnit
            // 
            this.lblUnit.Location = new System.Drawing.Point(13, 72);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(72, 16);
            this.lblUnit.TabIndex = 5;
            this.lblUnit.Text = "Unit";
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Location = new System.Drawing.Point(16, 165);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(35, 13);
            this.lblNotes.TabIndex = 12;
            this.lblNotes.Text = "Notes";
            // 
            // lblAuthorizingClinician
            // 
            this.lblAuthorizingClinician.Location = new System.Drawing.Point(13, 117);
            this.lblAuthorizingClinician.Name = "lblAuthorizingClinician";
            this.lblAuthorizingClinician.Size = new System.Drawing.Size(112, 16);
            this.lblAuthorizingClinician.TabIndex = 10;
            this.lblAuthorizingClinician.Text = "Authorizing Clinician";
            // 
            // lblTransferTo
            // 
            this.lblTransferTo.Location = new System.Drawing.Point(278, 72);
            this.lblTransferTo.Name = "lblTransferTo";
            this.lblTransferTo.Size = new System.Drawing.Size(72, 16);
            this.lblTransferTo.TabIndex = 7;
            this.lblTransferTo.Text = "Bed";
            // 
            // lblTransferTime
            // 
            this.lblTransferTime.Location = new System.Drawing.Point(139, 24);
            this.lblTransferTime.Name = "lblTransferTime";
            this.lblTransferTime.Size = new System.Drawing.Size(96, 16);
            this.lblTransferTime.TabIndex = 2;
            this.lblTransferTime.Text = "Transfer Time";
            // 
            // lblTransferDate
            // 
            this.lblTransferDate.Location = new System.Drawing.Point(13, 24);
            this.lblTransferDate.Name = "lblTransferDate";
            this.lblTransferDate.Size = new System.Drawing.Size(88, 16);
            this.lblTransferDate.TabIndex = 0;
            this.lblTransferDate.Text = "Transfer Date";
            // 
            // lblNotAdmitted
            // 
            this.lblNotAdmitted.AutoSize = true;
            this.lblNotAdmitted.Location = new System.Drawing.Point(278, 24);
            this.lblNotAdmitted.Name = "lblNotAdmitted";
            this.lblNotAdmitted.Size = new System.Drawing.Size(78, 13);
            this.lblNotAdmitted.TabIndex = 17;
            this.lblNotAdmitted.Text = "Hospital Status";
            // 
            // PanelTransferFrom
            // 
            this.AccessibleName = "Transfer From";
            this.Controls.Add(this.grpAddEdit);
            this.Name = "PanelTransferFrom";
            this.Size = new System.Drawing.Size(784, 320);
            this.VisibleChanged += new System.EventHandler(this.panel_VisibleChanged);
            this.grpAddEdit.ResumeLayout(false);
            this.grpAddEdit.PerformLayout();
            this.ResumeLayout(false);

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only while editing; answering No leaves the panel as it is.
            if (editmode)
            {
                DialogResult res = MessageBox.Show("Are you sure you wish to discard your changes?", "Discard Changes?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (res == DialogResult.No)
                {
                    return;
                }
            }
            editmode = false;

            // An existing span is reloaded from the parent's cached rows and locked again; a new
            // record has nothing to restore, so the parent is reinitialized instead.
            if (SpanID != 0)
            {
                // btnExtendedNote_Click may have cleared HasExNote on the parent's Activity row;
                // restoring it before PopulateUI brings the extended note display back.
                if (HadExtendedNote)
                    drActivity["HasExNote"] = 1;
                ClearUI();
                PopulateUI();

                SetReadOnly(true);
                ((PanelResActivity)Parent).ResetMenuButtonAccess("Transfer From");
            }
            else
            {
                ((PanelResActivity)Parent).Initialize();
            }
        }

        /// <summary>
        /// Peforms validation on the user interface controls
        /// </summary>
        private bool IsValid()
        {
            // Collects every problem into one message instead of stopping at the first; an empty
            // date skips the validity check, and the time is always checked.
            StringBuilder sbTemp = new StringBuilder();

            // check date is valid
            if (dtpBeginDate.Text.Length == 0)
            {
                sbTemp.AppendLine("Begin Date Required");
            }
            else if (!dtpBeginDate.CheckValidDate())
            {
                sbTemp.AppendLine("Invalid Begin Date");
            }

            if (!Common.Format.CheckTime(txtTime.Text))
            {
                sbTemp.AppendLine("Invalid Time");
            }

            if (sbTemp.Length > 0)
            {
                MessageBox.Show(sbTemp.ToString(), "Error: Transfer");
            }

            return sbTemp.Length == 0;
        }

        /// <summary>
        /// This method can lock or unlock the user interface controls depending
        /// on the value of bIsReadOnly
        /// </summary>
        public void SetReadOnly(bool bIsReadOnly)
        {
            SetReadOnly(null, bIsReadOnly);
            return;
        }

        /// <summary>
        /// This method can lock or unlock the user interface controls depending
        /// on the value of bIsReadOnly.  Note that the pNull collection is existent
        /// for compatibility reasons and can be safely disregarded
        /// </summary>
        public void SetReadOnly(Control.ControlCollection pNull, bool bFlag)
        {

            dtpBeginDate.SetReadOnly(bFlag);
            dtpBeginDate.TabStop = !bFlag;
            txtTime.ReadOnly = bFlag;
            txtTime.TabStop = !bFlag;
            cmbAMPM.Enabled = !bFlag;
            btnSave.Enabled = btnCancel.Enabled = btnSelect.Enabled = btnFindDRG.Enabled = !bFlag;
            cmbAuthorizingClinician.Enabled = cmbNotAdmitted.Enabled = !bFlag;
            txtNotes.ReadOnly = bFlag;
            txtNotes.TabStop = !bFlag;
            txtDRGCode.ReadOnly = bFlag;
            txtDRGCode.TabStop = !bFlag;
            btnFindDRG.Enabled = !bFlag;

            // editmode always follows the lock state, so unlocking counts as editing for the
            // cancel prompt.
            editmode = !bFlag;
            // While an extended note is shown, the note box is enabled only when locked and the
            // extended note button only when unlocked, so edits go through the extended note.
            if (btnExtendedNote.Visible)
            {
                btnExtendedNote.Enabled = !bFlag;
                txtNotes.Enabled = bFlag;
            }
            // The DRG list is loaded only when unlocking with the DRG fields visible: the first
            // time from the server, which is then stored in the cache under DRGS; after that, a
            // panel without its own copy takes it from the cache.
            if (!bFlag && txtDRGCode.Visible)
            {
                //Grab DRG Codes
                if (!Cache.CheckCacheExists("DRGS"))
                {
                    Velreto.Server.Client TempOBJ = new Velreto.Server.Client();
                    dsDRG = TempOBJ.GetAllDRGs(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    Cache.AddtoCache("DRGS", "", -1);
                    Cache.SetCacheObject("DRGS", dsDRG);

                }
                else if (dsDRG == null)
                {
                    dsDRG = ((DataSet)Cache.GetCacheObject("DRGS"));
                }
            }
            
        }

        /// <summary>
		/// Procedure that triggers when the user has change despartures from the focus of the
		/// time textbox
		/// </summary>
		private void Time_OnLeave(object sender, EventArgs e)
		{
            // TextTime reformats the text only when CheckTime accepts it; invalid text is left in
            // place for IsValid to report.
            if (Common.Format.CheckTime(((TextBox)sender).Text))
                ((TextBox)sender).Text = Common.Format.TextTime(((TextBox)sender).Text);
		}

		/// <summary>
		/// Procedure that triggers when the user has change despartures from the focus of the
		/// AM/PM combo
		/// </summary>
		private void cmbAMPM_OnLeave(object sender, EventArgs e)
		{
			// Leaving the combo on the blank entry switches it to AM at index 1.
			if(((ComboBox)sender).SelectedIndex == 0)
				((ComboBox)sender).SelectedIndex = 1;
		}

        /// <summary>
        /// Fires when the btn Note has been clicked.  This asks the user to verify and 
        /// update and facility notes to the activity
        /// </summary>
        private void btnNote_Click(object sender, EventArgs e)
        {
            CommentType SpawnedFrom;
            
            // TransferType 2 opens comments as TransferTo and any other value as TransferFrom; the
            // form is read-only unless the Progress Note access level is READ_WRITE.
            if(TransferType == 2)
                {
                    SpawnedFrom = CommentType.TransferTo;
                }
            else
            {    
                    SpawnedFrom = CommentType.TransferFrom;
            }
                
            frmComments secomment = new frmComments();

            secomment.Initialize((int)SpawnedFrom, cContext,(sContext.CheckAccess("Transfer From", "Progress Note", 0, false) == (int)AccessLevel.READ_WRITE ? false : true));

            secomment.StartPosition = FormStartPosition.CenterParent;
            secomment.ShowDialog(this.ParentForm);
        }

        private void btnExtendedNote_Click(object sender, EventArgs e)
        {
            FormExNote frmExtendedNote = new FormExNote();
            frmExtendedNote.Initialize(Name, (int)drActivity["xClientBedID"] + 100, SpanID, 0, 0);
            frmExtendedNote.Visible = false;
            frmExtendedNote.ShowDialog(this);

            string note = frmExtendedNote.NewNote;

            // A non-empty new note moves into the box and clears both HasExtendedNote and the
            // parent row's HasExNote; HadExtendedNote stays true, so save sends the loaded
            // Description as OrigNotes and cancel can restore the flag.
            if (note.Length > 0)
            {
                HasExtendedNote = false;
                drActivity["HasExNote"] = 0;
                txtNotes.Text = note;
                txtNotes.Enabled = true;
                btnExtendedNote.Visible = false;
                lblNotes.Text = "Notes";
            }
        }
        
        /// <summary>
        /// This event occurs when the user control changes it's visible status
        /// we use this event to update the read only status of the extended notes
        /// </summary>
        private void panel_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the panel becomes visible with an extended note, the button starts
            // disabled until SetReadOnly(false) enables it.
            if (this.Visible && btnExtendedNote.Visible)
            {
                btnExtendedNote.Enabled = false;
            }
        }
        #endregion

        private void btnFindDRG_Click(object sender, EventArgs e)
        {
            FormSearchDRG frmSearch = new FormSearchDRG();
            
            // A typed code seeds the search form's selection, and an empty box keeps the previous
            // DRG_ID; on OK the chosen ID is shown padded to three digits, as 42 becomes "042",
            // together with its description.
            if (txtDRGCode.Text.Length > 0)
            {
                DRG_ID = Convert.ToInt32(txtDRGCode.Text);
            }
            
            frmSearch.Initialize(DRG_ID, dsDRG);
            frmSearch.Visible = false;
            frmSearch.ShowDialog(this);
            if (frmSearch.DialogResult == DialogResult.OK)
            {
                DRG_ID = frmSearch.DRG_ID;

                txtDRGCode.Text = DRG_ID.ToString("D3");

                txtDRGDescription.Text = GetDRGDescription(DRG_ID);
            }
        }

        private string GetDRGDescription(int Code)
        {
            // Returns the Description of the first DRG row with this ID; with no match the index
            // throws, which txtDRGCode_Leave catches and reports as an invalid code.
            return (dsDRG.Tables[0].Select("DRG_ID=" + Code)[0])["Description"].ToString();
        }

        /// <summary>
        /// We need to allow for manual enter of DRG when they hit the enter key
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            //ASCII Encoding
            try
            {
                // Byte 13 is the carriage return sent by Enter, which runs the same check as
                // leaving the box.
                if ((new System.Text.ASCIIEncoding().GetBytes(e.KeyChar.ToString()))[0] == 13)
                {
                    txtDRGCode_Leave(sender, new EventArgs());
                }
            }
            catch { }
        }

        private void txtDRGCode_Leave(object sender, EventArgs e)
        {
            if (this.DRG_Check)
            {
                if (txtDRGCode.Text.Length > 0)
                {
                    // Exactly three digits are required: "42" fails here, while "042" goes on to
                    // the lookup.
                    string pattern = @"^[0-9]{3}$";
                    if (!System.Text.RegularExpressions.Regex.IsMatch(txtDRGCode.Text, pattern))
                    {
                        MessageBox.Show("The DRG Code chosen is not a valid code", "Error: DRG Code");
                        txtDRGCode.Text = "";
                        txtDRGDescription.Text = "";
                    }
                    else
                    {
                        try
                        {
                            // A well-formed code that is not in the DRG list is reported the same
                            // way as a malformed one, and DRG_ID is also reset.
                            txtDRGDescription.Text = GetDRGDescription(Convert.ToInt32(txtDRGCode.Text));
                        }
                        catch
                        {
                            MessageBox.Show("The DRG Code chosen is not a valid code", "Error: DRG Code");
                            txtDRGCode.Text = "";
                            txtDRGDescription.Text = "";
                            DRG_ID = 0;
                        }
                    }

                }
                else
                {
                    // An empty code clears the description and resets DRG_ID.
                    txtDRGDescription.Text = "";
                    DRG_ID = 0;
                }
            }
        }
    }
}
