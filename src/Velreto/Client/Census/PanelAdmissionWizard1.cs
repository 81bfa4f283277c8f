/*
 * Collects who is being admitted as the first step of the admission wizard, working on the wizard
 * DataSet that the parent PanelAdmission owns and the other steps share. Initialize must run
 * first: it takes that DataSet from the parent, binds the gender and suffix lists and applies
 * panel security. PopulateUI loads the Client row into the controls, Search fills the match grid,
 * and IsValid checks either the chosen match or the typed fields. SaveChanges then writes the
 * Client row and passes the name and the new-or-returning flag back to the parent.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.Census
{
	/// <summary>
	/// First admission wizard step: who is admitted. The name, SSN, birth date, gender and suffix
	/// are entered here (the demographics step shows them locked for a new resident); Search lists
	/// the facility's residents with that last name (or SSN), and one of them can be chosen to
	/// admit a returning resident instead of a new one. SaveChanges writes the single Client row of
	/// the wizard DataSet and tells PanelAdmission the name and whether the resident is new.
	/// </summary>
	public class PanelAdmissionWizard1 : CustomUserControl, iWizardPanel
	{
		private GroupBox grpResident;
		private Label lblLastName;
		private Label lblFirstName;
		private Label lblMiddleName;
		private Label lblSSN;
		private Label lblDOB;
		private Label lblGender;
		private Label lblSuffix;
		private TextBox txtLastName;
		private TextBox txtFirstName;
		private TextBox txtMiddleName;
		private TextBox txtSSN;
		private CheckBox chkSSNNA;
		private DateTimePickerCustom dtpDOB;
		private CustomComboBox cmbGender;
		private CustomComboBox cmbSuffix;
		private VelretoButton btnSearch;
		private DataGridView dgMatches;
		private RadioButton rdoNew;
		private RadioButton rdoExisting;
		private VelretoButton btnNext;
		private VelretoButton btnCancel;

		/// <summary>
		/// Shared wizard DataSet; this step writes its Client, ResidentPhoneNumber and
		/// ResidentAddress tables.
		/// </summary>
		private DataSet ds;
		/// <summary>
		/// Last search results, one row per ClientID, bound to dgMatches; set to null when
		/// PopulateUI resets the panel.
		/// </summary>
		private DataTable dtMatches;
		private bool mblnIsInitialized;

		public event EventHandler eNext;
		public event EventHandler eBack;
		public event EventHandler eCancel;
		public event EventHandler eSave;

		public PanelAdmissionWizard1()
		{
			InitializeComponent();
		}

		public bool IsInitialized
		{
			get { return mblnIsInitialized; }
			set { mblnIsInitialized = value; }
		}

		public bool Initialize()
		{
			// The cast throws unless this panel already sits inside a PanelAdmission, so
			// Initialize runs only after the panel is added there.
			ds = ((PanelAdmission)this.Parent).dsAdmissionWizard;
			DataSet dsSupport = (DataSet)Cache.GetCacheObject("ClientSupport");

			// The source is cleared before the members change so that the new table is bound
			// against the new members; Copy keeps the cached table out of the binding.
			cmbGender.DataSource = null;
			cmbGender.DisplayMember = "Description";
			cmbGender.ValueMember = "xGenderID";
			cmbGender.DataSource = dsSupport.Tables["xGender"].Copy();

			cmbSuffix.DataSource = null;
			cmbSuffix.DisplayMember = "Description";
			cmbSuffix.ValueMember = "xSuffixID";
			cmbSuffix.DataSource = dsSupport.Tables["xSuffix"].Copy();

			((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "Admission Wizard 1");
			mblnIsInitialized = true;
			return true;
		}

		public void PopulateUI()
		{
			// An empty Client table means a fresh admission, so every control and the previous
			// matches are reset to keep nothing from an earlier resident.
			if (ds.Tables["Client"].Rows.Count == 0)
			{
				txtLastName.Text = txtFirstName.Text = txtMiddleName.Text = txtSSN.Text = "";
				chkSSNNA.Checked = false;
				dtpDOB.ClearDate();
				cmbGender.SelectedIndex = -1;
				cmbSuffix.SelectedIndex = -1;
				dgMatches.DataSource = null;
				dtMatches = null;
				rdoNew.Checked = true;
				return;
			}
			DataRow dr = ds.Tables["Client"].Rows[0];
			txtLastName.Text = dr["LastName"].ToString();
			txtFirstName.Text = dr["FirstName"].ToString();
			txtMiddleName.Text = dr["MiddleName"].ToString();
			txtSSN.Text = dr["SSN"].ToString();
			chkSSNNA.Checked = dr["SSN_NA"] != DBNull.Value && (int)dr["SSN_NA"] != 0;
			if (dr["DOB"] != DBNull.Value)
				dtpDOB.Text = ((DateTime)dr["DOB"]).ToString("MM/dd/yyyy");
			// If setting the value fails, the error is ignored and the combo keeps its current
			// selection.
			try { cmbGender.SelectedValue = dr["xGenderID"]; } catch { }
			try { cmbSuffix.SelectedValue = dr["xSuffixID"]; } catch { }
		}

		/// <summary>Lists the facility's residents with the last name entered (or the SSN, when one is entered).</summary>
		public void Search()
		{
			// Dashes are stripped, so "123-45-6789" becomes nine digits; when any SSN is typed,
			// the last name is sent empty and the search runs on the SSN alone.
			string ssn = txtSSN.Text.Replace("-", "").Trim();
			SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			DataSet dsFound = new Velreto.Server.Client().GetClientSearchResults(ssn, ssn.Length > 0 ? "" : txtLastName.Text.Trim(), "", "", "", "", 0, "", "", "", "", sContext.OrgUnitID, 0, sContext.GenerateKey());
			CommonFunctions.TZProcessDataSet(dsFound, "server", "facility", new string[] { }, new string[] { "DOB" });

			// One row per resident: the latest episode stands for the resident.
			dtMatches = dsFound.Tables["Client"].Clone();
			// Sorted by ClientID and then by EpisodeID descending, so the first row seen for each
			// client is its latest episode; for client 7 with episodes 3 and 5, episode 5 is kept
			// and episode 3 is skipped.
			foreach (DataRow r in dsFound.Tables["Client"].Select("", "ClientID, EpisodeID DESC"))
			{
				if (dtMatches.Select("ClientID = " + r["ClientID"]).Length == 0)
					dtMatches.ImportRow(r);
			}
			dgMatches.AutoGenerateColumns = false;
			dgMatches.DataSource = dtMatches;
			// Each search resets the choice to New, so a match must be picked again from the fresh
			// list.
			rdoExisting.Enabled = dtMatches.Rows.Count > 0;
			rdoNew.Checked = true;
		}

		private DataRow ChosenResident()
		{
			// Null means either New is selected or no grid row is current.
			if (!rdoExisting.Checked || dgMatches.CurrentRow == null)
				return null;
			return ((DataRowView)dgMatches.CurrentRow.DataBoundItem).Row;
		}

		public bool IsValid()
		{
			ArrayList errors = new ArrayList();
			if (rdoExisting.Checked)
			{
				if (ChosenResident() == null)
					errors.Add("Choose the resident to admit, or New Resident");
			}
			else
			{
				if (txtLastName.Text.Trim().Length == 0)
					errors.Add("Last Name Required");
				if (txtFirstName.Text.Trim().Length == 0)
					errors.Add("First Name Required");
				if (dtpDOB.Text.Length == 0)
					errors.Add("Birth Date Required");
				else if (!dtpDOB.CheckValidDate())
					errors.Add("Invalid Birth Date");
				if (cmbGender.SelectedIndex < 0)
					errors.Add("Gender Required");
				string ssn = txtSSN.Text.Replace("-", "").Trim();
				// Only the length is checked after the dashes are removed: "12345678" fails, and a
				// checked N/A skips the check.
				if (!chkSSNNA.Checked && ssn.Length != 9)
					errors.Add("SSN Required (9 digits, or N/A)");
			}
			if (errors.Count > 0)
			{
				MessageBox.Show(string.Join("\n", (string[])errors.ToArray(typeof(string))), "Admission Wizard");
				return false;
			}
			return true;
		}

		public bool SaveChanges()
		{
			PanelAdmission parent = (PanelAdmission)this.Parent;
			DataTable dtClient = ds.Tables["Client"];
			DataRow dr;
			// The table holds at most this one row, so revisiting the step overwrites that row
			// instead of adding another.
			if (dtClient.Rows.Count == 0)
			{
				dr = dtClient.NewRow();
				dtClient.Rows.Add(dr);
			}
			else
				dr = dtClient.Rows[0];

			DataRow chosen = ChosenResident();
			if (chosen != null)
			{
				// A returning resident: the stored demographics come along to the later steps.
				foreach (DataColumn col in dtClient.Columns)
				{
					// Only columns that both tables share and that are not null are copied; a
					// value that can't be converted to the wizard column's type is skipped and the
					// earlier value stays.
					if (chosen.Table.Columns.Contains(col.ColumnName) && chosen[col.ColumnName] != DBNull.Value)
					{
						try { dr[col] = Convert.ChangeType(chosen[col.ColumnName], col.DataType); }
						catch { }
					}
				}
				parent.blnNewResident = false;
				parent.PreviousEpisodeNumber = chosen.Table.Columns.Contains("EpisodeNumber") ? chosen["EpisodeNumber"].ToString() : "";
				// Their stored phones and addresses (with their ids): the demographics step shows them and the save sends them back.
				DataSet dsStored = new Velreto.Server.Client().GetClient((int)dr["ClientID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				// Phones are replaced wholesale; the three values are added in the column order
				// xPhoneNumberID, PhoneNumberID, Number.
				ds.Tables["ResidentPhoneNumber"].Clear();
				foreach (DataRow phone in dsStored.Tables["PhoneNumber"].Rows)
					ds.Tables["ResidentPhoneNumber"].Rows.Add(phone["xPhoneNumberID"], phone["PhoneNumberID"], phone["Number"]);
				foreach (DataRow address in dsStored.Tables["Address"].Rows)
				{
					// Addresses are matched by the xAddressID key, so only the address types
					// already in the wizard table get updated.
					DataRow row = ds.Tables["ResidentAddress"].Rows.Find(address["xAddressID"]);
					if (row != null)
						foreach (string col in new string[] { "AddressID", "Address1", "Address2", "City", "xStateID", "ZIP" })
							row[col] = address[col];
				}
			}
			else
			{
				// Zero ids and empty strings mark a resident that hasn't been stored yet.
				dr["ClientID"] = 0;
				dr["ClinicalID"] = 0;
				dr["Linking_ID"] = "";
				dr["ResidentID"] = "";
				dr["LastName"] = txtLastName.Text.Trim();
				dr["FirstName"] = txtFirstName.Text.Trim();
				dr["MiddleName"] = txtMiddleName.Text.Trim();
				dr["SSN"] = chkSSNNA.Checked ? "" : txtSSN.Text.Replace("-", "").Trim();
				dr["SSN_NA"] = chkSSNNA.Checked ? 1 : 0;
				// Parse relies on IsValid having accepted the date first.
				dr["DOB"] = DateTime.Parse(dtpDOB.Text);
				dr["xGenderID"] = cmbGender.SelectedValue;
				// No suffix chosen is stored as 0.
				dr["xSuffixID"] = cmbSuffix.SelectedIndex < 0 ? 0 : cmbSuffix.SelectedValue;
				parent.blnNewResident = true;
				parent.PreviousEpisodeNumber = "";
			}
			// The later steps cast these as numbers, so a resident without them gets 0.
			foreach (string col in new string[] { "SSN_NA", "xSuffixID", "xGenderID", "xSalutationID", "xRaceID", "xLang1ID", "xLang2ID", "xMaritalStatusID", "xNationalityID", "xReligionID", "xCitizenshipID", "xCountyID", "PrimaryPhysicianID" })
			{
				if (dr[col] == DBNull.Value)
					dr[col] = 0;
			}
			// A returning resident whose stored data had no ClinicalID gets 0 here as well.
			if (dr["ClinicalID"] == DBNull.Value)
				dr["ClinicalID"] = 0;
			// The name is read back from the row, so for a returning resident the parent gets the
			// stored name, not the typed text.
			parent.strLastName = dr["LastName"].ToString();
			parent.strFirstName = dr["FirstName"].ToString();
			parent.strMI = dr["MiddleName"].ToString();
			return true;
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
			Search();
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			eNext.Invoke(this, new EventArgs());
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			eCancel.Invoke(this, new EventArgs());
		}

		private void chkSSNNA_CheckedChanged(object sender, EventArgs e)
		{
			// Disabling the box is only visual; when N/A is checked, SaveChanges stores an empty
			// SSN whatever the box holds.
			txtSSN.Enabled = !chkSSNNA.Checked;
		}

		/// <summary>
		/// A running y stacks the rows (24, 42, 74, 92, 128, 154), so the grid starts at 154 with a
		/// height of 540 - 154 - 12 = 374 and fills the group box. The grid columns bind by
		/// DataPropertyName because Search turns auto-generation off, and a cell click selects the
		/// returning option only when matches exist.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpResident = new GroupBox();
			this.lblLastName = new Label();
			this.lblFirstName = new Label();
			this.lblMiddleName = new Label();
			this.lblSSN = new Label();
			this.lblDOB = new Label();
			this.lblGender = new Label();
			this.lblSuffix = new Label();
			this.txtLastName = new TextBox();
			this.txtFirstName = new TextBox();
			this.txtMiddleName = new TextBox();
			this.txtSSN = new TextBox();
			this.chkSSNNA = new CheckBox();
			this.dtpDOB = new DateTimePickerCustom();
			this.cmbGender = new CustomComboBox();
			this.cmbSuffix = new CustomComboBox();
			this.btnSearch = new VelretoButton();
			this.dgMatches = new DataGridView();
			this.rdoNew = new RadioButton();
			this.rdoExisting = new RadioButton();
			this.btnNext = new VelretoButton();
			this.btnCancel = new VelretoButton();
			((System.ComponentModel.ISupportInitialize)(this.dgMatches)).BeginInit();
			this.grpResident.SuspendLayout();
			this.SuspendLayout();

			Font font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.grpResident.Font = font;
			this.grpResident.Location = new Point(8, 8);
			this.grpResident.Size = new Size(700, 540);
			this.grpResident.Text = "Resident";
			this.grpResident.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;

			int y = 24;
			this.lblLastName.Location = new Point(12, y); this.lblLastName.Size = new Size(150, 16); this.lblLastName.Text = "Last Name";
			this.lblFirstName.Location = new Point(172, y); this.lblFirstName.Size = new Size(150, 16); this.lblFirstName.Text = "First Name";
			this.lblMiddleName.Location = new Point(332, y); this.lblMiddleName.Size = new Size(80, 16); this.lblMiddleName.Text = "Middle";
			this.lblSuffix.Location = new Point(422, y); this.lblSuffix.Size = new Size(80, 16); this.lblSuffix.Text = "Suffix";
			y += 18;
			this.txtLastName.AccessibleName = "Last Name"; this.txtLastName.Location = new Point(12, y); this.txtLastName.Size = new Size(150, 20); this.txtLastName.MaxLength = 50;
			this.txtFirstName.AccessibleName = "First Name"; this.txtFirstName.Location = new Point(172, y); this.txtFirstName.Size = new Size(150, 20); this.txtFirstName.MaxLength = 50;
			this.txtMiddleName.AccessibleName = "Middle Name"; this.txtMiddleName.Location = new Point(332, y); this.txtMiddleName.Size = new Size(80, 20); this.txtMiddleName.MaxLength = 50;
			this.cmbSuffix.AccessibleName = "Suffix"; this.cmbSuffix.DropDownStyle = ComboBoxStyle.DropDownList; this.cmbSuffix.Location = new Point(422, y); this.cmbSuffix.Size = new Size(80, 21);
			y += 32;
			this.lblSSN.Location = new Point(12, y); this.lblSSN.Size = new Size(150, 16); this.lblSSN.Text = "SSN";
			this.lblDOB.Location = new Point(232, y); this.lblDOB.Size = new Size(100, 16); this.lblDOB.Text = "Birth Date";
			this.lblGender.Location = new Point(342, y); this.lblGender.Size = new Size(100, 16); this.lblGender.Text = "Gender";
			y += 18;
			this.txtSSN.AccessibleName = "SSN"; this.txtSSN.Location = new Point(12, y); this.txtSSN.Size = new Size(150, 20); this.txtSSN.MaxLength = 11;
			this.chkSSNNA.AccessibleName = "SSN NA"; this.chkSSNNA.Location = new Point(168, y); this.chkSSNNA.Size = new Size(56, 20); this.chkSSNNA.Text = "N/A";
			this.chkSSNNA.CheckedChanged += new EventHandler(this.chkSSNNA_CheckedChanged);
			this.dtpDOB.AccessibleName = "Birth Date"; this.dtpDOB.Location = new Point(232, y); this.dtpDOB.Size = new Size(100, 20);
			this.cmbGender.AccessibleName = "Gender"; this.cmbGender.DropDownStyle = ComboBoxStyle.DropDownList; this.cmbGender.Location = new Point(342, y); this.cmbGender.Size = new Size(120, 21);
			this.btnSearch.AccessibleName = "Search Button"; this.btnSearch.Location = new Point(480, y - 4); this.btnSearch.Size = new Size(90, 28); this.btnSearch.Text = "Search";
			this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
			y += 36;
			this.rdoNew.Location = new Point(12, y); this.rdoNew.Size = new Size(160, 20); this.rdoNew.Text = "New Resident"; this.rdoNew.Checked = true;
			this.rdoExisting.Location = new Point(180, y); this.rdoExisting.Size = new Size(300, 20); this.rdoExisting.Text = "Returning resident chosen below"; this.rdoExisting.Enabled = false;
			y += 26;
			this.dgMatches.Location = new Point(12, y); this.dgMatches.Size = new Size(676, 540 - y - 12);
			this.dgMatches.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
			this.dgMatches.ReadOnly = true; this.dgMatches.AllowUserToAddRows = false; this.dgMatches.AllowUserToDeleteRows = false;
			this.dgMatches.MultiSelect = false; this.dgMatches.SelectionMode = DataGridViewSelectionMode.FullRowSelect; this.dgMatches.RowHeadersVisible = false;
			this.dgMatches.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			foreach (string[] col in new string[][] { new string[] { "LastName", "Last Name" }, new string[] { "FirstName", "First Name" }, new string[] { "DOBDisplay", "Birth Date" }, new string[] { "ResidentNumber", "Resident #" }, new string[] { "Status", "Status" } })
			{
				DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
				c.DataPropertyName = col[0];
				c.HeaderText = col[1];
				this.dgMatches.Columns.Add(c);
			}
			this.dgMatches.CellClick += delegate { if (this.rdoExisting.Enabled) this.rdoExisting.Checked = true; };

			this.grpResident.Controls.AddRange(new Control[] { this.lblLastName, this.lblFirstName, this.lblMiddleName, this.lblSuffix, this.txtLastName, this.txtFirstName, this.txtMiddleName, this.cmbSuffix, this.lblSSN, this.lblDOB, this.lblGender, this.txtSSN, this.chkSSNNA, this.dtpDOB, this.cmbGender, this.btnSearch, this.rdoNew, this.rdoExisting, this.dgMatches });

			this.btnNext.AccessibleName = "Next Button"; this.btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnNext.Location = new Point(540, 556); this.btnNext.Size = new Size(80, 32); this.btnNext.Text = "Next"; this.btnNext.Font = font;
			this.btnNext.Click += new EventHandler(this.btnNext_Click);
			this.btnCancel.AccessibleName = "Cancel Button"; this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.Location = new Point(628, 556); this.btnCancel.Size = new Size(80, 32); this.btnCancel.Text = "Cancel"; this.btnCancel.Font = font;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

			this.Controls.Add(this.grpResident);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.Name = "PanelAdmissionWizard1";
			this.Size = new Size(716, 596);
			((System.ComponentModel.ISupportInitialize)(this.dgMatches)).EndInit();
			this.grpResident.ResumeLayout(false);
			this.grpResident.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
