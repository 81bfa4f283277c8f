/*
 * A list item built in code: a border holds a dock panel with the check control on the left and a
 * text stack of title and optional detail. The toggle button owns the checked state. Its Checked
 * and Unchecked events both recolour the border and raise ItemCheckedChanged. When the check is
 * hidden, a mouse click on the item toggles it instead.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Velreto.Client.WpfCommon
{
	/// <summary>
	/// One row of a VelretoCheckedList: a check mark (check box or radio button, from the derived
	/// class) with the item's text and an optional detail line, inside a border that takes the
	/// selected colour while checked. Value, Key and the source row identify the item to the list.
	/// </summary>
	public abstract class VelretoCheckedItemBase : UserControl
	{
		protected ToggleButton check;
		private TextBlock txtText;
		private TextBlock txtDetail;
		private Border border;
		private Color mBorderColor = Colors.Transparent;
		private Color mBorderColorSelected = Colors.SteelBlue;

		public event EventHandler ItemCheckedChanged;

		/// <summary>
		/// ApplyBorder runs last because it needs both the border and the check to exist.
		/// </summary>
		protected VelretoCheckedItemBase(ToggleButton check)
		{
			this.check = check;
			this.txtText = new TextBlock();
			this.txtDetail = new TextBlock();
			this.txtDetail.Foreground = Brushes.Gray;
			this.txtDetail.Visibility = Visibility.Collapsed;
			StackPanel text = new StackPanel();
			text.Children.Add(txtText);
			text.Children.Add(txtDetail);
			DockPanel dock = new DockPanel();
			check.VerticalAlignment = VerticalAlignment.Center;
			check.Margin = new Thickness(2, 0, 4, 0);
			dock.Children.Add(check);
			dock.Children.Add(text);
			this.border = new Border();
			this.border.Child = dock;
			this.border.BorderThickness = new Thickness(1);
			this.border.Padding = new Thickness(2);
			this.Content = border;
			// An indeterminate (null) state raises neither handler, and the Checked property reads
			// it as false.
			check.Checked += delegate { OnCheckedChanged(); };
			check.Unchecked += delegate { OnCheckedChanged(); };
			// Toggling only while the check is hidden keeps a click on a visible check from
			// toggling the item twice.
			this.MouseUp += delegate { if (ShowCheck == false) Checked = !Checked; };
			ApplyBorder();
		}

		public string Text
		{
			get { return txtText.Text; }
			set { txtText.Text = value; }
		}

		public string Detail
		{
			get { return txtDetail.Text; }
			set
			{
				txtDetail.Text = value;
				// Null and empty both collapse the detail line, so an item without detail keeps a
				// single line.
				txtDetail.Visibility = string.IsNullOrEmpty(value) ? Visibility.Collapsed : Visibility.Visible;
			}
		}

		public object Value { get; set; }
		public object Key { get; set; }
		public DataRow SourceDataRow { get; set; }

		public bool Checked
		{
			get { return check.IsChecked == true; }
			set { check.IsChecked = value; }
		}

		public bool ShowCheck
		{
			get { return check.Visibility == Visibility.Visible; }
			set { check.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
		}

		/// <summary>
		/// The getter reports only the left edge, which is accurate because the setter applies one
		/// uniform value.
		/// </summary>
		public double BorderStrokeThickness
		{
			get { return border.BorderThickness.Left; }
			set { border.BorderThickness = new Thickness(value); }
		}

		public double BorderRadius
		{
			get { return border.CornerRadius.TopLeft; }
			set { border.CornerRadius = new CornerRadius(value); }
		}

		public Color BorderColor
		{
			get { return mBorderColor; }
			set { mBorderColor = value; ApplyBorder(); }
		}

		public Color BorderColorSelected
		{
			get { return mBorderColorSelected; }
			set { mBorderColorSelected = value; ApplyBorder(); }
		}

		private void ApplyBorder()
		{
			border.BorderBrush = new SolidColorBrush(Checked ? mBorderColorSelected : mBorderColor);
		}

		/// <summary>
		/// The border is recoloured before handlers run, so they see the item already in its new
		/// state.
		/// </summary>
		protected virtual void OnCheckedChanged()
		{
			ApplyBorder();
			if (ItemCheckedChanged != null)
			{
				ItemCheckedChanged(this, EventArgs.Empty);
			}
		}
	}
}
