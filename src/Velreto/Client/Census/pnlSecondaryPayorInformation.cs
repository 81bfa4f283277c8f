/*
 * Shows a secondary payor's insurance fields in a WinForms user control and appends the values to
 * the public table dt when a valid edit is saved. Initialize fills the fields and the source-code
 * list from the cached "InsuranceSupport" data, then locks the form. Edit unlocks it. Save checks
 * the prior payment and relationship entries, adds a row of the current values to dt, sets
 * hasEdits and locks the form again. Cancel relocks the form without restoring earlier values. The
 * file also declares a small event-args type that carries a contact id.
 */
namespace Velreto.Client.Census
{
	using System;
	using System.Windows.Forms;
	using System.Data;
	using Velreto.Client.Common;

	public class pnlSecondaryPayorInformation : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Output table read by the owner of this control. Its columns are created on the first
		/// successful save, and every later save appends another row; nothing in this class clears
		/// it.
		/// </summary>
		public DataTable dt = new DataTable();
		/// <summary>
		/// Loaded once per instance, on the first Initialize call, as a copy of the cached table,
		/// so the combo box binds to its own table rather than the shared cached one.
		/// </summary>
		private DataTable dtxMedicareSourceCode;
		private DataRowView drvOverride;
		private System.ComponentModel.Container components = null;
		private VelretoButton btnCancel;
		private VelretoButton btnSave;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox txtEmployeeName2;
		private System.Windows.Forms.TextBox txtDocControl2;
		private System.Windows.Forms.TextBox txtTreatAuthCode2;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.Label label57;
		private System.Windows.Forms.TextBox txtInsuredMI2;
		private System.Windows.Forms.TextBox txtInsuredFirstName2;
		private System.Windows.Forms.TextBox txtGroupNumber2;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.TextBox txtGroupName2;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.TextBox txtSSN2;
		private System.Windows.Forms.TextBox txtRelation2;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox txtInsuredName2;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.GroupBox groupBox1;
		private CustomComboBox cmbSourceCode2;
		private System.Windows.Forms.TextBox txtPayorID2;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.TextBox txtSecInsuranceName;
		private System.Windows.Forms.TextBox txtOtherProvider2;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.TextBox txtPriorPayment2;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox txtBenefitCertInd2;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TextBox txtReleaseCertInd2;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TextBox txtProviderNum2;
		private VelretoButton btnEdit;
		/// <summary>
		/// Set to false by Initialize and to true only after a save passes validation; Cancel
		/// leaves it unchanged.
		/// </summary>
		public bool hasEdits;
		
		public pnlSecondaryPayorInformation()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Relation2 must not be null because its Length is read. The cache must hold an
		/// "InsuranceSupport" DataSet with a non-empty "xMedicareSourceCode" table.
		/// </summary>
		public void Initialize(string SecInsuranceName, string ProviderNum2, string ReleaseCertInd2, string BenefitCertInd2, string PriorPayment2,
			string OtherProvider2, string PayorID2, int xMedicareSourceCodeID2, string InsuredName2, string InsuredFirst2, string InsuredMI2, string Relation2,
			string SSN2, string GroupName2, string GroupNumber2, string TreatAuthCode2, string DocControl2, string EmployeeName2)
		{
			if(dtxMedicareSourceCode == null)
			{
				DataSet ds = (DataSet)Cache.GetCacheObject("InsuranceSupport");
				dtxMedicareSourceCode = ds.Tables["xMedicareSourceCode"].Copy();
			}
			hasEdits = false;
			cmbSourceCode2.DataSource = dtxMedicareSourceCode;
			cmbSourceCode2.DisplayMember = "Description";
			cmbSourceCode2.ValueMember = "xMedicareSourceCodeID";
			// Selects the first row as a default before the stored id is applied. Setting index 0
			// throws if the table has no rows.
			cmbSourceCode2.SelectedIndex = 0;
			this.txtSecInsuranceName.Text = SecInsuranceName;
			this.txtProviderNum2.Text = ProviderNum2;
			this.txtReleaseCertInd2.Text = ReleaseCertInd2;
			this.txtBenefitCertInd2.Text = BenefitCertInd2;
			this.txtPriorPayment2.Text = PriorPayment2;
			this.txtOtherProvider2.Text = OtherProvider2;
			this.txtPayorID2.Text = PayorID2;
			// If setting the stored id throws for any reason, the selection falls back to the
			// value 0.
			try
			{
				this.cmbSourceCode2.SelectedValue = xMedicareSourceCodeID2;
			}
			catch
			{
				this.cmbSourceCode2.SelectedValue = 0;
			}
			this.txtInsuredName2.Text = InsuredName2;
			this.txtInsuredFirstName2.Text = InsuredFirst2;
			this.txtInsuredMI2.Text = InsuredMI2;
			if(Relation2.Length > 0)
			{
				this.txtRelation2.Text = Relation2;
			}
			else
			{
				this.txtRelation2.Text = "";
			}
			this.txtSSN2.Text = SSN2;
			this.txtGroupName2.Text = GroupName2;
			this.txtGroupNumber2.Text = GroupNumber2;
			this.txtTreatAuthCode2.Text = TreatAuthCode2;
			this.txtDocControl2.Text = DocControl2;
			this.txtEmployeeName2.Text = EmployeeName2;
			// The form always ends read-only, so the user must press Edit before any field can
			// change.
			DisableUI();
		}
		
