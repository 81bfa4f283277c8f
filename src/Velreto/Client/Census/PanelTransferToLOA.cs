/*
 * Provides a WinForms panel for adding or editing a leave-of-absence transfer record for the
 * resident in the cached ClientContext. Initialize builds a one-row DataTable inside a DataSet,
 * binds the combo boxes to cached lookup tables, clears the fields and, for an existing span,
 * fills them from the parent panel's TransferTo and Activity rows. Save runs IsValid, copies the
 * field values (and, when editing, the record's original values) into that row, then asks the
 * server for CheckActivityState and CheckOccupancyPercent. Only when both allow it is the dataset
 * converted to server time and sent through SetActivity, an event queued and the parent told to
 * reload. SetReadOnly locks or unlocks the fields and keeps editmode in step, and Cancel either
 * refills from the cached row or reinitializes the parent. Edit, cancel, validation and save all
 * cast Parent to PanelResActivity, so the panel only works when hosted directly in one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Velreto.Client.EMR;
using Velreto.Client.CarePlan;
using System.Linq;


using Velreto.Client.Common;
using Velreto.Client.Census;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Implements iResActivityPanel. The control keeps its working data in ds and dtT, and its load
	/// state in SpanID, drCache and drActivity, all set up by Initialize.
	/// </summary>
	public class PanelTransferToLOA : CustomUserControl,iResActivityPanel
	{
		private System.Windows.Forms.GroupBox grpAddEdit;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Server proxy used for the three calls made during save: CheckActivityState,
		/// CheckOccupancyPercent and SetActivity.
		/// </summary>
		private Velreto.Server.Client objClient = new Velreto.Server.Client();
		/// <summary>
		/// The single-row payload table. Columns with the Orig prefix carry the values the record
		/// had when it was loaded, and are filled only when editing.
		/// </summary>
		private DataTable dtT;
		/// <summary>
		/// Wraps dtT. This whole dataset is what TZProcessDataSet converts and what SetActivity
		/// receives.
		/// </summary>
		private DataSet ds;
		private System.Windows.Forms.Label lblTransferDate;
		private System.Windows.Forms.Label lblTransferTime;
		private System.Windows.Forms.Label lblExpectedReturn;
		private System.Windows.Forms.Label lblAuthorizingClinician;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private System.Windows.Forms.TextBox txtTime;
		private CustomComboBox cmbAMPM;
		private CustomComboBox cmbAuthorizingClinician;
		private System.Windows.Forms.TextBox txtNotes;
		private System.Windows.Forms.Label lblNotes;
		private CustomComboBox cmbReason;
		private DateTimePickerCustom dtpBeginDate;
		private DateTimePickerCustom dtpExpectedReturn;
		/// <summary>
		/// True while the fields are editable. SetReadOnly sets it, and save and cancel clear it.
		/// </summary>
		bool editmode=false;
		/// <summary>
		/// 0 means a new record. Any other value is the TransferID of the record being edited,
		/// which is looked up in the parent's TransferTo table.
		/// </summary>
		private int SpanID;
		private System.Windows.Forms.Label lblAbsence;
		/// <summary>
		/// The TransferTo row loaded by PopulateUI. On save its values are copied into the Orig
		/// columns.
		/// </summary>
		private DataRow drCache;
		private System.Windows.Forms.Label label1;
		private CustomComboBox cmbDischargeReason;
		private System.Windows.Forms.Label label2;
		private CustomComboBox cmbMDSDischargeType;
		private VelretoButton btnHelp;
        private VelretoButton btnHelp2;
        /// <summary>
        /// The Activity row with TypeID 4 for this span. Its HasExNote flag is read and changed by
        /// the extended-note code, and its xTransferID is passed to the note dialog.
        /// </summary>
        private DataRow drActivity;
        /// <summary>
        /// Whether the record had an extended note when it was loaded. Only PopulateUI changes it,
        /// so it survives the note being pulled inline.
        /// </summary>
        private bool HadExtendedNote;
        private VelretoButton btnExtendedNote;
        /// <summary>
        /// Whether the extended note is still in use. It turns false once btnExtendedNote_Click
        /// brings the note into txtNotes.
        /// </summary>
        private bool HasExtendedNote;

		public PanelTransferToLOA()
		{
			// Only builds the controls. The panel has no ds or dtT until Initialize runs.
			InitializeComponent();
		}

		public bool EditMode
		{
			// Setting this does not lock or unlock any field, whereas SetReadOnly does both.
			get{ return editmode;}
			set{ editmode=value;}
		}

		public bool Initialize()
		{
			// A SpanID of 0 puts the panel into add mode.
			return Initialize(0);
		}

		public bool Initialize(int SpanID)
		{
            // The order below matters. The combos are bound before ClearUI, which positions each
            // one through its DataSource. PopulateUI needs SpanID set first.
            this.SpanID = SpanID;

			// The table name and column names form the payload read by SetActivity, so renaming
			// one changes what is sent.
			dtT = new DataTable("SetActivity");
			dtT.Columns.Add("TypeID", typeof(int));
			dtT.Columns.Add("EntityID", typeof(int));
			dtT.Columns.Add("xTransferID", typeof(int));
			dtT.Columns.Add("AuthorizingClinician", typeof(int));
			dtT.Columns.Add("ExpectedReturn", typeof(DateTime));
			dtT.Columns.Add("BeginDate", typeof(DateTime));
			dtT.Columns.Add("Notes", typeof(string));
			dtT.Columns.Add("EpisodeID", typeof(int));
			dtT.Columns.Add("SpanID", typeof(int));   
            dtT.Columns.Add("xAbsenceCodeID", typeof(int));
            dtT.Columns.Add("xMDSDischargeReasonID", typeof(int));

			dtT.Columns.Add("OrigAuthorizingClinician", typeof(int));
			dtT.Columns.Add("OrigExpectedReturn", typeof(DateTime));
			dtT.Columns.Add("OrigOrgUnitID", typeof(int));
			dtT.Columns.Add("OrigBeginDate", typeof(DateTime));
			dtT.Columns.Add("OrigNotes", typeof(String));
            dtT.Columns.Add("OrigxAbsenceCodeID", typeof(int));
            dtT.Columns.Add("xDischargeReasonID", typeof(int));
            dtT.Columns.Add("OrigxDischargeReasonID", typeof(int));
            dtT.Columns.Add("OrigxMDSDischargeReasonID", typeof(int));
            dtT.Columns.Add("FacilityID", typeof(int));

			ds = new DataSet();
			ds.Tables.Add(dtT);

			// The positions are fixed: 0 is blank, 1 is AM and 2 is PM. ClearUI and
			// cmbAMPM_OnLeave select by these indexes.
			cmbAMPM.Items.Clear();
			cmbAMPM.Items.Add("");
			cmbAMPM.Items.Add("AM");
			cmbAMPM.Items.Add("PM");

			// Limits the list to clinicians of the current org unit. For OrgUnitID 12 the filter
			// is "OrgUnitID = 12", and in add mode it becomes "OrgUnitID = 12 AND ActiveStatus >
			// -1".
			string sClinicianFilter ="OrgUnitID = " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString();
			// Inactive clinicians (ActiveStatus of -1 or below) are hidden only when adding. In
			// edit mode the full list is kept, so a record's stored clinician can still be
			// selected even if that clinician is now inactive.
			if (this.SpanID==0)
			{
				sClinicianFilter = sClinicianFilter + " AND ActiveStatus > -1";
			}
		
			// Sorted by ActiveStatus descending and then by name, so clinicians with a higher
			// status are listed first.
			cmbAuthorizingClinician.DataSource=new DataView(((DataSet)Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"], sClinicianFilter, "ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);
			cmbAuthorizingClinician.ValueMember="ClinicianID";
			cmbAuthorizingClinician.DisplayMember="ClinicianName";

			// Bound straight to the cached table rather than a view, so the reasons keep the
			// table's own order.
			cmbReason.DataSource = ((DataSet)Cache.GetCacheObject("ResidentActivitySupport")).Tables["xAbsenceCode"];
			cmbReason.ValueMember = "xAbsenceCodeID";
			cmbReason.DisplayMember = "Description";

            // An unfiltered view whose only job is to sort the discharge reasons by Description.
            cmbDischargeReason.DataSource = new DataView(((DataSet)Cache.GetCacheObject("ResidentActivitySupport")).Tables["xDischargeReason"], "", "Description", DataViewRowState.CurrentRows);
            cmbDischargeReason.DisplayMember = "Description";
            cmbDischargeReason.ValueMember = "xDischargeReasonID";

            cmbMDSDischargeType.DataSource = ((DataSet)Cache.GetCacheObject("ResidentActivitySupport")).Tables["xMDSDischargeReason"];
            cmbMDSDischargeType.DisplayMember = "Description";
            cmbMDSDischargeType.ValueMember = "xMDSDischargeReasonID";

            // Add mode ends up with blank fields here. Edit mode fills over them in PopulateUI.
            ClearUI();
			ds.Clear();
			PopulateUI();

			// Initialize must end with exactly one row in dtT, because btnSave_Click writes into
			// dtT.Rows[0]. It is added after ds.Clear(), so that clear cannot remove it, and it
			// carries SpanID: 0 for an add, the existing TransferID for an edit.
			DataRow dr = dtT.NewRow();
			dr["SpanID"] = SpanID;
			dtT.Rows.Add(dr);

            return true;
		}

		/// <summary>
		/// Resets only the input values. The extended-note state, the labels and the read-only
		/// state are left as they are.
		/// </summary>
		private void ClearUI()
		{
			dtpBeginDate.Text="";
			txtTime.Text="";
            // Index 0 is the blank entry added in Initialize.
            cmbAMPM.SelectedIndex = 0;
			dtpExpectedReturn.Text="";
		
			//Force Update Bindings
			cmbAuthorizingClinician.BindingContext[cmbAuthorizingClinician.DataSource].Position=0;
			// Moving the binding position to 0 before setting SelectedIndex to -1 makes the bound
			// combo actually drop its selection instead of keeping a stale one.
			cmbAuthorizingClinician.SelectedIndex = -1;
            cmbReason.BindingContext[cmbReason.DataSource].Position = 0;
            cmbReason.SelectedIndex = -1;

            cmbDischargeReason.BindingContext[cmbDischargeReason.DataSource].Position = 0;
            cmbDischargeReason.SelectedIndex = -1;

			txtNotes.Text="";
            // Index 0 is used here, whereas the other lists are left with no selection.
            cmbMDSDischargeType.SelectedIndex = 0;
		}

		//populate data
		private void PopulateUI()
		{
			// Edit mode only. This path expects Parent to be a PanelResActivity whose dsActivity
			// holds a TransferTo row for SpanID.
			if(SpanID>0)
			{

				DataSet dsA = ((PanelResActivity)Parent).dsActivity;
				// Rows.Find needs a primary key on TransferTo, so the key is set here before the
				// lookup on SpanID.
				dsA.Tables["TransferTo"].PrimaryKey=new DataColumn[] {dsA.Tables["TransferTo"].Columns["TransferID"]};
				drCache = dsA.Tables["TransferTo"].Rows.Find(SpanID);

                // BeginDate is cast directly, so the loaded row must have a value there.
                DateTime dt = (DateTime)drCache["BeginDate"];

                // The date control receives text in MM/dd/yyyy form, the same form used for
                // ExpectedReturn below.
                dtpBeginDate.Text = dt.ToString("MM/dd/yyyy");
                // The time is shown in 12-hour form, with the half of the day put in cmbAMPM. For
                // example, 14:05 shows as "02:05" with "PM".
                txtTime.Text = dt.ToString("hh:mm");
                cmbAMPM.Text = dt.Hour >= 12 ? "PM" : "AM";

                if (drCache["ExpectedReturn"] is DBNull)
				{
					dtpExpectedReturn.Text="";
				}
				else
				{
					dtpExpectedReturn.Text=((DateTime)drCache["ExpectedReturn"]).ToString("MM/dd/yyyy");
				}

				// An exception from setting the selection is swallowed, and loading goes on with
				// the combo unchanged. The same applies to the two discharge combos below.
				try
				{
					this.cmbAuthorizingClinician.SelectedValue=drCache["AuthorizingClinician"];
				}
				catch{}

                try
                {
                    this.cmbDischargeReason.SelectedValue = drCache["xDischargeReasonID"];
                }
                catch { }

                try
                {
                    this.cmbMDSDischargeType.SelectedValue = drCache["xMDSDischargeReasonID"];
                }
                catch { }

				// Unlike the combos above, this assignment is not guarded, so an exception here
				// leaves PopulateUI.
				this.cmbReason.SelectedValue = drCache["xAbsenceCodeID"];

				// Look for extended note
                DataRow[] drs = dsA.Tables["Activity"].Select("SpanID = " + SpanID + " AND TypeID = 4");
				// This expects the activity table to hold a row with TypeID 4 for this span.
				// drActivity is also used later by btnExtendedNote_Click.
				drActivity = drs[0];

				// HasExNote is read as an int. Only the value 1 switches the panel to
				// extended-note mode.
				if ((int)drActivity["HasExNote"] == 1)
				{
					HadExtendedNote = true;
					HasExtendedNote = true;
					btnExtendedNote.Visible = true;
					// The 600 in this message matches txtNotes.MaxLength.
					lblNotes.Text = "Note Exceeds 600 Characters. Please see extended note.";
					txtNotes.Text = "";
				}
				else
				{
					HadExtendedNote = false;
					HasExtendedNote = false;
					btnExtendedNote.Visible = false;
					lblNotes.Text = "Notes";
					this.txtNotes.Text = drCache["Notes"].ToString();
				}
			}
			else
			{
				// A new record never starts with an extended note, so the button stays hidden.
				HadExtendedNote = false;
				HasExtendedNote = false;
				btnExtendedNote.Visible = false;
				lblNotes.Text = "Notes";
			}
		}

		/// <summary>
		/// Does nothing beyond resetting the cursor when IsValid fails. Otherwise it fills the
		/// single payload row and lets the server checks decide whether SetActivity is called.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			if(IsValid())
			{
				// The row is reused on every save attempt, and each field is written again, so a
				// retry overwrites the earlier values.
				DataRow dr = dtT.Rows[0];
				// These constants are fixed for this panel. They match the 4 and 2 passed to
				// CheckActivityState and the TypeID 4 used to find drActivity.
				dr["TypeID"] = 4;
				dr["xTransferID"] = 2;
                try
                {
                    // The parser gets the date, time and AM/PM joined together, for example
                    // "03/04/2024 02:05PM". If that does not parse, for instance because the time
                    // is blank, only the date is used, which gives midnight of that day.
                    dr["BeginDate"] = DateTime.Parse(dtpBeginDate.Text + " " + txtTime.Text + cmbAMPM.Text);
                }
                catch
                {
                    dr["BeginDate"] = DateTime.Parse(dtpBeginDate.Text);
                }

				// An expected return date that is empty or does not parse is stored as DBNull
				// rather than stopping the save.
				try{dr["ExpectedReturn"] = DateTime.Parse(dtpExpectedReturn.Text);}
				catch{dr["ExpectedReturn"] = DBNull.Value;}

				// If the assignment throws, 0 is stored instead. The two reason combos below are
				// handled the same way.
				try{dr["AuthorizingClinician"]=cmbAuthorizingClinician.SelectedValue;}
				catch{dr["AuthorizingClinician"]=0;}

				// Episode and entity come from the cached ClientContext, not from the loaded
				// record, for both add and edit.
				dr["EpisodeID"] = ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID;
				dr["EntityID"] = ((ClientContext)Cache.GetCacheObject("ClientContext")).ID;
				try{dr["xAbsenceCodeID"]=cmbReason.SelectedValue;}
				catch{dr["xAbsenceCodeID"]=0;}

                try { dr["xDischargeReasonID"] = cmbDischargeReason.SelectedValue; }
                catch { dr["xDischargeReasonID"] = 0; }

                try { dr["xMDSDischargeReasonID"] = cmbMDSDischargeType.SelectedValue; }
                catch { dr["xMDSDischargeReasonID"] = 0; }

                // FacilityID is the current org unit from SecurityContext, the same value used to
                // filter clinicians.
                dr["FacilityID"] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;

                // Set for both modes. The edit branch below may replace it with an empty string.
                dr["Notes"] = txtNotes.Text;

				// In add mode every Orig column stays DBNull.
				if(SpanID!=0)
				{
					dr["OrigBeginDate"] = drCache["BeginDate"];
					dr["OrigOrgUnitID"] = drCache["OrgUnitID"];
					dr["OrigxAbsenceCodeID"] = drCache["xAbsenceCodeID"];
                    dr["OrigxDischargeReasonID"] = drCache["xDischargeReasonID"];
                    dr["OrigExpectedReturn"] = drCache["ExpectedReturn"];
                    dr["OrigAuthorizingClinician"] = drCache["AuthorizingClinician"];
                    dr["OrigxMDSDischargeReasonID"] = drCache["xMDSDischargeReasonID"];

					// While the extended note is still in use, both Notes and OrigNotes go out
					// empty. That way the short inline text is neither compared nor saved over the
					// extended note. Once the extended note has been pulled back into txtNotes,
					// HasExtendedNote is false and the typed text is sent.
					if (HadExtendedNote && HasExtendedNote)
					{
						dr["OrigNotes"] = "";
						dr["Notes"] = "";
					}
					else
					{
						dr["OrigNotes"] = drCache["Notes"];
						dr["Notes"] = txtNotes.Text;
					}
				}

				// The begin date is converted from facility time to server time before the state
				// check, which is also how the server stores it. Codes -1, -2 and -30 to -33 stop
				// the save with a message. Any other nonzero code ends the switch silently without
				// saving.
				int retval = objClient.CheckActivityState(4,2,(int)dr["EpisodeID"],CommonFunctions.TZConvertDate((DateTime)dr["BeginDate"], "facility", "server"),((ClientContext)Cache.GetCacheObject("ClientContext")).ID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,(int)(dr["EpisodeID"]),(((SecurityContext)Cache.GetCacheObject("SecurityContext"))).GenerateKey());

                switch (retval)
                {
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
                        // The occupancy check runs only after the state check returns 0. A result
                        // of 1 asks the user to confirm. Answering No leaves the switch, so
                        // nothing is saved.
                        int isDSHS = objClient.CheckOccupancyPercent(CommonFunctions.TZConvertDate((DateTime)dr["BeginDate"], "facility", "server"),((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, (int)dr["EpisodeID"], 8, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                        if (isDSHS == 1)
                        {
                            if (MessageBox.Show("Warning: The occupancy percent is below the state defined value. Continue with transfer?", "Occupancy Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            {
                                Cursor.Current = Cursors.Default;
                                break;
                            }
                        }

                        // DateTime.MinValue marks "no expected return". The event then gets an
                        // empty ExpectedReturn instead of a date.
                        DateTime dtDT = DateTime.MinValue;
                        try
                        {
                            // A DBNull ExpectedReturn turns into an empty string here, so Parse
                            // throws and dtDT stays DateTime.MinValue.
                            dtDT = DateTime.Parse(dr["ExpectedReturn"].ToString());
                        }
                        catch { }
                        // strBeginDT must be built before TZProcessDataSet converts the dataset to
                        // server time, so that the queued event carries the facility-local time
                        // the user entered.
                        string strBeginDT = DateTime.Parse(dr["BeginDate"].ToString()).ToString("MM/dd/yyyy hh:mm tt");

                        CommonFunctions.TZProcessDataSet(ds, "facility", "server");

                        try
                        {

                            // The first row of the result carries ReturnValue and
                            // AcuityUpdateSuccess.
                            DataTable dtResults = objClient.SetActivity(ds, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                            // A ReturnValue of -1 means the record changed underneath this user.
                            // In that case the parent is refreshed and nothing is queued. Any
                            // other value is treated as the saved record's ID and is handed to the
                            // parent as iCurrentID.
                            int rcode = (int)dtResults.Rows[0]["ReturnValue"];
                            // Cleared before ReturnValue is checked, so even the -1 path leaves
                            // the panel out of edit mode.
                            editmode = false;

                            if (rcode == -1)
                            {
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show("Warning: Another user has made changes to this record. Please refresh.");
                                ((PanelResActivity)Parent).OnDataChanged();
                                break;
                            }

                            // If acuity updates failed, let the user know
                            if (!Convert.ToBoolean(dtResults.Rows[0]["AcuityUpdateSuccess"]))
                            {
                                MessageBox.Show("The record was updated but an error occurred when updating the acuity levels for this resident. Please check the server log for more details.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            string sTransferTo = "";
                            string strDischargeReason = "";
                            string strMDSDischargeReason = "";
                            string strReason = "";

                            // Commas are removed from the descriptions because the event data is a
                            // comma-separated list of key=value pairs. A stray comma would split a
                            // field in two.
                            try
                            {
                                // The selected item is a DataRowView because the combo is bound to
                                // a view or table. With nothing selected the cast or lookup
                                // throws, and the description stays empty.
                                strDischargeReason = ((DataRowView)cmbDischargeReason.SelectedItem)["Description"].ToString().Replace(",", "");
                            }
                            catch { }
                            try
                            {
                                strMDSDischargeReason = ((DataRowView)cmbMDSDischargeType.SelectedItem)["Description"].ToString().Replace(",", "");
                            }
                            catch { }

                            // For a new record with no return date, the result starts
                            // "EditType=Add,TransferTo=,TransferReason=,TransferType=LOA" and ends
                            // "ExpectedReturn=".
                            string sData = EMR.Common.BuildEventData(
                                "EditType=" + (SpanID > 0 ? "Edit" : "Add") +

                                ",TransferTo=" + sTransferTo +
                                ",TransferReason=" + strReason +
                                ",TransferType=LOA" +

                                ",TransferToID=" +
                                ",TransferReasonID=" +
                                ",DateTime=" + strBeginDT +
                                ",DischargeReason=" + strDischargeReason +
                                ",DischargeReasonID=" + dr["xDischargeReasonID"].ToString() +
                                ",DischargeType=" + strMDSDischargeReason +
                                ",DischargeTypeID=" + dr["xMDSDischargeReasonID"].ToString() +
                                ",ExpectedReturn=" + (dtDT == DateTime.MinValue ? "" : dtDT.ToString("MM/dd/yyyy hh:mm tt"))
                            );

                            // An event is queued only after SetActivity succeeds with a
                            // ReturnValue other than -1.
                            EMR.Common.InsertQueue(34, sData);

                            // The working dataset is emptied once the event is queued. The parent
                            // then reloads through OnDataChanged.
                            ds.Clear();
                            ((PanelResActivity)Parent).iCurrentID = rcode;
                            ((PanelResActivity)Parent).iType = 4;

                            ((PanelResActivity)Parent).OnDataChanged();
                        }
                        catch (Exception ex)
                        {
                            // Any exception from the server call onward is shown in this error
                            // form. The parent is not refreshed in that case.
                            Velreto.Client.Common.frmUnityError temp = new Velreto.Client.Common.frmUnityError();
                            temp.Initialize(ex);
                            temp.ShowDialog();
                        }
                        break;
                }
			}

			// Runs on every path, including a failed validation or a No answer to a prompt.
			Cursor.Current = Cursors.Default;
		}

		/// <summary> 
		/// Clean up any resources being used.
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
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.grpAddEdit = new System.Windows.Forms.GroupBox();
            this.btnExtendedNote = new Velreto.Client.Common.VelretoButton();
            this.btnHelp2 = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnHelp = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.cmbMDSDischargeType = new Velreto.Client.Common.CustomComboBox();
            this.cmbDischargeReason = new Velreto.Client.Common.CustomComboBox();
            this.dtpExpectedReturn = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.cmbAuthorizingClinician = new Velreto.Client.Common.CustomComboBox();
            this.cmbReason = new Velreto.Client.Common.CustomComboBox();
            this.cmbAMPM = new Velreto.Client.Common.CustomComboBox();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblNotes = new System.Windows.Forms.Label();
            this.lblAuthorizingClinician = new System.Windows.Forms.Label();
            this.lblAbsence = new System.Windows.Forms.Label();
            this.lblExpectedReturn = new System.Windows.Forms.Label();
            this.lblTransferTime = new System.Windows.Forms.Label();
            this.lblTransferDate = new System.Windows.Forms.Label();
            this.grpAddEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAddEdit
            // 
            this.grpAddEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAddEdit.Controls.Add(this.btnExtendedNote);
            this.grpAddEdit.Controls.Add(this.btnHelp2);
            this.grpAddEdit.Controls.Add(this.btnSave);
            this.grpAddEdit.Controls.Add(this.btnHelp);
            this.grpAddEdit.Controls.Add(this.btnCancel);
            this.grpAddEdit.Controls.Add(this.cmbMDSDischargeType);
            this.grpAddEdit.Controls.Add(this.cmbDischargeReason);
            this.grpAddEdit.Controls.Add(this.dtpExpectedReturn);
            this.grpAddEdit.Controls.Add(this.dtpBeginDate);
            this.grpAddEdit.Controls.Add(this.txtNotes);
            this.grpAddEdit.Controls.Add(this.cmbAuthorizingClinician);
            this.grpAddEdit.Controls.Add(this.cmbReason);
            this.grpAddEdit.Controls.Add(this.cmbAMPM);
            this.grpAddEdit.Controls.Add(this.txtTime);
            this.grpAddEdit.Controls.Add(this.label2);
            this.grpAddEdit.Controls.Add(this.label1);
            this.grpAddEdit.Controls.Add(this.lblNotes);
            this.grpAddEdit.Controls.Add(this.lblAuthorizingClinician);
            this.grpAddEdit.Controls.Add(this.lblAbsence);
            this.grpAddEdit.Controls.Add(this.lblExpectedReturn);
            this.grpAddEdit.Controls.Add(this.lblTransferTime);
            this.grpAddEdit.Controls.Add(this.lblTransferDate);
            this.grpAddEdit.Location = new System.Drawing.Point(0, 8);
            this.grpAddEdit.Name = "grpAddEdit";
            this.grpAddEdit.Size = new System.Drawing.Size(784, 309);
            this.grpAddEdit.TabIndex = 0;
            this.grpAddEdit.TabStop = false;
            this.grpAddEdit.Text = "Transfer To Leave of Absence";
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
            this.btnExtendedNote.TabIndex = 25;
            this.btnExtendedNote.UseVisualStyleBackColor = false;
            this.btnExtendedNote.Click += new System.EventHandler(this.btnExtendedNote_Click);
            // 
            // btnHelp2
            // 
            this.btnHelp2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnHelp2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp2.Icon = "help_24";
            this.btnHelp2.Location = new System.Drawing.Point(254, 122);
            this.btnHelp2.Name = "btnHelp2";
            this.btnHelp2.ReadOnlyDisabled = false;
            this.btnHelp2.Size = new System.Drawing.Size(32, 30);
            this.btnHelp2.TabIndex = 17;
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
            this.btnHelp.Location = new System.Drawing.Point(470, 74);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.ReadOnlyDisabled = false;
            this.btnHelp.Size = new System.Drawing.Size(32, 30);
            this.btnHelp.TabIndex = 16;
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
            this.cmbMDSDischargeType.Size = new System.Drawing.Size(232, 21);
            this.cmbMDSDischargeType.TabIndex = 7;
            // 
            // cmbDischargeReason
            // 
            this.cmbDischargeReason.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDischargeReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDischargeReason.Location = new System.Drawing.Point(264, 80);
            this.cmbDischargeReason.Name = "cmbDischargeReason";
            this.cmbDischargeReason.Size = new System.Drawing.Size(200, 21);
            this.cmbDischargeReason.TabIndex = 6;
            // 
            // dtpExpectedReturn
            // 
            this.dtpExpectedReturn.AccessibleName = "Expected Return";
            this.dtpExpectedReturn.Location = new System.Drawing.Point(296, 32);
            this.dtpExpectedReturn.LowCalendar = 0;
            this.dtpExpectedReturn.MonthOnly = false;
            this.dtpExpectedReturn.Name = "dtpExpectedReturn";
            this.dtpExpectedReturn.Size = new System.Drawing.Size(136, 24);
            this.dtpExpectedReturn.TabIndex = 3;
            // 
            // dtpBeginDate
            // 
            this.dtpBeginDate.AccessibleName = "Transfer Date";
            this.dtpBeginDate.Location = new System.Drawing.Point(16, 32);
            this.dtpBeginDate.LowCalendar = 0;
            this.dtpBeginDate.MonthOnly = false;
            this.dtpBeginDate.Name = "dtpBeginDate";
            this.dtpBeginDate.Size = new System.Drawing.Size(120, 24);
            this.dtpBeginDate.TabIndex = 0;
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
            this.txtNotes.TabIndex = 8;
            // 
            // cmbAuthorizingClinician
            // 
            this.cmbAuthorizingClinician.AccessibleName = "Authorizing Clinician";
            this.cmbAuthorizingClinician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAuthorizingClinician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAuthorizingClinician.Location = new System.Drawing.Point(448, 32);
            this.cmbAuthorizingClinician.Name = "cmbAuthorizingClinician";
            this.cmbAuthorizingClinician.Size = new System.Drawing.Size(250, 21);
            this.cmbAuthorizingClinician.TabIndex = 4;
            // 
            // cmbReason
            // 
            this.cmbReason.AccessibleName = "Reason";
            this.cmbReason.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReason.Location = new System.Drawing.Point(16, 80);
            this.cmbReason.Name = "cmbReason";
            this.cmbReason.Size = new System.Drawing.Size(232, 21);
            this.cmbReason.TabIndex = 5;
            // 
            // cmbAMPM
            // 
            this.cmbAMPM.AccessibleName = "Transfer Date";
            this.cmbAMPM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAMPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAMPM.Location = new System.Drawing.Point(216, 32);
            this.cmbAMPM.Name = "cmbAMPM";
            this.cmbAMPM.Size = new System.Drawing.Size(56, 21);
            this.cmbAMPM.TabIndex = 2;
            this.cmbAMPM.Leave += new System.EventHandler(this.cmbAMPM_OnLeave);
            // 
            // txtTime
            // 
            this.txtTime.AccessibleName = "Transfer Date";
            this.txtTime.Location = new System.Drawing.Point(144, 32);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(72, 20);
            this.txtTime.TabIndex = 1;
            this.txtTime.Leave += new System.EventHandler(this.Time_OnLeave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Discharge Type";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(264, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Discharge Reason";
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Location = new System.Drawing.Point(16, 159);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(35, 13);
            this.lblNotes.TabIndex = 15;
            this.lblNotes.Text = "Notes";
            // 
            // lblAuthorizingClinician
            // 
            this.lblAuthorizingClinician.AutoSize = true;
            this.lblAuthorizingClinician.Location = new System.Drawing.Point(448, 16);
            this.lblAuthorizingClinician.Name = "lblAuthorizingClinician";
            this.lblAuthorizingClinician.Size = new System.Drawing.Size(101, 13);
            this.lblAuthorizingClinician.TabIndex = 9;
            this.lblAuthorizingClinician.Text = "Authorizing Clinician";
            // 
            // lblAbsence
            // 
            this.lblAbsence.AutoSize = true;
            this.lblAbsence.Location = new System.Drawing.Point(16, 64);
            this.lblAbsence.Name = "lblAbsence";
            this.lblAbsence.Size = new System.Drawing.Size(92, 13);
            this.lblAbsence.TabIndex = 7;
            this.lblAbsence.Text = "Reason for Leave";
            // 
            // lblExpectedReturn
            // 
            this.lblExpectedReturn.AutoSize = true;
            this.lblExpectedReturn.Location = new System.Drawing.Point(296, 16);
            this.lblExpectedReturn.Name = "lblExpectedReturn";
            this.lblExpectedReturn.Size = new System.Drawing.Size(87, 13);
            this.lblExpectedReturn.TabIndex = 5;
            this.lblExpectedReturn.Text = "Expected Return";
            // 
            // lblTransferTime
            // 
            this.lblTransferTime.AutoSize = true;
            this.lblTransferTime.Location = new System.Drawing.Point(144, 16);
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
            // PanelTransferToLOA
            // 
            this.AccessibleName = "Transfer To";
            this.Controls.Add(this.grpAddEdit);
            this.Name = "PanelTransferToLOA";
            this.Size = new System.Drawing.Size(784, 320);
            this.VisibleChanged += new System.EventHandler(this.panel_VisibleChanged);
            this.grpAddEdit.ResumeLayout(false);
            this.grpAddEdit.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Only an editing session asks before discarding. For an existing record the fields
			// are refilled from the cached row and locked again. For a new record the parent panel
			// is reinitialized instead.
			if(editmode)
			{
				if (DialogResult.No == MessageBox.Show("Are you sure you wish to discard your changes?","Discard Changes?",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
				{
					return;
				}
			}

			editmode=false;
			if(SpanID!=0)
			{
				// btnExtendedNote_Click may have set HasExNote to 0 on the shared Activity row.
				// Putting back 1 lets PopulateUI restore extended-note mode.
				if (HadExtendedNote)
				{
					drActivity["HasExNote"] = 1;
				}
				this.ClearUI();
				this.PopulateUI();
				// This call also sets editmode to false again.
				SetReadOnly(true);
				((PanelResActivity)Parent).ResetMenuButtonAccess("Transfer To");
			}
			else
			{
				((PanelResActivity)Parent).Initialize();
			}
		}

		/// <summary>
		/// Field errors are gathered into one message. The bed-hold prompt runs only after every
		/// field check has passed.
		/// </summary>
		private bool IsValid()
		{
			bool bFlag = true;
			string strMsg = "";

			//make sure the fields are valid
            if (dtpExpectedReturn.Text.Length > 0 && !dtpExpectedReturn.CheckValidDate())
            {
                bFlag = false;
                strMsg += "Invalid Expected Return Date\n";
            }

			if (dtpBeginDate.Text.Length == 0)
			{
				bFlag = false;
				strMsg += "Begin Date Required\n";
			}
			else if (!dtpBeginDate.CheckValidDate())
			{
				bFlag = false;
				strMsg += "Invalid Begin Date\n";
			}

			// The time is checked whatever the date checks found, so the message lists every field
			// error at once.
			if(!Format.CheckTime(txtTime.Text))
			{
				bFlag = false;
				strMsg += "Invalid Time\n";
			}

			if(!bFlag)
			{
				MessageBox.Show(strMsg, "Error: Transfer");
			}

            if (bFlag)
            {
                try
                {
                    // Only the first BedHoldInfo row is read.
                    DataSet dsA = ((PanelResActivity)Parent).dsActivity;
                    // The prompt appears only for PayorID 8 with 9 or more LOA days used. If any
                    // bed-hold data is missing or malformed, the exception is swallowed, and the
                    // save continues without asking.
                    if (Convert.ToInt32(dsA.Tables["BedHoldInfo"].Rows[0]["PayorID"].ToString()) == 8 && Convert.ToInt32(dsA.Tables["BedHoldInfo"].Rows[0]["LOADays"].ToString()) >= 9)
                    {
                        string strMsg1 = "This NY Medicaid resident has used " + dsA.Tables["BedHoldInfo"].Rows[0]["LOADays"].ToString() + " leave of absence bed hold days during the period between ";
                        // Both period dates are shown in MM/dd/yyyy form.
                        strMsg1 += DateTime.Parse(dsA.Tables["BedHoldInfo"].Rows[0]["PeriodBegin"].ToString()).ToString("MM/dd/yyyy") + " and " + DateTime.Parse(dsA.Tables["BedHoldInfo"].Rows[0]["PeriodEnd"].ToString()).ToString("MM/dd/yyyy") + ". Do you want to continue with the transfer?";

                        if (DialogResult.No == MessageBox.Show(strMsg1, "Continue with transfer?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // A No answer makes IsValid return false, so btnSave_Click saves
                            // nothing.
                            bFlag = false;
                        }
                    }
                }
                catch { }
            }

			return bFlag;
		}

		public void SetReadOnly(bool bIsReadOnly)
		{
			// Passes no control collection. The overload below changes the same fixed set of
			// controls either way.
			SetReadOnly(null, bIsReadOnly);
		}

		public void SetReadOnly(System.Windows.Forms.Control.ControlCollection pNull, bool bFlag)
		{
			// true locks the inputs and disables Save and Cancel. false unlocks them all.
			dtpBeginDate.SetReadOnly(bFlag);
			dtpBeginDate.TabStop = !bFlag;
			this.txtTime.ReadOnly = bFlag;
			this.txtTime.TabStop = !bFlag;
			this.cmbAMPM.Enabled = !bFlag;
			dtpExpectedReturn.SetReadOnly(bFlag);
			dtpExpectedReturn.TabStop = !bFlag;
			this.cmbReason.Enabled = !bFlag;
			this.cmbAuthorizingClinician.Enabled = !bFlag;
            cmbDischargeReason.Enabled = !bFlag;
            cmbMDSDischargeType.Enabled = !bFlag;
			this.txtNotes.ReadOnly = bFlag;
			this.txtNotes.TabStop = !bFlag;
			btnSave.Enabled = !bFlag;
			btnCancel.Enabled = !bFlag;

            // When the extended note button is showing, txtNotes is disabled while editing. This
            // keeps the note changed only through the extended note dialog.
            if (btnExtendedNote.Visible)
            {
                btnExtendedNote.Enabled = !bFlag;
                this.txtNotes.Enabled = bFlag;
            }

			// editmode always mirrors the inverse of the read-only state, and btnCancel_Click
			// relies on it to decide whether to confirm.
			editmode = !bFlag;
		}

		private void Time_OnLeave(object sender, EventArgs e)
		{
			// The time text is reformatted only when it already passes CheckTime. Invalid text is
			// left as typed so that IsValid can report it.
			if(Velreto.Client.Common.Format.CheckTime(((TextBox)sender).Text))
			{
				((TextBox)sender).Text = Velreto.Client.Common.Format.TextTime(((TextBox)sender).Text);
			}
		}

		private void cmbAMPM_OnLeave(object sender, EventArgs e)
		{
            // An AM/PM left blank becomes "AM" when the combo loses focus. Index 1 is "AM" in the
            // list built by Initialize.
            if (((ComboBox)sender).SelectedIndex == 0)
			{
                ((ComboBox)sender).SelectedIndex = 1;
			}
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			// Both help buttons open the same help file at different anchors.
			Help.ShowHelp(this, "help/6NHelp.chm", HelpNavigator.Topic, "Add___Edit___Delete_a_Leave_of_Absence.htm#TransferStatus");
		}

		private void btnHelp2_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(this, "help/6NHelp.chm", HelpNavigator.Topic, "Add___Edit___Delete_a_Leave_of_Absence.htm#DischargeType");
		}

		private void btnNote_Click(object sender, EventArgs e)
		{
            // The dialog is editable unless CheckAccess reports the read-only level for "Transfer
            // To" and "Progress Note".
            Velreto.Client.CarePlan.frmComments frmComments = new Velreto.Client.CarePlan.frmComments();
            frmComments.Initialize((int)CommentType.LOA, (ClientContext)Cache.GetCacheObject("ClientContext"),
                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Transfer To", "Progress Note", 0, false) == (int)SecurityContext.ModuleSecurity.RO ? false : true);
            frmComments.StartPosition = FormStartPosition.CenterParent;
            frmComments.ShowDialog(this.ParentForm);
		}

        private void btnExtendedNote_Click(object sender, EventArgs e)
        {
            FormExNote f = new FormExNote();
            // The dialog gets the panel name, xTransferID plus 200 (202 when xTransferID is 2) and
            // the SpanID. This relies on drActivity, which is set only in edit mode.
            f.Initialize(this.Name, (int)drActivity["xTransferID"] + 200, this.SpanID, 0, 0);
            f.Visible = false;
            f.ShowDialog(this);
            // NewNote is read after the modal dialog closes. Its Length is used next, so it must
            // not be null.
            string Note = f.NewNote;
            
            // An empty result means the dialog was closed without bringing back a note, and the
            // extended-note state is left alone. A non-empty note moves into txtNotes.
            // HadExtendedNote stays true while HasExtendedNote turns false, so the save path sends
            // the text.
            if (Note.Length > 0)
            {
                HasExtendedNote = false;
                // Changing the shared Activity row lets btnCancel_Click tell that the flag needs
                // putting back.
                drActivity["HasExNote"] = 0;
                txtNotes.Text = Note;
                txtNotes.Enabled = true;
                btnExtendedNote.Visible = false;
                lblNotes.Text = "Notes";
            }
        }

        private void panel_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the panel is shown, the extended note button starts disabled. It is
            // enabled again only through SetReadOnly(false).
            if (this.Visible)
            {
                if (this.btnExtendedNote.Visible)
                {
                    this.btnExtendedNote.Enabled = false;
                }
            }
        }
	}
}
