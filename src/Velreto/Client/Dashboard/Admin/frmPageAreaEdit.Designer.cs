namespace Velreto.Client.Dashboard.Admin {
    partial class frmPageAreaEdit {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.grpChart = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboRowPosition = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboColPosition = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cboRowSpan = new System.Windows.Forms.ComboBox();
            this.cboColSpan = new System.Windows.Forms.ComboBox();
            this.txtChartName = new System.Windows.Forms.TextBox();
            this.btnSelectChart = new Velreto.Client.Common.VelretoButton();
            this.grpChartSelection = new System.Windows.Forms.GroupBox();
            this.grpLabelSelection = new System.Windows.Forms.GroupBox();
            this.btnEditFont = new Velreto.Client.Common.VelretoButton();
            this.txtLabelText = new System.Windows.Forms.TextBox();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.grpChartSelection.SuspendLayout();
            this.grpLabelSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpChart
            // 
            this.grpChart.Location = new System.Drawing.Point(15, 53);
            this.grpChart.Name = "grpChart";
            this.grpChart.Size = new System.Drawing.Size(271, 251);
            this.grpChart.TabIndex = 2;
            this.grpChart.TabStop = false;
            this.grpChart.Text = "Preview";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(298, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Row Position";
            // 
            // cboRowPosition
            // 
            this.cboRowPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRowPosition.FormattingEnabled = true;
            this.cboRowPosition.Location = new System.Drawing.Point(301, 69);
            this.cboRowPosition.Name = "cboRowPosition";
            this.cboRowPosition.Size = new System.Drawing.Size(66, 21);
            this.cboRowPosition.TabIndex = 4;
            this.cboRowPosition.SelectedIndexChanged += new System.EventHandler(this.cboRowPosition_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(298, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Column Position";
            // 
            // cboColPosition
            // 
            this.cboColPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColPosition.FormattingEnabled = true;
            this.cboColPosition.Location = new System.Drawing.Point(301, 135);
            this.cboColPosition.Name = "cboColPosition";
            this.cboColPosition.Size = new System.Drawing.Size(66, 21);
            this.cboColPosition.TabIndex = 4;
            this.cboColPosition.SelectedIndexChanged += new System.EventHandler(this.cboColPosition_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(298, 192);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Row Span";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(298, 263);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Column Span";
            // 
            // cboRowSpan
            // 
            this.cboRowSpan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRowSpan.FormattingEnabled = true;
            this.cboRowSpan.Location = new System.Drawing.Point(301, 209);
            this.cboRowSpan.Name = "cboRowSpan";
            this.cboRowSpan.Size = new System.Drawing.Size(66, 21);
            this.cboRowSpan.TabIndex = 4;
            this.cboRowSpan.SelectedIndexChanged += new System.EventHandler(this.cboRowSpan_SelectedIndexChanged);
            // 
            // cboColSpan
            // 
            this.cboColSpan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColSpan.FormattingEnabled = true;
            this.cboColSpan.Location = new System.Drawing.Point(301, 280);
            this.cboColSpan.Name = "cboColSpan";
            this.cboColSpan.Size = new System.Drawing.Size(66, 21);
            this.cboColSpan.TabIndex = 4;
            this.cboColSpan.SelectedIndexChanged += new System.EventHandler(this.cboColSpan_SelectedIndexChanged);
            // 
            // txtChartName
            // 
            this.txtChartName.Location = new System.Drawing.Point(9, 18);
            this.txtChartName.Name = "txtChartName";
            this.txtChartName.ReadOnly = true;
            this.txtChartName.Size = new System.Drawing.Size(271, 20);
            this.txtChartName.TabIndex = 9;
            // 
            // btnSelectChart
            // 
            this.btnSelectChart.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectChart.Location = new System.Drawing.Point(286, 17);
            this.btnSelectChart.Name = "btnSelectChart";
            this.btnSelectChart.Size = new System.Drawing.Size(31, 23);
            this.btnSelectChart.TabIndex = 10;
            this.btnSelectChart.Text = "...";
            this.btnSelectChart.UseVisualStyleBackColor = true;
            this.btnSelectChart.Click += new System.EventHandler(this.btnSelectChart_Click);
            // 
            // grpChartSelection
            // 
            this.grpChartSelection.Controls.Add(this.btnSelectChart);
            this.grpChartSelection.Controls.Add(this.txtChartName);
            this.grpChartSelection.Location = new System.Drawing.Point(15, 5);
            this.grpChartSelection.Name = "grpChartSelection";
            this.grpChartSelection.Size = new System.Drawing.Size(352, 45);
            this.grpChartSelection.TabIndex = 0;
            this.grpChartSelection.TabStop = false;
            this.grpChartSelection.Text = "Selected Chart:";
            // 
            // grpLabelSelection
            // 
            this.grpLabelSelection.Controls.Add(this.btnEditFont);
            this.grpLabelSelection.Controls.Add(this.txtLabelText);
            this.grpLabelSelection.Location = new System.Drawing.Point(15, 5);
            this.grpLabelSelection.Name = "grpLabelSelection";
            this.grpLabelSelection.Size = new System.Drawing.Size(352, 45);
            this.grpLabelSelection.TabIndex = 11;
            this.grpLabelSelection.TabStop = false;
            this.grpLabelSelection.Text = "Label Text:";
            // 
            // btnEditFont
            // 
            this.btnEditFont.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditFont.Location = new System.Drawing.Point(285, 16);
            this.btnEditFont.Name = "btnEditFont";
            this.btnEditFont.Size = new System.Drawing.Size(31, 23);
            this.btnEditFont.TabIndex = 24;
            this.btnEditFont.Text = "...";
            this.btnEditFont.UseVisualStyleBackColor = true;
            this.btnEditFont.Click += new System.EventHandler(this.btnEditFont_Click);
            // 
            // txtLabelText
            // 
            this.txtLabelText.Location = new System.Drawing.Point(9, 18);
            this.txtLabelText.Name = "txtLabelText";
            this.txtLabelText.Size = new System.Drawing.Size(271, 20);
            this.txtLabelText.TabIndex = 23;
            this.txtLabelText.TextChanged += new System.EventHandler(this.txtLabelText_TextChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(292, 311);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(206, 311);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmPageAreaEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(384, 355);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboColPosition);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cboColSpan);
            this.Controls.Add(this.cboRowSpan);
            this.Controls.Add(this.cboRowPosition);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.grpChart);
            this.Controls.Add(this.grpLabelSelection);
            this.Controls.Add(this.grpChartSelection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmPageAreaEdit";
            this.Text = "Edit Page Area";
            this.grpChartSelection.ResumeLayout(false);
            this.grpChartSelection.PerformLayout();
            this.grpLabelSelection.ResumeLayout(false);
            this.grpLabelSelection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox grpChart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboRowPosition;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboColPosition;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private System.Windows.Forms.ComboBox cboRowSpan;
        private System.Windows.Forms.ComboBox cboColSpan;
        private System.Windows.Forms.TextBox txtChartName;
        private Velreto.Client.Common.VelretoButton btnSelectChart;
        private System.Windows.Forms.GroupBox grpChartSelection;
        private System.Windows.Forms.GroupBox grpLabelSelection;
        private Velreto.Client.Common.VelretoButton btnEditFont;
        private System.Windows.Forms.TextBox txtLabelText;
        private System.Windows.Forms.FontDialog fontDialog;
    }
}