		/// <summary>
		/// When validation fails, IsValid has already shown the messages, and the fields stay
		/// editable so the user can correct them.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if(IsValid())
			{
				hasEdits = true;
				DoSave();
				DisableUI();
			}
		}

		/// <summary>
		/// On the first call every column is added. On later calls the first Add throws
		/// DuplicateNameException, the empty catch swallows it and the remaining adds are skipped,
		/// so the schema is built only once.
		/// </summary>
		private void DoSave()
		{
			//add cols first time
			try
			{
				dt.Columns.Add(new DataColumn("SecInsuranceName", typeof(string)));
				dt.Columns.Add(new DataColumn("ProviderNum2", typeof(string)));
				dt.Columns.Add(new DataColumn("ReleaseCertInd2", typeof(string)));
				dt.Columns.Add(new DataColumn("BenefitCertInd2", typeof(string)));
				dt.Columns.Add(new DataColumn("PriorPayment2", typeof(string)));
				dt.Columns.Add(new DataColumn("OtherProvider2", typeof(string)));
				dt.Columns.Add(new DataColumn("PayorID2", typeof(string)));
				dt.Columns.Add(new DataColumn("xMedicareSourceCodeID2", typeof(int)));
				dt.Columns.Add(new DataColumn("InsuredName2", typeof(string)));
				dt.Columns.Add(new DataColumn("InsuredFirst2", typeof(string)));
				dt.Columns.Add(new DataColumn("InsuredMI2", typeof(string)));
				dt.Columns.Add(new DataColumn("Relation2", typeof(string)));
				dt.Columns.Add(new DataColumn("SSN2", typeof(string)));
				dt.Columns.Add(new DataColumn("GroupNumber2", typeof(string)));
				dt.Columns.Add(new DataColumn("GroupName2", typeof(string)));
				dt.Columns.Add(new DataColumn("TreatAuthCode2", typeof(string)));
				dt.Columns.Add(new DataColumn("DocControl2", typeof(string)));
				dt.Columns.Add(new DataColumn("EmployeeName2", typeof(string)));
			}
			catch{}

			// Save to DataTable
			DataRow newRow;
			newRow = dt.NewRow();
			newRow["SecInsuranceName"] = this.txtSecInsuranceName.Text;
			newRow["ProviderNum2"] = this.txtProviderNum2.Text;
			newRow["ReleaseCertInd2"] = this.txtReleaseCertInd2.Text;
			newRow["BenefitCertInd2"] = this.txtBenefitCertInd2.Text;
			newRow["PriorPayment2"] = this.txtPriorPayment2.Text;
			newRow["OtherProvider2"] = this.txtOtherProvider2.Text;
			newRow["PayorID2"] = this.txtPayorID2.Text;
			// Converts the bound value from the combo box into the int column.
			newRow["xMedicareSourceCodeID2"] = System.Convert.ToInt32(this.cmbSourceCode2.SelectedValue);
			newRow["InsuredName2"] = this.txtInsuredName2.Text;
			newRow["InsuredFirst2"] = this.txtInsuredFirstName2.Text;
			newRow["InsuredMI2"] = this.txtInsuredMI2.Text;
			// An empty relationship is stored as DBNull rather than an empty string, which matches
			// IsValid accepting an empty box.
			if(this.txtRelation2.Text.Length == 0)
			{
				newRow["Relation2"] = DBNull.Value;
			}
			else
			{
				newRow["Relation2"] = this.txtRelation2.Text;
			}
			
			newRow["SSN2"] = this.txtSSN2.Text;
			newRow["GroupNumber2"] = this.txtGroupNumber2.Text;
			newRow["GroupName2"] = this.txtGroupName2.Text;
			newRow["TreatAuthCode2"] = this.txtTreatAuthCode2.Text;
			newRow["DocControl2"] = this.txtDocControl2.Text;
			newRow["EmployeeName2"] = this.txtEmployeeName2.Text;
			dt.Rows.Add(newRow);
			// After this call the new row's state is Unchanged, so a caller using GetChanges or
			// RowState will not see it as an added row.
			dt.AcceptChanges();
		}

		/// <summary>
		/// Any text the user typed stays in the fields but is not written to dt.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DisableUI();
		}

		
		/// <summary>
		/// Collects every problem into one message so all of them are shown together. A non-empty
		/// relationship must parse as an int; with MaxLength 2, "18" passes and "A1" fails.
		/// </summary>
		private bool IsValid()
		{
			string sMsg = String.Empty;
			if(!CheckMoneyBox(txtPriorPayment2))
				sMsg += "Invalid Prior Payment\r\n";
			if(this.txtRelation2.Text.Length > 0)
			{
				try
				{
					int RelationTemp = System.Convert.ToInt32(this.txtRelation2.Text);
				}
				catch
				{
					sMsg += "Invalid Relationship to Insured\r\n";
				}
			}
			if(sMsg.Length > 0)
			{
				System.Windows.Forms.MessageBox.Show(sMsg);
				return false;
			}
			return true;
		}

		/// <summary>
		/// An empty box counts as valid. Otherwise the "$" is removed and the text is parsed as a
		/// decimal in the current culture; a parse failure returns false. Any fraction finer than
		/// cents is rejected: "$12.345" gives 12.345 % 0.01 = 0.005 &gt; 0, so false, while "12.34"
		/// leaves remainder 0 and passes.
		/// </summary>
		private bool CheckMoneyBox(System.Windows.Forms.TextBox txtMoney)
		{
			if(txtMoney.Text.Length > 0)
			{
				try
				{
					decimal d = System.Convert.ToDecimal(txtMoney.Text.Replace("$",""));
					if((d % .01M) > 0)
					{
						return false;
					}
					return true;
				}
				catch
				{
					return false;
				}
			}
			else
			{
				return true;
			}
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			EnableUI();
		}
		
		/// <summary>
		/// The counterpart of DisableUI: Edit is enabled exactly when the group boxes, Save and
		/// Cancel are disabled.
		/// </summary>
		private void EnableUI()
		{
			this.groupBox1.Enabled = this.groupBox2.Enabled = true;
			this.btnSave.Enabled = this.btnCancel.Enabled = true;
			this.btnEdit.Enabled = false;
		}

		private void DisableUI()
		{
			this.groupBox1.Enabled = this.groupBox2.Enabled = false;
			this.btnSave.Enabled = this.btnCancel.Enabled = false;
			this.btnEdit.Enabled = true;
		}

		/// <summary>
		/// Releases designer-created components only when called from Dispose(), then lets the base
		/// class release its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new Velreto.Client.Common.VelretoButton();
			this.btnSave = new Velreto.Client.Common.VelretoButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtEmployeeName2 = new System.Windows.Forms.TextBox();
			this.txtDocControl2 = new System.Windows.Forms.TextBox();
			this.txtTreatAuthCode2 = new System.Windows.Forms.TextBox();
			this.label59 = new System.Windows.Forms.Label();
			this.label58 = new System.Windows.Forms.Label();
			this.label57 = new System.Windows.Forms.Label();
			this.txtInsuredMI2 = new System.Windows.Forms.TextBox();
			this.txtInsuredFirstName2 = new System.Windows.Forms.TextBox();
			this.txtGroupNumber2 = new System.Windows.Forms.TextBox();
			this.label33 = new System.Windows.Forms.Label();
			this.txtGroupName2 = new System.Windows.Forms.TextBox();
			this.label32 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.txtSSN2 = new System.Windows.Forms.TextBox();
			this.txtRelation2 = new System.Windows.Forms.TextBox();
			this.label30 = new System.Windows.Forms.Label();
			this.txtInsuredName2 = new System.Windows.Forms.TextBox();
			this.label36 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmbSourceCode2 = new Velreto.Client.Common.CustomComboBox();
			this.txtPayorID2 = new System.Windows.Forms.TextBox();
			this.label47 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.txtSecInsuranceName = new System.Windows.Forms.TextBox();
			this.txtOtherProvider2 = new System.Windows.Forms.TextBox();
			this.label50 = new System.Windows.Forms.Label();
			this.txtPriorPayment2 = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.txtBenefitCertInd2 = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.txtReleaseCertInd2 = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.txtProviderNum2 = new System.Windows.Forms.TextBox();
			this.btnEdit = new Velreto.Client.Common.VelretoButton();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Icon = "cancel_24";
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(649, 298);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this.btnCancel.ReadOnlyDisabled = false;
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 130;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSave.Icon = "save_24";
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(563, 298);
			this.btnSave.Name = "btnSave";
			this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
			this.btnSave.ReadOnlyDisabled = false;
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 129;
			this.btnSave.Text = "Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.txtEmployeeName2);
			this.groupBox2.Controls.Add(this.txtDocControl2);
			this.groupBox2.Controls.Add(this.txtTreatAuthCode2);
			this.groupBox2.Controls.Add(this.label59);
			this.groupBox2.Controls.Add(this.label58);
			this.groupBox2.Controls.Add(this.label57);
			this.groupBox2.Controls.Add(this.txtInsuredMI2);
			this.groupBox2.Controls.Add(this.txtInsuredFirstName2);
			this.groupBox2.Controls.Add(this.txtGroupNumber2);
			this.groupBox2.Controls.Add(this.label33);
			this.groupBox2.Controls.Add(this.txtGroupName2);
			this.groupBox2.Controls.Add(this.label32);
			this.groupBox2.Controls.Add(this.label31);
			this.groupBox2.Controls.Add(this.txtSSN2);
			this.groupBox2.Controls.Add(this.txtRelation2);
			this.groupBox2.Controls.Add(this.label30);
			this.groupBox2.Controls.Add(this.txtInsuredName2);
			this.groupBox2.Controls.Add(this.label36);
			this.groupBox2.Location = new System.Drawing.Point(3, 148);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(726, 140);
			this.groupBox2.TabIndex = 128;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Resident Payor Information";
			// 
			// txtEmployeeName2
			// 
			this.txtEmployeeName2.Location = new System.Drawing.Point(481, 106);
			this.txtEmployeeName2.Name = "txtEmployeeName2";
			this.txtEmployeeName2.Size = new System.Drawing.Size(225, 20);
			this.txtEmployeeName2.TabIndex = 10;
			// 
			// txtDocControl2
			// 
			this.txtDocControl2.Location = new System.Drawing.Point(246, 106);
			this.txtDocControl2.Name = "txtDocControl2";
			this.txtDocControl2.Size = new System.Drawing.Size(225, 20);
			this.txtDocControl2.TabIndex = 9;
			// 
			// txtTreatAuthCode2
			// 
			this.txtTreatAuthCode2.Location = new System.Drawing.Point(11, 106);
			this.txtTreatAuthCode2.Name = "txtTreatAuthCode2";
			this.txtTreatAuthCode2.Size = new System.Drawing.Size(225, 20);
			this.txtTreatAuthCode2.TabIndex = 8;
			// 
			// label59
			// 
			this.label59.AutoSize = true;
			this.label59.Location = new System.Drawing.Point(478, 89);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(88, 13);
			this.label59.TabIndex = 113;
			this.label59.Text = "Employer Name *";
			// 
			// label58
			// 
			this.label58.AutoSize = true;
			this.label58.Location = new System.Drawing.Point(246, 89);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(139, 13);
			this.label58.TabIndex = 112;
			this.label58.Text = "Document Control Number *";
			// 
			// label57
			// 
			this.label57.AutoSize = true;
			this.label57.Location = new System.Drawing.Point(8, 89);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(154, 13);
			this.label57.TabIndex = 111;
			this.label57.Text = "Treatment Authorization Code *";
			// 
			// txtInsuredMI2
			// 
			this.txtInsuredMI2.Location = new System.Drawing.Point(171, 56);
			this.txtInsuredMI2.MaxLength = 1;
			this.txtInsuredMI2.Name = "txtInsuredMI2";
			this.txtInsuredMI2.Size = new System.Drawing.Size(16, 20);
			this.txtInsuredMI2.TabIndex = 3;
			// 
			// txtInsuredFirstName2
			// 
			this.txtInsuredFirstName2.Location = new System.Drawing.Point(99, 56);
			this.txtInsuredFirstName2.MaxLength = 35;
			this.txtInsuredFirstName2.Name = "txtInsuredFirstName2";
			this.txtInsuredFirstName2.Size = new System.Drawing.Size(64, 20);
			this.txtInsuredFirstName2.TabIndex = 2;
			// 
			// txtGroupNumber2
			// 
			this.txtGroupNumber2.Location = new System.Drawing.Point(571, 56);
			this.txtGroupNumber2.MaxLength = 17;
			this.txtGroupNumber2.Name = "txtGroupNumber2";
			this.txtGroupNumber2.Size = new System.Drawing.Size(144, 20);
			this.txtGroupNumber2.TabIndex = 7;
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(579, 40);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(136, 16);
			this.label33.TabIndex = 110;
			this.label33.Text = "Insured Group #";
			// 
			// txtGroupName2
			// 
			this.txtGroupName2.Location = new System.Drawing.Point(419, 56);
			this.txtGroupName2.MaxLength = 14;
			this.txtGroupName2.Name = "txtGroupName2";
			this.txtGroupName2.Size = new System.Drawing.Size(144, 20);
			this.txtGroupName2.TabIndex = 6;
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(419, 40);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(136, 16);
			this.label32.TabIndex = 109;
			this.label32.Text = "Insured Group Name";
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(267, 40);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(136, 16);
			this.label31.TabIndex = 108;
			this.label31.Text = "Insured\'s Unique ID";
			// 
			// txtSSN2
			// 
			this.txtSSN2.Location = new System.Drawing.Point(267, 56);
			this.txtSSN2.MaxLength = 19;
			this.txtSSN2.Name = "txtSSN2";
			this.txtSSN2.Size = new System.Drawing.Size(144, 20);
			this.txtSSN2.TabIndex = 5;
			// 
			// txtRelation2
			// 
			this.txtRelation2.Location = new System.Drawing.Point(195, 56);
			this.txtRelation2.MaxLength = 2;
			this.txtRelation2.Name = "txtRelation2";
			this.txtRelation2.Size = new System.Drawing.Size(48, 20);
			this.txtRelation2.TabIndex = 4;
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(195, 24);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(72, 32);
			this.label30.TabIndex = 107;
			this.label30.Text = "Patients Rel to Insured";
			// 
			// txtInsuredName2
			// 
			this.txtInsuredName2.Location = new System.Drawing.Point(11, 56);
			this.txtInsuredName2.MaxLength = 60;
			this.txtInsuredName2.Name = "txtInsuredName2";
			this.txtInsuredName2.Size = new System.Drawing.Size(80, 20);
			this.txtInsuredName2.TabIndex = 0;
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(11, 40);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(136, 16);
			this.label36.TabIndex = 106;
			this.label36.Text = "Insured\'s Name";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cmbSourceCode2);
			this.groupBox1.Controls.Add(this.txtPayorID2);
			this.groupBox1.Controls.Add(this.label47);
			this.groupBox1.Controls.Add(this.label46);
			this.groupBox1.Controls.Add(this.txtSecInsuranceName);
			this.groupBox1.Controls.Add(this.txtOtherProvider2);
			this.groupBox1.Controls.Add(this.label50);
			this.groupBox1.Controls.Add(this.txtPriorPayment2);
			this.groupBox1.Controls.Add(this.label27);
			this.groupBox1.Controls.Add(this.txtBenefitCertInd2);
			this.groupBox1.Controls.Add(this.label29);
			this.groupBox1.Controls.Add(this.txtReleaseCertInd2);
			this.groupBox1.Controls.Add(this.label28);
			this.groupBox1.Controls.Add(this.label25);
			this.groupBox1.Controls.Add(this.label23);
			this.groupBox1.Controls.Add(this.txtProviderNum2);
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(726, 139);
			this.groupBox1.TabIndex = 127;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Payor Information";
			// 
			// cmbSourceCode2
			// 
			this.cmbSourceCode2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbSourceCode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSourceCode2.Location = new System.Drawing.Point(102, 100);
			this.cmbSourceCode2.Name = "cmbSourceCode2";
			this.cmbSourceCode2.Size = new System.Drawing.Size(128, 21);
			this.cmbSourceCode2.TabIndex = 8;
			// 
			// txtPayorID2
			// 
			this.txtPayorID2.Location = new System.Drawing.Point(11, 101);
			this.txtPayorID2.MaxLength = 9;
			this.txtPayorID2.Name = "txtPayorID2";
			this.txtPayorID2.Size = new System.Drawing.Size(80, 20);
			this.txtPayorID2.TabIndex = 7;
			// 
			// label47
			// 
			this.label47.Location = new System.Drawing.Point(99, 81);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(72, 16);
			this.label47.TabIndex = 136;
			this.label47.Text = "Source Code";
			// 
			// label46
			// 
			this.label46.Location = new System.Drawing.Point(11, 82);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(48, 16);
			this.label46.TabIndex = 135;
			this.label46.Text = "Payor ID";
			// 
			// txtSecInsuranceName
			// 
			this.txtSecInsuranceName.Location = new System.Drawing.Point(11, 54);
			this.txtSecInsuranceName.MaxLength = 25;
			this.txtSecInsuranceName.Name = "txtSecInsuranceName";
			this.txtSecInsuranceName.Size = new System.Drawing.Size(112, 20);
			this.txtSecInsuranceName.TabIndex = 1;
			// 
			// txtOtherProvider2
			// 
			this.txtOtherProvider2.Location = new System.Drawing.Point(585, 54);
			this.txtOtherProvider2.MaxLength = 12;
			this.txtOtherProvider2.Name = "txtOtherProvider2";
			this.txtOtherProvider2.Size = new System.Drawing.Size(120, 20);
			this.txtOtherProvider2.TabIndex = 6;
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Location = new System.Drawing.Point(582, 38);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(92, 13);
			this.label50.TabIndex = 132;
			this.label50.Text = "Other Provider # *";
			// 
			// txtPriorPayment2
			// 
			this.txtPriorPayment2.Location = new System.Drawing.Point(454, 54);
			this.txtPriorPayment2.MaxLength = 12;
			this.txtPriorPayment2.Name = "txtPriorPayment2";
			this.txtPriorPayment2.Size = new System.Drawing.Size(120, 20);
			this.txtPriorPayment2.TabIndex = 5;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(451, 38);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(80, 13);
			this.label27.TabIndex = 131;
			this.label27.Text = "Prior Payments";
			// 
			// txtBenefitCertInd2
			// 
			this.txtBenefitCertInd2.Location = new System.Drawing.Point(385, 54);
			this.txtBenefitCertInd2.MaxLength = 1;
			this.txtBenefitCertInd2.Name = "txtBenefitCertInd2";
			this.txtBenefitCertInd2.Size = new System.Drawing.Size(40, 20);
			this.txtBenefitCertInd2.TabIndex = 4;
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(382, 19);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(59, 32);
			this.label29.TabIndex = 130;
			this.label29.Text = "Assign of Benefits";
			// 
			// txtReleaseCertInd2
			// 
			this.txtReleaseCertInd2.Location = new System.Drawing.Point(312, 54);
			this.txtReleaseCertInd2.MaxLength = 1;
			this.txtReleaseCertInd2.Name = "txtReleaseCertInd2";
			this.txtReleaseCertInd2.Size = new System.Drawing.Size(40, 20);
			this.txtReleaseCertInd2.TabIndex = 3;
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(289, 38);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(83, 13);
			this.label28.TabIndex = 129;
			this.label28.Text = "Release of Info.";
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(147, 38);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(136, 16);
			this.label25.TabIndex = 128;
			this.label25.Text = "Provider #/Health Plan ID";
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(11, 38);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(136, 16);
			this.label23.TabIndex = 8;
			this.label23.Text = "Insurance Name";
			// 
			// txtProviderNum2
			// 
			this.txtProviderNum2.Location = new System.Drawing.Point(147, 54);
			this.txtProviderNum2.MaxLength = 13;
			this.txtProviderNum2.Name = "txtProviderNum2";
			this.txtProviderNum2.Size = new System.Drawing.Size(128, 20);
			this.txtProviderNum2.TabIndex = 2;
			// 
			// btnEdit
			// 
			this.btnEdit.AccessibleName = "Edit";
			this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEdit.Icon = "edit_24";
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(3, 298);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnEdit.ReadOnlyDisabled = true;
			this.btnEdit.Size = new System.Drawing.Size(75, 32);
			this.btnEdit.TabIndex = 131;
			this.btnEdit.Text = "Edit";
			this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// pnlSecondaryPayorInformation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Name = "pnlSecondaryPayorInformation";
			this.Size = new System.Drawing.Size(735, 333);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}



	/// <summary>
	/// Immutable event payload whose contact id is fixed by the constructor and exposed read-only.
	/// </summary>
	public class ContactEventArgs : EventArgs
	{
		private int contactid;
		public int ContactID
		{
			get { return contactid; }
		}
		public ContactEventArgs(int contactid)
		{
			this.contactid = contactid;
		}
	}
}
