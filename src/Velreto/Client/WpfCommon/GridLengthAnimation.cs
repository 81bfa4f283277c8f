/*
 * Animates a GridLength between From and To. GetCurrentValue interpolates linearly on the clock's
 * progress and always returns To's unit type. CreateInstanceCore lets WPF clone and freeze the
 * timeline.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace Velreto.Client.WpfCommon
{
	/// <summary>
	/// Animates a GridLength (the expander's content row height) from From to To, in the unit of
	/// To (pixels or star).
	/// </summary>
	public class GridLengthAnimation : AnimationTimeline
	{
		public static readonly DependencyProperty FromProperty =
			DependencyProperty.Register("From", typeof(GridLength), typeof(GridLengthAnimation));
		public static readonly DependencyProperty ToProperty =
			DependencyProperty.Register("To", typeof(GridLength), typeof(GridLengthAnimation));

		public GridLength From
		{
			get { return (GridLength)GetValue(FromProperty); }
			set { SetValue(FromProperty, value); }
		}

		public GridLength To
		{
			get { return (GridLength)GetValue(ToProperty); }
			set { SetValue(ToProperty, value); }
		}

		public override Type TargetPropertyType
		{
			get { return typeof(GridLength); }
		}

		protected override Freezable CreateInstanceCore()
		{
			return new GridLengthAnimation();
		}

		/// <summary>
		/// The default origin and destination are ignored, so From must be set. For example, From 0
		/// and To 200 pixels at progress 0.25 give 50 pixels. When there is no progress yet, From
		/// is returned.
		/// </summary>
		public override object GetCurrentValue(object defaultOriginValue, object defaultDestinationValue, AnimationClock animationClock)
		{
			double from = From.Value;
			double to = To.Value;
			double progress = animationClock.CurrentProgress ?? 0;
			return new GridLength(from + (to - from) * progress, To.GridUnitType);
		}
	}
}
