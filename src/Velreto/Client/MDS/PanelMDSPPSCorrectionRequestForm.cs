/*
 * Hosts the section tabs of a correction-request screen and keeps each tab's star and the ARD and
 * R2B header labels in step with stored data. The constructor takes over the base class's tab
 * control and buttons, lays out the pages, and then calls ResetForm to store the display flags,
 * the record type and the header dates. Initialize reads those stored values to decide whether the
 * RAPS tab stays, and it does so before the base Initialize runs. Switching tabs goes through
 * OnSelectedIndexChanged, which may ask to discard edits and then initializes the new page's first
 * child through iMDSTab. TabVisited fetches the visited flags again and adds or removes a leading
 * star on each tab.
 */
using System;
using System.Resources;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velreto.Client;
using Velreto.Client.Dashboard;
using Velreto.Client.Common;

namespace Velreto.Client.MDS
{
    /// <summary>
    /// Correction-request screen built from section tabs. Tab stars and the header dates are kept
    /// in step with the stored assessment.
    /// </summary>
    public class PanelMDSPPSCorrectionRequestForm : MDSFormBase, iMDSForm
	{
        #region Members
        protected System.Windows.Forms.TabControl tabMDSSections;
        protected VelretoButton btnNotes;
        protected VelretoButton btnMain;
        protected VelretoButton btnCompare;
        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.TabPage tabPriorRecord;
        private System.Windows.Forms.TabPage tabCorrectionAttestation;
        private System.Windows.Forms.TabPage tabAA;
        private System.Windows.Forms.TabPage tabA;
        private System.Windows.Forms.TabPage tabC;
        private System.Windows.Forms.TabPage tabF;
        private System.Windows.Forms.TabPage tabH;
        private System.Windows.Forms.TabPage tabJ;
        private System.Windows.Forms.TabPage tabL;
        private System.Windows.Forms.TabPage tabN;
        private System.Windows.Forms.TabPage tabP;
        private System.Windows.Forms.TabPage tabS;
        private System.Windows.Forms.TabPage tabScoring;
        private System.Windows.Forms.TabPage tabValidation;
        /// <summary>
        /// Replaced on every TabVisited call. Its "MDS" table's first row holds one column per tab,
        /// named by that tab's VisitedName, plus the AT2 column that limits which tabs can be
        /// starred.
        /// </summary>
        private System.Data.DataSet dsVisited;
        private PanelPriorRecord panelPriorRecord1;
        private PanelCorrectionAttestation panelCorrectionAttestation1;
        private PanelVELLABEXTabAA panelVELLABEXTabAA1;
        private PanelVELLABEXTabA panelVELLABEXTabA1;
        private PanelVELLABEXTabC panelVELLABEXTabC1;
        private PanelVELLABEXTabF panelVELLABEXTabF1;
        private PanelVELLABEXTabH panelVELLABEXTabH1;
        private PanelVELLABEXTabJ panelVELLABEXTabJ1;
        private PanelVELLABEXTabL panelVELLABEXTabL1;
        private PanelVELLABEXTabN panelVELLABEXTabN1;
        private PanelVELLABEXTabP panelVELLABEXTabP1;
        private PanelVELLABEXTabS panelVELLABEXTabS1;
        private PanelTabScoring panelTabScoring1;
        private PanelTabValidate panelTabValidate1;
        private System.Windows.Forms.TabPage tabRAPS;
        private PanelRAPS panelRAPS1;
        /// <summary>
        /// Initialize checks only whether this equals 1; any other value leaves the RAPS tab in
        /// place.
        /// </summary>
        private int iShowRAPS;
        private int iShowABAC;
        private System.Windows.Forms.TabPage tabAA9;
        private PanelTabAA9 panelTabAA91;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblARD;
        /// <summary>
        /// Written by ResetForm with the caller's text and by TabVisited with the tab P date
        /// picker's text.
        /// </summary>
        public System.Windows.Forms.Label lblR2B;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabSState;
        private string strRecordType;
        #endregion

        #region Constructors and Destructors
        public PanelMDSPPSCorrectionRequestForm(int iShowRAPS, int iShowABAC, string strRecordType, DateTime dtARD, string strR2Bdate)
        {
            // The base class's controls are adopted into this form's fields before
            // InitializeComponent, which sets their properties and click handlers and adds them to
            // the form. Moving this below InitializeComponent would hand it unassigned fields.
            tabMDSSections = base.tabMDSSections;
            btnMain = base.btnMain;
            btnNotes = base.btnNotes;
            btnCompare = base.btnCompare;

            InitializeComponent();

            // ResetForm must follow InitializeComponent because it writes lblARD and lblR2B, which
            // exist only once InitializeComponent has created them.
            this.ResetForm(iShowRAPS, iShowABAC, strRecordType, dtARD, strR2Bdate);
        }
        #endregion

