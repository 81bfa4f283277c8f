/*
 * Shared WinForms helpers. Alert flags are drawn as small bitmaps from shape and colour names. A
 * search form base reads its security context from the cache. A report component hands out new
 * report objects. VelretoButton sizes and pads itself around an icon, and IconSelection picks that
 * icon at design time; both treat Icon as a resource name looked up through
 * Properties.Resources.ResourceManager. The button recomputes size and padding on Text or Icon
 * changes only while the designer has left them at their computed defaults. The spell-check word
 * list loads a local file once and later instances copy the cached list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Xml;
using System.Xml .Serialization ;
using System.IO;
using CrystalDecisions.Shared;
using C1.Win.C1SpellChecker;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Management;
using Telerik.WinControls.UI;
using Velreto.Client.Common.Properties;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;



namespace Velreto.Client.Common
{
	//Patient Alert Flag Drawing Class
	public class ResidentFlags
	{
		/// <summary>
		/// Maps names to the numeric IDs the int overload understands. Matching is exact and
		/// case-sensitive. Any unlisted name leaves its ID at 0, which gives a black brush or no
		/// shape at all. "Brown" maps to 7, which the other overload fills with Tan.
		/// </summary>
		public static System.Drawing.Bitmap GetAlertIcon(string shape, string color, int height, int width)
		{
			int ShapeID = 0;
			int ColorID = 0;
			switch (color)
			{
				case "Red":
					ColorID = 1;
					break;
				case "Green":
					ColorID = 2;
					break;
				case "Blue":
					ColorID = 3;
					break;
				case "Purple":
					ColorID = 4;
					break;
				case "Orange":
					ColorID = 5;
					break;
				case "Brown":
					ColorID = 7;
					break;
			}
			switch (shape)
			{
				case "Circle":
					ShapeID = 1;
					break;
				case "Square":
					ShapeID = 2;
					break;
				case "Star":
					ShapeID = 3;
					break;
				case "Hexagon":
					ShapeID = 4;
					break;
				case "Triangle":
					ShapeID = 5;
					break;
				case "Diamond":
					ShapeID = 6;
					break;
			}
			return GetAlertIcon(ShapeID, ColorID, height, width);
		}

		/// <summary>
		/// Draws a filled shape on a transparent bitmap of width by height, with a one or two pixel
		/// inset so antialiased edges are not clipped. Width and height must be positive or the
		/// Bitmap constructor throws. Any ColorID outside 1–5 and 7, including 6, keeps the black
		/// brush. Any ShapeID outside 1–6 draws nothing and returns a fully transparent bitmap.
		/// </summary>
		public static System.Drawing.Bitmap GetAlertIcon(int ShapeID, int ColorID, int height, int width)
		{
			System.Drawing.Bitmap flag = new System.Drawing.Bitmap(width, height);
			System.Drawing.Graphics flagGraphics = System.Drawing.Graphics.FromImage(flag);
			flagGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			System.Drawing.SolidBrush myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
			switch (ColorID)
			{
				case 1:
					myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
					break;
				case 2:
					myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Green);
					break;
				case 3:
					myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Blue);
					break;
				case 4:
					myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Purple);
					break;
				case 5:
					myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Orange);
					break;
				case 7:
					myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Tan);
					break;
			}
			switch (ShapeID)
			{
				case 1:
					flagGraphics.FillEllipse(myBrush, 1, 1, width -2, height -2);
					break;
				case 2:
					flagGraphics.FillRectangle(myBrush, 1, 1, width -2, width -2);
					break;
				case 3:
					PointF[] mypoints = new PointF[5];
					// Integer division runs before the conversion to double, so an odd width of 15
					// gives a radius and centre of 7.
					double starWidth = width / 2;
					double starHeight = height / 2;
					// Starts at the top (-90°) and steps 144° (4π/5) each time, so each vertex
					// skips one point of a regular pentagon and the polygon traces a pentagram.
					// For height 16 the first point is (cx, 8 - 8) = (cx, 0).
					double angle = (-(System.Math.PI / 2));
					double increment = (Math.PI * 2.0 / 5 * 2);
					for (int i = 0; i < 5; i++)
					{
						mypoints[i] = new PointF((float)(starWidth + starWidth * System.Math.Cos(angle)), (float)(starHeight + starHeight * System.Math.Sin(angle)));
						angle = angle + increment;
					}
					System.Drawing.Drawing2D.GraphicsPath myPath = new System.Drawing.Drawing2D.GraphicsPath();
					myPath.AddPolygon(mypoints);
					// Winding fill also fills the inner pentagon where the star's edges cross;
					// alternate fill would leave it hollow.
					myPath.FillMode = System.Drawing.Drawing2D.FillMode.Winding;
					flagGraphics.FillPath(myBrush, myPath);
					break;
				case 4:
					PointF[] hexpoints = new PointF[6];
					hexpoints[0] = new PointF((width / 2f), 1);
					// The side vertices sit at the quarter heights. For height 16 they are y =
					// 19/4 = 4.75 and 3*15/4 = 11.25, with the top and bottom points at y = 1 and
					// y = 15.
					hexpoints[1] = new PointF((width - 2), ((height + 3) / 4f));
					hexpoints[2] = new PointF(((width - 2)), 3f * (height -1)/ 4f);
					hexpoints[3] = new PointF((width / 2f), (height - 1));
					hexpoints[4] = new PointF(2, 3f * (height - 1) / 4f);
					hexpoints[5] = new PointF(2, (height + 3) / 4f);
					flagGraphics.FillPolygon(myBrush, hexpoints);
					break;
				case 5:
					PointF[] trianglepoints = new PointF[3];
					// Base runs along y = height - 1 from x = 1 to x = width, with the apex at the
					// top centre.
					trianglepoints[0] = new PointF(1,(height - 1));
					trianglepoints[1] = new PointF((width / 2f), (1));
					trianglepoints[2] = new PointF((width), (height - 1));
					flagGraphics.FillPolygon(myBrush, trianglepoints);
					break;
				case 6:
					PointF[] diamondpoints = new PointF[4];
					// Left and right points sit at vertical centre (height - 0.5) / 2, e.g. 7.75
					// for height 16; the top point touches y = 0.
					diamondpoints[0] = new PointF(1, (height - .5F) / 2);
					diamondpoints[1] = new PointF((width / 2f), 0);
					diamondpoints[2] = new PointF((width - 1), (height - .5F) / 2);
					diamondpoints[3] = new PointF((width / 2f), (height - 1));
					flagGraphics.FillPolygon(myBrush, diamondpoints);
					break;
			}
			return flag;
		}
	}

	public class ResidentSearchFormBase : System.Windows.Forms.Form
	{
		protected int episodeID;
		private SecurityContext _secContext = null;

		#region Properties
		public int EpisodeID
		{
			get { return episodeID; }
			set { episodeID = value; }
		}

		/// <summary>
		/// Fetched from the cache under "SecurityContext" on first read, then held in the field for
		/// later reads.
		/// </summary>
		protected SecurityContext SecurityContext
		{
			get
			{
				if (_secContext == null)
				{
					_secContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
				}
				return _secContext;
			}
		}
		#endregion

		#region Methods
		public virtual void Initialize()
		{
		}
		#endregion

		#region Form Refresh Methods
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResidentSearchFormBase));
			this.SuspendLayout();
			// 
			// ResidentSearchFormBase
			// 
			this.ClientSize = new System.Drawing.Size(284, 264);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ResidentSearchFormBase";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
		}
		#endregion
	}

	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedrptCollectionLetter : System.ComponentModel.Component, ICachedReport
	{
		public CachedrptCollectionLetter()
		{
		}
		/// <summary>
		/// Always reports true; assignments are ignored, as with the other two properties.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get { return true; }
			set { }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get { return false; }
			set { }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set { }
		}

		/// <summary>
		/// Passes this component's Site on so the new report shares the component's site; each call
		/// builds a new report object.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			rptCollectionLetter rpt = new rptCollectionLetter();
			rpt.Site = this.Site;
			return rpt;
		}

		/// <summary>
		/// Returns null for every request; no per-request key is built here.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			return null;
		}
	}

	public class VelretoButton : System.Windows.Forms.Button
	{
		/// <summary>
		/// mDesignerSize and mDesignerPadding are Empty while size and padding follow the computed
		/// values, and hold the designer's value once it has set its own.
		/// </summary>
		private bool mReadOnlyDisabled = false;
		private Size mDesignerSize = Size.Empty;
		private Padding mDesignerPadding = Padding.Empty;
		private string mstrIcon = string.Empty;

		public VelretoButton() : base()
		{
			this.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.UseCompatibleTextRendering = false;
			this.UseVisualStyleBackColor = false;

			// These handlers are what detect a designer reset, and Dispose removes them again.
			PaddingChanged += VelretoButton_PaddingChanged;
			SizeChanged += VelretoButton_SizeChanged;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Unsubscribe to prevent memory leaks.
				PaddingChanged -= VelretoButton_PaddingChanged;
				SizeChanged -= VelretoButton_SizeChanged;
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// An empty Size is taken as a reset. Assigning VelretoSize re-enters this handler with a
		/// non-empty size, which records it in mDesignerSize. Clearing mDesignerSize afterwards is
		/// therefore what marks the size as computed again.
		/// </summary>
		private void VelretoButton_SizeChanged(object sender, EventArgs e)
		{
			if (Size.IsEmpty)
			{
				// Size has been reset, use our size.
				this.Size = this.VelretoSize;
				mDesignerSize = Size.Empty;
				//reset padding if needed
				this.Padding = Padding.Empty;
			}
			else
			{
				// The designer has set this, update info.
				mDesignerSize = Size;
			}
		}
		private void VelretoButton_PaddingChanged(object sender, EventArgs e)
		{
			// Same re-entry as the size handler: assigning VelretoPadding fires this again and
			// records it, so the field is cleared after the assignment.
			if (Padding == Padding.Empty)
			{
				// Padding has been reset, use our padding.
				this.Padding = VelretoPadding;
				mDesignerPadding = Padding.Empty;
			}
			else
			{
				// The designer has set this, update info.
				mDesignerPadding = Padding;
			}
		}
		public bool ReadOnlyDisabled
		{
			get
			{
				return mReadOnlyDisabled;
			}
			set
			{
				mReadOnlyDisabled = value;
			}
		}
		[RefreshProperties(RefreshProperties.All)]
		[DefaultValue(null)]
		[Editor(typeof(IconSelection), typeof(UITypeEditor))]
		public string Icon
		{
			get
			{
				return mstrIcon;
			}
			set
			{
				// Both flags are taken before the icon changes, since VelretoSize and
				// VelretoPadding depend on mstrIcon. A size equal to the old computed size still
				// counts as default and gets recomputed.
				bool defaultSize = mDesignerSize == Size.Empty || mDesignerSize == VelretoSize;
				bool defaultPadding = mDesignerPadding == Padding.Empty || mDesignerPadding == VelretoPadding;

				mstrIcon = value;
				// With an icon set, a centred layout switches to icon-left and text-right, so the
				// painted icon and the text do not overlap.
				if (!string.IsNullOrEmpty(mstrIcon) && this.ImageAlign == System.Drawing.ContentAlignment.MiddleCenter && this.TextAlign == System.Drawing.ContentAlignment.MiddleCenter)
				{
					this.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
					this.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
				}
				if (defaultSize)
				{
					// Assigning Size fires SizeChanged, which stores the new size as a designer
					// size; resetting the field to Empty after it keeps it marked as computed.
					this.Size = this.VelretoSize;
					mDesignerSize = Size.Empty;
				}
				if (defaultPadding)
				{
					this.Padding = VelretoPadding;
					mDesignerPadding = Padding.Empty;
				}
				this.Invalidate(true);
			}
		}
		[RefreshProperties(RefreshProperties.All)]
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				// Flags are read before base.Text changes, because VelretoSize measures the
				// current text.
				bool defaultSize = mDesignerSize == Size.Empty || mDesignerSize == VelretoSize;
				bool defaultPadding = mDesignerPadding == Padding.Empty || mDesignerPadding == VelretoPadding;

				base.Text = value;
				// The layout switches to icon-left only when there is both text and an icon.
				if (value.Length > 0 && !string.IsNullOrEmpty(mstrIcon) && this.ImageAlign == System.Drawing.ContentAlignment.MiddleCenter && this.TextAlign == System.Drawing.ContentAlignment.MiddleCenter)
				{
					this.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
					this.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
				}
				if (defaultSize)
				{
					this.Size = this.VelretoSize;
					mDesignerSize = Size.Empty;
				}
				if (defaultPadding)
				{
					this.Padding = VelretoPadding;
					mDesignerPadding = Padding.Empty;
				}
				this.Invalidate(true);
			}
		}


		/// <summary>
		/// The base class paints the background and text first; the icon is then drawn by hand from
		/// the resource table, not through the Image property.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pevent)
		{
			base.OnPaint(pevent);

			if (!this.Visible)
				return;

			// With no text or no icon, an icon-left and text-right layout is turned back to
			// centred with padding cleared.
			if (Text.Length == 0 || string.IsNullOrEmpty(mstrIcon))
			{
				if (this.ImageAlign == System.Drawing.ContentAlignment.MiddleLeft && this.TextAlign == System.Drawing.ContentAlignment.MiddleRight)
				{
					this.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
					this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
					this.Padding = System.Windows.Forms.Padding.Empty;
				}
			}
		if (!string.IsNullOrEmpty(mstrIcon))
		{
			if (Text.Length > 0 && this.ImageAlign == System.Drawing.ContentAlignment.MiddleCenter && this.TextAlign == System.Drawing.ContentAlignment.MiddleCenter)
			{
				this.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				this.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			}
			// A resource that is not an Image makes the cast throw; the empty catch then skips the
			// icon while the text stays painted.
			try
			{
				System.Drawing.Image tempSourceImage = (System.Drawing.Image)Velreto.Client.Common.Properties.Resources.ResourceManager.GetObject(mstrIcon);
				if (tempSourceImage != null)
				{
					// Left-aligned is the default: 4 pixels plus left padding. Centre alignment
					// splits the space left after both paddings; right alignment mirrors the left
					// inset.
					int X = 4 + this.Padding.Left;
					switch (this.ImageAlign)
					{
						case System.Drawing.ContentAlignment.TopCenter:
						case System.Drawing.ContentAlignment.MiddleCenter:
						case System.Drawing.ContentAlignment.BottomCenter:
							X = ((this.Width - tempSourceImage.Width) - this.Padding.Left - this.Padding.Right) / 2;
							break;
						case System.Drawing.ContentAlignment.TopRight:
						case System.Drawing.ContentAlignment.MiddleRight:
						case System.Drawing.ContentAlignment.BottomRight:
							X = (this.Width - tempSourceImage.Width) - (4 + this.Padding.Right);
							break;
					}
					// Middle rows centre vertically; top and bottom rows use a 4 pixel inset plus
					// padding.
					int Y = (this.Height - tempSourceImage.Height) / 2;
					switch (this.ImageAlign)
					{
						case System.Drawing.ContentAlignment.TopLeft:
						case System.Drawing.ContentAlignment.TopCenter:
						case System.Drawing.ContentAlignment.TopRight:
							Y = 4 + this.Padding.Top;
							break;
						case System.Drawing.ContentAlignment.BottomLeft:
						case System.Drawing.ContentAlignment.BottomCenter:
						case System.Drawing.ContentAlignment.BottomRight:
							Y = (this.Height - tempSourceImage.Height) - (4 + this.Padding.Bottom);
							break;
					}
					if (!this.Enabled)
					{
						// The first three rows turn each pixel grey with luminance weights .299,
						// .587 and .114. The fourth column sets alpha to a quarter of the sum of
						// all four channels plus 0.25. An opaque black pixel therefore ends at
						// half opacity, and an opaque white one stays opaque.
						ColorMatrix colorMatrix = new ColorMatrix(new float[][]{
																				   new float[] {.299f,.299f,.299f,0.25f,0},
																				   new float[] {.587f,.587f,.587f,0.25f,0},
																				   new float[] {.114f,.114f,.114f,0.25f,0},
																				   new float[] {     0,     0,     0,0.25f,0},
																				   new float[] {     0,     0,     0,0.25f, 1}
																			   });

                        ImageAttributes attributes = new ImageAttributes();

                        attributes.SetColorMatrix(colorMatrix);
                        pevent.Graphics.DrawImage(tempSourceImage, new System.Drawing.Rectangle(X, Y, tempSourceImage.Width, tempSourceImage.Height), 0, 0, tempSourceImage.Width, tempSourceImage.Height, GraphicsUnit.Pixel, attributes);
					}
					else
					{
						pevent.Graphics.DrawImage(tempSourceImage, new System.Drawing.Point(X, Y));
					}
				}
			}
			catch
			{
			}
		}
		}

		/// <summary>
		/// Only the icon-left, text-right layout gets right padding, which narrows the text area so
		/// right-aligned text sits just past the icon. For Width 80, a 16 px image and 30 px text,
		/// 80 - 20 - 40 = 20. Without an icon the control's DefaultPadding is returned.
		/// </summary>
		protected Padding VelretoPadding
		{
			get
			{
				if (!string.IsNullOrEmpty(mstrIcon))
				{
					int ButtonWidth, ButtonHeight, ImageWidth, TextWidth;
					this.GetElementSizes(out ButtonWidth, out ButtonHeight, out TextWidth, out ImageWidth);
					int StartPadding = 0;
					int FinalPadding = 0;
					if (this.TextAlign == System.Drawing.ContentAlignment.MiddleRight && this.ImageAlign == System.Drawing.ContentAlignment.MiddleLeft)
					{
						FinalPadding = Math.Max(0, (this.Width - (ImageWidth + 4)) - (TextWidth + 10));
					}
					return new Padding(StartPadding, 0, FinalPadding, 0);
				}
				return DefaultPadding;
			}
		}
		/// <summary>
		/// Derived from text and icon only; the current Width and Height take no part.
		/// </summary>
		protected Size VelretoSize
		{
			get
			{
				int ButtonWidth, ButtonHeight, ImageWidth, TextWidth;
				this.GetElementSizes(out ButtonWidth, out ButtonHeight, out TextWidth, out ImageWidth);
				return new Size(ButtonWidth, ButtonHeight);
			}
		}
		/// <summary>
		/// Starts from 75 by 23. A 24 px high icon gives 80 by 32, one up to 16 px high gives
		/// height 26, and a taller one gives its height plus 10. Width then grows in 15 px steps
		/// until the text fits beside the icon with 10 px to spare.
		/// </summary>
		private void GetElementSizes(out int ButtonWidth, out int ButtonHeight, out int TextWidth, out int ImageWidth)
		{
			ButtonWidth = 75;
			ButtonHeight = 23;
			ImageWidth = 0;
			// Measured on a bitmap: this.CreateGraphics() made the button's window before the button
			// had a parent (so it could stay unparented and unseen) and was never disposed.
			using (System.Drawing.Bitmap M = new System.Drawing.Bitmap(1, 1))
			using (System.Drawing.Graphics B = System.Drawing.Graphics.FromImage(M))
				TextWidth = B.MeasureString(this.Text, this.Font).ToSize().Width;

			if (!string.IsNullOrEmpty(mstrIcon))
			{
				try
				{
					System.Drawing.Image tempSourceImage = (System.Drawing.Image)Velreto.Client.Common.Properties.Resources.ResourceManager.GetObject(mstrIcon);
					if (tempSourceImage != null)
					{
						ImageWidth = tempSourceImage.Width;
						if (tempSourceImage.Height == 24)
						{
							ButtonHeight = 32;
							ButtonWidth = 80;
						}
						else if (tempSourceImage.Height <= 16)
						{
							ButtonHeight = 16 + 10;
						}
						else
						{
							ButtonHeight = tempSourceImage.Height + 10;
						}
					}
				}
				catch
				{
				}
			}
			// Width grows each pass, so the loop ends. For 90 px text and a 16 px icon, 75 leaves
			// 49, 90 leaves 64, 105 leaves 79 and 120 leaves 94, so the width is 120.
			while (TextWidth > (ButtonWidth - ImageWidth - 10))
			{
				ButtonWidth = ButtonWidth + 15;
			}
		}

	}
	#region Velreto Icon Selection
	internal class IconSelection : System.Drawing.Design.UITypeEditor
	{
		public IconSelection()
		{
		}
		/// <summary>
		/// DropDown style makes the property grid show an arrow that opens the editor's control
		/// under the property.
		/// </summary>
		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
		}
		/// <summary>
		/// DropDownControl returns once the grid closes. The chosen icon's Name becomes the new
		/// value; if nothing was chosen or no editor service exists, the incoming value is returned
		/// unchanged.
		/// </summary>
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			System.Windows.Forms.Design.IWindowsFormsEditorService service = null;

			if (provider != null)
				service = (System.Windows.Forms.Design.IWindowsFormsEditorService)provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));

			if (service != null)
			{
				IconGrid iconGrid = new IconGrid(service);
				service.DropDownControl(iconGrid);

				if (iconGrid.SelectedIcon != null)
				{
					value = iconGrid.SelectedIcon.Name;
				}
			}

			return value;
		}
		/// <summary>
		/// Draws the named resource scaled into the swatch with a one pixel inset. A null value or
		/// a missing or non-image resource throws inside the try, and the swatch stays blank.
		/// </summary>
		public override void PaintValue(System.Drawing.Design.PaintValueEventArgs e)
		{
			try
			{
				System.Drawing.Image tempSourceImage = ((System.Drawing.Image)(Velreto.Client.Common.Properties.Resources.ResourceManager.GetObject(e.Value.ToString())));
				System.Drawing.Bitmap tempImage = new System.Drawing.Bitmap(tempSourceImage);
				System.Drawing.Graphics tempGraphics;
				System.Drawing.Bitmap imgToFit = new System.Drawing.Bitmap(e.Bounds.Width, e.Bounds.Height);
				tempGraphics = System.Drawing.Graphics.FromImage(imgToFit);
				tempGraphics.DrawImage(tempImage, e.Bounds.Left + (float)1, e.Bounds.Top + (float)1, e.Bounds.Width - (float)2, e.Bounds.Height - (float)2);
				e.Graphics.DrawImage(imgToFit, new System.Drawing.Point(0, 0));
			}
			catch
			{
			}
		}

		/// <summary>
		/// True for every context, so the property grid always calls PaintValue to show a
		/// thumbnail.
		/// </summary>
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}
    }
    
	#endregion

	#region Velreto Check Box
	public class VelretoCheckBox : Telerik.WinControls.UI.RadCheckBox
	{
		public delegate void CheckedChanged(object VelretoCheckBoxControl, System.EventArgs eArgs);
		public event CheckedChanged OnCheckedChanged;
	}
	#endregion


	#region SpellCheckDictionary
	/// <summary>
	/// A plain word list that implements the spell checker's dictionary interface over its
	/// List&lt;string&gt; contents.
	/// </summary>
	internal class VelretoDictionary : List<string>, C1.Win.C1SpellChecker.ISpellDictionary
	{
		public const string CACHE_KEY = "VelretoDictionary";

		public VelretoDictionary() : this(true) { }

		public VelretoDictionary(bool verifyCache)
		{
			//Verify Cache only if asked - otherwise you will create a hard loop.
			if (verifyCache)
			{
				this.VerifyDictionaryCache();
			}
		}

		/// <summary>
		/// Splits the decompressed text on '|', one word per piece, with empty pieces kept.
		/// </summary>
		private VelretoDictionary(string compressedresource)
		{
			string list = CompressionUtility.DecompressString(compressedresource);
			this.AddRange(list.Split('|'));
		}

		/// <summary>
		/// The first instance to find no cache entry loads the file and registers the key with ""
		/// and -1. It then stores itself as the cached object. Later instances copy that object's
		/// words into their own list. An empty word list is still cached, so the file is not read
		/// again.
		/// </summary>
		private void VerifyDictionaryCache()
		{
			if (!Cache.CheckCacheExists(CACHE_KEY))
			{
				this.LoadCompanyDictionary();
				Cache.AddtoCache(CACHE_KEY, "", -1);
				Cache.SetCacheObject(CACHE_KEY, this);
			}
			else
			{
				VelretoDictionary cachedDictionary = (VelretoDictionary)Cache.GetCacheObject(CACHE_KEY);
				this.AddRange(cachedDictionary);
			}
		}

		private void LoadCompanyDictionary()
		{
			// A relative path, resolved against the process's current directory. If the file is
			// missing, the list stays as it was.
			string filePath = "dictionary.txt";

			if (File.Exists(filePath))
			{
				using (StreamReader reader = new StreamReader(filePath))
				{
					while (reader.Peek() != -1)
					{
						// Each line is trimmed and added only if not already present, so
						// duplicates collapse and a blank line adds a single empty entry.
						string word = reader.ReadLine().Trim();
						if (!this.Contains(word))
						{
							this.Add(word);
						}
					}
					reader.Close();
				}
			}
		}

		/// <summary>
		/// Company builds an uncached list and reads the file on every call. Everything goes
		/// through the cache check. Any other level returns null.
		/// </summary>
		internal static C1.Win.C1SpellChecker.ISpellDictionary GetDictionary(SpellcheckLevels value)
		{
			C1.Win.C1SpellChecker.ISpellDictionary returnDictionary = null;

			switch (value)
			{
				case SpellcheckLevels.Company:
					VelretoDictionary companyDictionary = new VelretoDictionary(false);
					companyDictionary.LoadCompanyDictionary();
					returnDictionary = companyDictionary;
					break;
				case SpellcheckLevels.Everything:
					returnDictionary = new VelretoDictionary();
					break;
			}

			return returnDictionary;
		}
	}
	#endregion
}
