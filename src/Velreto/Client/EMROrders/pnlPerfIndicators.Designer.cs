namespace Velreto.Client.EMROrders
{
    partial class pnlPerfIndicators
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
            this.tabPerfIndicators = new System.Windows.Forms.TabControl();
            this.tabPerformanceIndicators = new System.Windows.Forms.TabPage();
            this.pnlTaskDashboard1 = new Velreto.Client.EMROrders.pnlTaskDashboard();
            this.tabResidentDetails = new System.Windows.Forms.TabPage();
            this.pnlResidentTasks1 = new Velreto.Client.EMROrders.pnlResidentTasks();
            this.tabUserDetails = new System.Windows.Forms.TabPage();
            this.pnlUserDetails1 = new Velreto.Client.EMROrders.pnlUserDetails();
            this.tabPerfIndicators.SuspendLayout();
            this.tabPerformanceIndicators.SuspendLayout();
            this.tabResidentDetails.SuspendLayout();
            this.tabUserDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPerfIndicators
            // 
            this.tabPerfIndicators.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabPerfIndicators.Controls.Add(this.tabPerformanceIndicators);
            this.tabPerfIndicators.Controls.Add(this.tabResidentDetails);
            this.tabPerfIndicators.Controls.Add(this.tabUserDetails);
            this.tabPerfIndicators.Location = new System.Drawing.Point(0, 0);
            this.tabPerfIndicators.Name = "tabPerfIndicators";
            this.tabPerfIndicators.SelectedIndex = 0;
            this.tabPerfIndicators.Size = new System.Drawing.Size(550, 550);
            this.tabPerfIndicators.TabIndex = 0;
            // 
            // tabPerformanceIndicators
            // 
            this.tabPerformanceIndicators.Controls.Add(this.pnlTaskDashboard1);
            this.tabPerformanceIndicators.Location = new System.Drawing.Point(4, 22);
            this.tabPerformanceIndicators.Name = "tabPerformanceIndicators";
            this.tabPerformanceIndicators.Padding = new System.Windows.Forms.Padding(3);
            this.tabPerformanceIndicators.Size = new System.Drawing.Size(542, 524);
            this.tabPerformanceIndicators.TabIndex = 0;
            this.tabPerformanceIndicators.Text = "Total Tasks";
            this.tabPerformanceIndicators.UseVisualStyleBackColor = true;
            // 
            // pnlTaskDashboard1
            // 
            this.pnlTaskDashboard1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTaskDashboard1.BackColor = System.Drawing.Color.White;
            this.pnlTaskDashboard1.Location = new System.Drawing.Point(0, 0);
            this.pnlTaskDashboard1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTaskDashboard1.Name = "pnlTaskDashboard1";
            this.pnlTaskDashboard1.Size = new System.Drawing.Size(539, 524);
            this.pnlTaskDashboard1.TabIndex = 0;
            // 
            // tabResidentDetails
            // 
            this.tabResidentDetails.Controls.Add(this.pnlResidentTasks1);
            this.tabResidentDetails.Location = new System.Drawing.Point(4, 22);
            this.tabResidentDetails.Name = "tabResidentDetails";
            this.tabResidentDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tabResidentDetails.Size = new System.Drawing.Size(542, 524);
            this.tabResidentDetails.TabIndex = 1;
            this.tabResidentDetails.Text = "Resident Details";
            this.tabResidentDetails.UseVisualStyleBackColor = true;
            // 
            // pnlResidentTasks1
            // 
            this.pnlResidentTasks1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlResidentTasks1.Location = new System.Drawing.Point(0, 0);
            this.pnlResidentTasks1.Name = "pnlResidentTasks1";
            this.pnlResidentTasks1.Size = new System.Drawing.Size(543, 514);
            this.pnlResidentTasks1.TabIndex = 0;
            // 
            // tabUserDetails
            // 
            this.tabUserDetails.Controls.Add(this.pnlUserDetails1);
            this.tabUserDetails.Location = new System.Drawing.Point(4, 22);
            this.tabUserDetails.Name = "tabUserDetails";
            this.tabUserDetails.Size = new System.Drawing.Size(542, 524);
            this.tabUserDetails.TabIndex = 2;
            this.tabUserDetails.Text = "User Details";
            this.tabUserDetails.UseVisualStyleBackColor = true;
            // 
            // pnlUserDetails1
            // 
            this.pnlUserDetails1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlUserDetails1.BackColor = System.Drawing.Color.White;
            this.pnlUserDetails1.Location = new System.Drawing.Point(0, 0);
            this.pnlUserDetails1.Name = "pnlUserDetails1";
            this.pnlUserDetails1.Size = new System.Drawing.Size(539, 524);
            this.pnlUserDetails1.TabIndex = 0;
            this.pnlUserDetails1.Load += new System.EventHandler(this.pnlUserDetails1_Load);
            // 
            // pnlPerfIndicators
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabPerfIndicators);
            this.Name = "pnlPerfIndicators";
            this.Size = new System.Drawing.Size(550, 550);
            this.tabPerfIndicators.ResumeLayout(false);
            this.tabPerformanceIndicators.ResumeLayout(false);
            this.tabResidentDetails.ResumeLayout(false);
            this.tabUserDetails.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabPerfIndicators;
        private System.Windows.Forms.TabPage tabPerformanceIndicators;
        private pnlTaskDashboard pnlTaskDashboard1;
        private System.Windows.Forms.TabPage tabResidentDetails;
        private System.Windows.Forms.TabPage tabUserDetails;
        private pnlResidentTasks pnlResidentTasks1;
        private pnlUserDetails pnlUserDetails1;
    }
}
