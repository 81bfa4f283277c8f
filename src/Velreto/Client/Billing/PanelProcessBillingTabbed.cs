#region Namespace

using System;
using System.Collections;
using System.Windows.Forms;
using Velreto.Client.Common;

#endregion Namespace

namespace Velreto.Client.Billing
{
	/// <summary>
	/// Process Billing from the menu: a "Step by Step" tab with PanelProcessBilling and an
	/// "Automatic" tab with the billing schedules (PanelProcessBillingAuto, loaded when its tab is
	/// first chosen). The automatic panel sits three levels below this host (tab page, tab
	/// control), as its Details button expects. A step the step-by-step panel moves on to takes
	/// this host's place, as it does when that panel is opened on its own.
	/// </summary>
	public class PanelProcessBillingTabbed : CustomUserControl
	{
		private System.Windows.Forms.TabControl tabBilling;
		private System.Windows.Forms.TabPage tabStep;
		private System.Windows.Forms.TabPage tabAuto;
		private PanelProcessBilling pnlStep;
		private PanelProcessBillingAuto pnlAuto;
		private bool mblnAutoLoaded;

		public PanelProcessBillingTabbed()
		{
			InitializeComponent();
		}

		public void Initialize()
		{
			mblnAutoLoaded = false;
			pnlStep.Initialize();
			tabBilling.SelectedTab = tabStep;
			this.Visible = true;
		}

		/// <summary>
		/// Asked by the main form before another screen opens: either tab being edited.
		/// </summary>
		public bool CheckEditMode()
		{
			return pnlStep.CheckEditMode() || ((iBillProcessing)pnlAuto).EditMode;
		}

		/// <summary>Back from the schedule details: the automatic tab shows again.</summary>
		public void ShowAutomatic()
		{
			PanelSwitch.Show(this);
			this.Visible = true;
			tabBilling.SelectedTab = tabAuto;
		}

		private void tabBilling_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tabBilling.SelectedTab == tabAuto && !mblnAutoLoaded)
			{
				mblnAutoLoaded = ((iBillProcessing)pnlAuto).Initialize();
			}
		}

		private void tabBilling_Selecting(object sender, TabControlCancelEventArgs e)
		{
			// A schedule being edited is kept until it is saved or cancelled.
			if (e.TabPage == tabStep && ((iBillProcessing)pnlAuto).EditMode)
			{
				e.Cancel = true;
			}
		}

		private void tabStep_ControlAdded(object sender, ControlEventArgs e)
		{
			if (e.Control == pnlStep)
				return;
			Control objStep = e.Control;
			this.BeginInvoke(new MethodInvoker(delegate
			{
				tabStep.Controls.Remove(objStep);
				this.Parent.Controls.Add(objStep);
				objStep.BringToFront();
			}));
			objStep.VisibleChanged += new EventHandler(this.Step_VisibleChanged);
		}

		/// <summary>
		/// A step hid itself: when it handed back to the step-by-step panel (Finish, Cancel:
		/// ParentPanel.Initialize()), this host shows again in its place; a step that handed on to the
		/// next step (post to finish) is followed in turn.
		/// </summary>
		private void Step_VisibleChanged(object sender, EventArgs e)
		{
			Control objStep = (Control)sender;
			if (objStep.Visible)
				return;
			objStep.VisibleChanged -= new EventHandler(this.Step_VisibleChanged);
			this.BeginInvoke(new MethodInvoker(delegate
			{
				ArrayList panelList = (ArrayList)Cache.GetCacheObject("PanelList");
				int intStep = panelList.IndexOf(pnlStep);
				if (intStep >= 0)
				{
					panelList[intStep] = this;
					this.Visible = true;
					this.BringToFront();
				}
				else if (panelList.Count > 0 && (panelList[0] is PanelProcessBillingPost || panelList[0] is PanelProcessBillingFinish))
					((Control)panelList[0]).VisibleChanged += new EventHandler(this.Step_VisibleChanged);
			}));
		}

		private void InitializeComponent()
		{
			this.tabBilling = new System.Windows.Forms.TabControl();
			this.tabStep = new System.Windows.Forms.TabPage();
			this.tabAuto = new System.Windows.Forms.TabPage();
			this.pnlStep = new PanelProcessBilling();
			this.pnlAuto = new PanelProcessBillingAuto();
			this.tabBilling.SuspendLayout();
			this.SuspendLayout();
			this.pnlStep.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlStep.Name = "pnlStep";
			this.pnlAuto.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlAuto.Name = "pnlAuto";
			this.tabStep.Controls.Add(this.pnlStep);
			this.tabStep.Name = "tabStep";
			this.tabStep.Text = "Step by Step";
			this.tabStep.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.tabStep_ControlAdded);
			this.tabAuto.Controls.Add(this.pnlAuto);
			this.tabAuto.Name = "tabAuto";
			this.tabAuto.Text = "Automatic";
			this.tabBilling.Controls.Add(this.tabStep);
			this.tabBilling.Controls.Add(this.tabAuto);
			this.tabBilling.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabBilling.Name = "tabBilling";
			this.tabBilling.SelectedIndexChanged += new System.EventHandler(this.tabBilling_SelectedIndexChanged);
			this.tabBilling.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabBilling_Selecting);
			this.Controls.Add(this.tabBilling);
			this.Name = "PanelProcessBillingTabbed";
			this.Size = new System.Drawing.Size(800, 610);
			this.tabBilling.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
