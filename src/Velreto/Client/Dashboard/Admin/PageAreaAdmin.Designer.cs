namespace Velreto.Client.Dashboard.Admin
{
    partial class PageAreaAdmin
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.chart = new Velreto.Client.Charting.ChartControlBase();
            this.editControls = new CellEditControls();
            this.SuspendLayout();
            // 
            // chart
            // 
            this.chart.AdminMode = false;
            this.chart.AllowDrilldown = true;
            this.chart.Description = null;
            this.chart.DisplayName = null;
            this.chart.Filter = "";
            this.chart.ID = 0;
            this.chart.Location = new System.Drawing.Point(0, 0);
            this.chart.Name = "chart";
            this.chart.RecordStatus = 0;
            this.chart.Size = new System.Drawing.Size(291, 233);
            this.chart.TabIndex = 1;
            // 
            // editControls
            // 
            this.editControls.BackColor = System.Drawing.Color.Transparent;
            this.editControls.Chart = null;
            this.editControls.Dock = System.Windows.Forms.DockStyle.Right;
            this.editControls.Location = new System.Drawing.Point(297, 0);
            this.editControls.Name = "editControls";
            this.editControls.Size = new System.Drawing.Size(26, 233);
            this.editControls.TabIndex = 0;
            // 
            // PageAreaAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.chart);
            this.Controls.Add(this.editControls);
            this.Name = "PageAreaAdmin";
            this.Size = new System.Drawing.Size(323, 233);
            this.ResumeLayout(false);

        }

        #endregion

        private CellEditControls editControls;
    }
}
