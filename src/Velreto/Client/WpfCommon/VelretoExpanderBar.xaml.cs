/*
 * Shows a header bar whose arrow rotates between a collapsed and an expanded angle, and raises
 * Expanded or Collapsed when the state flips. Title, Detail, BoldDetail and TitleWidth are
 * dependency properties. Their change callbacks pass the new value to CLR properties of the same
 * name, which store it in a field and write it to the named XAML elements. The CLR properties
 * never write back to the dependency properties. Every expand or collapse path ends in
 * ExpandCollapse, which sets the arrow animation's From and To and starts the storyboard that the
 * constructor fetched.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Input;

namespace Velreto.Client.WpfCommon
{
	/// <summary>
	/// Interaction logic for VelretoExpanderBar.xaml
	/// </summary>
	public partial class VelretoExpanderBar : UserControl
	{
		/// <summary>
		/// Raised only from ExpandCollapse with pRaiseEvent true: on a click, when
		/// IsExpandedProperty changes, or when IsExpanded is set after initialization.
		/// </summary>
		public event System.EventHandler Expanded;
		public event System.EventHandler Collapsed;

		/// <summary>
		/// The default of true matches mblnIsExpanded, so the field and the property agree until
		/// either is changed.
		/// </summary>
		public static readonly DependencyProperty IsExpandedProperty =
			DependencyProperty.Register("IsExpanded", typeof(bool), typeof(VelretoExpanderBar),
			new FrameworkPropertyMetadata(true, new PropertyChangedCallback(OnIsExpandedChanged)));

		/// <summary>
		/// The callback does not run for the default value, so lblTitle keeps its XAML content
		/// until Title is set.
		/// </summary>
		public static readonly DependencyProperty TitleProperty =
			DependencyProperty.Register("Title", typeof(object), typeof(VelretoExpanderBar),
			new FrameworkPropertyMetadata("value", new PropertyChangedCallback(OnTitleChanged)));

		public static readonly DependencyProperty DetailProperty =
			DependencyProperty.Register("Detail", typeof(object), typeof(VelretoExpanderBar),
			new FrameworkPropertyMetadata("value", new PropertyChangedCallback(OnDetailChanged)));
		
		public static readonly DependencyProperty BoldDetailProperty =
			DependencyProperty.Register("BoldDetail", typeof(object), typeof(VelretoExpanderBar),
			new FrameworkPropertyMetadata("", new PropertyChangedCallback(OnBoldDetailChanged)));
		
		/// <summary>
		/// Typed object so that both numbers and strings are accepted. The CLR setter parses the
		/// value.
		/// </summary>
		public static readonly DependencyProperty TitleWidthProperty =
			DependencyProperty.Register("TitleWidth", typeof(object), typeof(VelretoExpanderBar),
			new FrameworkPropertyMetadata("value", new PropertyChangedCallback(OnTitleWidthChanged)));

		protected bool mblnIsExpanded = true;
		private object mstrTitle = string.Empty;
		private string mstrDetail = string.Empty;
		private string mstrBoldDetail = string.Empty;
		/// <summary>
		/// NaN is read as auto width.
		/// </summary>
		private double mdblTitleWidth = double.NaN;
		private double mdblCollapsedAngle = 0.0;
		/// <summary>
		/// Arrow angles. Expanded is always 180° from collapsed.
		/// </summary>
		private double mdblExpandedAngle = 0.0 + 180.0;

		// The arrow's storyboard lives in icoArrow's resources, where x:Name makes no field.
		private Storyboard icoStory;
		private DoubleAnimation animateIcoArrow;

		public VelretoExpanderBar()
		{
			InitializeComponent();
			this.icoStory = (Storyboard)this.icoArrow.Resources["icoStory"];
			// Expects the storyboard's first child to be the arrow's DoubleAnimation. The casts
			// throw if the resource is missing or of another type.
			this.animateIcoArrow = (DoubleAnimation)this.icoStory.Children[0];
		}

		//IsExpanded
		public bool IsExpanded
		{
			get { return this.mblnIsExpanded; }
			set
			{
				this.mblnIsExpanded = value;
				// Before initialization only the flag is stored. Template parts and the storyboard
				// are used only after that.
				if (this.IsInitialized)
					this.ExpandCollapse(value);
			}
		}

		/// <summary>
		/// Setting the dependency property goes through the raising overload, so Expanded or
		/// Collapsed fires.
		/// </summary>
		private static void OnIsExpandedChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			// Values are compared after boxing, so this checks reference equality, not value
			// equality.
			if (args.NewValue == args.OldValue)
				return;
			VelretoExpanderBar expander = (VelretoExpanderBar)obj;
			expander.ExpandCollapse((bool)args.NewValue);
		}

		//Title
		public object Title
		{
			get { return this.mstrTitle; }
			set
			{
				this.mstrTitle = value;
				this.lblTitle.Content = value;
			}
		}

		private static void OnTitleChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			VelretoExpanderBar expander = (VelretoExpanderBar)obj;
			expander.Title = args.NewValue;
		}

		public string Detail
		{
			get { return this.mstrDetail; }
			set
			{
				this.mstrDetail = value;
				this.txtDetail.Text = value;
			}
		}

		private static void OnDetailChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			VelretoExpanderBar expander = (VelretoExpanderBar)obj;
			// A null value becomes an empty string through Convert.ToString.
			expander.Detail = System.Convert.ToString(args.NewValue);
		}

		public string BoldDetail
		{
			get { return this.mstrBoldDetail; }
			set
			{
				this.mstrBoldDetail = value;
				this.txtBoldDetail.Text = value;
			}
		}

		private static void OnBoldDetailChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			VelretoExpanderBar expander = (VelretoExpanderBar)obj;
			expander.BoldDetail = System.Convert.ToString(args.NewValue);
		}

		//TitleWidth
		public object TitleWidth
		{
			get { return this.mdblTitleWidth; }
			set
			{
				// Cleared first, because TryParse also writes the field when it fails.
				this.mdblTitleWidth = double.NaN;
				// "120" gives a fixed width of 120. "abc" fails to parse and falls to Auto. "NaN"
				// parses to NaN and also gives Auto.
				if (double.TryParse(System.Convert.ToString(value), out this.mdblTitleWidth))
				{
					// double.MaxValue stands for a star column that takes the remaining width.
					if (this.mdblTitleWidth == double.MaxValue)
						this.colTitle.Width = (GridLength)new GridLengthConverter().ConvertFromString("*");
					else if (double.IsNaN(this.mdblTitleWidth))
						this.colTitle.Width = (GridLength)new GridLengthConverter().ConvertFromString("Auto");
					else
						this.colTitle.Width = (GridLength)new GridLengthConverter().ConvertFromString(this.mdblTitleWidth.ToString());
				}
				else
				{
					this.colTitle.Width = (GridLength)new GridLengthConverter().ConvertFromString("Auto");
				}
			}
		}

		private static void OnTitleWidthChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			VelretoExpanderBar expander = (VelretoExpanderBar)obj;
			expander.TitleWidth = args.NewValue;
		}

		public double ArrowCollapsedAngle
		{
			get { return this.mdblCollapsedAngle; }
			set
			{
				// Only the expanded angle is wrapped, and the collapsed angle is stored as given.
				// The arrow does not move until the next ExpandCollapse.
				this.mdblCollapsedAngle = value;
				// Wraps into 0–360. For example, 270 gives 90.
				this.mdblExpandedAngle = (this.mdblCollapsedAngle + 180.0) % 360.0;
			}
		}

		public void ExpandCollapse(bool pExpand)
		{
			this.ExpandCollapse(pExpand, true);
		}

		/// <summary>
		/// pRaiseEvent false lets callers move the arrow without notifying listeners. The arrow
		/// always animates, even if the state does not change.
		/// </summary>
		public void ExpandCollapse(bool pExpand, bool pRaiseEvent)
		{
			// Only the field is written, so IsExpandedProperty keeps its last value after a click.
			this.mblnIsExpanded = pExpand;
			if (pExpand) 
			{
				this.animateIcoArrow.From = this.mdblCollapsedAngle;
				this.animateIcoArrow.To = this.mdblExpandedAngle;
			}
			else
			{
				this.animateIcoArrow.From = this.mdblExpandedAngle;
				this.animateIcoArrow.To = this.mdblCollapsedAngle;
			}
			// With the collapsed angle at 0, an expand animates the arrow from 0 to 180 and a
			// collapse from 180 to 0. Begin starts again from From, so a quick second click makes
			// the arrow jump to the new start angle.
			this.icoStory.Begin();

			// At most one of the two events is raised per call, and none when pRaiseEvent is
			// false.
			if (pRaiseEvent && (pExpand == true) && (this.Expanded != null))
				this.Expanded(this, new System.EventArgs());
			else if (pRaiseEvent && (pExpand == false) && (this.Collapsed != null))
				this.Collapsed(this, new System.EventArgs());

		}

		/// <summary>
		/// Any mouse-up on the bar flips the state.
		/// </summary>
		private void item_Click(object sender, MouseButtonEventArgs e)
		{
			// Reads the field, so each click flips the state relative to the last ExpandCollapse
			// call.
			ExpandCollapse(!this.IsExpanded);
		}
	}
}
