namespace Velreto.Client.Admin
{
    partial class PanelResidentFlags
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lbxAlertList = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxDescription = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxShortDesc = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboClassification = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pbxSample = new System.Windows.Forms.PictureBox();
            this.gbShape = new System.Windows.Forms.GroupBox();
            this.pbxDiamond = new System.Windows.Forms.PictureBox();
            this.pbxTriangle = new System.Windows.Forms.PictureBox();
            this.pbxHexagon = new System.Windows.Forms.PictureBox();
            this.pbxStar = new System.Windows.Forms.PictureBox();
            this.pbxSquare = new System.Windows.Forms.PictureBox();
            this.pbxCircle = new System.Windows.Forms.PictureBox();
            this.rdoDiamond = new System.Windows.Forms.RadioButton();
            this.rdoTriangle = new System.Windows.Forms.RadioButton();
            this.rdoHexagon = new System.Windows.Forms.RadioButton();
            this.rdoStar = new System.Windows.Forms.RadioButton();
            this.rdoSquare = new System.Windows.Forms.RadioButton();
            this.rdoCircle = new System.Windows.Forms.RadioButton();
            this.gbColors = new System.Windows.Forms.GroupBox();
            this.pbxBrown = new System.Windows.Forms.PictureBox();
            this.rdoBrown = new System.Windows.Forms.RadioButton();
            this.pbxBlack = new System.Windows.Forms.PictureBox();
            this.pbxOrange = new System.Windows.Forms.PictureBox();
            this.pbxPurple = new System.Windows.Forms.PictureBox();
            this.pbxBlue = new System.Windows.Forms.PictureBox();
            this.pbxGreen = new System.Windows.Forms.PictureBox();
            this.pbxRed = new System.Windows.Forms.PictureBox();
            this.rdoBlack = new System.Windows.Forms.RadioButton();
            this.rdoOrange = new System.Windows.Forms.RadioButton();
            this.rdoPurple = new System.Windows.Forms.RadioButton();
            this.rdoBlue = new System.Windows.Forms.RadioButton();
            this.rdoGreen = new System.Windows.Forms.RadioButton();
            this.rdoRed = new System.Windows.Forms.RadioButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSample)).BeginInit();
            this.gbShape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDiamond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTriangle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxHexagon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxStar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSquare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCircle)).BeginInit();
            this.gbColors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBrown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBlack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxOrange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPurple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxRed)).BeginInit();
            this.SuspendLayout();
            // 
            // lbxAlertList
            // 
            this.lbxAlertList.FormattingEnabled = true;
            this.lbxAlertList.Location = new System.Drawing.Point(29, 29);
            this.lbxAlertList.Name = "lbxAlertList";
            this.lbxAlertList.Size = new System.Drawing.Size(196, 173);
            this.lbxAlertList.TabIndex = 0;
            this.lbxAlertList.SelectedIndexChanged += new System.EventHandler(this.lbxAlertList_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Alert List";
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_24";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(251, 29);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.ReadOnlyDisabled = false;
            this.btnAdd.Size = new System.Drawing.Size(60, 32);
            this.btnAdd.TabIndex = 9;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Enabled = false;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_24";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(317, 29);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.ReadOnlyDisabled = false;
            this.btnEdit.Size = new System.Drawing.Size(60, 32);
            this.btnEdit.TabIndex = 10;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(248, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Description";
            // 
            // tbxDescription
            // 
            this.tbxDescription.Enabled = false;
            this.tbxDescription.Location = new System.Drawing.Point(251, 85);
            this.tbxDescription.Multiline = true;
            this.tbxDescription.Name = "tbxDescription";
            this.tbxDescription.Size = new System.Drawing.Size(310, 33);
            this.tbxDescription.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(248, 124);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Short Description";
            // 
            // tbxShortDesc
            // 
            this.tbxShortDesc.Enabled = false;
            this.tbxShortDesc.Location = new System.Drawing.Point(251, 140);
            this.tbxShortDesc.Name = "tbxShortDesc";
            this.tbxShortDesc.Size = new System.Drawing.Size(310, 20);
            this.tbxShortDesc.TabIndex = 14;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(248, 163);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Classification";
            // 
            // cboClassification
            // 
            this.cboClassification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClassification.Enabled = false;
            this.cboClassification.FormattingEnabled = true;
            this.cboClassification.Items.AddRange(new object[] {
            "Essentials",
            "EMR"});
            this.cboClassification.Location = new System.Drawing.Point(251, 180);
            this.cboClassification.Name = "cboClassification";
            this.cboClassification.Size = new System.Drawing.Size(166, 21);
            this.cboClassification.TabIndex = 16;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(613, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "Sample";
            // 
            // pbxSample
            // 
            this.pbxSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxSample.Location = new System.Drawing.Point(619, 45);
            this.pbxSample.Name = "pbxSample";
            this.pbxSample.Size = new System.Drawing.Size(40, 40);
            this.pbxSample.TabIndex = 18;
            this.pbxSample.TabStop = false;
            // 
            // gbShape
            // 
            this.gbShape.Controls.Add(this.pbxDiamond);
            this.gbShape.Controls.Add(this.pbxTriangle);
            this.gbShape.Controls.Add(this.pbxHexagon);
            this.gbShape.Controls.Add(this.pbxStar);
            this.gbShape.Controls.Add(this.pbxSquare);
            this.gbShape.Controls.Add(this.pbxCircle);
            this.gbShape.Controls.Add(this.rdoDiamond);
            this.gbShape.Controls.Add(this.rdoTriangle);
            this.gbShape.Controls.Add(this.rdoHexagon);
            this.gbShape.Controls.Add(this.rdoStar);
            this.gbShape.Controls.Add(this.rdoSquare);
            this.gbShape.Controls.Add(this.rdoCircle);
            this.gbShape.Enabled = false;
            this.gbShape.Location = new System.Drawing.Point(29, 230);
            this.gbShape.Name = "gbShape";
            this.gbShape.Size = new System.Drawing.Size(115, 230);
            this.gbShape.TabIndex = 19;
            this.gbShape.TabStop = false;
            this.gbShape.Text = "Shape";
            // 
            // pbxDiamond
            // 
            this.pbxDiamond.Location = new System.Drawing.Point(49, 194);
            this.pbxDiamond.Name = "pbxDiamond";
            this.pbxDiamond.Size = new System.Drawing.Size(24, 24);
            this.pbxDiamond.TabIndex = 11;
            this.pbxDiamond.TabStop = false;
            // 
            // pbxTriangle
            // 
            this.pbxTriangle.Location = new System.Drawing.Point(49, 160);
            this.pbxTriangle.Name = "pbxTriangle";
            this.pbxTriangle.Size = new System.Drawing.Size(24, 24);
            this.pbxTriangle.TabIndex = 10;
            this.pbxTriangle.TabStop = false;
            // 
            // pbxHexagon
            // 
            this.pbxHexagon.Location = new System.Drawing.Point(49, 127);
            this.pbxHexagon.Name = "pbxHexagon";
            this.pbxHexagon.Size = new System.Drawing.Size(24, 24);
            this.pbxHexagon.TabIndex = 9;
            this.pbxHexagon.TabStop = false;
            // 
            // pbxStar
            // 
            this.pbxStar.Location = new System.Drawing.Point(49, 93);
            this.pbxStar.Name = "pbxStar";
            this.pbxStar.Size = new System.Drawing.Size(24, 24);
            this.pbxStar.TabIndex = 8;
            this.pbxStar.TabStop = false;
            // 
            // pbxSquare
            // 
            this.pbxSquare.Location = new System.Drawing.Point(49, 60);
            this.pbxSquare.Name = "pbxSquare";
            this.pbxSquare.Size = new System.Drawing.Size(24, 24);
            this.pbxSquare.TabIndex = 7;
            this.pbxSquare.TabStop = false;
            // 
            // pbxCircle
            // 
            this.pbxCircle.Location = new System.Drawing.Point(49, 25);
            this.pbxCircle.Name = "pbxCircle";
            this.pbxCircle.Size = new System.Drawing.Size(24, 24);
            this.pbxCircle.TabIndex = 6;
            this.pbxCircle.TabStop = false;
            // 
            // rdoDiamond
            // 
            this.rdoDiamond.AutoSize = true;
            this.rdoDiamond.Location = new System.Drawing.Point(17, 200);
            this.rdoDiamond.Name = "rdoDiamond";
            this.rdoDiamond.Size = new System.Drawing.Size(14, 13);
            this.rdoDiamond.TabIndex = 5;
            this.rdoDiamond.TabStop = true;
            this.rdoDiamond.UseVisualStyleBackColor = true;
            this.rdoDiamond.CheckedChanged += new System.EventHandler(this.rdoDiamond_CheckedChanged);
            // 
            // rdoTriangle
            // 
            this.rdoTriangle.AutoSize = true;
            this.rdoTriangle.Location = new System.Drawing.Point(17, 166);
            this.rdoTriangle.Name = "rdoTriangle";
            this.rdoTriangle.Size = new System.Drawing.Size(14, 13);
            this.rdoTriangle.TabIndex = 4;
            this.rdoTriangle.TabStop = true;
            this.rdoTriangle.UseVisualStyleBackColor = true;
            this.rdoTriangle.CheckedChanged += new System.EventHandler(this.rdoTriangle_CheckedChanged);
            // 
            // rdoHexagon
            // 
            this.rdoHexagon.AutoSize = true;
            this.rdoHexagon.Location = new System.Drawing.Point(17, 132);
            this.rdoHexagon.Name = "rdoHexagon";
            this.rdoHexagon.Size = new System.Drawing.Size(14, 13);
            this.rdoHexagon.TabIndex = 3;
            this.rdoHexagon.TabStop = true;
            this.rdoHexagon.UseVisualStyleBackColor = true;
            this.rdoHexagon.CheckedChanged += new System.EventHandler(this.rdoHexagon_CheckedChanged);
            // 
            // rdoStar
            // 
            this.rdoStar.AutoSize = true;
            this.rdoStar.Location = new System.Drawing.Point(17, 98);
            this.rdoStar.Name = "rdoStar";
            this.rdoStar.Size = new System.Drawing.Size(14, 13);
            this.rdoStar.TabIndex = 2;
            this.rdoStar.TabStop = true;
            this.rdoStar.UseVisualStyleBackColor = true;
            this.rdoStar.CheckedChanged += new System.EventHandler(this.rdoStar_CheckedChanged);
            // 
            // rdoSquare
            // 
            this.rdoSquare.AutoSize = true;
            this.rdoSquare.Location = new System.Drawing.Point(17, 64);
            this.rdoSquare.Name = "rdoSquare";
            this.rdoSquare.Size = new System.Drawing.Size(14, 13);
            this.rdoSquare.TabIndex = 1;
            this.rdoSquare.TabStop = true;
            this.rdoSquare.UseVisualStyleBackColor = true;
            this.rdoSquare.CheckedChanged += new System.EventHandler(this.rdoSquare_CheckedChanged);
            // 
            // rdoCircle
            // 
            this.rdoCircle.AutoSize = true;
            this.rdoCircle.Location = new System.Drawing.Point(17, 30);
            this.rdoCircle.Name = "rdoCircle";
            this.rdoCircle.Size = new System.Drawing.Size(14, 13);
            this.rdoCircle.TabIndex = 0;
            this.rdoCircle.TabStop = true;
            this.rdoCircle.UseVisualStyleBackColor = true;
            this.rdoCircle.CheckedChanged += new System.EventHandler(this.rdoCircle_CheckedChanged);
            // 
            // gbColors
            // 
            this.gbColors.Controls.Add(this.pbxBrown);
            this.gbColors.Controls.Add(this.rdoBrown);
            this.gbColors.Controls.Add(this.pbxBlack);
            this.gbColors.Controls.Add(this.pbxOrange);
            this.gbColors.Controls.Add(this.pbxPurple);
            this.gbColors.Controls.Add(this.pbxBlue);
            this.gbColors.Controls.Add(this.pbxGreen);
            this.gbColors.Controls.Add(this.pbxRed);
            this.gbColors.Controls.Add(this.rdoBlack);
            this.gbColors.Controls.Add(this.rdoOrange);
            this.gbColors.Controls.Add(this.rdoPurple);
            this.gbColors.Controls.Add(this.rdoBlue);
            this.gbColors.Controls.Add(this.rdoGreen);
            this.gbColors.Controls.Add(this.rdoRed);
            this.gbColors.Enabled = false;
            this.gbColors.Location = new System.Drawing.Point(178, 230);
            this.gbColors.Name = "gbColors";
            this.gbColors.Size = new System.Drawing.Size(115, 277);
            this.gbColors.TabIndex = 20;
            this.gbColors.TabStop = false;
            this.gbColors.Text = "Color";
            // 
            // pbxBrown
            // 
            this.pbxBrown.Location = new System.Drawing.Point(49, 227);
            this.pbxBrown.Name = "pbxBrown";
            this.pbxBrown.Size = new System.Drawing.Size(24, 24);
            this.pbxBrown.TabIndex = 13;
            this.pbxBrown.TabStop = false;
            // 
            // rdoBrown
            // 
            this.rdoBrown.AutoSize = true;
            this.rdoBrown.Location = new System.Drawing.Point(17, 233);
            this.rdoBrown.Name = "rdoBrown";
            this.rdoBrown.Size = new System.Drawing.Size(14, 13);
            this.rdoBrown.TabIndex = 12;
            this.rdoBrown.TabStop = true;
            this.rdoBrown.UseVisualStyleBackColor = true;
            this.rdoBrown.CheckedChanged += new System.EventHandler(this.rdoBrown_CheckedChanged);
            // 
            // pbxBlack
            // 
            this.pbxBlack.Location = new System.Drawing.Point(49, 194);
            this.pbxBlack.Name = "pbxBlack";
            this.pbxBlack.Size = new System.Drawing.Size(24, 24);
            this.pbxBlack.TabIndex = 11;
            this.pbxBlack.TabStop = false;
            // 
            // pbxOrange
            // 
            this.pbxOrange.Location = new System.Drawing.Point(49, 160);
            this.pbxOrange.Name = "pbxOrange";
            this.pbxOrange.Size = new System.Drawing.Size(24, 24);
            this.pbxOrange.TabIndex = 10;
            this.pbxOrange.TabStop = false;
            // 
            // pbxPurple
            // 
            this.pbxPurple.Location = new System.Drawing.Point(49, 127);
            this.pbxPurple.Name = "pbxPurple";
            this.pbxPurple.Size = new System.Drawing.Size(24, 24);
            this.pbxPurple.TabIndex = 9;
            this.pbxPurple.TabStop = false;
            // 
            // pbxBlue
            // 
            this.pbxBlue.Location = new System.Drawing.Point(49, 93);
            this.pbxBlue.Name = "pbxBlue";
            this.pbxBlue.Size = new System.Drawing.Size(24, 24);
            this.pbxBlue.TabIndex = 8;
            this.pbxBlue.TabStop = false;
            // 
            // pbxGreen
            // 
            this.pbxGreen.Location = new System.Drawing.Point(49, 60);
            this.pbxGreen.Name = "pbxGreen";
            this.pbxGreen.Size = new System.Drawing.Size(24, 24);
            this.pbxGreen.TabIndex = 7;
            this.pbxGreen.TabStop = false;
            // 
            // pbxRed
            // 
            this.pbxRed.Location = new System.Drawing.Point(49, 25);
            this.pbxRed.Name = "pbxRed";
            this.pbxRed.Size = new System.Drawing.Size(24, 24);
            this.pbxRed.TabIndex = 6;
            this.pbxRed.TabStop = false;
            // 
            // rdoBlack
            // 
            this.rdoBlack.AutoSize = true;
            this.rdoBlack.Location = new System.Drawing.Point(17, 200);
            this.rdoBlack.Name = "rdoBlack";
            this.rdoBlack.Size = new System.Drawing.Size(14, 13);
            this.rdoBlack.TabIndex = 5;
            this.rdoBlack.TabStop = true;
            this.rdoBlack.UseVisualStyleBackColor = true;
            this.rdoBlack.CheckedChanged += new System.EventHandler(this.rdoBlack_CheckedChanged);
            // 
            // rdoOrange
            // 
            this.rdoOrange.AutoSize = true;
            this.rdoOrange.Location = new System.Drawing.Point(17, 166);
            this.rdoOrange.Name = "rdoOrange";
            this.rdoOrange.Size = new System.Drawing.Size(14, 13);
            this.rdoOrange.TabIndex = 4;
            this.rdoOrange.TabStop = true;
            this.rdoOrange.UseVisualStyleBackColor = true;
            this.rdoOrange.CheckedChanged += new System.EventHandler(this.rdoOrange_CheckedChanged);
            // 
            // rdoPurple
            // 
            this.rdoPurple.AutoSize = true;
            this.rdoPurple.Location = new System.Drawing.Point(17, 132);
            this.rdoPurple.Name = "rdoPurple";
            this.rdoPurple.Size = new System.Drawing.Size(14, 13);
            this.rdoPurple.TabIndex = 3;
            this.rdoPurple.TabStop = true;
            this.rdoPurple.UseVisualStyleBackColor = true;
            this.rdoPurple.CheckedChanged += new System.EventHandler(this.rdoPurple_CheckedChanged);
            // 
            // rdoBlue
            // 
            this.rdoBlue.AutoSize = true;
            this.rdoBlue.Location = new System.Drawing.Point(17, 98);
            this.rdoBlue.Name = "rdoBlue";
            this.rdoBlue.Size = new System.Drawing.Size(14, 13);
            this.rdoBlue.TabIndex = 2;
            this.rdoBlue.TabStop = true;
            this.rdoBlue.UseVisualStyleBackColor = true;
            this.rdoBlue.CheckedChanged += new System.EventHandler(this.rdoBlue_CheckedChanged);
            // 
            // rdoGreen
            // 
            this.rdoGreen.AutoSize = true;
            this.rdoGreen.Location = new System.Drawing.Point(17, 64);
            this.rdoGreen.Name = "rdoGreen";
            this.rdoGreen.Size = new System.Drawing.Size(14, 13);
            this.rdoGreen.TabIndex = 1;
            this.rdoGreen.TabStop = true;
            this.rdoGreen.UseVisualStyleBackColor = true;
            this.rdoGreen.CheckedChanged += new System.EventHandler(this.rdoGreen_CheckedChanged);
            // 
            // rdoRed
            // 
            this.rdoRed.AutoSize = true;
            this.rdoRed.Location = new System.Drawing.Point(17, 30);
            this.rdoRed.Name = "rdoRed";
            this.rdoRed.Size = new System.Drawing.Size(14, 13);
            this.rdoRed.TabIndex = 0;
            this.rdoRed.TabStop = true;
            this.rdoRed.UseVisualStyleBackColor = true;
            this.rdoRed.CheckedChanged += new System.EventHandler(this.rdoRed_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Enabled = false;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(698, 514);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(612, 514);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // PanelResidentFlags
            // 
            this.AccessibleName = "Resident Flag Administration";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gbColors);
            this.Controls.Add(this.gbShape);
            this.Controls.Add(this.pbxSample);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cboClassification);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbxShortDesc);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbxDescription);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbxAlertList);
            this.Name = "PanelResidentFlags";
            this.Size = new System.Drawing.Size(795, 560);
            this.Leave += new System.EventHandler(this.PanelResidentFlags_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.pbxSample)).EndInit();
            this.gbShape.ResumeLayout(false);
            this.gbShape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDiamond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTriangle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxHexagon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxStar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSquare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCircle)).EndInit();
            this.gbColors.ResumeLayout(false);
            this.gbColors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBrown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBlack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxOrange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPurple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxRed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox lbxAlertList;
        private System.Windows.Forms.Label label1;
        private Velreto.Client.Common.VelretoButton btnAdd;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxDescription;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbxShortDesc;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboClassification;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pbxSample;
        private System.Windows.Forms.GroupBox gbShape;
        private System.Windows.Forms.PictureBox pbxDiamond;
        private System.Windows.Forms.PictureBox pbxTriangle;
        private System.Windows.Forms.PictureBox pbxHexagon;
        private System.Windows.Forms.PictureBox pbxStar;
        private System.Windows.Forms.PictureBox pbxSquare;
        private System.Windows.Forms.PictureBox pbxCircle;
        private System.Windows.Forms.RadioButton rdoDiamond;
        private System.Windows.Forms.RadioButton rdoTriangle;
        private System.Windows.Forms.RadioButton rdoHexagon;
        private System.Windows.Forms.RadioButton rdoStar;
        private System.Windows.Forms.RadioButton rdoSquare;
        private System.Windows.Forms.RadioButton rdoCircle;
        private System.Windows.Forms.GroupBox gbColors;
        private System.Windows.Forms.PictureBox pbxBrown;
        private System.Windows.Forms.RadioButton rdoBrown;
        private System.Windows.Forms.PictureBox pbxBlack;
        private System.Windows.Forms.PictureBox pbxOrange;
        private System.Windows.Forms.PictureBox pbxPurple;
        private System.Windows.Forms.PictureBox pbxBlue;
        private System.Windows.Forms.PictureBox pbxGreen;
        private System.Windows.Forms.PictureBox pbxRed;
        private System.Windows.Forms.RadioButton rdoBlack;
        private System.Windows.Forms.RadioButton rdoOrange;
        private System.Windows.Forms.RadioButton rdoPurple;
        private System.Windows.Forms.RadioButton rdoBlue;
        private System.Windows.Forms.RadioButton rdoGreen;
        private System.Windows.Forms.RadioButton rdoRed;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
    }
}
