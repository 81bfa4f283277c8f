/*
 * Edits claim form definitions and their per-facility overrides on one screen, with a grid of
 * forms above a settings group. RefreshData loads a DataSet from the Maintenance server object,
 * binds the xClaimForm rows to dgvClaim and the OrgUnit rows to cmbFacility, and PopulateUI fills
 * the settings from the chosen row by parsing its Params XML into the panel for its module.
 * Picking a facility lays that facility's Params over the panel fields and marks in OvColor each
 * value that differs from the base form. Add or Edit unlocks the settings. Save runs ReadUI to
 * rebuild the Params string from the visible panel, sends it with the header fields through
 * CFT_SetData, then reloads. Initialize must run before anything else, because dsClaimForm stays
 * null until RefreshData.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.ServerProxy;
using Velreto.Server;
using System.Xml;
using System.Security;

namespace Velreto.Client.Admin
{
    public partial class pnlClaimFormTool : CustomUserControl
    {
        /// <summary>
        /// Holds every table the screen reads: xClaimForm for the grid, OrgUnit for the facility
        /// list and xClaimFormFacility for per-facility Params. It is replaced on each RefreshData,
        /// so a view built from an earlier instance still points at the earlier tables.
        /// </summary>
        private DataSet dsClaimForm;
        /// <summary>
        /// Holds only the xClaimFormFacility rows for the selected FacilityID and is rebuilt in
        /// cmbFacility_SelectedIndexChanged. PopulateFacilityOverrides reads it, so a facility has
        /// to be chosen before it runs.
        /// </summary>
        private DataView dvClaimFormFacility;
        /// <summary>
        /// nxClaimFormID through nParams form the save payload: ReadUI fills them from the controls
        /// and btnSave_Click passes them to CFT_SetData, converting the ID, rule type and preview
        /// ID to int there. They keep their values between saves, so a field that ReadUI does not
        /// assign on a call carries the previous call's value.
        /// </summary>
        private string nxClaimFormID;
        private string nVersion;
        private string nCategory;
        private string nType;
        private string nModuleName;
        private string nRuleType;
        private string nxClaimFormPreviewID;
        private string nParams;
        /// <summary>
        /// Set to 1 by Edit and 0 by Add. Only DisableNonEdits reads it, and that method acts only
        /// when the value is 0.
        /// </summary>
        private int EditMode=1;
        /// <summary>
        /// Grid row index of the last clicked or loaded claim form, which Cancel reloads. A click
        /// on the header stores -1, and PopulateUI treats that as no row.
        /// </summary>
        private int CurrentDGRow;
        /// <summary>
        /// Facility whose overrides are shown and saved, with 0 meaning the base claim form.
        /// ClearUI(1) resets it, and only cmbFacility_SelectedIndexChanged sets a non-zero value.
        /// </summary>
        private int FacilityID=0;
        /// <summary>
        /// Replaced in Initialize by the cached context. Its OrgUnitID scopes the data load, and
        /// GenerateKey supplies the key sent with each server call.
        /// </summary>
        private SecurityContext sc = new SecurityContext();
        /// <summary>
        /// The base claim form's Params wrapped in a doc root, set by PopulateUI. IsOverride
        /// compares facility values against it, so it must describe the same claim form as
        /// txtClaimFormID when overrides are loaded.
        /// </summary>
        private XmlDocument xdParams = new XmlDocument();
        /// <summary>
        /// Colour for values that differ from the base form, the same green the designer gives
        /// lblOverride. ResetOverrides turns the panel controls back to black.
        /// </summary>
        private Color OvColor = Color.ForestGreen;

        /// <summary>
        /// Only builds the controls; no data is loaded until Initialize is called.
        /// </summary>
        public pnlClaimFormTool()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Entry point the host calls after creating the panel. The security context has to be in
        /// place before RefreshData, because the load uses its OrgUnitID and key. EnableUI(true)
        /// then leaves the screen in browse mode with the settings locked.
        /// </summary>
        public void Initialize()
        {
            sc = (SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext");
            RefreshData();
            EnableUI(true);
        }

        /// <summary>
        /// Reloads everything from the server and shows the first grid row. It runs at start and
        /// after each save, so unsaved edits and the current grid position are dropped.
        /// </summary>
        private void RefreshData()
        {
            // A new Maintenance object is made for each load, so nothing is held between calls.
            Velreto.Server.Maintenance mnt = new Velreto.Server.Maintenance();
            // The returned DataSet must hold tables named xClaimForm, OrgUnit and
            // xClaimFormFacility, because the code below indexes them by those names.
            dsClaimForm = mnt.CFT_GetData(sc.OrgUnitID, sc.GenerateKey());
             DataView dv = new DataView(dsClaimForm.Tables["xClaimForm"]);
            // Fill is set before binding: under Mono, AllCells sizing while the bound columns are
            // added reads cells the rows do not have yet.
            dgvClaim.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvClaim.DataSource = dv;
            // Sizes the columns once the bound rows exist.
            dgvClaim.AutoResizeColumns();

            // With these members set, each item shows the Name column and the selected row
            // supplies FacilityID. If binding moves the selection,
            // cmbFacility_SelectedIndexChanged runs. The first OrgUnit row sits at index 0, which
            // that handler treats as no facility.
            cmbFacility.ValueMember = "FacilityID";
            cmbFacility.DisplayMember = "Name";
            cmbFacility.DataSource = dsClaimForm.Tables["OrgUnit"];

            // Loading row 0 straight away replaces whatever the controls showed before the reload,
            // and it sets txtClaimFormID to that row's ID.
            CurrentDGRow = 0;
            PopulateUI(CurrentDGRow);
        }

        /// <summary>
        /// true is browse mode: Add and Edit are on, and Save, Cancel and the settings group are
        /// off; the facility list, which Add turns off, is on again. false is the reverse, leaving
        /// the facility list as it is.
        /// </summary>
        private void EnableUI(bool bVal)
        {
            btnAdd.Enabled = btnEdit.Enabled = bVal;
            if (bVal)
            {
                cmbFacility.Enabled = true;
            }
            btnSave.Enabled = btnCancel.Enabled = grpSettings.Enabled = !bVal;
        }

        /// <summary>
        /// Reports whether any xClaimForm row for this ID has HasOverride = 1; the result decides
        /// whether the green star shows beside the facility list. For ID 12 the view filter is
        /// "xClaimFormID = 12 AND HasOverride = 1", and one or more matching rows returns true.
        /// </summary>
        private bool HasFacilityOverride(int ClaimFormID)
        {
            DataView dvFilter = new DataView(dsClaimForm.Tables["xClaimForm"], "xClaimFormID = " + ClaimFormID + " AND HasOverride = 1", "", DataViewRowState.CurrentRows);

            if (dvFilter.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the claim form at grid row RowNum into every control. It always starts with
        /// ClearUI(1), so FacilityID returns to 0 and base values replace any facility overrides. A
        /// negative row leaves the form cleared.
        /// </summary>
        private void PopulateUI(int RowNum)
        {            
            ClearUI(1);
            if (RowNum < 0)
            {
                return;
            }
            // The first grid column must hold the integer xClaimFormID. That value keys both the
            // select below and the override check.
            int fNum = (int)dgvClaim.Rows[RowNum].Cells[0].Value;
            // Selects from the first table of the DataSet. The code below reads dr[0], so the ID
            // is expected to match a row there.
            DataRow[] dr = dsClaimForm.Tables[0].Select("xClaimFormID = " + fNum, "");

            // The star shows when any facility overrides this form, whichever facility is
            // currently selected in the list.
            if (HasFacilityOverride(fNum))
            {
                lblOverride.Visible = true;
                lblOverride.ForeColor = OvColor;
            }
            else
            {
                lblOverride.Visible = false;
            }

            // An ID of 0 or less leaves the controls cleared; only the star has been updated.
            if ((RowNum >= 0) && ((int)dgvClaim.Rows[RowNum].Cells[0].Value) > 0)
            {
                txtClaimFormID.Text = dr[0]["xClaimFormID"].ToString();
                // Version and ID sit in hidden, disabled boxes. ReadUI reads them back unchanged,
                // so a save keeps the stored version.
                txtVersion.Text = dr[0]["Version"].ToString();
                txtCategory.Text = dr[0]["Category"].ToString();

                ddType.SelectedItem = dr[0]["Type"].ToString();

                // ModuleName is lower-cased so stored names match whatever their case. Setting
                // ddModuleName.SelectedIndex fires ddModuleName_SelectedIndexChanged, which
                // switches panels and writes default preview, type and UB04 file values; anything
                // set after this point replaces those defaults. This mapping must stay in step
                // with the switch in ReadUI, which turns the index back into the same file name.
                string SelectedItem = dr[0]["ModuleName"].ToString().ToLower();
                
                // An unknown module name selects nothing. ddModuleName then stays at -1 from
                // ClearUI, and the panels keep whatever visibility the previous row left.
                switch (SelectedItem)
                {
                    case "medicaidansi.dll":
                        ddModuleName.SelectedIndex = 0;
                        break;
                    case "medicareansi.dll":
                        ddModuleName.SelectedIndex = 1;
                        break;
                    case "privatebill.dll":
                        ddModuleName.SelectedIndex = 2;
                        break;
                    case "thirdpartyansi.dll":
                        ddModuleName.SelectedIndex = 3;
                        break;
                    case "medicaidansisummary.dll":
                        ddModuleName.SelectedIndex = 4;
                        break;
                }

                // Repeats the panel switch for stored rows and also shows the Rule Type controls
                // only for the third-party and Medicare modules. Panel visibility has to be
                // settled before the Params loop below, because ub04file and version5010 go only
                // to the visible panel's controls.
                switch (SelectedItem)
                {
                    case "privatebill.dll":
                        pnlThirdPartyANSI.Visible = false;
                        pnlMedicare.Visible = false;
                        pnlMedicaid.Visible = false;
                        pnlPrivate.Visible = true;
                        pnlPrivate.BringToFront();
                        lblRuleType.Visible = txtRuleType.Visible = false;
                        break;
                    case "thirdpartyansi.dll":
                        pnlPrivate.Visible = false;
                        pnlMedicare.Visible = false;
                        pnlMedicaid.Visible = false;
                        pnlThirdPartyANSI.Visible = true;
                        pnlThirdPartyANSI.BringToFront();
                        lblRuleType.Visible = txtRuleType.Visible = true;
                        break;
                    case "medicaidansi.dll":
                    case "medicaidansisummary.dll":
                        pnlThirdPartyANSI.Visible = false;
                        pnlMedicare.Visible = false;
                        pnlMedicaid.Visible = true;
                        pnlMedicaid.BringToFront();
                        pnlPrivate.Visible = false;
                        // State defaults to the first list entry; a state Param in the loop below
                        // replaces it.
                        cmbState.SelectedIndex = 0;
                        lblRuleType.Visible = txtRuleType.Visible = false;
                        break;
                    case "medicareansi.dll":
                        pnlThirdPartyANSI.Visible = false;
                        pnlMedicare.Visible = true;
                        pnlMedicare.BringToFront();
                        pnlMedicaid.Visible = false;
                        pnlPrivate.Visible = false;
                        lblRuleType.Visible = txtRuleType.Visible = true;
                        break;
                }


                // The rule type is loaded even when its controls are hidden for the Private and
                // Medicaid modules, so ReadUI still saves the stored value.
                txtRuleType.Text = dr[0]["RuleType"].ToString();
                // The stored preview ID is used directly as a list index (0 None through 4 UB04
                // Summary), the same number ReadUI saves, and it overrides the default the module
                // handler picked. A null or non-numeric value throws in Convert, and an
                // out-of-range index throws in the setter. Both are swallowed, leaving the
                // handler's choice in place.
                try
                {
                    ddClaimFormPreview.SelectedIndex = Convert.ToInt32(dr[0]["xClaimFormPreviewID"]);
                }
                catch { }

                // The parsed document is kept in xdParams so that PopulateFacilityOverrides can
                // later compare facility values with these base values through IsOverride.
                xdParams = null;
                xdParams = new XmlDocument();
                XmlNode xNode = xdParams.CreateElement("doc");
                // Params is a run of sibling Param elements with no root, so it is placed inside a
                // new doc element after its line breaks are removed. Text that is not well-formed
                // XML makes InnerXml throw, and nothing here catches that.
                xNode.InnerXml = dr[0]["Params"].ToString().Replace("\r\n", "");
                xdParams.AppendChild(xNode);

                if (xdParams.HasChildNodes)
                {
                    // Each child must be an element whose first attribute is the name, and that
                    // value picks the control. For <Param name="taxid">123</Param> both txtTaxID
                    // and txtTaxIDS get 123, because keys shared by the third-party and Medicaid
                    // panels fill both copies. Names match case-sensitively, so Template,
                    // LeaveForm and IncludeBalanceForward must keep the capitals that ReadUI
                    // writes.
                    foreach (XmlNode xNode2 in xdParams.ChildNodes[0].ChildNodes)
                    {
                        switch (xNode2.Attributes[0].Value)
                        {
                            case "payorid":
                                txtPayorID.Text = xNode2.InnerText;
                                break;
                            case "taxid":
                                this.txtTaxID.Text = xNode2.InnerText;
                                this.txtTaxIDS.Text = xNode2.InnerText;
                                break;
                            case "receiverid":
                                txtReceiverID.Text = xNode2.InnerText;
                                txtReceiverIDS.Text = xNode2.InnerText;
                                break;
                            // The UB04 file goes only to the visible panel's box. The Private
                            // panel has none, so the value is dropped there. For Medicaid modules
                            // it replaces the UB04.pdf default the module handler wrote.
                            case "ub04file":
                                if (pnlThirdPartyANSI.Visible)
                                {
                                    this.txtUB04File.Text = xNode2.InnerText;
                                }
                                if (pnlMedicaid.Visible)
                                {
                                    this.txtUBFile.Text = xNode2.InnerText;
                                }
                                if (pnlMedicare.Visible)
                                {
                                    this.txtUB04FileMedicare.Text = xNode2.InnerText;
                                }
                                break;
                            case "locatorcode":
                                this.txtLocatorCode.Text = xNode2.InnerText;
                                break;
                            case "revenuecodefield":
                                // ReadUI only ever writes Code3 for this key.
                                this.ddRevnueCodeField.SelectedItem = xNode2.InnerText;
                                break;
                            // Each flag is checked only for the exact text 1; 0, empty text or
                            // anything else unchecks it. A flag missing from Params keeps the
                            // unchecked state ClearUI set.
                            case "hiderugline":
                                if (xNode2.InnerText == "1")
                                {
                                    this.chkHideRugs.Checked = true;
                                }
                                else
                                {
                                    this.chkHideRugs.Checked = false;
                                }
                                break;
                            case "addcoinsurance":
                                if (xNode2.InnerText == "1")
                                {
                                    this.chkAddCoinsurance.Checked = true;
                                }
                                else
                                {
                                    this.chkAddCoinsurance.Checked = false;
                                }
                                break;
                            case "bedreimburseprint":
                                if (xNode2.InnerText == "1")
                                {
                                    this.chkBedReimbursePrint.Checked = true;
                                }
                                else
                                {
                                    this.chkBedReimbursePrint.Checked = false;
                                }
                                break;
                            case "bedreimburseelectronic":
                                // bedreimburseelectronic drives chkBedRemibursePrint, the box
                                // captioned Use Reimburse Bed Electronic. ReadUI writes the same
                                // pairing, so the value round-trips.
                                if (xNode2.InnerText == "1")
                                {
                                    this.chkBedRemibursePrint.Checked = true;
                                }
                                else
                                {
                                    this.chkBedRemibursePrint.Checked = false;
                                }
                                break;
                            case "ancreimburseelectronic":
                                if (xNode2.InnerText == "1")
                                {
                                    this.chkAncillaryReimburseElectronic.Checked = true;
                                }
                                else
                                {
                                    this.chkAncillaryReimburseElectronic.Checked = false;
                                }
                                break;
                            case "ancreimburseprint":
                                if (xNode2.InnerText == "1")
                                {
                                    this.chkAncillaryReimbursePrint.Checked = true;
                                }
                                else
                                {
                                    this.chkAncillaryReimbursePrint.Checked = false;
                                }
                                break;
                            case "usepayorproviderid":
                            // userpayorproviderid is read as another name for usepayorproviderid;
                            // ReadUI only writes the latter.
                            case "userpayorproviderid":
                                if (xNode2.InnerText == "1")
                                {
                                    this.chkPayorProviderID.Checked = true;
                                }
                                else
                                {
                                    this.chkPayorProviderID.Checked = false;
                                }
                                break;
                            case "evercarerevenue":
                                if (xNode2.InnerText == "1")
                                {
                                    this.chkEverCareRevenue.Checked = true;
                                }
                                else
                                {
                                    this.chkEverCareRevenue.Checked = false;
                                }
                                break;
                            case "Template":
                                this.txtTemplate.Text = xNode2.InnerText;
                                break;
                            case "LeaveForm":
                                if (xNode2.InnerText == "1")
                                {
                                    chkLeaveForm.Checked = true;
                                }
                                else
                                {
                                    chkLeaveForm.Checked = false;
                                }
                                break;
                            case "IncludeBalanceForward":
                                if (xNode2.InnerText == "1")
                                {
                                    chkIncludeBalanceForward.Checked = true;
                                }
                                else
                                {
                                    chkIncludeBalanceForward.Checked = false;
                                }
                                break;
                            case "ardocccode":
                                if (xNode2.InnerText == "1")
                                {
                                    chkARDOccCode.Checked = true;
                                }
                                else
                                {
                                    chkARDOccCode.Checked = false;
                                }
                                break;
                            case "secondarypayor":
                                if (xNode2.InnerText == "1")
                                {
                                    chkSecondaryPayor.Checked = true;
                                }
                                else
                                {
                                    chkSecondaryPayor.Checked = false;
                                }
                                break;
                            case "revcodetotal":
                                if (xNode2.InnerText == "1")
                                {
                                    chkRevCodeTotal.Checked = true;
                                }
                                else
                                {
                                    chkRevCodeTotal.Checked = false;
                                }
                                break;
                            // A 1 checks only the visible panel's 5010 box, so the other two keep
                            // the unchecked state from ClearUI. Any other value unchecks all
                            // three.
                            case "version5010":
                                if (xNode2.InnerText == "1")
                                {
                                    if (pnlThirdPartyANSI.Visible)
                                    {
                                        this.chk3rd5010.Checked = true;
                                    }
                                    if (pnlMedicaid.Visible)
                                    {
                                        this.chk5010Medicaid.Checked = true;
                                    }
                                    if (pnlMedicare.Visible)
                                    {
                                        this.chk5010Medicare.Checked = true;
                                    }
                                }
                                else
                                {
                                    this.chk3rd5010.Checked = false;
                                    this.chk5010Medicaid.Checked = false;
                                    this.chk5010Medicare.Checked = false;
                                }
                                break;
                            case "addbenefitexhaust":
                                if (xNode2.InnerText == "1")
                                {
                                    chkBenefitExhaust.Checked = true;
                                }
                                else
                                {
                                    chkBenefitExhaust.Checked = false;
                                }
                                break;
                            case "deathocccode":
                                if (xNode2.InnerText == "1")
                                {
                                    chkDeathOccCode.Checked = true;
                                }
                                else
                                {
                                    chkDeathOccCode.Checked = false;
                                }
                                break;
                            case "receiverid1":
                                this.txtReceiverID1.Text = xNode2.InnerText;
                                txtReceiverID1S.Text = xNode2.InnerText;
                                break;
                            case "receiverid2":
                                this.txtReceiverID2.Text = xNode2.InnerText;
                                txtReceiverID2S.Text = xNode2.InnerText;
                                break;
                            case "receiverid3":
                                this.txtReceiverID3.Text = xNode2.InnerText;
                                txtReceiverID3S.Text = xNode2.InnerText;
                                break;
                            case "taxid1":
                                this.txtTaxID1.Text = xNode2.InnerText;
                                this.txtTaxID1S.Text = xNode2.InnerText;
                                break;
                            case "taxid2":
                                this.txtTaxID2.Text = xNode2.InnerText;
                                txtTaxID2S.Text = xNode2.InnerText;
                                break;
                            case "taxid3":
                                this.txtTaxID3.Text = xNode2.InnerText;
                                txtTaxID3S.Text = xNode2.InnerText;
                                break;
                            case "receivername":
                                this.txtReceiverName.Text = xNode2.InnerText;
                                this.txtReceiverNameS.Text = xNode2.InnerText;
                                break;
                            case "siteid":
                                this.txtSiteID.Text = xNode2.InnerText;
                                break;
                            case "suppresszerovaluecodes":
                                if (xNode2.InnerText == "1")
                                {
                                    chkSuppressZeroValueCodes.Checked = true;
                                }
                                else
                                {
                                    chkSuppressZeroValueCodes.Checked = false;
                                }
                                break;
                            case "suppressduplicateocccode":
                                if (xNode2.InnerText == "1")
                                {
                                    chkSuppressDuplicateOccCode.Checked = true;
                                }
                                else
                                {
                                    chkSuppressDuplicateOccCode.Checked = false;
                                }
                                break;
                            case "useleveldesc":
                                if (xNode2.InnerText == "1")
                                {
                                    chkUseLevelDesc.Checked = true;
                                }
                                else
                                {
                                    chkUseLevelDesc.Checked = false;
                                }
                                break;
                            case "usefirstdateofserviceadmission":
                                if (xNode2.InnerText == "1")
                                {
                                    chkUseFirstDateofServiceAdmission.Checked = true;
                                }
                                else
                                {
                                    chkUseFirstDateofServiceAdmission.Checked = false;
                                }
                                break;
                            // The stored text has to equal a cmbState entry such as OHIO. ReadUI
                            // writes the entry text itself, so saved values match an entry. Any
                            // exception from the setter is swallowed, leaving the state as it was
                            // before this key.
                            case "state":

                                try
                                {
                                    cmbState.SelectedItem = xNode2.InnerText;
                                }
                                catch { }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets controls to empty or unchecked. All = 1 also clears FacilityID and the header
        /// fields (module, type, category, rule type, preview, version and payor ID). Any other
        /// value clears just the module panels, which lets PopulateFacilityOverrides keep the
        /// header while facility values replace the panel. txtClaimFormID is never cleared, so
        /// PositionGrid and PopulateFacilityOverrides can still read the current ID. Colours are
        /// left alone; ResetOverrides handles those.
        /// </summary>
        private void ClearUI(int All)
        {
            if (All == 1)
            {
                FacilityID = 0;
                // txtPayorID is cleared only in the full reset. A facility view therefore keeps
                // the base payor ID unless the facility's Params supplies its own.
                txtPayorID.Text = "";
                txtVersion.Text = "";
                txtCategory.Text = "";
                ddType.SelectedIndex = -1;
                // Index -1 also fires ddModuleName_SelectedIndexChanged, which ignores it, so the
                // visible panel does not change here.
                ddModuleName.SelectedIndex = -1;
                txtRuleType.Text = "";
                ddClaimFormPreview.SelectedIndex = -1;

            }
            ddRevnueCodeField.SelectedIndex = -1;
            this.txtReceiverID.Text = "";
            this.txtTaxID.Text = "";
            this.txtUB04File.Text = "";
            this.txtUB04FileMedicare.Text = "";
            this.txtLocatorCode.Text = "";
            this.chkHideRugs.Checked = false;
            this.chkEverCareRevenue.Checked = false;
            this.chkPayorProviderID.Checked = false;            
            this.chkAddCoinsurance.Checked = false;
            this.chkBedReimbursePrint.Checked = false;
            this.chkBedRemibursePrint.Checked = false;
            this.chkAncillaryReimbursePrint.Checked = false;
            this.chkAncillaryReimburseElectronic.Checked = false;
            this.chkDeathOccCode.Checked = false;
            this.chkARDOccCode.Checked = false;
            this.chkSecondaryPayor.Checked = false;
            this.chkRevCodeTotal.Checked = false;
            this.chk3rd5010.Checked = false;
            this.txtReceiverName.Text = "";
            this.txtReceiverID3.Text = "";
            this.txtReceiverID2.Text = "";
            this.txtReceiverID1.Text = "";
            this.txtTaxID1.Text = "";
            this.txtTaxID2.Text="";
            this.txtTaxID3.Text="";
            this.txtSiteID.Text = "";
            chkUseFirstDateofServiceAdmission.Checked=false;
            chkSuppressZeroValueCodes.Checked = false;
            txtTaxIDS.Text = "";
            txtTaxID1S.Text = "";
            txtTaxID2S.Text = "";
            txtTaxID3S.Text = "";
            this.txtReceiverNameS.Text = "";
            this.txtReceiverIDS.Text = "";
            this.txtReceiverID1S.Text = "";
            this.txtReceiverID2S.Text = "";
            this.txtReceiverID3S.Text = "";
            this.txtUBFile.Text = "";
            this.chkSuppressDuplicateOccCode.Checked = false;
            this.chkUseLevelDesc.Checked = false;
            this.txtTemplate.Text = "";
            this.chkIncludeBalanceForward.Checked = false;
            this.chkLeaveForm.Checked = false;
            this.chk5010Medicare.Checked = false;
            this.chkBenefitExhaust.Checked = false;
            this.chk5010Medicaid.Checked = false;
            // State goes back to the first entry instead of -1, so ReadUI finds an entry to write
            // unless the user changes the list.
            this.cmbState.SelectedIndex = 0;
        }

        /// <summary>
        /// Unlocks the settings for the form on screen without clearing it. The facility list stays
        /// usable, so an edit made while a facility is selected is saved under that FacilityID.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            EditMode = 1;
            EnableUI(false);
        }

        /// <summary>
        /// Saves only when ReadUI accepts the input. FacilityID goes with the payload: 0 for the
        /// base form or the selected facility's ID. After Add, the claim form ID sent is 0.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (ReadUI())
            {                
                Velreto.Server.Maintenance mnt = new Velreto.Server.Maintenance();
                // The string fields are converted here. A rule type that is not a whole number
                // makes Convert.ToInt32 throw, while a preview ID that was never set (null)
                // converts to 0.
                mnt.CFT_SetData(FacilityID, Convert.ToInt32(nxClaimFormID), nVersion, nCategory, nType, nModuleName, Convert.ToInt32(nRuleType), nParams, Convert.ToInt32(nxClaimFormPreviewID), sc.GenerateKey());
                // RefreshData rebinds the grid and loads row 0, and EnableUI(true) returns to
                // browse mode. ResetOverrides clears any green left from before the reload.
                // PositionGrid then moves the grid to the row whose ID txtClaimFormID holds.
                RefreshData();
                EnableUI(true);
                System.Windows.Forms.MessageBox.Show("Your changes have been Saved.", "Success");
                ResetOverrides();
                PositionGrid();
            }
        }

        /// <summary>
        /// Finds the grid row whose xClaimFormID equals txtClaimFormID, moves the binding position
        /// there and reloads it through PopulateUI. With IDs 5, 9 and 12 in view order and text 9,
        /// the loop stops with i = 1. Empty text never counts or matches, and an ID that is not in
        /// the view leaves the position and the controls as they were.
        /// </summary>
        private void PositionGrid()
        {
            // The CurrencyManager is the one bound to the grid's DataView, so setting its Position
            // also moves the grid's current row.
            CurrencyManager cm = (CurrencyManager)this.BindingContext[(DataView)dgvClaim.DataSource];
            int i = 0;
            bool found = false;
            foreach (DataRowView drv in (DataView)dgvClaim.DataSource)
            {
                if (txtClaimFormID.Text.Length > 0)
                {
                    if ((int)drv["xClaimFormID"] == Convert.ToInt32(txtClaimFormID.Text))
                    {
                        found = true;
                        break;
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            if (found)
            {
                // PopulateUI gets the same index, which assumes grid rows come in the DataView's
                // order.
                cm.Position = i;
                PopulateUI(cm.Position);
            }
        }

        /// <summary>
        /// Asks before discarding changes. On Yes it restores browse mode step by step, matching
        /// EnableUI(true), and reloads the last grid row from the base data.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("You are in the process making changes, continue and lose changes?",
                    "Edit in Progress?", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                btnEdit.Enabled = true;
                btnAdd.Enabled = true;
                grpSettings.Enabled = false;
                btnCancel.Enabled = false;
                btnSave.Enabled = false;
                this.ClearUI(1);
                cmbFacility.Enabled = true;
                // Index 0 is the no-facility entry. If this changes the index,
                // cmbFacility_SelectedIndexChanged runs, sets FacilityID to 0 and calls
                // PositionGrid before the reload below. After an Add, txtClaimFormID holds 0, so
                // that PositionGrid call finds no row.
                cmbFacility.SelectedIndex = 0;
                ResetOverrides();
                // Reloading CurrentDGRow is the step that puts the stored values back in place of
                // edited ones. ResetOverrides just before it removes the green marks.
                PopulateUI(CurrentDGRow);
            }
        }    

        /// <summary>
        /// Copies the controls into the save fields and builds nParams as a run of Param elements
        /// from the visible module panel. When validation fails it shows a message and returns
        /// false, and nothing is saved.
        /// </summary>
        private bool ReadUI()
        {
            // Cleared first so each panel block builds from nothing and no earlier save's text
            // carries into the new string.
            nParams = "";
            string SaveString = "";
            // ID and version come from the hidden boxes that PopulateUI filled, or the 0 that Add
            // wrote.
            nxClaimFormID = this.txtClaimFormID.Text;
            nVersion = this.txtVersion.Text;
            // ddType needs a selection here. Choosing a module sets one, and a null SelectedItem
            // would throw on ToString.
            nType = this.ddType.SelectedItem.ToString();
            
            // Reverses the mapping in PopulateUI, turning the list index into the module file
            // name. Index -1 leaves nModuleName at the value from the previous call.
            switch (ddModuleName.SelectedIndex)
            {
                case 0:
                    nModuleName = "medicaidansi.dll";
                    break;
                case 1:
                    nModuleName = "medicareansi.dll";
                    break;
                case 2:
                    nModuleName = "privatebill.dll";
                    break;
                case 3:                    
                    nModuleName = "thirdpartyansi.dll";
                    break;
                case 4:
                    nModuleName = "medicaidansisummary.dll";
                    break;
            }
            
            
            nCategory = this.txtCategory.Text;
            // An empty rule type is sent as "0" because btnSave_Click converts it to int.
            if (txtRuleType.Text.Length > 0)
            {
                nRuleType = txtRuleType.Text;
            }
            else
            {
                nRuleType = "0";
            }

            // The preview ID is the list index as text: UB04 at index 3 saves "3", the number
            // PopulateUI later uses as the index. With no selection the field keeps its last
            // value, which is null on first use.
            switch (ddClaimFormPreview.SelectedIndex)
            {
                case 0:
                    nxClaimFormPreviewID = "0";
                    break;
                case 1:
                    nxClaimFormPreviewID = "1";
                    break;
                case 2:
                    nxClaimFormPreviewID = "2";
                    break;
                case 3:
                    nxClaimFormPreviewID = "3";
                    break;
                case 4:
                    nxClaimFormPreviewID = "4";
                    break;
            }

            // The module handler and PopulateUI leave one of the four panels visible. The Private,
            // Medicare and Medicaid blocks below can start the string with a plain assignment, so
            // if several panels were visible, a later block would replace what an earlier one
            // built.
            if (pnlThirdPartyANSI.Visible)
            {

                // Text fields are written only when non-empty and pass through
                // SecurityElement.Escape, which turns <, >, &, quotes and apostrophes into
                // entities so the value stays inside its Param element; "A&B" becomes "A&amp;B". A
                // tax ID of 12-3 with Suppress Rugs Line checked and 5010 unchecked gives <Param
                // name="taxid">12-3</Param><Param name="hiderugline">1</Param><Param
                // name="version5010">0</Param>.
                if (this.txtTaxID.Text.Length > 0)
                {
                    nParams = "<Param name=\"taxid\">" + SecurityElement.Escape(this.txtTaxID.Text) + "</Param>";
                }
                if (this.txtLocatorCode.Text.Length > 0)
                {
                    nParams += "<Param name=\"locatorcode\">" + SecurityElement.Escape(this.txtLocatorCode.Text) + "</Param>";
                }
                if (this.txtReceiverID.Text.Length > 0)
                {
                    nParams += "<Param name=\"receiverid\">" + SecurityElement.Escape(this.txtReceiverID.Text) + "</Param>";
                }
                if (this.txtUB04File.Text.Length > 0)
                {
                    nParams += "<Param name=\"ub04file\">" + SecurityElement.Escape(this.txtUB04File.Text) + "</Param>";
                }
                // Only index 1 (Code3) is saved; None or no selection writes nothing.
                if (ddRevnueCodeField.SelectedIndex == 1)
                {
                    nParams += "<Param name=\"revenuecodefield\">Code3</Param>";
                }
                // Checkboxes in this panel write 1 when checked and nothing when clear. On reload
                // the missing key leaves ClearUI's unchecked state, which gives the same result.
                if (this.chkHideRugs.Checked)
                {
                    nParams += "<Param name=\"hiderugline\">1</Param>";
                }
                if (this.chkAddCoinsurance.Checked)
                {
                    nParams += "<Param name=\"addcoinsurance\">1</Param>";
                }
                if (this.chkPayorProviderID.Checked)
                {
                    nParams += "<Param name=\"usepayorproviderid\">1</Param>";
                }
                if (this.chkEverCareRevenue.Checked)
                {
                    nParams += "<Param name=\"evercarerevenue\">1</Param>";
                }
                if (this.chkSecondaryPayor.Checked)
                {
                    nParams += "<Param name=\"secondarypayor\">1</Param>";
                }
                if (chkARDOccCode.Checked)
                {
                    nParams += "<Param name=\"ardocccode\">1</Param>";
                }
                if (this.chkRevCodeTotal.Checked)
                {
                    nParams += "<Param name=\"revcodetotal\">1</Param>";
                }
                if (this.chkBedReimbursePrint.Checked)
                {
                    nParams += "<Param name=\"bedreimburseprint\">1</Param>";
                }
                // chkBedRemibursePrint holds the electronic bed setting, under the key PopulateUI
                // reads back into it.
                if (this.chkBedRemibursePrint.Checked)
                {
                    nParams += "<Param name=\"bedreimburseelectronic\">1</Param>";
                }
                if (this.chkAncillaryReimburseElectronic.Checked)
                {
                    nParams += "<Param name=\"ancreimburseelectronic\">1</Param>";
                }
                if (this.chkAncillaryReimbursePrint.Checked)
                {
                    nParams += "<Param name=\"ancreimburseprint\">1</Param>";
                }
                // version5010 is always written, 1 or 0, so a reload sets the third-party 5010 box
                // from the stored value and not from ClearUI's default.
                if (chk3rd5010.Checked)
                {
                    nParams += "<Param name=\"version5010\">1</Param>";
                }
                else
                {
                    nParams += "<Param name=\"version5010\">0</Param>";
                }
                if (chkDeathOccCode.Checked)
                {
                    nParams += "<Param name=\"deathocccode\">1</Param>";
                }

                // The numbered receiver and tax IDs use the same keys as the Medicaid block, which
                // is why PopulateUI fills both panels' copies from a single key.
                if (txtReceiverID1.Text.Length > 0)
                {
                    nParams += "<Param name=\"receiverid1\">" + SecurityElement.Escape(txtReceiverID1.Text) + "</Param>";
                }
                if (txtReceiverID2.Text.Length > 0)
                {
                    nParams += "<Param name=\"receiverid2\">" + SecurityElement.Escape(txtReceiverID2.Text) + "</Param>";
                }
                if (txtReceiverID3.Text.Length > 0)
                {
                    nParams += "<Param name=\"receiverid3\">" + SecurityElement.Escape(txtReceiverID3.Text) + "</Param>";
                }
                if (txtReceiverName.Text.Length > 0)
                {
                    nParams += "<Param name=\"receivername\">" + SecurityElement.Escape(txtReceiverName.Text) + "</Param>";
                }
                if (txtTaxID1.Text.Length > 0)
                {
                    nParams += "<Param name=\"taxid1\">" + SecurityElement.Escape(txtTaxID1.Text) + "</Param>";
                }
                if (txtTaxID2.Text.Length > 0)
                {
                    nParams += "<Param name=\"taxid2\">" + SecurityElement.Escape(txtTaxID2.Text) + "</Param>";
                }
                if (txtTaxID3.Text.Length > 0)
                {
                    nParams += "<Param name=\"taxid3\">" + SecurityElement.Escape(txtTaxID3.Text) + "</Param>";
                }
                if (txtSiteID.Text.Length > 0)
                {
                    nParams += "<Param name=\"siteid\">" + SecurityElement.Escape(txtSiteID.Text) + "</Param>";
                }
                if (chkSuppressZeroValueCodes.Checked)
                {
                    nParams += "<Param name=\"suppresszerovaluecodes\">1</Param>";
                }
                if (chkUseFirstDateofServiceAdmission.Checked)
                {
                    nParams += "<Param name=\"usefirstdateofserviceadmission\">1</Param>";
                }
                if (chkSuppressDuplicateOccCode.Checked)
                {
                    nParams += "<Param name=\"suppressduplicateocccode\">1</Param>";
                }
                if (chkUseLevelDesc.Checked)
                {
                    nParams += "<Param name=\"useleveldesc\">1</Param>";
                }
            }

            // Template is written only when filled in. Both flags are always written as 1 or 0, so
            // a reload sets them from the stored value.
            if (pnlPrivate.Visible)
            {
                if (txtTemplate.Text.Length > 0)
                {
                    nParams = "<Param name=\"Template\">" + SecurityElement.Escape(txtTemplate.Text) + "</Param>";
                }
                if (chkIncludeBalanceForward.Checked)
                {
                    nParams += "<Param name=\"IncludeBalanceForward\">1</Param>";
                }
                else
                {
                    nParams += "<Param name=\"IncludeBalanceForward\">0</Param>";
                }
                if (chkLeaveForm.Checked)
                {
                    nParams += "<Param name=\"LeaveForm\">1</Param>";
                }
                else
                {
                    nParams += "<Param name=\"LeaveForm\">0</Param>";
                }
            }

            // Starts the string with version5010, and both flags are always written. The ub04file
            // tag has a space before the equals sign, which XML allows, so PopulateUI and
            // IsOverride still see the name attribute.
            if (pnlMedicare.Visible)
            {
                if (chk5010Medicare.Checked)
                {
                    nParams = "<Param name=\"version5010\">1</Param>";
                }
                else
                {
                    nParams = "<Param name=\"version5010\">0</Param>";
                }
                if (chkBenefitExhaust.Checked)
                {
                    nParams += "<Param name=\"addbenefitexhaust\">1</Param>";
                }
                else
                {
                    nParams += "<Param name=\"addbenefitexhaust\">0</Param>";
                }
                if (txtUB04FileMedicare.Text.Length > 0)
                {
                    nParams += "<Param name =\"ub04file\">" + SecurityElement.Escape(txtUB04FileMedicare.Text) + "</Param>";
                }
            }

            // The Medicaid panel serves both the old Medicaid module and the summary module. A
            // checked 5010 box, state NEW YORK and file UB04.pdf give <Param
            // name="version5010">1</Param><Param name="state">NEW YORK</Param><Param
            // name="ub04file">UB04.pdf</Param>, followed by whichever IDs are filled in.
            if (pnlMedicaid.Visible)
            {
                if (chk5010Medicaid.Checked)
                {
                    nParams = "<Param name=\"version5010\">1</Param>";
                }
                else
                {
                    nParams = "<Param name=\"version5010\">0</Param>";
                }                
                // cmbState.SelectedItem must not be null; ClearUI sets index 0. The state name is
                // written as the list text without escaping.
                nParams += "<Param name=\"state\">" + cmbState.SelectedItem.ToString() + "</Param>";
                if (txtUBFile.Text.Length > 0)
                {
                    nParams += "<Param name=\"ub04file\">" + SecurityElement.Escape(txtUBFile.Text) + "</Param>";
                }
                else
                {
                    // UB04 File is the only field any panel requires. Its message builds up in
                    // SaveString and blocks the save below.
                    SaveString += "The field \"UB04 File\" cannot be blank.";
                }
                if (txtTaxIDS.Text.Length > 0)
                {
                    nParams += "<Param name=\"taxid\">" + SecurityElement.Escape(txtTaxIDS.Text) + "</Param>";
                }
                if (txtReceiverIDS.Text.Length > 0)
                {
                    nParams += "<Param name=\"receiverid\">" + SecurityElement.Escape(txtReceiverIDS.Text) + "</Param>";
                }
                if (txtReceiverID1S.Text.Length > 0)
                {
                    nParams += "<Param name=\"receiverid1\">" + SecurityElement.Escape(txtReceiverID1S.Text) + "</Param>";
                }
                if (txtReceiverID2S.Text.Length > 0)
                {
                    nParams += "<Param name=\"receiverid2\">" + SecurityElement.Escape(txtReceiverID2S.Text) + "</Param>";
                }
                if (txtReceiverID3S.Text.Length > 0)
                {
                    nParams += "<Param name=\"receiverid3\">" + SecurityElement.Escape(txtReceiverID3S.Text) + "</Param>";
                }
                if (txtReceiverNameS.Text.Length > 0)
                {
                    nParams += "<Param name=\"receivername\">" + SecurityElement.Escape(txtReceiverNameS.Text) + "</Param>";
                }
                if (txtTaxID1S.Text.Length > 0)
                {
                    nParams += "<Param name=\"taxid1\">" + SecurityElement.Escape(txtTaxID1S.Text) + "</Param>";
                }
                if (txtTaxID2S.Text.Length > 0)
                {
                    nParams += "<Param name=\"taxid2\">" + SecurityElement.Escape(txtTaxID2S.Text) + "</Param>";
                }
                if (txtTaxID3S.Text.Length > 0)
                {
                    nParams += "<Param name=\"taxid3\">" + SecurityElement.Escape(txtTaxID3S.Text) + "</Param>";
                }
                // payorid is written only from this panel, although PopulateUI's payorid case
                // fills txtPayorID for any module.
                if (txtPayorID.Text.Length > 0)
                {
                    nParams += "<Param name=\"payorid\">" + SecurityElement.Escape(txtPayorID.Text) + "</Param>";
                }
            }

            // Any text in SaveString means a rule failed. It is shown as the message body, and
            // returning false stops btnSave_Click before the server call.
            if (SaveString.Length == 0)
            {
                return true;
            }
            else
            {
                MessageBox.Show(SaveString, "Please Correct the following errors:");
                return false;
            }            
        }

        /// <summary>
        /// Switches to add mode without clearing the controls, so the new form starts as a copy of
        /// the one on screen. The ID becomes 0, which btnSave_Click sends to CFT_SetData. The
        /// facility list is locked until browse mode returns, so FacilityID cannot change while the
        /// new form is built. All three 5010 boxes start checked.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            EditMode = 0;
            EnableUI(false);
            grpSettings.Enabled = true;
            cmbFacility.Enabled = false;
            DataRow[] dr = dsClaimForm.Tables[0].Select("","xClaimFormID DESC");
            this.txtClaimFormID.Text = "0";
            this.chk3rd5010.Checked = true;
            this.chk5010Medicaid.Checked = true;
            this.chk5010Medicare.Checked = true;
        }

        /// <summary>
        /// Runs when the user picks a module and whenever code sets the index, including in
        /// PopulateUI and ClearUI. It shows the panel for the module and fills defaults: Private
        /// picks preview 2 (Private Bill) and type Electronic; the third-party, old Medicaid and
        /// old Medicare entries pick preview 3 (UB04) and Electronic/Paper; the new module picks
        /// preview 4 (UB04 Summary) and Electronic/Paper, checks 5010 and sets UB04.pdf. Unlike
        /// PopulateUI it leaves the Rule Type controls as they are.
        /// </summary>
        private void ddModuleName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddModuleName.SelectedIndex > -1)
            {
                // Matches the lower-cased list text, so renaming an item in the designer list
                // needs the same change here.
                switch (this.ddModuleName.SelectedItem.ToString().ToLower())
                {
                    case "private":
                        pnlThirdPartyANSI.Visible = false;
                        pnlMedicare.Visible = false;
                        pnlMedicaid.Visible = false;
                        pnlPrivate.Visible = true;
                        pnlPrivate.BringToFront();
                        ddClaimFormPreview.SelectedIndex = 2;
                        ddType.SelectedIndex = 0;
                        break;
                    case "old third party":                        
                        pnlPrivate.Visible = false;
                        pnlMedicare.Visible = false;
                        pnlMedicaid.Visible = false;
                        pnlThirdPartyANSI.Visible = true;
                        pnlThirdPartyANSI.BringToFront();
                        ddClaimFormPreview.SelectedIndex = 3;
                        ddType.SelectedIndex = 2;
                        break;
                    case "new claim form module":
                        pnlThirdPartyANSI.Visible = false;
                        pnlMedicare.Visible = false;
                        pnlMedicaid.Visible = true;
                        pnlMedicaid.BringToFront();
                        pnlPrivate.Visible = false;
                        ddClaimFormPreview.SelectedIndex = 4;
                        ddType.SelectedIndex = 2;
                        this.chk5010Medicaid.Checked = true;
                        this.txtUBFile.Text = "UB04.pdf";
                        break;
                    case "old medicaid":
                        pnlThirdPartyANSI.Visible = false;
                        pnlMedicare.Visible = false;
                        pnlMedicaid.Visible = true;
                        pnlMedicaid.BringToFront();
                        pnlPrivate.Visible = false;
                        ddClaimFormPreview.SelectedIndex = 3;
                        ddType.SelectedIndex = 2;
                        this.txtUBFile.Text = "UB04.pdf";
                        break;
                    case "old medicare":
                        pnlThirdPartyANSI.Visible = false;
                        pnlMedicare.Visible = true;
                        pnlMedicare.BringToFront();
                        pnlMedicaid.Visible = false;
                        pnlPrivate.Visible = false;
                        ddClaimFormPreview.SelectedIndex = 3;
                        ddType.SelectedIndex = 2;
                        break;
                }
            }

        }

        /// <summary>
        /// Entry 0 counts as no facility: it and -1 reset FacilityID to 0 and reload the base
        /// values through PositionGrid. Any later entry reads its FacilityID from the bound OrgUnit
        /// row, filters xClaimFormFacility to it, and lays that facility's Params over the panel.
        /// ResetOverrides runs first in both cases, so green marks from the previous facility do
        /// not remain.
        /// </summary>
        private void cmbFacility_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetOverrides();
            if (cmbFacility.SelectedIndex > 0)
            {
                DataRowView drv = (DataRowView)cmbFacility.SelectedItem;
                // The cast needs the OrgUnit row's FacilityID column to hold an int.
                FacilityID = (int)drv["FacilityID"];
                // The filter is rebuilt on each change, from the dsClaimForm current at that
                // moment.
                dvClaimFormFacility = new DataView(dsClaimForm.Tables["xClaimFormFacility"], "FacilityID = " + FacilityID, "", DataViewRowState.CurrentRows);
                PopulateFacilityOverrides();
            }
            else
            {
                FacilityID = 0;
                PositionGrid();
            }
        }

        /// <summary>
        /// Replaces the panel fields with the selected facility's Params for the claim form in
        /// txtClaimFormID. ClearUI(0) empties the panels but keeps the header and FacilityID, so
        /// when the facility has no row for this form, the panel fields show blank and not the base
        /// values. Each value found is compared with xdParams, which PopulateUI loaded for the same
        /// form, and is turned green where it differs.
        /// </summary>
        private void PopulateFacilityOverrides()
        {
            this.ClearUI(0);
            // txtClaimFormID must hold a number here, so a claim form has to be shown before a
            // facility is picked.
            DataRow[] dr = dvClaimFormFacility.ToTable().Select("FacilityID = " + FacilityID + " AND xClaimFormID = " + Convert.ToInt32(txtClaimFormID.Text));
            if (dr.Length > 0)
            {                                
                XmlDocument doc = new XmlDocument();
                XmlNode xNode = doc.CreateElement("doc");
                // Wraps Params the same way as PopulateUI, but into a local document so xdParams
                // still holds the base values for IsOverride.
                xNode.InnerXml = dr[0]["Params"].ToString().Replace("\r\n", "");
                doc.AppendChild(xNode);

                if (doc.HasChildNodes)
                {
                    foreach (XmlNode xNode2 in doc.ChildNodes[0].ChildNodes)
                    {

                        // Follows the key switch in PopulateUI and adds an IsOverride check for
                        // each key. A base taxid of 111 and a facility value of 222 fills 222 and
                        // turns both tax ID boxes green; a facility value of 111 fills it with no
                        // colour. A key the base Params lacks never turns green.
                        switch (xNode2.Attributes[0].Value)
                        {
                            case "payorid":
                                txtPayorID.Text = xNode2.InnerText;
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    txtPayorID.ForeColor = OvColor;
                                }
                                break;
                            case "taxid":
                                this.txtTaxID.Text = xNode2.InnerText;
                                this.txtTaxIDS.Text = xNode2.InnerText;
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    txtTaxID.ForeColor = txtTaxIDS.ForeColor = OvColor;
                                }
                                break;
                            case "receiverid":
                                txtReceiverID.Text = xNode2.InnerText;
                                txtReceiverIDS.Text = xNode2.InnerText;
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    txtReceiverID.ForeColor = txtReceiverIDS.ForeColor = OvColor;
                                }
                                break;
                            // Unlike PopulateUI, the UB04 file goes to the third-party and
                            // Medicaid boxes whichever panel is visible, and not to the Medicare
                            // box.
                            case "ub04file":
                                this.txtUB04File.Text = xNode2.InnerText;
                                this.txtUBFile.Text = xNode2.InnerText;
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    this.txtUB04File.ForeColor = txtUBFile.ForeColor = OvColor;
                                }
                                break;
                            case "locatorcode":
                                this.txtLocatorCode.Text = xNode2.InnerText;
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    txtLocatorCode.ForeColor = OvColor;
                                }
                                break;
                            case "revenuecodefield":
                                this.ddRevnueCodeField.SelectedItem = xNode2.InnerText;
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    ddRevnueCodeField.ForeColor = OvColor;
                                }
                                break;
                            case "hiderugline":
                                if (xNode2.InnerText == "1")
                                {
                                    this.chkHideRugs.Checked = true;
                                }
                                else
                                {
                                    this.chkHideRugs.Checked = false;
                                }
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    chkHideRugs.ForeColor = OvColor;
                                }
                                break;
                            case "addcoinsurance":
                                if (xNode2.InnerText == "1")
                                {
                                    this.chkAddCoinsurance.Checked = true;
                                }
                                else
                                {
                                    this.chkAddCoinsurance.Checked = false;
                                }
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    chkAddCoinsurance.ForeColor = OvColor;
                                }
                                break;
                            case "bedreimburseprint":
                                if (xNode2.InnerText == "1")
                                {
                                    this.chkBedReimbursePrint.Checked = true;
                                }
                                else
                                {
                                    this.chkBedReimbursePrint.Checked = false;
                                }
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    chkBedReimbursePrint.ForeColor = OvColor;
                                }
                                break;
                            case "bedreimburseelectronic":
                                if (xNode2.InnerText == "1")
                                {
                                    this.chkBedRemibursePrint.Checked = true;
                                }
                                else
                                {
                                    this.chkBedRemibursePrint.Checked = false;
                                }
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    chkBedRemibursePrint.ForeColor = OvColor;
                                }
                                break;
                            case "ancreimburseelectronic":
                                if (xNode2.InnerText == "1")
                                {
                                    this.chkAncillaryReimburseElectronic.Checked = true;
                                }
                                else
                                {
                                    this.chkAncillaryReimburseElectronic.Checked = false;
                                }
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    chkAncillaryReimburseElectronic.ForeColor = OvColor;
                                }
                                break;
                            case "ancreimburseprint":
                                if (xNode2.InnerText == "1")
                                {
                                    this.chkAncillaryReimbursePrint.Checked = true;
                                }
                                else
                                {
                                    this.chkAncillaryReimbursePrint.Checked = false;
                                }
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    chkAncillaryReimbursePrint.ForeColor = OvColor;
                                }
                                break;
                            case "usepayorproviderid":
                            case "userpayorproviderid":
                                if (xNode2.InnerText == "1")
                                {
                                    this.chkPayorProviderID.Checked = true;
                                }
                                else
                                {
                                    this.chkPayorProviderID.Checked = false;
                                }
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    chkPayorProviderID.ForeColor = OvColor;
                                }
                                break;
                            case "evercarerevenue":
                                if (xNode2.InnerText == "1")
                                {
                                    this.chkEverCareRevenue.Checked = true;
                                }
                                else
                                {
                                    this.chkEverCareRevenue.Checked = false;
                                }
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    chkEverCareRevenue.ForeColor = OvColor;
                                }
                                break;
                            case "Template":
                                this.txtTemplate.Text = xNode2.InnerText;
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    txtTemplate.ForeColor = OvColor;
                                }
                                break;
                            case "LeaveForm":
                                if (xNode2.InnerText == "1")
                                {
                                    chkLeaveForm.Checked = true;
                                }
                                else
                                {
                                    chkLeaveForm.Checked = false;
                                }
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    chkLeaveForm.ForeColor = OvColor;
                                }
                                break;
                            case "IncludeBalanceForward":
                                if (xNode2.InnerText == "1")
                                {
                                    chkIncludeBalanceForward.Checked = true;
                                }
                                else
                                {
                                    chkIncludeBalanceForward.Checked = false;
                                }
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    chkIncludeBalanceForward.ForeColor = OvColor;
                                }
                                break;
                            case "ardocccode":
                                if (xNode2.InnerText == "1")
                                {
                                    chkARDOccCode.Checked = true;
                                }
                                else
                                {
                                    chkARDOccCode.Checked = false;
                                }
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    chkARDOccCode.ForeColor = OvColor;
                                }
                                break;
                            case "secondarypayor":
                                if (xNode2.InnerText == "1")
                                {
                                    chkSecondaryPayor.Checked = true;
                                }
                                else
                                {
                                    chkSecondaryPayor.Checked = false;
                                }
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    chkSecondaryPayor.ForeColor = OvColor;
                                }
                                break;
                            case "revcodetotal":
                                if (xNode2.InnerText == "1")
                                {
                                    chkRevCodeTotal.Checked = true;
                                }
                                else
                                {
                                    chkRevCodeTotal.Checked = false;
                                }
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    chkRevCodeTotal.ForeColor = OvColor;
                                }
                                break;
                            // Uses the same visible-panel rule as PopulateUI. When the value
                            // differs, all three 5010 boxes turn green, including the hidden ones.
                            case "version5010":
                                if (xNode2.InnerText == "1")
                                {
                                    if (pnlThirdPartyANSI.Visible)
                                    {
                                        this.chk3rd5010.Checked = true;
                                    }
                                    if (pnlMedicaid.Visible)
                                    {
                                        this.chk5010Medicaid.Checked = true;
                                    }
                                    if (pnlMedicare.Visible)
                                    {
                                        this.chk5010Medicare.Checked = true;
                                    }
                                }
                                else
                                {
                                    this.chk3rd5010.Checked = false;
                                    this.chk5010Medicaid.Checked = false;
                                    this.chk5010Medicare.Checked = false;
                                }
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    chk5010Medicare.ForeColor = chk5010Medicaid.ForeColor = chk3rd5010.ForeColor = OvColor;
                                }
                                break;
                            case "addbenefitexhaust":
                                if (xNode2.InnerText == "1")
                                {
                                    chkBenefitExhaust.Checked = true;
                                }
                                else
                                {
                                    chkBenefitExhaust.Checked = false;
                                }
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    chkBenefitExhaust.ForeColor = OvColor;
                                }
                                break;
                            case "deathocccode":
                                if (xNode2.InnerText == "1")
                                {
                                    chkDeathOccCode.Checked = true;
                                }
                                else
                                {
                                    chkDeathOccCode.Checked = false;
                                }
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    chkDeathOccCode.ForeColor = OvColor;
                                }
                                break;
                            case "receiverid1":
                                this.txtReceiverID1.Text = xNode2.InnerText;
                                txtReceiverID1S.Text = xNode2.InnerText;
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    txtReceiverID1.ForeColor = txtReceiverID1S.ForeColor = OvColor;
                                }
                                break;
                            case "receiverid2":
                                this.txtReceiverID2.Text = xNode2.InnerText;
                                txtReceiverID2S.Text = xNode2.InnerText;
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    txtReceiverID2.ForeColor = txtReceiverID2S.ForeColor = OvColor;
                                }
                                break;
                            case "receiverid3":
                                this.txtReceiverID3.Text = xNode2.InnerText;
                                txtReceiverID3S.Text = xNode2.InnerText;
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    txtReceiverID3.ForeColor = txtReceiverID3S.ForeColor = OvColor;
                                }
                                break;
                            case "taxid1":
                                this.txtTaxID1.Text = xNode2.InnerText;
                                this.txtTaxID1S.Text = xNode2.InnerText;
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    txtTaxID1.ForeColor = txtTaxID1S.ForeColor = OvColor;
                                }
                                break;
                            case "taxid2":
                                this.txtTaxID2.Text = xNode2.InnerText;
                                txtTaxID2S.Text = xNode2.InnerText;
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    txtTaxID2.ForeColor = txtTaxID2S.ForeColor = OvColor;
                                }
                                break;
                            case "taxid3":
                                this.txtTaxID3.Text = xNode2.InnerText;
                                txtTaxID3S.Text = xNode2.InnerText;
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    txtTaxID3.ForeColor = txtTaxID3S.ForeColor = OvColor;
                                }
                                break;
                            case "receivername":
                                this.txtReceiverName.Text = xNode2.InnerText;
                                this.txtReceiverNameS.Text = xNode2.InnerText;
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    txtReceiverName.ForeColor = txtReceiverNameS.ForeColor = OvColor;
                                }
                                break;
                            case "siteid":
                                this.txtSiteID.Text = xNode2.InnerText;
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    txtSiteID.ForeColor = OvColor;
                                }
                                break;
                            case "suppresszerovaluecodes":
                                if (xNode2.InnerText == "1")
                                {
                                    chkSuppressZeroValueCodes.Checked = true;
                                }
                                else
                                {
                                    chkSuppressZeroValueCodes.Checked = false;
                                }
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    chkSuppressZeroValueCodes.ForeColor = OvColor;
                                }
                                break;
                            case "suppressduplicateocccode":
                                if (xNode2.InnerText == "1")
                                {
                                    chkSuppressDuplicateOccCode.Checked = true;
                                }
                                else
                                {
                                    chkSuppressDuplicateOccCode.Checked = false;
                                }
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    chkSuppressDuplicateOccCode.ForeColor = OvColor;
                                }
                                break;
                            case "useleveldesc":
                                if (xNode2.InnerText == "1")
                                {
                                    chkUseLevelDesc.Checked = true;
                                }
                                else
                                {
                                    chkUseLevelDesc.Checked = false;
                                }
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    chkUseLevelDesc.ForeColor = OvColor;
                                }
                                break;
                            case "usefirstdateofserviceadmission":
                                if (xNode2.InnerText == "1")
                                {
                                    chkUseFirstDateofServiceAdmission.Checked = true;
                                }
                                else
                                {
                                    chkUseFirstDateofServiceAdmission.Checked = false;
                                }
                                if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                {
                                    chkUseFirstDateofServiceAdmission.ForeColor = OvColor;
                                }
                                break;
                            // The colour change is inside the try, so it is skipped if setting the
                            // state throws.
                            case "state":

                                try
                                {
                                    cmbState.SelectedItem = xNode2.InnerText;
                                    if (IsOverride(xNode2.Attributes[0].Value, xNode2.InnerText))
                                    {
                                        cmbState.ForeColor = OvColor;
                                    }

                                }
                                catch { }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the ForeColor of each direct child of the four module panels back to black, undoing
        /// OvColor. lblOverride sits in the settings group, not in a panel, so its colour is
        /// untouched; PopulateUI sets its visibility.
        /// </summary>
        private void ResetOverrides()
        {
            foreach (Control c in this.pnlMedicaid.Controls)
            {
                c.ForeColor = Color.Black;
            }
            foreach (Control c in this.pnlMedicaid.Controls)
            {
                c.ForeColor = Color.Black;
            }
            foreach (Control c in this.pnlMedicare.Controls)
            {
                c.ForeColor = Color.Black;
            }
            foreach (Control c in this.pnlThirdPartyANSI.Controls)
            {
                c.ForeColor = Color.Black;
            }
            foreach (Control c in this.pnlPrivate.Controls)
            {
                c.ForeColor = Color.Black;
            }
        }

        private bool IsOverride(string AttributeName, string Value)
        {           
                XmlNode xNode = xdParams.SelectSingleNode("/doc/Param[@name='" + AttributeName + "']");
                if (xNode != null)
                {
                    if (xNode.InnerText != Value)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    return false;
                }
        }

        /// <summary>
        /// Turns the header controls on or off, but only in add mode (EditMode 0); in edit mode it
        /// does nothing.
        /// </summary>
        private void DisableNonEdits(bool value)
        {
            if (EditMode == 0)
            {
                this.txtClaimFormID.Enabled = value;
                this.txtVersion.Enabled = value;
                this.ddType.Enabled = value;
                this.ddModuleName.Enabled = value;
                this.txtCategory.Enabled = value;
                this.txtRuleType.Enabled = value;
            }
        }

        // FormStart asks the shown panel by reflection before another screen opens; a disabled
        // Edit button means an edit or add is in progress.
        public bool CheckEditMode() { return !btnEdit.Enabled; }

        /// <summary>
        /// Stores the clicked row even when the load is declined, so a later Cancel loads that row.
        /// While editing (Edit disabled) it asks before discarding changes, then reloads the row
        /// and returns to browse mode. In browse mode it reloads at once. Header clicks give
        /// RowIndex -1, which PopulateUI leaves as a cleared form.
        /// </summary>
        private void dgvClaim_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            CurrentDGRow = e.RowIndex;
            if (!btnEdit.Enabled)
            {
                if (MessageBox.Show("You are in the process making changes, continue and lose changes?",
                        "Edit in Progress?", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    this.ClearUI(1);
                    PopulateUI(CurrentDGRow);
                    EnableUI(true);
                }
            }
            else
            {
                this.ClearUI(1);
                PopulateUI(CurrentDGRow);
            }
        }
    }
}
