/*
 * Shows one MDS assessment as a tab control, with one section panel per tab, plus Signatures,
 * Scoring, Validation and RAPS tabs. The constructor binds the base class buttons and tab control,
 * builds the layout, then calls ResetForm to store the record type, RAPS flag and dates and fill
 * the ARD and R2B labels. Initialize then decides from those stored values whether the RAPS tab
 * stays. Each later tab change goes through OnSelectedIndexChanged, which asks before dropping
 * unsaved edits and initializes the chosen tab's panel with MDSID. TabVisited reloads the visited
 * flags and puts a leading asterisk on the text of each unvisited tab.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Velreto.Client.Common;
using Velreto.Client;

namespace Velreto.Client.MDS
{
	public class PanelMDSPPSForm : MDSFormBase, iMDSForm
	{
		#region Panel Objects
		protected System.Windows.Forms.TabControl tabMDSSections;
		private System.Windows.Forms.TabPage tabAA;
		private System.Windows.Forms.TabPage tabA;
		private System.Windows.Forms.TabPage tabC;
		private System.Windows.Forms.TabPage tabF;
		private System.Windows.Forms.Label lblHeading;
		private System.Windows.Forms.TabPage tabH;
		private System.Windows.Forms.TabPage tabJ;
		private System.Windows.Forms.TabPage tabL;
		private System.Windows.Forms.TabPage tabN;
		private System.Windows.Forms.TabPage tabP;
		private System.Windows.Forms.TabPage tabS;
		private System.Windows.Forms.TabPage tabScoring;
		private PanelVELLABEXTabS panelVELLABEXTabS1;
		private PanelVELLABEXTabA panelVELLABEXTabA1;
		private PanelVELLABEXTabC panelVELLABEXTabC1;
		private PanelVELLABEXTabF panelVELLABEXTabF1;
		private PanelVELLABEXTabH panelVELLABEXTabH1;
		private PanelVELLABEXTabJ panelVELLABEXTabJ1;
		private PanelVELLABEXTabL panelVELLABEXTabL1;
		private PanelVELLABEXTabN panelVELLABEXTabN1;
		private PanelVELLABEXTabAA panelVELLABEXTabAA1;
		private PanelVELLABEXTabP panelVELLABEXTabP1;
		protected Velreto.Client.Common.VelretoButton btnNotes;
		protected Velreto.Client.Common.VelretoButton btnMain;
		protected Velreto.Client.Common.VelretoButton btnCompare;
		private System.Windows.Forms.TabPage tabValidation;
		private PanelTabValidate panelTabValidate1;
		private PanelTabScoring panelTabScoring1;
		private System.Windows.Forms.TabPage tabRAPS;
		private PanelRAPS panelRAPS1;
		#endregion
		
		private System.Data.DataSet dsVisited;
		/// <summary>
		/// Only the value 1 makes Initialize check the record type; any other value keeps the RAPS
		/// tab.
		/// </summary>
		private int iShowRAPS;
		private int iShowABAC;
		private System.Windows.Forms.TabPage tabAA9;
		private PanelTabAA9 panelTabAA91;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblARD;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.Label lblR2B;
		private System.Windows.Forms.TabPage tabSState;
		/// <summary>
		/// Compared after trimming, so a value padded with spaces such as "A " still counts as "A".
		/// </summary>
		private string strRecordType;
		private System.ComponentModel.Container components = null;
		private bool bBack = false;

		public PanelMDSPPSForm(int iShowRAPS, int iShowABAC, string strRecordType, DateTime dtARD, string strR2Bdate)
		{
			// These fields take the base class controls before InitializeComponent runs, because
			// InitializeComponent configures them through these fields.
			tabMDSSections = base.tabMDSSections;
			btnMain = base.btnMain;
			btnNotes = base.btnNotes;
			btnCompare = base.btnCompare;
			
			InitializeComponent();
			// The record type, RAPS flag and dates are set here and read later by Initialize, so
			// the constructor must run ResetForm first.
			ResetForm(iShowRAPS, iShowABAC, strRecordType, dtARD, strR2Bdate);
		}
		
		/// <summary>
		/// Changes here affect the RAPS tab only when Initialize runs again. The ARD is shown as a
		/// two-digit month and day and a four-digit year, while the R2B text is shown exactly as
		/// passed.
		/// </summary>
		public void ResetForm(int iShowRAPS, int iShowABAC, string strRecordType, DateTime dtARD, string strR2Bdate)
		{
			this.iShowRAPS = iShowRAPS;
			this.iShowABAC = iShowABAC;
			this.strRecordType = strRecordType;
			this.mdtARD = dtARD;
			lblARD.Text = this.mdtARD.ToString("MM/dd/yyyy");
			lblR2B.Text = strR2Bdate;
		}
		
		/// <summary>
		/// SelectTab looks pages up by their Name, which InitializeComponent sets to match these
		/// strings. A real index change raises SelectedIndexChanged, so the discard prompt and tab
		/// initialization in OnSelectedIndexChanged still apply.
		/// </summary>
		public void PositionTab(int SectionID)
		{
			try
			{
				TabControl ctrl = this.tabMDSSections;
				
				// Section IDs 0 to 25 map onto the combined tabs; for example, 5 to 7 all open
				// C/D/E. IDs 23 and 24, and any value not listed, leave the selection unchanged.
				// If the named tab has been removed, the error is swallowed.
				switch (SectionID)
				{
					case 0:
						ctrl.SelectTab("tabAA");
						break;
					case 1:
					case 2:
					case 3:
					case 4:
						ctrl.SelectTab("tabA");
						break;
					case 5:
					case 6:
					case 7:	
						ctrl.SelectTab("tabC");
						break;
					case 8:
					case 9:	
						ctrl.SelectTab("tabF");
						break;
					case 10:
					case 11:	
						ctrl.SelectTab("tabH");
						break;
					case 12:
					case 13:	
						ctrl.SelectTab("tabJ");
						break;
					case 14:
					case 15:	
						ctrl.SelectTab("tabL");
						break;
					case 16:
					case 17:	
						ctrl.SelectTab("tabN");
						break;
					case 18:
					case 19:
					case 20:	
						ctrl.SelectTab("tabP");
						break;
					case 21:
						ctrl.SelectTab("tabSState");
						break;
					case 22:
					case 25:
						ctrl.SelectTab("tabS");
						break;
				}
			}								
			catch{}
		}
		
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

		#region Section Tabs
		/// <summary>
		/// Tab order follows the Controls.Add order, so Signatures comes first and RAPS last.
		/// Section panels are docked to the top and are taller than the 526-pixel page, so
		/// AutoScroll on the page provides scrolling. Scoring, Validation and RAPS fill their
		/// pages. Each SetChildIndex(…, 0) call moves a control to the front, so btnNotes, set
		/// last, ends up on top.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabAA9 = new System.Windows.Forms.TabPage();
			this.panelTabAA91 = new PanelTabAA9();
			this.tabAA = new System.Windows.Forms.TabPage();
			this.panelVELLABEXTabAA1 = new PanelVELLABEXTabAA();
			this.tabA = new System.Windows.Forms.TabPage();
			this.panelVELLABEXTabA1 = new PanelVELLABEXTabA();
			this.tabC = new System.Windows.Forms.TabPage();
			this.panelVELLABEXTabC1 = new PanelVELLABEXTabC();
			this.tabF = new System.Windows.Forms.TabPage();
			this.panelVELLABEXTabF1 = new PanelVELLABEXTabF();
			this.tabH = new System.Windows.Forms.TabPage();
			this.panelVELLABEXTabH1 = new PanelVELLABEXTabH();
			this.tabJ = new System.Windows.Forms.TabPage();
			this.panelVELLABEXTabJ1 = new PanelVELLABEXTabJ();
			this.tabL = new System.Windows.Forms.TabPage();
			this.panelVELLABEXTabL1 = new PanelVELLABEXTabL();
			this.tabN = new System.Windows.Forms.TabPage();
			this.panelVELLABEXTabN1 = new PanelVELLABEXTabN();
			this.tabP = new System.Windows.Forms.TabPage();
			this.panelVELLABEXTabP1 = new PanelVELLABEXTabP();
			this.tabSState = new System.Windows.Forms.TabPage();
			this.tabS = new System.Windows.Forms.TabPage();
			this.panelVELLABEXTabS1 = new PanelVELLABEXTabS();
			this.tabScoring = new System.Windows.Forms.TabPage();
			this.panelTabScoring1 = new PanelTabScoring();
			this.tabValidation = new System.Windows.Forms.TabPage();
			this.panelTabValidate1 = new PanelTabValidate();
			this.tabRAPS = new System.Windows.Forms.TabPage();
			this.panelRAPS1 = new PanelRAPS();
			this.lblHeading = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblARD = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblR2B = new System.Windows.Forms.Label();
			
			tabMDSSections.SuspendLayout();
			tabAA9.SuspendLayout();
			tabAA.SuspendLayout();
			tabA.SuspendLayout();
			tabC.SuspendLayout();
			tabF.SuspendLayout();
			tabH.SuspendLayout();
			tabJ.SuspendLayout();
			tabL.SuspendLayout();
			tabN.SuspendLayout();
			tabP.SuspendLayout();
			tabS.SuspendLayout();
			tabScoring.SuspendLayout();
			tabValidation.SuspendLayout();
			tabRAPS.SuspendLayout();
			this.SuspendLayout();
			
			// btnReturnToMainPanel	
			this.btnMain.Icon = "arrow_back_vista_24";
			this.btnMain.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMain.Location = new System.Drawing.Point(8, 4);
			this.btnMain.Padding = new Padding(0, 0, 12, 0);
			this.btnMain.Size = new System.Drawing.Size(80, 32);
			this.btnMain.TabIndex = 15;
			this.btnMain.TabStop = false;
			this.btnMain.Text = "Main";
			this.btnMain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnMain.Click +=new EventHandler(btnMain_Click);
		
			// btnProgressNote
			btnNotes.AccessibleName = "Progress Note";
			this.btnNotes.Icon = "note_yellow_19";
			this.btnNotes.Location = new System.Drawing.Point(94, 4);
			this.btnNotes.Size = new System.Drawing.Size(32, 32);
			this.btnNotes.TabIndex = 7;
			this.btnNotes.Click +=new EventHandler(btnNotes_Click);
			
			// btnShowMDSCompare	
			btnCompare.AccessibleName = "MDS Compare";
			this.btnCompare.Icon = "expand_24";
			this.btnCompare.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCompare.Location = new System.Drawing.Point(134, 4);
			this.btnCompare.Padding = new Padding(0, 0, 3, 0);
			this.btnCompare.Size = new System.Drawing.Size(95, 32);
			this.btnCompare.TabIndex = 14;
			this.btnCompare.Text = "Compare";
			this.btnCompare.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCompare.Click +=new EventHandler(btnCompare_Click);
			
			// tabMDSSections
			this.tabMDSSections.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tabMDSSections.Controls.Add(this.tabAA9);
			this.tabMDSSections.Controls.Add(this.tabAA);
			this.tabMDSSections.Controls.Add(this.tabA);
			this.tabMDSSections.Controls.Add(this.tabC);
			this.tabMDSSections.Controls.Add(this.tabF);
			this.tabMDSSections.Controls.Add(this.tabH);
			this.tabMDSSections.Controls.Add(this.tabJ);
			this.tabMDSSections.Controls.Add(this.tabL);
			this.tabMDSSections.Controls.Add(this.tabN);
			this.tabMDSSections.Controls.Add(this.tabP);
			this.tabMDSSections.Controls.Add(this.tabSState);
			this.tabMDSSections.Controls.Add(this.tabS);
			this.tabMDSSections.Controls.Add(this.tabScoring);
			this.tabMDSSections.Controls.Add(this.tabValidation);
			this.tabMDSSections.Controls.Add(this.tabRAPS);
			this.tabMDSSections.Location = new System.Drawing.Point(8, 48);
			this.tabMDSSections.Size = new System.Drawing.Size(786, 552);
			this.tabMDSSections.TabIndex = 2;
			this.tabMDSSections.TabStop = false;
			this.tabMDSSections.SelectedIndexChanged += new EventHandler(OnSelectedIndexChanged);
			
			// tabAA9
			this.tabAA9.AutoScroll = true;
			this.tabAA9.Controls.Add(this.panelTabAA91);
			this.tabAA9.Location = new System.Drawing.Point(4, 22);
			this.tabAA9.Name = "tabAA9";
			this.tabAA9.Size = new System.Drawing.Size(778, 526);
			this.tabAA9.TabIndex = 14;
			this.tabAA9.Text = "Signatures";
			this.tabAA9.UseVisualStyleBackColor = true;			
			// panelTabAA91
			this.panelTabAA91.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTabAA91.Location = new System.Drawing.Point(0, 0);
			this.panelTabAA91.Name = "panelTabAA91";
			this.panelTabAA91.Size = new System.Drawing.Size(761, 664);
			this.panelTabAA91.TabIndex = 0;
			
			// tabAA
			this.tabAA.AutoScroll = true;
			this.tabAA.Controls.Add(this.panelVELLABEXTabAA1);
			this.tabAA.Location = new System.Drawing.Point(4, 22);
			this.tabAA.Name = "tabAA";
			this.tabAA.Size = new System.Drawing.Size(778, 526);
			this.tabAA.TabIndex = 0;
			this.tabAA.Text = "AA";
			this.tabAA.UseVisualStyleBackColor = true;
			// panelVELLABEXTabAA1
			this.panelVELLABEXTabAA1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelVELLABEXTabAA1.Location = new System.Drawing.Point(0, 0);
			this.panelVELLABEXTabAA1.Name = "panelVELLABEXTabAA1";
			this.panelVELLABEXTabAA1.Size = new System.Drawing.Size(761, 770);
			this.panelVELLABEXTabAA1.TabIndex = 0;

			// tabA
			this.tabA.AutoScroll = true;
			this.tabA.Controls.Add(this.panelVELLABEXTabA1);
			this.tabA.Location = new System.Drawing.Point(4, 22);
			this.tabA.Name = "tabA";
			this.tabA.Size = new System.Drawing.Size(778, 526);
			this.tabA.TabIndex = 2;
			this.tabA.Text = "AB/A/B";
			this.tabA.UseVisualStyleBackColor = true;			
			// panelVELLABEXTabA1
			this.panelVELLABEXTabA1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelVELLABEXTabA1.Location = new System.Drawing.Point(0, 0);
			this.panelVELLABEXTabA1.Name = "panelVELLABEXTabA1";
			this.panelVELLABEXTabA1.Size = new System.Drawing.Size(761, 987);
			this.panelVELLABEXTabA1.TabIndex = 0;
			
			// tabC
			this.tabC.AutoScroll = true;
			this.tabC.Controls.Add(this.panelVELLABEXTabC1);
			this.tabC.Location = new System.Drawing.Point(4, 22);
			this.tabC.Name = "tabC";
			this.tabC.Size = new System.Drawing.Size(778, 526);
			this.tabC.TabIndex = 3;
			this.tabC.Text = "C/D/E";
			this.tabC.UseVisualStyleBackColor = true;
			// panelVELLABEXTabC1
			this.panelVELLABEXTabC1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelVELLABEXTabC1.Location = new System.Drawing.Point(0, 0);
			this.panelVELLABEXTabC1.Name = "panelVELLABEXTabC1";
			this.panelVELLABEXTabC1.Size = new System.Drawing.Size(761, 1085);
			this.panelVELLABEXTabC1.TabIndex = 0;
			
			// tabF
			this.tabF.AutoScroll = true;
			this.tabF.Controls.Add(this.panelVELLABEXTabF1);
			this.tabF.Location = new System.Drawing.Point(4, 22);
			this.tabF.Name = "tabF";
			this.tabF.Size = new System.Drawing.Size(778, 526);
			this.tabF.TabIndex = 4;
			this.tabF.Text = "F/G";
			this.tabF.UseVisualStyleBackColor = true;
			// panelVELLABEXTabF1
			this.panelVELLABEXTabF1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelVELLABEXTabF1.Location = new System.Drawing.Point(0, 0);
			this.panelVELLABEXTabF1.Name = "panelVELLABEXTabF1";
			this.panelVELLABEXTabF1.Size = new System.Drawing.Size(761, 1120);
			this.panelVELLABEXTabF1.TabIndex = 0;
			
			// tabH
			this.tabH.AutoScroll = true;
			this.tabH.Controls.Add(this.panelVELLABEXTabH1);
			this.tabH.Location = new System.Drawing.Point(4, 22);
			this.tabH.Name = "tabH";
			this.tabH.Size = new System.Drawing.Size(778, 526);
			this.tabH.TabIndex = 5;
			this.tabH.Text = "H/I";
			this.tabH.UseVisualStyleBackColor = true;
			// panelVELLABEXTabH1
			this.panelVELLABEXTabH1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelVELLABEXTabH1.Location = new System.Drawing.Point(0, 0);
			this.panelVELLABEXTabH1.Name = "panelVELLABEXTabH1";
			this.panelVELLABEXTabH1.Size = new System.Drawing.Size(761, 1120);
			this.panelVELLABEXTabH1.TabIndex = 0;
			
			// tabJ
			this.tabJ.AutoScroll = true;
			this.tabJ.Controls.Add(this.panelVELLABEXTabJ1);
			this.tabJ.Location = new System.Drawing.Point(4, 22);
			this.tabJ.Name = "tabJ";
			this.tabJ.Size = new System.Drawing.Size(778, 526);
			this.tabJ.TabIndex = 6;
			this.tabJ.Text = "J/K";
			this.tabJ.UseVisualStyleBackColor = true;
			// panelVELLABEXTabJ1
			this.panelVELLABEXTabJ1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelVELLABEXTabJ1.Location = new System.Drawing.Point(0, 0);
			this.panelVELLABEXTabJ1.Name = "panelVELLABEXTabJ1";
			this.panelVELLABEXTabJ1.Size = new System.Drawing.Size(761, 1055);						
			this.panelVELLABEXTabJ1.TabIndex = 0;
			
			// tabL
			this.tabL.AutoScroll = true;
			this.tabL.Controls.Add(this.panelVELLABEXTabL1);
			this.tabL.Location = new System.Drawing.Point(4, 22);
			this.tabL.Name = "tabL";
			this.tabL.Size = new System.Drawing.Size(778, 526);
			this.tabL.TabIndex = 7;
			this.tabL.Text = "L/M";
			this.tabL.UseVisualStyleBackColor = true;			
			// panelVELLABEXTabL1
			this.panelVELLABEXTabL1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelVELLABEXTabL1.Location = new System.Drawing.Point(0, 0);
			this.panelVELLABEXTabL1.Name = "panelVELLABEXTabL1";
			this.panelVELLABEXTabL1.Size = new System.Drawing.Size(761, 936);
			this.panelVELLABEXTabL1.TabIndex = 0;

			// tabN
			this.tabN.AutoScroll = true;
			this.tabN.Controls.Add(this.panelVELLABEXTabN1);
			this.tabN.Location = new System.Drawing.Point(4, 22);
			this.tabN.Name = "tabN";
			this.tabN.Size = new System.Drawing.Size(778, 526);
			this.tabN.TabIndex = 8;
			this.tabN.Text = "N/O";
			this.tabN.UseVisualStyleBackColor = true;			
			// panelVELLABEXTabN1
			this.panelVELLABEXTabN1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelVELLABEXTabN1.Location = new System.Drawing.Point(0, 0);
			this.panelVELLABEXTabN1.Name = "panelVELLABEXTabN1";
			this.panelVELLABEXTabN1.Size = new System.Drawing.Size(778, 448);
			this.panelVELLABEXTabN1.TabIndex = 0;
			
			// tabP
			this.tabP.AutoScroll = true;
			this.tabP.Controls.Add(this.panelVELLABEXTabP1);
			this.tabP.Location = new System.Drawing.Point(4, 22);
			this.tabP.Name = "tabP";
			this.tabP.Size = new System.Drawing.Size(778, 526);
			this.tabP.TabIndex = 9;
			this.tabP.Text = "P/Q/R";
			this.tabP.UseVisualStyleBackColor = true;			
			// panelVELLABEXTabP1
			this.panelVELLABEXTabP1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelVELLABEXTabP1.Location = new System.Drawing.Point(0, 0);
			this.panelVELLABEXTabP1.Name = "panelVELLABEXTabP1";
			this.panelVELLABEXTabP1.Size = new System.Drawing.Size(761, 1303);
			this.panelVELLABEXTabP1.TabIndex = 0;
			
			// tabSState
			this.tabSState.AutoScroll = true;			
			this.tabSState.Location = new System.Drawing.Point(4, 22);
			this.tabSState.Name = "tabSState";
			this.tabSState.Size = new System.Drawing.Size(778, 526);
			this.tabSState.TabIndex = 15;
			this.tabSState.Text = "S";
			this.tabSState.UseVisualStyleBackColor = true;
			
			// tabS
			this.tabS.AutoScroll = true;
			this.tabS.Controls.Add(this.panelVELLABEXTabS1);
			this.tabS.Location = new System.Drawing.Point(4, 22);
			this.tabS.Name = "tabS";
			this.tabS.Size = new System.Drawing.Size(778, 526);
			this.tabS.TabIndex = 10;
			this.tabS.Text = "T/W";
			this.tabS.UseVisualStyleBackColor = true;
			// panelVELLABEXTabS1
			this.panelVELLABEXTabS1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelVELLABEXTabS1.Location = new System.Drawing.Point(0, 0);
			this.panelVELLABEXTabS1.Name = "panelVELLABEXTabS1";
			this.panelVELLABEXTabS1.Size = new System.Drawing.Size(761, 805);
			this.panelVELLABEXTabS1.TabIndex = 0;
			
			this.tabScoring.Controls.Add(this.panelTabScoring1);
			this.tabScoring.Location = new System.Drawing.Point(4, 22);
			this.tabScoring.Name = "tabScoring";
			this.tabScoring.Size = new System.Drawing.Size(778, 526);
			this.tabScoring.TabIndex = 11;
			this.tabScoring.Text = "Scoring";
			this.tabScoring.UseVisualStyleBackColor = true;			
			// panelTabScoring1
			this.panelTabScoring1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTabScoring1.Location = new System.Drawing.Point(0, 0);
			this.panelTabScoring1.Name = "panelTabScoring1";
			this.panelTabScoring1.Size = new System.Drawing.Size(778, 526);
			this.panelTabScoring1.TabIndex = 0;
			
			// tabValidation
			this.tabValidation.Controls.Add(this.panelTabValidate1);
			this.tabValidation.Location = new System.Drawing.Point(4, 22);
			this.tabValidation.Name = "tabValidation";
			this.tabValidation.Size = new System.Drawing.Size(778, 526);
			this.tabValidation.TabIndex = 12;
			this.tabValidation.Text = "Validation";
			this.tabValidation.UseVisualStyleBackColor = true;
			// panelTabValidate1
			this.panelTabValidate1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTabValidate1.Location = new System.Drawing.Point(0, 0);
			this.panelTabValidate1.Name = "panelTabValidate1";
			this.panelTabValidate1.Size = new System.Drawing.Size(778, 526);
			this.panelTabValidate1.TabIndex = 0;
			
			// tabRAPS
			this.tabRAPS.AutoScroll = true;
			this.tabRAPS.Controls.Add(this.panelRAPS1);
			this.tabRAPS.Location = new System.Drawing.Point(4, 22);
			this.tabRAPS.Name = "tabRAPS";
			this.tabRAPS.Size = new System.Drawing.Size(778, 526);
			this.tabRAPS.TabIndex = 13;
			this.tabRAPS.Text = "RAPS";
			this.tabRAPS.UseVisualStyleBackColor = true;
			// panelRAPS1
			this.panelRAPS1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRAPS1.Location = new System.Drawing.Point(0, 0);
			this.panelRAPS1.Name = "panelRAPS1";
			this.panelRAPS1.Size = new System.Drawing.Size(778, 526);
			this.panelRAPS1.TabIndex = 0;
			#endregion
			
			// lblHeading
			this.lblHeading.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHeading.Location = new System.Drawing.Point(0, 8);
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Size = new System.Drawing.Size(800, 21);
			this.lblHeading.TabIndex = 1;
			this.lblHeading.Text = "MDS - Medicare VELLABEX Assessment Form";
			this.lblHeading.TextAlign = System.Drawing.ContentAlignment.TopCenter;

			// label1
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.label1.Location = new System.Drawing.Point(664, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "ARD:";

			// lblARD
			this.lblARD.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.lblARD.Location = new System.Drawing.Point(704, 8);
			this.lblARD.Name = "lblARD";
			this.lblARD.Size = new System.Drawing.Size(88, 16);
			this.lblARD.TabIndex = 4;

			// label2
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.label2.Location = new System.Drawing.Point(664, 26);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 16);
			this.label2.TabIndex = 5;
			this.label2.Text = "R2B:";

			// lblR2B
			this.lblR2B.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.lblR2B.Location = new System.Drawing.Point(704, 26);
			this.lblR2B.Name = "lblR2B";
			this.lblR2B.Size = new System.Drawing.Size(88, 16);
			this.lblR2B.TabIndex = 6;
			
			this.Controls.Add(this.btnNotes);
			this.Controls.Add(this.btnCompare);
			this.Controls.Add(lblR2B);
			this.Controls.Add(label2);
			this.Controls.Add(lblARD);
			this.Controls.Add(label1);
			this.Controls.Add(this.btnMain);
			this.Controls.Add(this.tabMDSSections);
			this.Controls.Add(this.lblHeading);
			this.DoubleBuffered = true;
			this.Name = "PanelMDSPPSForm";
			this.Size = new System.Drawing.Size(800, 600);
			this.Controls.SetChildIndex(this.lblHeading, 0);
			this.Controls.SetChildIndex(this.tabMDSSections, 0);
			this.Controls.SetChildIndex(this.btnMain, 0);
			this.Controls.SetChildIndex(label1, 0);
			this.Controls.SetChildIndex(lblARD, 0);
			this.Controls.SetChildIndex(label2, 0);
			this.Controls.SetChildIndex(lblR2B, 0);
			this.Controls.SetChildIndex(btnCompare, 0);
			this.Controls.SetChildIndex(btnNotes, 0);
			this.tabMDSSections.ResumeLayout(false);
			this.tabAA9.ResumeLayout(false);
			this.tabAA.ResumeLayout(false);
			this.tabA.ResumeLayout(false);
			this.tabC.ResumeLayout(false);
			this.tabF.ResumeLayout(false);
			this.tabH.ResumeLayout(false);
			this.tabJ.ResumeLayout(false);
			this.tabL.ResumeLayout(false);
			this.tabN.ResumeLayout(false);
			this.tabP.ResumeLayout(false);
			this.tabS.ResumeLayout(false);
			this.tabScoring.ResumeLayout(false);
			this.tabValidation.ResumeLayout(false);
			this.tabRAPS.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// MDSID and pnlMain go unchanged to the base overload; the override only adds the RAPS tab
		/// handling around it.
		/// </summary>
		public override bool Initialize( int MDSID, PanelMDSMain pnlMain)
		{
			bool bVELLABEXTabDisable = false;
			if (this.iShowRAPS == 1)
			{
				// With iShowRAPS equal to 1, any record type other than A, AM, AO, Y, YM or YO
				// hides the RAPS tab and passes false as the last argument to the base Initialize.
				if (this.strRecordType.Trim() != "A" && 
					this.strRecordType.Trim() != "AM" &&
					this.strRecordType.Trim() != "AO" &&
					this.strRecordType.Trim() != "Y" && 
					this.strRecordType.Trim() != "YM" &&
					this.strRecordType.Trim() != "YO")
				{
					bVELLABEXTabDisable = true;
				}
			}
						
			// The fourth argument is true exactly when the RAPS tab is kept.
			Initialize(MDSID, pnlMain, true, !bVELLABEXTabDisable);	
	
			if (bVELLABEXTabDisable)
			{
				// When RAPS is hidden, the AA tab is initialized and selected directly. Contains
				// guards keep the RAPS tab from being removed or added twice when Initialize runs
				// again.
				if (this.tabMDSSections.TabPages.Contains(tabRAPS)) this.tabMDSSections.TabPages.Remove(tabRAPS);
				((iMDSTab)this.tabAA.Controls[0]).Initialize(MDSID);
				this.tabMDSSections.SelectedTab = this.tabAA;
			}
			else
			{
				// TabPages.Add appends, so a RAPS tab removed by an earlier call comes back in the
				// last position.
				if (!this.tabMDSSections.TabPages.Contains(tabRAPS)) this.tabMDSSections.TabPages.Add(tabRAPS);
			}					
			
			// Returns true on every path; failures inside the called Initialize methods are not
			// turned into false here.
			return true;
		}		
		
		/// <summary>
		/// Leaves this form through the base class ReturnToMDSMain; no discard prompt is shown
		/// here.
		/// </summary>
		private void btnMain_Click(object sender, EventArgs e)
		{
			ReturnToMDSMain();
		}

		private void OnSelectedIndexChanged(object sender, System.EventArgs e)
		{			
			// bBack is raised while the selection is set back to iTabIndex, so the
			// SelectedIndexChanged that this triggers skips the discard prompt and does not
			// reinitialize the tab.
			if(!bBack)
			{
				// The prompt appears only when CheckEditMode reports pending edits; otherwise the
				// switch goes ahead at once.
				if(CheckEditMode())
				{
					if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					{
						bBack = true;
						this.tabMDSSections.SelectedIndex = iTabIndex;
						bBack = false;
		
						return;
					}
				}
							
				// iTabIndex is updated only after the user confirms or has no pending edits; it is
				// the index restored when a later change is refused.
				iTabIndex = this.tabMDSSections.SelectedIndex;
				((iMDSTab)this.tabMDSSections.TabPages[iTabIndex].Controls[0]).Initialize(MDSID);
			}
		}
		
		public override void TabVisited(object sender, System.EventArgs e)
		{
			// The visited row is fetched again on every call, using a key built from the cached
			// security context, so the asterisks always follow the server's current flags.
			dsVisited = wsMDS.GetMDSPPSFormVisited(MDSID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
			
			// Tabs are matched to columns through each panel's VisitedName, so a removed RAPS tab
			// is simply not checked.
			for	(int tabNum=0; tabNum <= tabMDSSections.TabCount-1; tabNum++)
			{
				// A null visited column in the first MDS row marks that tab as not yet visited.
				// Each tab page's first control must implement iMDSTab, or this cast throws.
				if (dsVisited.Tables["MDS"].Rows[0][((iMDSTab)this.tabMDSSections.TabPages[tabNum].Controls[0]).VisitedName] == DBNull.Value)
				{
					// The "*" prefix is added at most once and removed on the next refresh once
					// the tab counts as visited, so "AA" becomes "*AA" and returns to "AA".
					if (tabMDSSections.TabPages[tabNum].Text.Substring(0,1) != "*")
					{
						tabMDSSections.TabPages[tabNum].Text = "*" + tabMDSSections.TabPages[tabNum].Text;
					}
				}
				else
				{
					if (tabMDSSections.TabPages[tabNum].Text.Substring(0,1) == "*")
					{
						tabMDSSections.TabPages[tabNum].Text=tabMDSSections.TabPages[tabNum].Text.Substring(1);
					}
				}
			}
			
			try
			{
				// The sender is either the A tab or the P tab. Only the date label matching the
				// sender's type changes.
				if (sender is PanelVELLABEXTabA) this.lblARD.Text = ((PanelVELLABEXTabA)sender).dtpReferenceDate.Text;
				if (sender is PanelVELLABEXTabP) this.lblR2B.Text = ((PanelVELLABEXTabP)sender).dtpR2B.Text;
			}
			catch{}
		}
		
		private void btnNotes_Click(object sender, EventArgs e)
		{
			// A new comments dialog is created for each click and is not kept after it closes.
			Velreto.Client.CarePlan.frmComments frm = new Velreto.Client.CarePlan.frmComments();
			
			// The final argument is false only when CheckAccess returns 2 for MDS Entry / Progress
			// Note.
			frm.Initialize(1, ((ClientContext)Cache.GetCacheObject("ClientContext")),
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Entry", "Progress Note", 0, false) == (int)AccessLevel.READ_WRITE ? false : true);
			
			frm.StartPosition = FormStartPosition.CenterParent;
			// Shown modally over the parent form, so the MDS form stays blocked until the dialog
			// closes.
			frm.ShowDialog(this.ParentForm);
		}
		
		/// <summary>
		/// Delegates to the base class ShowMDSCompare and passes no state from this form.
		/// </summary>
		private void btnCompare_Click(object sender, EventArgs e)
		{
			ShowMDSCompare();
		}		
	}
}
