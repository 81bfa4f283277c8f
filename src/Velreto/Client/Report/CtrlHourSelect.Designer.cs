namespace Velreto.Client.Report
{
    partial class CtrlHourSelect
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
            this.cboTimes = new System.Windows.Forms.ComboBox();
            this.gpFieldName.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpFieldName
            // 
            this.gpFieldName.Controls.Add(this.cboTimes);
            this.gpFieldName.Location = new System.Drawing.Point(8, 0);
            this.gpFieldName.Name = "gpFieldName";
            this.gpFieldName.Size = new System.Drawing.Size(768, 49);
            this.gpFieldName.TabIndex = 3;
            this.gpFieldName.TabStop = false;
            // 
            // cboTimes
            // 
            this.cboTimes.FormattingEnabled = true;
            this.cboTimes.Location = new System.Drawing.Point(6, 19);
            this.cboTimes.Name = "cboTimes";
            this.cboTimes.Size = new System.Drawing.Size(121, 21);
            this.cboTimes.TabIndex = 0;
            // 
            // CtrlHourSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpFieldName);
            this.Name = "CtrlHourSelect";
            this.Size = new System.Drawing.Size(778, 50);
            this.gpFieldName.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpFieldName;
        private System.Windows.Forms.ComboBox cboTimes;
    }
}
