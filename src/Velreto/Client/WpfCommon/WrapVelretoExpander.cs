/*
 * Hosts a WPF expander bar in a Windows Forms panel through an ElementHost and forwards its title
 * and detail properties to it. When the bar raises Expanded or Collapsed, SetExpanded raises
 * BeginExpand or BeginCollapse and posts ExpandCollapseAsync. That method steps Height between the
 * collapsed strip and ContainerHeight, raising Expanding or Collapsing on each step and Expanded
 * or Collapsed at the end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.WpfCommon
{
	[DefaultEvent("Expanded")]
	public partial class WrapVelretoExpander : Panel
	{
		/// <summary>
		/// The host sits at y 3 with height 37, so its Bottom is 40; adding the 3 px margin gives
		/// this collapsed height of 43.
		/// </summary>
		public const int COLLAPSED_HEIGHT = 43;
		public event EventHandler BeginExpand;
		public event EventHandler Expanding;
		public event EventHandler Expanded;
		public event EventHandler BeginCollapse;
		public event EventHandler Collapsing;
		public event EventHandler Collapsed;

		/// <summary>
		/// Target height for expanding; it is 0 until OnCreateControl copies the designed Height
		/// into it.
		/// </summary>
		private int mintContainerHeight = 0;

		public WrapVelretoExpander() : base()
		{
			InitializeComponent();

			// The bar's toggles drive the panel: these handlers are the only callers of
			// SetExpanded.
			this.expanderBar.Expanded += new EventHandler(expanderHead_Expanded);
			this.expanderBar.Collapsed += new EventHandler(expanderHead_Collapsed);

			this.expanderBar.BoldDetail = string.Empty;
		}
		public bool IsExpanded 
		{
			get 
			{ 
				return expanderBar.IsExpanded; 
			} 
			set 
			{ 
				expanderBar.IsExpanded=value;
			} 
		}
		public string Title 
		{
			get { return this.expanderBar.Title.ToString(); }
			set { this.expanderBar.Title=value;} 
		}
		public string Detail 
		{
			get { return this.expanderBar.Detail; } 
			set { this.expanderBar.Detail=value;} 
		}
		public string BoldDetail 
		{
			get { return this.expanderBar.BoldDetail; } 
			set { this.expanderBar.BoldDetail=value;}
		}
		[DefaultValue("NaN")]
		public string TitleWidth 
		{
			get { return this.expanderBar.TitleWidth.ToString(); } 
			set 
			{
				// Any casing of "nan" gives NaN; text that Double.TryParse rejects is ignored, so
				// the old width stays.
				if (value.ToLower() == "nan")
				{
					this.expanderBar.TitleWidth=Double.NaN;
					return;
				}

				double dblResult;
				if(Double.TryParse(value, out dblResult))
					this.expanderBar.TitleWidth=dblResult;
			} 
		}
		public double ArrowCollapsedAngle 
		{ 
			get { return this.expanderBar.ArrowCollapsedAngle; } 
			set { this.expanderBar.ArrowCollapsedAngle = value; } 
		}
		public int ContainerHeight 
		{
			get 
			{
				return this.mintContainerHeight; 
			} 
			set 
			{
				this.mintContainerHeight = value;
			} 
		}
		#region Methods
		public void Expand()
		{
			ExpandCollapse(true);
		}
		public void Collapse()
		{
			ExpandCollapse(false);
		}
		/// <summary>
		/// Only forwards to the bar; the panel resizes only once the bar raises Expanded or
		/// Collapsed.
		/// </summary>
		public void ExpandCollapse(bool pExpand)
		{
			expanderBar.ExpandCollapse(pExpand);
		}
		private void SetExpanded(bool pExpand)
		{
			// BeginInvoke needs a window handle, so calls before creation are dropped; a panel
			// already at its target height raises no events.
			if (!this.IsHandleCreated) return;
			if (pExpand && this.Height == mintContainerHeight) return;
			if (!pExpand && this.Height == this.expanderHost.Bottom + 3) return;

			if (pExpand)
			{
				if (this.BeginExpand != null) this.BeginExpand(this, new EventArgs());
			}
			else
			{
				if (this.BeginCollapse != null) this.BeginCollapse(this, new EventArgs());
			}			
						
			// Posting lets BeginExpand handlers, such as a group setting ContainerHeight, run
			// before the animation reads the heights.
			this.BeginInvoke(new ExpandCollapseMotion(this.ExpandCollapseAsync), new object[] { pExpand });
		}
		private delegate void ExpandCollapseMotion(object pIsExpanding);
		private void ExpandCollapseAsync(object stateInfo)
		{
			bool blnExpanding = Convert.ToBoolean(stateInfo);
			// For a ContainerHeight of 200, the step starts at ceil(200/4) = 50 and shrinks by 8
			// down to 10. Expanding from 43 goes 93, 135, 169, 195, then the last step is clamped
			// to 5, ending at 200.
			int intMotion = Convert.ToInt32(Math.Ceiling((double)(mintContainerHeight/4f)));
			int intStartMotionValue = blnExpanding ? this.expanderHost.Bottom + 3 : mintContainerHeight;
			int intEndMotionValue = blnExpanding ? mintContainerHeight : (this.expanderHost.Bottom + 3);

			this.Invalidate(new System.Drawing.Rectangle(0, this.expanderHost.Bottom, this.Width, mintContainerHeight));

			while (this.Height != intEndMotionValue)
			{
				int intPreviousHeight = this.Height;
				if (this.Height < intEndMotionValue)
				{
					if (this.Height + intMotion > intEndMotionValue) 
						intMotion = intEndMotionValue - this.Height;

					this.Height += intMotion;

					// Stops if Height did not change, so a refused size cannot loop forever.
					if (this.Height >= intEndMotionValue || this.Height == intPreviousHeight)
						break;
				}
				else
				{
					if (this.Height - intMotion < intEndMotionValue)
						intMotion = this.Height - intEndMotionValue;

					this.Height -= intMotion;

					if (this.Height <= intEndMotionValue || this.Height == intPreviousHeight)
						break;
				}

				intMotion = Math.Max(intMotion - 8, 10);

				// BeginInvoke runs this on the UI thread, so each pause holds that thread for 20
				// ms.
				System.Threading.Thread.Sleep(20);

				this.Invalidate(new System.Drawing.Rectangle(0, this.expanderHost.Bottom, this.Width, mintContainerHeight));

				if (blnExpanding)
				{
					if (this.Expanding != null) this.Expanding(this, new EventArgs());
				}
				else
				{
					if (this.Collapsing != null) this.Collapsing(this, new EventArgs());
				}
			}

			this.Height = intEndMotionValue;

			this.Invalidate(new System.Drawing.Rectangle(0, this.expanderHost.Bottom, this.Width, mintContainerHeight));

			if (blnExpanding)
			{
				if (this.Expanded != null) this.Expanded(this, new EventArgs());
			}
			else
			{
				if (this.Collapsed != null) this.Collapsed(this, new EventArgs());
			}
		}
		#endregion
		protected void expanderHead_Expanded(object sender, EventArgs e)
		{
			SetExpanded(true);
		}
		protected void expanderHead_Collapsed(object sender, EventArgs e)
		{
			SetExpanded(false);
		}		
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// Leaves 3 px on each side, matching the host's x of 3.
			this.expanderHost.Width = this.Width - 6;
			this.mintContainerHeight = this.Height;
		}
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			// Draws a one-pixel solid border around the client area.
			ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, Color.FromArgb(0x00, 0x93, 0xff), ButtonBorderStyle.Solid);
		
			if (this.DesignMode && this.Controls.Count == 1)
			{
				e.Graphics.DrawString("place content here", 
						new System.Drawing.Font("Verdana", 12F), 
						new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0x01, 0x56, 0x95))
						,new PointF(this.Width / 2f - 70, this.expanderHost.Bottom + 10));
				
			}
		}
	}
}
