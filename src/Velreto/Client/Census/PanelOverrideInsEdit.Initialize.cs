/*
 * Prepares an insurance override panel for one billing span and leaves it in a read-only viewing
 * state. Initialize stores the span context in fields and builds a private DataSet from cached
 * lookup tables to bind the combo boxes. When the summary billing flag is 1, it hides the second
 * and third payer columns and restacks the group boxes to close the gaps. It then calls PopulateUI
 * and, after that, DisableUI, which locks every data entry control and leaves only Edit and Close
 * usable.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Velreto.Client.Common;

namespace Velreto.Client.Census
{
	public partial class PanelOverrideInsEdit : Velreto.Client.Common.CustomUserControl, Census.iOverridePanel
	{
		#region iOverridePanel method

		/// <summary>
		/// Sets up the panel for one span: it copies the arguments into fields, binds the lookup
		/// combos, collapses the layout for summary billing, shows or hides btnX4, and then fills
		/// and locks the form. DataSet dsOverride must contain a table named SummaryBilling. If it
		/// does not, the Tables indexer returns null and the row count check throws.
		/// </summary>
		public void Initialize(int PayorID, int intSpanID, System.Data.DataSet dsOverride, int xMedicaidBillingTypeID,
			System.DateTime EndDate, System.DateTime BeginDate)
		{
			// Shows the wait cursor while the bindings and layout changes run. DisableUI resets
			// the cursor to Default before this method's own reset.
			Cursor.Current = Cursors.WaitCursor ;

			// The parameters share names with the fields they fill, so the this qualifier is
			// required. Without it the assignments would only write back to the parameters.
			this.EndDate = EndDate ;
			this.intSpanID = intSpanID ;
			this.PayorID = PayorID ;
			this.dsOverride = dsOverride ;
			this.xMedicaidBillingTypeID = xMedicaidBillingTypeID ;
			this.BeginDate = BeginDate ;

			// UseSummaryBilling is set only when the SummaryBilling table has a row, and only the
			// first row is read. With zero rows the field keeps whatever value it already had. A
			// DBNull value in UseSummaryBillingSystem makes Convert.ToInt32 throw.
			if(dsOverride.Tables["SummaryBilling"].Rows.Count>0)
			{
				DataRow drSummaryBilling  = dsOverride.Tables["SummaryBilling"].Rows[0] ;
				UseSummaryBilling = Convert.ToInt32(drSummaryBilling["UseSummaryBillingSystem"]) ;
			}

			// Both the cached DataSet and each added table are copied. A DataTable can belong to
			// only one DataSet, and Tables.Add throws if it already has one. Copying also keeps
			// the cached ClientSupport set from gaining extra tables.
			DataSet dsClientSupport = ((DataSet) Cache.GetCacheObject("ClientSupport")).Copy();
			dsClientSupport.Tables.Add(((DataSet) Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"].Copy());
			dsClientSupport.Tables.Add(((DataSet) Cache.GetCacheObject("ResidentActivitySupport")).Tables["xDischargeReason"].Copy());
			dsClientSupport.Tables.Add(((DataSet) Cache.GetCacheObject("InsuranceSupport")).Tables["xMedicareInsuranceCode"].Copy());
			dsClientSupport.Tables.Add(((DataSet) Cache.GetCacheObject("InsuranceSupport")).Tables["xMedicareSourceCode"].Copy());

			// Marital status and gender bind through the table's DefaultView, while the other
			// combos bind the DataTable itself. SelectedIndex = 0 throws
			// ArgumentOutOfRangeException if the bound table has no rows.
			cmbMaritalStatus.DataSource = dsClientSupport.Tables["xMaritalStatus"].DefaultView ;

			cmbMaritalStatus.DisplayMember = "Description" ;
			cmbMaritalStatus.ValueMember = "xMaritalStatusID" ;
			cmbMaritalStatus.SelectedIndex = 0 ;
			
			cmbSex.DataSource = dsClientSupport.Tables["xGender"].DefaultView ;
			
			cmbSex.DisplayMember = "Description" ;
			cmbSex.ValueMember = "xGenderID" ;
			cmbSex.SelectedIndex = 0 ;

			// cmbInsuranceCode2 keeps the binding context it inherits, while codes 1 and 3 each
			// get a new one below. All three therefore track their positions independently even
			// though they bind the same table.
			cmbInsuranceCode2.DataSource = dsClientSupport.Tables["xMedicareInsuranceCode"] ;

			cmbInsuranceCode2.DisplayMember = "Description" ;
			cmbInsuranceCode2.ValueMember = "xMedicareInsuranceCodeID" ;
			cmbInsuranceCode2.SelectedIndex = 0 ;
			
			
			// Without its own BindingContext, this combo would share the inherited CurrencyManager
			// for the xMedicareInsuranceCode table with cmbInsuranceCode2. Choosing an item in one
			// would then move the selection in the other.
			this.cmbInsuranceCode3.BindingContext = new System.Windows.Forms.BindingContext() ;
			cmbInsuranceCode3.DataSource = dsClientSupport.Tables["xMedicareInsuranceCode"] ;

			cmbInsuranceCode3.DisplayMember = "Description" ;
			cmbInsuranceCode3.ValueMember = "xMedicareInsuranceCodeID" ;
			cmbInsuranceCode3.SelectedIndex = 0 ;
			
			
			this.cmbInsuranceCode1.BindingContext = new System.Windows.Forms.BindingContext() ;
			cmbInsuranceCode1.DataSource = dsClientSupport.Tables["xMedicareInsuranceCode"] ;

			cmbInsuranceCode1.DisplayMember = "Description" ;
			cmbInsuranceCode1.ValueMember = "xMedicareInsuranceCodeID" ;
			cmbInsuranceCode1.SelectedIndex = 0 ;

			// The source code combos follow the same pattern as the insurance codes: number 2 uses
			// the inherited context, and numbers 1 and 3 get their own, so the three selections
			// stay separate.
			cmbSourceCode2.DataSource = dsClientSupport.Tables["xMedicareSourceCode"] ;

			cmbSourceCode2.DisplayMember = "Description" ;
			cmbSourceCode2.ValueMember = "xMedicareSourceCodeID" ;
			cmbSourceCode2.SelectedIndex = 0 ;
			
			
			this.cmbSourceCode3.BindingContext = new System.Windows.Forms.BindingContext() ;
			cmbSourceCode3.DataSource = dsClientSupport.Tables["xMedicareSourceCode"] ;

			cmbSourceCode3.DisplayMember = "Description" ;
			cmbSourceCode3.ValueMember = "xMedicareSourceCodeID" ;
			cmbSourceCode3.SelectedIndex = 0 ;

			this.cmbSourceCode1.BindingContext = new System.Windows.Forms.BindingContext() ;
			cmbSourceCode1.DataSource = dsClientSupport.Tables["xMedicareSourceCode"] ;

			cmbSourceCode1.DisplayMember = "Description" ;
			cmbSourceCode1.ValueMember = "xMedicareSourceCodeID" ;
			cmbSourceCode1.SelectedIndex = 0 ;


			// Both views are built over the cached Clinician table itself, not the copy in
			// dsClientSupport, and both are filtered to the OrgUnitID from the cached
			// SecurityContext. The active view also requires ActiveStatus > -1. Both sort by
			// ActiveStatus descending and then by ClinicianName, so higher status values come
			// first.
			dvActiveClinicians = new DataView(((DataSet) Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"], 
				"ActiveStatus > -1 AND OrgUnitID = " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString(),
				"ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);

			dvClinicians = new DataView(((DataSet) Cache.GetCacheObject("ClinicianSupport")).Tables["Clinician"], 
				"OrgUnitID = " + ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID.ToString(),
				"ActiveStatus DESC, ClinicianName", DataViewRowState.CurrentRows);

			// The four clinician combos get their display and value members here but no
			// DataSource. Clinicians 2 to 4 each get a separate BindingContext so that whatever
			// source they later share does not link their selections.
			cmbClinician1.DisplayMember = "ClinicianName" ;
			cmbClinician1.ValueMember = "ClinicianID" ;
			
			this.cmbClinician2.BindingContext = new System.Windows.Forms.BindingContext() ;
			cmbClinician2.DisplayMember = "ClinicianName" ;
			cmbClinician2.ValueMember = "ClinicianID" ;
			
			this.cmbClinician3.BindingContext = new System.Windows.Forms.BindingContext() ;
			cmbClinician3.DisplayMember = "ClinicianName" ;
			cmbClinician3.ValueMember = "ClinicianID" ;
			
			this.cmbClinician4.BindingContext = new System.Windows.Forms.BindingContext() ;
			cmbClinician4.DisplayMember = "ClinicianName" ;
			cmbClinician4.ValueMember = "ClinicianID" ;
			
			
			// The items are cleared before AM and PM are added, so calling Initialize more than
			// once still leaves exactly two entries, with AM selected.
			cmbDischargeHour.Items.Clear() ;
			cmbDischargeHour.Items.Add("AM") ;
			cmbDischargeHour.Items.Add("PM") ;
			cmbDischargeHour.SelectedIndex = 0 ;
			
			cmbAdmissionHour.Items.Clear() ;
			cmbAdmissionHour.Items.Add("AM") ;
			cmbAdmissionHour.Items.Add("PM") ;
			cmbAdmissionHour.SelectedIndex = 0 ;
			
			// xReferringCat comes from the copied ClientSupport set itself. xDischargeReason is
			// one of the tables added to that copy above.
			cmbAdmissionSource.DataSource = dsClientSupport.Tables["xReferringCat"] ;

			cmbAdmissionSource.DisplayMember = "Description" ;
			cmbAdmissionSource.ValueMember = "xReferringCatID" ;
			cmbAdmissionSource.SelectedIndex = 0 ;

			cmbPatientStatus.DataSource = dsClientSupport.Tables["xDischargeReason"] ;

			cmbPatientStatus.DisplayMember = "Description" ;
			cmbPatientStatus.ValueMember = "xDischargeReasonID" ;
			cmbPatientStatus.SelectedIndex = 0 ;
			
			// With summary billing, only the first payer column stays. The second and third
			// columns' fields, and the matching per-payer rows, are hidden. The remaining controls
			// are shifted and the group boxes are restacked so that no empty space is left.
			if(UseSummaryBilling == 1)
			{
				label24.Visible = false ;
				label26.Visible = false ;
				
				label44.Visible = false ;
				label45.Visible = false ;
				label49.Visible = false ;

				txtSecInsuranceName.Visible = false ;
				txtTerInsuranceName.Visible = false ;

				txtProviderNum2.Visible = false ;
				txtProviderNum3.Visible = false ;
				
				txtReleaseCertInd2.Visible = false ;
				txtReleaseCertInd3.Visible = false ;
				
				txtBenefitCertInd2.Visible = false ;
				txtBenefitCertInd3.Visible = false ;
				
				txtPriorPayment2.Visible = false ;
				txtPriorPayment3.Visible = false ;
				txtPriorPayment4.Visible = false ;
				
				txtOtherProvider2.Visible = false ;
				txtOtherProvider3.Visible = false ;
				
				txtPayorID2.Visible = false ;
				txtPayorID3.Visible = false ;
				
				cmbSourceCode2.Visible = false ;
				cmbSourceCode3.Visible = false ;
				
				cmbInsuranceCode2.Visible = false ;
				cmbInsuranceCode3.Visible = false ;
				

				txtName2.Visible = false ;
				txtFirstName2.Visible = false ;
				txtMI2.Visible = false ;
				txtRelation2.Visible = false ;
				txtSSN2.Visible = false ;
				
				txtGroupName2.Visible = false ;
				txtGroupNum2.Visible = false ;

				TreatAuthCode2.Visible = false ;
				DocControl2.Visible = false ;
				EmployeeName2.Visible = false ;


				txtName3.Visible = false ;
				txtFirstName3.Visible = false ;
				txtMI3.Visible = false ;
				txtRelation3.Visible = false ;
				txtSSN3.Visible = false ;
				
				txtGroupName3.Visible = false ;
				txtGroupNum3.Visible = false ;

				TreatAuthCode3.Visible = false ;
				DocControl3.Visible = false ;
				EmployeeName3.Visible = false ;
				

				// Each X shift subtracts 64 from the control's current position. For example, a
				// label at X=200 moves to X=136, which lines the first column up under the space
				// the hidden columns left.
				label23.Location = new Point(label23.Location.X - 64, label23.Location.Y) ;
				label25.Location = new Point(label25.Location.X - 64, label25.Location.Y) ;
				label28.Location = new Point(label28.Location.X - 64, label28.Location.Y) ;
				label29.Location = new Point(label29.Location.X - 64, label29.Location.Y) ;
				label27.Location = new Point(label27.Location.X - 64, label27.Location.Y) ;
				label50.Location = new Point(label50.Location.X - 64, label50.Location.Y) ;

				txtPriInsuranceName.Location = new Point(txtPriInsuranceName.Location.X - 64, txtPriInsuranceName.Location.Y) ;
				txtProviderNum1.Location = new Point(txtProviderNum1.Location.X - 64, txtProviderNum1.Location.Y) ;
				
				txtReleaseCertInd1.Location = new Point(txtReleaseCertInd1.Location.X - 64, txtReleaseCertInd1.Location.Y) ;
				
				txtBenefitCertInd1.Location = new Point(txtBenefitCertInd1.Location.X - 64, txtBenefitCertInd1.Location.Y) ;
				
				txtPriorPayment1.Location = new Point(txtPriorPayment1.Location.X - 64, txtPriorPayment1.Location.Y) ;
				
				txtOtherProvider1.Location = new Point(txtOtherProvider1.Location.X - 64, txtOtherProvider1.Location.Y) ;


				// label46 to label48 take their Y from the hidden txtSecInsuranceName plus 2, so
				// they move up into that row. This must run before the next three lines, which
				// place their fields 15 pixels below label46's new Y.
				label46.Location = new Point(label46.Location.X - 64, txtSecInsuranceName.Location.Y + 2) ;
				label47.Location = new Point(label47.Location.X - 64, txtSecInsuranceName.Location.Y + 2) ;
				label48.Location = new Point(label48.Location.X - 64, txtSecInsuranceName.Location.Y + 2) ;

				txtPayorID1.Location = new Point(txtPayorID1.Location.X - 64, label46.Location.Y + 15) ;
				
				cmbSourceCode1.Location = new Point(cmbSourceCode1.Location.X - 64, label46.Location.Y + 15) ;
				
				cmbInsuranceCode1.Location = new Point(cmbInsuranceCode1.Location.X - 64, label46.Location.Y + 15) ;


				// The two fixed heights, 120 and 115, shrink the group boxes to fit the collapsed
				// rows. groupBox7 is then placed 6 pixels below groupBox6's new bottom. For
				// example, if groupBox6 is at Y=100, groupBox7 lands at Y = 100 + 120 + 6 = 226.
				groupBox6.Size = new Size(groupBox6.Size.Width, 120) ;

				groupBox7.Size = new Size(groupBox7.Size.Width, 115) ;
				groupBox7.Location = new Point(groupBox7.Location.X, groupBox6.Location.Y + groupBox6.Size.Height + 6);

				// label57 to label59 move into the row of the hidden txtName2 plus 2. The
				// treatment authorization, document control and employee fields then sit 15 pixels
				// below them, so these label moves must come first.
				label57.Location = new Point(label57.Location.X, txtName2.Location.Y + 2) ;
				label58.Location = new Point(label58.Location.X, txtName2.Location.Y + 2) ;
				label59.Location = new Point(label59.Location.X, txtName2.Location.Y + 2) ;


				TreatAuthCode1.Location = new Point(TreatAuthCode1.Location.X, label57.Location.Y + 15) ;

				DocControl1.Location = new Point(DocControl1.Location.X, label57.Location.Y + 15) ;
				
				EmployeeName1.Location = new Point(EmployeeName1.Location.X, label57.Location.Y + 15) ;


				// The restacking chain depends on order. groupBox8, 13, 11 and 15 sit below the
				// new groupBox7. groupBox14 sits below groupBox11, groupBox12 and groupBox10 below
				// groupBox8, groupBox9 below groupBox12, and the buttons below groupBox9. Each
				// line reads a location set by an earlier line, so reordering them would stack
				// boxes against stale positions.
				groupBox8.Location = new Point(groupBox8.Location.X, groupBox7.Location.Y + groupBox7.Size.Height + 6) ;

				groupBox13.Location = new Point(groupBox13.Location.X, groupBox7.Location.Y + groupBox7.Size.Height + 6) ;

				groupBox11.Location = new Point(groupBox11.Location.X, groupBox7.Location.Y + groupBox7.Size.Height + 6) ;
				
				groupBox15.Location = new Point(groupBox15.Location.X, groupBox7.Location.Y + groupBox7.Size.Height + 6) ;

				groupBox14.Location = new Point(groupBox14.Location.X, groupBox11.Location.Y + groupBox11.Height + 6) ;

				groupBox12.Location = new Point(groupBox12.Location.X, groupBox8.Location.Y + groupBox8.Height + 6) ;
				
				groupBox10.Location = new Point(groupBox10.Location.X, groupBox8.Location.Y + groupBox8.Height + 6) ;
				
				groupBox9.Location = new Point(groupBox9.Location.X, groupBox12.Location.Y + groupBox12.Height + 6) ;

				btnSave.Location = new Point(btnSave.Location.X, groupBox9.Location.Y + groupBox9.Height + 6) ;
				
				btnCancel.Location = new Point(btnCancel.Location.X, groupBox9.Location.Y + groupBox9.Height + 6) ;
				
				// The control's height shrinks to the bottom of btnCancel plus a 10 pixel margin.
				// The width is left unchanged.
				Size = new Size(Size.Width, btnCancel.Location.Y + btnCancel.Height + 10) ;
			}

			// btnX4 is shown only when the billing type ID passed in is 6. DisableUI still
			// disables it, so Visible and Enabled are controlled separately.
			if(xMedicaidBillingTypeID == 6)
			{
				btnX4.Visible = true ;
			}
			else
			{
				btnX4.Visible = false ;
			}

			// PopulateUI runs before DisableUI, so the controls are filled while still editable
			// and are then locked. The panel therefore opens in view mode.
			PopulateUI() ;
			DisableUI() ;

			Cursor.Current = Cursors.Default ;
		}
		
		#endregion
		
		#region Private methods
		/// <summary>
		/// Puts the panel into view mode. Edit and Close are enabled, and every data field, lookup
		/// button, Save, Cancel and btnX4 are locked. Text boxes use ReadOnly, which keeps their
		/// text selectable. ComboBox has no ReadOnly property, so combos and buttons are disabled
		/// through Enabled instead. The date controls are locked through their own SetReadOnly
		/// method.
		/// </summary>
		private void DisableUI()
		{
			Cursor.Current = Cursors.WaitCursor ;
			
			btnEdit.Enabled = true ;
			btnClose.Enabled = true ;
			
			// The lock list also covers controls that summary billing hid in Initialize, so the
			// locked state holds whichever layout is shown.
			txtPatientControlNumber.ReadOnly = true ;
			txtBillType.ReadOnly = true ;
			txtReserveDays.ReadOnly = true ;
	
			txtPatientName.ReadOnly = true ;
			txtPatientFirst.ReadOnly = true ;
			txtPatientMI.ReadOnly = true ;
			dtpcBirthDate.SetReadOnly(true) ;
			cmbSex.Enabled = false ;
			cmbMaritalStatus.Enabled = false ;
			
			dtpcAdmissionDate.SetReadOnly(true) ;
			txtAdmissionHour.ReadOnly = true ;
			cmbAdmissionHour.Enabled = false ;
			txtAdmissionType.ReadOnly = true ;
			cmbAdmissionSource.Enabled = false ;
			
			txtDischargeHour.ReadOnly = true ;
			cmbDischargeHour.Enabled = false ;
			cmbPatientStatus.Enabled = false ;

			txtMedicalRecordNumber.ReadOnly = true ;

			// Seven condition code boxes and eight occurrence code boxes are locked, and each
			// occurrence code has a matching date control.
			txtCondCode1.ReadOnly = true ;
			txtCondCode2.ReadOnly = true ;
			txtCondCode3.ReadOnly = true ;
			txtCondCode4.ReadOnly = true ;
			txtCondCode5.ReadOnly = true ;
			txtCondCode6.ReadOnly = true ;
			txtCondCode7.ReadOnly = true ;
			
			txtOccCode1.ReadOnly = true ;
			txtOccCode2.ReadOnly = true ;
			txtOccCode3.ReadOnly = true ;
			txtOccCode4.ReadOnly = true ;
			txtOccCode5.ReadOnly = true ;
			txtOccCode6.ReadOnly = true ;
			txtOccCode7.ReadOnly = true ;
			txtOccCode8.ReadOnly = true ;
			dtpcOccCodeDate1.SetReadOnly(true) ;
			dtpcOccCodeDate2.SetReadOnly(true) ;
			dtpcOccCodeDate3.SetReadOnly(true) ;
			dtpcOccCodeDate4.SetReadOnly(true) ;
			dtpcOccCodeDate5.SetReadOnly(true) ;
			dtpcOccCodeDate6.SetReadOnly(true) ;
			dtpcOccCodeDate7.SetReadOnly(true) ;
			dtpcOccCodeDate8.SetReadOnly(true) ;

			// Occurrence span codes 1 and 2 each have a pair of date controls, a and b. Spans 3
			// and 4 are locked further down in the same way.
			txtOccSpanCode1.ReadOnly = true ;
			txtOccSpanCode2.ReadOnly = true ;
			dtpcOccSpanCodeDate1a.SetReadOnly(true) ;
			dtpcOccSpanCodeDate1b.SetReadOnly(true) ;
			dtpcOccSpanCodeDate2a.SetReadOnly(true) ;
			dtpcOccSpanCodeDate2b.SetReadOnly(true) ;

			// Twelve value codes and twelve value amounts are locked as parallel sets numbered 1
			// to 12.
			txtValueCode1.ReadOnly = true ;
			txtValueCode2.ReadOnly = true ;
			txtValueCode3.ReadOnly = true ;
			txtValueCode4.ReadOnly = true ;
			txtValueCode5.ReadOnly = true ;
			txtValueCode6.ReadOnly = true ;
			txtValueCode7.ReadOnly = true ;
			txtValueCode8.ReadOnly = true ;
			txtValueCode9.ReadOnly = true ;
			txtValueCode10.ReadOnly = true ;
			txtValueCode11.ReadOnly = true ;
			txtValueCode12.ReadOnly = true ;
			
			txtValueAmount1.ReadOnly = true ;
			txtValueAmount2.ReadOnly = true ;
			txtValueAmount3.ReadOnly = true ;
			txtValueAmount4.ReadOnly = true ;
			txtValueAmount5.ReadOnly = true ;
			txtValueAmount6.ReadOnly = true ;
			txtValueAmount7.ReadOnly = true ;
			txtValueAmount8.ReadOnly = true ;
			txtValueAmount9.ReadOnly = true ;
			txtValueAmount10.ReadOnly = true ;
			txtValueAmount11.ReadOnly = true ;
			txtValueAmount12.ReadOnly = true ;

			// The payer fields come in sets of three, numbered 1 to 3, one per payer column. The
			// prior payment set has four boxes.
			txtPriInsuranceName.ReadOnly = true ;
			txtSecInsuranceName.ReadOnly = true ;
			txtTerInsuranceName.ReadOnly = true ;

			txtPayorID1.ReadOnly = true ;
			txtPayorID2.ReadOnly = true ;
			txtPayorID3.ReadOnly = true ;
			
			cmbSourceCode1.Enabled = false ;
			cmbSourceCode2.Enabled = false ;
			cmbSourceCode3.Enabled = false ;

			cmbInsuranceCode1.Enabled = false ;
			cmbInsuranceCode2.Enabled = false ;
			cmbInsuranceCode3.Enabled = false ;

			txtProviderNum1.ReadOnly = true ;
			txtProviderNum2.ReadOnly = true ;
			txtProviderNum3.ReadOnly = true ;

			txtReleaseCertInd1.ReadOnly = true ;
			txtReleaseCertInd2.ReadOnly = true ;
			txtReleaseCertInd3.ReadOnly = true ;

			txtBenefitCertInd1.ReadOnly = true ;
			txtBenefitCertInd2.ReadOnly = true ;
			txtBenefitCertInd3.ReadOnly = true ;

			txtPriorPayment1.ReadOnly = true ;
			txtPriorPayment2.ReadOnly = true ;
			txtPriorPayment3.ReadOnly = true ;
			txtPriorPayment4.ReadOnly = true ;

			txtName1.ReadOnly = true ;
			txtFirstName1.ReadOnly = true ;
			txtMI1.ReadOnly = true ;

			txtName2.ReadOnly = true ;
			txtFirstName2.ReadOnly = true ;
			txtMI2.ReadOnly = true ;

			txtName3.ReadOnly = true ;
			txtFirstName3.ReadOnly = true ;
			txtMI3.ReadOnly = true ;

			txtRelation1.ReadOnly = true ;
			txtRelation2.ReadOnly = true ;
			txtRelation3.ReadOnly = true ;

			txtSSN1.ReadOnly = true ;
			txtSSN2.ReadOnly = true ;
			txtSSN3.ReadOnly = true ;

			txtGroupName1.ReadOnly = true ;
			txtGroupName2.ReadOnly = true ;
			txtGroupName3.ReadOnly = true ;

			txtGroupNum1.ReadOnly = true ;
			txtGroupNum2.ReadOnly = true ;
			txtGroupNum3.ReadOnly = true ;

			// Each reason and diagnosis code box has a matching lookup button that is disabled
			// alongside it. The 10x series follows the same pattern, including the box and button
			// numbered 1010.
			txtReasonDiagCode1.ReadOnly = true ;
			txtReasonDiagCode2.ReadOnly = true ;
			txtReasonDiagCode3.ReadOnly = true ;
			
			btnReasonCode1.Enabled = false ;
			btnReasonCode2.Enabled = false ;
			btnReasonCode3.Enabled = false ;

			txtReasonDiagCode101.ReadOnly = true ;
			txtReasonDiagCode102.ReadOnly = true ;
			txtReasonDiagCode103.ReadOnly = true ;

			btnReasonCode101.Enabled = false ;
			btnReasonCode102.Enabled = false ;
			btnReasonCode103.Enabled = false ;

			txtDiagCode1.ReadOnly = true ;
			txtDiagCode2.ReadOnly = true ;
			txtDiagCode3.ReadOnly = true ;
			txtDiagCode4.ReadOnly = true ;
			txtDiagCode5.ReadOnly = true ;
			txtDiagCode6.ReadOnly = true ;
			txtDiagCode7.ReadOnly = true ;
			txtDiagCode8.ReadOnly = true ;
			txtDiagCode9.ReadOnly = true ;
			txtDiagCode10.ReadOnly = true ;

			txtDiagCode101.ReadOnly = true ;
			txtDiagCode102.ReadOnly = true ;
			txtDiagCode103.ReadOnly = true ;
			txtDiagCode104.ReadOnly = true ;
			txtDiagCode105.ReadOnly = true ;
			txtDiagCode106.ReadOnly = true ;
			txtDiagCode107.ReadOnly = true ;
			txtDiagCode108.ReadOnly = true ;
			txtDiagCode109.ReadOnly = true ;
			txtDiagCode1010.ReadOnly = true ;

			btnCode1.Enabled = false ;
			btnCode2.Enabled = false ;
			btnCode3.Enabled = false ;
			btnCode4.Enabled = false ;
			btnCode5.Enabled = false ;
			btnCode6.Enabled = false ;
			btnCode7.Enabled = false ;
			btnCode8.Enabled = false ;
			btnCode9.Enabled = false ;
			btnCode10.Enabled = false ;

			btnCode101.Enabled = false ;
			btnCode102.Enabled = false ;
			btnCode103.Enabled = false ;
			btnCode104.Enabled = false ;
			btnCode105.Enabled = false ;
			btnCode106.Enabled = false ;
			btnCode107.Enabled = false ;
			btnCode108.Enabled = false ;
			btnCode109.Enabled = false ;
			btnCode1010.Enabled = false ;

			// Six procedure codes, each with its own date control, are locked together.
			txtProcCode1.ReadOnly = true ;
			txtProcCode2.ReadOnly = true ;
			txtProcCode3.ReadOnly = true ;
			txtProcCode4.ReadOnly = true ;
			txtProcCode5.ReadOnly = true ;
			txtProcCode6.ReadOnly = true ;

			dtpcProcCodeDate1.SetReadOnly(true) ;
			dtpcProcCodeDate2.SetReadOnly(true) ;
			dtpcProcCodeDate3.SetReadOnly(true) ;
			dtpcProcCodeDate4.SetReadOnly(true) ;
			dtpcProcCodeDate5.SetReadOnly(true) ;
			dtpcProcCodeDate6.SetReadOnly(true) ;

			txtRemarks.ReadOnly = true ;


			// The clinician combos are disabled in two groups, 1 and 2 here and 3 and 4 further
			// down, which together cover all four bound in Initialize.
			cmbClinician1.Enabled = false ;
			cmbClinician2.Enabled = false ;

			txtPatientNameID.ReadOnly = true ;

			txtOccSpanCode3.ReadOnly = true ;
			txtOccSpanCode4.ReadOnly = true ;
			dtpcOccSpanCodeDate3a.SetReadOnly(true) ;
			dtpcOccSpanCodeDate3b.SetReadOnly(true) ;
			dtpcOccSpanCodeDate4a.SetReadOnly(true) ;
			dtpcOccSpanCodeDate4b.SetReadOnly(true) ;

			txtOtherProvider1.ReadOnly = true ;
			txtOtherProvider2.ReadOnly = true ;
			txtOtherProvider3.ReadOnly = true ;

			cmbClinician3.Enabled = false ;
			cmbClinician4.Enabled = false ;

			TreatAuthCode1.ReadOnly = true ;
			TreatAuthCode2.ReadOnly = true ;
			TreatAuthCode3.ReadOnly = true ;

			DocControl1.ReadOnly = true ;
			DocControl2.ReadOnly = true ;
			DocControl3.ReadOnly = true ;

			EmployeeName1.ReadOnly = true ;
			EmployeeName2.ReadOnly = true ;
			EmployeeName3.ReadOnly = true ;


			// The FL81 fields form a grid of four letter rows, A to D, each with three columns,
			// and all twelve are set read-only.
			FL81A1.ReadOnly = true ;
			FL81A2.ReadOnly = true ;
			FL81A3.ReadOnly = true ;

			FL81B1.ReadOnly = true ;
			FL81B2.ReadOnly = true ;
			FL81B3.ReadOnly = true ;

			FL81C1.ReadOnly = true ;
			FL81C2.ReadOnly = true ;
			FL81C3.ReadOnly = true ;

			FL81D1.ReadOnly = true ;
			FL81D2.ReadOnly = true ;
			FL81D3.ReadOnly = true ;
			
			// Save and Cancel are disabled together with btnX4, so only Edit and Close can change
			// the panel's state from here.
			btnX4.Enabled = false ;
			btnSave.Enabled = false ;
			btnCancel.Enabled = false ;

			Cursor.Current = Cursors.Default ;

		}
		#endregion
	}
}
