/*
 * A WinForms control for adding or editing one hospital transfer record for the current resident.
 * Initialize builds a one-row request table and binds the combo lists from the client cache. For
 * an existing record, PopulateUI then fills the fields from the hosting PanelResActivity's
 * dsActivity. On save, the code validates the input, copies the form into the request row, asks
 * the server to check the activity state and occupancy, and converts the times from facility to
 * server. It then calls SetActivity, queues an event and tells the parent to refresh.
 * PopulateXferDays recomputes the days-at-hospital box whenever the date, time or AM/PM selection
 * changes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel;
using System.Diagnostics;

using Velreto.Server;
using Velreto.Client.Common;
using Velreto.Client.CarePlan;


namespace Velreto.Client.Census
{


    /// <summary>
    /// Every path that loads, validates, saves or cancels casts this.Parent to PanelResActivity, so
    /// the control only works while it is hosted by one.
    /// </summary>
    public class PanelTransferToHospital : CustomUserControl, iResActivityPanel
    {
        private System.Windows.Forms.GroupBox grpAddEdit;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The one-row request table sent to SetActivity. It is rebuilt on every Initialize call.
        /// </summary>
        private DataTable dtT;
        /// <summary>
        /// Holds only dtT. This whole set is what TZProcessDataSet converts and SetActivity
        /// receives.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Server proxy used for CheckActivityState, CheckOccupancyPercent and SetActivity.
        /// </summary>
        private Server.Client objClient = new Server.Client();
        private System.Windows.Forms.Label lblTransferDate;
        private System.Windows.Forms.Label lblTransferTime;
        private System.Windows.Forms.Label lblExpectedReturn;
        private System.Windows.Forms.Label lblTransferTo;
        private System.Windows.Forms.Label lblAuthorizingClinician;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private System.Windows.Forms.TextBox txtTime;
        private Velreto.Client.Common.CustomComboBox cmbAMPM;
        private Velreto.Client.Common.CustomComboBox cmbTransferTo;
        private Velreto.Client.Common.CustomComboBox cmbAuthorizingClinician;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.Label lblReason;
        private Velreto.Client.Common.CustomComboBox cmbReason;
        private Velreto.Client.Common.DateTimePickerCustom dtpExpectedReturn;
        private Velreto.Client.Common.DateTimePickerCustom dtpBeginDate;


        /// <summary>
        /// SetReadOnly(false) sets this to true. It is set back to false when the server replies to
        /// a save or when the user cancels. btnCancel_Click asks for confirmation only while it is
        /// true.
        /// </summary>
        private bool editmode;
        /// <summary>
        /// Zero means a new record. A positive value is the TransferID of the record being edited,
        /// looked up in the parent's TransferTo table.
        /// </summary>
        private int SpanID;
        private System.Windows.Forms.Label label1;
        private Velreto.Client.Common.CustomComboBox cmbDischargeReason;
        private System.Windows.Forms.Label label2;
        private Velreto.Client.Common.CustomComboBox cmbMDSDischargeType;
        /// <summary>
        /// The TransferTo row as loaded. Its values become the Orig columns on save. It stays null
        /// for a new record, which PopulateXferDays checks before reading FirstStatus.
        /// </summary>
        private DataRow drCache;
        private Velreto.Client.Common.VelretoButton btnExtendedNote;
        private Velreto.Client.Common.VelretoButton btnHelp;
        /// <summary>
        /// The TypeID 4 Activity row for this span, which supplies HasExNote and xTransferID. It is
        /// assigned only when editing an existing record.
        /// </summary>
        private DataRow drActivity;
        /// <summary>
        /// btnCancel_Click reads this to put HasExNote back to 1 on the activity row after
        /// btnExtendedNote_Click has cleared it.
        /// </summary>
        private bool HadExtendedNote;
        private Velreto.Client.Common.VelretoButton btnHelp2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtXferDays;
        /// <summary>
        /// btnExtendedNote_Click clears this when the note form returns text. Save then sends that
        /// text instead of blank notes.
        /// </summary>
        private bool HasExtendedNote;
        /// <summary>
        /// The parent's dsActivity, captured in PopulateUI. Until Initialize has run it is null, so
        /// PopulateXferDays fails and shows its invalid-date message.
        /// </summary>
        private DataSet dsCache;


        /// <summary>
        /// Only builds the controls. The lists and record data are loaded by Initialize.
        /// </summary>
        public PanelTransferToHospital()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Reads and writes the flag directly, without enabling or disabling any controls the way
        /// SetReadOnly does.
        /// </summary>
        public bool EditMode
        {
            get { return editmode; }
            set { editmode = value; }
        }

        /// <summary>
        /// Starts a new record, with SpanID 0.
        /// </summary>
        public bool Initialize()
		{
			return Initialize(0);
		}

		public bool Initialize(int SpanID)
		{
			this.SpanID = SpanID;
		
			// Each editable value has an Orig twin column. The twin is filled only when editing,
			// so one request row carries both the edited values and the values as loaded.
			dtT = new DataTable("SetActivity");
			dtT.Columns.Add("TypeID", typeof(System.Int32));
			dtT.Columns.Add("EntityID", typeof(System.Int32));
			dtT.Columns.Add("xTransferID", typeof(System.Int32));
			dtT.Columns.Add("AuthorizingClinician", typeof(System.Int32));
			dtT.Columns.Add("ExpectedReturn", typeof(System.DateTime));
			dtT.Columns.Add("OrgUnitID", typeof(System.Int32));
			dtT.Columns.Add("BeginDate", typeof(System.DateTime));
			dtT.Columns.Add("Notes", typeof(System.String));
			dtT.Columns.Add("EpisodeID", typeof(System.Int32));
			dtT.Columns.Add("SpanID", typeof(System.Int32));
			dtT.Columns.Add("xTransferReasonID", typeof(System.Int32));
			dtT.Columns.Add("xMDSDischargeReasonID", typeof(System.Int32));
			dtT.Columns.Add("OrigAuthorizingClinician", typeof(System.Int32));
			dtT.Columns.Add("OrigExpectedReturn", typeof(System.DateTime));
			dtT.Columns.Add("OrigOrgUnitID", typeof(System.Int32));
			dtT.Columns.Add("OrigBeginDate", typeof(System.DateTime));
			dtT.Columns.Add("OrigNotes", typeof(System.String));
			dtT.Columns.Add("OrigxTransferReasonID", typeof(System.Int32));
			dtT.Columns.Add("xDischargeReasonID", typeof(System.Int32));
			dtT.Columns.Add("OrigxDischargeReasonID", typeof(System.Int32));
			dtT.Columns.Add("OrigxMDSDischargeReasonID", typeof(System.Int32));
			dtT.Columns.Add("FacilityID", typeof(System.Int32));
		
			// Any table added to this set would also be time-converted and sent with the save.
			ds = new DataSet();
			ds.Tables.Add(dtT);

			// Clearing first keeps repeated Initialize calls from adding the blank, AM and PM
			// entries again.
			this.cmbAMPM.Items.Clear();
			// The empty first entry stands for "no AM/PM chosen". Other code treats SelectedIndex
			// 0 as unset.
			this.cmbAMPM.Items.Add(""); 
			this.cmbAMPM.Items.Add("AM");
			this.cmbAMPM.Items.Add("PM");

			// Clinicians are limited to the user's facility. Inactive ones, with ActiveStatus -1,
			// are hidden only for a new record, so an edited record can still show its original
			// clinician.
			string sFilter = "OrgUnitID = " + ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString();
			if (this.SpanID == 0)
			{
				sFilter += " AND ActiveStatus > -1";
			}
			this.cmbAuthorizingClinician.DataSource = new DataView(((DataSet)Velreto.Client.Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"], sFilter, "ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);
			this.cmbAuthorizingClinician.ValueMember = "ClinicianID";
			this.cmbAuthorizingClinician.DisplayMember = "ClinicianName";

			// Destinations are limited to external units of type 0 or 1 for the current facility.
			this.cmbTransferTo.DataSource = new DataView(((DataSet)Velreto.Client.Cache.GetCacheObject("OrgUnitSupport")).Tables["ExternalOrgUnit"], "xExternalOrgUnitID IN (0,1) AND OrgUnitID = " + ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString(), "", DataViewRowState.CurrentRows);
			this.cmbTransferTo.ValueMember = "ExternalOrgUnitID";
			this.cmbTransferTo.DisplayMember = "Name";
			// Bound straight to the cached table, unfiltered and in table order, unlike the
			// discharge reasons below, which are sorted by Description.
			this.cmbReason.DataSource = ((DataSet)Velreto.Client.Cache.GetCacheObject("ResidentActivitySupport")).Tables["xTransferReason"];
			this.cmbReason.ValueMember = "xTransferReasonID";
			this.cmbReason.DisplayMember = "Description";

			this.cmbDischargeReason.DataSource = new DataView(((DataSet)Velreto.Client.Cache.GetCacheObject("ResidentActivitySupport")).Tables["xDischargeReason"], "", "Description", DataViewRowState.CurrentRows);
			this.cmbDischargeReason.DisplayMember = "Description";
			this.cmbDischargeReason.ValueMember = "xDischargeReasonID";
		
			// Also bound to the raw table. ClearUI and IsValid treat index 0 of this list as no
			// choice made.
			this.cmbMDSDischargeType.DataSource = ((DataSet)Velreto.Client.Cache.GetCacheObject("ResidentActivitySupport")).Tables["xMDSDischargeReason"];
			this.cmbMDSDischargeType.DisplayMember = "Description";
			this.cmbMDSDischargeType.ValueMember = "xMDSDischargeReasonID";

			// ClearUI needs the DataSources set above, because it resets each combo's binding
			// position.
			ClearUI();
			// Clearing before PopulateUI guarantees that the single row added below is the only
			// one.
			ds.Clear();

			PopulateUI();

			// Only SpanID is set now. btnSave_Click fills the remaining columns of this same row.
			DataRow rw = dtT.NewRow();
			rw["SpanID"] = SpanID;
			dtT.Rows.Add(rw);

			return true;
		}


        /// <summary>
        /// Returns every input to blank. For each bound combo, the currency position is moved to
        /// the first row and the visible selection is then cleared, so nothing shows until
        /// PopulateUI or the user picks a value.
        /// </summary>
        private void ClearUI()
        {
            dtpBeginDate.Text = "";
            txtTime.Text = "";
            cmbAMPM.SelectedIndex = 0;
            dtpExpectedReturn.Text = "";
            cmbTransferTo.BindingContext[cmbTransferTo.DataSource].Position = 0;
            cmbTransferTo.SelectedIndex = -1;
            cmbReason.BindingContext[cmbReason.DataSource].Position = 0;
            cmbReason.SelectedIndex = -1;
            cmbDischargeReason.BindingContext[cmbDischargeReason.DataSource].Position = 0;
            cmbDischargeReason.SelectedIndex = -1;
            cmbAuthorizingClinician.BindingContext[cmbAuthorizingClinician.DataSource].Position = 0;
            cmbAuthorizingClinician.SelectedIndex = -1;
            txtNotes.Text = "";
            // Uses index 0 rather than -1 because index 0 is the entry IsValid reads as no
            // discharge type chosen.
            this.cmbMDSDischargeType.SelectedIndex = 0;
            txtXferDays.Text = "";
            // Undoes the white-on-red bold styling that PopulateXferDays applies when the day
            // count is over the limit.
            txtXferDays.ForeColor = Color.Black;
            txtXferDays.BackColor = SystemColors.Control;
            txtXferDays.Font = new Font("Verdana", (float)8.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        }
        /// <summary>
        /// Fills the controls from the cached record when SpanID is positive, and otherwise only
        /// resets the note state. It sets only the values it finds, so it relies on ClearUI having
        /// run first.
        /// </summary>
        private void PopulateUI()
        {

            // The parent must be a PanelResActivity. Its dsActivity supplies the TransferTo,
            // Activity, BedHoldInfo and FacilityAttribute tables.
            this.dsCache = ((PanelResActivity)this.Parent).dsActivity;
            if (SpanID > 0)
            {
                // TransferID is set as the primary key so that Rows.Find can look up the record by
                // SpanID.
                dsCache.Tables["TransferTo"].PrimaryKey = new DataColumn[] { dsCache.Tables["TransferTo"].Columns["TransferID"] };
                drCache = dsCache.Tables["TransferTo"].Rows.Find(SpanID);

                // Each selection is wrapped in try/catch so that a value missing from its list, or
                // DBNull, leaves that combo empty instead of failing the load.
                try { cmbAuthorizingClinician.SelectedValue = drCache["AuthorizingClinician"]; }
                catch { }
                try { cmbReason.SelectedValue = drCache["xTransferReasonID"]; }
                catch { }
                try { cmbTransferTo.SelectedValue = drCache["OrgUnitID"]; }
                catch { }
                try { cmbDischargeReason.SelectedValue = drCache["xDischargeReasonID"]; }
                catch { }
                try { cmbMDSDischargeType.SelectedValue = drCache["xMDSDischargeReasonID"]; }
                catch { }

                // Unlike the combo selections, BeginDate is cast without a guard, so it must hold
                // a DateTime.
                DateTime dtT_LocalTime = ((DateTime)drCache["BeginDate"]);
                dtpBeginDate.Text = dtT_LocalTime.ToString("MM/dd/yyyy");
                // The "hh" format gives a 12-hour clock, and the AM/PM combo is set separately
                // from Hour. For example, 14:30 shows as 02:30 PM.
                txtTime.Text = dtT_LocalTime.ToString("hh:mm");
                cmbAMPM.Text = (dtT_LocalTime.Hour >= 12 ? "PM" : "AM");

				try
				{
					// A DBNull ExpectedReturn makes the cast throw, which leaves the picker blank
					// as ClearUI left it.
					dtpExpectedReturn.Text = ((DateTime)drCache["ExpectedReturn"]).ToString("MM/dd/yyyy");
				}
				catch {}

                // Runs after the date box and drCache are set, so the count uses the loaded date
                // and the FirstStatus adjustment.
                PopulateXferDays();

                // This assumes the Activity table has a TypeID 4 row for this SpanID, since dr[0]
                // is read without a check.
                DataRow[] dr = dsCache.Tables["Activity"].Select("SpanID = " + SpanID + " AND TypeID = 4");

                this.drActivity = dr[0];

                // An extended note replaces the inline text. HadExtendedNote keeps the state as
                // loaded, while HasExtendedNote tracks what has changed since.
                if ((int)drActivity["HasExNote"] == 1)
                {
                    HadExtendedNote = true;
                    this.HasExtendedNote = true;
                    btnExtendedNote.Visible = true;
                    lblNotes.Text = "Note Exceeds 600 Characters. Please see extended note.";
                    this.txtNotes.Text = "";
                }
                else
                {
                    HadExtendedNote = false;
                    this.HasExtendedNote = false;
                    btnExtendedNote.Visible = false;
                    lblNotes.Text = "Notes";
                    txtNotes.Text = drCache["Notes"].ToString();
                }
            }
            else
            {
                HadExtendedNote = false;
                this.HasExtendedNote = false;
                btnExtendedNote.Visible = false;
                lblNotes.Text = "Notes";
            }


        }

        /// <summary>
        /// Nothing is sent unless IsValid passes and CheckActivityState returns 0. A known error
        /// code shows its message. A code not listed in the switch ends silently, with no message
        /// and no save.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (IsValid())
            {
                // Initialize always leaves exactly one row in dtT, and every save writes into that
                // row.
                DataRow rw = dtT.Rows[0];
                // Fixed values for a hospital transfer. PopulateXferDays treats TypeID 4 with
                // xTransferID 2, not 1, as the end of a stay.
                rw["TypeID"] = 4;
                rw["xTransferID"] = 1;
      
                // If the combined date, time and AM/PM text does not parse, for example when the
                // time is blank, the transfer is saved at midnight of the chosen date.
                try { rw["BeginDate"] = DateTime.Parse(this.dtpBeginDate.Text + " " + this.txtTime.Text + this.cmbAMPM.Text); }
                catch { rw["BeginDate"] = DateTime.Parse(this.dtpBeginDate.Text); }

                // A blank or unparseable expected return is stored as DBNull rather than blocking
                // the save.
                try { rw["ExpectedReturn"] = DateTime.Parse(this.dtpExpectedReturn.Text); }
                catch { rw["ExpectedReturn"] = System.DBNull.Value; }

                // This column takes the destination's ExternalOrgUnitID, while the facility goes
                // into FacilityID. IsValid has already required a non-empty hospital selection.
                rw["OrgUnitID"] = cmbTransferTo.SelectedValue;
                try { rw["AuthorizingClinician"] = cmbAuthorizingClinician.SelectedValue; }
                catch { rw["AuthorizingClinician"] = System.DBNull.Value; }

                // EpisodeID and EntityID come from the current client context, not from anything
                // on the form.
                rw["EpisodeID"] = ((ClientContext)Velreto.Client.Cache.GetCacheObject("ClientContext")).EpisodeID;
                rw["EntityID"] = ((ClientContext)Velreto.Client.Cache.GetCacheObject("ClientContext")).ID;

                try { rw["xTransferReasonID"] = cmbReason.SelectedValue; }
                catch { rw["xTransferReasonID"] = System.DBNull.Value; }
                try { rw["xDischargeReasonID"] = cmbDischargeReason.SelectedValue; }
                catch { rw["xDischargeReasonID"] = System.DBNull.Value; }
                try { rw["xMDSDischargeReasonID"] = cmbMDSDischargeType.SelectedValue; }
                catch { rw["xMDSDischargeReasonID"] = System.DBNull.Value; }
                // In edit mode, the extended-note branch below may overwrite this with an empty
                // string.
                rw["Notes"] = txtNotes.Text;
                rw["FacilityID"] = ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID;

                // In edit mode the cached values are sent as the Orig columns alongside the new
                // ones. The SetActivity result of -1, reported as another user's change, is
                // handled below.
                if (SpanID != 0)
                {
                    rw["OrigBeginDate"] = drCache["BeginDate"];
                    rw["OrigOrgUnitID"] = drCache["OrgUnitID"];
                    rw["OrigxTransferReasonID"] = drCache["xTransferReasonID"];
                    rw["OrigExpectedReturn"] = drCache["ExpectedReturn"];
                    rw["OrigAuthorizingClinician"] = drCache["AuthorizingClinician"];
                    // While the note lives in the extended note and was not replaced, both note
                    // fields are sent empty so that the 600-character box does not overwrite it.
                    if (this.HadExtendedNote && this.HasExtendedNote)
                    {
                        rw["OrigNotes"] = "";
                        rw["Notes"] = "";
                    }
                    else
                    {
                        rw["OrigNotes"] = drCache["Notes"];
                        rw["Notes"] = txtNotes.Text;
                    }
                    
                    rw["OrigxDischargeReasonID"] = drCache["xDischargeReasonID"];
                    rw["OrigxMDSDischargeReasonID"] = drCache["xMDSDischargeReasonID"];
                }
                // The begin date is converted from facility time to server time before the episode
                // and overlap checks. The EpisodeID is passed twice.
                int retval = objClient.CheckActivityState(4, 1, (int)rw["EpisodeID"], Common.CommonFunctions.TZConvertDate((DateTime)rw["BeginDate"], "facility", "server"), ((ClientContext)Velreto.Client.Cache.GetCacheObject("ClientContext")).ID, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, (int)rw["EpisodeID"], ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                switch (retval)
                {
                    // Here -1 comes from the state check and means a future date. It is separate
                    // from the SetActivity result of -1 handled further down.
                    case -1:
                        MessageBox.Show("Transfer record cannot be in the future.");
                        break;
                    case -31:
                        MessageBox.Show("Missing a prior bed record.");
                        break;
                    case -30:
                    case -32:
                    case -2:
                        MessageBox.Show("Transfer record must fall within the current episode.");
                        break;
                    case -33:
                        MessageBox.Show("Cannot add a transfer record with the same date and time as an existing transfer or bed change record.");
                        break;
                    case 0:
                        // A result of 1 means occupancy is below the state value. The user can
                        // still go ahead after confirming.
                        if (objClient.CheckOccupancyPercent(Common.CommonFunctions.TZConvertDate((DateTime)rw["BeginDate"], "facility", "server"), ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, (int)rw["EpisodeID"], 9, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey()) == 1)
                        {
                            if (MessageBox.Show("Warning: The occupancy percent is below the state defined value. Continue with transfer?", "Occupancy Warning", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == DialogResult.No)
                            {
                                Cursor.Current = Cursors.Default;
                                return;
                            }
                        }

                        DateTime ret = DateTime.MinValue;
                        try
                        {
                            ret = DateTime.Parse(rw["ExpectedReturn"].ToString());
                        }
                        catch { }

                        // This display string is taken before TZProcessDataSet converts the
                        // dataset, so it shows facility time.
                        string sDisplayedDateTime = DateTime.Parse(rw["BeginDate"].ToString()).ToString("MM/dd/yyyy hh:mm tt");

                        // This converts the DateTime columns in ds to server time. It must run
                        // after the values above are read from rw.
                        Common.CommonFunctions.TZProcessDataSet(ds, "facility", "server");
                        // On success this holds the saved record's ID, which is passed to the
                        // parent as iCurrentID.
                        int iResult = 0;
                        try
                        {
                            // This local dtT hides the field of the same name and holds only the
                            // server's reply.
                            DataTable dtT = objClient.SetActivity(ds, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                            // Row 0 of the reply carries both ReturnValue and AcuityUpdateSuccess.
                            iResult = (int)dtT.Rows[0]["ReturnValue"];
                            // Cleared as soon as the server replies, including when the reply
                            // reports another user's change.
                            editmode = false;
                            if (iResult == -1)
                            {
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show("Warning: Another user has made changes to this record. This will refresh.");
                                ((PanelResActivity)this.Parent).OnDataChanged();
                            }
                            else
                            {
                                // A failed acuity update only raises a warning. The record is
                                // treated as saved and the event is still queued.
                                if (!Convert.ToBoolean(dtT.Rows[0]["AcuityUpdateSuccess"]))
                                {
                                    MessageBox.Show("The record was updated but an error occurred when updating the acuity levels for this resident. Please check the server log for more details.", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                }

                                // Each display string stays empty when its combo has no selection,
                                // because the cast or indexer on a null SelectedItem throws.
                                string Name = "";
                                string DischargeReason = "";
                                string TransferReason = "";
                                string DischargeType = "";
                                try
                                {
                                    // Commas are removed from the display texts because the event
                                    // data below is a comma-separated list of key=value pairs.
                                    Name = ((System.Data.DataRowView)cmbTransferTo.SelectedItem)["Name"].ToString().Replace(",", "");
                                }
                                catch { }
                                try
                                {
                                    DischargeReason = ((System.Data.DataRowView)cmbDischargeReason.SelectedItem)["Description"].ToString().Replace(",", "");
                                }
                                catch { }
                                try
                                {
                                    TransferReason = ((System.Data.DataRowView)cmbReason.SelectedItem)["Description"].ToString().Replace(",", "");
                                }
                                catch { }
                                try
                                {
                                    DischargeType = ((System.Data.DataRowView)cmbMDSDischargeType.SelectedItem)["Description"].ToString().Replace(",", "");
                                }
                                catch { }

                                // ExpectedReturn stays empty when the value was DBNull, in which
                                // case ret kept DateTime.MinValue.
                                string sStrucdata = Velreto.Client.EMR.Common.BuildEventData("EditType=" + (SpanID > 0 ? "Edit" : "Add") + ",TransferType=Hospital,DateTime=" + sDisplayedDateTime + ",TransferTo=" + Name + ",TransferToID=" + cmbTransferTo.SelectedValue.ToString() + ",DischargeReason=" + DischargeReason + ",DischargeReasonID=" + rw["xDischargeReasonID"].ToString() + ",DischargeType=" + DischargeType + ",DischargeTypeID=" + rw["xMDSDischargeReasonID"].ToString() + ",TransferReason=" + TransferReason + ",TransferReasonID=" + rw["xTransferReasonID"].ToString() + ",ExpectedReturn=" + (ret == DateTime.MinValue ? "" : ret.ToString("MM/dd/yyyy hh:mm tt")));

                                // The event is queued only after a successful save. A concurrency
                                // conflict or an exception queues nothing.
                                Velreto.Client.EMR.Common.InsertQueue(34, sStrucdata); // the transfer event PanelTransferToLOA queues as 34
                                        
                                // The request row is cleared only after a successful save. After a
                                // concurrency conflict or an exception, ds keeps the already
                                // time-converted row.
                                ds.Clear();
                                ((PanelResActivity)this.Parent).iCurrentID = iResult;
                                ((PanelResActivity)this.Parent).iType = 4;
                                ((PanelResActivity)this.Parent).OnDataChanged();
                            }
                        }

                        catch (System.Exception ex)
                        {
                            // Any exception from SetActivity or from building the event is shown
                            // in the error form. The converted request row stays in ds.
                            Velreto.Client.Common.frmUnityError fErr = new Common.frmUnityError();
                            fErr.Initialize(ex);
                            fErr.ShowDialog();
                        }
                        break;
                }
            }

            Cursor.Current = Cursors.Default;
        }

		/// <summary>
		/// Releases the designer's component container along with the control.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Component Designer generated code

        /// <summary>
        /// In this layout, txtNotes is limited to 600 characters, which matches the extended-note
        /// label in PopulateUI. The Leave handlers on the date, time and AM/PM controls are what
        /// trigger the day-count refresh.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpAddEdit = new System.Windows.Forms.GroupBox();
            this.txtXferDays = new System.Windows.Forms.TextBox();
            this.btnExtendedNote = new Velreto.Client.Common.VelretoButton();
            this.btnHelp2 = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnHelp = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.cmbMDSDischargeType = new Velreto.Client.Common.CustomComboBox();
            this.cmbDischargeReason = new Velreto.Client.Common.CustomComboBox();
            this.dtpExpectedReturn = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.cmbReason = new Velreto.Client.Common.CustomComboBox();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.cmbAuthorizingClinician = new Velreto.Client.Common.CustomComboBox();
            this.cmbTransferTo = new Velreto.Client.Common.CustomComboBox();
            this.cmbAMPM = new Velreto.Client.Common.CustomComboBox();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblReason = new System.Windows.Forms.Label();
            this.lblNotes = new System.Windows.Forms.Label();
            this.lblAuthorizingClinician = new System.Windows.Forms.Label();
            this.lblTransferTo = new System.Windows.Forms.Label();
            this.lblExpectedReturn = new System.Windows.Forms.Label();
            this.lblTransferTime = new System.Windows.Forms.Label();
            this.lblTransferDate = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.grpAddEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAddEdit
            // 
            this.grpAddEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAddEdit.Controls.Add(this.txtXferDays);
            this.grpAddEdit.Controls.Add(this.btnExtendedNote);
            this.grpAddEdit.Controls.Add(this.btnHelp2);
            this.grpAddEdit.Controls.Add(this.btnSave);
            this.grpAddEdit.Controls.Add(this.btnHelp);
            this.grpAddEdit.Controls.Add(this.btnCancel);
            this.grpAddEdit.Controls.Add(this.cmbMDSDischargeType);
            this.grpAddEdit.Controls.Add(this.cmbDischargeReason);
            this.grpAddEdit.Controls.Add(this.dtpExpectedReturn);
            this.grpAddEdit.Controls.Add(this.dtpBeginDate);
            this.grpAddEdit.Controls.Add(this.cmbReason);
            this.grpAddEdit.Controls.Add(this.txtNotes);
            this.grpAddEdit.Controls.Add(this.cmbAuthorizingClinician);
            this.grpAddEdit.Controls.Add(this.cmbTransferTo);
            this.grpAddEdit.Controls.Add(this.cmbAMPM);
            this.grpAddEdit.Controls.Add(this.txtTime);
            this.grpAddEdit.Controls.Add(this.label2);
            this.grpAddEdit.Controls.Add(this.label1);
            this.grpAddEdit.Controls.Add(this.lblReason);
            this.grpAddEdit.Controls.Add(this.lblNotes);
            this.grpAddEdit.Controls.Add(this.lblAuthorizingClinician);
            this.grpAddEdit.Controls.Add(this.lblTransferTo);
            this.grpAddEdit.Controls.Add(this.lblExpectedReturn);
            this.grpAddEdit.Controls.Add(this.lblTransferTime);
            this.grpAddEdit.Controls.Add(this.lblTransferDate);
            this.grpAddEdit.Controls.Add(this.label3);
            this.grpAddEdit.Location = new System.Drawing.Point(0, 8);
            this.grpAddEdit.Name = "grpAddEdit";
            this.grpAddEdit.Size = new System.Drawing.Size(784, 309);
            this.grpAddEdit.TabIndex = 0;
            this.grpAddEdit.TabStop = false;
            this.grpAddEdit.Text = "Transfer To Hospital";
            // 
            // txtXferDays
            // 
            this.txtXferDays.AccessibleName = "Transfer Date";
            this.txtXferDays.Location = new System.Drawing.Point(339, 32);
            this.txtXferDays.Name = "txtXferDays";
            this.txtXferDays.ReadOnly = true;
            this.txtXferDays.Size = new System.Drawing.Size(84, 20);
            this.txtXferDays.TabIndex = 25;
            this.txtXferDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnExtendedNote
            // 
            this.btnExtendedNote.AccessibleName = "";
            this.btnExtendedNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExtendedNote.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnExtendedNote.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExtendedNote.Icon = "note_24";
            this.btnExtendedNote.Location = new System.Drawing.Point(739, 176);
            this.btnExtendedNote.Name = "btnExtendedNote";
            this.btnExtendedNote.ReadOnlyDisabled = false;
            this.btnExtendedNote.Size = new System.Drawing.Size(32, 32);
            this.btnExtendedNote.TabIndex = 24;
            this.btnExtendedNote.UseVisualStyleBackColor = false;
            this.btnExtendedNote.Click += new System.EventHandler(this.btnExtendedNote_Click);
            // 
            // btnHelp2
            // 
            this.btnHelp2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnHelp2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp2.Icon = "help_24";
            this.btnHelp2.Location = new System.Drawing.Point(278, 122);
            this.btnHelp2.Name = "btnHelp2";
            this.btnHelp2.ReadOnlyDisabled = false;
            this.btnHelp2.Size = new System.Drawing.Size(32, 30);
            this.btnHelp2.TabIndex = 20;
            this.btnHelp2.UseVisualStyleBackColor = false;
            this.btnHelp2.Click += new System.EventHandler(this.btnHelp2_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(612, 271);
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
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnHelp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Icon = "help_24";
            this.btnHelp.Location = new System.Drawing.Point(670, 26);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.ReadOnlyDisabled = false;
            this.btnHelp.Size = new System.Drawing.Size(32, 30);
            this.btnHelp.TabIndex = 19;
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(698, 271);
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
            // cmbMDSDischargeType
            // 
            this.cmbMDSDischargeType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMDSDischargeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMDSDischargeType.Location = new System.Drawing.Point(16, 128);
            this.cmbMDSDischargeType.Name = "cmbMDSDischargeType";
            this.cmbMDSDischargeType.Size = new System.Drawing.Size(256, 21);
            this.cmbMDSDischargeType.TabIndex = 16;
            // 
            // cmbDischargeReason
            // 
            this.cmbDischargeReason.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDischargeReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDischargeReason.Location = new System.Drawing.Point(440, 32);
            this.cmbDischargeReason.Name = "cmbDischargeReason";
            this.cmbDischargeReason.Size = new System.Drawing.Size(224, 21);
            this.cmbDischargeReason.TabIndex = 8;
            // 
            // dtpExpectedReturn
            // 
            this.dtpExpectedReturn.AccessibleName = "Expected Return";
            this.dtpExpectedReturn.Location = new System.Drawing.Point(233, 32);
            this.dtpExpectedReturn.LowCalendar = 0;
            this.dtpExpectedReturn.MonthOnly = false;
            this.dtpExpectedReturn.Name = "dtpExpectedReturn";
            this.dtpExpectedReturn.Size = new System.Drawing.Size(94, 24);
            this.dtpExpectedReturn.TabIndex = 6;
            // 
            // dtpBeginDate
            // 
            this.dtpBeginDate.AccessibleName = "Transfer Date";
            this.dtpBeginDate.Location = new System.Drawing.Point(16, 32);
            this.dtpBeginDate.LowCalendar = 0;
            this.dtpBeginDate.MonthOnly = false;
            this.dtpBeginDate.Name = "dtpBeginDate";
            this.dtpBeginDate.Size = new System.Drawing.Size(94, 24);
            this.dtpBeginDate.TabIndex = 1;
            this.dtpBeginDate.Leave += new System.EventHandler(this.dtpBeginDate_Leave);
            // 
            // cmbReason
            // 
            this.cmbReason.AccessibleName = "Reason";
            this.cmbReason.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReason.Location = new System.Drawing.Point(326, 80);
            this.cmbReason.Name = "cmbReason";
            this.cmbReason.Size = new System.Drawing.Size(338, 21);
            this.cmbReason.TabIndex = 12;
            // 
            // txtNotes
            // 
            this.txtNotes.AccessibleName = "Notes";
            this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNotes.Location = new System.Drawing.Point(16, 176);
            this.txtNotes.MaxLength = 600;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(717, 89);
            this.txtNotes.TabIndex = 18;
            // 
            // cmbAuthorizingClinician
            // 
            this.cmbAuthorizingClinician.AccessibleName = "Authorizing Clinician";
            this.cmbAuthorizingClinician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAuthorizingClinician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAuthorizingClinician.Location = new System.Drawing.Point(326, 128);
            this.cmbAuthorizingClinician.Name = "cmbAuthorizingClinician";
            this.cmbAuthorizingClinician.Size = new System.Drawing.Size(338, 21);
            this.cmbAuthorizingClinician.TabIndex = 14;
            // 
            // cmbTransferTo
            // 
            this.cmbTransferTo.AccessibleName = "Transfer To";
            this.cmbTransferTo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTransferTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransferTo.Location = new System.Drawing.Point(16, 80);
            this.cmbTransferTo.Name = "cmbTransferTo";
            this.cmbTransferTo.Size = new System.Drawing.Size(294, 21);
            this.cmbTransferTo.TabIndex = 10;
            // 
            // cmbAMPM
            // 
            this.cmbAMPM.AccessibleName = "Transfer Date";
            this.cmbAMPM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAMPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAMPM.Location = new System.Drawing.Point(168, 32);
            this.cmbAMPM.Name = "cmbAMPM";
            this.cmbAMPM.Size = new System.Drawing.Size(56, 21);
            this.cmbAMPM.TabIndex = 4;
            this.cmbAMPM.SelectedIndexChanged += new System.EventHandler(this.cmbAMPM_SelectedIndexChanged);
            this.cmbAMPM.Leave += new System.EventHandler(this.cmbAMPM_OnLeave);
            // 
            // txtTime
            // 
            this.txtTime.AccessibleName = "Transfer Date";
            this.txtTime.Location = new System.Drawing.Point(114, 32);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(48, 20);
            this.txtTime.TabIndex = 3;
            this.txtTime.Leave += new System.EventHandler(this.Time_OnLeave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Discharge Type";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(437, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Discharge Reason";
            // 
            // lblReason
            // 
            this.lblReason.AutoSize = true;
            this.lblReason.Location = new System.Drawing.Point(326, 64);
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new System.Drawing.Size(101, 13);
            this.lblReason.TabIndex = 11;
            this.lblReason.Text = "Reason for Transfer";
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Location = new System.Drawing.Point(16, 160);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(35, 13);
            this.lblNotes.TabIndex = 17;
            this.lblNotes.Text = "Notes";
            // 
            // lblAuthorizingClinician
            // 
            this.lblAuthorizingClinician.AutoSize = true;
            this.lblAuthorizingClinician.Location = new System.Drawing.Point(326, 112);
            this.lblAuthorizingClinician.Name = "lblAuthorizingClinician";
            this.lblAuthorizingClinician.Size = new System.Drawing.Size(101, 13);
            this.lblAuthorizingClinician.TabIndex = 13;
            this.lblAuthorizingClinician.Text = "Authorizing Clinician";
            // 
            // lblTransferTo
            // 
            this.lblTransferTo.AutoSize = true;
            this.lblTransferTo.Location = new System.Drawing.Point(16, 64);
            this.lblTransferTo.Name = "lblTransferTo";
            this.lblTransferTo.Size = new System.Drawing.Size(62, 13);
            this.lblTransferTo.TabIndex = 9;
            this.lblTransferTo.Text = "Transfer To";
            // 
            // lblExpectedReturn
            // 
            this.lblExpectedReturn.AutoSize = true;
            this.lblExpectedReturn.Location = new System.Drawing.Point(230, 16);
            this.lblExpectedReturn.Name = "lblExpectedReturn";
            this.lblExpectedReturn.Size = new System.Drawing.Size(87, 13);
            this.lblExpectedReturn.TabIndex = 5;
            this.lblExpectedReturn.Text = "Expected Return";
            // 
            // lblTransferTime
            // 
            this.lblTransferTime.AutoSize = true;
            this.lblTransferTime.Location = new System.Drawing.Point(114, 16);
            this.lblTransferTime.Name = "lblTransferTime";
            this.lblTransferTime.Size = new System.Drawing.Size(72, 13);
            this.lblTransferTime.TabIndex = 2;
            this.lblTransferTime.Text = "Transfer Time";
            // 
            // lblTransferDate
            // 
            this.lblTransferDate.AutoSize = true;
            this.lblTransferDate.Location = new System.Drawing.Point(16, 16);
            this.lblTransferDate.Name = "lblTransferDate";
            this.lblTransferDate.Size = new System.Drawing.Size(72, 13);
            this.lblTransferDate.TabIndex = 0;
            this.lblTransferDate.Text = "Transfer Date";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(336, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Days at Hospital";
            // 
            // PanelTransferToHospital
            // 
            this.AccessibleName = "TransferTo";
            this.Controls.Add(this.grpAddEdit);
            this.Name = "PanelTransferToHospital";
            this.Size = new System.Drawing.Size(784, 320);
            this.VisibleChanged += new System.EventHandler(this.panel_VisibleChanged);
            this.grpAddEdit.ResumeLayout(false);
            this.grpAddEdit.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// A confirmation is asked for only while editmode is set, so cancelling a read-only view
        /// never prompts.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // A confirmation is asked for only while editing.
            if (editmode && DialogResult.No == MessageBox.Show("Are you sure you wish to discard your changes?", "Discard Changes?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                return;

            editmode = false;

            // An existing record reloads from the cache and goes back to read-only. A new record
            // makes the parent reinitialize instead.
            if (SpanID != 0)
            {
                // Puts back the flag that btnExtendedNote_Click may have cleared, so PopulateUI
                // shows the extended-note state again.
                if (HadExtendedNote)
                    drActivity["HasExNote"] = 1;
                // Reloading from the unchanged cache throws away whatever the user typed.
                ClearUI();
                PopulateUI();
                SetReadOnly(true);
                ((PanelResActivity)this.Parent).ResetMenuButtonAccess("Transfer To");
            }
            else
            {
                ((PanelResActivity)this.Parent).Initialize();
            }
        }

        /// <summary>
        /// All field errors are gathered into one message instead of stopping at the first one. The
        /// bed-hold prompt runs only after every field check passes, and answering No also makes
        /// the result false.
        /// </summary>
        private bool IsValid()
        {
            string s = "";
            bool bAllValid = true;
            if ((this.dtpExpectedReturn.Text.Length > 0) && (!this.dtpExpectedReturn.CheckValidDate()))
            {
                bAllValid = false;
                s += "Invalid Expected Return Date\n";
            }
            if (this.dtpBeginDate.Text.Length == 0)
            {
                bAllValid = false;
                s += "Begin Date Required\n";
            }
            else if (!this.dtpBeginDate.CheckValidDate())
            {
                bAllValid = false;
                s += "Invalid Begin Date\n";
            }
            if (!Velreto.Client.Common.Format.CheckTime(this.txtTime.Text))
            {
                bAllValid = false;
                s += "Invalid Time\n";
            }
            // Both combos use DropDownList style, so their Text is empty only when nothing is
            // selected.
            if (this.cmbTransferTo.Text == "")
            {
                bAllValid = false;
                s += "Hospital Required\n";
            }
            if (this.cmbDischargeReason.Text == "")
            {
                bAllValid = false;
                s += "Discharge Reason Required\n";
            }
            // Read outside any try block, so the FacilityAttribute table must have at least one
            // row.
            DataRow facilityAttributeRow = ((Velreto.Client.Census.PanelResActivity)this.Parent).dsActivity.Tables["FacilityAttribute"].Rows[0];
            // The discharge type is required only when the facility's MDSCensusSchedule is 1.
            // Index 0 of that list is treated as not chosen.
            if (((facilityAttributeRow["MDSCensusSchedule"] != System.DBNull.Value) && (((int)facilityAttributeRow["MDSCensusSchedule"]) == 1)) && (this.cmbMDSDischargeType.SelectedIndex == 0))
            {
                bAllValid = false;
                s += "Discharge Type Required\n";
            }
            if (!bAllValid)
            {
                MessageBox.Show(s, "Error: Transfer To Hospital");
            }
            if (bAllValid)
            {
                try
                {
                    DataSet TransferInfo = ((Velreto.Client.Census.PanelResActivity)this.Parent).dsActivity;
                    // For PayorID 8 with 12 or more hospital days used, the user is asked to
                    // confirm. Any missing or unparseable BedHoldInfo data skips the prompt.
                    if (Convert.ToInt32(TransferInfo.Tables["BedHoldInfo"].Rows[0]["PayorID"].ToString()) == 8 && Convert.ToInt32(TransferInfo.Tables["BedHoldInfo"].Rows[0]["HospitalDays"].ToString()) >= 12)
                    {
                        string PeriodBeginDate = string.Empty;
                        string PeriodEndDate = string.Empty;
                        PeriodBeginDate = DateTime.Parse(TransferInfo.Tables["BedHoldInfo"].Rows[0]["PeriodBegin"].ToString()).ToString("MM/dd/yyyy");
                        PeriodEndDate = DateTime.Parse(TransferInfo.Tables["BedHoldInfo"].Rows[0]["PeriodEnd"].ToString()).ToString("MM/dd/yyyy");
                        string confMessage = "This NY Medicaid resident has used " + TransferInfo.Tables["BedHoldInfo"].Rows[0]["HospitalDays"].ToString() + " hospital bed hold days during the period between ";
                        confMessage = confMessage + PeriodBeginDate + " and " + PeriodEndDate + ". Do you want to continue with the transfer?";
                        if(DialogResult.No == MessageBox.Show(confMessage, "Continue with transfer?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                        {
                            bAllValid = false;
                        }
                    }
                }
                catch
                {
                }
            }

            return bAllValid;
        }

        /// <summary>
        /// Shortcut overload that passes no control collection.
        /// </summary>
        public void SetReadOnly(bool bIsReadOnly)
        {
            this.SetReadOnly(null, bIsReadOnly);
        }

        /// <summary>
        /// Every input follows the one flag, and editmode is set to its opposite. Calling
        /// SetReadOnly(false) is therefore what puts the panel into edit mode.
        /// </summary>
        public void SetReadOnly(System.Windows.Forms.Control.ControlCollection pNull, bool bFlag)
        {
            this.dtpBeginDate.SetReadOnly(bFlag);
            this.dtpBeginDate.TabStop = !bFlag;
            this.txtTime.ReadOnly = bFlag;
            this.txtTime.TabStop = !bFlag;
            this.cmbAMPM.Enabled = !bFlag;
            this.dtpExpectedReturn.SetReadOnly(bFlag);
            this.dtpExpectedReturn.TabStop = !bFlag;
            this.cmbTransferTo.Enabled = !bFlag;
            this.cmbReason.Enabled = !bFlag;
            this.cmbAuthorizingClinician.Enabled = !bFlag;
            this.cmbDischargeReason.Enabled = !bFlag;
            this.cmbMDSDischargeType.Enabled = !bFlag;
            this.txtNotes.ReadOnly = bFlag;
            this.txtNotes.TabStop = !bFlag;
            this.btnSave.Enabled = !bFlag;
            this.btnCancel.Enabled = !bFlag;
            this.btnExtendedNote.Enabled = !bFlag;
            this.editmode = !bFlag;

            // When an extended note is in use, the inline notes box is disabled while editing and
            // enabled while read-only.
            if (btnExtendedNote.Visible)
            {
                this.txtNotes.Enabled = bFlag;
                this.btnExtendedNote.Enabled = !bFlag;
            }
            // The days box stays read-only in both modes.
            txtXferDays.ReadOnly = true;
            txtXferDays.TabStop = false;
        }

        /// <summary>
        /// Rewrites the time through Format.TextTime only when CheckTime accepts it. The second
        /// check reads txtTime after that rewrite and recounts only for a valid time.
        /// </summary>
        private void Time_OnLeave(object sender, System.EventArgs e)
        {
            if (Velreto.Client.Common.Format.CheckTime(((TextBox)sender).Text))
                ((TextBox)sender).Text = Velreto.Client.Common.Format.TextTime(((TextBox)sender).Text);
            if (Velreto.Client.Common.Format.CheckTime(txtTime.Text))
                PopulateXferDays();
        }
        private void cmbAMPM_OnLeave(object sender, System.EventArgs e)
        {
            // Leaving the AM/PM combo without a choice defaults it to AM, which is index 1.
            if (((ComboBox)sender).SelectedIndex == 0)
                ((ComboBox)sender).SelectedIndex = 1;
            PopulateXferDays();
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the help file at the transfer-status topic. btnHelp2 opens the discharge-type
            // topic.
            Help.ShowHelp(this, "help/6NHelp.chm", HelpNavigator.Topic, "Add___Edit___Delete_a_Hospital_Transfer.htm#TransferStatus");
        }



		private void btnHelp2_Click(object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, "help/6NHelp.chm", HelpNavigator.Topic, "Add___Edit___Delete_a_Hospital_Transfer.htm#DischargeType");
		}

        /// <summary>
        /// Opens the comments form read-only unless the user has READ_WRITE access to Transfer To /
        /// Progress Note. Any other access level passes true.
        /// </summary>
        private void btnNote_Click(object sender, System.EventArgs e)
        {
            frmComments frmC = new frmComments();
            frmC.Initialize((int)CommentType.Hospital, (ClientContext)Velreto.Client.Cache.GetCacheObject("ClientContext"), ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).CheckAccess("Transfer To", "Progress Note") == (int)AccessLevel.READ_WRITE ? false : true);
            frmC.StartPosition = FormStartPosition.CenterParent;
            frmC.ShowDialog(this.ParentForm);
        }

        private void btnExtendedNote_Click(object sender, System.EventArgs e)
        {
            // Shown modally as a child of this panel. NewNote is read only after the form closes.
            FormExNote frmExNote = new FormExNote();
            // The note type passed to the form is the activity's xTransferID plus 200.
            frmExNote.Initialize(this.Name, (int)drActivity["xTransferID"] + 200, SpanID, 0, 0);
            frmExNote.Visible = false;
            frmExNote.ShowDialog(this);
            string newNote = frmExNote.NewNote;
            // An empty result leaves the extended note in place. Otherwise its text moves into the
            // inline box and the flag is cleared.
            if (newNote.Length > 0)
            {
                this.HasExtendedNote = false;
                drActivity["HasExNote"] = 0;
                txtNotes.Text = newNote;
                txtNotes.Enabled = true;
                btnExtendedNote.Visible = false;
                lblNotes.Text = "Notes";
            }
        }

        private void panel_VisibleChanged(object sender, EventArgs e)
        {
            // Whenever the panel is shown, the extended note button is disabled until
            // SetReadOnly(false) is called.
            if (this.Visible && this.btnExtendedNote.Visible)
            {
                this.btnExtendedNote.Enabled = false;
            }
        }

        /// <summary>
        /// Recounts only for a non-empty, valid date, so leaving a blank or bad date does not raise
        /// PopulateXferDays' invalid-date message.
        /// </summary>
        private void dtpBeginDate_Leave(object sender, EventArgs e)
        {
            bool IsValid = true;
            if (dtpBeginDate.Text.Length == 0)
            {
                IsValid = false;
            }
            else if (!dtpBeginDate.CheckValidDate())
            {
                IsValid = false;
            }
            if (IsValid)
            {
                PopulateXferDays();
            }
        }


        /// <summary>
        /// Counts whole days from the transfer date to the next activity that ends the stay, or to
        /// today. It styles the box red when the count is over the bed-hold limit. It needs
        /// dsCache, and drCache when one was loaded.
        /// </summary>
        private void PopulateXferDays()
        {
            try
            {
                // Only the date part of the transfer is used, so the time of day never changes the
                // day count.
                DateTime dt = DateTime.Parse(this.dtpBeginDate.Text).Date;

                int max = 0;
                try
                {
                    DataView dvBedHoldDays = new DataView(dsCache.Tables["BedHoldInfo"], "", "", DataViewRowState.CurrentRows);
                    // A missing or unreadable BedHoldInfo row falls back to 100000 days, which is
                    // large enough that the red over-limit styling never triggers.
                    max = Convert.ToInt32(dvBedHoldDays[0]["MaxHospitalXferDays"]);
                }
                catch
                {
                    // 100000 days = 273 years
                    max = 100000; 
                }

                txtXferDays.ForeColor = Color.Black;
                txtXferDays.BackColor = SystemColors.Control;
                txtXferDays.Font = new Font("Verdana", (float)8.25, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                int xferDays = 0;

                // The stay ends at the first later activity that is a TypeID 9 row with
                // xClientBedID 2 or 3, a TypeID 4 row with xTransferID 2, or a TypeID 100 row.
                // Rows dated on the transfer day itself also match, because the filter uses >= on
                // the date.
                DataView dvNextXfer = new DataView(dsCache.Tables["Activity"], "((TypeID = 9 AND (xClientBedID = 2 OR xClientBedID = 3)) OR (TypeID = 4 AND xTransferID = 2) OR TypeID = 100) AND Date >= '" + dt + "'", "Date ASC", DataViewRowState.CurrentRows);
                TimeSpan ts = new TimeSpan(); 
                // With no later ending activity, the stay is still open, so days are counted up to
                // today. For example, a transfer on the 1st viewed on the 5th shows 4 days.
                if (dvNextXfer.Count == 0)
                {
                    ts = (DateTime.Now.Date - dt);
                }
                else
                {
                    // The ending activity's Date is turned into text, parsed again and cut to its
                    // date part before subtracting.
                    ts = (DateTime.Parse(dvNextXfer[0]["Date"].ToString()).Date - dt);
                }
                xferDays = Convert.ToInt32(ts.Days);

                // The box is made editable here and set back to read-only only when the count goes
                // over the limit.
                txtXferDays.ReadOnly = false;
                // Zero or negative spans, such as a transfer date in the future or an ending
                // activity on the same day, leave the box empty.
                if (xferDays > 0)
                {
                    // When the cached row has FirstStatus 1, one day is taken off the count. For
                    // example, a transfer on the 1st ending on the 5th shows 3 days instead of 4.
                    if (drCache != null && ((int)drCache["FirstStatus"] == 1))
                    {
                        xferDays -= 1;
                    }

                    // A max of zero or less turns the limit check off. Only counts strictly above
                    // max are shown in bold white on red.
                    if (xferDays > max && max > 0)
                    {
                        txtXferDays.ReadOnly = true;
                        txtXferDays.ForeColor = Color.White;
                        txtXferDays.BackColor = Color.Red;
                        txtXferDays.Font = new Font("Verdana", (float)8.25, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    }

                    // Counts equal to max are shown in the normal style. Only counts above max
                    // turn red.
                    txtXferDays.Text = xferDays.ToString();
                }
                else
                {
                    txtXferDays.Text = "";
                }
            }
            catch
            {
                // Any failure, including an unparseable transfer date, clears the days box and
                // shows the error message.
                txtXferDays.Text = "";
                MessageBox.Show("Transfer Date is invalid");
            }
        }

        /// <summary>
        /// Index 0 is the blank entry, so clearing the selection does not trigger a recount.
        /// </summary>
        private void cmbAMPM_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).SelectedIndex > 0)
            {
                PopulateXferDays();
            }
        }
    }
}
