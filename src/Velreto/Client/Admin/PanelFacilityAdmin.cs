/*
 * Hosts facility administration panels, one per tab, and shows each tab only to users with full
 * edit rights on it. Initialize removes the tabs the user may not edit and hides the control when
 * none are left. It then checks the overall "Facility Administration" right and initializes the
 * first remaining panel. When the user changes tabs, OnSelectedIndexChanged asks before dropping
 * unsaved edits on the tab being left, and either restores that tab or initializes the new one.
 * iTabIndex and bBack carry the accepted tab and the restore-in-progress flag between these calls,
 * and CheckEditMode reads the same iTabIndex.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Each tab page holds one panel as its first child, and the methods below reach that panel
	/// through Controls[0].
	/// </summary>
	public class PanelFacilityAdmin : Velreto.Client.Common.CustomUserControl
	{
		private System.Windows.Forms.TabControl tabMain;
		private PanelFacilityInformation pnlFacilityInformation;
		private PanelMedicareBilling pnlMedicareBilling;
		private PanelMedicaidBilling pnlMedicaidBilling;
		private PanelMDS pnlMDS;
		private PanelPRI pnlPRI;
		private PanelResidentFund pnlResidentFund;
		private PanelPRIAssessor pnlPRIAssessor;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TabPage tabDemographics;
		private System.Windows.Forms.TabPage tabFundCodes;
		private System.Windows.Forms.TabPage tabFundLimits;
		private System.Windows.Forms.TabPage tabMedicare;
		private System.Windows.Forms.TabPage tabMedicaid;
		private System.Windows.Forms.TabPage tabPRI;
		private System.Windows.Forms.TabPage tabResidentFund;
		private System.Windows.Forms.TabPage tabMDS;
		private PanelFundCodes pnlFundCodes;
		private PanelAgencyContact pnlAgencyContact;
		private PanelFundLimits pnlFundLimits;
		private System.Windows.Forms.TabPage tabPrivate;
		private System.Windows.Forms.TabPage tabPrintBills;
		private PanelPrintBills pnlPrintBills;
		private PanelPrivate pnlPrivate;
		/// <summary>
		/// Index of the tab last accepted as current. It starts at 0, matching the first tab that
		/// Initialize selects.
		/// </summary>
		private int iTabIndex = 0;
		private System.Windows.Forms.TabPage tabMDSRAPS;
		private PanelMDSRAPS pnlMDSRAPS;
		private System.Windows.Forms.TabPage tabLC;
		private Velreto.Client.Admin.PanelLevelOfCare panelLevelOfCare1;
        private System.Windows.Forms.TabPage tabGroupAttendance;
        private PanelGroupAttendanceAdmin panelGroupAttendanceAdmin1;
        private System.Windows.Forms.TabPage tabSystemSetupFacilityContacts;
        private PanelSystemSetupFacilityContacts pnlSystemSetupFacilityContacts;
        private System.Windows.Forms.TabPage tabPRIAssessor;
        private System.Windows.Forms.TabPage tabMenu;
        private PanelFacilityAdminCensus pnlCensus;
        private System.Windows.Forms.TabPage tabCPAdmin;
        private PanelCPAdmin pnlCPAdmin;
        private System.Windows.Forms.TabPage tabCounties;
        private PanelFacilityCounties panelFacilityCounties1;
        private System.Windows.Forms.TabPage tabReport;
        private PanelReport panelReport1;
        private System.Windows.Forms.TabPage tabBilling;
        private PanelAutoBill panelAutoBill1;
        private System.Windows.Forms.TabPage tabCollections;
        private PanelCollections panelCollections1;
        private System.Windows.Forms.TabPage tabHardClose;
        private PanelHardClose panelHardClose1;
        /// <summary>
        /// True only while this control restores the old tab, so the restore does not trigger
        /// another prompt.
        /// </summary>
        private bool bBack = false;

		public PanelFacilityAdmin()
		{
			// Only builds the controls, so every tab is present until Initialize filters them by
			// rights.
			InitializeComponent();
		}

		/// <summary> Clean up any resources being used.</summary>
		protected override void Dispose( bool disposing )
		{
			// With disposing false, as on the finalizer path, the components container is left
			// alone and only the base class cleans up.
			if( disposing && components != null )
			{
				components.Dispose();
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
			this.tabMain = new System.Windows.Forms.TabControl();
			this.tabDemographics = new System.Windows.Forms.TabPage();
			this.pnlFacilityInformation = new Velreto.Client.Admin.PanelFacilityInformation();
			this.tabMDS = new System.Windows.Forms.TabPage();
			this.pnlMDS = new Velreto.Client.Admin.PanelMDS();
			this.tabPrivate = new System.Windows.Forms.TabPage();
			this.pnlPrivate = new Velreto.Client.Admin.PanelPrivate();
			this.tabResidentFund = new System.Windows.Forms.TabPage();
			this.pnlResidentFund = new Velreto.Client.Admin.PanelResidentFund();
			this.tabMenu = new System.Windows.Forms.TabPage();
            this.pnlCensus = new Velreto.Client.Admin.PanelFacilityAdminCensus();
			this.tabMDSRAPS = new System.Windows.Forms.TabPage();
			this.pnlMDSRAPS = new Velreto.Client.Admin.PanelMDSRAPS();
			this.tabPRI = new System.Windows.Forms.TabPage();
			this.pnlPRI = new Velreto.Client.Admin.PanelPRI();
			this.tabMedicaid = new System.Windows.Forms.TabPage();
			this.pnlMedicaidBilling = new Velreto.Client.Admin.PanelMedicaidBilling();
			this.tabSystemSetupFacilityContacts = new System.Windows.Forms.TabPage();
			this.pnlSystemSetupFacilityContacts = new Velreto.Client.Admin.PanelSystemSetupFacilityContacts();
			this.tabCPAdmin = new System.Windows.Forms.TabPage();
			this.pnlCPAdmin = new Velreto.Client.Admin.PanelCPAdmin();
			this.tabFundCodes = new System.Windows.Forms.TabPage();
			this.pnlFundCodes = new Velreto.Client.Admin.PanelFundCodes();
			this.tabLC = new System.Windows.Forms.TabPage();
			this.panelLevelOfCare1 = new Velreto.Client.Admin.PanelLevelOfCare();
			this.tabFundLimits = new System.Windows.Forms.TabPage();
			this.pnlFundLimits = new Velreto.Client.Admin.PanelFundLimits();
			this.tabMedicare = new System.Windows.Forms.TabPage();
			this.pnlMedicareBilling = new Velreto.Client.Admin.PanelMedicareBilling();
			this.tabPRIAssessor = new System.Windows.Forms.TabPage();
			this.pnlPRIAssessor = new Velreto.Client.Admin.PanelPRIAssessor();
			this.tabGroupAttendance = new System.Windows.Forms.TabPage();
			this.panelGroupAttendanceAdmin1 = new Velreto.Client.Admin.PanelGroupAttendanceAdmin();
			this.tabPrintBills = new System.Windows.Forms.TabPage();
			this.pnlPrintBills = new Velreto.Client.Admin.PanelPrintBills();
			this.tabCounties = new System.Windows.Forms.TabPage();
			this.panelFacilityCounties1 = new Velreto.Client.Admin.PanelFacilityCounties();
			this.tabReport = new System.Windows.Forms.TabPage();
			this.panelReport1 = new Velreto.Client.Admin.PanelReport();
			this.tabBilling = new System.Windows.Forms.TabPage();
			this.panelAutoBill1 = new Velreto.Client.Admin.PanelAutoBill();
			this.tabCollections = new System.Windows.Forms.TabPage();
			this.panelCollections1 = new Velreto.Client.Admin.PanelCollections();
			this.tabHardClose = new System.Windows.Forms.TabPage();
			this.panelHardClose1 = new Velreto.Client.Admin.PanelHardClose();
			this.pnlAgencyContact = new Velreto.Client.Admin.PanelAgencyContact();
			this.tabMain.SuspendLayout();
			this.tabDemographics.SuspendLayout();
			this.tabMDS.SuspendLayout();
			this.tabPrivate.SuspendLayout();
			this.tabResidentFund.SuspendLayout();
			this.tabMenu.SuspendLayout();
			this.tabMDSRAPS.SuspendLayout();
			this.tabPRI.SuspendLayout();
			this.tabMedicaid.SuspendLayout();
			this.tabSystemSetupFacilityContacts.SuspendLayout();
			this.tabCPAdmin.SuspendLayout();
			this.tabFundCodes.SuspendLayout();
			this.tabLC.SuspendLayout();
			this.tabFundLimits.SuspendLayout();
			this.tabMedicare.SuspendLayout();
			this.tabPRIAssessor.SuspendLayout();
			this.tabGroupAttendance.SuspendLayout();
			this.tabPrintBills.SuspendLayout();
			this.tabCounties.SuspendLayout();
			this.tabReport.SuspendLayout();
			this.tabBilling.SuspendLayout();
			this.tabCollections.SuspendLayout();
			this.tabHardClose.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabMain
			// 
			this.tabMain.AccessibleName = "";
			this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabMain.Controls.Add(this.tabDemographics);
			this.tabMain.Controls.Add(this.tabMDS);
			this.tabMain.Controls.Add(this.tabPrivate);
			this.tabMain.Controls.Add(this.tabResidentFund);
			this.tabMain.Controls.Add(this.tabMenu);
			this.tabMain.Controls.Add(this.tabMDSRAPS);
			this.tabMain.Controls.Add(this.tabPRI);
			this.tabMain.Controls.Add(this.tabMedicaid);
			this.tabMain.Controls.Add(this.tabSystemSetupFacilityContacts);
			this.tabMain.Controls.Add(this.tabCPAdmin);
			this.tabMain.Controls.Add(this.tabFundCodes);
			this.tabMain.Controls.Add(this.tabLC);
			this.tabMain.Controls.Add(this.tabFundLimits);
			this.tabMain.Controls.Add(this.tabMedicare);
			this.tabMain.Controls.Add(this.tabPRIAssessor);
			this.tabMain.Controls.Add(this.tabGroupAttendance);
			this.tabMain.Controls.Add(this.tabPrintBills);
			this.tabMain.Controls.Add(this.tabCounties);
			this.tabMain.Controls.Add(this.tabReport);
			this.tabMain.Controls.Add(this.tabBilling);
			this.tabMain.Controls.Add(this.tabCollections);
			this.tabMain.Controls.Add(this.tabHardClose);
			this.tabMain.Location = new System.Drawing.Point(0, 0);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(800, 600);
			this.tabMain.TabIndex = 0;
			this.tabMain.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
			// 
			// tabDemographics
			// 
			this.tabDemographics.AccessibleName = "Facility Information Administration";
			this.tabDemographics.Controls.Add(this.pnlFacilityInformation);
			this.tabDemographics.Location = new System.Drawing.Point(4, 22);
			this.tabDemographics.Name = "tabDemographics";
			this.tabDemographics.Size = new System.Drawing.Size(792, 574);
			this.tabDemographics.TabIndex = 0;
			this.tabDemographics.Text = "Facility";
			this.tabDemographics.UseVisualStyleBackColor = true;
			// 
			// pnlFacilityInformation
			// 
			this.pnlFacilityInformation.AccessibleName = "Facility Information Administration";
			this.pnlFacilityInformation.BackColor = System.Drawing.SystemColors.Window;
			this.pnlFacilityInformation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFacilityInformation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlFacilityInformation.Location = new System.Drawing.Point(0, 0);
			this.pnlFacilityInformation.Name = "pnlFacilityInformation";
			this.pnlFacilityInformation.Size = new System.Drawing.Size(792, 574);
			this.pnlFacilityInformation.TabIndex = 0;
			// 
			// tabMDS
			// 
			this.tabMDS.AccessibleName = "MDS Administration";
			this.tabMDS.Controls.Add(this.pnlMDS);
			this.tabMDS.Location = new System.Drawing.Point(4, 22);
			this.tabMDS.Name = "tabMDS";
			this.tabMDS.Size = new System.Drawing.Size(792, 574);
			this.tabMDS.TabIndex = 4;
			this.tabMDS.Text = "MDS";
			this.tabMDS.UseVisualStyleBackColor = true;
			// 
			// pnlMDS
			// 
			this.pnlMDS.AccessibleName = "MDS Administration";
			this.pnlMDS.BackColor = System.Drawing.SystemColors.Window;
			this.pnlMDS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMDS.Location = new System.Drawing.Point(0, 0);
			this.pnlMDS.Name = "pnlMDS";
			this.pnlMDS.Size = new System.Drawing.Size(792, 574);
			this.pnlMDS.TabIndex = 0;
			// 
			// tabPrivate
			// 
			this.tabPrivate.AccessibleName = "Private Bill Administration";
			this.tabPrivate.Controls.Add(this.pnlPrivate);
			this.tabPrivate.Location = new System.Drawing.Point(4, 22);
			this.tabPrivate.Name = "tabPrivate";
			this.tabPrivate.Size = new System.Drawing.Size(792, 574);
			this.tabPrivate.TabIndex = 11;
			this.tabPrivate.Text = "Private";
			this.tabPrivate.UseVisualStyleBackColor = true;
			// 
			// pnlPrivate
			// 
			this.pnlPrivate.AccessibleName = "Private Bill Administration";
			this.pnlPrivate.BackColor = System.Drawing.SystemColors.Window;
			this.pnlPrivate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlPrivate.Location = new System.Drawing.Point(0, 0);
			this.pnlPrivate.Name = "pnlPrivate";
			this.pnlPrivate.Size = new System.Drawing.Size(792, 574);
			this.pnlPrivate.TabIndex = 0;
			// 
			// tabResidentFund
			// 
			this.tabResidentFund.AccessibleName = "Resident Fund Administration";
			this.tabResidentFund.Controls.Add(this.pnlResidentFund);
			this.tabResidentFund.Location = new System.Drawing.Point(4, 22);
			this.tabResidentFund.Name = "tabResidentFund";
			this.tabResidentFund.Size = new System.Drawing.Size(792, 574);
			this.tabResidentFund.TabIndex = 7;
			this.tabResidentFund.Text = "Resident Fund";
			this.tabResidentFund.UseVisualStyleBackColor = true;
			// 
			// pnlResidentFund
			// 
			this.pnlResidentFund.AccessibleName = "Resident Fund Administration";
			this.pnlResidentFund.BackColor = System.Drawing.SystemColors.Window;
			this.pnlResidentFund.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlResidentFund.Location = new System.Drawing.Point(0, 0);
			this.pnlResidentFund.Name = "pnlResidentFund";
			this.pnlResidentFund.Size = new System.Drawing.Size(792, 574);
			this.pnlResidentFund.TabIndex = 0;
			// 
			// tabMenu
			// 
			this.tabMenu.AccessibleName = "Census Administration";
			this.tabMenu.Controls.Add(this.pnlCensus);
			this.tabMenu.Location = new System.Drawing.Point(4, 22);
			this.tabMenu.Name = "tabMenu";
			this.tabMenu.Size = new System.Drawing.Size(792, 574);
			this.tabMenu.TabIndex = 18;
			this.tabMenu.Text = "Misc";
			this.tabMenu.UseVisualStyleBackColor = true;
			// 
			// pnlCensus
			// 
			this.pnlCensus.AccessibleName = "Census Administration";
			this.pnlCensus.BackColor = System.Drawing.SystemColors.Window;
			this.pnlCensus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlCensus.Location = new System.Drawing.Point(0, 0);
			this.pnlCensus.Name = "pnlCensus";
			this.pnlCensus.Size = new System.Drawing.Size(792, 574);
			this.pnlCensus.TabIndex = 0;
			// 
			// tabMDSRAPS
			// 
			this.tabMDSRAPS.AccessibleName = "MDS RAPS Administration";
			this.tabMDSRAPS.Controls.Add(this.pnlMDSRAPS);
			this.tabMDSRAPS.Location = new System.Drawing.Point(4, 22);
			this.tabMDSRAPS.Name = "tabMDSRAPS";
			this.tabMDSRAPS.Size = new System.Drawing.Size(792, 574);
			this.tabMDSRAPS.TabIndex = 13;
			this.tabMDSRAPS.Text = "MDS RAPS";
			this.tabMDSRAPS.UseVisualStyleBackColor = true;
			// 
			// pnlMDSRAPS
			// 
			this.pnlMDSRAPS.AccessibleName = "MDS RAPS Administration";
			this.pnlMDSRAPS.BackColor = System.Drawing.SystemColors.Window;
			this.pnlMDSRAPS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMDSRAPS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlMDSRAPS.Location = new System.Drawing.Point(0, 0);
			this.pnlMDSRAPS.Name = "pnlMDSRAPS";
			this.pnlMDSRAPS.Size = new System.Drawing.Size(792, 574);
			this.pnlMDSRAPS.TabIndex = 0;
			// 
			// tabPRI
			// 
			this.tabPRI.AccessibleName = "PRI Administration";
			this.tabPRI.Controls.Add(this.pnlPRI);
			this.tabPRI.Location = new System.Drawing.Point(4, 22);
			this.tabPRI.Name = "tabPRI";
			this.tabPRI.Size = new System.Drawing.Size(792, 574);
			this.tabPRI.TabIndex = 5;
			this.tabPRI.Text = "PRI";
			this.tabPRI.UseVisualStyleBackColor = true;
			// 
			// pnlPRI
			// 
			this.pnlPRI.AccessibleName = "PRI Administration";
			this.pnlPRI.BackColor = System.Drawing.SystemColors.Window;
			this.pnlPRI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlPRI.Location = new System.Drawing.Point(0, 0);
			this.pnlPRI.Name = "pnlPRI";
			this.pnlPRI.Size = new System.Drawing.Size(792, 574);
			this.pnlPRI.TabIndex = 0;
			// 
			// tabMedicaid
			// 
			this.tabMedicaid.AccessibleName = "Medicaid Administration";
			this.tabMedicaid.Controls.Add(this.pnlMedicaidBilling);
			this.tabMedicaid.Location = new System.Drawing.Point(4, 22);
			this.tabMedicaid.Name = "tabMedicaid";
			this.tabMedicaid.Size = new System.Drawing.Size(792, 574);
			this.tabMedicaid.TabIndex = 2;
			this.tabMedicaid.Text = "Medicaid";
			this.tabMedicaid.UseVisualStyleBackColor = true;
			// 
			// pnlMedicaidBilling
			// 
			this.pnlMedicaidBilling.AccessibleName = "Medicaid Administration";
			this.pnlMedicaidBilling.BackColor = System.Drawing.SystemColors.Window;
			this.pnlMedicaidBilling.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMedicaidBilling.Location = new System.Drawing.Point(0, 0);
			this.pnlMedicaidBilling.Name = "pnlMedicaidBilling";
			this.pnlMedicaidBilling.Size = new System.Drawing.Size(792, 574);
			this.pnlMedicaidBilling.TabIndex = 0;
			// 
			// tabSystemSetupFacilityContacts
			// 
			this.tabSystemSetupFacilityContacts.AccessibleName = "SystemSetup FacilityContact";
			this.tabSystemSetupFacilityContacts.Controls.Add(this.pnlSystemSetupFacilityContacts);
			this.tabSystemSetupFacilityContacts.Location = new System.Drawing.Point(4, 22);
			this.tabSystemSetupFacilityContacts.Name = "tabSystemSetupFacilityContacts";
			this.tabSystemSetupFacilityContacts.Size = new System.Drawing.Size(792, 574);
			this.tabSystemSetupFacilityContacts.TabIndex = 16;
			this.tabSystemSetupFacilityContacts.Text = "Facility Contacts";
			this.tabSystemSetupFacilityContacts.UseVisualStyleBackColor = true;
			// 
			// pnlSystemSetupFacilityContacts
			// 
			this.pnlSystemSetupFacilityContacts.AccessibleName = "SystemSetup FacilityContact";
			this.pnlSystemSetupFacilityContacts.BackColor = System.Drawing.SystemColors.Window;
			this.pnlSystemSetupFacilityContacts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSystemSetupFacilityContacts.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.pnlSystemSetupFacilityContacts.Location = new System.Drawing.Point(0, 0);
			this.pnlSystemSetupFacilityContacts.Name = "pnlSystemSetupFacilityContacts";
			this.pnlSystemSetupFacilityContacts.Size = new System.Drawing.Size(792, 574);
			this.pnlSystemSetupFacilityContacts.TabIndex = 0;
			// 
			// tabCPAdmin
			// 
			this.tabCPAdmin.AccessibleName = "Careplan Administration";
			this.tabCPAdmin.Controls.Add(this.pnlCPAdmin);
			this.tabCPAdmin.Location = new System.Drawing.Point(4, 22);
			this.tabCPAdmin.Name = "tabCPAdmin";
			this.tabCPAdmin.Size = new System.Drawing.Size(792, 574);
			this.tabCPAdmin.TabIndex = 19;
			this.tabCPAdmin.Text = "Careplan";
			this.tabCPAdmin.UseVisualStyleBackColor = true;
			// 
			// pnlCPAdmin
			// 
			this.pnlCPAdmin.AccessibleName = "Careplan Administration";
			this.pnlCPAdmin.BackColor = System.Drawing.SystemColors.Window;
			this.pnlCPAdmin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlCPAdmin.Location = new System.Drawing.Point(0, 0);
			this.pnlCPAdmin.Name = "pnlCPAdmin";
			this.pnlCPAdmin.Size = new System.Drawing.Size(792, 574);
			this.pnlCPAdmin.TabIndex = 0;
			// 
			// tabFundCodes
			// 
			this.tabFundCodes.AccessibleName = "Fund Code Administration";
			this.tabFundCodes.Controls.Add(this.pnlFundCodes);
			this.tabFundCodes.Location = new System.Drawing.Point(4, 22);
			this.tabFundCodes.Name = "tabFundCodes";
			this.tabFundCodes.Size = new System.Drawing.Size(792, 574);
			this.tabFundCodes.TabIndex = 8;
			this.tabFundCodes.Text = "Fund Codes";
			this.tabFundCodes.UseVisualStyleBackColor = true;
			// 
			// pnlFundCodes
			// 
			this.pnlFundCodes.AccessibleName = "Fund Code Administration";
			this.pnlFundCodes.BackColor = System.Drawing.SystemColors.Window;
			this.pnlFundCodes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFundCodes.Location = new System.Drawing.Point(0, 0);
			this.pnlFundCodes.Name = "pnlFundCodes";
			this.pnlFundCodes.Size = new System.Drawing.Size(792, 574);
			this.pnlFundCodes.TabIndex = 0;
			// 
			// tabLC
			// 
			this.tabLC.AccessibleName = "Level Of Care Administration";
			this.tabLC.Controls.Add(this.panelLevelOfCare1);
			this.tabLC.Location = new System.Drawing.Point(4, 22);
			this.tabLC.Name = "tabLC";
			this.tabLC.Size = new System.Drawing.Size(792, 574);
			this.tabLC.TabIndex = 14;
			this.tabLC.Text = "Level Of Care";
			this.tabLC.UseVisualStyleBackColor = true;
			// 
			// panelLevelOfCare1
			// 
			this.panelLevelOfCare1.AccessibleName = "Level Of Care Administration";
			this.panelLevelOfCare1.BackColor = System.Drawing.SystemColors.Window;
			this.panelLevelOfCare1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLevelOfCare1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelLevelOfCare1.Location = new System.Drawing.Point(0, 0);
			this.panelLevelOfCare1.Name = "panelLevelOfCare1";
			this.panelLevelOfCare1.Size = new System.Drawing.Size(792, 574);
			this.panelLevelOfCare1.TabIndex = 0;
			// 
			// tabFundLimits
			// 
			this.tabFundLimits.AccessibleName = "Fund Limit Administration";
			this.tabFundLimits.Controls.Add(this.pnlFundLimits);
			this.tabFundLimits.Location = new System.Drawing.Point(4, 22);
			this.tabFundLimits.Name = "tabFundLimits";
			this.tabFundLimits.Size = new System.Drawing.Size(792, 574);
			this.tabFundLimits.TabIndex = 9;
			this.tabFundLimits.Text = "Fund Limits";
			this.tabFundLimits.UseVisualStyleBackColor = true;
			// 
			// pnlFundLimits
			// 
			this.pnlFundLimits.AccessibleName = "Fund Limit Administration";
			this.pnlFundLimits.BackColor = System.Drawing.SystemColors.Window;
			this.pnlFundLimits.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFundLimits.Location = new System.Drawing.Point(0, 0);
			this.pnlFundLimits.Name = "pnlFundLimits";
			this.pnlFundLimits.Size = new System.Drawing.Size(792, 574);
			this.pnlFundLimits.TabIndex = 0;
			// 
			// tabMedicare
			// 
			this.tabMedicare.AccessibleName = "Medicare Administration";
			this.tabMedicare.Controls.Add(this.pnlMedicareBilling);
			this.tabMedicare.Location = new System.Drawing.Point(4, 22);
			this.tabMedicare.Name = "tabMedicare";
			this.tabMedicare.Size = new System.Drawing.Size(792, 574);
			this.tabMedicare.TabIndex = 1;
			this.tabMedicare.Text = "Medicare";
			this.tabMedicare.UseVisualStyleBackColor = true;
			// 
			// pnlMedicareBilling
			// 
			this.pnlMedicareBilling.AccessibleName = "Medicare Administration";
			this.pnlMedicareBilling.BackColor = System.Drawing.SystemColors.Window;
			this.pnlMedicareBilling.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMedicareBilling.Location = new System.Drawing.Point(0, 0);
			this.pnlMedicareBilling.Name = "pnlMedicareBilling";
			this.pnlMedicareBilling.Size = new System.Drawing.Size(792, 574);
			this.pnlMedicareBilling.TabIndex = 0;
			// 
			// tabPRIAssessor
			// 
			this.tabPRIAssessor.AccessibleName = "PRI Assessor Administration";
			this.tabPRIAssessor.Controls.Add(this.pnlPRIAssessor);
			this.tabPRIAssessor.Location = new System.Drawing.Point(4, 22);
			this.tabPRIAssessor.Name = "tabPRIAssessor";
			this.tabPRIAssessor.Size = new System.Drawing.Size(792, 574);
			this.tabPRIAssessor.TabIndex = 17;
			this.tabPRIAssessor.Text = "PRI Assessor";
			this.tabPRIAssessor.UseVisualStyleBackColor = true;
			// 
			// pnlPRIAssessor
			// 
			this.pnlPRIAssessor.AccessibleName = "PRI Administration";
			this.pnlPRIAssessor.BackColor = System.Drawing.SystemColors.Window;
			this.pnlPRIAssessor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlPRIAssessor.Location = new System.Drawing.Point(0, 0);
			this.pnlPRIAssessor.Name = "pnlPRIAssessor";
			this.pnlPRIAssessor.Size = new System.Drawing.Size(792, 574);
			this.pnlPRIAssessor.TabIndex = 0;
			// 
			// tabGroupAttendance
			// 
			this.tabGroupAttendance.AccessibleName = "Group Attendance Administration";
			this.tabGroupAttendance.Controls.Add(this.panelGroupAttendanceAdmin1);
			this.tabGroupAttendance.Location = new System.Drawing.Point(4, 22);
			this.tabGroupAttendance.Name = "tabGroupAttendance";
			this.tabGroupAttendance.Size = new System.Drawing.Size(792, 574);
			this.tabGroupAttendance.TabIndex = 15;
			this.tabGroupAttendance.Text = "Group Attendance";
			this.tabGroupAttendance.UseVisualStyleBackColor = true;
			// 
			// panelGroupAttendanceAdmin1
			// 
			this.panelGroupAttendanceAdmin1.AccessibleName = "Group Attendance Administration";
			this.panelGroupAttendanceAdmin1.BackColor = System.Drawing.SystemColors.Window;
			this.panelGroupAttendanceAdmin1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGroupAttendanceAdmin1.Location = new System.Drawing.Point(0, 0);
			this.panelGroupAttendanceAdmin1.Name = "panelGroupAttendanceAdmin1";
			this.panelGroupAttendanceAdmin1.Size = new System.Drawing.Size(792, 574);
			this.panelGroupAttendanceAdmin1.TabIndex = 0;
			// 
			// tabPrintBills
			// 
			this.tabPrintBills.AccessibleName = "Private Bill Override Administration";
			this.tabPrintBills.Controls.Add(this.pnlPrintBills);
			this.tabPrintBills.Location = new System.Drawing.Point(4, 22);
			this.tabPrintBills.Name = "tabPrintBills";
			this.tabPrintBills.Size = new System.Drawing.Size(792, 574);
			this.tabPrintBills.TabIndex = 12;
			this.tabPrintBills.Text = "Print Private Bills";
			this.tabPrintBills.UseVisualStyleBackColor = true;
			// 
			// pnlPrintBills
			// 
			this.pnlPrintBills.AccessibleName = "Private Bill Override Administration";
			this.pnlPrintBills.BackColor = System.Drawing.SystemColors.Window;
			this.pnlPrintBills.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlPrintBills.Location = new System.Drawing.Point(0, 0);
			this.pnlPrintBills.Name = "pnlPrintBills";
			this.pnlPrintBills.Size = new System.Drawing.Size(792, 574);
			this.pnlPrintBills.TabIndex = 0;
			// 
			// tabCounties
			// 
			this.tabCounties.AccessibleName = "County Administration";
			this.tabCounties.Controls.Add(this.panelFacilityCounties1);
			this.tabCounties.Location = new System.Drawing.Point(4, 22);
			this.tabCounties.Name = "tabCounties";
			this.tabCounties.Size = new System.Drawing.Size(792, 574);
			this.tabCounties.TabIndex = 20;
			this.tabCounties.Text = "Counties";
			this.tabCounties.UseVisualStyleBackColor = true;
			// 
			// panelFacilityCounties1
			// 
			this.panelFacilityCounties1.AccessibleName = "County Administration";
			this.panelFacilityCounties1.BackColor = System.Drawing.SystemColors.Window;
			this.panelFacilityCounties1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelFacilityCounties1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelFacilityCounties1.Location = new System.Drawing.Point(0, 0);
			this.panelFacilityCounties1.Name = "panelFacilityCounties1";
			this.panelFacilityCounties1.Size = new System.Drawing.Size(792, 574);
			this.panelFacilityCounties1.TabIndex = 0;
			// 
			// tabReport
			// 
			this.tabReport.AccessibleName = "Billing Reports";
			this.tabReport.Controls.Add(this.panelReport1);
			this.tabReport.Location = new System.Drawing.Point(4, 22);
			this.tabReport.Name = "tabReport";
			this.tabReport.Size = new System.Drawing.Size(792, 574);
			this.tabReport.TabIndex = 21;
			this.tabReport.Text = "Reporting";
			this.tabReport.UseVisualStyleBackColor = true;
			// 
			// panelReport1
			// 
			this.panelReport1.AccessibleName = "Billing Reports";
			this.panelReport1.Location = new System.Drawing.Point(4, 0);
			this.panelReport1.Name = "panelReport1";
			this.panelReport1.Size = new System.Drawing.Size(785, 560);
			this.panelReport1.TabIndex = 0;
			// 
			// tabBilling
			// 
			this.tabBilling.AccessibleName = "Billing Administration";
			this.tabBilling.Controls.Add(this.panelAutoBill1);
			this.tabBilling.Location = new System.Drawing.Point(4, 22);
			this.tabBilling.Name = "tabBilling";
			this.tabBilling.Size = new System.Drawing.Size(792, 574);
			this.tabBilling.TabIndex = 22;
			this.tabBilling.Text = "Auto Adjustments";
			this.tabBilling.UseVisualStyleBackColor = true;
			// 
			// panelAutoBill1
			// 
			this.panelAutoBill1.AccessibleName = "Billing Reports";
			this.panelAutoBill1.Location = new System.Drawing.Point(0, 0);
			this.panelAutoBill1.Name = "panelAutoBill1";
			this.panelAutoBill1.Size = new System.Drawing.Size(792, 574);
			this.panelAutoBill1.TabIndex = 0;
			// 
			// tabCollections
			// 
			this.tabCollections.AccessibleName = "Collections";
			this.tabCollections.Controls.Add(this.panelCollections1);
			this.tabCollections.Location = new System.Drawing.Point(4, 22);
			this.tabCollections.Name = "tabCollections";
			this.tabCollections.Size = new System.Drawing.Size(792, 574);
			this.tabCollections.TabIndex = 23;
			this.tabCollections.Text = "Collections";
			this.tabCollections.UseVisualStyleBackColor = true;
			// 
			// panelCollections1
			// 
			this.panelCollections1.AccessibleName = "Billing Administration";
			this.panelCollections1.Location = new System.Drawing.Point(0, 0);
			this.panelCollections1.Name = "panelCollections1";
			this.panelCollections1.Size = new System.Drawing.Size(795, 560);
			this.panelCollections1.TabIndex = 0;
			// 
			// tabHardClose
			// 
			this.tabHardClose.AccessibleName = "Accounting Admin";
			this.tabHardClose.Controls.Add(this.panelHardClose1);
			this.tabHardClose.Location = new System.Drawing.Point(4, 22);
			this.tabHardClose.Name = "tabHardClose";
			this.tabHardClose.Size = new System.Drawing.Size(792, 574);
			this.tabHardClose.TabIndex = 24;
			this.tabHardClose.Text = "Accounting";
			this.tabHardClose.UseVisualStyleBackColor = true;
			// 
			// panelHardClose1
			// 
			this.panelHardClose1.AccessibleName = "Accounting Admin";
			this.panelHardClose1.Location = new System.Drawing.Point(0, 0);
			this.panelHardClose1.Name = "panelHardClose1";
			this.panelHardClose1.Size = new System.Drawing.Size(795, 560);
			this.panelHardClose1.TabIndex = 0;
			// 
			// pnlAgencyContact
			// 
			this.pnlAgencyContact.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlAgencyContact.Location = new System.Drawing.Point(0, 0);
			this.pnlAgencyContact.Name = "pnlAgencyContact";
			this.pnlAgencyContact.Size = new System.Drawing.Size(792, 574);
			this.pnlAgencyContact.TabIndex = 0;
			// 
			// PanelFacilityAdmin
			// 
			this.Controls.Add(this.tabMain);
			this.Name = "PanelFacilityAdmin";
			this.Size = new System.Drawing.Size(800, 600);
			this.tabMain.ResumeLayout(false);
			this.tabDemographics.ResumeLayout(false);
			this.tabMDS.ResumeLayout(false);
			this.tabPrivate.ResumeLayout(false);
			this.tabResidentFund.ResumeLayout(false);
			this.tabMenu.ResumeLayout(false);
			this.tabMDSRAPS.ResumeLayout(false);
			this.tabPRI.ResumeLayout(false);
			this.tabMedicaid.ResumeLayout(false);
			this.tabSystemSetupFacilityContacts.ResumeLayout(false);
			this.tabCPAdmin.ResumeLayout(false);
			this.tabFundCodes.ResumeLayout(false);
			this.tabLC.ResumeLayout(false);
			this.tabFundLimits.ResumeLayout(false);
			this.tabMedicare.ResumeLayout(false);
			this.tabPRIAssessor.ResumeLayout(false);
			this.tabGroupAttendance.ResumeLayout(false);
			this.tabPrintBills.ResumeLayout(false);
			this.tabCounties.ResumeLayout(false);
			this.tabReport.ResumeLayout(false);
			this.tabBilling.ResumeLayout(false);
			this.tabCollections.ResumeLayout(false);
			this.tabHardClose.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Returns true only when the user has the overall right and at least one tab survives the
		/// filter. For example, a user with edit rights on "MDS Administration" but not on
		/// "Facility Administration" keeps a visible control with one tab, yet gets false.
		/// </summary>
		public bool Initialize()
		{
            foreach (TabPage tab in tabMain.TabPages)
            {
                // A tab's AccessibleName is also its security resource name, so renaming it
                // changes which right it checks. Only full Edit rights keep the tab.
                if (((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess(tab.AccessibleName.ToString(), "", 0, false) != (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
                {
                    tabMain.TabPages.Remove(tab);
                }
            }
            // Visibility depends only on whether any tab survived the filter, not on the overall
            // right checked below.
            if (tabMain.TabCount > 0)
            {
                this.Visible = true;
            }
            else
            {
                this.Visible = false;
            }
			// This check runs after visibility is set, so the control can stay visible and still
			// return false when the user lacks the "Facility Administration" right.
			if ( (((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Facility Administration", "", 0, false) != (int)Velreto.Client.Common.AccessLevel.READ_WRITE))
				return false;

			//fire the initialize for the first tab's user control
			if (tabMain.TabCount > 0)
			{
				// The first control on every tab page must implement iFacilitySetup, or this cast
				// throws.
				tabMain.TabPages[0].Controls[0].Visible = true;
				((iFacilitySetup)tabMain.TabPages[0].Controls[0]).Initialize();
                // The first panel is initialized directly above, because this assignment raises
                // SelectedIndexChanged only if the index actually changes.
                tabMain.SelectedIndex = 0;
                return true;
            }
            // Reached only when the filter removed every tab, so the result is false even when the
            // overall right is held.
            return false;
		}

		private void OnSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// With no tabs left there is no panel to check, so the change is ignored.
			if (!bBack && tabMain.TabCount > 0)
			{
				// EditMode is read on the tab at iTabIndex, which is the tab being left, because
				// SelectedIndex already points at the new tab when this event fires.
				if (((iFacilitySetup)tabMain.TabPages[iTabIndex].Controls[0]).EditMode && DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					// Setting SelectedIndex back raises this event again, so bBack is set first to
					// stop the nested call from prompting a second time.
					bBack = true;
					tabMain.SelectedIndex = iTabIndex;
					// Cleared right after the restore, so the next switch the user makes is
					// checked again.
					bBack = false;
					// Returning here skips Initialize, so the panel the user went back to keeps
					// its unsaved edits.
					return;
				}
				else
				{
					// Reached when the old tab has no edits or the user chooses Yes, and in both
					// cases the new tab is accepted.
					bBack = false;
					// The switch is accepted here, so the new tab becomes the one later checked
					// for unsaved edits.
					iTabIndex = tabMain.SelectedIndex;
					((iFacilitySetup)tabMain.TabPages[iTabIndex].Controls[0]).Initialize();
				}
			}
		}
		/// <summary>
		/// Reports whether the tab last switched to has unsaved edits. It returns false when no
		/// tabs are left.
		/// </summary>
		public bool CheckEditMode()
		{
			// iTabIndex is read without a range check, so it must still name a tab that exists.
			if (tabMain.TabPages.Count > 0)
			{
				if (((iFacilitySetup)tabMain.TabPages[iTabIndex].Controls[0]).EditMode)
					return true;
			}
			return false;
		}

		
	}
}
