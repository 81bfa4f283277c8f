/*
 * Drives one step of an admission wizard hosted by a PanelAdmission parent. Initialize builds the
 * admission-type list from SecurityContext facility flags, binds the discharge reasons and takes
 * the parent's shared dataset into ds, so it must run before the other members. Choosing type 99
 * shows the discharge fields and, for a client with a ClinicalID or Linking_ID, loads unseeded
 * episodes on a BackgroundWorker into dgHist. Save either copies a chosen historical episode
 * through SeedEpisode, or runs IsValid then SaveChanges, which writes the Episode row of ds, and
 * then raises eSave. IsValid reads bDischarge and the visibility of the discharge fields to decide
 * whether discharge rules apply.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Velreto.Client.Common;
using Velreto.Server;

namespace Velreto.Client.Census
{
	/// <summary>
	/// Every member that touches Parent casts it to PanelAdmission, so this control only works when
	/// placed directly inside one.
	/// </summary>
	public class PanelAdmissionWizard2 : Velreto.Client.Common.CustomUserControl, iWizardPanel
	{
		private Velreto.Client.Common.CustomComboBox cmbType;
		private System.Windows.Forms.GroupBox grpAdmissionType;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblType;
		/// <summary>
		/// The parent's dsAdmissionWizard, assigned in Initialize; only row 0 of its Episode and
		/// Client tables is read or written here.
		/// </summary>
		private System.Data.DataSet ds;
		/// <summary>
		/// Local lists bound to cmbType and cmbDischargeReason, rebuilt on each Initialize.
		/// </summary>
		private System.Data.DataSet xds;
		private System.Windows.Forms.Label lblTime;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.TextBox txtTime;
		private Velreto.Client.Common.DateTimePickerCustom dtpBeginDate;
		private Velreto.Client.Common.CustomComboBox cmbAMPM;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnBack;
		private Velreto.Client.Common.VelretoButton btnNext;
		private Velreto.Client.Common.VelretoButton btnCancel;
		/// <summary>
		/// Replaced with a new Maintenance on each SaveChanges call and used only to fetch episode
		/// seed numbers.
		/// </summary>
		private Velreto.Server.Maintenance m = null;
		private System.Windows.Forms.Label lblDischargeDate;
		private System.Windows.Forms.Label lblDischargeReason;
		private Velreto.Client.Common.CustomComboBox cmbDischargeReason;
		private Velreto.Client.Common.DateTimePickerCustom dtpDischargeDate;
		private System.Windows.Forms.Label lblDischargeTime;
		private Velreto.Client.Common.CustomComboBox cmbDischargeAMPM;
		private System.Windows.Forms.TextBox txtDischargeTime;
		public event System.EventHandler eNext;
		public event System.EventHandler eBack;
		public event System.EventHandler eCancel;
		public event System.EventHandler eSave;
		/// <summary>
		/// Server client used for the activity-state checks in IsValid and for SeedEpisode when
		/// copying a historical episode.
		/// </summary>
		private Velreto.Server.Client c = new Velreto.Server.Client();
		private bool mblnIsInitialized;
		private System.Windows.Forms.Label lblHistorical;
		private System.Windows.Forms.RadioButton rdoExisting;
		private System.Windows.Forms.RadioButton rdoNew;
		/// <summary>
		/// Set when type 99 is chosen or when the server reports -12; together with
		/// dtpDischargeDate.Visible it turns on discharge validation in IsValid.
		/// </summary>
		private bool bDischarge = false;
		private Telerik.WinControls.UI.RadGridView dgHist;
		/// <summary>
		/// Holds the unseeded episodes sorted by BeginDate and bound to dgHist.
		/// </summary>
		private System.Data.DataView dvUnseeded;

		public PanelAdmissionWizard2()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// The blank first entry lets index 0 mean no choice; ClearUI resets to it and
			// cmbAMPM_OnLeave turns it into AM when focus leaves.
			cmbAMPM.Items.Add("");
			cmbAMPM.Items.Add("AM");
			cmbAMPM.Items.Add("PM");

			cmbDischargeAMPM.Items.Add("");
			cmbDischargeAMPM.Items.Add("AM");
			cmbDischargeAMPM.Items.Add("PM");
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

		#region iCensusTab Members

		// IsInitialized - returns whether or not the control
		//	has been initialized after opening
		public bool IsInitialized
		{
			get {return mblnIsInitialized;}
			set {mblnIsInitialized = value;}
		}

		/// <summary>
		/// Initialize is called when the class is first created.  Typically,
		///		this is used to setup security and any other configurations up front
		/// </summary>
		/// <returns>SUCCESS</returns>
		public bool Initialize()
		{
			// if the panel is read only
			//	do not let them make any changes
			if (((PanelAdmission)this.Parent).arrSecurity[1] == 3)
			{
				((PanelAdmission)this.Parent).EditMode = false;
				// A security value of 3 at index 1 hides the panel, turns off the parent's edit
				// mode and returns false before ds and the combo sources are set.
				this.Visible = false;
				return false;
			}
			else
			{
				this.Visible = true;
			}

			Telerik.WinControls.Themes.Office2010SilverTheme theme = new Telerik.WinControls.Themes.Office2010SilverTheme();
			theme.DeserializeTheme();
			dgHist.ThemeName = theme.ThemeName;

			// Reaches into the grid's element tree to cap the group panel height; any failure from
			// a different tree shape is ignored.
			try
			{
				((Telerik.WinControls.UI.GroupPanelElement)(Telerik.WinControls.UI.GroupPanelElement)dgHist.RootElement.Children[0].Children[0].Children[0]).MaxHeight = 58;
			}
			catch{}

			// Row 0 is blank so that SelectedIndex 0 means no type chosen. Example:
			// IntegratedFacility 1 and ActiveUnityFacility 2 for an existing resident give blank,
			// Preadmit and Historical Admission, with no Referral or Admission.
			xds = new DataSet();
			DataTable xtbl = new DataTable("AdmissionTypes");
			xtbl.Columns.Add(new DataColumn("AdmissionTypeID", typeof(int)));
			xtbl.Columns.Add(new DataColumn("Description", typeof(string)));

			xtbl.Rows.Add(new object[] {0, ""});
			if ((((SecurityContext)Cache.GetCacheObject("SecurityContext")).IntegratedFacility == 0))
				xtbl.Rows.Add(new object[] {10, "Referral"});

			if ((((SecurityContext)Cache.GetCacheObject("SecurityContext")).IntegratedFacility == 0) || 
				(((SecurityContext)Cache.GetCacheObject("SecurityContext")).ActiveUnityFacility >= 1) || 
				(((SecurityContext)Cache.GetCacheObject("SecurityContext")).ActiveUnityFacility == -1)
				)
				xtbl.Rows.Add(new object[] {11, "Preadmit"});

			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).IntegratedFacility == 0 || (((SecurityContext)Cache.GetCacheObject("SecurityContext")).ActiveUnityFacility == -1))
				xtbl.Rows.Add(new object[] {1, "Admission"});

			// Historical admission (99) is offered only when the parent is not creating a new
			// resident.
			if (!((PanelAdmission)this.Parent).blnNewResident) // For historical admissions, must be existing client...
			{
				if ((((SecurityContext)Cache.GetCacheObject("SecurityContext")).IntegratedFacility == 0) || 
					(((SecurityContext)Cache.GetCacheObject("SecurityContext")).ActiveUnityFacility >= 1) || 
					(((SecurityContext)Cache.GetCacheObject("SecurityContext")).ActiveUnityFacility == -1)
					)
					xtbl.Rows.Add(new object[] {99, "Historical Admission"});
			}

			xds.Tables.Add(xtbl);
			// A copy is added because a table that already belongs to the cached dataset cannot be
			// added to xds.
			xds.Tables.Add(((DataSet)Cache.GetCacheObject("ResidentActivitySupport")).Tables["xDischargeReason"].Copy());

			// Shared with the parent, so values written by SaveChanges are visible to it without
			// copying.
			ds = ((PanelAdmission)this.Parent).dsAdmissionWizard;

			cmbType.DataSource = xds.Tables["AdmissionTypes"];
			cmbType.DisplayMember = "Description";
			cmbType.ValueMember = "AdmissionTypeID";

			cmbDischargeReason.DataSource = xds.Tables["xDischargeReason"];
			cmbDischargeReason.DisplayMember = "Description";
			cmbDischargeReason.ValueMember = "xDischargeReasonID";

			rdoNew.Checked = true;
			rdoExisting.Checked = false;

			// Hide Discharge Fields
			this.lblDischargeDate.Visible = false;
			this.dtpDischargeDate.Visible = false;
			this.lblDischargeReason.Visible = false;
			this.cmbDischargeReason.Visible = false;
			this.txtDischargeTime.Visible = false;
			this.cmbDischargeAMPM.Visible = false;
			this.lblDischargeTime.Visible = false;
			this.rdoExisting.Visible = false;
			this.rdoNew.Visible = false;
			this.lblHistorical.Visible = false;
			this.dgHist.Visible = false;

			// Must follow the data-source bindings, because ClearUI selects index 0 in each combo.
			ClearUI();
			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Admission Wizard 2");

			mblnIsInitialized = true;
			return true;
		}

		/// <summary>
		/// SaveChanges is called when the parent window is requesting that this 
		///		tab save all information stored within the dataset that is
		///		relevant to this tab.
		/// </summary>
		/// <returns>TRUE if success, FALSE if error</returns>
		public bool SaveChanges()
		{
			// Only row 0 of Episode is used: a new row with SpanID 0 is added when the table is
			// empty, otherwise the existing row is updated.
			m = new Maintenance();
			DataRow dr;
			int er;

			// check to see if record exists, else add
			if (ds.Tables["Episode"].Rows.Count == 0)
			{
				dr = ds.Tables["Episode"].NewRow();
				dr["SpanID"] = 0;
				ds.Tables["Episode"].Rows.Add(dr);
			}
			else
				dr = ds.Tables["Episode"].Rows[0];
			
			// check to see if an episodenumber has already been put in...
			// if no pre-assigned episode number exists, assign one
			if (dr["EpisodeNumber"].ToString().Length == 0)
			{ 
				// A number is fetched only when EpisodeNumber is empty;
				// cmbType_SelectionChangeCommitted blanks it, so changing the type yields a seed
				// for the new type. Types 1 and 99 both use the Episode seed, and type 0 leaves
				// the field empty.
				switch ((int)cmbType.SelectedValue)
				{
					case 1:
						dr["EpisodeNumber"] = m.GetEpisodeSeedValue(
							"Episode",
							((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
							((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()).ToString();
						break;
					case 10:
						dr["EpisodeNumber"] = m.GetEpisodeSeedValue(
							"Referral",
							((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
							((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()).ToString();
						break;
					case 11:
						dr["EpisodeNumber"] = m.GetEpisodeSeedValue(
							"Preadmit",
							((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
							((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()).ToString();
						break;
					case 99:
						dr["EpisodeNumber"] = m.GetEpisodeSeedValue(
							"Episode",
							((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
							((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()).ToString();
						break;
					default:
						break;
				}
			}
			
			if (dtpBeginDate.Text.Length > 0) 
			{ 
				try
				{
					// A blank time becomes 12:00:00 AM and a blank AM/PM becomes AM, so a time of
					// 7:30 with no AM/PM gives the chosen date at 7:30 AM. Text that cannot be
					// parsed stores DBNull, and an empty date leaves BeginDate unchanged.
					dr["BeginDate"] = DateTime.Parse(dtpBeginDate.Text + " " + (txtTime.Text.Length == 0 ? "12:00:00 AM" : txtTime.Text + " " + (cmbAMPM.Text.Length == 0 ? "AM" : cmbAMPM.Text)));
				}
				catch
				{
					dr["BeginDate"] = DBNull.Value;
				}
			}
			if (dtpDischargeDate.Text.Length > 0) 
			{ 
				try
				{
					// Unlike the begin time, no AM default is added here; the raw cmbDischargeAMPM
					// text is appended.
					dr["EndDate"] = DateTime.Parse(dtpDischargeDate.Text + " " + (txtDischargeTime.Text.Length == 0 ? "12:00:00 AM" : txtDischargeTime.Text + " " + cmbDischargeAMPM.Text));
				}
				catch
				{
					dr["EndDate"] = DBNull.Value;
				}
			}
			try
			{
				// When the selected value cannot be stored, the catch writes DBNull.
				dr["xDischargeReasonID"] = cmbDischargeReason.SelectedValue;
			}
			catch
			{
				dr["xDischargeReasonID"] = DBNull.Value;
			}
			dr["DischargeDescription"] = "";
			dr["AuthorizingClinician"] = 0;

			// Historical admissions are stored as span type 1, so PopulateUI shows a saved 99 as
			// type 1.
			er = (int)cmbType.SelectedValue;
			if (er == 99) er = 1;
			dr["xSpanID"] = er;
			dr["FacilityID"] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
			// Returns true on every path; parse failures are absorbed as DBNull values.
			return true;
		}

		/// <summary>
		/// ClearUI is called when no information is available to display.
		///		Typically, this is used to reset the UI to a clean, default state
		/// </summary>
		public void ClearUI()
		{
			// Requires each combo to have at least one item, which Initialize ensures by binding
			// the sources first.
			cmbType.SelectedIndex = 0;
			dtpBeginDate.ClearDate();
			txtTime.Clear();
			cmbAMPM.SelectedIndex = 0;
			dtpDischargeDate.ClearDate();
			cmbDischargeReason.SelectedIndex = 0;
			txtDischargeTime.Clear();
			cmbDischargeAMPM.SelectedIndex = 0;
		}
		#endregion

		/// <summary>
		/// SelectionChangeCommitted fires only on user changes, so PopulateUI setting SelectedValue
		/// does not run this handler.
		/// </summary>
		protected void cmbType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Clearing the number makes SaveChanges fetch a new seed that matches the newly chosen
			// type.
			if (ds.Tables["Episode"].Rows.Count != 0)
				ds.Tables["Episode"].Rows[0]["EpisodeNumber"] = "";

			long _clinicalID = 0;

			if ((int)cmbType.SelectedValue == 99)
			{
				bDischarge = true;
				dtpDischargeDate.ClearDate();
				cmbDischargeReason.SelectedIndex = 0;
				txtDischargeTime.Clear();
				cmbDischargeAMPM.SelectedIndex = 0;

				this.lblDischargeDate.Visible = true;
				this.dtpDischargeDate.Visible = true;
				this.lblDischargeReason.Visible = true;
				this.cmbDischargeReason.Visible = true;
				this.txtDischargeTime.Visible = true;
				this.cmbDischargeAMPM.Visible = true;
				this.lblDischargeTime.Visible = true;

				try
				{
					// A missing or DBNull ClinicalID leaves _clinicalID at 0.
					_clinicalID = (long)ds.Tables["Client"].Rows[0]["ClinicalID"];
				}
				catch{}

				// if this is a resident that already exists, 
				// and this is a historial admission,
				// pop up a panel to confirm continuing
				if ((_clinicalID > 0) || (ds.Tables["Client"].Rows[0]["Linking_ID"].ToString().Length > 0))
				{
					// Shows a loading message and keeps rdoExisting disabled until
					// b_RunWorkerCompleted finds episodes to copy.
					this.lblHistorical.Text = "Retrieving Historical Admissions...";
					this.lblHistorical.Visible = true;
					this.dgHist.Visible = false;
					this.rdoNew.Visible = true;
					this.rdoExisting.Visible = true;

					this.rdoNew.Checked = true;
					this.rdoExisting.Checked = false;
					this.rdoExisting.Enabled = false;

					int _clientID = 0;
					try
					{
						_clientID = (int)ds.Tables["Client"].Rows[0]["ClientID"];
					}
					catch{}

					// The IDs are passed as strings and parsed back in b_DoWork; completion is
					// handled by b_RunWorkerCompleted on the thread that started the worker.
					System.ComponentModel.BackgroundWorker b = new BackgroundWorker();
					b.DoWork += new DoWorkEventHandler(b_DoWork);
					b.RunWorkerCompleted+=new RunWorkerCompletedEventHandler(b_RunWorkerCompleted);
					b.RunWorkerAsync(new string[] { _clinicalID.ToString(), ds.Tables["Client"].Rows[0]["Linking_ID"].ToString(), _clientID.ToString()});
				}
				else
				{
					// With no clinical or linking ID there is nothing to copy, so only a new
					// historical admission is possible.
					rdoNew.Checked = true;
					this.btnNext.Enabled = true;
					this.rdoExisting.Checked = false;
					this.lblHistorical.Visible = false;
					this.rdoNew.Visible = false;
					this.rdoExisting.Visible = false;
					this.dgHist.Visible = false;
				}
			}
			else
			{
				// Any type other than 99 clears and hides every discharge and historical control
				// and resets the radio choice to new.
				bDischarge = false;
				// Hide Discharge Fields
				dtpDischargeDate.ClearDate();
				cmbDischargeReason.SelectedIndex = 0;
				txtDischargeTime.Clear();
				cmbDischargeAMPM.SelectedIndex = 0;

				this.lblDischargeDate.Visible = false;
				this.dtpDischargeDate.Visible = false;
				this.lblDischargeReason.Visible = false;
				this.cmbDischargeReason.Visible = false;
				this.txtDischargeTime.Visible = false;
				this.cmbDischargeAMPM.Visible = false;
				this.lblDischargeTime.Visible = false;
				this.rdoNew.Visible = false;
				this.rdoNew.Checked = true;
				this.rdoExisting.Checked = false;
				this.rdoExisting.Visible = false;
				this.lblHistorical.Visible = false;
				this.btnNext.Enabled = true;
                this.dgHist.Visible = false;
			}
		}

		private void b_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// b_DoWork catches its own exceptions, so after a failure or a null reply from the
			// server the result is null and only the message is shown.
			DataSet dsUnseeded = (DataSet)e.Result;
			if (dsUnseeded == null)
			{
				this.lblHistorical.Text = "No Historical Episodes exist for this resident";
				return;
			}

			// An empty filter with CurrentRows keeps every current row; the sort is by BeginDate.
			dvUnseeded = new DataView(dsUnseeded.Tables["UnseededTab"], "", "BeginDate", DataViewRowState.CurrentRows);
			
			if (dvUnseeded.Count == 0)
			{
				this.lblHistorical.Text = "No Historical Episodes exist for this resident";
				return;
			}

			this.lblHistorical.Visible = false;
			this.dgHist.Visible = true;

			this.dgHist.DataSource = dvUnseeded;

			// The grid stays disabled until rdoExisting is checked, which
			// rdoExisting_CheckedChanged handles.
			this.dgHist.Enabled = false;
			this.rdoExisting.Enabled = true;

		}

		/// <summary>
		/// Runs on a worker thread; the local ds here is the server reply and does not touch the
		/// field.
		/// </summary>
		private void b_DoWork(object sender, DoWorkEventArgs e)
		{
			string[] args = (string[])e.Argument;

			// Parses back the strings packed at the RunWorkerAsync call.
			long _clinicalID = System.Convert.ToInt64(args[0]);
			string _linkingID = args[1];
			int _clientID = System.Convert.ToInt32(args[2]);

			try
			{
				DataSet ds = new Velreto.Server.Client().GetUnseededEpisodes(_clientID, _clinicalID, _linkingID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

				e.Result = ds;
			}
			catch(Exception ex)
			{
				frmUnityError u = new frmUnityError();
				u.Initialize(ex);
				u.ShowDialog();
			}
			
		}

		/// <summary>
		/// PopulateUI is called when information needs to be displayed in the class.
		///		Typically, this is used to extract information from the dataset and
		///		convert it into UI friendly data
		/// </summary>
		public void PopulateUI()
		{
			// Only the type and the begin date are restored; the time, AM/PM and discharge fields
			// are left as they are.
			DataRow row;
			if (ds.Tables["Episode"].Rows.Count > 0)
			{
				row = ds.Tables["Episode"].Rows[0];
				// Setting SelectedValue here does not raise SelectionChangeCommitted, so the
				// discharge fields keep their current visibility.
				cmbType.SelectedValue = ((int)row["xSpanID"]);
				if (!(row["BeginDate"] is DBNull))
					dtpBeginDate.Text = ((DateTime)row["BeginDate"]).ToString("M/d/yyyy");
			}
			// Uses only the last name when the first name is blank, otherwise the form Last, First
			// MI.
			grpAdmissionType.Text = "Admission Type - " + (((PanelAdmission)this.Parent).strFirstName.Trim().Length == 0 ? ((PanelAdmission)this.Parent).strLastName : ((PanelAdmission)this.Parent).strLastName + ", " + ((PanelAdmission)this.Parent).strFirstName + " " + ((PanelAdmission)this.Parent).strMI);
		}

		/// <summary>
		/// IsValid is called when the parent window is requesting that validation is done
		///		on all required fields.
		/// </summary>
		/// <returns>TRUE if all validation succeeds, FALSE if error</returns>
		public bool IsValid()
		{
			// Collects every failure into sErrors and shows them together in one message box at
			// the end.
			bool valid = true;
			ArrayList sErrors = new ArrayList();
			
			if (cmbType.SelectedIndex == 0)
			{
				valid = false;
				sErrors.Add("The admission Type is required.");
			}
			if (dtpBeginDate.Text.Length == 0)
			{
				valid = false;
				sErrors.Add("The Begin Date is required.");
			}
			else if (!dtpBeginDate.CheckValidDate())
			{
				valid = false;
				sErrors.Add("The Begin Date is invalid.");
			}

			if (!Format.CheckTime(txtTime.Text))
			{
				valid = false;
				sErrors.Add("The Begin Time is invalid.");
			}

			// Stays MinValue only when an earlier check failed, and the discharge server check
			// runs only while valid is true, so it always receives the parsed begin time.
			DateTime daTest = DateTime.MinValue;

			if (valid)
			{
				// verify that the episode is valid...
				try
				{
					// Uses the same time defaults as SaveChanges and falls back to the date alone
					// if the combined text cannot be parsed.
					daTest = DateTime.Parse(dtpBeginDate.Text + " " + (txtTime.Text.Length == 0 ? "12:00:00 AM" : txtTime.Text + " " + (cmbAMPM.Text.Length == 0 ? "AM" : cmbAMPM.Text)));
				}
				catch
				{
					daTest = DateTime.Parse(dtpBeginDate.Text);
				}
				// The begin time is converted from facility to server time before the server
				// checks it against this client's other activity.
				int _result = c.CheckActivityState((int)cmbType.SelectedValue, 0, 0, 
					Velreto.Client.Common.CommonFunctions.TZConvertDate(daTest, "facility", "server"),
					(int)ds.Tables["Client"].Rows[0]["ClientID"],
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, 0, 
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				// Codes with no case here, including success, leave valid unchanged.
				switch (_result)
				{
					case -1:
						sErrors.Add("Please enter a valid begin date.  Begin date can't greater than today's date.");
						valid = false;
						break;
					case -2:
						sErrors.Add("Can't overlap other episodes.");
						valid = false;
						break;
					case -3:
						sErrors.Add("Next record after a preadmission must be an admission.");
						valid = false;
						break;
					case -4:
						sErrors.Add("Invalid preadmit date.");
						break;
					case -10:
						sErrors.Add("Resident must be in a referral, preadmit or discharge status to be admitted.");
						valid = false;
						break;
					case -11:
						sErrors.Add("An admission must be earliest record in an episode.");
						valid = false;
						break;
					// When the discharge fields are hidden, this pass fails whatever the user
					// answers and bDischarge is set; a Yes reveals the fields for the next save.
					// When the fields are already shown, -12 is passed over so the discharge rules
					// below decide.
					case -12:
						// if it's a discharge record, we need to stop here and give them a message...
						if (!this.dtpDischargeDate.Visible)
						{
							if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("There are records after the selected date. To continue, you must enter a discharge for this retroactive admission.  Enter a discharge?", "Enter Discharge?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
							{
								// Display Discharge Fields
								this.lblDischargeDate.Visible = true;
								this.dtpDischargeDate.Visible = true;
								this.lblDischargeReason.Visible = true;
								this.cmbDischargeReason.Visible = true;
								this.txtDischargeTime.Visible = true;
								this.cmbDischargeAMPM.Visible = true;
								this.lblDischargeTime.Visible = true;
							}
							valid = false;
							bDischarge = true;
						}
						break;
				}
			}

			// Discharge rules apply only if every earlier check passed and the discharge fields
			// are on screen.
			if (((bDischarge) && (valid) && (this.dtpDischargeDate.Visible)))
			{
				// validate discharge
				if (cmbDischargeReason.SelectedIndex == 0)
				{	
					valid = false;
					sErrors.Add("Discharge Reason Required.");
				}
				if (dtpDischargeDate.Text.Length == 0)
				{
					valid = false;
					sErrors.Add("Discharge Date Required.");
				}
				if (dtpDischargeDate.Text.Length > 0) 
				{ 
					try
					{
						DateTime.Parse(dtpDischargeDate.Text);
					}
					catch
					{
						valid = false;
						sErrors.Add("Invalid Discharge Date");
					}
				}

				if (txtDischargeTime.Text.Length > 0)
					if (!Format.CheckTime(txtDischargeTime.Text))
					{
						valid = false;
						sErrors.Add("Invalid Discharge Time");
					}

				if (valid)
				{
					// The discharge time is converted to server time, while daTest is passed as
					// parsed; code -62 is accepted without a message.
					int _status = c.CheckActivityState_Discharge(100, 0, -1, 
						Velreto.Client.Common.CommonFunctions.TZConvertDate(DateTime.Parse(dtpDischargeDate.Text + " " + (txtDischargeTime.Text.Length == 0 ? "12:00:00 AM" : txtDischargeTime.Text + " " + cmbDischargeAMPM.Text)), "facility", "server"),
						(int)ds.Tables["Client"].Rows[0]["ClientID"],
						((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, -1, daTest,
					((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
					switch (_status)
					{
						case -60:
							sErrors.Add("Discharge date must be after admit date.");
							valid = false;
							break;
						case -61:
							sErrors.Add("Discharge must be the last record in an episode.");
							valid = false;
							break;
						case -62:
							break;
						case -2:
							sErrors.Add("Historical admission cannot overlap with any other episodes.");
							valid = false;
							break;
						case -1:
							sErrors.Add("Transfer record cannot be in the future.");
							valid = false;
							break;
						case -63:
							sErrors.Add("Admission and Discharge dates overlap other episodes.");
							valid = false;
							break;
					}
				}
				try
				{
					// This local comparison uses the raw AM/PM text for both times; any parse
					// failure is ignored here.
					if (DateTime.Parse(dtpDischargeDate.Text + " " + (txtDischargeTime.Text.Length == 0 ? "12:00:00 AM" : txtDischargeTime.Text + " " + cmbDischargeAMPM.Text)) <= (DateTime.Parse(dtpBeginDate.Text + " " + (txtTime.Text.Length == 0 ? "12:00:00 AM" : txtTime.Text + " " + cmbAMPM.Text))))
					{
						valid = false;
						sErrors.Add("Discharge date must be later than admission date.");
					}
				}
				catch{}
			}

			if (!valid)
			{
				// Messages are joined with newlines so one dialog lists every problem.
				string temp = "";
				for (int i=0;i<sErrors.Count;i++)
					temp += sErrors[i].ToString() + "\n";

				if (temp.Length > 0)
					System.Windows.Forms.MessageBox.Show(temp);
			}

			return valid;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Telerik.WinControls.UI.GridViewTextBoxColumn cBeginDate = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn cEndDate = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn cEffectiveDate = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn cADTType = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn cDescription = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.Data.GroupDescriptor groupDescriptor1 = new Telerik.WinControls.Data.GroupDescriptor();
            Telerik.WinControls.Data.SortDescriptor sortDescriptor1 = new Telerik.WinControls.Data.SortDescriptor();
            this.cmbType = new Velreto.Client.Common.CustomComboBox();
            this.grpAdmissionType = new System.Windows.Forms.GroupBox();
            this.dgHist = new Telerik.WinControls.UI.RadGridView();
            this.lblHistorical = new System.Windows.Forms.Label();
            this.rdoExisting = new System.Windows.Forms.RadioButton();
            this.rdoNew = new System.Windows.Forms.RadioButton();
            this.cmbDischargeAMPM = new Velreto.Client.Common.CustomComboBox();
            this.txtDischargeTime = new System.Windows.Forms.TextBox();
            this.lblDischargeTime = new System.Windows.Forms.Label();
            this.cmbDischargeReason = new Velreto.Client.Common.CustomComboBox();
            this.lblDischargeReason = new System.Windows.Forms.Label();
            this.dtpDischargeDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.lblDischargeDate = new System.Windows.Forms.Label();
            this.cmbAMPM = new Velreto.Client.Common.CustomComboBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.dtpBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.lblType = new System.Windows.Forms.Label();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnBack = new Velreto.Client.Common.VelretoButton();
            this.btnNext = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.grpAdmissionType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHist.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbType
            // 
            this.cmbType.AccessibleName = "Admission Type";
            this.cmbType.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Location = new System.Drawing.Point(160, 136);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(192, 21);
            this.cmbType.TabIndex = 1;
            this.cmbType.SelectionChangeCommitted += new System.EventHandler(this.cmbType_SelectionChangeCommitted);
            // 
            // grpAdmissionType
            // 
            this.grpAdmissionType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAdmissionType.Controls.Add(this.dgHist);
            this.grpAdmissionType.Controls.Add(this.lblHistorical);
            this.grpAdmissionType.Controls.Add(this.rdoExisting);
            this.grpAdmissionType.Controls.Add(this.rdoNew);
            this.grpAdmissionType.Controls.Add(this.cmbDischargeAMPM);
            this.grpAdmissionType.Controls.Add(this.txtDischargeTime);
            this.grpAdmissionType.Controls.Add(this.lblDischargeTime);
            this.grpAdmissionType.Controls.Add(this.cmbDischargeReason);
            this.grpAdmissionType.Controls.Add(this.lblDischargeReason);
            this.grpAdmissionType.Controls.Add(this.dtpDischargeDate);
            this.grpAdmissionType.Controls.Add(this.lblDischargeDate);
            this.grpAdmissionType.Controls.Add(this.cmbAMPM);
            this.grpAdmissionType.Controls.Add(this.lblTime);
            this.grpAdmissionType.Controls.Add(this.lblDate);
            this.grpAdmissionType.Controls.Add(this.txtTime);
            this.grpAdmissionType.Controls.Add(this.dtpBeginDate);
            this.grpAdmissionType.Controls.Add(this.lblType);
            this.grpAdmissionType.Controls.Add(this.cmbType);
            this.grpAdmissionType.Location = new System.Drawing.Point(8, 56);
            this.grpAdmissionType.Name = "grpAdmissionType";
            this.grpAdmissionType.Size = new System.Drawing.Size(784, 480);
            this.grpAdmissionType.TabIndex = 0;
            this.grpAdmissionType.TabStop = false;
            this.grpAdmissionType.Text = "Admission Type";
            // 
            // dgHist
            // 
            this.dgHist.Location = new System.Drawing.Point(163, 230);
            // 
            // dgHist.MasterTemplate
            // 
            this.dgHist.MasterTemplate.AllowAddNewRow = false;
            this.dgHist.MasterTemplate.AllowColumnReorder = false;
            this.dgHist.MasterTemplate.AllowDeleteRow = false;
            this.dgHist.MasterTemplate.AllowEditRow = false;
            this.dgHist.MasterTemplate.AllowRowResize = false;
            this.dgHist.MasterTemplate.AutoExpandGroups = true;
            cBeginDate.FieldName = "BeginDate";
            cBeginDate.FormatString = "{0:MM/dd/yyyy}";
            cBeginDate.HeaderText = "Begin Date";
            cBeginDate.Name = "cBeginDate";
            cEndDate.FieldName = "EndDate";
            cEndDate.HeaderText = "End Date";
            cEndDate.IsVisible = false;
            cEndDate.Name = "cEndDate";
            cEffectiveDate.FieldName = "ADTDate";
            cEffectiveDate.FormatString = "{0:MM/dd/yyyy hh:mm tt}";
            cEffectiveDate.HeaderText = "Effective Date";
            cEffectiveDate.Name = "cEffDate";
            cEffectiveDate.Width = 125;
            cADTType.FieldName = "ADTType";
            cADTType.HeaderText = "Type";
            cADTType.Name = "cADTType";
            cADTType.Width = 150;
            cDescription.FieldName = "ADTDesc";
            cDescription.HeaderText = "Description";
            cDescription.Name = "cDesc";
            cDescription.Width = 225;
            this.dgHist.MasterTemplate.Columns.Add(cBeginDate);
            this.dgHist.MasterTemplate.Columns.Add(cEndDate);
            this.dgHist.MasterTemplate.Columns.Add(cEffectiveDate);
            this.dgHist.MasterTemplate.Columns.Add(cADTType);
            this.dgHist.MasterTemplate.Columns.Add(cDescription);
            this.dgHist.MasterTemplate.EnableAlternatingRowColor = true;
            sortDescriptor1.PropertyName = "cBeginDate";
            groupDescriptor1.GroupNames.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor1});
            this.dgHist.MasterTemplate.GroupDescriptors.AddRange(new Telerik.WinControls.Data.GroupDescriptor[] {
            groupDescriptor1});
            this.dgHist.MasterTemplate.ShowFilteringRow = false;
            this.dgHist.MasterTemplate.ShowHeaderCellButtons = true;
            this.dgHist.Name = "dgHist";
            this.dgHist.ReadOnly = true;
            this.dgHist.ShowGroupPanel = false;
            this.dgHist.ShowHeaderCellButtons = true;
            this.dgHist.Size = new System.Drawing.Size(547, 216);
            this.dgHist.TabIndex = 18;
            this.dgHist.Text = "radGridView1";
            this.dgHist.GroupSummaryEvaluate += new Telerik.WinControls.UI.GroupSummaryEvaluateEventHandler(this.dgHist_GroupSummaryEvaluate);
            // 
            // lblHistorical
            // 
            this.lblHistorical.AutoSize = true;
            this.lblHistorical.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHistorical.Location = new System.Drawing.Point(183, 243);
            this.lblHistorical.Name = "lblHistorical";
            this.lblHistorical.Size = new System.Drawing.Size(375, 25);
            this.lblHistorical.TabIndex = 16;
            this.lblHistorical.Text = "Retrieving Historical Admissions...";
            // 
            // rdoExisting
            // 
            this.rdoExisting.AutoSize = true;
            this.rdoExisting.Location = new System.Drawing.Point(11, 230);
            this.rdoExisting.Name = "rdoExisting";
            this.rdoExisting.Size = new System.Drawing.Size(145, 17);
            this.rdoExisting.TabIndex = 15;
            this.rdoExisting.TabStop = true;
            this.rdoExisting.Text = "Copy Historical Admission";
            this.rdoExisting.UseVisualStyleBackColor = true;
            this.rdoExisting.CheckedChanged += new System.EventHandler(this.rdoExisting_CheckedChanged);
            // 
            // rdoNew
            // 
            this.rdoNew.AutoSize = true;
            this.rdoNew.Location = new System.Drawing.Point(11, 184);
            this.rdoNew.Name = "rdoNew";
            this.rdoNew.Size = new System.Drawing.Size(143, 17);
            this.rdoNew.TabIndex = 14;
            this.rdoNew.TabStop = true;
            this.rdoNew.Text = "New Historical Admission";
            this.rdoNew.UseVisualStyleBackColor = true;
            // 
            // cmbDischargeAMPM
            // 
            this.cmbDischargeAMPM.AccessibleName = "Discharge Date";
            this.cmbDischargeAMPM.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbDischargeAMPM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDischargeAMPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDischargeAMPM.Location = new System.Drawing.Point(536, 184);
            this.cmbDischargeAMPM.Name = "cmbDischargeAMPM";
            this.cmbDischargeAMPM.Size = new System.Drawing.Size(48, 21);
            this.cmbDischargeAMPM.TabIndex = 13;
            this.cmbDischargeAMPM.Leave += new System.EventHandler(this.cmbAMPM_OnLeave);
            // 
            // txtDischargeTime
            // 
            this.txtDischargeTime.AccessibleName = "Discharge Date";
            this.txtDischargeTime.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtDischargeTime.Location = new System.Drawing.Point(480, 184);
            this.txtDischargeTime.Name = "txtDischargeTime";
            this.txtDischargeTime.Size = new System.Drawing.Size(56, 20);
            this.txtDischargeTime.TabIndex = 12;
            this.txtDischargeTime.Leave += new System.EventHandler(this.Time_OnLeave);
            // 
            // lblDischargeTime
            // 
            this.lblDischargeTime.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblDischargeTime.Location = new System.Drawing.Point(480, 168);
            this.lblDischargeTime.Name = "lblDischargeTime";
            this.lblDischargeTime.Size = new System.Drawing.Size(88, 16);
            this.lblDischargeTime.TabIndex = 11;
            this.lblDischargeTime.Text = "Discharge Time";
            // 
            // cmbDischargeReason
            // 
            this.cmbDischargeReason.AccessibleName = "Discharge Reason";
            this.cmbDischargeReason.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbDischargeReason.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDischargeReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDischargeReason.Location = new System.Drawing.Point(160, 184);
            this.cmbDischargeReason.Name = "cmbDischargeReason";
            this.cmbDischargeReason.Size = new System.Drawing.Size(192, 21);
            this.cmbDischargeReason.TabIndex = 8;
            // 
            // lblDischargeReason
            // 
            this.lblDischargeReason.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblDischargeReason.Location = new System.Drawing.Point(160, 168);
            this.lblDischargeReason.Name = "lblDischargeReason";
            this.lblDischargeReason.Size = new System.Drawing.Size(104, 16);
            this.lblDischargeReason.TabIndex = 7;
            this.lblDischargeReason.Text = "Discharge Reason";
            // 
            // dtpDischargeDate
            // 
            this.dtpDischargeDate.AccessibleName = "Discharge Date";
            this.dtpDischargeDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dtpDischargeDate.Location = new System.Drawing.Point(360, 184);
            this.dtpDischargeDate.LowCalendar = 0;
            this.dtpDischargeDate.MonthOnly = false;
            this.dtpDischargeDate.Name = "dtpDischargeDate";
            this.dtpDischargeDate.Size = new System.Drawing.Size(112, 24);
            this.dtpDischargeDate.TabIndex = 10;
            // 
            // lblDischargeDate
            // 
            this.lblDischargeDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblDischargeDate.Location = new System.Drawing.Point(360, 168);
            this.lblDischargeDate.Name = "lblDischargeDate";
            this.lblDischargeDate.Size = new System.Drawing.Size(168, 16);
            this.lblDischargeDate.TabIndex = 9;
            this.lblDischargeDate.Text = "Discharge Date";
            // 
            // cmbAMPM
            // 
            this.cmbAMPM.AccessibleName = "Admission Date";
            this.cmbAMPM.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbAMPM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAMPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAMPM.Location = new System.Drawing.Point(536, 136);
            this.cmbAMPM.Name = "cmbAMPM";
            this.cmbAMPM.Size = new System.Drawing.Size(48, 21);
            this.cmbAMPM.TabIndex = 6;
            this.cmbAMPM.Leave += new System.EventHandler(this.cmbAMPM_OnLeave);
            // 
            // lblTime
            // 
            this.lblTime.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTime.Location = new System.Drawing.Point(480, 120);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(40, 16);
            this.lblTime.TabIndex = 4;
            this.lblTime.Text = "Time";
            // 
            // lblDate
            // 
            this.lblDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblDate.Location = new System.Drawing.Point(360, 120);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(72, 16);
            this.lblDate.TabIndex = 2;
            this.lblDate.Text = "Date";
            // 
            // txtTime
            // 
            this.txtTime.AccessibleName = "Admission Date";
            this.txtTime.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtTime.Location = new System.Drawing.Point(480, 136);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(56, 20);
            this.txtTime.TabIndex = 5;
            this.txtTime.Leave += new System.EventHandler(this.Time_OnLeave);
            // 
            // dtpBeginDate
            // 
            this.dtpBeginDate.AccessibleName = "Admission Date";
            this.dtpBeginDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dtpBeginDate.Location = new System.Drawing.Point(360, 136);
            this.dtpBeginDate.LowCalendar = 0;
            this.dtpBeginDate.MonthOnly = false;
            this.dtpBeginDate.Name = "dtpBeginDate";
            this.dtpBeginDate.Size = new System.Drawing.Size(112, 24);
            this.dtpBeginDate.TabIndex = 3;
            // 
            // lblType
            // 
            this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblType.Location = new System.Drawing.Point(160, 120);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(152, 16);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Type";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(626, 560);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnBack
            // 
            this.btnBack.AccessibleName = "Back Button";
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Icon = "arrow_back_vista_24";
            this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack.Location = new System.Drawing.Point(454, 560);
            this.btnBack.Name = "btnBack";
            this.btnBack.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnBack.ReadOnlyDisabled = false;
            this.btnBack.Size = new System.Drawing.Size(80, 32);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "Back";
            this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.AccessibleName = "Next Button";
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Icon = "arrow_fwd_vista_24";
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(540, 560);
            this.btnNext.Name = "btnNext";
            this.btnNext.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnNext.ReadOnlyDisabled = true;
            this.btnNext.Size = new System.Drawing.Size(80, 32);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "Next";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(712, 560);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PanelAdmissionWizard2
            // 
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpAdmissionType);
            this.Name = "PanelAdmissionWizard2";
            this.Size = new System.Drawing.Size(800, 600);
            this.grpAdmissionType.ResumeLayout(false);
            this.grpAdmissionType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHist.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHist)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Next, Cancel and Back only raise the matching events for the wizard host to act on.
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			eNext(this, new EventArgs());
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			eCancel(this, new EventArgs());
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			eBack(this, new EventArgs());
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Copying an existing episode skips IsValid and SaveChanges and goes straight to the
			// server.
			if (rdoExisting.Checked)
			{
				// select episode, copy all tables to new episode, many need additional handling...
				if (dgHist.CurrentRow != null)
				{
					DataRowView currow = null;

					// Rows are grouped by begin date, so a selected group header takes its data
					// from its first child row.
					if (dgHist.CurrentRow.HasChildRows())
						currow = (DataRowView)dgHist.CurrentRow.ChildRows[0].DataBoundItem;
					else
						currow = (DataRowView)dgHist.CurrentRow.DataBoundItem;

					int _newID = 0;
					long _clinicalPatientID = 0;
					long _clinicalEpisodeID = 0;
					int _clientID = 0;

					// The episode to copy comes from the unseeded row, while the patient and
					// client IDs come from the Client table and default to 0 when absent.
					_clinicalEpisodeID = (long)currow["ClinicalEpisodeID"];
					try
					{
						_clinicalPatientID = (long)ds.Tables["Client"].Rows[0]["ClinicalID"];
					}
					catch{}
					try
					{
						_clientID = (int)ds.Tables["Client"].Rows[0]["ClientID"];
					}
					catch{}

					// Ask to confirm that this will take the rest of the records and bring them into the financial system
					if (MessageBox.Show("Are you sure you want to copy this clinical episode and all associated records to the financial system?", "Copy Episode?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
						return;

					// call to copy the records to financials... if there's an error, don't continue...
					try
					{
						// The cursor is restored on both the success and the error path.
						Cursor.Current = Cursors.WaitCursor;
						// On success the new ID becomes the current client context and the menu
						// switches to Census Activity with edit mode off; on error the dialog is
						// shown and nothing else changes.
						_newID = c.SeedEpisode(_clinicalPatientID, _clientID, _clinicalEpisodeID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
						Cursor.Current = Cursors.Default;
					}
					catch(Exception ex)
					{
						Cursor.Current = Cursors.Default;
						frmUnityError ue = new frmUnityError();
						ue.Initialize(ex);
						ue.ShowDialog();
						return;
					}

					((PanelAdmission)this.Parent).EditMode = false;
					((ClientContext)Cache.GetCacheObject("ClientContext")).Set(_newID, 1);
					((iFormStart)Cache.FormStart).SetMenu(@"Census\Census Activity", string.Empty);
				}
				else
					MessageBox.Show("You must select the historical episode to copy");
			}
			else
			{
				// IsValid may show messages or reveal the discharge fields; eSave is raised only
				// after both IsValid and SaveChanges return true.
				if (this.IsValid())
					if (this.SaveChanges())
						eSave(this, new EventArgs());
			}
		}

		/// <summary>
		/// Only text that passes CheckTime is reformatted; invalid text is left for IsValid to
		/// report.
		/// </summary>
		private void Time_OnLeave(object sender, System.EventArgs e)
		{
			if (Velreto.Client.Common.Format.CheckTime(((TextBox)sender).Text))
				((TextBox)sender).Text = Velreto.Client.Common.Format.TextTime(((TextBox)sender).Text);
		}

		/// <summary>
		/// Shared by both AM/PM combos: leaving one blank selects AM.
		/// </summary>
		private void cmbAMPM_OnLeave(object sender, System.EventArgs e)
		{
			if (((ComboBox)sender).SelectedIndex == 0)
				((ComboBox)sender).SelectedIndex = 1;
		}

		/// <summary>
		/// Copying and moving to the next step are mutually exclusive, so Next is disabled while
		/// the grid is in use.
		/// </summary>
		private void rdoExisting_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoExisting.Checked)
			{
				this.btnNext.Enabled = false;
				this.dgHist.Enabled = true;
			}
			else
			{
				this.btnNext.Enabled = true;
				this.dgHist.Enabled = false;
			}
		}

        /// <summary>
        /// Builds the group header from the first row of the group; the hidden cEndDate column is
        /// still read, and an empty or unparseable end date shows as current.
        /// </summary>
        private void dgHist_GroupSummaryEvaluate(object sender, Telerik.WinControls.UI.GroupSummaryEvaluationEventArgs e)
		{
			DateTime _date = DateTime.Parse(e.Group[0].Cells["cBeginDate"].Value.ToString());
			DateTime _date2 = DateTime.MinValue;
			try
			{
				_date2 = DateTime.Parse(e.Group[0].Cells["cEndDate"].Value.ToString());
			}
			catch
			{}
			e.FormatString = "Episode: "+ _date.ToString("MM/dd/yyyy hh:mm tt") + " - " + (_date2 == DateTime.MinValue ? "current" : _date2.ToString("MM/dd/yyyy hh:mm tt"));
		}
	}
}
