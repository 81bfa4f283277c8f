/*
 * Declares a Windows Forms user control that derives from CustomUserControl and implements
 * iOverridePanel, with fields for patient, admission, insurance, diagnosis, procedure, occurrence,
 * value code and remark entry. It keeps no separate edit flag: EditMode is read from whether
 * btnClose is enabled, so that button's Enabled state is the one shared piece of edit state.
 * CancelEdit backs out of editing by calling PopulateUI and then DisableUI, and saves nothing.
 * Listeners can subscribe to OnCloseForm to be told when the panel wants its form closed.
 */
using System;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Server;

namespace Velreto.Client.Census
{
	public partial class PanelOverrideInsEdit : Velreto.Client.Common.CustomUserControl , iOverridePanel
	{
		#region Variable Declarations

		private Velreto.Server.Client c = new Velreto.Server.Client();
		/// <summary>
		/// Integer id that starts at 0 when the control is built. Because 0 is already the default
		/// for an int field, the initializer changes nothing and only makes the starting value
		/// visible.
		/// </summary>
		private int intSpanID = 0;
        /// <summary>
        /// xDiag1 to xDiag10 are ten integers, all starting at 0. Their count matches the ten
        /// txtDiagCode1 to txtDiagCode10 boxes and btnCode1 to btnCode10 buttons.
        /// </summary>
        private int xDiag1 = 0;
        private int xDiag2 = 0;
        private int xDiag3 = 0;
        private int xDiag4 = 0;
        private int xDiag5 = 0;
        private int xDiag6 = 0;
        private int xDiag7 = 0;
        private int xDiag8 = 0;
        private int xDiag9 = 0;
        /// <summary>
        /// xDiag10 and the xReasonDiag fields have no access modifier, but C# class members default
        /// to private, so they have the same access as the fields above.
        /// </summary>
        int xDiag10 = 0;
        /// <summary>
        /// xReasonDiag1 to xReasonDiag3 start at 0, and their count matches the three
        /// txtReasonDiagCode1 to txtReasonDiagCode3 boxes and their btnReasonCode buttons.
        /// </summary>
        int xReasonDiag1 = 0;
        int xReasonDiag2 = 0;
        int xReasonDiag3 = 0;
        /// <summary>
        /// A single integer for the whole control, starting at 0. It is separate from the
        /// txtPayorID1 to txtPayorID3 text boxes, which hold text per row.
        /// </summary>
        private int PayorID = 0;
		/// <summary>
		/// Built with the parameterless DataView constructor, so the reference is never null but
		/// its Table is null until one is set. dvActiveClinicians and dvClinicians below start as
		/// null instead, so dereferencing them before assignment throws a NullReferenceException,
		/// while dvOverride does not.
		/// </summary>
		private System.Data.DataView dvOverride = new DataView();
		private System.Data.DataView dvActiveClinicians = null;
		private System.Data.DataView dvClinicians = null;
        /// <summary>
        /// Starts as null, so any read of its tables must follow an assignment.
        /// </summary>
        private System.Data.DataSet dsOverride = null;
        /// <summary>
        /// Held as an int rather than a bool and starts at 0.
        /// </summary>
        private int UseSummaryBilling = 0;
        /// <summary>
        /// Starts false. It sits with X4Remark, X4RemHold and the btnX4 button, which share the X4
        /// prefix.
        /// </summary>
        private bool hasX4 = false;
        /// <summary>
        /// Created empty up front, so DocumentElement is null until XML is loaded into it. It
        /// starts in a different state from dsICD10, which is null.
        /// </summary>
        private System.Xml.XmlDocument xdICD10 = new XmlDocument();
        /// <summary>
        /// X4Remark and X4RemHold start as empty strings rather than null, so Length, comparison
        /// and concatenation work on them before they are ever assigned.
        /// </summary>
        private string X4Remark = "";
        private string X4RemHold = "";
        /// <summary>
        /// EndDate and BeginDate start at DateTime.MinValue, the smallest DateTime. For example,
        /// while BeginDate still holds that value, a test d &gt;= BeginDate is true for every
        /// DateTime d.
        /// </summary>
        private DateTime EndDate = DateTime.MinValue;
        private DateTime BeginDate = DateTime.MinValue;

