namespace Velreto.Client.XFacilityReports
{
    partial class PanelExecutiveDashboard
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnActions = new System.Windows.Forms.Button();
            this.btnPreferences = new System.Windows.Forms.Button();
            this.btnFilters = new System.Windows.Forms.Button();
            this.c1NavBar1 = new C1.Win.C1Command.C1NavBar();
            this.pnlCensusSummary = new C1.Win.C1Command.C1NavBarPanel();
            this.dtpCenAsOfDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.btnCenRefresh = new Velreto.Client.Common.VelretoButton();
            this.label8 = new System.Windows.Forms.Label();
            this.CenFacilitySelector = new System.Windows.Forms.ListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlBillingSummary = new C1.Win.C1Command.C1NavBarPanel();
            this.dtpBillEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpBillBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.btnBillRefresh = new Velreto.Client.Common.VelretoButton();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.BillFacilitySelector = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlAccountsReceivable = new C1.Win.C1Command.C1NavBarPanel();
            this.dtpARAsofDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpAREndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpARBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.cboARAgingDate = new System.Windows.Forms.ComboBox();
            this.btnARRefresh = new Velreto.Client.Common.VelretoButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.ARFacilitySelector = new System.Windows.Forms.ListBox();
            this.label20 = new System.Windows.Forms.Label();
            this.pnlExecutiveCompare = new C1.Win.C1Command.C1NavBarPanel();
            this.dtpExecAsOfDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpExecEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpExecBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.cboExecAgingDate = new System.Windows.Forms.ComboBox();
            this.btnExecRefresh = new Velreto.Client.Common.VelretoButton();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.ExecFacilitySelector = new System.Windows.Forms.ListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblFacility = new System.Windows.Forms.Label();
            this.cboFacility = new System.Windows.Forms.ComboBox();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1NavBar1)).BeginInit();
            this.c1NavBar1.SuspendLayout();
            this.pnlCensusSummary.SuspendLayout();
            this.pnlBillingSummary.SuspendLayout();
            this.pnlAccountsReceivable.SuspendLayout();
            this.pnlExecutiveCompare.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.btnActions);
            this.panel1.Controls.Add(this.btnPreferences);
            this.panel1.Controls.Add(this.btnFilters);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(181, 190);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(35, 44);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3);
            this.label1.Size = new System.Drawing.Size(108, 19);
            this.label1.TabIndex = 17;
            this.label1.Text = "Documentation";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.BackColor = System.Drawing.SystemColors.Window;
            this.label2.Location = new System.Drawing.Point(35, 25);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(3);
            this.label2.Size = new System.Drawing.Size(108, 19);
            this.label2.TabIndex = 16;
            this.label2.Text = "Uncommon Task";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(35, 6);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(3);
            this.label3.Size = new System.Drawing.Size(108, 19);
            this.label3.TabIndex = 15;
            this.label3.Text = "Common Task";
            // 
            // btnActions
            // 
            this.btnActions.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnActions.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnActions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnActions.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActions.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnActions.Location = new System.Drawing.Point(20, 146);
            this.btnActions.Name = "btnActions";
            this.btnActions.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.btnActions.Size = new System.Drawing.Size(139, 32);
            this.btnActions.TabIndex = 5;
            this.btnActions.Text = "Actions";
            this.btnActions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnActions.UseVisualStyleBackColor = false;
            // 
            // btnPreferences
            // 
            this.btnPreferences.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPreferences.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPreferences.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPreferences.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreferences.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPreferences.Location = new System.Drawing.Point(20, 112);
            this.btnPreferences.Name = "btnPreferences";
            this.btnPreferences.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.btnPreferences.Size = new System.Drawing.Size(139, 32);
            this.btnPreferences.TabIndex = 4;
            this.btnPreferences.Text = "Preferences";
            this.btnPreferences.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPreferences.UseVisualStyleBackColor = false;
            // 
            // btnFilters
            // 
            this.btnFilters.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnFilters.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnFilters.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnFilters.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFilters.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFilters.Location = new System.Drawing.Point(20, 78);
            this.btnFilters.Name = "btnFilters";
            this.btnFilters.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.btnFilters.Size = new System.Drawing.Size(139, 32);
            this.btnFilters.TabIndex = 3;
            this.btnFilters.Text = "Filters";
            this.btnFilters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFilters.UseVisualStyleBackColor = false;
            // 
            // c1NavBar1
            // 
            this.c1NavBar1.BackColor = System.Drawing.SystemColors.Window;
            this.c1NavBar1.Controls.Add(this.pnlCensusSummary);
            this.c1NavBar1.Controls.Add(this.pnlBillingSummary);
            this.c1NavBar1.Controls.Add(this.pnlAccountsReceivable);
            this.c1NavBar1.Controls.Add(this.pnlExecutiveCompare);
            this.c1NavBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.c1NavBar1.Location = new System.Drawing.Point(0, 0);
            this.c1NavBar1.Name = "c1NavBar1";
            this.c1NavBar1.ShowOptionsMenu = false;
            this.c1NavBar1.Size = new System.Drawing.Size(200, 600);
            this.c1NavBar1.StripHeight = 0;
            this.c1NavBar1.VisualStyle = C1.Win.C1Command.VisualStyle.Custom;
            this.c1NavBar1.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Blue;
            this.c1NavBar1.SelectedPanelChanged += new System.EventHandler(this.c1NavBar1_SelectedPanelChanged);
            // 
            // pnlCensusSummary
            // 
            this.pnlCensusSummary.Button.PanelHeader = "Census Summary";
            this.pnlCensusSummary.Button.Text = "Census Summary";
            this.pnlCensusSummary.Controls.Add(this.dtpCenAsOfDate);
            this.pnlCensusSummary.Controls.Add(this.btnCenRefresh);
            this.pnlCensusSummary.Controls.Add(this.label8);
            this.pnlCensusSummary.Controls.Add(this.CenFacilitySelector);
            this.pnlCensusSummary.Controls.Add(this.label5);
            this.pnlCensusSummary.ID = 8;
            this.pnlCensusSummary.Name = "pnlCensusSummary";
            this.pnlCensusSummary.Size = new System.Drawing.Size(198, 436);
            // 
            // dtpCenAsOfDate
            // 
            this.dtpCenAsOfDate.Location = new System.Drawing.Point(84, 192);
            this.dtpCenAsOfDate.LowCalendar = 0;
            this.dtpCenAsOfDate.MonthOnly = false;
            this.dtpCenAsOfDate.Name = "dtpCenAsOfDate";
            this.dtpCenAsOfDate.Size = new System.Drawing.Size(101, 24);
            this.dtpCenAsOfDate.TabIndex = 7;
            this.dtpCenAsOfDate.Load += new System.EventHandler(this.dtpCenAsOfDate_Load);
            this.dtpCenAsOfDate.DateChanged += new System.EventHandler(this.dtpCenAsOfDate_DateChanged);
            // 
            // btnCenRefresh
            // 
            this.btnCenRefresh.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCenRefresh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCenRefresh.Icon = "change_24";
            this.btnCenRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCenRefresh.Location = new System.Drawing.Point(100, 238);
            this.btnCenRefresh.Name = "btnCenRefresh";
            this.btnCenRefresh.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCenRefresh.Size = new System.Drawing.Size(85, 32);
            this.btnCenRefresh.TabIndex = 6;
            this.btnCenRefresh.Text = "Refresh";
            this.btnCenRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCenRefresh.UseVisualStyleBackColor = false;
            this.btnCenRefresh.Click += new System.EventHandler(this.btnCenRefresh_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(7, 195);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "As of Date:";
            // 
            // CenFacilitySelector
            // 
            this.CenFacilitySelector.FormattingEnabled = true;
            this.CenFacilitySelector.Location = new System.Drawing.Point(4, 23);
            this.CenFacilitySelector.Name = "CenFacilitySelector";
            this.CenFacilitySelector.Size = new System.Drawing.Size(191, 147);
            this.CenFacilitySelector.TabIndex = 3;
            this.CenFacilitySelector.SelectedIndexChanged += new System.EventHandler(this.CenFacilitySelector_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(3, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(98, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Facility Selector";
            // 
            // pnlBillingSummary
            // 
            this.pnlBillingSummary.Button.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.pnlBillingSummary.Button.PanelHeader = "Billing Summary";
            this.pnlBillingSummary.Button.Text = "Billing Summary";
            this.pnlBillingSummary.Controls.Add(this.dtpBillEndDate);
            this.pnlBillingSummary.Controls.Add(this.dtpBillBeginDate);
            this.pnlBillingSummary.Controls.Add(this.btnBillRefresh);
            this.pnlBillingSummary.Controls.Add(this.label10);
            this.pnlBillingSummary.Controls.Add(this.label9);
            this.pnlBillingSummary.Controls.Add(this.BillFacilitySelector);
            this.pnlBillingSummary.Controls.Add(this.label4);
            this.pnlBillingSummary.ID = 3;
            this.pnlBillingSummary.Name = "pnlBillingSummary";
            this.pnlBillingSummary.Size = new System.Drawing.Size(198, 436);
            // 
            // dtpBillEndDate
            // 
            this.dtpBillEndDate.Location = new System.Drawing.Point(81, 206);
            this.dtpBillEndDate.LowCalendar = 0;
            this.dtpBillEndDate.MonthOnly = false;
            this.dtpBillEndDate.Name = "dtpBillEndDate";
            this.dtpBillEndDate.Size = new System.Drawing.Size(107, 24);
            this.dtpBillEndDate.TabIndex = 12;
            this.dtpBillEndDate.Load += new System.EventHandler(this.dtpBillEndDate_Load);
            this.dtpBillEndDate.DateChanged += new System.EventHandler(this.dtpBillEndDate_DateChanged);
            // 
            // dtpBillBeginDate
            // 
            this.dtpBillBeginDate.Location = new System.Drawing.Point(81, 176);
            this.dtpBillBeginDate.LowCalendar = 0;
            this.dtpBillBeginDate.MonthOnly = false;
            this.dtpBillBeginDate.Name = "dtpBillBeginDate";
            this.dtpBillBeginDate.Size = new System.Drawing.Size(111, 24);
            this.dtpBillBeginDate.TabIndex = 11;
            this.dtpBillBeginDate.Load += new System.EventHandler(this.dtpBillBeginDate_Load);
            this.dtpBillBeginDate.DateChanged += new System.EventHandler(this.dtpBillBeginDate_DateChanged);
            // 
            // btnBillRefresh
            // 
            this.btnBillRefresh.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBillRefresh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBillRefresh.Icon = "change_24";
            this.btnBillRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBillRefresh.Location = new System.Drawing.Point(103, 236);
            this.btnBillRefresh.Name = "btnBillRefresh";
            this.btnBillRefresh.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnBillRefresh.Size = new System.Drawing.Size(85, 32);
            this.btnBillRefresh.TabIndex = 10;
            this.btnBillRefresh.Text = "Refresh";
            this.btnBillRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBillRefresh.UseVisualStyleBackColor = false;
            this.btnBillRefresh.Click += new System.EventHandler(this.btnBillRefresh_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(15, 207);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "End Date:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(7, 181);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "Begin Date:";
            // 
            // BillFacilitySelector
            // 
            this.BillFacilitySelector.FormattingEnabled = true;
            this.BillFacilitySelector.Location = new System.Drawing.Point(4, 23);
            this.BillFacilitySelector.Name = "BillFacilitySelector";
            this.BillFacilitySelector.Size = new System.Drawing.Size(191, 147);
            this.BillFacilitySelector.TabIndex = 1;
            this.BillFacilitySelector.SelectedIndexChanged += new System.EventHandler(this.BillFacilitySelector_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(3, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(102, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Facility Selector:";
            // 
            // pnlAccountsReceivable
            // 
            this.pnlAccountsReceivable.Button.PanelHeader = "Accounts Receivable";
            this.pnlAccountsReceivable.Button.Text = "Accounts Receivable";
            this.pnlAccountsReceivable.Controls.Add(this.dtpARAsofDate);
            this.pnlAccountsReceivable.Controls.Add(this.dtpAREndDate);
            this.pnlAccountsReceivable.Controls.Add(this.dtpARBeginDate);
            this.pnlAccountsReceivable.Controls.Add(this.cboARAgingDate);
            this.pnlAccountsReceivable.Controls.Add(this.btnARRefresh);
            this.pnlAccountsReceivable.Controls.Add(this.label7);
            this.pnlAccountsReceivable.Controls.Add(this.label17);
            this.pnlAccountsReceivable.Controls.Add(this.label18);
            this.pnlAccountsReceivable.Controls.Add(this.label19);
            this.pnlAccountsReceivable.Controls.Add(this.ARFacilitySelector);
            this.pnlAccountsReceivable.Controls.Add(this.label20);
            this.pnlAccountsReceivable.ID = 9;
            this.pnlAccountsReceivable.Name = "pnlAccountsReceivable";
            this.pnlAccountsReceivable.Size = new System.Drawing.Size(198, 436);
            // 
            // dtpARAsofDate
            // 
            this.dtpARAsofDate.Location = new System.Drawing.Point(81, 230);
            this.dtpARAsofDate.LowCalendar = 0;
            this.dtpARAsofDate.MonthOnly = false;
            this.dtpARAsofDate.Name = "dtpARAsofDate";
            this.dtpARAsofDate.Size = new System.Drawing.Size(111, 24);
            this.dtpARAsofDate.TabIndex = 35;
            this.dtpARAsofDate.Load += new System.EventHandler(this.dtpARAsofDate_Load);
            this.dtpARAsofDate.DateChanged += new System.EventHandler(this.dtpARAsofDate_DateChanged);
            // 
            // dtpAREndDate
            // 
            this.dtpAREndDate.Location = new System.Drawing.Point(81, 203);
            this.dtpAREndDate.LowCalendar = 0;
            this.dtpAREndDate.MonthOnly = false;
            this.dtpAREndDate.Name = "dtpAREndDate";
            this.dtpAREndDate.Size = new System.Drawing.Size(111, 24);
            this.dtpAREndDate.TabIndex = 34;
            this.dtpAREndDate.Load += new System.EventHandler(this.dtpAREndDate_Load);
            this.dtpAREndDate.DateChanged += new System.EventHandler(this.dtpAREndDate_DateChanged);
            // 
            // dtpARBeginDate
            // 
            this.dtpARBeginDate.Location = new System.Drawing.Point(81, 176);
            this.dtpARBeginDate.LowCalendar = 0;
            this.dtpARBeginDate.MonthOnly = false;
            this.dtpARBeginDate.Name = "dtpARBeginDate";
            this.dtpARBeginDate.Size = new System.Drawing.Size(111, 24);
            this.dtpARBeginDate.TabIndex = 33;
            this.dtpARBeginDate.Load += new System.EventHandler(this.dtpARBeginDate_Load);
            this.dtpARBeginDate.DateChanged += new System.EventHandler(this.dtpARBeginDate_DateChanged);
            // 
            // cboARAgingDate
            // 
            this.cboARAgingDate.FormattingEnabled = true;
            this.cboARAgingDate.Location = new System.Drawing.Point(81, 256);
            this.cboARAgingDate.Name = "cboARAgingDate";
            this.cboARAgingDate.Size = new System.Drawing.Size(111, 21);
            this.cboARAgingDate.TabIndex = 32;
            this.cboARAgingDate.SelectedIndexChanged += new System.EventHandler(this.cboARAgingDate_SelectedIndexChanged);
            // 
            // btnARRefresh
            // 
            this.btnARRefresh.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnARRefresh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnARRefresh.Icon = "change_24";
            this.btnARRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnARRefresh.Location = new System.Drawing.Point(103, 292);
            this.btnARRefresh.Name = "btnARRefresh";
            this.btnARRefresh.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnARRefresh.Size = new System.Drawing.Size(85, 32);
            this.btnARRefresh.TabIndex = 31;
            this.btnARRefresh.Text = "Refresh";
            this.btnARRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnARRefresh.UseVisualStyleBackColor = false;
            this.btnARRefresh.Click += new System.EventHandler(this.btnARRefresh_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(6, 259);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 13);
            this.label7.TabIndex = 30;
            this.label7.Text = "Aging Date:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(8, 233);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(71, 13);
            this.label17.TabIndex = 28;
            this.label17.Text = "As of Date:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(15, 207);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(64, 13);
            this.label18.TabIndex = 26;
            this.label18.Text = "End Date:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(7, 181);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(74, 13);
            this.label19.TabIndex = 25;
            this.label19.Text = "Begin Date:";
            // 
            // ARFacilitySelector
            // 
            this.ARFacilitySelector.FormattingEnabled = true;
            this.ARFacilitySelector.Location = new System.Drawing.Point(4, 23);
            this.ARFacilitySelector.Name = "ARFacilitySelector";
            this.ARFacilitySelector.Size = new System.Drawing.Size(191, 147);
            this.ARFacilitySelector.TabIndex = 23;
            this.ARFacilitySelector.SelectedIndexChanged += new System.EventHandler(this.ARFacilitySelector_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(3, 6);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(102, 13);
            this.label20.TabIndex = 22;
            this.label20.Text = "Facility Selector:";
            // 
            // pnlExecutiveCompare
            // 
            this.pnlExecutiveCompare.Button.PanelHeader = "Executive Compare";
            this.pnlExecutiveCompare.Button.Text = "Executive Compare";
            this.pnlExecutiveCompare.Controls.Add(this.dtpExecAsOfDate);
            this.pnlExecutiveCompare.Controls.Add(this.dtpExecEndDate);
            this.pnlExecutiveCompare.Controls.Add(this.dtpExecBeginDate);
            this.pnlExecutiveCompare.Controls.Add(this.cboExecAgingDate);
            this.pnlExecutiveCompare.Controls.Add(this.btnExecRefresh);
            this.pnlExecutiveCompare.Controls.Add(this.label13);
            this.pnlExecutiveCompare.Controls.Add(this.label14);
            this.pnlExecutiveCompare.Controls.Add(this.label15);
            this.pnlExecutiveCompare.Controls.Add(this.label16);
            this.pnlExecutiveCompare.Controls.Add(this.ExecFacilitySelector);
            this.pnlExecutiveCompare.Controls.Add(this.label6);
            this.pnlExecutiveCompare.ID = 7;
            this.pnlExecutiveCompare.Name = "pnlExecutiveCompare";
            this.pnlExecutiveCompare.Size = new System.Drawing.Size(198, 436);
            // 
            // dtpExecAsOfDate
            // 
            this.dtpExecAsOfDate.Location = new System.Drawing.Point(81, 228);
            this.dtpExecAsOfDate.LowCalendar = 0;
            this.dtpExecAsOfDate.MonthOnly = false;
            this.dtpExecAsOfDate.Name = "dtpExecAsOfDate";
            this.dtpExecAsOfDate.Size = new System.Drawing.Size(111, 24);
            this.dtpExecAsOfDate.TabIndex = 23;
            this.dtpExecAsOfDate.Load += new System.EventHandler(this.dtpExecAsOfDate_Load);
            this.dtpExecAsOfDate.DateChanged += new System.EventHandler(this.dtpExecAsOfDate_DateChanged);
            // 
            // dtpExecEndDate
            // 
            this.dtpExecEndDate.Location = new System.Drawing.Point(81, 202);
            this.dtpExecEndDate.LowCalendar = 0;
            this.dtpExecEndDate.MonthOnly = false;
            this.dtpExecEndDate.Name = "dtpExecEndDate";
            this.dtpExecEndDate.Size = new System.Drawing.Size(111, 24);
            this.dtpExecEndDate.TabIndex = 22;
            this.dtpExecEndDate.Load += new System.EventHandler(this.dtpExecEndDate_Load);
            this.dtpExecEndDate.DateChanged += new System.EventHandler(this.dtpExecEndDate_DateChanged);
            // 
            // dtpExecBeginDate
            // 
            this.dtpExecBeginDate.Location = new System.Drawing.Point(81, 176);
            this.dtpExecBeginDate.LowCalendar = 0;
            this.dtpExecBeginDate.MonthOnly = false;
            this.dtpExecBeginDate.Name = "dtpExecBeginDate";
            this.dtpExecBeginDate.Size = new System.Drawing.Size(111, 24);
            this.dtpExecBeginDate.TabIndex = 21;
            this.dtpExecBeginDate.Load += new System.EventHandler(this.dtpExecBeginDate_Load);
            this.dtpExecBeginDate.DateChanged += new System.EventHandler(this.dtpExecBeginDate_DateChanged);
            // 
            // cboExecAgingDate
            // 
            this.cboExecAgingDate.FormattingEnabled = true;
            this.cboExecAgingDate.Location = new System.Drawing.Point(81, 254);
            this.cboExecAgingDate.Name = "cboExecAgingDate";
            this.cboExecAgingDate.Size = new System.Drawing.Size(111, 21);
            this.cboExecAgingDate.TabIndex = 20;
            this.cboExecAgingDate.SelectedIndexChanged += new System.EventHandler(this.cboExecAgingDate_SelectedIndexChanged);
            // 
            // btnExecRefresh
            // 
            this.btnExecRefresh.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnExecRefresh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExecRefresh.Icon = "change_24";
            this.btnExecRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExecRefresh.Location = new System.Drawing.Point(103, 292);
            this.btnExecRefresh.Name = "btnExecRefresh";
            this.btnExecRefresh.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnExecRefresh.Size = new System.Drawing.Size(85, 32);
            this.btnExecRefresh.TabIndex = 19;
            this.btnExecRefresh.Text = "Refresh";
            this.btnExecRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExecRefresh.UseVisualStyleBackColor = false;
            this.btnExecRefresh.Click += new System.EventHandler(this.btnExecRefresh_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(6, 259);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(74, 13);
            this.label13.TabIndex = 17;
            this.label13.Text = "Aging Date:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(8, 233);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(71, 13);
            this.label14.TabIndex = 15;
            this.label14.Text = "As of Date:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(15, 207);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(64, 13);
            this.label15.TabIndex = 13;
            this.label15.Text = "End Date:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(7, 181);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(74, 13);
            this.label16.TabIndex = 12;
            this.label16.Text = "Begin Date:";
            // 
            // ExecFacilitySelector
            // 
            this.ExecFacilitySelector.FormattingEnabled = true;
            this.ExecFacilitySelector.Location = new System.Drawing.Point(4, 23);
            this.ExecFacilitySelector.Name = "ExecFacilitySelector";
            this.ExecFacilitySelector.Size = new System.Drawing.Size(191, 147);
            this.ExecFacilitySelector.TabIndex = 3;
            this.ExecFacilitySelector.SelectedIndexChanged += new System.EventHandler(this.ExecFacilitySelector_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(3, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Facility Selector";
            // 
            // lblFacility
            // 
            this.lblFacility.AutoSize = true;
            this.lblFacility.Enabled = false;
            this.lblFacility.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFacility.Location = new System.Drawing.Point(208, 6);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Size = new System.Drawing.Size(51, 13);
            this.lblFacility.TabIndex = 2;
            this.lblFacility.Text = "Facility:";
            // 
            // cboFacility
            // 
            this.cboFacility.Enabled = false;
            this.cboFacility.FormattingEnabled = true;
            this.cboFacility.Location = new System.Drawing.Point(260, 2);
            this.cboFacility.Name = "cboFacility";
            this.cboFacility.Size = new System.Drawing.Size(354, 21);
            this.cboFacility.TabIndex = 3;
            this.cboFacility.SelectedIndexChanged += new System.EventHandler(this.cboFacility_SelectedIndexChanged);
            // 
            // pnlContainer
            // 
            this.pnlContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlContainer.AutoScroll = true;
            this.pnlContainer.Location = new System.Drawing.Point(205, 27);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(595, 573);
            this.pnlContainer.TabIndex = 4;
            // 
            // PanelExecutiveDashboard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.cboFacility);
            this.Controls.Add(this.lblFacility);
            this.Controls.Add(this.c1NavBar1);
            this.Name = "PanelExecutiveDashboard";
            this.Size = new System.Drawing.Size(800, 600);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1NavBar1)).EndInit();
            this.c1NavBar1.ResumeLayout(false);
            this.pnlCensusSummary.ResumeLayout(false);
            this.pnlCensusSummary.PerformLayout();
            this.pnlBillingSummary.ResumeLayout(false);
            this.pnlBillingSummary.PerformLayout();
            this.pnlAccountsReceivable.ResumeLayout(false);
            this.pnlAccountsReceivable.PerformLayout();
            this.pnlExecutiveCompare.ResumeLayout(false);
            this.pnlExecutiveCompare.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnActions;
        private System.Windows.Forms.Button btnPreferences;
        private System.Windows.Forms.Button btnFilters;
        private System.Data.DataSet dsFacility;
        private System.Windows.Forms.Label label4;
        private C1.Win.C1Command.C1NavBar c1NavBar1;
        private C1.Win.C1Command.C1NavBarPanel pnlCensusSummary;
        private C1.Win.C1Command.C1NavBarPanel pnlBillingSummary;
        private System.Windows.Forms.Label lblFacility;
        private System.Windows.Forms.ComboBox cboFacility;
        private C1.Win.C1Command.C1NavBarPanel pnlExecutiveCompare;
        private System.Windows.Forms.Panel pnlContainer;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListBox BillFacilitySelector;
        private System.Windows.Forms.ListBox CenFacilitySelector;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private Velreto.Client.Common.VelretoButton btnCenRefresh;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private Velreto.Client.Common.VelretoButton btnBillRefresh;
        private System.Windows.Forms.ListBox ExecFacilitySelector;
        private Velreto.Client.Common.DateTimePickerCustom dtpCenAsOfDate;
        private Velreto.Client.Common.DateTimePickerCustom dtpBillEndDate;
        private Velreto.Client.Common.DateTimePickerCustom dtpBillBeginDate;
        private System.Data.DataTable dtFacilitySelect;
        private Velreto.Client.Common.VelretoButton btnExecRefresh;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cboExecAgingDate;
        private PanelBillingSummaryNew pBill;
        private PanelFinancialSummary pAR;
        private PanelCensusSummaryNew pCen;
        private System.Data.DataSet dsCensus;
        private System.Data.DataSet dsBilling;
        private C1.Win.C1Command.C1NavBarPanel pnlAccountsReceivable;
        private System.Windows.Forms.ListBox ARFacilitySelector;
        private System.Windows.Forms.ComboBox cboARAgingDate;
        private Velreto.Client.Common.VelretoButton btnARRefresh;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Data.DataSet dsAR;
        private PanelExecutiveSummary pExec;
        private System.Data.DataSet dsExecutive;
        private System.Collections.Hashtable htCensus;
        private System.Collections.Hashtable htBilling;
        private System.Collections.Hashtable htAR;
        private System.Collections.Hashtable htExecutive;
        private Velreto.Client.Common.DateTimePickerCustom dtpARAsofDate;
        private Velreto.Client.Common.DateTimePickerCustom dtpAREndDate;
        private Velreto.Client.Common.DateTimePickerCustom dtpARBeginDate;
        private Velreto.Client.Common.DateTimePickerCustom dtpExecAsOfDate;
        private Velreto.Client.Common.DateTimePickerCustom dtpExecEndDate;
        private Velreto.Client.Common.DateTimePickerCustom dtpExecBeginDate;
        private System.Collections.Generic.List<Item> CensusFacilities = new System.Collections.Generic.List<Item>();
        private System.Collections.Generic.List<Item> BillingFacilities = new System.Collections.Generic.List<Item>();
        private System.Collections.Generic.List<Item> ARFacilities = new System.Collections.Generic.List<Item>();
        private System.Collections.Generic.List<Item> ExecutiveFacilities = new System.Collections.Generic.List<Item>();
    }
}
