/*
 * Shows the discharge tracking MDS form as a panel with Signatures, Section AA and Validation tabs
 * placed on the tab control the base class supplies. Each tab change goes through
 * OnSelectedIndexChanged, which offers to discard pending edits and then initializes the chosen
 * tab's panel with MDSID. TabVisited reloads visited flags from the service, stars the tabs still
 * unvisited and copies the date from the Section AA panel into the ARD label. The last accepted
 * tab index and the bBack flag are the state these handlers share.
 */
using System;

using System.Windows.Forms;
using System.Data;
using System.Resources;

using Velreto.Client.Common;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Summary description for PanelMDSDischargeTrackingForm.
	/// </summary>
	public class PanelMDSDischargeForm : MDSFormBase, iMDSForm
	{
		protected System.Windows.Forms.TabControl tabMDSSections;
		protected Velreto.Client.Common.VelretoButton btnNotes;
		protected Velreto.Client.Common.VelretoButton btnMain;
		private System.Windows.Forms.Label lblHeading;
		private System.Windows.Forms.TabPage tabAA;
		private Velreto.Client.MDS.PanelDischargeTabAA panelDischargeTabAA1;
		private System.Windows.Forms.TabPage tabValidation;
		private Velreto.Client.MDS.PanelTabValidate panelTabValidate1;
		private System.Windows.Forms.TabPage tabAA9;
		private Velreto.Client.MDS.PanelTabAA9 panelTabAA91;
		private System.Windows.Forms.Label lblARD;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Replaced on every TabVisited call; only the first row of its "MDS" table is read.
		/// </summary>
		private DataSet dsVisited;
		/// <summary>
		/// True only while OnSelectedIndexChanged restores a refused tab change, so the handler
		/// ignores that change.
		/// </summary>
		private bool bBack = false;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PanelMDSDischargeForm(DateTime dtARD)
		{
			// The base class supplies these controls; rebinding the local fields before
			// InitializeComponent lets the designer code configure the base instances.
			tabMDSSections=base.tabMDSSections;
			btnMain=base.btnMain;
			btnNotes=base.btnNotes;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ResetForm(dtARD);
		}

		/// <summary>
		/// Can be called again to reuse the panel for another date; 7 March 2010 shows as
		/// 03/07/2010.
		/// </summary>
		public void ResetForm(DateTime dtARD)
		{
			mdtARD= dtARD;
			lblARD.Text = mdtARD.ToString("MM/dd/yyyy");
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblHeading = new System.Windows.Forms.Label();
			this.tabAA9 = new System.Windows.Forms.TabPage();
			this.panelTabAA91 = new Velreto.Client.MDS.PanelTabAA9();
			this.tabAA = new System.Windows.Forms.TabPage();
			this.panelDischargeTabAA1 = new Velreto.Client.MDS.PanelDischargeTabAA();
			this.tabValidation = new System.Windows.Forms.TabPage();
			this.panelTabValidate1 = new Velreto.Client.MDS.PanelTabValidate();
			this.lblARD = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tabMDSSections.SuspendLayout();
			this.tabAA9.SuspendLayout();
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
			this.btnMain.TabIndex = 15;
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
			this.btnNotes.Size = new System.Drawing.Size(34, 32);
			this.btnNotes.TabIndex = 10;
			this.btnNotes.Click += new System.EventHandler(this.btnNotes_Click);
			// 
			// tabMDSSections
			// 
			this.tabMDSSections.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.tabMDSSections.Controls.Add(this.tabAA9);
			this.tabMDSSections.Controls.Add(this.tabAA);
			this.tabMDSSections.Controls.Add(this.tabValidation);
			this.tabMDSSections.Location = new System.Drawing.Point(8, 48);
			this.tabMDSSections.Size = new System.Drawing.Size(786, 552);
			this.tabMDSSections.TabIndex = 4;
			this.tabMDSSections.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
			// 
			// lblHeading
			// 
			this.lblHeading.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHeading.Location = new System.Drawing.Point(0, 8);
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Size = new System.Drawing.Size(800, 24);
			this.lblHeading.TabIndex = 3;
			this.lblHeading.Text = "MDS - Discharge Tracking Form";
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
			this.tabAA9.TabIndex = 2;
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
			// tabAA
			// 
			this.tabAA.AutoScroll = true;
			this.tabAA.BackColor = System.Drawing.SystemColors.Window;
			this.tabAA.Controls.Add(this.panelDischargeTabAA1);
			this.tabAA.Location = new System.Drawing.Point(4, 22);
			this.tabAA.Name = "tabAA";
			this.tabAA.Size = new System.Drawing.Size(778, 526);
			this.tabAA.TabIndex = 0;
			this.tabAA.Text = "Section AA/AB/A/R/W";
			// 
			// panelDischargeTabAA1
			// 
			this.panelDischargeTabAA1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDischargeTabAA1.Location = new System.Drawing.Point(0, 0);
			this.panelDischargeTabAA1.Name = "panelDischargeTabAA1";
			this.panelDischargeTabAA1.Size = new System.Drawing.Size(761, 950);
			this.panelDischargeTabAA1.TabIndex = 0;
			// 
			// tabValidation
			// 
			this.tabValidation.AutoScroll = true;
			this.tabValidation.BackColor = System.Drawing.SystemColors.Window;
			this.tabValidation.Controls.Add(this.panelTabValidate1);
			this.tabValidation.Location = new System.Drawing.Point(4, 22);
			this.tabValidation.Name = "tabValidation";
			this.tabValidation.Size = new System.Drawing.Size(778, 526);
			this.tabValidation.TabIndex = 1;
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
			// lblARD
			//
			this.lblARD.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblARD.Location = new System.Drawing.Point(696, 8);
			this.lblARD.Name = "lblARD";
			this.lblARD.Size = new System.Drawing.Size(80, 16);
			this.lblARD.TabIndex = 6;
			//
			// label1
			//
			this.label1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(656, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(33, 13);
			this.label1.TabIndex = 5;
			this.label1.Text = "ARD:";
			//
			// PanelMDSDischargeForm
			//
			this.Controls.Add(this.lblARD);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnNotes);
			this.Controls.Add(this.tabMDSSections);
			this.Controls.Add(this.btnMain);
			this.Controls.Add(this.lblHeading);
			this.DoubleBuffered = true;
			this.Name = "PanelMDSDischargeForm";
			this.Size = new System.Drawing.Size(800, 600);
			this.Controls.SetChildIndex(this.lblHeading, 0);
			this.Controls.SetChildIndex(this.btnMain, 0);
			this.Controls.SetChildIndex(this.tabMDSSections, 0);
			this.Controls.SetChildIndex(this.btnNotes, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.lblARD, 0);
			this.tabMDSSections.ResumeLayout(false);
			this.tabAA9.ResumeLayout(false);
			this.tabAA.ResumeLayout(false);
			this.tabValidation.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// SectionID is ignored; the Section AA tab is always selected and failures are swallowed.
		/// </summary>
		public void PositionTab(int SectionID)
		{
			// Selecting the tab raises SelectedIndexChanged, so the discard prompt and tab
			// initialization run as for a click, unless Section AA is already selected.
			try{tabMDSSections.SelectTab("tabAA");}
			catch{}
		}

		private void btnMain_Click(object sender, System.EventArgs e)
		{
			ReturnToMDSMain();
		}

		/// <summary>
		/// Tab indexes follow the Controls.Add order: Signatures 0, Section AA 1, Validation 2.
		/// Each page's first control must implement iMDSTab or the cast throws.
		/// </summary>
		private void OnSelectedIndexChanged(object sender, System.EventArgs e)
		{					
			if(! bBack)
			{
				if(CheckEditMode())
				{
					// Answering No restores the previous tab; bBack stops that programmatic change
					// from re-entering this handler.
					if(DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?",
						"Discard Changes?",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
					{
						bBack = true;
						tabMDSSections.SelectedIndex = iTabIndex;
						bBack = false;
						return;
					}
				}

				// Stored only after the change is accepted, so a refused change can return to it.
				iTabIndex = tabMDSSections.SelectedIndex;

				((iMDSTab)tabMDSSections.TabPages[iTabIndex].Controls[0]).Initialize(MDSID);
			}
			
		}

		/// <summary>
		/// Each tab panel's VisitedName names the column in the visited row that decides its star.
		/// </summary>
		public override void TabVisited(object sender, System.EventArgs e)
		{
			//***** Mark unvisited tabs with an asterisk
			dsVisited = wsMDS.GetMDSDischargeFormVisited(MDSID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			for(int i=0; i<tabMDSSections.TabCount; i++)
			{
				// Unlike the correction form, a tab here is starred whenever its visited column is
				// null, regardless of any other field; the first row of "MDS" must exist.
				if(dsVisited.Tables["MDS"].Rows[0][((iMDSTab)tabMDSSections.TabPages[i].Controls[0]).VisitedName]==DBNull.Value)
				{
					// Adds at most one star, so "Validation" becomes "*Validation" and stays so on
					// later calls; the else branch removes that single leading star.
					if(tabMDSSections.TabPages[i].Text.Substring(0,1)!="*")
						tabMDSSections.TabPages[i].Text="*"+tabMDSSections.TabPages[i].Text;
				}
				else
				{
					if(tabMDSSections.TabPages[i].Text.Substring(0,1)=="*")
						tabMDSSections.TabPages[i].Text=tabMDSSections.TabPages[i].Text.Substring(1);
				}
			}

			// update label with date from tabAA
			try
			{
				// Only a PanelDischargeTabAA sender carries the date; other senders leave the
				// label unchanged.
				lblARD.Text=((PanelDischargeTabAA)sender).dtpR4.Text;
			}
			catch{}
		}


		/// <summary>
		/// Opens the notes window with the client taken from the cached ClientContext.
		/// </summary>
		private void btnNotes_Click(object sender, System.EventArgs e)
		{
			// display the notes screen, checking for edit rights from the security context
			CarePlan.frmComments frm=new CarePlan.frmComments();
			// Access level 2 opens the notes read-only; any other level allows editing.
			frm.Initialize(1,(ClientContext)Cache.GetCacheObject("ClientContext"),((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Entry","Progress Note",0,false)==(int)AccessLevel.READ_WRITE?false:true);
			frm.StartPosition=FormStartPosition.CenterParent;
			// Modal: the call blocks until the notes window closes, with the hosting form as
			// owner.
			frm.ShowDialog(this.ParentForm);
		}

	}
}
