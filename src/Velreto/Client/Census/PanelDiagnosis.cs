/*
 * Hosts a tab control with an ICD-9 tab and an ICD-10 tab, each holding one diagnosis panel, and
 * lets the user switch between them without silently losing edits. Initialize drops tabs the
 * security context does not allow, drops the ICD-10 tab inside the doc-link view, and then opens
 * and initializes one remaining panel. After that, each tab switch asks before discarding the left
 * panel's edits, then initializes the newly shown panel. The index of the current tab and two
 * guard flags tie the tab-change handler to Initialize and to CheckEditMode. Initialize must run
 * once the control has a parent, because it reads Parent.Name.
 */
using System;
using System.Windows.Forms;

using Velreto.Client.Common;


namespace Velreto.Client.Census
{
    public class PanelDiagnosis : CustomUserControl
    {
        /// <summary>
        /// True only while Initialize runs, and OnSelectedIndexChanged does nothing while it is
        /// set.
        /// </summary>
        private bool bInitialize = false;
        /// <summary>
        /// Index of the tab whose panel counts as shown, and it must stay a valid index into
        /// tabMain.TabPages.
        /// </summary>
        private int iTabIndex = 0;
        /// <summary>
        /// True only while the handler moves the selection back after the user declines to discard
        /// changes.
        /// </summary>
        private bool bBack = false;

        private System.ComponentModel.IContainer components = null;
        private TabControl tabMain;
        private System.Windows.Forms.TabPage tabICD9;
        private System.Windows.Forms.TabPage tabICD10;
        private Velreto.Client.Census.PanelDiagnosisICD9 panelDiagnosisICD91;
        private Velreto.Client.Census.PanelDiagnosisICD10 panelDiagnosisICD101;

        public PanelDiagnosis()
        {
            InitializeComponent();
        }

        public bool Initialize()
        {
            // Keeps OnSelectedIndexChanged from prompting or re-initializing while tabs are
            // removed and the selection is set below.
            bInitialize = true;

            // Check Access Rights
            foreach (TabPage tp in tabMain.TabPages)
            {
                // Both tabs share the AccessibleName "Diagnosis", so one check result above 2
                // hides both of them together.
                if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess(tp.AccessibleName.ToString(), "", 0, false) > (int)AccessLevel.READ_WRITE)
                {
                    tabMain.TabPages.Remove(tp);
                }
            }

            // Hides the whole control when the access checks left no tab.
            if(tabMain.TabCount > 0)
            {
                this.Visible = true;
            }
            else
            {
                this.Visible = false;
            }

            if (this.Parent.Name.ToString() == "FormEMRDocLinkView")
            {
                // The key matches the Name given in InitializeComponent, and the lookup is null
                // when the access check already removed this tab.
                TabPage tp = tabMain.TabPages["tabICD10"];
                if (tp != null)
                {
                    tabMain.TabPages.Remove(tp);
                }
            }

            if (tabMain.TabPages.Count > 0)
            {
                // Prefers the second (ICD-10) tab. With only one tab left, index 1 throws and the
                // catch opens the first tab instead.
                try
                {
                    tabMain.TabPages[1].Controls[0].Visible = true;
                    ((global::iDiagnosis)tabMain.TabPages[1].Controls[0]).Initialize();
                    tabMain.SelectedIndex = 1;
                }
                catch
                {
                    tabMain.TabPages[0].Controls[0].Visible = true;
                    ((global::iDiagnosis)tabMain.TabPages[0].Controls[0]).Initialize();
                    tabMain.SelectedIndex = 0;
                }

                // The first later tab switch checks this panel for edits.
                iTabIndex = tabMain.SelectedIndex;
                this.bInitialize = false;
                return true;
            }
            // Reached only with no tabs left, and the control is already hidden.
            this.bInitialize = false;
            return false;
        }
        