		/// <summary>
		/// Integer id starting at 0, kept apart from PayorID and UseSummaryBilling.
		/// </summary>
		private int xMedicaidBillingTypeID = 0;

        /// <summary>
        /// Starts as null, unlike xdICD10, which is created at construction, so each ICD10 holder
        /// needs its own null or empty check.
        /// </summary>
        private System.Data.DataSet dsICD10 = null;

		#endregion

		#region User Controls

		/// <summary>
		/// Declared without an initializer, so it stays null until assigned.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its Enabled flag doubles as the edit state through EditMode. Any code that enables or
        /// disables this button therefore also flips EditMode.
        /// </summary>
        private Velreto.Client.Common.VelretoButton btnClose;
        private System.Windows.Forms.TextBox txtCondCode5;
        private System.Windows.Forms.GroupBox groupBox6;
        /// <summary>
        /// Insurance rows use suffixes 1 to 3 across cmbInsuranceCode, cmbSourceCode, txtPayorID,
        /// txtProviderNum and the cert indicator boxes, alongside txtPriInsuranceName,
        /// txtSecInsuranceName and txtTerInsuranceName.
        /// </summary>
        private Velreto.Client.Common.CustomComboBox cmbInsuranceCode1;
        private Velreto.Client.Common.CustomComboBox cmbSourceCode1;
        private System.Windows.Forms.TextBox txtPayorID1;
        private System.Windows.Forms.TextBox txtPriInsuranceName;
        private System.Windows.Forms.TextBox txtOtherProvider3;
        private System.Windows.Forms.TextBox txtOtherProvider2;
        private System.Windows.Forms.TextBox txtOtherProvider1;
        private System.Windows.Forms.Label label50;
        private Velreto.Client.Common.CustomComboBox cmbInsuranceCode3;
        private Velreto.Client.Common.CustomComboBox cmbInsuranceCode2;
        private Velreto.Client.Common.CustomComboBox cmbSourceCode3;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private Velreto.Client.Common.CustomComboBox cmbSourceCode2;
        private System.Windows.Forms.TextBox txtPayorID3;
        private System.Windows.Forms.TextBox txtPayorID2;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txtTerInsuranceName;
        private System.Windows.Forms.TextBox txtSecInsuranceName;
        /// <summary>
        /// There are four prior payment boxes, txtPriorPayment1 to txtPriorPayment4, while the
        /// other insurance row fields come in threes.
        /// </summary>
        private System.Windows.Forms.TextBox txtPriorPayment4;
        private System.Windows.Forms.TextBox txtPriorPayment3;
        private System.Windows.Forms.TextBox txtPriorPayment2;
        private System.Windows.Forms.TextBox txtPriorPayment1;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtBenefitCertInd3;
        private System.Windows.Forms.TextBox txtBenefitCertInd2;
        private System.Windows.Forms.TextBox txtReleaseCertInd3;
        private System.Windows.Forms.TextBox txtReleaseCertInd2;
        private System.Windows.Forms.TextBox txtBenefitCertInd1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtReleaseCertInd1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtProviderNum3;
        private System.Windows.Forms.TextBox txtProviderNum2;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtProviderNum1;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox txtCondCode4;
        private System.Windows.Forms.TextBox txtCondCode3;
        /// <summary>
        /// Occurrence codes come in eight pairs: txtOccCode1 to txtOccCode8, each with a matching
        /// dtpcOccCodeDate1 to dtpcOccCodeDate8 picker.
        /// </summary>
        private Velreto.Client.Common.DateTimePickerCustom dtpcOccCodeDate7;
        private System.Windows.Forms.GroupBox groupBox3;
        private Velreto.Client.Common.DateTimePickerCustom dtpcOccCodeDate6;
        private Velreto.Client.Common.DateTimePickerCustom dtpcOccCodeDate5;
        private Velreto.Client.Common.DateTimePickerCustom dtpcOccCodeDate4;
        private Velreto.Client.Common.DateTimePickerCustom dtpcOccCodeDate3;
        private Velreto.Client.Common.DateTimePickerCustom dtpcOccCodeDate2;
        private Velreto.Client.Common.DateTimePickerCustom dtpcOccCodeDate1;
        private System.Windows.Forms.TextBox txtOccCode8;
        private System.Windows.Forms.TextBox txtOccCode7;
        private System.Windows.Forms.TextBox txtOccCode6;
        private System.Windows.Forms.TextBox txtOccCode5;
        private System.Windows.Forms.TextBox txtOccCode4;
        private System.Windows.Forms.TextBox txtOccCode3;
        private System.Windows.Forms.TextBox txtOccCode2;
        private System.Windows.Forms.TextBox txtOccCode1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label15;
        private Velreto.Client.Common.DateTimePickerCustom dtpcOccCodeDate8;
        private System.Windows.Forms.TextBox txtCondCode2;
        private System.Windows.Forms.TextBox txtCondCode1;
        private System.Windows.Forms.TextBox txtCondCode6;
        private System.Windows.Forms.TextBox txtCondCode7;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Procedure codes come in six pairs: txtProcCode1 to txtProcCode6 with dtpcProcCodeDate1
        /// to dtpcProcCodeDate6.
        /// </summary>
        private Velreto.Client.Common.DateTimePickerCustom dtpcProcCodeDate3;
        private Velreto.Client.Common.DateTimePickerCustom dtpcProcCodeDate2;
        private Velreto.Client.Common.DateTimePickerCustom dtpcProcCodeDate1;
        private Velreto.Client.Common.DateTimePickerCustom dtpcProcCodeDate4;
        private Velreto.Client.Common.DateTimePickerCustom dtpcProcCodeDate5;
        private System.Windows.Forms.TextBox txtProcCode3;
        private System.Windows.Forms.TextBox txtProcCode4;
        private System.Windows.Forms.TextBox txtProcCode2;
        private System.Windows.Forms.TextBox txtProcCode1;
        private Velreto.Client.Common.DateTimePickerCustom dtpcProcCodeDate6;
        private System.Windows.Forms.Label label38;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private System.Windows.Forms.GroupBox groupBox8;
        /// <summary>
        /// The first diagnosis set pairs each txtDiagCode box with a btnCode button, numbered 1 to
        /// 10.
        /// </summary>
        private Velreto.Client.Common.VelretoButton btnCode9;
        private System.Windows.Forms.TextBox txtDiagCode9;
        private Velreto.Client.Common.VelretoButton btnCode8;
        private System.Windows.Forms.TextBox txtDiagCode8;
        private Velreto.Client.Common.VelretoButton btnCode7;
        private Velreto.Client.Common.VelretoButton btnCode6;
        private Velreto.Client.Common.VelretoButton btnCode5;
        private Velreto.Client.Common.VelretoButton btnCode4;
        private Velreto.Client.Common.VelretoButton btnCode3;
        private System.Windows.Forms.TextBox txtDiagCode7;
        private System.Windows.Forms.TextBox txtDiagCode6;
        private System.Windows.Forms.TextBox txtDiagCode5;
        private System.Windows.Forms.TextBox txtDiagCode4;
        private System.Windows.Forms.TextBox txtDiagCode3;
        private System.Windows.Forms.TextBox txtDiagCode2;
        private Velreto.Client.Common.VelretoButton btnCode2;
        private Velreto.Client.Common.VelretoButton btnCode1;
        private System.Windows.Forms.TextBox txtDiagCode1;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.GroupBox groupBox7;
        /// <summary>
        /// EmployeeName, DocControl and TreatAuthCode boxes, numbered 1 to 3, carry no txt prefix
        /// but follow the same three-row numbering as the insurance fields.
        /// </summary>
        private System.Windows.Forms.TextBox EmployeeName3;
        private System.Windows.Forms.TextBox EmployeeName2;
        private System.Windows.Forms.TextBox EmployeeName1;
        private System.Windows.Forms.TextBox DocControl3;
        private System.Windows.Forms.TextBox DocControl2;
        private System.Windows.Forms.TextBox DocControl1;
        private System.Windows.Forms.TextBox TreatAuthCode3;
        private System.Windows.Forms.TextBox TreatAuthCode2;
        private System.Windows.Forms.TextBox TreatAuthCode1;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label57;
        /// <summary>
        /// txtName, txtRelation, txtSSN, txtGroupName, txtGroupNum, txtFirstName and txtMI each
        /// come in three, one per insurance row suffix.
        /// </summary>
        private System.Windows.Forms.TextBox txtMI3;
        private System.Windows.Forms.TextBox txtMI2;
        private System.Windows.Forms.TextBox txtMI1;
        private System.Windows.Forms.TextBox txtFirstName3;
        private System.Windows.Forms.TextBox txtFirstName2;
        private System.Windows.Forms.TextBox txtFirstName1;
        private System.Windows.Forms.TextBox txtGroupNum3;
        private System.Windows.Forms.TextBox txtGroupNum2;
        private System.Windows.Forms.TextBox txtGroupNum1;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtGroupName3;
        private System.Windows.Forms.TextBox txtGroupName2;
        private System.Windows.Forms.TextBox txtGroupName1;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtSSN3;
        private System.Windows.Forms.TextBox txtSSN2;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtSSN1;
        private System.Windows.Forms.TextBox txtRelation3;
        private System.Windows.Forms.TextBox txtRelation2;
        private System.Windows.Forms.TextBox txtRelation1;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtName3;
        private System.Windows.Forms.TextBox txtName2;
        private System.Windows.Forms.TextBox txtName1;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.GroupBox groupBox11;
        /// <summary>
        /// The reason diagnosis boxes txtReasonDiagCode1 to txtReasonDiagCode3 each pair with a
        /// btnReasonCode button of the same number.
        /// </summary>
        private System.Windows.Forms.TextBox txtReasonDiagCode3;
        private Velreto.Client.Common.VelretoButton btnReasonCode3;
        private System.Windows.Forms.TextBox txtReasonDiagCode2;
        private Velreto.Client.Common.VelretoButton btnReasonCode2;
        private System.Windows.Forms.TextBox txtReasonDiagCode1;
        private Velreto.Client.Common.VelretoButton btnReasonCode1;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtDiagCode10;
        private Velreto.Client.Common.VelretoButton btnCode10;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label60;
        /// <summary>
        /// FL81 boxes form a grid of letters A to D by rows 1 to 3, twelve text boxes in all,
        /// declared out of order.
        /// </summary>
        private System.Windows.Forms.TextBox FL81C3;
        private System.Windows.Forms.TextBox FL81D3;
        private System.Windows.Forms.TextBox FL81B3;
        private System.Windows.Forms.TextBox FL81A3;
        private System.Windows.Forms.TextBox FL81C2;
        private System.Windows.Forms.TextBox FL81D2;
        private System.Windows.Forms.TextBox FL81B2;
        private System.Windows.Forms.TextBox FL81A2;
        private System.Windows.Forms.TextBox FL81D1;
        private System.Windows.Forms.TextBox FL81C1;
        private System.Windows.Forms.TextBox FL81B1;
        private System.Windows.Forms.TextBox FL81A1;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox txtProcCode5;
        private System.Windows.Forms.TextBox txtProcCode6;
        private System.Windows.Forms.TextBox txtPatientNameID;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox txtPatientMI;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txtAdmissionType;
        /// <summary>
        /// Admission and birth dates use DateTimePickerCustom, the same picker type as the
        /// occurrence and procedure dates.
        /// </summary>
        private Velreto.Client.Common.DateTimePickerCustom dtpcAdmissionDate;
        private Velreto.Client.Common.DateTimePickerCustom dtpcBirthDate;
        /// <summary>
        /// The discharge hour has both a combo box and a text box, as the admission hour does with
        /// cmbAdmissionHour and txtAdmissionHour.
        /// </summary>
        private Velreto.Client.Common.CustomComboBox cmbDischargeHour;
        private System.Windows.Forms.TextBox txtDischargeHour;
        private System.Windows.Forms.Label label14;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private Velreto.Client.Common.CustomComboBox cmbAdmissionSource;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.TextBox txtRemarks;
        private Velreto.Client.Common.CustomComboBox cmbClinician4;
        /// <summary>
        /// Value codes come in twelve pairs: txtValueCode1 to txtValueCode12, each with
        /// txtValueAmount1 to txtValueAmount12.
        /// </summary>
        private System.Windows.Forms.TextBox txtValueCode11;
        private Velreto.Client.Common.CustomComboBox cmbClinician3;
        private System.Windows.Forms.TextBox txtValueCode10;
        private Velreto.Client.Common.CustomComboBox cmbClinician2;
        private System.Windows.Forms.TextBox txtPatientFirst;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox txtValueCode12;
        private Velreto.Client.Common.CustomComboBox cmbClinician1;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txtValueCode9;
        private System.Windows.Forms.TextBox txtValueCode8;
        private System.Windows.Forms.TextBox txtValueCode7;
        private System.Windows.Forms.TextBox txtValueCode6;
        private System.Windows.Forms.TextBox txtValueCode5;
        private System.Windows.Forms.TextBox txtValueAmount12;
        private System.Windows.Forms.TextBox txtValueAmount11;
        private System.Windows.Forms.TextBox txtValueAmount10;
        private System.Windows.Forms.TextBox txtValueAmount9;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtValueAmount8;
        private System.Windows.Forms.TextBox txtValueAmount7;
        private System.Windows.Forms.TextBox txtValueAmount6;
        private System.Windows.Forms.TextBox txtValueAmount5;
        private System.Windows.Forms.TextBox txtValueAmount4;
        private System.Windows.Forms.TextBox txtValueAmount3;
        private System.Windows.Forms.TextBox txtValueCode4;
        private System.Windows.Forms.TextBox txtValueCode3;
        private System.Windows.Forms.TextBox txtValueAmount2;
        private System.Windows.Forms.TextBox txtValueCode2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtValueCode1;
        private System.Windows.Forms.TextBox txtValueAmount1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtReserveDays;
        private System.Windows.Forms.TextBox txtPatientControlNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBillType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPatientName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Velreto.Client.Common.CustomComboBox cmbSex;
        private System.Windows.Forms.Label label5;
        private Velreto.Client.Common.CustomComboBox cmbMaritalStatus;
        private System.Windows.Forms.TextBox txtAdmissionHour;
        private Velreto.Client.Common.CustomComboBox cmbAdmissionHour;
        private System.Windows.Forms.Label label7;
        private Velreto.Client.Common.CustomComboBox cmbPatientStatus;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtMedicalRecordNumber;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Occurrence span codes txtOccSpanCode1 to txtOccSpanCode4 each have two pickers, an a and
        /// a b, making eight span date pickers.
        /// </summary>
        private Velreto.Client.Common.DateTimePickerCustom dtpcOccSpanCodeDate4b;
        private Velreto.Client.Common.DateTimePickerCustom dtpcOccSpanCodeDate4a;
        private System.Windows.Forms.TextBox txtOccSpanCode4;
        private Velreto.Client.Common.DateTimePickerCustom dtpcOccSpanCodeDate3b;
        private Velreto.Client.Common.DateTimePickerCustom dtpcOccSpanCodeDate3a;
        private System.Windows.Forms.TextBox txtOccSpanCode3;
        private Velreto.Client.Common.DateTimePickerCustom dtpcOccSpanCodeDate1b;
        private Velreto.Client.Common.DateTimePickerCustom dtpcOccSpanCodeDate2b;
        private Velreto.Client.Common.DateTimePickerCustom dtpcOccSpanCodeDate2a;
        private Velreto.Client.Common.DateTimePickerCustom dtpcOccSpanCodeDate1a;
        private System.Windows.Forms.TextBox txtOccSpanCode2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtOccSpanCode1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.GroupBox groupBox13;
        /// <summary>
        /// The second diagnosis set is named txtDiagCode101 to txtDiagCode109 plus txtDiagCode1010,
        /// each with a btnCode button of the same suffix.
        /// </summary>
        private Velreto.Client.Common.VelretoButton btnCode109;
        private System.Windows.Forms.TextBox txtDiagCode109;
        private Velreto.Client.Common.VelretoButton btnCode108;
        private System.Windows.Forms.TextBox txtDiagCode108;
        private Velreto.Client.Common.VelretoButton btnCode107;
        private Velreto.Client.Common.VelretoButton btnCode106;
        private Velreto.Client.Common.VelretoButton btnCode105;
        private Velreto.Client.Common.VelretoButton btnCode104;
        private Velreto.Client.Common.VelretoButton btnCode103;
        private System.Windows.Forms.TextBox txtDiagCode107;
        private System.Windows.Forms.TextBox txtDiagCode106;
        private System.Windows.Forms.TextBox txtDiagCode105;
        private System.Windows.Forms.TextBox txtDiagCode104;
        private System.Windows.Forms.TextBox txtDiagCode103;
        private System.Windows.Forms.TextBox txtDiagCode102;
        private Velreto.Client.Common.VelretoButton btnCode102;
        private Velreto.Client.Common.VelretoButton btnCode101;
        private System.Windows.Forms.TextBox txtDiagCode101;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.GroupBox groupBox14;
        /// <summary>
        /// The second reason diagnosis set uses suffixes 101 to 103, each box with a matching
        /// btnReasonCode button.
        /// </summary>
        private System.Windows.Forms.TextBox txtReasonDiagCode103;
        private Velreto.Client.Common.VelretoButton btnReasonCode103;
        private System.Windows.Forms.TextBox txtReasonDiagCode102;
        private Velreto.Client.Common.VelretoButton btnReasonCode102;
        private System.Windows.Forms.TextBox txtReasonDiagCode101;
        private Velreto.Client.Common.VelretoButton btnReasonCode101;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox txtDiagCode1010;
        private Velreto.Client.Common.VelretoButton btnCode1010;
        /// <summary>
        /// Shares the X4 prefix with hasX4, X4Remark and X4RemHold.
        /// </summary>
        private Velreto.Client.Common.VelretoButton btnX4;
		#endregion
		
