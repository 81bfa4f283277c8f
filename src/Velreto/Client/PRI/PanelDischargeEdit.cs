/*
 * Shows one discharge record for the PRIID it is given, lets the user edit it, and sends the
 * edited values back to the server. Initialize checks access, loads the record, fills the
 * drop-down lists, copies the record into the controls with PopulateUI, and leaves everything
 * locked through DisableUI. Edit unlocks the controls through EnableUI. Cancel reloads the stored
 * values and locks the controls again. Save runs IsValid, builds a one-row data set, posts it, and
 * calls Initialize again so the panel shows what the server now holds. Back hands the screen to
 * ParentPanel through the cached panel list.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto.Client.Common;
using System.Threading;
using Velreto.Client.FileInterface;

namespace Velreto.Client.PRI
{
	/// <summary>
	/// Summary description for PanelDischargeEdit.
	/// </summary>
	public partial class PanelDischargeEdit : CustomUserControl
	{
		private Velreto.Client.Common.VelretoButton btnEdit;
		private System.Windows.Forms.GroupBox groupBox1;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnSave;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtSSN;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtLastName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtFirstInit;
		private System.Windows.Forms.TextBox txtMiddleInit;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private Velreto.Client.Common.DateTimePickerCustom dtpcDischargeDate;
		private System.Windows.Forms.TextBox txtMedicalRecordNum;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private Common.CustomComboBox cmbSex;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtMedicaid;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtMedicare;
		private System.Windows.Forms.Label label11;
		private Common.CustomComboBox cmbDischargeReason;
		private System.Windows.Forms.Label label12;
		private Velreto.Client.Common.DateTimePickerCustom dtpcDOB;
		/// <summary>
		/// Holds the data set returned by GetPRIDischargeSingle. PopulateUI reads its
		/// "PRIDischarge" table, and the discharge reason list is bound to its
		/// "xPRIDischargeReason" table, so it must be loaded before either is used.
		/// </summary>
		private DataSet dsPRI;
		private Velreto.Client.Common.VelretoButton btnBack;
		private Common.CustomComboBox cmbBedRetension;
		private System.Windows.Forms.Label label13;
		private Common.CustomComboBox cmbPrimaryPayor;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtUnitNum;
		private System.Windows.Forms.TextBox txtRoomNum;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private Common.CustomComboBox cmbResidentWasLocated;
		private Velreto.Client.Common.DateTimePickerCustom dtpcInitAdmission;
		/// <summary>
		/// True only between EnableUI and the next DisableUI.
		/// </summary>
		private bool EditMode = false;
		/// <summary>
		/// Set by Initialize. When true, DisableUI keeps the Edit button disabled, so the record
		/// can be viewed but not edited.
		/// </summary>
		private bool ReadOnly = false;
		public PanelPRIMain ParentPanel;
		/// <summary>
		/// Record key passed to the server on load, save and print. It is written as the PRIID
		/// column of the saved row.
		/// </summary>
		private int PRIID = 0;

		public PanelDischargeEdit()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        /// <summary>
        /// Lets the owning panel find out whether this panel is still in editing mode.
        /// </summary>
        public bool CheckEditMode()
        {
            return EditMode;
        }

		/// <summary>
		/// Expects ParentPanel to be non-null, because Back uses it. Save calls this method again
		/// with the same arguments, so it must be safe to run more than once.
		/// </summary>
		public void Initialize( bool ReadOnly, int PRIID, PanelPRIMain ParentPanel)
		{
            // If the level returned for "PRI Discharge Edit" is numerically above READ_WRITE, the
            // panel is hidden, and none of the fields, data or lists below are set up.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("PRI Discharge Edit", "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
                this.Visible = false;
            }
            else
            {
                this.ParentPanel = ParentPanel;
                this.PRIID = PRIID;
                this.ReadOnly = ReadOnly;

                Velreto.Server.PRI priRetrieveDischarge = new Velreto.Server.PRI();
                dsPRI = priRetrieveDischarge.GetPRIDischargeSingle(PRIID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                // The sex, location, bedhold and payor lists are built in memory with fixed IDs.
                // These lists must be bound before PopulateUI runs, because PopulateUI picks items
                // by SelectedValue, and that value has to match a ValueMember in the bound table.
                DataTable dtSex = new DataTable("Sex");
                dtSex.Columns.Add("SexID", typeof(int));
                dtSex.Columns.Add("Name", typeof(string));

                dtSex.Rows.Add(new object[2] { 1, "Male" });
                dtSex.Rows.Add(new object[2] { 2, "Female" });

                cmbSex.DataSource = dtSex;
                cmbSex.ValueMember = "SexID";
                cmbSex.DisplayMember = "Name";

                DataTable dtResLocation = new DataTable("Locations");
                dtResLocation.Columns.Add("ResWasLocatedID", typeof(int));
                dtResLocation.Columns.Add("Description", typeof(string));

                dtResLocation.Rows.Add(new object[2] { 1, "Former HRF Area" });
                dtResLocation.Rows.Add(new object[2] { 2, "Former SNF Area" });

                cmbResidentWasLocated.DataSource = dtResLocation;
                cmbResidentWasLocated.ValueMember = "ResWasLocatedID";
                cmbResidentWasLocated.DisplayMember = "Description";

                DataTable dtBedRetension = new DataTable("BedRetension");
                dtBedRetension.Columns.Add("BedRetensionID", typeof(int));
                dtBedRetension.Columns.Add("Description", typeof(string));

                // The blank row with ID 0 comes first, so ClearForm's SelectedIndex = 0 shows an
                // empty bedhold choice rather than "Yes".
                dtBedRetension.Rows.Add(new object[2] { 0, "" });
                dtBedRetension.Rows.Add(new object[2] { 1, "Yes" });
                dtBedRetension.Rows.Add(new object[2] { 2, "No" });

                cmbBedRetension.DataSource = dtBedRetension;
                cmbBedRetension.ValueMember = "BedRetensionID";
                cmbBedRetension.DisplayMember = "Description";

                DataTable dtPrimaryPayor = new DataTable("PrimaryPayor");
                dtPrimaryPayor.Columns.Add("PrimaryPayorID", typeof(int));
                dtPrimaryPayor.Columns.Add("Description", typeof(string));

                dtPrimaryPayor.Rows.Add(new object[2] { 1, "Medicaid" });
                dtPrimaryPayor.Rows.Add(new object[2] { 2, "Medicare" });
                dtPrimaryPayor.Rows.Add(new object[2] { 3, "Other" });

                cmbPrimaryPayor.DataSource = dtPrimaryPayor;
                cmbPrimaryPayor.ValueMember = "PrimaryPayorID";
                cmbPrimaryPayor.DisplayMember = "Description";

                cmbDischargeReason.DataSource = dsPRI.Tables["xPRIDischargeReason"];
                cmbDischargeReason.ValueMember = "xPRIDischargeReasonID";
                cmbDischargeReason.DisplayMember = "Description";

                // Data is filled in first and the controls are then locked, so the panel always
                // opens in view mode.
                PopulateUI();
                DisableUI();
                this.Visible = true;
            }
		}

		/// <summary>
		/// Copies only the first row of "PRIDischarge" into the controls. If the table has no rows,
		/// the form stays as ClearForm left it.
		/// </summary>
		public void PopulateUI()
		{
			ClearForm();
			if (dsPRI.Tables["PRIDischarge"].Rows.Count > 0)
			{
				DataRow dr = dsPRI.Tables["PRIDischarge"].Rows[0];
				txtSSN.Text = dr["I2"].ToString();
                // The stored value is reformatted for display. Save strips the dashes again before
                // sending it.
                txtSSN.Text = Format.TextSSN(txtSSN.Text);
				txtLastName.Text = dr["I4L"].ToString();
				txtMiddleInit.Text = dr["I4M"].ToString();
				txtFirstInit.Text = dr["I4F"].ToString();
				// Dates are shown as MM/dd/yyyy, which is the text IsValid and DateTime.Parse
				// later read back.
				dtpcDischargeDate.Text = ((DateTime)dr["DischargeDate"]).ToString("MM/dd/yyyy");
				txtMedicalRecordNum.Text = dr["I6"].ToString();
				// A null DOB leaves the picker empty instead of failing on the DateTime cast.
				if (dr["I9"] == DBNull.Value)
				{
					dtpcDOB.Text = "";
				}
				else
				{
					dtpcDOB.Text = ((DateTime)dr["I9"]).ToString("MM/dd/yyyy");
				}
				cmbSex.SelectedValue = (int)dr["I10"];
				txtMedicaid.Text = dr["I12"].ToString();
				txtMedicare.Text = dr["I13"].ToString();
				cmbDischargeReason.SelectedValue = (int)dr["xPRIDischargeReasonID"];
				// BedRetention and I14 are assigned as raw objects, so they select an item only
				// when the stored value equals one of the list's integer IDs.
				cmbBedRetension.SelectedValue = dr["BedRetention"];
                if (dr["I3"] == DBNull.Value)
                {
                    // A missing I3 defaults to ID 2 in the location list.
                    cmbResidentWasLocated.SelectedValue = 2;
                }
                else
                {
                    cmbResidentWasLocated.SelectedValue = (int)dr["I3"];
                }
				cmbPrimaryPayor.SelectedValue = dr["I14"];
				txtRoomNum.Text = dr["I7"].ToString();
				txtUnitNum.Text = dr["I8"].ToString();
				if (dr["I11"] == DBNull.Value)
				{
					dtpcInitAdmission.Text = "";
				}
				else
				{
					dtpcInitAdmission.Text = ((DateTime)dr["I11"]).ToString("MM/dd/yyyy");
				}
			}
		}

		/// <summary>
		/// Unlocks every input, and blocks Edit and Back so the user must leave through Save or
		/// Cancel.
		/// </summary>
		public void EnableUI()
		{
			EditMode = true;
			btnEdit.Enabled = false;
			btnBack.Enabled = false;
			txtSSN.ReadOnly = false;
			txtSSN.TabStop = true;
			txtLastName.ReadOnly = false;
			txtLastName.TabStop = true;
			txtMiddleInit.ReadOnly = false;
			txtMiddleInit.TabStop = true;
			txtFirstInit.ReadOnly = false;
			txtFirstInit.TabStop = true;
			dtpcDischargeDate.SetReadOnly(false);
			txtMedicalRecordNum.ReadOnly = false;
			txtMedicalRecordNum.TabStop = true;
			dtpcDOB.SetReadOnly(false);
			dtpcInitAdmission.SetReadOnly(false);
			cmbSex.Enabled = true;
			txtMedicaid.ReadOnly = false;
			txtMedicaid.TabStop = true;
			txtMedicare.ReadOnly = false;
			txtMedicare.TabStop = true;
			txtRoomNum.ReadOnly = false;
			txtRoomNum.TabStop = true;
			txtUnitNum.ReadOnly = false;
			txtUnitNum.TabStop = true;
			cmbDischargeReason.Enabled = true;
			cmbBedRetension.Enabled = true;
			cmbResidentWasLocated.Enabled = true;
			cmbPrimaryPayor.Enabled = true;
			btnSave.Enabled = true;
			btnCancel.Enabled = true;
            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "PRI Discharge Edit");
		}

		/// <summary>
		/// Reverses EnableUI. Edit stays disabled when ReadOnly is set. Back is always enabled.
		/// </summary>
		public void DisableUI()
		{
			EditMode = false;
			if (ReadOnly)
			{
				btnEdit.Enabled = false;
			}
			else
			{
				btnEdit.Enabled = true;
			}			
			btnBack.Enabled = true;
			txtSSN.ReadOnly = true;
			txtSSN.TabStop = false;
			txtLastName.ReadOnly = true;
			txtLastName.TabStop = false;
			txtMiddleInit.ReadOnly = true;
			txtMiddleInit.TabStop = false;
			txtFirstInit.ReadOnly = true;
			txtFirstInit.TabStop = false;
			dtpcDischargeDate.SetReadOnly(true);
			dtpcInitAdmission.SetReadOnly(true);
			txtMedicalRecordNum.ReadOnly = true;
			txtMedicalRecordNum.TabStop = false;
			dtpcDOB.SetReadOnly(true);
			cmbSex.Enabled = false;
			txtMedicaid.ReadOnly = true;
			txtMedicaid.TabStop = false;
			txtMedicare.ReadOnly = true;
			txtMedicare.TabStop = false;
			txtRoomNum.ReadOnly = true;
			txtRoomNum.TabStop = false;
			txtUnitNum.ReadOnly = true;
			txtUnitNum.TabStop = false;
			cmbDischargeReason.Enabled = false;
			cmbBedRetension.Enabled = false;
			cmbResidentWasLocated.Enabled = false;
			cmbPrimaryPayor.Enabled = false;
			btnSave.Enabled = false;
			btnCancel.Enabled = false;
            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "PRI Discharge Edit");
		}

		/// <summary>
		/// Resets the fields before PopulateUI fills them. The first three combo boxes go to index
		/// 0, the first row of each bound list.
		/// </summary>
		public void ClearForm()
		{
			txtSSN.Text = "";
			txtLastName.Text = "";
			txtMiddleInit.Text = "";
			txtFirstInit.Text = "";
			dtpcDischargeDate.Text = "";
			txtMedicalRecordNum.Text = "";
			dtpcDOB.Text = "";
			cmbSex.SelectedIndex = 0;
			txtMedicaid.Text = "";
			txtMedicare.Text = "";
			cmbDischargeReason.SelectedIndex = 0;
			cmbBedRetension.SelectedIndex = 0;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Answering No keeps the user in editing mode with all typed values in place.
			if(MessageBox.Show("Are you sure you want to discard your changes?", 
				"Discharge Changes?", 
				MessageBoxButtons.YesNo , MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)==DialogResult.Yes)
			{
				// Reloads from the dsPRI data already in memory, not from the server, so any edits
				// are discarded.
				PopulateUI();
				DisableUI();
			}
		}

		/// <summary>
		/// Gathers every problem into one message, shows it once, and returns false. An empty
		/// message means the form is valid.
		/// </summary>
		private bool IsValid()
		{
			string			message = "";
			// Each date box is checked this way: empty text gives a "required" message, and text
			// that fails CheckValidDate gives an "Invalid" message. All three dates are required.
			if(dtpcDischargeDate.Text.Length > 0)
			{
				if(dtpcDischargeDate.CheckValidDate() == false)
				{
					message += "Invalid Discharge Date\r\n";
				}
			}
			else
			{
				message += "Discharge Date required\r\n";
			}
			if(dtpcInitAdmission.Text.Length > 0)
			{
				if(dtpcInitAdmission.CheckValidDate() == false)
				{
					message += "Invalid Initial Admission Date\r\n";
				}
			}
			else
			{
				message += "Initial Admission Date required\r\n";
			}
			// Index 0 counts as no selection here, so the first discharge reason in the list
			// cannot be saved. Primary Payor only rejects -1, meaning nothing is selected.
			if(cmbDischargeReason.SelectedIndex <= 0)
			{
				message += "Discharge Reason required\r\n";
			}
			if(cmbPrimaryPayor.SelectedIndex < 0)
			{
				message += "Primary Payor required\r\n";
			}
			if(dtpcDOB.Text.Length > 0)
			{
				if(dtpcDOB.CheckValidDate() == false)
				{
					message += "Invalid Date of Birth\r\n";
				}
			}
			else
			{
				message += "Date of Birth required\r\n";
			}
			if(txtSSN.Text.Length <= 0)			{ message += "SSN is required\r\n"; }
			// An SSN entered as "123-45-6789" is kept in that dashed form by txtSSN_OnLeave, and
			// it is this text that Format.CheckSSN judges.
			if(Format.CheckSSN(txtSSN.Text) == false)		{ message += "SSN incorrect format\r\n"; }
			if(txtLastName.Text.Length <= 0)			{ message += "Resident Last Name required\r\n"; }
			if(txtFirstInit.Text.Length <= 0)			{ message += "Resident First Init required\r\n"; }			
			if(txtMedicalRecordNum.Text.Length <= 0)	{ message += "Medical Record Number required\r\n"; }
			if(txtRoomNum.Text.Length <= 0)				{ message += "Room Number required\r\n"; }
			if(txtUnitNum.Text.Length <= 0)				{ message += "Unit Number required\r\n"; }
			if(message.Length > 0) 
			{ 
				MessageBox.Show(message); 
				return false; 
			} 
			else 
				return true;
		}

		/// <summary>
		/// Nothing is sent unless IsValid passes. IsValid has already made sure all three dates are
		/// non-empty and passed CheckValidDate, and the DateTime.Parse calls below depend on that.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (IsValid())
			{
				DataSet dsDischarge;
				DataTable dtDischarge;
				DataRow drDischarge;
				// Builds a new single-row table named "PRIDischarge", using the same column names
				// PopulateUI reads, plus PRIID.
				dsDischarge = new DataSet("PRIDischargeDS");
				dtDischarge = new DataTable("PRIDischarge");
				dtDischarge.Columns.Add("PRIID", typeof(int));
				dtDischarge.Columns.Add("I2", typeof(string));
				dtDischarge.Columns.Add("I4L", typeof(string));
				dtDischarge.Columns.Add("I4F", typeof(string));
				dtDischarge.Columns.Add("I4M", typeof(string));
				dtDischarge.Columns.Add("DischargeDate", typeof(DateTime));
				dtDischarge.Columns.Add("I6", typeof(string));
				dtDischarge.Columns.Add("I9", typeof(DateTime));
				dtDischarge.Columns.Add("I10", typeof(int));
				dtDischarge.Columns.Add("I12", typeof(string));
				dtDischarge.Columns.Add("I13", typeof(string));
				dtDischarge.Columns.Add("xPRIDischargeReasonID", typeof(int));
				dtDischarge.Columns.Add("BedRetention", typeof(string));
				dtDischarge.Columns.Add("I7", typeof(string));
				dtDischarge.Columns.Add("I8", typeof(string));
				dtDischarge.Columns.Add("I11", typeof(DateTime));
				dtDischarge.Columns.Add("I14", typeof(int));
				dtDischarge.Columns.Add("I3", typeof(int));
				dsDischarge.Tables.Add(dtDischarge);

				drDischarge = dsDischarge.Tables["PRIDischarge"].NewRow();
				drDischarge["PRIID"] = PRIID;
				// Dashes are removed before sending, so "123-45-6789" is stored as "123456789".
				drDischarge["I2"] = txtSSN.Text.Replace("-","");
				drDischarge["I4L"] = txtLastName.Text;
				drDischarge["I4F"] = txtFirstInit.Text;
				drDischarge["I4M"] = txtMiddleInit.Text;
				drDischarge["DischargeDate"] = DateTime.Parse(dtpcDischargeDate.Text);
				drDischarge["I6"] = txtMedicalRecordNum.Text;
				drDischarge["I9"] = DateTime.Parse(dtpcDOB.Text);
				drDischarge["I10"] = cmbSex.SelectedValue;
				drDischarge["I12"] = txtMedicaid.Text;
				drDischarge["I13"] = txtMedicare.Text;
				drDischarge["xPRIDischargeReasonID"] = cmbDischargeReason.SelectedValue;
				drDischarge["BedRetention"] = cmbBedRetension.SelectedValue;
				drDischarge["I7"] = txtRoomNum.Text;
				drDischarge["I8"] = txtUnitNum.Text;
				drDischarge["I11"] = DateTime.Parse(dtpcInitAdmission.Text);
				drDischarge["I14"] = cmbPrimaryPayor.SelectedValue;
                drDischarge["I3"] = cmbResidentWasLocated.SelectedValue;
				dsDischarge.Tables["PRIDischarge"].Rows.Add(drDischarge);

                Velreto.Server.PRI priDischargeUpdate = new Velreto.Server.PRI();
                priDischargeUpdate.UpdatePRIDischarge(dsDischarge, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                // Reloads the record from the server and rebuilds the lists. Because DisableUI
                // runs inside it, the panel ends up back in view mode.
                Initialize(ReadOnly, PRIID, ParentPanel);
			}
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			EnableUI();
		}

		/// <summary>
		/// The cached "PanelList" holds the panel being shown at index 0. For example, [this]
		/// becomes [ParentPanel]: this panel is hidden, its entry is removed, and the parent is
		/// added and initialized.
		/// </summary>
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			ArrayList myPanelList;
            myPanelList = (ArrayList)Cache.GetCacheObject("PanelList");
			if(myPanelList.Count > 0)
			{
				((Control)myPanelList[0]).Visible = false;
				myPanelList.RemoveAt(0);
			}
			myPanelList.Add(ParentPanel);
			ParentPanel.Initialize();
		}

		/// <summary>
		/// Asks the server for a print file of this record. An empty filename is treated as
		/// failure.
		/// </summary>
		private void btnPrint_Click(object sender, EventArgs e)
		{
			Velreto.Server.PRI priPrintOut = new Velreto.Server.PRI();
            string filename = priPrintOut.PRIPrint(PRIID, (int)PRIPanelType.ppDischargeEdit, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			if(filename != "")
			{
				FormFileDownload ffd = new FormFileDownload(new string[]{filename}, false);
				// The download runs on its own thread while the modal dialog is open. Once the
				// dialog closes, the thread is aborted.
				Thread ffdThread = new Thread(new ThreadStart(ffd.DownloadFile));
				ffdThread.Start();
				ffd.ShowDialog(this);
				ffdThread.Abort();
			}
			else
			{
				MessageBox.Show("Error printing PRI");
			}

		}

        /// <summary>
        /// Reformats whatever was typed when focus leaves the SSN box, using the same formatter
        /// PopulateUI uses for display.
        /// </summary>
        private void txtSSN_OnLeave(object sender, System.EventArgs e)
        {
            txtSSN.Text = Format.TextSSN(txtSSN.Text);
        }

    }
}
