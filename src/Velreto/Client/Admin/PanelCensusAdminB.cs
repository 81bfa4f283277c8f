/*
 * Maps each choice of five census fields to entries of a Medicaid, Medicare or PRI code table,
 * chosen per insurance payer by the payer's ParentID. The constructor builds a fixed table of the
 * fields. Initialize checks access and loads one DataSet from Server.Maintenance. It then drives
 * the chain of field list, value list, payer combo and check-box list by calling the selection
 * handlers directly. The handlers share iFieldIndex, iValueIndex, the edit flag and the bBack and
 * bSave guards, so that restoring a selection after a declined discard, or after a save, neither
 * prompts twice nor skips a rebuild. Saving sends the first checked code to the server, reruns
 * Initialize and restores the value and payer that were selected.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Data;
using System.Drawing.Imaging;
using System.Collections;
using Velreto.Client.Common;
using Velreto.Server;

namespace Velreto.Client.Admin
{
    public partial class PanelCensusAdminB : CustomUserControl, iCensusAdmin
    {
        #region Constructor

        /// <summary>
        /// Builds the in-memory list of the five fields. The handlers switch on
        /// lstFields.SelectedIndex, not on xFieldID, so each row's ID must equal its position (0 to
        /// 4) for the two to agree.
        /// </summary>
        public PanelCensusAdminB()
        {
            // Creates the designer controls first, because the lists they declare are bound later
            // in Initialize.
            InitializeComponent();

            dt = new DataTable("xFields");
            dt.Columns.Add("xFieldID",typeof(int));
            dt.Columns.Add("Description",typeof(String));

            dt.Rows.Add(new Object[] {0, "Admission Source"});
            dt.Rows.Add(new Object[] {1, "Discharge Reasons"});
            dt.Rows.Add(new Object[] {2, "Race"});
            dt.Rows.Add(new Object[] {3, "Marital Status"});
            dt.Rows.Add(new Object[] {4, "Language"});
        }
        #endregion
        #region Interface Methods

        /// <summary>
        /// Returns false and hides the panel when access is refused; otherwise it reloads all data
        /// and reselects the saved field and value. It is also called after every save and cancel,
        /// so it must keep iFieldIndex, iValueIndex and iValueID.
        /// </summary>
        public bool Initialize()
        {
            // Cleared first so the handlers called below treat every selection as a fresh load.
            // While false, the value handler does nothing and the field handler runs even when the
            // index is unchanged.
            bInitialized = false;
            
            // CheckAccess returns an int compared against the AccessLevel enum; any level above
            // READ_WRITE hides the panel and stops loading.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Payor Mapping Administration", "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
                Visible = false;
                return false;
            }
            Visible = true;
            
			m_bEditMode = false;	//	Reset the edit mode.

            chklstChoice.Enabled = false;

			// One round trip fills ds with every table the handlers read: the census value tables,
			// Insurance, and the Medicaid, Medicare and PRI code and cross-reference tables.
			m = new Server.Maintenance();

            ds = m.GetCensusAdmin_Payor(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            lstFields.DataSource = dt;
            lstFields.DisplayMember = "Description";
            lstFields.ValueMember = "xFieldID";

            // iFieldIndex starts at 0, so the first call opens "Admission Source"; later calls
            // reopen the field that was last shown.
            lstFields.SelectedIndex = iFieldIndex;
            // Called explicitly because setting SelectedIndex to the index it already has raises
            // no event, and the value list must be rebound to the freshly loaded ds either way.
            lstFields_OnSelectedIndexChanged(this, new EventArgs());

            // iValueID is nonzero only after a save; otherwise the previously remembered row
            // position is reused.
            if (iValueID == 0)
                lstValues.SelectedIndex = iValueIndex;
            else
            {
                // Steps through the rows by selecting each in turn, since SelectedValue is only
                // readable for the selected row. This is quiet because bInitialized is still
                // false. Example: after a save returning 17, the loop stops on the row whose ID is
                // 17. If no row matches, the last row stays selected and iValueID keeps its value.
                for (int i = 0; i < lstValues.Items.Count; i++)
		        {
                    lstValues.SelectedIndex = i;
                    if ((int)lstValues.SelectedValue == iValueID)
                    {
                        // Cleared so a later Cancel or plain reload does not search for the saved
                        // ID again.
                        iValueID = 0;
                        break;
                    }
                }
            }

            bInitialized = true;

            // bSave forces the value handler to rebuild the payer combo even when the selected row
            // equals iValueIndex, which is the usual case after a reload.
            bSave = true;
            lstValues_OnSelectedIndexChanged(this, new EventArgs());

            return true;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Read-only view of the edit flag. It is set by the Edit button and the Association menu,
        /// and cleared by SetReadOnly(true) and Initialize.
        /// </summary>
        public bool  EditMode
        {
            get{return m_bEditMode;}
        }

        // FormStart asks the shown panel by reflection before another screen opens.
        public bool CheckEditMode() { return m_bEditMode; }
        #endregion
        #region Click Events

        /// <summary>
        /// Entering edit mode needs both a value and a payer. Only the check-box list is unlocked;
        /// the lists stay live, but changing them then prompts to discard.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (lstValues.SelectedIndex > -1 && cmbPayor.SelectedIndex > -1)
            {
                m_bEditMode = true;
                btnEdit.Enabled = false;
                chklstChoice.Enabled = true;
                btnSave.Enabled = true;
                btnCancel.Enabled = true;
            }
        }

        /// <summary>
        /// Only the payer is checked; the value row is assumed selected, because the payer combo is
        /// bound only after a value is chosen.
        /// </summary>
        private bool IsValid()
        {
            bool b = true;

            String sMsg = "";

            if (cmbPayor.SelectedIndex < 0)
            {
                b = false;
                sMsg += "Invalid Payor\n";
            }

            if (!b)
                MessageBox.Show(sMsg, "Error: Global Admin By Payor");

            return b;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (IsValid())
            {
                m = new Server.Maintenance();

                int iResult = 0;
                int iXREFValueID = 0;

                    if (cmbPayor.SelectedIndex > -1)
                    {
                        // Only the first checked entry is sent, so each value and payer pair is
                        // saved with at most one code.
                        ArrayList   arrList = chklstChoice.GetChecked();

                        try
                        {
                            // An empty list makes arrList[0] throw, and that is caught here, so
                            // "nothing checked" is sent to the server as -1.
                            iXREFValueID = int.Parse(arrList[0].ToString());
                        }
                        catch
                        {
                            iXREFValueID = -1;
                        }

                        // The parent id is read from the selected row of the combo's view, so it
                        // matches the selected payer under any ParentID filter.
                        iResult = m.SetCensusAdmin_PayorAssociation((int)cmbPayor.SelectedValue,
                                                                    (int)((DataRowView)cmbPayor.SelectedItem)["ParentID"],
                                                                    iXREFValueID,
                                                                    (int)lstValues.SelectedValue,
                                                                    lstFields.SelectedIndex,
                                                                    ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    }
                    else
                        iResult = (int)lstValues.SelectedValue;

                // A positive result is taken as the ID of the saved value row and used to reselect
                // it after reloading; zero or less is reported as a failure and keeps edit mode
                // and the checks as they are.
                if (iResult > 0)
                {
                    iValueID = iResult;
                    bSave = true;
                    iPayorIndex = cmbPayor.SelectedIndex;

                    // Reloads ds so that the checks shown afterwards come from the server, and
                    // ends edit mode.
                    Initialize();

                    // Initialize leaves no payer selected, so the saved index is put back. This
                    // relies on the reloaded Insurance view listing payers in the same order.
                    cmbPayor.SelectedIndex = iPayorIndex;
                    // SelectionChangeCommitted is raised only by user input, so the handler is
                    // called here to rebuild and re-check the code list for the restored payer.
                    cmbPayor_OnSelectionChangeCommitted(this, new EventArgs());
                }
                else
                    MessageBox.Show("There was a problem saving your changes.", "Error: Global Admin By Payor");
            }
        }

        /// <summary>
        /// Cancel discards unsaved checks by reloading everything through Initialize; with no edit
        /// in progress it acts as a refresh.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (m_bEditMode == true)
            {
                if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", 
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            }
            Initialize();
        }

        #endregion

        #region Other Methods

        /// <summary>
        /// Leaves the payer combo bound but with nothing selected, and empties the code list.
        /// Moving the binding position to 0 before setting -1 lets the combo show no selection.
        /// </summary>
        private void ClearUI()
        {
            if (cmbPayor.DataSource != null)
            {
                cmbPayor.BindingContext[cmbPayor.DataSource].Position = 0;
                cmbPayor.SelectedIndex = -1;
            }

            chklstChoice.Clear();
        }
        /// <summary>
        /// true locks the panel: Save and Cancel are disabled and edit mode is cleared. false
        /// enables Save and Cancel and turns edit mode on, without unlocking the check-box list.
        /// </summary>
        private void SetReadOnly(bool bFlag)
        {
            btnSave.Enabled = !bFlag;
            btnCancel.Enabled = !bFlag;

            m_bEditMode = !bFlag;
        }

        private void PopulateUI()
        {

        }
        #endregion

        #region Event Methods

        /// <summary>
        /// Rebinds the value list to the ds table for the chosen field and unbinds the payer combo.
        /// Skipped while bBack is set, and skipped when the same field is reselected after
        /// initialization.
        /// </summary>
        private void lstFields_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bBack)
            {
                if (lstFields.SelectedIndex != iFieldIndex || !bInitialized)
                {
                    if (m_bEditMode == true)
                    {
                        if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", 
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            // bBack marks the two assignments below as restorations, so neither
                            // handler treats them as a new choice and prompts again.
                            bBack = true;
                            lstFields.SelectedIndex = iFieldIndex;
                            lstValues.SelectedIndex = iValueIndex;
                            bBack = false;
                            return;
                        }
                    }

                    // The payer and code selections belong to the previous field, so they are
                    // cleared before the value list changes.
                    ClearUI();
                    SetReadOnly(true);

                    switch (lstFields.SelectedIndex)
                    {
                        case 0:
                        {
                            lstValues.DataSource = ds.Tables["xReferringCat"];
                            lstValues.DisplayMember = "Description";
                            lstValues.ValueMember = "xReferringCatID";

                            break;
                        }
                        case 1:
                        {
                            lstValues.DataSource = ds.Tables["xDischargeReason"];
                            lstValues.DisplayMember = "Description";
                            lstValues.ValueMember = "xDischargeReasonID";

                            break;
                        }
                        case 2:
                        {
                            lstValues.DataSource = ds.Tables["xRace"];
                            lstValues.DisplayMember = "Description";
                            lstValues.ValueMember = "xRaceID";
                            
                            break;
                        }
                        case 3:
                        {
                            lstValues.DataSource = ds.Tables["xMaritalStatus"];
                            lstValues.DisplayMember = "Description";
                            lstValues.ValueMember = "xMaritalStatusID";

                            break;
                        }
                        case 4:
                        {
                            lstValues.DataSource = ds.Tables["xLanguage"];
                            lstValues.DisplayMember = "Description";
                            lstValues.ValueMember = "xLanguageID";

                            break;
                        }
                        default:
                        {
                            lstValues.DataSource = null;
                            break;
                        }
                    }
                    PopulateUI();

                    btnEdit.Enabled = false;

                    // The payer filter depends on the field, so the combo is unbound until the
                    // value handler rebinds it for a selected value.
                    cmbPayor.DataSource = null;

                    iFieldIndex = lstFields.SelectedIndex;
                    // During Initialize, bInitialized is false and iValueIndex is kept, so the
                    // value row selected before a save or cancel can be restored.
                    if (bInitialized)
                        iValueIndex = 0;

                    if (lstValues.DataSource != null)
                        lstValues.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Rebuilds the payer combo for the chosen value. It runs only after Initialize finishes,
        /// and only when the row really changed (not a bBack restore) or when bSave asks for a
        /// forced rebuild.
        /// </summary>
        private void lstValues_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (bInitialized)
            {
                if ((!bBack && lstValues.SelectedIndex != iValueIndex) || bSave)
                {
                    if (m_bEditMode == true)
                    {
                        if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", 
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            bBack = true;
                            lstFields.SelectedIndex = iFieldIndex;
                            lstValues.SelectedIndex = iValueIndex;
                            bBack = false;
                            return;
                        }
                    }

                    ClearUI();
                    SetReadOnly(true);
                    PopulateUI();
                    // bSave forces one rebuild only; it is cleared so that later clicks are again
                    // compared with iValueIndex.
                    if (bSave)
                        bSave = false;

                    // The ParentID filter matches the code tables each field has. Fields 3 and 4
                    // have only Medicare tables, so only ParentID 2 payers are listed; field 1
                    // also has PRI tables, so every payer is listed; fields 0 and 2 list all
                    // payers except ParentID -1.
                    switch (lstFields.SelectedIndex)
                    {
                        case 0:
                        {
                            cmbPayor.DataSource = new DataView(ds.Tables["Insurance"], "ParentID <> -1", "", DataViewRowState.CurrentRows);
                            break;
                        }
                        case 1:
                        {
                            cmbPayor.DataSource = new DataView(ds.Tables["Insurance"], "", "", DataViewRowState.CurrentRows);
                            break;
                        }
                        case 2:
                        {
                            cmbPayor.DataSource = new DataView(ds.Tables["Insurance"], "ParentID <> -1", "", DataViewRowState.CurrentRows);
                            break;
                        }
                        case 3:
                        {
                            cmbPayor.DataSource = new DataView(ds.Tables["Insurance"], "ParentID = 2", "", DataViewRowState.CurrentRows);
                            break;
                        }
                        case 4:
                        {
                            cmbPayor.DataSource = new DataView(ds.Tables["Insurance"], "ParentID = 2", "", DataViewRowState.CurrentRows);
                            break;
                        }
                        default:
                        {
                            cmbPayor.DataSource = new DataView(ds.Tables["Insurance"], "", "", DataViewRowState.CurrentRows);
                            break;
                        }
                    }
                    cmbPayor.DisplayMember = "Name";
                    cmbPayor.ValueMember = "InsuranceID";
                    
                    // No payer is preselected, so the code list stays empty until the user commits
                    // a payer.
                    if (cmbPayor.DataSource != null)
                    {
                        cmbPayor.BindingContext[cmbPayor.DataSource].Position = 0;
                        cmbPayor.SelectedIndex = -1;
                    }
                    chklstChoice.Enabled = false;
                    btnEdit.Enabled = false;

                    // Remembered for the discard prompt's restore and as the position to reselect
                    // on the next Initialize.
                    iValueIndex = lstValues.SelectedIndex;
                }
            }
        }


        /// <summary>
        /// Fills the check-box list with the codes for the selected payer's ParentID: 1 reads the
        /// Medicaid tables, 2 the Medicare tables, and other values read the PRI tables for field 1
        /// and leave the list empty otherwise. Codes with ID 0 or less are not offered. A code is
        /// then checked when its cross-reference row points to the selected value; the IDs are
        /// compared as strings.
        /// </summary>
        private void cmbPayor_OnSelectionChangeCommitted(object sender, EventArgs e)
        {
            chklstChoice.Clear();
            if (cmbPayor.SelectedIndex > -1)
            {
                // Row 0 of the value list is never given codes or made editable; the menu handlers
                // refuse it the same way.
                if (lstValues.SelectedIndex > 0)
                {
                    btnEdit.Enabled = true;
                    switch (lstFields.SelectedIndex)
                    {
                        case 0:
                        {
                            if ((int)((DataRowView)cmbPayor.SelectedItem)["ParentID"] == 1)
                            {
                                foreach (DataRow dlRow in ds.Tables["xMedicaidAdmissionSource"].Rows)
                                {
                                    if ((int)dlRow["xMedicaidAdmissionSourceID"] > 0)
                                        chklstChoice.AddItem(dlRow["Description"].ToString(), false, false, dlRow["xMedicaidAdmissionSourceID"].ToString(), "");
                                }

                                foreach (DataRow dlRow in ds.Tables["XREFMedicaidAdmissionSource"].Rows)
                                {
                                    if (lstValues.SelectedValue.ToString() == dlRow["xReferringCatID"].ToString())
                                        chklstChoice.SetChecked(dlRow["xMedicaidAdmissionSourceID"].ToString(), true);
                                }
                            }
                            else if ((int)((DataRowView)cmbPayor.SelectedItem)["ParentID"] == 2)
                            {
                                foreach (DataRow dlRow in ds.Tables["xMedicareAdmissionSource"].Rows)
                                {
                                    if ((int)dlRow["xMedicareAdmissionSourceID"] > 0)
                                        chklstChoice.AddItem(dlRow["Description"].ToString(), false, false, dlRow["xMedicareAdmissionSourceID"].ToString(), "");
                                }

                                foreach (DataRow dlRow in ds.Tables["XREFMedicareAdmissionSource"].Rows)
                                {
                                    if (lstValues.SelectedValue.ToString() == dlRow["xReferringCatID"].ToString())
                                        chklstChoice.SetChecked(dlRow["xMedicareAdmissionSourceID"].ToString(), true);
                                }
                            }
                            else
                                chklstChoice.Clear();

                            break;
                        }
                        case 1:
                        {
                            if ((int)((DataRowView)cmbPayor.SelectedItem)["ParentID"] == 1)
                            {
                                foreach (DataRow dlRow in ds.Tables["xMedicaidDischargeReason"].Rows)
                                {
                                    if ((int)dlRow["xMedicaidDischargeReasonID"] > 0)
                                        chklstChoice.AddItem(dlRow["Description"].ToString(), false, false, dlRow["xMedicaidDischargeReasonID"].ToString(), "");
                                }

                                foreach (DataRow dlRow in ds.Tables["xREFMedicaidDischargeReason"].Rows)
                                {
                                    if (lstValues.SelectedValue.ToString() == dlRow["xDischargeReasonID"].ToString())
                                        chklstChoice.SetChecked(dlRow["xMedicaidDischargeReasonID"].ToString(), true);
                                }
                            }
                            else if ((int)((DataRowView)cmbPayor.SelectedItem)["ParentID"] == 2)
                            {
                                foreach (DataRow dlRow in ds.Tables["xMedicareDischargeReason"].Rows)
                                {
                                    if ((int)dlRow["xMedicareDischargeReasonID"] > 0)
                                        chklstChoice.AddItem(dlRow["Description"].ToString(), false, false, dlRow["xMedicareDischargeReasonID"].ToString(), "");
                                }

                                foreach (DataRow dlRow in ds.Tables["xREFMedicareDischargeReason"].Rows)
                                {
                                    if (lstValues.SelectedValue.ToString() == dlRow["xDischargeReasonID"].ToString())
                                        chklstChoice.SetChecked(dlRow["xMedicareDischargeReasonID"].ToString(), true);
                                }
                            }
                            else
                            {
                                foreach (DataRow dlRow in ds.Tables["xPRIDischargeReason"].Rows)
                                {
                                    if ((int)dlRow["xPRIDischargeReasonID"] > 0)
                                        chklstChoice.AddItem(dlRow["Description"].ToString(), false, false, dlRow["xPRIDischargeReasonID"].ToString(), "");
                                }

                                foreach (DataRow dlRow in ds.Tables["xREFPRIDischargeReason"].Rows)
                                {
                                    if (lstValues.SelectedValue.ToString() == dlRow["xDischargeReasonID"].ToString())
                                        chklstChoice.SetChecked(dlRow["xPRIDischargeReasonID"].ToString(), true);
                                }
                            }
                            break;
                        }
                        case 2:
                        {
                            if ((int)((DataRowView)cmbPayor.SelectedItem)["ParentID"] == 1)
                            {
                                foreach (DataRow dlRow in ds.Tables["xMedicaidRace"].Rows)
                                {
                                    if ((int)dlRow["xMedicaidRaceID"] > 0)
                                        chklstChoice.AddItem(dlRow["Description"].ToString(), false, false, dlRow["xMedicaidRaceID"].ToString(), "");
                                }

                                foreach (DataRow dlRow in ds.Tables["xREFMedicaidRace"].Rows)
                                {
                                    if (lstValues.SelectedValue.ToString() == dlRow["xRaceID"].ToString())
                                        chklstChoice.SetChecked(dlRow["xMedicaidRaceID"].ToString(), true);
                                }

                            }
                            else if ((int)((DataRowView)cmbPayor.SelectedItem)["ParentID"] == 2)
                            {
                                foreach (DataRow dlRow in ds.Tables["xMedicareRace"].Rows)
                                {
                                    if ((int)dlRow["xMedicareRaceID"] > 0)
                                        chklstChoice.AddItem(dlRow["Description"].ToString(), false, false, dlRow["xMedicareRaceID"].ToString(), "");
                                }

                                foreach (DataRow dlRow in ds.Tables["xREFMedicareRace"].Rows)
                                {
                                    if (lstValues.SelectedValue.ToString() == dlRow["xRaceID"].ToString())
                                        chklstChoice.SetChecked(dlRow["xMedicareRaceID"].ToString(), true);
                                }

                            }
                            else
                                chklstChoice.Clear();
                            break;
                        }
                        case 3:
                        {
                            if ((int)((DataRowView)cmbPayor.SelectedItem)["ParentID"] == 1)
                            {
                                chklstChoice.Clear();
                            }
                            else if ((int)((DataRowView)cmbPayor.SelectedItem)["ParentID"] == 2)
                            {
                                foreach (DataRow dlRow in ds.Tables["xMedicareMaritalStatus"].Rows)
                                {
                                    if ((int)dlRow["xMedicareMaritalStatusID"] > 0)
                                        chklstChoice.AddItem(dlRow["Description"].ToString(), false, false, dlRow["xMedicareMaritalStatusID"].ToString(), "");
                                }

                                foreach (DataRow dlRow in ds.Tables["xREFMedicareMaritalStatus"].Rows)
                                {
                                    if (lstValues.SelectedValue.ToString() == dlRow["xMaritalStatusID"].ToString())
                                        chklstChoice.SetChecked(dlRow["xMedicareMaritalStatusID"].ToString(), true);
                                }

                            }
                            else
                                chklstChoice.Clear();
                            break;
                        }
                        case 4:
                        {
                            if ((int)((DataRowView)cmbPayor.SelectedItem)["ParentID"] == 1)
                            {
                                chklstChoice.Clear();
                            }
                            else if ((int)((DataRowView)cmbPayor.SelectedItem)["ParentID"] == 2)
                            {
                                foreach (DataRow dlRow in ds.Tables["xMedicareLanguage"].Rows)
                                {
                                    if ((int)dlRow["xMedicareLanguageID"] > 0)
                                        chklstChoice.AddItem(dlRow["Description"].ToString(), false, false, dlRow["xMedicareLanguageID"].ToString(), "");
                                }

                                foreach (DataRow dlRow in ds.Tables["xREFMedicareLanguage"].Rows)
                                {
                                    if (lstValues.SelectedValue.ToString() == dlRow["xLanguageID"].ToString())
                                        chklstChoice.SetChecked(dlRow["xMedicareLanguageID"].ToString(), true);
                                }
                            }
                            else
                                chklstChoice.Clear();
                            break;
                        }
                        default:
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlocks Save and Cancel and sets edit mode without enabling the check-box list, so a
        /// save then sends whatever codes are already checked.
        /// </summary>
        private void mnuData_Click(object sender, EventArgs e)
        {
            if (lstValues.SelectedIndex == 0)
                MessageBox.Show("Please select a data choice to edit.");
            else
                SetReadOnly(false);
        }

        /// <summary>
        /// Same effect as the Edit button, but it checks only that the value row is not row 0, not
        /// that a payer is selected.
        /// </summary>
        private void mnuAssociation_Click(object sender, EventArgs e)
        {
            if (lstValues.SelectedIndex == 0)
                MessageBox.Show("Please select a data choice to edit.");
            else
            {
                chklstChoice.Enabled = true;
                btnEdit.Enabled = false;
                btnSave.Enabled = true;
                btnCancel.Enabled = true;
                m_bEditMode = true;
            }
        }		
        #endregion

        #region Declarations

        private bool		m_bEditMode;//	Keeps track of edit mode
        /// <summary>
        /// bSave forces the value handler to rebuild once after a load or save; bBack suppresses
        /// the handlers while a declined discard puts the old selections back.
        /// </summary>
        private bool bSave, bBack;
        /// <summary>
        /// Payer position captured before a save and restored after Initialize has cleared it.
        /// </summary>
        private int iPayorIndex;

        /// <summary>
        /// Replaced by a new instance on each Initialize and each save.
        /// </summary>
        private Maintenance        m;
        /// <summary>
        /// Set by Initialize and read by every handler; the table and column names used in the
        /// handlers must exist in it.
        /// </summary>
        private DataSet     ds;

        /// <summary>
        /// iFieldIndex and iValueIndex are the last confirmed positions, used to detect real
        /// changes and to restore them; iValueID is nonzero only between a save and the next
        /// reselection.
        /// </summary>
        int iFieldIndex, iValueIndex, iValueID;

        /// <summary>
        /// False while Initialize is loading, which silences the value handler and forces the field
        /// handler to run.
        /// </summary>
        bool    bInitialized;
        /// <summary>
        /// Data source of the field list, built once in the constructor and rebound on each
        /// Initialize.
        /// </summary>
        DataTable dt;
        #endregion
    }

}
