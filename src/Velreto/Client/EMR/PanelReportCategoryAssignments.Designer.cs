using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    partial class PanelReportCategoryAssignments
    {
        private System.ComponentModel.IContainer components;
        private VelretoButton btnCancel;
        private VelretoButton btnLeft;
        private VelretoButton btnRight;
        private System.Windows.Forms.ListBox lstAssigned;
        private System.Windows.Forms.ListBox lstAvailable;
        private CustomComboBox ddReportCat;
        private VelretoButton btnSave;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rdoReportCat;
        private System.Windows.Forms.RadioButton rdoChartCategory;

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
            this.btnCancel = new VelretoButton();
            this.btnLeft = new VelretoButton();
            this.btnRight = new VelretoButton();
            this.lstAssigned = new System.Windows.Forms.ListBox();
            this.lstAvailable = new System.Windows.Forms.ListBox();
            this.ddReportCat = new CustomComboBox();
            this.btnSave = new VelretoButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rdoReportCat = new System.Windows.Forms.RadioButton();
            this.rdoChartCategory = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Enabled = false;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(557, 459);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 39;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnLeft.Enabled = false;
            this.btnLeft.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeft.Icon = "back_24";
            this.btnLeft.Location = new System.Drawing.Point(327, 209);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(44, 36);
            this.btnLeft.TabIndex = 38;
            this.btnLeft.UseVisualStyleBackColor = false;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnRight
            // 
            this.btnRight.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRight.Enabled = false;
            this.btnRight.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRight.Icon = "go_24";
            this.btnRight.Location = new System.Drawing.Point(327, 171);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(44, 36);
            this.btnRight.TabIndex = 37;
            this.btnRight.UseVisualStyleBackColor = false;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // lstAssigned
            // 
            this.lstAssigned.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lstAssigned.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstAssigned.ItemHeight = 16;
            this.lstAssigned.Location = new System.Drawing.Point(375, 124);
            this.lstAssigned.Name = "lstAssigned";
            this.lstAssigned.Size = new System.Drawing.Size(262, 324);
            this.lstAssigned.TabIndex = 35;
            this.lstAssigned.SelectedIndexChanged += new System.EventHandler(this.lstAssigned_SelectedIndexChanged);
            // 
            // lstAvailable
            // 
            this.lstAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lstAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstAvailable.ItemHeight = 16;
            this.lstAvailable.Location = new System.Drawing.Point(61, 124);
            this.lstAvailable.Name = "lstAvailable";
            this.lstAvailable.Size = new System.Drawing.Size(262, 324);
            this.lstAvailable.TabIndex = 33;
            this.lstAvailable.SelectedIndexChanged += new System.EventHandler(this.lstAvailable_SelectedIndexChanged);
            // 
            // ddReportCat
            // 
            this.ddReportCat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ddReportCat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddReportCat.FormattingEnabled = true;
            this.ddReportCat.Location = new System.Drawing.Point(61, 68);
            this.ddReportCat.Name = "ddReportCat";
            this.ddReportCat.Size = new System.Drawing.Size(215, 21);
            this.ddReportCat.TabIndex = 30;
            this.ddReportCat.SelectedIndexChanged += new System.EventHandler(this.ddReportCat_SelectedIndexChanged);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(471, 459);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 32;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(372, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 36;
            this.label3.Text = "Assigned Reports";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(58, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 34;
            this.label1.Text = "Available Reports";
            // 
            // rdoReportCat
            // 
            this.rdoReportCat.AutoSize = true;
            this.rdoReportCat.Location = new System.Drawing.Point(61, 45);
            this.rdoReportCat.Name = "rdoReportCat";
            this.rdoReportCat.Size = new System.Drawing.Size(102, 17);
            this.rdoReportCat.TabIndex = 40;
            this.rdoReportCat.TabStop = true;
            this.rdoReportCat.Text = "Report Category";
            this.rdoReportCat.UseVisualStyleBackColor = true;
            this.rdoReportCat.CheckedChanged += new System.EventHandler(this.rdoReportCat_CheckedChanged);
            // 
            // rdoChartCategory
            // 
            this.rdoChartCategory.AutoSize = true;
            this.rdoChartCategory.Location = new System.Drawing.Point(174, 45);
            this.rdoChartCategory.Name = "rdoChartCategory";
            this.rdoChartCategory.Size = new System.Drawing.Size(95, 17);
            this.rdoChartCategory.TabIndex = 41;
            this.rdoChartCategory.TabStop = true;
            this.rdoChartCategory.Text = "Chart Category";
            this.rdoChartCategory.UseVisualStyleBackColor = true;
            this.rdoChartCategory.CheckedChanged += new System.EventHandler(this.rdoChartCategory_CheckedChanged);
            // 
            // PanelReportCategoryAssignments
            // 
            this.AccessibleName = "Report Category Assignment";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rdoChartCategory);
            this.Controls.Add(this.rdoReportCat);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.lstAssigned);
            this.Controls.Add(this.lstAvailable);
            this.Controls.Add(this.ddReportCat);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "PanelReportCategoryAssignments";
            this.Size = new System.Drawing.Size(792, 560);
            this.VisibleChanged += new System.EventHandler(this.PanelReportCategoryAssignments_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
