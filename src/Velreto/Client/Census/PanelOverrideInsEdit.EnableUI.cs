/*
 * Switches this panel from viewing into editing when the Edit button is clicked. EnableUI makes
 * the data-entry text boxes writable and turns on the date controls, combo boxes and code lookup
 * buttons. It enables the X4 button only when the hasX4 field is true. Edit and Close are turned
 * off, while Save and Cancel are turned on as the actions left to the user. The wait cursor is
 * shown while the many control properties change and is set back to the default at the end.
 */
using System;
using System.Windows.Forms;
using Velreto.Client.Census;
using Velreto.Client.ClientCaller;
using Velreto.Client.Common;
using Velreto.Client.PrintDoc;

namespace Velreto.Client.Census
{
    /// <summary>
    /// Override/Insurance Edit panel shared by both Override & Insurance edit activities.
    /// </summary>
    public partial class PanelOverrideInsEdit : CustomUserControl, iOverridePanel
    {
        /// <summary>
        /// Puts every field of the panel into edit mode in one pass. Nearly every assignment is a
        /// constant, so the result does not depend on the panel's prior state, except for btnX4,
        /// which follows hasX4.
        /// </summary>
        private void EnableUI()
        {
            // Shows the wait cursor while well over a hundred control properties change, and is
            // paired with the reset to Cursors.Default at the method's end.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // Edit is disabled so the panel cannot be asked to enter edit mode again while it is
            // already editing. Close is disabled while edits are pending, which leaves Save and
            // Cancel (enabled at the end) as the ways forward.
            btnEdit.Enabled = false;
            btnClose.Enabled = false;

            // Text boxes are unlocked through ReadOnly rather than Enabled. A read-only TextBox
            // still lets its text be selected and copied, so only the ability to type changes
            // here.
            txtPatientControlNumber.ReadOnly = false; //PROD018
            txtBillType.ReadOnly = false; //PROD018
            txtReserveDays.ReadOnly = false; //PROD028

            txtPatientName.ReadOnly = false;
            txtPatientFirst.ReadOnly = false;
            txtPatientMI.ReadOnly = false;

            // The date controls are unlocked through their own SetReadOnly method instead of a
            // property, in the same pattern used for every dtpc control below.
            dtpcBirthDate.SetReadOnly(false);

            // A WinForms ComboBox has no ReadOnly property, so combo boxes are unlocked by setting
            // Enabled to true.
            cmbSex.Enabled = true; //PROD018
            cmbMaritalStatus.Enabled = true;

            dtpcAdmissionDate.SetReadOnly(false);
            txtAdmissionHour.ReadOnly = false;
            // Admission and discharge hours each have both a text box and a combo box, and both
            // are unlocked.
            cmbAdmissionHour.Enabled = true;        //PROD016
            txtAdmissionType.ReadOnly = false;
            cmbAdmissionSource.Enabled = true; //PROD018
            txtDischargeHour.ReadOnly = false;
            cmbDischargeHour.Enabled = true;        //PROD016
            cmbPatientStatus.Enabled = true;        //PROD028
            txtMedicalRecordNumber.ReadOnly = false;

            // Condition codes 1 through 7 are unlocked.
            txtCondCode1.ReadOnly = false;
            txtCondCode2.ReadOnly = false;
            txtCondCode3.ReadOnly = false;
            txtCondCode4.ReadOnly = false;
            txtCondCode5.ReadOnly = false;
            txtCondCode6.ReadOnly = false;              //PROD028
            txtCondCode7.ReadOnly = false;              //PROD028

            // Twelve value code boxes and twelve value amount boxes are unlocked, numbered 1
            // through 12 in each set.
            txtValueCode1.ReadOnly = false;             //PROD028
            txtValueCode2.ReadOnly = false;             //PROD028
            txtValueCode3.ReadOnly = false;             //PROD028
            txtValueCode4.ReadOnly = false;             //PROD028
            txtValueCode5.ReadOnly = false;             //PROD028
            txtValueCode6.ReadOnly = false;             //PROD028
            txtValueCode7.ReadOnly = false;             //PROD028
            txtValueCode8.ReadOnly = false;             //PROD028
            txtValueCode9.ReadOnly = false;             //PROD028
            txtValueCode10.ReadOnly = false;            //PROD028
            txtValueCode11.ReadOnly = false;            //PROD028
            txtValueCode12.ReadOnly = false;            //PROD028
            txtValueAmount1.ReadOnly = false;           //PROD028
            txtValueAmount2.ReadOnly = false;           //PROD028
            txtValueAmount3.ReadOnly = false;           //PROD028
            txtValueAmount4.ReadOnly = false;           //PROD028
            txtValueAmount5.ReadOnly = false;           //PROD028
            txtValueAmount6.ReadOnly = false;           //PROD028
            txtValueAmount7.ReadOnly = false;           //PROD028
            txtValueAmount8.ReadOnly = false;           //PROD028
            txtValueAmount9.ReadOnly = false;           //PROD028
            txtValueAmount10.ReadOnly = false;          //PROD028
            txtValueAmount11.ReadOnly = false;          //PROD028
            txtValueAmount12.ReadOnly = false;          //PROD028

            // Occurrence codes 1 through 8 are unlocked, then the eight date controls that carry
            // the same numbers.
            txtOccCode1.ReadOnly = false;
            txtOccCode2.ReadOnly = false;
            txtOccCode3.ReadOnly = false;
            txtOccCode4.ReadOnly = false;
            txtOccCode5.ReadOnly = false;
            txtOccCode6.ReadOnly = false;
            txtOccCode7.ReadOnly = false;
            txtOccCode8.ReadOnly = false;
            dtpcOccCodeDate1.SetReadOnly(false);
            dtpcOccCodeDate2.SetReadOnly(false);
            dtpcOccCodeDate3.SetReadOnly(false);
            dtpcOccCodeDate4.SetReadOnly(false);
            dtpcOccCodeDate5.SetReadOnly(false);
            dtpcOccCodeDate6.SetReadOnly(false);
            dtpcOccCodeDate7.SetReadOnly(false);
            dtpcOccCodeDate8.SetReadOnly(false);

            // Occurrence span codes 1 and 2 each have two date controls, suffixed a and b. Spans 3
            // and 4 are unlocked further down in the same form.
            txtOccSpanCode1.ReadOnly = false;    //PROD028
            txtOccSpanCode2.ReadOnly = false;    //PROD028
            dtpcOccSpanCodeDate1a.SetReadOnly(false);  //PROD028
            dtpcOccSpanCodeDate2a.SetReadOnly(false);  //PROD028
            dtpcOccSpanCodeDate1b.SetReadOnly(false);  //PROD028
            dtpcOccSpanCodeDate2b.SetReadOnly(false);  //PROD028

            // The insurance block is laid out in three numbered rows. Each field group here
            // unlocks rows 1 to 3, beginning with the primary, secondary and tertiary insurance
            // names.
            txtPriInsuranceName.ReadOnly = false;
            txtSecInsuranceName.ReadOnly = false;
            txtTerInsuranceName.ReadOnly = false;

            txtPayorID1.ReadOnly = false;
            txtPayorID2.ReadOnly = false;
            txtPayorID3.ReadOnly = false;

            cmbSourceCode1.Enabled = true;      //PROD018
            cmbSourceCode2.Enabled = true;      //PROD018
            cmbSourceCode3.Enabled = true;      //PROD018

            cmbInsuranceCode1.Enabled = true; //PROD018
            cmbInsuranceCode2.Enabled = true; //PROD018
            cmbInsuranceCode3.Enabled = true; //PROD018

            txtProviderNum1.ReadOnly = false;
            txtProviderNum2.ReadOnly = false;
            txtProviderNum3.ReadOnly = false;

            txtReleaseCertInd1.ReadOnly = false;
            txtReleaseCertInd2.ReadOnly = false;
            txtReleaseCertInd3.ReadOnly = false;

            txtBenefitCertInd1.ReadOnly = false;             //PROD028
            txtBenefitCertInd2.ReadOnly = false;             //PROD028
            txtBenefitCertInd3.ReadOnly = false;             //PROD028

            // Prior payment has a fourth box, unlike the three-row groups around it.
            txtPriorPayment1.ReadOnly = false;
            txtPriorPayment2.ReadOnly = false;
            txtPriorPayment3.ReadOnly = false;
            txtPriorPayment4.ReadOnly = false;             //PROD028

            txtOtherProvider1.ReadOnly = false;
            txtOtherProvider2.ReadOnly = false;
            txtOtherProvider3.ReadOnly = false;

            // The name parts, relation, SSN, group name and group number are unlocked for each of
            // the three rows.
            txtName1.ReadOnly = false;
            txtFirstName1.ReadOnly = false;
            txtMI1.ReadOnly = false;    //PROD028
            txtName2.ReadOnly = false;
            txtFirstName2.ReadOnly = false;
            txtMI2.ReadOnly = false;    //PROD028
            txtName3.ReadOnly = false;
            txtFirstName3.ReadOnly = false;
            txtMI3.ReadOnly = false;    //PROD028
            txtRelation1.ReadOnly = false;
            txtRelation2.ReadOnly = false;
            txtRelation3.ReadOnly = false;
            txtSSN1.ReadOnly = false;
            txtSSN2.ReadOnly = false;
            txtSSN3.ReadOnly = false;
            txtGroupName1.ReadOnly = false;
            txtGroupName2.ReadOnly = false;
            txtGroupName3.ReadOnly = false;
            txtGroupNum1.ReadOnly = false;
            txtGroupNum2.ReadOnly = false;
            txtGroupNum3.ReadOnly = false;

            // Each reason diagnosis box is unlocked together with the button of the same number,
            // so typing and the button become usable at once. Two sets exist: 1–3 and 101–103.
            txtReasonDiagCode1.ReadOnly = false;      //PROD028
            txtReasonDiagCode2.ReadOnly = false;      //PROD028
            txtReasonDiagCode3.ReadOnly = false;      //PROD028
            btnReasonCode1.Enabled = true;
            btnReasonCode2.Enabled = true;
            btnReasonCode3.Enabled = true;

            txtReasonDiagCode101.ReadOnly = false;   //PROD028
            txtReasonDiagCode102.ReadOnly = false;   //PROD028
            txtReasonDiagCode103.ReadOnly = false;   //PROD028
            btnReasonCode101.Enabled = true;
            btnReasonCode102.Enabled = true;
            btnReasonCode103.Enabled = true;

            // Diagnosis codes come in two sets of ten. The first is numbered 1–10. The second is
            // numbered 101 through 109 and then 1010, so 1010 is the tenth box of the second set
            // (10 + "10"), not a thousand-and-tenth.
            txtDiagCode1.ReadOnly = false;
            txtDiagCode2.ReadOnly = false;
            txtDiagCode3.ReadOnly = false;
            txtDiagCode4.ReadOnly = false;
            txtDiagCode5.ReadOnly = false;
            txtDiagCode6.ReadOnly = false;
            txtDiagCode7.ReadOnly = false;
            txtDiagCode8.ReadOnly = false;
            txtDiagCode9.ReadOnly = false;
            txtDiagCode10.ReadOnly = false;   //PROD028
            txtDiagCode101.ReadOnly = false;  //PROD028
            txtDiagCode102.ReadOnly = false;  //PROD028
            txtDiagCode103.ReadOnly = false;  //PROD028
            txtDiagCode104.ReadOnly = false;  //PROD028
            txtDiagCode105.ReadOnly = false;  //PROD028
            txtDiagCode106.ReadOnly = false;  //PROD028
            txtDiagCode107.ReadOnly = false;  //PROD028
            txtDiagCode108.ReadOnly = false;  //PROD028
            txtDiagCode109.ReadOnly = false;  //PROD028
            txtDiagCode1010.ReadOnly = false; //PROD028

            // These buttons match the diagnosis boxes above one for one by suffix, 1–10 and
            // 101–1010, so each box's button is usable whenever the box is writable.
            btnCode1.Enabled = true;
            btnCode2.Enabled = true;
            btnCode3.Enabled = true;
            btnCode4.Enabled = true;
            btnCode5.Enabled = true;
            btnCode6.Enabled = true;
            btnCode7.Enabled = true;
            btnCode8.Enabled = true;
            btnCode9.Enabled = true;
            btnCode10.Enabled = true;      //PROD028
            btnCode101.Enabled = true;     //PROD028
            btnCode102.Enabled = true;     //PROD028
            btnCode103.Enabled = true;     //PROD028
            btnCode104.Enabled = true;     //PROD028
            btnCode105.Enabled = true;     //PROD028
            btnCode106.Enabled = true;     //PROD028
            btnCode107.Enabled = true;     //PROD028
            btnCode108.Enabled = true;     //PROD028
            btnCode109.Enabled = true;     //PROD028
            btnCode1010.Enabled = true;    //PROD028

            // Procedure codes 1 through 6 are unlocked, then the six procedure date controls with
            // the same numbers.
            txtProcCode1.ReadOnly = false;
            txtProcCode2.ReadOnly = false;
            txtProcCode3.ReadOnly = false;
            txtProcCode4.ReadOnly = false;
            txtProcCode5.ReadOnly = false;
            txtProcCode6.ReadOnly = false;

            dtpcProcCodeDate1.SetReadOnly(false);
            dtpcProcCodeDate2.SetReadOnly(false);
            dtpcProcCodeDate3.SetReadOnly(false);
            dtpcProcCodeDate4.SetReadOnly(false);
            dtpcProcCodeDate5.SetReadOnly(false);
            dtpcProcCodeDate6.SetReadOnly(false);

            txtRemarks.ReadOnly = false;

            // Clinicians 1 and 2 are unlocked here, and 3 and 4 further down.
            cmbClinician1.Enabled = true;         //PROD018
            cmbClinician2.Enabled = true;         //PROD018
            txtPatientNameID.ReadOnly = false;    //PROD028

            // Occurrence spans 3 and 4 follow the same pattern as spans 1 and 2: one code box plus
            // a and b date controls.
            txtOccSpanCode3.ReadOnly = false;    //PROD028
            txtOccSpanCode4.ReadOnly = false;    //PROD028
            dtpcOccSpanCodeDate3a.SetReadOnly(false);  //PROD028
            dtpcOccSpanCodeDate3b.SetReadOnly(false);  //PROD028
            dtpcOccSpanCodeDate4a.SetReadOnly(false);  //PROD028
            dtpcOccSpanCodeDate4b.SetReadOnly(false);  //PROD028

            cmbClinician3.Enabled = true;         //PROD028
            cmbClinician4.Enabled = true;         //PROD028

            // Treatment authorization, document control and employee name each have three boxes,
            // one per insurance row.
            TreatAuthCode1.ReadOnly = false;      //PROD028
            TreatAuthCode2.ReadOnly = false;      //PROD028
            TreatAuthCode3.ReadOnly = false;      //PROD028

            DocControl1.ReadOnly = false;         //PROD028
            DocControl2.ReadOnly = false;         //PROD028
            DocControl3.ReadOnly = false;         //PROD028

            EmployeeName1.ReadOnly = false;       //PROD028
            EmployeeName2.ReadOnly = false;       //PROD028
            EmployeeName3.ReadOnly = false;       //PROD028

            // The FL81 boxes form a 4 by 3 grid: letters A–D, each with rows 1–3, for twelve boxes
            // in all.
            FL81A1.ReadOnly = false;              //PROD028
            FL81A2.ReadOnly = false;              //PROD028
            FL81A3.ReadOnly = false;              //PROD028
            FL81B1.ReadOnly = false;              //PROD028
            FL81B2.ReadOnly = false;              //PROD028
            FL81B3.ReadOnly = false;              //PROD028
            FL81C1.ReadOnly = false;              //PROD028
            FL81C2.ReadOnly = false;              //PROD028
            FL81C3.ReadOnly = false;              //PROD028
            FL81D1.ReadOnly = false;              //PROD028
            FL81D2.ReadOnly = false;              //PROD028
            FL81D3.ReadOnly = false;              //PROD028

            // Bug 1033: TSD#2 activate only if patient had X4
            if (hasX4)
            {
                // X4 is enabled only when hasX4 is true. All the other controls in this method are
                // unlocked unconditionally.
                btnX4.Enabled = true;             //PROD028
            }
            else
            {
                // The explicit false keeps a previously enabled X4 button from staying usable in
                // edit mode when hasX4 is false.
                btnX4.Enabled = false;            //PROD028
            }

            // Save and Cancel are enabled last, after every field has been made editable, as the
            // counterpart to disabling Edit and Close at the start.
            btnSave.Enabled = true;
            btnCancel.Enabled = true;

            // Ends the wait cursor that was set on entry.
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Click handler for the Edit button. Its only job is to switch the panel into edit mode.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // No guard is needed before the call: repeating EnableUI reapplies the same settings,
            // because only btnX4 varies, and it varies only with hasX4.
            EnableUI();
        }
    }
}
