/*
 * A tabbed WinForms panel for an MDS discharge correction request. Five tab pages each host one
 * panel, and that panel is the page's first child control. Changing tabs can ask whether to
 * discard edits, and then loads the new tab's panel for the current MDSID. TabVisited reloads the
 * visited flags, marks unvisited tabs with an asterisk and copies the R4 date into the ARD label.
 */
using System;

using System.Data;
using System.Windows.Forms;
using System.Resources;

using Velreto.Client.Common;

namespace Velreto.Client.MDS
{
	/// <summary>
	/// Summary description for PanelMDSDischargeCorrectionRequestForm.
	/// </summary>
	public class PanelMDSDischargeCorrectionRequestForm : MDSFormBase, iMDSForm
	{
		protected System.Windows.Forms.TabControl tabMDSSections;
		protected Velreto.Client.Common.VelretoButton btnNotes;
		protected Velreto.Client.Common.VelretoButton btnMain;
		private System.Windows.Forms.Label lblHeading;
		private System.Windows.Forms.TabPage tabAA;
		private Velreto.Client.MDS.PanelDischargeTabAA panelDischargeTabAA1;

		private System.Windows.Forms.TabPage tabPriorRecord;
		private Velreto.Client.MDS.PanelPriorRecord panelPriorRecord1;
		private System.Windows.Forms.TabPage tabCorrectionAttestation;
		private Velreto.Client.MDS.PanelCorrectionAttestation panelCorrectionAttestation1;
		private System.Data.DataSet dsVisited;
		private System.Windows.Forms.TabPage tabValidation;
		private Velreto.Client.MDS.PanelTabValidate panelTabValidate1;
		private System.Windows.Forms.TabPage tabAA9;
		private Velreto.Client.MDS.PanelTabAA9 panelTabAA91;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblARD;
		/// <summary>
		/// Set only while the tab is being switched back in code, so the re-entrant
		/// SelectedIndexChanged skips the prompt and the panel load.
		/// </summary>
		private bool bBack = false;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PanelMDSDischargeCorrectionRequestForm(DateTime dtARD)
		{
			// These fields hide the base class controls, so they must point at those instances
			// before InitializeComponent configures them; otherwise they would be null there.
			tabMDSSections=base.tabMDSSections;
			btnMain=base.btnMain;
			btnNotes=base.btnNotes;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must follow InitializeComponent, which creates lblARD.
			ResetForm(dtARD);
		}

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
			this.tabPriorRecord = new System.Windows.Forms.TabPage();
			this.panelPriorRecord1 = new Velreto.Client.MDS.PanelPriorRecord();
			this.tabCorrectionAttestation = new System.Windows.Forms.TabPage();
			this.panelCorrectionAttestation1 = new Velreto.Client.MDS.PanelCorrectionAttestation();
			this.tabAA = new System.Windows.Forms.TabPage();
			this.panelDischargeTabAA1 = new Velreto.Client.MDS.PanelDischargeTabAA();
			this.tabValidation = new System.Windows.Forms.TabPage();
			this.panelTabValidate1 = new Velreto.Client.MDS.PanelTabValidate();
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
			this.tabMDSSections.Controls.Add(this.tabPriorRecord);
			this.tabMDSSections.Controls.Add(this.tabCorrectionAttestation);
			this.tabMDSSections.Controls.Add(this.tabAA);
			this.tabMDSSections.Controls.Add(this.tabValidation);
			this.tabMDSSections.Location = new System.Drawing.Point(8, 48);
			this.tabMDSSections.Size = new System.Drawing.Size(786, 552);
			this.tabMDSSections.TabIndex = 6;
			this.tabMDSSections.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
			// 
			// lblHeading
			// 
			this.lblHeading.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHeading.Location = new System.Drawing.Point(0, 8);
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Size = new System.Drawing.Size(800, 22);
			this.lblHeading.TabIndex = 4;
			this.lblHeading.Text = "MDS - Discharge Correction Request Form";
			this.lblHeading.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tabAA9
			// 
			this.tabAA9.AutoScroll = true;
			this.tabAA9.Controls.Add(this.panelTabAA91);
			this.tabAA9.Location = new System.Drawing.Point(4, 22);
			this.tabAA9.Name = "tabAA9";
			this.tabAA9.Size = new System.Drawing.Size(778, 526);
			this.tabAA9.TabIndex = 4;
			this.tabAA9.Text = "Signatures";
			this.tabAA9.UseVisualStyleBackColor = true;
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
			this.tabPriorRecord.Controls.Add(this.panelPriorRecord1);
			this.tabPriorRecord.Location = new System.Drawing.Point(4, 22);
			this.tabPriorRecord.Name = "tabPriorRecord";
			this.tabPriorRecord.Size = new System.Drawing.Size(778, 526);
			this.tabPriorRecord.TabIndex = 1;
			this.tabPriorRecord.Text = "PriorRecord";
			this.tabPriorRecord.UseVisualStyleBackColor = true;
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
			this.tabCorrectionAttestation.Controls.Add(this.panelCorrectionAttestation1);
			this.tabCorrectionAttestation.Location = new System.Drawing.Point(4, 22);
			this.tabCorrectionAttestation.Name = "tabCorrectionAttestation";
			this.tabCorrectionAttestation.Size = new System.Drawing.Size(778, 526);
			this.tabCorrectionAttestation.TabIndex = 2;
			this.tabCorrectionAttestation.Text = "Correction Attestation";
			this.tabCorrectionAttestation.UseVisualStyleBackColor = true;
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
			this.tabAA.Controls.Add(this.panelDischargeTabAA1);
			this.tabAA.Location = new System.Drawing.Point(4, 22);
			this.tabAA.Name = "tabAA";
			this.tabAA.Size = new System.Drawing.Size(778, 526);
			this.tabAA.TabIndex = 0;
			this.tabAA.Text = "Section AA/AB/A/R/W";
			this.tabAA.UseVisualStyleBackColor = true;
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
			this.tabValidation.Controls.Add(this.panelTabValidate1);
			this.tabValidation.Location = new System.Drawing.Point(4, 22);
			this.tabValidation.Name = "tabValidation";
			this.tabValidation.Size = new System.Drawing.Size(778, 526);
			this.tabValidation.TabIndex = 3;
			this.tabValidation.Text = "Validation";
			this.tabValidation.UseVisualStyleBackColor = true;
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
			this.label1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(656, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(33, 13);
			this.label1.TabIndex = 7;
			this.label1.Text = "ARD:";
			// 
			// lblARD
			// 
			this.lblARD.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblARD.Location = new System.Drawing.Point(696, 8);
			this.lblARD.Name = "lblARD";
			this.lblARD.Size = new System.Drawing.Size(72, 16);
			this.lblARD.TabIndex = 8;
			// 
			// PanelMDSDischargeCorrectionRequestForm
			// 
			this.Controls.Add(this.btnNotes);
			this.Controls.Add(this.tabMDSSections);
			this.Controls.Add(this.btnMain);
			this.Controls.Add(this.lblARD);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblHeading);
			this.DoubleBuffered = true;
			this.Name = "PanelMDSDischargeCorrectionRequestForm";
			this.Size = new System.Drawing.Size(800, 600);
			this.Controls.SetChildIndex(this.lblHeading, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.lblARD, 0);
			this.Controls.SetChildIndex(this.btnMain, 0);
			this.Controls.SetChildIndex(this.tabMDSSections, 0);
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

