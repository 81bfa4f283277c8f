/*
 * Splits an episode at a transfer. The caller supplies the activity DataSet and the IDs of the
 * transfer-out and transfer-back rows. Initialize binds the combos from cached support tables,
 * then reloads diagnoses, resets the controls and fills them from the TransferTo and Activity
 * rows. Save runs IsValid, asks for confirmation when the Diagnosis table is empty, converts the
 * discharge moment from facility time to server time and calls ActivitySplitEpisode. State passes
 * between steps through fields: dsDiagnosis comes from RefreshDiagnosis, and drActivity and DRG_ID
 * come from PopulateUI, and btnSave_Click reads all three.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Velreto.ServerProxy;

using Velreto.Client.Common;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Dialog that splits a resident's episode at a transfer. It loads the discharge details from
	/// the transfer-out row, requires a date, time and reason, and warns before saving without a
	/// discharge diagnosis.
	/// </summary>
	public class FormSplitEpisode : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
	
		/// <summary>
		/// Used both as the SpanID of the transfer-out Activity row and as the TransferID key of
		/// its TransferTo row.
		/// </summary>
		private int TransferOutID;
		/// <summary>
		/// SpanID of the Activity row whose DRG_ID is sent with the split.
		/// </summary>
		private int TransferBackID;
		/// <summary>
		/// Set by PopulateUI from the transfer-out row's Parent column; Save reads Parent again
		/// from drActivity.
		/// </summary>
		private int EpisodeID;
		/// <summary>
		/// Serves RefreshDiagnosis; btnSave_Click creates its own local client instead.
		/// </summary>
		private Velreto.Server.Client objClient = new Velreto.Server.Client();

		private DataSet dsActivity;
		/// <summary>
		/// Replaced on each RefreshDiagnosis call; the row count of its Diagnosis table drives both
		/// the label colour and the Save prompt.
		/// </summary>
		public DataSet dsDiagnosis;
		/// <summary>
		/// The transfer-out Activity row, left null if PopulateUI finds none; Save dereferences it
		/// for Parent.
		/// </summary>
		private DataRow drActivity;

		/// <summary>
		/// Holds the server's result from the split. It is set only when the call succeeds, so read
		/// it only after DialogResult.OK.
		/// </summary>
		public int ReturnVal;
		/// <summary>
		/// Sent to the server as is, including the 0 fallback.
		/// </summary>
		private int DRG_ID;
		/// <summary>
		/// A new edit dialog is created on every Diagnosis click.
		/// </summary>
		private FormDiagnosisDischargeEdit frmSearch;
		#region Controls
		private Velreto.Client.Common.CustomComboBox cmbDischargeDisposition;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnExtendedNote;
		private Velreto.Client.Common.VelretoButton btnHelp2;
		private Velreto.Client.Common.VelretoButton btnHelp;
		private Velreto.Client.Common.CustomComboBox cmbMDSDischargeType;
		private System.Windows.Forms.Label label1;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.CustomComboBox cmbAMPM;
		private System.Windows.Forms.TextBox txtTime;
		private Velreto.Client.Common.DateTimePickerCustom dtpEndDate;
		private Velreto.Client.Common.VelretoButton btnDiagnosis;
		private System.Windows.Forms.Label lblDiagnosis;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private Velreto.Client.Common.CustomComboBox cmbDischargeTo;
		private System.Windows.Forms.TextBox txtDischargeNum;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label10;
		private Velreto.Client.Common.CustomComboBox cmbClinician;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label label6;
		private Velreto.Client.Common.CustomComboBox cmbReason;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		#endregion

		/// <summary>
		/// Builds the controls only; dsActivity and the IDs stay unset until Initialize runs.
		/// </summary>
		public FormSplitEpisode()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Must be called before the dialog is shown. The combos have to be bound here before
		/// ClearUI sets SelectedIndex on them.
		/// </summary>
		public void Initialize(DataSet dsActivity, int TransferOutID, int TransferBackID)
		{	
			this.TransferOutID = TransferOutID;
			this.TransferBackID = TransferBackID;
			this.dsActivity = dsActivity;

			#region Prepare Combos
		
			//AMPM Combo
			cmbAMPM.Items.Clear();
			// The blank first entry lets index 0 mean "no AM/PM". On Save a blank value is read as
			// AM.
			cmbAMPM.Items.Add("");
			cmbAMPM.Items.Add("AM");
			cmbAMPM.Items.Add("PM");

			//Discharge To Combo
			cmbDischargeTo.DataSource = new DataView(((DataSet)Cache.GetCacheObject("OrgUnitSupport")).Tables["ExternalOrgUnit"], "OrgUnitID = " + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, "Name", DataViewRowState.CurrentRows);
			cmbDischargeTo.DisplayMember = "Name";
			cmbDischargeTo.ValueMember = "ExternalOrgUnitID";
			
			//Discharging Clinician Combo
			string filter = "OrgUnitID = " + ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
			// Hides clinicians whose ActiveStatus is -1 or lower. The sort puts the highest status
			// first.
			filter += " AND ActiveStatus > -1";
			cmbClinician.DataSource = new DataView(((DataSet)Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"],filter, "ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);
			cmbClinician.DisplayMember = "ClinicianName";
			cmbClinician.ValueMember = "ClinicianID";
			
			//Dischage Reason
			cmbReason.DataSource = new DataView(((DataSet)Cache.GetCacheObject("ResidentActivitySupport")).Tables["xDischargeReason"], "", "Description", DataViewRowState.CurrentRows);
			cmbReason.DisplayMember = "Description";
			cmbReason.ValueMember = "xDischargeReasonID";
            

            // Bound to the table itself rather than a DataView, so rows keep table order; index 0
            // again counts as unselected in IsValid.
            cmbMDSDischargeType.DataSource = ((DataSet)Cache.GetCacheObject("ResidentActivitySupport")).Tables["xMDSDischargeReason"];
            cmbMDSDischargeType.DisplayMember = "Description";
            cmbMDSDischargeType.ValueMember = "xMDSDischargeReasonID";         
			
            #endregion

			// The disposition label and combo stay hidden, so the user never sets them.
			label7.Visible = false;
			cmbDischargeDisposition.Visible = false;

			// RefreshDiagnosis sets the label colour, ClearUI sets defaults, then PopulateUI
			// overwrites them. The catch blocks in PopulateUI fall back to the same index-0
			// defaults.
			RefreshDiagnosis();
			ClearUI();
			PopulateUI();
		}

		/// <summary>
		/// Setting SelectedIndex to 0 throws on an empty list, so every bound combo needs at least
		/// one row.
		/// </summary>
		private void ClearUI()
		{
			//Clear Controls
			cmbAMPM.SelectedIndex = 0;
			cmbClinician.SelectedIndex = 0;
			cmbDischargeTo.SelectedIndex = 0;
			cmbMDSDischargeType.SelectedIndex = 0;
			cmbReason.SelectedIndex = 0;
			dtpEndDate.Text = "";
			txtTime.Text = "";
			txtDescription.Text = "";
			txtDischargeNum.Text = "";
		}

		/// <summary>
		/// Loads diagnoses for the ClientContext episode, not the EpisodeID field. It is public, so
		/// callers can run it again.
		/// </summary>
		public void RefreshDiagnosis()
		{
			dsDiagnosis = objClient.GetActivityDiagnosis(((Velreto.Client.ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// The same empty-table rule decides whether Save asks for confirmation.
			if (dsDiagnosis.Tables["Diagnosis"].Rows.Count < 1)
			{
				lblDiagnosis.ForeColor = Color.Red;
			}
			else
			{
				lblDiagnosis.ForeColor = SystemColors.ControlText;
			}
		}

		/// <summary>
		/// Each read has its own catch, so a missing row or column resets only that control instead
		/// of aborting the fill.
		/// </summary>
		private void PopulateUI()
		{
			#region Get DRG_ID
			DataRow[] drs;
			drs = dsActivity.Tables["Activity"].Select("SpanID = " + this.TransferOutID.ToString());
			// Not guarded, so an Activity row with SpanID equal to TransferOutID must exist or
			// this throws.
			EpisodeID = (int)drs[0]["Parent"];

			drs = dsActivity.Tables["Activity"].Select("SpanID = " + this.TransferBackID.ToString());
			// DRG_ID falls back to 0 when the transfer-back row is missing or its value is DBNull.
			try
			{
				DRG_ID = (int)drs[0]["DRG_ID"];
			}
			catch
			{
				DRG_ID = 0;
			}
			#endregion

			#region Get TransferDates
			// Rows.Find needs a primary key on TransferID. If no row matches, drTransfer is null
			// and every read below drops into its catch fallback.
			dsActivity.Tables["TransferTo"].PrimaryKey = new DataColumn[] {dsActivity.Tables["TransferTo"].Columns["TransferID"]};
			DataRow drTransfer = dsActivity.Tables["TransferTo"].Rows.Find(TransferOutID);

			try
			{
				// The discharge is set one minute after the transfer began, e.g. a 3:59 PM
				// transfer gives 04:00 PM.
				dtpEndDate.Text = ((DateTime)drTransfer["BeginDate"]).AddMinutes(1).ToString("MM/dd/yyyy");
			}
			catch
			{
				dtpEndDate.Text = "";
			}
			try
			{
				// "hh" is 12-hour, so the AM/PM combo has to be set from the same shifted time.
				txtTime.Text = ((DateTime)drTransfer["BeginDate"]).AddMinutes(1).ToString("hh:mm");
			}
			catch
			{
				txtTime.Text = "";
			}
			try
			{
				// Uses the shifted hour: 11:59 AM becomes 12:00, hour 12, so PM.
				cmbAMPM.Text = ((DateTime)drTransfer["BeginDate"]).AddMinutes(1).Hour >= 12 ?"PM" : "AM" ;
			}
			catch
			{
				cmbAMPM.SelectedIndex = 0;
			}
			#endregion


			//Clinician
			try
			{
				// Clinician and reason are given the raw column value, while Discharge To and MDS
				// type cast to int first, so a DBNull there throws and falls to index 0.
				cmbClinician.SelectedValue = drTransfer["AuthorizingClinician"];
			}
			catch
			{
				cmbClinician.SelectedIndex = 0;
			}
			//Reason
			try
			{
				cmbReason.SelectedValue = drTransfer["xDischargeReasonID"];
			}
			catch
			{
				cmbReason.SelectedIndex = 0;
			}
			//Discharge #
			try
			{
				txtDischargeNum.Text = drTransfer["DischargeNumber"].ToString();
			}
			catch
			{
				txtDischargeNum.Text = "";
			}
			//Discharge To
			try
			{
				cmbDischargeTo.SelectedValue = (int)drTransfer["OrgUnitID"];
			}
			catch
			{
				cmbDischargeTo.SelectedIndex = 0;
			}
			//xMDSDischargeReasonID
			try
			{
                cmbMDSDischargeType.SelectedValue = (int)drTransfer["xMDSDischargeReasonID"];
			}
			catch
			{
				cmbMDSDischargeType.SelectedIndex = 0;
			}

			#region Load Note
			// The same lookup as the one for EpisodeID. HasExNote must be a non-null int because
			// its cast is not caught.
			drs = dsActivity.Tables["Activity"].Select("SpanID = " + this.TransferOutID);
			if (drs.Length > 0)
			{
				drActivity = drs[0];
				// An extended note is longer than the 600-character box allows, so it is not
				// loaded. The box stays empty and the note button is shown instead.
				if ((int)(drActivity["HasExNote"]) == 1)
				{
					btnExtendedNote.Visible = true;
					lblNote.Text = "Note Exceeds 600 Characters. Please see extended note.";
					txtDescription.Text = "";
				}
				else
				{
					btnExtendedNote.Visible = false;
					lblNote.Text = "Note";
					try
					{
						txtDescription.Text = drTransfer["DischargeDescription"].ToString();
					}
					catch
					{
						txtDescription.Text = "";
					}
				}
			}
			else
			{
				btnExtendedNote.Visible = false;
				lblNote.Text = "Note";
				try
				{
					txtDescription.Text = drTransfer["DischargeDescription"].ToString();
				}
				catch
				{
					txtDescription.Text = "";
				}
			}
			#endregion

		}
		
		/// <summary>
		/// The access check and the edit dialog both use the ClientContext episode. The edit dialog
		/// is modal over this form.
		/// </summary>
		private void btnDiagnosis_Click(object sender, System.EventArgs e)
		{
			// Only an access level of exactly 2 may edit diagnoses.
			if (((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Diagnosis", "", ((Velreto.Client.ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) == (int)AccessLevel.READ_WRITE)
			{
				frmSearch = new FormDiagnosisDischargeEdit();
				frmSearch.Initialize();
				frmSearch.WindowState = System.Windows.Forms.FormWindowState.Normal;
				frmSearch.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
				frmSearch.Visible = false;
				frmSearch.ShowDialog(this);
				// Diagnoses are reloaded only on OK, so the red or normal label reflects the
				// latest list.
				if (frmSearch.DialogResult == DialogResult.OK)
				{
					RefreshDiagnosis();
				}
			}
			else
			{
                MessageBox.Show("You do not have access to edit diagnosis records.");
			}
		}

		/// <summary>
		/// Leaves ReturnVal untouched, so callers must check DialogResult.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Runs every check and joins all failures into one message, so the user sees every problem
		/// at once. As a side effect it can overwrite txtTime and cmbAMPM.
		/// </summary>
		private bool IsValid()
		{
			bool blnValid = true;
			string strErrorMessage = "";

			//Discharge Time
			if (txtTime.Text == "")
			{	//Default to 11:58
				// An empty time defaults to 11:58 PM before CheckTime runs, so a blank time never
				// fails validation.
				txtTime.Text = "11:58";
				cmbAMPM.Text = "PM";
			}

			//Discharge Date
			if (dtpEndDate.Text.Length == 0)
			{
				blnValid = false;
				strErrorMessage += "Discharge Date Required" + "\n";
			}

			//Discharge Time
			if (!Velreto.Client.Common.Format.CheckTime(txtTime.Text))
			{
				blnValid = false;
				strErrorMessage += "Invalid Discharge Time" + "\n";
			}

			//Check Valid Discharge Date
			if (!(dtpEndDate.CheckValidDate()))
			{
				blnValid = false;
				strErrorMessage += "Invalid Discharge Date" + "\n";
			}

			//Discharge reason
			if( cmbReason.SelectedIndex == 0 )
			{
				blnValid = false;
				strErrorMessage += "Discharge Reason Required" + "\n";
			}

			//Check MDS Required - Skip if Integrated Facility
			if (((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).IntegratedFacility != 1)
			{
				// For non-integrated facilities, FacilityAttribute must hold at least one row.
				DataRow drFacility = dsActivity.Tables["FacilityAttribute"].Rows[0];
				// The DBNull test comes first so the cast is reached only with a value. Only a
				// schedule of 1 makes the discharge type required.
				if (drFacility["MDSCensusSchedule"] != System.DBNull.Value && (int)drFacility["MDSCensusSchedule"] == 1)
				{
					if (cmbMDSDischargeType.SelectedIndex == 0)
					{
						blnValid = false;
						strErrorMessage += "Discharge Type Required" + "\n";
					}
				}
			}

			if( !blnValid )
				MessageBox.Show(strErrorMessage, "Error: Discharge");

			return blnValid;

		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			//Set Cursor to Busy Icon.
			Cursor.Current = Cursors.WaitCursor;
			if (IsValid())
			{
				// Saves when diagnoses exist, or when none exist and the user answers Yes. The
				// prompt appears only in the empty case.
				if ((dsDiagnosis.Tables["Diagnosis"].Rows.Count < 1 && DialogResult.Yes == MessageBox.Show("You haven't added a discharge diagnosis yet. Continue with discharge?", "Discharge?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)) || dsDiagnosis.Tables["Diagnosis"].Rows.Count > 0)
				{
					System.Data.DataRowView drvDischargeDisposition;
					drvDischargeDisposition = (System.Data.DataRowView)cmbDischargeDisposition.SelectedItem;

					// Builds text such as "MM/dd/yyyy 04:00 PM" for DateTime.Parse. A blank AM/PM
					// combo is sent as AM.
					DateTime dDate = DateTime.Parse(dtpEndDate.Text + " " + txtTime.Text + " " + ((cmbAMPM.Text.Length == 0) ? "AM" : cmbAMPM.Text));

					// The server receives the time converted from the facility zone, not the
					// wall-clock time the user sees.
					dDate = CommonFunctions.TZConvertDate( dDate, "facility", "server");

					// This local client hides the field of the same name.
					Velreto.Server.Client objClient = new Velreto.Server.Client();
					try
					{
						// drActivity is set by PopulateUI only when the transfer-out Activity row
						// was found.
						ReturnVal = objClient.ActivitySplitEpisode(TransferOutID
							, TransferBackID
							, (int)drActivity["Parent"]
							, dDate
							, (int)cmbReason.SelectedValue
							, txtDescription.Text
							, (int)cmbClinician.SelectedValue
							, txtDischargeNum.Text
							, (int)cmbDischargeTo.SelectedValue
							, (int)cmbMDSDischargeType.SelectedValue
							, 0
							, DRG_ID
							, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()
							);

						// The dialog closes only after the server call returns. On an exception it
						// stays open with the entered values.
						DialogResult = DialogResult.OK;
						Close();
					}
					catch (Exception ex)
					{
						// The error form is modal; after it closes, the split dialog remains open
						// for another attempt.
						Velreto.Client.Common.frmUnityError frmError = new Velreto.Client.Common.frmUnityError();
						frmError.Initialize(ex);
						frmError.ShowDialog();
					}
				}
			}
		}

		/// <summary>
		/// Disposes designer components only when called from Dispose(), not from a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The date, time and AM/PM controls are disabled, so the discharge moment comes only from
		/// the transfer row or the 11:58 PM default. The note box is capped at 600 characters, the
		/// discharge number at 11, and ControlBox is off, so the title bar has no close box.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbDischargeDisposition = new Velreto.Client.Common.CustomComboBox();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.btnExtendedNote = new Velreto.Client.Common.VelretoButton();
			this.btnHelp2 = new Velreto.Client.Common.VelretoButton();
			this.btnHelp = new Velreto.Client.Common.VelretoButton();
			this.cmbMDSDischargeType = new Velreto.Client.Common.CustomComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.cmbAMPM = new Velreto.Client.Common.CustomComboBox();
			this.txtTime = new System.Windows.Forms.TextBox();
			this.dtpEndDate = new Velreto.Client.Common.DateTimePickerCustom();
			this.btnDiagnosis = new Velreto.Client.Common.VelretoButton();
			this.lblDiagnosis = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbDischargeTo = new Velreto.Client.Common.CustomComboBox();
			this.txtDischargeNum = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.cmbClinician = new Velreto.Client.Common.CustomComboBox();
			this.lblNote = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cmbReason = new Velreto.Client.Common.CustomComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// cmbDischargeDisposition
			// 
			this.cmbDischargeDisposition.AccessibleName = "Discharge Dispostion";
			this.cmbDischargeDisposition.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbDischargeDisposition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDischargeDisposition.DropDownWidth = 104;
			this.cmbDischargeDisposition.Location = new System.Drawing.Point(523, 32);
			this.cmbDischargeDisposition.Name = "cmbDischargeDisposition";
			this.cmbDischargeDisposition.Size = new System.Drawing.Size(259, 21);
			this.cmbDischargeDisposition.TabIndex = 48;
			this.cmbDischargeDisposition.Visible = false;
			// 
			// btnSave
			// 
			this.btnSave.AccessibleName = "Save Button";
			this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(626, 275);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 26;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnExtendedNote
			// 
			this.btnExtendedNote.AccessibleName = "";
			this.btnExtendedNote.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnExtendedNote.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnExtendedNote.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnExtendedNote.Icon = "note_24";
			this.btnExtendedNote.Location = new System.Drawing.Point(750, 176);
			this.btnExtendedNote.Name = "btnExtendedNote";
			this.btnExtendedNote.ReadOnlyDisabled = false;
			this.btnExtendedNote.Size = new System.Drawing.Size(32, 32);
			this.btnExtendedNote.TabIndex = 47;
			this.btnExtendedNote.UseVisualStyleBackColor = false;
			// 
			// btnHelp2
			// 
			this.btnHelp2.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnHelp2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnHelp2.Icon = "help_24";
			this.btnHelp2.Location = new System.Drawing.Point(609, 122);
			this.btnHelp2.Name = "btnHelp2";
			this.btnHelp2.ReadOnlyDisabled = false;
			this.btnHelp2.Size = new System.Drawing.Size(32, 30);
			this.btnHelp2.TabIndex = 46;
			this.btnHelp2.UseVisualStyleBackColor = false;
			// 
			// btnHelp
			// 
			this.btnHelp.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnHelp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnHelp.Icon = "help_24";
			this.btnHelp.Location = new System.Drawing.Point(481, 74);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.ReadOnlyDisabled = false;
			this.btnHelp.Size = new System.Drawing.Size(32, 30);
			this.btnHelp.TabIndex = 45;
			this.btnHelp.UseVisualStyleBackColor = false;
			// 
			// cmbMDSDischargeType
			// 
			this.cmbMDSDischargeType.AccessibleName = "Discharge Type";
			this.cmbMDSDischargeType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMDSDischargeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMDSDischargeType.Location = new System.Drawing.Point(323, 128);
			this.cmbMDSDischargeType.Name = "cmbMDSDischargeType";
			this.cmbMDSDischargeType.Size = new System.Drawing.Size(280, 21);
			this.cmbMDSDischargeType.TabIndex = 42;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(323, 112);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 16);
			this.label1.TabIndex = 41;
			this.label1.Text = "Discharge Type";
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "Cancel Button";
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(712, 275);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 28;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// cmbAMPM
			// 
			this.cmbAMPM.AccessibleName = "Discharge Date";
			this.cmbAMPM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbAMPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAMPM.Enabled = false;
			this.cmbAMPM.Location = new System.Drawing.Point(179, 32);
			this.cmbAMPM.Name = "cmbAMPM";
			this.cmbAMPM.Size = new System.Drawing.Size(48, 21);
			this.cmbAMPM.TabIndex = 30;
			// 
			// txtTime
			// 
			this.txtTime.AccessibleName = "Discharge Date";
			this.txtTime.Enabled = false;
			this.txtTime.Location = new System.Drawing.Point(131, 32);
			this.txtTime.Name = "txtTime";
			this.txtTime.Size = new System.Drawing.Size(48, 20);
			this.txtTime.TabIndex = 29;
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.AccessibleName = "Discharge Date";
			this.dtpEndDate.Enabled = false;
			this.dtpEndDate.Location = new System.Drawing.Point(27, 32);
			this.dtpEndDate.LowCalendar = 0;
			this.dtpEndDate.MonthOnly = false;
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new System.Drawing.Size(96, 24);
			this.dtpEndDate.TabIndex = 25;
			// 
			// btnDiagnosis
			// 
			this.btnDiagnosis.AccessibleName = "Diagnosis Button";
			this.btnDiagnosis.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnDiagnosis.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnDiagnosis.Icon = "add_24";
			this.btnDiagnosis.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDiagnosis.Location = new System.Drawing.Point(542, 73);
			this.btnDiagnosis.Name = "btnDiagnosis";
			this.btnDiagnosis.ReadOnlyDisabled = false;
			this.btnDiagnosis.Size = new System.Drawing.Size(95, 32);
			this.btnDiagnosis.TabIndex = 38;
			this.btnDiagnosis.Text = "Diagnosis";
			this.btnDiagnosis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDiagnosis.UseVisualStyleBackColor = false;
			this.btnDiagnosis.Click += new System.EventHandler(this.btnDiagnosis_Click);
			// 
			// lblDiagnosis
			// 
			this.lblDiagnosis.Location = new System.Drawing.Point(542, 54);
			this.lblDiagnosis.Name = "lblDiagnosis";
			this.lblDiagnosis.Size = new System.Drawing.Size(95, 16);
			this.lblDiagnosis.TabIndex = 37;
			this.lblDiagnosis.Text = "Add Diagnosis";
			this.lblDiagnosis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(131, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 16);
			this.label4.TabIndex = 27;
			this.label4.Text = "Discharge Time";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(27, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(128, 16);
			this.label3.TabIndex = 33;
			this.label3.Text = "Discharge To";
			// 
			// cmbDischargeTo
			// 
			this.cmbDischargeTo.AccessibleName = "Discharge To";
			this.cmbDischargeTo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbDischargeTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDischargeTo.Location = new System.Drawing.Point(27, 80);
			this.cmbDischargeTo.Name = "cmbDischargeTo";
			this.cmbDischargeTo.Size = new System.Drawing.Size(176, 21);
			this.cmbDischargeTo.TabIndex = 34;
			// 
			// txtDischargeNum
			// 
			this.txtDischargeNum.AccessibleName = "Discharge #";
			this.txtDischargeNum.Location = new System.Drawing.Point(323, 32);
			this.txtDischargeNum.MaxLength = 11;
			this.txtDischargeNum.Name = "txtDischargeNum";
			this.txtDischargeNum.Size = new System.Drawing.Size(128, 20);
			this.txtDischargeNum.TabIndex = 32;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(323, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.TabIndex = 31;
			this.label2.Text = "Discharge #";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(27, 112);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(128, 16);
			this.label10.TabIndex = 39;
			this.label10.Text = "Authorizing Clinician";
			// 
			// cmbClinician
			// 
			this.cmbClinician.AccessibleName = "Authorizing Clinician";
			this.cmbClinician.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbClinician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbClinician.DropDownWidth = 104;
			this.cmbClinician.Location = new System.Drawing.Point(27, 128);
			this.cmbClinician.Name = "cmbClinician";
			this.cmbClinician.Size = new System.Drawing.Size(250, 21);
			this.cmbClinician.TabIndex = 40;
			// 
			// lblNote
			// 
			this.lblNote.Location = new System.Drawing.Point(27, 160);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(610, 16);
			this.lblNote.TabIndex = 43;
			this.lblNote.Text = "Notes";
			// 
			// txtDescription
			// 
			this.txtDescription.AccessibleName = "Notes";
			this.txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtDescription.Location = new System.Drawing.Point(27, 176);
			this.txtDescription.MaxLength = 600;
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(717, 80);
			this.txtDescription.TabIndex = 44;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(323, 64);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(128, 16);
			this.label6.TabIndex = 35;
			this.label6.Text = "Discharge Reason";
			// 
			// cmbReason
			// 
			this.cmbReason.AccessibleName = "Discharge Reason";
			this.cmbReason.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbReason.DropDownWidth = 104;
			this.cmbReason.Location = new System.Drawing.Point(323, 80);
			this.cmbReason.Name = "cmbReason";
			this.cmbReason.Size = new System.Drawing.Size(152, 21);
			this.cmbReason.TabIndex = 36;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(27, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(88, 16);
			this.label5.TabIndex = 24;
			this.label5.Text = "Discharge Date";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(520, 16);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(117, 16);
			this.label7.TabIndex = 49;
			this.label7.Text = "Discharge Disposition";
			this.label7.Visible = false;
			// 
			// FormSplitEpisode
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(818, 323);
			this.ControlBox = false;
			this.Controls.Add(this.cmbDischargeDisposition);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnExtendedNote);
			this.Controls.Add(this.btnHelp2);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.cmbMDSDischargeType);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.cmbAMPM);
			this.Controls.Add(this.txtTime);
			this.Controls.Add(this.dtpEndDate);
			this.Controls.Add(this.btnDiagnosis);
			this.Controls.Add(this.lblDiagnosis);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmbDischargeTo);
			this.Controls.Add(this.txtDischargeNum);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.cmbClinician);
			this.Controls.Add(this.lblNote);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.cmbReason);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label7);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Name = "FormSplitEpisode";
			this.Text = "Split Episode";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
