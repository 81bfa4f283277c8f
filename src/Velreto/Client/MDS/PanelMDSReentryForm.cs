/*
 * Presents a reentry tracking record as a panel of three tabs (Signatures, AA/A/W and Validation),
 * each holding one section panel. The constructor adopts the base class's tab control and buttons
 * before InitializeComponent configures them, then ResetForm shows the ARD. OnSelectedIndexChanged
 * reverts a tab change when the user keeps unsaved edits; otherwise it stores the index in
 * iTabIndex and initializes the new panel with MDSID. TabVisited reloads the visited flags from
 * the web service, stars each unvisited tab, and takes the reentry date from the AA panel when it
 * is the sender.
 */
namespace Velreto.Client.MDS
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Velreto.Client.Common;
	using Velreto.Client.Dashboard;

	/// <summary>
	/// Reentry tracking form.
	/// </summary>
	public class PanelMDSReentryForm : MDSFormBase, iMDSForm
	{
		#region Class Member Declarations

		/// <summary>
		/// These hide the base fields of the same names and are set to the base instances in the
		/// constructor, so either name reaches one control.
		/// </summary>
		protected System.Windows.Forms.TabControl tabMDSSections;
		protected Velreto.Client.Common.VelretoButton btnNotes;
		protected Velreto.Client.Common.VelretoButton btnMain;

		private System.Windows.Forms.Label lblHeading;
		private System.Windows.Forms.TabPage tabAA;
		private PanelReentryTabAA panelReentryTabAA;
		private System.Windows.Forms.TabPage tabValidation;
		private PanelTabValidate panelTabValidate1;
		private System.Windows.Forms.TabPage tabAA9;
		private PanelTabAA9 panelTabAA91;
		private System.Windows.Forms.Label lblARD;
		private System.Windows.Forms.Label label1;
		private System.Data.DataSet dsVisited;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// True only while a declined tab change is being reverted.
		/// </summary>
		private bool bBack = false;

		#endregion

		#region Constructors and Destructors

		public PanelMDSReentryForm(DateTime dtARD)
		{
			// Assign controls to interface for use by sub-tab
			this.tabMDSSections	= base.tabMDSSections;
			this.btnMain		= base.btnMain;
			this.btnNotes		= base.btnNotes;

			// Comes after the base controls are copied, because it sets their properties and adds
			// the tab pages to tabMDSSections.
			InitializeComponent();

			this.ResetForm( dtARD );
		}

		#endregion Constructors and Destructors

		#region Public Methods

		public void ResetForm( DateTime dtARD )
		{
			// The stored ARD is shown as a two-digit month and day with a four-digit year.
			this.mdtARD = dtARD;
			this.lblARD.Text = this.mdtARD.ToString("MM/dd/yyyy");
		}

		#endregion Public Methods

		#region Protected Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is released only on an explicit dispose; base.Dispose runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion Protected Methods

		#region Component Designer generated code

		/// <summary>
		/// Pages sit at indices 0 Signatures, 1 AA/A/W and 2 Validation. Each holds one panel,
		/// which the handlers reach as Controls[0] and cast to iMDSTab.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblHeading = new System.Windows.Forms.Label();
			this.tabAA = new System.Windows.Forms.TabPage();
			this.panelReentryTabAA = new PanelReentryTabAA();
			this.tabAA9 = new System.Windows.Forms.TabPage();
			this.panelTabAA91 = new PanelTabAA9();
			this.tabValidation = new System.Windows.Forms.TabPage();
			this.panelTabValidate1 = new PanelTabValidate();
			this.lblARD = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tabMDSSections.SuspendLayout();
			this.tabAA.SuspendLayout();
			this.tabAA9.SuspendLayout();
			this.tabValidation.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnMain
			// 
			this.btnMain.Icon = "arrow_back_vista_24";
			this.btnMain.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMain.Location = new System.Drawing.Point(8, 4);
			this.btnMain.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
			this.btnMain.Size = new System.Drawing.Size(80, 32);
			this.btnMain.TabStop = false;
			this.btnMain.Text = "Main";
			this.btnMain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnMain.Click += new System.EventHandler(this.btnMain_Click);
			// 
			// btnNotes
			// 
			this.btnNotes.AccessibleName = "Progress Note";
			this.btnNotes.Icon = "note_yellow_19";
			this.btnNotes.Location = new System.Drawing.Point(94, 4);
			this.btnNotes.Size = new System.Drawing.Size(32, 32);
			this.btnNotes.TabIndex = 10;
			this.btnNotes.Click += new System.EventHandler(this.btnNotes_Click);
			// 
			// tabMDSSections
			// 
			this.tabMDSSections.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.tabMDSSections.Controls.Add(this.tabAA9);
			this.tabMDSSections.Controls.Add(this.tabAA);
			this.tabMDSSections.Controls.Add(this.tabValidation);
			this.tabMDSSections.ItemSize = new System.Drawing.Size(42, 18);
			this.tabMDSSections.Location = new System.Drawing.Point(8, 48);
			this.tabMDSSections.Size = new System.Drawing.Size(786, 552);
			this.tabMDSSections.TabIndex = 2;
			this.tabMDSSections.TabStop = false;
			this.tabMDSSections.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
			// 
			// lblHeading
			// 
			this.lblHeading.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHeading.Location = new System.Drawing.Point(0, 8);
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Size = new System.Drawing.Size(800, 26);
			this.lblHeading.TabIndex = 1;
			this.lblHeading.Text = "Minimum Data Set - Reentry Tracking Form";
			this.lblHeading.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tabAA
			// 
			this.tabAA.AutoScroll = true;
			this.tabAA.BackColor = System.Drawing.SystemColors.Window;
			this.tabAA.Controls.Add(this.panelReentryTabAA);
			this.tabAA.Location = new System.Drawing.Point(4, 22);
			this.tabAA.Name = "tabAA";
			this.tabAA.Size = new System.Drawing.Size(778, 526);
			this.tabAA.TabIndex = 1;
			this.tabAA.Text = "AA/A/W";
			// 
			// panelReentryTabAA
			// 
			this.panelReentryTabAA.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelReentryTabAA.Location = new System.Drawing.Point(0, 0);
			this.panelReentryTabAA.Name = "panelReentryTabAA";
			this.panelReentryTabAA.Size = new System.Drawing.Size(761, 596);
			this.panelReentryTabAA.TabIndex = 0;
			// 
			// tabAA9
			// 
			this.tabAA9.AutoScroll = true;
			this.tabAA9.BackColor = System.Drawing.SystemColors.Window;
			this.tabAA9.Controls.Add(this.panelTabAA91);
			this.tabAA9.Location = new System.Drawing.Point(4, 22);
			this.tabAA9.Name = "tabAA9";
			this.tabAA9.Size = new System.Drawing.Size(778, 526);
			this.tabAA9.TabIndex = 3;
			this.tabAA9.Text = "Signatures";
			// 
			// panelTabAA91
			// 
			this.panelTabAA91.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTabAA91.Location = new System.Drawing.Point(0, 0);
			this.panelTabAA91.Name = "panelTabAA91";
			this.panelTabAA91.Size = new System.Drawing.Size(761, 664);
			this.panelTabAA91.TabIndex = 0;
			// 
			// tabValidation
			// 
			this.tabValidation.AutoScroll = true;
			this.tabValidation.BackColor = System.Drawing.SystemColors.Window;
			this.tabValidation.Controls.Add(this.panelTabValidate1);
			this.tabValidation.Location = new System.Drawing.Point(4, 22);
			this.tabValidation.Name = "tabValidation";
			this.tabValidation.Size = new System.Drawing.Size(778, 526);
			this.tabValidation.TabIndex = 2;
			this.tabValidation.Text = "Validation";
			// 
			// panelTabValidate1
			// 
			this.panelTabValidate1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTabValidate1.Location = new System.Drawing.Point(0, 0);
			this.panelTabValidate1.Name = "panelTabValidate1";
			this.panelTabValidate1.Size = new System.Drawing.Size(778, 512);
			this.panelTabValidate1.TabIndex = 0;
			// 
			// lblARD
			// 
			this.lblARD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblARD.Location = new System.Drawing.Point(680, 8);
			this.lblARD.Name = "lblARD";
			this.lblARD.Size = new System.Drawing.Size(80, 16);
			this.lblARD.TabIndex = 6;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(640, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(33, 13);
			this.label1.TabIndex = 5;
			this.label1.Text = "ARD:";
            // 
            // PanelMDSReentryForm
            // 
            this.Controls.Add(this.btnNotes);
            this.Controls.Add(this.lblARD);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnMain);
            this.Controls.Add(this.tabMDSSections);
            this.Controls.Add(this.lblHeading);
            this.Name = "PanelMDSReentryForm";
            this.Size = new System.Drawing.Size(800, 600);
            this.Controls.SetChildIndex(this.lblHeading, 0);
            this.Controls.SetChildIndex(this.tabMDSSections, 0);
            this.Controls.SetChildIndex(this.btnMain, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lblARD, 0);
            this.Controls.SetChildIndex(this.btnNotes, 0);
            this.tabMDSSections.ResumeLayout(false);
            this.tabAA.ResumeLayout(false);
            this.tabAA9.ResumeLayout(false);
            this.tabValidation.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#endregion

		#region iBaseForm Members

		/// <summary>
		/// SectionID is unused; the form always positions on the AA/A/W tab.
		/// </summary>
		public void PositionTab (int SectionID)
		{
			try
			{
				// A missing page name makes SelectTab throw, and the catch ignores it.
				this.tabMDSSections.SelectTab("tabAA"); 
			}
			catch
			{}
		}
		
		#endregion
			
		#region Event Handlers

		/// <summary>
		/// Return to MDS Main form
		/// </summary>
		private void btnMain_Click(object sender, System.EventArgs e)
		{
			ReturnToMDSMain();
		}

		/// <summary>
		/// Handle Evens relating to selecting a new tab
		/// </summary>
		private void OnSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Resetting SelectedIndex while bBack is true re-raises this event without prompting
			// again.
			if( this.bBack == false )
			{
				// The prompt appears only in edit mode, because && stops at a false CheckEditMode.
				if( base.CheckEditMode() == true && DialogResult.No == MessageBox.Show(
					"Are you sure you want to discard your changes?", "Discard Changes?", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					// Cancel switch to other tab
					this.bBack = true;
					// Declining the discard returns to the last accepted tab held in iTabIndex.
					this.tabMDSSections.SelectedIndex = this.iTabIndex;
					// Cleared at once so the next user tab change gets the prompt again.
					this.bBack = false;
					return;
				}

				// Switch to other tab
				this.iTabIndex = this.tabMDSSections.SelectedIndex;
				((iMDSTab)this.tabMDSSections.TabPages[this.iTabIndex].Controls[0]).Initialize( this.MDSID );
				return;
			}
		}

		#endregion

		#region iTabInterface Members

		public override void TabVisited(object sender, System.EventArgs e)
		{
			// Get visited flags for this record and star the tabs not yet visited
			this.dsVisited = this.wsMDS.GetMDSReentryFormVisited( 
				this.MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey( ) );
			// Example: a null flag for Validation alone leaves Signatures and AA/A/W unstarred and
			// shows Validation as *Validation.
			for(int i=0;i<this.tabMDSSections.TabCount;i++)
			{
				// Every tab whose visited flag is null gets a star; unlike the correction form, no
				// AT2 condition applies here.
				if(this.dsVisited.Tables["MDS"].Rows[0][((iMDSTab)this.tabMDSSections.TabPages[i].Controls[0]).VisitedName] == DBNull.Value) 
				{
					// The prefix check makes repeated calls idempotent, so a tab never shows more
					// than one star.
					if(this.tabMDSSections.TabPages[i].Text.Substring(0,1) != "*")
					{
						this.tabMDSSections.TabPages[i].Text = "*" + this.tabMDSSections.TabPages[i].Text;
					}
				}
				else
				{
					if(this.tabMDSSections.TabPages[i].Text.Substring(0,1) == "*")
					{
						this.tabMDSSections.TabPages[i].Text = this.tabMDSSections.TabPages[i].Text.Substring(1);
					}
				}
			}
			// The reentry date label updates only when the sender is the AA panel; any other
			// sender is ignored.
			try
			{
				lblARD.Text=((PanelReentryTabAA)sender).dtpReentry.Text;
			}
			catch
			{}
		}
		#endregion

		#region Local Class Events
		private void btnNotes_Click(object sender, System.EventArgs e)
		{
			Client.CarePlan.frmComments frm = new Client.CarePlan.frmComments();
			// Progress notes open read-only unless CheckAccess returns 2.
			frm.Initialize( 1, (ClientContext)Cache.GetCacheObject("ClientContext"), 
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Entry", "Progress Note", 0, false) == (int)AccessLevel.READ_WRITE ? false : true);
			frm.StartPosition = FormStartPosition.CenterParent;
            // Blocks until the notes dialog closes, with ParentForm as its owner.
            frm.ShowDialog(this.ParentForm);
        }
		#endregion
	}
}