		public void PositionTab(int SectionID)
		{
			// SectionID is ignored: this always selects tabAA and swallows any exception.
			try{tabMDSSections.SelectTab("tabAA");}
			catch{}
		}

		private void btnMain_Click(object sender, System.EventArgs e)
		{
			ReturnToMDSMain();
		}

		private void OnSelectedIndexChanged(object sender, System.EventArgs e)
		{	
			if(! bBack)
			{
				if(CheckEditMode())
				{
					// Answering No puts back the previous index, which raises SelectedIndexChanged
					// again; bBack makes that second call do nothing.
					if(DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?",
						"Discard Changes?",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
					{
						bBack = true;
						tabMDSSections.SelectedIndex = iTabIndex;
						bBack = false;
						return;
					}
				}

				// Kept so that a later refused switch can return to this tab.
				iTabIndex = tabMDSSections.SelectedIndex;

				((iMDSTab)tabMDSSections.TabPages[iTabIndex].Controls[0]).Initialize(MDSID);
			}		
		}

		public override void TabVisited(object sender, System.EventArgs e)
		{
			//***** Mark unvisited tabs with an asterisk
			dsVisited = wsMDS.GetMDSDischargeCorrectionFormVisited(MDSID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Only the first row of the "MDS" table is read; there is no check that the row
			// exists.
			DataRow drVisited = dsVisited.Tables["MDS"].Rows[0];

			for(int i=0; i<tabMDSSections.TabCount; i++)
			{
				// A tab is starred when its visited column is null and AT2 is not null. With AT2
				// == 2 only the first three pages count (Signatures, PriorRecord, Correction
				// Attestation), so an unvisited Section AA tab loses its star. When AT2 is null,
				// every star is removed.
				if(drVisited[((iMDSTab)tabMDSSections.TabPages[i].Controls[0]).VisitedName]==System.DBNull.Value &&
					((drVisited["AT2"]!=System.DBNull.Value && (int)drVisited["AT2"]==2 && i<3) ||
					(drVisited["AT2"]!=System.DBNull.Value && (int)drVisited["AT2"]!=2)))
				{
					// Checking first keeps a tab from getting two asterisks.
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
				// Only a PanelDischargeTabAA sender has dtpR4; for any other sender the cast fails
				// and the label keeps its text.
				lblARD.Text=((PanelDischargeTabAA)sender).dtpR4.Text;
			}
			catch{}
		}

		private void btnNotes_Click(object sender, System.EventArgs e)
		{
			// display the notes screen, checking for edit rights from the security context
			CarePlan.frmComments frm=new CarePlan.frmComments();
			// The comments form opens read-only unless the Progress Note right is READ_WRITE.
			frm.Initialize(1,(ClientContext)Cache.GetCacheObject("ClientContext"),((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Entry","Progress Note",0,false)==(int)AccessLevel.READ_WRITE?false:true);
			frm.StartPosition=FormStartPosition.CenterParent;
			frm.ShowDialog(this.ParentForm);
		}

	}
}
