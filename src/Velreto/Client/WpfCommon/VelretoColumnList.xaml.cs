/*
 * Lays out headings and lab-item checkboxes top to bottom in StackPanels, one per grid column. A
 * new auto-width column starts when the next element would pass Height minus a 32-unit reserve.
 * currentY tracks the space used in the column being filled, and an item that spills over gets the
 * current category repeated with " (cont'd)" above it. Initialize sets that Height plus the
 * add-only flag and TimeStamp used when enabling items, and ClearFromLabel trims the layout and
 * recomputes currentY.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Text;
using System.Data;

namespace Velreto.Client.WpfCommon
{
	/// <summary>
	/// Interaction logic for VelretoColumnList.xaml
	/// </summary>
	public partial class VelretoColumnList : UserControl
	{
		private const double LAB_ITEM_MARGIN_X = 6.0;
		private const double LAB_ITEM_MARGIN_Y = 2.0;
		private const double LAB_ITEM_HEIGHT = 28.0;
		private const double LAB_LABEL_MARGIN_Y = 6.0;
		private const double LAB_LABEL_HEIGHT = 14.0;
		private const double LAB_PANEL_OVERFLOW_TRIGGER = 32.0;
		private const string CONTINUE_TEXT = " (cont'd)";
		public event System.EventHandler ItemCheckedChanged;

		private double currentY = 0;
		private ColumnDefinition colCurrent = null;
		private StackPanel stackCurrent = null;
		/// <summary>
		/// Last heading that is not a continuation; it is the base for " (cont'd)" headings.
		/// </summary>
		private string mstrCurrentCategory = string.Empty;
		private bool mblnAddOnly;
		private System.DateTime TimeStamp;

		public VelretoColumnList()
		{
			InitializeComponent();
			this.colCurrent = gridList.ColumnDefinitions[0];
			this.stackCurrent = stack0;
		}

		public void Initialize(int pGridHeight, bool pAddOnly, System.DateTime pTimeStamp)
		{
			this.Height = pGridHeight;
			this.mblnAddOnly = pAddOnly;
			this.TimeStamp = pTimeStamp;
		}

		public TextBlock AddLabel(string LabelText)
		{
			TextBlock Label = new TextBlock();

			SetLabelProps(Label);
			Label.Text = LabelText;
			if (!LabelText.EndsWith(CONTINUE_TEXT))
				this.mstrCurrentCategory = LabelText;

			this.currentY += LAB_LABEL_MARGIN_Y;

			// Reserves room for the heading plus one item. Example: Height 400 gives a limit of
			// 368; at currentY 336, 336 + 28 + 14 = 378 exceeds it, so a new column starts with
			// currentY at 6.
			if (this.currentY + LAB_ITEM_HEIGHT + LAB_LABEL_HEIGHT > this.Height - LAB_PANEL_OVERFLOW_TRIGGER)
			{
				ColumnDefinition colX = new ColumnDefinition();
				StackPanel stackX = new StackPanel();

				colX.Width = (GridLength)new GridLengthConverter().ConvertFromString("Auto");
				this.gridList.ColumnDefinitions.Add(colX);
				// Appending to Children keeps each stack at the same index as its column, which
				// ClearFromLabel relies on.
				Grid.SetColumn(stackX, this.gridList.ColumnDefinitions.Count - 1);
				this.gridList.Children.Add(stackX);
				this.colCurrent = colX;
				this.stackCurrent = stackX;
				this.currentY = LAB_LABEL_MARGIN_Y;
			}

			this.stackCurrent.Children.Add(Label);
			this.currentY += Label.Height + LAB_ITEM_MARGIN_Y;
			return Label;
		}

		public LabItemCheckbox AddLabItemCheckbox(string Key,
			string Code,
			string Description,
			bool IsChecked,
			bool IsGroup,
			bool IsCommon,
			System.Data.DataView pGroupItemsData,
			string pDateAdded,
			LabItemCheckbox checkExisting)
		{
			LabItemCheckbox chkNew = checkExisting;
			if (chkNew == null)
				chkNew = CreateLabItemCheckbox(Key, Code, Description, IsChecked, IsGroup, IsCommon, pGroupItemsData, pDateAdded);

			if (this.currentY + chkNew.Height > this.Height - LAB_PANEL_OVERFLOW_TRIGGER)
			{
				// Pushing currentY past the limit makes AddLabel's own test overflow too, so the
				// heading and the item open a new column. Example: Height 400, currentY 350: 378 >
				// 368, AddLabel starts a column, the heading leaves currentY at 22 and the item at
				// 52.
				this.currentY += chkNew.Height;
				AddLabel(this.mstrCurrentCategory + CONTINUE_TEXT);
			}
			this.stackCurrent.Children.Add(chkNew);
			this.currentY += chkNew.Height + LAB_ITEM_MARGIN_Y;
			return chkNew;
		}

		public LabItemCheckbox CreateLabItemCheckbox(string Key,
			string Code,
			string Description,
			bool IsChecked,
			bool IsGroup,
			bool IsCommon,
			System.Data.DataView pGroupItemsData,
			string pDateAdded)
		{
			LabItemCheckbox chkNew = new LabItemCheckbox(Description, false, IsChecked, Key, Code);
			SetCheckProps(chkNew);
			chkNew.IsCommon = IsCommon;
			chkNew.IsGroup = IsGroup;
			// Key becomes part of a WPF element name after the "I" or "G" prefix, so it may only
			// hold characters a Name accepts.
			if (!IsGroup)
				chkNew.Name = "I" + Key;
			else
			{
				chkNew.Name = "G" + Key;
				chkNew.GroupItemsData = pGroupItemsData;
				StringBuilder sb = new StringBuilder();
				// Groups need pGroupItemsData with Code and Description columns; rows (A1, Alpha)
				// and (B2, Beta) give the tooltip "A1 Alpha, B2 Beta".
				foreach (DataRowView rvGroupItem in chkNew.GroupItemsData)
				{
					sb.Append(rvGroupItem["Code"] + " " + rvGroupItem["Description"] + ", ");
				}
				chkNew.ToolTipText = sb.ToString().TrimEnd(' ', ',');
			}
			chkNew.ItemCheckedChanged += new EventHandler(chkNew_OnItemCheckedChanged);
			// Only items that start checked are disabled here; the date test below may enable them
			// again in any mode.
			if ((this.mblnAddOnly == true) && (IsChecked == true))
				chkNew.IsEnabled = false;
			chkNew.DateAdded = pDateAdded;
			if (pDateAdded.Length > 0)
			{
				// A non-empty pDateAdded must parse as a date. TimeStamp goes through its default
				// string form, which drops fractions of a second, and items added at or after it
				// are enabled.
				if (System.DateTime.Compare(System.Convert.ToDateTime(pDateAdded), System.Convert.ToDateTime(this.TimeStamp.ToString())) >= 0)
					chkNew.IsEnabled = true;
			}

			return chkNew;
		}

		public void chkNew_OnItemCheckedChanged(object LabItemCheckbox, EventArgs CheckTextInfo)
		{
			if (ItemCheckedChanged != null)
				ItemCheckedChanged(LabItemCheckbox, CheckTextInfo);
		}

		public static void SetCheckProps(VelretoCheckedItemBase check)
		{
			check.BorderColor = Color.FromArgb(255, 0, 146, 255);
			check.Height = LAB_ITEM_HEIGHT;
			check.Margin = new System.Windows.Thickness(LAB_ITEM_MARGIN_X, LAB_ITEM_MARGIN_Y, LAB_ITEM_MARGIN_X, LAB_ITEM_MARGIN_Y);
			check.Width = double.NaN;
		}

		public static void SetLabelProps(TextBlock label)
		{
			label.FontFamily = new FontFamily("Verdana");
			label.FontSize = 11.75;
			label.FontWeight = FontWeights.Bold;
			label.Height = LAB_LABEL_HEIGHT;
			label.Margin = new System.Windows.Thickness(LAB_ITEM_MARGIN_X, LAB_LABEL_MARGIN_Y, LAB_ITEM_MARGIN_X, 0);
			label.Width = double.NaN;
		}

		public void Clear()
		{
			foreach (UIElement pnl in this.gridList.Children)
			{
				((StackPanel)pnl).Children.Clear();
			}
			GC.Collect();
		}

		/// <summary>
		/// Removes the first heading whose text is exactly pText, everything after it in that
		/// column, and every later column. Columns left empty, other than the first, are dropped as well. Each column's
		/// StackPanel must sit at the same index in Children as its ColumnDefinition.
		/// </summary>
		public void ClearFromLabel(string pText)
		{
			// Index of the matched heading, -1 until it is found; after that, each later element
			// slides into this index and is removed there.
			int r = -1;
			for (int colIndex = 0; colIndex < gridList.ColumnDefinitions.Count; colIndex++)
			{
				StackPanel curStack = (StackPanel)gridList.Children[colIndex];
				
				if (r < 0)
				{
					for (int x = 0; x < curStack.Children.Count; x++)
					{
						UIElement cur = curStack.Children[x];

						if (r > -1)
						{
							curStack.Children.RemoveAt(r);
							x--;
						}
						else
						{
							if (cur is System.Windows.Controls.TextBlock)
							{
								if (((System.Windows.Controls.TextBlock)cur).Text == pText)
								{
									r = x;
									curStack.Children.RemoveAt(r);
									x--;
								}
							}
						}
					}
					// Column 0 is never removed, so a column always remains for the lines after
					// the loop.
					if (curStack.Children.Count == 0 && colIndex > 0)
					{
						this.gridList.Children.Remove(curStack);
						this.gridList.ColumnDefinitions.RemoveAt(colIndex);
						// Removing a column shifts the next one into this index, so colIndex steps
						// back to visit it.
						colIndex--;
					}
				}
				else
				{
					curStack.Children.Clear();
					this.gridList.Children.Remove(curStack);
					this.gridList.ColumnDefinitions.RemoveAt(colIndex);
					colIndex--;
				}
			}
			this.colCurrent = this.gridList.ColumnDefinitions[this.gridList.ColumnDefinitions.Count - 1];
			this.stackCurrent = (StackPanel)this.gridList.Children[this.gridList.ColumnDefinitions.Count - 1];
			SetCurrentY();

			return;
		}

		private void SetCurrentY()
		{
			// currentY restarts for each stack, so only the last stack counts: a heading (14) and
			// two items (28) give 6 + 16 + 30 + 30 = 82.
			foreach (StackPanel stack in gridList.Children)
			{
				this.currentY = LAB_LABEL_MARGIN_Y;
				foreach (FrameworkElement ctl in stack.Children)
				{
					this.currentY += ctl.Height + LAB_ITEM_MARGIN_Y;
				}
			}
		}
	}
}
