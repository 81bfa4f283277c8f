/*
 * Shows and edits one facility's resident fund and 1099 reporting preferences in a Windows Forms
 * panel. Initialize checks the user's access and builds local Yes/No lookup tables. It then
 * fetches the facility's settings DataSet from the server Maintenance object, copies its first
 * FacilityInfo row into the controls, and locks them. Edit unlocks the controls through
 * SetReadOnly, and the change handlers set bDataChanged. Save runs IsValid, writes the controls
 * back into that row, sends the DataSet to the server and reloads through Initialize on success.
 * Cancel and ClearUI discard edits by calling Initialize again, so Initialize must run before
 * Save, IsValid or Cancel touch ds or the combo values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Velreto.ServerProxy;
using Velreto.Server;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Summary description for PanelResidentFund.
	/// </summary>
	public class PanelResidentFund : Velreto.Client.Common.CustomUserControl,iFacilitySetup
	{
		private Velreto.Client.Common.VelretoButton btnEdit;
		private System.Windows.Forms.GroupBox grpResidentFund;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private System.Windows.Forms.Label lblInterest;
		private Velreto.Client.Common.CustomComboBox cmbInterest;
		private System.Windows.Forms.Label lblDefaultSpending;
		private System.Windows.Forms.Label lblMinimumBalance;
		private System.Windows.Forms.TextBox txtMinimumBalance;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set by the TextChanged and SelectionChangeCommitted handlers wired in SetChanges and
		/// cleared at the end of Initialize; Cancel reads it to decide whether to ask before
		/// discarding.
		/// </summary>
		private bool bDataChanged;
		/// <summary>
		/// Server data for the current facility: SaveChanges writes into row 0 of its FacilityInfo
		/// table and sends the whole set back, and its FundTransaction table feeds the default
		/// transaction combo. It is null until Initialize has loaded it.
		/// </summary>
		private DataSet ds;
		/// <summary>
		/// Local lookup tables behind the three Yes/No combos, rebuilt on every Initialize.
		/// </summary>
		private DataSet xds;
		private Velreto.Client.Common.CustomComboBox cmbDefaultTransaction;
		/// <summary>
		/// Created anew before each load and each save, and used only through a cast to the
		/// ServerProxy Maintenance type.
		/// </summary>
		private Velreto.Server.Maintenance m;
		private System.Windows.Forms.GroupBox gb1099;
		private Velreto.Client.Common.CustomComboBox cmbCreateElecFile;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtTransmitterTIN;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtTransmitterControlCode;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtContactName;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtContactPhone;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtContactEmailAddress;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtTransmitterMediaNumber;
		private System.Windows.Forms.Label label8;
		private Velreto.Client.Common.CustomComboBox cmbAutoTrans;
		/// <summary>
		/// False after construction and after any SetReadOnly(true); true once the Edit button
		/// applies SetReadOnly(false).
		/// </summary>
		private bool editmode=false;
		public PanelResidentFund()
		{
			InitializeComponent();
		}
		/// <summary>
		/// There is no setter, so only SetReadOnly changes the value this reports.
		/// </summary>
		public bool EditMode
		{
			get
			{
				return this.editmode;
			}
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on the explicit dispose path; the finalizer
			// path goes straight to the base class.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.grpResidentFund = new System.Windows.Forms.GroupBox();
            this.cmbAutoTrans = new Velreto.Client.Common.CustomComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtMinimumBalance = new System.Windows.Forms.TextBox();
            this.lblMinimumBalance = new System.Windows.Forms.Label();
            this.cmbDefaultTransaction = new Velreto.Client.Common.CustomComboBox();
            this.lblDefaultSpending = new System.Windows.Forms.Label();
            this.cmbInterest = new Velreto.Client.Common.CustomComboBox();
            this.lblInterest = new System.Windows.Forms.Label();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.gb1099 = new System.Windows.Forms.GroupBox();
            this.txtTransmitterMediaNumber = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtContactEmailAddress = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtContactPhone = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtContactName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTransmitterControlCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTransmitterTIN = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCreateElecFile = new Velreto.Client.Common.CustomComboBox();
            this.grpResidentFund.SuspendLayout();
            this.gb1099.SuspendLayout();
            this.SuspendLayout();

            //
            // btnEdit
            //
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnEdit.Icon = "edit_24";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(8, 8);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnEdit.ReadOnlyDisabled = false;
            this.btnEdit.Size = new System.Drawing.Size(80, 32);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);

            //
            // grpResidentFund
            //
            this.grpResidentFund.Controls.Add(this.cmbAutoTrans);
            this.grpResidentFund.Controls.Add(this.label8);
            this.grpResidentFund.Controls.Add(this.txtMinimumBalance);
            this.grpResidentFund.Controls.Add(this.lblMinimumBalance);
            this.grpResidentFund.Controls.Add(this.cmbDefaultTransaction);
            this.grpResidentFund.Controls.Add(this.lblDefaultSpending);
            this.grpResidentFund.Controls.Add(this.cmbInterest);
            this.grpResidentFund.Controls.Add(this.lblInterest);
            this.grpResidentFund.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpResidentFund.Location = new System.Drawing.Point(8, 56);
            this.grpResidentFund.Name = "grpResidentFund";
            this.grpResidentFund.Size = new System.Drawing.Size(779, 168);
            this.grpResidentFund.TabIndex = 1;
            this.grpResidentFund.TabStop = false;
            this.grpResidentFund.Text = "Resident Fund Preferences";

            //
            // cmbAutoTrans
            //
            this.cmbAutoTrans.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbAutoTrans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAutoTrans.Location = new System.Drawing.Point(288, 128);
            this.cmbAutoTrans.Name = "cmbAutoTrans";
            this.cmbAutoTrans.Size = new System.Drawing.Size(64, 21);
            this.cmbAutoTrans.TabIndex = 3;

            //
            // label8
            //
            this.label8.Location = new System.Drawing.Point(16, 128);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(256, 16);
            this.label8.TabIndex = 7;
            this.label8.Text = "Enable Automatic Transfers in Admission Wizard?";

            //
            // txtMinimumBalance
            //
            this.txtMinimumBalance.Location = new System.Drawing.Point(288, 96);
            this.txtMinimumBalance.MaxLength = 15;
            this.txtMinimumBalance.Name = "txtMinimumBalance";
            this.txtMinimumBalance.Size = new System.Drawing.Size(104, 20);
            this.txtMinimumBalance.TabIndex = 2;

            //
            // lblMinimumBalance
            //
            this.lblMinimumBalance.Location = new System.Drawing.Point(16, 96);
            this.lblMinimumBalance.Name = "lblMinimumBalance";
            this.lblMinimumBalance.Size = new System.Drawing.Size(200, 16);
            this.lblMinimumBalance.TabIndex = 6;
            this.lblMinimumBalance.Text = "Minimum balance for applied interest:";

            //
            // cmbDefaultTransaction
            //
            this.cmbDefaultTransaction.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDefaultTransaction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefaultTransaction.Location = new System.Drawing.Point(288, 64);
            this.cmbDefaultTransaction.Name = "cmbDefaultTransaction";
            this.cmbDefaultTransaction.Size = new System.Drawing.Size(104, 21);
            this.cmbDefaultTransaction.TabIndex = 1;

            //
            // lblDefaultSpending
            //
            this.lblDefaultSpending.Location = new System.Drawing.Point(16, 64);
            this.lblDefaultSpending.Name = "lblDefaultSpending";
            this.lblDefaultSpending.Size = new System.Drawing.Size(232, 16);
            this.lblDefaultSpending.TabIndex = 5;
            this.lblDefaultSpending.Text = "Default spending allowance transaction:";

            //
            // cmbInterest
            //
            this.cmbInterest.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbInterest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInterest.Location = new System.Drawing.Point(288, 32);
            this.cmbInterest.Name = "cmbInterest";
            this.cmbInterest.Size = new System.Drawing.Size(64, 21);
            this.cmbInterest.TabIndex = 0;

            //
            // lblInterest
            //
            this.lblInterest.Location = new System.Drawing.Point(16, 32);
            this.lblInterest.Name = "lblInterest";
            this.lblInterest.Size = new System.Drawing.Size(240, 16);
            this.lblInterest.TabIndex = 4;
            this.lblInterest.Text = "Calculate interest for discharged episodes?";

            //
            // btnSave
            //
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(621, 510);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);

            //
            // btnCancel
            //
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(707, 510);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            //
            // gb1099
            //
            this.gb1099.Controls.Add(this.txtTransmitterMediaNumber);
            this.gb1099.Controls.Add(this.label7);
            this.gb1099.Controls.Add(this.txtContactEmailAddress);
            this.gb1099.Controls.Add(this.label6);
            this.gb1099.Controls.Add(this.txtContactPhone);
            this.gb1099.Controls.Add(this.label5);
            this.gb1099.Controls.Add(this.txtContactName);
            this.gb1099.Controls.Add(this.label4);
            this.gb1099.Controls.Add(this.txtTransmitterControlCode);
            this.gb1099.Controls.Add(this.label3);
            this.gb1099.Controls.Add(this.txtTransmitterTIN);
            this.gb1099.Controls.Add(this.label2);
            this.gb1099.Controls.Add(this.label1);
            this.gb1099.Controls.Add(this.cmbCreateElecFile);
            this.gb1099.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb1099.Location = new System.Drawing.Point(8, 248);
            this.gb1099.Name = "gb1099";
            this.gb1099.Size = new System.Drawing.Size(779, 256);
            this.gb1099.TabIndex = 2;
            this.gb1099.TabStop = false;
            this.gb1099.Text = "1099 Reporting Preferences";


            //
            // txtTransmitterMediaNumber
            //
            this.txtTransmitterMediaNumber.Location = new System.Drawing.Point(248, 224);
            this.txtTransmitterMediaNumber.MaxLength = 6;
            this.txtTransmitterMediaNumber.Name = "txtTransmitterMediaNumber";
            this.txtTransmitterMediaNumber.Size = new System.Drawing.Size(120, 20);
            this.txtTransmitterMediaNumber.TabIndex = 6;

            //
            // label7
            //
            this.label7.Location = new System.Drawing.Point(8, 224);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(176, 16);
            this.label7.TabIndex = 13;
            this.label7.Text = "Transmitter\'s Media Number:";

            //
            // txtContactEmailAddress
            //
            this.txtContactEmailAddress.Location = new System.Drawing.Point(248, 192);
            this.txtContactEmailAddress.MaxLength = 35;
            this.txtContactEmailAddress.Name = "txtContactEmailAddress";
            this.txtContactEmailAddress.Size = new System.Drawing.Size(240, 20);
            this.txtContactEmailAddress.TabIndex = 5;

            //
            // label6
            //
            this.label6.Location = new System.Drawing.Point(8, 192);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(160, 16);
            this.label6.TabIndex = 12;
            this.label6.Text = "Contact Email Address:";

            //
            // txtContactPhone
            //
            this.txtContactPhone.Location = new System.Drawing.Point(248, 160);
            this.txtContactPhone.MaxLength = 15;
            this.txtContactPhone.Name = "txtContactPhone";
            this.txtContactPhone.Size = new System.Drawing.Size(120, 20);
            this.txtContactPhone.TabIndex = 4;
            this.txtContactPhone.Leave += new System.EventHandler(this.txtContactPhone_OnLeave);

            //
            // label5
            //
            this.label5.Location = new System.Drawing.Point(8, 160);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(176, 16);
            this.label5.TabIndex = 11;
            this.label5.Text = "Contact Phone and Extension:";

            //
            // txtContactName
            //
            this.txtContactName.Location = new System.Drawing.Point(248, 128);
            this.txtContactName.MaxLength = 40;
            this.txtContactName.Name = "txtContactName";
            this.txtContactName.Size = new System.Drawing.Size(240, 20);
            this.txtContactName.TabIndex = 3;

            //
            // label4
            //
            this.label4.Location = new System.Drawing.Point(8, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.TabIndex = 10;
            this.label4.Text = "Contact Name:";

            //
            // txtTransmitterControlCode
            //
            this.txtTransmitterControlCode.Location = new System.Drawing.Point(248, 96);
            this.txtTransmitterControlCode.MaxLength = 5;
            this.txtTransmitterControlCode.Name = "txtTransmitterControlCode";
            this.txtTransmitterControlCode.Size = new System.Drawing.Size(120, 20);
            this.txtTransmitterControlCode.TabIndex = 2;

            //
            // label3
            //
            this.label3.Location = new System.Drawing.Point(8, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 16);
            this.label3.TabIndex = 9;
            this.label3.Text = "Transmitter Control Code:";

            //
            // txtTransmitterTIN
            //
            this.txtTransmitterTIN.Location = new System.Drawing.Point(248, 64);
            this.txtTransmitterTIN.MaxLength = 9;
            this.txtTransmitterTIN.Name = "txtTransmitterTIN";
            this.txtTransmitterTIN.Size = new System.Drawing.Size(120, 20);
            this.txtTransmitterTIN.TabIndex = 1;

            //
            // label2
            //
            this.label2.Location = new System.Drawing.Point(8, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 8;
            this.label2.Text = "Transmitter\'s TIN:";

            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(8, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 16);
            this.label1.TabIndex = 7;
            this.label1.Text = "Create Electronic File for Submission:";

            //
            // cmbCreateElecFile
            //
            this.cmbCreateElecFile.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCreateElecFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCreateElecFile.Location = new System.Drawing.Point(248, 32);
            this.cmbCreateElecFile.Name = "cmbCreateElecFile";
            this.cmbCreateElecFile.Size = new System.Drawing.Size(64, 21);
            this.cmbCreateElecFile.TabIndex = 0;
            this.cmbCreateElecFile.SelectedIndexChanged += new System.EventHandler(this.cmbCreateElecFile_SelectedIndexChanged);

            //
            // PanelResidentFund
            //
            this.AccessibleName = "Resident Fund Administration";
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpResidentFund);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.gb1099);
            this.Name = "PanelResidentFund";
            this.Size = new System.Drawing.Size(795, 560);
            this.grpResidentFund.ResumeLayout(false);
            this.grpResidentFund.PerformLayout();
            this.gb1099.ResumeLayout(false);
            this.gb1099.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Checks access, builds the Yes/No lookups, loads the facility's resident fund settings
		/// and leaves the panel read-only with no pending changes. Returns false and hides the
		/// panel when access is refused.
		/// </summary>
		public bool Initialize()
		{
			//check user access first; without the required access level the panel is not visible and we return false
			if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Resident Fund Administration", "",0, true) != (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
			{
				// Any access level other than 2 hides the panel.
				Visible=false;
				// Returning here skips every load below, so for a refused user nothing is fetched
				// and no handlers are wired.
				return false;				
			}
			else
			Visible=true;

			//create xml lookup tables
			xds=new DataSet();
			// The three tables need distinct names because they go into one DataSet, which rejects
			// a second table with the same name.
			DataTable yesNoInterestTable = new DataTable("xYesNoInt");
			DataTable yesNoCreateElecFileTable = new DataTable("xYesNoCF");
			DataTable yesNoAutoTransTable = new DataTable("xYesNoAT");
			//Yes/No combo for Interest
			yesNoInterestTable.Columns.Add("Description",typeof(string));
			yesNoInterestTable.Columns.Add("xYesNoID",typeof(int));
			// The blank row at index 0 (value -1) forces a real choice, because IsValid rejects
			// SelectedIndex 0 for this combo.
			yesNoInterestTable.Rows.Add(new object[]{"",-1});
			yesNoInterestTable.Rows.Add(new object[]{"No",0});
			yesNoInterestTable.Rows.Add(new object[]{"Yes",1});
			//Yes/No combo Create Elec File
			yesNoCreateElecFileTable.Columns.Add("Description",typeof(string));
			yesNoCreateElecFileTable.Columns.Add("xYesNoID",typeof(int));
			// The blank row here has value -1, so IsValid treats it like "No" and does not require
			// the 1099 fields.
			yesNoCreateElecFileTable.Rows.Add(new object[]{"",-1});
			yesNoCreateElecFileTable.Rows.Add(new object[]{"No",0});
			yesNoCreateElecFileTable.Rows.Add(new object[]{"Yes",1});
			//Yes/No combo for Auto Transfers
			yesNoAutoTransTable.Columns.Add("Description",typeof(string));
			yesNoAutoTransTable.Columns.Add("xYesNoID",typeof(int));
			// This table has no blank row, so index 0 is already "No" and IsValid only rejects an
			// index below zero.
			yesNoAutoTransTable.Rows.Add(new object[]{"No",0});
			yesNoAutoTransTable.Rows.Add(new object[]{"Yes",1});
			//add tables to dataset
			xds.Tables.Add(yesNoInterestTable);
			xds.Tables.Add(yesNoCreateElecFileTable);
			xds.Tables.Add(yesNoAutoTransTable);

			//BIND COMBOS
			cmbInterest.DataSource=xds.Tables["xYesNoInt"];
			cmbInterest.DisplayMember="Description";
			cmbInterest.ValueMember="xYesNoID";
			cmbCreateElecFile.DataSource=xds.Tables["xYesNoCF"];
			cmbCreateElecFile.DisplayMember="Description";
			cmbCreateElecFile.ValueMember="xYesNoID";
			cmbAutoTrans.DataSource=xds.Tables["xYesNoAT"];
			cmbAutoTrans.DisplayMember="Description";
			cmbAutoTrans.ValueMember="xYesNoID";
			
			//load the resident fund settings of the current facility
			m= new Velreto.Server.Maintenance();
            // The facility ID and a fresh key both come from the cached SecurityContext; the
            // returned DataSet replaces any earlier one, so edits not yet saved are dropped.
            ds = ((Velreto.ServerProxy.Maintenance)m).GetFacilityAdmin_ResidentFund(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			cmbDefaultTransaction.DataSource=this.ds.Tables["FundTransaction"];
			cmbDefaultTransaction.DisplayMember="Description";
			cmbDefaultTransaction.ValueMember="FundTransactionID";

			//init controls
			cmbInterest.SelectedIndex=0;
			// -1 leaves no transaction selected when the facility has no stored default.
			cmbDefaultTransaction.SelectedIndex=-1;
			cmbAutoTrans.SelectedIndex=0;
			txtMinimumBalance.Text="";
			
			//populate controls

			try{cmbInterest.SelectedValue=ds.Tables["FacilityInfo"].Rows[0]["CalculateInterest"];}
			catch{cmbInterest.SelectedIndex=0;}

			// Each field is read in its own try, so a missing row, missing column or failed cast
			// resets only that control. With no FacilityInfo row at all, each combo falls back to
			// a default and each 1099 text box keeps its current text.
			try{cmbAutoTrans.SelectedValue=ds.Tables["FacilityInfo"].Rows[0]["RFAutoTransfer"];}
			catch{cmbAutoTrans.SelectedIndex=0;}

			try{cmbDefaultTransaction.SelectedValue=ds.Tables["FacilityInfo"].Rows[0]["DefaultTransaction"];}
			catch{cmbDefaultTransaction.SelectedIndex=-1;}
			
			// Currency formatting adds a symbol and group separators, e.g. 1234.5 becomes
			// "$1,234.50". IsValid and SaveChanges strip those characters again.
			try{txtMinimumBalance.Text=((decimal)ds.Tables["FacilityInfo"].Rows[0]["MinimumBalance"]).ToString("C");}
			catch{}
			
			// A stored 0 or 1 selects No or Yes; if the read fails the combo falls back to No
			// rather than the blank row.
			try{cmbCreateElecFile.SelectedValue=(ds.Tables["FacilityInfo"].Rows[0]["RF1099CreateElectronicFile"]);}
			catch{cmbCreateElecFile.SelectedValue=0;}
			
			try{txtTransmitterTIN.Text=ds.Tables["FacilityInfo"].Rows[0]["RF1099TransmitterTIN"].ToString();}
			catch{}
			
			try{txtTransmitterControlCode.Text=ds.Tables["FacilityInfo"].Rows[0]["RF1099TransmitterControlCode"].ToString();}
			catch{}
			
			try{txtContactName.Text=ds.Tables["FacilityInfo"].Rows[0]["RF1099ContactName"].ToString();}
			catch{}
			
			try{txtContactPhone.Text=ds.Tables["FacilityInfo"].Rows[0]["RF1099ContactPhone"].ToString();}
			catch{}
			
			try{txtContactEmailAddress.Text=ds.Tables["FacilityInfo"].Rows[0]["RF1099ContactEmail"].ToString();}
			catch{}
			
			try{txtTransmitterMediaNumber.Text=ds.Tables["FacilityInfo"].Rows[0]["RF1099TransmitterMediaNum"].ToString();}
			catch{}

			

			// SetChanges walks nested containers, so controls inside both group boxes are tracked.
			SetChanges(this.Controls);
			// Runs after SetChanges so a load always ends locked, with Save and Cancel disabled
			// and Edit enabled.
			SetReadOnly(this.Controls,true);
			// This is reset last because setting the Text values above raises TextChanged once
			// handlers exist, and loading must not count as a user edit.
			bDataChanged=false;
			
			return true;
		}
		
		/// <summary>
		/// Collects every failing rule into one message box instead of stopping at the first
		/// failure.
		/// </summary>
		public bool IsValid()
		{
			bool isValid=true;
			string errorMessage="";

			// Index 0 is the blank row, so both no selection (-1) and the blank entry fail this
			// check.
			if(cmbInterest.SelectedIndex<=0)
			{
				isValid=false;
				errorMessage+="Calculate Interest Required.\n";
			}

			if(cmbAutoTrans.SelectedIndex<0)
			{
				isValid=false;
				errorMessage+="Enable Auto Transfers Required.\n";
			}
			
			// The list holds the server's FundTransaction rows, so this fails when no default was
			// stored and the user has not picked one.
			if(cmbDefaultTransaction.SelectedIndex<0)
			{
				isValid=false;
				errorMessage+="Default Transaction Required.\n";				
			}
			
			if(txtMinimumBalance.Text.Length==0)
			{
				isValid=false;
				errorMessage+="Minimum Balance Required.\n";				
			}
			else //check for numeric only
			{
				// This accepts an optional "$", digits, and an optional two-digit fraction. The
				// unescaped "." matches any character. Commas are removed before matching, so
				// "$1,234.50" is tested as "$1234.50".
				System.Text.RegularExpressions.Regex reg=new System.Text.RegularExpressions.Regex("(^(\\$)?[0-9]+(.[0-9][0-9])?$)");
				// With two fraction digits required, "12.50" passes while "12.5" is rejected.
				if(!reg.Match(txtMinimumBalance.Text.Replace(",","")).Success)
				{
					isValid=false;
					errorMessage+="Invalid Minimum Balance.\n";				
				}
			}
			// The 1099 contact and transmitter fields are required only when electronic filing is
			// set to Yes (value 1).
			if((int)cmbCreateElecFile.SelectedValue==1)
			{
				if(txtTransmitterControlCode.Text.Length==0)
				{
					isValid=false;
					errorMessage+="Transmitter Control Code Required.\n";
				}
				if(txtTransmitterTIN.Text.Length==0)
				{
					isValid=false;
					errorMessage+="Transmitter TIN Required.\n";
				}
				if(txtContactName.Text.Length==0)
				{
					isValid=false;
					errorMessage+="Contact Name Required.\n";
				}
				if(txtContactPhone.Text.Length==0)
				{
					isValid=false;
					errorMessage+="Contact Phone Number Required.\n";
				}
				if(txtContactEmailAddress.Text.Length==0)
				{
					isValid=false;
					errorMessage+="Contact Email Address Required.\n";
				}
				if(txtTransmitterMediaNumber.Text.Length==0)
				{
					isValid=false;
					errorMessage+="Transmitter Media Number Required.\n";
				}

			}			
			// The message holds one line per failed rule; an empty balance plus a missing TIN
			// under Yes gives two lines.
			if(!isValid)
			{
				MessageBox.Show(errorMessage,"Error: Resident Fund");
			}

			return isValid;
		}
		
		/// <summary>
		/// Validates, copies the control values into the first FacilityInfo row, and sends the
		/// whole DataSet to the middle tier.
		/// </summary>
		public bool SaveChanges()
		{
		
			//if state is valid save changes and put form back in read-only mode
			if(IsValid())
			{
				DataRow row;
				//update FacilityInfo table
				if(ds.Tables["FacilityInfo"].Rows.Count==0)
				{
					// When the facility has no settings row yet, a new one is added with
					// FacilityAttributeID 0 and the current facility ID.
					row=ds.Tables["FacilityInfo"].NewRow();
					row["FacilityAttributeID"]=0;
					row["FacilityID"]=((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
					ds.Tables["FacilityInfo"].Rows.Add(row);
				}
				else
				{
					// Only the first row is read or written; any later rows go back to the server
					// unchanged.
					row=ds.Tables["FacilityInfo"].Rows[0];
				}
				// Validation has already excluded the blank row, so this is 0 or 1.
				row["CalculateInterest"]=cmbInterest.SelectedValue;
				
				try{row["DefaultTransaction"]=cmbDefaultTransaction.SelectedValue;}
				catch{row["DefaultTransaction"]=System.DBNull.Value;}
				
				// Removing "$" and "," turns "$1,234.50" into "1234.50" before conversion.
				string minBalance=txtMinimumBalance.Text.Replace("$","").Replace(",","");
				// An unparseable amount is stored as DBNull rather than aborting the save.
				try{row["MinimumBalance"]=Convert.ToDecimal(minBalance);}
				catch{row["MinimumBalance"]=System.DBNull.Value;}
				
				// The blank entry's -1 is stored as it is, and the 1099 text fields below are
				// copied whatever the choice.
				int doCreateElecFile=(int)cmbCreateElecFile.SelectedValue;
				row["RF1099CreateElectronicFile"]=doCreateElecFile;
				row["RF1099TransmitterTIN"]=txtTransmitterTIN.Text;
				row["RF1099TransmitterControlCode"]=txtTransmitterControlCode.Text;
				row["RF1099ContactName"]=txtContactName.Text;
				row["RF1099ContactPhone"]=txtContactPhone.Text;
				row["RF1099ContactEmail"]=txtContactEmailAddress.Text;
				row["RF1099TransmitterMediaNum"]=txtTransmitterMediaNumber.Text;

				// The auto transfer combo has no blank row, so once IsValid passes this is 0 or 1.
				row["RFAutoTransfer"]=(int)cmbAutoTrans.SelectedValue;
				
				//save to middle-tier
				m= new Velreto.Server.Maintenance();
				// The whole DataSet, including a row added above, goes to the server in one call;
				// any result other than 0 counts as failure.
				int result = ((Velreto.ServerProxy.Maintenance)m).SetFacilityAdmin_ResidentFund(ds, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                // A result of 0 triggers a reload, which also returns the panel to read-only and
                // clears the changed flag.
                if (result == 0)
				{
					Initialize();//refresh everything
				}
				else
				{
					// The edited values stay in the controls and in ds, so the user can correct
					// them and save again.
					MessageBox.Show("Unable to save Resident Fund settings.","Error: Resident Fund");
					return false;
				}
				// Returns true once validation passes and the server accepts the save.
				return true;
			}
			return false;

		}
		
		public void PopulateUI()
		{
		}

		public void ClearUI()
		{
			// Clearing the UI reloads the stored settings rather than blanking the fields.
			Initialize();
		}
		/// <summary>
		/// The flag survives a failed save, because only Initialize or SetDataChanged clears it.
		/// </summary>
		public bool GetDataChanged()
		{
			return bDataChanged;
		}
		public void SetDataChanged(bool b)
		{
			bDataChanged=b;
		}

		#region events-EDIT MODE
		//this is where we handle the changes in the edit mode
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// The return value is not needed here because SaveChanges shows its own messages on
			// failure.
			SaveChanges();
		}
		
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			//if something has changed prior to cancel , ask the user if they would really like to discard changes
			if(bDataChanged)
			{
				// Reloading from the server is how changes are discarded, so answering No keeps
				// the edits in place.
				if(System.Windows.Forms.DialogResult.Yes==System.Windows.Forms.MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question))
				{
					Initialize();
				}
			}
			else
			{
				// With nothing changed the reload still runs, and that reload is what returns the
				// panel to read-only.
				Initialize();
			}
		}

		/// <summary>
		/// Visits controls at every depth. Text boxes are hooked on TextChanged and the custom
		/// combos on SelectionChangeCommitted, which fires on a user's pick but not on the
		/// SelectedValue assignments in Initialize.
		/// </summary>
		private void SetChanges(Control.ControlCollection collControl) 
		{ 
			foreach(Control var in collControl) 
			{ 
				if(var is System.Windows.Forms.TextBox) 
				{
					((TextBox)var).TextChanged += new System.EventHandler(this.DataChanged); 
				}
				if(var is Velreto.Client.Common.CustomComboBox)
				{
					((System.Windows.Forms.ComboBox)var).SelectionChangeCommitted += new System.EventHandler(this.DataChanged);
				}
				this.SetChanges(var.Controls); 
			} 
		} 

		protected void DataChanged(System.Object sender, System.EventArgs e)
		{
			bDataChanged=true;
		}
		#endregion
		
		#region set readonly and handle edit events

		/// <summary>
		/// Applies the read-only state recursively to text boxes, combos, date pickers and buttons.
		/// </summary>
		private void SetReadOnly(Control.ControlCollection collControl,bool bFlag) 
		{ 
			foreach(Control var in collControl) 
			{ 
				if(var is System.Windows.Forms.TextBox) 
				{
					((TextBox)var).ReadOnly=bFlag;
					((TextBox)var).TabStop=!bFlag;
				}
				if(var is Velreto.Client.Common.CustomComboBox)
				{
					((Velreto.Client.Common.CustomComboBox)var).Enabled=!bFlag;
				}
				if(var is Velreto.Client.Common.DateTimePickerCustom)
				{
					((Velreto.Client.Common.DateTimePickerCustom)var).SetReadOnly(bFlag);
				}
				if(var is System.Windows.Forms.Button)
				{
					// Save and Cancel are enabled only in edit mode. Every other button, such as
					// Edit, is enabled only in read-only mode.
					if((((System.Windows.Forms.Button)var).Name=="btnSave")||(((System.Windows.Forms.Button)var).Name=="btnCancel"))
					{
						var.Enabled=!bFlag;
					}
					else
					{
						((System.Windows.Forms.Button)var).Enabled=bFlag;
					}
				}

				// The recursion reaches the controls inside both group boxes, while the group
				// boxes themselves stay enabled.
				this.SetReadOnly(var.Controls,bFlag); 
			} 

			// EditMode reports the opposite of the last read-only flag applied.
			this.editmode=!bFlag;

		} 
		
		/// <summary>
		/// Only unlocks the controls; bDataChanged stays false until the user actually changes
		/// something.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			this.SetReadOnly(this.Controls,false);
		}
		
		private void cmbCreateElecFile_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Spaces and parentheses are kept, so "(555) 123-4567" becomes "(555) 1234567".
		/// </summary>
		private void txtContactPhone_OnLeave(object sender, System.EventArgs e)
		{
			// Dashes and dots are stripped when focus leaves the field, e.g. "555-123.4567"
			// becomes "5551234567".
			this.txtContactPhone.Text = txtContactPhone.Text.Replace("-", "").Replace(".", "").ToString();
		}


		
		#endregion
	}
}
