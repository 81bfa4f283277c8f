namespace Velreto.Client.EMR
{
    partial class PanelEMRTaskAdministration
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
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.cmbHomePage = new Velreto.Client.Common.CustomComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkShift4 = new System.Windows.Forms.CheckBox();
            this.chkShift3 = new System.Windows.Forms.CheckBox();
            this.chkShift2 = new System.Windows.Forms.CheckBox();
            this.chkShift1 = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtShift4Name = new System.Windows.Forms.TextBox();
            this.cmbShift4Start = new Velreto.Client.Common.CustomComboBox();
            this.txtShift3Name = new System.Windows.Forms.TextBox();
            this.txtShift2Name = new System.Windows.Forms.TextBox();
            this.txtShift1Name = new System.Windows.Forms.TextBox();
            this.cmbShift3Start = new Velreto.Client.Common.CustomComboBox();
            this.cmbShift2Start = new Velreto.Client.Common.CustomComboBox();
            this.cmbShift1Start = new Velreto.Client.Common.CustomComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbCareGroupAssignmentStyle = new Velreto.Client.Common.CustomComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cboUnit = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cblRoles = new Velreto.Client.Common.CheckBoxList();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Enabled = false;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(669, 516);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 39;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(583, 516);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 32;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cmbHomePage
            // 
            this.cmbHomePage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbHomePage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHomePage.FormattingEnabled = true;
            this.cmbHomePage.Items.AddRange(new object[] {
            "",
            "General",
            "Care Card",
            "Tasks",
            "Resident Manager"});
            this.cmbHomePage.Location = new System.Drawing.Point(84, 19);
            this.cmbHomePage.Name = "cmbHomePage";
            this.cmbHomePage.Size = new System.Drawing.Size(217, 21);
            this.cmbHomePage.TabIndex = 43;
            this.cmbHomePage.Tag = "0";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkShift4);
            this.groupBox1.Controls.Add(this.chkShift3);
            this.groupBox1.Controls.Add(this.chkShift2);
            this.groupBox1.Controls.Add(this.chkShift1);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtShift4Name);
            this.groupBox1.Controls.Add(this.cmbShift4Start);
            this.groupBox1.Controls.Add(this.txtShift3Name);
            this.groupBox1.Controls.Add(this.txtShift2Name);
            this.groupBox1.Controls.Add(this.txtShift1Name);
            this.groupBox1.Controls.Add(this.cmbShift3Start);
            this.groupBox1.Controls.Add(this.cmbShift2Start);
            this.groupBox1.Controls.Add(this.cmbShift1Start);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(32, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(719, 191);
            this.groupBox1.TabIndex = 64;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Shift Information";
            // 
            // chkShift4
            // 
            this.chkShift4.AutoSize = true;
            this.chkShift4.Location = new System.Drawing.Point(20, 162);
            this.chkShift4.Name = "chkShift4";
            this.chkShift4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkShift4.Size = new System.Drawing.Size(61, 17);
            this.chkShift4.TabIndex = 92;
            this.chkShift4.Text = "Include";
            this.chkShift4.UseVisualStyleBackColor = true;
            // 
            // chkShift3
            // 
            this.chkShift3.AutoSize = true;
            this.chkShift3.Location = new System.Drawing.Point(20, 123);
            this.chkShift3.Name = "chkShift3";
            this.chkShift3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkShift3.Size = new System.Drawing.Size(61, 17);
            this.chkShift3.TabIndex = 91;
            this.chkShift3.Text = "Include";
            this.chkShift3.UseVisualStyleBackColor = true;
            // 
            // chkShift2
            // 
            this.chkShift2.AutoSize = true;
            this.chkShift2.Location = new System.Drawing.Point(20, 83);
            this.chkShift2.Name = "chkShift2";
            this.chkShift2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkShift2.Size = new System.Drawing.Size(61, 17);
            this.chkShift2.TabIndex = 90;
            this.chkShift2.Text = "Include";
            this.chkShift2.UseVisualStyleBackColor = true;
            // 
            // chkShift1
            // 
            this.chkShift1.AutoSize = true;
            this.chkShift1.Location = new System.Drawing.Point(20, 43);
            this.chkShift1.Name = "chkShift1";
            this.chkShift1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkShift1.Size = new System.Drawing.Size(61, 17);
            this.chkShift1.TabIndex = 89;
            this.chkShift1.Text = "Include";
            this.chkShift1.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(279, 42);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(135, 13);
            this.label10.TabIndex = 88;
            this.label10.Text = "* Start Time of Earliest Shift";
            // 
            // txtShift4Name
            // 
            this.txtShift4Name.Location = new System.Drawing.Point(86, 159);
            this.txtShift4Name.MaxLength = 10;
            this.txtShift4Name.Name = "txtShift4Name";
            this.txtShift4Name.Size = new System.Drawing.Size(61, 20);
            this.txtShift4Name.TabIndex = 86;
            // 
            // cmbShift4Start
            // 
            this.cmbShift4Start.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbShift4Start.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShift4Start.FormattingEnabled = true;
            this.cmbShift4Start.Items.AddRange(new object[] {
            "",
            "12:00 AM",
            "1:00 AM",
            "2:00 AM",
            "3:00 AM",
            "4:00 AM",
            "5:00 AM",
            "6:00 AM",
            "7:00 AM",
            "8:00 AM",
            "9:00 AM",
            "10:00 AM",
            "11:00 AM",
            "12:00 PM",
            "1:00 PM",
            "2:00 PM",
            "3:00 PM",
            "4:00 PM",
            "5:00 PM",
            "6:00 PM",
            "7:00 PM",
            "8:00 PM",
            "9:00 PM",
            "10:00 PM",
            "11:00 PM"});
            this.cmbShift4Start.Location = new System.Drawing.Point(153, 158);
            this.cmbShift4Start.Name = "cmbShift4Start";
            this.cmbShift4Start.Size = new System.Drawing.Size(120, 21);
            this.cmbShift4Start.TabIndex = 84;
            this.cmbShift4Start.Tag = "0";
            // 
            // txtShift3Name
            // 
            this.txtShift3Name.Location = new System.Drawing.Point(86, 120);
            this.txtShift3Name.MaxLength = 10;
            this.txtShift3Name.Name = "txtShift3Name";
            this.txtShift3Name.Size = new System.Drawing.Size(61, 20);
            this.txtShift3Name.TabIndex = 80;
            // 
            // txtShift2Name
            // 
            this.txtShift2Name.Location = new System.Drawing.Point(86, 80);
            this.txtShift2Name.MaxLength = 10;
            this.txtShift2Name.Name = "txtShift2Name";
            this.txtShift2Name.Size = new System.Drawing.Size(61, 20);
            this.txtShift2Name.TabIndex = 79;
            // 
            // txtShift1Name
            // 
            this.txtShift1Name.Location = new System.Drawing.Point(86, 40);
            this.txtShift1Name.MaxLength = 10;
            this.txtShift1Name.Name = "txtShift1Name";
            this.txtShift1Name.Size = new System.Drawing.Size(61, 20);
            this.txtShift1Name.TabIndex = 78;
            // 
            // cmbShift3Start
            // 
            this.cmbShift3Start.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbShift3Start.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShift3Start.FormattingEnabled = true;
            this.cmbShift3Start.Items.AddRange(new object[] {
            "",
            "12:00 AM",
            "1:00 AM",
            "2:00 AM",
            "3:00 AM",
            "4:00 AM",
            "5:00 AM",
            "6:00 AM",
            "7:00 AM",
            "8:00 AM",
            "9:00 AM",
            "10:00 AM",
            "11:00 AM",
            "12:00 PM",
            "1:00 PM",
            "2:00 PM",
            "3:00 PM",
            "4:00 PM",
            "5:00 PM",
            "6:00 PM",
            "7:00 PM",
            "8:00 PM",
            "9:00 PM",
            "10:00 PM",
            "11:00 PM"});
            this.cmbShift3Start.Location = new System.Drawing.Point(153, 119);
            this.cmbShift3Start.Name = "cmbShift3Start";
            this.cmbShift3Start.Size = new System.Drawing.Size(120, 21);
            this.cmbShift3Start.TabIndex = 66;
            this.cmbShift3Start.Tag = "0";
            // 
            // cmbShift2Start
            // 
            this.cmbShift2Start.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbShift2Start.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShift2Start.FormattingEnabled = true;
            this.cmbShift2Start.Items.AddRange(new object[] {
            "",
            "12:00 AM",
            "1:00 AM",
            "2:00 AM",
            "3:00 AM",
            "4:00 AM",
            "5:00 AM",
            "6:00 AM",
            "7:00 AM",
            "8:00 AM",
            "9:00 AM",
            "10:00 AM",
            "11:00 AM",
            "12:00 PM",
            "1:00 PM",
            "2:00 PM",
            "3:00 PM",
            "4:00 PM",
            "5:00 PM",
            "6:00 PM",
            "7:00 PM",
            "8:00 PM",
            "9:00 PM",
            "10:00 PM",
            "11:00 PM"});
            this.cmbShift2Start.Location = new System.Drawing.Point(153, 79);
            this.cmbShift2Start.Name = "cmbShift2Start";
            this.cmbShift2Start.Size = new System.Drawing.Size(120, 21);
            this.cmbShift2Start.TabIndex = 65;
            this.cmbShift2Start.Tag = "0";
            // 
            // cmbShift1Start
            // 
            this.cmbShift1Start.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbShift1Start.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShift1Start.FormattingEnabled = true;
            this.cmbShift1Start.Items.AddRange(new object[] {
            "",
            "12:00 AM",
            "1:00 AM",
            "2:00 AM",
            "3:00 AM",
            "4:00 AM",
            "5:00 AM",
            "6:00 AM",
            "7:00 AM",
            "8:00 AM",
            "9:00 AM",
            "10:00 AM",
            "11:00 AM",
            "12:00 PM",
            "1:00 PM",
            "2:00 PM",
            "3:00 PM",
            "4:00 PM",
            "5:00 PM",
            "6:00 PM",
            "7:00 PM",
            "8:00 PM",
            "9:00 PM",
            "10:00 PM",
            "11:00 PM"});
            this.cmbShift1Start.Location = new System.Drawing.Point(153, 39);
            this.cmbShift1Start.Name = "cmbShift1Start";
            this.cmbShift1Start.Size = new System.Drawing.Size(120, 21);
            this.cmbShift1Start.TabIndex = 64;
            this.cmbShift1Start.Tag = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(83, 142);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 13);
            this.label7.TabIndex = 87;
            this.label7.Text = "Shift ID";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(150, 142);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 13);
            this.label8.TabIndex = 85;
            this.label8.Text = "Start Time";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(83, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 83;
            this.label2.Text = "Shift ID";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(83, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 13);
            this.label3.TabIndex = 82;
            this.label3.Text = "Shift ID";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(83, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 81;
            this.label5.Text = "Shift ID";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(150, 103);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 13);
            this.label9.TabIndex = 77;
            this.label9.Text = "Start Time";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(150, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 75;
            this.label4.Text = "Start Time";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(150, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 70;
            this.label1.Text = "Start Time";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.cmbHomePage);
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new System.Drawing.Point(32, 235);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(353, 54);
            this.groupBox2.TabIndex = 65;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Default Resident Chart Home Page";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 13);
            this.label6.TabIndex = 74;
            this.label6.Text = "Home Page";
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(32, 8);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 66;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.cmbCareGroupAssignmentStyle);
            this.groupBox3.Enabled = false;
            this.groupBox3.Location = new System.Drawing.Point(391, 235);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(358, 54);
            this.groupBox3.TabIndex = 67;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Default Care Group Assignment";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(67, 13);
            this.label11.TabIndex = 74;
            this.label11.Text = "Assigned by:";
            // 
            // cmbCareGroupAssignmentStyle
            // 
            this.cmbCareGroupAssignmentStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCareGroupAssignmentStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCareGroupAssignmentStyle.FormattingEnabled = true;
            this.cmbCareGroupAssignmentStyle.Items.AddRange(new object[] {
            "",
            "Resident",
            "Location"});
            this.cmbCareGroupAssignmentStyle.Location = new System.Drawing.Point(84, 19);
            this.cmbCareGroupAssignmentStyle.Name = "cmbCareGroupAssignmentStyle";
            this.cmbCareGroupAssignmentStyle.Size = new System.Drawing.Size(217, 21);
            this.cmbCareGroupAssignmentStyle.TabIndex = 43;
            this.cmbCareGroupAssignmentStyle.Tag = "0";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cblRoles);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.cboUnit);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Enabled = false;
            this.groupBox4.Location = new System.Drawing.Point(34, 295);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(717, 215);
            this.groupBox4.TabIndex = 68;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Task Assignment Acceptance";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(354, 23);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(37, 13);
            this.label13.TabIndex = 101;
            this.label13.Text = "Roles:";
            // 
            // cboUnit
            // 
            this.cboUnit.FormattingEnabled = true;
            this.cboUnit.Location = new System.Drawing.Point(82, 39);
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.Size = new System.Drawing.Size(217, 21);
            this.cboUnit.TabIndex = 99;
            this.cboUnit.SelectedIndexChanged += new System.EventHandler(this.cboUnit_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(44, 42);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 13);
            this.label12.TabIndex = 95;
            this.label12.Text = "Unit:";
            // 
            // cblRoles
            // 
            this.cblRoles.AutoScroll = true;
            this.cblRoles.BackColor = System.Drawing.SystemColors.Window;
            this.cblRoles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cblRoles.EnableInside = true;
            this.cblRoles.HasChanged = false;
            this.cblRoles.LabelSize = 3;
            this.cblRoles.ListType = Velreto.Client.Common.CheckBoxListType.Exclusive;
            this.cblRoles.Location = new System.Drawing.Point(357, 39);
            this.cblRoles.Name = "cblRoles";
            this.cblRoles.Size = new System.Drawing.Size(344, 165);
            this.cblRoles.TabIndex = 102;
            // 
            // PanelEMRTaskAdministration
            // 
            this.AccessibleName = "EMR Data Mapping";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Name = "PanelEMRTaskAdministration";
            this.Size = new System.Drawing.Size(792, 560);
            this.VisibleChanged += new System.EventHandler(this.PanelEMRDataMapping_VisibleChanged);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.CustomComboBox cmbHomePage;
        private System.Windows.Forms.GroupBox groupBox1;
        private Velreto.Client.Common.CustomComboBox cmbShift3Start;
        private Velreto.Client.Common.CustomComboBox cmbShift2Start;
        private Velreto.Client.Common.CustomComboBox cmbShift1Start;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label6;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtShift4Name;
        private Velreto.Client.Common.CustomComboBox cmbShift4Start;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtShift3Name;
        private System.Windows.Forms.TextBox txtShift2Name;
        private System.Windows.Forms.TextBox txtShift1Name;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkShift4;
        private System.Windows.Forms.CheckBox chkShift3;
        private System.Windows.Forms.CheckBox chkShift2;
        private System.Windows.Forms.CheckBox chkShift1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label11;
        private Velreto.Client.Common.CustomComboBox cmbCareGroupAssignmentStyle;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cboUnit;
        private Velreto.Client.Common.CheckBoxList cblRoles;
    }
}
