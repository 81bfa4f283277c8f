/*
 * Shows the sections of a single PRI record as tabs, each holding one section panel that is
 * reached through the iPRISetup interface. The constructor builds the tab pages and places a panel
 * on each. Initialize with a PRI id and a parent panel must then be called: it checks access,
 * removes tabs the user may not see and loads the first remaining section. Switching tabs asks
 * whether to discard unsaved edits on the tab being left, and then either reverts the selection or
 * loads the newly chosen section. The Main button hands the screen back to the parent panel
 * through the cached panel list, and the note button opens progress notes in a dialog.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.PRI
{
	/// <summary>
	/// Hosts the PRI sections as tabs. Each tab page's first control is the section panel and
	/// implements iPRISetup.
	/// </summary>
	public class PanelPRITabs : Velreto.Client.Common.CustomUserControl
	{
		#region Private Fields

		private Hashtable hashtblTabPanel = new Hashtable();
		private System.Windows.Forms.Label lblHeading;
		/// <summary>
		/// Stored by Initialize and passed unchanged to each section panel's Initialize whenever a
		/// tab loads.
		/// </summary>
		private bool AlwaysReadOnly =false; 
		private System.Windows.Forms.TabPage TabCtrlAct;
		private System.Windows.Forms.TabPage TabCtrlBeh;
		private System.Windows.Forms.TabPage TabCtrlSpec;
		private System.Windows.Forms.TabPage TabCtrlDiag;
		private System.Windows.Forms.TabPage TabCtrlMed;
		private System.Windows.Forms.TabPage TabCtrlAdm;
		private System.Windows.Forms.TabControl TabCtrlPRI;

		private PanelActivities oPanelActivities;
		private PanelAdm oPanelAdm;
		private PanelBehavior oPanelBehavior;
		private PanelSpecServe oPanelSpecServe;
		private PanelDiag oPanelDiag;
		private PanelMedEvent oPanelMedEvent;
		private PanelScoring oPanelScoring;

        /// <summary>
        /// Id of the PRI being shown, set by Initialize and passed to each section when it loads
        /// and to the server print call.
        /// </summary>
        public int PRIID;
        private Velreto.Client.Common.VelretoButton btnMain;
		/// <summary>
		/// Main PRI panel this control was opened from; its Parent receives the window title, and
		/// the panel itself is re-added to that parent when Main is clicked.
		/// </summary>
		private PanelPRIMain PRIParent;
        private System.Windows.Forms.TabPage tabCtrlScoring;
		/// <summary>
		/// Position of the tab last accepted. It is used to check for unsaved changes and to
		/// restore the selection when the user keeps them.
		/// </summary>
		private int iTabIndex = 0;
        /// <summary>
        /// Set while the selection is being reverted, so the SelectedIndexChanged it raises neither
        /// prompts nor reloads.
        /// </summary>
        private bool bBack;
        private Rectangle rPrev;
        private Velreto.Client.Common.VelretoButton btnNote;
        // required designer variable
        private System.ComponentModel.Container components = null;
		
		#endregion
		#region Public Fields
		
		public bool PanelInEditMode = false;
	
		#endregion
		#region Constructors
		
		public PanelPRITabs()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Runs after InitializeComponent because it adds section panels to the tab pages that
			// call creates.
			Initialize();
		}
		
		#endregion
		#region Public Methods
        /// <summary>
        /// Reports changes on the current tab only. Edits on other tabs were already confirmed or
        /// discarded when the user left them.
        /// </summary>
        public bool CheckEditMode()
        {
            // The cast relies on Initialize having placed one iPRISetup panel as Controls[0] on
            // every page, and iTabIndex must index a page that is still present after tabs are
            // removed.
            return ((iPRISetup)TabCtrlPRI.TabPages[iTabIndex].Controls[0]).GetDataChanged();
        }
		#endregion
		#region Protected Methods
		
		protected override void Dispose(bool disposing)
		{
			// The designer container is released only on explicit disposal; the base class handles
			// child controls such as the tab pages and their section panels.
			if (disposing)
			{
				// Release the components we added
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        #endregion
		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		
		private void InitializeComponent()
		{
            this.lblHeading = new System.Windows.Forms.Label();
            this.TabCtrlPRI = new System.Windows.Forms.TabControl();
            this.TabCtrlAdm = new System.Windows.Forms.TabPage();
            this.TabCtrlMed = new System.Windows.Forms.TabPage();
            this.TabCtrlAct = new System.Windows.Forms.TabPage();
            this.TabCtrlBeh = new System.Windows.Forms.TabPage();
            this.TabCtrlSpec = new System.Windows.Forms.TabPage();
            this.TabCtrlDiag = new System.Windows.Forms.TabPage();
            this.tabCtrlScoring = new System.Windows.Forms.TabPage();
            this.btnMain = new Velreto.Client.Common.VelretoButton();
            this.btnNote = new Velreto.Client.Common.VelretoButton();
            this.TabCtrlPRI.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeading
            // 
            this.lblHeading.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading.Location = new System.Drawing.Point(0, 8);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(800, 24);
            this.lblHeading.TabIndex = 3;
            this.lblHeading.Text = "Patient Review Instrument (PRI)";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TabCtrlPRI
            // 
            this.TabCtrlPRI.AccessibleName = "";
            this.TabCtrlPRI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabCtrlPRI.Controls.Add(this.TabCtrlAdm);
            this.TabCtrlPRI.Controls.Add(this.TabCtrlMed);
            this.TabCtrlPRI.Controls.Add(this.TabCtrlAct);
            this.TabCtrlPRI.Controls.Add(this.TabCtrlBeh);
            this.TabCtrlPRI.Controls.Add(this.TabCtrlSpec);
            this.TabCtrlPRI.Controls.Add(this.TabCtrlDiag);
            this.TabCtrlPRI.Controls.Add(this.tabCtrlScoring);
            this.TabCtrlPRI.Location = new System.Drawing.Point(8, 48);
            this.TabCtrlPRI.Name = "TabCtrlPRI";
            this.TabCtrlPRI.SelectedIndex = 0;
            this.TabCtrlPRI.Size = new System.Drawing.Size(784, 528);
            this.TabCtrlPRI.TabIndex = 4;
            this.TabCtrlPRI.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            // 
            // TabCtrlAdm
            // 
            this.TabCtrlAdm.AccessibleName = "PRI Administrative Data";
            this.TabCtrlAdm.AutoScroll = true;
            this.TabCtrlAdm.BackColor = System.Drawing.SystemColors.Window;
            this.TabCtrlAdm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabCtrlAdm.Location = new System.Drawing.Point(4, 22);
            this.TabCtrlAdm.Name = "TabCtrlAdm";
            this.TabCtrlAdm.Size = new System.Drawing.Size(776, 502);
            this.TabCtrlAdm.TabIndex = 0;
            this.TabCtrlAdm.Text = "I. Administrative Data";
            // 
            // TabCtrlMed
            // 
            this.TabCtrlMed.AccessibleName = "PRI Medical Events";
            this.TabCtrlMed.AutoScroll = true;
            this.TabCtrlMed.BackColor = System.Drawing.SystemColors.Window;
            this.TabCtrlMed.Location = new System.Drawing.Point(4, 22);
            this.TabCtrlMed.Name = "TabCtrlMed";
            this.TabCtrlMed.Size = new System.Drawing.Size(776, 502);
            this.TabCtrlMed.TabIndex = 1;
            this.TabCtrlMed.Text = "II. Medical Events";
            // 
            // TabCtrlAct
            // 
            this.TabCtrlAct.AccessibleName = "PRI Activities of Daily Living";
            this.TabCtrlAct.AutoScroll = true;
            this.TabCtrlAct.BackColor = System.Drawing.SystemColors.Window;
            this.TabCtrlAct.Location = new System.Drawing.Point(4, 22);
            this.TabCtrlAct.Name = "TabCtrlAct";
            this.TabCtrlAct.Size = new System.Drawing.Size(776, 502);
            this.TabCtrlAct.TabIndex = 2;
            this.TabCtrlAct.Text = "III. Activities of Daily Living (ADLs)";
            // 
            // TabCtrlBeh
            // 
            this.TabCtrlBeh.AccessibleName = "PRI Behaviors";
            this.TabCtrlBeh.AutoScroll = true;
            this.TabCtrlBeh.BackColor = System.Drawing.SystemColors.Window;
            this.TabCtrlBeh.Location = new System.Drawing.Point(4, 22);
            this.TabCtrlBeh.Name = "TabCtrlBeh";
            this.TabCtrlBeh.Size = new System.Drawing.Size(776, 502);
            this.TabCtrlBeh.TabIndex = 3;
            this.TabCtrlBeh.Text = "IV. Behaviors";
            // 
            // TabCtrlSpec
            // 
            this.TabCtrlSpec.AccessibleName = "PRI Specialized Services";
            this.TabCtrlSpec.AutoScroll = true;
            this.TabCtrlSpec.BackColor = System.Drawing.SystemColors.Window;
            this.TabCtrlSpec.Location = new System.Drawing.Point(4, 22);
            this.TabCtrlSpec.Name = "TabCtrlSpec";
            this.TabCtrlSpec.Size = new System.Drawing.Size(776, 502);
            this.TabCtrlSpec.TabIndex = 4;
            this.TabCtrlSpec.Text = "V. Specialized Services";
            // 
            // TabCtrlDiag
            // 
            this.TabCtrlDiag.AccessibleName = "PRI Diagnosis";
            this.TabCtrlDiag.AutoScroll = true;
            this.TabCtrlDiag.BackColor = System.Drawing.SystemColors.Window;
            this.TabCtrlDiag.Location = new System.Drawing.Point(4, 22);
            this.TabCtrlDiag.Name = "TabCtrlDiag";
            this.TabCtrlDiag.Size = new System.Drawing.Size(776, 502);
            this.TabCtrlDiag.TabIndex = 5;
            this.TabCtrlDiag.Text = "Diagnosis";
            // 
            // tabCtrlScoring
            // 
            this.tabCtrlScoring.AccessibleName = "PRI Scoring";
            this.tabCtrlScoring.BackColor = System.Drawing.SystemColors.Window;
            this.tabCtrlScoring.Location = new System.Drawing.Point(4, 22);
            this.tabCtrlScoring.Name = "tabCtrlScoring";
            this.tabCtrlScoring.Size = new System.Drawing.Size(776, 502);
            this.tabCtrlScoring.TabIndex = 6;
            this.tabCtrlScoring.Text = "Scoring";
            // 
            // btnMain
            // 
            this.btnMain.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnMain.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMain.Icon = "arrow_back_vista_24";
            this.btnMain.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMain.Location = new System.Drawing.Point(8, 4);
            this.btnMain.Name = "btnMain";
            this.btnMain.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnMain.Size = new System.Drawing.Size(80, 32);
            this.btnMain.TabIndex = 0;
            this.btnMain.TabStop = false;
            this.btnMain.Text = "Main";
            this.btnMain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMain.UseVisualStyleBackColor = false;
            this.btnMain.Click += new System.EventHandler(this.btnMain_Click);
            // 
            // btnNote
            // 
            this.btnNote.AccessibleName = "Progress Note";
            this.btnNote.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnNote.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNote.Icon = "note_yellow_19";
            this.btnNote.Location = new System.Drawing.Point(94, 4);
            this.btnNote.Name = "btnNote";
            this.btnNote.Size = new System.Drawing.Size(32, 32);
            this.btnNote.TabIndex = 21;
            this.btnNote.UseVisualStyleBackColor = false;
            this.btnNote.Click += new System.EventHandler(this.btnNote_Click);
            // 
            // PanelPRITabs
            // 
            this.Controls.Add(this.btnNote);
            this.Controls.Add(this.btnMain);
            this.Controls.Add(this.TabCtrlPRI);
            this.Controls.Add(this.lblHeading);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PanelPRITabs";
            this.Size = new System.Drawing.Size(800, 600);
            this.TabCtrlPRI.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#region Initialization
		/// <summary>
		/// Each section panel is added as the only control of its page, so Controls[0] on a page is
		/// always that panel.
		/// </summary>
		public bool Initialize()
		{		
            // Panels are attached here in a fixed order, but the tab order the user sees comes
            // from the order the pages were added to TabCtrlPRI in InitializeComponent.
            this.oPanelAdm = new Velreto.Client.PRI.PanelAdm();
            this.TabCtrlAdm.Controls.Add(this.oPanelAdm);
            this.oPanelAdm.Location = new System.Drawing.Point(0, 0);

            this.oPanelActivities = new Velreto.Client.PRI.PanelActivities();
            this.TabCtrlAct.Controls.Add(this.oPanelActivities);
            this.oPanelActivities.Location = new System.Drawing.Point(0, 0);

            this.oPanelBehavior = new Velreto.Client.PRI.PanelBehavior();
            this.TabCtrlBeh.Controls.Add(this.oPanelBehavior);
            this.oPanelBehavior.Location = new System.Drawing.Point(0, 0);

            this.oPanelDiag = new Velreto.Client.PRI.PanelDiag();
            this.TabCtrlDiag.Controls.Add(this.oPanelDiag);
            this.oPanelDiag.Location = new System.Drawing.Point(0, 0);

            this.oPanelMedEvent = new Velreto.Client.PRI.PanelMedEvent();
            this.TabCtrlMed.Controls.Add(this.oPanelMedEvent);
            this.oPanelMedEvent.Location = new System.Drawing.Point(0, 0);

            this.oPanelScoring = new Velreto.Client.PRI.PanelScoring();
            this.tabCtrlScoring.Controls.Add(this.oPanelScoring);
            this.oPanelScoring.Location = new System.Drawing.Point(0, 0);

            this.oPanelSpecServe = new Velreto.Client.PRI.PanelSpecServe();
            this.TabCtrlSpec.Controls.Add(this.oPanelSpecServe);
            this.oPanelSpecServe.Location = new System.Drawing.Point(0, 0);

			return true;

		}
        /// <summary>
        /// Returns false and hides the control when "PRI Details" access is above level 2.
        /// Otherwise it returns true.
        /// </summary>
        public bool Initialize(int PRIID, PanelPRIMain PRIParent, bool AlwaysReadOnly)
        {
            
            // These values are kept because every later tab switch reuses them when it initializes
            // the section being entered.
            this.AlwaysReadOnly = AlwaysReadOnly;
			this.PRIID = PRIID;
			this.PRIParent = PRIParent;
            this.rPrev = TabCtrlPRI.GetTabRect(0);
           
            // Whole-form check against the current episode from the cached client context; a level
            // above READ_WRITE hides this control and returns false before any tab is loaded.
            if (((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("PRI Details", "",
                ((Velreto.Client.ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE)
            {
                this.Visible = false;
                return false;
            }
            else
            {
                //We know we are loading the PRI Details form so settup the title
                PRIParent.Parent.Text = "PRI Details";

                // A tab's AccessibleName is the security key checked for that section.
                foreach (TabPage oTab in TabCtrlPRI.TabPages)
                {
                    // The same episode-scoped check is repeated per page; for example, if only
                    // "PRI Scoring" is above READ_WRITE, the Scoring page is removed and the other
                    // six keep their order.
                    if (((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess(oTab.AccessibleName, "", ((Velreto.Client.ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)AccessLevel.READ_WRITE)
                    {
                        TabCtrlPRI.TabPages.Remove(oTab);
                    }
                }

                // Only the first remaining tab loads now. Other tabs load when they are selected.
                if (TabCtrlPRI.TabPages.Count > 0)
                {
                    // Selecting index 0 keeps the selection aligned with iTabIndex, which starts
                    // at 0, so the first later switch checks this tab for unsaved edits; the panel
                    // is then loaded explicitly.
                    TabCtrlPRI.SelectedIndex = 0;
                    ((iPRISetup)TabCtrlPRI.TabPages[0].Controls[0]).Initialize(this.PRIID, this.AlwaysReadOnly);
                }

                ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "PRI Details");

                // True means the form is shown and the first allowed section has been loaded, if
                // any section remained.
                return true;
            }

            }
		#endregion

		#region Event Handlers
		
		/// <summary>
		/// Shows the main PRI panel again in place of the panel currently tracked in the cached
		/// panel list.
		/// </summary>
		private void btnMain_Click(object sender, System.EventArgs e)
		{
		            //Add the PRI to the page and reset its location.              
            this.PRIParent.Location = new Point(180, 92);
            // PRIParent.Parent must still be set, since the panel is re-added to that same
            // container and its Initialize is then run again.
            this.PRIParent.Parent.Controls.Add(this.PRIParent);
            this.PRIParent.Initialize();

            // After this block the list holds the main panel as its last entry; for example, a
            // one-entry list holding this tab panel ends up holding only PRIParent.
            ArrayList oPanels = ((ArrayList)Cache.GetCacheObject("PanelList"));
            // The cached list is treated as holding the single visible panel. That panel is hidden
            // and replaced by the main panel.
            if (oPanels.Count > 0)
            {
                (((System.Windows.Forms.Control)oPanels[0])).Visible = false;
                oPanels.RemoveAt(0);
            }
            oPanels.Add(this.PRIParent);

		}
		#endregion
        #region Helper Methods
        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Trace: with unsaved edits on tab 0 and tab 2 clicked, SelectedIndex is 2 while
            // iTabIndex is 0. Answering No restores 0 and leaves iTabIndex at 0, while answering
            // Yes sets iTabIndex to 2 and loads the tab 2 section.
            if (bBack == false)
            {
                // iTabIndex still points at the tab being left, so this checks the old tab's
                // changes before the new one loads.
                if (((iPRISetup)TabCtrlPRI.TabPages[iTabIndex].Controls[0]).GetDataChanged() == true)
                {
                    // Yes falls through without saving, so the left tab's edits are not kept here,
                    // and that section is initialized again when next entered.
                    if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // Answering No keeps the changes by moving the selection back. bBack
                        // suppresses the nested event that this assignment raises.
                        this.bBack = true;
                        TabCtrlPRI.SelectedIndex = iTabIndex;
                        bBack = false;
                        return;
                    }
                }


                bBack = false;
                // The section is initialized on every entry, not only the first, so returning to a
                // tab loads it again with the stored PRIID and read-only flag.
                iTabIndex = TabCtrlPRI.SelectedIndex;
                ((iPRISetup)TabCtrlPRI.TabPages[iTabIndex].Controls[0]).Initialize(PRIID, AlwaysReadOnly);
            }

        }

        /// <summary>
        /// Asks the server to build a printable file for PRIID and downloads it while a modal
        /// dialog is shown.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The org unit and a freshly generated key are both read from the cached security
            // context for this call.
            Velreto.Server.PRI serverPRI = new Velreto.Server.PRI();
            string fileName = serverPRI.PRIPrint(PRIID, 1, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // An empty file name is how the server reports a failed print.
            if (fileName != "")
            {
                Velreto.Client.FileInterface.FormFileDownload frmFileDownload = new Velreto.Client.FileInterface.FormFileDownload(new string[] { fileName }, false);
                // The download runs on a worker thread while the modal dialog shows. The thread is
                // aborted once the dialog closes.
                System.Threading.Thread frmFileThread = new System.Threading.Thread(new System.Threading.ThreadStart(frmFileDownload.DownloadFile));
                frmFileThread.Start();
                frmFileDownload.ShowDialog(this);
                frmFileThread.Abort();
            }
            else
                System.Windows.Forms.MessageBox.Show("Error printing PRI");
        }
        #endregion

        private void btnNote_Click(object sender, EventArgs e)
        {
            // The form gets the cached client context and a read-only flag from the Progress Note
            // access check, which passes episode 0.
            Velreto.Client.CarePlan.frmComments oForm = new Velreto.Client.CarePlan.frmComments();
            // Notes open editable only when progress-note access is exactly level 2. Any other
            // level opens them read-only.
            oForm.Initialize(2, (Velreto.Client.ClientContext)Cache.GetCacheObject("ClientContext"), (((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("PRI Details", "Progress Note", 0, false) == (int)AccessLevel.READ_WRITE ? false : true));
            // Centered over and modal to the hosting form, so the tabs cannot be used while the
            // notes dialog is open.
            oForm.StartPosition = FormStartPosition.CenterParent;
            oForm.ShowDialog(this.ParentForm);
        }

    }
}
