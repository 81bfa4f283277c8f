/*
 * A page bar for a long list. Four links raise NavigationClick, each carrying its own direction,
 * and a centred label shows a message between them. The list's owner decides the paging: it
 * handles the event and sets EnablePrev, EnableNext and Message to match the page shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Page bar under a long list: First, Prev, Next and Last links and a message. Prev/First and
	/// Next/Last follow EnablePrev and EnableNext; a click raises NavigationClick with its direction.
	/// </summary>
	public class CtrlListNavigation : Velreto.Client.Common.CustomUserControl
	{
		public delegate void NavigationClickEventHandler(object sender, NavigationClickType navType);
		public event NavigationClickEventHandler NavigationClick;

		private LinkLabel lnkFirst = new LinkLabel();
		private LinkLabel lnkPrev = new LinkLabel();
		private LinkLabel lnkNext = new LinkLabel();
		private LinkLabel lnkLast = new LinkLabel();
		private Label lblMessage = new Label();

		public CtrlListNavigation()
		{
			this.Height = 24;
			this.Width = 555;
			// Left positions space the 58-wide links; First and Prev stay at the left edge.
			AddLink(lnkFirst, "<< First", 4, NavigationClickType.First);
			AddLink(lnkPrev, "< Prev", 64, NavigationClickType.Prev);
			lblMessage.Name = "lblMessage"; lblMessage.Left = 124; lblMessage.Top = 5; lblMessage.Width = 300; lblMessage.TextAlign = ContentAlignment.TopCenter;
			// The message stretches with the bar while Next and Last stay anchored to the right
			// edge.
			lblMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add(lblMessage);
			AddLink(lnkNext, "Next >", 430, NavigationClickType.Next);
			AddLink(lnkLast, "Last >>", 490, NavigationClickType.Last);
			lnkNext.Anchor = lnkLast.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		}

		private void AddLink(LinkLabel lnk, string Text, int Left, NavigationClickType navType)
		{
			lnk.Text = Text;
			lnk.Left = Left;
			lnk.Top = 5;
			lnk.Width = 58;
			lnk.LinkClicked += delegate(object sender, LinkLabelLinkClickedEventArgs e)
			{
				// Each handler captures the navType passed to AddLink, so one method serves all
				// four links.
				if (NavigationClick != null) NavigationClick(this, navType);
			};
			Controls.Add(lnk);
		}

		public bool EnableNext
		{
			get { return lnkNext.Enabled; }
			// Next and Last are switched together, as are Prev and First below, so a list end
			// disables both links of that side.
			set { lnkNext.Enabled = lnkLast.Enabled = value; }
		}

		public bool EnablePrev
		{
			get { return lnkPrev.Enabled; }
			set { lnkPrev.Enabled = lnkFirst.Enabled = value; }
		}

		public string Message
		{
			get { return lblMessage.Text; }
			set { lblMessage.Text = value; }
		}
	}
}
