/*
 * Hosts administration panels on a tab control, removes each tab the current user lacks read-write
 * access to, and shows itself only when tabs remain. Initialize prepares the first remaining
 * panel; after that, each tab change asks before leaving a panel in edit mode and then initializes
 * the panel chosen. bInitialize and bBack mute the change handler during setup and during a
 * reverted selection, while iTabIndex remembers the current tab for the handler and for
 * CheckEditMode.
 */
namespace Velreto.Client.Admin
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Velreto.Client.Common;

	public class PanelCensusAdmin : CustomUserControl
	{
		private System.ComponentModel.Container components;
		private bool bBack = false;

		private TabPage tabCensusAdminA = null;
		private TabControl tabMain;
		private PanelCensusAdminA pnlAdminA;
		private TabPage tabCensusAdminC;
		private PanelCensusAdminC pnlCensusAdminC;
		private TabPage tabGlobalCodes;
		private PanelCodes panelCodes1;
		private TabPage tabMDSMapping;
		private PanelMDSMapping panelMDSMapping;
		/// <summary>
		/// Index of the tab whose panel is current; only the change handler updates it, after a
		/// change is accepted, so it still names the old tab while the prompt is shown.
		/// </summary>
		private int iTabIndex;
		private TabPage tabResidentFlags;
		private PanelResidentFlags panelResidentFlags1;
		private bool bInitialize = false;

		public PanelCensusAdmin()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		public bool Initialize()
		{
			// This flag keeps OnSelectedIndexChanged quiet while tabs are removed and the
			// selection is reset below.
			bInitialize = true;

			foreach (TabPage tp in tabMain.TabPages)
			{
				// A tab stays only when CheckAccess on its AccessibleName returns 2. Any other
				// result removes it.
				if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).CheckAccess(tp.AccessibleName.ToString(),"",0,false) != (int)AccessLevel.READ_WRITE)
					tabMain.TabPages.Remove(tp);
			}

			if (tabMain.TabCount > 0)
			{
				Visible = true;
			}
			else
			{
				Visible = false;
			}

			// Even with tabs left, the method returns false unless the user also has level 2 on
			// "Global Admin". Visible is already set by then.
			if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).CheckAccess("Global Admin","", 0, false) != (int)AccessLevel.READ_WRITE)
			{
              bInitialize = false;
              return false;
			}    

			if (tabMain.TabPages.Count > 0)
			{
				// Every page's first control must implement iCensusAdmin.
				tabMain.TabPages[0].Controls[0].Visible = true;

				((iCensusAdmin) tabMain.TabPages[0].Controls[0]).Initialize();
				// The handler is muted here, so it neither initializes the panel a second time nor
				// updates iTabIndex; the panel was initialized explicitly just above.
				tabMain.SelectedIndex = 0;
                bInitialize = false;
				return true;
			}

            bInitialize = false;
			return false;
		}

		private void OnSelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!bBack  && tabMain.TabCount > 0  &&  !bInitialize  )
			{
				// iTabIndex still holds the tab being left, so its panel's EditMode is the one
				// checked.
				if (((iCensusAdmin)tabMain.TabPages[iTabIndex].Controls[0]).EditMode)
				{
					if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?","Discard Changes?", MessageBoxButtons.YesNo,MessageBoxIcon.Question) )
					{
						// Restoring the old index raises this handler again. bBack stops that
						// second call from prompting.
						bBack = true;
						tabMain.SelectedIndex = iTabIndex;
						bBack = false;
						return;
					}
				}

				// Example: leaving tab 0 with edits for tab 2, a Yes answer reaches here,
				// iTabIndex becomes 2 and panel 2 is initialized; a No answer had already restored
				// tab 0 and returned.
				bBack = false;
				iTabIndex = tabMain.SelectedIndex;
				((iCensusAdmin)tabMain.TabPages[iTabIndex].Controls[0]).Initialize();
			}
		}

		/// <summary>
		/// Lets callers learn whether the current panel holds unsaved edits; returns false when
		/// every tab was removed.
		/// </summary>
		public bool CheckEditMode()
		{
			// The Count test comes first so an empty tab control is never indexed.
			return (tabMain.TabPages.Count > 0) && ((iCensusAdmin) tabMain.TabPages[iTabIndex].Controls[0]).EditMode;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabCensusAdminA = new System.Windows.Forms.TabPage();
            this.pnlAdminA = new Velreto.Client.Admin.PanelCensusAdminA();
            this.tabGlobalCodes = new System.Windows.Forms.TabPage();
            this.panelCodes1 = new Velreto.Client.Admin.PanelCodes();
            this.tabCensusAdminC = new System.Windows.Forms.TabPage();
            this.pnlCensusAdminC = new Velreto.Client.Admin.PanelCensusAdminC();
            this.tabMDSMapping = new System.Windows.Forms.TabPage();
            this.panelMDSMapping = new Velreto.Client.Admin.PanelMDSMapping();
            this.tabResidentFlags = new System.Windows.Forms.TabPage();
            this.panelResidentFlags1 = new Velreto.Client.Admin.PanelResidentFlags();
            this.tabMain.SuspendLayout();
            this.tabCensusAdminA.SuspendLayout();
            this.tabGlobalCodes.SuspendLayout();
            this.tabCensusAdminC.SuspendLayout();
            this.tabMDSMapping.SuspendLayout();
            this.tabResidentFlags.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabCensusAdminA);
            this.tabMain.Controls.Add(this.tabGlobalCodes);
            this.tabMain.Controls.Add(this.tabCensusAdminC);
            this.tabMain.Controls.Add(this.tabMDSMapping);
            this.tabMain.Controls.Add(this.tabResidentFlags);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(800, 600);
            this.tabMain.TabIndex = 0;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            // 
            // tabCensusAdminA
            // 
            this.tabCensusAdminA.AccessibleName = "Data Choices Administration";
            this.tabCensusAdminA.Controls.Add(this.pnlAdminA);
            this.tabCensusAdminA.Location = new System.Drawing.Point(4, 22);
            this.tabCensusAdminA.Name = "tabCensusAdminA";
            this.tabCensusAdminA.Size = new System.Drawing.Size(792, 574);
            this.tabCensusAdminA.TabIndex = 0;
            this.tabCensusAdminA.Text = "Data Choices";
            // 
            // pnlAdminA
            // 
            this.pnlAdminA.BackColor = System.Drawing.SystemColors.Window;
            this.pnlAdminA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAdminA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.pnlAdminA.Location = new System.Drawing.Point(0, 0);
            this.pnlAdminA.Name = "pnlAdminA";
            this.pnlAdminA.Size = new System.Drawing.Size(792, 574);
            this.pnlAdminA.TabIndex = 0;
            // 
            // tabGlobalCodes
            // 
            this.tabGlobalCodes.AccessibleName = "Billing Clinical Codes";
            this.tabGlobalCodes.Controls.Add(this.panelCodes1);
            this.tabGlobalCodes.Location = new System.Drawing.Point(4, 22);
            this.tabGlobalCodes.Name = "tabGlobalCodes";
            this.tabGlobalCodes.Size = new System.Drawing.Size(792, 574);
            this.tabGlobalCodes.TabIndex = 3;
            this.tabGlobalCodes.Text = "Billing Clinical Codes";
            // 
            // panelCodes1
            // 
            this.panelCodes1.BackColor = System.Drawing.SystemColors.Window;
            this.panelCodes1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCodes1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.panelCodes1.Location = new System.Drawing.Point(0, 0);
            this.panelCodes1.Name = "panelCodes1";
            this.panelCodes1.Size = new System.Drawing.Size(792, 574);
            this.panelCodes1.TabIndex = 0;
            // 
            // tabCensusAdminC
            // 
            this.tabCensusAdminC.AccessibleName = "Pending/Denial Code Administration";
            this.tabCensusAdminC.Controls.Add(this.pnlCensusAdminC);
            this.tabCensusAdminC.Location = new System.Drawing.Point(4, 22);
            this.tabCensusAdminC.Name = "tabCensusAdminC";
            this.tabCensusAdminC.Size = new System.Drawing.Size(792, 574);
            this.tabCensusAdminC.TabIndex = 2;
            this.tabCensusAdminC.Text = "Pending/Denial Codes";
            // 
            // pnlCensusAdminC
            // 
            this.pnlCensusAdminC.BackColor = System.Drawing.SystemColors.Window;
            this.pnlCensusAdminC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCensusAdminC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.pnlCensusAdminC.Location = new System.Drawing.Point(0, 0);
            this.pnlCensusAdminC.Name = "pnlCensusAdminC";
            this.pnlCensusAdminC.Size = new System.Drawing.Size(792, 574);
            this.pnlCensusAdminC.TabIndex = 0;
            // 
            // tabMDSMapping
            // 
            this.tabMDSMapping.AccessibleName = "MDS Mapping Administration";
            this.tabMDSMapping.Controls.Add(this.panelMDSMapping);
            this.tabMDSMapping.Location = new System.Drawing.Point(4, 22);
            this.tabMDSMapping.Name = "tabMDSMapping";
            this.tabMDSMapping.Size = new System.Drawing.Size(792, 574);
            this.tabMDSMapping.TabIndex = 4;
            this.tabMDSMapping.Text = "MDS Mapping";
            // 
            // panelMDSMapping
            // 
            this.panelMDSMapping.BackColor = System.Drawing.SystemColors.Window;
            this.panelMDSMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMDSMapping.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.panelMDSMapping.Location = new System.Drawing.Point(0, 0);
            this.panelMDSMapping.Name = "panelMDSMapping";
            this.panelMDSMapping.Size = new System.Drawing.Size(792, 574);
            this.panelMDSMapping.TabIndex = 0;
            // 
            // tabResidentFlags
            // 
            this.tabResidentFlags.AccessibleName = "Resident Flag Administration";
            this.tabResidentFlags.Controls.Add(this.panelResidentFlags1);
            this.tabResidentFlags.Location = new System.Drawing.Point(4, 22);
            this.tabResidentFlags.Name = "tabResidentFlags";
            this.tabResidentFlags.Size = new System.Drawing.Size(792, 574);
            this.tabResidentFlags.TabIndex = 5;
            this.tabResidentFlags.Text = "Resident Flags";
            // 
            // panelResidentFlags1
            // 
            this.panelResidentFlags1.AccessibleName = "Resident Flag Administration";
            this.panelResidentFlags1.Location = new System.Drawing.Point(3, 3);
            this.panelResidentFlags1.Name = "panelResidentFlags1";
            this.panelResidentFlags1.Size = new System.Drawing.Size(786, 568);
            this.panelResidentFlags1.TabIndex = 0;
            // 
            // PanelCensusAdmin
            // 
            this.Controls.Add(this.tabMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "PanelCensusAdmin";
            this.Size = new System.Drawing.Size(800, 600);
            this.tabMain.ResumeLayout(false);
            this.tabCensusAdminA.ResumeLayout(false);
            this.tabGlobalCodes.ResumeLayout(false);
            this.tabCensusAdminC.ResumeLayout(false);
            this.tabMDSMapping.ResumeLayout(false);
            this.tabResidentFlags.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
