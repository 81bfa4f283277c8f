namespace Velreto.Client.XFacilityReports
{
    partial class PanelBillingSummaryNew
    {
        // The fields and Dispose stand in PanelBillingSummaryNew.cs.
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.radChartBilledUnbilled = new Telerik.WinControls.UI.RadChartView();
            this.radChartBilledAncillary = new Telerik.WinControls.UI.RadChartView();
            this.radChartDaysSummary = new Telerik.WinControls.UI.RadChartView();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.radChartBilledUnbilled, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.radChartBilledAncillary, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.radChartDaysSummary, 0, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.radChartDaysSummary, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 600);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // radChartBilledUnbilled
            // 
            this.radChartBilledUnbilled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radChartBilledUnbilled.Name = "radChartBilledUnbilled";
            this.radChartBilledUnbilled.TabIndex = 0;
            this.radChartBilledUnbilled.ContextMenuOpening += new Telerik.WinControls.UI.ChartViewContextMenuOpeningEventHandler(this.radChartBilledUnbilled_ContextMenuOpening);
            // 
            // radChartBilledAncillary
            // 
            this.radChartBilledAncillary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radChartBilledAncillary.Name = "radChartBilledAncillary";
            this.radChartBilledAncillary.TabIndex = 1;
            this.radChartBilledAncillary.ContextMenuOpening += new Telerik.WinControls.UI.ChartViewContextMenuOpeningEventHandler(this.radChartBilledUnbilled_ContextMenuOpening);
            // 
            // radChartDaysSummary
            // 
            this.radChartDaysSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radChartDaysSummary.Name = "radChartDaysSummary";
            this.radChartDaysSummary.TabIndex = 2;
            this.radChartDaysSummary.ContextMenuOpening += new Telerik.WinControls.UI.ChartViewContextMenuOpeningEventHandler(this.radChartBilledUnbilled_ContextMenuOpening);
            // 
            // PanelBillingSummaryNew
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PanelBillingSummaryNew";
            this.Size = new System.Drawing.Size(800, 600);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
