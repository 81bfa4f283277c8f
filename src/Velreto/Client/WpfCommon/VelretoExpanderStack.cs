using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Velreto.Client.WpfCommon
{
	/// <summary>
	/// Stack of VelretoExpander panels, where one opened panel takes up the spare height.
	/// </summary>
	public class VelretoExpanderStack : StackPanel
	{
		static VelretoExpanderStack()
		{
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(VelretoExpanderStack), 
				new FrameworkPropertyMetadata(typeof(VelretoExpanderStack)));
		}

		protected override void OnInitialized(EventArgs e)
		{
			base.OnInitialized(e);
			// Only expanders that are children at initialization get the handler. Ones added later
			// are not tracked.
			foreach (object item in this.Children)
			{
				if (item is VelretoExpander)
					((VelretoExpander)item).ExpandedCollapsed += new EventHandler(panel_ExpandedCollapsed);
			}
		}

		void panel_ExpandedCollapsed(object sender, EventArgs e)
		{
			// Raised as the toggle starts, before the layout changes, so IsExpanded still reads
			// the state before the click: a panel that was collapsed is the one being opened.
			if (!((VelretoExpander)sender).IsExpanded)
			{
				this.SetCurrentPanel((VelretoExpander)sender);
			}
			else
			{
				int ixSender = int.MinValue;
				for (int i = 0; i < this.Children.Count; i++)
				{
					if (this.Children[i] == sender)
					{
						ixSender = i;
						break;
					}
				}

				// When a panel closes, its neighbour becomes current: the next one, or the
				// previous one if it was last.
				if (ixSender == this.Children.Count - 1)
					ixSender--;
				else
					ixSender++;

				if (ixSender >= 0)
					this.SetCurrentPanel(ixSender);
			}
		}

		public void SetCurrentPanel(int index)
		{
			VelretoExpander newCurrent = (VelretoExpander)this.Children[index];
			this.SetCurrentPanel(newCurrent);
		}

		public void SetCurrentPanel(VelretoExpander panel)
		{
			// Every child, this one included, is given 37 units of header. With ActualHeight 400
			// and 4 children, the current panel gets 400 - 148 = 252.
			panel.Height = this.ActualHeight - this.Children.Count * 37;
			foreach (VelretoExpander pan in this.Children)
			{
				if (pan != panel)
					pan.Height = 37;
			}
		}
	}
}
