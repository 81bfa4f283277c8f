/*
 * Presents a reentry correction request as a panel of five tabs (Signatures, Prior Record,
 * Correction Attestation, AA/A/W and Validation), each holding one section panel. The constructor
 * adopts the base class's tab control and buttons, InitializeComponent fills them, and ResetForm
 * shows the ARD. The discard prompt can refuse a tab change; an accepted change is stored in
 * iTabIndex and initializes the new tab's panel with MDSID. TabVisited reloads the visited flags
 * from the web service, stars unvisited tabs according to AT2, and copies the reentry date into
 * the ARD label.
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
	/// Reentry correction request form.
	/// </summary>
	public class PanelMDSReentryCorrectionRequestForm : MDSFormBase, iMDSForm
	{
		#region Class Member Declarations

		/// <summary>
		/// These hide the base fields of the same names; the constructor points them at the base
		/// instances, so both names share one control.
		/// </summary>
		protected System.Windows.Forms.TabControl tabMDSSections;
		protected Velreto.Client.Common.VelretoButton btnNotes;
		protected Velreto.Client.Common.VelretoButton btnMain;

		private System.Windows.Forms.Label lblHeading;
		private System.Windows.Forms.TabPage tabAA;
		private PanelReentryTabAA panelReentryTabAA1;
		private System.Windows.Forms.TabPage tabPriorRecord;
		private System.Windows.Forms.TabPage tabCorrectionAttestation;
		private PanelPriorRecord panelPriorRecord1;
		private PanelCorrectionAttestation panelCorrectionAttestation1;
		private System.Data.DataSet dsVisited;
		private System.Windows.Forms.TabPage tabValidation;
		private PanelTabValidate panelTabValidate1;
		private System.Windows.Forms.TabPage tabAA9;
		private PanelTabAA9 panelTabAA91;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblARD;
		private bool bBack = false;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructors and Destructors

		public PanelMDSReentryCorrectionRequestForm(DateTime dtARD)
		{
			// Assign controls to interface for use by sub-tab
			this.tabMDSSections	= base.tabMDSSections;
			this.btnMain		= base.btnMain;
			this.btnNotes		= base.btnNotes;

			// Must follow the three assignments above, because it configures and fills
			// tabMDSSections, btnMain and btnNotes through these fields.
			InitializeComponent();
			// Runs last because lblARD exists only after InitializeComponent.
			this.ResetForm( dtARD );
		}

		#endregion Constructors and Destructors

		#region Public Methods

		public void ResetForm( DateTime dtARD )
		{
			// mdtARD, declared in the base, keeps the date; the label shows it as MM/dd/yyyy.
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
		/// Pages are added in the order Signatures, Prior Record, Correction Attestation, AA/A/W,
		/// Validation, giving indices 0 to 4. TabVisited's i &lt; 3 test depends on that order, and
		/// each page holds one panel, so Controls[0] is that panel.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblHeading = new System.Windows.Forms.Label();
			this.tabAA9 = new System.Windows.Forms.TabPage();
			this.panelTabAA91 = new PanelTabAA9();
			this.tabPriorRecord = new System.Windows.Forms.TabPage();
			this.panelPriorRecord1 = new PanelPriorRecord();
			this.tabCorrectionAttestation = new System.Windows.Forms.TabPage();
			this.panelCorrectionAttestation1 = new PanelCorrectionAttestation();
			this.tabAA = new System.Windows.Forms.TabPage();
			this.panelReentryTabAA1 = new PanelReentryTabAA();
			this.tabValidation = new System.Windows.Forms.TabPage();
			this.panelTabValidate1 = new PanelTabValidate();
			this.label1 = new System.Windows.Forms.Label();
			this.lblARD = new System.Windows.Forms.Label();
			this.tabMDSSections.SuspendLayout();
			this.tabAA9.SuspendLayout();
			this.tabPriorRecord.SuspendLayout();
			this.tabCorrectionAttestation.SuspendLayout();
			this.tabAA.SuspendLayout();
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
			this.tabMDSSections.Controls.Add(this.tabPriorRecord);
			this.tabMDSSections.Controls.Add(this.tabCorrectionAttestation);
			this.tabMDSSections.Controls.Add(this.tabAA);
			this.tabMDSSections.Controls.Add(this.tabValidation);
			this.tabMDSSections.ItemSize = new System.Drawing.Size(42, 18);
			this.tabMDSSections.Location = new System.Drawing.Point(8, 48);
			this.tabMDSSections.Size = new System.Drawing.Size(786, 552);
			this.tabMDSSections.TabIndex = 5;
			this.tabMDSSections.TabStop = false;
			this.tabMDSSections.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
			// 
			// lblHeading
			// 
			this.lblHeading.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHeading.Location = new System.Drawing.Point(94, 10);
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Size = new System.Drawing.Size(706, 22);
			this.lblHeading.TabIndex = 4;
			this.lblHeading.Text = "MDS - Reentry Correction Request Form";
			this.lblHeading.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tabAA9
			// 
			this.tabAA9.AutoScroll = true;
			this.tabAA9.BackColor = System.Drawing.SystemColors.Window;
			this.tabAA9.Controls.Add(this.panelTabAA91);
			this.tabAA9.Location = new System.Drawing.Point(4, 22);
			this.tabAA9.Name = "tabAA9";
			this.tabAA9.Size = new System.Drawing.Size(778, 526);
			this.tabAA9.TabIndex = 5;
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
			// tabPriorRecord
			// 
			this.tabPriorRecord.AutoScroll = true;
			this.tabPriorRecord.BackColor = System.Drawing.SystemColors.Window;
			this.tabPriorRecord.Controls.Add(this.panelPriorRecord1);
			this.tabPriorRecord.Location = new System.Drawing.Point(4, 22);
			this.tabPriorRecord.Name = "tabPriorRecord";
			this.tabPriorRecord.Size = new System.Drawing.Size(778, 526);
			this.tabPriorRecord.TabIndex = 2;
			this.tabPriorRecord.Text = "Prior Record";
			// 
			// panelPriorRecord1
			// 
			this.panelPriorRecord1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelPriorRecord1.Location = new System.Drawing.Point(0, 0);
			this.panelPriorRecord1.Name = "panelPriorRecord1";
			this.panelPriorRecord1.Size = new System.Drawing.Size(761, 872);
			this.panelPriorRecord1.TabIndex = 0;
			// 
			// tabCorrectionAttestation
			// 
			this.tabCorrectionAttestation.AutoScroll = true;
			this.tabCorrectionAttestation.BackColor = System.Drawing.SystemColors.Window;
			this.tabCorrectionAttestation.Controls.Add(this.panelCorrectionAttestation1);
			this.tabCorrectionAttestation.Location = new System.Drawing.Point(4, 22);
			this.tabCorrectionAttestation.Name = "tabCorrectionAttestation";
			this.tabCorrectionAttestation.Size = new System.Drawing.Size(778, 526);
			this.tabCorrectionAttestation.TabIndex = 3;
			this.tabCorrectionAttestation.Text = "Correction Attestation";
			// 
			// panelCorrectionAttestation1
			// 
			this.panelCorrectionAttestation1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCorrectionAttestation1.Location = new System.Drawing.Point(0, 0);
			this.panelCorrectionAttestation1.Name = "panelCorrectionAttestation1";
			this.panelCorrectionAttestation1.Size = new System.Drawing.Size(761, 672);
			this.panelCorrectionAttestation1.TabIndex = 0;
			// 
			// tabAA
			// 
			this.tabAA.AutoScroll = true;
			this.tabAA.BackColor = System.Drawing.SystemColors.Window;
			this.tabAA.Controls.Add(this.panelReentryTabAA1);
			this.tabAA.Location = new System.Drawing.Point(4, 22);
			this.tabAA.Name = "tabAA";
			this.tabAA.Size = new System.Drawing.Size(778, 526);
			this.tabAA.TabIndex = 1;
			this.tabAA.Text = "AA/A/W";
			// 
			// panelReentryTabAA1
			// 
			this.panelReentryTabAA1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelReentryTabAA1.Location = new System.Drawing.Point(0, 0);
			this.panelReentryTabAA1.Name = "panelReentryTabAA1";
			this.panelReentryTabAA1.Size = new System.Drawing.Size(761, 601);
			this.panelReentryTabAA1.TabIndex = 0;
			// 
			// tabValidation
			// 
			this.tabValidation.AutoScroll = true;
			this.tabValidation.BackColor = System.Drawing.SystemColors.Window;
			this.tabValidation.Controls.Add(this.panelTabValidate1);
			this.tabValidation.Location = new System.Drawing.Point(4, 22);
			this.tabValidation.Name = "tabValidation";
			this.tabValidation.Size = new System.Drawing.Size(778, 526);
			this.tabValidation.TabIndex = 4;
			this.tabValidation.Text = "Validation";
			// 
			// panelTabValidate1
			// 
			this.panelTabValidate1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTabValidate1.Location = new System.Drawing.Point(0, 0);
			this.panelTabValidate1.Name = "panelTabValidate1";
			this.panelTabValidate1.Size = new System.Drawing.Size(778, 526);
			this.panelTabValidate1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(672, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(33, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "ARD:";
			// 
			// lblARD
			// 
			this.lblARD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblARD.Location = new System.Drawing.Point(712, 8);
			this.lblARD.Name = "lblARD";
			this.lblARD.Size = new System.Drawing.Size(72, 16);
			this.lblARD.TabIndex = 7;
            // 
            // PanelMDSReentryCorrectionRequestForm
            // 
            this.Controls.Add(this.btnNotes);
            this.Controls.Add(this.lblARD);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnMain);
            this.Controls.Add(this.tabMDSSections);
            this.Controls.Add(this.lblHeading);
            this.Name = "PanelMDSReentryCorrectionRequestForm";
            this.Size = new System.Drawing.Size(800, 600);
            this.Controls.SetChildIndex(this.lblHeading, 0);
            this.Controls.SetChildIndex(this.tabMDSSections, 0);
            this.Controls.SetChildIndex(this.btnMain, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lblARD, 0);
            this.Controls.SetChildIndex(this.btnNotes, 0);
            this.tabMDSSections.ResumeLayout(false);
            this.tabAA9.ResumeLayout(false);
            this.tabPriorRecord.ResumeLayout(false);
            this.tabCorrectionAttestation.ResumeLayout(false);
            this.tabAA.ResumeLayout(false);
            this.tabValidation.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#endregion

		#region iBaseForm Members

		/// <summary>
		/// SectionID is ignored; every section opens on the AA/A/W tab.
		/// </summary>
		public void PositionTab (int SectionID)
		{
			try
			{
				// SelectTab throws if no page is named tabAA, and the empty catch swallows it. A
				// real change raises SelectedIndexChanged and so may show the discard prompt.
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
			// Setting SelectedIndex back to the previous tab raises this event again; bBack makes
			// that re-entry a no-op so the prompt is not shown twice.
			if( this.bBack == false )
			{
				// && short-circuits, so the prompt appears only in edit mode; outside it, every
				// tab change is accepted.
				if( base.CheckEditMode() == true && DialogResult.No == MessageBox.Show(
					"Are you sure you want to discard your changes?", "Discard Changes?", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					// Cancel switch to other tab
					this.bBack = true;
					// iTabIndex holds the last accepted tab, so declining the discard restores it.
					this.tabMDSSections.SelectedIndex = this.iTabIndex;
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
			this.dsVisited = this.wsMDS.GetMDSQuarterlyCorrectionFormVisited( 
				this.MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey( ) );
			// Example: AT2 = 2 with all flags null stars Signatures, Prior Record and Correction
			// Attestation, while AA/A/W and Validation lose any star.
			for(int i=0;i<this.tabMDSSections.TabCount;i++)
			{
				// A null visited flag stars the tab only when AT2 is non-null: with AT2 equal to 2
				// just the first three tabs (Signatures, Prior Record, Correction Attestation) can
				// be starred, otherwise any tab can. With AT2 null no tab is starred and existing
				// stars are removed.
				if(((this.dsVisited.Tables["MDS"].Rows[0][((iMDSTab)this.tabMDSSections.TabPages[i].Controls[0]).VisitedName] == DBNull.Value)  
					&& ((dsVisited.Tables["MDS"].Rows[0]["AT2"] != DBNull.Value && (int)dsVisited.Tables["MDS"].Rows[0]["AT2"] == 2
					&& i < 3)||(dsVisited.Tables["MDS"].Rows[0]["AT2"] != DBNull.Value && (int)dsVisited.Tables["MDS"].Rows[0]["AT2"] != 2)))) 
				{
					// Adding a star only when absent keeps repeated calls from stacking prefixes,
					// as in "**Validation".
					if(this.tabMDSSections.TabPages[i].Text.Substring(0,1) != "*")
					{
						this.tabMDSSections.TabPages[i].Text = "*" + this.tabMDSSections.TabPages[i].Text;
					}
				}
				else
				{
					if(this.tabMDSSections.TabPages[i].Text.Substring(0,1) == "*")
					{
						// Substring(1) removes just the single leading star.
						this.tabMDSSections.TabPages[i].Text = this.tabMDSSections.TabPages[i].Text.Substring(1);
					}
				}
			}
			// Only a PanelReentryTabAA sender carries the reentry date; other senders fail the
			// cast and leave the label unchanged.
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
			// The notes window is read-only unless CheckAccess returns 2.
			frm.Initialize( 1, (ClientContext)Cache.GetCacheObject("ClientContext"), 
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Entry", "Progress Note", 0, false) == (int)AccessLevel.READ_WRITE ? false : true);
			frm.StartPosition = FormStartPosition.CenterParent;
            // The dialog is modal with ParentForm as owner, so this handler returns only after the
            // notes window closes.
            frm.ShowDialog(this.ParentForm);
		}

		#endregion
	}
}
