namespace Velreto.Client.XFacilityReports
{
    partial class PanelExecutiveSummary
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

        private void InitializeComponent()
        {
            this.radChartCompare = new Telerik.WinControls.UI.RadChartView();
            this.dgvCompare = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCompare)).BeginInit();
            this.SuspendLayout();
            // 
            // radChartCompare
            // 
            this.radChartCompare.ChartElement.GradientStyle = Telerik.WinControls.GradientStyles.Linear;
            this.radChartCompare.ChartElement.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
            this.radChartCompare.ChartElement.BackColor2 = System.Drawing.Color.White;
            this.radChartCompare.ChartElement.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
            this.radChartCompare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radChartCompare.Name = "radChartCompare";
            this.radChartCompare.TabIndex = 0;
            // 
            // dgvCompare
            // 
            this.dgvCompare.AllowUserToAddRows = false;
            this.dgvCompare.AllowUserToDeleteRows = false;
            this.dgvCompare.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCompare.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvCompare.Name = "dgvCompare";
            this.dgvCompare.ReadOnly = true;
            this.dgvCompare.RowHeadersVisible = false;
            this.dgvCompare.Size = new System.Drawing.Size(600, 140);
            this.dgvCompare.TabIndex = 1;
            // 
            // PanelExecutiveSummary
            // 
            this.Controls.Add(this.radChartCompare);
            this.Controls.Add(this.dgvCompare);
            this.Name = "PanelExecutiveSummary";
            this.Size = new System.Drawing.Size(600, 500);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCompare)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadChartView radChartCompare;
        private System.Windows.Forms.DataGridView dgvCompare;
    }
}
