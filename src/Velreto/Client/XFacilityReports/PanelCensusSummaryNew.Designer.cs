namespace Velreto.Client.XFacilityReports
{
    partial class PanelCensusSummaryNew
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
            this.radChartCensus = new Telerik.WinControls.UI.RadChartView();
            this.dgvCensus = new System.Windows.Forms.DataGridView();
            this.lblTotal = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCensus)).BeginInit();
            this.SuspendLayout();
            // 
            // radChartCensus
            // 
            this.radChartCensus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radChartCensus.Name = "radChartCensus";
            this.radChartCensus.TabIndex = 0;
            // 
            // dgvCensus
            // 
            this.dgvCensus.AllowUserToAddRows = false;
            this.dgvCensus.AllowUserToDeleteRows = false;
            this.dgvCensus.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCensus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvCensus.Name = "dgvCensus";
            this.dgvCensus.ReadOnly = true;
            this.dgvCensus.RowHeadersVisible = false;
            this.dgvCensus.Size = new System.Drawing.Size(600, 160);
            this.dgvCensus.TabIndex = 1;
            // 
            // lblTotal
            // 
            this.lblTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(600, 24);
            this.lblTotal.TabIndex = 2;
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PanelCensusSummaryNew
            // 
            this.Controls.Add(this.radChartCensus);
            this.Controls.Add(this.dgvCensus);
            this.Controls.Add(this.lblTotal);
            this.Name = "PanelCensusSummaryNew";
            this.Size = new System.Drawing.Size(600, 500);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCensus)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadChartView radChartCensus;
        private System.Windows.Forms.DataGridView dgvCensus;
        private System.Windows.Forms.Label lblTotal;
    }
}
