namespace Velreto.Client.EMR
{
    partial class PanelEMROrderLibrary
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.btnAdd = new Velreto.Client.Common.MenuButton();
            this.cmnuAdd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.generalOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treatmentNursingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treatmentOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.medicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.llService = new System.Windows.Forms.LinkLabel();
            this.llCategory = new System.Windows.Forms.LinkLabel();
            this.llDescription = new System.Windows.Forms.LinkLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnLibFilterRefresh = new Velreto.Client.Common.VelretoButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxShowInactive = new System.Windows.Forms.CheckBox();
            this.cmbMedicationCategory = new Velreto.Client.Common.CustomComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboLibFilterCategory = new Velreto.Client.Common.CustomComboBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.chkShowMedication = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.chkShowTherapy = new System.Windows.Forms.CheckBox();
            this.lblLibFilterCategory = new System.Windows.Forms.Label();
            this.chkShowNursing = new System.Windows.Forms.CheckBox();
            this.chkShowGeneral = new System.Windows.Forms.CheckBox();
            this.lblBracket = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblPage = new System.Windows.Forms.Label();
            this.btnSkip = new Velreto.Client.Common.VelretoButton();
            this.txtSkip = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.cmnuAdd.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.vScrollBar1);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.llService);
            this.groupBox1.Controls.Add(this.llCategory);
            this.groupBox1.Controls.Add(this.llDescription);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(772, 511);
            this.groupBox1.TabIndex = 64;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Order Library";
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar1.LargeChange = 1;
            this.vScrollBar1.Location = new System.Drawing.Point(753, 131);
            this.vScrollBar1.Minimum = 1;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(16, 374);
            this.vScrollBar1.TabIndex = 85;
            this.vScrollBar1.Value = 1;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.ContextMenuStrip = this.cmnuAdd;
            this.btnAdd.Enabled = false;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_24";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(672, 70);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnAdd.ReadOnlyDisabled = false;
            this.btnAdd.Size = new System.Drawing.Size(80, 32);
            this.btnAdd.TabIndex = 70;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = false;
            // 
            // cmnuAdd
            // 
            this.cmnuAdd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generalOrderToolStripMenuItem,
            this.treatmentNursingToolStripMenuItem,
            this.treatmentOrderToolStripMenuItem,
            this.medicationToolStripMenuItem});
            this.cmnuAdd.Name = "cmnuAdd";
            this.cmnuAdd.Size = new System.Drawing.Size(178, 92);
            // 
            // generalOrderToolStripMenuItem
            // 
            this.generalOrderToolStripMenuItem.Name = "generalOrderToolStripMenuItem";
            this.generalOrderToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.generalOrderToolStripMenuItem.Text = "General Order";
            this.generalOrderToolStripMenuItem.Click += new System.EventHandler(this.generalOrderToolStripMenuItem_Click);
            // 
            // treatmentNursingToolStripMenuItem
            // 
            this.treatmentNursingToolStripMenuItem.Name = "treatmentNursingToolStripMenuItem";
            this.treatmentNursingToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.treatmentNursingToolStripMenuItem.Text = "Treatment-Nursing";
            this.treatmentNursingToolStripMenuItem.Click += new System.EventHandler(this.treatmentNursingToolStripMenuItem_Click);
            // 
            // treatmentOrderToolStripMenuItem
            // 
            this.treatmentOrderToolStripMenuItem.Name = "treatmentOrderToolStripMenuItem";
            this.treatmentOrderToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.treatmentOrderToolStripMenuItem.Text = "Treatment-Therapy";
            this.treatmentOrderToolStripMenuItem.Click += new System.EventHandler(this.treatmentOrderToolStripMenuItem_Click);
            // 
            // medicationToolStripMenuItem
            // 
            this.medicationToolStripMenuItem.Name = "medicationToolStripMenuItem";
            this.medicationToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.medicationToolStripMenuItem.Text = "Medication";
            this.medicationToolStripMenuItem.Click += new System.EventHandler(this.medicationToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(7, 131);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(745, 374);
            this.panel1.TabIndex = 0;
            // 
            // llService
            // 
            this.llService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llService.AutoSize = true;
            this.llService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llService.Location = new System.Drawing.Point(297, 115);
            this.llService.Name = "llService";
            this.llService.Size = new System.Drawing.Size(54, 13);
            this.llService.TabIndex = 74;
            this.llService.TabStop = true;
            this.llService.Text = "Service:";
            this.llService.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llService_LinkClicked);
            // 
            // llCategory
            // 
            this.llCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llCategory.AutoSize = true;
            this.llCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llCategory.Location = new System.Drawing.Point(550, 115);
            this.llCategory.Name = "llCategory";
            this.llCategory.Size = new System.Drawing.Size(61, 13);
            this.llCategory.TabIndex = 73;
            this.llCategory.TabStop = true;
            this.llCategory.Text = "Category:";
            this.llCategory.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llCategory_LinkClicked);
            // 
            // llDescription
            // 
            this.llDescription.AutoSize = true;
            this.llDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llDescription.Location = new System.Drawing.Point(27, 115);
            this.llDescription.Name = "llDescription";
            this.llDescription.Size = new System.Drawing.Size(75, 13);
            this.llDescription.TabIndex = 71;
            this.llDescription.TabStop = true;
            this.llDescription.Text = "Description:";
            this.llDescription.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDescription_LinkClicked);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnLibFilterRefresh);
            this.groupBox2.Controls.Add(this.panel5);
            this.groupBox2.Controls.Add(this.cbxShowInactive);
            this.groupBox2.Controls.Add(this.cmbMedicationCategory);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.cboLibFilterCategory);
            this.groupBox2.Controls.Add(this.panel4);
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Controls.Add(this.chkShowMedication);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Controls.Add(this.chkShowTherapy);
            this.groupBox2.Controls.Add(this.lblLibFilterCategory);
            this.groupBox2.Controls.Add(this.chkShowNursing);
            this.groupBox2.Controls.Add(this.chkShowGeneral);
            this.groupBox2.Controls.Add(this.lblBracket);
            this.groupBox2.Location = new System.Drawing.Point(7, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(645, 94);
            this.groupBox2.TabIndex = 90;
            this.groupBox2.TabStop = false;
            // 
            // btnLibFilterRefresh
            // 
            this.btnLibFilterRefresh.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnLibFilterRefresh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLibFilterRefresh.Icon = "change_24";
            this.btnLibFilterRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLibFilterRefresh.Location = new System.Drawing.Point(543, 54);
            this.btnLibFilterRefresh.Name = "btnLibFilterRefresh";
            this.btnLibFilterRefresh.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnLibFilterRefresh.ReadOnlyDisabled = false;
            this.btnLibFilterRefresh.Size = new System.Drawing.Size(85, 32);
            this.btnLibFilterRefresh.TabIndex = 89;
            this.btnLibFilterRefresh.Text = "Refresh";
            this.btnLibFilterRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLibFilterRefresh.UseVisualStyleBackColor = false;
            this.btnLibFilterRefresh.Click += new System.EventHandler(this.btnLibFilterRefresh_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Tan;
            this.panel5.Controls.Add(this.label5);
            this.panel5.Location = new System.Drawing.Point(314, 71);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(103, 17);
            this.panel5.TabIndex = 91;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Medication";
            // 
            // cbxShowInactive
            // 
            this.cbxShowInactive.AutoSize = true;
            this.cbxShowInactive.Location = new System.Drawing.Point(434, 38);
            this.cbxShowInactive.Name = "cbxShowInactive";
            this.cbxShowInactive.Size = new System.Drawing.Size(94, 17);
            this.cbxShowInactive.TabIndex = 86;
            this.cbxShowInactive.Text = "Show Inactive";
            this.cbxShowInactive.UseVisualStyleBackColor = true;
            this.cbxShowInactive.CheckedChanged += new System.EventHandler(this.cbxShowInactive_CheckedChanged);
            // 
            // cmbMedicationCategory
            // 
            this.cmbMedicationCategory.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMedicationCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMedicationCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMedicationCategory.FormattingEnabled = true;
            this.cmbMedicationCategory.Location = new System.Drawing.Point(167, 64);
            this.cmbMedicationCategory.Name = "cmbMedicationCategory";
            this.cmbMedicationCategory.Size = new System.Drawing.Size(126, 21);
            this.cmbMedicationCategory.TabIndex = 90;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(168, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 13);
            this.label4.TabIndex = 89;
            this.label4.Text = "Medication Category";
            // 
            // cboLibFilterCategory
            // 
            this.cboLibFilterCategory.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboLibFilterCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLibFilterCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLibFilterCategory.FormattingEnabled = true;
            this.cboLibFilterCategory.Location = new System.Drawing.Point(167, 24);
            this.cboLibFilterCategory.Name = "cboLibFilterCategory";
            this.cboLibFilterCategory.Size = new System.Drawing.Size(126, 21);
            this.cboLibFilterCategory.TabIndex = 87;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(246)))), ((int)(((byte)(165)))));
            this.panel4.Controls.Add(this.label3);
            this.panel4.Location = new System.Drawing.Point(314, 51);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(103, 17);
            this.panel4.TabIndex = 76;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Treatment-Therapy";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.panel3.Controls.Add(this.label2);
            this.panel3.Location = new System.Drawing.Point(314, 31);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(103, 17);
            this.panel3.TabIndex = 76;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.label2.Location = new System.Drawing.Point(3, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Treatment-Nursing";
            // 
            // chkShowMedication
            // 
            this.chkShowMedication.AutoSize = true;
            this.chkShowMedication.Location = new System.Drawing.Point(12, 66);
            this.chkShowMedication.Name = "chkShowMedication";
            this.chkShowMedication.Size = new System.Drawing.Size(78, 17);
            this.chkShowMedication.TabIndex = 3;
            this.chkShowMedication.Text = "Medication";
            this.chkShowMedication.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(254)))), ((int)(((byte)(197)))));
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(314, 10);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(103, 17);
            this.panel2.TabIndex = 75;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "General Order";
            // 
            // chkShowTherapy
            // 
            this.chkShowTherapy.AutoSize = true;
            this.chkShowTherapy.Location = new System.Drawing.Point(12, 48);
            this.chkShowTherapy.Name = "chkShowTherapy";
            this.chkShowTherapy.Size = new System.Drawing.Size(116, 17);
            this.chkShowTherapy.TabIndex = 2;
            this.chkShowTherapy.Text = "Treatment-Therapy";
            this.chkShowTherapy.UseVisualStyleBackColor = true;
            // 
            // lblLibFilterCategory
            // 
            this.lblLibFilterCategory.AutoSize = true;
            this.lblLibFilterCategory.Location = new System.Drawing.Point(168, 10);
            this.lblLibFilterCategory.Name = "lblLibFilterCategory";
            this.lblLibFilterCategory.Size = new System.Drawing.Size(49, 13);
            this.lblLibFilterCategory.TabIndex = 88;
            this.lblLibFilterCategory.Text = "Category";
            // 
            // chkShowNursing
            // 
            this.chkShowNursing.AutoSize = true;
            this.chkShowNursing.Location = new System.Drawing.Point(12, 30);
            this.chkShowNursing.Name = "chkShowNursing";
            this.chkShowNursing.Size = new System.Drawing.Size(113, 17);
            this.chkShowNursing.TabIndex = 1;
            this.chkShowNursing.Text = "Treatment-Nursing";
            this.chkShowNursing.UseVisualStyleBackColor = true;
            // 
            // chkShowGeneral
            // 
            this.chkShowGeneral.AutoSize = true;
            this.chkShowGeneral.Location = new System.Drawing.Point(12, 11);
            this.chkShowGeneral.Name = "chkShowGeneral";
            this.chkShowGeneral.Size = new System.Drawing.Size(63, 17);
            this.chkShowGeneral.TabIndex = 0;
            this.chkShowGeneral.Text = "General";
            this.chkShowGeneral.UseVisualStyleBackColor = true;
            // 
            // lblBracket
            // 
            this.lblBracket.AutoSize = true;
            this.lblBracket.BackColor = System.Drawing.Color.Transparent;
            this.lblBracket.Enabled = false;
            this.lblBracket.Font = new System.Drawing.Font("Verdana", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBracket.Location = new System.Drawing.Point(125, 10);
            this.lblBracket.Name = "lblBracket";
            this.lblBracket.Size = new System.Drawing.Size(37, 53);
            this.lblBracket.TabIndex = 92;
            this.lblBracket.Text = "}";
            this.lblBracket.UseCompatibleTextRendering = true;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 543);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 13);
            this.label6.TabIndex = 68;
            this.label6.Text = "Page";
            // 
            // lblPage
            // 
            this.lblPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPage.AutoSize = true;
            this.lblPage.Location = new System.Drawing.Point(49, 543);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(35, 13);
            this.lblPage.TabIndex = 67;
            this.lblPage.Text = "label2";
            // 
            // btnSkip
            // 
            this.btnSkip.AccessibleName = "Skip To";
            this.btnSkip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSkip.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSkip.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSkip.Icon = "go_24";
            this.btnSkip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSkip.Location = new System.Drawing.Point(700, 523);
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Padding = new System.Windows.Forms.Padding(0, 0, 21, 0);
            this.btnSkip.ReadOnlyDisabled = false;
            this.btnSkip.Size = new System.Drawing.Size(80, 32);
            this.btnSkip.TabIndex = 72;
            this.btnSkip.Text = "GO";
            this.btnSkip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSkip.UseVisualStyleBackColor = false;
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // txtSkip
            // 
            this.txtSkip.AccessibleName = "Skip To";
            this.txtSkip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSkip.Location = new System.Drawing.Point(558, 530);
            this.txtSkip.Name = "txtSkip";
            this.txtSkip.Size = new System.Drawing.Size(136, 20);
            this.txtSkip.TabIndex = 71;
            // 
            // label22
            // 
            this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(482, 533);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(70, 13);
            this.label22.TabIndex = 70;
            this.label22.Text = "Skip to order:";
            // 
            // PanelEMROrderLibrary
            // 
            this.AccessibleName = "Order Library Administration";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSkip);
            this.Controls.Add(this.txtSkip);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.groupBox1);
            this.Name = "PanelEMROrderLibrary";
            this.Size = new System.Drawing.Size(792, 560);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.cmnuAdd.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private Velreto.Client.Common.MenuButton btnAdd;
        private System.Windows.Forms.LinkLabel llCategory;
        private System.Windows.Forms.LinkLabel llDescription;
        private System.Windows.Forms.LinkLabel llService;
        private System.Windows.Forms.ContextMenuStrip cmnuAdd;
        private System.Windows.Forms.ToolStripMenuItem generalOrderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem treatmentOrderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem medicationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem treatmentNursingToolStripMenuItem;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.CheckBox cbxShowInactive;
        private Velreto.Client.Common.VelretoButton btnLibFilterRefresh;
        private Velreto.Client.Common.CustomComboBox cboLibFilterCategory;
        private System.Windows.Forms.Label lblLibFilterCategory;
        private Velreto.Client.Common.VelretoButton btnSkip;
        private System.Windows.Forms.TextBox txtSkip;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label5;
        private Velreto.Client.Common.CustomComboBox cmbMedicationCategory;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkShowMedication;
        private System.Windows.Forms.CheckBox chkShowTherapy;
        private System.Windows.Forms.CheckBox chkShowNursing;
        private System.Windows.Forms.CheckBox chkShowGeneral;
        private System.Windows.Forms.Label lblBracket;
    }
}
