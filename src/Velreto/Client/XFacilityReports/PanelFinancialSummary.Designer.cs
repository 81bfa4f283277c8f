namespace Velreto.Client.XFacilityReports
{
    partial class PanelFinancialSummary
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
            Dundas.Charting.WinControl.ChartArea chartArea1 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend1 = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series1 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Title title1 = new Dundas.Charting.WinControl.Title();
            Dundas.Charting.WinControl.ChartArea chartArea2 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend2 = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series2 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Title title2 = new Dundas.Charting.WinControl.Title();
            Dundas.Charting.WinControl.ChartArea chartArea3 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend3 = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series3 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Series series4 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Title title3 = new Dundas.Charting.WinControl.Title();
            Dundas.Charting.WinControl.ChartArea chartArea4 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend4 = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series5 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Title title4 = new Dundas.Charting.WinControl.Title();
            Dundas.Charting.WinControl.ChartArea chartArea5 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend5 = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series6 = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Title title5 = new Dundas.Charting.WinControl.Title();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chtBilledCounts = new Dundas.Charting.WinControl.Chart();
            this.chtUnbilledCount = new Dundas.Charting.WinControl.Chart();
            this.chtPayorAging = new Dundas.Charting.WinControl.Chart();
            this.chtTotalAging = new Dundas.Charting.WinControl.Chart();
            this.chtTotalPayments = new Dundas.Charting.WinControl.Chart();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chtBilledCounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chtUnbilledCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chtPayorAging)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chtTotalAging)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chtTotalPayments)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(586, 176);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Days by Payor";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.chtBilledCounts, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chtUnbilledCount, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(574, 151);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // chtBilledCounts
            // 
            this.chtBilledCounts.BackColor = System.Drawing.SystemColors.Window;
            this.chtBilledCounts.BorderSkin.FrameBackColor = System.Drawing.SystemColors.Window;
            this.chtBilledCounts.BorderSkin.FrameBackGradientEndColor = System.Drawing.SystemColors.Window;
            this.chtBilledCounts.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            chartArea1.Area3DStyle.Enable3D = true;
            chartArea1.Area3DStyle.RightAngleAxes = false;
            chartArea1.Area3DStyle.WallWidth = 4;
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.BorderColor = System.Drawing.Color.Transparent;
            chartArea1.BorderStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            chartArea1.Name = "Default";
            this.chtBilledCounts.ChartAreas.Add(chartArea1);
            this.chtBilledCounts.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.BackColor = System.Drawing.Color.White;
            legend1.BorderColor = System.Drawing.Color.Black;
            legend1.BorderWidth = 0;
            legend1.Docking = Dundas.Charting.WinControl.LegendDocking.Bottom;
            legend1.DockInsideChartArea = false;
            legend1.Name = "Default";
            this.chtBilledCounts.Legends.Add(legend1);
            this.chtBilledCounts.Location = new System.Drawing.Point(0, 0);
            this.chtBilledCounts.Margin = new System.Windows.Forms.Padding(0);
            this.chtBilledCounts.Name = "chtBilledCounts";
            this.chtBilledCounts.Palette = Dundas.Charting.WinControl.ChartColorPalette.SemiTransparent;
            series1.BorderColor = System.Drawing.Color.Black;
            series1.BorderWidth = 0;
            series1.ChartType = "Pie";
            series1.LabelFormat = "P1";
            series1.Name = "Default";
            series1.ShowLabelAsValue = true;
            this.chtBilledCounts.Series.Add(series1);
            this.chtBilledCounts.Size = new System.Drawing.Size(287, 151);
            this.chtBilledCounts.TabIndex = 0;
            this.chtBilledCounts.Text = "chart1";
            title1.Alignment = System.Drawing.ContentAlignment.TopCenter;
            title1.BorderWidth = 0;
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.Name = "Billed";
            title1.Text = "Billed";
            this.chtBilledCounts.Titles.Add(title1);
            // 
            // chtUnbilledCount
            // 
            this.chtUnbilledCount.BackColor = System.Drawing.SystemColors.Window;
            this.chtUnbilledCount.BorderLineColor = System.Drawing.Color.Transparent;
            this.chtUnbilledCount.BorderSkin.FrameBackColor = System.Drawing.SystemColors.Window;
            this.chtUnbilledCount.BorderSkin.FrameBackGradientEndColor = System.Drawing.SystemColors.Window;
            this.chtUnbilledCount.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            chartArea2.BackColor = System.Drawing.Color.Transparent;
            chartArea2.BorderColor = System.Drawing.Color.Transparent;
            chartArea2.BorderStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            chartArea2.CursorY.SelectionColor = System.Drawing.Color.Transparent;
            chartArea2.Name = "Default";
            chartArea2.ShadowColor = System.Drawing.Color.White;
            this.chtUnbilledCount.ChartAreas.Add(chartArea2);
            this.chtUnbilledCount.Dock = System.Windows.Forms.DockStyle.Fill;
            legend2.Alignment = System.Drawing.StringAlignment.Center;
            legend2.BackColor = System.Drawing.Color.White;
            legend2.BorderColor = System.Drawing.Color.Black;
            legend2.Name = "Default";
            this.chtUnbilledCount.Legends.Add(legend2);
            this.chtUnbilledCount.Location = new System.Drawing.Point(287, 0);
            this.chtUnbilledCount.Margin = new System.Windows.Forms.Padding(0);
            this.chtUnbilledCount.Name = "chtUnbilledCount";
            this.chtUnbilledCount.Palette = Dundas.Charting.WinControl.ChartColorPalette.SemiTransparent;
            series2.BorderColor = System.Drawing.Color.Black;
            series2.ChartType = "Pie";
            series2.LabelFormat = "P1";
            series2.Name = "Default";
            series2.ShowLabelAsValue = true;
            this.chtUnbilledCount.Series.Add(series2);
            this.chtUnbilledCount.Size = new System.Drawing.Size(287, 151);
            this.chtUnbilledCount.TabIndex = 1;
            this.chtUnbilledCount.Text = "chart1";
            title2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title2.Name = "Unbilled";
            title2.Text = "Unbilled";
            this.chtUnbilledCount.Titles.Add(title2);
            // 
            // chtPayorAging
            // 
            this.chtPayorAging.BackColor = System.Drawing.SystemColors.Window;
            this.chtPayorAging.BorderLineColor = System.Drawing.Color.Black;
            this.chtPayorAging.BorderSkin.FrameBackColor = System.Drawing.SystemColors.Window;
            this.chtPayorAging.BorderSkin.FrameBackGradientEndColor = System.Drawing.SystemColors.Window;
            this.chtPayorAging.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            chartArea3.AxisY.LabelStyle.Format = "C";
            chartArea3.BackColor = System.Drawing.Color.Transparent;
            chartArea3.BorderColor = System.Drawing.Color.Transparent;
            chartArea3.BorderStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            chartArea3.Name = "Default";
            this.chtPayorAging.ChartAreas.Add(chartArea3);
            this.chtPayorAging.Dock = System.Windows.Forms.DockStyle.Fill;
            legend3.BackColor = System.Drawing.Color.White;
            legend3.BorderColor = System.Drawing.Color.Black;
            legend3.Name = "Default";
            this.chtPayorAging.Legends.Add(legend3);
            this.chtPayorAging.Location = new System.Drawing.Point(3, 185);
            this.chtPayorAging.Name = "chtPayorAging";
            this.chtPayorAging.Palette = Dundas.Charting.WinControl.ChartColorPalette.SemiTransparent;
            series3.BorderColor = System.Drawing.Color.Black;
            series3.CustomAttributes = "PointWidth=0.4";
            series3.Name = "Series1";
            series3.ShowLabelAsValue = true;
            series4.BorderColor = System.Drawing.Color.Black;
            series4.CustomAttributes = "PointWidth=0.4";
            series4.Name = "Series2";
            series4.ShowLabelAsValue = true;
            this.chtPayorAging.Series.Add(series3);
            this.chtPayorAging.Series.Add(series4);
            this.chtPayorAging.Size = new System.Drawing.Size(586, 176);
            this.chtPayorAging.TabIndex = 2;
            this.chtPayorAging.Text = "chart1";
            title3.Name = "Default Title";
            title3.Text = "Aging by Payor";
            this.chtPayorAging.Titles.Add(title3);
            // 
            // chtTotalAging
            // 
            this.chtTotalAging.BackColor = System.Drawing.SystemColors.Window;
            this.chtTotalAging.BorderLineColor = System.Drawing.Color.Black;
            this.chtTotalAging.BorderSkin.FrameBackColor = System.Drawing.SystemColors.Window;
            this.chtTotalAging.BorderSkin.FrameBackGradientEndColor = System.Drawing.SystemColors.Window;
            this.chtTotalAging.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            chartArea4.AxisY.LabelStyle.Format = "C";
            chartArea4.BackColor = System.Drawing.Color.Transparent;
            chartArea4.BorderColor = System.Drawing.Color.Transparent;
            chartArea4.BorderStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            chartArea4.Name = "Default";
            this.chtTotalAging.ChartAreas.Add(chartArea4);
            this.chtTotalAging.Dock = System.Windows.Forms.DockStyle.Fill;
            legend4.BackColor = System.Drawing.Color.White;
            legend4.BorderColor = System.Drawing.Color.Black;
            legend4.Enabled = false;
            legend4.Name = "Default";
            this.chtTotalAging.Legends.Add(legend4);
            this.chtTotalAging.Location = new System.Drawing.Point(3, 367);
            this.chtTotalAging.Name = "chtTotalAging";
            this.chtTotalAging.Palette = Dundas.Charting.WinControl.ChartColorPalette.SemiTransparent;
            series5.BorderColor = System.Drawing.Color.Black;
            series5.CustomAttributes = "PointWidth=0.4";
            series5.Name = "Default";
            series5.ShowLabelAsValue = true;
            this.chtTotalAging.Series.Add(series5);
            this.chtTotalAging.Size = new System.Drawing.Size(586, 176);
            this.chtTotalAging.TabIndex = 3;
            this.chtTotalAging.Text = "chart2";
            title4.Name = "Default Title";
            title4.Text = "Total Facility Aging";
            this.chtTotalAging.Titles.Add(title4);
            // 
            // chtTotalPayments
            // 
            this.chtTotalPayments.BackColor = System.Drawing.SystemColors.Window;
            this.chtTotalPayments.BorderLineColor = System.Drawing.Color.Black;
            this.chtTotalPayments.BorderSkin.FrameBackColor = System.Drawing.SystemColors.Window;
            this.chtTotalPayments.BorderSkin.FrameBackGradientEndColor = System.Drawing.SystemColors.Window;
            this.chtTotalPayments.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            chartArea5.AxisY.LabelStyle.Format = "C";
            chartArea5.BackColor = System.Drawing.Color.Transparent;
            chartArea5.BorderColor = System.Drawing.Color.Transparent;
            chartArea5.BorderStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            chartArea5.Name = "Default";
            this.chtTotalPayments.ChartAreas.Add(chartArea5);
            this.chtTotalPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            legend5.BackColor = System.Drawing.Color.White;
            legend5.BorderColor = System.Drawing.Color.Black;
            legend5.Enabled = false;
            legend5.Name = "Default";
            this.chtTotalPayments.Legends.Add(legend5);
            this.chtTotalPayments.Location = new System.Drawing.Point(3, 549);
            this.chtTotalPayments.Name = "chtTotalPayments";
            this.chtTotalPayments.Palette = Dundas.Charting.WinControl.ChartColorPalette.SemiTransparent;
            series6.BorderColor = System.Drawing.Color.Black;
            series6.CustomAttributes = "PointWidth=0.4";
            series6.Name = "Default";
            series6.ShowLabelAsValue = true;
            this.chtTotalPayments.Series.Add(series6);
            this.chtTotalPayments.Size = new System.Drawing.Size(586, 179);
            this.chtTotalPayments.TabIndex = 4;
            this.chtTotalPayments.Text = "chart3";
            title5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title5.Name = "Default Title";
            title5.Text = "Total Payments Posted by Payor";
            this.chtTotalPayments.Titles.Add(title5);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.chtTotalPayments, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.chtTotalAging, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.chtPayorAging, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(592, 731);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // PanelFinancialSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "PanelFinancialSummary";
            this.Size = new System.Drawing.Size(592, 731);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chtBilledCounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chtUnbilledCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chtPayorAging)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chtTotalAging)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chtTotalPayments)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Dundas.Charting.WinControl.Chart chtBilledCounts;
        private Dundas.Charting.WinControl.Chart chtUnbilledCount;
        private Dundas.Charting.WinControl.Chart chtPayorAging;
        private Dundas.Charting.WinControl.Chart chtTotalAging;
        private Dundas.Charting.WinControl.Chart chtTotalPayments;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
