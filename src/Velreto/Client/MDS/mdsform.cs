/*
 * Two WinForms user controls drive an MDS assessment screen: MDSFormBase hosts a tab control whose
 * pages each hold one MDSTabBase, and those pages raise Visit, which the form handles in its
 * TabVisited method. MDSFormBase.Initialize reads the security context from the cache, can place a
 * state-specific panel on the "tabSState" page, subscribes to every tab's Visit event and can
 * initialize the first tab. A previous-assessment tree control held by the form is shared with the
 * tabs: each tab expands it to its own sections, and ShowMDSCompare docks it into the parent
 * form's navigation panel or takes it out again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;

using System.Web.Services;

using System.Web.Services.Protocols;

using Velreto.Client.MDSReport;
using Velreto.Client.Census;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

using Velreto;
using Velreto.Client;
using Velreto.Client.Common;

namespace Velreto.Client.MDS
{
	//This is just a generic object to give the MDSFormBase a Visit event
	public class MDSTabBase : CustomUserControl
	{
		public event EventHandler Visit;
		public bool EditMode
		{ get { return editmode; } }

		protected Velreto.Server.MDS wsMDS = null;
		protected MDSFormBase pnlParentForm = null;

		protected int MDSID = 0;
				
		protected bool editmode = false;

		/// <summary>
		/// Finds the hosting form three parents up, so the cast throws unless the control already
		/// sits at that depth under an MDSFormBase and implements iMDSTab. If a previous-assessment
		/// tree is set, it is collapsed, each of this tab's sections is shown, and the first
		/// section that returns a node is selected.
		/// </summary>
		public virtual bool Initialize(int pMDSID)
		{
			MDSID = pMDSID;
			wsMDS = new Velreto.Server.MDS();
			pnlParentForm = ((MDSFormBase)this.Parent.Parent.Parent);
			if (pnlParentForm.PreviousAssessmentControl != null)
			{
				pnlParentForm.PreviousAssessmentControl.CollapseAll();
				TreeNode selectedtn = null;
                foreach (string section in ((iMDSTab)this).MDSSections)
				{
					TreeNode tn = pnlParentForm.PreviousAssessmentControl.ShowSection(section);
					// With sections A, B, C where A returns null and B returns a node, B's node is
					// the one selected.
					if (selectedtn == null)
						selectedtn = tn;
				}
				if (selectedtn != null)
					pnlParentForm.PreviousAssessmentControl.SelectNode(selectedtn);
			}
			return true;
		}

		protected void TabVisited()
		{
			// Relies on a handler being attached, which MDSFormBase.Initialize does for every tab
			// page; with no subscriber the event is null and the call throws.
			Visit(this, new EventArgs());
		}
		
		/// <summary>
		/// The sender's AccessibleName is the key passed to ShowAnswer, and nothing happens unless
		/// the tree exists and is visible.
		/// </summary>
		protected void ShowPreviousAnswer(object sender)
		{
			if (pnlParentForm.PreviousAssessmentControl != null && pnlParentForm.PreviousAssessmentControl.Visible == true)
			{
				pnlParentForm.PreviousAssessmentControl.ShowAnswer(((Control)sender).AccessibleName);
			}
		}
	}

	public class MDSFormBase : CustomUserControl
	{
		protected Velreto.Server.MDS wsMDS;
		protected VelretoButton btnNext;
		protected VelretoButton btnFinalize;
		protected VelretoButton btnHome;
		protected VelretoButton btnMain;
		protected VelretoButton btnNotes;
		protected VelretoButton btnCompare;
		protected TabControl tabMDSSections = new TabControl();
		protected PanelMDSMain pnlMDSMain = null;
		protected SecurityContext sContext = null;
		protected bool mblnIsNavigationVisible = false;
		protected int iTabIndex = 0;

		protected int mintMDSID = 0;
		protected DateTime mdtARD = DateTime.MinValue;
		protected int mintStateID = int.MinValue;

		protected ctlMDSStructure mctlPreviousAssessments = null;

		public MDSFormBase()
		{
			btnNext = new VelretoButton();
			btnFinalize = new VelretoButton();
			btnHome = new VelretoButton();
			btnMain = new VelretoButton();
			btnNotes = new VelretoButton();
			btnCompare = new VelretoButton();
			this.DoubleBuffered = true;
		}

		public int MDSID
		{
			get
			{
				return mintMDSID;
			}
			set
			{
				mintMDSID = value;
			}
		}

		public DateTime AssessmentReferenceDate
		{
			get
			{
				return mdtARD;
			}
		}

		public int StateID
		{
			get
			{
				return mintStateID;
			}
		}

		public ctlMDSStructure PreviousAssessmentControl
		{
			get
			{
				return mctlPreviousAssessments;
			}
			set
			{
				mctlPreviousAssessments = value;
			}
		}

		public virtual bool Initialize(int pMDSID, PanelMDSMain pnlMain)
		{
			// The short overload skips the state lookup but initializes the first tab.
			return Initialize(pMDSID, pnlMain, false, true);
		}

		public bool Initialize(int pMDSID, PanelMDSMain pnlMain, bool pInitStatePanel, bool pInitFirstTab)
		{
			sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
			pnlMDSMain = pnlMain;

			mintMDSID = pMDSID;

			wsMDS = new Velreto.Server.MDS();


			//get the state ID for the facility
			if (pInitStatePanel == true)
			{
				DataSet dsState = wsMDS.GetMDSState(sContext.OrgUnitID, sContext.GenerateKey());

				// Only the first MDSState row is read; its upper-cased StateAbbrev picks the NY,
				// CT or default panel, which replaces whatever the "tabSState" page held.
				mintStateID = System.Convert.ToInt32(dsState.Tables["MDSState"].Rows[0]["xStateID"]);
				switch (System.Convert.ToString(dsState.Tables["MDSState"].Rows[0]["StateAbbrev"]).ToUpper())
				{
					case "NY":
						panelTabS_NY ts = new panelTabS_NY();
						this.tabMDSSections.TabPages["tabSState"].Controls.Clear();
						this.tabMDSSections.TabPages["tabSState"].Controls.Add(ts);
						break;
					case "CT":
						panelTabS_CT tc = new panelTabS_CT();
						this.tabMDSSections.TabPages["tabSState"].Controls.Clear();
						this.tabMDSSections.TabPages["tabSState"].Controls.Add(tc);
						break;
					default:
						PanelTabS_Default ta = new PanelTabS_Default();
						this.tabMDSSections.TabPages["tabSState"].Controls.Clear();
						this.tabMDSSections.TabPages["tabSState"].Controls.Add(ta);
						break;
				}
			}


			((iMDSForm)this).TabVisited(this, new EventArgs());

			// Each page's first control must be an MDSTabBase or the cast throws.
			foreach (TabPage this_tp in tabMDSSections.TabPages)
			{
				((MDSTabBase)this_tp.Controls[0]).Visit += new EventHandler(this.TabVisited);
			}
			// Resetting iTabIndex makes CheckEditMode look at the first tab.
			tabMDSSections.TabPages[0].Controls[0].Visible = true;
			iTabIndex = 0;

			if (pInitFirstTab == true)
			{
				((iMDSTab)tabMDSSections.TabPages[0].Controls[0]).Initialize(this.MDSID);
				tabMDSSections.SelectedIndex = 0;
			}

			// Finalize stays enabled for every access level except Hidden.
			btnFinalize.Enabled = !(sContext.CheckAccess("MDS Entry", "Progress Note", 0, false) == (int)SecurityContext.Access.Hidden);

			Parent.Text = "MDS Detail";
			return true;
		}

		public bool CheckEditMode()
		{
			// Only the tab at iTabIndex is checked, not every tab.
			return 
				((MDSTabBase)tabMDSSections.TabPages[iTabIndex].Controls[0]).EditMode;
		}

		protected void ReturnToMDSMain()
		{
			if (CheckEditMode())
			{
				if (DialogResult.No ==
					MessageBox.Show("Are you sure you wish to discard your changes?", 
					"Discard changes?",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question))
	        	{
					return;
				}
			}

			// A docked tree is removed by ShowMDSCompare, which also restores the navigation
			// tree's saved visibility, before the reference is dropped.
			if ( mctlPreviousAssessments != null && mctlPreviousAssessments.Parent != null)
			{
				ShowMDSCompare();
				mctlPreviousAssessments = null;
			}

			pnlMDSMain.Visible = true;
			// The cached "PanelList" swaps the panel in its first slot for pnlMDSMain: that panel
			// is hidden and removed, and the main panel is added to the end of the list.
			ArrayList pa = (ArrayList)Cache.GetCacheObject("PanelList");
			
			if(pa.Count>0)
			{
				((Control)(pa[0])).Visible=false;
				pa.RemoveAt(0);
			}
			pa.Add(pnlMDSMain);
			
			pnlMDSMain.Initialize();
		}

		/// <summary>
		/// Empty by default; Initialize calls it once directly and it also handles every tab's
		/// Visit event.
		/// </summary>
		public virtual void TabVisited(object sender, EventArgs e)
		{
		}


		public void ShowMDSCompare()
		{
            // Toggles the tree: a docked tree is removed and the navigation tree returns to the
            // visibility saved when the tree was docked; otherwise the current visibility is
            // saved, the tree is docked to fill the panel, and a negative grid index is set to 0.
            if (mctlPreviousAssessments.Parent != null)
            {
                ((Velreto.Client.Common.iFormStart)ParentForm).NavigationPanel.Controls.Remove(mctlPreviousAssessments);
                ((Velreto.Client.Common.iFormStart)ParentForm).ShowNavTree(mblnIsNavigationVisible);
            }
            else
            {
                mblnIsNavigationVisible = pnlMDSMain.IsNavigationVisible;
                ((Velreto.Client.Common.iFormStart)ParentForm).ShowNavTree(true);
                ((Velreto.Client.Common.iFormStart)ParentForm).NavigationPanel.Controls.Add(mctlPreviousAssessments);
                mctlPreviousAssessments.Dock = DockStyle.Fill;
                mctlPreviousAssessments.BringToFront();
                if (mctlPreviousAssessments.SelectedGridIndex < 0)
                    mctlPreviousAssessments.SelectedGridIndex = 0;
            }
		}
	}
}
