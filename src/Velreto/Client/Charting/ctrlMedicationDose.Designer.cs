namespace Velreto.Client.Charting
{
    partial class ctrlMedicationDose
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.gaugeContainer1 = new Dundas.Gauges.WinControl.GaugeContainer();
            Dundas.Gauges.WinControl.LinearGauge linearGauge1 = new Dundas.Gauges.WinControl.LinearGauge();
            Dundas.Gauges.WinControl.LinearPointer linearPointer1 = new Dundas.Gauges.WinControl.LinearPointer();
            Dundas.Gauges.WinControl.LinearRange linearRange1 = new Dundas.Gauges.WinControl.LinearRange();
            Dundas.Gauges.WinControl.LinearScale linearScale1 = new Dundas.Gauges.WinControl.LinearScale();
            Dundas.Gauges.WinControl.InputValue inputValue1 = new Dundas.Gauges.WinControl.InputValue();
            ((System.ComponentModel.ISupportInitialize)( this.gaugeContainer1 )).BeginInit();
            this.SuspendLayout();
            // 
            // gaugeContainer1
            // 
            this.gaugeContainer1.BackFrame.BackColor = System.Drawing.Color.Black;
            this.gaugeContainer1.BackFrame.BackGradientEndColor = System.Drawing.Color.FromArgb( ( (int)( (byte)( 126 ) ) ) , ( (int)( (byte)( 126 ) ) ) , ( (int)( (byte)( 126 ) ) ) );
            this.gaugeContainer1.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.TopBottom;
            this.gaugeContainer1.BackFrame.FrameColor = System.Drawing.Color.Gray;
            this.gaugeContainer1.BackFrame.FrameGradientEndColor = System.Drawing.Color.Black;
            this.gaugeContainer1.BackFrame.FrameWidth = 5F;
            this.gaugeContainer1.BackFrame.FrameShape = Dundas.Gauges.WinControl.BackFrameShape.Rectangular;
            this.gaugeContainer1.BackFrame.FrameStyle = Dundas.Gauges.WinControl.BackFrameStyle.None;
            // 
            // linearGauge1
            // 
            linearGauge1.BackFrame.BackColor = System.Drawing.Color.Black;
            linearGauge1.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.TopBottom;
            linearGauge1.BackFrame.FrameColor = System.Drawing.Color.Gray;
            linearGauge1.BackFrame.FrameGradientEndColor = System.Drawing.Color.Black;
            linearGauge1.BackFrame.FrameGradientType = Dundas.Gauges.WinControl.GradientType.TopBottom;
            linearGauge1.BackFrame.FrameWidth = 5F;
            linearGauge1.BackFrame.FrameShape = Dundas.Gauges.WinControl.BackFrameShape.RoundedRectangular;
            linearGauge1.BackFrame.FrameStyle = Dundas.Gauges.WinControl.BackFrameStyle.Edge;
            linearGauge1.Location.X = 0F;
            linearGauge1.Location.Y = 0F;
            linearGauge1.Name = "Default";
            linearGauge1.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Auto;
            // 
            // linearPointer1
            // 
            linearPointer1.DistanceFromScale = 6F;
            linearPointer1.Name = "Default";
            linearPointer1.ThermometerBackColor = System.Drawing.Color.Empty;
            linearPointer1.ThermometerBackGradientEndColor = System.Drawing.Color.Empty;
            linearGauge1.Pointers.Add( linearPointer1 );
            // 
            // linearRange1
            // 
            linearRange1.FillGradientEndColor = System.Drawing.Color.Lime;
            linearRange1.Name = "Default";
            linearRange1.Placement = Dundas.Gauges.WinControl.Placement.Inside;
            linearGauge1.Ranges.Add( linearRange1 );
            linearScale1.BorderWidth = 1;
            linearScale1.FillColor = System.Drawing.Color.Transparent;
            linearScale1.FillGradientEndColor = System.Drawing.Color.Black;
            linearScale1.FillGradientType = Dundas.Gauges.WinControl.GradientType.TopBottom;
            linearScale1.LabelStyle.TextColor = System.Drawing.Color.White;
            linearScale1.MajorTickMark.FillColor = System.Drawing.Color.White;
            linearScale1.MinorTickMark.FillColor = System.Drawing.Color.White;
            linearScale1.MinorTickMark.Width = 2F;
            linearScale1.Name = "Default";
            linearScale1.Width = 0F;
            linearGauge1.Scales.Add( linearScale1 );
            linearGauge1.Size.Height = 100F;
            linearGauge1.Size.Width = 100F;
            this.gaugeContainer1.LinearGauges.Add( linearGauge1 );
            this.gaugeContainer1.Location = new System.Drawing.Point( 3 , 3 );
            this.gaugeContainer1.Name = "gaugeContainer1";
            this.gaugeContainer1.Size = new System.Drawing.Size( 202 , 80 );
            this.gaugeContainer1.TabIndex = 0;
            inputValue1.Name = "Default";
            this.gaugeContainer1.Values.Add( inputValue1 );
            this.gaugeContainer1.MouseClick += new System.Windows.Forms.MouseEventHandler( this.gaugeContainer1_MouseClick );
            this.gaugeContainer1.PointerPositionChange += new Dundas.Gauges.WinControl.PointerPositionChangeEvent( this.gaugeContainer1_PointerPositionChange );
            // 
            // ctrlMedicationDose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F , 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.gaugeContainer1 );
            this.Name = "ctrlMedicationDose";
            this.Size = new System.Drawing.Size( 207 , 86 );
            this.Resize += new System.EventHandler( this.ctrlMedicationDose_Resize );
            ( (System.ComponentModel.ISupportInitialize)( this.gaugeContainer1 ) ).EndInit();
            this.ResumeLayout( false );

		}

		#endregion

		private Dundas.Gauges.WinControl.GaugeContainer gaugeContainer1;

    }
}
