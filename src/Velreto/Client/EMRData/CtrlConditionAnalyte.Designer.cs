namespace Velreto.Client.EMRData
{
    partial class CtrlConditionAnalyte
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnFunc = new Velreto.Client.Common.VelretoButton();
            this.txtAnalyte = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnFunc
            // 
            this.btnFunc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFunc.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnFunc.Font = new System.Drawing.Font("Monotype Corsiva", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFunc.Icon = "";
            this.btnFunc.Location = new System.Drawing.Point(166, 0);
            this.btnFunc.Name = "btnFunc";
            this.btnFunc.Size = new System.Drawing.Size(31, 21);
            this.btnFunc.TabIndex = 2;
            this.btnFunc.Text = "fx";
            this.btnFunc.UseVisualStyleBackColor = true;
            this.btnFunc.Click += new System.EventHandler(this.btnFunc_Click);
            // 
            // txtAnalyte
            // 
            this.txtAnalyte.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAnalyte.Location = new System.Drawing.Point(0, 0);
            this.txtAnalyte.Name = "txtAnalyte";
            this.txtAnalyte.ReadOnly = true;
            this.txtAnalyte.Size = new System.Drawing.Size(164, 20);
            this.txtAnalyte.TabIndex = 3;
            // 
            // CtrlConditionAnalyte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtAnalyte);
            this.Controls.Add(this.btnFunc);
            this.Name = "CtrlConditionAnalyte";
            this.Size = new System.Drawing.Size(200, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Velreto.Client.Common.VelretoButton btnFunc;
        private System.Windows.Forms.TextBox txtAnalyte;
    }
}