        #region Methods and Events
        #region New Methods
        /// <summary>
        /// placed tab in position based on a section id
        /// </summary>
        /// <param name="SectionID">position on which i want to go</param>
        public void PositionTab(int SectionID)
        {
             
            // Failures in SelectTab are swallowed. A SectionID with no case leaves the current tab
            // selected.
            try
            {
                TabControl tabCtrl = this.tabMDSSections;

                // Several sections share one tab, so each case group maps every section shown on
                // that tab to the tab's name. Renaming a tab page breaks the matching SelectTab
                // call.
                switch (SectionID)
                {
                    //if entracne/recert then position to AA
                    case (int)MDSSectionIndex.AA:
                        tabCtrl.SelectTab("tabAA");
                        break;
                    //if AA position to A
                    case (int)MDSSectionIndex.AB:
                    case (int)MDSSectionIndex.B:
                    case (int)MDSSectionIndex.A:
                    case (int)MDSSectionIndex.ABPlusC:
                        tabCtrl.SelectTab("tabA");
                        break;
                    //if A position to C
                    case (int)MDSSectionIndex.C:
                    // For example, a SectionID of MDSSectionIndex.D selects the page named tabC,
                    // captioned C/D/E.
                    case (int)MDSSectionIndex.D:
                    case (int)MDSSectionIndex.E:
                        tabCtrl.SelectTab("tabC");
                        break;
                    //if C position to F
                    case (int)MDSSectionIndex.F:
                    case (int)MDSSectionIndex.G:
                        tabCtrl.SelectTab("tabF");
                        break;
                    case (int)MDSSectionIndex.H:
                    case (int)MDSSectionIndex.I:
                        tabCtrl.SelectTab("tabH");
                        break;
                    case (int)MDSSectionIndex.J:
                    case (int)MDSSectionIndex.K:
                        tabCtrl.SelectTab("tabJ");
                        break;
                    case (int)MDSSectionIndex.L:
                    case (int)MDSSectionIndex.M:
                        tabCtrl.SelectTab("tabL");
                        break;
                    case (int)MDSSectionIndex.N:
                    case (int)MDSSectionIndex.O:
                        tabCtrl.SelectTab("tabN");
                        break;
                    case (int)MDSSectionIndex.P:
                    case (int)MDSSectionIndex.Q:
                    case (int)MDSSectionIndex.R:
                        tabCtrl.SelectTab("tabP");
                        break;
                    case (int)MDSSectionIndex.SState:
                        tabCtrl.SelectTab("tabSState");
                        break;
                    // Sections T and W go to the page named tabS, captioned T/W, not to tabSState.
                    case (int)MDSSectionIndex.T:
                    case (int)MDSSectionIndex.W:
                        tabCtrl.SelectTab("tabS");
                        break;
                }
            }
            catch { }
        }

        /// <summary>
        /// This can also reuse an existing instance. It replaces the stored flags and record type,
        /// which the next Initialize reads, and refreshes both header labels.
        /// </summary>
        public void ResetForm(int iShowRAPS, int iShowABAC, string strRecordType, DateTime dtARD, string strR2Bdate)
        {
            this.iShowRAPS = iShowRAPS;
            this.iShowABAC = iShowABAC;
            this.strRecordType = strRecordType;
            this.mdtARD = dtARD;
            // The "/" in this format is the current culture's date separator, so some cultures
            // show another character between the padded two-digit month, two-digit day and
            // four-digit year.
            this.lblARD.Text = this.mdtARD.ToString("MM/dd/yyyy");
            // The R2B text is shown exactly as given, with no date formatting.
            this.lblR2B.Text = strR2Bdate;
 
        }

        #endregion

