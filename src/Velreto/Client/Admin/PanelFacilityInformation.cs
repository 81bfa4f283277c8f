/*
 * Shows and edits one facility's record: name, address, up to five phone numbers, identification
 * numbers, general ledger code, password and PIN change intervals, medical director and time zone.
 * Initialize checks access, builds the combo lookup lists, loads the facility dataset from the
 * server, fills the controls through PopulateUI, then attaches change tracking and locks the
 * panel. The Edit button unlocks the controls. Save runs IsValid, copies the controls into the
 * FacilityInfo, Address and PhoneNumber tables plus a client-built PhoneNumberDelete table, sends
 * only the changed rows to the server, and on success reloads through Initialize. Cancel and
 * ClearUI also reload through Initialize, and all of these methods share the ds and xds datasets,
 * the five phone ID slots and the change flag.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using System.Text.RegularExpressions;
using Velreto.Server;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// The public Initialize, IsValid, SaveChanges, PopulateUI, ClearUI, GetDataChanged and
	/// SetDataChanged methods are what a host calls; Initialize has to run before PopulateUI or
	/// SaveChanges because it is the only place ds is created.
	/// </summary>
	public class PanelFacilityInformation : Common.CustomUserControl, iFacilitySetup
	{
		#region Class variables and properties

		private Common.VelretoButton btnEdit;
		private System.Windows.Forms.GroupBox grpContactInformation;
		private System.Windows.Forms.GroupBox grpIdentificationNumbers;
		private Common.VelretoButton btnSave;
		private Common.VelretoButton btnCancel;
		private System.Windows.Forms.Label lblFacilityName;
		private System.Windows.Forms.TextBox txtFacilityName;
		private System.Windows.Forms.Label lblAddress1;
		private System.Windows.Forms.TextBox txtAddress1;
		private System.Windows.Forms.Label lblAddress2;
		private System.Windows.Forms.TextBox txtAddress2;
		private System.Windows.Forms.Label lblCity;
		private System.Windows.Forms.TextBox txtCity;
		private System.Windows.Forms.Label lblState;
		private Velreto.Client.Common.CustomComboBox cmbState;
		private System.Windows.Forms.Label lblZIP;
		private System.Windows.Forms.TextBox txtZIP;
		private System.Windows.Forms.Label lblPhone1;
		private System.Windows.Forms.Label lblPhone2;
		private System.Windows.Forms.Label lblPhone3;
		private System.Windows.Forms.Label lblPhone4;
		private System.Windows.Forms.Label lblPhone5;
		private System.Windows.Forms.TextBox txtPhone5;
		private System.Windows.Forms.TextBox txtPhone4;
		private System.Windows.Forms.TextBox txtPhone3;
		private System.Windows.Forms.TextBox txtPhone2;
		private System.Windows.Forms.TextBox txtPhone1;
		private Velreto.Client.Common.CustomComboBox cmbPhone5;
		private Velreto.Client.Common.CustomComboBox cmbPhone4;
		private Velreto.Client.Common.CustomComboBox cmbPhone3;
		private Velreto.Client.Common.CustomComboBox cmbPhone2;
		private Velreto.Client.Common.CustomComboBox cmbPhone1;
		private System.Windows.Forms.Label lblFacilityType;
		private Velreto.Client.Common.CustomComboBox cmbFacilityType;
		private System.Windows.Forms.Label lblFedTaxID;
		private System.Windows.Forms.TextBox txtFedTaxID;
		private System.Windows.Forms.Label lblPFI;
		private System.Windows.Forms.TextBox txtPFI;
		private System.Windows.Forms.Label lblOpCert;
		private System.Windows.Forms.TextBox txtOpCert;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Set to true by DataChanged when any TextBox text changes or a CustomComboBox selection
		/// is committed, cleared by Initialize or SetDataChanged, and read by the Cancel button to
		/// decide whether to ask before discarding.
		/// </summary>
		private bool bDataChanged;

		/// <summary>
		/// Client-only lookup dataset that feeds the combo boxes: copies of cached tables plus the
		/// facility type and interval tables built in Initialize. It is never sent to the server.
		/// </summary>
		private System.Data.DataSet xds;
		/// <summary>
		/// Server dataset holding the FacilityInfo, Address and PhoneNumber tables, plus the
		/// PhoneNumberDelete table added in Initialize; SaveChanges edits it and sends its changes
		/// back.
		/// </summary>
		private System.Data.DataSet ds;

		/// <summary>
		/// Server object, created again in both Initialize and SaveChanges.
		/// </summary>
		private Server.Maintenance m;
		/// <summary>
		/// Selected index of a phone type combo captured on Click; it is shared by all five combos,
		/// so it always holds the index of the combo clicked last.
		/// </summary>
		private int iprevPhoneIndex;
		private System.Windows.Forms.Label lblMedicalDirector;
		private Velreto.Client.Common.CustomComboBox cmbMedicalDirector;
		private System.Windows.Forms.GroupBox grpGL;
		private System.Windows.Forms.Label lblGLFacilityCode;
		private System.Windows.Forms.TextBox txtGLFacilityCode;

		/// <summary>
		/// Mirrors the last SetReadOnly call (true when unlocked), so it is false right after
		/// Initialize.
		/// </summary>
		private bool editmode;
		public bool EditMode
		{
			get
			{
				return editmode;
			}
		}
		/// <summary>
		/// Stored database IDs of the phone rows shown in slots 1 to 5 (with PhoneNumberID5 below),
		/// 0 when a slot has no stored row. SaveChanges sends them with kept numbers and queues
		/// them for deletion when a slot is emptied.
		/// </summary>
		private int PhoneNumberID1;
		private int PhoneNumberID2;
		private int PhoneNumberID3;
		private int PhoneNumberID4;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private Velreto.Client.Common.CustomComboBox cmbPasswordChange;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtNationProviderNum;
		private System.Windows.Forms.TextBox txtOccupancyPercent;
		private System.Windows.Forms.Label label3;
		private Velreto.Client.Common.CustomComboBox cboPINChangeInterval;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox2;
		private Velreto.Client.Common.CustomComboBox cmbTimeZone;
		private System.Windows.Forms.Label label5;
		private int PhoneNumberID5;


        #endregion Class variables and properties

        #region Constructors and Destructors

        /// <summary> 
        /// Default constructor.
        /// </summary>
        public PanelFacilityInformation()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		/// <summary>
		/// Initializes the panel.
		/// </summary>
		public bool Initialize()
		{

            // Only users with Write access to "Facility Information Administration" see the panel.
            // Anyone else gets it hidden and a false return, and nothing is loaded.
            if (((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).CheckAccess("Facility Information Administration", "", 0, true) != (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
            {
				base.Visible = false;
				return false;
			}
			
			base.Visible = true;

			// Instantiate the server object
			m = new Server.Maintenance();

			// The local dataset will contain all of the information needed
			// to completely display the portion of the UI
			xds = new System.Data.DataSet();
			// Works on copies of the cached lookup tables, so binding, filtering and sorting here
			// leave the shared cache untouched.
			xds.Tables.Add(((DataSet)Velreto.Client.Cache.GetCacheObject("ClientSupport")).Tables["xPhoneNumber"].Copy());
			xds.Tables.Add(((DataSet)Velreto.Client.Cache.GetCacheObject("ClientSupport")).Tables["xState"].Copy());

			// The clinician copy is not bound directly; below it is filtered down to the session's
			// org unit.
			xds.Tables.Add(((DataSet)Velreto.Client.Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"].Copy()); //MedicalDirector

			// Populates the State combobox
			cmbState.DataSource = xds.Tables["xState"];
			cmbState.DisplayMember = "ShortDesc";
			cmbState.ValueMember = "xStateID";


			// Populates the Medical director combobox

			//view only dr for this facility
			DataView view1 = new DataView(xds.Tables["Clinician"], "OrgUnitID = " + ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString(), "", DataViewRowState.CurrentRows);

			// Binding to the filtered view instead of the table limits the list to clinicians
			// whose OrgUnitID matches the session; with org unit 12 the filter text is "OrgUnitID
			// = 12".
			cmbMedicalDirector.DataSource = view1;
			cmbMedicalDirector.DisplayMember = "ClinicianName";
			cmbMedicalDirector.ValueMember = "ClinicianID";
		

			// Populates the combobox for phone numbers
			cmbPhone1.DataSource = xds.Tables["xPhoneNumber"];
			cmbPhone1.DisplayMember = "Description";
			cmbPhone1.ValueMember = "xPhoneNumberID";
			// The first two phone rows start with lookup values 2 and 3. The Edit button keeps
			// their type combos disabled, so these types stay fixed.
			cmbPhone1.SelectedValue = 2;
			
			cmbPhone2.DataSource = xds.Tables["xPhoneNumber"];
			cmbPhone2.DisplayMember = "Description";
			cmbPhone2.ValueMember = "xPhoneNumberID";
			// The phone combos share one DataTable. Without their own BindingContext they would
			// share a currency manager, and picking a type in one would move them all.
			cmbPhone2.BindingContext = new BindingContext(); // Isolates the binding context for the combobox
			cmbPhone2.SelectedValue = 3;

			// Slots 3 to 5 get no preset type here; PopulateUI selects their types from the stored
			// rows.
			cmbPhone3.DataSource = xds.Tables["xPhoneNumber"];
			cmbPhone3.DisplayMember = "Description";
			cmbPhone3.ValueMember = "xPhoneNumberID";
			cmbPhone3.BindingContext = new BindingContext(); // Isolates the binding context for the combobox
			
			cmbPhone4.DataSource = xds.Tables["xPhoneNumber"];
			cmbPhone4.DisplayMember = "Description";
			cmbPhone4.ValueMember = "xPhoneNumberID";
			cmbPhone4.BindingContext = new BindingContext(); // Isolates the binding context for the combobox
			
			cmbPhone5.DataSource = xds.Tables["xPhoneNumber"];
			cmbPhone5.DisplayMember = "Description";
			cmbPhone5.ValueMember = "xPhoneNumberID";
			cmbPhone5.BindingContext = new BindingContext(); // Isolates the binding context for the combobox

			// Built locally with values 0, 1 and 2, and the stored FacilityType is matched against
			// xFacilityID in PopulateUI.
			DataTable facilityTypeTable = new DataTable("xFacility");
			facilityTypeTable.Columns.Add(new DataColumn("Description", typeof(string)));
			facilityTypeTable.Columns.Add(new DataColumn("xFacilityID", typeof(int)));

			// The blank row at index 0 (value 0) means "no type". Save and validation test
			// SelectedIndex against 0, so it must stay first.
			facilityTypeTable.Rows.Add(new object[] {"", 0});
			facilityTypeTable.Rows.Add(new object[] {"Inpatient", 1});
			facilityTypeTable.Rows.Add(new object[] {"Outpatient", 2});
                 
			xds.Tables.Add(facilityTypeTable);

			cmbFacilityType.DataSource = xds.Tables["xFacility"];
			cmbFacilityType.DisplayMember = "Description";
			cmbFacilityType.ValueMember = "xFacilityID";

			// Shared by both the password and PIN combos; the stored PasswordExpireDays and
			// PINExpireDays values are matched against the Interval column.
			DataTable passwordIntervalTable = new DataTable("PasswordInterval");
			passwordIntervalTable.Columns.Add(new DataColumn("Description", typeof(string)));
			passwordIntervalTable.Columns.Add(new DataColumn("Interval", typeof(int)));

			// -1 stands for "None". The real intervals are day counts, for example "90 Days" is
			// stored as 90.
			passwordIntervalTable.Rows.Add(new object[] {"None", -1});
			passwordIntervalTable.Rows.Add(new object[] {"30 Days", 30});
			passwordIntervalTable.Rows.Add(new object[] {"60 Days", 60});
			passwordIntervalTable.Rows.Add(new object[] {"90 Days", 90});
			passwordIntervalTable.Rows.Add(new object[] {"120 Days", 120});
			passwordIntervalTable.Rows.Add(new object[] {"150 Days", 150});
			passwordIntervalTable.Rows.Add(new object[] {"180 Days", 180});
			passwordIntervalTable.Rows.Add(new object[] {"360 Days", 360});

			xds.Tables.Add(passwordIntervalTable);

			cmbPasswordChange.DisplayMember = "Description";
			cmbPasswordChange.ValueMember = "Interval";
			// Both interval combos bind to the same DefaultView. The PIN combo gets its own
			// BindingContext so choosing a password interval does not also change the PIN
			// interval.
			cmbPasswordChange.DataSource = xds.Tables["PasswordInterval"].DefaultView;
			cboPINChangeInterval.BindingContext = new BindingContext(); // Isolates the binding context for the combobox
			cboPINChangeInterval.DisplayMember = "Description";
			cboPINChangeInterval.ValueMember = "Interval";
			cboPINChangeInterval.DataSource = xds.Tables["PasswordInterval"].DefaultView;

            #region Time zone
            // Keyed by the TimeZoneInfo Id string, which is the value saved to the TimeZone
            // column, while the DisplayName is what the user sees.
            DataTable zoneTable = new DataTable("ZoneTab");
            zoneTable.Columns.Add(new DataColumn("ID", typeof(string)));
            zoneTable.Columns.Add(new DataColumn("Display", typeof(string)));
            // The list comes from the time zones installed on this machine, and the saved value is
            // the TimeZoneInfo Id string. A stored Id missing here leaves nothing selected, and
            // validation then fails.
            foreach ( TimeZoneInfo tzi in TimeZoneInfo.GetSystemTimeZones() )
            {
                DataRow rw = zoneTable.NewRow();
                rw["ID"] = tzi.Id;
                rw["Display"] = tzi.DisplayName;
                zoneTable.Rows.Add(rw);
            }
            // The table is filled before it is bound, so the combo gets the full list in one step.
            cmbTimeZone.DataSource = zoneTable;            
            cmbTimeZone.DisplayMember = "Display";
            cmbTimeZone.ValueMember = "ID";
            #endregion
                        

			// Retrieve the information from the server
			ds = m.GetFacilityAdmin_FacilityInfo(((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Prepare a table for deleting phone numbers
			DataTable tblDel = new DataTable("PhoneNumberDelete");
			// This client-side table collects the IDs of phone numbers the user cleared, so the
			// server can delete them.
			tblDel.Columns.Add("PhoneNumberID", typeof(int));
			// Because it belongs to ds, rows added to it are included when SaveChanges calls
			// ds.GetChanges.
			ds.Tables.Add(tblDel);

			

			// Populate the UI
			PopulateUI();

			// The flag is reset after PopulateUI, so loading the data does not count as a user
			// change.
			bDataChanged = false;

			// Handlers are attached only after the UI is filled. Filling it on the first load
			// therefore raises no change events.
			SetChanges(this.Controls);

			// The panel always opens read-only. The Edit button unlocks it.
			SetReadOnly(this.Controls, true);


			// True tells the caller the panel is visible and loaded; the false path above loads
			// nothing.
			return true;
		}

		/// <summary>
		/// Validates all inputs
		/// </summary>
		/// <returns>True if all inputs are valid</returns>
		public bool IsValid()
		{
			// Every check runs even after one fails, so message collects all problems before they
			// are shown together.
			bool bReturn = true;
			string message = "";

			// Empty text is caught here first, so the empty alternative of the pattern below never
			// decides the result.
			if (this.txtFedTaxID.Text.Length == 0)
			{
				bReturn = false;
				message += "Federal Tax ID Required\n";
			}
			else
			{
				// The accepted form is two digits, a hyphen, then seven digits, for example
				// "12-3456789". MaxLength 10 on the box matches this length.
				Regex fedTax = new Regex(@"(^[0-9][0-9]-[0-9][0-9][0-9][0-9][0-9][0-9][0-9]$)|(^$)");

				if (!fedTax.Match(this.txtFedTaxID.Text).Success)
				{
					message += "Invalid Federal Tax ID #. Must be XX-XXXXXXX\n";
					bReturn = false;

				}
			}

			// The National Provider number is optional; an empty box skips all of its checks.
			if (this.txtNationProviderNum.Text.Length > 0)
			{
				// The box has MaxLength 10, so passing this check means exactly ten characters.
				if (this.txtNationProviderNum.Text.Length < 10)
				{
					message += "Invalid National Provider #. Must be ten digits in length.";
					bReturn = false;
				}
				else
				{
					// The pattern is not anchored, but with exactly ten characters a match means
					// all ten are digits.
					Regex npnTest = new Regex(@"[0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9]");

					// The literal of ten X's passes both the numeric check and the CheckNPI check.
					if (!npnTest.Match(this.txtNationProviderNum.Text).Success &&  txtNationProviderNum.Text != "XXXXXXXXXX")
					{
						message += "Invalid National Provider #. Must be numeric.";
						bReturn = false;
					}
					else if (!Common.Format.CheckNPI(this.txtNationProviderNum.Text) && txtNationProviderNum.Text != "XXXXXXXXXX")
					{
						// The further number check is done by Common.Format.CheckNPI; this branch
						// is reached only when the text is ten digits.
						message += "Invalid National Provider #";
						bReturn = false;
					}
				}
			}

			// The occupancy box is hidden, but a value from 0 to 100 is still required. Text that
			// is not a number, or that overflows Int32, throws and is reported as invalid.
			if (this.txtOccupancyPercent.Text.Length > 0)
			{
				try
				{
					// For example "85" passes, "101" and "-1" fail the range test, and "abc"
					// throws into the catch below.
					int i = Convert.ToInt32(this.txtOccupancyPercent.Text);
					if (i < 0 || i > 100)
					{
						message += "Invalid Occupancy Percent\r\n";
						bReturn = false;
					}
				}
				catch
				{
					message += "Invalid Occupancy Percent\r\n";
					bReturn = false;
				}
			}
			else
			{
				message += "Occupancy Percent required\r\n";
				bReturn = false;
			}

			if (this.txtFacilityName.Text.Length == 0)
			{
				bReturn = false;
				message += "Facility Name Required\n";
			}

			if (this.txtAddress1.Text.Length == 0)
			{
				bReturn = false;
				message += "Address Required\n";
			}

			if (this.txtCity.Text.Length == 0)
			{
				bReturn = false;
				message += "City Required\n";
			}

			// Index 0 is treated as "no state", so a real state needs index 1 or higher.
			if (this.cmbState.SelectedIndex < 1)
			{
				bReturn = false;
				message += "State Required\n";
			}

			if (this.txtZIP.Text.Length == 0)
			{
				bReturn = false;
				message += "ZIP Required\n";
			}
			else
			{
				// The format rule lives in Common.Format.CheckZIP; the same check decides whether
				// txtZIP_OnLeave reformats the box.
				if (!Common.Format.CheckZIP(this.txtZIP.Text))
				{
					message += "Invalid ZIP Code.\n";
					bReturn = false;
				}
			}

			// Make sure that the phone fields on the first row
			// are filled in
			if (this.txtPhone1.Text.Trim().Length == 0)
			{
				bReturn = false;
				message += "Business Phone Number Required\n";
			}


			// Enforce length of phone number

			if (cmbPhone1.Text != "Email" && !Common.Format.CheckPhone(this.txtPhone1.Text) || txtPhone1.Text.Replace("(","").Replace(")","").Replace("-","").Replace(".","").Replace(" ","").Length >10)
			{
				// Reached when, because && binds tighter than ||, either the type text is not
				// "Email" and CheckPhone rejects the number, or the text is longer than ten
				// characters once parentheses, hyphens, dots and spaces are removed; "(555)
				// 123-4567" strips to exactly ten and passes the length test.
				bReturn = false;
				message += "Invalid Phone Number 1\n";
			}

			if (this.txtPhone2.Text.Trim().Length == 0)
			{
				bReturn = false;
				message += "Fax Number Required\n";
			}

			// The second row gets the same combined rule as the first, including the ten-character
			// cap.
			if (cmbPhone2.Text != "Email" && !Common.Format.CheckPhone(this.txtPhone2.Text) || txtPhone2.Text.Replace("(","").Replace(")","").Replace("-","").Replace(".","").Replace(" ","").Length >10)
			{
				bReturn = false;
				message += "Invalid Phone Number 2\n";
			}

			// Numbers 3 to 5 are optional, but any text entered needs a type other than the blank
			// first row.
			if (this.txtPhone3.Text.Length > 0 && this.cmbPhone3.SelectedIndex == 0)
			{
				bReturn = false;
				message += "Phone Number 3 Type Required\n";
			}

			// Rows 3 to 5 get only the Email exemption and the CheckPhone test, without the
			// ten-character cap; whether an empty optional box passes is up to CheckPhone.
			if (cmbPhone3.Text != "Email" && !Common.Format.CheckPhone(this.txtPhone3.Text))
			{
				bReturn = false;
				message += "Invalid Phone Number 3\n";
			}

			if (this.txtPhone4.Text.Length > 0 && this.cmbPhone4.SelectedIndex == 0)
			{
				bReturn = false;
				message += "Phone Number 4 Type Required\n";
			}

			if (cmbPhone4.Text != "Email" && !Common.Format.CheckPhone(this.txtPhone4.Text))
			{
				bReturn = false;
				message += "Invalid Phone Number 4\n";
			}

			if (this.txtPhone5.Text.Length > 0 && this.cmbPhone5.SelectedIndex == 0)
			{
				bReturn = false;
				message += "Phone Number 5 Type Required\n";
			}

			if (cmbPhone5.Text != "Email" && !Common.Format.CheckPhone(this.txtPhone5.Text))
			{
				bReturn = false;
				message += "Invalid Phone Number 5\n";
			}

			// -1 happens when the stored or default zone is not in this machine's list.
			if (this.cmbTimeZone.SelectedIndex == -1)
			{
				bReturn = false;
				message += "Time Zone required\r\n";
			}

			// A negative index only remains when the stored interval is not among the listed
			// values and the user has not picked one.
			if (this.cmbPasswordChange.SelectedIndex < 0)
			{
				bReturn = false;
				message += "Password Change Interval required\r\n";
			}

			if (this.cboPINChangeInterval.SelectedIndex < 0)
			{
				bReturn = false;
				message += "PIN Change Interval required\r\n";
			}


			// All problems are gathered and shown in a single message box, one per line.
			if (!bReturn)
			{
				MessageBox.Show(message, "Error: Facility Information");
			}

			return bReturn;
		}

		/// <summary>
		/// Shared Leave handler for all five phone boxes. Only text that CheckPhone accepts is
		/// rewritten into the TextPhone format; anything else, such as an email address, is left as
		/// typed.
		/// </summary>
		private void txtPhone_OnLeave(object sender, System.EventArgs e)
		{
			if (Common.Format.CheckPhone(((TextBox)sender).Text))
			{
				((TextBox)sender).Text = Common.Format.TextPhone(((TextBox)sender).Text);
			}
		}

		/// <summary>
		/// Rewrites the ZIP into the TextZIP format only when CheckZIP accepts it, so invalid text
		/// stays for IsValid to report.
		/// </summary>
		private void txtZIP_OnLeave(object sender, System.EventArgs e)
		{
			if (Common.Format.CheckZIP(((TextBox)sender).Text))
			{
				((TextBox)sender).Text = Common.Format.TextZIP(((TextBox)sender).Text);
			}
		}

		/// <summary>
		/// Commits the changes to the UI to the dataset and calls the server
		/// to write the dataset to the database
		/// </summary>
		/// <returns></returns>
		public bool SaveChanges()
		{
			// Nothing is written to the dataset unless validation passes. A false return leaves
			// the panel in edit mode with the user's entries.
			if (IsValid())
			{
				// Copy the data to the facility information dataset
				DataRow tRow = ds.Tables["FacilityInfo"].Rows[0];

				// Only trailing spaces are removed; leading spaces are kept.
				tRow["Name"] = txtFacilityName.Text.TrimEnd(' ');
				// Comes from the xFacility list: 0 for the blank row, 1 or 2 for a real type.
				tRow["FacilityType"] = cmbFacilityType.SelectedValue;
				tRow["FedTaxID"] = txtFedTaxID.Text;
				tRow["PFI"] = txtPFI.Text;
				tRow["OpCert"] = txtOpCert.Text;
				tRow["GLFacilityCode"] = txtGLFacilityCode.Text;
				// GLDateType is always sent as 0. No control on this panel sets it.
				tRow["GLDateType"] = 0;
				// The interval's day count is stored, for example 90 for "90 Days" and -1 for
				// "None".
				tRow["PasswordExpireDays"] = cmbPasswordChange.SelectedValue;
				tRow["PINExpireDays"] = cboPINChangeInterval.SelectedValue;

				tRow["NationalProviderID"] = this.txtNationProviderNum.Text;
				// IsValid has already confirmed this text converts to an integer from 0 to 100, so
				// the conversion here does not see bad input.
				tRow["OccupancyPercent"] = Convert.ToInt32(this.txtOccupancyPercent.Text);

				// The Id string of the selected zone, for example "Eastern Standard Time", not its
				// display name.
				tRow["TimeZone"] = cmbTimeZone.SelectedValue;

				// If no director is selected or the value cannot be stored, the column is set to
				// DBNull.
				try
				{
					tRow["MedicalDirectorID"] = cmbMedicalDirector.SelectedValue;
				}
				catch
				{
					tRow["MedicalDirectorID"] = DBNull.Value;
				}

				// Determine if the address record needs to be created

				if (ds.Tables["Address"].Rows.Count > 0)
				{
					// An existing address is updated in place, so only its changed columns show up
					// as a modification.
					tRow = ds.Tables["Address"].Rows[0];
				}
				else
				{
					// With no stored address, a new row is added with AddressID 0 and the
					// session's OrgUnitID, and is then filled like an existing one.
					tRow = ds.Tables["Address"].NewRow();
					tRow["AddressID"] = 0;
					tRow["OrgUnitID"] = ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID;

					ds.Tables["Address"].Rows.Add(tRow);
				}

				tRow["Address1"] = txtAddress1.Text;
				tRow["Address2"] = txtAddress2.Text;
				tRow["City"] = txtCity.Text;
				tRow["xStateID"] = cmbState.SelectedValue;
				tRow["ZIP"] = txtZIP.Text;

				// Fill in the newly populated rows of the phone number table
				DataTable tab = ds.Tables["PhoneNumber"];
				// Clear removes rows without marking them deleted. Every phone number kept is sent
				// as a newly added row carrying its old PhoneNumberID (0 for new ones). Removals
				// travel only through PhoneNumberDelete.
				tab.Clear();

				// Emptied on every save so the delete queue holds only IDs found in this attempt.
				ds.Tables["PhoneNumberDelete"].Clear();

				// A slot is saved only if it has both a non-blank type and text. Otherwise a
				// number that was previously saved (ID > 0) is queued for deletion.
				if (this.cmbPhone1.SelectedIndex != 0 && this.txtPhone1.Text.Length > 0)
				{
					tRow = tab.NewRow();
					tRow["xPhoneNumberID"] = cmbPhone1.SelectedValue;
					tRow["Number"] = txtPhone1.Text;
					// The ID comes from PopulateUI. For example, if slot 3 loaded ID 41 and the
					// user clears its text, 41 goes to PhoneNumberDelete instead.
					tRow["PhoneNumberID"] = PhoneNumberID1;
					
					tab.Rows.Add(tRow);
				}
				else
				{
					if (PhoneNumberID1 > 0)
					{
						tRow = ds.Tables["PhoneNumberDelete"].NewRow();
						tRow["PhoneNumberID"] = PhoneNumberID1;
						ds.Tables["PhoneNumberDelete"].Rows.Add(tRow);
					}
				}

				// Slot 2's type index cannot be changed by the user, since its combo stays
				// disabled in edit mode.
				if (cmbPhone2.SelectedIndex != 0 && txtPhone2.Text.Length > 0)
				{
					tRow = tab.NewRow();
					tRow["xPhoneNumberID"] = cmbPhone2.SelectedValue;
					tRow["Number"] = txtPhone2.Text;
					tRow["PhoneNumberID"] = PhoneNumberID2;

					tab.Rows.Add(tRow);
				}
				else
				{
					if (PhoneNumberID2 > 0)
					{
						tRow = ds.Tables["PhoneNumberDelete"].NewRow();
						tRow["PhoneNumberID"] = PhoneNumberID2;
						ds.Tables["PhoneNumberDelete"].Rows.Add(tRow);
					}
				}

				if (cmbPhone3.SelectedIndex != 0 && txtPhone3.Text.Length > 0)
				{
					tRow = tab.NewRow();
					tRow["xPhoneNumberID"] = cmbPhone3.SelectedValue;
					tRow["Number"] = txtPhone3.Text;
					tRow["PhoneNumberID"] = PhoneNumberID3;

					tab.Rows.Add(tRow);
				}
				else
				{
					if (PhoneNumberID3 > 0)
					{
						tRow = ds.Tables["PhoneNumberDelete"].NewRow();
						tRow["PhoneNumberID"] = PhoneNumberID3;
						ds.Tables["PhoneNumberDelete"].Rows.Add(tRow);
					}
				}

				if (cmbPhone4.SelectedIndex != 0 && txtPhone4.Text.Length > 0)
				{
					tRow = tab.NewRow();
					tRow["xPhoneNumberID"] = cmbPhone4.SelectedValue;
					tRow["Number"] = txtPhone4.Text;
					tRow["PhoneNumberID"] = PhoneNumberID4;

					tab.Rows.Add(tRow);
				}
				else
				{
					if (PhoneNumberID4 > 0)
					{
						tRow = ds.Tables["PhoneNumberDelete"].NewRow();
						tRow["PhoneNumberID"] = PhoneNumberID4;
						ds.Tables["PhoneNumberDelete"].Rows.Add(tRow);

					}
				}

				if (cmbPhone5.SelectedIndex != 0 && txtPhone5.Text.Length > 0)
				{
					tRow = tab.NewRow();
					tRow["xPhoneNumberID"] = cmbPhone5.SelectedValue;
					tRow["Number"] = txtPhone5.Text;
					tRow["PhoneNumberID"] = PhoneNumberID5;

					tab.Rows.Add(tRow);
				}
				else
				{
					if (PhoneNumberID5 > 0)
					{
						tRow = ds.Tables["PhoneNumberDelete"].NewRow();
						tRow["PhoneNumberID"] = PhoneNumberID5;
						ds.Tables["PhoneNumberDelete"].Rows.Add(tRow);

					}
				}

				// If there are changes, send them to the server
				// for storage to the database

				m = new Server.Maintenance();

				// Only a result of 0 counts as success below.
				int iResult = 0;

				// When nothing changed, the server is not called and iResult stays 0, so the panel
				// still reloads.
				if (ds.HasChanges())
				{
					// GetChanges carries only added, modified or deleted rows, which here means
					// the edited facility and address rows, every kept phone row (re-added after
					// Clear) and the delete queue.
					iResult = m.SetFacilityAdmin_FacilityInfo(ds.GetChanges(), ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
				}

				// Refresh the UI
				if (iResult == 0)
				{
					// Reloading refreshes the fields from the server, clears the change flag and
					// locks the panel again; Initialize's return value is not checked here.
					this.Initialize();
				}
				else
				{
					// On failure ds keeps the edits and the panel stays unlocked, so the user can
					// try again.
					MessageBox.Show("Unable to save facility information.", "Error: Facility Information");
					return false;
				}

				return true;
			}
			else
			{
				// Validation already showed its own message box, so nothing more is reported here.
				return false;
			}
		}

		/// <summary>
		/// Populates the UI based on the data in the dataset
		/// </summary>
		public void PopulateUI()
		{
			// Phone rows are mapped to the five slots by position. The first two rows fill slots 1
			// and 2 without setting their type, because those types are fixed.
			DataTable tabFacilityInfo = ds.Tables["FacilityInfo"];
			DataTable tabAddress = ds.Tables["Address"];
			DataTable tabPhone = ds.Tables["PhoneNumber"];

			// Slots without a stored row start empty.
			txtPhone1.Text = txtPhone2.Text = txtPhone3.Text = txtPhone4.Text = txtPhone5.Text = "";
			// IDs are reset first so a slot with no row in this load cannot keep an ID from an
			// earlier one.
			PhoneNumberID1 = PhoneNumberID2 = PhoneNumberID3 = PhoneNumberID4 = PhoneNumberID5 = 0;
			txtAddress1.Text = txtAddress2.Text = txtCity.Text = txtZIP.Text = "";

			// FacilityInfo must hold at least one row; this and the lines below index Rows[0]
			// without a check.
			this.txtFacilityName.Text = tabFacilityInfo.Rows[0]["Name"].ToString();

			this.txtNationProviderNum.Text = tabFacilityInfo.Rows[0]["NationalProviderID"].ToString();
			// A DBNull value becomes an empty string, which IsValid then reports as a missing
			// occupancy percent.
			this.txtOccupancyPercent.Text = tabFacilityInfo.Rows[0]["OccupancyPercent"].ToString();

			// With no address row the address boxes stay blank from the reset above, and the state
			// combo keeps its current selection.
			if (tabAddress.Rows.Count > 0)
			{
				txtAddress1.Text = tabAddress.Rows[0]["Address1"].ToString();
				txtAddress2.Text = tabAddress.Rows[0]["Address2"].ToString();
				txtCity.Text = tabAddress.Rows[0]["City"].ToString();

				try
				{
					// A stored state missing from the list throws and falls back to no selection,
					// which IsValid then rejects.
					cmbState.SelectedValue = tabAddress.Rows[0]["xStateID"];
				}
				catch 
				{
					cmbState.SelectedIndex = -1;
				}

				// The stored ZIP is shown in TextZIP format, the same format txtZIP_OnLeave
				// applies.
				this.txtZIP.Text = Common.Format.TextZIP(tabAddress.Rows[0]["ZIP"].ToString());
			}

			if (tabPhone.Rows.Count > 0)
			{
				// A missing row throws IndexOutOfRange. The catch then leaves that slot's ID at 0,
				// so saving the slot inserts a new number instead of updating one.
				try
				{
					// Stored numbers are shown through TextPhone, so they look the same as numbers
					// formatted on Leave.
					this.txtPhone1.Text = Common.Format.TextPhone(tabPhone.Rows[0]["Number"].ToString());
					this.PhoneNumberID1 = (int)tabPhone.Rows[0]["PhoneNumberID"];

				}
				catch
				{
					PhoneNumberID1 = 0;
				}

				try
				{
					this.txtPhone2.Text = Common.Format.TextPhone(tabPhone.Rows[1]["Number"].ToString());
					this.PhoneNumberID2 = (int)tabPhone.Rows[1]["PhoneNumberID"];
				}
				catch
				{
					PhoneNumberID2 = 0;
				}

				try
				{
					// The type is set before the text and ID, so when row 3 does not exist the
					// first line throws and the slot keeps its empty text and zero ID.
					this.cmbPhone3.SelectedValue = tabPhone.Rows[2]["xPhoneNumberID"];
					this.txtPhone3.Text = Common.Format.TextPhone(tabPhone.Rows[2]["Number"].ToString());
					this.PhoneNumberID3 = (int)tabPhone.Rows[2]["PhoneNumberID"];
				}
				catch
				{
					PhoneNumberID3 = 0;
				}

				try
				{
					this.cmbPhone4.SelectedValue = tabPhone.Rows[3]["xPhoneNumberID"];
					this.txtPhone4.Text = Common.Format.TextPhone(tabPhone.Rows[3]["Number"].ToString());
					this.PhoneNumberID4 = (int)tabPhone.Rows[3]["PhoneNumberID"];
				}
				catch
				{
					PhoneNumberID4 = 0;
				}

				try
				{
					this.cmbPhone5.SelectedValue = tabPhone.Rows[4]["xPhoneNumberID"];
					this.txtPhone5.Text = Common.Format.TextPhone(tabPhone.Rows[4]["Number"].ToString());
					this.PhoneNumberID5 = (int)tabPhone.Rows[4]["PhoneNumberID"];
				}
				catch
				{
					PhoneNumberID5 = 0;
				}


			}


			try
			{
				// The stored value is matched against xFacilityID 0, 1 or 2.
				this.cmbFacilityType.SelectedValue = tabFacilityInfo.Rows[0]["FacilityType"];
			}
			catch
			{
				// A failed match leaves no facility type selected.
				this.cmbFacilityType.SelectedIndex = -1;
			}

			// A director who is no longer in the filtered list is ignored, and the current
			// selection is kept.
			try
			{
				this.cmbMedicalDirector.SelectedValue = tabFacilityInfo.Rows[0]["MedicalDirectorID"];
			}
			catch 
			{
			}

			try
			{
                // For example an empty stored value becomes "Eastern Standard Time", while
                // "Pacific Standard Time" is used as stored.
                string timeZone = "";
                // An empty stored time zone defaults to "Eastern Standard Time".
                if (tabFacilityInfo.Rows[0]["TimeZone"].ToString() == "")
                {
                    timeZone = "Eastern Standard Time";
                }
                else
                {
                    timeZone = tabFacilityInfo.Rows[0]["TimeZone"].ToString();
                }
                this.cmbTimeZone.SelectedValue = timeZone;
            }
			catch
			{
				// Leaves no zone selected, which IsValid reports as a missing time zone.
				this.cmbTimeZone.SelectedIndex = -1;
			}

			// The identification and general ledger boxes take the stored text as is, with DBNull
			// shown as an empty string.
			txtFedTaxID.Text = tabFacilityInfo.Rows[0]["FedTaxID"].ToString();
			txtPFI.Text = tabFacilityInfo.Rows[0]["PFI"].ToString();
			txtOpCert.Text = tabFacilityInfo.Rows[0]["OpCert"].ToString();
			txtGLFacilityCode.Text = tabFacilityInfo.Rows[0]["GLFacilityCode"].ToString();

			// These lines have no try: a value not in the interval list simply leaves the combo
			// unselected.
			cmbPasswordChange.SelectedValue = tabFacilityInfo.Rows[0]["PasswordExpireDays"];
			cboPINChangeInterval.SelectedValue = tabFacilityInfo.Rows[0]["PINExpireDays"];
		}

		/// <summary>
		/// This function clears all entries in the user interface.
		/// </summary>
		public void ClearUI()
		{
			// Clearing means reloading everything from the server. No field is blanked locally.
			this.Initialize();
		}

		/// <summary>
		/// Returns the status of an internal flag indicating a change in the UI
		/// </summary>
		/// <returns></returns>
		public bool GetDataChanged()
		{
			// Lets the host check whether the user has edited anything since the last load.
			return this.bDataChanged;
		}

		/// <summary>
		/// Sets the internal flag indicating a change in the UI
		/// </summary>
		public void SetDataChanged(bool b)
		{
			// Lets the host set or clear the change flag, which also decides whether Cancel asks
			// before discarding.
			this.bDataChanged = b;
		}


		#endregion Constructors and Destructors

		#region Methods

		/// <summary>
		/// User interface code
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on an explicit dispose; the base class is
			// disposed in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnEdit = new Common.VelretoButton();
            this.grpContactInformation = new System.Windows.Forms.GroupBox();
            this.cmbMedicalDirector = new Velreto.Client.Common.CustomComboBox();
            this.txtPhone5 = new System.Windows.Forms.TextBox();
            this.txtPhone4 = new System.Windows.Forms.TextBox();
            this.txtPhone3 = new System.Windows.Forms.TextBox();
            this.txtPhone2 = new System.Windows.Forms.TextBox();
            this.txtPhone1 = new System.Windows.Forms.TextBox();
            this.cmbPhone5 = new Velreto.Client.Common.CustomComboBox();
            this.cmbPhone4 = new Velreto.Client.Common.CustomComboBox();
            this.cmbPhone3 = new Velreto.Client.Common.CustomComboBox();
            this.cmbPhone2 = new Velreto.Client.Common.CustomComboBox();
            this.cmbPhone1 = new Velreto.Client.Common.CustomComboBox();
            this.txtZIP = new System.Windows.Forms.TextBox();
            this.cmbState = new Velreto.Client.Common.CustomComboBox();
            this.lblState = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.txtFacilityName = new System.Windows.Forms.TextBox();
            this.lblMedicalDirector = new System.Windows.Forms.Label();
            this.lblPhone5 = new System.Windows.Forms.Label();
            this.lblPhone4 = new System.Windows.Forms.Label();
            this.lblPhone3 = new System.Windows.Forms.Label();
            this.lblPhone2 = new System.Windows.Forms.Label();
            this.lblPhone1 = new System.Windows.Forms.Label();
            this.lblZIP = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.lblAddress1 = new System.Windows.Forms.Label();
            this.lblFacilityName = new System.Windows.Forms.Label();
            this.grpIdentificationNumbers = new System.Windows.Forms.GroupBox();
            this.txtOccupancyPercent = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNationProviderNum = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtOpCert = new System.Windows.Forms.TextBox();
            this.lblOpCert = new System.Windows.Forms.Label();
            this.txtPFI = new System.Windows.Forms.TextBox();
            this.lblPFI = new System.Windows.Forms.Label();
            this.txtFedTaxID = new System.Windows.Forms.TextBox();
            this.lblFedTaxID = new System.Windows.Forms.Label();
            this.cmbFacilityType = new Velreto.Client.Common.CustomComboBox();
            this.lblFacilityType = new System.Windows.Forms.Label();
            this.btnSave = new Common.VelretoButton();
            this.btnCancel = new Common.VelretoButton();
            this.grpGL = new System.Windows.Forms.GroupBox();
            this.txtGLFacilityCode = new System.Windows.Forms.TextBox();
            this.lblGLFacilityCode = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboPINChangeInterval = new Velreto.Client.Common.CustomComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbPasswordChange = new Velreto.Client.Common.CustomComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbTimeZone = new Velreto.Client.Common.CustomComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.grpContactInformation.SuspendLayout();
            this.grpIdentificationNumbers.SuspendLayout();
            this.grpGL.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_24";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(8, 6);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnEdit.ReadOnlyDisabled = false;
            this.btnEdit.Size = new System.Drawing.Size(80, 32);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // grpContactInformation
            // 
            this.grpContactInformation.Controls.Add(this.cmbMedicalDirector);
            this.grpContactInformation.Controls.Add(this.txtPhone5);
            this.grpContactInformation.Controls.Add(this.txtPhone4);
            this.grpContactInformation.Controls.Add(this.txtPhone3);
            this.grpContactInformation.Controls.Add(this.txtPhone2);
            this.grpContactInformation.Controls.Add(this.txtPhone1);
            this.grpContactInformation.Controls.Add(this.cmbPhone5);
            this.grpContactInformation.Controls.Add(this.cmbPhone4);
            this.grpContactInformation.Controls.Add(this.cmbPhone3);
            this.grpContactInformation.Controls.Add(this.cmbPhone2);
            this.grpContactInformation.Controls.Add(this.cmbPhone1);
            this.grpContactInformation.Controls.Add(this.txtZIP);
            this.grpContactInformation.Controls.Add(this.cmbState);
            this.grpContactInformation.Controls.Add(this.lblState);
            this.grpContactInformation.Controls.Add(this.txtCity);
            this.grpContactInformation.Controls.Add(this.txtAddress2);
            this.grpContactInformation.Controls.Add(this.txtAddress1);
            this.grpContactInformation.Controls.Add(this.txtFacilityName);
            this.grpContactInformation.Controls.Add(this.lblMedicalDirector);
            this.grpContactInformation.Controls.Add(this.lblPhone5);
            this.grpContactInformation.Controls.Add(this.lblPhone4);
            this.grpContactInformation.Controls.Add(this.lblPhone3);
            this.grpContactInformation.Controls.Add(this.lblPhone2);
            this.grpContactInformation.Controls.Add(this.lblPhone1);
            this.grpContactInformation.Controls.Add(this.lblZIP);
            this.grpContactInformation.Controls.Add(this.lblCity);
            this.grpContactInformation.Controls.Add(this.lblAddress2);
            this.grpContactInformation.Controls.Add(this.lblAddress1);
            this.grpContactInformation.Controls.Add(this.lblFacilityName);
            this.grpContactInformation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpContactInformation.Location = new System.Drawing.Point(8, 44);
            this.grpContactInformation.Name = "grpContactInformation";
            this.grpContactInformation.Size = new System.Drawing.Size(776, 224);
            this.grpContactInformation.TabIndex = 1;
            this.grpContactInformation.TabStop = false;
            this.grpContactInformation.Text = "Contact Information";
            // 
            // cmbMedicalDirector
            // 
            this.cmbMedicalDirector.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMedicalDirector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMedicalDirector.Location = new System.Drawing.Point(168, 184);
            this.cmbMedicalDirector.Name = "cmbMedicalDirector";
            this.cmbMedicalDirector.Size = new System.Drawing.Size(200, 22);
            this.cmbMedicalDirector.TabIndex = 6;
            // 
            // txtPhone5
            // 
            this.txtPhone5.Location = new System.Drawing.Point(584, 152);
            this.txtPhone5.MaxLength = 50;
            this.txtPhone5.Name = "txtPhone5";
            this.txtPhone5.Size = new System.Drawing.Size(160, 21);
            this.txtPhone5.TabIndex = 16;
            this.txtPhone5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPhone5.Leave += new System.EventHandler(this.txtPhone_OnLeave);
            // 
            // txtPhone4
            // 
            this.txtPhone4.Location = new System.Drawing.Point(584, 120);
            this.txtPhone4.MaxLength = 50;
            this.txtPhone4.Name = "txtPhone4";
            this.txtPhone4.Size = new System.Drawing.Size(160, 21);
            this.txtPhone4.TabIndex = 14;
            this.txtPhone4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPhone4.Leave += new System.EventHandler(this.txtPhone_OnLeave);
            // 
            // txtPhone3
            // 
            this.txtPhone3.Location = new System.Drawing.Point(584, 88);
            this.txtPhone3.MaxLength = 50;
            this.txtPhone3.Name = "txtPhone3";
            this.txtPhone3.Size = new System.Drawing.Size(160, 21);
            this.txtPhone3.TabIndex = 12;
            this.txtPhone3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPhone3.Leave += new System.EventHandler(this.txtPhone_OnLeave);
            // 
            // txtPhone2
            // 
            this.txtPhone2.Location = new System.Drawing.Point(584, 56);
            this.txtPhone2.MaxLength = 50;
            this.txtPhone2.Name = "txtPhone2";
            this.txtPhone2.Size = new System.Drawing.Size(160, 21);
            this.txtPhone2.TabIndex = 10;
            this.txtPhone2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPhone2.Leave += new System.EventHandler(this.txtPhone_OnLeave);
            // 
            // txtPhone1
            // 
            this.txtPhone1.Location = new System.Drawing.Point(584, 24);
            this.txtPhone1.MaxLength = 50;
            this.txtPhone1.Name = "txtPhone1";
            this.txtPhone1.Size = new System.Drawing.Size(160, 21);
            this.txtPhone1.TabIndex = 8;
            this.txtPhone1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPhone1.Leave += new System.EventHandler(this.txtPhone_OnLeave);
            // 
            // cmbPhone5
            // 
            this.cmbPhone5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPhone5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhone5.Location = new System.Drawing.Point(512, 152);
            this.cmbPhone5.Name = "cmbPhone5";
            this.cmbPhone5.Size = new System.Drawing.Size(74, 22);
            this.cmbPhone5.TabIndex = 15;
            this.cmbPhone5.Click += new System.EventHandler(this.cmbPhone_Click);
            this.cmbPhone5.Leave += new System.EventHandler(this.cmbPhone_Leave);
            // 
            // cmbPhone4
            // 
            this.cmbPhone4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPhone4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhone4.Location = new System.Drawing.Point(512, 120);
            this.cmbPhone4.Name = "cmbPhone4";
            this.cmbPhone4.Size = new System.Drawing.Size(74, 22);
            this.cmbPhone4.TabIndex = 13;
            this.cmbPhone4.Click += new System.EventHandler(this.cmbPhone_Click);
            this.cmbPhone4.Leave += new System.EventHandler(this.cmbPhone_Leave);
            // 
            // cmbPhone3
            // 
            this.cmbPhone3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPhone3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhone3.Location = new System.Drawing.Point(512, 88);
            this.cmbPhone3.Name = "cmbPhone3";
            this.cmbPhone3.Size = new System.Drawing.Size(74, 22);
            this.cmbPhone3.TabIndex = 11;
            this.cmbPhone3.Click += new System.EventHandler(this.cmbPhone_Click);
            this.cmbPhone3.Leave += new System.EventHandler(this.cmbPhone_Leave);
            // 
            // cmbPhone2
            // 
            this.cmbPhone2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPhone2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhone2.Location = new System.Drawing.Point(512, 56);
            this.cmbPhone2.Name = "cmbPhone2";
            this.cmbPhone2.Size = new System.Drawing.Size(74, 22);
            this.cmbPhone2.TabIndex = 9;
            this.cmbPhone2.Click += new System.EventHandler(this.cmbPhone_Click);
            this.cmbPhone2.Leave += new System.EventHandler(this.cmbPhone_Leave);
            // 
            // cmbPhone1
            // 
            this.cmbPhone1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPhone1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhone1.Location = new System.Drawing.Point(512, 24);
            this.cmbPhone1.Name = "cmbPhone1";
            this.cmbPhone1.Size = new System.Drawing.Size(74, 22);
            this.cmbPhone1.TabIndex = 7;
            this.cmbPhone1.Click += new System.EventHandler(this.cmbPhone_Click);
            this.cmbPhone1.Leave += new System.EventHandler(this.cmbPhone_Leave);
            // 
            // txtZIP
            // 
            this.txtZIP.Location = new System.Drawing.Point(168, 152);
            this.txtZIP.MaxLength = 10;
            this.txtZIP.Name = "txtZIP";
            this.txtZIP.Size = new System.Drawing.Size(104, 21);
            this.txtZIP.TabIndex = 5;
            this.txtZIP.Leave += new System.EventHandler(this.txtZIP_OnLeave);
            // 
            // cmbState
            // 
            this.cmbState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbState.Location = new System.Drawing.Point(319, 120);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(48, 22);
            this.cmbState.TabIndex = 4;
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(278, 120);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(40, 16);
            this.lblState.TabIndex = 28;
            this.lblState.Text = "State";
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(168, 120);
            this.txtCity.MaxLength = 20;
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(104, 21);
            this.txtCity.TabIndex = 3;
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(168, 88);
            this.txtAddress2.MaxLength = 40;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(201, 21);
            this.txtAddress2.TabIndex = 2;
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(168, 56);
            this.txtAddress1.MaxLength = 40;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(201, 21);
            this.txtAddress1.TabIndex = 1;
            // 
            // txtFacilityName
            // 
            this.txtFacilityName.Location = new System.Drawing.Point(168, 24);
            this.txtFacilityName.MaxLength = 50;
            this.txtFacilityName.Name = "txtFacilityName";
            this.txtFacilityName.Size = new System.Drawing.Size(201, 21);
            this.txtFacilityName.TabIndex = 0;
            // 
            // lblMedicalDirector
            // 
            this.lblMedicalDirector.AutoSize = true;
            this.lblMedicalDirector.Location = new System.Drawing.Point(72, 187);
            this.lblMedicalDirector.Name = "lblMedicalDirector";
            this.lblMedicalDirector.Size = new System.Drawing.Size(83, 13);
            this.lblMedicalDirector.TabIndex = 22;
            this.lblMedicalDirector.Text = "Medical Director";
            // 
            // lblPhone5
            // 
            this.lblPhone5.AutoSize = true;
            this.lblPhone5.Location = new System.Drawing.Point(464, 155);
            this.lblPhone5.Name = "lblPhone5";
            this.lblPhone5.Size = new System.Drawing.Size(37, 13);
            this.lblPhone5.TabIndex = 27;
            this.lblPhone5.Text = "Phone";
            // 
            // lblPhone4
            // 
            this.lblPhone4.AutoSize = true;
            this.lblPhone4.Location = new System.Drawing.Point(464, 123);
            this.lblPhone4.Name = "lblPhone4";
            this.lblPhone4.Size = new System.Drawing.Size(37, 13);
            this.lblPhone4.TabIndex = 26;
            this.lblPhone4.Text = "Phone";
            // 
            // lblPhone3
            // 
            this.lblPhone3.AutoSize = true;
            this.lblPhone3.Location = new System.Drawing.Point(464, 91);
            this.lblPhone3.Name = "lblPhone3";
            this.lblPhone3.Size = new System.Drawing.Size(37, 13);
            this.lblPhone3.TabIndex = 25;
            this.lblPhone3.Text = "Phone";
            // 
            // lblPhone2
            // 
            this.lblPhone2.AutoSize = true;
            this.lblPhone2.Location = new System.Drawing.Point(464, 59);
            this.lblPhone2.Name = "lblPhone2";
            this.lblPhone2.Size = new System.Drawing.Size(37, 13);
            this.lblPhone2.TabIndex = 24;
            this.lblPhone2.Text = "Phone";
            // 
            // lblPhone1
            // 
            this.lblPhone1.AutoSize = true;
            this.lblPhone1.Location = new System.Drawing.Point(464, 27);
            this.lblPhone1.Name = "lblPhone1";
            this.lblPhone1.Size = new System.Drawing.Size(37, 13);
            this.lblPhone1.TabIndex = 23;
            this.lblPhone1.Text = "Phone";
            // 
            // lblZIP
            // 
            this.lblZIP.AutoSize = true;
            this.lblZIP.Location = new System.Drawing.Point(72, 155);
            this.lblZIP.Name = "lblZIP";
            this.lblZIP.Size = new System.Drawing.Size(23, 13);
            this.lblZIP.TabIndex = 21;
            this.lblZIP.Text = "ZIP";
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(72, 123);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(26, 13);
            this.lblCity.TabIndex = 20;
            this.lblCity.Text = "City";
            // 
            // lblAddress2
            // 
            this.lblAddress2.AutoSize = true;
            this.lblAddress2.Location = new System.Drawing.Point(72, 91);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(55, 13);
            this.lblAddress2.TabIndex = 19;
            this.lblAddress2.Text = "Address 2";
            // 
            // lblAddress1
            // 
            this.lblAddress1.AutoSize = true;
            this.lblAddress1.Location = new System.Drawing.Point(72, 59);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(55, 13);
            this.lblAddress1.TabIndex = 18;
            this.lblAddress1.Text = "Address 1";
            // 
            // lblFacilityName
            // 
            this.lblFacilityName.AutoSize = true;
            this.lblFacilityName.Location = new System.Drawing.Point(72, 27);
            this.lblFacilityName.Name = "lblFacilityName";
            this.lblFacilityName.Size = new System.Drawing.Size(70, 13);
            this.lblFacilityName.TabIndex = 17;
            this.lblFacilityName.Text = "Facility Name";
            // 
            // grpIdentificationNumbers
            // 
            this.grpIdentificationNumbers.Controls.Add(this.txtOccupancyPercent);
            this.grpIdentificationNumbers.Controls.Add(this.label3);
            this.grpIdentificationNumbers.Controls.Add(this.txtNationProviderNum);
            this.grpIdentificationNumbers.Controls.Add(this.label2);
            this.grpIdentificationNumbers.Controls.Add(this.txtOpCert);
            this.grpIdentificationNumbers.Controls.Add(this.lblOpCert);
            this.grpIdentificationNumbers.Controls.Add(this.txtPFI);
            this.grpIdentificationNumbers.Controls.Add(this.lblPFI);
            this.grpIdentificationNumbers.Controls.Add(this.txtFedTaxID);
            this.grpIdentificationNumbers.Controls.Add(this.lblFedTaxID);
            this.grpIdentificationNumbers.Controls.Add(this.cmbFacilityType);
            this.grpIdentificationNumbers.Controls.Add(this.lblFacilityType);
            this.grpIdentificationNumbers.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpIdentificationNumbers.Location = new System.Drawing.Point(8, 276);
            this.grpIdentificationNumbers.Name = "grpIdentificationNumbers";
            this.grpIdentificationNumbers.Size = new System.Drawing.Size(776, 88);
            this.grpIdentificationNumbers.TabIndex = 2;
            this.grpIdentificationNumbers.TabStop = false;
            this.grpIdentificationNumbers.Text = "Identification Numbers";
            // 
            // txtOccupancyPercent
            // 
            this.txtOccupancyPercent.Location = new System.Drawing.Point(648, 56);
            this.txtOccupancyPercent.Name = "txtOccupancyPercent";
            this.txtOccupancyPercent.Size = new System.Drawing.Size(112, 21);
            this.txtOccupancyPercent.TabIndex = 5;
            this.txtOccupancyPercent.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(542, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Occupancy Percent";
            this.label3.Visible = false;
            // 
            // txtNationProviderNum
            // 
            this.txtNationProviderNum.Location = new System.Drawing.Point(648, 24);
            this.txtNationProviderNum.MaxLength = 10;
            this.txtNationProviderNum.Name = "txtNationProviderNum";
            this.txtNationProviderNum.Size = new System.Drawing.Size(112, 21);
            this.txtNationProviderNum.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(542, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "National Provider #";
            // 
            // txtOpCert
            // 
            this.txtOpCert.Location = new System.Drawing.Point(376, 56);
            this.txtOpCert.MaxLength = 8;
            this.txtOpCert.Name = "txtOpCert";
            this.txtOpCert.Size = new System.Drawing.Size(152, 21);
            this.txtOpCert.TabIndex = 4;
            // 
            // lblOpCert
            // 
            this.lblOpCert.AutoSize = true;
            this.lblOpCert.Location = new System.Drawing.Point(306, 59);
            this.lblOpCert.Name = "lblOpCert";
            this.lblOpCert.Size = new System.Drawing.Size(64, 13);
            this.lblOpCert.TabIndex = 10;
            this.lblOpCert.Text = "Op. Cert. #";
            // 
            // txtPFI
            // 
            this.txtPFI.Location = new System.Drawing.Point(376, 24);
            this.txtPFI.MaxLength = 4;
            this.txtPFI.Name = "txtPFI";
            this.txtPFI.Size = new System.Drawing.Size(152, 21);
            this.txtPFI.TabIndex = 1;
            // 
            // lblPFI
            // 
            this.lblPFI.AutoSize = true;
            this.lblPFI.Location = new System.Drawing.Point(306, 27);
            this.lblPFI.Name = "lblPFI";
            this.lblPFI.Size = new System.Drawing.Size(31, 13);
            this.lblPFI.TabIndex = 7;
            this.lblPFI.Text = "PFI#";
            // 
            // txtFedTaxID
            // 
            this.txtFedTaxID.Location = new System.Drawing.Point(112, 56);
            this.txtFedTaxID.MaxLength = 10;
            this.txtFedTaxID.Name = "txtFedTaxID";
            this.txtFedTaxID.Size = new System.Drawing.Size(152, 21);
            this.txtFedTaxID.TabIndex = 3;
            // 
            // lblFedTaxID
            // 
            this.lblFedTaxID.AutoSize = true;
            this.lblFedTaxID.Location = new System.Drawing.Point(16, 59);
            this.lblFedTaxID.Name = "lblFedTaxID";
            this.lblFedTaxID.Size = new System.Drawing.Size(90, 13);
            this.lblFedTaxID.TabIndex = 9;
            this.lblFedTaxID.Text = "Federal Tax ID#:";
            // 
            // cmbFacilityType
            // 
            this.cmbFacilityType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFacilityType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFacilityType.Location = new System.Drawing.Point(112, 24);
            this.cmbFacilityType.Name = "cmbFacilityType";
            this.cmbFacilityType.Size = new System.Drawing.Size(152, 22);
            this.cmbFacilityType.TabIndex = 0;
            // 
            // lblFacilityType
            // 
            this.lblFacilityType.AutoSize = true;
            this.lblFacilityType.Location = new System.Drawing.Point(16, 27);
            this.lblFacilityType.Name = "lblFacilityType";
            this.lblFacilityType.Size = new System.Drawing.Size(67, 13);
            this.lblFacilityType.TabIndex = 6;
            this.lblFacilityType.Text = "Facility Type";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(618, 522);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(704, 522);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpGL
            // 
            this.grpGL.Controls.Add(this.txtGLFacilityCode);
            this.grpGL.Controls.Add(this.lblGLFacilityCode);
            this.grpGL.Location = new System.Drawing.Point(8, 372);
            this.grpGL.Name = "grpGL";
            this.grpGL.Size = new System.Drawing.Size(378, 72);
            this.grpGL.TabIndex = 3;
            this.grpGL.TabStop = false;
            this.grpGL.Text = "General Ledger Information";
            // 
            // txtGLFacilityCode
            // 
            this.txtGLFacilityCode.Location = new System.Drawing.Point(161, 32);
            this.txtGLFacilityCode.MaxLength = 20;
            this.txtGLFacilityCode.Name = "txtGLFacilityCode";
            this.txtGLFacilityCode.Size = new System.Drawing.Size(144, 21);
            this.txtGLFacilityCode.TabIndex = 0;
            // 
            // lblGLFacilityCode
            // 
            this.lblGLFacilityCode.AutoSize = true;
            this.lblGLFacilityCode.Location = new System.Drawing.Point(8, 35);
            this.lblGLFacilityCode.Name = "lblGLFacilityCode";
            this.lblGLFacilityCode.Size = new System.Drawing.Size(147, 13);
            this.lblGLFacilityCode.TabIndex = 1;
            this.lblGLFacilityCode.Text = "General Ledger  Facility Code";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboPINChangeInterval);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbPasswordChange);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, 452);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(776, 64);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Security Information";
            // 
            // cboPINChangeInterval
            // 
            this.cboPINChangeInterval.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboPINChangeInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPINChangeInterval.Location = new System.Drawing.Point(512, 28);
            this.cboPINChangeInterval.Name = "cboPINChangeInterval";
            this.cboPINChangeInterval.Size = new System.Drawing.Size(144, 22);
            this.cboPINChangeInterval.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(394, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "PIN Change Interval";
            // 
            // cmbPasswordChange
            // 
            this.cmbPasswordChange.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPasswordChange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPasswordChange.Location = new System.Drawing.Point(224, 28);
            this.cmbPasswordChange.Name = "cmbPasswordChange";
            this.cmbPasswordChange.Size = new System.Drawing.Size(144, 22);
            this.cmbPasswordChange.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(71, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Password Change Interval";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbTimeZone);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(405, 374);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(379, 72);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Time Zone Information";
            // 
            // cmbTimeZone
            // 
            this.cmbTimeZone.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeZone.Location = new System.Drawing.Point(70, 30);
            this.cmbTimeZone.Name = "cmbTimeZone";
            this.cmbTimeZone.Size = new System.Drawing.Size(293, 22);
            this.cmbTimeZone.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Time Zone";
            // 
            // PanelFacilityInformation
            // 
            this.AccessibleName = "Facility Information Administration";
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpGL);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpIdentificationNumbers);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.grpContactInformation);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PanelFacilityInformation";
            this.Size = new System.Drawing.Size(795, 560);
            this.grpContactInformation.ResumeLayout(false);
            this.grpContactInformation.PerformLayout();
            this.grpIdentificationNumbers.ResumeLayout(false);
            this.grpIdentificationNumbers.PerformLayout();
            this.grpGL.ResumeLayout(false);
            this.grpGL.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		#region User Interface Event Code

		/// <summary>
		/// The result is not used; SaveChanges shows its own validation and server error messages.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			this.SaveChanges();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Discarding reloads from the server. The user is asked first only if the change flag
			// is set.
			if (this.bDataChanged)
			{
				// Answering No keeps the edits and leaves the panel unlocked.
				if (DialogResult.Yes == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					this.Initialize();
				}
			}
			else
			{
				// With no tracked changes the panel reloads without asking, which also locks it
				// again.
				this.Initialize();
			}
		}

		/// <summary>
		/// Recurses through nested containers so controls inside the group boxes also set the
		/// change flag. Only TextBox text changes and committed CustomComboBox selections count.
		/// </summary>
		private void SetChanges(System.Windows.Forms.Control.ControlCollection collControl )
		{
			foreach (System.Windows.Forms.Control c in collControl)
			{
				if (c is TextBox)
				{
					((TextBox)c).TextChanged += new EventHandler(DataChanged);
				}

				if (c is Velreto.Client.Common.CustomComboBox)
				{
					((Velreto.Client.Common.CustomComboBox)c).SelectionChangeCommitted += new EventHandler(DataChanged);
				}
			
				// Recursing into every child's collection is what reaches controls inside the
				// group boxes.
				SetChanges(c.Controls);
			}
		}

		/// <summary>
		/// Only ever sets the flag; clearing is left to Initialize and SetDataChanged.
		/// </summary>
		protected void DataChanged(object sender, System.EventArgs e)
		{
			this.bDataChanged = true;
		}
		
		/// <summary>
		/// Recursively locks (true) or unlocks (false) the panel: text boxes switch ReadOnly and
		/// TabStop, combos and DateTimePickerCustom controls are disabled or enabled, and buttons
		/// are switched as described below.
		/// </summary>
		private void SetReadOnly(System.Windows.Forms.Control.ControlCollection collControl, bool bFlag )
		{
			foreach (System.Windows.Forms.Control c in collControl)
			{
				if (c is TextBox)
				{
					((TextBox)c).ReadOnly = bFlag;
					((TextBox)c).TabStop = !bFlag;
				}

				if (c is Velreto.Client.Common.CustomComboBox)
				{
					((Velreto.Client.Common.CustomComboBox)c).Enabled = !bFlag;
				}

				if (c is Velreto.Client.Common.DateTimePickerCustom)
				{
					((Velreto.Client.Common.DateTimePickerCustom)c).SetReadOnly(bFlag);
					// Locked date pickers are also taken out of the tab order, like the text
					// boxes.
					c.TabStop = !bFlag;
				}

				if (c is Button)
				{
					// In edit mode Save and Cancel are enabled and every other button (such as
					// Edit) is disabled. In read-only mode it is the reverse.
					if (((Button)c).Name == "btnSave" || ((Button)c).Name == "btnCancel" )
					{
						c.Enabled = !bFlag;
					}
					else
					{
						((Button)c).Enabled = bFlag;
					}
				}
			
				SetReadOnly(c.Controls, bFlag);
			}

            //make this only available to the support admin
            this.cmbTimeZone.Enabled = (!bFlag && ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).UserName.ToLower() == "supportadmin");

			// EditMode reports whether the panel is currently unlocked.
			editmode = !bFlag;
        }

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// SetReadOnly enables every CustomComboBox, so the two phone combos have to be
			// disabled after this call, not before.
			SetReadOnly(this.Controls, false);
			// Keeps the types of the first two phone rows fixed while editing, since they were
			// preset in Initialize.
			cmbPhone1.Enabled = false;
			cmbPhone2.Enabled = false;
		}
		
		/// <summary>
		/// Stops one phone type being used twice. A type already picked in another combo is undone
		/// by restoring the index captured in cmbPhone_Click.
		/// </summary>
		private void cmbPhone_Leave(object sender, System.EventArgs e)
		{
			// The five phone type combos; the sender is one of them, and it is skipped by the
			// Equals test below.
			Control[] cont = new Control[5] {cmbPhone1, cmbPhone2, cmbPhone3, cmbPhone4, cmbPhone5};
			foreach (Control c in cont)
			{
								
				// An exact type-name match, so only CustomComboBox instances are compared.
				if (c.GetType().ToString().Equals("Velreto.Client.Common.CustomComboBox"))
				{
					//Check to see if a number will be dupicated

					if ((!((ComboBox)sender).Text.Equals("")) && (!c.Equals(sender)) && ((ComboBox)c).Text.Equals(((ComboBox)sender).Text))
					{
						// For example, if slot 3 is set to the same description already shown in
						// slot 1, the message appears and slot 3 returns to the index it had when
						// it was clicked. A blank sender text is never treated as a duplicate.
						MessageBox.Show(((ComboBox)sender).Text + " has already been entered.  Please enter a different number.");
						((ComboBox)sender).SelectedIndex = iprevPhoneIndex;
					}
				}
			}
		}

		/// <summary>
		/// Click fires before the user picks a new entry, so the index saved here is the one held
		/// before the change.
		/// </summary>
		private void cmbPhone_Click(object sender, System.EventArgs e)
		{
			// Remembers the selection before the change, so cmbPhone_Leave can restore it when a
			// duplicate is found.
			iprevPhoneIndex = ((ComboBox)sender).SelectedIndex;
		}
		#endregion

		#endregion
	}
}
