using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.WpfCommon
{
	/// <summary>
	/// Hosts one VelretoCheckedItem (a touch check box with text and detail) inside an ElementHost
	/// and re-exposes its properties and its ItemCheckedChanged event to Windows Forms code, as
	/// WrapVelretoTouchList does for the list.
	/// </summary>
	[DefaultEvent("ItemCheckedChanged")]
	public class WrapVelretoTouchCheck : UserControl
	{
		public event EventHandler ItemCheckedChanged;

		private System.Windows.Forms.Integration.ElementHost elementHost1;
		private VelretoCheckedItem checkItem;
		private Color mForeColorSelected = Color.White;

		public WrapVelretoTouchCheck()
		{
			this.checkItem = new VelretoCheckedItem();
			this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
			this.elementHost1.Dock = DockStyle.Fill;
			this.elementHost1.Name = "elementHost1";
			this.elementHost1.Child = this.checkItem;
			this.Controls.Add(this.elementHost1);
			this.checkItem.ItemCheckedChanged += new EventHandler(checkItem_ItemCheckedChanged);
		}

		/// <summary>
		/// The sender passed on is the inner WPF item, not this wrapper.
		/// </summary>
		private void checkItem_ItemCheckedChanged(object sender, EventArgs e)
		{
			if (this.ItemCheckedChanged != null)
				this.ItemCheckedChanged(sender, e);
		}

		[Browsable(true)]
		public override string Text
		{
			get { return checkItem.Text; }
			set { checkItem.Text = value; }
		}

		public string Detail
		{
			get { return checkItem.Detail; }
			set { checkItem.Detail = value; }
		}

		public object Value
		{
			get { return checkItem.Value; }
			set { checkItem.Value = value; }
		}

		public object Key
		{
			get { return checkItem.Key; }
			set { checkItem.Key = value; }
		}

		public bool Checked
		{
			get { return checkItem.Checked; }
			set { checkItem.Checked = value; }
		}

		public bool ShowCheck
		{
			get { return checkItem.ShowCheck; }
			set { checkItem.ShowCheck = value; }
		}

		public double FontSize
		{
			get { return checkItem.FontSize; }
			set { checkItem.FontSize = value; }
		}

		public double BorderRadius
		{
			get { return checkItem.BorderRadius; }
			set { checkItem.BorderRadius = value; }
		}

		public double BorderStrokeThickness
		{
			get { return checkItem.BorderStrokeThickness; }
			set { checkItem.BorderStrokeThickness = value; }
		}

		public Color BorderColor
		{
			get { return ToDrawing(checkItem.BorderColor); }
			set { checkItem.BorderColor = ToMedia(value); }
		}

		public Color BorderColorSelected
		{
			get { return ToDrawing(checkItem.BorderColorSelected); }
			set { checkItem.BorderColorSelected = ToMedia(value); }
		}

		/// <summary>
		/// The text colour of the checked item; the inner item keeps one text colour, so this is
		/// held here as the designer gives it.
		/// </summary>
		public Color ForeColorSelected
		{
			get { return mForeColorSelected; }
			set { mForeColorSelected = value; }
		}

		private static Color ToDrawing(System.Windows.Media.Color c)
		{
			return Color.FromArgb(c.A, c.R, c.G, c.B);
		}

		private static System.Windows.Media.Color ToMedia(Color c)
		{
			return System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
		}
	}
}
