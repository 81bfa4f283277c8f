/*
 * Stacks WrapVelretoExpander children as top-docked panels with 2 px spacers between them, and
 * keeps at most one expanded. When one expander begins expanding, the others that are expanded are
 * collapsed. Each expander's ContainerHeight is set so the open one fills the group's height left
 * after the other collapsed strips. If a collapse leaves all of them closed, a neighbour is
 * expanded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Velreto.Client.WpfCommon
{
	public class WrapVelretoExpanderGroup : Panel

	{
		public const int EXPANDER_MARGIN = 2;

		protected List<WrapVelretoExpander> mlstExpanders;
		private int mintChildIndex =0;

		public WrapVelretoExpanderGroup() : base()
		{
			mlstExpanders = new List<WrapVelretoExpander>();
		}
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);

			// The spacer's own Controls.Add re-enters this method, but it is skipped here because
			// it is not an expander.
			if (e.Control is WrapVelretoExpander)
			{
				AddExpanderMargin();

				WrapVelretoExpander lExpander = (WrapVelretoExpander)e.Control;
				mlstExpanders.Add(lExpander);
				lExpander.Dock = DockStyle.Top;
				lExpander.BeginExpand+=new EventHandler(expander_BeginExpand);
				lExpander.Expanding += new EventHandler(expander_Expanding);
				lExpander.Expanded+=new EventHandler(expander_Expanded);
				lExpander.Collapsing += new EventHandler(expander_Collapsing);
				lExpander.Collapsed+=new EventHandler(expander_Collapsed);

				// The spacer and the expander take consecutive child indices in arrival order,
				// which fixes the docking order.
				this.Controls.SetChildIndex(lExpander, mintChildIndex);
				mintChildIndex++;
			}
		}

		private void AddExpanderMargin()
		{
			Control ctlMargin = new Control();
			ctlMargin.AutoSize = false;
			ctlMargin.Height = EXPANDER_MARGIN;
			ctlMargin.Dock = DockStyle.Top;
			
			this.Controls.Add(ctlMargin);
			this.Controls.SetChildIndex(ctlMargin, mintChildIndex);
			mintChildIndex++;
		}
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);

			if (this.Controls.Count > 0)
			{
				// After each layout, a Label that is the last child in the collection is removed.
				if (this.Controls[this.Controls.Count-1] is Label)
					this.Controls.RemoveAt(this.Controls.Count-1);
			}
		}
		private void expander_BeginExpand(object sender, EventArgs e)
		{
			// The sender's ContainerHeight is set before its posted animation reads it.
			SetContainerHeight(sender);
			int intCurrentExpanderIndex = mlstExpanders.IndexOf((WrapVelretoExpander)sender);

			for (int intExpanderIndex = 0; intExpanderIndex < mlstExpanders.Count; intExpanderIndex++)
			{
				if (intExpanderIndex == intCurrentExpanderIndex)
					continue;
				if(mlstExpanders[intExpanderIndex].IsExpanded)
					mlstExpanders[intExpanderIndex].Collapse();
			}

			RefreshContainerHeights();
		}
		private void expander_Collapsing(object sender, EventArgs e)
		{
			RefreshContainerHeights();
		}
		private void expander_Expanding(object sender, EventArgs e)
		{
			RefreshContainerHeights();
		}
		private void expander_Collapsed(object sender, EventArgs e)
		{
			bool isAllCollapsed = true;
			foreach (WrapVelretoExpander lExpander in mlstExpanders)
			{
				SetContainerHeight(lExpander);
				isAllCollapsed &= !lExpander.IsExpanded;
			}

			if (isAllCollapsed)
			{
				// The next expander opens, or the previous one if the last one closed. With three
				// expanders, closing index 2 opens index 1. A lone expander gives −1, so it can
				// stay closed.
				int idx = mlstExpanders.IndexOf((WrapVelretoExpander)sender);
				if (idx == mlstExpanders.Count - 1)
					idx--;
				else
					idx++;
				if (idx >= 0 && idx < mlstExpanders.Count)
					mlstExpanders[idx].Expand();
			}
		}
		private void expander_Expanded(object sender, EventArgs e)
		{
			RefreshContainerHeights();
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			this.RefreshContainerHeights();
		}
		
		public void SetCurrentPanel(int index)
		{
			// An index past the end is ignored.
			if (index >= this.mlstExpanders.Count)
				return;

			this.SetCurrentPanel(this.mlstExpanders[index]);
		}
		public void SetCurrentPanel(WrapVelretoExpander panel)
		{
			// An expander that is already open only gets its heights refreshed.
			if (!panel.IsExpanded)
			{
				foreach(WrapVelretoExpander lPanel in this.mlstExpanders)
				if (lPanel.IsExpanded)
					lPanel.Collapse();

				panel.Expand();
			}

			this.RefreshContainerHeights();
		}

		public void RefreshContainerHeights()
		{
			foreach(WrapVelretoExpander lExpander in this.mlstExpanders)
				SetContainerHeight(lExpander);
		}

		/// <summary>
		/// Group height minus the strips of the other expanders, each 43 + 2 px. For a group of 400
		/// with three expanders: 400 − 2 × 45 = 310.
		/// </summary>
		private void SetContainerHeight(object expander)
		{
			((WrapVelretoExpander)expander).ContainerHeight = this.Height - (this.mlstExpanders.Count - 1 ) * (WrapVelretoExpander.COLLAPSED_HEIGHT + EXPANDER_MARGIN);
			((WrapVelretoExpander)expander).Invalidate();
			
		}
	}
}
