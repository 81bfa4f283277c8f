namespace Velreto.Client.Report
{
    partial class CtrlRoleMultiSelect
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
            this.ctlRecipientSelector = new Velreto.Client.Common.CtrlEMRRecipientSelector();
            this.gpFieldName = new System.Windows.Forms.GroupBox();
            this.gpFieldName.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlRecipientSelector
            // 
            this.ctlRecipientSelector.Location = new System.Drawing.Point(16, 15);
            this.ctlRecipientSelector.Name = "ctlRecipientSelector";
            this.ctlRecipientSelector.Size = new System.Drawing.Size(550, 168);
            this.ctlRecipientSelector.TabIndex = 0;
            // 
            // gpFieldName
            // 
            this.gpFieldName.Controls.Add(this.ctlRecipientSelector);
            this.gpFieldName.Location = new System.Drawing.Point(8, 0);
            this.gpFieldName.Name = "gpFieldName";
            this.gpFieldName.Size = new System.Drawing.Size(768, 193);
            this.gpFieldName.TabIndex = 3;
            this.gpFieldName.TabStop = false;
            // 
            // CtrlRoleMultiSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpFieldName);
            this.Name = "CtrlRoleMultiSelect";
            this.Size = new System.Drawing.Size(781, 196);
            this.gpFieldName.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Velreto.Client.Common.CtrlEMRRecipientSelector ctlRecipientSelector;
        private System.Windows.Forms.GroupBox gpFieldName;
    }
}
