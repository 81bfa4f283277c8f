namespace Velreto.Client.Dashboard
{
    partial class DashboardPanel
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
            this.lblDashboardSelect = new System.Windows.Forms.Label();
            this.pnlSelector = new System.Windows.Forms.Panel();
            this.cboDashboardSelect = new System.Windows.Forms.ComboBox();
            this.pnlDash = new System.Windows.Forms.Panel();
            this.pnlSelector.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDashboardSelect
            // 
            this.lblDashboardSelect.AutoSize = true;
            this.lblDashboardSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDashboardSelect.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblDashboardSelect.Location = new System.Drawing.Point(3, 5);
            this.lblDashboardSelect.Name = "lblDashboardSelect";
            this.lblDashboardSelect.Size = new System.Drawing.Size(125, 15);
            this.lblDashboardSelect.TabIndex = 1;
            this.lblDashboardSelect.Text = "Select Dashboard:";
            // 
            // pnlSelector
            // 
            this.pnlSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSelector.Controls.Add(this.cboDashboardSelect);
            this.pnlSelector.Controls.Add(this.lblDashboardSelect);
            this.pnlSelector.Location = new System.Drawing.Point(2, 2);
            this.pnlSelector.Name = "pnlSelector";
            this.pnlSelector.Size = new System.Drawing.Size(560, 28);
            this.pnlSelector.TabIndex = 2;
            this.pnlSelector.Visible = false;
            // 
            // cboDashboardSelect
            // 
            this.cboDashboardSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDashboardSelect.FormattingEnabled = true;
            this.cboDashboardSelect.Location = new System.Drawing.Point(134, 4);
            this.cboDashboardSelect.Name = "cboDashboardSelect";
            this.cboDashboardSelect.Size = new System.Drawing.Size(244, 21);
            this.cboDashboardSelect.TabIndex = 2;
            this.cboDashboardSelect.SelectedIndexChanged += new System.EventHandler(this.cboDashboardSelect_SelectedIndexChanged);
            // 
            // pnlDash
            // 
            this.pnlDash.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDash.Location = new System.Drawing.Point(3, 33);
            this.pnlDash.Name = "pnlDash";
            this.pnlDash.Size = new System.Drawing.Size(559, 338);
            this.pnlDash.TabIndex = 3;
            // 
            // DashboardPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlDash);
            this.Controls.Add(this.pnlSelector);
            this.Name = "DashboardPanel";
            this.Size = new System.Drawing.Size(568, 374);
            this.pnlSelector.ResumeLayout(false);
            this.pnlSelector.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblDashboardSelect;
        private System.Windows.Forms.Panel pnlSelector;
        private System.Windows.Forms.ComboBox cboDashboardSelect;
        private System.Windows.Forms.Panel pnlDash;
    }
}
