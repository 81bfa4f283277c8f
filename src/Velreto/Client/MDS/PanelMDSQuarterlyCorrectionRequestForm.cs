/*
 * Shows an MDS quarterly correction record as a tab control in which every page except the S tab
 * holds one section panel, and a panel is initialized when its tab is selected. The constructor
 * aliases the base class controls, builds the layout, then calls ResetForm to store the record
 * type and show the ARD and R2B dates. Initialize uses iShowRAPS and the record type to decide
 * whether the RAPS tab stays, then hands off to the base overload. Tab changes go through a
 * discard-changes prompt. TabVisited refreshes the unvisited stars from the web service and copies
 * dates from the panel that raised it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Velreto.Client.Common;
using Velreto.Client.FileInterface;


namespace Velreto.Client.MDS
{
	/// <summary>
	/// Hosts the quarterly correction sections as tabs. A leading "*" on a tab's text marks a
	/// section not yet visited.
	/// </summary>
	public class PanelMDSQuarterlyCorrectionRequestForm : MDSFormBase, iMDSForm
	{
		/// <summary>
		/// These fields reuse the names of base class members, so they hide them. Code in this
		/// class reaches the base instances only through the aliases the constructor assigns.
		/// </summary>
		protected System.Windows.Forms.TabControl tabMDSSections;

		protected VelretoButton btnNotes;
		protected VelretoButton btnMain;
		protected VelretoButton btnCompare;
		private System.Windows.Forms.Label lblHeading;
		private TabPage tabAA;
		private PanelQTabAA panelQTabAA1;
		private TabPage tabF;
		private PanelQTabF panelQTabF1;
		private TabPage tabC;
		private PanelQTabC panelQTabC1;
		private TabPage tabH;
		private PanelQTabH panelQTabH1;
		private TabPage tabA;
		private PanelQTabA panelQTabA1;
		private TabPage tabJ;
		private PanelQTabJ panelQTabJ1;
		private TabPage tabL;
		private PanelQTabL panelQTabL1;
		private TabPage tabP;
		private PanelQTabP panelQTabP1;
		private TabPage tabS;
		private PanelQTabS panelQTabS1;
		private TabPage tabN;
		private PanelQTabN panelQTabN1;
		private TabPage tabScoring;
		private PanelTabScoring panelTabScoring1;
		private TabPage tabValidation;
		private PanelTabValidate panelTabValidate1;
		private TabPage tabPriorRecord;
		private PanelPriorRecord panelPriorRecord1;
		private TabPage tabCorrectionAttestation;
		private PanelCorrectionAttestation panelCorrectionAttestation1;
		/// <summary>
		/// Replaced on every TabVisited call. Only row 0 of its MDS table is read.
		/// </summary>
		private DataSet dsVisited;
		private TabPage tabRAPS;
		private PanelRAPS panelRAPS1;
		/// <summary>
		/// Set by ResetForm. Initialize tests it only for the value 1.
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
		/// Trimmed in Initialize when iShowRAPS is 1, so it must not be null in that case.
		/// </summary>
		private string strRecordType;
		/// <summary>
		/// True only while OnSelectedIndexChanged puts the previous tab back.
		/// </summary>
		private bool bBack = false;

		private System.ComponentModel.Container components = null;

		public PanelMDSQuarterlyCorrectionRequestForm(int iShowRAPS, int iShowABAC, string strRecordType, DateTime dtARD, string strR2Bdate)
		{
			// These fields must point at the base class controls before InitializeComponent runs,
			// because it configures them through these names. Swapping the order would dereference
			// null fields.
			this.tabMDSSections = base.tabMDSSections;
			this.btnMain = base.btnMain;
			this.btnNotes = base.btnNotes;
			this.btnCompare = base.btnCompare;

			InitializeComponent();
            
			// Runs after InitializeComponent because it writes to lblARD and lblR2B, which are
			// created there.
			ResetForm(iShowRAPS, iShowABAC, strRecordType, dtARD, strR2Bdate);
		}

		/// <summary>
		/// Maps a section ID to the tab that holds it. IDs not listed leave the current tab
		/// selected, and any error from SelectTab is ignored.
		/// </summary>
		public void PositionTab(int SectionID)
		{
			try
			{
				TabControl	tc;
				tc = tabMDSSections;
				switch (SectionID)
				{
						//Section AA
					case 0:
						tc.SelectTab("tabAA");
						break;

						// Section A / B 
					case 1:
					case 2:
						tc.SelectTab("tabAB");
						break;

						// Sections C / E
					case 3:
					case 4:
						tc.SelectTab("tabA");
						break;

						// Sections G
					case 5:
					case 6:
					case 7:
						tc.SelectTab("tabC");
						break;

						// Sections H
					case 8:
					case 9:
						tc.SelectTab("tabF");
						break;

						// Sections I
					case 10:
					case 11:
						tc.SelectTab("tabH");
						break;

						// Sections J
					case 12:
					case 13:
						tc.SelectTab("tabJ");
						break;

						// Sections K
					case 14:
					case 15:
						tc.SelectTab("tabL");
						break;

						// Sections N / O 
					case 16:
					case 17:
						tc.SelectTab("tabN");
						break;

						// Sections P / Q / R
					case 18:
					case 19:
					case 20:
						tc.SelectTab("tabP");
						break;

						// Section S (State)
					case 21:
						tc.SelectTab("tabSState");
						break;

						// Sections W
					case 22:
					// IDs 23 and 24 are not mapped, so they fall through with no tab change.
					case 25:
						tc.SelectTab("tabS");
						break;
				}
			}
			catch
			{
				// do nothing
			}
		}

		/// <summary>
		/// Stores the display settings without touching the tabs, so the next Initialize call
		/// applies any new RAPS setting. The ARD is shown as two-digit month and day with a
		/// four-digit year. The R2B string is shown unchanged.
		/// </summary>
		public void ResetForm(int iShowRAPS, int iShowABAC, string strRecordType, DateTime dtARD, string strR2Bdate)
		{
			this.iShowRAPS = iShowRAPS;
			this.iShowABAC = iShowABAC;
			this.strRecordType = strRecordType;
			mdtARD = dtARD;
			lblARD.Text = mdtARD.ToString("MM/dd/yyyy");
			lblR2B.Text = strR2Bdate;
		}

		/// <summary>
		/// The base Dispose runs whether or not components was ever assigned.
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
		/// The order of the Controls.Add calls sets tab positions. Signatures, Prior Record and
		/// Correction Attestation take indexes 0 to 2, which are the only tabs TabVisited can star
		/// when AT2 is 2.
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
			this.panelQTabAA1 = new Velreto.Client.MDS.PanelQTabAA();
			this.tabA = new System.Windows.Forms.TabPage();
			this.panelQTabA1 = new Velreto.Client.MDS.PanelQTabA();
			this.tabC = new System.Windows.Forms.TabPage();
			this.panelQTabC1 = new Velreto.Client.MDS.PanelQTabC();
			this.tabF = new System.Windows.Forms.TabPage();
			this.panelQTabF1 = new Velreto.Client.MDS.PanelQTabF();
			this.tabH = new System.Windows.Forms.TabPage();
			this.panelQTabH1 = new Velreto.Client.MDS.PanelQTabH();
			this.tabJ = new System.Windows.Forms.TabPage();
			this.panelQTabJ1 = new Velreto.Client.MDS.PanelQTabJ();
			this.tabL = new System.Windows.Forms.TabPage();
			this.panelQTabL1 = new Velreto.Client.MDS.PanelQTabL();
			this.tabN = new System.Windows.Forms.TabPage();
			this.panelQTabN1 = new Velreto.Client.MDS.PanelQTabN();
			this.tabP = new System.Windows.Forms.TabPage();
			this.panelQTabP1 = new Velreto.Client.MDS.PanelQTabP();
			this.tabSState = new System.Windows.Forms.TabPage();
			this.tabS = new System.Windows.Forms.TabPage();
			this.panelQTabS1 = new Velreto.Client.MDS.PanelQTabS();
			this.tabScoring = new System.Windows.Forms.TabPage();
			this.panelTabScoring1 = new Velreto.Client.MDS.PanelTabScoring();
			this.tabValidation = new System.Windows.Forms.TabPage();
			this.panelTabValidate1 = new Velreto.Client.MDS.PanelTabValidate();
			this.tabRAPS = new System.Windows.Forms.TabPage();
			this.panelRAPS1 = new Velreto.Client.MDS.PanelRAPS();
			this.label1 = new System.Windows.Forms.Label();
			this.lblARD = new System.Windows.Forms.Label();
			this.lblR2B = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tabMDSSections.SuspendLayout();
			this.tabAA9.SuspendLayout();
			this.tabPriorRecord.SuspendLayout();
			this.tabCorrectionAttestation.SuspendLayout();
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
			this.btnMain.Padding = new System.Windows.Forms.Padding(0,0,12,0);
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
			this.btnNotes.TabIndex = 11;
			this.btnNotes.Click += new System.EventHandler(this.btnNotes_Click);
			// 
			// btnCompare
			// 
			this.btnCompare.AccessibleName = "MDS Compare";
			this.btnCompare.Icon = "expand_24";
			this.btnCompare.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCompare.Location = new System.Drawing.Point(134, 4);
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
			this.tabMDSSections.Controls.Add(this.tabPriorRecord);
			this.tabMDSSections.Controls.Add(this.tabCorrectionAttestation);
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
			this.tabMDSSections.TabIndex = 5;
			this.tabMDSSections.TabStop = false;
			this.tabMDSSections.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
			// 
			// lblHeading
			// 
			this.lblHeading.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.lblHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeading.Location = new System.Drawing.Point(94, 8);
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Size = new System.Drawing.Size(706, 22);
			this.lblHeading.TabIndex = 4;
			this.lblHeading.Text = "MDS - Quarterly Correction Request Form";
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
			this.tabAA9.TabIndex = 16;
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
			this.tabPriorRecord.TabIndex = 13;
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
			this.tabCorrectionAttestation.TabIndex = 14;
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
			this.panelQTabAA1.Size = new System.Drawing.Size(761, 754);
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
			this.tabA.Visible = false;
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
			this.tabC.Visible = false;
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
			this.tabF.Visible = false;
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
			this.tabH.Visible = false;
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
			this.tabJ.Visible = false;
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
			this.tabL.Visible = false;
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
			this.tabN.Visible = false;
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
			this.tabP.Visible = false;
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
			this.tabSState.TabIndex = 17;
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
			this.tabS.Visible = false;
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
			this.tabScoring.Visible = false;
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
			this.tabValidation.Visible = false;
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
			this.tabRAPS.TabIndex = 15;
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
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(656, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 16);
			this.label1.TabIndex = 6;
			this.label1.Text = "ARD:";
			// 
			// lblARD
			// 
			this.lblARD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblARD.Location = new System.Drawing.Point(696, 8);
			this.lblARD.Name = "lblARD";
			this.lblARD.Size = new System.Drawing.Size(88, 16);
			this.lblARD.TabIndex = 7;
			// 
			// lblR2B
			// 
			this.lblR2B.AllowDrop = true;
			this.lblR2B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblR2B.Location = new System.Drawing.Point(696, 27);
			this.lblR2B.Name = "lblR2B";
			this.lblR2B.Size = new System.Drawing.Size(88, 16);
			this.lblR2B.TabIndex = 10;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.Location = new System.Drawing.Point(656, 27);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 16);
			this.label2.TabIndex = 9;
			this.label2.Text = "R2B:";
			// 
			// PanelMDSQuarterlyCorrectionRequestForm
			// 
			this.Controls.Add(this.btnNotes);
			this.Controls.Add(this.btnCompare);
			this.Controls.Add(this.lblR2B);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblARD);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnMain);
			this.Controls.Add(this.tabMDSSections);
			this.Controls.Add(this.lblHeading);
			this.DoubleBuffered = true;
			this.Name = "PanelMDSQuarterlyCorrectionRequestForm";
			this.Size = new System.Drawing.Size(800, 600);
			this.Controls.SetChildIndex(this.lblHeading, 0);
			this.Controls.SetChildIndex(this.tabMDSSections, 0);
			this.Controls.SetChildIndex(this.btnMain, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.lblARD, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.lblR2B, 0);
			this.Controls.SetChildIndex(this.btnCompare, 0);
			this.Controls.SetChildIndex(this.btnNotes, 0);
			this.tabMDSSections.ResumeLayout(false);
			this.tabAA9.ResumeLayout(false);
			this.tabPriorRecord.ResumeLayout(false);
			this.tabCorrectionAttestation.ResumeLayout(false);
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
		/// Always returns true. Example with iShowRAPS 1: the type " AM " trims to "AM", so the
		/// RAPS tab is kept. The type "B" matches none, so RAPS is removed and the form opens on
		/// Prior Record.
		/// </summary>
		public override bool Initialize(int MDSID, PanelMDSMain pnlMain)
		{
			bool bNotRAPSEligible = false;
			// A record is treated as not eligible for the care-planning tab only when iShowRAPS is
			// 1 and the trimmed type is none of A, AM, AO, Y, YM, YO. Any other iShowRAPS value
			// keeps the tab.
			if (iShowRAPS == 1)
			{
				if ((strRecordType.Trim() != "A") &&
					(strRecordType.Trim() != "AM") &&
					(strRecordType.Trim() != "AO") &&
					(strRecordType.Trim() != "Y") &&
					(strRecordType.Trim() != "YM") &&
					(strRecordType.Trim() != "YO"))
				{
					bNotRAPSEligible = true;
				}
			}

			// The base overload receives the eligibility flag. The RAPS tab itself is adjusted
			// only after that call returns.
			Initialize(MDSID, pnlMain, true, !bNotRAPSEligible);

			if (bNotRAPSEligible)
			{
				// The Contains checks make repeated Initialize calls add or remove the RAPS tab at
				// most once.
				if (tabMDSSections.TabPages.Contains(tabRAPS))
					tabMDSSections.TabPages.Remove(tabRAPS);

				((iMDSTab)tabPriorRecord.Controls[0]).Initialize(MDSID);
				// Ineligible records open on the prior record tab, which is initialized here
				// because selecting it may not raise the change event.
				tabMDSSections.SelectedTab = tabPriorRecord;
			}
			else
			{
				if (!tabMDSSections.TabPages.Contains(tabRAPS))
				{
					// Add appends, so a restored RAPS tab always ends up last.
					tabMDSSections.TabPages.Add(tabRAPS);
				}
			}

			return true;
		}

		private void btnMain_Click(object sender, EventArgs e)
		{
			ReturnToMDSMain();
		}

		private void OnSelectedIndexChanged(object sender, EventArgs e)
		{
			// Setting SelectedIndex below raises this event again. The flag stops that nested call
			// from prompting a second time.
			if (bBack) return;

			// The prompt appears only when CheckEditMode reports true. Otherwise the switch is
			// accepted at once.
			if (CheckEditMode())
			{
				if (DialogResult.No == MessageBox.Show(
					"Are you sure you want to discard your changes?",
					"Discard Changes?",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question))
				{
					bBack = true;
					// Restores the tab that was showing. iTabIndex changes only after the user
					// accepts the switch.
					tabMDSSections.SelectedIndex = this.iTabIndex;
					bBack = false;
					return;
				}
			}
			// Each tab page must hold its iMDSTab panel as Controls[0], or this cast fails.
			this.iTabIndex = this.tabMDSSections.SelectedIndex;
			((iMDSTab)this.tabMDSSections.TabPages[this.iTabIndex].Controls[0]).Initialize(this.MDSID);
		}

		public override void TabVisited(object sender, System.EventArgs e)
		{
			// The visited data is fetched again on each call, using a key from the cached security
			// context. The MDS table needs at least one row.
			dsVisited = wsMDS.GetMDSQuarterlyCorrectionFormVisited(MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

			// Example: with AT2 = 2 and a null visited column, tab 1 gets a star but tab 5 does
			// not and loses any star it had. With AT2 = 1, every tab with a null visited column is
			// starred.
			for (int i=0; i<tabMDSSections.TabCount; i++)  
			{
				// A tab is starred when its visited column is null and AT2 is not null. When AT2
				// is 2, only the first three tabs can be starred. A null AT2 clears every star.
				if ((dsVisited.Tables["MDS"].Rows[0][((iMDSTab)tabMDSSections.TabPages[i].Controls[0]).VisitedName] == System.DBNull.Value) && 
					((dsVisited.Tables["MDS"].Rows[0]["AT2"] != DBNull.Value && ((int)dsVisited.Tables["MDS"].Rows[0]["AT2"] == 2) && (i < 3)) || (dsVisited.Tables["MDS"].Rows[0]["AT2"] != DBNull.Value && (int)dsVisited.Tables["MDS"].Rows[0]["AT2"] != 2)))
				{
					// Checking the first character keeps the star from being added twice. It
					// requires nonempty tab text.
					if (tabMDSSections.TabPages[i].Text.Substring(0,1) != "*")
					{
						tabMDSSections.TabPages[i].Text = "*" + tabMDSSections.TabPages[i].Text;
					}
				} 
				else
				{
					if (tabMDSSections.TabPages[i].Text.Substring(0,1) == "*")
					{
						// Drops exactly one leading character, so "*A/B" becomes "A/B".
						tabMDSSections.TabPages[i].Text = tabMDSSections.TabPages[i].Text.Substring(1);
					}
				}
			} 

			// The sender is whichever section panel raised the event. Only the label that
			// matches tab A or tab P changes.
			try
			{
				// Copies the picker's display text as is, so the label follows that control's
				// format rather than the "MM/dd/yyyy" used in ResetForm.
				if (sender is PanelQTabA) lblARD.Text = ((PanelQTabA)sender).dtpReferenceDate.Text;
				if (sender is PanelQTabP) lblR2B.Text = ((PanelQTabP)sender).dtpR2B.Text;
			}
			catch
			{
				// do nothing
			} 
		}

		private void btnNotes_Click(object sender, System.EventArgs e)
		{
			// The Progress Note access level decides whether the comments dialog is opened
			// read-only.
			Velreto.Client.CarePlan.frmComments frmAddComments = new Velreto.Client.CarePlan.frmComments();
			// The last argument is true unless CheckAccess returns 2 for Progress Note.
			frmAddComments.Initialize(1, (ClientContext)Cache.GetCacheObject("ClientContext"),
				(((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Entry", "Progress Note", 0,false) == (int)AccessLevel.READ_WRITE?0:1) == 1);
			frmAddComments.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			// Shown modally and owned by the parent form, so this call blocks until the dialog
			// closes.
			frmAddComments.ShowDialog(this.ParentForm);
		}

		private void btnCompare_Click(object sender, EventArgs e)
		{
			ShowMDSCompare();
		}
	}
}