        #region Microsoft Overrides
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class always gets to dispose, whether or not components exist.
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblHeading = new System.Windows.Forms.Label();
            this.tabAA9 = new System.Windows.Forms.TabPage();
            this.panelTabAA91 = new PanelTabAA9();
            this.tabPriorRecord = new System.Windows.Forms.TabPage();
            this.panelPriorRecord1 = new PanelPriorRecord();
            this.tabCorrectionAttestation = new System.Windows.Forms.TabPage();
            this.panelCorrectionAttestation1 = new PanelCorrectionAttestation();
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
            this.tabMDSSections.TabIndex = 8;
            this.tabMDSSections.TabStop = false;
            this.tabMDSSections.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            // 
            // lblHeading
            // 
            this.lblHeading.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading.Location = new System.Drawing.Point(0, 8);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(800, 22);
            this.lblHeading.TabIndex = 7;
            this.lblHeading.Text = "MDS - VELLABEX Correction Request Form";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabAA9
            // 
            this.tabAA9.AutoScroll = true;
            this.tabAA9.Controls.Add(this.panelTabAA91);
            this.tabAA9.Location = new System.Drawing.Point(4, 22);
            this.tabAA9.Name = "tabAA9";
            this.tabAA9.Size = new System.Drawing.Size(778, 526);
            this.tabAA9.TabIndex = 16;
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
            this.tabPriorRecord.TabIndex = 13;
            this.tabPriorRecord.Text = "Prior Record";
            this.tabPriorRecord.UseVisualStyleBackColor = true;
            // 
            // panelPriorRecord1
            // 
            this.panelPriorRecord1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPriorRecord1.Location = new System.Drawing.Point(0, 0);
            this.panelPriorRecord1.Name = "panelPriorRecord1";
            this.panelPriorRecord1.Size = new System.Drawing.Size(761, 816);
            this.panelPriorRecord1.TabIndex = 0;
            // 
            // tabCorrectionAttestation
            // 
            this.tabCorrectionAttestation.AutoScroll = true;
            this.tabCorrectionAttestation.Controls.Add(this.panelCorrectionAttestation1);
            this.tabCorrectionAttestation.Location = new System.Drawing.Point(4, 22);
            this.tabCorrectionAttestation.Name = "tabCorrectionAttestation";
            this.tabCorrectionAttestation.Size = new System.Drawing.Size(778, 526);
            this.tabCorrectionAttestation.TabIndex = 14;
            this.tabCorrectionAttestation.Text = "Correction Attestation";
            this.tabCorrectionAttestation.UseVisualStyleBackColor = true;
            // 
            // panelCorrectionAttestation1
            // 
            this.panelCorrectionAttestation1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCorrectionAttestation1.Location = new System.Drawing.Point(0, 0);
            this.panelCorrectionAttestation1.Name = "panelCorrectionAttestation1";
            this.panelCorrectionAttestation1.Size = new System.Drawing.Size(761, 639);
            this.panelCorrectionAttestation1.TabIndex = 0;
            // 
            // tabAA
            // 
            this.tabAA.AutoScroll = true;
            this.tabAA.Controls.Add(this.panelVELLABEXTabAA1);
            this.tabAA.Location = new System.Drawing.Point(4, 22);
            this.tabAA.Name = "tabAA";
            this.tabAA.Size = new System.Drawing.Size(778, 526);
            this.tabAA.TabIndex = 0;
            this.tabAA.Text = "AA";
            this.tabAA.UseVisualStyleBackColor = true;
            this.tabAA.Visible = false;
            // 
            // panelVELLABEXTabAA1
            // 
            this.panelVELLABEXTabAA1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVELLABEXTabAA1.Location = new System.Drawing.Point(0, 0);
            this.panelVELLABEXTabAA1.Name = "panelVELLABEXTabAA1";
            this.panelVELLABEXTabAA1.Size = new System.Drawing.Size(761, 770);
            this.panelVELLABEXTabAA1.TabIndex = 0;
            // 
            // tabA
            // 
            this.tabA.AutoScroll = true;
            this.tabA.Controls.Add(this.panelVELLABEXTabA1);
            this.tabA.Location = new System.Drawing.Point(4, 22);
            this.tabA.Name = "tabA";
            this.tabA.Size = new System.Drawing.Size(778, 526);
            this.tabA.TabIndex = 2;
            this.tabA.Text = "AB/A/B";
            this.tabA.UseVisualStyleBackColor = true;
            this.tabA.Visible = false;
            // 
            // panelVELLABEXTabA1
            // 
            this.panelVELLABEXTabA1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVELLABEXTabA1.Location = new System.Drawing.Point(0, 0);
            this.panelVELLABEXTabA1.Name = "panelVELLABEXTabA1";
            this.panelVELLABEXTabA1.Size = new System.Drawing.Size(761, 987);
            this.panelVELLABEXTabA1.TabIndex = 0;
            // 
            // tabC
            // 
            this.tabC.AutoScroll = true;
            this.tabC.Controls.Add(this.panelVELLABEXTabC1);
            this.tabC.Location = new System.Drawing.Point(4, 22);
            this.tabC.Name = "tabC";
            this.tabC.Size = new System.Drawing.Size(778, 526);
            this.tabC.TabIndex = 3;
            this.tabC.Text = "C/D/E";
            this.tabC.UseVisualStyleBackColor = true;
            this.tabC.Visible = false;
            // 
            // panelVELLABEXTabC1
            // 
            this.panelVELLABEXTabC1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVELLABEXTabC1.Location = new System.Drawing.Point(0, 0);
            this.panelVELLABEXTabC1.Name = "panelVELLABEXTabC1";
            this.panelVELLABEXTabC1.Size = new System.Drawing.Size(761, 1083);
            this.panelVELLABEXTabC1.TabIndex = 0;
            // 
            // tabF
            // 
            this.tabF.AutoScroll = true;
            this.tabF.Controls.Add(this.panelVELLABEXTabF1);
            this.tabF.Location = new System.Drawing.Point(4, 22);
            this.tabF.Name = "tabF";
            this.tabF.Size = new System.Drawing.Size(778, 526);
            this.tabF.TabIndex = 4;
            this.tabF.Text = "F/G";
            this.tabF.UseVisualStyleBackColor = true;
            this.tabF.Visible = false;
            // 
            // panelVELLABEXTabF1
            // 
            this.panelVELLABEXTabF1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVELLABEXTabF1.Location = new System.Drawing.Point(0, 0);
            this.panelVELLABEXTabF1.Name = "panelVELLABEXTabF1";
            this.panelVELLABEXTabF1.Size = new System.Drawing.Size(761, 1120);
            this.panelVELLABEXTabF1.TabIndex = 0;
            // 
            // tabH
            // 
            this.tabH.AutoScroll = true;
            this.tabH.Controls.Add(this.panelVELLABEXTabH1);
            this.tabH.Location = new System.Drawing.Point(4, 22);
            this.tabH.Name = "tabH";
            this.tabH.Size = new System.Drawing.Size(778, 526);
            this.tabH.TabIndex = 5;
            this.tabH.Text = "H/I";
            this.tabH.UseVisualStyleBackColor = true;
            this.tabH.Visible = false;
            // 
            // panelVELLABEXTabH1
            // 
            this.panelVELLABEXTabH1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVELLABEXTabH1.Location = new System.Drawing.Point(0, 0);
            this.panelVELLABEXTabH1.Name = "panelVELLABEXTabH1";
            this.panelVELLABEXTabH1.Size = new System.Drawing.Size(761, 1043);
            this.panelVELLABEXTabH1.TabIndex = 0;
            // 
            // tabJ
            // 
            this.tabJ.AutoScroll = true;
            this.tabJ.Controls.Add(this.panelVELLABEXTabJ1);
            this.tabJ.Location = new System.Drawing.Point(4, 22);
            this.tabJ.Name = "tabJ";
            this.tabJ.Size = new System.Drawing.Size(778, 526);
            this.tabJ.TabIndex = 6;
            this.tabJ.Text = "J/K";
            this.tabJ.UseVisualStyleBackColor = true;
            this.tabJ.Visible = false;
            // 
            // panelVELLABEXTabJ1
            // 
            this.panelVELLABEXTabJ1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVELLABEXTabJ1.Location = new System.Drawing.Point(0, 0);
            this.panelVELLABEXTabJ1.Name = "panelVELLABEXTabJ1";
            this.panelVELLABEXTabJ1.Size = new System.Drawing.Size(761, 1051);
            this.panelVELLABEXTabJ1.TabIndex = 0;
            // 
            // tabL
            // 
            this.tabL.AutoScroll = true;
            this.tabL.Controls.Add(this.panelVELLABEXTabL1);
            this.tabL.Location = new System.Drawing.Point(4, 22);
            this.tabL.Name = "tabL";
            this.tabL.Size = new System.Drawing.Size(778, 526);
            this.tabL.TabIndex = 7;
            this.tabL.Text = "L/M";
            this.tabL.UseVisualStyleBackColor = true;
            this.tabL.Visible = false;
            // 
            // panelVELLABEXTabL1
            // 
            this.panelVELLABEXTabL1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVELLABEXTabL1.Location = new System.Drawing.Point(0, 0);
            this.panelVELLABEXTabL1.Name = "panelVELLABEXTabL1";
            this.panelVELLABEXTabL1.Size = new System.Drawing.Size(761, 936);
            this.panelVELLABEXTabL1.TabIndex = 0;
            // 
            // tabN
            // 
            this.tabN.AutoScroll = true;
            this.tabN.Controls.Add(this.panelVELLABEXTabN1);
            this.tabN.Location = new System.Drawing.Point(4, 22);
            this.tabN.Name = "tabN";
            this.tabN.Size = new System.Drawing.Size(778, 526);
            this.tabN.TabIndex = 8;
            this.tabN.Text = "N/O";
            this.tabN.UseVisualStyleBackColor = true;
            this.tabN.Visible = false;
            // 
            // panelVELLABEXTabN1
            // 
            this.panelVELLABEXTabN1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVELLABEXTabN1.Location = new System.Drawing.Point(0, 0);
            this.panelVELLABEXTabN1.Name = "panelVELLABEXTabN1";
            this.panelVELLABEXTabN1.Size = new System.Drawing.Size(778, 448);
            this.panelVELLABEXTabN1.TabIndex = 0;
            // 
            // tabP
            // 
            this.tabP.AutoScroll = true;
            this.tabP.Controls.Add(this.panelVELLABEXTabP1);
            this.tabP.Location = new System.Drawing.Point(4, 22);
            this.tabP.Name = "tabP";
            this.tabP.Size = new System.Drawing.Size(778, 526);
            this.tabP.TabIndex = 9;
            this.tabP.Text = "P/Q/R";
            this.tabP.UseVisualStyleBackColor = true;
            this.tabP.Visible = false;
            // 
            // panelVELLABEXTabP1
            // 
            this.panelVELLABEXTabP1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVELLABEXTabP1.Location = new System.Drawing.Point(0, 0);
            this.panelVELLABEXTabP1.Name = "panelVELLABEXTabP1";
            this.panelVELLABEXTabP1.Size = new System.Drawing.Size(761, 1303);
            this.panelVELLABEXTabP1.TabIndex = 0;
            // 
            // tabSState
            // 
            this.tabSState.AutoScroll = true;
            this.tabSState.Location = new System.Drawing.Point(4, 22);
            this.tabSState.Name = "tabSState";
            this.tabSState.Size = new System.Drawing.Size(778, 526);
            this.tabSState.TabIndex = 17;
            this.tabSState.Text = "S";
            this.tabSState.UseVisualStyleBackColor = true;
            // 
            // tabS
            // 
            this.tabS.AutoScroll = true;
            this.tabS.Controls.Add(this.panelVELLABEXTabS1);
            this.tabS.Location = new System.Drawing.Point(4, 22);
            this.tabS.Name = "tabS";
            this.tabS.Size = new System.Drawing.Size(778, 526);
            this.tabS.TabIndex = 10;
            this.tabS.Text = "T/W";
            this.tabS.UseVisualStyleBackColor = true;
            this.tabS.Visible = false;
            // 
            // panelVELLABEXTabS1
            // 
            this.panelVELLABEXTabS1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVELLABEXTabS1.Location = new System.Drawing.Point(0, 0);
            this.panelVELLABEXTabS1.Name = "panelVELLABEXTabS1";
            this.panelVELLABEXTabS1.Size = new System.Drawing.Size(761, 805);
            this.panelVELLABEXTabS1.TabIndex = 0;
            // 
            // tabScoring
            // 
            this.tabScoring.Controls.Add(this.panelTabScoring1);
            this.tabScoring.Location = new System.Drawing.Point(4, 22);
            this.tabScoring.Name = "tabScoring";
            this.tabScoring.Size = new System.Drawing.Size(778, 526);
            this.tabScoring.TabIndex = 11;
            this.tabScoring.Text = "Scoring";
            this.tabScoring.UseVisualStyleBackColor = true;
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
            this.tabValidation.Controls.Add(this.panelTabValidate1);
            this.tabValidation.Location = new System.Drawing.Point(4, 22);
            this.tabValidation.Name = "tabValidation";
            this.tabValidation.Size = new System.Drawing.Size(778, 526);
            this.tabValidation.TabIndex = 12;
            this.tabValidation.Text = "Validation";
            this.tabValidation.UseVisualStyleBackColor = true;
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
            this.tabRAPS.Controls.Add(this.panelRAPS1);
            this.tabRAPS.Location = new System.Drawing.Point(4, 22);
            this.tabRAPS.Name = "tabRAPS";
            this.tabRAPS.Size = new System.Drawing.Size(778, 526);
            this.tabRAPS.TabIndex = 15;
            this.tabRAPS.Text = "RAPS";
            this.tabRAPS.UseVisualStyleBackColor = true;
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
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(656, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "ARD:";
            // 
            // lblARD
            // 
            this.lblARD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblARD.Location = new System.Drawing.Point(696, 8);
            this.lblARD.Name = "lblARD";
            this.lblARD.Size = new System.Drawing.Size(96, 16);
            this.lblARD.TabIndex = 10;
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
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(656, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "R2B:";
            // 
            // PanelMDSPPSCorrectionRequestForm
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
            this.Name = "PanelMDSPPSCorrectionRequestForm";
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
            this.PerformLayout();

        }
        #endregion

        #endregion
        #endregion

        #region iMDSForm Members

        public override bool Initialize(int MDSID, PanelMDSMain pnlMain)
        {
            // Worked case: with iShowRAPS 1 and a record type of "YM ", the trimmed "YM" is
            // excluded and the flag stays false. With "X " it becomes true. With iShowRAPS 0 it
            // stays false whatever the type is.
            bool bShowRAPS = false;
            if (this.iShowRAPS == 1)
            {
                // Trim lets padded record-type codes match. With iShowRAPS equal to 1,
                // strRecordType must not be null, or Trim throws. Types A, AM, AO, Y, YM and YO
                // never set the flag.
                if ((this.strRecordType.Trim() != "A") && (this.strRecordType.Trim() != "AM" )&& (this.strRecordType.Trim() != "AO") &&
                    (this.strRecordType.Trim() != "Y") && (this.strRecordType.Trim() != "YM" )&& (this.strRecordType.Trim() != "YO"))
                {
                    bShowRAPS = true;
                }
            }
            // RAPS handling is settled before the base Initialize, because the flag passed to it
            // is the negation of that decision.
            Initialize(MDSID, pnlMain, true, !bShowRAPS);
            if (bShowRAPS)
            {
                // The Contains checks make removing or adding the tab repeatable, so Initialize
                // can run again on the same instance without error.
                if (this.tabMDSSections.TabPages.Contains(this.tabRAPS)) this.tabMDSSections.TabPages.Remove(this.tabRAPS);
                ((iMDSTab)(this.tabPriorRecord.Controls[0])).Initialize(MDSID);
                // Setting SelectedTab raises SelectedIndexChanged when the index actually changes,
                // so OnSelectedIndexChanged and its edit-mode check run from here too.
                this.tabMDSSections.SelectedTab = this.tabPriorRecord;
            }
            else
            {
                // TabPages.Add appends, so a restored RAPS tab becomes the last page, the same
                // place the designer put it.
                if (!this.tabMDSSections.TabPages.Contains(this.tabRAPS)) this.tabMDSSections.TabPages.Add(this.tabRAPS);
            
            }
            // True on every path through this method.
            return true;
        }

        #endregion
        #region Microsoft Objects
        #region Constructors and Destructors
        private System.ComponentModel.Container components = null;
        #endregion

        #region Methods and Events
        #region Events

        private void btnMain_Click(object sender, System.EventArgs e)
        {
             ReturnToMDSMain();
        }
        /// <summary>
        /// True only while OnSelectedIndexChanged is putting the previous tab back.
        /// </summary>
        private bool bBack = false;
        private void OnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!bBack)
            {
                // A true result from CheckEditMode triggers the prompt. With no pending edits the
                // switch goes ahead without asking.
                if (CheckEditMode())
                {
                    // Answering Yes discards: control falls through to record the new index and
                    // initialize the newly selected page.
                    if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // Setting SelectedIndex raises SelectedIndexChanged again. bBack stops
                        // that nested call from prompting a second time or re-initializing the
                        // tab.
                        this.bBack = true;
                        this.tabMDSSections.SelectedIndex = this.iTabIndex;
                        this.bBack = false;
                        return;
                    }
                }
                // Only a confirmed or unedited switch records the new index. This is the index a
                // later "No" answer returns to.
                iTabIndex = tabMDSSections.SelectedIndex;
                ((iMDSTab)(this.tabMDSSections.TabPages[this.iTabIndex].Controls[0])).Initialize(MDSID);
            }


        }
        /// <summary>
        /// A tab gets a star only when its visited column is DBNull and AT2 is not DBNull. When AT2
        /// is 2, only tab positions 0 to 2 qualify, so an unvisited tab at position 5 loses any
        /// star. Any other AT2 value lets every unvisited tab qualify. When AT2 is DBNull, every
        /// star is removed. Positions follow the current page order. The table must have a row, AT2
        /// must hold a boxed int for the cast, and every tab's text must be non-empty for
        /// Substring.
        /// </summary>
        public override void TabVisited(object sender, System.EventArgs e)
        {
            // The visited flags are fetched again on every call, so the stars always follow the
            // stored record, not what the screen last showed.
            this.dsVisited = wsMDS.GetMDSPPSCorrectionFormVisited(MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            //loop through the tab pages
            for (int i = 0; i < this.tabMDSSections.TabCount; i++)
            {

                //if this tab has not been visited and the tab is not the ARD OR has not been visit and the is the ARD tab
                //then continue (still not being a required page item)
                //    * IF tab col is null
                //or
                //If Section AA item 2 = 2 = set tabs 0,1, and 2 colors (If Section AA item 2 = 1 , 3 , 4 then this is not an assessment)
                //EVERY ASSESSMENT MUST HAVE A NEW SET FROM A REACTIVATION
                if ((this.dsVisited.Tables["MDS"].Rows[0][((iMDSTab)this.tabMDSSections.TabPages[i].Controls[0]).VisitedName] == System.DBNull.Value) &&
                    ((dsVisited.Tables["MDS"].Rows[0]["AT2"] != System.DBNull.Value && (int)dsVisited.Tables["MDS"].Rows[0]["AT2"] == 2 && i < 3)
                    || (dsVisited.Tables["MDS"].Rows[0]["AT2"] != System.DBNull.Value && (int)dsVisited.Tables["MDS"].Rows[0]["AT2"] != 2)))
                {
                    //if the tab text does not already have a star then add one
                 
                    if (this.tabMDSSections.TabPages[i].Text.Substring(0, 1) != "*")
                    {
                        // The check before this line keeps repeated calls from stacking stars.
                        this.tabMDSSections.TabPages[i].Text = "*" + this.tabMDSSections.TabPages[i].Text;
                    }

                }
                else
                {
                    //if the tab text has a star then remove it
                    if (this.tabMDSSections.TabPages[i].Text.Substring(0, 1) == "*")
                    {
                        // Removing exactly one character undoes the single star added above.
                        this.tabMDSSections.TabPages[i].Text = this.tabMDSSections.TabPages[i].Text.Substring(1);
                    }
                }

            }

            // The header label that matches the sender, tab A or tab P, changes; any other
            // sender leaves both labels as they were.
            try
            {
                // The pickers' displayed Text is copied as is, so the header takes the picker's
                // format rather than the fixed format ResetForm uses.
                if (sender is PanelVELLABEXTabA) this.lblARD.Text = ((PanelVELLABEXTabA)sender).dtpReferenceDate.Text;
                if (sender is PanelVELLABEXTabP) this.lblR2B.Text = ((PanelVELLABEXTabP)sender).dtpR2B.Text;
            }
            catch { }

        }
        private void btnNotes_Click(object sender, System.EventArgs e)
        {
            // The last argument to Initialize is false only when CheckAccess reports READ_WRITE
            // for Progress Note under MDS Entry. Every other access level passes true.
            Velreto.Client.CarePlan.frmComments f = new Velreto.Client.CarePlan.frmComments();
            //eveybody can see. but not everybody can change
            f.Initialize(1, (ClientContext)Cache.GetCacheObject("ClientContext"), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Entry", "Progress Note", 0, false) == (int)AccessLevel.READ_WRITE ? false : true);
            f.StartPosition = FormStartPosition.CenterParent;
            // The dialog is modal to the hosting form, so the screen waits here until the notes
            // window closes.
            f.ShowDialog(this.ParentForm);

        }
        private void btnCompare_Click(object sender, System.EventArgs e)
        {
            // All comparison behaviour comes from the base class's ShowMDSCompare; this handler
            // adds nothing before or after it.
            this.ShowMDSCompare();
        }
        #endregion
        #endregion
        #endregion
    }
}
