/*
 * A tabbed user control that gathers facility admin panels, removes each tab whose security check
 * does not return read-write, and initializes a panel only when its tab is shown. Initialize must
 * run first: it prunes tabs, sets visibility, checks access to the whole control, then initializes
 * the first remaining panel and turns on tab-change handling. OnSelectedIndexChanged and
 * CheckEditMode share iTabIndex and treat each page's first control as an iFacilitySetup. Before
 * leaving a tab, the handler asks that panel whether it holds unsaved edits, then initializes the
 * panel being entered.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMR
{
	public class PanelEMRFacilityRequirements : Velreto.Client.Common.CustomUserControl
	{		
		private bool bBack = false;
		/// <summary>
		/// Position in the current, pruned TabPages of the tab whose panel was last initialized,
		/// not the designer TabIndex values. For example, if 18 tabs shrink to 3 and the user picks
		/// the third, this becomes 2.
		/// </summary>
		private int iTabIndex;
		/// <summary>
		/// Stays false while Initialize runs, and every return path of Initialize sets it true,
		/// failures included.
		/// </summary>
		private bool bInitialized = false;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tabMain;
		private System.Windows.Forms.TabPage tabChartCatAssign;
		private Velreto.Client.EMR.PanelChartCategoryAssignment pnlChartCategoryAssignment;
		private System.Windows.Forms.TabPage tabPage1;
		private Velreto.Client.EMR.PanelChartFilterAdmin panelChartFilterAdmin1;
		private System.Windows.Forms.TabPage tabPage2;
		private Velreto.Client.EMR.PanelPermRecordAdmin panelPermRecordAdmin1;
		private System.Windows.Forms.TabPage tabPage3;
		private Velreto.Client.EMROrders.PanelOrderSetAdmin panelOrderSetAdmin1;
		private System.Windows.Forms.TabPage tabReportAssignments;
		private Velreto.Client.EMR.PanelReportCategoryAssignments panelReportCategoryAssignments1;
		private System.Windows.Forms.TabPage tabPage4;
		private Velreto.Client.EMR.pnlDashboardAssignments pnlDashboardAssignments1;
		private System.Windows.Forms.TabPage tabSchedulingAssignments;
		private Velreto.Client.EMROrders.PanelSchedulingAdmin panelSchedulingAdmin1;
		private System.Windows.Forms.TabPage tabEMRDataMapping;
		private System.Windows.Forms.TabPage tabPage6;
		private Velreto.Client.EMR.PanelEMRDataMapping panelEMRDataMapping1;
		private Velreto.Client.EMR.PanelEMRTaskAdministration panelEMRTaskAdministration1;
		private System.Windows.Forms.TabPage tabPage5;
		private Velreto.Client.EMR.PanelEMRTaskLibrary panelEMRTaskLibrary1;
		private System.Windows.Forms.TabPage tabPage7;
		private Velreto.Client.EMR.PanelEMRTaskSetTaskAdmin panelEMRTaskSetTaskAdmin1;
		private System.Windows.Forms.TabPage tabPage8;
		private Velreto.Client.EMR.PanelEMROrderLibrary panelEMROrderLibrary1;
		private System.Windows.Forms.TabPage tabInstructionSetAdmin;
		private System.Windows.Forms.TabPage tabDocumentationSetAdmin;
		private Velreto.Client.EMROrders.pnlInstructionSetAdmin pnlInstructionSetAdmin1;
		private Velreto.Client.EMROrders.pnlDocumentationSetAdmin pnlDocumentationSetAdmin1;
		private System.Windows.Forms.TabPage tabPage9;
		private Velreto.Client.EMR.PanelEMRBUDocumentFilter panelEMRBUDocumentFilter1;
		private System.Windows.Forms.TabPage tabOrderCodes;
		private Velreto.Client.EMROrders.PanelOrderCodes panelOrderCodes;
		private System.Windows.Forms.TabPage tabOrderDefaults;
		private Velreto.Client.EMR.PanelOrderDefaults panelOrderDefaults1;
		private System.Windows.Forms.TabPage tabTemplates;
		private Velreto.Client.EMROrders.PanelCPTemplateAdmin panelTemplates;		

		public PanelEMRFacilityRequirements()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Returns true only when the control-level check passes and at least one tab remains. On
		/// both false paths the handler is still enabled afterwards, so later tab clicks still
		/// prompt and initialize panels.
		/// </summary>
		public bool Initialize()
		{
			bInitialized = false;

			iTabIndex = 0;

			foreach (System.Windows.Forms.TabPage page in tabMain.TabPages)
			{
				// A tab stays only when CheckAccess on its AccessibleName returns 2, so changing a
				// page's AccessibleName changes the permission it needs.
				if (((Velreto.Client.SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).CheckAccess(page.AccessibleName.ToString(), "",0,true) != (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
					tabMain.TabPages.Remove(page);
			}
			

			// Visibility depends only on whether any tab survived, not on the control-level check
			// that follows.
			if (tabMain.TabCount > 0)
				this.Visible = true;
			else
				this.Visible = false;


			// The tab filtering and visibility above still apply when this check fails, and the
			// method then returns false.
			if( ((Velreto.Client.SecurityContext) Velreto.Client.Cache.GetCacheObject("SecurityContext")).CheckAccess("EMR Facility Requirements","",0,true)!=(int)Velreto.Client.Common.AccessLevel.READ_WRITE)
			{
				bInitialized = true;
				return false;
			}

			if (tabMain.TabCount > 0) 
			{
				// The first remaining tab is initialized here because the handler does nothing
				// while bInitialized is false.
				tabMain.TabPages[0].Controls[0].Visible = true;
				((iFacilitySetup)tabMain.TabPages[0].Controls[0]).Initialize();
				// bInitialized is still false at this point, so any SelectedIndexChanged this
				// raises is ignored and the first panel is not initialized twice.
				tabMain.SelectedIndex = 0;
				bInitialized = true;
				return true;
			}
			else
			{
				bInitialized = true;
				return false;
			}
		}
		
		private void OnSelectedIndexChanged(object sender, System.EventArgs e) 
		{
			// bBack keeps the reverting assignment below from prompting again. bInitialized keeps
			// tab removal in Initialize from prompting or initializing pages.
			if (!bBack && tabMain.TabCount > 0 && bInitialized)
			{
				// SelectedIndex already names the new tab here, so iTabIndex is still the tab
				// being left. Each page's first control must be an iFacilitySetup.
				if (((iFacilitySetup)tabMain.TabPages[iTabIndex].Controls[0]).EditMode) 
				{
					// Answering Yes falls through to initialize the newly selected panel; nothing
					// here saves or clears the state of the panel being left.
					if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No) 
					{
						// Setting SelectedIndex raises this handler again, and the flag makes that
						// nested call do nothing.
						bBack = true;
						tabMain.SelectedIndex = iTabIndex;
						bBack = false;
						return;
					}
				}
				bBack = false;

				// The new tab is recorded before it is initialized, so later edit-mode checks read
				// its page.
				iTabIndex = tabMain.SelectedIndex;
				((iFacilitySetup)tabMain.TabPages[iTabIndex].Controls[0]).Initialize();
			}
		}

		/// <summary>
		/// Reports unsaved changes on the current tab, and false when no tab remains.
		/// </summary>
		public bool CheckEditMode()
		{
			// iTabIndex comes from the last Initialize or accepted tab change, so it reads the
			// panel the user last switched to.
			if(tabMain.TabPages.Count > 0)
				return((iFacilitySetup)tabMain.TabPages[iTabIndex].Controls[0]).EditMode;
			return false;
		}

		/// <summary>
		/// Only the designer container is disposed here; the tab pages and panels are child
		/// controls and go through base.Dispose.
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

		/// <summary>
		/// Builds 18 pages, each holding exactly one docked panel, which is the Controls[0] that
		/// the other methods cast. Each page's AccessibleName, not its panel's, is the key passed
		/// to CheckAccess. The order of the Controls.Add calls on tabMain sets the tab positions
		/// that iTabIndex indexes.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabMain = new System.Windows.Forms.TabControl();
			this.tabChartCatAssign = new System.Windows.Forms.TabPage();
			this.pnlChartCategoryAssignment = new Velreto.Client.EMR.PanelChartCategoryAssignment();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.panelChartFilterAdmin1 = new Velreto.Client.EMR.PanelChartFilterAdmin();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.panelPermRecordAdmin1 = new Velreto.Client.EMR.PanelPermRecordAdmin();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.panelOrderSetAdmin1 = new Velreto.Client.EMROrders.PanelOrderSetAdmin();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.pnlDashboardAssignments1 = new Velreto.Client.EMR.pnlDashboardAssignments();
			this.tabReportAssignments = new System.Windows.Forms.TabPage();
			this.panelReportCategoryAssignments1 = new Velreto.Client.EMR.PanelReportCategoryAssignments();
			this.tabSchedulingAssignments = new System.Windows.Forms.TabPage();
			this.panelSchedulingAdmin1 = new Velreto.Client.EMROrders.PanelSchedulingAdmin();
			this.tabEMRDataMapping = new System.Windows.Forms.TabPage();
			this.panelEMRDataMapping1 = new Velreto.Client.EMR.PanelEMRDataMapping();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.panelEMRTaskAdministration1 = new Velreto.Client.EMR.PanelEMRTaskAdministration();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.panelEMRTaskLibrary1 = new Velreto.Client.EMR.PanelEMRTaskLibrary();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.panelEMRTaskSetTaskAdmin1 = new Velreto.Client.EMR.PanelEMRTaskSetTaskAdmin();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.panelEMROrderLibrary1 = new Velreto.Client.EMR.PanelEMROrderLibrary();
			this.tabInstructionSetAdmin = new System.Windows.Forms.TabPage();
			this.pnlInstructionSetAdmin1 = new Velreto.Client.EMROrders.pnlInstructionSetAdmin();
			this.tabDocumentationSetAdmin = new System.Windows.Forms.TabPage();
			this.pnlDocumentationSetAdmin1 = new Velreto.Client.EMROrders.pnlDocumentationSetAdmin();
			this.tabPage9 = new System.Windows.Forms.TabPage();
			this.panelEMRBUDocumentFilter1 = new Velreto.Client.EMR.PanelEMRBUDocumentFilter();
			this.tabOrderCodes = new System.Windows.Forms.TabPage();
			this.panelOrderCodes = new Velreto.Client.EMROrders.PanelOrderCodes();
			this.tabOrderDefaults = new System.Windows.Forms.TabPage();
			this.panelOrderDefaults1 = new Velreto.Client.EMR.PanelOrderDefaults();
			this.tabTemplates = new System.Windows.Forms.TabPage();
			this.panelTemplates = new Velreto.Client.EMROrders.PanelCPTemplateAdmin();
			this.tabMain.SuspendLayout();
			this.tabChartCatAssign.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabReportAssignments.SuspendLayout();
			this.tabSchedulingAssignments.SuspendLayout();
			this.tabEMRDataMapping.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.tabPage8.SuspendLayout();
			this.tabInstructionSetAdmin.SuspendLayout();
			this.tabDocumentationSetAdmin.SuspendLayout();
			this.tabPage9.SuspendLayout();
			this.tabOrderCodes.SuspendLayout();
			this.tabOrderDefaults.SuspendLayout();
			this.tabTemplates.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabMain
			// 
			this.tabMain.AccessibleName = "";
			this.tabMain.Controls.Add(this.tabChartCatAssign);
			this.tabMain.Controls.Add(this.tabPage1);
			this.tabMain.Controls.Add(this.tabPage2);
			this.tabMain.Controls.Add(this.tabPage3);
			this.tabMain.Controls.Add(this.tabPage4);
			this.tabMain.Controls.Add(this.tabReportAssignments);
			this.tabMain.Controls.Add(this.tabSchedulingAssignments);
			this.tabMain.Controls.Add(this.tabEMRDataMapping);
			this.tabMain.Controls.Add(this.tabPage6);
			this.tabMain.Controls.Add(this.tabPage5);
			this.tabMain.Controls.Add(this.tabPage7);
			this.tabMain.Controls.Add(this.tabPage8);
			this.tabMain.Controls.Add(this.tabInstructionSetAdmin);
			this.tabMain.Controls.Add(this.tabDocumentationSetAdmin);
			this.tabMain.Controls.Add(this.tabPage9);
			this.tabMain.Controls.Add(this.tabOrderCodes);
			this.tabMain.Controls.Add(this.tabOrderDefaults);
			this.tabMain.Controls.Add(this.tabTemplates);
			this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabMain.Location = new System.Drawing.Point(0, 0);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(800, 600);
			this.tabMain.TabIndex = 0;
			this.tabMain.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
			// 
			// tabChartCatAssign
			// 
			this.tabChartCatAssign.AccessibleName = "EMR Chart Category Assignment";
			this.tabChartCatAssign.Controls.Add(this.pnlChartCategoryAssignment);
			this.tabChartCatAssign.Location = new System.Drawing.Point(4, 22);
			this.tabChartCatAssign.Name = "tabChartCatAssign";
			this.tabChartCatAssign.Padding = new System.Windows.Forms.Padding(3);
			this.tabChartCatAssign.Size = new System.Drawing.Size(792, 574);
			this.tabChartCatAssign.TabIndex = 0;
			this.tabChartCatAssign.Text = "Chart Category Assignment";
			this.tabChartCatAssign.UseVisualStyleBackColor = true;
			// 
			// pnlChartCategoryAssignment
			// 
			this.pnlChartCategoryAssignment.AccessibleName = "Chart Category Assignment";
			this.pnlChartCategoryAssignment.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlChartCategoryAssignment.Location = new System.Drawing.Point(3, 3);
			this.pnlChartCategoryAssignment.Name = "pnlChartCategoryAssignment";
			this.pnlChartCategoryAssignment.Size = new System.Drawing.Size(786, 568);
			this.pnlChartCategoryAssignment.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.AccessibleName = "EMR Chart Filter Admin";
			this.tabPage1.Controls.Add(this.panelChartFilterAdmin1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(792, 574);
			this.tabPage1.TabIndex = 2;
			this.tabPage1.Text = "Resident Chart Filters";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// panelChartFilterAdmin1
			// 
			this.panelChartFilterAdmin1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelChartFilterAdmin1.Location = new System.Drawing.Point(3, 3);
			this.panelChartFilterAdmin1.Name = "panelChartFilterAdmin1";
			this.panelChartFilterAdmin1.Size = new System.Drawing.Size(786, 568);
			this.panelChartFilterAdmin1.TabIndex = 0;
			// 
			// tabPage2
			// 
			this.tabPage2.AccessibleName = "EMR Permanent Record Admin";
			this.tabPage2.Controls.Add(this.panelPermRecordAdmin1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(792, 574);
			this.tabPage2.TabIndex = 3;
			this.tabPage2.Text = "Permanent Record Admin";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// panelPermRecordAdmin1
			// 
			this.panelPermRecordAdmin1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPermRecordAdmin1.Location = new System.Drawing.Point(3, 3);
			this.panelPermRecordAdmin1.Name = "panelPermRecordAdmin1";
			this.panelPermRecordAdmin1.Size = new System.Drawing.Size(786, 568);
			this.panelPermRecordAdmin1.TabIndex = 0;
			// 
			// tabPage3
			// 
			this.tabPage3.AccessibleName = "Order Set Administration";
			this.tabPage3.Controls.Add(this.panelOrderSetAdmin1);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(792, 574);
			this.tabPage3.TabIndex = 4;
			this.tabPage3.Text = "Order Sets";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// panelOrderSetAdmin1
			// 
			this.panelOrderSetAdmin1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOrderSetAdmin1.Location = new System.Drawing.Point(3, 3);
			this.panelOrderSetAdmin1.Name = "panelOrderSetAdmin1";
			this.panelOrderSetAdmin1.Size = new System.Drawing.Size(786, 568);
			this.panelOrderSetAdmin1.TabIndex = 0;
			// 
			// tabPage4
			// 
			this.tabPage4.AccessibleName = "Dashboard Assignments";
			this.tabPage4.Controls.Add(this.pnlDashboardAssignments1);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(792, 574);
			this.tabPage4.TabIndex = 6;
			this.tabPage4.Text = "Dashboard Assignments";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// pnlDashboardAssignments1
			// 
			this.pnlDashboardAssignments1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlDashboardAssignments1.Location = new System.Drawing.Point(0, 0);
			this.pnlDashboardAssignments1.Name = "pnlDashboardAssignments1";
			this.pnlDashboardAssignments1.Size = new System.Drawing.Size(792, 574);
			this.pnlDashboardAssignments1.TabIndex = 0;
			// 
			// tabReportAssignments
			// 
			this.tabReportAssignments.AccessibleName = "EMR Report Category Assignment";
			this.tabReportAssignments.Controls.Add(this.panelReportCategoryAssignments1);
			this.tabReportAssignments.Location = new System.Drawing.Point(4, 22);
			this.tabReportAssignments.Name = "tabReportAssignments";
			this.tabReportAssignments.Padding = new System.Windows.Forms.Padding(3);
			this.tabReportAssignments.Size = new System.Drawing.Size(792, 574);
			this.tabReportAssignments.TabIndex = 5;
			this.tabReportAssignments.Text = "Report Assignments";
			this.tabReportAssignments.UseVisualStyleBackColor = true;
			// 
			// panelReportCategoryAssignments1
			// 
			this.panelReportCategoryAssignments1.AccessibleName = "EMR Report Category Assignment";
			this.panelReportCategoryAssignments1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelReportCategoryAssignments1.Location = new System.Drawing.Point(3, 3);
			this.panelReportCategoryAssignments1.Name = "panelReportCategoryAssignments1";
			this.panelReportCategoryAssignments1.Size = new System.Drawing.Size(786, 568);
			this.panelReportCategoryAssignments1.TabIndex = 0;
			// 
			// tabSchedulingAssignments
			// 
			this.tabSchedulingAssignments.AccessibleName = "Facility Scheduling Administration";
			this.tabSchedulingAssignments.Controls.Add(this.panelSchedulingAdmin1);
			this.tabSchedulingAssignments.Location = new System.Drawing.Point(4, 22);
			this.tabSchedulingAssignments.Name = "tabSchedulingAssignments";
			this.tabSchedulingAssignments.Padding = new System.Windows.Forms.Padding(3);
			this.tabSchedulingAssignments.Size = new System.Drawing.Size(792, 574);
			this.tabSchedulingAssignments.TabIndex = 7;
			this.tabSchedulingAssignments.Text = "Scheduling Administration";
			this.tabSchedulingAssignments.UseVisualStyleBackColor = true;
			// 
			// panelSchedulingAdmin1
			// 
			this.panelSchedulingAdmin1.AccessibleName = "Facility Scheduling Admin";
			this.panelSchedulingAdmin1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSchedulingAdmin1.Location = new System.Drawing.Point(3, 3);
			this.panelSchedulingAdmin1.Name = "panelSchedulingAdmin1";
			this.panelSchedulingAdmin1.Size = new System.Drawing.Size(786, 568);
			this.panelSchedulingAdmin1.TabIndex = 0;
			// 
			// tabEMRDataMapping
			// 
			this.tabEMRDataMapping.AccessibleName = "EMR Data Mapping";
			this.tabEMRDataMapping.Controls.Add(this.panelEMRDataMapping1);
			this.tabEMRDataMapping.Location = new System.Drawing.Point(4, 22);
			this.tabEMRDataMapping.Name = "tabEMRDataMapping";
			this.tabEMRDataMapping.Size = new System.Drawing.Size(792, 574);
			this.tabEMRDataMapping.TabIndex = 8;
			this.tabEMRDataMapping.Text = "EMR Data Mapping";
			this.tabEMRDataMapping.UseVisualStyleBackColor = true;
			// 
			// panelEMRDataMapping1
			// 
			this.panelEMRDataMapping1.AccessibleName = "Report Category Assignment";
			this.panelEMRDataMapping1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEMRDataMapping1.Location = new System.Drawing.Point(0, 0);
			this.panelEMRDataMapping1.Name = "panelEMRDataMapping1";
			this.panelEMRDataMapping1.Size = new System.Drawing.Size(792, 574);
			this.panelEMRDataMapping1.TabIndex = 0;
			// 
			// tabPage6
			// 
			this.tabPage6.AccessibleName = "Task Administration";
			this.tabPage6.Controls.Add(this.panelEMRTaskAdministration1);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(792, 574);
			this.tabPage6.TabIndex = 9;
			this.tabPage6.Text = "Task Administration";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// panelEMRTaskAdministration1
			// 
			this.panelEMRTaskAdministration1.AccessibleName = "EMR Data Mapping";
			this.panelEMRTaskAdministration1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEMRTaskAdministration1.Location = new System.Drawing.Point(0, 0);
			this.panelEMRTaskAdministration1.Name = "panelEMRTaskAdministration1";
			this.panelEMRTaskAdministration1.Size = new System.Drawing.Size(792, 574);
			this.panelEMRTaskAdministration1.TabIndex = 0;
			// 
			// tabPage5
			// 
			this.tabPage5.AccessibleName = "Task Library";
			this.tabPage5.Controls.Add(this.panelEMRTaskLibrary1);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(792, 574);
			this.tabPage5.TabIndex = 10;
			this.tabPage5.Text = "Task Library";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// panelEMRTaskLibrary1
			// 
			this.panelEMRTaskLibrary1.AccessibleName = "EMR Data Mapping";
			this.panelEMRTaskLibrary1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEMRTaskLibrary1.Location = new System.Drawing.Point(0, 0);
			this.panelEMRTaskLibrary1.Name = "panelEMRTaskLibrary1";
			this.panelEMRTaskLibrary1.Size = new System.Drawing.Size(792, 574);
			this.panelEMRTaskLibrary1.TabIndex = 0;
			// 
			// tabPage7
			// 
			this.tabPage7.AccessibleName = "Task Set Administration";
			this.tabPage7.Controls.Add(this.panelEMRTaskSetTaskAdmin1);
			this.tabPage7.Location = new System.Drawing.Point(4, 22);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Size = new System.Drawing.Size(792, 574);
			this.tabPage7.TabIndex = 11;
			this.tabPage7.Text = "Task Set Administration";
			this.tabPage7.UseVisualStyleBackColor = true;
			// 
			// panelEMRTaskSetTaskAdmin1
			// 
			this.panelEMRTaskSetTaskAdmin1.AccessibleName = "Task Administration";
			this.panelEMRTaskSetTaskAdmin1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEMRTaskSetTaskAdmin1.Location = new System.Drawing.Point(0, 0);
			this.panelEMRTaskSetTaskAdmin1.Name = "panelEMRTaskSetTaskAdmin1";
			this.panelEMRTaskSetTaskAdmin1.Size = new System.Drawing.Size(792, 574);
			this.panelEMRTaskSetTaskAdmin1.TabIndex = 0;
			// 
			// tabPage8
			// 
			this.tabPage8.AccessibleName = "Order Library Administration";
			this.tabPage8.Controls.Add(this.panelEMROrderLibrary1);
			this.tabPage8.Location = new System.Drawing.Point(4, 22);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Size = new System.Drawing.Size(792, 574);
			this.tabPage8.TabIndex = 12;
			this.tabPage8.Text = "Order Library";
			this.tabPage8.UseVisualStyleBackColor = true;
			// 
			// panelEMROrderLibrary1
			// 
			this.panelEMROrderLibrary1.AccessibleName = "EMR Data Mapping";
			this.panelEMROrderLibrary1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEMROrderLibrary1.Location = new System.Drawing.Point(0, 0);
			this.panelEMROrderLibrary1.Name = "panelEMROrderLibrary1";
			this.panelEMROrderLibrary1.Size = new System.Drawing.Size(792, 574);
			this.panelEMROrderLibrary1.TabIndex = 0;
			// 
			// tabInstructionSetAdmin
			// 
			this.tabInstructionSetAdmin.AccessibleName = "Instruction Set Admin";
			this.tabInstructionSetAdmin.Controls.Add(this.pnlInstructionSetAdmin1);
			this.tabInstructionSetAdmin.Location = new System.Drawing.Point(4, 22);
			this.tabInstructionSetAdmin.Name = "tabInstructionSetAdmin";
			this.tabInstructionSetAdmin.Size = new System.Drawing.Size(792, 574);
			this.tabInstructionSetAdmin.TabIndex = 13;
			this.tabInstructionSetAdmin.Text = "Instruction Sets";
			this.tabInstructionSetAdmin.UseVisualStyleBackColor = true;
			// 
			// pnlInstructionSetAdmin1
			// 
			this.pnlInstructionSetAdmin1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlInstructionSetAdmin1.Location = new System.Drawing.Point(0, 0);
			this.pnlInstructionSetAdmin1.Name = "pnlInstructionSetAdmin1";
			this.pnlInstructionSetAdmin1.Size = new System.Drawing.Size(792, 574);
			this.pnlInstructionSetAdmin1.TabIndex = 0;
			// 
			// tabDocumentationSetAdmin
			// 
			this.tabDocumentationSetAdmin.AccessibleName = "Documentation Set Admin";
			this.tabDocumentationSetAdmin.Controls.Add(this.pnlDocumentationSetAdmin1);
			this.tabDocumentationSetAdmin.Location = new System.Drawing.Point(4, 22);
			this.tabDocumentationSetAdmin.Name = "tabDocumentationSetAdmin";
			this.tabDocumentationSetAdmin.Size = new System.Drawing.Size(792, 574);
			this.tabDocumentationSetAdmin.TabIndex = 14;
			this.tabDocumentationSetAdmin.Text = "Documentation Sets";
			this.tabDocumentationSetAdmin.UseVisualStyleBackColor = true;
			// 
			// pnlDocumentationSetAdmin1
			// 
			this.pnlDocumentationSetAdmin1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlDocumentationSetAdmin1.Location = new System.Drawing.Point(0, 0);
			this.pnlDocumentationSetAdmin1.Name = "pnlDocumentationSetAdmin1";
			this.pnlDocumentationSetAdmin1.Size = new System.Drawing.Size(792, 574);
			this.pnlDocumentationSetAdmin1.TabIndex = 0;
			// 
			// tabPage9
			// 
			this.tabPage9.AccessibleName = "EMR BU Document Filters";
			this.tabPage9.Controls.Add(this.panelEMRBUDocumentFilter1);
			this.tabPage9.Location = new System.Drawing.Point(4, 22);
			this.tabPage9.Name = "tabPage9";
			this.tabPage9.Size = new System.Drawing.Size(792, 574);
			this.tabPage9.TabIndex = 15;
			this.tabPage9.Text = "EMR Back-up Document Filters";
			this.tabPage9.UseVisualStyleBackColor = true;
			// 
			// panelEMRBUDocumentFilter1
			// 
			this.panelEMRBUDocumentFilter1.AccessibleName = "EMR Read-Only Fields";
			this.panelEMRBUDocumentFilter1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEMRBUDocumentFilter1.Location = new System.Drawing.Point(0, 0);
			this.panelEMRBUDocumentFilter1.Name = "panelEMRBUDocumentFilter1";
			this.panelEMRBUDocumentFilter1.Size = new System.Drawing.Size(792, 574);
			this.panelEMRBUDocumentFilter1.TabIndex = 0;
			// 
			// tabOrderCodes
			// 
			this.tabOrderCodes.AccessibleName = "General Library";
			this.tabOrderCodes.Controls.Add(this.panelOrderCodes);
			this.tabOrderCodes.Location = new System.Drawing.Point(4, 22);
			this.tabOrderCodes.Name = "tabOrderCodes";
			this.tabOrderCodes.Padding = new System.Windows.Forms.Padding(3);
			this.tabOrderCodes.Size = new System.Drawing.Size(792, 574);
			this.tabOrderCodes.TabIndex = 16;
			this.tabOrderCodes.Text = "Order Codes";
			this.tabOrderCodes.UseVisualStyleBackColor = true;
			// 
			// panelOrderCodes
			// 
			this.panelOrderCodes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOrderCodes.Location = new System.Drawing.Point(3, 3);
			this.panelOrderCodes.Name = "panelOrderCodes";
			this.panelOrderCodes.Size = new System.Drawing.Size(786, 568);
			this.panelOrderCodes.TabIndex = 0;
			// 
			// tabOrderDefaults
			// 
			this.tabOrderDefaults.AccessibleName = "Order Defaults";
			this.tabOrderDefaults.Controls.Add(this.panelOrderDefaults1);
			this.tabOrderDefaults.Location = new System.Drawing.Point(4, 22);
			this.tabOrderDefaults.Name = "tabOrderDefaults";
			this.tabOrderDefaults.Padding = new System.Windows.Forms.Padding(3);
			this.tabOrderDefaults.Size = new System.Drawing.Size(792, 574);
			this.tabOrderDefaults.TabIndex = 17;
			this.tabOrderDefaults.Text = "Order Defaults";
			this.tabOrderDefaults.UseVisualStyleBackColor = true;
			// 
			// panelOrderDefaults1
			// 
			this.panelOrderDefaults1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOrderDefaults1.Location = new System.Drawing.Point(3, 3);
			this.panelOrderDefaults1.Name = "panelOrderDefaults1";
			this.panelOrderDefaults1.Size = new System.Drawing.Size(786, 568);
			this.panelOrderDefaults1.TabIndex = 0;
			// 
			// tabTemplates
			// 
			this.tabTemplates.AccessibleName = "Progress Note Template Admin";
			this.tabTemplates.Controls.Add(this.panelTemplates);
			this.tabTemplates.Location = new System.Drawing.Point(4, 22);
			this.tabTemplates.Name = "tabTemplates";
			this.tabTemplates.Padding = new System.Windows.Forms.Padding(3);
			this.tabTemplates.Size = new System.Drawing.Size(792, 574);
			this.tabTemplates.TabIndex = 18;
			this.tabTemplates.Text = "Progress Note Templates";
			this.tabTemplates.UseVisualStyleBackColor = true;
			// 
			// panelTemplates
			// 
			this.panelTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTemplates.Location = new System.Drawing.Point(3, 3);
			this.panelTemplates.Name = "panelTemplates";
			this.panelTemplates.Size = new System.Drawing.Size(786, 568);
			this.panelTemplates.TabIndex = 1;
			// 
			// PanelEMRFacilityRequirements
			// 
			this.AccessibleName = "EMR Facility Requirements";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabMain);
			this.Name = "PanelEMRFacilityRequirements";
			this.Size = new System.Drawing.Size(800, 600);
			this.tabMain.ResumeLayout(false);
			this.tabChartCatAssign.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabReportAssignments.ResumeLayout(false);
			this.tabSchedulingAssignments.ResumeLayout(false);
			this.tabEMRDataMapping.ResumeLayout(false);
			this.tabPage6.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.tabPage7.ResumeLayout(false);
			this.tabPage8.ResumeLayout(false);
			this.tabInstructionSetAdmin.ResumeLayout(false);
			this.tabDocumentationSetAdmin.ResumeLayout(false);
			this.tabPage9.ResumeLayout(false);
			this.tabOrderCodes.ResumeLayout(false);
			this.tabOrderDefaults.ResumeLayout(false);
			this.tabTemplates.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
