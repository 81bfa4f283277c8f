/*
 * Hosts a two-tab census view, resident insurance and payor change census, in which each tab holds
 * one panel that is used through the iResIns interface. Initialize must run first: it drops tabs
 * that fail the access check, hides the whole control if none remain, initializes the first panel
 * and hooks its open-collections event. After that, each tab change consults the panel being left,
 * prompts to discard its edits and either reverts the selection or makes that panel read-only
 * before initializing the new one. iTabIndex, bInitialize and bBack are the state shared between
 * Initialize and the selection handler. The open-collections handler swaps a collections view from
 * a separately loaded assembly into the parent and the cached PanelList.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Census
{
	public class PanelResidentInsurance : Velreto.Client.Common.CustomUserControl
	{
        /// <summary>
        /// True only while Initialize runs, so selection changes raised by its own tab edits leave
        /// iTabIndex and the panels alone.
        /// </summary>
        private bool bInitialize;
        /// <summary>
        /// Index of the last tab accepted; it still points at the old tab while a change is being
        /// checked.
        /// </summary>
        private int iTabIndex = 0;
        /// <summary>
        /// True only around the revert in OnSelectedIndexChanged, so the nested selection change
        /// does nothing at all, not even update iTabIndex.
        /// </summary>
        private bool bBack = false;

        private System.ComponentModel.IContainer components = null;
        private TabControl tabMain;
        private TabPage tabResIns;
        private PanelResidentInsuranceA panelResidentInsuranceA1;
        private System.Windows.Forms.TabPage tabPayorSummary;
        private pnlPayorChangeCensus pnlPayorChangeCensus1;

		public PanelResidentInsurance()
		{
			this.InitializeComponent();
		}

		public bool Initialize()
		{
            // Removing tabs and selecting tab 0 below can raise SelectedIndexChanged; while this
            // flag is set the handler skips the edit check and the per-tab Initialize.
            bInitialize = true;
            //Check for any tabs to remove
            foreach (TabPage tab in tabMain.TabPages)
            {
                // A tab is dropped when CheckAccess returns more than 2 for its AccessibleName.
                if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).CheckAccess(tab.AccessibleName.ToString(), "", 0, false) > (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
                {
                    tabMain.TabPages.Remove(tab);
                }
            }

            // With every tab removed the control hides itself and Initialize returns false.
            if (tabMain.TabCount > 0)
            {
                this.Visible = true;
            }
            else
            {
                this.Visible = false;
            }

            if (tabMain.TabPages.Count > 0)
            {
                // The selection handler is suppressed during Initialize, so the first remaining
                // tab's panel is shown and initialized here directly.
                tabMain.TabPages[0].Controls[0].Visible = true;
                ((global::iResIns)tabMain.TabPages[0].Controls[0]).Initialize();

                // Removing the handler before adding it keeps repeated Initialize calls from
                // subscribing it more than once.
                if (tabMain.TabPages[0].Controls[0] is Velreto.Client.Census.PanelResidentInsuranceA)
                {
                    ((Velreto.Client.Census.PanelResidentInsuranceA)tabMain.TabPages[0].Controls[0]).OnOpenCollections -= new Velreto.Client.Census.PanelResidentInsuranceA.OpenCollectionsEventHandler(PanelResidentInsurance_OnOpenCollections);
                    ((Velreto.Client.Census.PanelResidentInsuranceA)tabMain.TabPages[0].Controls[0]).OnOpenCollections += new Velreto.Client.Census.PanelResidentInsuranceA.OpenCollectionsEventHandler(PanelResidentInsurance_OnOpenCollections);

                }
                tabMain.SelectedIndex = 0;
                // The suppressed handler does not update iTabIndex, so it is reset here to match
                // the selection.
                iTabIndex = 0;

                bInitialize = false;
                
                return true;
            }
            bInitialize = false;

            return false;
		}

        private void PanelResidentInsurance_OnOpenCollections(object Panel, OpenCollectionEventArgs Args)
        {
            // The collections panel's public Initialize is called with these two values, this
            // panel and the payor ID, in that order.
            object[] PayorID = { this, Args.PayorID };
            // Only the first element of this shared list is treated as the panel stacked over this
            // one.
            System.Collections.ArrayList PanelList = (System.Collections.ArrayList)Velreto.Client.Cache.GetCacheObject("PanelList");

            //hide and remove any panel on the stack to populate on top
            if (PanelList.Count > 0)
            {
                ((System.Windows.Forms.Control)PanelList[0]).Visible = false;
                PanelList.RemoveAt(0);
            }

            System.Reflection.Assembly billing = System.Reflection.Assembly.LoadFrom("dlls/Velreto.Client.dll");
            // CreateInstance returns null when the type name is not found in the loaded assembly.
            object PanelCollections = billing.CreateInstance("Velreto.Client.Billing.PanelCollectionsAcctView");
            
            // The collections view is added to this panel's parent and tracked in PanelList, so
            // the next request hides and removes it.
            this.Parent.Controls.Add((Velreto.Client.Common.CustomUserControl) PanelCollections);
            PanelList.Add((Velreto.Client.Common.CustomUserControl)PanelCollections);

            ((System.Windows.Forms.Control)((Velreto.Client.Common.CustomUserControl)PanelCollections)).Location = new Point(0, 0);
            ((Velreto.Client.Common.CustomUserControl)PanelCollections).Dock = DockStyle.Fill;
          
            // Binding is by name and the two arguments, so a change to the collections panel's
            // Initialize signature shows up only at run time.
            PanelCollections.GetType().InvokeMember("Initialize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public, null, PanelCollections, PayorID);
        }

        //****check for edit mode*********************************************************************************************
        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing runs during a revert or when all tabs have been removed.
            if (!bBack && tabMain.TabCount > 0)
            {
                if (!bInitialize)
                {
                    //check for edit mode if we are editing prompt user for discard changes
                    if (((global::iResIns)tabMain.TabPages[iTabIndex].Controls[0]).EditMode == true)
                    {
                        if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // Setting SelectedIndex raises SelectedIndexChanged again; bBack makes
                            // that nested call skip the prompt so moving back to the edited tab
                            // does not ask twice.
                            bBack = true;
                            tabMain.SelectedIndex = iTabIndex;
                            bBack = false;
                            return;
                        }
                        else
                        {
                            // Index 0 is treated as PanelResidentInsuranceA and any other index as
                            // pnlPayorChangeCensus, so the tab order must match.
                            if (iTabIndex == 0)
                                ((PanelResidentInsuranceA)tabMain.TabPages[iTabIndex].Controls[0]).SetReadOnly(true);
                            else
                                ((pnlPayorChangeCensus)tabMain.TabPages[iTabIndex].Controls[0]).SetReadOnly(true);
                        }
                    }
                    bBack = false;

                    //set new tab and initialize new tab
                    this.iTabIndex = tabMain.SelectedIndex;

                    ((global::iResIns)tabMain.TabPages[this.iTabIndex].Controls[0]).Initialize();
                }
            }
        }


        //****resident change************************************************************************************************
        public Boolean CheckEditMode()
        {
            // Reports only the panel of the last accepted tab; with no tabs left there are no
            // pending edits.
            if(tabMain.TabPages.Count > 0)
                return ((global::iResIns)tabMain.TabPages[this.iTabIndex].Controls[0]).EditMode;

            return false;
        }
		#region Component Designer generated code
		/// <summary>
		/// Releases designer components on explicit disposal, then lets the base class dispose the
		/// child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Adds the resident insurance tab before the payor change census tab, the order
		/// OnSelectedIndexChanged relies on when casting by index; both tabs carry the same
		/// AccessibleName, so Initialize runs the same access check for each.
		/// </summary>
		private void InitializeComponent()
		{
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabResIns = new System.Windows.Forms.TabPage();
            this.panelResidentInsuranceA1 = new Velreto.Client.Census.PanelResidentInsuranceA();
            this.tabPayorSummary = new System.Windows.Forms.TabPage();
            this.pnlPayorChangeCensus1 = new Velreto.Client.Census.pnlPayorChangeCensus();
            this.tabMain.SuspendLayout();
            this.tabResIns.SuspendLayout();
            this.tabPayorSummary.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.Controls.Add(this.tabResIns);
            this.tabMain.Controls.Add(this.tabPayorSummary);
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(800, 600);
            this.tabMain.TabIndex = 0;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            // 
            // tabResIns
            // 
            this.tabResIns.AccessibleName = "Resident Insurance";
            this.tabResIns.Controls.Add(this.panelResidentInsuranceA1);
            this.tabResIns.Location = new System.Drawing.Point(4, 22);
            this.tabResIns.Name = "tabResIns";
            this.tabResIns.Padding = new System.Windows.Forms.Padding(3);
            this.tabResIns.Size = new System.Drawing.Size(792, 574);
            this.tabResIns.TabIndex = 0;
            this.tabResIns.Text = "Resident Insurance";
            this.tabResIns.UseVisualStyleBackColor = true;
            // 
            // panelResidentInsuranceA1
            // 
            this.panelResidentInsuranceA1.AccessibleName = "Resident Insurance";
            this.panelResidentInsuranceA1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelResidentInsuranceA1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelResidentInsuranceA1.Location = new System.Drawing.Point(0, 0);
            this.panelResidentInsuranceA1.Name = "panelResidentInsuranceA1";
            this.panelResidentInsuranceA1.Size = new System.Drawing.Size(792, 574);
            this.panelResidentInsuranceA1.TabIndex = 0;
            // 
            // tabPayorSummary
            // 
            this.tabPayorSummary.AccessibleName = "Resident Insurance";
            this.tabPayorSummary.Controls.Add(this.pnlPayorChangeCensus1);
            this.tabPayorSummary.Location = new System.Drawing.Point(4, 22);
            this.tabPayorSummary.Name = "tabPayorSummary";
            this.tabPayorSummary.Padding = new System.Windows.Forms.Padding(3);
            this.tabPayorSummary.Size = new System.Drawing.Size(792, 574);
            this.tabPayorSummary.TabIndex = 1;
            this.tabPayorSummary.Text = "Payor Change Census";
            this.tabPayorSummary.UseVisualStyleBackColor = true;
            // 
            // pnlPayorChangeCensus1
            // 
            this.pnlPayorChangeCensus1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPayorChangeCensus1.BackColor = System.Drawing.Color.White;
            this.pnlPayorChangeCensus1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPayorChangeCensus1.Location = new System.Drawing.Point(0, 0);
            this.pnlPayorChangeCensus1.Name = "pnlPayorChangeCensus1";
            this.pnlPayorChangeCensus1.Size = new System.Drawing.Size(790, 572);
            this.pnlPayorChangeCensus1.TabIndex = 0;
            // 
            // PanelResidentInsurance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabMain);
            this.Name = "PanelResidentInsurance";
            this.Size = new System.Drawing.Size(800, 600);
            this.tabMain.ResumeLayout(false);
            this.tabResIns.ResumeLayout(false);
            this.tabPayorSummary.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		

	}
}
