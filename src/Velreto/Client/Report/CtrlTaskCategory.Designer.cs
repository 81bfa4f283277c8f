namespace Velreto.Client.Report
{
    partial class CtrlTaskCategory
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
            this.cboTaskCategory = new Velreto.Client.Common.CustomComboBox();
            this.gpFieldName.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpFieldName
            // 
            this.gpFieldName.Controls.Add(this.cboTaskCategory);
            this.gpFieldName.Location = new System.Drawing.Point(8, 0);
            this.gpFieldName.Name = "gpFieldName";
            this.gpFieldName.Size = new System.Drawing.Size(768, 48);
            this.gpFieldName.TabIndex = 3;
            this.gpFieldName.TabStop = false;
            this.gpFieldName.Text = "Task Category";
            // 
            // cboTaskCategory
            // 
            this.cboTaskCategory.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboTaskCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTaskCategory.FormattingEnabled = true;
            this.cboTaskCategory.Location = new System.Drawing.Point(6, 19);
            this.cboTaskCategory.Name = "cboTaskCategory";
            this.cboTaskCategory.Size = new System.Drawing.Size(172, 21);
            this.cboTaskCategory.TabIndex = 0;
            // 
            // CtrlTaskCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpFieldName);
            this.Name = "CtrlTaskCategory";
            this.Size = new System.Drawing.Size(781, 54);
            this.gpFieldName.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpFieldName;
        private Velreto.Client.Common.CustomComboBox cboTaskCategory;
    }
}
