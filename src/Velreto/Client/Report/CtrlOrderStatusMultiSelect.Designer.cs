namespace Velreto.Client.Report
{
    partial class CtrlOrderStatusMultiSelect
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
            this.gpFieldName = new System.Windows.Forms.GroupBox();
            this.dtpcBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.chkExpired = new System.Windows.Forms.CheckBox();
            this.chkDiscontinued = new System.Windows.Forms.CheckBox();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.lblBeginDate = new System.Windows.Forms.Label();
            this.lblBracket = new System.Windows.Forms.Label();
            this.gpFieldName.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpFieldName
            // 
            this.gpFieldName.Controls.Add(this.dtpcBeginDate);
            this.gpFieldName.Controls.Add(this.chkExpired);
            this.gpFieldName.Controls.Add(this.chkDiscontinued);
            this.gpFieldName.Controls.Add(this.chkActive);
            this.gpFieldName.Controls.Add(this.lblBeginDate);
            this.gpFieldName.Controls.Add(this.lblBracket);
            this.gpFieldName.Location = new System.Drawing.Point(8, 0);
            this.gpFieldName.Name = "gpFieldName";
            this.gpFieldName.Size = new System.Drawing.Size(768, 93);
            this.gpFieldName.TabIndex = 3;
            this.gpFieldName.TabStop = false;
            // 
            // dtpcBeginDate
            // 
            this.dtpcBeginDate.Enabled = false;
            this.dtpcBeginDate.Location = new System.Drawing.Point(165, 50);
            this.dtpcBeginDate.LowCalendar = 0;
            this.dtpcBeginDate.MonthOnly = false;
            this.dtpcBeginDate.Name = "dtpcBeginDate";
            this.dtpcBeginDate.Size = new System.Drawing.Size(113, 20);
            this.dtpcBeginDate.TabIndex = 9;
            // 
            // chkExpired
            // 
            this.chkExpired.AutoSize = true;
            this.chkExpired.Location = new System.Drawing.Point(24, 65);
            this.chkExpired.Name = "chkExpired";
            this.chkExpired.Size = new System.Drawing.Size(61, 17);
            this.chkExpired.TabIndex = 2;
            this.chkExpired.Text = "Expired";
            this.chkExpired.UseVisualStyleBackColor = true;
            this.chkExpired.CheckedChanged += new System.EventHandler(this.chkExpired_CheckedChanged);
            // 
            // chkDiscontinued
            // 
            this.chkDiscontinued.AutoSize = true;
            this.chkDiscontinued.Location = new System.Drawing.Point(24, 42);
            this.chkDiscontinued.Name = "chkDiscontinued";
            this.chkDiscontinued.Size = new System.Drawing.Size(88, 17);
            this.chkDiscontinued.TabIndex = 1;
            this.chkDiscontinued.Text = "Discontinued";
            this.chkDiscontinued.UseVisualStyleBackColor = true;
            this.chkDiscontinued.CheckedChanged += new System.EventHandler(this.chkDiscontinued_CheckedChanged);
            // 
            // chkActive
            // 
            this.chkActive.AutoSize = true;
            this.chkActive.Location = new System.Drawing.Point(24, 19);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(56, 17);
            this.chkActive.TabIndex = 0;
            this.chkActive.Text = "Active";
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // lblBeginDate
            // 
            this.lblBeginDate.AutoSize = true;
            this.lblBeginDate.BackColor = System.Drawing.Color.Transparent;
            this.lblBeginDate.Enabled = false;
            this.lblBeginDate.Location = new System.Drawing.Point(130, 54);
            this.lblBeginDate.Name = "lblBeginDate";
            this.lblBeginDate.Size = new System.Drawing.Size(29, 13);
            this.lblBeginDate.TabIndex = 10;
            this.lblBeginDate.Text = "After";
            // 
            // lblBracket
            // 
            this.lblBracket.AutoSize = true;
            this.lblBracket.BackColor = System.Drawing.Color.Transparent;
            this.lblBracket.Enabled = false;
            this.lblBracket.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBracket.Location = new System.Drawing.Point(105, 39);
            this.lblBracket.Name = "lblBracket";
            this.lblBracket.Size = new System.Drawing.Size(32, 46);
            this.lblBracket.TabIndex = 11;
            this.lblBracket.Text = "}";
            this.lblBracket.UseCompatibleTextRendering = true;
            // 
            // CtrlOrderStatusMultiSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpFieldName);
            this.Name = "CtrlOrderStatusMultiSelect";
            this.Size = new System.Drawing.Size(778, 100);
            this.gpFieldName.ResumeLayout(false);
            this.gpFieldName.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpFieldName;
        private System.Windows.Forms.CheckBox chkActive;
        private System.Windows.Forms.CheckBox chkExpired;
        private System.Windows.Forms.CheckBox chkDiscontinued;
        private Velreto.Client.Common.DateTimePickerCustom dtpcBeginDate;
        private System.Windows.Forms.Label lblBeginDate;
        private System.Windows.Forms.Label lblBracket;
    }
}
