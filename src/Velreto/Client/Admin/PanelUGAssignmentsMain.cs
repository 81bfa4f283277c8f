/*
 * Hosts three assignment panels, one per tab, and shows only those the current security context
 * grants read-write access to. Initialize first runs PanelSecurityCheck, which removes each tab
 * without access and fills each remaining tab with a new panel docked to fill it. It then hides
 * the whole control unless the overall "User/Group Assignments" entry is also read-write, and
 * otherwise initializes and selects the first remaining tab. Switching tabs asks before leaving a
 * panel whose EditMode is set, and reinitializes the panel being entered, so each visit reloads
 * that panel's data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Summary description for PanelUGAssignmentsMain.
	/// </summary>
	public class PanelUGAssignmentsMain : Velreto.Client.Common.CustomUserControl
	{
		#region controlsup

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tpGrouptoUser;
		private System.Windows.Forms.TabPage tpUsertoGroup;
		private System.Windows.Forms.TabPage tpGrouptoGroup;

		#endregion

		#region vars

		/// <summary>
		/// These instances are replaced by new ones in PanelSecurityCheck for each tab that is
		/// kept; only the replacements are placed on a tab.
		/// </summary>
		PanelUGAssignmentsGU pGU = new PanelUGAssignmentsGU();
		PanelUGAssignmentsUG pUG = new PanelUGAssignmentsUG();
		PanelUGAssignmentsGG pGG = new PanelUGAssignmentsGG();
		private bool bChangesMade;
		/// <summary>
		/// Set only while the handler moves the selection back to the previous tab, so the change
		/// event that move raises does nothing.
		/// </summary>
		private bool bBack = false;
		/// <summary>
		/// Index into the current TabPages collection, which no longer counts removed tabs, of the
		/// tab whose panel was last initialized.
		/// </summary>
		private int iTabIndex = 0;
		/// <summary>
		/// False while tabs are being removed and filled, so the tab change handler ignores
		/// selection changes made during setup.
		/// </summary>
		private bool bInitialized;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region constructors

		public PanelUGAssignmentsMain()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		
		#endregion        
 
		/// <summary> 
		/// Clean up any resources being used.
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

		public bool CheckEditMode()
		{
			return bChangesMade;
		}



        public bool Initialize()
        {
            bInitialized = false;
            PanelSecurityCheck();
            bInitialized = true;
            // Checked after the per-tab pass: even when some tabs were granted, the whole panel is
            // hidden unless this overall entry is read-write.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("User/Group Assignments", "", 0, false) != (int)AccessLevel.READ_WRITE)
            {
                this.Visible = false;
                return false;
            }
            if (tabControl1.TabCount > 0)
            {
                // Relies on PanelSecurityCheck having made the assignment panel the first control
                // of every remaining tab; with the Group to User tab removed, tab 0 is User to
                // Group.
                tabControl1.TabPages[0].Controls[0].Visible = true;
                ((iUGAssignments)tabControl1.TabPages[0].Controls[0]).Initialize();
                tabControl1.SelectedIndex = 0;
            }
            else
                return false;
            this.Visible = true;
            return true;
        }

        #region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpGrouptoUser = new System.Windows.Forms.TabPage();
            this.tpUsertoGroup = new System.Windows.Forms.TabPage();
            this.tpGrouptoGroup = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpGrouptoUser);
            this.tabControl1.Controls.Add(this.tpUsertoGroup);
            this.tabControl1.Controls.Add(this.tpGrouptoGroup);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(800, 597);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tpGrouptoUser
            // 
            this.tpGrouptoUser.AccessibleName = "GrouptoUserAssignments";
            this.tpGrouptoUser.BackColor = System.Drawing.SystemColors.Window;
            this.tpGrouptoUser.Location = new System.Drawing.Point(4, 22);
            this.tpGrouptoUser.Name = "tpGrouptoUser";
            this.tpGrouptoUser.Size = new System.Drawing.Size(792, 571);
            this.tpGrouptoUser.TabIndex = 0;
            this.tpGrouptoUser.Text = "Group to User";
            // 
            // tpUsertoGroup
            // 
            this.tpUsertoGroup.AccessibleName = "UsertoGroupAssignments";
            this.tpUsertoGroup.BackColor = System.Drawing.SystemColors.Window;
            this.tpUsertoGroup.Location = new System.Drawing.Point(4, 22);
            this.tpUsertoGroup.Name = "tpUsertoGroup";
            this.tpUsertoGroup.Size = new System.Drawing.Size(776, 558);
            this.tpUsertoGroup.TabIndex = 1;
            this.tpUsertoGroup.Text = "User to Group";
            // 
            // tpGrouptoGroup
            // 
            this.tpGrouptoGroup.AccessibleName = "GrouptoGroupAssignments";
            this.tpGrouptoGroup.BackColor = System.Drawing.SystemColors.Window;
            this.tpGrouptoGroup.Location = new System.Drawing.Point(4, 22);
            this.tpGrouptoGroup.Name = "tpGrouptoGroup";
            this.tpGrouptoGroup.Size = new System.Drawing.Size(776, 558);
            this.tpGrouptoGroup.TabIndex = 2;
            this.tpGrouptoGroup.Text = "Group to Group";
            // 
            // PanelUGAssignmentsMain
            // 
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PanelUGAssignmentsMain";
            this.Size = new System.Drawing.Size(800, 600);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region event handlers
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (bInitialized && !bBack && tabControl1.TabCount > 0)
            {
                // EditMode is read from the panel being left, at iTabIndex, not from the newly
                // selected tab.
                if (((iUGAssignments)tabControl1.TabPages[iTabIndex].Controls[0]).EditMode)
                    if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        bBack = true;
                        // Setting SelectedIndex raises this handler again; bBack makes that nested
                        // call return at once, so the prompt is not repeated.
                        tabControl1.SelectedIndex = iTabIndex;
                        bBack = false;
                        return;
                    }
                bBack = false;
                iTabIndex = tabControl1.SelectedIndex;
                ((iUGAssignments)tabControl1.TabPages[iTabIndex].Controls[0]).Initialize();
            }
        }

        #endregion

        #region methods
        /// <summary>
        /// Tabs are checked in Group to User, Group to Group, User to Group order, but their
        /// positions follow the designer order, so removing one shifts the indexes of the tabs
        /// after it.
        /// </summary>
        private void PanelSecurityCheck()
        {
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess(tpGrouptoUser.AccessibleName.ToString(), "", 0, true) != (int)AccessLevel.READ_WRITE)
                tabControl1.TabPages.Remove(tpGrouptoUser);
            else
            {
                pGU = new PanelUGAssignmentsGU();
                pGU.Dock = DockStyle.Fill;
                tpGrouptoUser.Controls.Add(pGU);
            }
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess(tpGrouptoGroup.AccessibleName.ToString(), "", 0, true) != (int)AccessLevel.READ_WRITE)
                tabControl1.TabPages.Remove(tpGrouptoGroup);
            else
            {
                pGG = new PanelUGAssignmentsGG();
                pGG.Dock = DockStyle.Fill;
                tpGrouptoGroup.Controls.Add(pGG);
            }
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess(tpUsertoGroup.AccessibleName.ToString(), "", 0, true) != (int)AccessLevel.READ_WRITE)
                tabControl1.TabPages.Remove(tpUsertoGroup);
            else
            {
                pUG = new PanelUGAssignmentsUG();
                pUG.Dock = DockStyle.Fill;
                tpUsertoGroup.Controls.Add(pUG);
            }
            // Initialize may override this visibility afterwards if the overall access check
            // fails.
            this.Visible = tabControl1.TabCount > 0;
        }
        #endregion
    }
}
