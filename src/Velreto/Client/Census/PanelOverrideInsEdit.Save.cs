/*
 * Collects every field of the override edit panel into a one-row DataSet and saves it to the
 * server when the save button is clicked. The handler checks IsValid first. It then builds a table
 * named "Override" with one typed column per form field, fills one row from the text boxes, date
 * controls and combo boxes, and adds the row. Blank numeric, date and money entries become DBNull,
 * while blank text entries are stored as empty strings. The data set goes through
 * CommonFunctions.TZProcessDataSet and is saved with SetResInsOverride for the span in intSpanID.
 * It is then read back with GetResInsOverride into the panel's dsOverride field before PopulateUI
 * and DisableUI run.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO.Compression;
using Velreto.Client.Common;

namespace Velreto.Client.Census
{
	public partial class PanelOverrideInsEdit : CustomUserControl, iOverridePanel
	{


		/// <summary>
		/// Click handler for the save button. All work sits inside the IsValid check, so an invalid
		/// form leaves both the panel and the server untouched. There is no try/catch, so a
		/// FormatException from any parse below, or a failure in a server call, propagates out of
		/// the handler. Because the row only joins the table at the end, a parse failure means
		/// nothing is sent.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			// IsValid is the only guard before the parse calls below. Convert.ToInt32,
			// Convert.ToDecimal and DateTime.Parse all throw on text they cannot read, so
			// validation must admit only text these calls accept, or the save stops with an
			// exception.
			if (IsValid())
			{
				// Create an empty datatable
				DataSet dsOverride = new DataSet("OverrideDS");
				// The schema is rebuilt on every click. The table name "Override" is looked up
				// again where the row is created and where it is added, so renaming it here must
				// be matched in both places.
				DataTable dtOverride = new DataTable("Override");
				// XREFInsuranceSpanID holds the same intSpanID value that is also passed
				// separately to the save and reload calls.
				dtOverride.Columns.Add("XREFInsuranceSpanID", typeof(Int32));
				dtOverride.Columns.Add("PatientControlNumber", typeof(String));
				dtOverride.Columns.Add("BillType", typeof(String));
				// Columns are typed as Int32, DateTime, decimal or String. A value assigned to the
				// row must convert to its column's type or the DataRow setter throws, so numeric
				// and date entries are parsed before assignment instead of being stored as raw
				// text.
				dtOverride.Columns.Add("ReserveDays", typeof(int));
				dtOverride.Columns.Add("PatientName", typeof(String));
				dtOverride.Columns.Add("PatientFirst", typeof(String));
				dtOverride.Columns.Add("PatientMI", typeof(String));
				dtOverride.Columns.Add("PatientBirthDate", typeof(DateTime));
				dtOverride.Columns.Add("xGenderID", typeof(Int32));
				dtOverride.Columns.Add("xMaritalStatusID", typeof(Int32));
				dtOverride.Columns.Add("AdmissionDate", typeof(DateTime));
				// AdmissionHour and DischargeHour hold a 0 to 23 value, converted from a typed
				// 12-hour number plus the index of a selector combo.
				dtOverride.Columns.Add("AdmissionHour", typeof(int));
				dtOverride.Columns.Add("DischargeHour", typeof(int));
				dtOverride.Columns.Add("MedicalRecordNumber", typeof(String));
				// Code slots are numbered columns: seven condition codes, eight occurrence codes
				// each with a date, occurrence spans each with an a and a b date, and twelve value
				// codes each with an amount. Each numbered column is filled from the control with
				// the matching number.
				dtOverride.Columns.Add("CondCode1", typeof(String));
				dtOverride.Columns.Add("CondCode2", typeof(String));
				dtOverride.Columns.Add("CondCode3", typeof(String));
				dtOverride.Columns.Add("CondCode4", typeof(String));
				dtOverride.Columns.Add("CondCode5", typeof(String));
				dtOverride.Columns.Add("CondCode6", typeof(String));
				dtOverride.Columns.Add("CondCode7", typeof(String));
				dtOverride.Columns.Add("OccCode1", typeof(String));
				dtOverride.Columns.Add("OccCodeDate1", typeof(DateTime));
				dtOverride.Columns.Add("OccCode2", typeof(String));
				dtOverride.Columns.Add("OccCodeDate2", typeof(DateTime));
				dtOverride.Columns.Add("OccCode3", typeof(String));
				dtOverride.Columns.Add("OccCodeDate3", typeof(DateTime));
				dtOverride.Columns.Add("OccCode4", typeof(String));
				dtOverride.Columns.Add("OccCodeDate4", typeof(DateTime));
				dtOverride.Columns.Add("OccCode5", typeof(String));
				dtOverride.Columns.Add("OccCodeDate5", typeof(DateTime));
				dtOverride.Columns.Add("OccCode6", typeof(String));
				dtOverride.Columns.Add("OccCodeDate6", typeof(String));
				dtOverride.Columns.Add("OccCode7", typeof(String));
				dtOverride.Columns.Add("OccCodeDate7", typeof(DateTime));
				dtOverride.Columns.Add("OccCode8", typeof(String));
				dtOverride.Columns.Add("OccCodeDate8", typeof(DateTime));
				dtOverride.Columns.Add("OccSpanCode1", typeof(String));
				dtOverride.Columns.Add("OccSpanCodeDate1a", typeof(DateTime));
				dtOverride.Columns.Add("OccSpanCodeDate1b", typeof(DateTime));
				dtOverride.Columns.Add("OccSpanCode2", typeof(String));
				dtOverride.Columns.Add("OccSpanCodeDate2a", typeof(DateTime));
				dtOverride.Columns.Add("OccSpanCodeDate2b", typeof(DateTime));
				// Value amounts are decimal columns, filled from text after any "$" characters are
				// removed.
				dtOverride.Columns.Add("ValueCode1", typeof(String));
				dtOverride.Columns.Add("ValueCodeAmount1", typeof(decimal));
				dtOverride.Columns.Add("ValueCode2", typeof(String));
				dtOverride.Columns.Add("ValueCodeAmount2", typeof(decimal));
				dtOverride.Columns.Add("ValueCode3", typeof(String));
				dtOverride.Columns.Add("ValueCodeAmount3", typeof(decimal));
				dtOverride.Columns.Add("ValueCode4", typeof(String));
				dtOverride.Columns.Add("ValueCodeAmount4", typeof(decimal));
				dtOverride.Columns.Add("ValueCode5", typeof(String));
				dtOverride.Columns.Add("ValueCodeAmount5", typeof(decimal));
				dtOverride.Columns.Add("ValueCode6", typeof(String));
				dtOverride.Columns.Add("ValueCodeAmount6", typeof(decimal));
				dtOverride.Columns.Add("ValueCode7", typeof(String));
				dtOverride.Columns.Add("ValueCodeAmount7", typeof(decimal));
				dtOverride.Columns.Add("ValueCode8", typeof(String));
				dtOverride.Columns.Add("ValueCodeAmount8", typeof(decimal));
				dtOverride.Columns.Add("ValueCode9", typeof(String));
				dtOverride.Columns.Add("ValueCodeAmount9", typeof(decimal));
				dtOverride.Columns.Add("ValueCode10", typeof(String));
				dtOverride.Columns.Add("ValueCodeAmount10", typeof(decimal));
				dtOverride.Columns.Add("ValueCode11", typeof(String));
				dtOverride.Columns.Add("ValueCodeAmount11", typeof(decimal));
				dtOverride.Columns.Add("ValueCode12", typeof(String));
				dtOverride.Columns.Add("ValueCodeAmount12", typeof(decimal));
				// Most insurance columns come in numbered sets of three, each filled from the
				// control with the same number. PriorPayment is the exception and has four
				// columns.
				dtOverride.Columns.Add("PriInsuranceName", typeof(String));
				dtOverride.Columns.Add("SecInsuranceName", typeof(String));
				dtOverride.Columns.Add("TertInsuranceName", typeof(String));
				dtOverride.Columns.Add("ProviderNum1", typeof(String));
				dtOverride.Columns.Add("ProviderNum2", typeof(String));
				dtOverride.Columns.Add("ProviderNum3", typeof(String));
				dtOverride.Columns.Add("ReleaseCertInd1", typeof(String));
				dtOverride.Columns.Add("ReleaseCertInd2", typeof(String));
				dtOverride.Columns.Add("ReleaseCertInd3", typeof(String));
				dtOverride.Columns.Add("BenefitCertInd1", typeof(String));
				dtOverride.Columns.Add("BenefitCertInd2", typeof(String));
				dtOverride.Columns.Add("BenefitCertInd3", typeof(String));
				dtOverride.Columns.Add("PriorPayment1", typeof(decimal));
				dtOverride.Columns.Add("PriorPayment2", typeof(decimal));
				dtOverride.Columns.Add("PriorPayment3", typeof(decimal));
				dtOverride.Columns.Add("PriorPayment4", typeof(decimal));
				dtOverride.Columns.Add("InsuredName1", typeof(String));
				dtOverride.Columns.Add("InsuredName2", typeof(String));
				dtOverride.Columns.Add("InsuredName3", typeof(String));
				dtOverride.Columns.Add("InsuredFirst1", typeof(String));
				dtOverride.Columns.Add("InsuredFirst2", typeof(String));
				dtOverride.Columns.Add("InsuredFirst3", typeof(String));
				dtOverride.Columns.Add("InsuredMI1", typeof(String));
				dtOverride.Columns.Add("InsuredMI2", typeof(String));
				dtOverride.Columns.Add("InsuredMI3", typeof(String));
				dtOverride.Columns.Add("Relation1", typeof(int));
				dtOverride.Columns.Add("Relation2", typeof(int));
				dtOverride.Columns.Add("Relation3", typeof(int));
				dtOverride.Columns.Add("SSN1", typeof(String));
				dtOverride.Columns.Add("SSN2", typeof(String));
				dtOverride.Columns.Add("SSN3", typeof(String));
				dtOverride.Columns.Add("GroupName1", typeof(String));
				dtOverride.Columns.Add("GroupName2", typeof(String));
				dtOverride.Columns.Add("GroupName3", typeof(String));
				dtOverride.Columns.Add("GroupNumber1", typeof(String));
				dtOverride.Columns.Add("GroupNumber2", typeof(String));
				dtOverride.Columns.Add("GroupNumber3", typeof(String));
				// Each diagnosis slot has two columns. xDiagN is an Int32 taken from a class
				// field, and xDiagNICD10 is a string taken from a text box.
				dtOverride.Columns.Add("xDiag1", typeof(Int32));
				dtOverride.Columns.Add("xDiag1ICD10", typeof(String));
				dtOverride.Columns.Add("xDiag2", typeof(Int32));
				dtOverride.Columns.Add("xDiag2ICD10", typeof(String));
				dtOverride.Columns.Add("xDiag3", typeof(Int32));
				dtOverride.Columns.Add("xDiag3ICD10", typeof(String));
				dtOverride.Columns.Add("xDiag4", typeof(Int32));
				dtOverride.Columns.Add("xDiag4ICD10", typeof(String));
				dtOverride.Columns.Add("xDiag5", typeof(Int32));
				dtOverride.Columns.Add("xDiag5ICD10", typeof(String));
				dtOverride.Columns.Add("xDiag6", typeof(Int32));
				dtOverride.Columns.Add("xDiag6ICD10", typeof(String));
				dtOverride.Columns.Add("xDiag7", typeof(Int32));
				dtOverride.Columns.Add("xDiag7ICD10", typeof(String));
				dtOverride.Columns.Add("xDiag8", typeof(Int32));
				dtOverride.Columns.Add("xDiag8ICD10", typeof(String));
				dtOverride.Columns.Add("xDiag9", typeof(Int32));
				dtOverride.Columns.Add("xDiag9ICD10", typeof(String));
				dtOverride.Columns.Add("xDiag10", typeof(Int32));
				dtOverride.Columns.Add("xDiag10ICD10", typeof(String));
				dtOverride.Columns.Add("ProcCode1", typeof(String));
				dtOverride.Columns.Add("ProcCodeDate1", typeof(DateTime));
				dtOverride.Columns.Add("ProcCode2", typeof(String));
				dtOverride.Columns.Add("ProcCodeDate2", typeof(DateTime));
				dtOverride.Columns.Add("ProcCode3", typeof(String));
				dtOverride.Columns.Add("ProcCodeDate3", typeof(DateTime));
				dtOverride.Columns.Add("ProcCode4", typeof(String));
				dtOverride.Columns.Add("ProcCodeDate4", typeof(DateTime));
				dtOverride.Columns.Add("ProcCode5", typeof(String));
				dtOverride.Columns.Add("ProcCodeDate5", typeof(DateTime));
				dtOverride.Columns.Add("ProcCode6", typeof(String));
				dtOverride.Columns.Add("ProcCodeDate6", typeof(DateTime));
				// Clinician columns, like the other Int32 lookup columns such as xGenderID, are
				// filled from a combo's SelectedValue. They store the combo's bound value, not its
				// display text.
				dtOverride.Columns.Add("xClinicianID1", typeof(Int32));
				dtOverride.Columns.Add("xClinicianID2", typeof(Int32));
				dtOverride.Columns.Add("Remarks", typeof(String));
				dtOverride.Columns.Add("AdmissionType", typeof(String));
				dtOverride.Columns.Add("xReferringCatID", typeof(int));
				dtOverride.Columns.Add("xDischargeReasonID", typeof(int));
				dtOverride.Columns.Add("PayorID1", typeof(String));
				dtOverride.Columns.Add("PayorID2", typeof(String));
				dtOverride.Columns.Add("PayorID3", typeof(String));
				dtOverride.Columns.Add("xMedicareSourceCodeID1", typeof(int));
				dtOverride.Columns.Add("xMedicareSourceCodeID2", typeof(int));
				dtOverride.Columns.Add("xMedicareSourceCodeID3", typeof(int));
				dtOverride.Columns.Add("xMedicareInsuranceCodeID1", typeof(int));
				dtOverride.Columns.Add("xMedicareInsuranceCodeID2", typeof(int));
				dtOverride.Columns.Add("xMedicareInsuranceCodeID3", typeof(int));
				// Columns from here on are assigned by name like the rest, so a column's position
				// in this list has no effect on which control fills it.
				dtOverride.Columns.Add("PatientNameID", typeof(String));
				dtOverride.Columns.Add("OccSpanCode3", typeof(String));
				dtOverride.Columns.Add("OccSpanCodeDate3a", typeof(DateTime));
				dtOverride.Columns.Add("OccSpanCodeDate3b", typeof(DateTime));
				dtOverride.Columns.Add("OccSpanCode4", typeof(String));
				dtOverride.Columns.Add("OccSpanCodeDate4a", typeof(DateTime));
				dtOverride.Columns.Add("OccSpanCodeDate4b", typeof(DateTime));
				dtOverride.Columns.Add("OtherProvider1", typeof(string));
				dtOverride.Columns.Add("OtherProvider2", typeof(string));
				dtOverride.Columns.Add("OtherProvider3", typeof(string));
				dtOverride.Columns.Add("xReasonDiag1", typeof(Int32));
				dtOverride.Columns.Add("xReasonDiag1ICD10", typeof(String));
				dtOverride.Columns.Add("xReasonDiag2", typeof(Int32));
				dtOverride.Columns.Add("xReasonDiag2ICD10", typeof(String));
				dtOverride.Columns.Add("xReasonDiag3", typeof(Int32));
				dtOverride.Columns.Add("xReasonDiag3ICD10", typeof(String));
				dtOverride.Columns.Add("xClinicianID3", typeof(Int32));
				dtOverride.Columns.Add("xClinicianID4", typeof(Int32));
				dtOverride.Columns.Add("TreatAuthCode1", typeof(string));
				dtOverride.Columns.Add("TreatAuthCode2", typeof(string));
				dtOverride.Columns.Add("TreatAuthCode3", typeof(string));
				dtOverride.Columns.Add("DocControl1", typeof(string));
				dtOverride.Columns.Add("DocControl2", typeof(string));
				dtOverride.Columns.Add("DocControl3", typeof(string));
				dtOverride.Columns.Add("EmployeeName1", typeof(string));
				dtOverride.Columns.Add("EmployeeName2", typeof(string));
				dtOverride.Columns.Add("EmployeeName3", typeof(string));
				// The FL81 columns form a grid of letters A to D by numbers 1 to 3. Each cell is
				// filled from the control with the same name.
				dtOverride.Columns.Add("FL81A1", typeof(string));
				dtOverride.Columns.Add("FL81A2", typeof(string));
				dtOverride.Columns.Add("FL81A3", typeof(string));
				dtOverride.Columns.Add("FL81B1", typeof(string));
				dtOverride.Columns.Add("FL81B2", typeof(string));
				dtOverride.Columns.Add("FL81B3", typeof(string));
				dtOverride.Columns.Add("FL81C1", typeof(string));
				dtOverride.Columns.Add("FL81C2", typeof(string));
				dtOverride.Columns.Add("FL81C3", typeof(string));
				dtOverride.Columns.Add("FL81D1", typeof(string));
				dtOverride.Columns.Add("FL81D2", typeof(string));
				dtOverride.Columns.Add("FL81D3", typeof(string));
				// The table has to be in the data set before the next line, because the row is
				// created through dsOverride.Tables["Override"]. That name lookup finds nothing
				// until the table is added.
				dsOverride.Tables.Add(dtOverride);
				// NewRow returns a row with this schema that stays detached until Rows.Add near
				// the end. A throw partway through the filling code therefore leaves the table
				// empty and stops the save.
				DataRow drOverride = dsOverride.Tables["Override"].NewRow();
				// intSpanID is the class field that identifies the span being edited. The same
				// value is used to save and to reload.
				drOverride["XREFInsuranceSpanID"] = intSpanID;
				// Plain text columns take the control's Text as is, so a blank box is stored as an
				// empty string, not DBNull.
				drOverride["PatientControlNumber"] = txtPatientControlNumber.Text;
				drOverride["BillType"] = txtBillType.Text;
				// Optional integer: a blank box becomes DBNull, and any other text goes through
				// Convert.ToInt32. For example, "30" gives 30, while "30 days" throws a
				// FormatException.
				if (txtReserveDays.Text.Length > 0)
				{
					drOverride["ReserveDays"] = Convert.ToInt32(txtReserveDays.Text);
				}
				else
				{
					// DBNull.Value is the DataRow marker for a missing value in a typed column.
					drOverride["ReserveDays"] = System.DBNull.Value;
				}
				drOverride["PatientName"] = txtPatientName.Text;
				drOverride["PatientFirst"] = txtPatientFirst.Text;
				drOverride["PatientMI"] = txtPatientMI.Text;
				if (dtpcBirthDate.Text.Length > 0)
				{
					// DateTime.Parse reads the control text using the current culture's date
					// format. Text that is non-empty but not a date throws.
					drOverride["PatientBirthDate"] = DateTime.Parse(dtpcBirthDate.Text);
				}
				else
				{
					drOverride["PatientBirthDate"] = System.DBNull.Value;
				}
				// SelectedValue is stored unchanged and must convert to Int32 for the xGenderID
				// column. The marital status combo works the same way.
				drOverride["xGenderID"] = cmbSex.SelectedValue;
				drOverride["xMaritalStatusID"] = cmbMaritalStatus.SelectedValue;
				if (dtpcAdmissionDate.Text.Length > 0)
				{
					drOverride["AdmissionDate"] = DateTime.Parse(dtpcAdmissionDate.Text);
				}
				else
				{
					drOverride["AdmissionDate"] = System.DBNull.Value;
				}
				// intHour is shared by the admission and discharge conversions. Each branch sets
				// it from its own text box before use, so the admission value never carries into
				// the discharge hour.
				int intHour = 0;
				if (txtAdmissionHour.Text.Length > 0)
				{
					// The typed hour and the combo index give a 0 to 23 value. Index 1 adds 12 to
					// any hour except 12, and index 0 turns 12 into 0. Any other index leaves the
					// number unchanged. Examples: 3 with index 1 gives 15, 12 with index 1 stays
					// 12, 12 with index 0 gives 0, and 9 with index 0 stays 9.
					intHour = Convert.ToInt32(txtAdmissionHour.Text);
					if (cmbAdmissionHour.SelectedIndex == 1)
					{
						if (intHour != 12)
						{
							intHour = intHour + 12;
						}
					}
					else if (cmbAdmissionHour.SelectedIndex == 0 && intHour == 12)
					{
						// Index 0 with 12 maps to hour 0, the start of the day on a 24-hour clock.
						intHour = 0;
					}
					// The result is stored without a range check here. For example, a typed 15
					// with index 1 would become 27 unless IsValid rejects it.
					drOverride["AdmissionHour"] = intHour;
				}
				else
				{
					drOverride["AdmissionHour"] = System.DBNull.Value;
				}
				// Same conversion as the admission hour, with cmbDischargeHour as the selector.
				// intHour is reassigned from the discharge text before the index check.
				if (txtDischargeHour.Text.Length > 0)
				{
					intHour = Convert.ToInt32(txtDischargeHour.Text);
					if (cmbDischargeHour.SelectedIndex == 1)
					{
						if (intHour != 12)
						{
							intHour = intHour + 12;
						}
					}
					else if (cmbDischargeHour.SelectedIndex == 0 && intHour == 12)
					{
						intHour = 0;
					}
					drOverride["DischargeHour"] = intHour;
				}
				else
				{
					drOverride["DischargeHour"] = System.DBNull.Value;
				}
				drOverride["MedicalRecordNumber"] = txtMedicalRecordNumber.Text;
				// The seven condition codes are stored as typed text, blanks included.
				drOverride["CondCode1"] = txtCondCode1.Text;
				drOverride["CondCode2"] = txtCondCode2.Text;
				drOverride["CondCode3"] = txtCondCode3.Text;
				drOverride["CondCode4"] = txtCondCode4.Text;
				drOverride["CondCode5"] = txtCondCode5.Text;
				drOverride["CondCode6"] = txtCondCode6.Text;
				drOverride["CondCode7"] = txtCondCode7.Text;
				// Each occurrence code is followed by its date. The code is always stored as text,
				// but the date is stored only when its control has text, so a code can be saved
				// with a null date and a date with an empty code.
				drOverride["OccCode1"] = txtOccCode1.Text;
				if (dtpcOccCodeDate1.Text.Length > 0)
				{
					drOverride["OccCodeDate1"] = DateTime.Parse(dtpcOccCodeDate1.Text);
				}
				else
				{
					drOverride["OccCodeDate1"] = System.DBNull.Value;
				}
				drOverride["OccCode2"] = txtOccCode2.Text;
				if (dtpcOccCodeDate2.Text.Length > 0)
				{
					drOverride["OccCodeDate2"] = DateTime.Parse(dtpcOccCodeDate2.Text);
				}
				else
				{
					drOverride["OccCodeDate2"] = System.DBNull.Value;
				}
				drOverride["OccCode3"] = txtOccCode3.Text;
				if (dtpcOccCodeDate3.Text.Length > 0)
				{
					drOverride["OccCodeDate3"] = DateTime.Parse(dtpcOccCodeDate3.Text);
				}
				else
				{
					drOverride["OccCodeDate3"] = System.DBNull.Value;
				}
				drOverride["OccCode4"] = txtOccCode4.Text;
				if (dtpcOccCodeDate4.Text.Length > 0)
				{
					drOverride["OccCodeDate4"] = DateTime.Parse(dtpcOccCodeDate4.Text);
				}
				else
				{
					drOverride["OccCodeDate4"] = System.DBNull.Value;
				}
				drOverride["OccCode5"] = txtOccCode5.Text;
				if (dtpcOccCodeDate5.Text.Length > 0)
				{
					drOverride["OccCodeDate5"] = DateTime.Parse(dtpcOccCodeDate5.Text);
				}
				else
				{
					drOverride["OccCodeDate5"] = System.DBNull.Value;
				}
				drOverride["OccCode6"] = txtOccCode6.Text;
				if (dtpcOccCodeDate6.Text.Length > 0)
				{
					drOverride["OccCodeDate6"] = DateTime.Parse(dtpcOccCodeDate6.Text);
				}
				else
				{
					drOverride["OccCodeDate6"] = System.DBNull.Value;
				}
				drOverride["OccCode7"] = txtOccCode7.Text;
				if (dtpcOccCodeDate7.Text.Length > 0)
				{
					drOverride["OccCodeDate7"] = DateTime.Parse(dtpcOccCodeDate7.Text);
				}
				else
				{
					drOverride["OccCodeDate7"] = System.DBNull.Value;
				}
				drOverride["OccCode8"] = txtOccCode8.Text;
				if (dtpcOccCodeDate8.Text.Length > 0)
				{
					drOverride["OccCodeDate8"] = DateTime.Parse(dtpcOccCodeDate8.Text);
				}
				else
				{
					drOverride["OccCodeDate8"] = System.DBNull.Value;
				}
				// Each occurrence span has an a date and a b date, handled independently. Either
				// can be DBNull while the other holds a date.
				drOverride["OccSpanCode1"] = txtOccSpanCode1.Text;
				if (dtpcOccSpanCodeDate1a.Text.Length > 0)
				{
					drOverride["OccSpanCodeDate1a"] = DateTime.Parse(dtpcOccSpanCodeDate1a.Text);
				}
				else
				{
					drOverride["OccSpanCodeDate1a"] = System.DBNull.Value;
				}
				if (dtpcOccSpanCodeDate1b.Text.Length > 0)
				{
					drOverride["OccSpanCodeDate1b"] = DateTime.Parse(dtpcOccSpanCodeDate1b.Text);
				}
				else
				{
					drOverride["OccSpanCodeDate1b"] = System.DBNull.Value;
				}
				drOverride["OccSpanCode2"] = txtOccSpanCode2.Text;
				if (dtpcOccSpanCodeDate2a.Text.Length > 0)
				{
					drOverride["OccSpanCodeDate2a"] = DateTime.Parse(dtpcOccSpanCodeDate2a.Text);
				}
				else
				{
					drOverride["OccSpanCodeDate2a"] = System.DBNull.Value;
				}
				if (dtpcOccSpanCodeDate2b.Text.Length > 0)
				{
					drOverride["OccSpanCodeDate2b"] = DateTime.Parse(dtpcOccSpanCodeDate2b.Text);
				}
				else
				{
					drOverride["OccSpanCodeDate2b"] = System.DBNull.Value;
				}
				// Each value code pairs with an amount. "$" is removed before Convert.ToDecimal,
				// which uses the current culture: with a US-style culture, "$1,250.50" becomes
				// "1,250.50" and then 1250.50. A box holding only "$" passes the length check,
				// becomes "" and throws.
				drOverride["ValueCode1"] = txtValueCode1.Text;
				if (txtValueAmount1.Text.Length > 0)
				{
					drOverride["ValueCodeAmount1"] = Convert.ToDecimal(txtValueAmount1.Text.Replace("$", ""));
				}
				else
				{
					drOverride["ValueCodeAmount1"] = System.DBNull.Value;
				}
				drOverride["ValueCode2"] = txtValueCode2.Text;
				if (txtValueAmount2.Text.Length > 0)
				{
					drOverride["ValueCodeAmount2"] = Convert.ToDecimal(txtValueAmount2.Text.Replace("$", ""));
				}
				else
				{
					drOverride["ValueCodeAmount2"] = System.DBNull.Value;
				}
				drOverride["ValueCode3"] = txtValueCode3.Text;
				if (txtValueAmount3.Text.Length > 0)
				{
					drOverride["ValueCodeAmount3"] = Convert.ToDecimal(txtValueAmount3.Text.Replace("$", ""));
				}
				else
				{
					drOverride["ValueCodeAmount3"] = System.DBNull.Value;
				}
				drOverride["ValueCode4"] = txtValueCode4.Text;
				if (txtValueAmount4.Text.Length > 0)
				{
					drOverride["ValueCodeAmount4"] = Convert.ToDecimal(txtValueAmount4.Text.Replace("$", ""));
				}
				else
				{
					drOverride["ValueCodeAmount4"] = System.DBNull.Value;
				}
				drOverride["ValueCode5"] = txtValueCode5.Text;
				if (txtValueAmount5.Text.Length > 0)
				{
					drOverride["ValueCodeAmount5"] = Convert.ToDecimal(txtValueAmount5.Text.Replace("$", ""));
				}
				else
				{
					drOverride["ValueCodeAmount5"] = System.DBNull.Value;
				}
				drOverride["ValueCode6"] = txtValueCode6.Text;
				if (txtValueAmount6.Text.Length > 0)
				{
					drOverride["ValueCodeAmount6"] = Convert.ToDecimal(txtValueAmount6.Text.Replace("$", ""));
				}
				else
				{
					drOverride["ValueCodeAmount6"] = System.DBNull.Value;
				}
				drOverride["ValueCode7"] = txtValueCode7.Text;
				if (txtValueAmount7.Text.Length > 0)
				{
					drOverride["ValueCodeAmount7"] = Convert.ToDecimal(txtValueAmount7.Text.Replace("$", ""));
				}
				else
				{
					drOverride["ValueCodeAmount7"] = System.DBNull.Value;
				}
				drOverride["ValueCode8"] = txtValueCode8.Text;
				if (txtValueAmount8.Text.Length > 0)
				{
					drOverride["ValueCodeAmount8"] = Convert.ToDecimal(txtValueAmount8.Text.Replace("$", ""));
				}
				else
				{
					drOverride["ValueCodeAmount8"] = System.DBNull.Value;
				}
				drOverride["ValueCode9"] = txtValueCode9.Text;
				if (txtValueAmount9.Text.Length > 0)
				{
					drOverride["ValueCodeAmount9"] = Convert.ToDecimal(txtValueAmount9.Text.Replace("$", ""));
				}
				else
				{
					drOverride["ValueCodeAmount9"] = System.DBNull.Value;
				}
				drOverride["ValueCode10"] = txtValueCode10.Text;
				if (txtValueAmount10.Text.Length > 0)
				{
					drOverride["ValueCodeAmount10"] = Convert.ToDecimal(txtValueAmount10.Text.Replace("$", ""));
				}
				else
				{
					drOverride["ValueCodeAmount10"] = System.DBNull.Value;
				}
				drOverride["ValueCode11"] = txtValueCode11.Text;
				if (txtValueAmount11.Text.Length > 0)
				{
					drOverride["ValueCodeAmount11"] = Convert.ToDecimal(txtValueAmount11.Text.Replace("$", ""));
				}
				else
				{
					drOverride["ValueCodeAmount11"] = System.DBNull.Value;
				}
				drOverride["ValueCode12"] = txtValueCode12.Text;
				if (txtValueAmount12.Text.Length > 0)
				{
					drOverride["ValueCodeAmount12"] = Convert.ToDecimal(txtValueAmount12.Text.Replace("$", ""));
				}
				else
				{
					drOverride["ValueCodeAmount12"] = System.DBNull.Value;
				}
				// Insurance names and payer IDs for the three slots are stored as text.
				drOverride["PriInsuranceName"] = txtPriInsuranceName.Text;
				drOverride["SecInsuranceName"] = txtSecInsuranceName.Text;
				drOverride["TertInsuranceName"] = txtTerInsuranceName.Text;
				drOverride["PayorID1"] = txtPayorID1.Text;
				drOverride["PayorID2"] = txtPayorID2.Text;
				drOverride["PayorID3"] = txtPayorID3.Text;
				// Medicare source and insurance codes come from combo SelectedValue and must
				// convert to int.
				drOverride["xMedicareSourceCodeID1"] = cmbSourceCode1.SelectedValue;
				drOverride["xMedicareSourceCodeID2"] = cmbSourceCode2.SelectedValue;
				drOverride["xMedicareSourceCodeID3"] = cmbSourceCode3.SelectedValue;
				drOverride["xMedicareInsuranceCodeID1"] = cmbInsuranceCode1.SelectedValue;
				drOverride["xMedicareInsuranceCodeID2"] = cmbInsuranceCode2.SelectedValue;
				drOverride["xMedicareInsuranceCodeID3"] = cmbInsuranceCode3.SelectedValue;
				drOverride["ProviderNum1"] = txtProviderNum1.Text;
				drOverride["ProviderNum2"] = txtProviderNum2.Text;
				drOverride["ProviderNum3"] = txtProviderNum3.Text;
				drOverride["ReleaseCertInd1"] = txtReleaseCertInd1.Text;
				drOverride["ReleaseCertInd2"] = txtReleaseCertInd2.Text;
				drOverride["ReleaseCertInd3"] = txtReleaseCertInd3.Text;
				drOverride["BenefitCertInd1"] = txtBenefitCertInd1.Text;
				drOverride["BenefitCertInd2"] = txtBenefitCertInd2.Text;
				drOverride["BenefitCertInd3"] = txtBenefitCertInd3.Text;
				// The four prior-payment amounts follow the same rule as value amounts: blank
				// becomes DBNull, otherwise "$" is stripped and the text is parsed as decimal.
				if (txtPriorPayment1.Text.Length > 0)
				{
					drOverride["PriorPayment1"] = Convert.ToDecimal(txtPriorPayment1.Text.Replace("$", ""));
				}
				else
				{
					drOverride["PriorPayment1"] = System.DBNull.Value;
				}
				if (txtPriorPayment2.Text.Length > 0)
				{
					drOverride["PriorPayment2"] = Convert.ToDecimal(txtPriorPayment2.Text.Replace("$", ""));
				}
				else
				{
					drOverride["PriorPayment2"] = System.DBNull.Value;
				}
				if (txtPriorPayment3.Text.Length > 0)
				{
					drOverride["PriorPayment3"] = Convert.ToDecimal(txtPriorPayment3.Text.Replace("$", ""));
				}
				else
				{
					drOverride["PriorPayment3"] = System.DBNull.Value;
				}
				if (txtPriorPayment4.Text.Length > 0)
				{
					drOverride["PriorPayment4"] = Convert.ToDecimal(txtPriorPayment4.Text.Replace("$", ""));
				}
				else
				{
					drOverride["PriorPayment4"] = System.DBNull.Value;
				}
				// Insured names for the three slots are copied as typed, so blank slots are saved
				// as empty strings.
				drOverride["InsuredName1"] = txtName1.Text;
				drOverride["InsuredName2"] = txtName2.Text;
				drOverride["InsuredName3"] = txtName3.Text;
				drOverride["InsuredFirst1"] = txtFirstName1.Text;
				drOverride["InsuredFirst2"] = txtFirstName2.Text;
				drOverride["InsuredFirst3"] = txtFirstName3.Text;
				drOverride["InsuredMI1"] = txtMI1.Text;
				drOverride["InsuredMI2"] = txtMI2.Text;
				drOverride["InsuredMI3"] = txtMI3.Text;
				// Relation values are parsed as integers, so "18" gives 18 and a blank box gives
				// DBNull. Non-numeric text throws.
				if (txtRelation1.Text.Length > 0)
				{
					drOverride["Relation1"] = Convert.ToInt32(txtRelation1.Text);
				}
				else
				{
					drOverride["Relation1"] = System.DBNull.Value;
				}
				if (txtRelation2.Text.Length > 0)
				{
					drOverride["Relation2"] = Convert.ToInt32(txtRelation2.Text);
				}
				else
				{
					drOverride["Relation2"] = System.DBNull.Value;
				}
				if (txtRelation3.Text.Length > 0)
				{
					drOverride["Relation3"] = Convert.ToInt32(txtRelation3.Text);
				}
				else
				{
					drOverride["Relation3"] = System.DBNull.Value;
				}
				// SSN, group name and group number text is stored unchanged, in whatever format
				// the boxes hold.
				drOverride["SSN1"] = txtSSN1.Text;
				drOverride["SSN2"] = txtSSN2.Text;
				drOverride["SSN3"] = txtSSN3.Text;
				drOverride["GroupName1"] = txtGroupName1.Text;
				drOverride["GroupName2"] = txtGroupName2.Text;
				drOverride["GroupName3"] = txtGroupName3.Text;
				drOverride["GroupNumber1"] = txtGroupNum1.Text;
				drOverride["GroupNumber2"] = txtGroupNum2.Text;
				drOverride["GroupNumber3"] = txtGroupNum3.Text;
				// xDiag1 to xDiag10 are class fields, written next to the ICD-10 text from
				// txtDiagCode101 to txtDiagCode1010. They are assigned without a blank check, so
				// whatever value each field holds at click time is saved.
				drOverride["xDiag1"] = xDiag1;
				drOverride["xDiag1ICD10"] = txtDiagCode101.Text;
				drOverride["xDiag2"] = xDiag2;
				drOverride["xDiag2ICD10"] = txtDiagCode102.Text;
				drOverride["xDiag3"] = xDiag3;
				drOverride["xDiag3ICD10"] = txtDiagCode103.Text;
				drOverride["xDiag4"] = xDiag4;
				drOverride["xDiag4ICD10"] = txtDiagCode104.Text;
				drOverride["xDiag5"] = xDiag5;
				drOverride["xDiag5ICD10"] = txtDiagCode105.Text;
				drOverride["xDiag6"] = xDiag6;
				drOverride["xDiag6ICD10"] = txtDiagCode106.Text;
				drOverride["xDiag7"] = xDiag7;
				drOverride["xDiag7ICD10"] = txtDiagCode107.Text;
				drOverride["xDiag8"] = xDiag8;
				drOverride["xDiag8ICD10"] = txtDiagCode108.Text;
				drOverride["xDiag9"] = xDiag9;
				drOverride["xDiag9ICD10"] = txtDiagCode109.Text;
				drOverride["xDiag10"] = xDiag10;
				drOverride["xDiag10ICD10"] = txtDiagCode1010.Text;
				// Procedure codes use the same pattern as occurrence codes across six slots: the
				// code as text, then the date only if its control has text.
				drOverride["ProcCode1"] = txtProcCode1.Text;
				if (dtpcProcCodeDate1.Text.Length > 0)
				{
					drOverride["ProcCodeDate1"] = DateTime.Parse(dtpcProcCodeDate1.Text);
				}
				else
				{
					drOverride["ProcCodeDate1"] = System.DBNull.Value;
				}
				drOverride["ProcCode2"] = txtProcCode2.Text;
				if (dtpcProcCodeDate2.Text.Length > 0)
				{
					drOverride["ProcCodeDate2"] = DateTime.Parse(dtpcProcCodeDate2.Text);
				}
				else
				{
					drOverride["ProcCodeDate2"] = System.DBNull.Value;
				}
				drOverride["ProcCode3"] = txtProcCode3.Text;
				if (dtpcProcCodeDate3.Text.Length > 0)
				{
					drOverride["ProcCodeDate3"] = DateTime.Parse(dtpcProcCodeDate3.Text);
				}
				else
				{
					drOverride["ProcCodeDate3"] = System.DBNull.Value;
				}
				drOverride["ProcCode4"] = txtProcCode4.Text;
				if (dtpcProcCodeDate4.Text.Length > 0)
				{
					drOverride["ProcCodeDate4"] = DateTime.Parse(dtpcProcCodeDate4.Text);
				}
				else
				{
					drOverride["ProcCodeDate4"] = System.DBNull.Value;
				}
				drOverride["ProcCode5"] = txtProcCode5.Text;
				if (dtpcProcCodeDate5.Text.Length > 0)
				{
					drOverride["ProcCodeDate5"] = DateTime.Parse(dtpcProcCodeDate5.Text);
				}
				else
				{
					drOverride["ProcCodeDate5"] = System.DBNull.Value;
				}
				drOverride["ProcCode6"] = txtProcCode6.Text;
				if (dtpcProcCodeDate6.Text.Length > 0)
				{
					drOverride["ProcCodeDate6"] = DateTime.Parse(dtpcProcCodeDate6.Text);
				}
				else
				{
					drOverride["ProcCodeDate6"] = System.DBNull.Value;
				}
				// Clinicians 1 and 2 come from combo SelectedValue here. Clinicians 3 and 4 are
				// set further down.
				drOverride["xClinicianID1"] = cmbClinician1.SelectedValue;
				drOverride["xClinicianID2"] = cmbClinician2.SelectedValue;
				drOverride["Remarks"] = txtRemarks.Text;
				drOverride["AdmissionType"] = txtAdmissionType.Text;
				// xReferringCatID is filled from cmbAdmissionSource and xDischargeReasonID from
				// cmbPatientStatus. Column and control names differ, so this pairing has to be
				// kept by hand when either side changes.
				drOverride["xReferringCatID"] = cmbAdmissionSource.SelectedValue;
				drOverride["xDischargeReasonID"] = cmbPatientStatus.SelectedValue;
				drOverride["PatientNameID"] = txtPatientNameID.Text;
				// Occurrence spans 3 and 4 use the same independent a and b date handling as spans
				// 1 and 2.
				drOverride["OccSpanCode3"] = txtOccSpanCode3.Text;
				if (dtpcOccSpanCodeDate3a.Text.Length > 0)
				{
					drOverride["OccSpanCodeDate3a"] = DateTime.Parse(dtpcOccSpanCodeDate3a.Text);
				}
				else
				{
					drOverride["OccSpanCodeDate3a"] = System.DBNull.Value;
				}
				if (dtpcOccSpanCodeDate3b.Text.Length > 0)
				{
					drOverride["OccSpanCodeDate3b"] = DateTime.Parse(dtpcOccSpanCodeDate3b.Text);
				}
				else
				{
					drOverride["OccSpanCodeDate3b"] = System.DBNull.Value;
				}
				drOverride["OccSpanCode4"] = txtOccSpanCode4.Text;
				if (dtpcOccSpanCodeDate4a.Text.Length > 0)
				{
					drOverride["OccSpanCodeDate4a"] = DateTime.Parse(dtpcOccSpanCodeDate4a.Text);
				}
				else
				{
					drOverride["OccSpanCodeDate4a"] = System.DBNull.Value;
				}
				if (dtpcOccSpanCodeDate4b.Text.Length > 0)
				{
					drOverride["OccSpanCodeDate4b"] = DateTime.Parse(dtpcOccSpanCodeDate4b.Text);
				}
				else
				{
					drOverride["OccSpanCodeDate4b"] = System.DBNull.Value;
				}
				// The three other-provider entries are stored as typed text.
				drOverride["OtherProvider1"] = txtOtherProvider1.Text;
				drOverride["OtherProvider2"] = txtOtherProvider2.Text;
				drOverride["OtherProvider3"] = txtOtherProvider3.Text;
				// xReasonDiag1 to xReasonDiag3 are class fields paired with ICD-10 text from
				// txtReasonDiagCode101 to txtReasonDiagCode103. They are handled like the
				// diagnosis slots, with no blank check on the field values.
				drOverride["xReasonDiag1"] = xReasonDiag1;
				drOverride["xReasonDiag1ICD10"] = txtReasonDiagCode101.Text;
				drOverride["xReasonDiag2"] = xReasonDiag2;
				drOverride["xReasonDiag2ICD10"] = txtReasonDiagCode102.Text;
				drOverride["xReasonDiag3"] = xReasonDiag3;
				drOverride["xReasonDiag3ICD10"] = txtReasonDiagCode103.Text;
				drOverride["xClinicianID3"] = cmbClinician3.SelectedValue;
				drOverride["xClinicianID4"] = cmbClinician4.SelectedValue;
				// TreatAuthCode, DocControl and EmployeeName controls carry no txt prefix. Each
				// control's Text is stored as is.
				drOverride["TreatAuthCode1"] = TreatAuthCode1.Text;
				drOverride["TreatAuthCode2"] = TreatAuthCode2.Text;
				drOverride["TreatAuthCode3"] = TreatAuthCode3.Text;
				drOverride["DocControl1"] = DocControl1.Text;
				drOverride["DocControl2"] = DocControl2.Text;
				drOverride["DocControl3"] = DocControl3.Text;
				drOverride["EmployeeName1"] = EmployeeName1.Text;
				drOverride["EmployeeName2"] = EmployeeName2.Text;
				drOverride["EmployeeName3"] = EmployeeName3.Text;
				// The twelve FL81 cells are copied straight from the controls of the same name.
				drOverride["FL81A1"] = FL81A1.Text;
				drOverride["FL81A2"] = FL81A2.Text;
				drOverride["FL81A3"] = FL81A3.Text;
				drOverride["FL81B1"] = FL81B1.Text;
				drOverride["FL81B2"] = FL81B2.Text;
				drOverride["FL81B3"] = FL81B3.Text;
				drOverride["FL81C1"] = FL81C1.Text;
				drOverride["FL81C2"] = FL81C2.Text;
				drOverride["FL81C3"] = FL81C3.Text;
				drOverride["FL81D1"] = FL81D1.Text;
				drOverride["FL81D2"] = FL81D2.Text;
				drOverride["FL81D3"] = FL81D3.Text;

				// The filled row joins the table only now, so the data set holds exactly one row
				// when it is processed and sent.
				dsOverride.Tables["Override"].Rows.Add(drOverride);
				// CommonFunctions.TZProcessDataSet runs on the complete data set, after the row is
				// added and before the save call, so it covers every column.
				CommonFunctions.TZProcessDataSet(dsOverride, "server", "server");
				// A new Velreto.Server.Client is created for this click and used for both the save
				// and the read-back.
				Velreto.Server.Client caller = new Velreto.Server.Client();
				// The save gets the span id, the data set and a key from the SecurityContext held
				// in Cache. The cast throws if the cached object is of another type. GenerateKey
				// is called separately for each server call.
				caller.SetResInsOverride(intSpanID, dsOverride, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				// The this. prefix is required because the local dsOverride hides the field.
				// Without it, the reloaded data would overwrite the local data set and the panel
				// would keep its old data. Reloading after the save means the panel shows what the
				// server returns for the span, not the row just built.
				this.dsOverride = caller.GetResInsOverride(intSpanID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
				// PopulateUI runs after the field is replaced, so it reads the reloaded data.
				// DisableUI follows it.
				PopulateUI();
				DisableUI();
			}
		}
	}

}
