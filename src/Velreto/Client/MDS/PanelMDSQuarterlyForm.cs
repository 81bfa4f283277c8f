/*
 * Shows the quarterly assessment screen as a panel of section tabs, and drives each tab's section
 * panel through its first control as iMDSTab. The constructor copies the base class's tab control
 * and buttons into this class's fields before the controls are built, and ResetForm then stores
 * the per-assessment values and fills the date labels. Initialize decides from the RAPS flag and
 * the record type whether the RAPS page stays. Changing tabs can first ask whether to discard
 * edits and then initializes the new page, and TabVisited asks the web service which sections were
 * visited and marks the rest with a leading asterisk.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS
{
	public class PanelMDSQuarterlyForm : MDSFormBase, iMDSForm
	{
		/// <summary>
		/// These four fields hide the base members of the same names, so they stay null until the
		/// constructor copies the base values into them.
		/// </summary>
		protected TabControl tabMDSSections;
		protected Velreto.Client.Common.VelretoButton btnNotes;
		protected Velreto.Client.Common.VelretoButton btnMain;
		protected Velreto.Client.Common.VelretoButton btnCompare;
		private TabPage tabAA;
		private TabPage tabA;
		private TabPage tabC;
		private TabPage tabF;
		private Label lblHeading;
		private TabPage tabH;
		private TabPage tabJ;
		private TabPage tabL;
		private TabPage tabN;
		private TabPage tabP;
		private TabPage tabS;
		private TabPage tabScoring;
		private PanelQTabA panelQTabA1;
		private PanelQTabC panelQTabC1;
		private PanelQTabH panelQTabH1;
		private PanelQTabJ panelQTabJ1;
		private PanelQTabL panelQTabL1;
		private PanelQTabN panelQTabN1;
		private PanelQTabP panelQTabP1;
		private PanelQTabS panelQTabS1;
		private PanelQTabAA panelQTabAA1;
		private PanelQTabF panelQTabF1;
		private PanelTabScoring panelTabScoring1;
		private TabPage tabValidation;
		private PanelTabValidate panelTabValidate1;
		private TabPage tabRAPS;
		private PanelRAPS panelRAPS1;
		private System.Data.DataSet dsVisited;
		/// <summary>
		/// Initialize tests this only for the value 1, and any other value leaves the RAPS page in
		/// place.
		/// </summary>
		private int iShowRAPS;
		private int iShowABAC;
		private TabPage tabAA9;
		private PanelTabAA9 panelTabAA91;
		private Label label1;
		private Label lblARD;
		public Label lblR2B;
		private Label label2;
		private TabPage tabSState;
		/// <summary>
		/// Compared after trimming, so trailing spaces in the stored code do not change the
		/// outcome.
		/// </summary>
		private string strRecordType;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// True only while OnSelectedIndexChanged restores the previous tab, so the nested event it
		/// raises does nothing.
		/// </summary>
		private bool bBack = false;

		/// <summary>
		/// The base copies must happen before InitializeComponent, which sets icons, sizes and
		/// click handlers through these fields and would fail on null references otherwise.
		/// </summary>
		public PanelMDSQuarterlyForm(int iShowRAPS, int iShowABAC, string strRecordType, DateTime dtARD, string strR2Bdate)
		{
			//configure iMDSForm interface variables
			tabMDSSections = base.tabMDSSections;
			btnMain = base.btnMain;
			btnNotes = base.btnNotes;
			btnCompare = base.btnCompare;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            
			ResetForm(iShowRAPS, iShowABAC, strRecordType, dtARD, strR2Bdate);
		}

		/// <summary>
		/// Maps a section ID to the tab that holds it. Several IDs share one tab, and an ID not
		/// listed leaves the current selection unchanged.
		/// </summary>
		public void PositionTab(int SectionID)  
		{
			// Any exception from SelectTab is swallowed, so a failed lookup leaves the current tab
			// selected.
			try
			{
				TabControl tsbTempTab = this.tabMDSSections;

				// For example, SectionID 6 falls in the 5 to 7 group and selects "tabC", while 23
				// or 24 match no case and nothing changes.
				switch (SectionID)
				{
					case 0:
					{
						tsbTempTab.SelectTab("tabAA");
						break;
					}
					case 1:
					case 2:
					{
						tsbTempTab.SelectTab("tabAB");
						break;
					}
					case 3:
					case 4:
					{
						tsbTempTab.SelectTab("tabA");
						break;
					}
					case 5:
					case 6:
					case 7:
					{
						tsbTempTab.SelectTab("tabC");
						break;
					}
					case 8:
					case 9:
					{
						tsbTempTab.SelectTab("tabF");
						break;
					}
					case 10:
					case 11:
					{
						tsbTempTab.SelectTab("tabH");
						break;
					}
					case 12:
					case 13:
					{
						tsbTempTab.SelectTab("tabJ");
						break;
					}
					case 14:
					case 15:
					{
						tsbTempTab.SelectTab("tabL");
						break;
					}
					case 16:
					case 17:
					{
						tsbTempTab.SelectTab("tabN");
						break;
					}
					case 18: 
					case 19:
					case 20:
					{
						tsbTempTab.SelectTab("tabP");
						break;
					}
					case 21:
					{
						tsbTempTab.SelectTab("tabSState");
						break;
					}
					case 22:
					// Two IDs apart from each other both lead to the same page.
					case 25: //base non base
					{
						tsbTempTab.SelectTab("tabS");
						break;
					}
				}
			}
			catch
			{}
		}

		/// <summary>
		/// Called by the constructor and again when the form is reused, so every per-assessment
		/// value is overwritten here.
		/// </summary>
		public void ResetForm(int iShowRAPS, int iShowABAC, string strRecordType, DateTime dtARD, string strR2Bdate)
		{
			this.iShowRAPS = iShowRAPS;
			this.iShowABAC = iShowABAC;
			this.strRecordType = strRecordType;
            mdtARD = dtARD;
			// The custom format gives a two-digit month and day and a four-digit year, and the "/"
			// takes the current culture's date separator.
			this.lblARD.Text = mdtARD.ToString("MM/dd/yyyy");
			this.lblR2B.Text = strR2Bdate;
		}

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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tabAA9 = new System.Windows.Forms.TabPage();
            this.panelTabAA91 = new PanelTabAA9();
            this.tabAA = new System.Windows.Forms.TabPage();
            this.panelQTabAA1 = new PanelQTabAA();
            this.tabA = new System.Windows.Forms.TabPage();
            this.panelQTabA1 = new PanelQTabA();
            this.tabC = new System.Windows.Forms.TabPage();
            this.panelQTabC1 = new PanelQTabC();
            this.tabF = new System.Windows.Forms.TabPage();
            this.panelQTabF1 = new PanelQTabF();
            this.tabH = new System.Windows.Forms.TabPage();
            this.panelQTabH1 = new PanelQTabH();
            this.tabJ = new System.Windows.Forms.TabPage();
            this.panelQTabJ1 = new PanelQTabJ();
            this.tabL = new System.Windows.Forms.TabPage();
            this.panelQTabL1 = new PanelQTabL();
            this.tabN = new System.Windows.Forms.TabPage();
            this.panelQTabN1 = new PanelQTabN();
            this.tabP = new System.Windows.Forms.TabPage();
            this.panelQTabP1 = new PanelQTabP();
            this.tabSState = new System.Windows.Forms.TabPage();
            this.tabS = new System.Windows.Forms.TabPage();
            this.panelQTabS1 = new PanelQTabS();
            this.tabScoring = new System.Windows.Forms.TabPage();
            this.panelTabScoring1 = new PanelTabScoring();
            this.tabValidation = new System.Windows.Forms.TabPage();
            this.panelTabValidate1 = new PanelTabValidate();
            this.tabRAPS = new System.Windows.Forms.TabPage();
            this.panelRAPS1 = new PanelRAPS();
            this.lblHeading = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblARD = new System.Windows.Forms.Label();
            this.lblR2B = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabMDSSections.SuspendLayout();
            this.tabAA9.SuspendLayout();
            this.tabAA.SuspendLayout();
            this.tabA.SuspendLayout();
            this.tabC.SuspendLayout();
            this.tabF.SuspendLayout();
            this.tabH.SuspendLayout();
            this.tabJ.SuspendLayout();
            this.tabL.SuspendLayout();
            this.tabN.SuspendLayout();
            this.tabP.SuspendLayout();
            this.tabS.SuspendLayout();
            this.tabScoring.SuspendLayout();
            this.tabValidation.SuspendLayout();
            this.tabRAPS.SuspendLayout();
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
            this.btnNotes.Size = new System.Drawing.Size(32, 32);
            this.btnNotes.TabIndex = 13;
            this.btnNotes.Click += new System.EventHandler(this.btnNotes_Click);
            // 
            // btnCompare
            // 
            this.btnCompare.AccessibleName = "MDS Compare";
            this.btnCompare.Icon = "expand_24";
            this.btnCompare.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCompare.Location = new System.Drawing.Point(132, 4);
            this.btnCompare.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnCompare.Size = new System.Drawing.Size(95, 32);
            this.btnCompare.TabIndex = 14;
            this.btnCompare.Text = "Compare";
            this.btnCompare.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCompare.Click += new System.EventHandler(this.btnCompare_Click);
            // 
            // tabMDSSections
            // 
            this.tabMDSSections.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.tabMDSSections.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            // 
            // tabAA9
            // 
            this.tabAA9.AutoScroll = true;
            this.tabAA9.BackColor = System.Drawing.SystemColors.Window;
            this.tabAA9.Controls.Add(this.panelTabAA91);
            this.tabAA9.Location = new System.Drawing.Point(4, 22);
            this.tabAA9.Name = "tabAA9";
            this.tabAA9.Size = new System.Drawing.Size(778, 526);
            this.tabAA9.TabIndex = 14;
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
            this.tabAA.Controls.Add(this.panelQTabAA1);
            this.tabAA.Location = new System.Drawing.Point(4, 22);
            this.tabAA.Name = "tabAA";
            this.tabAA.Size = new System.Drawing.Size(778, 526);
            this.tabAA.TabIndex = 0;
            this.tabAA.Text = "AA";
            // 
            // panelQTabAA1
            // 
            this.panelQTabAA1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelQTabAA1.Location = new System.Drawing.Point(0, 0);
            this.panelQTabAA1.Name = "panelQTabAA1";
            this.panelQTabAA1.Size = new System.Drawing.Size(761, 760);
            this.panelQTabAA1.TabIndex = 0;
            // 
            // tabA
            // 
            this.tabA.AutoScroll = true;
            this.tabA.BackColor = System.Drawing.SystemColors.Window;
            this.tabA.Controls.Add(this.panelQTabA1);
            this.tabA.Location = new System.Drawing.Point(4, 22);
            this.tabA.Name = "tabA";
            this.tabA.Size = new System.Drawing.Size(778, 526);
            this.tabA.TabIndex = 2;
            this.tabA.Text = "A/B";
            // 
            // panelQTabA1
            // 
            this.panelQTabA1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelQTabA1.Location = new System.Drawing.Point(0, 0);
            this.panelQTabA1.Name = "panelQTabA1";
            this.panelQTabA1.Size = new System.Drawing.Size(761, 1000);
            this.panelQTabA1.TabIndex = 0;
            // 
            // tabC
            // 
            this.tabC.AutoScroll = true;
            this.tabC.BackColor = System.Drawing.SystemColors.Window;
            this.tabC.Controls.Add(this.panelQTabC1);
            this.tabC.Location = new System.Drawing.Point(4, 22);
            this.tabC.Name = "tabC";
            this.tabC.Size = new System.Drawing.Size(778, 526);
            this.tabC.TabIndex = 3;
            this.tabC.Text = "C/E";
            // 
            // panelQTabC1
            // 
            this.panelQTabC1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelQTabC1.Location = new System.Drawing.Point(0, 0);
            this.panelQTabC1.Name = "panelQTabC1";
            this.panelQTabC1.Size = new System.Drawing.Size(761, 997);
            this.panelQTabC1.TabIndex = 0;
            // 
            // tabF
            // 
            this.tabF.AutoScroll = true;
            this.tabF.BackColor = System.Drawing.SystemColors.Window;
            this.tabF.Controls.Add(this.panelQTabF1);
            this.tabF.Location = new System.Drawing.Point(4, 22);
            this.tabF.Name = "tabF";
            this.tabF.Size = new System.Drawing.Size(778, 526);
            this.tabF.TabIndex = 4;
            this.tabF.Text = "G";
            // 
            // panelQTabF1
            // 
            this.panelQTabF1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelQTabF1.Location = new System.Drawing.Point(0, 0);
            this.panelQTabF1.Name = "panelQTabF1";
            this.panelQTabF1.Size = new System.Drawing.Size(761, 1155);
            this.panelQTabF1.TabIndex = 0;
            // 
            // tabH
            // 
            this.tabH.AutoScroll = true;
            this.tabH.BackColor = System.Drawing.SystemColors.Window;
            this.tabH.Controls.Add(this.panelQTabH1);
            this.tabH.Location = new System.Drawing.Point(4, 22);
            this.tabH.Name = "tabH";
            this.tabH.Size = new System.Drawing.Size(778, 526);
            this.tabH.TabIndex = 5;
            this.tabH.Text = "H/I";
            // 
            // panelQTabH1
            // 
            this.panelQTabH1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelQTabH1.Location = new System.Drawing.Point(0, 0);
            this.panelQTabH1.Name = "panelQTabH1";
            this.panelQTabH1.Size = new System.Drawing.Size(761, 989);
            this.panelQTabH1.TabIndex = 0;
            // 
            // tabJ
            // 
            this.tabJ.AutoScroll = true;
            this.tabJ.BackColor = System.Drawing.SystemColors.Window;
            this.tabJ.Controls.Add(this.panelQTabJ1);
            this.tabJ.Location = new System.Drawing.Point(4, 22);
            this.tabJ.Name = "tabJ";
            this.tabJ.Size = new System.Drawing.Size(778, 526);
            this.tabJ.TabIndex = 6;
            this.tabJ.Text = "J/K";
            // 
            // panelQTabJ1
            // 
            this.panelQTabJ1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelQTabJ1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelQTabJ1.Location = new System.Drawing.Point(0, 0);
            this.panelQTabJ1.Name = "panelQTabJ1";
            this.panelQTabJ1.Size = new System.Drawing.Size(761, 1053);
            this.panelQTabJ1.TabIndex = 0;
            // 
            // tabL
            // 
            this.tabL.AutoScroll = true;
            this.tabL.BackColor = System.Drawing.SystemColors.Window;
            this.tabL.Controls.Add(this.panelQTabL1);
            this.tabL.Location = new System.Drawing.Point(4, 22);
            this.tabL.Name = "tabL";
            this.tabL.Size = new System.Drawing.Size(778, 526);
            this.tabL.TabIndex = 7;
            this.tabL.Text = "M";
            // 
            // panelQTabL1
            // 
            this.panelQTabL1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelQTabL1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelQTabL1.Location = new System.Drawing.Point(0, 0);
            this.panelQTabL1.Name = "panelQTabL1";
            this.panelQTabL1.Size = new System.Drawing.Size(761, 864);
            this.panelQTabL1.TabIndex = 0;
            // 
            // tabN
            // 
            this.tabN.AutoScroll = true;
            this.tabN.BackColor = System.Drawing.SystemColors.Window;
            this.tabN.Controls.Add(this.panelQTabN1);
            this.tabN.Location = new System.Drawing.Point(4, 22);
            this.tabN.Name = "tabN";
            this.tabN.Size = new System.Drawing.Size(778, 526);
            this.tabN.TabIndex = 8;
            this.tabN.Text = "N/O";
            // 
            // panelQTabN1
            // 
            this.panelQTabN1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelQTabN1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelQTabN1.Location = new System.Drawing.Point(0, 0);
            this.panelQTabN1.Name = "panelQTabN1";
            this.panelQTabN1.Size = new System.Drawing.Size(778, 416);
            this.panelQTabN1.TabIndex = 0;
            // 
            // tabP
            // 
            this.tabP.AutoScroll = true;
            this.tabP.BackColor = System.Drawing.SystemColors.Window;
            this.tabP.Controls.Add(this.panelQTabP1);
            this.tabP.Location = new System.Drawing.Point(4, 22);
            this.tabP.Name = "tabP";
            this.tabP.Size = new System.Drawing.Size(778, 526);
            this.tabP.TabIndex = 9;
            this.tabP.Text = "P/Q/R";
            // 
            // panelQTabP1
            // 
            this.panelQTabP1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelQTabP1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelQTabP1.Location = new System.Drawing.Point(0, 0);
            this.panelQTabP1.Name = "panelQTabP1";
            this.panelQTabP1.Size = new System.Drawing.Size(761, 1165);
            this.panelQTabP1.TabIndex = 0;
            // 
            // tabSState
            // 
            this.tabSState.AutoScroll = true;
            this.tabSState.BackColor = System.Drawing.SystemColors.Window;
            this.tabSState.Location = new System.Drawing.Point(4, 22);
            this.tabSState.Name = "tabSState";
            this.tabSState.Size = new System.Drawing.Size(778, 526);
            this.tabSState.TabIndex = 15;
            this.tabSState.Text = "S";
            // 
            // tabS
            // 
            this.tabS.AutoScroll = true;
            this.tabS.BackColor = System.Drawing.SystemColors.Window;
            this.tabS.Controls.Add(this.panelQTabS1);
            this.tabS.Location = new System.Drawing.Point(4, 22);
            this.tabS.Name = "tabS";
            this.tabS.Size = new System.Drawing.Size(778, 526);
            this.tabS.TabIndex = 10;
            this.tabS.Text = "W";
            // 
            // panelQTabS1
            // 
            this.panelQTabS1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelQTabS1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelQTabS1.Location = new System.Drawing.Point(0, 0);
            this.panelQTabS1.Name = "panelQTabS1";
            this.panelQTabS1.Size = new System.Drawing.Size(761, 812);
            this.panelQTabS1.TabIndex = 0;
            // 
            // tabScoring
            // 
            this.tabScoring.BackColor = System.Drawing.SystemColors.Window;
            this.tabScoring.Controls.Add(this.panelTabScoring1);
            this.tabScoring.Location = new System.Drawing.Point(4, 22);
            this.tabScoring.Name = "tabScoring";
            this.tabScoring.Size = new System.Drawing.Size(778, 526);
            this.tabScoring.TabIndex = 11;
            this.tabScoring.Text = "Scoring";
            // 
            // panelTabScoring1
            // 
            this.panelTabScoring1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTabScoring1.Location = new System.Drawing.Point(0, 0);
            this.panelTabScoring1.Name = "panelTabScoring1";
            this.panelTabScoring1.Size = new System.Drawing.Size(778, 526);
            this.panelTabScoring1.TabIndex = 0;
            // 
            // tabValidation
            // 
            this.tabValidation.BackColor = System.Drawing.SystemColors.Window;
            this.tabValidation.Controls.Add(this.panelTabValidate1);
            this.tabValidation.Location = new System.Drawing.Point(4, 22);
            this.tabValidation.Name = "tabValidation";
            this.tabValidation.Size = new System.Drawing.Size(778, 526);
            this.tabValidation.TabIndex = 12;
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
            // tabRAPS
            // 
            this.tabRAPS.AutoScroll = true;
            this.tabRAPS.BackColor = System.Drawing.SystemColors.Window;
            this.tabRAPS.Controls.Add(this.panelRAPS1);
            this.tabRAPS.Location = new System.Drawing.Point(4, 22);
            this.tabRAPS.Name = "tabRAPS";
            this.tabRAPS.Size = new System.Drawing.Size(778, 526);
            this.tabRAPS.TabIndex = 13;
            this.tabRAPS.Text = "RAPS";
            // 
            // panelRAPS1
            // 
            this.panelRAPS1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRAPS1.Location = new System.Drawing.Point(0, 0);
            this.panelRAPS1.Name = "panelRAPS1";
            this.panelRAPS1.Size = new System.Drawing.Size(778, 526);
            this.panelRAPS1.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading.Location = new System.Drawing.Point(233, 8);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(417, 22);
            this.lblHeading.TabIndex = 1;
            this.lblHeading.Text = "Minimum Data Set - Quarterly Assessment Form";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(656, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "ARD:";
            // 
            // lblARD
            // 
            this.lblARD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblARD.Location = new System.Drawing.Point(696, 8);
            this.lblARD.Name = "lblARD";
            this.lblARD.Size = new System.Drawing.Size(88, 16);
            this.lblARD.TabIndex = 4;
            // 
            // lblR2B
            // 
            this.lblR2B.AllowDrop = true;
            this.lblR2B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblR2B.Location = new System.Drawing.Point(696, 27);
            this.lblR2B.Name = "lblR2B";
            this.lblR2B.Size = new System.Drawing.Size(88, 16);
            this.lblR2B.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(656, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "R2B:";
            // 
            // PanelMDSQuarterlyForm
            // 
            this.Controls.Add(this.btnCompare);
            this.Controls.Add(this.btnNotes);
            this.Controls.Add(this.lblR2B);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblARD);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnMain);
            this.Controls.Add(this.tabMDSSections);
            this.Controls.Add(this.lblHeading);
            this.Name = "PanelMDSQuarterlyForm";
            this.Size = new System.Drawing.Size(800, 600);
            this.Controls.SetChildIndex(this.lblHeading, 0);
            this.Controls.SetChildIndex(this.tabMDSSections, 0);
            this.Controls.SetChildIndex(this.btnMain, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lblARD, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lblR2B, 0);
            this.Controls.SetChildIndex(this.btnNotes, 0);
            this.Controls.SetChildIndex(this.btnCompare, 0);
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
		#endregion

		/// <summary>
		/// RAPS is shown only when iShowRAPS is 1 and the trimmed record type is A, AM, AO, Y, YM
		/// or YO. Any other type with iShowRAPS 1 hides it. The record type must not be null when
		/// iShowRAPS is 1.
		/// </summary>
		public override bool Initialize(int MDSID, PanelMDSMain pnlMain)
		{
			bool bDisable = false;

			//new ABAC sections not in Raps
			if (this.iShowRAPS==1)
			{
				// For example, "AM " trims to "AM" and keeps RAPS, while "B" sets bDisable and
				// removes the page.
				if (this.strRecordType.Trim() != "A" &&
					this.strRecordType.Trim() != "AM" &&
					this.strRecordType.Trim() != "AO" &&
					this.strRecordType.Trim() != "Y" &&
					this.strRecordType.Trim() != "YM" &&
					this.strRecordType.Trim() != "YO")
				{
					bDisable = true;
				}
			}

			// The last argument tells the base class whether RAPS is enabled, so it has to be
			// computed before this call.
			base.Initialize(MDSID, pnlMain, true, (!bDisable));

			if (bDisable)
			{
				// The Contains checks let Initialize run repeatedly on a reused form without
				// removing or adding the RAPS page twice.
				if (this.tabMDSSections.TabPages.Contains(this.tabRAPS)) this.tabMDSSections.TabPages.Remove(this.tabRAPS);
				((iMDSTab)this.tabAA.Controls[0]).Initialize(MDSID);
				this.tabMDSSections.SelectedTab = this.tabAA;
			}
			else
			{
				if (!this.tabMDSSections.TabPages.Contains(this.tabRAPS)) this.tabMDSSections.TabPages.Add(this.tabRAPS);
			}
			// Returns true whichever branch ran.
			return true;
		}

		private void btnMain_Click(object sender, System.EventArgs e)
		{
			// ReturnToMDSMain comes from the base class and is the only action of the Main button.
			this.ReturnToMDSMain();
		}

		private void OnSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Setting SelectedIndex below raises this event again. bBack makes that nested call do
			// nothing, so the user is not asked twice and the page is not re-initialized.
			if (!this.bBack)
			{
				// If the user answers Yes, control falls through to the code below, and the new
				// page is initialized over the unsaved edits.
				if (this.CheckEditMode() == true)
				{
					if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
					{
						this.bBack = true;

						// iTabIndex still holds the page the user is leaving, so this restores it
						// and keeps the unsaved edits.
						this.tabMDSSections.SelectedIndex = this.iTabIndex;
						
						this.bBack = false;

						return;
					}
				}

				// The new index is recorded before the page initializes, so a later cancel returns
				// here.
				this.iTabIndex = tabMDSSections.SelectedIndex;

				((iMDSTab)this.tabMDSSections.TabPages[this.iTabIndex].Controls[0]).Initialize(this.MDSID);
			}
		}

		/// <summary>
		/// Every tab page's first control must implement iMDSTab, and the visited table must have
		/// at least one MDS row. A DBNull column means that section was never visited.
		/// </summary>
		public override void TabVisited(object sender, System.EventArgs e)
		{
			//display visited tabs
			this.dsVisited = wsMDS.GetMDSQuarterlyFormVisited(MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            // Runs over every page still in the control, so the RAPS page is included only while
            // Initialize has left it there.
            for (int i = 0; i < tabMDSSections.TabCount; i++)
			{
				// The first row's column is named by the panel's VisitedName. For example, "C/E"
				// becomes "*C/E" while unvisited and goes back to "C/E" once the column holds a
				// value.
				if (this.dsVisited.Tables["MDS"].Rows[0][((iMDSTab)this.tabMDSSections.TabPages[i].Controls[0]).VisitedName] == System.DBNull.Value)
				{
					//this page was not visited
					if (tabMDSSections.TabPages[i].Text.Substring(0, 1) != "*")
					{
						this.tabMDSSections.TabPages[i].Text = "*" + this.tabMDSSections.TabPages[i].Text;
					}
				}
				else
				{
					//page visited
					if (this.tabMDSSections.TabPages[i].Text.Substring(0, 1) == "*")
					{
						this.tabMDSSections.TabPages[i].Text = this.tabMDSSections.TabPages[i].Text.Substring(1);
					}
				}
			}
			// The sender is either tab A or tab P. Only the label update that matches the
			// sender's type runs.
			try
			{
				// The labels copy the date pickers' displayed text, which can differ from the
				// format ResetForm uses.
				if (sender is PanelQTabA) this.lblARD.Text = ((PanelQTabA)sender).dtpReferenceDate.Text;
				if (sender is PanelQTabP) this.lblR2B.Text = ((PanelQTabP)sender).dtpR2B.Text;
			}
			catch
			{}
		}

		private void btnNotes_Click(object sender, System.EventArgs e)
		{
			//show CarePlan's progress note popup
			Velreto.Client.CarePlan.frmComments f = new Velreto.Client.CarePlan.frmComments();
			// An access level of 2 opens the notes with false, and any other level opens them with
			// true.
			f.Initialize(1,(ClientContext)Cache.GetCacheObject("ClientContext"),(((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Entry","Progress Note",0,false)==(int)AccessLevel.READ_WRITE?false:true));
			f.StartPosition = FormStartPosition.CenterParent;
			// ShowDialog blocks until the notes window closes, with the parent form as its owner,
			// so CenterParent centers the window over that form.
			f.ShowDialog(this.ParentForm);
		}

        /// <summary>
        /// The whole compare popup is handled by ShowMDSCompare, which this class does not define.
        /// </summary>
        private void btnCompare_Click(object sender, System.EventArgs e)
		{
			//show MDS Compare popup
            ShowMDSCompare();
		}
	}
}
