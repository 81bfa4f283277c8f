/*
 * Lets a user view and edit one payor's claim form parameter overrides, which are stored as a
 * string of Param XML elements for each claim form. Initialize loads a dataset from the server and
 * fills the claim form selector. ClearUI then sets defaults from the claim form's state parameter,
 * and PopulateUI lays the stored override values on top of them, so these two must run in that
 * order. Edit and Save switch EditMode, and ToggleUI applies it to the controls. On Save, isValid
 * checks the input, ReadUI turns every control into nParams, and the update goes to the server
 * before the dataset is reloaded. The fields ds, dr, xClaimFormID and ClaimFormPayorOverrideID
 * carry the current claim form between these steps, and ResetData rebuilds them when the selector
 * changes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using System.Text.RegularExpressions;
using System.Xml;
using System.Collections.Generic;
using Telerik.WinControls.UI;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Summary description for FormClaimParameterOverrides.
	/// </summary>
	public class FormClaimParameterOverrides : System.Windows.Forms.Form
	{
		/// <summary>
		/// Filled by ClaimFormPayorOverride_Select and replaced after each save. The code reads its
		/// PayorClaimForms and ClaimFormPayorOverride tables by name and its third table by index.
		/// </summary>
		private DataSet ds;
		/// <summary>
		/// The override row for the claim form on screen. PopulateUI reads its Params column.
		/// ResetData replaces it only when exactly one override row matches.
		/// </summary>
		private DataRow dr;
		/// <summary>
		/// Assigned in Initialize only when the payor has more than one claim form row.
		/// </summary>
		private DataRow drClaimParams;
		/// <summary>
		/// Sent with every server call. ClearUI also compares it with 9 to pick the therapy and LOA
		/// defaults.
		/// </summary>
		private int PayorID;
		/// <summary>
		/// Stays 0 while no stored override row is known, and is passed as is to
		/// ClaimFormPayorOverride_Update.
		/// </summary>
		private int ClaimFormPayorOverrideID;
		/// <summary>
		/// The claim form whose overrides are on screen. It is set by Initialize and reassigned by
		/// ResetData from the selector's value.
		/// </summary>
		private int xClaimFormID;
		private bool inInit;
		/// <summary>
		/// False means read-only. Only btnEdit_Click sets it to true. Save and an accepted discard
		/// set it back to false.
		/// </summary>
		private bool EditMode;
		/// <summary>
		/// Holds the Param elements that ReadUI builds, with no root element, which is the same
		/// shape that PopulateUI and ClearUI parse.
		/// </summary>
		private string nParams=string.Empty;
		/// <summary>
		/// Starts true, and only the catch in ClearUI sets it to false.
		/// </summary>
		public bool FormOK=true;
		/// <summary>
		/// The security context is read once from the cache, and its GenerateKey value goes with
		/// every server call.
		/// </summary>
		private SecurityContext sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private VelretoButton btnCancel;
		private VelretoButton btnSave;
        private TextBox txtPayorName;
        private Label label12;
        private CustomComboBox cmbClaimForms;
        private Label label13;
        private GroupBox groupBox1;
		private Label label11;
		private CustomComboBox cmbAncillaryPrice;
		private Label label10;
		private CustomComboBox cmbBedPrice;
        private Label label9;
		private CustomComboBox cmbValueCodes;
        private Label label8;
		private CustomComboBox cmbPayorProvider;
        private Label label7;
		private CustomComboBox cmbRUGSLine;
		private Label label6;
		private CustomComboBox cmbAdmissionDate;
		private Label label5;
		private CustomComboBox cmbDeathCode;
		private Label label4;
		private CustomComboBox cmbRevCodeTotal;
		private Label label3;
		private CustomComboBox cmbARD;
		private Label label2;
		private CustomComboBox cmbCoinsuranceCharge;
        private Label label1;
		private CustomComboBox cmbRevenueCode;
		private VelretoButton btnEdit;
		private CustomComboBox cmbCoinsAnc;
        private Label label14;
		private CustomComboBox cmbResidentialOccSpan;
		private CustomComboBox cmbSuppressAdminDiag;
		private Label label16;
		private Label label15;
        private Label label17;
        private Label label18;
		private CustomComboBox cmbBenefitsExhaust;
		private Label label19;
		private CustomComboBox cmbSupressDuplicateOccurenceCode;
		private CustomComboBox cmbUseLevelDesc;
		private Label label20;
		private Label label21;
		private CustomComboBox cmbDailyUnitsTherapy;
		private Label label22;
		private CustomComboBox cmbShowLOADays;
		private Label label24;
		private CustomComboBox cmbSpanMonths;
		private Label label23;
		private Label label25;
		private CustomComboBox cmbSuppressZero;
		private Label label26;
		private TextBox txtMonthlyIncome;
		private Label label27;
		private CustomComboBox cmbIncludeTreatmentAuthorizationCode;

		public FormClaimParameterOverrides()
		{
			// Only builds the controls. Until Initialize runs, ds is null and no override control
			// has a selection.
			InitializeComponent();
		}

		/// <summary>
		/// Loads the payor's claim forms and overrides and shows the override for xClaimFormID. The
		/// form stays read-only until Edit is pressed.
		/// </summary>
		public void Initialize(int PayorID,int xClaimFormID, int xInsuranceID)
		{
			// inInit stops cmbClaimForms_SelectedIndexChanged from calling ResetData while the
			// data source and selection are set below.
			inInit=true;
			this.PayorID=PayorID;
			this.xClaimFormID=xClaimFormID;
            
			// A new Maintenance instance is made for each call site, and GenerateKey is called
			// again for each request.
			Velreto.Server.Maintenance server=new Velreto.Server.Maintenance();
			// Everything later in Initialize reads this dataset, so this call must come before the
			// combo is bound and before ClearUI.
			ds=server.ClaimFormPayorOverride_Select(PayorID,sContext.GenerateKey());

			// This in-memory table becomes the selector's data source, so each claim form can be
			// listed once with its ID as the value.
			DataTable dtClaimForms = new DataTable("ClaimForms");
			dtClaimForms.Columns.Add("xClaimFormID",typeof(int));
			dtClaimForms.Columns.Add("ClaimFormName",typeof(string));

			// CurrentTempForm remembers the last ID added. It starts at 0, so the first non-zero
			// ID is always added.
			int xClaimFormIDTemp=0;
			int CurrentTempForm=0;
			foreach(DataRow r in ds.Tables["PayorClaimForms"].Rows)
			{
				// Rows with ID 0 are read but never listed.
				xClaimFormIDTemp = Convert.ToInt32(r["xClaimFormID"]);
				// Skips ID 0 and skips only a repeat of the ID just before it. Duplicates are
				// removed only when rows come grouped by xClaimFormID: 3, 3, 5 gives 3, 5, but 3,
				// 5, 3 gives 3, 5, 3.
				if ((xClaimFormIDTemp != 0) && (CurrentTempForm!=xClaimFormIDTemp))
				{
					CurrentTempForm=xClaimFormIDTemp;
					DataRow newRow;
					newRow=dtClaimForms.NewRow();
					newRow["xClaimFormID"]=xClaimFormIDTemp;
					newRow["ClaimFormName"]=r["ClaimFormName"];
					dtClaimForms.Rows.Add(newRow);

				}
			}

			// DisplayMember and ValueMember are set before DataSource, so the binding starts with
			// the right text and value. Binding can raise SelectedIndexChanged, and inInit
			// suppresses that.
			cmbClaimForms.DisplayMember="ClaimFormName";
			cmbClaimForms.ValueMember="xClaimFormID";			
			cmbClaimForms.DataSource=dtClaimForms;
			
			// dr is set only when an override exists for this claim form. Otherwise it stays null
			// and PopulateUI shows the defaults note.
			if (ds.Tables["ClaimFormPayorOverride"].Rows.Count >= 1)
			{
				// The filter is built from an int, so it is a plain numeric comparison. If several
				// override rows match, the first is used, while ResetData treats anything other
				// than exactly one match as no override.
				DataRow[] drResult = ds.Tables["ClaimFormPayorOverride"].Select("xClaimFormID = " + this.xClaimFormID);
				if (drResult.Length > 0)
				{
					dr = drResult[0];
				}

				DataRow[] drResult2 = ds.Tables["PayorClaimForms"].Select("xClaimFormID = " + this.xClaimFormID);

				// The selector moves to xClaimFormID only when the payor has more than one claim
				// form row. drResult2 must then hold a matching row.
				if (ds.Tables["PayorClaimForms"].Rows.Count>1)
				{
					// Setting SelectedValue can raise SelectedIndexChanged. Because inInit is
					// still true, this only moves the selector and does not reload the controls.
					cmbClaimForms.SelectedValue=drResult2[0]["xClaimFormID"];
					drClaimParams=drResult2[0];
				}

			}
            // The payor and claim form fields are shown only when xInsuranceID is 2 and more than
            // one claim form exists. In every other case they are hidden.
            if (xInsuranceID==2)
            {
                // This counts the de-duplicated list, so two PayorClaimForms rows with the same ID
                // in a row count as one claim form here.
                if (dtClaimForms.Rows.Count <= 1)
                {
                    label13.Visible = false;
                    label12.Visible = false;
                    txtPayorName.Visible = false;
                    cmbClaimForms.Visible = false;
                }
            }
            else
            {
                label13.Visible = false;
                label12.Visible = false;
                txtPayorName.Visible = false;
                cmbClaimForms.Visible = false;
            }
			// ClearUI runs even when no override exists, because the defaults are what the screen
			// shows in that case.
			ClearUI();
			if (dr != null)
			{
				// When dr is null, the ID keeps its current value, which is 0 on a fresh form, so
				// the first save sends 0 and takes the ID the server returns.
				ClaimFormPayorOverrideID = Convert.ToInt32(dr["ClaimFormPayorOverrideID"]);
			}
			// ToggleUI runs here with EditMode false, so all override controls start disabled.
			ToggleUI();
			// ClearUI must run before PopulateUI. ClearUI loads the defaults for the form's state,
			// and PopulateUI overwrites only the parameters present in the stored override, so any
			// parameter missing from it keeps its default.
			PopulateUI();			
			// From this point, selector changes made by the user go through ResetData.
			inInit=false;
		}

		/// <summary>
		/// Sets every override control to the default for the claim form's state and for the payor.
		/// It changes nothing in the dataset and only reads ds and xClaimFormID.
		/// </summary>
		private void ClearUI()
		{
            XmlDocument docParams = new System.Xml.XmlDocument();
            // The third table of the dataset is taken by index and must hold the claim form rows
            // with their Params. Select must find a row for xClaimFormID, because drResult[0] is
            // read outside the try block.
            DataRow[] drResult = ds.Tables[2].Select("xClaimFormID = " + xClaimFormID);
            // Params holds bare Param elements with no root, so they are wrapped in one element
            // before parsing.
            string xmlParams = "<ClaimForm>" + drResult[0]["Params"].ToString() + "</ClaimForm>";
            // LoadXml sits outside the try block, so Params that are not well-formed XML throw out
            // of ClearUI to its caller, and the support message below is not shown.
            docParams.LoadXml(xmlParams);
            try
            {
                // The state parameter picks the default set. It is compared in upper case, so
                // "Medicare" and "MEDICARE" both match. If the Param element is missing,
                // SelectSingleNode returns null, the call throws, and the catch below reports a
                // set-up error before any control is changed.
                switch (docParams.SelectSingleNode("ClaimForm/Param[@name='state']").InnerText.ToString().ToUpper())
                {
                    // In these defaults, index 1 and index 2 pick the second and third entries of
                    // each combo, such as No/Yes, List/Reimburse or Use Payor ID/Use Receiver ID.
                    // Index 0 is the blank entry, except in cmbRevenueCode.
                    case "MEDICARE":
                        // Index 0 in this combo is its first real entry, "Default revenue codes",
                        // not a blank.
                        cmbRevenueCode.SelectedIndex = 0;
                        // Index 2 is "Yes - In Bed". Index 3, the ancillary choice, is never a
                        // default.
                        cmbRUGSLine.SelectedIndex = 2;
                        cmbBedPrice.SelectedIndex = 1;
                        cmbAncillaryPrice.SelectedIndex = 1;
                        cmbCoinsuranceCharge.SelectedIndex = 1;
                        cmbPayorProvider.SelectedIndex = 1;
                        cmbARD.SelectedIndex = 2;
                        cmbRevCodeTotal.SelectedIndex = 2;
                        // The Medicare and third-party defaults differ only here, apart from the
                        // payor 9 case: Medicare defaults benefits exhaust to Yes.
                        cmbBenefitsExhaust.SelectedIndex = 2;
                        cmbDeathCode.SelectedIndex = 2;
                        cmbAdmissionDate.SelectedIndex = 1;
                        // Index 2 shows Yes on the "Display 0 Value Codes" label, which ReadUI
                        // saves as suppresszerovaluecodes 0.
                        cmbValueCodes.SelectedIndex = 2;
                        cmbCoinsAnc.SelectedIndex = 1;
                        cmbResidentialOccSpan.SelectedIndex = 1;
                        cmbSuppressAdminDiag.SelectedIndex = 1;
                        cmbUseLevelDesc.SelectedIndex = 1;
                        cmbSupressDuplicateOccurenceCode.SelectedIndex = 1;
                        cmbSpanMonths.SelectedIndex = 1;
                        // Payor 9 is the only case whose defaults set daily therapy units and LOA
                        // days to Yes (index 2).
                        if (PayorID == 9)
                        {
                            cmbDailyUnitsTherapy.SelectedIndex = 2;
                            cmbShowLOADays.SelectedIndex = 2;
                        }
                        else
                        {
                            cmbDailyUnitsTherapy.SelectedIndex = 1;
                            cmbShowLOADays.SelectedIndex = 1;
                        }
                        cmbSuppressZero.SelectedIndex = 1;
                        // Index 2 is "Last", the same entry that PopulateUI falls back to for
                        // unknown stored values.
                        cmbIncludeTreatmentAuthorizationCode.SelectedIndex = 2;
                        // The monthly income code defaults to blank, which ReadUI writes as an
                        // empty element.
                        txtMonthlyIncome.Text = "";
                        break;
                    // Set the same way as Medicare except benefits exhaust, which is No here, and
                    // with no payor 9 branch.
                    case "THIRDPARTY":
                        cmbRevenueCode.SelectedIndex = 0;
                        cmbRUGSLine.SelectedIndex = 2;
                        cmbBedPrice.SelectedIndex = 1;
                        cmbAncillaryPrice.SelectedIndex = 1;
                        cmbCoinsuranceCharge.SelectedIndex = 1;
                        cmbPayorProvider.SelectedIndex = 1;
                        cmbARD.SelectedIndex = 2;
                        cmbRevCodeTotal.SelectedIndex = 2;
                        cmbBenefitsExhaust.SelectedIndex = 1;
                        cmbDeathCode.SelectedIndex = 2;
                        cmbAdmissionDate.SelectedIndex = 1;
                        cmbValueCodes.SelectedIndex = 2;
                        cmbCoinsAnc.SelectedIndex = 1;
                        cmbResidentialOccSpan.SelectedIndex = 1;
                        cmbSuppressAdminDiag.SelectedIndex = 1;
                        cmbUseLevelDesc.SelectedIndex = 1;
                        cmbSupressDuplicateOccurenceCode.SelectedIndex = 1;
                        cmbDailyUnitsTherapy.SelectedIndex = 1;
                        cmbSpanMonths.SelectedIndex = 1;
                        cmbShowLOADays.SelectedIndex = 1;
                        cmbSuppressZero.SelectedIndex = 1;
                        cmbIncludeTreatmentAuthorizationCode.SelectedIndex = 2;
                        txtMonthlyIncome.Text = "";
                        break;
                    // Any other state defaults both prices to Reimburse and sets the ARD, revenue
                    // code total and death code lines to No.
                    default:
                        cmbRevenueCode.SelectedIndex = 0;
                        cmbRUGSLine.SelectedIndex = 2;
                        // Index 2 in the price combos is "Reimburse", so ReadUI would write
                        // bedreimburse and ancreimburse as 1 if these are saved unchanged.
                        cmbBedPrice.SelectedIndex = 2;
                        cmbAncillaryPrice.SelectedIndex = 2;
                        cmbCoinsuranceCharge.SelectedIndex = 1;
                        cmbPayorProvider.SelectedIndex = 1;
                        cmbARD.SelectedIndex = 1;
                        cmbRevCodeTotal.SelectedIndex = 1;
                        cmbBenefitsExhaust.SelectedIndex = 1;
                        cmbDeathCode.SelectedIndex = 1;
                        cmbAdmissionDate.SelectedIndex = 1;
                        cmbValueCodes.SelectedIndex = 2;
                        cmbCoinsAnc.SelectedIndex = 1;
                        cmbResidentialOccSpan.SelectedIndex = 1;
                        cmbSuppressAdminDiag.SelectedIndex = 1;
                        cmbUseLevelDesc.SelectedIndex = 1;
                        cmbSupressDuplicateOccurenceCode.SelectedIndex = 1;
                        cmbDailyUnitsTherapy.SelectedIndex = 1;
                        cmbSpanMonths.SelectedIndex = 1;
                        cmbShowLOADays.SelectedIndex = 1;
                        cmbSuppressZero.SelectedIndex = 1;
                        cmbIncludeTreatmentAuthorizationCode.SelectedIndex = 2;
                        txtMonthlyIncome.Text = "";
                        break;
                }
            }
            catch
            {
                // The controls keep their earlier selections. During Initialize that means none
                // are selected, so index -1, which ReadUI writes the same as a No.
                MessageBox.Show("Please contact support, this claim form has not been set-up properly", "Claim Form Set-up Error");
                // Callers can read FormOK after Initialize to learn that the claim form had no
                // readable state.
                FormOK=false;
            }
            
		}

		/// <summary>
		/// Overlays the stored override XML on the defaults from ClearUI. Most two-choice combos
		/// use index 0 for blank, index 1 for a stored 0 and index 2 for a stored 1.
		/// </summary>
		private void PopulateUI()
		{
            try
            {
                // Collects the Name column of every PayorClaimForms row for this claim form and
                // shows them in one read-only text box.
                string strClaimForms = string.Empty;
                foreach (DataRow r in ds.Tables["PayorClaimForms"].Select("xClaimFormID = " + xClaimFormID))
                {
                    strClaimForms += r["Name"].ToString() + ", ";
                }
                // Drops the trailing ", ". For example, names "A" and "B" give "A, B, " and then
                // "A, B". With no matching rows the length is -2 and Substring throws; the empty
                // catch absorbs this and leaves the payor name as it was.
                strClaimForms = strClaimForms.Substring(0, strClaimForms.Length - 2);
                txtPayorName.Text = strClaimForms; 
            }
            catch{}

            // The stored Params hold sibling Param elements with no root. Setting them as the
            // InnerXml of a wrapper element lets several siblings parse as one fragment.
            XmlDocument doc = new XmlDocument();
            XmlNode parent = doc.CreateElement("doc");
            try
            {
                // Line breaks are stripped before the fragment is parsed. When dr is null or the
                // XML is malformed, this assignment throws and parent is never appended.
                // HasChildNodes then stays false, which shows the "system defaults" note below.
                parent.InnerXml = dr["Params"].ToString().Replace(Environment.NewLine, "");
                doc.AppendChild(parent);
            }
            catch { }
            // The document has a child only if the append above succeeded, so an empty Params
            // string still counts as a stored override and hides the note.
            if (doc.HasChildNodes)
            {
                label17.Visible = false;
                label18.Visible = false;
                // Params are applied in document order. If a name appears twice, the later value
                // wins, except for the RUGS pair, which is guarded below.
                foreach (XmlNode s in doc.ChildNodes[0].ChildNodes)
                {
                    // The first attribute is taken as the parameter name, matching the name
                    // attribute that ReadUI writes.
                    string a = s.Attributes[0].Value;
                    // Names not listed here are ignored and keep the ClearUI default.
                    switch (a)
                    {
                        // The stored value is the combo index itself: 1 or 2 selects that entry,
                        // and anything else selects the default revenue codes at index 0.
                        case "revenuecodetype":
                            // Matching is by exact string, so a value with spaces, such as " 1",
                            // falls to the else branch.
                            if (s.InnerText == "1")
                            {
                                cmbRevenueCode.SelectedIndex = 1;
                            }
                            else if (s.InnerText == "2")
                            {
                                cmbRevenueCode.SelectedIndex = 2;
                            }
                            else
                            {
                                cmbRevenueCode.SelectedIndex = 0;
                            }
                            break;
                        case "hiderugline":
                            // The guard for an index below 3 stops hiderugline from undoing an
                            // ancillary RUGS choice already set by showancillaryrug. This way the
                            // result does not depend on which of the two parameters comes first.
                            if (cmbRUGSLine.SelectedIndex < 3)
                            {
                                if (s.InnerText == "1")
                                {
                                    cmbRUGSLine.SelectedIndex = 1;
                                }
                                else
                                {
                                    cmbRUGSLine.SelectedIndex = 2;
                                }
                            }
                            break;
                        // A stored 0 does nothing here. The RUGS combo is then left as hiderugline
                        // or the default set it.
                        case "showancillaryrug":
                            if (s.InnerText == "1")
                            {
                                // For example, "hiderugline 0, showancillaryrug 1" gives index 2
                                // and then 3, which is the index ReadUI turns back into that same
                                // pair.
                                cmbRUGSLine.SelectedIndex = 3;
                            }
                            break;
                        // For this and the similar cases below, only a stored "1" selects index 2.
                        // Any other text, including an empty element, selects index 1 and never
                        // the blank at index 0.
                        case "addcoinsurance":
                            if (s.InnerText == "1")
                            {
                                cmbCoinsuranceCharge.SelectedIndex = 2;
                            }
                            else
                            {
                                cmbCoinsuranceCharge.SelectedIndex = 1;
                            }
                            break;
                        case "bedreimburse":
                            if (s.InnerText == "1")
                            {
                                cmbBedPrice.SelectedIndex = 2;
                            }
                            else
                            {
                                cmbBedPrice.SelectedIndex = 1;
                            }
                            break;
                        case "ancreimburse":
                            if (s.InnerText == "1")
                            {
                                cmbAncillaryPrice.SelectedIndex = 2;
                            }
                            else
                            {
                                cmbAncillaryPrice.SelectedIndex = 1;
                            }
                            break;
                        case "usepayorproviderid":
                            if (s.InnerText == "1")
                            {
                                cmbPayorProvider.SelectedIndex = 2;
                            }
                            else
                            {
                                cmbPayorProvider.SelectedIndex = 1;
                            }
                            break;
                        case "ardocccode":
                            if (s.InnerText == "1")
                            {
                                cmbARD.SelectedIndex = 2;
                            }
                            else
                            {
                                cmbARD.SelectedIndex = 1;
                            }
                            break;
                        case "revcodetotal":
                            if (s.InnerText == "1")
                            {
                                cmbRevCodeTotal.SelectedIndex = 2;
                            }
                            else
                            {
                                cmbRevCodeTotal.SelectedIndex = 1;
                            }
                            break;
                        case "deathocccode":
                            if (s.InnerText == "1")
                            {
                                cmbDeathCode.SelectedIndex = 2;
                            }
                            else
                            {
                                cmbDeathCode.SelectedIndex = 1;
                            }
                            break;
                        // This pair is inverted because the label reads "Display 0 Value Codes". A
                        // stored 1 (suppress) shows No at index 1, and anything else shows Yes at
                        // index 2.
                        case "suppresszerovaluecodes":
                            if (s.InnerText == "1")
                            {
                                cmbValueCodes.SelectedIndex = 1;
                            }
                            else
                            {
                                cmbValueCodes.SelectedIndex = 2;
                            }
                            break;
                        case "usefirstdateofserviceadmission":
                            if (s.InnerText == "1")
                            {
                                cmbAdmissionDate.SelectedIndex = 2;
                            }
                            else
                            {
                                cmbAdmissionDate.SelectedIndex = 1;
                            }
                            break;
                        case "addcoinsuranceancillary":
                            if (s.InnerText == "1")
                            {
                                cmbCoinsAnc.SelectedIndex = 2;
                            }
                            else
                            {
                                cmbCoinsAnc.SelectedIndex = 1;
                            }
                            break;
                        case "suppressadmissiondiag":
                            if (s.InnerText == "1")
                            {
                                cmbSuppressAdminDiag.SelectedIndex = 2;
                            }
                            else
                            {
                                cmbSuppressAdminDiag.SelectedIndex = 1;
                            }
                            break;
                        case "addresidentialoccspan":
                            if (s.InnerText == "1")
                            {
                                cmbResidentialOccSpan.SelectedIndex = 2;
                            }
                            else
                            {
                                cmbResidentialOccSpan.SelectedIndex = 1;
                            }
                            break;
                        case "addbenefitexhaust":
                            if (s.InnerText == "1")
                            {
                                cmbBenefitsExhaust.SelectedIndex = 2;
                            }
                            else
                            {
                                cmbBenefitsExhaust.SelectedIndex = 1;
                            }
                            break;
                        case "useleveldesc":
                            if (s.InnerText == "1")
                            {
                                cmbUseLevelDesc.SelectedIndex = 2;
                            }
                            else
                            {
                                cmbUseLevelDesc.SelectedIndex = 1;
                            }
                            break;
                        case "suppressduplicateocccode":
                            if (s.InnerText == "1")
                            {
                                cmbSupressDuplicateOccurenceCode.SelectedIndex = 2;
                            }
                            else
                            {
                                cmbSupressDuplicateOccurenceCode.SelectedIndex = 1;
                            }
                            break;
                        case "dailyunitsfortherapy":
                            if (s.InnerText == "1")
                            {
                                cmbDailyUnitsTherapy.SelectedIndex = 2;
                            }
                            else
                            {
                                cmbDailyUnitsTherapy.SelectedIndex = 1;
                            }
                            break;
                        case "spanmonths":
                            if (s.InnerText == "1")
                            {
                                cmbSpanMonths.SelectedIndex = 2;
                            }
                            else
                            {
                                cmbSpanMonths.SelectedIndex = 1;
                            }
                            break;
                        case "showloadays":
                            if (s.InnerText == "1")
                            {
                                cmbShowLOADays.SelectedIndex = 2;
                            }
                            else
                            {
                                cmbShowLOADays.SelectedIndex = 1;
                            }
                            break;
                        case "suppresszeroitems":
                            if (s.InnerText == "1")
                            {
                                cmbSuppressZero.SelectedIndex = 2;
                            }
                            else
                            {
                                cmbSuppressZero.SelectedIndex = 1;
                            }
                            break;

                        case "monthlyincomevaluecode":
                            // An empty element leaves the text blank, as ClearUI set it.
                            if (s.InnerText.Length > 0)
                            {
                                // The stored code is shown without being checked again. Only
                                // isValid checks it, and only when saving.
                                txtMonthlyIncome.Text = s.InnerText;
                            }
                            break;

                        case "includetreatmentauthorizationcode":
                            // Stored values are shifted by one against the combo: 0 is First
                            // (index 1), 1 is Last (index 2) and 2 is Split (index 3). Any unknown
                            // value falls back to Last.
                            switch (s.InnerText)
                            {
                                case "0":
                                    cmbIncludeTreatmentAuthorizationCode.SelectedIndex = 1;
                                    break;
                                case "2":
                                    cmbIncludeTreatmentAuthorizationCode.SelectedIndex = 3;
                                    break;
                                case "1":
                                default:
                                    cmbIncludeTreatmentAuthorizationCode.SelectedIndex = 2;
                                    break;
                            }
                            break;

                    }
                }
            }
            else
            {
                // Shown when no override could be parsed, so the user knows the values on screen
                // come from ClearUI.
                label17.Visible = true;
                label18.Visible = true;
            }
			
		}

		/// <summary>
		/// Rebuilds nParams from scratch with every parameter, so a saved override always states
		/// all values, not only the changed ones. For the Yes/No and price combos, a blank at index
		/// 0 is written the same as index 1.
		/// </summary>
		private void ReadUI()
		{
			// revenue code check
			nParams="";

			// Index 1 or 2 is written as that number, such as "Insurance sub-plan" giving 1. Index
			// 0 and -1 both write 0, which PopulateUI reads back as index 0.
			if (cmbRevenueCode.SelectedIndex > 0)
			{
				nParams=nParams + "<Param name=\"revenuecodetype\">" + cmbRevenueCode.SelectedIndex.ToString() + "</Param>";
			}
			else
			{
				nParams=nParams + "<Param name=\"revenuecodetype\">0" + "</Param>";
			}


            // Index 1 (No) sets hiderugline, index 3 sets showancillaryrug, and index 2 or a blank
            // writes both as 0. The two are always written together, with hiderugline first.
            if (cmbRUGSLine.SelectedIndex == 1)
            {
            	nParams += "<Param name=\"hiderugline\">1</Param><Param name=\"showancillaryrug\">0</Param>";
            }
            else if (cmbRUGSLine.SelectedIndex == 3)
            {
                nParams += "<Param name=\"hiderugline\">0</Param><Param name=\"showancillaryrug\">1</Param>";
            }
            else
            {
                nParams += "<Param name=\"hiderugline\">0</Param><Param name=\"showancillaryrug\">0</Param>";
            }
			 
			// bed price check
			if (cmbBedPrice.SelectedIndex == 2)
			{
				nParams += "<Param name=\"bedreimburse\">1</Param>";
			}
			else
			{
				nParams += "<Param name=\"bedreimburse\">0</Param>";
			} 

			// ancillary price check
			if (cmbAncillaryPrice.SelectedIndex == 2)
			{
				nParams += "<Param name=\"ancreimburse\">1</Param>";
			}
			else
			{
				nParams += "<Param name=\"ancreimburse\">0</Param>";
			}

			// coinsurance charges included in price check
			if (cmbCoinsuranceCharge.SelectedIndex == 2)
			{
				nParams += "<Param name=\"addcoinsurance\">1</Param>";
			}
			else
			{
				nParams += "<Param name=\"addcoinsurance\">0</Param>";
			} 

			// use payor provider field check
			if (cmbPayorProvider.SelectedIndex == 2)
			{
				nParams += "<Param name=\"usepayorproviderid\">1</Param>";
			}
			else
			{
				nParams += "<Param name=\"usepayorproviderid\">0</Param>";
			} 

			// ARD occurence code field check
			if (cmbARD.SelectedIndex == 2)
			{
				nParams += "<Param name=\"ardocccode\">1</Param>";
			}
			else
			{
				nParams += "<Param name=\"ardocccode\">0</Param>";
			}

			// Use Revenue Code Total field check
			if (cmbRevCodeTotal.SelectedIndex == 2)
			{
				nParams += "<Param name=\"revcodetotal\">1</Param>";
			}
			else
			{
				nParams += "<Param name=\"revcodetotal\">0</Param>";
			}

			// Use Add Benefit Exhaust field check
			if (cmbBenefitsExhaust.SelectedIndex == 2)
			{
				nParams += "<Param name=\"addbenefitexhaust\">1</Param>";
			}
			else
			{
				nParams += "<Param name=\"addbenefitexhaust\">0</Param>";
			}

			// Use Death Occurence Code field check
			if (cmbDeathCode.SelectedIndex == 2)
			{
				nParams += "<Param name=\"deathocccode\">1</Param>";
			}
			else
			{
				nParams += "<Param name=\"deathocccode\">0</Param>";
			}
			
			// Use Use First Date of Service for Admission field check
			if (cmbAdmissionDate.SelectedIndex == 2)
			{
				nParams += "<Param name=\"usefirstdateofserviceadmission\">1</Param>";
			}
			else
			{
				nParams += "<Param name=\"usefirstdateofserviceadmission\">0</Param>";
			}

			// Suppress zero value code field check
			if (cmbValueCodes.SelectedIndex == 2)
			{
				nParams += "<Param name=\"suppresszerovaluecodes\">0</Param>";
			}
			else
			{
				nParams += "<Param name=\"suppresszerovaluecodes\">1</Param>";
			}

			// Use Add Coinsurance on Ancillary Only Claim field check
			if (cmbCoinsAnc.SelectedIndex == 2)
			{
				nParams += "<Param name=\"addcoinsuranceancillary\">1</Param>";
			}
			else
			{
				nParams += "<Param name=\"addcoinsuranceancillary\">0</Param>";
			}

			// Show MaineCare LTC Span check
			if (cmbResidentialOccSpan.SelectedIndex == 2)
			{
				nParams += "<Param name=\"addresidentialoccspan\">1</Param>";
			}
			else
			{
				nParams += "<Param name=\"addresidentialoccspan\">0</Param>";
			}

			// Suppress Admission Diag check
			if (cmbSuppressAdminDiag.SelectedIndex == 2)
			{
				nParams += "<Param name=\"suppressadmissiondiag\">1</Param>";
			}
			else
			{
				nParams += "<Param name=\"suppressadmissiondiag\">0</Param>";
			}

			// Use Level Description check
			if (cmbUseLevelDesc.SelectedIndex == 2)
			{
				nParams += "<Param name=\"useleveldesc\">1</Param>";
			}
			else
			{
				nParams += "<Param name=\"useleveldesc\">0</Param>";
			}

			// Suppress Duplicate Occurrence Code check
			if (cmbSupressDuplicateOccurenceCode.SelectedIndex == 2)
			{
				nParams += "<Param name=\"suppressduplicateocccode\">1</Param>";
			}
			else
			{
				nParams += "<Param name=\"suppressduplicateocccode\">0</Param>";
			}
			
			// Daily units for therapy check
			if (cmbDailyUnitsTherapy.SelectedIndex == 2)
			{
				nParams += "<Param name=\"dailyunitsfortherapy\">1</Param>";
			}
			else
			{
				nParams += "<Param name=\"dailyunitsfortherapy\">0</Param>";
			}

			// Span Months check
			if (cmbSpanMonths.SelectedIndex == 2)
			{
				nParams += "<Param name=\"spanmonths\">1</Param>";
			}
			else
			{
				nParams += "<Param name=\"spanmonths\">0</Param>";
			}

			// Show LOA Days check
			if (cmbShowLOADays.SelectedIndex == 2)
			{
				nParams += "<Param name=\"showloadays\">1</Param>";
			}
			else
			{
				nParams += "<Param name=\"showloadays\">0</Param>";
			}

			// Supress zero Items check
			if (cmbSuppressZero.SelectedIndex == 2)
			{
				nParams += "<Param name=\"suppresszeroitems\">1</Param>";
			}
			else
			{
				nParams += "<Param name=\"suppresszeroitems\">0</Param>";
			}
			
			// Monthly Income ValueCode
			if (txtMonthlyIncome.Text.Length > 0)
			{
				nParams += "<Param name=\"monthlyincomevaluecode\">" + txtMonthlyIncome.Text + "</Param>";
			}
			else
			{
				// A blank code is kept as an empty element, which PopulateUI reads back as no
				// value.
				nParams += "<Param name=\"monthlyincomevaluecode\"/>";
			}

			// Treatment Authorization Code
			switch (cmbIncludeTreatmentAuthorizationCode.SelectedIndex)
			{
				case 1:
					nParams += "<Param name=\"includetreatmentauthorizationcode\">0</Param>";
					break;
				case 3:
					nParams += "<Param name=\"includetreatmentauthorizationcode\">2</Param>";
					break;
				case 2:
				default:
					nParams += "<Param name=\"includetreatmentauthorizationcode\">1</Param>";
					break;
			}

		}

		/// <summary>
		/// Save is enabled only while EditMode is true, because ToggleUI ties btnSave.Enabled to
		/// it.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// When validation fails, isValid has already shown its message. Nothing is sent and
			// the form stays in edit mode.
			if (isValid())
			{
				// nParams must be rebuilt right before the update, so that it reflects the
				// controls at the moment Save is pressed.
				ReadUI();
				Velreto.Server.Maintenance server = new Velreto.Server.Maintenance();
				// The ID returned by the server replaces ClaimFormPayorOverrideID. A save that
				// started at 0 therefore sends the returned ID on the next save from this form.
				ClaimFormPayorOverrideID = server.ClaimFormPayorOverride_Update(ClaimFormPayorOverrideID, xClaimFormID, PayorID, nParams, sContext.GenerateKey());
				// Reloads the overrides so that switching claim forms shows the stored values.
				ds = server.ClaimFormPayorOverride_Select(PayorID, sContext.GenerateKey());
				// After a save the controls keep the values just saved. dr is not reassigned here,
				// and the reloaded ds is read the next time ResetData runs.
				EditMode = false;
                // Hides the defaults note, since the values shown are now stored.
                label17.Visible = false;
                label18.Visible = false;
				// Switches the controls back to read-only and enables Edit and the claim form
				// selector again.
				ToggleUI();
			}
		}

		/// <summary>
		/// Checks only the monthly income code. A blank code is valid and returns true.
		/// </summary>
		private bool isValid()
		{
			bool bIsValid = true;

			if (txtMonthlyIncome.Text.Length > 0)
			{
				// A blank is allowed. Otherwise the text must be one or two ASCII letters or
				// digits: "8" and "A1" pass, "A-" fails. The text box MaxLength of 2 already
				// limits the length.
				string sPattern = "^[a-zA-Z0-9]{1,2}$";
				// The anchors make the whole text match, so "A1 " with a trailing space fails.
				if (!Regex.IsMatch(txtMonthlyIncome.Text, sPattern))
				{
					bIsValid = false;
					MessageBox.Show("Invalid Monthly Income Value Code", "Please Correct the following Error(s):");
				}
			}
			return bIsValid;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Closes without reading the controls, so unsaved edits are lost. Earlier saves are
			// already on the server.
			this.Close();
		}

		/// <summary>
		/// Changes made during Initialize are ignored. In edit mode, the data reloads only if the
		/// user agrees to discard the edits.
		/// </summary>
		private void cmbClaimForms_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!inInit)
			{
				if (EditMode)
				{
					// Answering No leaves EditMode and the edited values as they are, with no
					// reload.
					if (DialogResult.Yes == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
					{
						EditMode=false;
						ToggleUI();
						ResetData();
					}
				}
				else
				{
					ResetData();
				}
			}
		}

		/// <summary>
		/// Reloads the screen for the claim form now selected. Exactly one override row counts as
		/// an override. None or several show the defaults with ClaimFormPayorOverrideID set to 0,
		/// so the next save sends 0.
		/// </summary>
		private void ResetData()
		{
			// The combo is bound to dtClaimForms, so SelectedItem is a DataRowView.
			DataRowView drv=(DataRowView)cmbClaimForms.SelectedItem;
			xClaimFormID = Convert.ToInt32(drv["xClaimFormID"]);
			DataRow[] drResult;
			// Looks in the dataset as last loaded, which is the reload after the latest save, so a
			// just-saved override is found here.
			drResult = ds.Tables["ClaimFormPayorOverride"].Select("xClaimFormID = " + xClaimFormID);
			if (drResult.Length == 1)
			{
				dr = drResult[0];
				ClaimFormPayorOverrideID = Convert.ToInt32(dr["ClaimFormPayorOverrideID"]);
				// Runs the same defaults-then-overlay order as Initialize, so parameters missing
				// from the stored override show their defaults.
				ClearUI();
				PopulateUI();
			}
			else
			{
				ClaimFormPayorOverrideID = 0;
				// The defaults are shown without calling PopulateUI, so the note labels are set
				// here directly. The earlier dr is not read on this path.
				ClearUI();
                label17.Visible = true;
                label18.Visible = true;
			}
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// Only turns on editing. Values are not reloaded, so the user edits what is on screen.
			EditMode = true;
			ToggleUI();
		}

		private void ToggleUI()
		{
			// Save and every override input follow EditMode. Edit and the claim form selector
			// follow its inverse, so exactly one of Edit and Save is enabled.
			btnSave.Enabled = EditMode;
			btnEdit.Enabled = !EditMode;
			cmbRUGSLine.Enabled = EditMode;
			cmbCoinsuranceCharge.Enabled = EditMode;
			cmbBedPrice.Enabled = EditMode;
			cmbAncillaryPrice.Enabled = EditMode;
			cmbPayorProvider.Enabled = EditMode;
			cmbARD.Enabled = EditMode;
			cmbRevCodeTotal.Enabled = EditMode;
			cmbDeathCode.Enabled = EditMode;
			cmbValueCodes.Enabled = EditMode;
			cmbAdmissionDate.Enabled = EditMode;
			cmbRevenueCode.Enabled = EditMode;
			cmbCoinsAnc.Enabled = EditMode;
			cmbResidentialOccSpan.Enabled = EditMode;
			cmbSuppressAdminDiag.Enabled = EditMode;
			cmbBenefitsExhaust.Enabled = EditMode;
			// The claim form selector is disabled while editing, so unsaved edits cannot be
			// carried over to another form.
			cmbClaimForms.Enabled = !EditMode;
			cmbUseLevelDesc.Enabled = EditMode;
			cmbSupressDuplicateOccurenceCode.Enabled = EditMode;
			cmbDailyUnitsTherapy.Enabled = EditMode;
			cmbSpanMonths.Enabled =EditMode;
			cmbShowLOADays.Enabled = EditMode;
			cmbSuppressZero.Enabled = EditMode;
			// The monthly income text box follows EditMode too. txtPayorName is not toggled,
			// because the designer makes it read-only.
			txtMonthlyIncome.Enabled = EditMode;
			cmbIncludeTreatmentAuthorizationCode.Enabled = EditMode;
		}

		/// <summary>
		/// Attached to label26's Click event in InitializeComponent. The body is empty, so a click
		/// on the label does nothing.
		/// </summary>
		private void label26_Click(object sender, EventArgs e)
		{

		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only when called through Dispose, not from a
			// finalizer.
			if( disposing )
			{
				// InitializeComponent never assigns components, so this check is what keeps the
				// call from running on null.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base form is disposed in both paths, which releases the window handle and the
			// child controls.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.txtPayorName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbIncludeTreatmentAuthorizationCode = new Velreto.Client.Common.CustomComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtMonthlyIncome = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cmbSuppressZero = new Velreto.Client.Common.CustomComboBox();
            this.cmbShowLOADays = new Velreto.Client.Common.CustomComboBox();
            this.cmbSpanMonths = new Velreto.Client.Common.CustomComboBox();
            this.cmbDailyUnitsTherapy = new Velreto.Client.Common.CustomComboBox();
            this.cmbSupressDuplicateOccurenceCode = new Velreto.Client.Common.CustomComboBox();
            this.cmbUseLevelDesc = new Velreto.Client.Common.CustomComboBox();
            this.cmbBenefitsExhaust = new Velreto.Client.Common.CustomComboBox();
            this.cmbResidentialOccSpan = new Velreto.Client.Common.CustomComboBox();
            this.cmbSuppressAdminDiag = new Velreto.Client.Common.CustomComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbCoinsAnc = new Velreto.Client.Common.CustomComboBox();
            this.cmbAncillaryPrice = new Velreto.Client.Common.CustomComboBox();
            this.cmbBedPrice = new Velreto.Client.Common.CustomComboBox();
            this.cmbValueCodes = new Velreto.Client.Common.CustomComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbPayorProvider = new Velreto.Client.Common.CustomComboBox();
            this.cmbRUGSLine = new Velreto.Client.Common.CustomComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbAdmissionDate = new Velreto.Client.Common.CustomComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbDeathCode = new Velreto.Client.Common.CustomComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbRevCodeTotal = new Velreto.Client.Common.CustomComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbARD = new Velreto.Client.Common.CustomComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbCoinsuranceCharge = new Velreto.Client.Common.CustomComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbRevenueCode = new Velreto.Client.Common.CustomComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbClaimForms = new Velreto.Client.Common.CustomComboBox();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPayorName
            // 
            this.txtPayorName.Location = new System.Drawing.Point(101, 12);
            this.txtPayorName.Name = "txtPayorName";
            this.txtPayorName.ReadOnly = true;
            this.txtPayorName.Size = new System.Drawing.Size(235, 20);
            this.txtPayorName.TabIndex = 28;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(373, 14);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(67, 16);
            this.label12.TabIndex = 29;
            this.label12.Text = "Claim Form";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(15, 15);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 16);
            this.label13.TabIndex = 31;
            this.label13.Text = "Payor or Plan:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.cmbIncludeTreatmentAuthorizationCode);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.txtMonthlyIncome);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.cmbSuppressZero);
            this.groupBox1.Controls.Add(this.cmbShowLOADays);
            this.groupBox1.Controls.Add(this.cmbSpanMonths);
            this.groupBox1.Controls.Add(this.cmbDailyUnitsTherapy);
            this.groupBox1.Controls.Add(this.cmbSupressDuplicateOccurenceCode);
            this.groupBox1.Controls.Add(this.cmbUseLevelDesc);
            this.groupBox1.Controls.Add(this.cmbBenefitsExhaust);
            this.groupBox1.Controls.Add(this.cmbResidentialOccSpan);
            this.groupBox1.Controls.Add(this.cmbSuppressAdminDiag);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.cmbCoinsAnc);
            this.groupBox1.Controls.Add(this.cmbAncillaryPrice);
            this.groupBox1.Controls.Add(this.cmbBedPrice);
            this.groupBox1.Controls.Add(this.cmbValueCodes);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cmbPayorProvider);
            this.groupBox1.Controls.Add(this.cmbRUGSLine);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmbAdmissionDate);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbDeathCode);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbRevCodeTotal);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbARD);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbCoinsuranceCharge);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbRevenueCode);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Location = new System.Drawing.Point(4, 39);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(673, 360);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Overrides";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(33, 318);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(224, 16);
            this.label27.TabIndex = 72;
            this.label27.Text = "Include Treatment Authorization Code:";
            // 
            // cmbIncludeTreatmentAuthorizationCode
            // 
            this.cmbIncludeTreatmentAuthorizationCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbIncludeTreatmentAuthorizationCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIncludeTreatmentAuthorizationCode.Items.AddRange(new object[] {
            "",
            "First",
            "Last",
            "Split"});
            this.cmbIncludeTreatmentAuthorizationCode.Location = new System.Drawing.Point(263, 315);
            this.cmbIncludeTreatmentAuthorizationCode.Name = "cmbIncludeTreatmentAuthorizationCode";
            this.cmbIncludeTreatmentAuthorizationCode.Size = new System.Drawing.Size(69, 21);
            this.cmbIncludeTreatmentAuthorizationCode.TabIndex = 73;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(359, 291);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(235, 18);
            this.label26.TabIndex = 71;
            this.label26.Text = "Monthly Income Value Code:";
            this.label26.Click += new System.EventHandler(this.label26_Click);
            // 
            // txtMonthlyIncome
            // 
            this.txtMonthlyIncome.Location = new System.Drawing.Point(600, 288);
            this.txtMonthlyIncome.MaxLength = 2;
            this.txtMonthlyIncome.Name = "txtMonthlyIncome";
            this.txtMonthlyIncome.Size = new System.Drawing.Size(62, 20);
            this.txtMonthlyIncome.TabIndex = 70;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(33, 291);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(163, 16);
            this.label25.TabIndex = 68;
            this.label25.Text = "Suppress Zero Items:";
            // 
            // cmbSuppressZero
            // 
            this.cmbSuppressZero.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSuppressZero.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSuppressZero.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
            this.cmbSuppressZero.Location = new System.Drawing.Point(263, 288);
            this.cmbSuppressZero.Name = "cmbSuppressZero";
            this.cmbSuppressZero.Size = new System.Drawing.Size(69, 21);
            this.cmbSuppressZero.TabIndex = 69;
            // 
            // cmbShowLOADays
            // 
            this.cmbShowLOADays.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbShowLOADays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShowLOADays.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
            this.cmbShowLOADays.Location = new System.Drawing.Point(600, 261);
            this.cmbShowLOADays.Name = "cmbShowLOADays";
            this.cmbShowLOADays.Size = new System.Drawing.Size(62, 21);
            this.cmbShowLOADays.TabIndex = 67;
            // 
            // cmbSpanMonths
            // 
            this.cmbSpanMonths.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSpanMonths.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpanMonths.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
            this.cmbSpanMonths.Location = new System.Drawing.Point(600, 235);
            this.cmbSpanMonths.Name = "cmbSpanMonths";
            this.cmbSpanMonths.Size = new System.Drawing.Size(62, 21);
            this.cmbSpanMonths.TabIndex = 65;
            // 
            // cmbDailyUnitsTherapy
            // 
            this.cmbDailyUnitsTherapy.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDailyUnitsTherapy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDailyUnitsTherapy.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
            this.cmbDailyUnitsTherapy.Location = new System.Drawing.Point(600, 208);
            this.cmbDailyUnitsTherapy.Name = "cmbDailyUnitsTherapy";
            this.cmbDailyUnitsTherapy.Size = new System.Drawing.Size(62, 21);
            this.cmbDailyUnitsTherapy.TabIndex = 63;
            // 
            // cmbSupressDuplicateOccurenceCode
            // 
            this.cmbSupressDuplicateOccurenceCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSupressDuplicateOccurenceCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSupressDuplicateOccurenceCode.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
            this.cmbSupressDuplicateOccurenceCode.Location = new System.Drawing.Point(600, 181);
            this.cmbSupressDuplicateOccurenceCode.Name = "cmbSupressDuplicateOccurenceCode";
            this.cmbSupressDuplicateOccurenceCode.Size = new System.Drawing.Size(62, 21);
            this.cmbSupressDuplicateOccurenceCode.TabIndex = 61;
            // 
            // cmbUseLevelDesc
            // 
            this.cmbUseLevelDesc.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbUseLevelDesc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUseLevelDesc.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
            this.cmbUseLevelDesc.Location = new System.Drawing.Point(600, 154);
            this.cmbUseLevelDesc.Name = "cmbUseLevelDesc";
            this.cmbUseLevelDesc.Size = new System.Drawing.Size(62, 21);
            this.cmbUseLevelDesc.TabIndex = 59;
            // 
            // cmbBenefitsExhaust
            // 
            this.cmbBenefitsExhaust.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBenefitsExhaust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBenefitsExhaust.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
            this.cmbBenefitsExhaust.Location = new System.Drawing.Point(600, 127);
            this.cmbBenefitsExhaust.Name = "cmbBenefitsExhaust";
            this.cmbBenefitsExhaust.Size = new System.Drawing.Size(62, 21);
            this.cmbBenefitsExhaust.TabIndex = 57;
            // 
            // cmbResidentialOccSpan
            // 
            this.cmbResidentialOccSpan.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbResidentialOccSpan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResidentialOccSpan.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
            this.cmbResidentialOccSpan.Location = new System.Drawing.Point(263, 234);
            this.cmbResidentialOccSpan.Name = "cmbResidentialOccSpan";
            this.cmbResidentialOccSpan.Size = new System.Drawing.Size(69, 21);
            this.cmbResidentialOccSpan.TabIndex = 55;
            // 
            // cmbSuppressAdminDiag
            // 
            this.cmbSuppressAdminDiag.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSuppressAdminDiag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSuppressAdminDiag.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
            this.cmbSuppressAdminDiag.Location = new System.Drawing.Point(263, 208);
            this.cmbSuppressAdminDiag.Name = "cmbSuppressAdminDiag";
            this.cmbSuppressAdminDiag.Size = new System.Drawing.Size(69, 21);
            this.cmbSuppressAdminDiag.TabIndex = 54;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(33, 237);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(244, 19);
            this.label16.TabIndex = 53;
            this.label16.Text = "MaineCare LTC Span (Code 74)";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(33, 211);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(244, 19);
            this.label15.TabIndex = 52;
            this.label15.Text = "Suppress Admission Diagnosis:";
            // 
            // cmbCoinsAnc
            // 
            this.cmbCoinsAnc.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCoinsAnc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCoinsAnc.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
            this.cmbCoinsAnc.Location = new System.Drawing.Point(263, 181);
            this.cmbCoinsAnc.Name = "cmbCoinsAnc";
            this.cmbCoinsAnc.Size = new System.Drawing.Size(69, 21);
            this.cmbCoinsAnc.TabIndex = 51;
            // 
            // cmbAncillaryPrice
            // 
            this.cmbAncillaryPrice.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAncillaryPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAncillaryPrice.Items.AddRange(new object[] {
            "",
            "List",
            "Reimburse"});
            this.cmbAncillaryPrice.Location = new System.Drawing.Point(600, 100);
            this.cmbAncillaryPrice.Name = "cmbAncillaryPrice";
            this.cmbAncillaryPrice.Size = new System.Drawing.Size(62, 21);
            this.cmbAncillaryPrice.TabIndex = 49;
            // 
            // cmbBedPrice
            // 
            this.cmbBedPrice.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBedPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBedPrice.Items.AddRange(new object[] {
            "",
            "List",
            "Reimburse"});
            this.cmbBedPrice.Location = new System.Drawing.Point(600, 73);
            this.cmbBedPrice.Name = "cmbBedPrice";
            this.cmbBedPrice.Size = new System.Drawing.Size(62, 21);
            this.cmbBedPrice.TabIndex = 47;
            // 
            // cmbValueCodes
            // 
            this.cmbValueCodes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbValueCodes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValueCodes.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
            this.cmbValueCodes.Location = new System.Drawing.Point(600, 46);
            this.cmbValueCodes.Name = "cmbValueCodes";
            this.cmbValueCodes.Size = new System.Drawing.Size(62, 21);
            this.cmbValueCodes.TabIndex = 45;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(33, 76);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 16);
            this.label8.TabIndex = 42;
            this.label8.Text = "Payor Provider ID:";
            // 
            // cmbPayorProvider
            // 
            this.cmbPayorProvider.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPayorProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPayorProvider.Items.AddRange(new object[] {
            "",
            "Use Payor ID",
            "Use Receiver ID"});
            this.cmbPayorProvider.Location = new System.Drawing.Point(168, 73);
            this.cmbPayorProvider.Name = "cmbPayorProvider";
            this.cmbPayorProvider.Size = new System.Drawing.Size(164, 21);
            this.cmbPayorProvider.TabIndex = 43;
            // 
            // cmbRUGSLine
            // 
            this.cmbRUGSLine.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRUGSLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRUGSLine.Items.AddRange(new object[] {
            "",
            "No",
            "Yes - In Bed",
            "Yes - In Bed & Ancillary Only"});
            this.cmbRUGSLine.Location = new System.Drawing.Point(473, 19);
            this.cmbRUGSLine.Name = "cmbRUGSLine";
            this.cmbRUGSLine.Size = new System.Drawing.Size(189, 21);
            this.cmbRUGSLine.TabIndex = 41;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(33, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(112, 16);
            this.label6.TabIndex = 38;
            this.label6.Text = "Admission Date:";
            // 
            // cmbAdmissionDate
            // 
            this.cmbAdmissionDate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAdmissionDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdmissionDate.Items.AddRange(new object[] {
            "",
            "Use Admission Date",
            "Use First Date of Service"});
            this.cmbAdmissionDate.Location = new System.Drawing.Point(168, 46);
            this.cmbAdmissionDate.Name = "cmbAdmissionDate";
            this.cmbAdmissionDate.Size = new System.Drawing.Size(164, 21);
            this.cmbAdmissionDate.TabIndex = 39;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(33, 264);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(163, 16);
            this.label5.TabIndex = 36;
            this.label5.Text = "Death Occurrence Code (55):";
            // 
            // cmbDeathCode
            // 
            this.cmbDeathCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDeathCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeathCode.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
            this.cmbDeathCode.Location = new System.Drawing.Point(263, 261);
            this.cmbDeathCode.Name = "cmbDeathCode";
            this.cmbDeathCode.Size = new System.Drawing.Size(69, 21);
            this.cmbDeathCode.TabIndex = 37;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(33, 157);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(194, 16);
            this.label4.TabIndex = 34;
            this.label4.Text = "Revenue Code Total (0001) Line:";
            // 
            // cmbRevCodeTotal
            // 
            this.cmbRevCodeTotal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRevCodeTotal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRevCodeTotal.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
            this.cmbRevCodeTotal.Location = new System.Drawing.Point(263, 154);
            this.cmbRevCodeTotal.Name = "cmbRevCodeTotal";
            this.cmbRevCodeTotal.Size = new System.Drawing.Size(69, 21);
            this.cmbRevCodeTotal.TabIndex = 35;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(33, 130);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(194, 16);
            this.label3.TabIndex = 32;
            this.label3.Text = "Use ARD Occurrence Code:";
            // 
            // cmbARD
            // 
            this.cmbARD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbARD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbARD.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
            this.cmbARD.Location = new System.Drawing.Point(263, 127);
            this.cmbARD.Name = "cmbARD";
            this.cmbARD.Size = new System.Drawing.Size(69, 21);
            this.cmbARD.TabIndex = 33;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(33, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(207, 16);
            this.label2.TabIndex = 30;
            this.label2.Text = "Coinsurance charges included in price:";
            // 
            // cmbCoinsuranceCharge
            // 
            this.cmbCoinsuranceCharge.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCoinsuranceCharge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCoinsuranceCharge.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
            this.cmbCoinsuranceCharge.Location = new System.Drawing.Point(263, 100);
            this.cmbCoinsuranceCharge.Name = "cmbCoinsuranceCharge";
            this.cmbCoinsuranceCharge.Size = new System.Drawing.Size(69, 21);
            this.cmbCoinsuranceCharge.TabIndex = 31;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(33, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 16);
            this.label1.TabIndex = 28;
            this.label1.Text = "Revenue Code Field:";
            // 
            // cmbRevenueCode
            // 
            this.cmbRevenueCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRevenueCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRevenueCode.Items.AddRange(new object[] {
            "Default revenue codes",
            "Insurance sub-plan",
            "Evercare"});
            this.cmbRevenueCode.Location = new System.Drawing.Point(168, 19);
            this.cmbRevenueCode.Name = "cmbRevenueCode";
            this.cmbRevenueCode.Size = new System.Drawing.Size(164, 21);
            this.cmbRevenueCode.TabIndex = 29;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(33, 184);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(244, 19);
            this.label14.TabIndex = 50;
            this.label14.Text = "Add Ancillary charges to coinsurance claim:";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(359, 238);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(212, 19);
            this.label23.TabIndex = 64;
            this.label23.Text = "Allow Claims to Span Multiple Months:";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(359, 211);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(212, 19);
            this.label22.TabIndex = 62;
            this.label22.Text = "Use Daily Units for Therapy Charges:";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(359, 157);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(212, 19);
            this.label20.TabIndex = 58;
            this.label20.Text = "Use Level Revenue Description:";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(359, 130);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(163, 19);
            this.label19.TabIndex = 56;
            this.label19.Text = "Add Benefits Exhaust:";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(359, 103);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(163, 16);
            this.label11.TabIndex = 48;
            this.label11.Text = "Ancillary Price:";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(359, 76);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(163, 16);
            this.label10.TabIndex = 46;
            this.label10.Text = "Bed Price:";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(359, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(163, 16);
            this.label9.TabIndex = 44;
            this.label9.Text = "Display 0 Value Codes:";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(359, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(163, 16);
            this.label7.TabIndex = 40;
            this.label7.Text = "Include RUGS Line:";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(359, 184);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(212, 19);
            this.label21.TabIndex = 60;
            this.label21.Text = "Suppress Duplicate Occurrence Code:";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(359, 264);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(235, 18);
            this.label24.TabIndex = 66;
            this.label24.Text = "Report LOA Days:";
            // 
            // cmbClaimForms
            // 
            this.cmbClaimForms.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbClaimForms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClaimForms.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
            this.cmbClaimForms.Location = new System.Drawing.Point(446, 11);
            this.cmbClaimForms.Name = "cmbClaimForms";
            this.cmbClaimForms.Size = new System.Drawing.Size(220, 21);
            this.cmbClaimForms.TabIndex = 30;
            this.cmbClaimForms.SelectedIndexChanged += new System.EventHandler(this.cmbClaimForms_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(597, 405);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(511, 405);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_24";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(12, 405);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnEdit.ReadOnlyDisabled = false;
            this.btnEdit.Size = new System.Drawing.Size(80, 32);
            this.btnEdit.TabIndex = 33;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(99, 406);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(269, 13);
            this.label17.TabIndex = 34;
            this.label17.Text = "NOTE: The values shown are system defaults,";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(99, 421);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(216, 13);
            this.label18.TabIndex = 35;
            this.label18.Text = "this panel has not yet been modified.";
            // 
            // FormClaimParameterOverrides
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(686, 439);
            this.ControlBox = false;
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cmbClaimForms);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtPayorName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "FormClaimParameterOverrides";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Claim Form Overrides";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
