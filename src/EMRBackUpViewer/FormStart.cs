/*
 * Runs the main window of a viewer over EMR back-up sets. Choosing a set through
 * btnSelectSet_Click reads the share from a settings file and shows the cmbFacility dialog; on OK
 * it builds the navigation tree from the fixed MenuXML through LoadMenu and BuildTree. Selecting a
 * tree node goes to ChangeNode, which turns the node path into an XPath over the same XML, loads
 * the named panel class by reflection, and keeps it as the single active entry of the cached
 * PanelList. The form shares state with the panels through Velreto.Client.Cache, so PopulateCache
 * must run before Initialize and before the ClientContext subscription. OnClientContextSet then
 * redraws the resident header whenever the client changes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Threading;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

using Velreto.Client;
using Velreto.Client.ClientCaller;
using Velreto.Client.Common;
using Velreto.Client.EMRSecurity;

namespace EMRBackUpViewer
{
	/// <summary>
	/// Main form of the back-up viewer.
	/// </summary>
	public class FormStart : System.Windows.Forms.Form
	{
		#region "Variable Declarations"
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TreeView treeNavigate;
		private System.Windows.Forms.Panel pnlNavigation;
		private System.Windows.Forms.MenuItem mnuAbout;
		private System.Windows.Forms.MenuItem nmuFile;
		private System.Windows.Forms.MenuItem mnuHelp;
		private System.Windows.Forms.ImageList imglstStandard;
		private System.Windows.Forms.MainMenu mnuMain;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Label lblGender;
		private System.Windows.Forms.Label lblLocation;
		private System.Windows.Forms.Label lblAdmitDate;
		private System.Windows.Forms.Label lblEpiNum;
		private System.Windows.Forms.Label lblResID;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblAge;
		private System.Windows.Forms.Label lblDischargeDate;
		private System.Windows.Forms.Label lblReadmitDate;
		private System.Windows.Forms.Button btnSelectSet;
        private System.Windows.Forms.Label lblFacilityName;
		private System.Windows.Forms.Label lblDOB;
		private System.Windows.Forms.Label lblPayor;
		private System.Windows.Forms.Panel pnlHideNav;
		private System.Windows.Forms.Label lblReadmitDate1;
		private System.Windows.Forms.Label lblAdmitDate1;
		private System.Windows.Forms.Label lblDischargeDate1;
		private System.Windows.Forms.Label lblDOB1;
        private System.Windows.Forms.HelpProvider hlp1;
		private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.Label lblEpisodes;
		private Velreto.Client.Common.CustomComboBox cmbEpisodes;
        private System.Windows.Forms.MenuItem mnu6nHelp;
        private System.Windows.Forms.Button btnNote;
		private NotifyIcon notifyIcon1;
		private System.Windows.Forms.Button btnActive;
		private System.Windows.Forms.Button btnDashboard;
        private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.Panel pnlContent;
        /// <summary>
        /// Filled from the settings file in btnSelectSet_Click. As a field it keeps its value
        /// between clicks, so a later failed read leaves the share found earlier.
        /// </summary>
        private string EMRBackUpShare = "";
		private bool FormClosing2 = false;
		/// <summary>
		/// Holds one panel instance per module and class pair for the life of the form. Panels
		/// removed from pnlContent stay here and are reused on the next selection.
		/// </summary>
		private Hashtable htPanel = new Hashtable();
		private DataSet dsFacility = new DataSet();
		/// <summary>
		/// Passed back to the cmbFacility dialog as the current selection, and replaced only when
		/// that dialog returns OK.
		/// </summary>
		private string BackUpDir = "";
		/// <summary>
		/// Stays 0 until a back-up set is chosen, and is passed as is to the active resident
		/// search.
		/// </summary>
		private int FacilityID = 0;
		private string FacilityName = "";
		private string Password = "";
		/// <summary>
		/// Reloaded from MenuXML by both LoadMenu and ChangeNode, so it never holds anything but
		/// that text.
		/// </summary>
		private XmlDocument xdMenu = new XmlDocument();
		/// <summary>
		/// Each MenuItem names a tree node. Icon and SelectedIcon index imglstStandard. ModuleName,
		/// ClassName and Action name the panel to load and its start method, and ActionParm
		/// children give that method's arguments. HideClient=1 shows only the header, and
		/// RequiresClient=1 needs a chosen client. The group nodes "Reports" and "EMR" load no
		/// panel.
		/// </summary>
		private string MenuXML = "<Menu><MenuItem Name=\"Reports\" Icon=\"11\" SelectedIcon=\"11\" SecurityName=\"Census\" HideClient=\"1\"><MenuItem Name=\"On-Demand Reports\" Icon=\"10\" SelectedIcon=\"10\" SecurityName=\"Census Reports\" ModuleName=\"dlls\\Velreto.Client.dll\" ClassName=\"Velreto.Client.Report.PanelSelectReport\" Action=\"Initialize\" HideClient=\"1\"><ActionParm Type=\"System.Int32\" Value=\"1\" /></MenuItem></MenuItem><MenuItem Name=\"EMR\" Icon=\"104\" SelectedIcon=\"104\" SecurityName=\"EMR\" ModuleName=\"\" ClassName=\"\" Action=\"\"><MenuItem Name=\"Resident Chart\" Icon=\"105\" SelectedIcon=\"105\" SecurityName=\"Resident Chart\" ModuleName=\"dlls\\Velreto.Client.dll\" ClassName=\"Velreto.Client.EMR.PanelChart\" Action=\"Initialize\" RequiresClient=\"1\" /></MenuItem></Menu>";

        #endregion

        #region "Constructor"

        /// <summary>
        /// The order matters here. The cache is filled, then Initialize reads it and rebuilds the
        /// tree, and only after that are handlers attached to the final tree instance and to the
        /// cached ClientContext.
        /// </summary>
        public FormStart()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            SecurityContext         cSec    = new SecurityContext();
            EMRSecurityContext      cESec   = new EMRSecurityContext();
			// Lets the form receive key events before the focused control, so FormStart_KeyPress
			// sees them.
			this.KeyPreview = true;
			// Initialize casts the PanelList and SecurityContext cache objects, so they must be
			// set first.
			PopulateCache();
			Initialize();
			this.CenterToScreen();

            // This is File > Exit (menuItem1), which already has menuItem1_Click wired in
            // InitializeComponent, so clicking it runs both handlers.
            mnuMain.MenuItems[0].MenuItems[0].Click += new System.EventHandler(OnMenuClick);
            treeNavigate.BeforeSelect -= new TreeViewCancelEventHandler(treeNavigate_BeforeSelect);
			treeNavigate.AfterSelect -= new TreeViewEventHandler(treeNavigate_AfterSelect);
            treeNavigate.BeforeSelect += new TreeViewCancelEventHandler(treeNavigate_BeforeSelect);
			treeNavigate.AfterSelect += new TreeViewEventHandler(treeNavigate_AfterSelect);

			//Add a ClientContext request for a client context make sure all childern are signed up
			((ClientContext) Velreto.Client.Cache.GetCacheObject("ClientContext")).OnClientContextChange += 
				new Velreto.Client.Common.StringValueEventHandler(OnClientContextSet);

			// The handler is attached to the static Application event, not to this form.
			System.Windows.Forms.Application.ApplicationExit += new EventHandler(OnApplicationExit);
		}

		#endregion

		#region "Methods"

		/// <summary>
		/// Type 2 shows only the header and covers the resident fields with pnlHideNav. Any other
		/// value shows the full details.
		/// </summary>
		public void DisplayNav(int Type)
		{
			switch (Type)
			{			
				//Header
				case 2:
					// pnlNavigation is shown in both cases. pnlHideNav sits below the facility row
					// and, when visible, covers the resident labels, the episode list and the
					// Active button.
					pnlNavigation.Visible = true;
					pnlHideNav.Visible = true;
					break;
				//Full
				default:
					pnlNavigation.Visible = true;
					pnlHideNav.Visible = false;
					break;
			}
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string [] parms)
		{
			// The command-line arguments are not read.
			System.Windows.Forms.Application.Run(new FormStart());
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the ImageList, MainMenu and NotifyIcon created in
			// InitializeComponent.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStart));
            this.nmuFile = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.imglstStandard = new System.Windows.Forms.ImageList(this.components);
            this.mnuAbout = new System.Windows.Forms.MenuItem();
            this.mnuMain = new System.Windows.Forms.MainMenu(this.components);
            this.mnuHelp = new System.Windows.Forms.MenuItem();
            this.mnu6nHelp = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.treeNavigate = new System.Windows.Forms.TreeView();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlNavigation = new System.Windows.Forms.Panel();
            this.pnlHideNav = new System.Windows.Forms.Panel();
            this.lblFacilityName = new System.Windows.Forms.Label();
            this.btnSelectSet = new System.Windows.Forms.Button();
            this.lblReadmitDate = new System.Windows.Forms.Label();
            this.lblDischargeDate = new System.Windows.Forms.Label();
            this.lblAge = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblGender = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblAdmitDate = new System.Windows.Forms.Label();
            this.lblEpiNum = new System.Windows.Forms.Label();
            this.lblResID = new System.Windows.Forms.Label();
            this.lblReadmitDate1 = new System.Windows.Forms.Label();
            this.lblAdmitDate1 = new System.Windows.Forms.Label();
            this.lblDischargeDate1 = new System.Windows.Forms.Label();
            this.lblPayor = new System.Windows.Forms.Label();
            this.lblDOB = new System.Windows.Forms.Label();
            this.lblDOB1 = new System.Windows.Forms.Label();
            this.lblEpisodes = new System.Windows.Forms.Label();
            this.cmbEpisodes = new Velreto.Client.Common.CustomComboBox();
            this.btnDashboard = new System.Windows.Forms.Button();
            this.btnNote = new System.Windows.Forms.Button();
            this.btnActive = new System.Windows.Forms.Button();
            this.hlp1 = new System.Windows.Forms.HelpProvider();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlNavigation.SuspendLayout();
            this.SuspendLayout();
            // 
            // nmuFile
            // 
            this.nmuFile.Index = 0;
            this.nmuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1});
            this.nmuFile.Text = "&File";
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "Exit";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // imglstStandard
            // 
            this.imglstStandard.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglstStandard.ImageStream")));
            this.imglstStandard.TransparentColor = System.Drawing.Color.Transparent;
            this.imglstStandard.Images.SetKeyName(0, "");
            this.imglstStandard.Images.SetKeyName(1, "");
            this.imglstStandard.Images.SetKeyName(2, "");
            this.imglstStandard.Images.SetKeyName(3, "");
            this.imglstStandard.Images.SetKeyName(4, "");
            this.imglstStandard.Images.SetKeyName(5, "");
            this.imglstStandard.Images.SetKeyName(6, "");
            this.imglstStandard.Images.SetKeyName(7, "");
            this.imglstStandard.Images.SetKeyName(8, "");
            this.imglstStandard.Images.SetKeyName(9, "");
            this.imglstStandard.Images.SetKeyName(10, "");
            this.imglstStandard.Images.SetKeyName(11, "");
            this.imglstStandard.Images.SetKeyName(12, "");
            this.imglstStandard.Images.SetKeyName(13, "");
            this.imglstStandard.Images.SetKeyName(14, "");
            this.imglstStandard.Images.SetKeyName(15, "");
            this.imglstStandard.Images.SetKeyName(16, "");
            this.imglstStandard.Images.SetKeyName(17, "");
            this.imglstStandard.Images.SetKeyName(18, "");
            this.imglstStandard.Images.SetKeyName(19, "");
            this.imglstStandard.Images.SetKeyName(20, "");
            this.imglstStandard.Images.SetKeyName(21, "");
            this.imglstStandard.Images.SetKeyName(22, "");
            this.imglstStandard.Images.SetKeyName(23, "");
            this.imglstStandard.Images.SetKeyName(24, "");
            this.imglstStandard.Images.SetKeyName(25, "");
            this.imglstStandard.Images.SetKeyName(26, "");
            this.imglstStandard.Images.SetKeyName(27, "");
            this.imglstStandard.Images.SetKeyName(28, "");
            this.imglstStandard.Images.SetKeyName(29, "");
            this.imglstStandard.Images.SetKeyName(30, "");
            this.imglstStandard.Images.SetKeyName(31, "");
            this.imglstStandard.Images.SetKeyName(32, "");
            this.imglstStandard.Images.SetKeyName(33, "");
            this.imglstStandard.Images.SetKeyName(34, "");
            this.imglstStandard.Images.SetKeyName(35, "");
            this.imglstStandard.Images.SetKeyName(36, "");
            this.imglstStandard.Images.SetKeyName(37, "");
            this.imglstStandard.Images.SetKeyName(38, "");
            this.imglstStandard.Images.SetKeyName(39, "");
            this.imglstStandard.Images.SetKeyName(40, "");
            this.imglstStandard.Images.SetKeyName(41, "");
            this.imglstStandard.Images.SetKeyName(42, "");
            this.imglstStandard.Images.SetKeyName(43, "");
            this.imglstStandard.Images.SetKeyName(44, "");
            this.imglstStandard.Images.SetKeyName(45, "");
            this.imglstStandard.Images.SetKeyName(46, "");
            this.imglstStandard.Images.SetKeyName(47, "");
            this.imglstStandard.Images.SetKeyName(48, "");
            this.imglstStandard.Images.SetKeyName(49, "");
            this.imglstStandard.Images.SetKeyName(50, "");
            this.imglstStandard.Images.SetKeyName(51, "");
            this.imglstStandard.Images.SetKeyName(52, "");
            this.imglstStandard.Images.SetKeyName(53, "");
            this.imglstStandard.Images.SetKeyName(54, "");
            this.imglstStandard.Images.SetKeyName(55, "");
            this.imglstStandard.Images.SetKeyName(56, "");
            this.imglstStandard.Images.SetKeyName(57, "");
            this.imglstStandard.Images.SetKeyName(58, "");
            this.imglstStandard.Images.SetKeyName(59, "");
            this.imglstStandard.Images.SetKeyName(60, "");
            this.imglstStandard.Images.SetKeyName(61, "");
            this.imglstStandard.Images.SetKeyName(62, "");
            this.imglstStandard.Images.SetKeyName(63, "");
            this.imglstStandard.Images.SetKeyName(64, "");
            this.imglstStandard.Images.SetKeyName(65, "");
            this.imglstStandard.Images.SetKeyName(66, "");
            this.imglstStandard.Images.SetKeyName(67, "");
            this.imglstStandard.Images.SetKeyName(68, "");
            this.imglstStandard.Images.SetKeyName(69, "");
            this.imglstStandard.Images.SetKeyName(70, "");
            this.imglstStandard.Images.SetKeyName(71, "");
            this.imglstStandard.Images.SetKeyName(72, "");
            this.imglstStandard.Images.SetKeyName(73, "");
            this.imglstStandard.Images.SetKeyName(74, "");
            this.imglstStandard.Images.SetKeyName(75, "");
            this.imglstStandard.Images.SetKeyName(76, "");
            this.imglstStandard.Images.SetKeyName(77, "");
            this.imglstStandard.Images.SetKeyName(78, "");
            this.imglstStandard.Images.SetKeyName(79, "");
            this.imglstStandard.Images.SetKeyName(80, "");
            this.imglstStandard.Images.SetKeyName(81, "");
            this.imglstStandard.Images.SetKeyName(82, "");
            this.imglstStandard.Images.SetKeyName(83, "");
            this.imglstStandard.Images.SetKeyName(84, "");
            this.imglstStandard.Images.SetKeyName(85, "");
            this.imglstStandard.Images.SetKeyName(86, "");
            this.imglstStandard.Images.SetKeyName(87, "");
            this.imglstStandard.Images.SetKeyName(88, "");
            this.imglstStandard.Images.SetKeyName(89, "");
            this.imglstStandard.Images.SetKeyName(90, "");
            this.imglstStandard.Images.SetKeyName(91, "");
            this.imglstStandard.Images.SetKeyName(92, "");
            this.imglstStandard.Images.SetKeyName(93, "");
            this.imglstStandard.Images.SetKeyName(94, "");
            this.imglstStandard.Images.SetKeyName(95, "");
            this.imglstStandard.Images.SetKeyName(96, "");
            this.imglstStandard.Images.SetKeyName(97, "");
            this.imglstStandard.Images.SetKeyName(98, "");
            this.imglstStandard.Images.SetKeyName(99, "");
            this.imglstStandard.Images.SetKeyName(100, "");
            this.imglstStandard.Images.SetKeyName(101, "");
            this.imglstStandard.Images.SetKeyName(102, "");
            this.imglstStandard.Images.SetKeyName(103, "");
            this.imglstStandard.Images.SetKeyName(104, "");
            this.imglstStandard.Images.SetKeyName(105, "");
            this.imglstStandard.Images.SetKeyName(106, "");
            this.imglstStandard.Images.SetKeyName(107, "");
            this.imglstStandard.Images.SetKeyName(108, "");
            this.imglstStandard.Images.SetKeyName(109, "");
            this.imglstStandard.Images.SetKeyName(110, "facilityrequirement.ico");
            this.imglstStandard.Images.SetKeyName(111, "");
            this.imglstStandard.Images.SetKeyName(112, "TaskManager.ico");
            this.imglstStandard.Images.SetKeyName(113, "ExecutiveReporting.ico");
            this.imglstStandard.Images.SetKeyName(114, "FacilityGroups.ico");
            this.imglstStandard.Images.SetKeyName(115, "crossfacilityreports.ico");
            this.imglstStandard.Images.SetKeyName(116, "CensusExecReport.ico");
            this.imglstStandard.Images.SetKeyName(117, "ChargeCaptureExecReport.ico");
            this.imglstStandard.Images.SetKeyName(118, "BillingExecReport.ico");
            this.imglstStandard.Images.SetKeyName(119, "AccountsRecExecReport.ico");
            this.imglstStandard.Images.SetKeyName(120, "MDSExecReport.ico");
            this.imglstStandard.Images.SetKeyName(121, "reportsets.ico");
            this.imglstStandard.Images.SetKeyName(122, "dashboardcharts.ico");
            this.imglstStandard.Images.SetKeyName(123, "allergy.ico");
            this.imglstStandard.Images.SetKeyName(124, "dashboardlayout.ico");
            this.imglstStandard.Images.SetKeyName(125, "priorcharge.ico");
            // 
            // mnuAbout
            // 
            this.mnuAbout.Index = 3;
            this.mnuAbout.Text = "About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // mnuMain
            // 
            this.mnuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.nmuFile,
            this.mnuHelp});
            // 
            // mnuHelp
            // 
            this.mnuHelp.Index = 1;
            this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnu6nHelp,
            this.menuItem5,
            this.menuItem4,
            this.mnuAbout});
            this.mnuHelp.Text = "&Help";
            // 
            // mnu6nHelp
            // 
            this.mnu6nHelp.Index = 0;
            this.mnu6nHelp.Text = "Essentials Help";
            this.mnu6nHelp.Click += new System.EventHandler(this.mnu6nHelp_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 1;
            this.menuItem5.Text = "EMR Help";
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 2;
            this.menuItem4.Text = "-";
            // 
            // treeNavigate
            // 
            this.treeNavigate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeNavigate.HideSelection = false;
            this.treeNavigate.ImageIndex = 0;
            this.treeNavigate.ImageList = this.imglstStandard;
            this.treeNavigate.Location = new System.Drawing.Point(0, 92);
            this.treeNavigate.Name = "treeNavigate";
            this.treeNavigate.Scrollable = false;
            this.treeNavigate.SelectedImageIndex = 0;
            this.treeNavigate.Size = new System.Drawing.Size(179, 613);
            this.treeNavigate.TabIndex = 0;
            this.treeNavigate.TabStop = false;
            // 
            // lblName
            // 
            this.lblName.AccessibleName = "Name";
            this.lblName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(61, 21);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(230, 15);
            this.lblName.TabIndex = 5;
            this.lblName.Text = "Name: ";
            // 
            // pnlNavigation
            // 
            this.pnlNavigation.BackColor = System.Drawing.SystemColors.Window;
            this.pnlNavigation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNavigation.Controls.Add(this.pnlHideNav);
            this.pnlNavigation.Controls.Add(this.lblFacilityName);
            this.pnlNavigation.Controls.Add(this.btnSelectSet);
            this.pnlNavigation.Controls.Add(this.lblReadmitDate);
            this.pnlNavigation.Controls.Add(this.lblDischargeDate);
            this.pnlNavigation.Controls.Add(this.lblAge);
            this.pnlNavigation.Controls.Add(this.lblStatus);
            this.pnlNavigation.Controls.Add(this.lblGender);
            this.pnlNavigation.Controls.Add(this.lblLocation);
            this.pnlNavigation.Controls.Add(this.lblAdmitDate);
            this.pnlNavigation.Controls.Add(this.lblEpiNum);
            this.pnlNavigation.Controls.Add(this.lblResID);
            this.pnlNavigation.Controls.Add(this.lblName);
            this.pnlNavigation.Controls.Add(this.lblReadmitDate1);
            this.pnlNavigation.Controls.Add(this.lblAdmitDate1);
            this.pnlNavigation.Controls.Add(this.lblDischargeDate1);
            this.pnlNavigation.Controls.Add(this.lblPayor);
            this.pnlNavigation.Controls.Add(this.lblDOB);
            this.pnlNavigation.Controls.Add(this.lblDOB1);
            this.pnlNavigation.Controls.Add(this.lblEpisodes);
            this.pnlNavigation.Controls.Add(this.cmbEpisodes);
            this.pnlNavigation.Controls.Add(this.btnDashboard);
            this.pnlNavigation.Controls.Add(this.btnNote);
            this.pnlNavigation.Controls.Add(this.btnActive);
            this.pnlNavigation.Location = new System.Drawing.Point(0, 0);
            this.pnlNavigation.Name = "pnlNavigation";
            this.pnlNavigation.Size = new System.Drawing.Size(992, 93);
            this.pnlNavigation.TabIndex = 4;
            // 
            // pnlHideNav
            // 
            this.pnlHideNav.BackColor = System.Drawing.SystemColors.Window;
            this.pnlHideNav.Location = new System.Drawing.Point(3, 24);
            this.pnlHideNav.Name = "pnlHideNav";
            this.pnlHideNav.Size = new System.Drawing.Size(984, 65);
            this.pnlHideNav.TabIndex = 23;
            // 
            // lblFacilityName
            // 
            this.lblFacilityName.AccessibleName = "Facility Name";
            this.lblFacilityName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFacilityName.Location = new System.Drawing.Point(3, 4);
            this.lblFacilityName.Name = "lblFacilityName";
            this.lblFacilityName.Size = new System.Drawing.Size(398, 17);
            this.lblFacilityName.TabIndex = 17;
            this.lblFacilityName.Text = "Facility: ";
            // 
            // btnSelectSet
            // 
            this.btnSelectSet.Enabled = false;
            this.btnSelectSet.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSelectSet.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectSet.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectSet.Image")));
            this.btnSelectSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectSet.Location = new System.Drawing.Point(407, 1);
            this.btnSelectSet.Name = "btnSelectSet";
            this.btnSelectSet.Size = new System.Drawing.Size(123, 20);
            this.btnSelectSet.TabIndex = 19;
            this.btnSelectSet.TabStop = false;
            this.btnSelectSet.Text = "Select Back-Up Set";
            this.btnSelectSet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectSet.Click += new System.EventHandler(this.btnSelectSet_Click);
            // 
            // lblReadmitDate
            // 
            this.lblReadmitDate.AccessibleName = "Readmit Date";
            this.lblReadmitDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReadmitDate.Location = new System.Drawing.Point(489, 27);
            this.lblReadmitDate.Name = "lblReadmitDate";
            this.lblReadmitDate.Size = new System.Drawing.Size(126, 17);
            this.lblReadmitDate.TabIndex = 16;
            this.lblReadmitDate.Text = "Original Admit Date:";
            // 
            // lblDischargeDate
            // 
            this.lblDischargeDate.AccessibleName = "Discharge Date";
            this.lblDischargeDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDischargeDate.Location = new System.Drawing.Point(490, 54);
            this.lblDischargeDate.Name = "lblDischargeDate";
            this.lblDischargeDate.Size = new System.Drawing.Size(102, 17);
            this.lblDischargeDate.TabIndex = 15;
            this.lblDischargeDate.Text = "Discharge Date:";
            // 
            // lblAge
            // 
            this.lblAge.AccessibleName = "Age";
            this.lblAge.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAge.Location = new System.Drawing.Point(185, 51);
            this.lblAge.Name = "lblAge";
            this.lblAge.Size = new System.Drawing.Size(70, 16);
            this.lblAge.TabIndex = 12;
            this.lblAge.Text = "Age:";
            // 
            // lblStatus
            // 
            this.lblStatus.AccessibleName = "Status";
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(309, 25);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(167, 14);
            this.lblStatus.TabIndex = 11;
            this.lblStatus.Text = "Status:";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGender
            // 
            this.lblGender.AccessibleName = "Gender";
            this.lblGender.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGender.Location = new System.Drawing.Point(60, 51);
            this.lblGender.Name = "lblGender";
            this.lblGender.Size = new System.Drawing.Size(118, 15);
            this.lblGender.TabIndex = 10;
            this.lblGender.Text = "Gender:";
            // 
            // lblLocation
            // 
            this.lblLocation.AccessibleName = "Location";
            this.lblLocation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocation.Location = new System.Drawing.Point(61, 36);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(196, 15);
            this.lblLocation.TabIndex = 0;
            this.lblLocation.Text = "Location:";
            // 
            // lblAdmitDate
            // 
            this.lblAdmitDate.AccessibleName = "Admit Date";
            this.lblAdmitDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdmitDate.Location = new System.Drawing.Point(490, 40);
            this.lblAdmitDate.Name = "lblAdmitDate";
            this.lblAdmitDate.Size = new System.Drawing.Size(80, 15);
            this.lblAdmitDate.TabIndex = 8;
            this.lblAdmitDate.Text = "Admit Date:";
            // 
            // lblEpiNum
            // 
            this.lblEpiNum.AccessibleName = "Episode #";
            this.lblEpiNum.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEpiNum.Location = new System.Drawing.Point(309, 39);
            this.lblEpiNum.Name = "lblEpiNum";
            this.lblEpiNum.Size = new System.Drawing.Size(167, 17);
            this.lblEpiNum.TabIndex = 7;
            this.lblEpiNum.Text = "Episode #:";
            // 
            // lblResID
            // 
            this.lblResID.AccessibleName = "Resident ID";
            this.lblResID.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResID.Location = new System.Drawing.Point(309, 53);
            this.lblResID.Name = "lblResID";
            this.lblResID.Size = new System.Drawing.Size(169, 14);
            this.lblResID.TabIndex = 6;
            this.lblResID.Text = "Resident. ID:";
            // 
            // lblReadmitDate1
            // 
            this.lblReadmitDate1.AccessibleName = "Readmit Date";
            this.lblReadmitDate1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblReadmitDate1.Location = new System.Drawing.Point(615, 26);
            this.lblReadmitDate1.Name = "lblReadmitDate1";
            this.lblReadmitDate1.Size = new System.Drawing.Size(80, 15);
            this.lblReadmitDate1.TabIndex = 24;
            // 
            // lblAdmitDate1
            // 
            this.lblAdmitDate1.AccessibleName = "Admit Date";
            this.lblAdmitDate1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblAdmitDate1.Location = new System.Drawing.Point(615, 40);
            this.lblAdmitDate1.Name = "lblAdmitDate1";
            this.lblAdmitDate1.Size = new System.Drawing.Size(100, 14);
            this.lblAdmitDate1.TabIndex = 25;
            // 
            // lblDischargeDate1
            // 
            this.lblDischargeDate1.AccessibleName = "Discharge Date";
            this.lblDischargeDate1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblDischargeDate1.Location = new System.Drawing.Point(615, 54);
            this.lblDischargeDate1.Name = "lblDischargeDate1";
            this.lblDischargeDate1.Size = new System.Drawing.Size(100, 13);
            this.lblDischargeDate1.TabIndex = 26;
            // 
            // lblPayor
            // 
            this.lblPayor.AccessibleName = "Primary Payor";
            this.lblPayor.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPayor.Location = new System.Drawing.Point(61, 69);
            this.lblPayor.Name = "lblPayor";
            this.lblPayor.Size = new System.Drawing.Size(423, 18);
            this.lblPayor.TabIndex = 22;
            this.lblPayor.Text = "Primary Payor:";
            // 
            // lblDOB
            // 
            this.lblDOB.AccessibleName = "Date of Birth";
            this.lblDOB.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblDOB.Location = new System.Drawing.Point(490, 70);
            this.lblDOB.Name = "lblDOB";
            this.lblDOB.Size = new System.Drawing.Size(94, 14);
            this.lblDOB.TabIndex = 21;
            this.lblDOB.Text = "Date of Birth:";
            // 
            // lblDOB1
            // 
            this.lblDOB1.AccessibleName = "Date of Birth";
            this.lblDOB1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblDOB1.Location = new System.Drawing.Point(615, 69);
            this.lblDOB1.Name = "lblDOB1";
            this.lblDOB1.Size = new System.Drawing.Size(100, 19);
            this.lblDOB1.TabIndex = 27;
            // 
            // lblEpisodes
            // 
            this.lblEpisodes.AccessibleName = "Episode ID";
            this.lblEpisodes.Location = new System.Drawing.Point(714, 34);
            this.lblEpisodes.Name = "lblEpisodes";
            this.lblEpisodes.Size = new System.Drawing.Size(48, 16);
            this.lblEpisodes.TabIndex = 30;
            this.lblEpisodes.Text = "Episode:";
            this.lblEpisodes.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbEpisodes
            // 
            this.cmbEpisodes.AccessibleName = "Episodes";
            this.cmbEpisodes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEpisodes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEpisodes.Location = new System.Drawing.Point(761, 30);
            this.cmbEpisodes.Name = "cmbEpisodes";
            this.cmbEpisodes.Size = new System.Drawing.Size(221, 21);
            this.cmbEpisodes.TabIndex = 29;
            this.cmbEpisodes.SelectionChangeCommitted += new System.EventHandler(this.cmbEpisodes_SelectedIndexChanged);
            // 
            // btnDashboard
            // 
            this.btnDashboard.AccessibleName = "Dashboard";
            this.btnDashboard.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDashboard.Image = ((System.Drawing.Image)(resources.GetObject("btnDashboard.Image")));
            this.btnDashboard.Location = new System.Drawing.Point(20, 55);
            this.btnDashboard.Name = "btnDashboard";
            this.btnDashboard.Size = new System.Drawing.Size(34, 24);
            this.btnDashboard.TabIndex = 31;
            this.btnDashboard.UseVisualStyleBackColor = true;
            this.btnDashboard.Visible = false;
            // 
            // btnNote
            // 
            this.btnNote.AccessibleName = "Progress Note";
            this.btnNote.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNote.Image = ((System.Drawing.Image)(resources.GetObject("btnNote.Image")));
            this.btnNote.Location = new System.Drawing.Point(21, 25);
            this.btnNote.Name = "btnNote";
            this.btnNote.Size = new System.Drawing.Size(34, 24);
            this.btnNote.TabIndex = 31;
            this.btnNote.UseVisualStyleBackColor = true;
            this.btnNote.Visible = false;
            // 
            // btnActive
            // 
            this.btnActive.AccessibleName = "Search Button";
            this.btnActive.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnActive.Image = ((System.Drawing.Image)(resources.GetObject("btnActive.Image")));
            this.btnActive.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnActive.Location = new System.Drawing.Point(914, 54);
            this.btnActive.Name = "btnActive";
            this.btnActive.Size = new System.Drawing.Size(65, 20);
            this.btnActive.TabIndex = 32;
            this.btnActive.TabStop = false;
            this.btnActive.Text = "Active";
            this.btnActive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnActive.Click += new System.EventHandler(this.button1_Click);
            // 
            // hlp1
            // 
            this.hlp1.HelpNamespace = "6nhelp.chm";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipText = "You have a EVSAREL Message";
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "EVSAREL Messaging";
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.SystemColors.Window;
            this.pnlContent.Location = new System.Drawing.Point(179, 94);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(809, 609);
            this.pnlContent.TabIndex = 5;
            // 
            // FormStart
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(992, 705);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlNavigation);
            this.Controls.Add(this.treeNavigate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Menu = this.mnuMain;
            this.Name = "FormStart";
            this.Text = "EVSAREL Back-Up Viewer:";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormStart_Unload);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormStart_KeyPress);
            this.pnlNavigation.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#endregion

		#region "Private Functions and Procedures"

		/// <summary>
		/// Also makes this form reachable as Cache.FormStart. OrgUnitSupport and ClinicianSupport
		/// get slots but no object here, and ClinicianSupport is filled only after a back-up set is
		/// chosen.
		/// </summary>
		private void PopulateCache()
		{
			//Load all Dynamic Caches
			Velreto.Client.Cache.FormStart = this;
			// Each slot is registered first, and the objects are set below. ClientContext has to
			// exist before the constructor subscribes to OnClientContextChange.
			Velreto.Client.Cache.AddtoCache("ClientContext", "", -1);
			Velreto.Client.Cache.AddtoCache("SecurityContext", "", -1);
			Velreto.Client.Cache.AddtoCache("PanelList", "", -1);
			Velreto.Client.Cache.AddtoCache("OrgUnitSupport", "", -1);
			Velreto.Client.Cache.AddtoCache("ClinicianSupport", "", -1);
            Velreto.Client.Cache.AddtoCache("EMRSecurityContext", "", -1);

            Velreto.Client.Cache.SetCacheObject("SecurityContext",		new Velreto.Client.SecurityContext());
            Velreto.Client.Cache.SetCacheObject("ClientContext",		new Velreto.Client.ClientContext());
			Velreto.Client.Cache.SetCacheObject("PanelList",			new System.Collections.ArrayList());
            Velreto.Client.Cache.SetCacheObject("EMRSecurityContext",  new EMRSecurityContext());
		}

		/// <summary>
		/// Public so that it can reset the form. It enables the set and search buttons, shows every
		/// header label, disables the episode list, and replaces the navigation tree with an empty
		/// one.
		/// </summary>
		public void Initialize()
		{
			ArrayList			Panels = (ArrayList) Velreto.Client.Cache.GetCacheObject("PanelList");
			SecurityContext		cSec   = (SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext");
		
			// Marks the app offline in the shared SecurityContext before any panel reads it.
			cSec.AppOnline=0;
			btnSelectSet.Enabled = true;
			btnActive.Enabled = true;

			lblAdmitDate.Visible = true;
			lblAdmitDate1.Visible = true;
			lblAge.Visible = true;
			lblDischargeDate.Visible = true;
			lblDischargeDate1.Visible = true;
			lblDOB.Visible = true;
			lblDOB1.Visible = true;
			lblEpiNum.Visible = true;
			lblFacilityName.Visible = true;
			lblGender.Visible = true;
			lblLocation.Visible = true;
			lblName.Visible = true;
			lblPayor.Visible = true;
			lblReadmitDate.Visible = true;
			lblReadmitDate1.Visible = true;
			lblResID.Visible = true;
			lblStatus.Visible = true;
            lblEpisodes.Visible = true;
            // Stays disabled until OnClientContextSet finds a client with a last name.
            cmbEpisodes.Enabled = false;

			// Shows the OrgUnitName from the cached SecurityContext until a chosen set replaces
			// the text with FacilityName.
			lblFacilityName.Text = "Facility: " + ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitName;

			//Remove List
			treeNavigate.Nodes.Clear();

			//Recreate Navigation Bar
			this.Controls.Remove(this.treeNavigate);
			// The tree is replaced rather than just cleared, so its handlers must be wired again
			// here. The constructor, which wires them after this call, removes these first.
			this.treeNavigate = new System.Windows.Forms.TreeView();
			treeNavigate.TabStop = false;
			treeNavigate.HideSelection = false;
			this.Controls.Add(treeNavigate);

			//Default all other propeties
			treeNavigate.ImageList = imglstStandard;
			treeNavigate.BorderStyle = BorderStyle.FixedSingle;
			// Unlike the designer's tree, this one scrolls.
			treeNavigate.Scrollable = true;
			treeNavigate.Size = new System.Drawing.Size(179, 613);
			treeNavigate.Location = new System.Drawing.Point(0, 92);
			treeNavigate.BeforeSelect += new TreeViewCancelEventHandler(treeNavigate_BeforeSelect);
			treeNavigate.AfterSelect += new TreeViewEventHandler(treeNavigate_AfterSelect);

			// Drops any active panel so that no panel outlives the tree it came from.
			if(Panels.Count > 0)
			{
				((CustomUserControl) Panels[0]).Visible = false;
				Panels.RemoveAt(0);
			}
		}

		/// <summary>
		/// Called only after a back-up set is chosen. Each top-level MenuItem becomes a root node,
		/// with its whole subtree under it.
		/// </summary>
		private void LoadMenu()
		{
			xdMenu.LoadXml(this.MenuXML);		
			
				//Populate the tree recursively to the end of all branches
			foreach (XmlNode xn in xdMenu.SelectNodes("Menu/MenuItem"))
			{
				BuildTree(xn, treeNavigate.Nodes);
			}
			
			// A new tree has no client yet, so only the header row is shown.
			DisplayNav(2);//Header
		}

		/// <summary>
		/// MenuItem is a node FullPath such as "EMR\Resident Chart". Returns false and does nothing
		/// when no node matches, and true once the node is loaded.
		/// </summary>
		public bool SetMenu(string MenuItem, string Extra)
		{
			TreeNode tn = FindNode(treeNavigate.Nodes, MenuItem);
			
			if (tn != null)
			{				
				// The explicit ChangeNode call below loads the node's panel even if BeforeSelect
				// cancelled this selection or the node was already selected.
				treeNavigate.SelectedNode = tn;
				ChangeNode(tn);
				// The pause gives the new panel time to finish before AdvanceLink is sent to it.
				// AdvanceLink is called on Panels[0], so a node that loaded no panel would leave
				// the list empty and that call would fail.
				Thread.Sleep(500);
				if (Extra.Length > 0)
				{
					ArrayList Panels = (ArrayList) Velreto.Client.Cache.GetCacheObject("PanelList");
					// AdvanceLink is found by name as a public instance method that takes the one
					// string argument.
					Panels[0].GetType().InvokeMember("AdvanceLink",BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public,null,Panels[0],new object[]{Extra});				
				}
				return true; 
			}
			else
			{
				return false;
			}

		}
	
		/// <summary>
		/// Searches depth first and returns null when no node in the subtree has that path.
		/// </summary>
		public TreeNode FindNode(TreeNodeCollection tnc, string FullPath)
		{
			TreeNode tn = null;
			foreach (TreeNode n in tnc)
			{
				// The match ignores case, and the first match in depth-first order wins.
				if (String.Compare(n.FullPath, FullPath, true) == 0)
				{
					tn = n;
				}
				else
				{
					// A null from the subtree leaves tn null, so the loop moves on to the next
					// sibling.
					tn = FindNode(n.Nodes, FullPath);
				}
				if (tn != null) {break;}
			}
			return tn;
		}

		/// <summary>
		/// Children are built into the new node before it is added to StartingNode, so each subtree
		/// is attached whole.
		/// </summary>
		private void BuildTree(XmlNode MenuNode, TreeNodeCollection StartingNode)
		{
			// A missing or non-numeric icon attribute falls back to 0, and a missing name shows
			// "XML ERROR".
			int ic = 0;
			int isel = 0;
			string MenuItem = "XML ERROR";
			
			try {ic = Convert.ToInt32(MenuNode.SelectSingleNode("@Icon").Value.ToString());}
			catch {}
			try {isel = Convert.ToInt32(MenuNode.SelectSingleNode("@SelectedIcon").Value.ToString());}
			catch {}
			try {MenuItem = MenuNode.SelectSingleNode("@Name").Value.ToString();}
			catch {}

			// Example: Icon="104" and SelectedIcon="104" give an EMR node that shows image 104
			// whether or not it is selected.
			TreeNode tn = new TreeNode(MenuItem,ic,isel);

			foreach (XmlNode xn in MenuNode.SelectNodes("MenuItem"))
			{
				//add all nodes
				BuildTree(xn, tn.Nodes);
			}

			StartingNode.Add(tn);

		}

		private void ChangeNodeHandler(object sender, System.EventArgs e)
		{
			ChangeNodeName(sender.ToString());
		}


		/// <summary>
		/// Public way to select nodes by exact FullPath, which also loads each matching node's
		/// panel.
		/// </summary>
		public void ChangeNodeName(string NodeName)
		{
			SetNodeByName(NodeName, treeNavigate.Nodes);
		}

		private void SetNodeByName(String NodeName, TreeNodeCollection nl)
		{
			foreach (TreeNode n in nl)
			{
				// Unlike FindNode, this match is case-sensitive and keeps searching after a hit,
				// so every node whose path matches gets selected in turn.
				if (n.FullPath == NodeName)
				{
					n.TreeView.SelectedNode = n;
					ChangeNode(n);
				}
				SetNodeByName(NodeName, n.Nodes);
			}
		}

		/// <summary>
		/// Ignores e and reads every value from the cached ClientContext, so that object must
		/// already hold the new client when the event fires.
		/// </summary>
		private void OnClientContextSet(object sender, Velreto.Client.Common.StringValueEventArgs e)
		{
			ClientContext	cCC   = (ClientContext)Velreto.Client.Cache.GetCacheObject("ClientContext");

			lblAdmitDate.Text = "Admit Date: ";
			int Age;
			// ClientContext date fields are tested through their string form against "Null" and
			// are cast to DateTime only when that test fails.
			if (cCC.EpisodeBegin.ToString() != "Null")
			{
				lblAdmitDate1.Text = ((DateTime)cCC.EpisodeBegin).ToString("MM/dd/yyyy");
			}
			else
			{
				lblAdmitDate1.Text = "";
			}
			
			lblDOB.Text = "Date of Birth: ";
			if (cCC.DOB.ToString() != "Null")
			{
				lblDOB1.Text = ((DateTime)cCC.DOB).ToString("MM/dd/yyyy");
			}
			else
			{
				lblDOB1.Text = "";
			}

			lblDischargeDate.Text = "Discharge Date: ";


			if (cCC.EpisodeEnd.ToString() != "Null")
			{
				lblDischargeDate1.Text = ((DateTime)cCC.EpisodeEnd).ToString("MM/dd/yyyy");
				// Age is the year difference, less one when the month/day of the end date falls
				// before the birthday. Example: DOB 1940-06-15 and end 2010-06-14 give 70 - 1 =
				// 69. With an end date present, age is shown only when DOB is not Null.
				if (cCC.DOB.ToString() != "Null")
				{
				Age = ((DateTime)cCC.EpisodeEnd).Year - ((DateTime)cCC.DOB).Year;
				if (((DateTime)cCC.EpisodeEnd).Month < ((DateTime)cCC.DOB).Month)
				{
					Age--; 
				}
					
				else if (((DateTime)cCC.EpisodeEnd).Month == ((DateTime)cCC.DOB).Month)
				{
					if (((DateTime)cCC.EpisodeEnd).Day < ((DateTime)cCC.DOB).Day)
					{
						Age--;
					}
				}
				lblAge.Text = "Age: " + Age.ToString();
				}
				else
				{
					lblAge.Text = "Age: ";
				}
			}
			else
			{
				lblDischargeDate1.Text = "";
				if (cCC.DOB.ToString() != "Null")
				{
					// With no discharge, age is counted up to today by the same birthday rule.
					Age = System.DateTime.Now.Year - ((DateTime)cCC.DOB).Year;
					if (System.DateTime.Now.Month < ((DateTime)cCC.DOB).Month)
					{
						Age--; 
					}
						
					else if (System.DateTime.Now.Month == ((DateTime)cCC.DOB).Month)
					{
						if (System.DateTime.Now.Day < ((DateTime)cCC.DOB).Day)
						{
							Age--;
						}
					}
					lblAge.Text = "Age: " + Age.ToString();
				}
				else
				{
					lblAge.Text = "Age: ";
				}
			}

			lblReadmitDate.Text = "Original Admit Date: ";
			if (cCC.Readmit.ToString() != "Null")
			{
				lblReadmitDate1.Text = ((DateTime)cCC.Readmit).ToString("MM/dd/yyyy");
			}
			else
			{
				lblReadmitDate1.Text = "";
			}

			// The episode number and gender are shown as given, with no empty check.
			lblEpiNum.Text = "Episode #: " + cCC.EpisodeNumber.ToString();
			lblGender.Text = "Gender: " + cCC.Gender;
			// The whole location is left blank when the bed is empty, even if unit or room has a
			// value.
			if (cCC.LocationBed.Length > 0)
                lblLocation.Text = "Location: " + cCC.LocationUnit + " / " + cCC.LocationRoom + " / " + cCC.LocationBed;
			else
				lblLocation.Text = "Location: ";
			if (cCC.LastName.Length > 0)
			{
				lblName.Text = cCC.LastName 
								+ ", " 
								+ cCC.FirstName 
								+ " " 
								+ cCC.MiddleName;
                // The episode list is filled only when a last name is present. DataSource is
                // cleared first so the list is re-bound even if the same source comes back.
                cmbEpisodes.Enabled = true;
				cmbEpisodes.DataSource = null;
				cmbEpisodes.DataSource = cCC.GetEpisodes();
                cmbEpisodes.ValueMember = "episodeID";
                cmbEpisodes.DisplayMember = "display";
                // SelectedValue must be set after ValueMember, or it has no column to match
                // against.
                cmbEpisodes.SelectedValue = cCC.EpisodeID;
			}
			else
			{
				lblName.Text = "";
                cmbEpisodes.Enabled = false;
                cmbEpisodes.DataSource = null;
			}
			// Resident number and status are always written, blank or not.
			lblResID.Text = "Resident #: " + cCC.ClientNumber;
			lblStatus.Text = "Status: " + cCC.Status;
			// The "/" goes in only when a payor name exists. Example: payor "A", plan "B" gives
			// "A/B", and no payor gives just "B".
			lblPayor.Text = "Primary Payor: " + cCC.PayorName + (((cCC.PayorName.Length > 0)?"/":"")) + cCC.PlanName;
			
			//Get the initial node
			if (treeNavigate.SelectedNode != null)
			{
				// Reloads the current node so the open panel picks up the new client.
				ChangeNode(treeNavigate.SelectedNode);
			}

			// This runs after ChangeNode, so the header shows in full even when the current node
			// has HideClient=1.
			DisplayNav(1);//Full
		}
		#endregion

		#region "Events"

		/// <summary>
		/// Acts only on a menu item whose text is exactly "Exit". Any other text does nothing.
		/// </summary>
		private void OnMenuClick(object sender, System.EventArgs e)
		{
			
			switch (((MenuItem) sender).Text)
			{
				case "Exit": 
					Close(); 
					System.Windows.Forms.Application.Exit(); 
					break;
			}
			
		}

		/// <summary>
		/// The active panel must expose a public CheckEditMode that returns bool, since the result
		/// is cast straight to bool.
		/// </summary>
		private void treeNavigate_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			ArrayList Panels = (ArrayList) Velreto.Client.Cache.GetCacheObject("PanelList");

			// FormClosing2 is never set in this code, so the check runs on every selection while a
			// panel is active.
			if (Panels.Count > 0 && !FormClosing2)
			{
				//Don't switch panels if we have unsaved changes
				bool IsEditing = (bool)Panels[0].GetType().InvokeMember("CheckEditMode",BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public,null,Panels[0],null);
				if (IsEditing)
				{
					if (MessageBox.Show("Are you sure you want to discard your changes?",
						"Discard Changes?", 
						MessageBoxButtons.YesNo, 
						MessageBoxIcon.Question, 
						MessageBoxDefaultButton.Button1) == DialogResult.No)
					{
						// Cancelling keeps the current node, and AfterSelect, which would swap the
						// panel, does not fire.
						e.Cancel = true;
					}
				}
			}
		}

		private void treeNavigate_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			ChangeNode(e.Node);
		}
		/// <summary>
		/// Hides and drops the current panel, finds the node's MenuItem in MenuXML, sets the title
		/// and header mode, then loads, shows and starts the panel the node names.
		/// </summary>
		private void ChangeNode(TreeNode n)
		{
			ArrayList Panels = (ArrayList) Velreto.Client.Cache.GetCacheObject("PanelList");

			// Panels[0] is the one active panel. It is hidden and dropped before the next one is
			// added, so the list holds at most one entry.
			if (Panels.Count > 0)
			{
				((CustomUserControl) Panels[0]).Visible = false;
				Panels.RemoveAt(0);
			}
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			//Build xpath
			string xpath = "Menu";
			// n1 is the path length, n2 the start of the current segment, n3 the position of the
			// next backslash, and n4 the number of characters left to search.
			int n1 = n.FullPath.Length;
			int n2 = 0;
			int n3 = 0;
			int n4 = n1;

			// Turns the node's FullPath (names joined by "\") into an XPath over MenuXML, one
			// MenuItem step per segment. Example: "EMR\Resident Chart" becomes
			// Menu/MenuItem[@Name="EMR"]/MenuItem[@Name="Resident Chart"]. A name holding a double
			// quote or a backslash would build a wrong path.
			while (n2 <= n1 && n3 > -1)
			{
				// Trace for "EMR\Resident Chart" (n1 = 18): the search from 0 over 18 characters
				// finds the backslash at 3, adds "EMR", and sets n2 = 4. The search from 4 over 14
				// characters finds none, so the loop breaks and Substring(4) gives "Resident
				// Chart".
				n4 = n1 - n2;
				n3 = n.FullPath.IndexOf("\\", n2, n4);
				if (n3 == -1 ) {break;}
				xpath = xpath + "/MenuItem[@Name=\"" + n.FullPath.Substring(n2, n3 - n2) + "\"]";
				n2 = n3 + 1;
			}
			// The last segment, after the final backslash, has no separator behind it, so the loop
			// above never adds it and it is appended here.
			xpath = xpath + "/MenuItem[@Name=\"" + n.FullPath.Substring(n2) + "\"]";
			//Load the XML
			xdMenu.LoadXml(this.MenuXML);
			// The text is loaded fresh from MenuXML each time, so the path only resolves for nodes
			// built from that same text. No match gives null, and the next line then throws.
			XmlNode xn = xdMenu.SelectSingleNode(xpath);

			//Reset the title
			this.Text = xn.SelectSingleNode("@Name").Value.ToString();

			//load the values from the menu
			string ModuleName = "";
			// These defaults stand when an attribute is missing. SelectSingleNode then returns
			// null, .Value throws, and the empty catch below swallows it.
			string ClassName = "";
			string Action = "";
			int RequiresClient = 0;
			int HideClient = 0;

			//Get each node that is not null
			try {	ModuleName = xn.SelectSingleNode("@ModuleName").Value;}		catch{}
			try {	ClassName = xn.SelectSingleNode("@ClassName").Value;}			catch{}
			try {	Action = xn.SelectSingleNode("@Action").Value;}				catch{}
			try {	RequiresClient = Convert.ToInt32(xn.SelectSingleNode("@RequiresClient").Value);}		catch{}
			try {	HideClient = Convert.ToInt32(xn.SelectSingleNode("@HideClient").Value);}		catch {}

			// Only the exact value 1 hides the resident fields, and a missing or non-numeric value
			// counts as 0.
			if (HideClient == 1)
			{
				DisplayNav(2); //Header
			}
			else
			{
				DisplayNav(1); //Full
			}
	
			// A panel is loaded only when both ModuleName and ClassName are set, and a node marked
			// RequiresClient is skipped while no client is chosen (ID 0). Group nodes such as
			// "EMR" have empty names and load nothing.
			if (ModuleName.Length > 0 
				&& ClassName.Length > 0 
				&& !(RequiresClient != 0 && ((ClientContext) Velreto.Client.Cache.GetCacheObject("ClientContext")).ID == 0))
			{
				object obj;
				// Panels are cached by module and class joined with "***", so each pair is created
				// only once per run. Going back to it reuses the same instance, along with its
				// state.
				if (htPanel.Contains(ModuleName + "***" + ClassName))
				{
					obj = htPanel[ModuleName + "***" + ClassName];
				}
				else
				{
					// LoadFrom resolves a relative ModuleName against the current directory, which
					// is why it is reset to the application base just above.
					Assembly assembly = Assembly.LoadFrom(ModuleName);
					obj = assembly.CreateInstance(ClassName);
					htPanel.Add(ModuleName + "***" + ClassName, obj);
				}

				XmlNodeList xnl = xn.SelectNodes("ActionParm");
				// The panel is placed in pnlContent and made Panels[0] before its Action runs, so
				// Action code already sees itself as the active panel.
				pnlContent.Controls.Add((CustomUserControl) obj);
				Panels.Add((CustomUserControl) obj);
				((CustomUserControl) obj).Location = new System.Drawing.Point(0,0);

				//call an initialization function on the new panel if it's there.
				if (Action.Length > 0)
				{
					// Each ActionParm is turned into its Type attribute by Convert.ChangeType, in
					// document order, so the order must match the Action method's signature.
					// Example: Type="System.Int32" Value="1" passes the int 1 to Initialize.
					if (xnl.Count > 0) 
					{
						object[] myParms = new object[xnl.Count];

						int i = 0;
						foreach (XmlNode x2 in xnl)
						{
							// The Type attribute is required. Type.GetType takes "System.Int32" as
							// written, while a type from another assembly needs its
							// assembly-qualified name.
							string myType = x2.SelectSingleNode("@Type").Value.ToString();

							myParms[i] = Convert.ChangeType(x2.SelectSingleNode("@Value").Value.ToString(),
															Type.GetType(myType));
							i += 1;
						}
						obj.GetType().InvokeMember(Action,
							BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public,
							null, obj, myParms);
					}
					else
					{
						obj.GetType().InvokeMember(Action,
							BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public,
							null, obj, null);
					}	
				}
			}
			//Hide any unused panels
			foreach (Control cpl in pnlContent.Controls)
			{
				// Removes every CustomUserControl other than the active panel. When no panel was
				// loaded, Panels is empty and the earlier panels stay in pnlContent, though they
				// were hidden above.
				if (cpl is CustomUserControl && Panels.Count > 0)
				{	
					if (cpl != Panels[0])	{pnlContent.Controls.Remove(cpl);}
				}
			}
	
		}

		/// <summary>
		/// Reads the share, lets the user choose a set, and on success resets the tree, the content
		/// area and the client, then reloads clinician support data and the menu.
		/// </summary>
		private void btnSelectSet_Click(object sender, System.EventArgs e)
		{
			bool GoodSelection = true;
			try
			{
				// The settings file is read line by line. Only lines of at least 5 characters that
				// contain "=" and do not start with "*" count. Any read error is ignored, which
				// leaves the share empty.
				System.IO.StreamReader sr = new StreamReader("EMRBackUpViewer.Info");
				// StreamReader resolves the relative file name against the current directory,
				// which ChangeNode resets to the application base.
				while (sr.Peek() > -1)
				{
					string strLine = sr.ReadLine();
					if	( strLine.Length >= 5 
						&& !(strLine.Substring(0,1) == "*") 
						&& strLine.IndexOf("=") > 0)
					{
						// The split is at the first "=", so a line "A=b=c" gives type "A" and
						// value "b=c". Requiring IndexOf > 0 rules out a line that starts with
						// "=".
						string strType = strLine.Substring(0, strLine.IndexOf("="));
						string strValue = strLine.Substring(strLine.IndexOf("=") + 1);
						switch (strType)
						{
							// Any other key is ignored, and if the key appears twice the last line
							// wins.
							case "NORRITRABackUpShare":
								EMRBackUpShare = strValue;								
								break;
						}
					}
				}
			}
			catch {}
			// An empty share skips the existence check, and the dialog still opens with an empty
			// share.
			if (EMRBackUpShare.Length > 0)
			{
				if (!Directory.Exists(EMRBackUpShare))
				{
                    MessageBox.Show("The EVSAREL EMR Back-up Share Specified " + EMRBackUpShare + " is not accessible", "Error");
					GoodSelection = false;
				}
			}
			if (GoodSelection)
			{
				// The dialog is given the share and the current back-up directory, and ShowDialog
				// below keeps it modal to this form.
				cmbFacility aForm = new cmbFacility();
				aForm.Initialize(EMRBackUpShare, BackUpDir);
				aForm.Visible = false;
				aForm.ShowDialog(this);
				if (aForm.DialogResult == DialogResult.OK)
				{
					// The selection is kept only on OK. Cancel leaves the earlier back-up,
					// facility and password as they were.
					BackUpDir = aForm.drvBackUpDir["BackUpDir"].ToString();
					FacilityID = aForm.FacilityID;
					FacilityName = aForm.FacilityName;
					Password = aForm.key;
					GoodSelection = true;
				}
				else
				{
					GoodSelection = false;
				}
			}
			if (GoodSelection)
			{
				//The treeview is a mess with all the switching - just rebuild the entire tree at this point
				treeNavigate.Nodes.Clear();
				// Only the controls are removed. The panel instances stay in htPanel and are
				// reused when their nodes are chosen again.
				this.pnlContent.Controls.Clear();
				((ClientContext) Velreto.Client.Cache.GetCacheObject("ClientContext")).Clear();
                lblFacilityName.Text = FacilityName;
				GetData GetData = new GetData();
				DataSet CliSupportDS = new DataSet();
				// Fills the ClinicianSupport slot registered in PopulateCache.
				CliSupportDS = GetData.GetClinicianSupport();
				Velreto.Client.Cache.SetCacheObject("ClinicianSupport",	CliSupportDS);

				// LoadMenu appends to treeNavigate, so it relies on the Clear above to avoid
				// duplicate nodes.
				LoadMenu();

			}
		}
		private void FormStart_Unload(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
		private void mnu6nHelp_Click(object sender, System.EventArgs e)
		{
			// The help path is relative, so it depends on the current directory that ChangeNode
			// sets.
			System.Windows.Forms.Help.ShowHelp(this, "Help/6nHelp.chm",HelpNavigator.TableOfContents);
		}
		private void FormStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}
		private void mnuAbout_Click(object sender, System.EventArgs e)
		{
		}
		#endregion

		private void OnApplicationExit(object sender, EventArgs e)
		{
		}

		private void cmbEpisodes_SelectedIndexChanged(object sender, EventArgs e)
		{
			
			int Selected = (int) cmbEpisodes.SelectedValue;
		}

        private void menuItem1_Click(object sender, EventArgs e)
        {
            // Ends the message loop, which raises ApplicationExit and so reaches
            // OnApplicationExit.
            Application.Exit();
        }

		/// <summary>
		/// Wired to btnActive. FacilityID is 0 if no back-up set has been chosen yet.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
		    frmActiveResidentSearch  frm = new frmActiveResidentSearch();
            frm.Initialize(FacilityID);
			frm.ShowDialog();
			// Only EpisodeID is real here. The other fields are placeholders, and setting them
			// raises OnClientContextChange, which redraws the header.
			if (frm.EpisodeID > 0)
			{
				// A result of 0 or less means no resident was picked, and the current client
				// stays.
				int EpisodeID = frm.EpisodeID;
				((ClientContext) Velreto.Client.Cache.GetCacheObject("ClientContext")).Set(0, "", EpisodeID, "", DateTime.Now, DateTime.Now, DateTime.Now, "", "", "", "",DateTime.Now , "", "", "", "", 0, "");
			}
		}
	}
}