        private void OnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            
            // Example: the user edits ICD-9 and clicks ICD-10. With Yes, the ICD-9 panel turns
            // read-only and the ICD-10 panel is initialized. With No, the selection returns to
            // index 0.
            if (!bBack && tabMain.TabCount > 0 && !bInitialize)
            {
                // iTabIndex still points at the tab being left, so this checks that tab's unsaved
                // edits.
                if (((global::iDiagnosis)tabMain.TabPages[iTabIndex].Controls[0]).EditMode == true)
                {
                    if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // Stops the reverting SelectedIndex change below from prompting again.
                        bBack = true;
                        tabMain.SelectedIndex = iTabIndex;
                        bBack = false;
                        return;
                    }
                    else
                    {
                        // Index 0 is always the ICD-9 panel here, because access checks drop both
                        // tabs together and the doc-link view drops only ICD-10.
                        if(iTabIndex == 0)
                        {
                            ((PanelDiagnosisICD9)tabMain.TabPages[iTabIndex].Controls[0]).SetReadOnly(true);
                        }
                        else
                        {
                            ((PanelDiagnosisICD10)tabMain.TabPages[iTabIndex].Controls[0]).SetReadOnly(true);
                        }
                    }
                }
                bBack = false;
                // Remembers the newly shown tab for the next switch's edit check.
                iTabIndex = tabMain.SelectedIndex;
                ((global::iDiagnosis)tabMain.TabPages[iTabIndex].Controls[0]).Initialize();
            }
        }

        /// <summary>
        /// Lets a caller ask whether the shown panel holds unsaved edits before leaving.
        /// </summary>
        public bool CheckEditMode()
        {
            // Reports no unsaved edits when every tab was removed.
            if (tabMain.TabPages.Count > 0 && ((global::iDiagnosis)tabMain.TabPages[iTabIndex].Controls[0]).EditMode == true)
            {
                return true;
            }
            return false;
        }


        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each tab gets its panel as Controls[0], which the casts above rely on. tabICD9 is added
        /// first, so it starts at index 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabICD9 = new System.Windows.Forms.TabPage();
            this.tabICD10 = new System.Windows.Forms.TabPage();
            this.panelDiagnosisICD101 = new Velreto.Client.Census.PanelDiagnosisICD10();
            this.panelDiagnosisICD91 = new Velreto.Client.Census.PanelDiagnosisICD9();
            this.tabMain.SuspendLayout();
            this.tabICD9.SuspendLayout();
            this.tabICD10.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabICD9);
            this.tabMain.Controls.Add(this.tabICD10);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(800, 600);
            this.tabMain.TabIndex = 0;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            // 
            // tabICD9
            // 
            this.tabICD9.AccessibleName = "Diagnosis";
            this.tabICD9.Controls.Add(this.panelDiagnosisICD91);
            this.tabICD9.Location = new System.Drawing.Point(4, 22);
            this.tabICD9.Name = "tabICD9";
            this.tabICD9.Padding = new System.Windows.Forms.Padding(3);
            this.tabICD9.Size = new System.Drawing.Size(792, 574);
            this.tabICD9.TabIndex = 0;
            this.tabICD9.Text = "ICD-9 Diagnosis";
            this.tabICD9.UseVisualStyleBackColor = true;
            // 
            // tabICD10
            // 
            this.tabICD10.AccessibleName = "Diagnosis";
            this.tabICD10.Controls.Add(this.panelDiagnosisICD101);
            this.tabICD10.Location = new System.Drawing.Point(4, 22);
            this.tabICD10.Name = "tabICD10";
            this.tabICD10.Padding = new System.Windows.Forms.Padding(3);
            this.tabICD10.Size = new System.Drawing.Size(792, 574);
            this.tabICD10.TabIndex = 1;
            this.tabICD10.Text = "ICD-10 Diagnosis";
            this.tabICD10.UseVisualStyleBackColor = true;
            // 
            // panelDiagnosisICD101
            // 
            this.panelDiagnosisICD101.BackColor = System.Drawing.SystemColors.Window;
            this.panelDiagnosisICD101.Location = new System.Drawing.Point(0, 0);
            this.panelDiagnosisICD101.Name = "panelDiagnosisICD101";
            this.panelDiagnosisICD101.Size = new System.Drawing.Size(786, 574);
            this.panelDiagnosisICD101.TabIndex = 0;
            // 
            // panelDiagnosisICD91
            // 
            this.panelDiagnosisICD91.BackColor = System.Drawing.SystemColors.Window;
            this.panelDiagnosisICD91.Location = new System.Drawing.Point(0, 0);
            this.panelDiagnosisICD91.Name = "panelDiagnosisICD91";
            this.panelDiagnosisICD91.Size = new System.Drawing.Size(786, 574);
            this.panelDiagnosisICD91.TabIndex = 0;
            // 
            // PanelDiagnosis
            // 
            this.AccessibleDescription = "PanelDiagnosis";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabMain);
            this.Name = "PanelDiagnosis";
            this.Size = new System.Drawing.Size(800, 600);
            this.tabMain.ResumeLayout(false);
            this.tabICD9.ResumeLayout(false);
            this.tabICD10.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion    
    }
}
