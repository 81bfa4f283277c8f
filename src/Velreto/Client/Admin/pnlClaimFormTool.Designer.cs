namespace Velreto.Client.Admin
{
    partial class pnlClaimFormTool
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpSettings = new System.Windows.Forms.GroupBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.lblOverride = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFacility = new System.Windows.Forms.ComboBox();
            this.txtClaimFormID = new System.Windows.Forms.TextBox();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.ddType = new System.Windows.Forms.ComboBox();
            this.txtCategory = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ddClaimFormPreview = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblRuleType = new System.Windows.Forms.Label();
            this.Type = new System.Windows.Forms.Label();
            this.txtRuleType = new System.Windows.Forms.TextBox();
            this.ddModuleName = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlMedicaid = new System.Windows.Forms.Panel();
            this.txtPayorID = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.txtUBFile = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtTaxID3S = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtTaxID2S = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtTaxID1S = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtReceiverID3S = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtReceiverID2S = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtReceiverID1S = new System.Windows.Forms.TextBox();
            this.txtReceiverNameS = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtTaxIDS = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtReceiverIDS = new System.Windows.Forms.TextBox();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.chk5010Medicaid = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.pnlPrivate = new System.Windows.Forms.Panel();
            this.chkIncludeBalanceForward = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtTemplate = new System.Windows.Forms.TextBox();
            this.chkLeaveForm = new System.Windows.Forms.CheckBox();
            this.pnlThirdPartyANSI = new System.Windows.Forms.Panel();
            this.chkUseLevelDesc = new System.Windows.Forms.CheckBox();
            this.chkSuppressDuplicateOccCode = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtSiteID = new System.Windows.Forms.TextBox();
            this.chkUseFirstDateofServiceAdmission = new System.Windows.Forms.CheckBox();
            this.chkSuppressZeroValueCodes = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtTaxID3 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtTaxID2 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtTaxID1 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtReceiverID3 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtReceiverID2 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtReceiverID1 = new System.Windows.Forms.TextBox();
            this.txtReceiverName = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.chkDeathOccCode = new System.Windows.Forms.CheckBox();
            this.chk3rd5010 = new System.Windows.Forms.CheckBox();
            this.chkRevCodeTotal = new System.Windows.Forms.CheckBox();
            this.chkARDOccCode = new System.Windows.Forms.CheckBox();
            this.chkSecondaryPayor = new System.Windows.Forms.CheckBox();
            this.chkEverCareRevenue = new System.Windows.Forms.CheckBox();
            this.chkPayorProviderID = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.chkAncillaryReimburseElectronic = new System.Windows.Forms.CheckBox();
            this.chkAncillaryReimbursePrint = new System.Windows.Forms.CheckBox();
            this.chkBedRemibursePrint = new System.Windows.Forms.CheckBox();
            this.chkBedReimbursePrint = new System.Windows.Forms.CheckBox();
            this.chkAddCoinsurance = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtLocatorCode = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtUB04File = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTaxID = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtReceiverID = new System.Windows.Forms.TextBox();
            this.ddRevnueCodeField = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chkHideRugs = new System.Windows.Forms.CheckBox();
            this.pnlMedicare = new System.Windows.Forms.Panel();
            this.label35 = new System.Windows.Forms.Label();
            this.txtUB04FileMedicare = new System.Windows.Forms.TextBox();
            this.chkBenefitExhaust = new System.Windows.Forms.CheckBox();
            this.chk5010Medicare = new System.Windows.Forms.CheckBox();
            this.dgvClaim = new System.Windows.Forms.DataGridView();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.grpSettings.SuspendLayout();
            this.pnlMedicaid.SuspendLayout();
            this.pnlPrivate.SuspendLayout();
            this.pnlThirdPartyANSI.SuspendLayout();
            this.pnlMedicare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClaim)).BeginInit();
            this.SuspendLayout();
            // 
            // grpSettings
            // 
            this.grpSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpSettings.Controls.Add(this.label38);
            this.grpSettings.Controls.Add(this.label37);
            this.grpSettings.Controls.Add(this.label36);
            this.grpSettings.Controls.Add(this.lblOverride);
            this.grpSettings.Controls.Add(this.label32);
            this.grpSettings.Controls.Add(this.label1);
            this.grpSettings.Controls.Add(this.cmbFacility);
            this.grpSettings.Controls.Add(this.txtClaimFormID);
            this.grpSettings.Controls.Add(this.txtVersion);
            this.grpSettings.Controls.Add(this.ddType);
            this.grpSettings.Controls.Add(this.txtCategory);
            this.grpSettings.Controls.Add(this.label6);
            this.grpSettings.Controls.Add(this.label2);
            this.grpSettings.Controls.Add(this.ddClaimFormPreview);
            this.grpSettings.Controls.Add(this.label4);
            this.grpSettings.Controls.Add(this.lblRuleType);
            this.grpSettings.Controls.Add(this.Type);
            this.grpSettings.Controls.Add(this.txtRuleType);
            this.grpSettings.Controls.Add(this.ddModuleName);
            this.grpSettings.Controls.Add(this.label5);
            this.grpSettings.Controls.Add(this.pnlMedicaid);
            this.grpSettings.Controls.Add(this.pnlPrivate);
            this.grpSettings.Controls.Add(this.pnlMedicare);
            this.grpSettings.Controls.Add(this.pnlThirdPartyANSI);
            this.grpSettings.Location = new System.Drawing.Point(7, 162);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Size = new System.Drawing.Size(964, 317);
            this.grpSettings.TabIndex = 25;
            this.grpSettings.TabStop = false;
            this.grpSettings.Text = "Settings";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(29, 254);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(133, 13);
            this.label38.TabIndex = 47;
            this.label38.Text = "claim form at other facilities";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(29, 238);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(196, 13);
            this.label37.TabIndex = 45;
            this.label37.Text = "Indicates that there are overrides for this";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.ForestGreen;
            this.label36.Location = new System.Drawing.Point(10, 236);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(21, 25);
            this.label36.TabIndex = 46;
            this.label36.Text = "*";
            // 
            // lblOverride
            // 
            this.lblOverride.AutoSize = true;
            this.lblOverride.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOverride.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblOverride.Location = new System.Drawing.Point(287, 11);
            this.lblOverride.Name = "lblOverride";
            this.lblOverride.Size = new System.Drawing.Size(21, 25);
            this.lblOverride.TabIndex = 40;
            this.lblOverride.Text = "*";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(8, 20);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(39, 13);
            this.label32.TabIndex = 39;
            this.label32.Text = "Facility";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 153);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "ClaimFormID";
            this.label1.Visible = false;
            // 
            // cmbFacility
            // 
            this.cmbFacility.FormattingEnabled = true;
            this.cmbFacility.Location = new System.Drawing.Point(71, 17);
            this.cmbFacility.Name = "cmbFacility";
            this.cmbFacility.Size = new System.Drawing.Size(215, 21);
            this.cmbFacility.TabIndex = 31;
            this.cmbFacility.SelectedIndexChanged += new System.EventHandler(this.cmbFacility_SelectedIndexChanged);
            // 
            // txtClaimFormID
            // 
            this.txtClaimFormID.Enabled = false;
            this.txtClaimFormID.Location = new System.Drawing.Point(126, 150);
            this.txtClaimFormID.Name = "txtClaimFormID";
            this.txtClaimFormID.Size = new System.Drawing.Size(160, 20);
            this.txtClaimFormID.TabIndex = 8;
            this.txtClaimFormID.Visible = false;
            // 
            // txtVersion
            // 
            this.txtVersion.Enabled = false;
            this.txtVersion.Location = new System.Drawing.Point(126, 176);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new System.Drawing.Size(160, 20);
            this.txtVersion.TabIndex = 10;
            this.txtVersion.Text = "1";
            this.txtVersion.Visible = false;
            // 
            // ddType
            // 
            this.ddType.FormattingEnabled = true;
            this.ddType.Items.AddRange(new object[] {
            "Electronic",
            "Paper",
            "Electronic/Paper"});
            this.ddType.Location = new System.Drawing.Point(126, 202);
            this.ddType.Name = "ddType";
            this.ddType.Size = new System.Drawing.Size(160, 21);
            this.ddType.TabIndex = 12;
            this.ddType.Visible = false;
            // 
            // txtCategory
            // 
            this.txtCategory.Location = new System.Drawing.Point(126, 71);
            this.txtCategory.Name = "txtCategory";
            this.txtCategory.Size = new System.Drawing.Size(160, 20);
            this.txtCategory.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 100);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 13);
            this.label6.TabIndex = 21;
            this.label6.Text = "Claim Form Preview";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 178);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Version";
            this.label2.Visible = false;
            // 
            // ddClaimFormPreview
            // 
            this.ddClaimFormPreview.FormattingEnabled = true;
            this.ddClaimFormPreview.Items.AddRange(new object[] {
            "None",
            "UB92",
            "Private Bill",
            "UB04",
            "UB04 Summary"});
            this.ddClaimFormPreview.Location = new System.Drawing.Point(126, 97);
            this.ddClaimFormPreview.Name = "ddClaimFormPreview";
            this.ddClaimFormPreview.Size = new System.Drawing.Size(160, 21);
            this.ddClaimFormPreview.TabIndex = 20;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Claim Form Name";
            // 
            // lblRuleType
            // 
            this.lblRuleType.AutoSize = true;
            this.lblRuleType.Location = new System.Drawing.Point(8, 126);
            this.lblRuleType.Name = "lblRuleType";
            this.lblRuleType.Size = new System.Drawing.Size(56, 13);
            this.lblRuleType.TabIndex = 19;
            this.lblRuleType.Text = "Rule Type";
            // 
            // Type
            // 
            this.Type.AutoSize = true;
            this.Type.Location = new System.Drawing.Point(8, 205);
            this.Type.Name = "Type";
            this.Type.Size = new System.Drawing.Size(31, 13);
            this.Type.TabIndex = 15;
            this.Type.Text = "Type";
            this.Type.Visible = false;
            // 
            // txtRuleType
            // 
            this.txtRuleType.Location = new System.Drawing.Point(126, 124);
            this.txtRuleType.Name = "txtRuleType";
            this.txtRuleType.Size = new System.Drawing.Size(160, 20);
            this.txtRuleType.TabIndex = 18;
            // 
            // ddModuleName
            // 
            this.ddModuleName.FormattingEnabled = true;
            this.ddModuleName.Items.AddRange(new object[] {
            "OLD Medicaid",
            "OLD Medicare",
            "Private",
            "OLD Third Party",
            "NEW Claim Form Module"});
            this.ddModuleName.Location = new System.Drawing.Point(126, 44);
            this.ddModuleName.Name = "ddModuleName";
            this.ddModuleName.Size = new System.Drawing.Size(160, 21);
            this.ddModuleName.TabIndex = 16;
            this.ddModuleName.SelectedIndexChanged += new System.EventHandler(this.ddModuleName_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "Module Name";
            // 
            // pnlMedicaid
            // 
            this.pnlMedicaid.Controls.Add(this.txtPayorID);
            this.pnlMedicaid.Controls.Add(this.label34);
            this.pnlMedicaid.Controls.Add(this.label33);
            this.pnlMedicaid.Controls.Add(this.txtUBFile);
            this.pnlMedicaid.Controls.Add(this.label31);
            this.pnlMedicaid.Controls.Add(this.label23);
            this.pnlMedicaid.Controls.Add(this.txtTaxID3S);
            this.pnlMedicaid.Controls.Add(this.label24);
            this.pnlMedicaid.Controls.Add(this.txtTaxID2S);
            this.pnlMedicaid.Controls.Add(this.label25);
            this.pnlMedicaid.Controls.Add(this.txtTaxID1S);
            this.pnlMedicaid.Controls.Add(this.label26);
            this.pnlMedicaid.Controls.Add(this.txtReceiverID3S);
            this.pnlMedicaid.Controls.Add(this.label27);
            this.pnlMedicaid.Controls.Add(this.txtReceiverID2S);
            this.pnlMedicaid.Controls.Add(this.label28);
            this.pnlMedicaid.Controls.Add(this.txtReceiverID1S);
            this.pnlMedicaid.Controls.Add(this.txtReceiverNameS);
            this.pnlMedicaid.Controls.Add(this.label29);
            this.pnlMedicaid.Controls.Add(this.txtTaxIDS);
            this.pnlMedicaid.Controls.Add(this.label30);
            this.pnlMedicaid.Controls.Add(this.txtReceiverIDS);
            this.pnlMedicaid.Controls.Add(this.cmbState);
            this.pnlMedicaid.Controls.Add(this.chk5010Medicaid);
            this.pnlMedicaid.Controls.Add(this.label22);
            this.pnlMedicaid.Location = new System.Drawing.Point(315, 19);
            this.pnlMedicaid.Name = "pnlMedicaid";
            this.pnlMedicaid.Size = new System.Drawing.Size(478, 292);
            this.pnlMedicaid.TabIndex = 38;
            this.pnlMedicaid.Visible = false;
            // 
            // txtPayorID
            // 
            this.txtPayorID.Location = new System.Drawing.Point(314, 263);
            this.txtPayorID.Name = "txtPayorID";
            this.txtPayorID.Size = new System.Drawing.Size(88, 20);
            this.txtPayorID.TabIndex = 72;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(204, 263);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(48, 13);
            this.label34.TabIndex = 71;
            this.label34.Text = "Payor ID";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(9, 92);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(53, 13);
            this.label33.TabIndex = 70;
            this.label33.Text = "UB04 File";
            // 
            // txtUBFile
            // 
            this.txtUBFile.Location = new System.Drawing.Point(95, 89);
            this.txtUBFile.Name = "txtUBFile";
            this.txtUBFile.Size = new System.Drawing.Size(88, 20);
            this.txtUBFile.TabIndex = 69;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(204, 160);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(39, 13);
            this.label31.TabIndex = 68;
            this.label31.Text = "Tax ID";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(220, 240);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(92, 13);
            this.label23.TabIndex = 67;
            this.label23.Text = "Tax ID 3 (NM109)";
            // 
            // txtTaxID3S
            // 
            this.txtTaxID3S.Location = new System.Drawing.Point(337, 237);
            this.txtTaxID3S.Name = "txtTaxID3S";
            this.txtTaxID3S.Size = new System.Drawing.Size(88, 20);
            this.txtTaxID3S.TabIndex = 66;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(220, 215);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(84, 13);
            this.label24.TabIndex = 65;
            this.label24.Text = "Tax ID 2 (GS02)";
            // 
            // txtTaxID2S
            // 
            this.txtTaxID2S.Location = new System.Drawing.Point(337, 212);
            this.txtTaxID2S.Name = "txtTaxID2S";
            this.txtTaxID2S.Size = new System.Drawing.Size(88, 20);
            this.txtTaxID2S.TabIndex = 64;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(220, 189);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(86, 13);
            this.label25.TabIndex = 63;
            this.label25.Text = "Tax ID 1 (ISA06)";
            // 
            // txtTaxID1S
            // 
            this.txtTaxID1S.Location = new System.Drawing.Point(337, 186);
            this.txtTaxID1S.Name = "txtTaxID1S";
            this.txtTaxID1S.Size = new System.Drawing.Size(88, 20);
            this.txtTaxID1S.TabIndex = 62;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(220, 138);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(117, 13);
            this.label26.TabIndex = 61;
            this.label26.Text = "Receiver ID 3 (NM109)";
            // 
            // txtReceiverID3S
            // 
            this.txtReceiverID3S.Location = new System.Drawing.Point(337, 135);
            this.txtReceiverID3S.Name = "txtReceiverID3S";
            this.txtReceiverID3S.Size = new System.Drawing.Size(88, 20);
            this.txtReceiverID3S.TabIndex = 60;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(220, 113);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(109, 13);
            this.label27.TabIndex = 59;
            this.label27.Text = "Receiver ID 2 (GS03)";
            // 
            // txtReceiverID2S
            // 
            this.txtReceiverID2S.Location = new System.Drawing.Point(337, 110);
            this.txtReceiverID2S.Name = "txtReceiverID2S";
            this.txtReceiverID2S.Size = new System.Drawing.Size(88, 20);
            this.txtReceiverID2S.TabIndex = 58;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(220, 87);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(111, 13);
            this.label28.TabIndex = 57;
            this.label28.Text = "Receiver ID 1 (ISA08)";
            // 
            // txtReceiverID1S
            // 
            this.txtReceiverID1S.Location = new System.Drawing.Point(337, 84);
            this.txtReceiverID1S.Name = "txtReceiverID1S";
            this.txtReceiverID1S.Size = new System.Drawing.Size(88, 20);
            this.txtReceiverID1S.TabIndex = 56;
            // 
            // txtReceiverNameS
            // 
            this.txtReceiverNameS.Location = new System.Drawing.Point(314, 33);
            this.txtReceiverNameS.Name = "txtReceiverNameS";
            this.txtReceiverNameS.Size = new System.Drawing.Size(88, 20);
            this.txtReceiverNameS.TabIndex = 55;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(204, 36);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(81, 13);
            this.label29.TabIndex = 54;
            this.label29.Text = "Receiver Name";
            // 
            // txtTaxIDS
            // 
            this.txtTaxIDS.Location = new System.Drawing.Point(314, 160);
            this.txtTaxIDS.Name = "txtTaxIDS";
            this.txtTaxIDS.Size = new System.Drawing.Size(88, 20);
            this.txtTaxIDS.TabIndex = 53;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(204, 60);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(64, 13);
            this.label30.TabIndex = 52;
            this.label30.Text = "Receiver ID";
            // 
            // txtReceiverIDS
            // 
            this.txtReceiverIDS.Location = new System.Drawing.Point(314, 57);
            this.txtReceiverIDS.Name = "txtReceiverIDS";
            this.txtReceiverIDS.Size = new System.Drawing.Size(88, 20);
            this.txtReceiverIDS.TabIndex = 51;
            // 
            // cmbState
            // 
            this.cmbState.FormattingEnabled = true;
            this.cmbState.Items.AddRange(new object[] {
            "NEW YORK",
            "CONNECTICUT",
            "NEW JERSEY",
            "OHIO",
            "FLORIDA",
            "MISSOURI",
            "MICHIGAN",
            "VIRGINIA",
            "NEW HAMPSHIRE",
            "MASSACHUSETTS",
            "MAINE",
            "PENNSYLVANIA",
            "MARYLAND",
            "MEDICARE",
            "THIRDPARTY"});
            this.cmbState.Location = new System.Drawing.Point(12, 56);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(173, 21);
            this.cmbState.TabIndex = 37;
            // 
            // chk5010Medicaid
            // 
            this.chk5010Medicaid.AutoSize = true;
            this.chk5010Medicaid.Checked = true;
            this.chk5010Medicaid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk5010Medicaid.Enabled = false;
            this.chk5010Medicaid.Location = new System.Drawing.Point(12, 13);
            this.chk5010Medicaid.Name = "chk5010Medicaid";
            this.chk5010Medicaid.Size = new System.Drawing.Size(100, 17);
            this.chk5010Medicaid.TabIndex = 36;
            this.chk5010Medicaid.Text = "Use 5010 Claim";
            this.chk5010Medicaid.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(9, 40);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(32, 13);
            this.label22.TabIndex = 38;
            this.label22.Text = "State";
            // 
            // pnlPrivate
            // 
            this.pnlPrivate.Controls.Add(this.chkIncludeBalanceForward);
            this.pnlPrivate.Controls.Add(this.label13);
            this.pnlPrivate.Controls.Add(this.txtTemplate);
            this.pnlPrivate.Controls.Add(this.chkLeaveForm);
            this.pnlPrivate.Location = new System.Drawing.Point(315, 19);
            this.pnlPrivate.Name = "pnlPrivate";
            this.pnlPrivate.Size = new System.Drawing.Size(383, 179);
            this.pnlPrivate.TabIndex = 22;
            this.pnlPrivate.Visible = false;
            // 
            // chkIncludeBalanceForward
            // 
            this.chkIncludeBalanceForward.AutoSize = true;
            this.chkIncludeBalanceForward.Location = new System.Drawing.Point(6, 60);
            this.chkIncludeBalanceForward.Name = "chkIncludeBalanceForward";
            this.chkIncludeBalanceForward.Size = new System.Drawing.Size(144, 17);
            this.chkIncludeBalanceForward.TabIndex = 28;
            this.chkIncludeBalanceForward.Text = "Include Balance Forward";
            this.chkIncludeBalanceForward.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 14);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(103, 13);
            this.label13.TabIndex = 27;
            this.label13.Text = "Private Bill Template";
            // 
            // txtTemplate
            // 
            this.txtTemplate.Location = new System.Drawing.Point(112, 11);
            this.txtTemplate.Name = "txtTemplate";
            this.txtTemplate.Size = new System.Drawing.Size(150, 20);
            this.txtTemplate.TabIndex = 26;
            // 
            // chkLeaveForm
            // 
            this.chkLeaveForm.AutoSize = true;
            this.chkLeaveForm.Location = new System.Drawing.Point(6, 37);
            this.chkLeaveForm.Name = "chkLeaveForm";
            this.chkLeaveForm.Size = new System.Drawing.Size(82, 17);
            this.chkLeaveForm.TabIndex = 25;
            this.chkLeaveForm.Text = "Leave Form";
            this.chkLeaveForm.UseVisualStyleBackColor = true;
            // 
            // pnlThirdPartyANSI
            // 
            this.pnlThirdPartyANSI.Controls.Add(this.chkUseLevelDesc);
            this.pnlThirdPartyANSI.Controls.Add(this.chkSuppressDuplicateOccCode);
            this.pnlThirdPartyANSI.Controls.Add(this.label21);
            this.pnlThirdPartyANSI.Controls.Add(this.txtSiteID);
            this.pnlThirdPartyANSI.Controls.Add(this.chkUseFirstDateofServiceAdmission);
            this.pnlThirdPartyANSI.Controls.Add(this.chkSuppressZeroValueCodes);
            this.pnlThirdPartyANSI.Controls.Add(this.label18);
            this.pnlThirdPartyANSI.Controls.Add(this.txtTaxID3);
            this.pnlThirdPartyANSI.Controls.Add(this.label19);
            this.pnlThirdPartyANSI.Controls.Add(this.txtTaxID2);
            this.pnlThirdPartyANSI.Controls.Add(this.label20);
            this.pnlThirdPartyANSI.Controls.Add(this.txtTaxID1);
            this.pnlThirdPartyANSI.Controls.Add(this.label17);
            this.pnlThirdPartyANSI.Controls.Add(this.txtReceiverID3);
            this.pnlThirdPartyANSI.Controls.Add(this.label16);
            this.pnlThirdPartyANSI.Controls.Add(this.txtReceiverID2);
            this.pnlThirdPartyANSI.Controls.Add(this.label15);
            this.pnlThirdPartyANSI.Controls.Add(this.txtReceiverID1);
            this.pnlThirdPartyANSI.Controls.Add(this.txtReceiverName);
            this.pnlThirdPartyANSI.Controls.Add(this.label14);
            this.pnlThirdPartyANSI.Controls.Add(this.chkDeathOccCode);
            this.pnlThirdPartyANSI.Controls.Add(this.chk3rd5010);
            this.pnlThirdPartyANSI.Controls.Add(this.chkRevCodeTotal);
            this.pnlThirdPartyANSI.Controls.Add(this.chkARDOccCode);
            this.pnlThirdPartyANSI.Controls.Add(this.chkSecondaryPayor);
            this.pnlThirdPartyANSI.Controls.Add(this.chkEverCareRevenue);
            this.pnlThirdPartyANSI.Controls.Add(this.chkPayorProviderID);
            this.pnlThirdPartyANSI.Controls.Add(this.label12);
            this.pnlThirdPartyANSI.Controls.Add(this.chkAncillaryReimburseElectronic);
            this.pnlThirdPartyANSI.Controls.Add(this.chkAncillaryReimbursePrint);
            this.pnlThirdPartyANSI.Controls.Add(this.chkBedRemibursePrint);
            this.pnlThirdPartyANSI.Controls.Add(this.chkBedReimbursePrint);
            this.pnlThirdPartyANSI.Controls.Add(this.chkAddCoinsurance);
            this.pnlThirdPartyANSI.Controls.Add(this.label11);
            this.pnlThirdPartyANSI.Controls.Add(this.txtLocatorCode);
            this.pnlThirdPartyANSI.Controls.Add(this.label10);
            this.pnlThirdPartyANSI.Controls.Add(this.txtUB04File);
            this.pnlThirdPartyANSI.Controls.Add(this.label9);
            this.pnlThirdPartyANSI.Controls.Add(this.txtTaxID);
            this.pnlThirdPartyANSI.Controls.Add(this.label8);
            this.pnlThirdPartyANSI.Controls.Add(this.txtReceiverID);
            this.pnlThirdPartyANSI.Controls.Add(this.ddRevnueCodeField);
            this.pnlThirdPartyANSI.Controls.Add(this.label7);
            this.pnlThirdPartyANSI.Controls.Add(this.chkHideRugs);
            this.pnlThirdPartyANSI.Location = new System.Drawing.Point(315, 19);
            this.pnlThirdPartyANSI.Name = "pnlThirdPartyANSI";
            this.pnlThirdPartyANSI.Size = new System.Drawing.Size(643, 292);
            this.pnlThirdPartyANSI.TabIndex = 0;
            this.pnlThirdPartyANSI.Visible = false;
            // 
            // chkUseLevelDesc
            // 
            this.chkUseLevelDesc.AutoSize = true;
            this.chkUseLevelDesc.Location = new System.Drawing.Point(452, 224);
            this.chkUseLevelDesc.Name = "chkUseLevelDesc";
            this.chkUseLevelDesc.Size = new System.Drawing.Size(177, 17);
            this.chkUseLevelDesc.TabIndex = 56;
            this.chkUseLevelDesc.Text = "Use Level Revenue Description";
            this.chkUseLevelDesc.UseVisualStyleBackColor = true;
            // 
            // chkSuppressDuplicateOccCode
            // 
            this.chkSuppressDuplicateOccCode.AutoSize = true;
            this.chkSuppressDuplicateOccCode.Location = new System.Drawing.Point(452, 204);
            this.chkSuppressDuplicateOccCode.Name = "chkSuppressDuplicateOccCode";
            this.chkSuppressDuplicateOccCode.Size = new System.Drawing.Size(169, 17);
            this.chkSuppressDuplicateOccCode.TabIndex = 55;
            this.chkSuppressDuplicateOccCode.Text = "Suppress Duplicate Occ Code";
            this.chkSuppressDuplicateOccCode.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(11, 163);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(39, 13);
            this.label21.TabIndex = 54;
            this.label21.Text = "Site ID";
            // 
            // txtSiteID
            // 
            this.txtSiteID.Location = new System.Drawing.Point(112, 160);
            this.txtSiteID.Name = "txtSiteID";
            this.txtSiteID.Size = new System.Drawing.Size(88, 20);
            this.txtSiteID.TabIndex = 53;
            // 
            // chkUseFirstDateofServiceAdmission
            // 
            this.chkUseFirstDateofServiceAdmission.AutoSize = true;
            this.chkUseFirstDateofServiceAdmission.Location = new System.Drawing.Point(210, 249);
            this.chkUseFirstDateofServiceAdmission.Name = "chkUseFirstDateofServiceAdmission";
            this.chkUseFirstDateofServiceAdmission.Size = new System.Drawing.Size(234, 17);
            this.chkUseFirstDateofServiceAdmission.TabIndex = 52;
            this.chkUseFirstDateofServiceAdmission.Text = "Use First Date of Service as Admission Date";
            this.chkUseFirstDateofServiceAdmission.UseVisualStyleBackColor = true;
            // 
            // chkSuppressZeroValueCodes
            // 
            this.chkSuppressZeroValueCodes.AutoSize = true;
            this.chkSuppressZeroValueCodes.Location = new System.Drawing.Point(210, 226);
            this.chkSuppressZeroValueCodes.Name = "chkSuppressZeroValueCodes";
            this.chkSuppressZeroValueCodes.Size = new System.Drawing.Size(142, 17);
            this.chkSuppressZeroValueCodes.TabIndex = 51;
            this.chkSuppressZeroValueCodes.Text = "Suppress 0 Value Codes";
            this.chkSuppressZeroValueCodes.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(215, 137);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(92, 13);
            this.label18.TabIndex = 50;
            this.label18.Text = "Tax ID 3 (NM109)";
            // 
            // txtTaxID3
            // 
            this.txtTaxID3.Location = new System.Drawing.Point(326, 134);
            this.txtTaxID3.Name = "txtTaxID3";
            this.txtTaxID3.Size = new System.Drawing.Size(77, 20);
            this.txtTaxID3.TabIndex = 49;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(215, 112);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(84, 13);
            this.label19.TabIndex = 48;
            this.label19.Text = "Tax ID 2 (GS02)";
            // 
            // txtTaxID2
            // 
            this.txtTaxID2.Location = new System.Drawing.Point(326, 109);
            this.txtTaxID2.Name = "txtTaxID2";
            this.txtTaxID2.Size = new System.Drawing.Size(77, 20);
            this.txtTaxID2.TabIndex = 47;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(215, 86);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(86, 13);
            this.label20.TabIndex = 46;
            this.label20.Text = "Tax ID 1 (ISA06)";
            // 
            // txtTaxID1
            // 
            this.txtTaxID1.Location = new System.Drawing.Point(326, 83);
            this.txtTaxID1.Name = "txtTaxID1";
            this.txtTaxID1.Size = new System.Drawing.Size(77, 20);
            this.txtTaxID1.TabIndex = 45;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(11, 137);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(117, 13);
            this.label17.TabIndex = 44;
            this.label17.Text = "Receiver ID 3 (NM109)";
            // 
            // txtReceiverID3
            // 
            this.txtReceiverID3.Location = new System.Drawing.Point(138, 131);
            this.txtReceiverID3.Name = "txtReceiverID3";
            this.txtReceiverID3.Size = new System.Drawing.Size(65, 20);
            this.txtReceiverID3.TabIndex = 43;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(11, 112);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(109, 13);
            this.label16.TabIndex = 42;
            this.label16.Text = "Receiver ID 2 (GS03)";
            // 
            // txtReceiverID2
            // 
            this.txtReceiverID2.Location = new System.Drawing.Point(138, 106);
            this.txtReceiverID2.Name = "txtReceiverID2";
            this.txtReceiverID2.Size = new System.Drawing.Size(65, 20);
            this.txtReceiverID2.TabIndex = 41;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(11, 86);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(111, 13);
            this.label15.TabIndex = 40;
            this.label15.Text = "Receiver ID 1 (ISA08)";
            // 
            // txtReceiverID1
            // 
            this.txtReceiverID1.Location = new System.Drawing.Point(138, 80);
            this.txtReceiverID1.Name = "txtReceiverID1";
            this.txtReceiverID1.Size = new System.Drawing.Size(65, 20);
            this.txtReceiverID1.TabIndex = 39;
            // 
            // txtReceiverName
            // 
            this.txtReceiverName.Location = new System.Drawing.Point(115, 32);
            this.txtReceiverName.Name = "txtReceiverName";
            this.txtReceiverName.Size = new System.Drawing.Size(88, 20);
            this.txtReceiverName.TabIndex = 38;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(5, 35);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(81, 13);
            this.label14.TabIndex = 37;
            this.label14.Text = "Receiver Name";
            // 
            // chkDeathOccCode
            // 
            this.chkDeathOccCode.AutoSize = true;
            this.chkDeathOccCode.Location = new System.Drawing.Point(210, 203);
            this.chkDeathOccCode.Name = "chkDeathOccCode";
            this.chkDeathOccCode.Size = new System.Drawing.Size(182, 17);
            this.chkDeathOccCode.TabIndex = 36;
            this.chkDeathOccCode.Text = "Use Death Occurence Code (55)";
            this.chkDeathOccCode.UseVisualStyleBackColor = true;
            // 
            // chk3rd5010
            // 
            this.chk3rd5010.AutoSize = true;
            this.chk3rd5010.Location = new System.Drawing.Point(218, 162);
            this.chk3rd5010.Name = "chk3rd5010";
            this.chk3rd5010.Size = new System.Drawing.Size(100, 17);
            this.chk3rd5010.TabIndex = 35;
            this.chk3rd5010.Text = "Use 5010 Claim";
            this.chk3rd5010.UseVisualStyleBackColor = true;
            // 
            // chkRevCodeTotal
            // 
            this.chkRevCodeTotal.AutoSize = true;
            this.chkRevCodeTotal.Location = new System.Drawing.Point(452, 150);
            this.chkRevCodeTotal.Name = "chkRevCodeTotal";
            this.chkRevCodeTotal.Size = new System.Drawing.Size(181, 17);
            this.chkRevCodeTotal.TabIndex = 34;
            this.chkRevCodeTotal.Text = "Revenue Code Total Line (0001)";
            this.chkRevCodeTotal.UseVisualStyleBackColor = true;
            // 
            // chkARDOccCode
            // 
            this.chkARDOccCode.AutoSize = true;
            this.chkARDOccCode.Location = new System.Drawing.Point(452, 127);
            this.chkARDOccCode.Name = "chkARDOccCode";
            this.chkARDOccCode.Size = new System.Drawing.Size(133, 17);
            this.chkARDOccCode.TabIndex = 33;
            this.chkARDOccCode.Text = "ARD Occurence Code";
            this.chkARDOccCode.UseVisualStyleBackColor = true;
            // 
            // chkSecondaryPayor
            // 
            this.chkSecondaryPayor.AutoSize = true;
            this.chkSecondaryPayor.Location = new System.Drawing.Point(452, 104);
            this.chkSecondaryPayor.Name = "chkSecondaryPayor";
            this.chkSecondaryPayor.Size = new System.Drawing.Size(168, 17);
            this.chkSecondaryPayor.TabIndex = 32;
            this.chkSecondaryPayor.Text = "Medicare as Secondary Payor";
            this.chkSecondaryPayor.UseVisualStyleBackColor = true;
            // 
            // chkEverCareRevenue
            // 
            this.chkEverCareRevenue.AutoSize = true;
            this.chkEverCareRevenue.Location = new System.Drawing.Point(452, 81);
            this.chkEverCareRevenue.Name = "chkEverCareRevenue";
            this.chkEverCareRevenue.Size = new System.Drawing.Size(163, 17);
            this.chkEverCareRevenue.TabIndex = 31;
            this.chkEverCareRevenue.Text = "Use Evercare Revenue Rule";
            this.chkEverCareRevenue.UseVisualStyleBackColor = true;
            // 
            // chkPayorProviderID
            // 
            this.chkPayorProviderID.AutoSize = true;
            this.chkPayorProviderID.Location = new System.Drawing.Point(452, 59);
            this.chkPayorProviderID.Name = "chkPayorProviderID";
            this.chkPayorProviderID.Size = new System.Drawing.Size(128, 17);
            this.chkPayorProviderID.TabIndex = 30;
            this.chkPayorProviderID.Text = "Use Payor ProviderID";
            this.chkPayorProviderID.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(5, 182);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(39, 13);
            this.label12.TabIndex = 29;
            this.label12.Text = "Pricing";
            // 
            // chkAncillaryReimburseElectronic
            // 
            this.chkAncillaryReimburseElectronic.AutoSize = true;
            this.chkAncillaryReimburseElectronic.Location = new System.Drawing.Point(7, 272);
            this.chkAncillaryReimburseElectronic.Name = "chkAncillaryReimburseElectronic";
            this.chkAncillaryReimburseElectronic.Size = new System.Drawing.Size(190, 17);
            this.chkAncillaryReimburseElectronic.TabIndex = 28;
            this.chkAncillaryReimburseElectronic.Text = "Use Remiburse Ancillary Electronic";
            this.chkAncillaryReimburseElectronic.UseVisualStyleBackColor = true;
            // 
            // chkAncillaryReimbursePrint
            // 
            this.chkAncillaryReimbursePrint.AutoSize = true;
            this.chkAncillaryReimbursePrint.Location = new System.Drawing.Point(7, 249);
            this.chkAncillaryReimbursePrint.Name = "chkAncillaryReimbursePrint";
            this.chkAncillaryReimbursePrint.Size = new System.Drawing.Size(164, 17);
            this.chkAncillaryReimbursePrint.TabIndex = 27;
            this.chkAncillaryReimbursePrint.Text = "Use Reimburse Ancillary Print";
            this.chkAncillaryReimbursePrint.UseVisualStyleBackColor = true;
            // 
            // chkBedRemibursePrint
            // 
            this.chkBedRemibursePrint.AutoSize = true;
            this.chkBedRemibursePrint.Location = new System.Drawing.Point(7, 226);
            this.chkBedRemibursePrint.Name = "chkBedRemibursePrint";
            this.chkBedRemibursePrint.Size = new System.Drawing.Size(170, 17);
            this.chkBedRemibursePrint.TabIndex = 26;
            this.chkBedRemibursePrint.Text = "Use Reimburse Bed Electronic";
            this.chkBedRemibursePrint.UseVisualStyleBackColor = true;
            // 
            // chkBedReimbursePrint
            // 
            this.chkBedReimbursePrint.AutoSize = true;
            this.chkBedReimbursePrint.Location = new System.Drawing.Point(8, 204);
            this.chkBedReimbursePrint.Name = "chkBedReimbursePrint";
            this.chkBedReimbursePrint.Size = new System.Drawing.Size(144, 17);
            this.chkBedReimbursePrint.TabIndex = 25;
            this.chkBedReimbursePrint.Text = "Use Reimburse Bed Print";
            this.chkBedReimbursePrint.UseVisualStyleBackColor = true;
            // 
            // chkAddCoinsurance
            // 
            this.chkAddCoinsurance.AutoSize = true;
            this.chkAddCoinsurance.Location = new System.Drawing.Point(452, 34);
            this.chkAddCoinsurance.Name = "chkAddCoinsurance";
            this.chkAddCoinsurance.Size = new System.Drawing.Size(107, 17);
            this.chkAddCoinsurance.TabIndex = 24;
            this.chkAddCoinsurance.Text = "Add Coinsurance";
            this.chkAddCoinsurance.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(207, 35);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 13);
            this.label11.TabIndex = 22;
            this.label11.Text = "Locator Code";
            // 
            // txtLocatorCode
            // 
            this.txtLocatorCode.Location = new System.Drawing.Point(280, 31);
            this.txtLocatorCode.Name = "txtLocatorCode";
            this.txtLocatorCode.Size = new System.Drawing.Size(123, 20);
            this.txtLocatorCode.TabIndex = 21;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(209, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 13);
            this.label10.TabIndex = 20;
            this.label10.Text = "UB04 File";
            // 
            // txtUB04File
            // 
            this.txtUB04File.Location = new System.Drawing.Point(268, 6);
            this.txtUB04File.Name = "txtUB04File";
            this.txtUB04File.Size = new System.Drawing.Size(139, 20);
            this.txtUB04File.TabIndex = 19;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(205, 60);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Tax ID";
            // 
            // txtTaxID
            // 
            this.txtTaxID.Location = new System.Drawing.Point(315, 57);
            this.txtTaxID.Name = "txtTaxID";
            this.txtTaxID.Size = new System.Drawing.Size(88, 20);
            this.txtTaxID.TabIndex = 17;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 59);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Receiver ID";
            // 
            // txtReceiverID
            // 
            this.txtReceiverID.Location = new System.Drawing.Point(115, 56);
            this.txtReceiverID.Name = "txtReceiverID";
            this.txtReceiverID.Size = new System.Drawing.Size(88, 20);
            this.txtReceiverID.TabIndex = 15;
            // 
            // ddRevnueCodeField
            // 
            this.ddRevnueCodeField.FormattingEnabled = true;
            this.ddRevnueCodeField.Items.AddRange(new object[] {
            "None",
            "Code3"});
            this.ddRevnueCodeField.Location = new System.Drawing.Point(115, 6);
            this.ddRevnueCodeField.Name = "ddRevnueCodeField";
            this.ddRevnueCodeField.Size = new System.Drawing.Size(88, 21);
            this.ddRevnueCodeField.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(104, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Revenue Code Field";
            // 
            // chkHideRugs
            // 
            this.chkHideRugs.AutoSize = true;
            this.chkHideRugs.Location = new System.Drawing.Point(452, 8);
            this.chkHideRugs.Name = "chkHideRugs";
            this.chkHideRugs.Size = new System.Drawing.Size(121, 17);
            this.chkHideRugs.TabIndex = 7;
            this.chkHideRugs.Text = "Suppress Rugs Line";
            this.chkHideRugs.UseVisualStyleBackColor = true;
            // 
            // pnlMedicare
            // 
            this.pnlMedicare.Controls.Add(this.label35);
            this.pnlMedicare.Controls.Add(this.txtUB04FileMedicare);
            this.pnlMedicare.Controls.Add(this.chkBenefitExhaust);
            this.pnlMedicare.Controls.Add(this.chk5010Medicare);
            this.pnlMedicare.Location = new System.Drawing.Point(315, 19);
            this.pnlMedicare.Name = "pnlMedicare";
            this.pnlMedicare.Size = new System.Drawing.Size(383, 179);
            this.pnlMedicare.TabIndex = 29;
            this.pnlMedicare.Visible = false;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(9, 62);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(53, 13);
            this.label35.TabIndex = 39;
            this.label35.Text = "UB04 File";
            // 
            // txtUB04FileMedicare
            // 
            this.txtUB04FileMedicare.Location = new System.Drawing.Point(68, 58);
            this.txtUB04FileMedicare.Name = "txtUB04FileMedicare";
            this.txtUB04FileMedicare.Size = new System.Drawing.Size(155, 20);
            this.txtUB04FileMedicare.TabIndex = 38;
            // 
            // chkBenefitExhaust
            // 
            this.chkBenefitExhaust.AutoSize = true;
            this.chkBenefitExhaust.Location = new System.Drawing.Point(12, 36);
            this.chkBenefitExhaust.Name = "chkBenefitExhaust";
            this.chkBenefitExhaust.Size = new System.Drawing.Size(122, 17);
            this.chkBenefitExhaust.TabIndex = 37;
            this.chkBenefitExhaust.Text = "Add Benefit Exhaust";
            this.chkBenefitExhaust.UseVisualStyleBackColor = true;
            // 
            // chk5010Medicare
            // 
            this.chk5010Medicare.AutoSize = true;
            this.chk5010Medicare.Location = new System.Drawing.Point(12, 13);
            this.chk5010Medicare.Name = "chk5010Medicare";
            this.chk5010Medicare.Size = new System.Drawing.Size(100, 17);
            this.chk5010Medicare.TabIndex = 36;
            this.chk5010Medicare.Text = "Use 5010 Claim";
            this.chk5010Medicare.UseVisualStyleBackColor = true;
            // 
            // dgvClaim
            // 
            this.dgvClaim.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvClaim.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvClaim.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvClaim.Location = new System.Drawing.Point(7, 8);
            this.dgvClaim.Name = "dgvClaim";
            this.dgvClaim.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvClaim.Size = new System.Drawing.Size(964, 148);
            this.dgvClaim.TabIndex = 26;
            this.dgvClaim.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvClaim_CellClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_16";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(885, 482);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.TabIndex = 46;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_16";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(804, 482);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 14, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(75, 26);
            this.btnSave.TabIndex = 45;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(403, 482);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.ReadOnlyDisabled = false;
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 47;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(322, 482);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.ReadOnlyDisabled = false;
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 48;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // pnlClaimFormTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgvClaim);
            this.Controls.Add(this.grpSettings);
            this.Name = "pnlClaimFormTool";
            this.Size = new System.Drawing.Size(976, 508);
            this.grpSettings.ResumeLayout(false);
            this.grpSettings.PerformLayout();
            this.pnlMedicaid.ResumeLayout(false);
            this.pnlMedicaid.PerformLayout();
            this.pnlPrivate.ResumeLayout(false);
            this.pnlPrivate.PerformLayout();
            this.pnlThirdPartyANSI.ResumeLayout(false);
            this.pnlThirdPartyANSI.PerformLayout();
            this.pnlMedicare.ResumeLayout(false);
            this.pnlMedicare.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClaim)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grpSettings;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label lblOverride;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbFacility;
        private System.Windows.Forms.TextBox txtClaimFormID;
        private System.Windows.Forms.TextBox txtVersion;
        private System.Windows.Forms.ComboBox ddType;
        private System.Windows.Forms.TextBox txtCategory;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox ddClaimFormPreview;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblRuleType;
        private System.Windows.Forms.Label Type;
        private System.Windows.Forms.TextBox txtRuleType;
        private System.Windows.Forms.ComboBox ddModuleName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlThirdPartyANSI;
        private System.Windows.Forms.CheckBox chkUseLevelDesc;
        private System.Windows.Forms.CheckBox chkSuppressDuplicateOccCode;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtSiteID;
        private System.Windows.Forms.CheckBox chkUseFirstDateofServiceAdmission;
        private System.Windows.Forms.CheckBox chkSuppressZeroValueCodes;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtTaxID3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtTaxID2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtTaxID1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtReceiverID3;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtReceiverID2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtReceiverID1;
        private System.Windows.Forms.TextBox txtReceiverName;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox chkDeathOccCode;
        private System.Windows.Forms.CheckBox chk3rd5010;
        private System.Windows.Forms.CheckBox chkRevCodeTotal;
        private System.Windows.Forms.CheckBox chkARDOccCode;
        private System.Windows.Forms.CheckBox chkSecondaryPayor;
        private System.Windows.Forms.CheckBox chkEverCareRevenue;
        private System.Windows.Forms.CheckBox chkPayorProviderID;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox chkAncillaryReimburseElectronic;
        private System.Windows.Forms.CheckBox chkAncillaryReimbursePrint;
        private System.Windows.Forms.CheckBox chkBedRemibursePrint;
        private System.Windows.Forms.CheckBox chkBedReimbursePrint;
        private System.Windows.Forms.CheckBox chkAddCoinsurance;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtLocatorCode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtUB04File;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtTaxID;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtReceiverID;
        private System.Windows.Forms.ComboBox ddRevnueCodeField;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chkHideRugs;
        private System.Windows.Forms.Panel pnlMedicaid;
        private System.Windows.Forms.TextBox txtPayorID;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtUBFile;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtTaxID3S;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtTaxID2S;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtTaxID1S;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtReceiverID3S;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtReceiverID2S;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtReceiverID1S;
        private System.Windows.Forms.TextBox txtReceiverNameS;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtTaxIDS;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtReceiverIDS;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cmbState;
        private System.Windows.Forms.CheckBox chk5010Medicaid;
        private System.Windows.Forms.Panel pnlPrivate;
        private System.Windows.Forms.CheckBox chkIncludeBalanceForward;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtTemplate;
        private System.Windows.Forms.CheckBox chkLeaveForm;
        private System.Windows.Forms.Panel pnlMedicare;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtUB04FileMedicare;
        private System.Windows.Forms.CheckBox chkBenefitExhaust;
        private System.Windows.Forms.CheckBox chk5010Medicare;
        private System.Windows.Forms.DataGridView dgvClaim;
        private System.Windows.Forms.Label label38;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private Velreto.Client.Common.VelretoButton btnAdd;
    }
}
