/*
 * Shows an MDS full correction request as a user control whose tab control holds one page per
 * group of MDS sections, plus Signatures, Prior Record, Correction Attestation, Scoring,
 * Validation and RAPS pages. The constructor points the designer fields at the base class's tab
 * control and buttons, builds the controls, then calls ResetForm to store the RAPS and AB/AC flags
 * and the record type. Initialize later uses those stored values to remove or restore the RAPS and
 * AB/AC pages. Tab changes ask before discarding edits and initialize the panel on the new page.
 * TabVisited stars the pages whose visited column is null, and PositionTab selects the page for a
 * section ID.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.MDSReport;
using Velreto.Client.Common;
using Velreto.Client.Dashboard;
using Velreto.Client.Census;
using Velreto.Client.CarePlan;
using CrystalDecisions.Windows.Forms;

#endregion Using Directives

namespace Velreto.Client.MDS
{
    /// <summary>
    /// Implements iMDSForm through the Initialize override. The first control on each page is cast
    /// to iMDSTab whenever that page is selected or starred, so any page added here needs such a
    /// panel as Controls[0].
    /// </summary>
    public class PanelMDSFullCorrectionRequestForm : MDSFormBase, iMDSForm
    {
        #region Designer

        #region Var

        /// <summary>
        /// These protected fields hide base class members of the same names. The constructor points
        /// them back at the base controls, so both names reach the same objects.
        /// </summary>
        protected System.Windows.Forms.TabControl tabMDSSections;
        protected Velreto.Client.Common.VelretoButton btnNotes;
        protected Velreto.Client.Common.VelretoButton btnMain;
        protected Velreto.Client.Common.VelretoButton btnCompare;
        /// <summary>
        /// tabControl1 and the velretoButton fields are the names the designer code uses for the
        /// base tab control and the three buttons.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private Velreto.Client.Common.VelretoButton velretoButton1;
        private Velreto.Client.Common.VelretoButton velretoButton2;
        private Velreto.Client.Common.VelretoButton velretoButton4;

        private System.Windows.Forms.Label lblHeading;
        /// <summary>
        /// PositionTab looks pages up by Name, so these pages' Name values must stay in step with
        /// the strings used there.
        /// </summary>
        private System.Windows.Forms.TabPage tabPrior;
        private System.Windows.Forms.TabPage tabCorrectionAttestation;
        private System.Windows.Forms.TabPage tabAA;
        private System.Windows.Forms.TabPage tabAB;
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
        private System.Windows.Forms.TabPage tabRAPS;


        /// <summary>
        /// Each panel is its page's Controls[0]. OnSelectedIndexChanged, Initialize and TabVisited
        /// reach it only through that position and the iMDSTab cast.
        /// </summary>
        private PanelPriorRecord panelPriorRecord1;
        private PanelCorrectionAttestation panelCorrectionAttestation1;
        private PanelTabAA panelTabAA1;
        private PanelTabAB panelTabAB1;
        private PanelTabA panelTabA1;
        private PanelTabC panelTabC1;
        private PanelTabF panelTabF1;
        private PanelTabH panelTabH1;
        private PanelTabJ panelTabJ1;
        private PanelTabL panelTabL1;
        private PanelTabN panelTabN1;
        private PanelTabP panelTabP1;
        private PanelTabS panelTabS1;
        private PanelTabScoring panelTabScoring1;
        private PanelTabValidate panelTabValidate1;
        private PanelRAPS panelRAPS1;

        /// <summary>
        /// Holds the last visited-flags result. Only TabVisited fills and reads it.
        /// </summary>
        private System.Data.DataSet dsVisited;
        /// <summary>
        /// When this is 1, Initialize hides the RAPS page unless the record type is A, AM, AO, Y,
        /// YM or YO. Any other value keeps the page.
        /// </summary>
        int iShowRAPS;
        /// <summary>
        /// When this is 1, Initialize hides the AB/AC page unless the record type is A, AM or AO.
        /// Any other value keeps the page.
        /// </summary>
        int iShowABAC;
        private TabPage tabAA9;
        private PanelTabAA9 panelTabAA91;
        private Label label1;
        private Label lblARD;
        /// <summary>
        /// Public, unlike the other labels, so code outside this class can also set the R2B date
        /// shown, besides ResetForm and TabVisited.
        /// </summary>
        public Label lblR2B;
        private Label label2;
        private TabPage tabSState;
        /// <summary>
        /// Record type code that Initialize trims and tests against fixed lists of codes.
        /// </summary>
        string strRecordType;

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// True only while OnSelectedIndexChanged is reverting a refused tab change.
        /// </summary>
        private bool bBack = false;
        #endregion Var

        public PanelMDSFullCorrectionRequestForm(int iShowRAPS, int iShowABAC, string strRecordType, DateTime dtARD, string strR2Bdate)
        {
            // Field aliases are set before InitializeComponent so the designer code, which uses
            // the tabControl1 and velretoButton names, and the rest of this class refer to the
            // same controls.
            this.tabControl1 = base.tabMDSSections;
            this.velretoButton4 = base.btnMain;
            this.velretoButton2 = base.btnNotes;
            this.velretoButton1 = base.btnCompare;
            // This second group copies back into the hiding fields, so tabMDSSections, btnMain,
            // btnNotes and btnCompare in this class refer to the base controls too.
            this.tabMDSSections = this.tabControl1;
            this.btnMain = this.velretoButton4;
            this.btnNotes = this.velretoButton2;
            this.btnCompare = this.velretoButton1;

            InitializeComponent();
            // ResetForm writes to lblARD and lblR2B, so it must run after InitializeComponent.
            this.ResetForm(iShowRAPS, iShowABAC, strRecordType, dtARD, strR2Bdate);
        }

        /// <summary>
        /// SectionID maps to the tab holding that section. Several IDs share a tab, and IDs not
        /// listed (23, 24 and anything above 25) leave the selection as it is.
        /// </summary>
        public void PositionTab(int SectionID)
        {
            // For example, IDs 1 and 2 go to tabAB. If Initialize has removed that page, SelectTab
            // throws because the name is not in the control, and the catch leaves the selection
            // unchanged.
            try
            {
                TabControl cTab = tabMDSSections;

                switch (SectionID)
                {
                    case 0:
                        cTab.SelectTab("tabAA");
                        break;
                    case 1:
                    case 2:
                        cTab.SelectTab("tabAB");
                        break;
                    case 3:
                    case 4:
                        cTab.SelectTab("tabA");
                        break;
                    case 5:
                    case 6:
                    case 7:
                        cTab.SelectTab("tabC");
                        break;
                    case 8:
                    case 9:
                        cTab.SelectTab("tabF");
                        break;
                    case 10:
                    case 11:
                        cTab.SelectTab("tabH");
                        break;
                    case 12:
                    case 13:
                        cTab.SelectTab("tabJ");
                        break;
                    case 14:
                    case 15:
                        cTab.SelectTab("tabL");
                        break;
                    case 16:
                    case 17:
                        cTab.SelectTab("tabN");
                        break;
                    case 18:
                    case 19:
                    case 20:
                        cTab.SelectTab("tabP");
                        break;
                    // tabSState has no panel in the designer. Selecting it raises
                    // OnSelectedIndexChanged, which reads Controls[0] of the selected page; that
                    // exception is caught here.
                    case 21: cTab.SelectTab("tabSState"); break;
                    case 22:
                    case 25:
                        cTab.SelectTab("tabS");
                        break;
                }

            }
            catch { }
        }

        /// <summary>
        /// The flags and record type are stored here but are not applied until Initialize runs.
        /// </summary>
        public void ResetForm(int iShowRAPS, int iShowABAC, string strRecordType, DateTime dtARD, string strR2Bdate)
        {

            this.iShowRAPS = iShowRAPS;
            this.iShowABAC = iShowABAC;
            this.strRecordType = strRecordType;

            this.mdtARD = dtARD;
            // The ARD is shown in MM/dd/yyyy form, for example 03/07/2011.
            lblARD.Text = mdtARD.ToString("MM/dd/yyyy");
            // The R2B text is shown exactly as passed, with no parsing or formatting.
            lblR2B.Text = strR2Bdate;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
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
            this.tabPrior = new System.Windows.Forms.TabPage();
            this.panelPriorRecord1 = new Velreto.Client.MDS.PanelPriorRecord();
            this.tabCorrectionAttestation = new System.Windows.Forms.TabPage();
            this.panelCorrectionAttestation1 = new Velreto.Client.MDS.PanelCorrectionAttestation();
            this.tabAA = new System.Windows.Forms.TabPage();
            this.panelTabAA1 = new Velreto.Client.MDS.PanelTabAA();
            this.tabAB = new System.Windows.Forms.TabPage();
            this.panelTabAB1 = new Velreto.Client.MDS.PanelTabAB();
            this.tabA = new System.Windows.Forms.TabPage();
            this.panelTabA1 = new Velreto.Client.MDS.PanelTabA();
            this.tabC = new System.Windows.Forms.TabPage();
            this.panelTabC1 = new Velreto.Client.MDS.PanelTabC();
            this.tabF = new System.Windows.Forms.TabPage();
            this.panelTabF1 = new Velreto.Client.MDS.PanelTabF();
            this.tabH = new System.Windows.Forms.TabPage();
            this.panelTabH1 = new Velreto.Client.MDS.PanelTabH();
            this.tabJ = new System.Windows.Forms.TabPage();
            this.panelTabJ1 = new Velreto.Client.MDS.PanelTabJ();
            this.tabL = new System.Windows.Forms.TabPage();
            this.panelTabL1 = new Velreto.Client.MDS.PanelTabL();
            this.tabN = new System.Windows.Forms.TabPage();
            this.panelTabN1 = new Velreto.Client.MDS.PanelTabN();
            this.tabP = new System.Windows.Forms.TabPage();
            this.panelTabP1 = new Velreto.Client.MDS.PanelTabP();
            this.tabSState = new System.Windows.Forms.TabPage();
            this.tabS = new System.Windows.Forms.TabPage();
            this.panelTabS1 = new Velreto.Client.MDS.PanelTabS();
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
            this.tabPrior.SuspendLayout();
            this.tabCorrectionAttestation.SuspendLayout();
            this.tabAA.SuspendLayout();
            this.tabAB.SuspendLayout();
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
            // velretoButton4
            // 
            this.velretoButton4.Icon = "arrow_back_vista_24";
            this.velretoButton4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.velretoButton4.Location = new System.Drawing.Point(8, 4);
            this.velretoButton4.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.velretoButton4.Size = new System.Drawing.Size(80, 32);
            this.velretoButton4.TabIndex = 15;
            this.velretoButton4.TabStop = false;
            this.velretoButton4.Text = "Main";
            this.velretoButton4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.velretoButton4.Click += new System.EventHandler(this.btnMain_Click);
            // 
            // velretoButton2
            // 
            this.velretoButton2.AccessibleName = "Progress Note";
            this.velretoButton2.Icon = "note_yellow_19";
            this.velretoButton2.Location = new System.Drawing.Point(94, 4);
            this.velretoButton2.Size = new System.Drawing.Size(32, 32);
            this.velretoButton2.TabIndex = 11;
            this.velretoButton2.Click += new System.EventHandler(this.btnNotes_Click);
            // 
            // velretoButton1
            // 
            this.velretoButton1.AccessibleName = "MDS Compare";
            this.velretoButton1.Icon = "expand_24";
            this.velretoButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.velretoButton1.Location = new System.Drawing.Point(134, 4);
            this.velretoButton1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.velretoButton1.Size = new System.Drawing.Size(95, 32);
            this.velretoButton1.TabIndex = 14;
            this.velretoButton1.Text = "Compare";
            this.velretoButton1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.velretoButton1.Click += new System.EventHandler(this.btnCompare_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabAA9);
            this.tabControl1.Controls.Add(this.tabPrior);
            this.tabControl1.Controls.Add(this.tabCorrectionAttestation);
            this.tabControl1.Controls.Add(this.tabAA);
            this.tabControl1.Controls.Add(this.tabAB);
            this.tabControl1.Controls.Add(this.tabA);
            this.tabControl1.Controls.Add(this.tabC);
            this.tabControl1.Controls.Add(this.tabF);
            this.tabControl1.Controls.Add(this.tabH);
            this.tabControl1.Controls.Add(this.tabJ);
            this.tabControl1.Controls.Add(this.tabL);
            this.tabControl1.Controls.Add(this.tabN);
            this.tabControl1.Controls.Add(this.tabP);
            this.tabControl1.Controls.Add(this.tabSState);
            this.tabControl1.Controls.Add(this.tabS);
            this.tabControl1.Controls.Add(this.tabScoring);
            this.tabControl1.Controls.Add(this.tabValidation);
            this.tabControl1.Controls.Add(this.tabRAPS);
            this.tabControl1.Location = new System.Drawing.Point(8, 48);
            this.tabControl1.Size = new System.Drawing.Size(786, 552);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.TabStop = false;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            // 
            // lblHeading
            // 
            this.lblHeading.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading.Location = new System.Drawing.Point(0, 8);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(800, 22);
            this.lblHeading.TabIndex = 2;
            this.lblHeading.Text = "MDS - Full Correction Request Form";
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
            // tabPrior
            // 
            this.tabPrior.AutoScroll = true;
            this.tabPrior.BackColor = System.Drawing.SystemColors.Window;
            this.tabPrior.Controls.Add(this.panelPriorRecord1);
            this.tabPrior.Location = new System.Drawing.Point(4, 22);
            this.tabPrior.Name = "tabPrior";
            this.tabPrior.Size = new System.Drawing.Size(778, 526);
            this.tabPrior.TabIndex = 0;
            this.tabPrior.Text = "Prior Record";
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
            this.tabCorrectionAttestation.BackColor = System.Drawing.SystemColors.Window;
            this.tabCorrectionAttestation.Controls.Add(this.panelCorrectionAttestation1);
            this.tabCorrectionAttestation.Location = new System.Drawing.Point(4, 22);
            this.tabCorrectionAttestation.Name = "tabCorrectionAttestation";
            this.tabCorrectionAttestation.Size = new System.Drawing.Size(778, 526);
            this.tabCorrectionAttestation.TabIndex = 1;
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
            this.tabAA.Controls.Add(this.panelTabAA1);
            this.tabAA.Location = new System.Drawing.Point(4, 22);
            this.tabAA.Name = "tabAA";
            this.tabAA.Size = new System.Drawing.Size(778, 526);
            this.tabAA.TabIndex = 2;
            this.tabAA.Text = "AA";
            // 
            // panelTabAA1
            // 
            this.panelTabAA1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabAA1.Location = new System.Drawing.Point(0, 0);
            this.panelTabAA1.Name = "panelTabAA1";
            this.panelTabAA1.Size = new System.Drawing.Size(761, 785);
            this.panelTabAA1.TabIndex = 0;
            // 
            // tabAB
            // 
            this.tabAB.AutoScroll = true;
            this.tabAB.BackColor = System.Drawing.SystemColors.Window;
            this.tabAB.Controls.Add(this.panelTabAB1);
            this.tabAB.Location = new System.Drawing.Point(4, 22);
            this.tabAB.Name = "tabAB";
            this.tabAB.Size = new System.Drawing.Size(778, 526);
            this.tabAB.TabIndex = 3;
            this.tabAB.Text = "AB/AC";
            // 
            // panelTabAB1
            // 
            this.panelTabAB1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabAB1.Location = new System.Drawing.Point(0, 0);
            this.panelTabAB1.Name = "panelTabAB1";
            this.panelTabAB1.Size = new System.Drawing.Size(761, 1250);
            this.panelTabAB1.TabIndex = 0;
            // 
            // tabA
            // 
            this.tabA.AutoScroll = true;
            this.tabA.BackColor = System.Drawing.SystemColors.Window;
            this.tabA.Controls.Add(this.panelTabA1);
            this.tabA.Location = new System.Drawing.Point(4, 22);
            this.tabA.Name = "tabA";
            this.tabA.Size = new System.Drawing.Size(778, 526);
            this.tabA.TabIndex = 4;
            this.tabA.Text = "A/B";
            // 
            // panelTabA1
            // 
            this.panelTabA1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabA1.Location = new System.Drawing.Point(0, 0);
            this.panelTabA1.Name = "panelTabA1";
            this.panelTabA1.Size = new System.Drawing.Size(761, 1650);
            this.panelTabA1.TabIndex = 0;
            // 
            // tabC
            // 
            this.tabC.AutoScroll = true;
            this.tabC.BackColor = System.Drawing.SystemColors.Window;
            this.tabC.Controls.Add(this.panelTabC1);
            this.tabC.Location = new System.Drawing.Point(4, 22);
            this.tabC.Name = "tabC";
            this.tabC.Size = new System.Drawing.Size(778, 526);
            this.tabC.TabIndex = 5;
            this.tabC.Text = "C/D/E";
            // 
            // panelTabC1
            // 
            this.panelTabC1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabC1.Location = new System.Drawing.Point(0, 0);
            this.panelTabC1.Name = "panelTabC1";
            this.panelTabC1.Size = new System.Drawing.Size(761, 1546);
            this.panelTabC1.TabIndex = 0;
            // 
            // tabF
            // 
            this.tabF.AutoScroll = true;
            this.tabF.BackColor = System.Drawing.SystemColors.Window;
            this.tabF.Controls.Add(this.panelTabF1);
            this.tabF.Location = new System.Drawing.Point(4, 22);
            this.tabF.Name = "tabF";
            this.tabF.Size = new System.Drawing.Size(778, 526);
            this.tabF.TabIndex = 6;
            this.tabF.Text = "F/G";
            // 
            // panelTabF1
            // 
            this.panelTabF1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabF1.Location = new System.Drawing.Point(0, 0);
            this.panelTabF1.Name = "panelTabF1";
            this.panelTabF1.Size = new System.Drawing.Size(761, 1760);
            this.panelTabF1.TabIndex = 0;
            // 
            // tabH
            // 
            this.tabH.AutoScroll = true;
            this.tabH.BackColor = System.Drawing.SystemColors.Window;
            this.tabH.Controls.Add(this.panelTabH1);
            this.tabH.Location = new System.Drawing.Point(4, 22);
            this.tabH.Name = "tabH";
            this.tabH.Size = new System.Drawing.Size(778, 526);
            this.tabH.TabIndex = 7;
            this.tabH.Text = "H/I";
            // 
            // panelTabH1
            // 
            this.panelTabH1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabH1.Location = new System.Drawing.Point(0, 0);
            this.panelTabH1.Name = "panelTabH1";
            this.panelTabH1.Size = new System.Drawing.Size(761, 1863);
            this.panelTabH1.TabIndex = 0;
            // 
            // tabJ
            // 
            this.tabJ.AutoScroll = true;
            this.tabJ.BackColor = System.Drawing.SystemColors.Window;
            this.tabJ.Controls.Add(this.panelTabJ1);
            this.tabJ.Location = new System.Drawing.Point(4, 22);
            this.tabJ.Name = "tabJ";
            this.tabJ.Size = new System.Drawing.Size(778, 526);
            this.tabJ.TabIndex = 8;
            this.tabJ.Text = "J/K";
            // 
            // panelTabJ1
            // 
            this.panelTabJ1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabJ1.Location = new System.Drawing.Point(0, 0);
            this.panelTabJ1.Name = "panelTabJ1";
            this.panelTabJ1.Size = new System.Drawing.Size(761, 1310);
            this.panelTabJ1.TabIndex = 0;
            // 
            // tabL
            // 
            this.tabL.AutoScroll = true;
            this.tabL.BackColor = System.Drawing.SystemColors.Window;
            this.tabL.Controls.Add(this.panelTabL1);
            this.tabL.Location = new System.Drawing.Point(4, 22);
            this.tabL.Name = "tabL";
            this.tabL.Size = new System.Drawing.Size(778, 526);
            this.tabL.TabIndex = 9;
            this.tabL.Text = "L/M";
            // 
            // panelTabL1
            // 
            this.panelTabL1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabL1.Location = new System.Drawing.Point(0, 0);
            this.panelTabL1.Name = "panelTabL1";
            this.panelTabL1.Size = new System.Drawing.Size(761, 962);
            this.panelTabL1.TabIndex = 0;
            // 
            // tabN
            // 
            this.tabN.AutoScroll = true;
            this.tabN.BackColor = System.Drawing.SystemColors.Window;
            this.tabN.Controls.Add(this.panelTabN1);
            this.tabN.Location = new System.Drawing.Point(4, 22);
            this.tabN.Name = "tabN";
            this.tabN.Size = new System.Drawing.Size(778, 526);
            this.tabN.TabIndex = 10;
            this.tabN.Text = "N/O";
            // 
            // panelTabN1
            // 
            this.panelTabN1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabN1.Location = new System.Drawing.Point(0, 0);
            this.panelTabN1.Name = "panelTabN1";
            this.panelTabN1.Size = new System.Drawing.Size(761, 1110);
            this.panelTabN1.TabIndex = 0;
            // 
            // tabP
            // 
            this.tabP.AutoScroll = true;
            this.tabP.BackColor = System.Drawing.SystemColors.Window;
            this.tabP.Controls.Add(this.panelTabP1);
            this.tabP.Location = new System.Drawing.Point(4, 22);
            this.tabP.Name = "tabP";
            this.tabP.Size = new System.Drawing.Size(778, 526);
            this.tabP.TabIndex = 11;
            this.tabP.Text = "P/Q/R";
            // 
            // panelTabP1
            // 
            this.panelTabP1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabP1.Location = new System.Drawing.Point(0, 0);
            this.panelTabP1.Name = "panelTabP1";
            this.panelTabP1.Size = new System.Drawing.Size(761, 1810);
            this.panelTabP1.TabIndex = 0;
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
            this.tabS.Controls.Add(this.panelTabS1);
            this.tabS.Location = new System.Drawing.Point(4, 22);
            this.tabS.Name = "tabS";
            this.tabS.Size = new System.Drawing.Size(778, 526);
            this.tabS.TabIndex = 12;
            this.tabS.Text = "T/W";
            // 
            // panelTabS1
            // 
            this.panelTabS1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabS1.Location = new System.Drawing.Point(0, 0);
            this.panelTabS1.Name = "panelTabS1";
            this.panelTabS1.Size = new System.Drawing.Size(761, 1069);
            this.panelTabS1.TabIndex = 0;
            // 
            // tabScoring
            // 
            this.tabScoring.BackColor = System.Drawing.SystemColors.Window;
            this.tabScoring.Controls.Add(this.panelTabScoring1);
            this.tabScoring.Location = new System.Drawing.Point(4, 22);
            this.tabScoring.Name = "tabScoring";
            this.tabScoring.Size = new System.Drawing.Size(778, 526);
            this.tabScoring.TabIndex = 13;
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
            this.tabValidation.TabIndex = 14;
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
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(661, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "ARD:";
            // 
            // lblARD
            // 
            this.lblARD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblARD.Location = new System.Drawing.Point(701, 8);
            this.lblARD.Name = "lblARD";
            this.lblARD.Size = new System.Drawing.Size(96, 16);
            this.lblARD.TabIndex = 6;
            // 
            // lblR2B
            // 
            this.lblR2B.AllowDrop = true;
            this.lblR2B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblR2B.Location = new System.Drawing.Point(701, 27);
            this.lblR2B.Name = "lblR2B";
            this.lblR2B.Size = new System.Drawing.Size(88, 16);
            this.lblR2B.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(661, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "R2B:";
            // 
            // PanelMDSFullCorrectionRequestForm
            // 
            this.Controls.Add(this.velretoButton2);
            this.Controls.Add(this.velretoButton1);
            this.Controls.Add(this.lblR2B);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblARD);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.velretoButton4);
            this.Controls.Add(this.lblHeading);
            this.DoubleBuffered = true;
            this.Name = "PanelMDSFullCorrectionRequestForm";
            this.Size = new System.Drawing.Size(800, 600);
            this.Controls.SetChildIndex(this.lblHeading, 0);
            this.Controls.SetChildIndex(this.velretoButton4, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lblARD, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lblR2B, 0);
            this.Controls.SetChildIndex(this.velretoButton1, 0);
            this.Controls.SetChildIndex(this.velretoButton2, 0);
            this.tabMDSSections.ResumeLayout(false);
            this.tabAA9.ResumeLayout(false);
            this.tabPrior.ResumeLayout(false);
            this.tabCorrectionAttestation.ResumeLayout(false);
            this.tabAA.ResumeLayout(false);
            this.tabAB.ResumeLayout(false);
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
        #endregion Component Designer generated code

        #endregion Designer

        #region Methods


        #region iMDSForm Members

        /// <summary>
        /// Always returns true. For example, with both flags 1 and record type "A " the trimmed
        /// code is A, so both Show values stay false, and the RAPS and AB/AC pages are added back
        /// if either is missing.
        /// </summary>
        public override bool Initialize(int MDSID, PanelMDSMain pnlMain)
        {
            // Both values start false, so a flag other than 1 always keeps its page.
            bool bShowRAPS = false;
            bool bShowABAC = false;
            if (iShowRAPS == 1)
            {
                // Trim lets padded codes match. A null strRecordType throws here, but only when
                // the matching flag is 1.
                if (strRecordType.Trim() != "A" &&
                    strRecordType.Trim() != "AM" &&
                    strRecordType.Trim() != "AO" &&
                    strRecordType.Trim() != "Y" &&
                    strRecordType.Trim() != "YM" &&
                    strRecordType.Trim() != "YO"
                   )
                { bShowRAPS = true; }
            }
            if (iShowABAC == 1)
            {
                // The Y codes are left out of this check, so AB/AC is hidden for Y, YM and YO but
                // RAPS is not.
                if (strRecordType.Trim() != "A" &&
                    strRecordType.Trim() != "AM" &&
                    strRecordType.Trim() != "AO"
                   )
                { bShowABAC = true; }
            }

            // The last argument repeats bShowRAPS, so bShowABAC has no effect on it; it is true
            // only when the RAPS tab is not hidden.
            base.Initialize(MDSID, pnlMain, true, (!bShowRAPS && !bShowRAPS));

            // Without this branch the selection stays on whichever page was selected before.
            if (bShowRAPS)
            {
                // The Contains checks let Initialize run again on a reused form without a double
                // add or a failed remove.
                if (this.tabMDSSections.TabPages.Contains(tabRAPS)) this.tabMDSSections.TabPages.Remove(tabRAPS);
                ((iMDSTab)tabPrior.Controls[0]).Initialize(MDSID);
                // Setting SelectedTab raises SelectedIndexChanged when the index changes.
                // OnSelectedIndexChanged may then run and initialize the same panel again.
                tabMDSSections.SelectedTab = tabPrior;
            }
            else
            {
                // RAPS is appended, which matches its designer position as the last page.
                if (!this.tabMDSSections.TabPages.Contains(tabRAPS)) tabMDSSections.TabPages.Add(tabRAPS);
            }
            if (bShowABAC)
            {
                if (this.tabMDSSections.TabPages.Contains(tabAB)) this.tabMDSSections.TabPages.Remove(tabAB);
                // The prior record panel is initialized and selected once, even when both RAPS and
                // AB/AC are hidden.
                if (tabMDSSections.SelectedTab != tabPrior)
                {
                    ((iMDSTab)tabPrior.Controls[0]).Initialize(MDSID);
                    tabMDSSections.SelectedTab = tabPrior;
                }
            }
            else
            {
                // Index 4 puts AB/AC back after AA9, Prior, Correction Attestation and AA, its
                // designer position. This holds only while those four pages are present.
                if (!this.tabMDSSections.TabPages.Contains(tabAB)) tabMDSSections.TabPages.Insert(4, tabAB);
            }
            return true;
        }

        #endregion iMDSForm Members


        private void btnMain_Click(object sender, EventArgs e)
        {
            ReturnToMDSMain();
        }

        /// <summary>
        /// Runs for every index change, including ones made in code by Initialize and PositionTab,
        /// not just user clicks.
        /// </summary>
        private void OnSelectedIndexChanged(object sender, EventArgs e)
         {
            if (!bBack)
            {
                // When CheckEditMode returns true, the user is asked before the new page is
                // accepted. Otherwise the change goes through without a prompt.
                if (CheckEditMode())
                {
                    if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?",
                                                           "Discard Changes?",
                                                            MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Question))
                    {
                        // bBack stops the reverting assignment below from re-entering this handler
                        // and asking again.
                        bBack = true;
                        // Reselecting the previous page while bBack is set skips the Initialize
                        // call below. Its panel is not reloaded, so its unsaved edits remain.
                        tabMDSSections.SelectedIndex = iTabIndex;
                        bBack = false;
                        return;
                    }
                }

                // iTabIndex is the tab to return to when a later discard is refused, so it is
                // updated only after the change is accepted.
                iTabIndex = tabMDSSections.SelectedIndex;
                ((iMDSTab)tabMDSSections.TabPages[iTabIndex].Controls[0]).Initialize(MDSID);
            }
        }

        /// <summary>
        /// Reloads the visited flags on every call, keyed by MDSID and a key from the cached
        /// security context, then restars all pages. The (int) casts on AT2 unbox, so they throw
        /// unless that column holds an Int32.
        /// </summary>
        public override void TabVisited(object sender, EventArgs e)
        {
            dsVisited = wsMDS.GetMDSFullCorrectionFormVisited(MDSID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // This loop needs every tab page to hold an iMDSTab as Controls[0] whose VisitedName
            // is a column of the MDS table, including pages that Initialize added back. It also
            // needs the table to have at least one row.
            for (int i = 0; i < tabMDSSections.TabCount; i++)
            {
                // A tab is starred only when its visited column is null and AT2 is not null. When
                // AT2 is 2, only the first three tabs (i < 3) can be starred; any other AT2 value
                // allows every tab.
                if (dsVisited.Tables["MDS"].Rows[0][((iMDSTab)tabMDSSections.TabPages[i].Controls[0]).VisitedName] == DBNull.Value
                    && ((dsVisited.Tables["MDS"].Rows[0]["AT2"] != DBNull.Value && ((int)dsVisited.Tables["MDS"].Rows[0]["AT2"]) == 2 && i < 3)
                        || (dsVisited.Tables["MDS"].Rows[0]["AT2"] != DBNull.Value && ((int)dsVisited.Tables["MDS"].Rows[0]["AT2"]) != 2)))
                {
                    // The prefix is checked before it is added or removed, so repeated calls leave
                    // at most one "*". Substring(0, 1) throws on a tab with empty Text.
                    if (tabMDSSections.TabPages[i].Text.Substring(0, 1) != "*")
                    {
                        // For example, with AT2 = 2 and a null visited column, index 1 (Prior
                        // Record, one of the first three pages, which Initialize never removes)
                        // becomes "*Prior Record". The same null at index 5 instead removes any
                        // star.
                        tabMDSSections.TabPages[i].Text = "*" + tabMDSSections.TabPages[i].Text;
                    }
                }
                else
                {
                    if (tabMDSSections.TabPages[i].Text.Substring(0, 1) == "*")
                    {
                        // Substring(1) drops just the leading star and keeps the rest of the
                        // caption.
                        tabMDSSections.TabPages[i].Text = tabMDSSections.TabPages[i].Text.Substring(1);
                    }
                }
            }

            // Labels are refreshed from the sending panel so an edited ARD or R2B date shows at
            // once. Any failure here is ignored.
            try
            {
                // Only PanelTabA and PanelTabP senders change a label. Any other sender, or a null
                // sender, only restars the pages.
                if (sender is PanelTabA)
                    lblARD.Text = ((PanelTabA)sender).dtpReferenceDate.Text;
                else if (sender is PanelTabP)
                    lblR2B.Text = ((PanelTabP)sender).dtpR2B.Text;
            }
            catch { }
        }

        private void btnNotes_Click(object sender, EventArgs e)
        {
            // A new dialog is created on each click, initialized with the cached client context.
            frmComments frmComments = new frmComments();
            // Notes open read-only when the progress note access check returns 2; any other value
            // allows editing.
            frmComments.Initialize(
                1,
                (ClientContext)Cache.GetCacheObject("ClientContext"),
                ((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Entry", "Progress Note", 0, false) == (int)AccessLevel.READ_WRITE ? false : true
            );

            frmComments.StartPosition = FormStartPosition.CenterParent;
            // ShowDialog blocks this handler until the notes dialog closes, with ParentForm as its
            // owner.
            frmComments.ShowDialog(ParentForm);
        }

        private void btnCompare_Click(object sender, EventArgs e)
        {
            // Passes nothing from this form to the compare view. ShowMDSCompare works from the
            // state it already holds.
            ShowMDSCompare();
        }
        #endregion

    }
}
