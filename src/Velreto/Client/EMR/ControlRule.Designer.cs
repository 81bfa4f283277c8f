namespace Velreto.Client.EMR
{
    partial class ControlRule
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.lblAnd = new System.Windows.Forms.Label();
            this.btnSummary = new Velreto.Client.Common.VelretoButton();
            this.btnRule = new Velreto.Client.Common.VelretoButton();
            this.txtName = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.lblAnd);
            this.groupBox1.Controls.Add(this.btnSummary);
            this.groupBox1.Controls.Add(this.btnRule);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(576, 56);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Rule";
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.Location = new System.Drawing.Point(520, 22);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ReadOnlyDisabled = false;
            this.btnDelete.Size = new System.Drawing.Size(39, 24);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblAnd
            // 
            this.lblAnd.Location = new System.Drawing.Point(460, 22);
            this.lblAnd.Name = "lblAnd";
            this.lblAnd.Size = new System.Drawing.Size(48, 23);
            this.lblAnd.TabIndex = 3;
            // 
            // btnSummary
            // 
            this.btnSummary.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSummary.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSummary.Icon = "";
            this.btnSummary.Location = new System.Drawing.Point(366, 22);
            this.btnSummary.Name = "btnSummary";
            this.btnSummary.ReadOnlyDisabled = false;
            this.btnSummary.Size = new System.Drawing.Size(88, 24);
            this.btnSummary.TabIndex = 2;
            this.btnSummary.Text = "Summary...";
            this.btnSummary.UseVisualStyleBackColor = false;
            this.btnSummary.Click += new System.EventHandler(this.btnSummary_Click);
            // 
            // btnRule
            // 
            this.btnRule.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRule.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRule.Icon = "";
            this.btnRule.Location = new System.Drawing.Point(328, 22);
            this.btnRule.Name = "btnRule";
            this.btnRule.ReadOnlyDisabled = false;
            this.btnRule.Size = new System.Drawing.Size(32, 24);
            this.btnRule.TabIndex = 1;
            this.btnRule.Text = "...";
            this.btnRule.UseVisualStyleBackColor = false;
            this.btnRule.Click += new System.EventHandler(this.btnRule_Click);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(8, 24);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(312, 20);
            this.txtName.TabIndex = 0;
            // 
            // ControlRule
            // 
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Name = "ControlRule";
            this.Size = new System.Drawing.Size(592, 64);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtName;
        private Velreto.Client.Common.VelretoButton btnRule;
        private Velreto.Client.Common.VelretoButton btnSummary;
        private System.Windows.Forms.Label lblAnd;
        private Velreto.Client.Common.VelretoButton btnDelete;
     }
}
