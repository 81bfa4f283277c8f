/*
 * Resets, closes, cancels and validates the claim-override editing panel. ClearUI blanks every
 * text and date box and moves the pick lists to their first entry. The Close and Cancel handlers
 * either raise OnCloseForm or, after a confirmation, call PopulateUI and then DisableUI. IsValid
 * runs every field check in turn, collects all failures into one message and shows it once. Along
 * the way it stores the server ids of the typed diagnosis codes in the xDiag and xReasonDiag
 * fields. CheckMoneyBox is the shared amount test that IsValid applies to each value amount and
 * prior payment box.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Velreto.Client.Common;
using Velreto.Server;
using Velreto.ServerProxy;

namespace Velreto.Client.Census
{
    public partial class PanelOverrideInsEdit : CustomUserControl, iOverridePanel
    {
        /// <summary>
        /// Puts every input back to an empty state: text and date boxes get an empty string and
        /// pick lists go to index 0. Nothing is saved or reloaded here, and the xDiag and
        /// xReasonDiag fields that IsValid fills are not reset.
        /// </summary>
        private void ClearUI()
        {
            txtPatientControlNumber.Text = "";
            txtBillType.Text = "";
            txtReserveDays.Text = "";
            txtPatientName.Text = "";
            txtPatientFirst.Text = "";
            txtPatientMI.Text = "";
            dtpcBirthDate.Text = "";
            // These pick lists are set to their first item with no check, unlike the clinician
            // lists further down, which are guarded.
            cmbSex.SelectedIndex = 0;
            cmbMaritalStatus.SelectedIndex = 0;
            dtpcAdmissionDate.Text = "";
            txtAdmissionHour.Text = "";
            cmbAdmissionHour.SelectedIndex = 0;
            txtAdmissionType.Text = "";
            cmbAdmissionSource.SelectedIndex = 0;
            txtDischargeHour.Text = "";
            cmbDischargeHour.SelectedIndex = 0;
            cmbPatientStatus.SelectedIndex = 0;
            txtMedicalRecordNumber.Text = "";
            txtCondCode1.Text = "";
            txtCondCode2.Text = "";
            txtCondCode3.Text = "";
            txtCondCode4.Text = "";
            txtCondCode5.Text = "";
            txtCondCode6.Text = "";
            txtCondCode7.Text = "";
            txtOccCode1.Text = "";
            txtOccCode2.Text = "";
            txtOccCode3.Text = "";
            txtOccCode4.Text = "";
            txtOccCode5.Text = "";
            txtOccCode6.Text = "";
            txtOccCode7.Text = "";
            txtOccCode8.Text = "";
            dtpcOccCodeDate1.Text = "";
            dtpcOccCodeDate2.Text = "";
            dtpcOccCodeDate3.Text = "";
            dtpcOccCodeDate4.Text = "";
            dtpcOccCodeDate5.Text = "";
            dtpcOccCodeDate6.Text = "";
            dtpcOccCodeDate7.Text = "";
            dtpcOccCodeDate8.Text = "";
            txtOccSpanCode1.Text = "";
            txtOccSpanCode2.Text = "";
            dtpcOccSpanCodeDate1a.Text = "";
            dtpcOccSpanCodeDate1b.Text = "";
            dtpcOccSpanCodeDate2a.Text = "";
            dtpcOccSpanCodeDate2b.Text = "";
            txtValueCode1.Text = "";
            txtValueAmount1.Text = "";
            txtValueCode2.Text = "";
            txtValueAmount2.Text = "";
            txtValueCode3.Text = "";
            txtValueAmount3.Text = "";
            txtValueCode4.Text = "";
            txtValueAmount4.Text = "";
            txtValueCode5.Text = "";
            txtValueAmount5.Text = "";
            txtValueCode6.Text = "";
            txtValueAmount6.Text = "";
            txtValueCode7.Text = "";
            txtValueAmount7.Text = "";
            txtValueCode8.Text = "";
            txtValueAmount8.Text = "";
            txtValueCode9.Text = "";
            txtValueAmount9.Text = "";
            txtValueCode10.Text = "";
            txtValueAmount10.Text = "";
            txtValueCode11.Text = "";
            txtValueAmount11.Text = "";
            txtValueCode12.Text = "";
            txtValueAmount12.Text = "";
            txtPriInsuranceName.Text = "";
            txtSecInsuranceName.Text = "";
            txtTerInsuranceName.Text = "";
            txtPayorID1.Text = "";
            txtPayorID2.Text = "";
            txtPayorID3.Text = "";
            cmbSourceCode1.SelectedIndex = 0;
            cmbSourceCode2.SelectedIndex = 0;
            cmbSourceCode3.SelectedIndex = 0;
            cmbInsuranceCode1.SelectedIndex = 0;
            cmbInsuranceCode2.SelectedIndex = 0;
            cmbInsuranceCode3.SelectedIndex = 0;
            txtProviderNum1.Text = "";
            txtProviderNum2.Text = "";
            txtProviderNum3.Text = "";
            txtReleaseCertInd1.Text = "";
            txtReleaseCertInd2.Text = "";
            txtReleaseCertInd3.Text = "";
            txtBenefitCertInd1.Text = "";
            txtBenefitCertInd2.Text = "";
            txtBenefitCertInd3.Text = "";
            txtPriorPayment1.Text = "";
            txtPriorPayment2.Text = "";
            txtPriorPayment3.Text = "";
            txtPriorPayment4.Text = "";
            txtName1.Text = "";
            txtName2.Text = "";
            txtName3.Text = "";
            txtFirstName1.Text = "";
            txtFirstName2.Text = "";
            txtFirstName3.Text = "";
            txtMI1.Text = "";
            txtMI2.Text = "";
            txtMI3.Text = "";
            txtRelation1.Text = "";
            txtRelation2.Text = "";
            txtRelation3.Text = "";
            txtSSN1.Text = "";
            txtSSN2.Text = "";
            txtSSN3.Text = "";
            txtGroupName1.Text = "";
            txtGroupName2.Text = "";
            txtGroupName3.Text = "";
            txtGroupNum1.Text = "";
            txtGroupNum2.Text = "";
            txtGroupNum3.Text = "";
            txtDiagCode1.Text = "";
            txtDiagCode2.Text = "";
            txtDiagCode3.Text = "";
            txtDiagCode4.Text = "";
            txtDiagCode5.Text = "";
            txtDiagCode6.Text = "";
            txtDiagCode7.Text = "";
            txtDiagCode8.Text = "";
            txtDiagCode9.Text = "";
            txtDiagCode10.Text = "";
            // The 101 to 1010 boxes are a second set of diagnosis codes. IsValid tests them with
            // CheckICD10Code instead of the server lookup it uses for txtDiagCode1 to
            // txtDiagCode10.
            txtDiagCode101.Text = "";
            txtDiagCode102.Text = "";
            txtDiagCode103.Text = "";
            txtDiagCode104.Text = "";
            txtDiagCode105.Text = "";
            txtDiagCode106.Text = "";
            txtDiagCode107.Text = "";
            txtDiagCode108.Text = "";
            txtDiagCode109.Text = "";
            txtDiagCode1010.Text = "";
            //6 procs
            txtProcCode1.Text = "";
            txtProcCode2.Text = "";
            txtProcCode3.Text = "";
            txtProcCode4.Text = "";
            txtProcCode5.Text = "";
            txtProcCode6.Text = "";
            dtpcProcCodeDate1.Text = "";
            dtpcProcCodeDate2.Text = "";
            dtpcProcCodeDate3.Text = "";
            dtpcProcCodeDate4.Text = "";
            dtpcProcCodeDate5.Text = "";
            dtpcProcCodeDate6.Text = "";
            // The clinician lists are moved to their first item only when a data source is bound.
            // An unbound list keeps whatever selection it has.
            if (cmbClinician1.DataSource != null)
            {
                cmbClinician1.SelectedIndex = 0;
            }
            if (cmbClinician2.DataSource != null)
            {
                cmbClinician2.SelectedIndex = 0;
            }
            txtPatientNameID.Text = "";
            txtOccSpanCode3.Text = "";
            txtOccSpanCode4.Text = "";
            dtpcOccSpanCodeDate3a.Text = "";
            dtpcOccSpanCodeDate3b.Text = "";
            dtpcOccSpanCodeDate4a.Text = "";
            dtpcOccSpanCodeDate4b.Text = "";
            txtOtherProvider1.Text = "";
            txtOtherProvider2.Text = "";
            txtOtherProvider3.Text = "";
            txtReasonDiagCode1.Text = "";
            txtReasonDiagCode2.Text = "";
            txtReasonDiagCode3.Text = "";
            txtReasonDiagCode101.Text = "";
            txtReasonDiagCode102.Text = "";
            txtReasonDiagCode103.Text = "";
            // The third and fourth clinician lists use the same DataSource guard as the first two.
            if (cmbClinician3.DataSource != null)
            {
                cmbClinician3.SelectedIndex = 0;
            }
            if (cmbClinician4.DataSource != null)
            {
                cmbClinician4.SelectedIndex = 0;
            }
            // The remarks box is the last control cleared. It has no matching check in IsValid.
            txtRemarks.Text = "";
        }

        /// <summary>
        /// Tells whoever owns the panel to close it. If no handler is attached to OnCloseForm,
        /// nothing happens.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The null check keeps a panel with no subscriber from throwing when Close is clicked.
            if (OnCloseForm != null)
            {
                OnCloseForm(this, new EventArgs());
            }
        }


        /// <summary>
        /// Throws away unsaved edits, but only after the user confirms with Yes.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes leaves the controls and their edit state unchanged.
            if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("Are you sure that you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
            {
                // PopulateUI runs before DisableUI, so the controls are refilled first and then
                // locked.
                PopulateUI();
                DisableUI();
            }
        }

        /// <summary>
        /// Returns true only when every check passes. On failure it shows all collected messages in
        /// one MessageBox and returns false. Each check appends its own line, so one call reports
        /// every bad field, not just the first. The diagnosis checks also write xDiag1 to xDiag10
        /// and xReasonDiag1 to xReasonDiag3, and they do so whether or not the overall result is
        /// true.
        /// </summary>
        private bool IsValid()
        {
            // LoadDoc is called only while xdICD10 has no child nodes, so later validations skip
            // it once the document holds content.
            if (xdICD10.ChildNodes.Count == 0)
            {
                LoadDoc();
            }

            // Every failure message ends in "\r\n", so an empty sMessage at the end means every
            // check passed.
            string sMessage = "";
            // An empty reserve-days box is allowed. Any text that Convert.ToInt32 accepts passes,
            // with no range limit, so "-3" is accepted and "3.5" or "abc" is rejected.
            if (txtReserveDays.Text.Length > 0)
            {
                try
                {
                    // The parsed value is thrown away. The call is made only to see whether it
                    // throws.
                    Convert.ToInt32(txtReserveDays.Text);
                }
                catch
                {
                    sMessage += "Invalid Lifetime Reserve Days\r\n";
                }
            }
            // Empty date boxes are skipped. CheckValidDate judges only boxes that hold text, and
            // the same pattern repeats for every date below.
            if (dtpcBirthDate.Text.Length > 0 && !dtpcBirthDate.CheckValidDate())
            {
                sMessage += "Invalid Birth Date\r\n";
            }
            if (dtpcAdmissionDate.Text.Length > 0 && !dtpcAdmissionDate.CheckValidDate())
            {
                sMessage += "Invalid Admission Date\r\n";
            }
            // The hour must be a whole number from 1 to 12. For example "12" passes, while "0",
            // "13" and "7a" all add the same Invalid Admission Hour line. The first two fail the
            // range test and the last throws in Convert.ToInt32.
            if (txtAdmissionHour.Text.Length > 0)
            {
                try
                {
                    // Both a parse failure (caught below) and an out-of-range value produce the
                    // same message, so the user cannot tell which one happened.
                    int i = Convert.ToInt32(txtAdmissionHour.Text);
                    if (i < 1 || i > 12)
                    {
                        sMessage += "Invalid Admission Hour\r\n";
                    }
                }
                catch
                {
                    sMessage += "Invalid Admission Hour\r\n";
                }
            }
            // Discharge hour follows the same rule as admission hour: blank, or an integer from 1
            // to 12.
            if (txtDischargeHour.Text.Length > 0)
            {
                try
                {
                    int i = Convert.ToInt32(txtDischargeHour.Text);
                    if (i < 1 || i > 12)
                    {
                        sMessage += "Invalid Discharge Hour\r\n";
                    }
                }
                catch
                {
                    sMessage += "Invalid Discharge Hour\r\n";
                }
            }
            // The eight occurrence code dates are checked one by one, and each failure names its
            // slot number.
            if (dtpcOccCodeDate1.Text.Length > 0 && !dtpcOccCodeDate1.CheckValidDate())
            {
                sMessage += "Invalid Occurance Code Date 1\r\n";
            }
            if (dtpcOccCodeDate2.Text.Length > 0 && !dtpcOccCodeDate2.CheckValidDate())
            {
                sMessage += "Invalid Occurance Code Date 2\r\n";
            }
            if (dtpcOccCodeDate3.Text.Length > 0 && !dtpcOccCodeDate3.CheckValidDate())
            {
                sMessage += "Invalid Occurance Code Date 3\r\n";
            }
            if (dtpcOccCodeDate4.Text.Length > 0 && !dtpcOccCodeDate4.CheckValidDate())
            {
                sMessage += "Invalid Occurance Code Date 4\r\n";
            }
            if (dtpcOccCodeDate5.Text.Length > 0 && !dtpcOccCodeDate5.CheckValidDate())
            {
                sMessage += "Invalid Occurance Code Date 5\r\n";
            }
            if (dtpcOccCodeDate6.Text.Length > 0 && !dtpcOccCodeDate6.CheckValidDate())
            {
                sMessage += "Invalid Occurance Code Date 6\r\n";
            }
            if (dtpcOccCodeDate7.Text.Length > 0 && !dtpcOccCodeDate7.CheckValidDate())
            {
                sMessage += "Invalid Occurance Code Date 7\r\n";
            }
            if (dtpcOccCodeDate8.Text.Length > 0 && !dtpcOccCodeDate8.CheckValidDate())
            {
                sMessage += "Invalid Occurance Code Date 8\r\n";
            }

            // Each span has a start box (suffix a) and an end box (suffix b) that are checked
            // separately. Only the format of each date is tested, not whether the start comes
            // before the end.
            if (dtpcOccSpanCodeDate1a.Text.Length > 0 && !dtpcOccSpanCodeDate1a.CheckValidDate())
            {
                sMessage += "Invalid Occurance Span Start Date 1\r\n";
            }
            if (dtpcOccSpanCodeDate1b.Text.Length > 0 && !dtpcOccSpanCodeDate1b.CheckValidDate())
            {
                sMessage += "Invalid Occurance Span End Date 1\r\n";
            }
            if (dtpcOccSpanCodeDate2a.Text.Length > 0 && !dtpcOccSpanCodeDate2a.CheckValidDate())
            {
                sMessage += "Invalid Occurance Span Start Date 2\r\n";
            }
            if (dtpcOccSpanCodeDate2b.Text.Length > 0 && !dtpcOccSpanCodeDate2b.CheckValidDate())
            {
                sMessage += "Invalid Occurance Span End Date 2\r\n";
            }
            if (dtpcOccSpanCodeDate3a.Text.Length > 0 && !dtpcOccSpanCodeDate3a.CheckValidDate())
            {
                sMessage += "Invalid Occurance Span Start Date 3\r\n";
            }
            if (dtpcOccSpanCodeDate3b.Text.Length > 0 && !dtpcOccSpanCodeDate3b.CheckValidDate())
            {
                sMessage += "Invalid Occurance Span End Date 3\r\n";
            }
            if (dtpcOccSpanCodeDate4a.Text.Length > 0 && !dtpcOccSpanCodeDate4a.CheckValidDate())
            {
                sMessage += "Invalid Occurance Span Start Date 4\r\n";
            }
            if (dtpcOccSpanCodeDate4b.Text.Length > 0 && !dtpcOccSpanCodeDate4b.CheckValidDate())
            {
                sMessage += "Invalid Occurance Span End Date 4\r\n";
            }
            // CheckMoneyBox returns true for an empty box, so only filled amounts can fail. The
            // twelve value amounts are each reported by slot.
            if (!CheckMoneyBox(txtValueAmount1))
            {
                sMessage += "Invalid Value Amount 1\r\n";
            }
            if (!CheckMoneyBox(txtValueAmount2))
            {
                sMessage += "Invalid Value Amount 2\r\n";
            }
            if (!CheckMoneyBox(txtValueAmount3))
            {
                sMessage += "Invalid Value Amount 3\r\n";
            }
            if (!CheckMoneyBox(txtValueAmount4))
            {
                sMessage += "Invalid Value Amount 4\r\n";
            }
            if (!CheckMoneyBox(txtValueAmount5))
            {
                sMessage += "Invalid Value Amount 5\r\n";
            }
            if (!CheckMoneyBox(txtValueAmount6))
            {
                sMessage += "Invalid Value Amount 6\r\n";
            }
            if (!CheckMoneyBox(txtValueAmount7))
            {
                sMessage += "Invalid Value Amount 7\r\n";
            }
            if (!CheckMoneyBox(txtValueAmount8))
            {
                sMessage += "Invalid Value Amount 8\r\n";
            }
            if (!CheckMoneyBox(txtValueAmount9))
            {
                sMessage += "Invalid Value Amount 9\r\n";
            }
            if (!CheckMoneyBox(txtValueAmount10))
            {
                sMessage += "Invalid Value Amount 10\r\n";
            }
            if (!CheckMoneyBox(txtValueAmount11))
            {
                sMessage += "Invalid Value Amount 11\r\n";
            }
            if (!CheckMoneyBox(txtValueAmount12))
            {
                sMessage += "Invalid Value Amount 12\r\n";
            }
            // Prior payments 1 to 4 go through the same amount rule as the value amounts.
            if (!CheckMoneyBox(txtPriorPayment1))
            {
                sMessage += "Invalid Prior Payment 1\r\n";
            }
            if (!CheckMoneyBox(txtPriorPayment2))
            {
                sMessage += "Invalid Prior Payment 2\r\n";
            }
            if (!CheckMoneyBox(txtPriorPayment3))
            {
                sMessage += "Invalid Prior Payment 3\r\n";
            }
            if (!CheckMoneyBox(txtPriorPayment4))
            {
                sMessage += "Invalid Prior Payment 4\r\n";
            }
            // A relationship entry only has to be some integer. Blank is allowed, and "18" or "-1"
            // pass while "AB" fails.
            if (txtRelation1.Text.Length > 0)
            {
                try
                {
                    Convert.ToInt32(txtRelation1.Text);
                }
                catch
                {
                    sMessage += "Invalid Relationship to Insured 1\r\n";
                }
            }
            if (txtRelation2.Text.Length > 0)
            {
                try
                {
                    Convert.ToInt32(txtRelation2.Text);
                }
                catch
                {
                    sMessage += "Invalid Relationship to Insured 2\r\n";
                }
            }
            if (txtRelation3.Text.Length > 0)
            {
                try
                {
                    Convert.ToInt32(txtRelation3.Text);
                }
                catch
                {
                    sMessage += "Invalid Relationship to Insured 3\r\n";
                }
            }

            // Principal diagnosis: a non-empty code is sent to the server, and the id that comes
            // back is kept in xDiag1. A blank box sets xDiag1 to 0.
            if (txtDiagCode1.Text.Length > 0)
            {
                // Each diagnosis lookup creates a new Billing object and builds a fresh key from
                // the cached SecurityContext. Nothing is reused between the thirteen lookups.
                int digCodeID = new Velreto.Server.Billing().ServiceChargeCheckDiag(txtDiagCode1.Text, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // A returned id of 0 means the server did not accept the code. In that case the
                // message is added and xDiag1 keeps whatever value it held before this call.
                if (digCodeID == 0)
                {
                    sMessage += "Invalid Principal Diagnosis Code\r\n";
                }
                else
                {
                    // Only a non-zero id is stored, which makes the stored id and the typed code
                    // agree after a successful check.
                    xDiag1 = digCodeID;
                }
            }
            else
            {
                // Clearing the box is the only way this method resets xDiag1 to 0.
                xDiag1 = 0;
            }
            // Admitting diagnosis and the eight other diagnosis boxes below repeat the same lookup
            // and store into xDiag2 to xDiag10. Note that txtDiagCode3 is labelled "Other
            // Diagnosis Code 1", so message numbers run two behind the box numbers.
            if (txtDiagCode2.Text.Length > 0)
            {
                int digCodeID = new Velreto.Server.Billing().ServiceChargeCheckDiag(txtDiagCode2.Text, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                if (digCodeID == 0)
                {
                    sMessage += "Invalid Admitting Diagnosis Code\r\n";
                }
                else
                {
                    xDiag2 = digCodeID;
                }
            }
            else
            {
                xDiag2 = 0;
            }
            if (txtDiagCode3.Text.Length > 0)
            {
                int digCodeID = new Velreto.Server.Billing().ServiceChargeCheckDiag(txtDiagCode3.Text, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                if (digCodeID == 0)
                {
                    sMessage += "Invalid Other Diagnosis Code 1\r\n";
                }
                else
                {
                    xDiag3 = digCodeID;
                }
            }
            else
            {
                xDiag3 = 0;
            }
            if (txtDiagCode4.Text.Length > 0)
            {
                int digCodeID = new Velreto.Server.Billing().ServiceChargeCheckDiag(txtDiagCode4.Text, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                if (digCodeID == 0)
                {
                    sMessage += "Invalid Other Diagnosis Code 2\r\n";
                }
                else
                {
                    xDiag4 = digCodeID;
                }
            }
            else
            {
                xDiag4 = 0;
            }
            if (txtDiagCode5.Text.Length > 0)
            {
                int digCodeID = new Velreto.Server.Billing().ServiceChargeCheckDiag(txtDiagCode5.Text, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                if (digCodeID == 0)
                {
                    sMessage += "Invalid Other Diagnosis Code 3\r\n";
                }
                else
                {
                    xDiag5 = digCodeID;
                }
            }
            else
            {
                xDiag5 = 0;
            }
            if (txtDiagCode6.Text.Length > 0)
            {
                int digCodeID = new Velreto.Server.Billing().ServiceChargeCheckDiag(txtDiagCode6.Text, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                if (digCodeID == 0)
                {
                    sMessage += "Invalid Other Diagnosis Code 4\r\n";
                }
                else
                {
                    xDiag6 = digCodeID;
                }
            }
            else
            {
                xDiag6 = 0;
            }
            if (txtDiagCode7.Text.Length > 0)
            {
                int digCodeID = new Velreto.Server.Billing().ServiceChargeCheckDiag(txtDiagCode7.Text, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                if (digCodeID == 0)
                {
                    sMessage += "Invalid Other Diagnosis Code 5\r\n";
                }
                else
                {
                    xDiag7 = digCodeID;
                }
            }
            else
            {
                xDiag7 = 0;
            }
            if (txtDiagCode8.Text.Length > 0)
            {
                int digCodeID = new Velreto.Server.Billing().ServiceChargeCheckDiag(txtDiagCode8.Text, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                if (digCodeID == 0)
                {
                    sMessage += "Invalid Other Diagnosis Code 6\r\n";
                }
                else
                {
                    xDiag8 = digCodeID;
                }
            }
            else
            {
                xDiag8 = 0;
            }
            if (txtDiagCode9.Text.Length > 0)
            {
                int digCodeID = new Velreto.Server.Billing().ServiceChargeCheckDiag(txtDiagCode9.Text, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                if (digCodeID == 0)
                {
                    sMessage += "Invalid Other Diagnosis Code 7\r\n";
                }
                else
                {
                    xDiag9 = digCodeID;
                }
            }
            else
            {
                xDiag9 = 0;
            }
            if (txtDiagCode10.Text.Length > 0)
            {
                int digCodeID = new Velreto.Server.Billing().ServiceChargeCheckDiag(txtDiagCode10.Text, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                if (digCodeID == 0)
                {
                    sMessage += "Invalid Other Diagnosis Code 8\r\n";
                }
                else
                {
                    xDiag10 = digCodeID;
                }
            }
            else
            {
                xDiag10 = 0;
            }
            // The three reason-for-visit codes use the same server lookup and store into
            // xReasonDiag1 to xReasonDiag3, with 0 for a blank box.
            if (txtReasonDiagCode1.Text.Length > 0)
            {
                int digCodeID = new Velreto.Server.Billing().ServiceChargeCheckDiag(txtReasonDiagCode1.Text, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                if (digCodeID == 0)
                {
                    sMessage += "Invalid Reason Diagnosis Code 1\r\n";
                }
                else
                {
                    xReasonDiag1 = digCodeID;
                }
            }
            else
            {
                xReasonDiag1 = 0;
            }
            if (txtReasonDiagCode2.Text.Length > 0)
            {
                int digCodeID = new Velreto.Server.Billing().ServiceChargeCheckDiag(txtReasonDiagCode2.Text, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                if (digCodeID == 0)
                {
                    sMessage += "Invalid Reason Diagnosis Code 2\r\n";
                }
                else
                {
                    xReasonDiag2 = digCodeID;
                }
            }
            else
            {
                xReasonDiag2 = 0;
            }
            if (txtReasonDiagCode3.Text.Length > 0)
            {
                int digCodeID = new Velreto.Server.Billing().ServiceChargeCheckDiag(txtReasonDiagCode3.Text, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                if (digCodeID == 0)
                {
                    sMessage += "Invalid Reason Diagnosis Code 3\r\n";
                }
                else
                {
                    xReasonDiag3 = digCodeID;
                }
            }
            else
            {
                xReasonDiag3 = 0;
            }

            // CheckICD10Code returns a string, and any non-empty result counts as a failure. These
            // checks reuse the same message text as the server-checked boxes, so one message line
            // can come from either set.
            if (txtDiagCode101.Text.Length > 0 && CheckICD10Code(txtDiagCode101.Text).Length > 0)
            {
                sMessage += "Invalid Principal Diagnosis Code\r\n";
            }
            if (txtDiagCode102.Text.Length > 0 && CheckICD10Code(txtDiagCode102.Text).Length > 0)
            {
                sMessage += "Invalid Admitting Diagnosis Code\r\n";
            }
            if (txtDiagCode103.Text.Length > 0 && CheckICD10Code(txtDiagCode103.Text).Length > 0)
            {
                sMessage += "Invalid Other Diagnosis Code 1\r\n";
            }
            if (txtDiagCode104.Text.Length > 0 && CheckICD10Code(txtDiagCode104.Text).Length > 0)
            {
                sMessage += "Invalid Other Diagnosis Code 2\r\n";
            }
            if (txtDiagCode105.Text.Length > 0 && CheckICD10Code(txtDiagCode105.Text).Length > 0)
            {
                sMessage += "Invalid Other Diagnosis Code 3\r\n";
            }
            if (txtDiagCode106.Text.Length > 0 && CheckICD10Code(txtDiagCode106.Text).Length > 0)
            {
                sMessage += "Invalid Other Diagnosis Code 4\r\n";
            }
            if (txtDiagCode107.Text.Length > 0 && CheckICD10Code(txtDiagCode107.Text).Length > 0)
            {
                sMessage += "Invalid Other Diagnosis Code 5\r\n";
            }
            if (txtDiagCode108.Text.Length > 0 && CheckICD10Code(txtDiagCode108.Text).Length > 0)
            {
                sMessage += "Invalid Other Diagnosis Code 6\r\n";
            }
            if (txtDiagCode109.Text.Length > 0 && CheckICD10Code(txtDiagCode109.Text).Length > 0)
            {
                sMessage += "Invalid Other Diagnosis Code 7\r\n";
            }
            if (txtDiagCode1010.Text.Length > 0 && CheckICD10Code(txtDiagCode1010.Text).Length > 0)
            {
                sMessage += "Invalid Other Diagnosis Code 8\r\n";
            }
            if (txtReasonDiagCode101.Text.Length > 0 && CheckICD10Code(txtReasonDiagCode101.Text).Length > 0)
            {
                sMessage += "Invalid Reason Diagnosis Code 1\r\n";
            }
            if (txtReasonDiagCode102.Text.Length > 0 && CheckICD10Code(txtReasonDiagCode102.Text).Length > 0)
            {
                sMessage += "Invalid Reason Diagnosis Code 2\r\n";
            }
            if (txtReasonDiagCode103.Text.Length > 0 && CheckICD10Code(txtReasonDiagCode103.Text).Length > 0)
            {
                sMessage += "Invalid Reason Diagnosis Code 3\r\n";
            }

            // Procedure dates are checked only for format. The procedure codes themselves are not
            // checked here, and the messages number the boxes as Principal, then Other 1 to 5.
            if (dtpcProcCodeDate1.Text.Length > 0 && !dtpcProcCodeDate1.CheckValidDate())
            {
                sMessage += "Invalid Principal Procedure Code Date\r\n";
            }
            if (dtpcProcCodeDate2.Text.Length > 0 && !dtpcProcCodeDate2.CheckValidDate())
            {
                sMessage += "Invalid Other Procedure Code Date 1\r\n";
            }
            if (dtpcProcCodeDate3.Text.Length > 0 && !dtpcProcCodeDate3.CheckValidDate())
            {
                sMessage += "Invalid Other Procedure Code Date 2\r\n";
            }
            if (dtpcProcCodeDate4.Text.Length > 0 && !dtpcProcCodeDate4.CheckValidDate())
            {
                sMessage += "Invalid Other Procedure Code Date 3\r\n";
            }
            if (dtpcProcCodeDate5.Text.Length > 0 && !dtpcProcCodeDate5.CheckValidDate())
            {
                sMessage += "Invalid Other Procedure Code Date 4\r\n";
            }
            if (dtpcProcCodeDate6.Text.Length > 0 && !dtpcProcCodeDate6.CheckValidDate())
            {
                sMessage += "Invalid Other Procedure Code Date 5\r\n";
            }

            // These restrictions apply only when PayorID is 10 and no earlier check has failed. So
            // a form with both a bad date and a value code of "50" reports only the date at first;
            // the code is flagged on the next attempt, once the date is fixed.
            if (PayorID == 10 && sMessage.Length == 0)
            {
                // Each of the twelve value code boxes is compared with the exact strings "50",
                // "51" and "52". The match is literal, so " 50" or "050" would not be caught.
                if (txtValueCode1.Text == "50" || txtValueCode2.Text == "50" || txtValueCode3.Text == "50" || txtValueCode4.Text == "50" || txtValueCode5.Text == "50" || txtValueCode6.Text == "50" ||
                    txtValueCode7.Text == "50" || txtValueCode8.Text == "50" || txtValueCode9.Text == "50" || txtValueCode10.Text == "50" || txtValueCode11.Text == "50" || txtValueCode12.Text == "50" ||
                    txtValueCode1.Text == "51" || txtValueCode2.Text == "51" || txtValueCode3.Text == "51" || txtValueCode4.Text == "51" || txtValueCode5.Text == "51" || txtValueCode6.Text == "51" ||
                    txtValueCode7.Text == "51" || txtValueCode8.Text == "51" || txtValueCode9.Text == "51" || txtValueCode10.Text == "51" || txtValueCode11.Text == "51" || txtValueCode12.Text == "51" ||
                    txtValueCode1.Text == "52" || txtValueCode2.Text == "52" || txtValueCode3.Text == "52" || txtValueCode4.Text == "52" || txtValueCode5.Text == "52" || txtValueCode6.Text == "52" ||
                    txtValueCode7.Text == "52" || txtValueCode8.Text == "52" || txtValueCode9.Text == "52" || txtValueCode10.Text == "52" || txtValueCode11.Text == "52" || txtValueCode12.Text == "52")
                {
                    sMessage += "Cannot override the Value Codes with an Accumulation Amount Code. All accumulator information will be pulled from the resident insurance panel.\r\n";
                }

                // Each of the eight occurrence code boxes is compared with the exact strings "35",
                // "44" and "45", also as literal text.
                if (txtOccCode1.Text == "35" || txtOccCode2.Text == "35" || txtOccCode3.Text == "35" || txtOccCode4.Text == "35" || txtOccCode5.Text == "35" || txtOccCode6.Text == "35" ||
                    txtOccCode7.Text == "35" || txtOccCode8.Text == "35" || txtOccCode1.Text == "44" || txtOccCode2.Text == "44" || txtOccCode3.Text == "44" || txtOccCode4.Text == "44" ||
                    txtOccCode5.Text == "44" || txtOccCode6.Text == "44" || txtOccCode7.Text == "44" || txtOccCode8.Text == "44" || txtOccCode1.Text == "45" || txtOccCode2.Text == "45" ||
                    txtOccCode3.Text == "45" || txtOccCode4.Text == "45" || txtOccCode5.Text == "45" || txtOccCode6.Text == "45" || txtOccCode7.Text == "45" || txtOccCode8.Text == "45")
                {
                    sMessage += "Cannot override the Occurrence Codes with a Start of Treatment Occurrence code. All accumulator information will be pulled from the resident insurance panel.\r\n";
                }
            }

            // Any collected text means failure. The caller gets false only after the user has seen
            // the message box.
            if (sMessage.Length > 0)
            {
                // All failures appear in a single dialog, one per line, in the order the checks
                // ran.
                MessageBox.Show(sMessage);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks one amount box. An empty box is valid, and a filled box must parse as a decimal
        /// with no more than two decimal places once any "$" signs are removed.
        /// </summary>
        private bool CheckMoneyBox(TextBox txtMoney)
        {
            // Blank counts as valid, so IsValid never reports an empty amount box.
            if (txtMoney.Text.Length > 0)
            {
                try
                {
                    // Every "$" is removed, not just a leading one, so "$1,000.50" becomes
                    // "1,000.50" before parsing.
                    string sText = txtMoney.Text.Replace("$", "");
                    // The remainder after dividing by 0.01 shows any digits past the cent. For
                    // example 12.34 % 0.01 is 0, so it is accepted, while 12.345 % 0.01 is 0.005,
                    // which is more than 0, so it is rejected.
                    if (Convert.ToDecimal(sText) % 0.01m > 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                catch
                {
                    // Text that Convert.ToDecimal cannot parse, such as "12..3" or "abc", ends up
                    // here and is reported as invalid.
                    return false;
                }
            }
            else
            {
                // Reached only for an empty box, which callers treat as nothing to check.
                return true;
            }
        }

    }
}
