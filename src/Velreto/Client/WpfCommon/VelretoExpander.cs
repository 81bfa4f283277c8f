/*
 * A collapsible panel whose parts come from its control template. OnApplyTemplate looks the parts
 * up by name, replays any IsExpanded, Title, Detail and TitleWidth values set earlier, and hooks
 * mouse-up on the header parts to ExpandCollapse. Until then each setter only stores its value in
 * a backing field. ExpandCollapse animates the content row between its measured height and zero
 * while turning the arrow, then raises ExpandedCollapsed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Media.Animation;
using System.Windows.Input;

namespace Velreto.Client.WpfCommon
{
	public class VelretoExpander : ContentControl
	{
		public event System.EventHandler ExpandedCollapsed;

		/// <summary>
		/// Points the default style key at this type so that its themed style, and with it the
		/// template, is applied.
		/// </summary>
		static VelretoExpander()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(VelretoExpander), 
				new FrameworkPropertyMetadata(typeof(VelretoExpander)));
		}

		protected Grid gridMain;
		protected RowDefinition rowContent;
		protected RowDefinition rowHeader;
		protected Rectangle panelHeader;
		protected Polygon icoArrow;
		protected Label lblTitle;
		protected Label lblDetail;
		protected TextBlock txtDetail;
		protected ColumnDefinition colTitle;
		protected DoubleAnimation animateIcoArrow;
		protected GridLengthAnimation animateRowContent;
		protected Storyboard rowContentStory;
		protected Storyboard icoStory;
		protected bool mblnIsTemplateInitialized = false;
		protected bool mblnIsExpanded = true;
		/// <summary>
		/// These backing fields hold values set before the template exists; OnApplyTemplate copies
		/// them into the parts.
		/// </summary>
		protected object mstrTitleContent = string.Empty;
		protected string mstrDetail = string.Empty;
		/// <summary>
		/// MinValue marks a title width that was never set, so the template's own width is kept.
		/// </summary>
		protected double mdblTitleWidth = double.MinValue;

		/// <summary>
		/// Content height recorded at the last collapse and used as the target when expanding; NaN
		/// until then.
		/// </summary>
		protected double mdblOriginalMeasuredHeight = double.NaN;

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// Each part must exist with this name and type; a missing part becomes null and the
			// handler hookups below fail.
			this.gridMain = this.GetTemplateChild("gridMain") as Grid;
			this.rowContent = this.GetTemplateChild("rowContent") as RowDefinition;
			this.rowHeader = this.GetTemplateChild("rowHeader") as RowDefinition;
			this.panelHeader = this.GetTemplateChild("panelHeader") as Rectangle;
			this.icoArrow = this.GetTemplateChild("icoArrow") as Polygon;
			this.lblTitle = this.GetTemplateChild("lblTitle") as Label;
			this.lblDetail = this.GetTemplateChild("lblDetail") as Label;
			this.txtDetail = this.GetTemplateChild("txtDetail") as TextBlock;
			this.colTitle = this.GetTemplateChild("colTitle") as ColumnDefinition;
			this.animateIcoArrow = this.GetTemplateChild("animateIcoArrow") as DoubleAnimation;
			this.animateRowContent = this.GetTemplateChild("animateRowContent") as GridLengthAnimation;
			this.rowContentStory = this.GetTemplateChild("rowContentStory") as Storyboard;
			this.icoStory = this.GetTemplateChild("icoStory") as Storyboard;

			// The flag must be set before replaying the stored values, otherwise each setter would
			// only return.
			this.mblnIsTemplateInitialized = true;
			this.IsExpanded = this.mblnIsExpanded;
			this.Title = this.mstrTitleContent;
			this.Detail = this.mstrDetail;
			if (this.mdblTitleWidth != double.MinValue)
				this.TitleWidth = this.mdblTitleWidth;

			this.rowHeader.MouseUp += new MouseButtonEventHandler(collapse_Click);
			this.panelHeader.MouseUp += new MouseButtonEventHandler(collapse_Click);
			this.icoArrow.MouseUp += new MouseButtonEventHandler(collapse_Click);
			this.lblTitle.MouseUp += new MouseButtonEventHandler(collapse_Click);
			this.lblDetail.MouseUp += new MouseButtonEventHandler(collapse_Click);
			this.txtDetail.MouseUp += new MouseButtonEventHandler(collapse_Click);
		}

		public bool IsExpanded
		{
			get
			{
				// Treats row 1 as the content row, so the template must put rowContent at that
				// index; before layout ActualHeight is 0 and this reads false.
				return this.gridMain.RowDefinitions[1].ActualHeight > 0;
			}
			set
			{
				this.mblnIsExpanded = value;
				if (!this.mblnIsTemplateInitialized)
					return;

				// Expanding sets a star height only when the row is at zero, so a pixel height
				// that is already showing is left as it is.
				if (value && this.gridMain.RowDefinitions[1].ActualHeight == 0)
					this.rowContent.Height = (GridLength)new GridLengthConverter().ConvertFromString("*");
				else if (!value)
					this.rowContent.Height = (GridLength)new GridLengthConverter().ConvertFromString("0");
			}
		}

		public object Title
		{
			get
			{
				return this.lblTitle.Content;
			}
			set
			{
				this.mstrTitleContent = value;
				if (!this.mblnIsTemplateInitialized)
					return;
				this.lblTitle.Content = this.mstrTitleContent;
			}
		}

		public string Detail
		{
			get
			{
				return this.txtDetail.Text;
			}
			set
			{
				this.mstrDetail = value;
				if (!this.mblnIsTemplateInitialized)
					return;
				this.txtDetail.Text = value;
			}
		}

		public double TitleWidth
		{
			get
			{
				return this.colTitle.Width.Value;
			}
			set
			{
				this.mdblTitleWidth = value;
				if (!this.mblnIsTemplateInitialized)
					return;
				// The value goes through its string form to become a pixel GridLength; the getter
				// returns that length's Value.
				this.colTitle.Width = (GridLength)new GridLengthConverter().ConvertFromString(this.mdblTitleWidth.ToString());
			}
		}

		public void ExpandCollapse()
		{
			if (!this.mblnIsTemplateInitialized)
				return;

			if (this.IsExpanded)
			{
				this.animateIcoArrow.From = 180;
				this.animateIcoArrow.To = 0;
				// Saves the current height so that the next expand animates back to it.
				this.mdblOriginalMeasuredHeight = this.rowContent.ActualHeight;
				this.animateRowContent.From = (GridLength)new GridLengthConverter().ConvertFromString(this.rowContent.ActualHeight.ToString());
				this.animateRowContent.To = (GridLength)new GridLengthConverter().ConvertFromString("0");
			}
			else
			{
				this.animateIcoArrow.From = 0;
				this.animateIcoArrow.To = 180;
				this.animateRowContent.From = (GridLength)new GridLengthConverter().ConvertFromString("0");
				if (double.IsNaN(this.mdblOriginalMeasuredHeight))
					this.mdblOriginalMeasuredHeight = this.gridMain.ActualHeight - this.rowHeader.ActualHeight;
				this.animateRowContent.To = (GridLength)new GridLengthConverter().ConvertFromString(this.mdblOriginalMeasuredHeight.ToString());
			}

			this.rowContentStory.Begin();
			this.icoStory.Begin();

			// Raised right after both storyboards start, not when the animation ends.
			if (this.ExpandedCollapsed != null)
				this.ExpandedCollapsed(this, new System.EventArgs());
		}

		void collapse_Click(object sender, MouseButtonEventArgs e)
		{
			this.ExpandCollapse();
		}
	}
}
