/*
 * Shows the current episode's ambulette reservations in a read-only grid and edits one reservation
 * at a time in the form below it. Initialize checks access and loads the reservations together
 * with cached lookup tables. It binds the grid and combos, then selects a row through the
 * cell-changed handler, which fills the fields with ClearUI and PopulateUI and locks them. Add and
 * Edit unlock the form through SetReadOnly, and Save runs IsValid, writes the fields into drFinal,
 * sends the changed rows and calls Initialize again. The fields below carry this state between
 * calls, and Initialize must run before any button is used because it creates ds and binds the
 * lookup combos.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlTypes;
 
using Velreto.Server;
using Velreto.Client.Common;

namespace Velreto.Client
{
    /// <summary>
    /// The fields below hold the panel's state between handlers: the loaded data, the row being
    /// saved, the current mode and the grid position to restore after a reload.
    /// </summary>
    public class PanelAmbulette : Velreto.Client.Common.CustomUserControl
    {
        /// <summary>
        /// Set only by SetReadOnly. While it is true, Cancel and a row change prompt before input
        /// is discarded.
        /// </summary>
        private bool EditMode = false;
        /// <summary>
        /// Set to "Add" or "Edit" by the buttons and cleared by Initialize. btnSave_Click checks
        /// only for "Add" and treats any other value as an update of the current grid row.
        /// </summary>
        private string Action = "";
        /// <summary>
        /// Reservation ID for Initialize to reselect after a reload, with 0 meaning select by
        /// position. A successful save sets it, and delete and every row change reset it to 0.
        /// </summary>
        private int iValue = 0;
        /// <summary>
        /// Grid row whose values the fields show. The handler compares it with CurrentRowIndex to
        /// detect a real move and returns to it when a discard is declined.
        /// </summary>
        private int iIndex = 0;
        /// <summary>
        /// False between the start of Initialize and the end of its row selection.
        /// </summary>
        private bool bInitialized = false;
        /// <summary>
        /// True only while this code moves the grid itself or rejects changes, so the handler
        /// ignores the events those steps raise.
        /// </summary>
        private bool bBack = false;

        private System.Windows.Forms.GroupBox grpAmbulette;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnAdd;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private Velreto.Client.Common.VelretoButton btnDelete;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private System.Windows.Forms.Label lblServiceDate;
        private System.Windows.Forms.Label lblPickupSite;
        private System.Windows.Forms.Label lblDropOffSite;
        private System.Windows.Forms.Label lblAppointmentTime;
        private System.Windows.Forms.TextBox txtAppointmentTime;
        private Velreto.Client.Common.CustomComboBox cmbAMPM;
        private System.Windows.Forms.Label lblPickUpTime;
        private System.Windows.Forms.TextBox txtPickupTime;
        private System.Windows.Forms.Label lblWheelChair;
        private System.Windows.Forms.Label lblRoundTrip;
        private System.Windows.Forms.Label lblMedicaidCode;
        private System.Windows.Forms.Label lblTransportationCompany;
        private System.Windows.Forms.Label lblEscortName;
        private System.Windows.Forms.Label lblAppointmentType;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.TextBox txtNotes;
        private Velreto.Client.Common.DataGridCustom dgAmbulette;
        private Velreto.Client.Common.CustomComboBox cmbTransportationCompany;
        private Velreto.Client.Common.CustomComboBox cmbMedicaidCode;
        private Velreto.Client.Common.CustomComboBox cmbRoundTrip;
        private Velreto.Client.Common.CustomComboBox cmbWheelchair;
        private Velreto.Client.Common.DateTimePickerCustom dtpServiceDate;
        private Velreto.Client.Common.CustomComboBox cmbAMPMPickup;
        /// <summary>
        /// Nothing here assigns it, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// Reservations from the server plus copies of the lookup tables. The grid and the lookup
		/// combos bind to its tables, and Initialize replaces it on each run.
		/// </summary>
		private DataSet ds;
		/// <summary>
		/// A new instance is created before each server call.
		/// </summary>
		private Transportation t;
		/// <summary>
		/// Row written by Save. It is null after Initialize and after a discard, and it stays set
		/// after a failed save.
		/// </summary>
		private DataRow drFinal;
        private Velreto.Client.Common.CustomComboBox cmbPickupSite;
        private Velreto.Client.Common.CustomComboBox cmbDropoffSite;
        private Velreto.Client.Common.CustomComboBox cmbEscortName;
        private Velreto.Client.Common.CustomComboBox cmbAppointmentType;

		/// <summary>
		/// Builds the in-memory lookup lists for the Yes/No and AM/PM combos, so those combos have
		/// items before any server data arrives.
		/// </summary>
		public PanelAmbulette()
		{
			InitializeComponent();
			DataTable dtCommon;
			DataRow drCommon;

			// The xYesNoID of the chosen row (-1, 0 or 1) is the value btnSave_Click stores for
			// RoundTrip and WheelChair.
			dtCommon = new DataTable("YesNo");
			dtCommon.Columns.Add("xYesNoID", typeof(Int32));
			dtCommon.Columns.Add("Description", typeof(String));
			
			// The blank row must stay at index 0. IsValid treats SelectedIndex 0 as "nothing
			// chosen", and ClearUI resets to index 0.
			drCommon = dtCommon.Rows.Add(new object[] {-1, ""});
			drCommon = dtCommon.Rows.Add(new object[] {0, "No"});
			drCommon = dtCommon.Rows.Add(new object[] {1, "Yes"});

			cmbRoundTrip.DataSource = dtCommon;
			cmbRoundTrip.ValueMember = "xYesNoID";
			cmbRoundTrip.DisplayMember = "Description";
			cmbWheelchair.DataSource = dtCommon;
			cmbWheelchair.ValueMember = "xYesNoID";
			cmbWheelchair.DisplayMember = "Description";
			// The two Yes/No combos share one table, so Wheelchair gets its own BindingContext.
			// Without it, both combos would follow one currency position, and choosing a value in
			// one would change the other.
			cmbWheelchair.BindingContext = new System.Windows.Forms.BindingContext();

			// The variable is reused, but the first table stays in use because both Yes/No combos
			// keep it as their DataSource.
			dtCommon = new DataTable("AMPM");
			dtCommon.Columns.Add("xAMPMID", typeof(Int32));
			dtCommon.Columns.Add("Description", typeof(String));
			
			// Index 0 is the blank entry, 1 is AM and 2 is PM. PopulateUI selects 1 or 2 by value,
			// and cmbAMPM_OnLeave turns a blank into AM.
			drCommon = dtCommon.Rows.Add(new object[] {0, ""});
			drCommon = dtCommon.Rows.Add(new object[] {1, "AM"});
			drCommon = dtCommon.Rows.Add(new object[] {2, "PM"});

			cmbAMPM.DataSource = dtCommon;
			cmbAMPM.ValueMember = "xAMPMID";
			cmbAMPM.DisplayMember = "Description";
			cmbAMPMPickup.DataSource = dtCommon;
			cmbAMPMPickup.ValueMember = "xAMPMID";
			cmbAMPMPickup.DisplayMember = "Description";
			// AM/PM Pickup shares the AM/PM table with the appointment combo and needs its own
			// BindingContext so the two selections stay independent.
			cmbAMPMPickup.BindingContext = new System.Windows.Forms.BindingContext();
		}

		/// <summary>
		/// Lets outside code ask whether the form is unlocked and may hold unsaved input.
		/// </summary>
		public bool CheckEditMode()
		{
			return EditMode;
		}

		/// <summary>
		/// Returns false with the panel hidden when the access check fails, and true once data is
		/// loaded. It also runs after each save, delete and cancel, so it resets the mode and the
		/// pending row every time.
		/// </summary>
		public bool Initialize()
		{
			bool bAccess;
		
			// Only an access level of 2 or lower shows the panel. Any higher result hides it, and
			// the method returns false before any data is loaded.
			bAccess = ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Transportation Reservations", "", ((Velreto.Client.ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) <= (int)AccessLevel.READ_WRITE;

			if(bAccess == false)
			{
				Visible = false;
				return false;
			}

			Visible = true;

			// The handler prompts to discard changes only in edit mode, so clearing EditMode here
			// keeps the row selection below from asking.
			bInitialized = false;
			EditMode = false;
			drFinal = null;

			t = new Transportation();
			// Reservations are fetched for the current episode, with a key generated by the
			// security context.
			ds = t.GetAmbulette(((Velreto.Client.ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Times arrive in server time and are shifted to facility time for display.
			// btnSave_Click applies the reverse shift before sending.
			Common.CommonFunctions.TZProcessDataSet(ds, "server", "facility", new string[] {"AppointmentTime", "PickupTime"});

            // The lookup tables are read by name from the cache. If the DataSet or a named table
            // is missing, the Copy call throws.
            DataSet dsSupport = (DataSet)Cache.GetCacheObject("TransportationSupport");
			// The shared support tables are copied because a DataTable can belong to only one
			// DataSet, and this panel binds its combos to its own copies.
			ds.Tables.Add(dsSupport.Tables["xPickupSite"].Copy());
			ds.Tables.Add(dsSupport.Tables["xTransportationCompany"].Copy());
			ds.Tables.Add(dsSupport.Tables["xAmbulanceProcedure"].Copy());
			ds.Tables.Add(dsSupport.Tables["xEscort"].Copy());
			ds.Tables.Add(dsSupport.Tables["xAppointmentType"].Copy());

			// IsValid and ClearUI use index 0 of each of these tables as the empty choice.
			cmbPickupSite.DataSource = ds.Tables["xPickupSite"];
			cmbPickupSite.ValueMember = "xPickupSiteID";
			cmbPickupSite.DisplayMember = "Description";
			// Drop-off and pickup are bound to the same site table, and drop-off has its own
			// BindingContext so the two sites can differ.
			cmbDropoffSite.BindingContext = new System.Windows.Forms.BindingContext();
			cmbDropoffSite.DataSource = ds.Tables["xPickupSite"];
			cmbDropoffSite.ValueMember = "xPickupSiteID";
			cmbDropoffSite.DisplayMember = "Description";

			cmbMedicaidCode.DataSource = ds.Tables["xAmbulanceProcedure"];
			cmbMedicaidCode.ValueMember = "xAmbulanceProcedureID";
			cmbMedicaidCode.DisplayMember = "Description";
			cmbTransportationCompany.DataSource = ds.Tables["xTransportationCompany"];
			cmbTransportationCompany.ValueMember = "xTransportationCompanyID";
			cmbTransportationCompany.DisplayMember = "Description";
			cmbEscortName.DataSource = ds.Tables["xEscort"];
			cmbEscortName.ValueMember = "xEscortID";
			cmbEscortName.DisplayMember = "Description";
			cmbAppointmentType.DataSource = ds.Tables["xAppointmentType"];
			cmbAppointmentType.ValueMember = "xAppointmentTypeID";
			cmbAppointmentType.DisplayMember = "Description";
			// Initialize runs again after every save, delete and cancel. The table style is built
			// only on the first run so the columns are not added twice.
			if(dgAmbulette.TableStyles.Count == 0)
			{
				DataGridNotesColumn dgcHasNotes;
				DataGridTextBoxColumnCustom dgc1, dgc2, dgc3, dgc4, dgc5, dgc6, dgc7, dgc8, dgc9, dgc10, dgc11;
				// The grid applies this style only because MappingName matches the name of the
				// reservation table it is bound to.
				DataGridTableStyle dgts = new DataGridTableStyle();
				dgts.MappingName = "AmbuletteReservation";
				dgts.RowHeadersVisible = false;
                dgts.AllowSorting = false;

				dgAmbulette.PanelName = "Transportation Reservations";
				
				// Col 1
				dgcHasNotes = new Velreto.Client.Common.DataGridNotesColumn();
				dgcHasNotes.MappingName = "HasNotes";
				dgcHasNotes.HeaderText = "Notes";
				dgcHasNotes.Width = 35;
				dgcHasNotes.NullText = "";
				dgts.GridColumnStyles.Add(dgcHasNotes);

				// Col 2
				dgc1 = new DataGridTextBoxColumnCustom();
				dgc1.MappingName = "ServiceDate";
				dgc1.HeaderText = "Service Date";
				dgc1.Format = "MM/dd/yyyy";
				dgc1.Width = 80;
				dgc1.NullText = "";
				dgts.GridColumnStyles.Add(dgc1);

				// Col 3
				dgc2 = new DataGridTextBoxColumnCustom();
				dgc2.MappingName = "PDesc";
				dgc2.HeaderText = "Pickup Site";
				dgc2.Width = 150;
				dgc2.NullText = "";
				dgts.GridColumnStyles.Add(dgc2);

				// Col 4
				dgc3 = new DataGridTextBoxColumnCustom();
				dgc3.MappingName = "DDesc";
				dgc3.HeaderText = "Drop-off Site";
				dgc3.Width = 150;
				dgc3.NullText = "";
				dgts.GridColumnStyles.Add(dgc3);

				// Col 5
				dgc4 = new DataGridTextBoxColumnCustom();
				dgc4.MappingName = "AppointmentTime";
				dgc4.HeaderText = "Appointment Time";
				// A 12-hour format with a designator, so a stored 14:30 shows as 02:30 PM.
				dgc4.Format = "hh:mm tt";
				dgc4.Width = 100;
				dgc4.NullText = "";
				dgts.GridColumnStyles.Add(dgc4);

				// Col 6
				dgc5 = new DataGridTextBoxColumnCustom();
				dgc5.MappingName = "PickupTime";
				dgc5.HeaderText = "Pickup Time";
				dgc5.Format = "hh:mm tt";
				dgc5.Width = 100;
				dgc5.NullText = "";
				dgts.GridColumnStyles.Add(dgc5);

				// Col 7
				dgc6 = new DataGridTextBoxColumnCustom();
				dgc6.MappingName = "RTDesc";
				dgc6.HeaderText = "Round Trip";
				dgc6.Width = 80;
				dgc6.NullText = "";
				dgts.GridColumnStyles.Add(dgc6);

				// Col 8
				dgc7 = new DataGridTextBoxColumnCustom();
				dgc7.MappingName = "ADesc";
				dgc7.HeaderText = "Medicaid Code";
				dgc7.Width = 100;
				dgc7.NullText = "";
				dgts.GridColumnStyles.Add(dgc7);

				// Col 9
				dgc8 = new DataGridTextBoxColumnCustom();
				dgc8.MappingName = "WCDesc";
				dgc8.HeaderText = "Wheelchair";
				dgc8.Width = 80;
				dgc8.NullText = "";
				dgts.GridColumnStyles.Add(dgc8);

				// Col 10
				dgc9 = new DataGridTextBoxColumnCustom();
				dgc9.MappingName = "TDesc";
				dgc9.HeaderText = "Transportation Company";
				dgc9.Width = 200;
				dgc9.NullText = "";
				dgts.GridColumnStyles.Add(dgc9);

				// Col 11
				dgc10 = new DataGridTextBoxColumnCustom();
				dgc10.MappingName = "AppointmentType";
				dgc10.HeaderText = "Appointment Type";
				dgc10.Width = 100;
				dgc10.NullText = "";
				dgts.GridColumnStyles.Add(dgc10);

				// Col 12
				dgc11 = new DataGridTextBoxColumnCustom();
				dgc11.MappingName = "EscortName";
				dgc11.HeaderText = "Escort Name";
				dgc11.Width = 100;
				dgc11.NullText = "";
				dgts.GridColumnStyles.Add(dgc11);

				dgAmbulette.TableStyles.Add(dgts);
			}

			// ClearUI runs after binding, so the fields start empty until a row is chosen.
			dgAmbulette.DataSource = ds.Tables["AmbuletteReservation"];
            ClearUI();

			Action = "";

			// When iValue is 0, the row at the remembered position iIndex is reselected. Otherwise
			// iValue holds the ID returned by a save, and that row is found by ID.
			// A resident without reservations has no row to select: Mono's DataGrid throws when
			// CurrentRowIndex is set on an empty list (.NET ignored it), and ClearUI above has
			// already emptied the fields.
			if(iValue == 0 && ((DataTable)dgAmbulette.DataSource).Rows.Count > 0)
			{
				dgAmbulette.CurrentRowIndex = iIndex;
				dgAmbulette_OnCurrentCellChanged(this, new System.EventArgs());
			}
			else
			{
				// For example, if a save returned 57 and the row with AmbuletteReservationID 57
				// sits at position 3, iIndex becomes -1 and the grid moves to 3. The handler sees
				// 3 != -1, shows the row, sets iIndex to 3 and iValue to 0. If no row has that ID,
				// nothing is selected and the fields stay cleared.
				for(int iCounter1 = 0; iCounter1 < ((DataTable)dgAmbulette.DataSource).Rows.Count; iCounter1++)
				{
					if((int)((DataTable)dgAmbulette.DataSource).Rows[iCounter1]["AmbuletteReservationID"] == iValue)
					{
						// Setting iIndex to -1 makes the found row count as a change, so the
						// handler repopulates the fields even if the position is the same.
						iIndex = -1;
						dgAmbulette.CurrentRowIndex = iCounter1;
						dgAmbulette_OnCurrentCellChanged(this, new System.EventArgs());
						break;
					}
				}
			}

			// The form is locked only after the current row has been shown. SetReadOnly also sets
			// EditMode back to false.
			SetReadOnly(Controls, true);

			// While bInitialized is false, the cell-changed handler repopulates even when the row
			// index has not changed.
			bInitialized = true;
			((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "Transportation Reservations");
			return true;
		}
       
		/// <summary>
		/// This walks the whole control tree, including the group box. Save and Cancel are enabled
		/// only in edit mode, and the other buttons are enabled only in view mode. The grid is
		/// never locked.
		/// </summary>
		private void SetReadOnly(Control.ControlCollection collControl, bool bFlag)
		{
			// Every control is visited, and recursion reaches children of children.
			Control ctl;

			foreach (object obj in collControl )
			{
				ctl = ((Control)obj);

				// The grid is skipped along with its children, because the recursive call is
				// inside this branch.
				if(ctl is DataGridCustom == false)
				{
					if(ctl is TextBox)
					{
						((TextBox)ctl).ReadOnly = bFlag;
						((TextBox)ctl).TabStop = !bFlag;
					}
					
					// Combos are disabled rather than made read-only.
					if(ctl is CustomComboBox) 
						((CustomComboBox)ctl).Enabled = !bFlag;
												
					if(ctl is DateTimePickerCustom)
					{
						((DateTimePickerCustom)ctl).SetReadOnly(bFlag);
						ctl.TabStop = !bFlag;
					}

					// Buttons are matched by the Name set in InitializeComponent, so renaming Save
					// or Cancel moves it to the opposite group.
					if(ctl is Button)
					{
						if(((Button)ctl).Name == "btnSave" || ((Button)ctl).Name == "btnCancel")
							((Button)ctl).Enabled = !bFlag;
						else
							ctl.Enabled = bFlag;
					}

					// This recursion reaches Save, Cancel and the fields inside grpAmbulette.
					SetReadOnly(ctl.Controls, bFlag);

					// With no row selected, Edit and Delete stay disabled even in view mode.
					if(dgAmbulette.CurrentRowIndex < 0)
					{
						btnEdit.Enabled = false;
						btnDelete.Enabled = false;
					}
				}
			}

			// EditMode is derived from the flag, so every lock or unlock also switches the cancel
			// and discard prompts.
			EditMode = !bFlag;
		}

		/// <summary>
		/// Releases the designer container when disposing explicitly, then defers to the base
		/// control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Besides layout, this wires the events: the grid's cell change to the row handler, both
		/// time boxes' Leave to Time_OnLeave, both AM/PM combos' Leave to cmbAMPM_OnLeave, and the
		/// five buttons' clicks. Add, Edit and Delete sit on the panel, while Save and Cancel sit
		/// inside the group box.
		/// </summary>
		private void InitializeComponent()
		{
			dgAmbulette = new Velreto.Client.Common.DataGridCustom();
			grpAmbulette = new System.Windows.Forms.GroupBox();
			cmbAppointmentType = new Velreto.Client.Common.CustomComboBox();
			cmbEscortName = new Velreto.Client.Common.CustomComboBox();
			cmbDropoffSite = new Velreto.Client.Common.CustomComboBox();
			cmbPickupSite = new Velreto.Client.Common.CustomComboBox();
			txtNotes = new System.Windows.Forms.TextBox();
			lblNotes = new System.Windows.Forms.Label();
			lblAppointmentType = new System.Windows.Forms.Label();
			lblEscortName = new System.Windows.Forms.Label();
			cmbTransportationCompany = new Velreto.Client.Common.CustomComboBox();
			lblTransportationCompany = new System.Windows.Forms.Label();
			cmbMedicaidCode = new Velreto.Client.Common.CustomComboBox();
			lblMedicaidCode = new System.Windows.Forms.Label();
			cmbRoundTrip = new Velreto.Client.Common.CustomComboBox();
			lblRoundTrip = new System.Windows.Forms.Label();
			cmbWheelchair = new Velreto.Client.Common.CustomComboBox();
			lblWheelChair = new System.Windows.Forms.Label();
			cmbAMPMPickup = new Velreto.Client.Common.CustomComboBox();
			txtPickupTime = new System.Windows.Forms.TextBox();
			lblPickUpTime = new System.Windows.Forms.Label();
			cmbAMPM = new Velreto.Client.Common.CustomComboBox();
			txtAppointmentTime = new System.Windows.Forms.TextBox();
			lblAppointmentTime = new System.Windows.Forms.Label();
			lblDropOffSite = new System.Windows.Forms.Label();
			lblPickupSite = new System.Windows.Forms.Label();
			dtpServiceDate = new Velreto.Client.Common.DateTimePickerCustom();
			lblServiceDate = new System.Windows.Forms.Label();
			btnSave = new Velreto.Client.Common.VelretoButton();
			btnAdd = new Velreto.Client.Common.VelretoButton();
			btnEdit = new Velreto.Client.Common.VelretoButton();
			btnDelete = new Velreto.Client.Common.VelretoButton();
			btnCancel = new Velreto.Client.Common.VelretoButton();
			((System.ComponentModel.ISupportInitialize)dgAmbulette).BeginInit();
			grpAmbulette.SuspendLayout();
			SuspendLayout();
			// 
			// dgAmbulette
			// 
			dgAmbulette.AllowSorting = false;
			dgAmbulette.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			dgAmbulette.BackColor = System.Drawing.Color.White;
			dgAmbulette.BackgroundColor = System.Drawing.Color.White;
			dgAmbulette.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dgAmbulette.CaptionVisible = false;
			dgAmbulette.DataMember = "";
			dgAmbulette.EpisodeNumber = "";
			dgAmbulette.FlatMode = true;
			dgAmbulette.ForeColor = System.Drawing.Color.Black;
			dgAmbulette.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			dgAmbulette.Location = new System.Drawing.Point(8, 8);
			dgAmbulette.MultipleEpisodes = false;
			dgAmbulette.MultiSelect = false;
			dgAmbulette.Name = "dgAmbulette";
			dgAmbulette.PanelName = null;
			dgAmbulette.ParentRowsVisible = false;
			dgAmbulette.ReadOnly = true;
			dgAmbulette.RowHeadersVisible = false;
			dgAmbulette.SelectionBackColor = System.Drawing.Color.White;
			dgAmbulette.SelectionForeColor = System.Drawing.Color.Black;
			dgAmbulette.Size = new System.Drawing.Size(776, 263);
			dgAmbulette.TabIndex = 0;
			dgAmbulette.TabStop = false;
			dgAmbulette.CurrentCellChanged += new System.EventHandler(dgAmbulette_OnCurrentCellChanged);
			// 
			// grpAmbulette
			// 
			grpAmbulette.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			grpAmbulette.Controls.Add(btnCancel);
			grpAmbulette.Controls.Add(cmbAppointmentType);
			grpAmbulette.Controls.Add(cmbEscortName);
			grpAmbulette.Controls.Add(cmbDropoffSite);
			grpAmbulette.Controls.Add(btnSave);
			grpAmbulette.Controls.Add(cmbPickupSite);
			grpAmbulette.Controls.Add(txtNotes);
			grpAmbulette.Controls.Add(lblNotes);
			grpAmbulette.Controls.Add(lblAppointmentType);
			grpAmbulette.Controls.Add(lblEscortName);
			grpAmbulette.Controls.Add(cmbTransportationCompany);
			grpAmbulette.Controls.Add(lblTransportationCompany);
			grpAmbulette.Controls.Add(cmbMedicaidCode);
			grpAmbulette.Controls.Add(lblMedicaidCode);
			grpAmbulette.Controls.Add(cmbRoundTrip);
			grpAmbulette.Controls.Add(lblRoundTrip);
			grpAmbulette.Controls.Add(cmbWheelchair);
			grpAmbulette.Controls.Add(lblWheelChair);
			grpAmbulette.Controls.Add(cmbAMPMPickup);
			grpAmbulette.Controls.Add(txtPickupTime);
			grpAmbulette.Controls.Add(lblPickUpTime);
			grpAmbulette.Controls.Add(cmbAMPM);
			grpAmbulette.Controls.Add(txtAppointmentTime);
			grpAmbulette.Controls.Add(lblAppointmentTime);
			grpAmbulette.Controls.Add(lblDropOffSite);
			grpAmbulette.Controls.Add(lblPickupSite);
			grpAmbulette.Controls.Add(dtpServiceDate);
			grpAmbulette.Controls.Add(lblServiceDate);
			grpAmbulette.Location = new System.Drawing.Point(8, 309);
			grpAmbulette.Name = "grpAmbulette";
			grpAmbulette.Size = new System.Drawing.Size(776, 288);
			grpAmbulette.TabIndex = 4;
			grpAmbulette.TabStop = false;
			grpAmbulette.Text = "Transportation Scheduling";
			// 
			// cmbAppointmentType
			// 
			cmbAppointmentType.AccessibleName = "Appointment Type";
			cmbAppointmentType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			cmbAppointmentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbAppointmentType.Location = new System.Drawing.Point(536, 152);
			cmbAppointmentType.Name = "cmbAppointmentType";
			cmbAppointmentType.Size = new System.Drawing.Size(208, 21);
			cmbAppointmentType.TabIndex = 27;
			// 
			// cmbEscortName
			// 
			cmbEscortName.AccessibleName = "Escort Name";
			cmbEscortName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			cmbEscortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbEscortName.Location = new System.Drawing.Point(285, 152);
			cmbEscortName.Name = "cmbEscortName";
			cmbEscortName.Size = new System.Drawing.Size(208, 21);
			cmbEscortName.TabIndex = 26;
			// 
			// cmbDropoffSite
			// 
			cmbDropoffSite.AccessibleName = "Drop-off Site";
			cmbDropoffSite.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			cmbDropoffSite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbDropoffSite.Location = new System.Drawing.Point(416, 40);
			cmbDropoffSite.Name = "cmbDropoffSite";
			cmbDropoffSite.Size = new System.Drawing.Size(184, 21);
			cmbDropoffSite.TabIndex = 5;
			// 
			// cmbPickupSite
			// 
			cmbPickupSite.AccessibleName = "Pickup Site";
			cmbPickupSite.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			cmbPickupSite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbPickupSite.Location = new System.Drawing.Point(200, 40);
			cmbPickupSite.Name = "cmbPickupSite";
			cmbPickupSite.Size = new System.Drawing.Size(168, 21);
			cmbPickupSite.TabIndex = 3;
			// 
			// txtNotes
			// 
			txtNotes.AccessibleName = "Notes";
			txtNotes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txtNotes.Location = new System.Drawing.Point(24, 208);
			txtNotes.MaxLength = 4000;
			txtNotes.Multiline = true;
			txtNotes.Name = "txtNotes";
			txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			txtNotes.Size = new System.Drawing.Size(509, 74);
			txtNotes.TabIndex = 25;
			// 
			// lblNotes
			// 
			lblNotes.Location = new System.Drawing.Point(24, 189);
			lblNotes.Name = "lblNotes";
			lblNotes.Size = new System.Drawing.Size(128, 16);
			lblNotes.TabIndex = 24;
			lblNotes.Text = "Notes";
			// 
			// lblAppointmentType
			// 
			lblAppointmentType.Location = new System.Drawing.Point(536, 136);
			lblAppointmentType.Name = "lblAppointmentType";
			lblAppointmentType.Size = new System.Drawing.Size(168, 16);
			lblAppointmentType.TabIndex = 22;
			lblAppointmentType.Text = "Appointment Type";
			// 
			// lblEscortName
			// 
			lblEscortName.Location = new System.Drawing.Point(285, 136);
			lblEscortName.Name = "lblEscortName";
			lblEscortName.Size = new System.Drawing.Size(144, 16);
			lblEscortName.TabIndex = 20;
			lblEscortName.Text = "Escort Name";
			// 
			// cmbTransportationCompany
			// 
			cmbTransportationCompany.AccessibleName = "Transportation Company";
			cmbTransportationCompany.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			cmbTransportationCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbTransportationCompany.ItemHeight = 16;
			cmbTransportationCompany.Location = new System.Drawing.Point(24, 152);
			cmbTransportationCompany.Name = "cmbTransportationCompany";
			cmbTransportationCompany.Size = new System.Drawing.Size(216, 22);
			cmbTransportationCompany.TabIndex = 19;
			// 
			// lblTransportationCompany
			// 
			lblTransportationCompany.Location = new System.Drawing.Point(24, 136);
			lblTransportationCompany.Name = "lblTransportationCompany";
			lblTransportationCompany.Size = new System.Drawing.Size(152, 16);
			lblTransportationCompany.TabIndex = 18;
			lblTransportationCompany.Text = "Transportation Company";
			// 
			// cmbMedicaidCode
			// 
			cmbMedicaidCode.AccessibleName = "Medicaid Code";
			cmbMedicaidCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			cmbMedicaidCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbMedicaidCode.ItemHeight = 16;
			cmbMedicaidCode.Location = new System.Drawing.Point(568, 96);
			cmbMedicaidCode.Name = "cmbMedicaidCode";
			cmbMedicaidCode.Size = new System.Drawing.Size(176, 22);
			cmbMedicaidCode.TabIndex = 17;
			// 
			// lblMedicaidCode
			// 
			lblMedicaidCode.Location = new System.Drawing.Point(568, 80);
			lblMedicaidCode.Name = "lblMedicaidCode";
			lblMedicaidCode.Size = new System.Drawing.Size(152, 16);
			lblMedicaidCode.TabIndex = 16;
			lblMedicaidCode.Text = "Medicaid Code";
			// 
			// cmbRoundTrip
			// 
			cmbRoundTrip.AccessibleName = "Round Trip";
			cmbRoundTrip.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			cmbRoundTrip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbRoundTrip.ItemHeight = 16;
			cmbRoundTrip.Location = new System.Drawing.Point(469, 96);
			cmbRoundTrip.Name = "cmbRoundTrip";
			cmbRoundTrip.Size = new System.Drawing.Size(64, 22);
			cmbRoundTrip.TabIndex = 15;
			// 
			// lblRoundTrip
			// 
			lblRoundTrip.Location = new System.Drawing.Point(469, 80);
			lblRoundTrip.Name = "lblRoundTrip";
			lblRoundTrip.Size = new System.Drawing.Size(80, 16);
			lblRoundTrip.TabIndex = 14;
			lblRoundTrip.Text = "Round Trip";
			// 
			// cmbWheelchair
			// 
			cmbWheelchair.AccessibleName = "Wheelchair";
			cmbWheelchair.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			cmbWheelchair.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbWheelchair.ItemHeight = 16;
			cmbWheelchair.Location = new System.Drawing.Point(360, 96);
			cmbWheelchair.Name = "cmbWheelchair";
			cmbWheelchair.Size = new System.Drawing.Size(72, 22);
			cmbWheelchair.TabIndex = 13;
			// 
			// lblWheelChair
			// 
			lblWheelChair.Location = new System.Drawing.Point(360, 80);
			lblWheelChair.Name = "lblWheelChair";
			lblWheelChair.Size = new System.Drawing.Size(80, 16);
			lblWheelChair.TabIndex = 12;
			lblWheelChair.Text = "Wheelchair";
			// 
			// cmbAMPMPickup
			// 
			cmbAMPMPickup.AccessibleName = "Pickup Time";
			cmbAMPMPickup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			cmbAMPMPickup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbAMPMPickup.ItemHeight = 16;
			cmbAMPMPickup.Location = new System.Drawing.Point(272, 96);
			cmbAMPMPickup.Name = "cmbAMPMPickup";
			cmbAMPMPickup.Size = new System.Drawing.Size(56, 22);
			cmbAMPMPickup.TabIndex = 11;
			cmbAMPMPickup.Leave += new System.EventHandler(cmbAMPM_OnLeave);
			// 
			// txtPickupTime
			// 
			txtPickupTime.AccessibleName = "Pickup Time";
			txtPickupTime.Location = new System.Drawing.Point(200, 96);
			txtPickupTime.Name = "txtPickupTime";
			txtPickupTime.Size = new System.Drawing.Size(72, 20);
			txtPickupTime.TabIndex = 10;
			txtPickupTime.Leave += new System.EventHandler(Time_OnLeave);
			// 
			// lblPickUpTime
			// 
			lblPickUpTime.Location = new System.Drawing.Point(200, 80);
			lblPickUpTime.Name = "lblPickUpTime";
			lblPickUpTime.Size = new System.Drawing.Size(104, 16);
			lblPickUpTime.TabIndex = 9;
			lblPickUpTime.Text = "Pickup Time";
			// 
			// cmbAMPM
			// 
			cmbAMPM.AccessibleName = "Appointment Time";
			cmbAMPM.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			cmbAMPM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbAMPM.ItemHeight = 16;
			cmbAMPM.Location = new System.Drawing.Point(104, 96);
			cmbAMPM.Name = "cmbAMPM";
			cmbAMPM.Size = new System.Drawing.Size(56, 22);
			cmbAMPM.TabIndex = 8;
			cmbAMPM.Leave += new System.EventHandler(cmbAMPM_OnLeave);
			// 
			// txtAppointmentTime
			// 
			txtAppointmentTime.AccessibleName = "Appointment Time";
			txtAppointmentTime.Location = new System.Drawing.Point(24, 96);
			txtAppointmentTime.Name = "txtAppointmentTime";
			txtAppointmentTime.Size = new System.Drawing.Size(80, 20);
			txtAppointmentTime.TabIndex = 7;
			txtAppointmentTime.Leave += new System.EventHandler(Time_OnLeave);
			// 
			// lblAppointmentTime
			// 
			lblAppointmentTime.Location = new System.Drawing.Point(24, 80);
			lblAppointmentTime.Name = "lblAppointmentTime";
			lblAppointmentTime.Size = new System.Drawing.Size(136, 16);
			lblAppointmentTime.TabIndex = 6;
			lblAppointmentTime.Text = "Appointment Time";
			// 
			// lblDropOffSite
			// 
			lblDropOffSite.Location = new System.Drawing.Point(416, 24);
			lblDropOffSite.Name = "lblDropOffSite";
			lblDropOffSite.Size = new System.Drawing.Size(128, 16);
			lblDropOffSite.TabIndex = 4;
			lblDropOffSite.Text = "Drop-off Site";
			// 
			// lblPickupSite
			// 
			lblPickupSite.Location = new System.Drawing.Point(200, 24);
			lblPickupSite.Name = "lblPickupSite";
			lblPickupSite.Size = new System.Drawing.Size(88, 16);
			lblPickupSite.TabIndex = 2;
			lblPickupSite.Text = "Pickup Site";
			// 
			// dtpServiceDate
			// 
			dtpServiceDate.AccessibleName = "Service Date";
			dtpServiceDate.Location = new System.Drawing.Point(24, 40);
			dtpServiceDate.LowCalendar = 0;
			dtpServiceDate.MonthOnly = false;
			dtpServiceDate.Name = "dtpServiceDate";
			dtpServiceDate.Size = new System.Drawing.Size(128, 22);
			dtpServiceDate.TabIndex = 1;
			// 
			// lblServiceDate
			// 
			lblServiceDate.Location = new System.Drawing.Point(24, 24);
			lblServiceDate.Name = "lblServiceDate";
			lblServiceDate.Size = new System.Drawing.Size(120, 16);
			lblServiceDate.TabIndex = 0;
			lblServiceDate.Text = "Service Date";
			// 
			// btnSave
			// 
			btnSave.AccessibleName = "Save Button";
			btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			btnSave.Icon = "save_24";
			btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnSave.Location = new System.Drawing.Point(604, 250);
			btnSave.Name = "btnSave";
			btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			btnSave.Size = new System.Drawing.Size(80, 32);
			btnSave.TabIndex = 5;
			btnSave.Text = "Save";
			btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnSave.UseVisualStyleBackColor = false;
			btnSave.Click += new System.EventHandler(btnSave_Click);
			// 
			// btnAdd
			// 
			btnAdd.AccessibleName = "Add Button";
			btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
			btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			btnAdd.Icon = "add_16";
			btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnAdd.Location = new System.Drawing.Point(8, 277);
			btnAdd.Name = "btnAdd";
			btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			btnAdd.Size = new System.Drawing.Size(75, 26);
			btnAdd.TabIndex = 1;
			btnAdd.Text = "Add";
			btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnAdd.UseVisualStyleBackColor = false;
			btnAdd.Click += new System.EventHandler(btnAdd_Click);
			// 
			// btnEdit
			// 
			btnEdit.AccessibleName = "Edit Button";
			btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			btnEdit.Icon = "edit_16";
			btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnEdit.Location = new System.Drawing.Point(89, 277);
			btnEdit.Name = "btnEdit";
			btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			btnEdit.Size = new System.Drawing.Size(75, 26);
			btnEdit.TabIndex = 2;
			btnEdit.Text = "Edit";
			btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnEdit.UseVisualStyleBackColor = false;
			btnEdit.Click += new System.EventHandler(btnEdit_Click);
			// 
			// btnDelete
			// 
			btnDelete.AccessibleName = "Delete Button";
			btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
			btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			btnDelete.Icon = "del_16";
			btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnDelete.Location = new System.Drawing.Point(170, 277);
			btnDelete.Name = "btnDelete";
			btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			btnDelete.Size = new System.Drawing.Size(75, 26);
			btnDelete.TabIndex = 3;
			btnDelete.Text = "Delete";
			btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnDelete.UseVisualStyleBackColor = false;
			btnDelete.Click += new System.EventHandler(btnDelete_Click);
			// 
			// btnCancel
			// 
			btnCancel.AccessibleName = "Cancel Button";
			btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			btnCancel.Icon = "cancel_24";
			btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnCancel.Location = new System.Drawing.Point(690, 250);
			btnCancel.Name = "btnCancel";
			btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			btnCancel.Size = new System.Drawing.Size(80, 32);
			btnCancel.TabIndex = 6;
			btnCancel.Text = "Cancel";
			btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnCancel.UseVisualStyleBackColor = false;
			btnCancel.Click += new System.EventHandler(btnCancel_Click);
			// 
			// PanelAmbulette
			// 
			Controls.Add(btnDelete);
			Controls.Add(btnEdit);
			Controls.Add(btnAdd);
			Controls.Add(grpAmbulette);
			Controls.Add(dgAmbulette);
			Name = "PanelAmbulette";
			Size = new System.Drawing.Size(793, 600);
			((System.ComponentModel.ISupportInitialize)dgAmbulette).EndInit();
			grpAmbulette.ResumeLayout(false);
			grpAmbulette.PerformLayout();
			ResumeLayout(false);
		}
		#endregion

		#region event handling
		/// <summary>
		/// SetPanelSecurity runs after SetReadOnly in each handler, so its settings on the controls
		/// are applied last.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			ClearUI();
			SetReadOnly(Controls, false);
			Action = "Add";
			((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "Transportation Reservations");
		}

		/// <summary>
		/// The fields already show the current row from PopulateUI, so only the lock is lifted.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if (dgAmbulette.CurrentRowIndex > -1)
			{
				SetReadOnly(Controls, false);
				Action = "Edit";
				((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "Transportation Reservations");
			}
			else
			{
				MessageBox.Show("Please select a valid reservation", "Error: Ambulette Tracking");
			}
		}

		/// <summary>
		/// AllowSorting is off on both the grid and its table style, which keeps grid positions in
		/// table row order, so the index picks the row that is shown.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			int iResult;

			if (dgAmbulette.CurrentRowIndex > -1)
			{
				if(DialogResult.Yes == MessageBox.Show("Are you sure you wish to delete the selected item?", "Delete Item?", MessageBoxButtons.YesNo,  MessageBoxIcon.Question))
				{
					t = new Transportation();

					iResult = t.DeleteAmbulette((int)((DataTable)dgAmbulette.DataSource).Rows[dgAmbulette.CurrentRowIndex]["AmbuletteReservationID"], ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

					// A result of 0 means the delete succeeded. The reload then reselects the
					// first row.
					if (iResult == 0)
					{
						iValue = 0;
						iIndex = 0;
						Initialize();
					}
					else
					{
						// On failure the panel is not reloaded and keeps the current row.
						MessageBox.Show("There was an error saving your changes." , "Error: Ambulette Tracking");
					}
				}
			}
			else
			{
				MessageBox.Show("Please select a valid reservation.", "Error: Ambulette Tracking");
			}
		}

		/// <summary>
		/// Nothing is written unless IsValid passes. A success reloads the panel, and a failure
		/// leaves it in edit mode with drFinal kept for a retry.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			DataSet dsContext;
			int iResult;
            
			if(IsValid())
			{
				// drFinal is null after each Initialize. If it is already set, a save is being
				// retried after a failed attempt, and the same row is refilled.
				if(drFinal == null)
				{
					if(Action == "Add")
					{
						drFinal = ds.Tables["AmbuletteReservation"].NewRow();
						// An ID of 0 marks a new reservation. The new row is tied to the current
						// episode.
						drFinal["AmbuletteReservationID"] = 0;
						drFinal["EpisodeID"] = ((Velreto.Client.ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID;
						ds.Tables["AmbuletteReservation"].Rows.Add(drFinal);
					}
					else
					{
						// The existing row is updated in place, which marks it modified so
						// GetChanges includes it.
						drFinal = ((DataTable)dgAmbulette.DataSource).Rows[dgAmbulette.CurrentRowIndex];
					}
				}

				// dtpServiceDate.Text has already passed IsValid's date check.
				drFinal["ServiceDate"] = DateTime.Parse(dtpServiceDate.Text);
				// SelectedValue is the ValueMember ID of the chosen lookup row.
				drFinal["xPickupSiteID"] = cmbPickupSite.SelectedValue;
				drFinal["xDropOffSiteID"] = cmbDropoffSite.SelectedValue;

				if(txtPickupTime.Text.Trim().Length > 0)
				{
					// Only the time of day counts. Today's date is a carrier, so "02:30" with "PM"
					// becomes today at 14:30.
					drFinal["PickupTime"] = DateTime.Parse(DateTime.Today.ToString("MM/dd/yyyy") + " " + txtPickupTime.Text + cmbAMPMPickup.Text);
				}
				else
				{
					drFinal["PickupTime"] = System.DBNull.Value;
				}
				// IsValid has ruled out the blank entry, so these hold 0 or 1.
				drFinal["RoundTrip"] = cmbRoundTrip.SelectedValue;
				drFinal["WheelChair"] = cmbWheelchair.SelectedValue;
				drFinal["xTransportationCompanyID"] = cmbTransportationCompany.SelectedValue;
				drFinal["xAmbulanceProcedureID"] = cmbMedicaidCode.SelectedValue;
				// The appointment time is required, and IsValid has already checked it, so no
				// empty branch is needed here.
				drFinal["AppointmentTime"] = DateTime.Parse(DateTime.Today.ToString("MM/dd/yyyy") + " " + txtAppointmentTime.Text + cmbAMPM.Text);
				// These two may hold the ID of the blank first entry.
				drFinal["xEscortID"] = cmbEscortName.SelectedValue;
				drFinal["xAppointmentTypeID"] = cmbAppointmentType.SelectedValue;
				drFinal["Notes"] = txtNotes.Text;

				// Only the added or modified rows are sent, after being shifted from facility time
				// back to server time.
				dsContext = ds.GetChanges();
				Common.CommonFunctions.TZProcessDataSet(dsContext, "facility", "server", new string[] {"AppointmentTime", "PickupTime"});

				t = new Transportation();

				// Only the changed rows go to the server, together with a fresh security key.
				iResult = t.SetAmbulette(dsContext, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

				// A positive result is the reservation ID. It is kept in iValue so Initialize can
				// reselect that row after reloading.
				if(iResult > 0)
				{
					iValue = iResult;
					Initialize();
				}
				else
				{
					// drFinal stays set and the form stays unlocked, so the user can correct the
					// input and save again.
					MessageBox.Show("There was a problem saving your changes" , "Error: Pending/Denial Codes");
				}
			}
		}

		/// <summary>
		/// Outside edit mode the click does nothing. Reloading discards unsaved rows because
		/// Initialize replaces ds.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if (EditMode)
			{
				if(DialogResult.Yes == MessageBox.Show("Are you sure you wish to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo,  MessageBoxIcon.Question))
				{
					Initialize();
				}
			}
		}
		#endregion
		/// <summary>
		/// Runs every check and collects the messages, so the user sees all problems in one box
		/// rather than only the first.
		/// </summary>
		private bool IsValid()
		{
			bool bValid = true;
			string strMessage = "";

			if(dtpServiceDate.Text.Length == 0)
			{
				bValid = false;
				strMessage += "Service Date Required\n";
			}
			else if(dtpServiceDate.CheckValidDate() == false)
			{
				bValid = false;
				strMessage += "Invalid Service Date\n";
			}

			// The range check runs only after the date passes, because DateTime.Parse would throw
			// on invalid text.
			if(bValid == true)
			{
				// An open episode has no end date, so only the begin date limits the service date.
				// A closed episode bounds the date on both sides, inclusive.
				if(((Velreto.Client.ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeEnd.IsNull == false)
				{
					// Both comparisons are strict, so a service date equal to EpisodeEnd or
					// EpisodeBegin passes.
					if (DateTime.Parse(dtpServiceDate.Text) > ((Velreto.Client.ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeEnd || DateTime.Parse(dtpServiceDate.Text) < ((Velreto.Client.ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeBegin)
					{
						bValid = false;
						strMessage += "Reservation must fall within the currently selected episode\n";
					}
				}
				else
				{
					if(DateTime.Parse(dtpServiceDate.Text) < ((Velreto.Client.ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeBegin)
					{
						bValid = false;
						strMessage += "Service Date must fall after episode begin date\n";
					}
				}
			}

			// Escort and appointment type are not checked, so they may be saved with the blank
			// first entry.
			if(cmbPickupSite.SelectedIndex == 0)
			{
				bValid = false;
				strMessage += "Pickup Site Required\n";
			}
			if(cmbDropoffSite.SelectedIndex == 0)
			{
				bValid = false;
				strMessage += "Drop Off Site Required\n";
			}

			if(txtAppointmentTime.Text.Length == 0)
			{
				bValid = false;
				strMessage += "Appointment Time Required\n";
			}
			else if(Velreto.Client.Common.Format.CheckTime(txtAppointmentTime.Text) == false)
			{
				bValid = false;
				strMessage += "Invalid Appointment Time\n";
			}
			// Pickup time is optional but must be a valid time when given.
			if(txtPickupTime.Text.Length > 0 && Velreto.Client.Common.Format.CheckTime(txtPickupTime.Text) == false)
			{
				bValid = false;
				strMessage += "Invalid Pickup Time\n";
			} 

			// Index 0 is the blank row: -1 in the Yes/No table and the first row of each copied
			// lookup table.
			if(cmbRoundTrip.SelectedIndex == 0)
			{
				bValid = false;
				strMessage += "Round Trip Required\n";
			}
			if(cmbMedicaidCode.SelectedIndex == 0)
			{
				bValid = false;
				strMessage += "Medicaid Code Required\n";
			}
			if(cmbWheelchair.SelectedIndex == 0)
			{
				bValid = false;
				strMessage += "Wheelchair Required\n";
			}
			if(cmbTransportationCompany.SelectedIndex == 0)
			{
				bValid = false;
				strMessage += "Transportation Company Required\n";
			}

			// All messages are shown together, one per line.
			if(bValid == false)
				MessageBox.Show(strMessage, "Error: Ambulette Tracking");

			return bValid;
		}

		/// <summary>
		/// Every bound list needs at least one row, because setting SelectedIndex to 0 on an empty
		/// list throws.
		/// </summary>
		private void ClearUI()
		{
			dtpServiceDate.ClearDate();
			cmbPickupSite.SelectedIndex = 0;
			cmbDropoffSite.SelectedIndex = 0;
			txtAppointmentTime.Text = "";
			cmbAMPM.SelectedIndex = 0;
			txtPickupTime.Text = "";
			cmbAMPMPickup.SelectedIndex = 0;
			cmbWheelchair.SelectedIndex = 0;
			cmbRoundTrip.SelectedIndex = 0;
			cmbMedicaidCode.SelectedIndex = 0;
			cmbTransportationCompany.SelectedIndex = 0;
			cmbEscortName.SelectedIndex = 0;
			cmbAppointmentType.SelectedIndex = 0;
			txtNotes.Text = "";
		}

		/// <summary>
		/// Copies the current grid row into the fields, or clears them when no row is selected.
		/// ServiceDate and AppointmentTime are cast directly, so they must not be DBNull.
		/// </summary>
		private void PopulateUI()
		{
			if (dgAmbulette.CurrentRowIndex > -1)
			{
				DataRow drCurrentRow = ((DataTable)dgAmbulette.DataSource).Rows[dgAmbulette.CurrentRowIndex];

				dtpServiceDate.Text = ((DateTime)drCurrentRow["ServiceDate"]).ToString("MM/dd/yyyy");

				cmbPickupSite.SelectedValue = drCurrentRow["xPickupSiteID"];
				cmbDropoffSite.SelectedValue = drCurrentRow["xDropOffSiteID"];

				// "hh" gives a 12-hour hour, so 14:30 shows as "02:30" and the line below selects
				// PM.
				txtAppointmentTime.Text = ((DateTime)drCurrentRow["AppointmentTime"]).ToString("hh:mm");
				// An hour above 11 counts as PM. For example, 12:30 has hour 12 and shows as PM,
				// and 00:15 has hour 0 and shows as AM.
				cmbAMPM.SelectedValue = ((DateTime)drCurrentRow["AppointmentTime"]).Hour > 11 ? 2 : 1;

				// PickupTime may be DBNull, and the cast then throws. The catch leaves the pickup
				// fields blank.
				try
				{
					txtPickupTime.Text = ((DateTime)drCurrentRow["PickupTime"]).ToString("hh:mm");
					cmbAMPMPickup.SelectedValue = ((DateTime)drCurrentRow["PickupTime"]).Hour > 11 ? 2 : 1;
				}
				catch
				{
					txtPickupTime.Text = "";
					cmbAMPMPickup.SelectedIndex = 0;
				}

				cmbWheelchair.SelectedValue = drCurrentRow["Wheelchair"];
				cmbRoundTrip.SelectedValue = drCurrentRow["RoundTrip"];

				cmbMedicaidCode.SelectedValue = drCurrentRow["xAmbulanceProcedureID"];
				cmbTransportationCompany.SelectedValue = drCurrentRow["xTransportationCompanyID"];
				cmbAppointmentType.SelectedValue = drCurrentRow["xAppointmentTypeID"];
				cmbEscortName.SelectedValue = drCurrentRow["xEscortID"];
				// ToString turns a DBNull note into an empty string.
				txtNotes.Text = drCurrentRow["Notes"].ToString();
			}
			else
			{
				ClearUI();
			}
		}

		/// <summary>
		/// Runs for grid moves and when Initialize calls it directly. On a real change it may ask
		/// to discard edits, then records the position and shows the row locked.
		/// </summary>
		private void dgAmbulette_OnCurrentCellChanged(object sender, System.EventArgs e)
		{
			// bBack keeps the handler from reacting to its own jump back to the previous row. The
			// handler then acts only on a real row change or during the first Initialize pass.
			if(bBack == false && (dgAmbulette.CurrentRowIndex != iIndex || bInitialized == false))
			{
				if (EditMode)
				{
					// Answering No returns the grid to the row being edited and keeps the unsaved
					// input.
					if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo,  MessageBoxIcon.Question))
					{
						bBack = true;
						dgAmbulette.CurrentRowIndex = iIndex;
						bBack = false;
						return;
					}

					// A row left over from a failed save is dropped with the discarded input.
					if (drFinal != null)
					{
						bBack = true;
						// RejectChanges applies to the whole DataSet: it removes an added row and
						// restores the values of a modified one.
						ds.RejectChanges();
						bBack = false;
						drFinal = null;
					}
				}

				// The new position is remembered, and iValue is cleared so a later reload selects
				// by position.
				iIndex = dgAmbulette.CurrentRowIndex;
				iValue = 0;
				ClearUI();
				PopulateUI();
				// Every accepted row change, including the one made during Initialize, ends with
				// the form locked and EditMode false.
				SetReadOnly(Controls, true);
				((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "Transportation Reservations");
			}
		}

		/// <summary>
		/// Shared by the appointment and pickup time boxes, and fires when focus leaves either one.
		/// </summary>
		private void Time_OnLeave(object sender, System.EventArgs e)
		{
			// An empty field is left empty so an optional pickup time stays blank.
			if (((TextBox)sender).Text.Length == 0)
				return;

			// Only a time that passes the check is rewritten into the standard form. An invalid
			// entry is kept so IsValid can report it.
			if(Velreto.Client.Common.Format.CheckTime(((TextBox)sender).Text))
			{
				((TextBox)sender).Text = Velreto.Client.Common.Format.TextTime(((TextBox)sender).Text);
			}
		}

		/// <summary>
		/// Shared by both AM/PM combos. It runs only when focus leaves, so a combo the user never
		/// enters keeps its blank entry.
		/// </summary>
		private void cmbAMPM_OnLeave(object sender, System.EventArgs e)
		{
			// Leaving an AM/PM combo on the blank entry defaults it to AM.
			if (((ComboBox)sender).SelectedIndex == 0)
			{
				((ComboBox)sender).SelectedIndex = 1;
			}
		}
	}
}
