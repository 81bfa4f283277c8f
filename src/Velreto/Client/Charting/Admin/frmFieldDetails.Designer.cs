namespace Velreto.Client.Charting.Admin
{
    partial class frmFieldDetails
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFieldDetails));
            this.txtChartName = new System.Windows.Forms.TextBox();
            this.lblChartName = new System.Windows.Forms.Label();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.grpPreview = new System.Windows.Forms.GroupBox();
            this.grpProperties = new System.Windows.Forms.GroupBox();
            this.propFieldContainer = new System.Windows.Forms.PropertyGrid();
            this.grpDocumentMapping = new System.Windows.Forms.GroupBox();
            this.cboField = new System.Windows.Forms.ComboBox();
            this.cboDocumentType = new System.Windows.Forms.ComboBox();
            this.btnSelectRule = new Velreto.Client.Common.VelretoButton();
            this.txtFieldRule = new System.Windows.Forms.TextBox();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpProperties.SuspendLayout();
            this.grpDocumentMapping.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtChartName
            // 
            this.txtChartName.Location = new System.Drawing.Point(15, 26);
            this.txtChartName.Name = "txtChartName";
            this.txtChartName.Size = new System.Drawing.Size(336, 20);
            this.txtChartName.TabIndex = 0;
            // 
            // lblChartName
            // 
            this.lblChartName.AutoSize = true;
            this.lblChartName.Location = new System.Drawing.Point(12, 9);
            this.lblChartName.Name = "lblChartName";
            this.lblChartName.Size = new System.Drawing.Size(63, 13);
            this.lblChartName.TabIndex = 40;
            this.lblChartName.Text = "Chart Name";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(644, 476);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 37;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(558, 476);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 38;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grpPreview
            // 
            this.grpPreview.Location = new System.Drawing.Point(323, 155);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.Size = new System.Drawing.Size(401, 315);
            this.grpPreview.TabIndex = 36;
            this.grpPreview.TabStop = false;
            this.grpPreview.Text = "Preview";
            // 
            // grpProperties
            // 
            this.grpProperties.Controls.Add(this.propFieldContainer);
            this.grpProperties.Location = new System.Drawing.Point(15, 155);
            this.grpProperties.Name = "grpProperties";
            this.grpProperties.Size = new System.Drawing.Size(302, 315);
            this.grpProperties.TabIndex = 35;
            this.grpProperties.TabStop = false;
            this.grpProperties.Text = "Properties";
            // 
            // propFieldContainer
            // 
            this.propFieldContainer.CommandsVisibleIfAvailable = false;
            this.propFieldContainer.HelpVisible = false;
            this.propFieldContainer.Location = new System.Drawing.Point(3, 16);
            this.propFieldContainer.Name = "propFieldContainer";
            this.propFieldContainer.Size = new System.Drawing.Size(296, 293);
            this.propFieldContainer.TabIndex = 0;
            this.propFieldContainer.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propFieldContainer_PropertyValueChanged);
            // 
            // grpDocumentMapping
            // 
            this.grpDocumentMapping.Controls.Add(this.cboField);
            this.grpDocumentMapping.Controls.Add(this.cboDocumentType);
            this.grpDocumentMapping.Controls.Add(this.btnSelectRule);
            this.grpDocumentMapping.Controls.Add(this.txtFieldRule);
            this.grpDocumentMapping.Controls.Add(this.txtLabel);
            this.grpDocumentMapping.Controls.Add(this.label2);
            this.grpDocumentMapping.Controls.Add(this.label4);
            this.grpDocumentMapping.Controls.Add(this.label3);
            this.grpDocumentMapping.Controls.Add(this.label1);
            this.grpDocumentMapping.Location = new System.Drawing.Point(15, 53);
            this.grpDocumentMapping.Name = "grpDocumentMapping";
            this.grpDocumentMapping.Size = new System.Drawing.Size(709, 97);
            this.grpDocumentMapping.TabIndex = 42;
            this.grpDocumentMapping.TabStop = false;
            // 
            // cboField
            // 
            this.cboField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboField.FormattingEnabled = true;
            this.cboField.Location = new System.Drawing.Point(475, 29);
            this.cboField.Name = "cboField";
            this.cboField.Size = new System.Drawing.Size(215, 21);
            this.cboField.TabIndex = 3;
            this.cboField.SelectedIndexChanged += new System.EventHandler(this.cboField_SelectedIndexChanged);
            // 
            // cboDocumentType
            // 
            this.cboDocumentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDocumentType.FormattingEnabled = true;
            this.cboDocumentType.Location = new System.Drawing.Point(236, 29);
            this.cboDocumentType.Name = "cboDocumentType";
            this.cboDocumentType.Size = new System.Drawing.Size(215, 21);
            this.cboDocumentType.TabIndex = 2;
            this.cboDocumentType.SelectedIndexChanged += new System.EventHandler(this.cboDocumentType_SelectedIndexChanged);
            // 
            // btnSelectRule
            // 
            this.btnSelectRule.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelectRule.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectRule.Icon = "";
            this.btnSelectRule.Location = new System.Drawing.Point(308, 66);
            this.btnSelectRule.Name = "btnSelectRule";
            this.btnSelectRule.Size = new System.Drawing.Size(31, 23);
            this.btnSelectRule.TabIndex = 5;
            this.btnSelectRule.Text = "...";
            this.btnSelectRule.UseVisualStyleBackColor = true;
            this.btnSelectRule.Click += new System.EventHandler(this.btnSelectRule_Click);
            // 
            // txtFieldRule
            // 
            this.txtFieldRule.Location = new System.Drawing.Point(7, 68);
            this.txtFieldRule.Name = "txtFieldRule";
            this.txtFieldRule.ReadOnly = true;
            this.txtFieldRule.Size = new System.Drawing.Size(295, 20);
            this.txtFieldRule.TabIndex = 41;
            this.txtFieldRule.TabStop = false;
            // 
            // txtLabel
            // 
            this.txtLabel.Location = new System.Drawing.Point(6, 29);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(203, 20);
            this.txtLabel.TabIndex = 1;
            this.txtLabel.TextChanged += new System.EventHandler(this.txtLabel_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 40;
            this.label2.Text = "Apply Rule";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(472, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 40;
            this.label4.Text = "Field";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(233, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 40;
            this.label3.Text = "Document Type";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 40;
            this.label1.Text = "Label";
            // 
            // frmFieldDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(728, 515);
            this.ControlBox = false;
            this.Controls.Add(this.grpDocumentMapping);
            this.Controls.Add(this.txtChartName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpPreview);
            this.Controls.Add(this.grpProperties);
            this.Controls.Add(this.lblChartName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFieldDetails";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Field Details";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFieldDetails_FormClosing);
            this.grpProperties.ResumeLayout(false);
            this.grpDocumentMapping.ResumeLayout(false);
            this.grpDocumentMapping.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtChartName;
        private System.Windows.Forms.Label lblChartName;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private System.Windows.Forms.GroupBox grpPreview;
        private System.Windows.Forms.GroupBox grpProperties;
        internal System.Windows.Forms.PropertyGrid propFieldContainer;
        private System.Windows.Forms.GroupBox grpDocumentMapping;
        private System.Windows.Forms.ComboBox cboField;
        private System.Windows.Forms.ComboBox cboDocumentType;
        private Velreto.Client.Common.VelretoButton btnSelectRule;
        private System.Windows.Forms.TextBox txtFieldRule;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtLabel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
    }
}
