/*
 * Hosts the full MDS assessment as a tab control in which each page holds one section panel
 * implementing iMDSTab. The constructor wires the base class's tab control and buttons, builds the
 * layout, and stores the display flags and header dates through ResetForm. Initialize uses those
 * flags and the record type to add or remove the RAPS and AB/AC pages, then initializes the first
 * section. Each later tab switch can prompt to discard edits and then initializes the newly
 * selected panel with MDSID. TabVisited refreshes the "*" marks on captions from a service query
 * and updates the header dates.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Linq;

using Velreto.Client.Common;

namespace Velreto.Client.MDS
{
	public class PanelMDSFullForm : MDSFormBase, iMDSForm
	{
		#region Members

		/// <summary>
		/// Assigned from the base class in the constructor, so the designer code below configures
		/// the base class's own instances.
		/// </summary>
		protected System.Windows.Forms.TabControl tabMDSSections;
        protected VelretoButton btnNotes;
        protected VelretoButton btnMain;
        protected VelretoButton btnCompare;
        private System.Windows.Forms.TabPage tabAA;
		private System.Windows.Forms.TabPage tabAB;
		private System.Windows.Forms.TabPage tabA;
		private System.Windows.Forms.TabPage tabC;
		private Velreto.Client.MDS.PanelTabC panelTabC1;
		private System.Windows.Forms.TabPage tabF;
		private System.Windows.Forms.Label lblHeading;
		private System.Windows.Forms.TabPage tabH;
		private System.Windows.Forms.TabPage tabJ;
		private System.Windows.Forms.TabPage tabL;
		private Velreto.Client.MDS.PanelTabL panelTabL1;
		private System.Windows.Forms.TabPage tabN;
		private System.Windows.Forms.TabPage tabP;
		private System.Windows.Forms.TabPage tabT;
		private System.Windows.Forms.TabPage tabScoring;
		private Velreto.Client.MDS.PanelTabJ panelTabJ1;
		private Velreto.Client.MDS.PanelTabAA panelTabAA1;
		private Velreto.Client.MDS.PanelTabF panelTabF1;
        private Velreto.Client.MDS.PanelTabH panelTabH1;
        private Velreto.Client.MDS.PanelTabN panelTabN1;
        private Velreto.Client.MDS.PanelTabP panelTabP1;
		private Velreto.Client.MDS.PanelTabS panelTabT1;
		private Velreto.Client.MDS.PanelTabA panelTabA1;
		private Velreto.Client.MDS.PanelTabScoring panelTabScoring1;
		private System.Windows.Forms.TabPage tabValidate;
		private Velreto.Client.MDS.PanelTabValidate panelTabValidate1;
		private System.Windows.Forms.TabPage tabRAPS;
		private PanelRAPS panelRAPS1;
		private Velreto.Client.MDS.PanelTabAB panelTabAB1;
		/// <summary>
		/// Replaced by each TabVisited call and read only within it.
		/// </summary>
		private System.Data.DataSet dsVisited;
		/// <summary>
		/// These three values are set by ResetForm and read only by Initialize.
		/// </summary>
		private int iShowRAPS;
		private int iShowABAC;
		private string strRecordType;
        private System.Windows.Forms.TabPage tabAA9;
        private PanelTabAA9 panelTabAA91;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblARD;
        public System.Windows.Forms.Label lblR2B;
        private System.Windows.Forms.Label label2;
        private Velreto.Client.MDS.PanelTabS panelTabS1;
        private System.Windows.Forms.TabPage tabSState;
		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructor/Destructor

		/// <summary>
		/// True only while OnSelectedIndexChanged is restoring the previous tab, so that the nested
		/// event it raises is ignored.
		/// </summary>
		private bool bBack = false;

		/// <summary>
		/// ResetForm is the same routine a caller can run later to reuse this form for another
		/// record.
		/// </summary>
		public PanelMDSFullForm(int iShowRAPS, int iShowABAC, string strRecordType, DateTime dtARD, string strR2Bdate)
		{
			// This call is required by the Windows.Forms Designer.
            tabMDSSections = base.tabMDSSections;
            btnMain = base.btnMain;
            btnNotes = base.btnNotes;
            btnCompare = base.btnCompare;
            // Must run after the base references are copied, because it sets properties on those
            // controls and attaches handlers to them.
            InitializeComponent();

            this.ResetForm(iShowRAPS, iShowABAC, strRecordType, dtARD, strR2Bdate);
		}

        /// <summary>
        /// Selecting a page raises SelectedIndexChanged, so a move here can ask about discarding
        /// edits and reinitializes the chosen panel. A page name that is not currently in the
        /// collection raises an exception, which the catch swallows, leaving the selection
        /// unchanged.
        /// </summary>
        public void PositionTab(int SectionID)
        {
            try
            {
                TabControl t = this.tabMDSSections;
                // Several section IDs map to one combined tab, for example 5, 6 and 7 all open
                // "C/D/E". IDs 23, 24 and any unlisted value leave the selection unchanged.
                switch (SectionID)
                {
                    case 0:
                        t.SelectTab("tabAA");
                        break;
                    case 1:
                    case 2:
                        t.SelectTab("tabAB");
                        break;
                    case 3:
                    case 4:
                        t.SelectTab("tabA");
                        break;
                    case 5:
                    case 6:
                    case 7:
                        t.SelectTab("tabC");
                        break;
                    case 8:
                    case 9:
                        t.SelectTab("tabF");
                        break;
                    case 10:
                    case 11:
                        t.SelectTab("tabH");
                        break;
                    case 12:
                    case 13:
                        t.SelectTab("tabJ");
                        break;
                    case 14:
                    case 15:
                        t.SelectTab("tabL");
                        break;
                    case 16:
                    case 17:
                        t.SelectTab("tabN");
                        break;
                    case 18:
                    case 19:
                    case 20:
                        t.SelectTab("tabP");
                        break;
                    case 21:
                        t.SelectTab("tabSState");
                        break;
                    case 22:
                    case 25:
                        t.SelectTab("tabT");
                        break;

                    default:
                        break;
                }
            }
            catch { }
        }

        /// <summary>
        /// Only stores values and updates the header labels; the tab pages change only when
        /// Initialize runs next.
        /// </summary>
        public void ResetForm(int iShowRAPS, int iShowABAC, string strRecordType, DateTime dtARD, string strR2Bdate)
        {
            this.iShowRAPS = iShowRAPS;
            this.iShowABAC = iShowABAC;
            this.strRecordType = strRecordType;

            this.mdtARD = dtARD; 
            // The assessment reference date is always shown as month/day/year. The R2B date is
            // shown exactly as passed in.
            lblARD.Text = mdtARD.ToString("MM/dd/yyyy");
            lblR2B.Text = strR2Bdate;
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
            this.panelTabAA91 = new Velreto.Client.MDS.PanelTabAA9();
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
            this.tabT = new System.Windows.Forms.TabPage();
            this.panelTabS1 = new Velreto.Client.MDS.PanelTabS();
            this.tabScoring = new System.Windows.Forms.TabPage();
            this.panelTabScoring1 = new Velreto.Client.MDS.PanelTabScoring();
            this.tabValidate = new System.Windows.Forms.TabPage();
            this.panelTabValidate1 = new Velreto.Client.MDS.PanelTabValidate();
            this.tabRAPS = new System.Windows.Forms.TabPage();
            this.panelRAPS1 = new Velreto.Client.MDS.PanelRAPS();
            this.panelTabT1 = new Velreto.Client.MDS.PanelTabS();
            this.lblHeading = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblARD = new System.Windows.Forms.Label();
            this.lblR2B = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabMDSSections.SuspendLayout();
            this.tabAA9.SuspendLayout();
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
            this.tabT.SuspendLayout();
            this.tabScoring.SuspendLayout();
            this.tabValidate.SuspendLayout();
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
            this.btnNotes.Size = new System.Drawing.Size(34, 32);
            this.btnNotes.TabIndex = 9;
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
            this.tabMDSSections.Controls.Add(this.tabAA);
            this.tabMDSSections.Controls.Add(this.tabAB);
            this.tabMDSSections.Controls.Add(this.tabA);
            this.tabMDSSections.Controls.Add(this.tabC);
            this.tabMDSSections.Controls.Add(this.tabF);
            this.tabMDSSections.Controls.Add(this.tabH);
            this.tabMDSSections.Controls.Add(this.tabJ);
            this.tabMDSSections.Controls.Add(this.tabL);
            this.tabMDSSections.Controls.Add(this.tabN);
            this.tabMDSSections.Controls.Add(this.tabP);
            this.tabMDSSections.Controls.Add(this.tabSState);
            this.tabMDSSections.Controls.Add(this.tabT);
            this.tabMDSSections.Controls.Add(this.tabScoring);
            this.tabMDSSections.Controls.Add(this.tabValidate);
            this.tabMDSSections.Controls.Add(this.tabRAPS);
            this.tabMDSSections.ItemSize = new System.Drawing.Size(60, 18);
            this.tabMDSSections.Location = new System.Drawing.Point(8, 48);
            this.tabMDSSections.Size = new System.Drawing.Size(786, 552);
            this.tabMDSSections.TabIndex = 16;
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
            this.tabAA.Controls.Add(this.panelTabAA1);
            this.tabAA.Location = new System.Drawing.Point(4, 22);
            this.tabAA.Name = "tabAA";
            this.tabAA.Size = new System.Drawing.Size(778, 526);
            this.tabAA.TabIndex = 0;
            this.tabAA.Text = "AA";
            // 
            // panelTabAA1
            // 
            this.panelTabAA1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabAA1.Location = new System.Drawing.Point(0, 0);
            this.panelTabAA1.Name = "panelTabAA1";
            this.panelTabAA1.Size = new System.Drawing.Size(761, 786);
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
            this.tabAB.TabIndex = 1;
            this.tabAB.Text = "AB/AC";
            // 
            // panelTabAB1
            // 
            this.panelTabAB1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabAB1.Location = new System.Drawing.Point(0, 0);
            this.panelTabAB1.Name = "panelTabAB1";
            this.panelTabAB1.Size = new System.Drawing.Size(761, 1098);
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
            this.tabA.TabIndex = 2;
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
            this.tabC.TabIndex = 3;
            this.tabC.Text = "C/D/E";
            // 
            // panelTabC1
            // 
            this.panelTabC1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabC1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.tabF.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabF.Location = new System.Drawing.Point(4, 22);
            this.tabF.Name = "tabF";
            this.tabF.Size = new System.Drawing.Size(778, 526);
            this.tabF.TabIndex = 4;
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
            this.tabH.TabIndex = 5;
            this.tabH.Text = "H/I";
            // 
            // panelTabH1
            // 
            this.panelTabH1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabH1.Location = new System.Drawing.Point(0, 0);
            this.panelTabH1.Name = "panelTabH1";
            this.panelTabH1.Size = new System.Drawing.Size(761, 1860);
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
            this.tabJ.TabIndex = 6;
            this.tabJ.Text = "J/K";
            // 
            // panelTabJ1
            // 
            this.panelTabJ1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabJ1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.tabL.TabIndex = 7;
            this.tabL.Text = "L/M";
            // 
            // panelTabL1
            // 
            this.panelTabL1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabL1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.tabN.TabIndex = 8;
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
            this.tabP.TabIndex = 9;
            this.tabP.Text = "P/Q/R";
            // 
            // panelTabP1
            // 
            this.panelTabP1.Location = new System.Drawing.Point(0, 0);
            this.panelTabP1.Name = "panelTabP1";
            this.panelTabP1.Size = new System.Drawing.Size(760, 1810);
            this.panelTabP1.TabIndex = 0;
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
            // tabT
            // 
            this.tabT.AutoScroll = true;
            this.tabT.BackColor = System.Drawing.SystemColors.Window;
            this.tabT.Controls.Add(this.panelTabS1);
            this.tabT.Location = new System.Drawing.Point(4, 22);
            this.tabT.Name = "tabT";
            this.tabT.Size = new System.Drawing.Size(778, 526);
            this.tabT.TabIndex = 10;
            this.tabT.Text = "T/W";
            // 
            // panelTabS1
            // 
            this.panelTabS1.Location = new System.Drawing.Point(0, 0);
            this.panelTabS1.Name = "panelTabS1";
            this.panelTabS1.Size = new System.Drawing.Size(760, 1069);
            this.panelTabS1.TabIndex = 0;
            // 
            // tabScoring
            // 
            this.tabScoring.AutoScroll = true;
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
            // tabValidate
            // 
            this.tabValidate.BackColor = System.Drawing.SystemColors.Window;
            this.tabValidate.Controls.Add(this.panelTabValidate1);
            this.tabValidate.Location = new System.Drawing.Point(4, 22);
            this.tabValidate.Name = "tabValidate";
            this.tabValidate.Size = new System.Drawing.Size(778, 526);
            this.tabValidate.TabIndex = 12;
            this.tabValidate.Text = "Validation";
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
            // panelTabT1
            // 
            this.panelTabT1.Location = new System.Drawing.Point(0, 0);
            this.panelTabT1.Name = "panelTabT1";
            this.panelTabT1.Size = new System.Drawing.Size(760, 1064);
            this.panelTabT1.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading.Location = new System.Drawing.Point(0, 8);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(800, 20);
            this.lblHeading.TabIndex = 1;
            this.lblHeading.Text = "MDS - Full Assessment Form";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(656, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "ARD:";
            // 
            // lblARD
            // 
            this.lblARD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblARD.Location = new System.Drawing.Point(696, 8);
            this.lblARD.Name = "lblARD";
            this.lblARD.Size = new System.Drawing.Size(80, 16);
            this.lblARD.TabIndex = 4;
            // 
            // lblR2B
            // 
            this.lblR2B.AllowDrop = true;
            this.lblR2B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblR2B.Location = new System.Drawing.Point(696, 27);
            this.lblR2B.Name = "lblR2B";
            this.lblR2B.Size = new System.Drawing.Size(88, 16);
            this.lblR2B.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(656, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "R2B:";
            // 
            // PanelMDSFullForm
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
            this.Name = "PanelMDSFullForm";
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
            this.tabT.ResumeLayout(false);
            this.tabScoring.ResumeLayout(false);
            this.tabValidate.ResumeLayout(false);
            this.tabRAPS.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		#endregion

		#region iMDSForm Members
		/// <summary>
		/// Decides the two display flags from the stored values, initializes the base, and then
		/// adjusts the RAPS and AB/AC pages. It always returns true.
		/// </summary>
		public override	bool Initialize(int MDSID, PanelMDSMain pnlMain)
		{
			bool bShowRAPS = false, bShowABAC = false;

			if (iShowRAPS == 1)
			{
				// RAPS is shown only when the flag is 1 and the trimmed record type is none of A,
				// AM, AO, Y, YM or YO. A null strRecordType throws here.
				if (strRecordType.Trim() != "A" && strRecordType.Trim() != "AM" && strRecordType.Trim() != "AO")
					if (strRecordType.Trim() != "Y" && strRecordType.Trim() != "YM" && strRecordType.Trim() != "YO")
					{
						bShowRAPS = true;
					}
			}

			if (iShowABAC == 1)
			{
				// AB/AC follows the same rule but excludes only A, AM and AO.
				if (strRecordType.Trim() != "A" && strRecordType.Trim() != "AM" && strRecordType.Trim() != "AO")
					bShowABAC = true;
			}
			
			// The last argument is true only when neither RAPS nor AB/AC is shown.
			base.Initialize(MDSID, pnlMain, true, !(bShowABAC || bShowRAPS));

			// The base initialization runs before any page is added or removed, with its last
			// argument computed from both flags.
			if (bShowRAPS)
			{
                // The Contains checks make these add and remove steps safe to repeat when the form
                // is reused for another record.
                if (tabMDSSections.TabPages.Contains(tabRAPS)) tabMDSSections.TabPages.Remove(tabRAPS);
                ((iMDSTab)tabAA.Controls[0]).Initialize(MDSID);
				// Selecting tabAA here follows the explicit Initialize call above.
				tabMDSSections.SelectedTab = tabAA;
			}
			else if (!tabMDSSections.TabPages.Contains(tabRAPS))
			{
				tabMDSSections.TabPages.Add(tabRAPS);
			}

			if (bShowABAC)
			{
                if (tabMDSSections.TabPages.Contains(tabAB)) tabMDSSections.TabPages.Remove(tabAB);
                // When the RAPS branch has already initialized and selected tabAA, this test skips
                // a second initialization. For example, with both flags true the first panel is
                // initialized only once.
                if (tabMDSSections.SelectedTab != tabAA)
                {
                    ((iMDSTab)tabAA.Controls[0]).Initialize(MDSID);
                    tabMDSSections.SelectedTab = tabAA;
                }
            }
			else if (!tabMDSSections.TabPages.Contains(tabAB))
			{
				// Index 2 puts AB/AC back after tabAA9 and tabAA, where the designer placed it.
				// This assumes both of those pages are still in the collection.
				tabMDSSections.TabPages.Insert(2, tabAB);
			}

			return true;
		}
		
		
		#endregion

		#region Event Handlers

		private void btnMain_Click(object sender, System.EventArgs e)
		{
            this.ReturnToMDSMain();
		}

		/// <summary>
		/// Runs on every tab change and reinitializes the new page's panel, so each switch loads
		/// that section's data again.
		/// </summary>
		private void OnSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Setting SelectedIndex below raises this event again; bBack makes that nested call do
			// nothing, so it neither asks about discarding again nor reinitializes the tab.
			if (!bBack)
			{
				if (CheckEditMode())
				{
                    if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        //reset the tab index back to what it was.
                        bBack = true;
                        // Puts the user back on the tab they were editing. iTabIndex is updated
                        // only after a change is accepted.
                        tabMDSSections.SelectedIndex = iTabIndex;
                        bBack = false;

                        return;
                    }
				}

				// iTabIndex records the accepted tab, which becomes the page to return to if the
				// next change is refused.
				iTabIndex = tabMDSSections.SelectedIndex;
				((iMDSTab)tabMDSSections.TabPages[iTabIndex].Controls[0]).Initialize(MDSID);
			}
		}

		/// <summary>
		/// Queries the service once for all visited flags and updates every tab caption; the sender
		/// also determines which header date is refreshed.
		/// </summary>
		public override void TabVisited(object sender, System.EventArgs e)
		{
			dsVisited = wsMDS.GetMDSFullFormVisited(	this.MDSID, 
				((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey() 
				);

			// The loop uses TabCount, so only pages currently in the collection are examined.
			for (int i=0 ; i < tabMDSSections.TabCount ; i++)
			{
				// A null column for a tab means the tab is unvisited, and its caption gets a
				// leading "*". Only row 0 of table "MDS" is read. Every tab page needs a matching
				// VisitedName column.
				if (dsVisited.Tables["MDS"].Rows[0][((iMDSTab)tabMDSSections.TabPages[i].Controls[0]).VisitedName] == DBNull.Value)
				{
					// The prefix check keeps repeated calls from stacking asterisks, for example
					// "AA" becomes "*AA", and stays "*AA", not "**AA". An empty caption would make
					// Substring throw.
					if (tabMDSSections.TabPages[i].Text.Substring(0,1) != "*")
					{
						tabMDSSections.TabPages[i].Text = "*" + tabMDSSections.TabPages[i].Text;
					}
				}
				else
				{
					if (tabMDSSections.TabPages[i].Text.Substring(0,1) == "*")
					{
						tabMDSSections.TabPages[i].Text = tabMDSSections.TabPages[i].Text.Substring(1);
					}
				}
			}

            // Only PanelTabA and PanelTabP raise this with their own date pickers. For any other
            // sender the cast throws and the label keeps its value.
            try
            {
                lblARD.Text = ((PanelTabA)sender).dtpReferenceDate.Text;
            }
            catch
            {
                /*ignore, not tab A 'call'*/
            }

            try
            {
                lblR2B.Text = ((PanelTabP)sender).dtpR2B.Text;
            }
            catch
            {
                /*ignore, not tab P 'call'*/
            }
		}
		#endregion

        private void btnNotes_Click(object sender, EventArgs e)
        {
            // The dialog is shown modally, centred on and owned by the parent form.
            Velreto.Client.CarePlan.frmComments comments = new Velreto.Client.CarePlan.frmComments();

            // An access check result of 2 gives the notes dialog limited access; any other result
            // gives full access.
            int iFullAccess = (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Entry", "Progress Note", 0, false) == (int)AccessLevel.READ_WRITE ? 0 : 1);

            comments.Initialize(1, ((ClientContext)Cache.GetCacheObject("ClientContext")), (iFullAccess == 1));
            comments.StartPosition = FormStartPosition.CenterParent;
            comments.ShowDialog(this.ParentForm);
        }

        /// <summary>
        /// Delegates to the base class's comparison view.
        /// </summary>
        private void btnCompare_Click(object sender, EventArgs e)
        {
            this.ShowMDSCompare();
        }
	}
}
