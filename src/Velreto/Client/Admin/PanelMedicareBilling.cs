/*
 * Provides an administration panel for a facility's Medicare billing settings. Initialize checks
 * that the user has read-write access, builds the lookup lists for the two combo boxes, loads the
 * facility data set from the server, fills the controls and leaves the panel read-only. Edit
 * unlocks the inputs, a change in a text box, combo box or radio button sets bDataChanged, and
 * Save validates the inputs, copies them into the loaded row, sends the whole data set back and
 * reloads it on success. Cancel and ClearUI discard edits by running Initialize again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Xml.XPath;
using System.Xml.Xsl;
using Velreto.Client.Common;



namespace Velreto.Client.Admin
{
	public partial class PanelMedicareBilling : CustomUserControl, Velreto.Client.Admin.iFacilitySetup 
	{
        /// <summary>
        /// Only builds the controls; Initialize must run before any other member, because it sets
        /// sContext, ds and m.
        /// </summary>
        public PanelMedicareBilling()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
        /// <summary>
        /// Mirrors the last SetReadOnly call: true after Edit, false after Initialize.
        /// </summary>
        public bool EditMode
        {
            get { return editmode; }
        }

        #region Initialize
        public bool Initialize()
        {
            // Without read-write access the panel hides itself and returns false before loading
            // anything, so ds stays unset.
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            if (sContext.CheckAccess("Medicare Administration", "", 0, true) != (int)AccessLevel.READ_WRITE)
            {
                this.Visible = false;
                return false;
            }
            else
                this.Visible = true;

            // Every call builds a new lookup set, so the combo box sources are replaced on each
            // reload.
            xds = new DataSet();

            DataTable xsortOrder = new DataTable("xSortOrder");
            xsortOrder.Columns.Add("Description", typeof(string));
            xsortOrder.Columns.Add("xSortOrderID", typeof(int));
            // The blank row with ID 0 lets the sort order be shown as unset.
            xsortOrder.Rows.Add(new object[] { "", 0 });
            xsortOrder.Rows.Add(new object[] { "Alphabetic", 1 });
            xsortOrder.Rows.Add(new object[] { "Resident ID#", 2 });
            xsortOrder.Rows.Add(new object[] { "Location Order", 3 });
            xsortOrder.Rows.Add(new object[] { "Episode #", 4 });
            xds.Tables.Add(xsortOrder);

            DataTable xYesNo = new DataTable("xYesNo");
            xYesNo.Columns.Add("Description", typeof(string));
            xYesNo.Columns.Add("xYesNoID", typeof(int));
            // The blank entry maps to -1, so it stays distinct from "No" (0).
            xYesNo.Rows.Add(new object[] { "", -1 });
            xYesNo.Rows.Add(new object[] { "No", 0 });
            xYesNo.Rows.Add(new object[] { "Yes", 1 });
            xds.Tables.Add(xYesNo);

            cmbSortOrder.DataSource = xds.Tables["xSortOrder"];
            cmbSortOrder.DisplayMember = "Description";
            cmbSortOrder.ValueMember = "xSortOrderID";

            cmbUseResidentNumber.DataSource = xds.Tables["xYesNo"];
            cmbUseResidentNumber.DisplayMember = "Description";
            cmbUseResidentNumber.ValueMember = "xYesNoID";

            m = new Velreto.Server.Maintenance();

            // The reply is expected to hold a FacilityInfo table, which PopulateUI and SaveChanges
            // both use.
            ds = m.GetFacilityAdmin_Medicare(sContext.OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            PopulateUI();

            // Filling the controls raises TextChanged, which is why bDataChanged is reset only
            // after the handlers are attached and the panel is locked.
            SetChanges(this.Controls);
            SetReadOnly(this.Controls, true);
            bDataChanged = false;
            return true;
        }
        #endregion

        #region VelretoTab Base Overrides

        /// <summary>
        /// Collects every failed check into one message, so the user sees all problems in a single
        /// box.
        /// </summary>
        public bool IsValid()
        {
            bool valid = true;
            string errormessage = "";

            //validate input data
            if (txtMcrReceiverID.Text.Length == 0)
            {
                valid = false;
                errormessage += "Medicare Receiver ID Required\n";
            }
            else if (!Regex.Match(txtMcrReceiverID.Text, "(^[0-9][0-9]?[0-9]?[0-9]?[0-9]?$)|(^$)").Success)
            {
                errormessage += "Invalid Medicare Receiver ID.  Must be numeric up to five digits.\n";
                valid = false;
            }

            // The Submitter ID only has to be non-empty; its content is not checked.
            if (txtSubmitterID.Text.Length == 0)
            {
                valid = false;
                errormessage += "Medicare Submitter ID required.\r\n";
            }

            // An empty Sub ID is allowed, and a non-empty one must be exactly four letters or
            // digits: "AB12" passes, "AB1" fails.
            if (txtSubID.Text.Length > 0)
             if (!Regex.Match(txtSubID.Text, "(^[0-9a-zA-Z][0-9a-zA-Z][0-9a-zA-Z][0-9a-zA-Z]$)|(^$)").Success)
            {
                errormessage += "Invalid Sub ID.\n";
                valid = false;
            }

            if (!valid)
            {
                MessageBox.Show(errormessage, "Error: Medicare Billing");
            }

            return valid;
        }

        public bool SaveChanges()
        {
            if (IsValid())
            {
                //fill in values for ds tables
                DataRow dr = ds.Tables["FacilityInfo"].Rows[0];

                dr["MedicareReceiverID"] = txtMcrReceiverID.Text;
                dr["MedicareSubmitterID"] = txtSubmitterID.Text;
                dr["SubID"] = txtSubID.Text;

                try
                {
                    // If this assignment throws, the sort order is stored as DBNull.
                    dr["MedicareSortOrder"] = cmbSortOrder.SelectedValue;
                }
                catch
                {
                    dr["MedicareSortOrder"] = DBNull.Value;
                }

                try
                {
                    dr["MedicareUseResidentNumber"] = cmbUseResidentNumber.SelectedValue;
                }
                catch
                {
                    dr["MedicareUseResidentNumber"] = DBNull.Value;
                }

                // The radio buttons share one group box, so at most one is checked; if none is,
                // the stored preference is left as it was.
                if (rad1.Checked == true) dr["MedicareBillingPreference"] = 1;
                if (rad2.Checked == true) dr["MedicareBillingPreference"] = 2;
                if (rad3.Checked == true) dr["MedicareBillingPreference"] = 3;

                // The check boxes are stored as 1 or 0, the values PopulateUI compares against.
                if (chkEnforceMPPR.Checked)
                    dr["EnforceMPPR"] = 1;
                else
                    dr["EnforceMPPR"] = 0;

                if (chkEvalDates.Checked)
                    dr["MedBTherapyDatesAll"] = 1;
                else
                    dr["MedBTherapyDatesAll"] = 0;

                m = new Velreto.Server.Maintenance();
               
                // The panel reloads from the server only when the service returns 0. This method
                // returns true only then; any other result returns false.
                if (m.SetFacilityAdmin_Medicare(ds, sContext.GenerateKey()) == 0)
                {
                    // Reloading re-reads the saved data and puts the panel back into read-only
                    // mode.
                    this.Initialize();
                    return true;
                }
                return false;

            }
            else
                return false;
        }

        public void PopulateUI()
        {
            // With no row, the controls keep whatever they showed before.
            if (ds.Tables["FacilityInfo"].Rows.Count > 0)//should only have one row
            {
                DataRow dr = ds.Tables["FacilityInfo"].Rows[0];

                txtMcrReceiverID.Text = dr["MedicareReceiverID"].ToString();
                txtSubmitterID.Text = dr["MedicareSubmitterID"].ToString();
                txtSubID.Text = dr["SubID"].ToString();

                // If the stored value cannot be selected, the combo box is cleared to no
                // selection.
                try { cmbSortOrder.SelectedValue = dr["MedicareSortOrder"]; }
                catch { cmbSortOrder.SelectedIndex = -1; }

                try { cmbUseResidentNumber.SelectedValue = dr["MedicareUseResidentNumber"]; }
                catch { cmbUseResidentNumber.SelectedIndex = -1; }

                try
                {
                    // If the cast or the lookup fails, the radio buttons are left unchanged; a
                    // value outside 1 to 3 checks none of them.
                    int radVal = (int)dr["MedicareBillingPreference"];
                    switch (radVal)
                    {
                        case 1:
                            rad1.Checked = true;
                            break;
                        case 2:
                            rad2.Checked = true;
                            break;
                        case 3:
                            rad3.Checked = true;
                            break;
                        default:
                            break;
                    }
                }
                catch { }
                // Only the value 1 checks the box, and any other integer clears it.
                if ((int)dr["EnforceMPPR"] == 1)
                    chkEnforceMPPR.Checked = true;
                else
                    chkEnforceMPPR.Checked = false;

                if ((int)dr["MedBTherapyDatesAll"] == 1)
                    chkEvalDates.Checked = true;
                else
                    chkEvalDates.Checked = false;
            }

        }

        /// <summary>
        /// Clearing means reloading from the server, which also discards unsaved edits and relocks
        /// the panel.
        /// </summary>
        public void ClearUI()
        {
            this.Initialize();
        }

        public bool GetDataChanged()
        {
            return bDataChanged;
        }

        public void SetDataChanged(bool b)
        {
            bDataChanged = b;
        }

        #endregion

        #region Control Events

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveChanges();
        }
     
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The user is asked only when something changed; answering No keeps the edits and edit
            // mode.
            if (bDataChanged == true)
            {
                DialogResult dlgr = MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgr == DialogResult.Yes)
                    this.Initialize();
            }
            else
                this.Initialize();//revert back to database
        }

        /// <summary>
        /// Walks the control tree recursively so controls inside the group boxes are included.
        /// </summary>
        private void SetChanges(System.Windows.Forms.Control.ControlCollection collControl)
        {
            foreach (Control c in collControl)
            {
                if (c is System.Windows.Forms.TextBox)
                    ((TextBox)c).TextChanged += new EventHandler(DataChanged);
                // SelectionChangeCommitted fires only on a user choice, so setting SelectedValue
                // in PopulateUI does not mark the data as changed.
                if (c is CustomComboBox)
                    ((CustomComboBox)c).SelectionChangeCommitted += new EventHandler(DataChanged);
                // Check boxes are not hooked here, so toggling chkEnforceMPPR or chkEvalDates
                // alone leaves bDataChanged false.
                if (c is RadioButton)
                    ((RadioButton)c).CheckedChanged += new EventHandler(DataChanged);
               
                SetChanges(c.Controls);
            } 
        }

        protected void DataChanged(object sender, EventArgs e)
        {
            bDataChanged = true;
        }

        private void SetReadOnly(System.Windows.Forms.Control.ControlCollection collControl, bool bFlag)
        {
            foreach (Control c in collControl)
            {
                // Read-only text boxes also leave the tab order, and the control named
                // txtGLAccount is skipped by name.
                if (c is System.Windows.Forms.TextBox && ((TextBox)c).Name != "txtGLAccount")
                {
                    ((TextBox)c).ReadOnly = bFlag;
                    ((TextBox)c).TabStop = !bFlag;
                }
                if (c is Velreto.Client.Common.CustomComboBox)
                {
                    ((CustomComboBox)c).Enabled = !bFlag;
                }
                if (c is Velreto.Client.Common.DateTimePickerCustom)
                {
                    ((DateTimePickerCustom)c).SetReadOnly(bFlag);
                }
                if (c is RadioButton)
                {
                    ((RadioButton)c).Enabled = !bFlag;
                }
                if (c is CheckBox)
                {
                    ((CheckBox)c).Enabled = !bFlag;
                }
                // Any Button is handled inversely to btnEdit: Edit is enabled only while the panel
                // is read-only, and every other button only while it is editable.
                if (c is Button)
                {
                    if (((Button)c).Name != "btnEdit")
                        ((Button)c).Enabled = !bFlag;
                    else
                        ((Button)c).Enabled = bFlag;
                }
                // The recursion reaches nested controls, and each level also sets editmode to the
                // same value.
                SetReadOnly(c.Controls, bFlag);
            }
            editmode = !bFlag;
        }

        #region PanelEdit Events
        /// <summary>
        /// Unlocks the inputs but then disables the radio buttons again, so the billing preference
        /// can't be changed here, yet Save still writes their current state.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            SetReadOnly(this.Controls, false);
            rad1.Enabled = false;
            rad2.Enabled = false;
            rad3.Enabled = false;
        }

        #endregion

       
        #endregion
    }
}
