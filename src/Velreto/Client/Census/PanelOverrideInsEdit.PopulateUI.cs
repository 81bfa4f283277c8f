/*
 * Fills an override editing panel from the first row of the Override table in dsOverride, and
 * keeps an X4 remark at the front of the Remarks text in step with the condition codes. PopulateUI
 * clears every control, then copies each column into a text box, date picker or combo. Along the
 * way it reformats dates, amounts and 24-hour times, and binds the four clinician combos. When any
 * of the seven condition codes reads X4, GetX4Remark takes a known phrase from the already loaded
 * remarks into X4Remark, and PopulateX4Remark then rewrites the remarks around it. X4Remark,
 * X4RemHold, hasX4 and btnX4 are shared across these steps, so txtRemarks must be filled before
 * either X4 method runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;

namespace Velreto.Client.Census {
	public partial class PanelOverrideInsEdit : CustomUserControl, iOverridePanel {

        /// <summary>
        /// Copies the first Override row into the controls after clearing them. Most date, number
        /// and money fields sit in empty catch blocks. A null or unparsable value there just leaves
        /// the control as ClearUI set it. Gender, marital status, the source, insurance and
        /// admission-source codes, and patient status are guarded the same way, so a null there
        /// leaves the combo as ClearUI set it.
        /// </summary>
        private void PopulateUI() {
            // The wait cursor is set before any work and put back to the default only at the very
            // end, so it covers both the row branch and the no-row branch.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Clearing comes first so that a column that is null or fails to convert shows the
            // cleared state instead of whatever the previous record left in that control.
            ClearUI();
            // Only row 0 is ever read, and extra rows are ignored. With no rows, the controls stay
            // cleared and only the clinician combos are bound, to the active list.
            if (dsOverride.Tables["Override"].Rows.Count > 0) {
                DataRow row = dsOverride.Tables["Override"].Rows[0];
                // Text columns go through ToString, and DBNull.ToString returns an empty string,
                // so a null plain text column shows as blank and never reaches a catch.
                txtPatientControlNumber.Text = row["PatientControlNumber"].ToString();
                txtBillType.Text = row["BillType"].ToString();

                try {
                    // Convert.ToInt32 throws InvalidCastException on DBNull, so a null ReserveDays
                    // is swallowed here and the box keeps its cleared text.
                    txtReserveDays.Text = Convert.ToInt32(row["ReserveDays"]).ToString();
                } catch { }

                txtPatientName.Text = row["PatientName"].ToString();
                txtPatientFirst.Text = row["PatientFirst"].ToString();
                txtPatientMI.Text = row["PatientMI"].ToString();
                try {
                    // Dates go through a string and DateTime.Parse under the current culture. A
                    // null becomes an empty string, Parse throws FormatException and the picker is
                    // left alone. A value that parses loses its time part and is shown as
                    // month/day/year.
                    dtpcBirthDate.Text = DateTime.Parse(row["PatientBirthDate"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                // These two combos use a direct (int) cast, which only unboxes a boxed Int32. A
                // DBNull or any other numeric column type throws InvalidCastException, unlike the
                // Convert.ToInt32 used for the later combos.
                try { cmbSex.SelectedValue = (int)row["xGenderID"]; } catch { }
                try { cmbMaritalStatus.SelectedValue = (int)row["xMaritalStatusID"]; } catch { }

                try {
                    dtpcAdmissionDate.Text = DateTime.Parse(row["AdmissionDate"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                // Hours are stored on a 0–23 clock and shown as an hour plus an AM/PM index. From
                // 12, index 1 is chosen and 12 is subtracted, so 15 shows as 3 with index 1.
                // A 0 left then shows as 12, so noon (12) shows as 12 with index 1 and midnight (0)
                // as 12 with index 0.
                int tmpInt = 0;
                try {
                    // The conversion runs before the AM/PM index is touched, so a null hour leaves
                    // both the hour box and its combo exactly as cleared. For 9, the index is 0
                    // and the box shows 9.
                    tmpInt = Convert.ToInt32(row["AdmissionHour"]);
                    if (tmpInt >= 12) {
                        cmbAdmissionHour.SelectedIndex = 1;
                        tmpInt = tmpInt - 12;
                    } else { cmbAdmissionHour.SelectedIndex = 0; }
                    if (tmpInt == 0) { tmpInt = 12; }
                    txtAdmissionHour.Text = tmpInt.ToString();
                } catch { }
                try {
                    // tmpInt is reused, so the admission value is overwritten here. Discharge is
                    // handled independently, and a failure on one hour does not affect the other.
                    tmpInt = Convert.ToInt32(row["DischargeHour"]);
                    if (tmpInt >= 12) {
                        cmbDischargeHour.SelectedIndex = 1;
                        tmpInt = tmpInt - 12;
                    } else { cmbDischargeHour.SelectedIndex = 0; }
                    if (tmpInt == 0) { tmpInt = 12; }
                    txtDischargeHour.Text = tmpInt.ToString();
                } catch { }
                txtMedicalRecordNumber.Text = row["MedicalRecordNumber"].ToString();
                txtRemarks.Text = row["Remarks"].ToString();
                txtCondCode1.Text = row["CondCode1"].ToString();
                // ToUpper makes the match case-insensitive, so "x4" also counts, but surrounding
                // spaces do not. Tag 1 marks which condition box holds X4, and hasX4 records that
                // at least one does.
                if (txtCondCode1.Text.ToUpper() == "X4") { txtCondCode1.Tag = 1; hasX4 = true; };
                txtCondCode2.Text = row["CondCode2"].ToString();
                if (txtCondCode2.Text.ToUpper() == "X4") { txtCondCode2.Tag = 1; hasX4 = true; };
                txtCondCode3.Text = row["CondCode3"].ToString();
                if (txtCondCode3.Text.ToUpper() == "X4") { txtCondCode3.Tag = 1; hasX4 = true; };
                txtCondCode4.Text = row["CondCode4"].ToString();
                if (txtCondCode4.Text.ToUpper() == "X4") { txtCondCode4.Tag = 1; hasX4 = true; };
                txtCondCode5.Text = row["CondCode5"].ToString();
                if (txtCondCode5.Text.ToUpper() == "X4") { txtCondCode5.Tag = 1; hasX4 = true; };
                txtCondCode6.Text = row["CondCode6"].ToString();
                if (txtCondCode6.Text.ToUpper() == "X4") { txtCondCode6.Tag = 1; hasX4 = true; };
                txtCondCode7.Text = row["CondCode7"].ToString();
                if (txtCondCode7.Text.ToUpper() == "X4") { txtCondCode7.Tag = 1; hasX4 = true; };
                // This must follow the remarks assignment above, because GetX4Remark and
                // PopulateX4Remark both read txtRemarks.Text. When a known phrase is found,
                // PopulateX4Remark moves it to the front of the remarks. btnX4 is then enabled
                // whatever that call decided.
                if (hasX4) {
                    GetX4Remark();
                    PopulateX4Remark(X4Remark);
                    btnX4.Enabled = true;
                    X4RemHold = X4Remark;
                } else { btnX4.Enabled = false; X4RemHold = X4Remark = ""; }
                // In both branches X4RemHold ends equal to X4Remark. That records the remark as
                // loaded, so a later PopulateX4Remark call with a code can strip this exact text
                // before placing a new one.
                X4RemHold = X4Remark;
                txtOccCode1.Text = row["OccCode1"].ToString();
                try {
                    dtpcOccCodeDate1.Text = DateTime.Parse(row["OccCodeDate1"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                txtOccCode2.Text = row["OccCode2"].ToString();
                try {
                    dtpcOccCodeDate2.Text = DateTime.Parse(row["OccCodeDate2"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                txtOccCode3.Text = row["OccCode3"].ToString();
                try {
                    dtpcOccCodeDate3.Text = DateTime.Parse(row["OccCodeDate3"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                txtOccCode4.Text = row["OccCode4"].ToString();
                try {
                    dtpcOccCodeDate4.Text = DateTime.Parse(row["OccCodeDate4"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                txtOccCode5.Text = row["OccCode5"].ToString();
                try {
                    dtpcOccCodeDate5.Text = DateTime.Parse(row["OccCodeDate5"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                txtOccCode6.Text = row["OccCode6"].ToString();
                try {
                    dtpcOccCodeDate6.Text = DateTime.Parse(row["OccCodeDate6"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                txtOccCode7.Text = row["OccCode7"].ToString();
                try {
                    dtpcOccCodeDate7.Text = DateTime.Parse(row["OccCodeDate7"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                txtOccCode8.Text = row["OccCode8"].ToString();
                try {
                    dtpcOccCodeDate8.Text = DateTime.Parse(row["OccCodeDate8"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                txtOccSpanCode1.Text = row["OccSpanCode1"].ToString();
                try {
                    dtpcOccSpanCodeDate1a.Text = DateTime.Parse(row["OccSpanCodeDate1a"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                try {
                    dtpcOccSpanCodeDate1b.Text = DateTime.Parse(row["OccSpanCodeDate1b"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                txtOccSpanCode2.Text = row["OccSpanCode2"].ToString();
                try {
                    dtpcOccSpanCodeDate2a.Text = DateTime.Parse(row["OccSpanCodeDate2a"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                try {
                    dtpcOccSpanCodeDate2b.Text = DateTime.Parse(row["OccSpanCodeDate2b"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                txtValueCode1.Text = row["ValueCode1"].ToString();
                try {
                    // The custom format "#######.00" has optional integer digits, two fixed
                    // decimals and no group separator. For example, 1234.5 shows as "1234.50", 0.5
                    // as ".50" and 0 as ".00".
                    txtValueAmount1.Text = Convert.ToDecimal(row["ValueCodeAmount1"]).ToString("#######.00");
                } catch { }
                txtValueCode2.Text = row["ValueCode2"].ToString();
                try {
                    txtValueAmount2.Text = Convert.ToDecimal(row["ValueCodeAmount2"]).ToString("#######.00");
                } catch { }
                txtValueCode3.Text = row["ValueCode3"].ToString();
                try {
                    txtValueAmount3.Text = Convert.ToDecimal(row["ValueCodeAmount3"]).ToString("#######.00");
                } catch { }
                txtValueCode4.Text = row["ValueCode4"].ToString();
                try {
                    txtValueAmount4.Text = Convert.ToDecimal(row["ValueCodeAmount4"]).ToString("#######.00");
                } catch { }
                txtValueCode5.Text = row["ValueCode5"].ToString();
                try {
                    txtValueAmount5.Text = Convert.ToDecimal(row["ValueCodeAmount5"]).ToString("#######.00");
                } catch { }
                txtValueCode6.Text = row["ValueCode6"].ToString();
                try {
                    txtValueAmount6.Text = Convert.ToDecimal(row["ValueCodeAmount6"]).ToString("#######.00");
                } catch { }
                txtValueCode7.Text = row["ValueCode7"].ToString();
                try {
                    txtValueAmount7.Text = Convert.ToDecimal(row["ValueCodeAmount7"]).ToString("#######.00");
                } catch { }
                txtValueCode8.Text = row["ValueCode8"].ToString();
                try {
                    txtValueAmount8.Text = Convert.ToDecimal(row["ValueCodeAmount8"]).ToString("#######.00");
                } catch { }
                txtValueCode9.Text = row["ValueCode9"].ToString();
                try {
                    txtValueAmount9.Text = Convert.ToDecimal(row["ValueCodeAmount9"]).ToString("#######.00");
                } catch { }
                txtValueCode10.Text = row["ValueCode10"].ToString();
                try {
                    txtValueAmount10.Text = Convert.ToDecimal(row["ValueCodeAmount10"]).ToString("#######.00");
                } catch { }
                txtValueCode11.Text = row["ValueCode11"].ToString();
                try {
                    txtValueAmount11.Text = Convert.ToDecimal(row["ValueCodeAmount11"]).ToString("#######.00");
                } catch { }
                txtValueCode12.Text = row["ValueCode12"].ToString();
                try {
                    txtValueAmount12.Text = Convert.ToDecimal(row["ValueCodeAmount12"]).ToString("#######.00");
                } catch { }

                // The tertiary name comes from the column TertInsuranceName, not a Ter-prefixed
                // name like the text box.
                txtPriInsuranceName.Text = row["PriInsuranceName"].ToString();
                txtSecInsuranceName.Text = row["SecInsuranceName"].ToString();
                txtTerInsuranceName.Text = row["TertInsuranceName"].ToString();

                txtPayorID1.Text = row["PayorID1"].ToString();
                txtPayorID2.Text = row["PayorID2"].ToString();
                txtPayorID3.Text = row["PayorID3"].ToString();
                // Convert.ToInt32 accepts any numeric column type, such as Int16, Int64 or
                // decimal, so these combos tolerate more than the cast used for gender and marital
                // status. DBNull still throws, and the catch leaves the combo as cleared.
                try { cmbSourceCode1.SelectedValue = Convert.ToInt32(row["xMedicareSourceCodeID1"]); } catch { }
                try { cmbSourceCode2.SelectedValue = Convert.ToInt32(row["xMedicareSourceCodeID2"]); } catch { }
                try { cmbSourceCode3.SelectedValue = Convert.ToInt32(row["xMedicareSourceCodeID3"]); } catch { }
                try { cmbInsuranceCode1.SelectedValue = Convert.ToInt32(row["xMedicareInsuranceCodeID1"]); } catch { }
                try { cmbInsuranceCode2.SelectedValue = Convert.ToInt32(row["xMedicareInsuranceCodeID2"]); } catch { }
                try { cmbInsuranceCode3.SelectedValue = Convert.ToInt32(row["xMedicareInsuranceCodeID3"]); } catch { }
                txtProviderNum1.Text = row["ProviderNum1"].ToString();
                txtProviderNum2.Text = row["ProviderNum2"].ToString();
                txtProviderNum3.Text = row["ProviderNum3"].ToString();
                txtReleaseCertInd1.Text = row["ReleaseCertInd1"].ToString();
                txtReleaseCertInd2.Text = row["ReleaseCertInd2"].ToString();
                txtReleaseCertInd3.Text = row["ReleaseCertInd3"].ToString();
                txtBenefitCertInd1.Text = row["BenefitCertInd1"].ToString();
                txtBenefitCertInd2.Text = row["BenefitCertInd2"].ToString();
                txtBenefitCertInd3.Text = row["BenefitCertInd3"].ToString();
                try {
                    // The "C" format uses the current culture's currency symbol, grouping and
                    // decimals, so these boxes differ from the value amounts above. Under en-US,
                    // 1234.5 shows as "$1,234.50".
                    txtPriorPayment1.Text = Convert.ToDecimal(row["PriorPayment1"]).ToString("C");
                } catch { }
                try {
                    txtPriorPayment2.Text = Convert.ToDecimal(row["PriorPayment2"]).ToString("C");
                } catch { }
                try {
                    txtPriorPayment3.Text = Convert.ToDecimal(row["PriorPayment3"]).ToString("C");
                } catch { }
                try {
                    txtPriorPayment4.Text = Convert.ToDecimal(row["PriorPayment4"]).ToString("C");
                } catch { }

                // Insured name, relation, SSN and group fields come in three numbered slots, each
                // slot taken from the matching numbered column.
                txtName1.Text = row["InsuredName1"].ToString();
                txtName2.Text = row["InsuredName2"].ToString();
                txtName3.Text = row["InsuredName3"].ToString();
                txtFirstName1.Text = row["InsuredFirst1"].ToString();
                txtFirstName2.Text = row["InsuredFirst2"].ToString();
                txtFirstName3.Text = row["InsuredFirst3"].ToString();
                txtMI1.Text = row["InsuredMI1"].ToString();
                txtMI2.Text = row["InsuredMI2"].ToString();
                txtMI3.Text = row["InsuredMI3"].ToString();
                txtRelation1.Text = row["Relation1"].ToString();
                txtRelation2.Text = row["Relation2"].ToString();
                txtRelation3.Text = row["Relation3"].ToString();
                txtSSN1.Text = row["SSN1"].ToString();
                txtSSN2.Text = row["SSN2"].ToString();
                txtSSN3.Text = row["SSN3"].ToString();
                txtGroupName1.Text = row["GroupName1"].ToString();
                txtGroupName2.Text = row["GroupName2"].ToString();
                txtGroupName3.Text = row["GroupName3"].ToString();
                txtGroupNum1.Text = row["GroupNumber1"].ToString();
                txtGroupNum2.Text = row["GroupNumber2"].ToString();
                txtGroupNum3.Text = row["GroupNumber3"].ToString();
                // Two parallel sets of ten diagnosis boxes are filled, one from the xDiagCodeN
                // columns and one from the xDiagNICD10 columns. Both are always copied, and
                // txtDiagCode1010 is slot 10 of the second set.
                txtDiagCode1.Text = row["xDiagCode1"].ToString();
                txtDiagCode2.Text = row["xDiagCode2"].ToString();
                txtDiagCode3.Text = row["xDiagCode3"].ToString();
                txtDiagCode4.Text = row["xDiagCode4"].ToString();
                txtDiagCode5.Text = row["xDiagCode5"].ToString();
                txtDiagCode6.Text = row["xDiagCode6"].ToString();
                txtDiagCode7.Text = row["xDiagCode7"].ToString();
                txtDiagCode8.Text = row["xDiagCode8"].ToString();
                txtDiagCode9.Text = row["xDiagCode9"].ToString();
                txtDiagCode10.Text = row["xDiagCode10"].ToString();

                txtDiagCode101.Text = row["xDiag1ICD10"].ToString();
                txtDiagCode102.Text = row["xDiag2ICD10"].ToString();
                txtDiagCode103.Text = row["xDiag3ICD10"].ToString();
                txtDiagCode104.Text = row["xDiag4ICD10"].ToString();
                txtDiagCode105.Text = row["xDiag5ICD10"].ToString();
                txtDiagCode106.Text = row["xDiag6ICD10"].ToString();
                txtDiagCode107.Text = row["xDiag7ICD10"].ToString();
                txtDiagCode108.Text = row["xDiag8ICD10"].ToString();
                txtDiagCode109.Text = row["xDiag9ICD10"].ToString();
                txtDiagCode1010.Text = row["xDiag10ICD10"].ToString();

                // Procedure codes and their dates pair up as six numbered slots. Each date is
                // parsed and guarded like the occurrence dates.
                txtProcCode1.Text = row["ProcCode1"].ToString();
                try {
                    dtpcProcCodeDate1.Text = DateTime.Parse(row["ProcCodeDate1"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                txtProcCode2.Text = row["ProcCode2"].ToString();
                try {
                    dtpcProcCodeDate2.Text = DateTime.Parse(row["ProcCodeDate2"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                txtProcCode3.Text = row["ProcCode3"].ToString();
                try {
                    dtpcProcCodeDate3.Text = DateTime.Parse(row["ProcCodeDate3"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                txtProcCode4.Text = row["ProcCode4"].ToString();
                try {
                    dtpcProcCodeDate4.Text = DateTime.Parse(row["ProcCodeDate4"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                txtProcCode5.Text = row["ProcCode5"].ToString();
                try {
                    dtpcProcCodeDate5.Text = DateTime.Parse(row["ProcCodeDate5"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                txtProcCode6.Text = row["ProcCode6"].ToString();
                try {
                    dtpcProcCodeDate6.Text = DateTime.Parse(row["ProcCodeDate6"].ToString()).ToString("MM/dd/yyyy");
                } catch { }

                try {
                    // The full dvClinicians view is bound before SelectedValue, because a value
                    // can only be selected from a bound list. The binding sits inside the try but
                    // runs first, so if the ID is null the combo keeps the full list with nothing
                    // chosen from the row.
                    cmbClinician1.DataSource = dvClinicians;
                    cmbClinician1.SelectedValue = Convert.ToInt32(row["xClinicianID1"]);
                } catch { }
                try {
                    cmbClinician2.DataSource = dvClinicians;
                    cmbClinician2.SelectedValue = Convert.ToInt32(row["xClinicianID2"]);
                } catch { }
                // Span codes 3 and 4 follow the same code plus a/b date pattern as spans 1 and 2,
                // just placed later in the sequence.
                txtPatientNameID.Text = row["PatientNameID"].ToString();
                txtOccSpanCode3.Text = row["OccSpanCode3"].ToString();
                try {
                    dtpcOccSpanCodeDate3a.Text = DateTime.Parse(row["OccSpanCodeDate3a"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                try {
                    dtpcOccSpanCodeDate3b.Text = DateTime.Parse(row["OccSpanCodeDate3b"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                txtOccSpanCode4.Text = row["OccSpanCode4"].ToString();
                try {
                    dtpcOccSpanCodeDate4a.Text = DateTime.Parse(row["OccSpanCodeDate4a"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                try {
                    dtpcOccSpanCodeDate4b.Text = DateTime.Parse(row["OccSpanCodeDate4b"].ToString()).ToString("MM/dd/yyyy");
                } catch { }
                txtOtherProvider1.Text = row["OtherProvider1"].ToString();
                txtOtherProvider2.Text = row["OtherProvider2"].ToString();
                txtOtherProvider3.Text = row["OtherProvider3"].ToString();
                txtReasonDiagCode1.Text = row["xReasonDiagCode1"].ToString();
                txtReasonDiagCode2.Text = row["xReasonDiagCode2"].ToString();
                txtReasonDiagCode3.Text = row["xReasonDiagCode3"].ToString();

                // Like the diagnosis codes, the reason codes come in two parallel sets of three,
                // read from separate column names.
                txtReasonDiagCode101.Text = row["xReasonDiag1ICD10"].ToString();
                txtReasonDiagCode102.Text = row["xReasonDiag2ICD10"].ToString();
                txtReasonDiagCode103.Text = row["xReasonDiag3ICD10"].ToString();

                try {
                    // Clinicians 3 and 4 bind the same full view and take their IDs from
                    // xClinicianID3 and xClinicianID4, with the same catch behaviour as 1 and 2.
                    cmbClinician3.DataSource = dvClinicians;
                    cmbClinician3.SelectedValue = Convert.ToInt32(row["xClinicianID3"]);
                } catch { }
                try {
                    cmbClinician4.DataSource = dvClinicians;
                    cmbClinician4.SelectedValue = Convert.ToInt32(row["xClinicianID4"]);
                } catch { }
                txtAdmissionType.Text = row["AdmissionType"].ToString();
                // Admission source and patient status are read from the xReferringCatID and
                // xDischargeReasonID columns.
                try { cmbAdmissionSource.SelectedValue = Convert.ToInt32(row["xReferringCatID"]); } catch { }
                try { cmbPatientStatus.SelectedValue = Convert.ToInt32(row["xDischargeReasonID"]); } catch { }

                // These text boxes have no txt prefix but are copied exactly like the other plain
                // text columns, with null showing as blank.
                TreatAuthCode1.Text = row["TreatAuthCode1"].ToString();
                TreatAuthCode2.Text = row["TreatAuthCode2"].ToString();
                TreatAuthCode3.Text = row["TreatAuthCode3"].ToString();
                DocControl1.Text = row["DocControl1"].ToString();
                DocControl2.Text = row["DocControl2"].ToString();
                DocControl3.Text = row["DocControl3"].ToString();
                EmployeeName1.Text = row["EmployeeName1"].ToString();
                EmployeeName2.Text = row["EmployeeName2"].ToString();
                EmployeeName3.Text = row["EmployeeName3"].ToString();
                FL81A1.Text = row["FL81A1"].ToString();
                FL81A2.Text = row["FL81A2"].ToString();
                FL81A3.Text = row["FL81A3"].ToString();
                FL81B1.Text = row["FL81B1"].ToString();
                FL81B2.Text = row["FL81B2"].ToString();
                FL81B3.Text = row["FL81B3"].ToString();
                FL81C1.Text = row["FL81C1"].ToString();
                FL81C2.Text = row["FL81C2"].ToString();
                FL81C3.Text = row["FL81C3"].ToString();
                FL81D1.Text = row["FL81D1"].ToString();
                FL81D2.Text = row["FL81D2"].ToString();
                FL81D3.Text = row["FL81D3"].ToString();
            } else {
                // With no row, each clinician combo is bound to the active view, not the full one,
                // and its first entry is selected. Unlike the row branch, these lines sit outside
                // any try block.
                cmbClinician1.DataSource = dvActiveClinicians;
                cmbClinician1.SelectedIndex = 0;
                cmbClinician2.DataSource = dvActiveClinicians;
                cmbClinician2.SelectedIndex = 0; 
                cmbClinician3.DataSource = dvActiveClinicians;
                cmbClinician3.SelectedIndex = 0;
                cmbClinician4.DataSource = dvActiveClinicians;
                cmbClinician4.SelectedIndex = 0;
            }
            // On an exception above, this is never reached and the wait
            // cursor remains.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Looks for six fixed phrases in the remarks, in this order, with ordinal, case-sensitive
        /// Contains. Each match overwrites X4Remark, so when several phrases appear the last one
        /// checked wins. For example, remarks holding both "100 Benefit Days Exhausted" and
        /// "Medical Necessity Requirements Not Met" yield the second. If none match, X4Remark keeps
        /// whatever it already held.
        /// </summary>
        private void GetX4Remark() {
            string rem = txtRemarks.Text;
            if (rem.Contains("No 3-day prior hospital stay")) {
                X4Remark = "No 3-day prior hospital stay";
            }
            if (rem.Contains("Not Transferred within 30 days of hospital discharge")) {
                X4Remark = "Not Transferred within 30 days of hospital discharge";
            }
            if (rem.Contains("100 Benefit Days Exhausted")) {
                X4Remark = "100 Benefit Days Exhausted";
            }
            if (rem.Contains("No 60-day break in Daily Skilled Care")) {
                X4Remark = "No 60-day break in Daily Skilled Care";
            }
            if (rem.Contains("Medical Necessity Requirements Not Met")) {
                X4Remark = "Medical Necessity Requirements Not Met";
            }
            if (rem.Contains("Daily Skilled Care Requirements Not Met")) {
                X4Remark = "Daily Skilled Care Requirements Not Met";
            }
        }

        /// <summary>
        /// Rebuilds the remarks around the X4 phrase. The code argument is only tested for being
        /// blank, and the text actually placed is always X4Remark. A blank code removes every
        /// occurrence of X4Remark, clears it and trims the result. A non-blank code first removes
        /// any held remark, then the current one, and puts X4Remark in front.
        /// </summary>
        private void PopulateX4Remark(string code) {
            string rem = txtRemarks.Text;
            if (code.Trim() == string.Empty) {
                if (X4Remark.Length > 0) {
                    rem = rem.Replace(X4Remark, "");
                    X4Remark = "";
                }
                rem = rem.Trim();
            } else {
                // The held remark is stripped once and then forgotten, so a phrase loaded earlier
                // and since replaced is not left behind in the text.
                if (X4RemHold.Length > 0) {
                    rem = rem.Replace(X4RemHold, "");
                    X4RemHold = "";
                }
                if (X4Remark.Length > 0) {
                    rem = rem.Replace(X4Remark, "");
                }
                rem = rem.Trim();
                // For example, with X4Remark "No 3-day prior hospital stay" and remarks "No 3-day
                // prior hospital stay Patient refused", the replace and trim leave "Patient
                // refused". The result is "No 3-day prior hospital stay Patient refused", so
                // repeated calls leave one copy at the front with a single space.
                if (rem.Length > 0) { rem = X4Remark + " " + rem; } else { rem = X4Remark; }
            }
            txtRemarks.Text = rem;
            // The button state follows whether an X4 phrase remains after the rewrite. A blank
            // code therefore always disables it, because X4Remark has just been emptied.
            if (X4Remark.Length > 0) { btnX4.Enabled = true; } else { btnX4.Enabled = false; }
        }
    }
}
