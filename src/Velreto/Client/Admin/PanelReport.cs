/*
 * Lets a user with read-write access to "AR Reports" view and change one facility's aging ranges
 * and its favourite reports. Initialize checks that access, fetches everything into one DataSet,
 * binds the report type combo, fills the ten From/To range boxes from stored XML and then locks
 * the panel read-only. Edit unlocks it. The move buttons shift rows between the available and
 * favourite tables inside that DataSet, and each combo selection change refilters both lists. Save
 * validates the ranges, builds range and favourite XML, sends both to the server and calls
 * Initialize again, which Cancel also does once the user confirms.
 */
using System;
using System.Data;
using Velreto.Server;
using Velreto.Client.Common;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Velreto.Client.Admin
{
	/// <summary>
	/// Its working state lives in ds from Initialize until Save or Cancel reloads it, and editmode
	/// records whether SetReadOnly last unlocked the controls.
	/// </summary>
	public class PanelReport : Velreto.Client.Common.CustomUserControl, Velreto.Client.Admin.iFacilitySetup
	{
		private System.ComponentModel.Container components = null;
		private Velreto.Client.Common.VelretoButton btnEdit;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;
		/// <summary>
		/// Written only by SetReadOnly, at the end of each call; Cancel reads it to decide whether
		/// there is anything to discard.
		/// </summary>
		private bool editmode = false; 
		/// <summary>
		/// Holds the tables used here: xReportType, Report, ReportFavorites and FacilityInfo. List
		/// moves change this copy directly, and nothing reaches the server until Save.
		/// </summary>
		private System.Data.DataSet ds;
		private System.Windows.Forms.GroupBox grpReport;
		/// <summary>
		/// The ten range boxes follow the pattern txtR{n}F for From and txtR{n}T for To. IsValid
		/// finds them by building these names, so renaming a box breaks validation.
		/// </summary>
		private System.Windows.Forms.TextBox txtR1T;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtR1F;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtR10T;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txtR10F;
		private System.Windows.Forms.TextBox txtR9T;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox txtR9F;
		private System.Windows.Forms.TextBox txtR8T;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtR8F;
		private System.Windows.Forms.TextBox txtR7T;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtR7F;
		private System.Windows.Forms.TextBox txtR6T;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtR6F;
		private System.Windows.Forms.TextBox txtR5T;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtR5F;
		private System.Windows.Forms.TextBox txtR4T;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtR4F;
		private System.Windows.Forms.TextBox txtR3T;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtR3F;
		private System.Windows.Forms.TextBox txtR2T;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtR2F;
		private System.Windows.Forms.GroupBox grpAgingRange;
		/// <summary>
		/// Replaced with a new Maintenance instance in both Initialize and btnSave_Click before
		/// each server call.
		/// </summary>
		private Velreto.Server.Maintenance m;
		private UserAdmin userAdmin1;
        private System.Windows.Forms.GroupBox grpFavorite;
        private System.Windows.Forms.Label label13;
        
        private CollapsiblePanelControlsContainer ControlsContainer;
        private CustomComboBox cmbReportType;
        private VelretoListView lstFavorite;
        private VelretoListView lstReports;
        /// <summary>
        /// Filled by ReadUI, which maps each text box name in grpAgingRange to its box.
        /// </summary>
        private System.Collections.Hashtable htControl; 
       private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private VelretoButton btnRemove;
        private VelretoButton btnRemoveAll;
        private VelretoButton btnAdd;
        private System.Windows.Forms.TextBox txtReportDescription;
        private System.Windows.Forms.Label lblReportName;
        private VelretoButton btnAddAll;

		/// <summary>
		/// Builds the controls only. Initialize must run before the panel shows data, because ds
		/// stays null until then.
		/// </summary>
		public PanelReport()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Exposes editmode, so it is true only after SetReadOnly(…, false) has been the latest
		/// call.
		/// </summary>
		public bool EditMode
		{
			get
			{
				return editmode;
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only when disposing from code, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.grpReport = new System.Windows.Forms.GroupBox();
            this.grpFavorite = new System.Windows.Forms.GroupBox();
            this.txtReportDescription = new System.Windows.Forms.TextBox();
            this.btnRemove = new Velreto.Client.Common.VelretoButton();
            this.btnRemoveAll = new Velreto.Client.Common.VelretoButton();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.btnAddAll = new Velreto.Client.Common.VelretoButton();
            this.lstFavorite = new Velreto.Client.Common.VelretoListView();
            this.lstReports = new Velreto.Client.Common.VelretoListView();
            this.cmbReportType = new Velreto.Client.Common.CustomComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblReportName = new System.Windows.Forms.Label();
            this.grpAgingRange = new System.Windows.Forms.GroupBox();
            this.txtR10T = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtR1F = new System.Windows.Forms.TextBox();
            this.txtR10F = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtR9T = new System.Windows.Forms.TextBox();
            this.txtR1T = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtR2F = new System.Windows.Forms.TextBox();
            this.txtR9F = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtR8T = new System.Windows.Forms.TextBox();
            this.txtR2T = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtR3F = new System.Windows.Forms.TextBox();
            this.txtR8F = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtR7T = new System.Windows.Forms.TextBox();
            this.txtR3T = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtR4F = new System.Windows.Forms.TextBox();
            this.txtR7F = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtR6T = new System.Windows.Forms.TextBox();
            this.txtR4T = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtR5F = new System.Windows.Forms.TextBox();
            this.txtR6F = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtR5T = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.userAdmin1 = new Velreto.Server.UserAdmin();
            this.ControlsContainer = new Telerik.WinControls.UI.CollapsiblePanelControlsContainer();
            this.grpReport.SuspendLayout();
            this.grpFavorite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFavorite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstReports)).BeginInit();
            this.grpAgingRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ControlsContainer)).BeginInit();
            this.ControlsContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpReport
            // 
            this.grpReport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grpReport.Controls.Add(this.grpFavorite);
            this.grpReport.Controls.Add(this.grpAgingRange);
            this.grpReport.Controls.Add(this.btnCancel);
            this.grpReport.Controls.Add(this.btnSave);
            this.grpReport.Location = new System.Drawing.Point(8, 46);
            this.grpReport.Name = "grpReport";
            this.grpReport.Size = new System.Drawing.Size(773, 496);
            this.grpReport.TabIndex = 1;
            this.grpReport.TabStop = false;
            this.grpReport.Text = "Reports";
            // 
            // grpFavorite
            // 
            this.grpFavorite.Controls.Add(this.txtReportDescription);
            this.grpFavorite.Controls.Add(this.btnRemove);
            this.grpFavorite.Controls.Add(this.btnRemoveAll);
            this.grpFavorite.Controls.Add(this.btnAdd);
            this.grpFavorite.Controls.Add(this.btnAddAll);
            this.grpFavorite.Controls.Add(this.lstFavorite);
            this.grpFavorite.Controls.Add(this.lstReports);
            this.grpFavorite.Controls.Add(this.cmbReportType);
            this.grpFavorite.Controls.Add(this.label13);
            this.grpFavorite.Controls.Add(this.label15);
            this.grpFavorite.Controls.Add(this.label14);
            this.grpFavorite.Controls.Add(this.lblReportName);
            this.grpFavorite.Location = new System.Drawing.Point(6, 19);
            this.grpFavorite.Name = "grpFavorite";
            this.grpFavorite.Size = new System.Drawing.Size(534, 429);
            this.grpFavorite.TabIndex = 37;
            this.grpFavorite.TabStop = false;
            this.grpFavorite.Text = "Favorite Reports";
            // 
            // txtReportDescription
            // 
            this.txtReportDescription.Location = new System.Drawing.Point(11, 371);
            this.txtReportDescription.Multiline = true;
            this.txtReportDescription.Name = "txtReportDescription";
            this.txtReportDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtReportDescription.Size = new System.Drawing.Size(510, 52);
            this.txtReportDescription.TabIndex = 61;
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRemove.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove.Icon = "";
            this.btnRemove.Location = new System.Drawing.Point(248, 217);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.ReadOnlyDisabled = true;
            this.btnRemove.Size = new System.Drawing.Size(37, 26);
            this.btnRemove.TabIndex = 59;
            this.btnRemove.Text = "<";
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRemoveAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveAll.Icon = "";
            this.btnRemoveAll.Location = new System.Drawing.Point(248, 185);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.ReadOnlyDisabled = true;
            this.btnRemoveAll.Size = new System.Drawing.Size(36, 26);
            this.btnRemoveAll.TabIndex = 58;
            this.btnRemoveAll.Text = "<<";
            this.btnRemoveAll.UseVisualStyleBackColor = false;
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "";
            this.btnAdd.Location = new System.Drawing.Point(248, 121);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.ReadOnlyDisabled = true;
            this.btnAdd.Size = new System.Drawing.Size(37, 26);
            this.btnAdd.TabIndex = 57;
            this.btnAdd.Text = ">";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnAddAll
            // 
            this.btnAddAll.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddAll.Icon = "";
            this.btnAddAll.Location = new System.Drawing.Point(248, 153);
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.ReadOnlyDisabled = true;
            this.btnAddAll.Size = new System.Drawing.Size(37, 26);
            this.btnAddAll.TabIndex = 56;
            this.btnAddAll.Text = ">>";
            this.btnAddAll.UseVisualStyleBackColor = false;
            this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
            // 
            // lstFavorite
            // 
            this.lstFavorite.AllowArbitraryItemWidth = true;
            this.lstFavorite.AllowColumnReorder = false;
            this.lstFavorite.AllowColumnResize = false;
            this.lstFavorite.AllowEdit = false;
            this.lstFavorite.AllowRemove = false;
            this.lstFavorite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFavorite.DisplayDetailMember = "";
            this.lstFavorite.EnableKineticScrolling = true;
            this.lstFavorite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstFavorite.HotTracking = false;
            this.lstFavorite.ItemBorderColor = System.Drawing.Color.LightGray;
            this.lstFavorite.Location = new System.Drawing.Point(299, 87);
            this.lstFavorite.MultiSelect = true;
            this.lstFavorite.Name = "lstFavorite";
            this.lstFavorite.Size = new System.Drawing.Size(222, 256);
            this.lstFavorite.TabIndex = 53;
            this.lstFavorite.Text = "velretoListView1";
            this.lstFavorite.SelectedItemChanged += new System.EventHandler(this.lstFavorite_SelectedItemChanged);
            this.lstFavorite.ItemMouseClick += new Telerik.WinControls.UI.ListViewItemEventHandler(this.lstReports_ItemMouseClick);
            // 
            // lstReports
            // 
            this.lstReports.AllowArbitraryItemWidth = true;
            this.lstReports.AllowColumnReorder = false;
            this.lstReports.AllowColumnResize = false;
            this.lstReports.AllowEdit = false;
            this.lstReports.AllowRemove = false;
            this.lstReports.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstReports.AutoScroll = true;
            this.lstReports.DisplayDetailMember = "";
            this.lstReports.EnableKineticScrolling = true;
            this.lstReports.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstReports.HotTracking = false;
            this.lstReports.ItemBorderColor = System.Drawing.Color.LightGray;
            this.lstReports.Location = new System.Drawing.Point(11, 87);
            this.lstReports.MultiSelect = true;
            this.lstReports.Name = "lstReports";
            this.lstReports.Size = new System.Drawing.Size(222, 256);
            this.lstReports.TabIndex = 52;
            this.lstReports.Text = "velretoListView1";
            this.lstReports.SelectedItemChanged += new System.EventHandler(this.lstReports_SelectedItemChanged);
            this.lstReports.ItemMouseClick += new Telerik.WinControls.UI.ListViewItemEventHandler(this.lstReports_ItemMouseClick);
            // 
            // cmbReportType
            // 
            this.cmbReportType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportType.Location = new System.Drawing.Point(11, 42);
            this.cmbReportType.Name = "cmbReportType";
            this.cmbReportType.Size = new System.Drawing.Size(255, 21);
            this.cmbReportType.TabIndex = 2;
            this.cmbReportType.SelectedIndexChanged += new System.EventHandler(this.cmbReportType_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 26);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(66, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Report Type";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(296, 71);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(85, 13);
            this.label15.TabIndex = 55;
            this.label15.Text = "Favorite Reports";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 71);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 13);
            this.label14.TabIndex = 54;
            this.label14.Text = "Available Reports";
            // 
            // lblReportName
            // 
            this.lblReportName.AutoSize = true;
            this.lblReportName.Location = new System.Drawing.Point(8, 355);
            this.lblReportName.Name = "lblReportName";
            this.lblReportName.Size = new System.Drawing.Size(0, 13);
            this.lblReportName.TabIndex = 60;
            // 
            // grpAgingRange
            // 
            this.grpAgingRange.Controls.Add(this.txtR10T);
            this.grpAgingRange.Controls.Add(this.label12);
            this.grpAgingRange.Controls.Add(this.txtR1F);
            this.grpAgingRange.Controls.Add(this.txtR10F);
            this.grpAgingRange.Controls.Add(this.label1);
            this.grpAgingRange.Controls.Add(this.txtR9T);
            this.grpAgingRange.Controls.Add(this.txtR1T);
            this.grpAgingRange.Controls.Add(this.label11);
            this.grpAgingRange.Controls.Add(this.txtR2F);
            this.grpAgingRange.Controls.Add(this.txtR9F);
            this.grpAgingRange.Controls.Add(this.label4);
            this.grpAgingRange.Controls.Add(this.txtR8T);
            this.grpAgingRange.Controls.Add(this.txtR2T);
            this.grpAgingRange.Controls.Add(this.label10);
            this.grpAgingRange.Controls.Add(this.txtR3F);
            this.grpAgingRange.Controls.Add(this.txtR8F);
            this.grpAgingRange.Controls.Add(this.label5);
            this.grpAgingRange.Controls.Add(this.txtR7T);
            this.grpAgingRange.Controls.Add(this.txtR3T);
            this.grpAgingRange.Controls.Add(this.label9);
            this.grpAgingRange.Controls.Add(this.txtR4F);
            this.grpAgingRange.Controls.Add(this.txtR7F);
            this.grpAgingRange.Controls.Add(this.label6);
            this.grpAgingRange.Controls.Add(this.txtR6T);
            this.grpAgingRange.Controls.Add(this.txtR4T);
            this.grpAgingRange.Controls.Add(this.label8);
            this.grpAgingRange.Controls.Add(this.txtR5F);
            this.grpAgingRange.Controls.Add(this.txtR6F);
            this.grpAgingRange.Controls.Add(this.label7);
            this.grpAgingRange.Controls.Add(this.txtR5T);
            this.grpAgingRange.Controls.Add(this.label3);
            this.grpAgingRange.Controls.Add(this.label2);
            this.grpAgingRange.Location = new System.Drawing.Point(546, 19);
            this.grpAgingRange.Name = "grpAgingRange";
            this.grpAgingRange.Size = new System.Drawing.Size(212, 429);
            this.grpAgingRange.TabIndex = 36;
            this.grpAgingRange.TabStop = false;
            this.grpAgingRange.Text = "Aging Ranges";
            // 
            // txtR10T
            // 
            this.txtR10T.Location = new System.Drawing.Point(141, 269);
            this.txtR10T.MaxLength = 5;
            this.txtR10T.Name = "txtR10T";
            this.txtR10T.Size = new System.Drawing.Size(54, 20);
            this.txtR10T.TabIndex = 35;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 272);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(54, 13);
            this.label12.TabIndex = 34;
            this.label12.Text = "Range 10";
            // 
            // txtR1F
            // 
            this.txtR1F.Location = new System.Drawing.Point(81, 35);
            this.txtR1F.MaxLength = 5;
            this.txtR1F.Name = "txtR1F";
            this.txtR1F.Size = new System.Drawing.Size(54, 20);
            this.txtR1F.TabIndex = 4;
            // 
            // txtR10F
            // 
            this.txtR10F.Location = new System.Drawing.Point(81, 269);
            this.txtR10F.MaxLength = 5;
            this.txtR10F.Name = "txtR10F";
            this.txtR10F.Size = new System.Drawing.Size(54, 20);
            this.txtR10F.TabIndex = 33;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Range 1";
            // 
            // txtR9T
            // 
            this.txtR9T.Location = new System.Drawing.Point(141, 243);
            this.txtR9T.MaxLength = 5;
            this.txtR9T.Name = "txtR9T";
            this.txtR9T.Size = new System.Drawing.Size(54, 20);
            this.txtR9T.TabIndex = 32;
            // 
            // txtR1T
            // 
            this.txtR1T.Location = new System.Drawing.Point(141, 35);
            this.txtR1T.MaxLength = 5;
            this.txtR1T.Name = "txtR1T";
            this.txtR1T.Size = new System.Drawing.Size(54, 20);
            this.txtR1T.TabIndex = 8;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 246);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(48, 13);
            this.label11.TabIndex = 31;
            this.label11.Text = "Range 9";
            // 
            // txtR2F
            // 
            this.txtR2F.Location = new System.Drawing.Point(81, 61);
            this.txtR2F.MaxLength = 5;
            this.txtR2F.Name = "txtR2F";
            this.txtR2F.Size = new System.Drawing.Size(54, 20);
            this.txtR2F.TabIndex = 9;
            // 
            // txtR9F
            // 
            this.txtR9F.Location = new System.Drawing.Point(81, 243);
            this.txtR9F.MaxLength = 5;
            this.txtR9F.Name = "txtR9F";
            this.txtR9F.Size = new System.Drawing.Size(54, 20);
            this.txtR9F.TabIndex = 30;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Range 2";
            // 
            // txtR8T
            // 
            this.txtR8T.Location = new System.Drawing.Point(141, 217);
            this.txtR8T.MaxLength = 5;
            this.txtR8T.Name = "txtR8T";
            this.txtR8T.Size = new System.Drawing.Size(54, 20);
            this.txtR8T.TabIndex = 29;
            // 
            // txtR2T
            // 
            this.txtR2T.Location = new System.Drawing.Point(141, 61);
            this.txtR2T.MaxLength = 5;
            this.txtR2T.Name = "txtR2T";
            this.txtR2T.Size = new System.Drawing.Size(54, 20);
            this.txtR2T.TabIndex = 11;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 220);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 13);
            this.label10.TabIndex = 28;
            this.label10.Text = "Range 8";
            // 
            // txtR3F
            // 
            this.txtR3F.Location = new System.Drawing.Point(81, 87);
            this.txtR3F.MaxLength = 5;
            this.txtR3F.Name = "txtR3F";
            this.txtR3F.Size = new System.Drawing.Size(54, 20);
            this.txtR3F.TabIndex = 12;
            // 
            // txtR8F
            // 
            this.txtR8F.Location = new System.Drawing.Point(81, 217);
            this.txtR8F.MaxLength = 5;
            this.txtR8F.Name = "txtR8F";
            this.txtR8F.Size = new System.Drawing.Size(54, 20);
            this.txtR8F.TabIndex = 27;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 90);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Range 3";
            // 
            // txtR7T
            // 
            this.txtR7T.Location = new System.Drawing.Point(141, 191);
            this.txtR7T.MaxLength = 5;
            this.txtR7T.Name = "txtR7T";
            this.txtR7T.Size = new System.Drawing.Size(54, 20);
            this.txtR7T.TabIndex = 26;
            // 
            // txtR3T
            // 
            this.txtR3T.Location = new System.Drawing.Point(141, 87);
            this.txtR3T.MaxLength = 5;
            this.txtR3T.Name = "txtR3T";
            this.txtR3T.Size = new System.Drawing.Size(54, 20);
            this.txtR3T.TabIndex = 14;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 194);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 13);
            this.label9.TabIndex = 25;
            this.label9.Text = "Range 7";
            // 
            // txtR4F
            // 
            this.txtR4F.Location = new System.Drawing.Point(81, 113);
            this.txtR4F.MaxLength = 5;
            this.txtR4F.Name = "txtR4F";
            this.txtR4F.Size = new System.Drawing.Size(54, 20);
            this.txtR4F.TabIndex = 15;
            // 
            // txtR7F
            // 
            this.txtR7F.Location = new System.Drawing.Point(81, 191);
            this.txtR7F.MaxLength = 5;
            this.txtR7F.Name = "txtR7F";
            this.txtR7F.Size = new System.Drawing.Size(54, 20);
            this.txtR7F.TabIndex = 24;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 116);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Range 4";
            // 
            // txtR6T
            // 
            this.txtR6T.Location = new System.Drawing.Point(141, 165);
            this.txtR6T.MaxLength = 5;
            this.txtR6T.Name = "txtR6T";
            this.txtR6T.Size = new System.Drawing.Size(54, 20);
            this.txtR6T.TabIndex = 23;
            // 
            // txtR4T
            // 
            this.txtR4T.Location = new System.Drawing.Point(141, 113);
            this.txtR4T.MaxLength = 5;
            this.txtR4T.Name = "txtR4T";
            this.txtR4T.Size = new System.Drawing.Size(54, 20);
            this.txtR4T.TabIndex = 17;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 168);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "Range 6";
            // 
            // txtR5F
            // 
            this.txtR5F.Location = new System.Drawing.Point(81, 139);
            this.txtR5F.MaxLength = 5;
            this.txtR5F.Name = "txtR5F";
            this.txtR5F.Size = new System.Drawing.Size(54, 20);
            this.txtR5F.TabIndex = 18;
            // 
            // txtR6F
            // 
            this.txtR6F.Location = new System.Drawing.Point(81, 165);
            this.txtR6F.MaxLength = 5;
            this.txtR6F.Name = "txtR6F";
            this.txtR6F.Size = new System.Drawing.Size(54, 20);
            this.txtR6F.TabIndex = 21;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 142);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 13);
            this.label7.TabIndex = 19;
            this.label7.Text = "Range 5";
            // 
            // txtR5T
            // 
            this.txtR5T.Location = new System.Drawing.Point(141, 139);
            this.txtR5T.MaxLength = 5;
            this.txtR5T.Name = "txtR5T";
            this.txtR5T.Size = new System.Drawing.Size(54, 20);
            this.txtR5T.TabIndex = 20;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(92, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "From";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(158, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "To";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(678, 458);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(592, 458);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_24";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(8, 8);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnEdit.ReadOnlyDisabled = false;
            this.btnEdit.Size = new System.Drawing.Size(80, 32);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // userAdmin1
            // 
            this.userAdmin1.Credentials = null;
            this.userAdmin1.Url = Velreto.Client.Cache.URL + "/6nwebservice/useradmin.asmx";
            this.userAdmin1.UseDefaultCredentials = false;
            // 
            // ControlsContainer
            // 
            this.ControlsContainer.Location = new System.Drawing.Point(0, 26);
            this.ControlsContainer.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.ControlsContainer.Name = "ControlsContainer";
            this.ControlsContainer.Padding = new System.Windows.Forms.Padding(0);
            this.ControlsContainer.Size = new System.Drawing.Size(150, 174);
            this.ControlsContainer.TabIndex = 0;
            // 
            // PanelReport
            // 
            this.AccessibleName = "Billing Reports";
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.grpReport);
            this.Name = "PanelReport";
            this.Size = new System.Drawing.Size(795, 560);
            this.grpReport.ResumeLayout(false);
            this.grpFavorite.ResumeLayout(false);
            this.grpFavorite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFavorite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstReports)).EndInit();
            this.grpAgingRange.ResumeLayout(false);
            this.grpAgingRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ControlsContainer)).EndInit();
            this.ControlsContainer.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Passes 0, which selects the first report type in DisplayName order.
		/// </summary>
		public bool Initialize()
		{
			return Initialize(0);
		}

		public bool Initialize(int ReportType)
		{
			// Only an access level of exactly 2 shows the panel; any other result hides it, and
			// the caller learns this from the false return.
			if (((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).CheckAccess("AR Reports", "", 0, true) != (int)AccessLevel.READ_WRITE) 
			{
				//Hide and return false to indicate no access.
				this.Visible = false;
				return false;
			} 
			else 
			{
				this.Visible = true;
			}
	
			// One fetch loads report types, available reports, favourites and facility info into
			// ds; every list and move below works on this local copy until Save.
			m = new Maintenance();
			// Both arguments come from the cached SecurityContext, so the data is scoped to its
			// OrgUnitID.
			ds = m.GetFacilityAdmin_Report
				(((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID,
				((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey()); 
			// There is no row filter and the sort is DisplayName, so the combo lists every report
			// type alphabetically.
			System.Data.DataView dv = new DataView(ds.Tables["xReportType"],"","DisplayName",DataViewRowState.CurrentRows);
			this.cmbReportType.ValueMember = "xReportTypeID";
			this.cmbReportType.DisplayMember = "DisplayName";
            // ValueMember and DisplayMember are set before DataSource, so the binding uses these
            // columns from the start.
            this.cmbReportType.DataSource = dv;
			// A ReportType of 0 means no type was requested, so the first type in DisplayName
			// order is selected.
			if (ReportType == 0) 
			{
                // Expects at least one xReportType row, because index 0 is out of range on an
                // empty list.
                this.cmbReportType.SelectedIndex = 0;
			} 
			else 
			{
                // Selects the type whose xReportTypeID equals ReportType. The selection change
                // raises SelectedIndexChanged, and that handler is what calls PopulateFavorites to
                // fill both lists.
                this.cmbReportType.SelectedValue = ReportType;
			}

			// Clearing first matters because PopulateUI only fills ranges present in the stored
			// XML, so boxes for missing ranges would otherwise keep stale text.
			this.ClearUI();
			this.PopulateUI();

			// The panel always opens read-only; Edit is needed before anything can change.
			this.SetReadOnly(this.Controls, true);
			// True tells the caller that access was granted and the panel is loaded.
			return true;
		}

        /// <summary>
        /// Rebinds both lists to the rows of the selected report type, so it is called after every
        /// move between lists as well as after a type change.
        /// </summary>
        private void PopulateFavorites()
        {
            // Guards against the combo raising its event before Initialize has fetched ds.
            if (ds != null) 
            {
                int ReportType = 0;
                // The description area is cleared on every rebind, because the row it showed may
                // have moved or been filtered out.
                this.txtReportDescription.Text = "";
                this.lblReportName.Text = "";
                try
                {
                    // SelectedValue can be a non-numeric value while the combo is being bound; the
                    // conversion then fails, ReportType stays 0 and both lists keep their previous
                    // binding.
                    ReportType = Convert.ToInt32( this.cmbReportType.SelectedValue);
                }
                catch { }

                // Both lists are rebound only for a positive type ID; 0 or a failed conversion
                // leaves them as they were.
                if (ReportType > 0)
                {
                    // Both views filter on the same ReportType column, so a report moved between
                    // tables keeps showing under its own type only.
                    System.Data.DataView sortedView = new DataView(ds.Tables["Report"],
                        string.Concat("ReportType=",ReportType),
                        "DisplayName", DataViewRowState.CurrentRows);

                    // For example, ReportType 5 gives the filter "ReportType=5", sorted by
                    // DisplayName.
                    this.lstReports.DataSource = sortedView;
                    this.lstReports.DisplayMember = "DisplayName";
                    this.lstReports.DataMember = "ReportID";


                    // The favourites view uses the same filter and sort, so each list shows only
                    // the selected type.
                    System.Data.DataView sortedView2 = new DataView(ds.Tables["ReportFavorites"],
                        string.Concat("ReportType=", ReportType),
                        "DisplayName", DataViewRowState.CurrentRows);

                    this.lstFavorite.DataSource = sortedView2;
                    this.lstFavorite.DisplayMember = "DisplayName";
                    this.lstFavorite.DataMember = "ReportID";
                }
            }
        }

		/// <summary>
		/// Called before PopulateUI so that ranges missing from the XML show as empty boxes.
		/// </summary>
		private void ClearUI()
		{
            // The group also holds labels; their cast fails and is ignored, so only the text boxes
            // are cleared.
            foreach (Control c in this.grpAgingRange.Controls)
            {
                // The group holds Label controls as well, and the failed cast on each of them
                // lands in the empty catch.
                try
                {
                    ((System.Windows.Forms.TextBox)c).Text = "";
                }
                catch { }
            }
 		}

		/// <summary>
		/// Expects XML such as &lt;AgingRanges&gt;&lt;AgingRange name="Range 1" low="0" hi="30"
		/// /&gt;&lt;/AgingRanges&gt;. Ranges are matched by name, so document order does not matter
		/// and unknown names are ignored.
		/// </summary>
		private void PopulateUI()
		{

            // FacilityInfo is read unfiltered; its row count decides between the stored XML and
            // the empty fallback.
            System.Data.DataView dvFacility = new DataView(ds.Tables["FacilityInfo"],
				"","",DataViewRowState.CurrentRows);

            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // No resolver, so the stored XML cannot pull in external entities or DTDs while
            // loading.
            xmlDoc.XmlResolver = null;
            // Anything other than exactly one facility row is treated as having no ranges.
            if (dvFacility.Count == 1)
            {
                // LoadXml throws on malformed stored XML, and PopulateUI does not catch it, so the
                // exception reaches Initialize.
                xmlDoc.LoadXml(dvFacility[0]["AgingRange"].ToString());
            }
            else
            {
                xmlDoc.LoadXml("<AgingRanges />");
            }


            // The path is relative to the document, so only AgingRange children of a root named
            // AgingRanges are read.
            foreach (System.Xml.XmlNode node in xmlDoc.SelectNodes("AgingRanges/AgingRange" ))
            {
                // Every AgingRange must carry name, low and hi attributes; a missing one makes the
                // attribute lookup null and the access throw.
                switch (node.Attributes["name"].Value)
                {
                    // If a name appears twice, the later node overwrites the earlier one's boxes.
                    case "Range 1":
                        this.txtR1F.Text = node.Attributes["low"].Value;
                        this.txtR1T.Text = node.Attributes["hi"].Value;
                        break;
                    case "Range 2":
                        this.txtR2F.Text = node.Attributes["low"].Value;
                        this.txtR2T.Text = node.Attributes["hi"].Value;
                        break;
                    case "Range 3":
                        this.txtR3F.Text = node.Attributes["low"].Value;
                        this.txtR3T.Text = node.Attributes["hi"].Value;
                        break;
                    case "Range 4":
                        this.txtR4F.Text = node.Attributes["low"].Value;
                        this.txtR4T.Text = node.Attributes["hi"].Value;
                        break;
                    case "Range 5":
                        this.txtR5F.Text = node.Attributes["low"].Value;
                        this.txtR5T.Text = node.Attributes["hi"].Value;
                        break;
                    case "Range 6":
                        this.txtR6F.Text = node.Attributes["low"].Value;
                        this.txtR6T.Text = node.Attributes["hi"].Value;
                        break;
                    case "Range 7":
                        this.txtR7F.Text = node.Attributes["low"].Value;
                        this.txtR7T.Text = node.Attributes["hi"].Value;
                        break;
                    case "Range 8":
                        this.txtR8F.Text = node.Attributes["low"].Value;
                        this.txtR8T.Text = node.Attributes["hi"].Value;
                        break;
                    case "Range 9":
                        this.txtR9F.Text = node.Attributes["low"].Value;
                        this.txtR9T.Text = node.Attributes["hi"].Value;
                        break;
                    case "Range 10":
                        this.txtR10F.Text = node.Attributes["low"].Value;
                        this.txtR10T.Text = node.Attributes["hi"].Value;
                        break;
                    default:
                        break;
                }
            }
		}

        /// <summary>
        /// Maps each text box name (such as "txtR3F") to its box so IsValid can address range i by
        /// building the name; non-text-box controls fail the cast and are skipped.
        /// </summary>
        private void ReadUI()
        {
            // A fresh table on each call means a second ReadUI never meets duplicate keys from an
            // earlier run.
            htControl = new System.Collections.Hashtable();

            foreach (Control c in this.grpAgingRange.Controls)
            {
                try
                {
                    System.Windows.Forms.TextBox txt = (System.Windows.Forms.TextBox)c;
                    // A duplicate name would make Add throw, and the catch would keep the first
                    // box.
                    htControl.Add(
                        txt.Name,
                        txt);
                }
                catch { }
            }
        }

		/// <summary>
		/// Rules for the ten ranges: rows are filled top to bottom with no blank row before a
		/// filled one, From must be an integer, and a blank To marks the open-ended range, which
		/// must be the last filled row. For example 0-30, 31-60, 61-blank is valid; 0-30, blank,
		/// 61-90 fails the order rule; 0-30, 31-blank, 61-90 fails the last-range rule.
		/// </summary>
		private bool IsValid()
        {
            // Must run first, because the lookups below read htControl.
            ReadUI();

            // Collects one line per row that fails to parse, so several bad rows are reported
            // together.
            string sErrors = "";

            int Count = 0;
            // Set once any fully blank row is seen, and never cleared afterwards.
            bool fNull = false;
            bool fError = false;
            // Set once an open-ended row parses; any later filled row then sets MaxNotLast.
            bool MaxException = false;
            bool MaxNotLast = false;

            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add(new DataColumn("ID", typeof(int)));
            dt.Columns.Add(new DataColumn("To", typeof(int)));
            dt.Columns.Add(new DataColumn("From", typeof(int)));
            System.Data.DataRow r = dt.NewRow();

            // Walks rows 1 through 10 in screen order, which the ordering rules depend on.
            for (int i = 1; i <= 10; i++)
            {
                // For i = 3 this looks up "txtR3T", with "txtR3F" on the next line.
                System.Windows.Forms.TextBox txtTo = (System.Windows.Forms.TextBox)htControl["txtR" + i.ToString() + "T"];
                System.Windows.Forms.TextBox txtFrom = (System.Windows.Forms.TextBox)htControl["txtR" + i.ToString() + "F"];

                // A row counts as blank only when both From and To are empty; a To with an empty
                // From fails parsing below and is reported as an invalid range.
                if ((txtTo.Text.Length == 0) && (txtFrom.Text.Length == 0))
                {
                    fNull = true;
                }
                else
                {
                    try
                    {
                        // Seeing any filled row after an open-ended one breaks the open-ended-last
                        // rule.
                        if (MaxException)
                        {
                            // This check runs before the row is parsed, so a bad row after an
                            // open-ended one sets the flag, but its parse error then takes
                            // precedence.
                            MaxNotLast = true;
                        }

                        // Convert.ToInt32 throws on empty or non-numeric text. MaxLength 5 keeps
                        // every value inside int range, for example 99999.
                        Convert.ToInt32(txtFrom.Text);
                        r = dt.NewRow();
                        r["ID"] = i;
                        r["From"] = Convert.ToInt32(txtFrom.Text);
                        // A non-numeric To throws here before Add, so that row is reported as
                        // invalid and is not added.
                        if (txtTo.Text.Length > 0)
                        {
                            Convert.ToInt32(txtTo.Text);
                            r["To"] = Convert.ToInt32(txtTo.Text);
                        }
                        else
                        {
                            // A blank To marks this row as the open-ended one.
                            MaxException = true;
                            // 9999 stands in for the open top of the range in the working table.
                            r["To"] = 9999;
                        }
                        dt.Rows.Add(r);

                        // A filled row after a blank one means the ranges were not entered from
                        // the top down.
                        if (fNull)
                        {
                            // Example: rows 1 and 3 filled with row 2 blank. Row 2 sets fNull, and
                            // row 3 then sets fError.
                            fError = true;
                        }
                        // Counts successfully parsed rows.
                        Count++;
                    }
                    catch
                    {
                        // Rows 2 and 5 failing give "Invalid Range 2\r\nInvalid Range 5\r\n".
                        sErrors += "Invalid Range " + i.ToString() + "\r\n";
                    }
                }
            }

            // Parse errors take precedence; the order and last-range messages are only shown when
            // every filled row parsed.
            if (sErrors.Length == 0)
            {
                // The order error is checked before the last-range error, so only one of them is
                // shown.
                if (fError)
                {
                    sErrors = "Ranges must be entered from top to bottom";
                }
                else if (MaxNotLast)
                {
                    sErrors = "max range must be last";
                }
            }

            if (sErrors.Length > 0)
            {
                MessageBox.Show(sErrors);
                // On false the caller stays in edit mode with the user's text intact.
                return false;
            }
            else
            {
                return true;
            }
        }

		/// <summary>
		/// Applies read-only (bFlag true) or edit mode (bFlag false) to every control, recursing
		/// into containers, and records the resulting mode in editmode.
		/// </summary>
		private void
			SetReadOnly(System.Windows.Forms.Control.ControlCollection coll, bool bFlag)
		{
			// This also reaches txtReportDescription, which becomes editable in edit mode like the
			// range boxes.
			foreach(System.Windows.Forms.Control o in coll)
			{
				if(o is System.Windows.Forms.TextBox)
				{
					((System.Windows.Forms.TextBox)o).ReadOnly = bFlag;
					((System.Windows.Forms.TextBox)o).TabStop = !bFlag;
				}
	
				if(o is Velreto.Client.Common.CustomComboBox)
				{
                    // The report type combo stays enabled in read-only mode so favourites for
                    // other types can still be browsed.
                    if (o.Name != "cmbReportType")
                    {
                        ((Velreto.Client.Common.CustomComboBox)o).Enabled = !bFlag;
                    }
				}
	
				if(o is Velreto.Client.Common.DateTimePickerCustom)
				{
					((Velreto.Client.Common.DateTimePickerCustom)o).SetReadOnly(bFlag);
					o.TabStop = !bFlag;
				}
	
				// Buttons are matched by Name string, so a renamed button falls into the opposite
				// group.
				if(o is System.Windows.Forms.Button)
				{
					// Save, Cancel and the move buttons work only while editing; every other
					// button, such as Edit, is the reverse and is enabled only while read-only.
					if (
                        (((System.Windows.Forms.Button)o).Name == "btnSave") ||
                        (((System.Windows.Forms.Button)o).Name == "btnCancel") ||
                        (((System.Windows.Forms.Button)o).Name == "btnAdd") ||
                        (((System.Windows.Forms.Button)o).Name == "btnRemove") ||
                        (((System.Windows.Forms.Button)o).Name == "btnRemoveAll") ||
                        (((System.Windows.Forms.Button)o).Name == "btnAddAll")
                        )
					{
						o.Enabled = !bFlag;
					}
					else
					{
						((System.Windows.Forms.Button)o).Enabled = bFlag;
					}
				}
	
				if(o is System.Windows.Forms.CheckBox)
				{
					o.Enabled = !bFlag;
				}
	
				if(o is Velreto.Client.Common.CheckBoxList)
				{
					((Velreto.Client.Common.CheckBoxList)o).EnableInside = !bFlag;
					o.TabStop = !bFlag;
				}
	
				// Recursion reaches the nested group boxes grpReport, grpFavorite and
				// grpAgingRange, whose children are otherwise missed.
				SetReadOnly(o.Controls, bFlag);
			}
	
			// Each recursive call also sets this; the outermost call runs last, so its value is
			// the one that stays.
			editmode = !bFlag;
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// Passing false unlocks the controls and sets editmode to true.
			this.SetReadOnly(this.Controls, false);
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
            // On failure IsValid has already shown its message, so nothing further happens here.
            if (this.IsValid())
            {
                // A range is written only when its From box has text; an empty hi is kept, which
                // marks the open-ended range when the XML is read back.
                string sAgingRanges = "";

                // Text is written as typed. Range 1 with 0 and 30 gives <AgingRange name="Range 1"
                // low="0" hi="30" />.
                if (txtR1F.Text.Length > 0)
                {
                    sAgingRanges += "<AgingRange name=\"Range 1\" low=\"" + txtR1F.Text +
                        "\" hi=\"" + txtR1T.Text + "\" />";
                }
                if (txtR2F.Text.Length > 0)
                {
                    sAgingRanges += "<AgingRange name=\"Range 2\" low=\"" + txtR2F.Text +
                        "\" hi=\"" + txtR2T.Text + "\" />";
                }
                if (txtR3F.Text.Length > 0)
                {
                    sAgingRanges += "<AgingRange name=\"Range 3\" low=\"" + txtR3F.Text +
                        "\" hi=\"" + txtR3T.Text + "\" />";
                }
                if (txtR4F.Text.Length > 0)
                {
                    sAgingRanges += "<AgingRange name=\"Range 4\" low=\"" + txtR4F.Text +
                        "\" hi=\"" + txtR4T.Text + "\" />";
                }
                if (txtR5F.Text.Length > 0)
                {
                    sAgingRanges += "<AgingRange name=\"Range 5\" low=\"" + txtR5F.Text +
                        "\" hi=\"" + txtR5T.Text + "\" />";
                }
                if (txtR6F.Text.Length > 0)
                {
                    sAgingRanges += "<AgingRange name=\"Range 6\" low=\"" + txtR6F.Text +
                        "\" hi=\"" + txtR6T.Text + "\" />";
                }
                if (txtR7F.Text.Length > 0)
                {
                    sAgingRanges += "<AgingRange name=\"Range 7\" low=\"" + txtR7F.Text +
                        "\" hi=\"" + txtR7T.Text + "\" />";
                }
                if (txtR8F.Text.Length > 0)
                {
                    sAgingRanges += "<AgingRange name=\"Range 8\" low=\"" + txtR8F.Text +
                        "\" hi=\"" + txtR8T.Text + "\" />";
                }
                if (txtR9F.Text.Length > 0)
                {
                    sAgingRanges += "<AgingRange name=\"Range 9\" low=\"" + txtR9F.Text +
                        "\" hi=\"" + txtR9T.Text + "\" />";
                }
                if (txtR10F.Text.Length > 0)
                {
                    sAgingRanges += "<AgingRange name=\"Range 10\" low=\"" + txtR10F.Text +
                        "\" hi=\"" + txtR10T.Text + "\" />";
                }
                // With no ranges the empty root element is still sent, the same shape PopulateUI
                // falls back to.
                if (sAgingRanges.Length == 0)
                {
                    sAgingRanges += "<AgingRanges />";
                }
                else
                {
                    // The ranges are wrapped in the AgingRanges root that PopulateUI's XPath
                    // expects.
                    sAgingRanges = "<AgingRanges>" + sAgingRanges + "</AgingRanges>";
                }

                //Build the Favorite Reports xml
                string ReportXML = "<Reports>";
                // Every favourite row is sent, for all report types and not only the one on
                // screen, so favourites moved under other types are saved too.
                foreach (System.Data.DataRow r in ds.Tables["ReportFavorites"].Rows)
                {
                    // Each favourite becomes, for example, <Report ReportID="12"/>, taken from
                    // that row's ReportID.
                    ReportXML += "<Report ReportID=\"" + r["ReportID"].ToString() + "\"/>";
                }
                ReportXML += "</Reports>";
                //Set the data
                m = new Maintenance();
                // The server call happens before the reload; the reload then refetches ds so the
                // screen shows what was stored and returns to read-only.
                m.SetFacilityAdmin_Report(
                    ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID,
                    sAgingRanges, 
                    ReportXML,
                    ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                //reload the UI
                this.Initialize((int)cmbReportType.SelectedValue);
            }
		}

		/// <summary>
		/// Cancel works only while editing, and discarding needs a Yes answer.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Outside edit mode nothing can have changed, so Cancel does nothing.
			if (this.editmode)
			{
				// Answering No keeps the edits and stays in edit mode.
				if(DialogResult.No == MessageBox.Show(
					"Are you sure you wish to discard your changes?",
					"Discard Changes?",
					MessageBoxButtons.YesNo,MessageBoxIcon.Question))
				{
					return;
				}
                // Reloading from the server discards every unsaved range edit and list move, and
                // keeps the current report type selected.
                this.Initialize((int)this.cmbReportType.SelectedValue);
			}
		}

        /// <summary>
        /// Runs on every selection change, including those caused by binding during Initialize.
        /// </summary>
        private void cmbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.PopulateFavorites();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The selection is copied to a List first, because removing rows during the loop
            // changes the list's own collection.
            foreach (ListViewDataItem lstItem in new System.Collections.Generic.List<ListViewDataItem>(this.lstReports.SelectedItems))
            {
                System.Data.DataRowView drv = (System.Data.DataRowView)lstItem.DataBoundItem;
                // ImportRow copies the row into the favourites table before the original is
                // removed from the available table, so the report moves rather than being copied.
                this.ds.Tables["ReportFavorites"].ImportRow(drv.Row);
                // Rows.Remove drops the row from the table, so it leaves the CurrentRows view of
                // the available list.
                this.ds.Tables["Report"].Rows.Remove(drv.Row);
            }
            // The lists are rebound afterwards so both show the moved rows.
            this.PopulateFavorites();
        }

        /// <summary>
        /// Items holds only the filtered list, so "all" means every available report of the
        /// selected type, not of every type.
        /// </summary>
        private void btnAddAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewDataItem lstItem in new System.Collections.Generic.List<ListViewDataItem>(this.lstReports.Items))
            {
                System.Data.DataRowView drv = (System.Data.DataRowView)lstItem.DataBoundItem;
                this.ds.Tables["ReportFavorites"].ImportRow(drv.Row);
                this.ds.Tables["Report"].Rows.Remove(drv.Row);
            }
            this.PopulateFavorites();
        }

        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            // As with AddAll, only the favourites of the selected type move back.
            foreach (ListViewDataItem lstItem in new System.Collections.Generic.List<ListViewDataItem>(this.lstFavorite.Items))
            {
                System.Data.DataRowView drv = (System.Data.DataRowView)lstItem.DataBoundItem;
                // Same move in the opposite direction: copy into the available table, then remove
                // from the favourites table.
                this.ds.Tables["Report"].ImportRow(drv.Row);
                this.ds.Tables["ReportFavorites"].Rows.Remove(drv.Row);
            }
            this.PopulateFavorites();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            foreach (ListViewDataItem lstItem in new System.Collections.Generic.List<ListViewDataItem>(this.lstFavorite.SelectedItems))
            {
                System.Data.DataRowView drv = (System.Data.DataRowView)lstItem.DataBoundItem;
                this.ds.Tables["Report"].ImportRow(drv.Row);
                this.ds.Tables["ReportFavorites"].Rows.Remove(drv.Row);
            }
            this.PopulateFavorites();
        }

        /// <summary>
        /// Also wired to lstFavorite, so a click in either list shows that report's name and
        /// description.
        /// </summary>
        private void lstReports_ItemMouseClick(object sender, ListViewItemEventArgs e)
        {
            // Both lists are bound to DataViews, so each item's bound object is a DataRowView with
            // DisplayName and ReportDescription columns.
            System.Data.DataRowView drv =(System.Data.DataRowView) e.Item.DataBoundItem;
            this.lblReportName.Text = drv["DisplayName"].ToString();
            this.txtReportDescription.Text = drv["ReportDescription"].ToString();
        }

        private void lstFavorite_SelectedItemChanged(object sender, EventArgs e)
        {
            // SelectedItem can be null while the list is rebound or cleared, so both checks are
            // needed before reading the row.
            if (lstFavorite.SelectedItem != null && this.lstFavorite.SelectedItem.DataBoundItem != null)
            {
                System.Data.DataRowView drv = (System.Data.DataRowView)lstFavorite.SelectedItem.DataBoundItem;
                this.lblReportName.Text = drv["DisplayName"].ToString();
                this.txtReportDescription.Text = drv["ReportDescription"].ToString();
            }
        }

        private void lstReports_SelectedItemChanged(object sender, EventArgs e)
        {
            // This mirrors the favourites handler, so keyboard selection in either list updates
            // the same label and description box.
            if (lstReports.SelectedItem != null && this.lstReports.SelectedItem.DataBoundItem != null)
            {
                System.Data.DataRowView drv = (System.Data.DataRowView)lstReports.SelectedItem.DataBoundItem;
                this.lblReportName.Text = drv["DisplayName"].ToString();
                this.txtReportDescription.Text = drv["ReportDescription"].ToString();
            }
        }

    }
}
