namespace Velreto.Client.EMROrders
{
    partial class PanelTaskPlanner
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
            this.btnScrollUp = new Velreto.Client.Common.VelretoButton();
            this.btnScrollDown = new Velreto.Client.Common.VelretoButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // btnScrollUp
            // 
            this.btnScrollUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnScrollUp.BackColor = System.Drawing.SystemColors.Control;
            this.btnScrollUp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScrollUp.Icon = "arrow_up_14";
            this.btnScrollUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnScrollUp.Location = new System.Drawing.Point(487, 4);
            this.btnScrollUp.Name = "btnScrollUp";
            this.btnScrollUp.Padding = new System.Windows.Forms.Padding(2, 0, 16, 0);
            this.btnScrollUp.Size = new System.Drawing.Size(100, 26);
            this.btnScrollUp.TabIndex = 3;
            this.btnScrollUp.Text = "Scroll Up";
            this.btnScrollUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnScrollUp.UseVisualStyleBackColor = false;
            this.btnScrollUp.Click += new System.EventHandler(this.btnScrollUp_Click);
            // 
            // btnScrollDown
            // 
            this.btnScrollDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnScrollDown.BackColor = System.Drawing.SystemColors.Control;
            this.btnScrollDown.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScrollDown.Icon = "arrow_dn_14";
            this.btnScrollDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnScrollDown.Location = new System.Drawing.Point(487, 561);
            this.btnScrollDown.Name = "btnScrollDown";
            this.btnScrollDown.Padding = new System.Windows.Forms.Padding(2, 0, 1, 0);
            this.btnScrollDown.Size = new System.Drawing.Size(100, 26);
            this.btnScrollDown.TabIndex = 4;
            this.btnScrollDown.Text = "Scroll Down";
            this.btnScrollDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnScrollDown.UseVisualStyleBackColor = false;
            this.btnScrollDown.Click += new System.EventHandler(this.btnScrollDown_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Location = new System.Drawing.Point(3, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 526);
            this.panel1.TabIndex = 5;
            // 
            // PanelTaskPlanner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnScrollDown);
            this.Controls.Add(this.btnScrollUp);
            this.Name = "PanelTaskPlanner";
            this.Size = new System.Drawing.Size(590, 590);
            this.ResumeLayout(false);

        }

        #endregion

        private Velreto.Client.Common.VelretoButton btnScrollUp;
        private Velreto.Client.Common.VelretoButton btnScrollDown;
        private System.Windows.Forms.Panel panel1;
    }
}
