/*
 * A WinForms user control that draws doses on one linear gauge: a band for the acceptable range, a
 * red marker for the calculated dose, an optional draggable marker for the prescribed dose and one
 * marker per optional dose. Callers rebuild the gauge through ResetRangeAdjust or ResetRange,
 * which differ only in how they derive the scale and band. Each rebuild clears the pointers, sets
 * the scale, re-adds the markers and then shows or hides the gauge. Clicks on a pointer and drags
 * of the prescribed marker are reported through OnUpdateValue, and the shared bReset flag mutes
 * drag reports while a rebuild runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;

namespace Velreto.Client.Charting
{
    public partial class ctrlMedicationDose : UserControl
    {
        public ctrlMedicationDose()
        {
            InitializeComponent();

            // The gauge stays hidden until a reset call finds a usable range.
            gaugeContainer1.Visible = false;
        }

        private void ctrlMedicationDose_Resize( object sender , EventArgs e )
        {
            // The gauge sits at (3,3), so shrinking it by 5 pixels keeps it inside the control on
            // every resize.
            gaugeContainer1.Size = new Size( Width - 5 , Height - 5 );
        }

        /// <summary>
        /// The bool passed to UpdateValueEventArgs is true when the value comes from a click and
        /// false when it comes from dragging a pointer.
        /// </summary>
        public delegate void UpdateValueEventHandler( object ctrlMedicationDose,UpdateValueEventArgs UpdateArgs );
        public event UpdateValueEventHandler OnUpdateValue;

        /// <summary>
        /// Stays true for the length of a reset, so gaugeContainer1_PointerPositionChange ignores
        /// any position change raised while pointers are rebuilt.
        /// </summary>
        private bool bReset = false;
        /// <summary>
        /// 面板重新设定范围刻度
        /// </summary>
        /// <param name="RangeLow">最低剂量</param>
        /// <param name="RangeHigh">最高剂量</param>
        /// <param name="CalcDoseAmount">计算剂量</param>
        /// <param name="OptionalDose">可选剂量</param>
        /// <param name="SelectedDose">已开出剂量</param>
        public void ResetRangeAdjust( decimal RangeLow , decimal RangeHigh , decimal CalcDoseAmount , double[] OptionalDose , decimal SelectedDose ) {
            // The scale is rounded outward, while the green band uses the exact RangeLow and
            // RangeHigh.
            bReset = true;
            gaugeContainer1.LinearGauges[0].Pointers.Clear();
            decimal Low = Math.Floor( Convert.ToDecimal( RangeLow ) );
            // CalcDoseAmount can only raise the top of the scale. Example: RangeLow 2.5, RangeHigh
            // 7.2, CalcDoseAmount 8.3 gives Low 2 and High 9.
            decimal High = CalcDoseAmount > RangeHigh ? Math.Ceiling( Convert.ToDecimal( CalcDoseAmount ) ) : Math.Ceiling( Convert.ToDecimal( RangeHigh ) );

            // When the bounds collapse (for example 5, 5, 5 gives Low 5 and High 5), no markers
            // are added and the gauge is hidden.
            if ( Low < High ) {
                // A SelectedDose of zero or less means no prescribed dose. A positive one widens
                // the scale so its marker stays on it.
                if ( SelectedDose > 0 ) {
                    if ( Convert.ToDecimal( SelectedDose ) < Low ) {
                        Low = Convert.ToDecimal( SelectedDose );
                    }
                    if ( Convert.ToDecimal( SelectedDose ) > High ) {
                        High = Convert.ToDecimal( SelectedDose );
                    }

                }

                // Minimum is dropped to -1 first, so a Minimum left from an earlier call is never
                // above the new Maximum when that is assigned. The real Minimum is set afterwards.
                gaugeContainer1.LinearGauges[0].Scales[0].Minimum = -1;
                gaugeContainer1.LinearGauges[0].Scales[0].Maximum = Convert.ToDouble( High );
                gaugeContainer1.LinearGauges[0].Scales[0].Minimum = Convert.ToDouble( Low );
                gaugeContainer1.LinearGauges[0].Ranges[0].StartValue = Convert.ToDouble( RangeLow );
                gaugeContainer1.LinearGauges[0].Ranges[0].EndValue = Convert.ToDouble( RangeHigh );


                LinearPointer newPointer0 = new LinearPointer();
                newPointer0.Type = LinearPointerType.Marker;
                newPointer0.FillColor = Color.Red;
                newPointer0.Placement = Placement.Cross;
                newPointer0.Value = Convert.ToDouble( CalcDoseAmount );
                newPointer0.ToolTip = CalcDoseAmount.ToString( "0.######" );
                gaugeContainer1.LinearGauges[0].Pointers.Add( newPointer0 );
                // The prescribed marker is green when it lies inside the band, bounds included,
                // and yellow otherwise. It is the only marker made draggable here.
                if ( SelectedDose > 0 ) {
                    LinearPointer newPointer3 = new LinearPointer();
                    newPointer3.Type = LinearPointerType.Marker;
                    newPointer3.FillGradientType = GradientType.None;
                    if ( Convert.ToDouble( SelectedDose ) <= gaugeContainer1.LinearGauges[0].Ranges[0].EndValue &&
                        Convert.ToDouble( SelectedDose ) >= gaugeContainer1.LinearGauges[0].Ranges[0].StartValue ) {
                        newPointer3.FillColor = Color.Green;
                    } else {
                        newPointer3.FillColor = Color.Yellow;
                    }
                    newPointer3.Placement = Placement.Outside;
                    newPointer3.Value = Convert.ToDouble( SelectedDose );
                    newPointer3.ToolTip = SelectedDose.ToString( "0.######" );
                    newPointer3.Interactive = true;
                    newPointer3.SnappingEnabled = true;
                    // The snap step is one decimal place finer than SelectedDose, except for whole
                    // doses above 10. Examples: 12 snaps by 1, 5 by 0.1, 2.5 by 0.01, 0.25 by
                    // 0.001 and 0.125 by 0.0001.
                    if ( SelectedDose > 10 && SelectedDose % 1 == 0 ) {
                        newPointer3.SnappingInterval = 1;
                    } else if ( SelectedDose % 1 == 0 ) {
                        newPointer3.SnappingInterval = 0.1;
                    } else if ( SelectedDose % 0.1M == 0 ) {
                        newPointer3.SnappingInterval = 0.01;
                    } else if ( SelectedDose % 0.01M == 0 ) {
                        newPointer3.SnappingInterval = 0.001;
                    } else {
                        newPointer3.SnappingInterval = 0.0001;
                    }

                    gaugeContainer1.LinearGauges[0].Pointers.Add( newPointer3 );
                }
                // OptionalDose must not be null; an empty array adds no markers. Each optional
                // dose is fuchsia inside the band and powder blue outside it, and it is drawn 10
                // units from the scale.
                for ( int i = 0 ; i < OptionalDose.GetLength( 0 ) ; i++ ) {
                    LinearPointer newPointer = new LinearPointer();
                    newPointer.Type = LinearPointerType.Marker;
                    newPointer.FillGradientType = GradientType.None;
                    if ( OptionalDose[i] <= gaugeContainer1.LinearGauges[0].Ranges[0].EndValue &&
                        OptionalDose[i] >= gaugeContainer1.LinearGauges[0].Ranges[0].StartValue ) {
                        newPointer.FillColor = Color.Fuchsia;
                    } else {
                        newPointer.FillColor = Color.PowderBlue;
                    }
                    newPointer.Placement = Placement.Cross;
                    newPointer.DistanceFromScale = 10f;
                    newPointer.Value = OptionalDose[i];
                    newPointer.ToolTip = OptionalDose[i].ToString( "0.######" );
                    gaugeContainer1.LinearGauges[0].Pointers.Add( newPointer );
                }
                this.gaugeContainer1.Visible = true;
            } else {
                this.gaugeContainer1.Visible = false;
            }
            // Drag reports resume only after every pointer has been added.
            bReset = false;
        }

        /// <summary>
        /// 面板重新设定范围刻度
        /// </summary>
        /// <param name="VariationLow">最低波动值</param>
        /// <param name="VariationHigh">最高波动值</param>
        /// <param name="CalcDoseAmount">计算剂量</param>
        /// <param name="OptionalDose">可选剂量</param>
        /// <param name="SelectedDose">已开出剂量</param>
        public void ResetRange( decimal VariationLow , decimal VariationHigh , decimal CalcDoseAmount , double[] OptionalDose , decimal SelectedDose ) {
            // The scale spans the calculated dose plus or minus twice each variation, and the band
            // spans plus or minus one variation.
            bReset = true;
            gaugeContainer1.LinearGauges[0].Pointers.Clear();
            // Convert.ToInt32 rounds half to even, and Low is clamped at 0. Example:
            // CalcDoseAmount 10, VariationLow 1.5, VariationHigh 2 gives a scale of 7 to 14 and a
            // band of 8.5 to 12. With CalcDoseAmount 0.2 and both variations 0.1, Low is 0 and
            // High rounds to 0, so the gauge is hidden.
            decimal Low = CalcDoseAmount - VariationLow * 2 > 0 ? Convert.ToDecimal( Convert.ToInt32( CalcDoseAmount - VariationLow * 2 ) ) : 0;
            decimal High = Convert.ToDecimal( Convert.ToInt32( CalcDoseAmount + VariationHigh * 2 ) );

            if ( Low < High ) {
                if ( SelectedDose > 0 ) {
                    if ( Convert.ToDecimal( SelectedDose ) < Low ) {
                        Low = Convert.ToDecimal( SelectedDose );
                    }
                    if ( Convert.ToDecimal( SelectedDose ) > High ) {
                        High = Convert.ToDecimal( SelectedDose );
                    }

                }

                gaugeContainer1.LinearGauges[0].Scales[0].Minimum = -1;
                gaugeContainer1.LinearGauges[0].Scales[0].Maximum = Convert.ToDouble( High );
                gaugeContainer1.LinearGauges[0].Scales[0].Minimum = Convert.ToDouble( Low );
                // The band start is clamped at 0, as the scale bottom is.
                gaugeContainer1.LinearGauges[0].Ranges[0].StartValue = CalcDoseAmount - VariationLow > 0 ? Convert.ToDouble( CalcDoseAmount - VariationLow ) : 0;
                gaugeContainer1.LinearGauges[0].Ranges[0].EndValue = Convert.ToDouble( CalcDoseAmount + VariationHigh );


                LinearPointer newPointer0 = new LinearPointer();
                newPointer0.Type = LinearPointerType.Marker;
                newPointer0.FillColor = Color.Red;
                newPointer0.Placement = Placement.Cross;
                newPointer0.Value = Convert.ToDouble( CalcDoseAmount );
                newPointer0.ToolTip = CalcDoseAmount.ToString( "0.######" );
                gaugeContainer1.LinearGauges[0].Pointers.Add( newPointer0 );
                if ( SelectedDose > 0 ) {
                    LinearPointer newPointer3 = new LinearPointer();
                    newPointer3.Type = LinearPointerType.Marker;
                    newPointer3.FillGradientType = GradientType.None;
                    if ( Convert.ToDouble( SelectedDose ) <= gaugeContainer1.LinearGauges[0].Ranges[0].EndValue &&
                         Convert.ToDouble( SelectedDose ) >= gaugeContainer1.LinearGauges[0].Ranges[0].StartValue ) {
                        newPointer3.FillColor = Color.Green;
                    } else {
                        newPointer3.FillColor = Color.Yellow;
                    }
                    newPointer3.Placement = Placement.Outside;
                    newPointer3.Value = Convert.ToDouble( SelectedDose );
                    newPointer3.ToolTip = SelectedDose.ToString( "0.######" );
                    newPointer3.Interactive = true;
                    newPointer3.SnappingEnabled = true;
                    // Unlike ResetRangeAdjust, the prescribed marker here always snaps to whole
                    // units.
                    newPointer3.SnappingInterval = 1;
                    gaugeContainer1.LinearGauges[0].Pointers.Add( newPointer3 );
                }
                for ( int i = 0 ; i < OptionalDose.GetLength( 0 ) ; i++ ) {
                    LinearPointer newPointer = new LinearPointer();
                    newPointer.Type = LinearPointerType.Marker;
                    newPointer.FillGradientType = GradientType.None;
                    if ( OptionalDose[i] <= gaugeContainer1.LinearGauges[0].Ranges[0].EndValue &&
                        OptionalDose[i] >= gaugeContainer1.LinearGauges[0].Ranges[0].StartValue ) {
                        newPointer.FillColor = Color.Fuchsia;
                    } else {
                        newPointer.FillColor = Color.PowderBlue;
                    }
                    newPointer.Placement = Placement.Cross;
                    newPointer.DistanceFromScale = 10f;
                    newPointer.Value = OptionalDose[i];
                    newPointer.ToolTip = OptionalDose[i].ToString( "0.######" );
                    gaugeContainer1.LinearGauges[0].Pointers.Add( newPointer );
                }
                this.gaugeContainer1.Visible = true;
            } else {
                this.gaugeContainer1.Visible = false;
            }
            bReset = false;
        }

        /// <summary>
        /// A click on any pointer, including the calculated and optional markers, reports that
        /// pointer's value with the click flag set. Clicks elsewhere are ignored.
        /// </summary>
        private void gaugeContainer1_MouseClick( object sender , MouseEventArgs e ) {
            HitTestResult Result = gaugeContainer1.HitTest( e.X , e.Y );
            if ( Result.Object is LinearPointer ) {
                if ( OnUpdateValue != null ) {
                    OnUpdateValue( this , new UpdateValueEventArgs( Convert.ToDecimal( ( (LinearPointer)Result.Object ).Value ) , true ) );
                }
            }
        }

        /// <summary>
        /// Only a pointer that can move raises this event. The moved pointer is found by
        /// e.SenderName, relabelled with the unformatted value, and recoloured with the same
        /// inclusive band test used during a reset.
        /// </summary>
        private void gaugeContainer1_PointerPositionChange( object sender , PointerPositionChangeArg e ) {
            if ( !bReset ) {
                if ( OnUpdateValue != null ) {
                    OnUpdateValue( this , new UpdateValueEventArgs( Convert.ToDecimal( e.Value ) , false ) );
                }
                // The listener is notified before the tooltip and colour change.
                gaugeContainer1.LinearGauges[0].Pointers[e.SenderName].ToolTip = e.Value.ToString();
                if ( e.Value <= gaugeContainer1.LinearGauges[0].Ranges[0].EndValue &&
                        e.Value >= gaugeContainer1.LinearGauges[0].Ranges[0].StartValue ) {
                    gaugeContainer1.LinearGauges[0].Pointers[e.SenderName].FillColor = Color.Green;
                } else {
                    gaugeContainer1.LinearGauges[0].Pointers[e.SenderName].FillColor = Color.Yellow;
                }
            }

        }

    }
}
