/*
 * Hosts a set of setup tabs, each holding one control that the code treats as iGlobalSetup through
 * Controls[0]. Initialize removes tabs the user lacks full access to, hides the control when none
 * remain, and initializes only the first tab if the user has full access to the area. Each later
 * tab switch asks before discarding edits on the tab being left, then initializes the newly
 * selected tab. CheckEditMode reports whether the current tab has pending edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Velreto.Client;
using Velreto.Client.Common;
using Velreto.Client.Dashboard;

namespace Velreto.Client.EMR
{
    public partial class PanelEMRGlobalRequirements : CustomUserControl
    {
        /// <summary>
        /// Index of the last tab initialized; the handler reads it as the tab being left, since
        /// SelectedIndex already holds the new tab when the event fires.
        /// </summary>
        int  iTabIndex;
        /// <summary>
        /// Set while the previous selection is restored, so the SelectedIndexChanged raised by that
        /// restore is ignored instead of prompting again.
        /// </summary>
        bool bBack;
        /// <summary>
        /// Kept false during Initialize so selection changes caused by removing pages or setting
        /// index 0 skip the handler.
        /// </summary>
        bool bInitialized;

        public PanelEMRGlobalRequirements()
        {
            InitializeComponent();
        }
                
        public bool Initialize()
        {
            bInitialized = false;
            foreach (TabPage tabPage in tabMain.TabPages)
            {
                if ((int)((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).CheckAccess(tabPage.AccessibleName.ToString(), "") != (int)CommonAccessTypes.FULL)
                {
                    tabMain.TabPages.Remove(tabPage);
                }
            }
            if (tabMain.TabCount > 0)
            {
                this.Visible = true;
            }
            else
                this.Visible = false;

            // Tabs may stay visible, but without full access here no tab control is initialized
            // and false is returned.
            if ((int)((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).CheckAccess("EMR Global Requirements", "") != (int)CommonAccessTypes.FULL)
            {
                this.bInitialized = true;
                return false;
            }
            if (tabMain.TabCount > 0)
            {
                tabMain.TabPages[0].Controls[0].Visible = true;
                ((iGlobalSetup)tabMain.TabPages[0].Controls[0]).Initialize();
                tabMain.SelectedIndex = 0;                
                iTabIndex = 0;
                bInitialized = true;
                return true;
            }
            bInitialized = true;
            return false;
        }

        private void OnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!bBack)
            {
                if (this.tabMain.TabCount > 0 && this.bInitialized == true)
                {
                    if (((iGlobalSetup)tabMain.TabPages[iTabIndex].Controls[0]).EditMode == true)
                    {
                        if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            bBack = true;
                            tabMain.SelectedIndex = iTabIndex;
                            bBack = false;
                            return;
                        }                        
                    }
                    bBack = false;
                    // Reached when there are no edits or the user chose to discard, so the new tab
                    // reloads on every selection.
                    iTabIndex = tabMain.SelectedIndex;
                    ((iGlobalSetup)tabMain.TabPages[iTabIndex].Controls[0]).Initialize();
                }
            }
        }

        public bool CheckEditMode()
        {
            if (tabMain.TabPages.Count > 0)
            {
                if (((iGlobalSetup)tabMain.TabPages[this.iTabIndex].Controls[0]).EditMode == true)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
