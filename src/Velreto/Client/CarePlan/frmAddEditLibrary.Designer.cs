namespace Velreto.Client.CarePlan
{
    partial class frmAddEditLibrary
    {
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private System.Windows.Forms.Label label4;
        private Velreto.Client.Common.CheckBoxList cblDisciplines;
        private Velreto.Client.Common.CustomRTF txtDescription;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label label2;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.GroupBox grpStrength;
        private System.Windows.Forms.RadioButton rdoStrength;
        private System.Windows.Forms.RadioButton rdoProblem;
        private System.Windows.Forms.Panel pnlApproachExtras;
        private Velreto.Client.Common.CheckBoxList cblDocTypes;
        private System.Windows.Forms.Label label1;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddEditLibrary));
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.label4 = new System.Windows.Forms.Label();
            this.cblDisciplines = new Velreto.Client.Common.CheckBoxList();
            this.txtDescription = new Velreto.Client.Common.CustomRTF();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.grpStrength = new System.Windows.Forms.GroupBox();
            this.rdoStrength = new System.Windows.Forms.RadioButton();
            this.rdoProblem = new System.Windows.Forms.RadioButton();
            this.pnlApproachExtras = new System.Windows.Forms.Panel();
            this.cblDocTypes = new Velreto.Client.Common.CheckBoxList();
            this.label1 = new System.Windows.Forms.Label();
            this.grpStrength.SuspendLayout();
            this.pnlApproachExtras.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(600, 440);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 28;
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
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(514, 440);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 27;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 13);
            this.label4.TabIndex = 26;
            this.label4.Text = "Assign Disciplines";
            // 
            // cblDisciplines
            // 
            this.cblDisciplines.AutoScroll = true;
            this.cblDisciplines.BackColor = System.Drawing.SystemColors.Window;
            this.cblDisciplines.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cblDisciplines.EnableInside = true;
            this.cblDisciplines.HasChanged = false;
            this.cblDisciplines.LabelSize = 3;
            this.cblDisciplines.ListType = Velreto.Client.Common.CheckBoxListType.CheckList;
            this.cblDisciplines.Location = new System.Drawing.Point(3, 24);
            this.cblDisciplines.Name = "cblDisciplines";
            this.cblDisciplines.Size = new System.Drawing.Size(237, 187);
            this.cblDisciplines.TabIndex = 25;
            this.cblDisciplines.CheckChanged += new System.EventHandler(this.cblDisciplines_CheckChanged);
            // 
            // txtDescription
            // 
            this.txtDescription.IsReadOnly = false;
            this.txtDescription.Label = "Description";
            this.txtDescription.Location = new System.Drawing.Point(25, 72);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.PlainText = "";
            this.txtDescription.RTF = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fcharset0 Microsoft Sans Serif;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs17\\par\r\n}\r\n";
            this.txtDescription.Size = new System.Drawing.Size(655, 183);
            this.txtDescription.SpellcheckLevel = Velreto.Client.Common.SpellcheckLevels.All;
            this.txtDescription.TabIndex = 24;
            this.txtDescription.RTFChanged += new System.EventHandler(this.txtDescription_RTFChanged);
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(25, 32);
            this.txtTitle.MaxLength = 100;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(655, 20);
            this.txtTitle.TabIndex = 23;
            this.txtTitle.TextChanged += new System.EventHandler(this.txtTitle_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 22;
            this.label2.Text = "Title";
            // 
            // grpStrength
            // 
            this.grpStrength.Controls.Add(this.rdoStrength);
            this.grpStrength.Controls.Add(this.rdoProblem);
            this.grpStrength.Location = new System.Drawing.Point(514, 261);
            this.grpStrength.Name = "grpStrength";
            this.grpStrength.Size = new System.Drawing.Size(166, 51);
            this.grpStrength.TabIndex = 29;
            this.grpStrength.TabStop = false;
            // 
            // rdoStrength
            // 
            this.rdoStrength.AutoSize = true;
            this.rdoStrength.Location = new System.Drawing.Point(92, 19);
            this.rdoStrength.Name = "rdoStrength";
            this.rdoStrength.Size = new System.Drawing.Size(65, 17);
            this.rdoStrength.TabIndex = 1;
            this.rdoStrength.TabStop = true;
            this.rdoStrength.Text = "Strength";
            this.rdoStrength.UseVisualStyleBackColor = true;
            this.rdoStrength.CheckedChanged += new System.EventHandler(this.rdoStrength_CheckedChanged);
            // 
            // rdoProblem
            // 
            this.rdoProblem.AutoSize = true;
            this.rdoProblem.Location = new System.Drawing.Point(17, 19);
            this.rdoProblem.Name = "rdoProblem";
            this.rdoProblem.Size = new System.Drawing.Size(63, 17);
            this.rdoProblem.TabIndex = 0;
            this.rdoProblem.TabStop = true;
            this.rdoProblem.Text = "Problem";
            this.rdoProblem.UseVisualStyleBackColor = true;
            this.rdoProblem.CheckedChanged += new System.EventHandler(this.rdoProblem_CheckedChanged);
            // 
            // pnlApproachExtras
            // 
            this.pnlApproachExtras.Controls.Add(this.cblDocTypes);
            this.pnlApproachExtras.Controls.Add(this.label1);
            this.pnlApproachExtras.Controls.Add(this.cblDisciplines);
            this.pnlApproachExtras.Controls.Add(this.label4);
            this.pnlApproachExtras.Location = new System.Drawing.Point(22, 261);
            this.pnlApproachExtras.Name = "pnlApproachExtras";
            this.pnlApproachExtras.Size = new System.Drawing.Size(486, 214);
            this.pnlApproachExtras.TabIndex = 30;
            // 
            // cblDocTypes
            // 
            this.cblDocTypes.AutoScroll = true;
            this.cblDocTypes.BackColor = System.Drawing.SystemColors.Window;
            this.cblDocTypes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cblDocTypes.EnableInside = true;
            this.cblDocTypes.HasChanged = false;
            this.cblDocTypes.LabelSize = 3;
            this.cblDocTypes.ListType = Velreto.Client.Common.CheckBoxListType.CheckList;
            this.cblDocTypes.Location = new System.Drawing.Point(246, 24);
            this.cblDocTypes.Name = "cblDocTypes";
            this.cblDocTypes.Size = new System.Drawing.Size(237, 187);
            this.cblDocTypes.TabIndex = 27;
            this.cblDocTypes.CheckChanged += new System.EventHandler(this.cblDocTypes_CheckChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(248, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "Assign Document Types";
            // 
            // frmAddEditLibrary
            // 
            this.AccessibleName = "AddEditLibrary";
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(694, 484);
            this.ControlBox = false;
            this.Controls.Add(this.pnlApproachExtras);
            this.Controls.Add(this.grpStrength);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.label2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddEditLibrary";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Add/Edit";
            this.grpStrength.ResumeLayout(false);
            this.grpStrength.PerformLayout();
            this.pnlApproachExtras.ResumeLayout(false);
            this.pnlApproachExtras.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
