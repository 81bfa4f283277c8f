/*
 * Draws a flat, transparent button from three-part bitmap sets, chosen by a colour style and the
 * mouse state. Setting RolloverColor raises ColorStyleChanged. Its handler fills a nine-slot table
 * with resting, hover and pressed images and sets a text colour. The mouse overrides track hover
 * and press flags, and each paint copies the matching three images into the current set. It then
 * draws the left and right caps, fills the gap with the centre image, greys everything when
 * disabled and writes the text along the bottom. Until a style is assigned the table is empty and
 * only the base button paints.
 */
namespace Velreto.Client.Common
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class GraphicRolloverButton : System.Windows.Forms.Button
	{
		/// <summary>
		/// Nine images in three groups of left, centre and right: slots 0–2 for resting, 3–5 for
		/// hover and 6–8 for pressed. Single-image styles fill only the first slot of each group
		/// and leave the other two null.
		/// </summary>
		private System.Drawing.Image[] arrImages = new Image[9];
		/// <summary>
		/// Left, centre and right images for the current mouse state, indexed by L, C and R;
		/// GetCurrentStyleImages refills them before each paint and resize.
		/// </summary>
		private System.Drawing.Image[] arrCurrentImages = new Image[3];
		private bool mblnIsHovering = false;
		/// <summary>
		/// Set on mouse down and cleared on mouse up, enter and leave, so a press dragged off the
		/// control is not kept drawn as pressed.
		/// </summary>
		private bool mblnIsDown = false;
		private const int L = 0, C = 1, R = 2;

		/// <summary>
		/// Custom rollover button for images.
		/// </summary>
		public GraphicRolloverButton()
		{
			// Configure control to allow graphics to show through.
			this.FlatAppearance.BorderSize = 0;
			this.FlatAppearance.CheckedBackColor = Color.Transparent;
			this.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.FlatAppearance.MouseOverBackColor = Color.Transparent;
			// Set through base because this class's own FlatStyle property discards assignments.
			base.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BackColor = Color.Transparent;
			this.Cursor = Cursors.Hand;

			// Reload the images whenever the color style changes.
			this.ColorStyleChanged += new EventHandler(this.OnColorStyleChanged);
		}

		#region Control overrides

		/// <summary>
		/// Paint complete text visible on control.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pevent)
		{
			// The border takes the parent's background colour so it blends with whatever lies
			// behind the control.
			if(this.Parent != null)
			{
				this.FlatAppearance.BorderColor = this.Parent.BackColor;
			}
			base.OnPaint(pevent);

			// Set the postioning for text on controls.
			int intOffset = 1;
			// The MDS tab and dashboard styles force bold 9.75 pt Arial and their own bottom
			// offset for the text; every other style keeps the current font and an offset of 1.
			switch(this.mcolorStyle)
			{
				case GraphicRolloverColor.MDSTab:
				case GraphicRolloverColor.MDSSelected:
					this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
					intOffset = 0;
					break;
				case GraphicRolloverColor.MDSSectionDashboard:
				case GraphicRolloverColor.MDSSectionDashboardMenu:
					this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
					intOffset = 3;
					break;
			}

			// Draw the images.
			this.GetCurrentStyleImages();
			// A null left image means no style images are loaded, so nothing beyond the base
			// painting is drawn.
			if(this.arrCurrentImages[0] != null)
			{
				ColorMatrix matrix = null;
				ImageAttributes attributes = null;
				Image imageL = this.arrCurrentImages[L];

				if(!this.Enabled)
				{
					// Greyscale matrix for the disabled look: each channel takes 0.299 R + 0.587 G
					// + 0.114 B, and alpha is scaled by 0.25 to fade the image.
					matrix = new ColorMatrix(new float[][]{
							new float[]{0.299f, 0.299f, 0.299f, 0, 0},
							new float[]{0.587f, 0.587f, 0.587f, 0, 0},
							new float[]{0.114f, 0.114f, 0.114f, 0, 0},
							new float[]{0, 0, 0, 0.25f, 0},
							new float[]{0, 0, 0, 0, 1}});
					attributes = new ImageAttributes();
					attributes.SetColorMatrix(matrix);
					// The left image is drawn at its own size through the greyscale attributes,
					// and the same attributes are reused for the right and centre images below.
					pevent.Graphics.DrawImage(imageL, 
					  new Rectangle(0, 0, imageL.Width, imageL.Height), 
					  0, 0, imageL.Width, imageL.Height,
					  GraphicsUnit.Pixel,
					  attributes);
				}            
				else
				{
					pevent.Graphics.DrawImage(imageL, 0, 0);
				}

				// Single-image styles leave the right and centre slots null, so for them only the
				// left image and the text are drawn.
				if(this.arrCurrentImages[R] != null)
				{
					Image imageR = this.arrCurrentImages[R];
					if(this.Enabled)
					{
						pevent.Graphics.DrawImage(imageR, this.Width - imageR.Width, 0);
					}
					else   
					{
						pevent.Graphics.DrawImage(imageR, 
							new Rectangle(this.Width - imageR.Width, 0,	imageR.Width, imageR.Height), 
							0, 0, imageR.Width, imageR.Height,
							GraphicsUnit.Pixel,
							attributes);
					}

					Image imageC = this.arrCurrentImages[C];
					// The centre image is drawn at every pixel column from the end of the left cap
					// to just before the right cap, so overlapping copies fill the span at any
					// width. For example, a width of 100 with 5-pixel caps draws it at x = 5
					// through 94.
					for(int intIndex = this.arrCurrentImages[L].Width; intIndex < this.Width - this.arrCurrentImages[R].Width; intIndex ++)
					{
						if(this.Enabled)
						{
							pevent.Graphics.DrawImage(imageC, intIndex, 0);
						}
						else // is disabled.
						{
							pevent.Graphics.DrawImage(imageC, 
								new Rectangle(intIndex, 0, imageC.Width, imageC.Height), 
								0, 0, imageC.Width, imageC.Height,
								GraphicsUnit.Pixel,
								attributes);
						}
					}
				}

				// Draw the control's text.
				if(this.Text.Trim().Length > 0)
				{
					SizeF sizef = pevent.Graphics.MeasureString(this.Text, this.Font);
					// Text is placed near the bottom edge: the height, minus the text height,
					// minus the style offset, minus one more pixel while not pressed. Pressing
					// therefore moves the text down one pixel. For example, height 24, text height
					// 15 and offset 0 give y = 8 at rest and 9 when pressed.
					float floatSpace = this.Height - sizef.Height - intOffset - (1 * Convert.ToInt16(!this.mblnIsDown));
					// Disabled text is always silver, whatever ForeColor holds.
					Brush brush = this.Enabled ? new Pen(this.ForeColor).Brush : Brushes.Silver;
					// Text starts one pixel past the left image, so it lies over the centre
					// section for three-part styles.
					pevent.Graphics.DrawString(this.Text, this.Font, brush, (this.arrCurrentImages[L].Width + 1), floatSpace);
				}
			}
		}

		/// <summary>
		/// When the object size is changed.
		/// </summary>
		protected override void OnClientSizeChanged(EventArgs e)
		{
			base.OnClientSizeChanged(e);
			this.GetCurrentStyleImages();
			if(this.arrCurrentImages[0] != null)
			{
				// Height is locked to the left image's height so the bitmaps are never stretched
				// vertically, while the width stays free for the centre image to fill.
				this.Height = this.arrCurrentImages[0].Height;
			}
		}
		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			this.mblnIsDown = true;
			base.OnMouseDown (mevent);
		}
		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			this.mblnIsDown = false;
			base.OnMouseUp (mevent);
		}
		protected override void OnMouseEnter(EventArgs e)
		{
			// Entering always starts unpressed, and Refresh repaints at once so the hover images
			// show immediately.
			this.mblnIsDown = false;
			this.mblnIsHovering = true;
			base.OnMouseEnter (e);
			this.Refresh();
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			// Leaving clears both flags, so the next paint falls back to the resting images.
			this.mblnIsDown = false;
			this.mblnIsHovering = false;
			base.OnMouseLeave (e);
			this.Refresh();
		}
		#endregion

		#region Custom properties
		private GraphicRolloverColor mcolorStyle;
		public event System.EventHandler ColorStyleChanged;

		/// <summary>
		/// Gets or sets a value indicating which color scheme the control should use.
		/// </summary>
		[System.ComponentModel.Category("Rollover Effects")]
		[System.ComponentModel.Description("Choose from a variety of graphic styles.")]
		public GraphicRolloverColor RolloverColor
		{
			get { return this.mcolorStyle; }
			set
			{
				this.mcolorStyle = value;
				// Raised on every assignment, even with an unchanged value; the handler registered
				// in the constructor reloads the images and repaints.
				if(this.ColorStyleChanged != null) { this.ColorStyleChanged(this, new System.EventArgs()); }
			}
		}

		#region Restricted Base Properties

		/// <summary>
		/// These members are hidden from the Properties window and IntelliSense. Overrides that
		/// declare only a getter still inherit the base setter, so code can assign them:
		/// OnColorStyleChanged sets ForeColor and OnPaint sets Font this way.
		/// </summary>
		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		public override bool AutoSize
		{
			get { return base.AutoSize;	}
		}

		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		public override Color BackColor
		{
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}

		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		public override Image BackgroundImage
		{
			get { return base.BackgroundImage; }
		}

		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		public override ImageLayout BackgroundImageLayout
		{
			get { return base.BackgroundImageLayout; }
		}

		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never),
			ImmutableObject(true)
		]
		public override System.Drawing.Font Font
		{
			get { return base.Font; }
		}

		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		public override System.Drawing.Color ForeColor
		{
			get { return base.ForeColor; }
		}

		/// <summary>
		/// Hides the base property so that changes made through this type repaint at once in the
		/// normal or greyed look; assignments made through a Button reference skip this refresh.
		/// </summary>
		public new bool Enabled
		{
			get { return base.Enabled; }
			set 
			{ 
				base.Enabled = value; 
				this.Refresh();
			}
		}

		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never),
			ImmutableObject(true)
		]
		public new System.Windows.Forms.FlatButtonAppearance FlatAppearance
		{
			get { return base.FlatAppearance; }
		}

		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		public new System.Windows.Forms.FlatStyle FlatStyle
		{
			get { return base.FlatStyle; }
			// Assignments through this type are discarded, keeping the flat style the constructor
			// set on the base.
			set {}
		}

		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never),
			System.ComponentModel.DefaultValue((string)null)
		]
		public new System.Drawing.Image Image
		{
			get { return base.Image; }
		}

		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		public new System.Drawing.ContentAlignment ImageAlign
		{
			get { return base.ImageAlign; }
		}

		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		public new int ImageIndex
		{
			get { return base.ImageIndex; }
		}

		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		public new string ImageKey
		{
			get { return base.ImageKey; }
		}

		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		public new System.Windows.Forms.ImageList ImageList
		{
			get { return base.ImageList; }
		}

		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never)
		]
		public override System.Drawing.ContentAlignment TextAlign
		{
			get { return base.TextAlign; }
		}

		#endregion
		#endregion

		/// <summary>
		/// Loads the nine images and the text colour for the current style, then repaints. MDSTab
		/// uses the same images at rest and on hover. MDSSelected uses the pressed images in all
		/// three states, so it always looks pressed. A style not listed here keeps the previous
		/// images and colour.
		/// </summary>
		public void OnColorStyleChanged(object sender, EventArgs e)
		{
			switch(this.mcolorStyle)
			{
				case GraphicRolloverColor.MDSTab:
					this.arrImages[0] = global::Velreto.Client.Common.Properties.Resources.btn_mds_l;
					this.arrImages[1] = global::Velreto.Client.Common.Properties.Resources.btn_mds_c;
					this.arrImages[2] = global::Velreto.Client.Common.Properties.Resources.btn_mds_r;
					this.arrImages[3] = global::Velreto.Client.Common.Properties.Resources.btn_mds_l;
					this.arrImages[4] = global::Velreto.Client.Common.Properties.Resources.btn_mds_c;
					this.arrImages[5] = global::Velreto.Client.Common.Properties.Resources.btn_mds_r;
					this.arrImages[6] = global::Velreto.Client.Common.Properties.Resources.btn_mds_ld;
					this.arrImages[7] = global::Velreto.Client.Common.Properties.Resources.btn_mds_cd;
					this.arrImages[8] = global::Velreto.Client.Common.Properties.Resources.btn_mds_rd;
					this.ForeColor = System.Drawing.Color.White;
					break;
				case GraphicRolloverColor.MDSSelected:
					this.arrImages[0] = global::Velreto.Client.Common.Properties.Resources.btn_mds_ld;
					this.arrImages[1] = global::Velreto.Client.Common.Properties.Resources.btn_mds_cd;
					this.arrImages[2] = global::Velreto.Client.Common.Properties.Resources.btn_mds_rd;
					this.arrImages[3] = global::Velreto.Client.Common.Properties.Resources.btn_mds_ld;
					this.arrImages[4] = global::Velreto.Client.Common.Properties.Resources.btn_mds_cd;
					this.arrImages[5] = global::Velreto.Client.Common.Properties.Resources.btn_mds_rd;
					this.arrImages[6] = global::Velreto.Client.Common.Properties.Resources.btn_mds_ld;
					this.arrImages[7] = global::Velreto.Client.Common.Properties.Resources.btn_mds_cd;
					this.arrImages[8] = global::Velreto.Client.Common.Properties.Resources.btn_mds_rd;
					this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
					break;
				case GraphicRolloverColor.Delete20:
					this.arrImages[0] = global::Velreto.Client.Common.Properties.Resources.btn_del20;
					this.arrImages[1] = null;
					this.arrImages[2] = null;
					this.arrImages[3] = global::Velreto.Client.Common.Properties.Resources.btn_del20h;
					this.arrImages[4] = null;
					this.arrImages[5] = null;
					this.arrImages[6] = global::Velreto.Client.Common.Properties.Resources.btn_del20d;
					this.arrImages[7] = null;
					this.arrImages[8] = null;
					this.ForeColor = Color.White;
					break;
				case GraphicRolloverColor.Help16:
					this.arrImages[0] = global::Velreto.Client.Common.Properties.Resources.btn_help16;
					this.arrImages[1] = null;
					this.arrImages[2] = null;
					this.arrImages[3] = global::Velreto.Client.Common.Properties.Resources.btn_help16h;
					this.arrImages[4] = null;
					this.arrImages[5] = null;
					this.arrImages[6] = global::Velreto.Client.Common.Properties.Resources.btn_help16d;
					this.arrImages[7] = null;
					this.arrImages[8] = null;
					this.ForeColor = Color.White;
					break;
				case GraphicRolloverColor.MDSSectionDashboard:
					this.arrImages[0] = global::Velreto.Client.Common.Properties.Resources.btn_mds_dash_l;
					this.arrImages[1] = global::Velreto.Client.Common.Properties.Resources.btn_mds_dash_c;
					this.arrImages[2] = global::Velreto.Client.Common.Properties.Resources.btn_mds_dash_r;
					this.arrImages[3] = global::Velreto.Client.Common.Properties.Resources.btn_mds_dash_l;
					this.arrImages[4] = global::Velreto.Client.Common.Properties.Resources.btn_mds_dash_c;
					this.arrImages[5] = global::Velreto.Client.Common.Properties.Resources.btn_mds_dash_r;
					this.arrImages[6] = global::Velreto.Client.Common.Properties.Resources.btn_mds_dash_ld;
					this.arrImages[7] = global::Velreto.Client.Common.Properties.Resources.btn_mds_dash_cd;
					this.arrImages[8] = global::Velreto.Client.Common.Properties.Resources.btn_mds_dash_rd;
					this.ForeColor = System.Drawing.Color.White;
					break;
				case GraphicRolloverColor.MDSSectionDashboardMenu:
					this.arrImages[0] = global::Velreto.Client.Common.Properties.Resources.btn_mds_dash_l;
					this.arrImages[1] = global::Velreto.Client.Common.Properties.Resources.btn_mds_dash_c;
					this.arrImages[2] = global::Velreto.Client.Common.Properties.Resources.btn_mds_dash_menu_r;
					this.arrImages[3] = global::Velreto.Client.Common.Properties.Resources.btn_mds_dash_l;
					this.arrImages[4] = global::Velreto.Client.Common.Properties.Resources.btn_mds_dash_c;
					this.arrImages[5] = global::Velreto.Client.Common.Properties.Resources.btn_mds_dash_menu_r;
					this.arrImages[6] = global::Velreto.Client.Common.Properties.Resources.btn_mds_dash_ld;
					this.arrImages[7] = global::Velreto.Client.Common.Properties.Resources.btn_mds_dash_cd;
					this.arrImages[8] = global::Velreto.Client.Common.Properties.Resources.btn_mds_dash_menu_rd;
					this.ForeColor = System.Drawing.Color.White;
					break;
			}

			this.Refresh();
		}
		/// <summary>
		/// Chooses the group for the current state: pressed (6) wins over hover (3), otherwise
		/// resting (0). For example, hovering while pressed selects slots 6–8.
		/// </summary>
		private void GetCurrentStyleImages()
		{
			int intIndex = 0;
			if(this.mblnIsDown)
			{
				intIndex = 6;
			}
			else if (this.mblnIsHovering)
			{
				intIndex = 3;
			}

			this.arrCurrentImages[L] = this.arrImages[intIndex];
			this.arrCurrentImages[C] = this.arrImages[intIndex + 1];
			this.arrCurrentImages[R] = this.arrImages[intIndex + 2];
		}
	}
}