		#region Constructor	
		/// <summary>
		/// Field initializers run before this body, so c, dvOverride and xdICD10 already exist when
		/// InitializeComponent is called.
		/// </summary>
		public PanelOverrideInsEdit()
		{
			// Builds the controls. Until it returns, every control field is null, so nothing may
			// touch btnClose or the other controls earlier, and that includes EditMode.
			InitializeComponent();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Derived on each read rather than stored, so it cannot go out of step with the Close
		/// button.
		/// </summary>
		public bool EditMode
		{
			get
			{
				// If btnClose.Enabled is false this returns true, meaning the panel counts as
				// editing; if the button is enabled it returns false.
				return !btnClose.Enabled;
			}
		}

		/// <summary>
		/// Leaves editing without saving by reloading and then locking the fields. Whether EditMode
		/// reads false afterwards depends on DisableUI re-enabling btnClose, because EditMode looks
		/// only at that button.
		/// </summary>
		public void CancelEdit()
		{
			// Runs before DisableUI, so the field values are refreshed first and only then are the
			// fields set back to the non-editing state.
			PopulateUI();
			DisableUI();
		}

		#endregion

		#region Events

        /// <summary>
        /// A field-like event: it is null while nobody has subscribed, so raising it needs a null
        /// check or the ?.Invoke form.
        /// </summary>
        public event CloseFormEventHandler OnCloseForm;

		#endregion
	}
}
