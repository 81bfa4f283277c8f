namespace Velreto.Client.XFacilityReports
{
    partial class PanelFinancialDashboard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.velretoPageView = new Velreto.Client.Common.VelretoPageView();
            this.pgDashboard = new Telerik.WinControls.UI.RadPageViewPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblLegendExpired = new System.Windows.Forms.Label();
            this.lblLegendDischarge = new System.Windows.Forms.Label();
            this.lblLegendDocumentation = new System.Windows.Forms.Label();
            this.lblLegendUncommon = new System.Windows.Forms.Label();
            this.lblLegendCommon = new System.Windows.Forms.Label();
            this.btnActions = new Velreto.Client.Common.MenuButton();
            this.btnPreferences = new Velreto.Client.Common.VelretoButton();
            this.btnFilters = new Velreto.Client.Common.VelretoButton();
            this.pgCensus = new Telerik.WinControls.UI.RadPageViewPage();
            this.dtpCenAsOfDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.btnCenRefresh = new Velreto.Client.Common.VelretoButton();
            this.label8 = new System.Windows.Forms.Label();
            this.pgBillingSummary = new Telerik.WinControls.UI.RadPageViewPage();
            this.dtpBillEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpBillBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.btnBillRefresh = new Velreto.Client.Common.VelretoButton();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.pgAccountsReceivable = new Telerik.WinControls.UI.RadPageViewPage();
            this.dtpARAsofDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpAREndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpARBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.cboARAgingDate = new System.Windows.Forms.ComboBox();
            this.btnARRefresh = new Velreto.Client.Common.VelretoButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.pnlContainer = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.velretoPageView)).BeginInit();
            this.velretoPageView.SuspendLayout();
            this.pgDashboard.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pgCensus.SuspendLayout();
            this.pgBillingSummary.SuspendLayout();
            this.pgAccountsReceivable.SuspendLayout();
            this.SuspendLayout();
            // 
            // velretoPageView
            // 
            this.velretoPageView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.velretoPageView.ContentMinimumHeight = 375;
            this.velretoPageView.Controls.Add(this.pgDashboard);
            this.velretoPageView.Controls.Add(this.pgCensus);
            this.velretoPageView.Controls.Add(this.pgBillingSummary);
            this.velretoPageView.Controls.Add(this.pgAccountsReceivable);
            this.velretoPageView.ItemPadding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.velretoPageView.ItemSizeMode = Telerik.WinControls.UI.PageViewItemSizeMode.EqualSize;
            this.velretoPageView.Location = new System.Drawing.Point(3, 0);
            this.velretoPageView.Name = "velretoPageView";
            this.velretoPageView.SelectedPage = this.pgAccountsReceivable;
            this.velretoPageView.Size = new System.Drawing.Size(209, 600);
            this.velretoPageView.TabIndex = 3;
            this.velretoPageView.Text = "velretoPageView";
            this.velretoPageView.ThemeName = "Office2010Silver";
            this.velretoPageView.ViewMode = Telerik.WinControls.UI.PageViewMode.Outlook;
            this.velretoPageView.SelectedPageChanged += new System.EventHandler(this.velretoPageView_SelectedPageChanged);
            // 
            // pgDashboard
            // 
            this.pgDashboard.Controls.Add(this.panel1);
            this.pgDashboard.ItemSize = new System.Drawing.SizeF(209F, 20F);
            this.pgDashboard.Location = new System.Drawing.Point(6, 37);
            this.pgDashboard.Name = "pgDashboard";
            this.pgDashboard.Size = new System.Drawing.Size(197, 468);
            this.pgDashboard.Text = "Financial Dashboard";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblLegendExpired);
            this.panel1.Controls.Add(this.lblLegendDischarge);
            this.panel1.Controls.Add(this.lblLegendDocumentation);
            this.panel1.Controls.Add(this.lblLegendUncommon);
            this.panel1.Controls.Add(this.lblLegendCommon);
            this.panel1.Controls.Add(this.btnActions);
            this.panel1.Controls.Add(this.btnPreferences);
            this.panel1.Controls.Add(this.btnFilters);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(179, 245);
            this.panel1.TabIndex = 0;
            // 
            // lblLegendExpired
            // 
            this.lblLegendExpired.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLegendExpired.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(220)))), ((int)(((byte)(157)))));
            this.lblLegendExpired.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLegendExpired.Location = new System.Drawing.Point(10, 66);
            this.lblLegendExpired.Name = "lblLegendExpired";
            this.lblLegendExpired.Padding = new System.Windows.Forms.Padding(3);
            this.lblLegendExpired.Size = new System.Drawing.Size(155, 21);
            this.lblLegendExpired.TabIndex = 19;
            this.lblLegendExpired.Text = "Coming Soon";
            // 
            // lblLegendDischarge
            // 
            this.lblLegendDischarge.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLegendDischarge.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(181)))), ((int)(((byte)(167)))));
            this.lblLegendDischarge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLegendDischarge.Location = new System.Drawing.Point(10, 86);
            this.lblLegendDischarge.Name = "lblLegendDischarge";
            this.lblLegendDischarge.Padding = new System.Windows.Forms.Padding(3);
            this.lblLegendDischarge.Size = new System.Drawing.Size(155, 21);
            this.lblLegendDischarge.TabIndex = 18;
            this.lblLegendDischarge.Text = "Coming Soon";
            // 
            // lblLegendDocumentation
            // 
            this.lblLegendDocumentation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLegendDocumentation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.lblLegendDocumentation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLegendDocumentation.Location = new System.Drawing.Point(10, 46);
            this.lblLegendDocumentation.Name = "lblLegendDocumentation";
            this.lblLegendDocumentation.Padding = new System.Windows.Forms.Padding(3);
            this.lblLegendDocumentation.Size = new System.Drawing.Size(155, 21);
            this.lblLegendDocumentation.TabIndex = 17;
            this.lblLegendDocumentation.Text = "Coming Soon";
            // 
            // lblLegendUncommon
            // 
            this.lblLegendUncommon.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLegendUncommon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(246)))), ((int)(((byte)(165)))));
            this.lblLegendUncommon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLegendUncommon.Location = new System.Drawing.Point(10, 26);
            this.lblLegendUncommon.Name = "lblLegendUncommon";
            this.lblLegendUncommon.Padding = new System.Windows.Forms.Padding(3);
            this.lblLegendUncommon.Size = new System.Drawing.Size(155, 21);
            this.lblLegendUncommon.TabIndex = 16;
            this.lblLegendUncommon.Text = "Coming Soon";
            // 
            // lblLegendCommon
            // 
            this.lblLegendCommon.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLegendCommon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLegendCommon.Location = new System.Drawing.Point(10, 6);
            this.lblLegendCommon.Name = "lblLegendCommon";
            this.lblLegendCommon.Padding = new System.Windows.Forms.Padding(3);
            this.lblLegendCommon.Size = new System.Drawing.Size(155, 21);
            this.lblLegendCommon.TabIndex = 15;
            this.lblLegendCommon.Text = "Coming Soon";
            // 
            // btnActions
            // 
            this.btnActions.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnActions.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnActions.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActions.Icon = "forward_24";
            this.btnActions.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnActions.Location = new System.Drawing.Point(14, 196);
            this.btnActions.Name = "btnActions";
            this.btnActions.Padding = new System.Windows.Forms.Padding(0, 0, 50, 0);
            this.btnActions.ReadOnlyDisabled = false;
            this.btnActions.Size = new System.Drawing.Size(145, 32);
            this.btnActions.TabIndex = 5;
            this.btnActions.Text = "Actions";
            this.btnActions.UseVisualStyleBackColor = false;
            // 
            // btnPreferences
            // 
            this.btnPreferences.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPreferences.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPreferences.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreferences.Icon = "config_24";
            this.btnPreferences.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPreferences.Location = new System.Drawing.Point(14, 162);
            this.btnPreferences.Name = "btnPreferences";
            this.btnPreferences.Padding = new System.Windows.Forms.Padding(0, 0, 21, 0);
            this.btnPreferences.ReadOnlyDisabled = false;
            this.btnPreferences.Size = new System.Drawing.Size(145, 32);
            this.btnPreferences.TabIndex = 4;
            this.btnPreferences.Text = "Preferences";
            this.btnPreferences.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPreferences.UseVisualStyleBackColor = false;
            // 
            // btnFilters
            // 
            this.btnFilters.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnFilters.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnFilters.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFilters.Icon = "filter_24";
            this.btnFilters.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFilters.Location = new System.Drawing.Point(14, 128);
            this.btnFilters.Name = "btnFilters";
            this.btnFilters.Padding = new System.Windows.Forms.Padding(0, 0, 58, 0);
            this.btnFilters.ReadOnlyDisabled = false;
            this.btnFilters.Size = new System.Drawing.Size(145, 32);
            this.btnFilters.TabIndex = 3;
            this.btnFilters.Text = "Filters";
            this.btnFilters.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFilters.UseVisualStyleBackColor = false;
            // 
            // pgCensus
            // 
            this.pgCensus.Controls.Add(this.dtpCenAsOfDate);
            this.pgCensus.Controls.Add(this.btnCenRefresh);
            this.pgCensus.Controls.Add(this.label8);
            this.pgCensus.ItemSize = new System.Drawing.SizeF(209F, 20F);
            this.pgCensus.Location = new System.Drawing.Point(6, 37);
            this.pgCensus.Name = "pgCensus";
            this.pgCensus.Size = new System.Drawing.Size(197, 468);
            this.pgCensus.Text = "Census Summary";
            // 
            // dtpCenAsOfDate
            // 
            this.dtpCenAsOfDate.Location = new System.Drawing.Point(80, 73);
            this.dtpCenAsOfDate.LowCalendar = 0;
            this.dtpCenAsOfDate.MonthOnly = false;
            this.dtpCenAsOfDate.Name = "dtpCenAsOfDate";
            this.dtpCenAsOfDate.Size = new System.Drawing.Size(101, 24);
            this.dtpCenAsOfDate.TabIndex = 10;
            this.dtpCenAsOfDate.DateChanged += new System.EventHandler(this.dtpCenAsOfDate_DateChanged);
            // 
            // btnCenRefresh
            // 
            this.btnCenRefresh.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCenRefresh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCenRefresh.Icon = "change_24";
            this.btnCenRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCenRefresh.Location = new System.Drawing.Point(96, 119);
            this.btnCenRefresh.Name = "btnCenRefresh";
            this.btnCenRefresh.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCenRefresh.ReadOnlyDisabled = false;
            this.btnCenRefresh.Size = new System.Drawing.Size(85, 32);
            this.btnCenRefresh.TabIndex = 9;
            this.btnCenRefresh.Text = "Refresh";
            this.btnCenRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCenRefresh.UseVisualStyleBackColor = false;
            this.btnCenRefresh.Click += new System.EventHandler(this.btnCenRefresh_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(3, 76);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "As of Date:";
            // 
            // pgBillingSummary
            // 
            this.pgBillingSummary.Controls.Add(this.dtpBillEndDate);
            this.pgBillingSummary.Controls.Add(this.dtpBillBeginDate);
            this.pgBillingSummary.Controls.Add(this.btnBillRefresh);
            this.pgBillingSummary.Controls.Add(this.label10);
            this.pgBillingSummary.Controls.Add(this.label9);
            this.pgBillingSummary.ItemSize = new System.Drawing.SizeF(209F, 20F);
            this.pgBillingSummary.Location = new System.Drawing.Point(6, 37);
            this.pgBillingSummary.Name = "pgBillingSummary";
            this.pgBillingSummary.Size = new System.Drawing.Size(197, 468);
            this.pgBillingSummary.Text = "Billing Summary";
            // 
            // dtpBillEndDate
            // 
            this.dtpBillEndDate.Location = new System.Drawing.Point(77, 99);
            this.dtpBillEndDate.LowCalendar = 0;
            this.dtpBillEndDate.MonthOnly = false;
            this.dtpBillEndDate.Name = "dtpBillEndDate";
            this.dtpBillEndDate.Size = new System.Drawing.Size(111, 24);
            this.dtpBillEndDate.TabIndex = 37;
            this.dtpBillEndDate.DateChanged += new System.EventHandler(this.dtpBillEndDate_DateChanged);
            // 
            // dtpBillBeginDate
            // 
            this.dtpBillBeginDate.Location = new System.Drawing.Point(77, 69);
            this.dtpBillBeginDate.LowCalendar = 0;
            this.dtpBillBeginDate.MonthOnly = false;
            this.dtpBillBeginDate.Name = "dtpBillBeginDate";
            this.dtpBillBeginDate.Size = new System.Drawing.Size(111, 24);
            this.dtpBillBeginDate.TabIndex = 36;
            this.dtpBillBeginDate.DateChanged += new System.EventHandler(this.dtpBillBeginDate_DateChanged);
            // 
            // btnBillRefresh
            // 
            this.btnBillRefresh.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBillRefresh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBillRefresh.Icon = "change_24";
            this.btnBillRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBillRefresh.Location = new System.Drawing.Point(99, 129);
            this.btnBillRefresh.Name = "btnBillRefresh";
            this.btnBillRefresh.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnBillRefresh.ReadOnlyDisabled = false;
            this.btnBillRefresh.Size = new System.Drawing.Size(85, 32);
            this.btnBillRefresh.TabIndex = 35;
            this.btnBillRefresh.Text = "Refresh";
            this.btnBillRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBillRefresh.UseVisualStyleBackColor = false;
            this.btnBillRefresh.Click += new System.EventHandler(this.btnBillRefresh_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(11, 100);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 13);
            this.label10.TabIndex = 34;
            this.label10.Text = "End Date:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(3, 74);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 13);
            this.label9.TabIndex = 33;
            this.label9.Text = "Begin Date:";
            // 
            // pgAccountsReceivable
            // 
            this.pgAccountsReceivable.Controls.Add(this.dtpARAsofDate);
            this.pgAccountsReceivable.Controls.Add(this.dtpAREndDate);
            this.pgAccountsReceivable.Controls.Add(this.dtpARBeginDate);
            this.pgAccountsReceivable.Controls.Add(this.cboARAgingDate);
            this.pgAccountsReceivable.Controls.Add(this.btnARRefresh);
            this.pgAccountsReceivable.Controls.Add(this.label7);
            this.pgAccountsReceivable.Controls.Add(this.label17);
            this.pgAccountsReceivable.Controls.Add(this.label18);
            this.pgAccountsReceivable.Controls.Add(this.label19);
            this.pgAccountsReceivable.ItemSize = new System.Drawing.SizeF(209F, 20F);
            this.pgAccountsReceivable.Location = new System.Drawing.Point(6, 37);
            this.pgAccountsReceivable.Name = "pgAccountsReceivable";
            this.pgAccountsReceivable.Size = new System.Drawing.Size(197, 468);
            this.pgAccountsReceivable.Text = "Accounts Receivable";
            // 
            // dtpARAsofDate
            // 
            this.dtpARAsofDate.Location = new System.Drawing.Point(77, 94);
            this.dtpARAsofDate.LowCalendar = 0;
            this.dtpARAsofDate.MonthOnly = false;
            this.dtpARAsofDate.Name = "dtpARAsofDate";
            this.dtpARAsofDate.Size = new System.Drawing.Size(111, 24);
            this.dtpARAsofDate.TabIndex = 44;
            this.dtpARAsofDate.DateChanged += new System.EventHandler(this.dtpARAsofDate_DateChanged);
            // 
            // dtpAREndDate
            // 
            this.dtpAREndDate.Location = new System.Drawing.Point(77, 68);
            this.dtpAREndDate.LowCalendar = 0;
            this.dtpAREndDate.MonthOnly = false;
            this.dtpAREndDate.Name = "dtpAREndDate";
            this.dtpAREndDate.Size = new System.Drawing.Size(111, 24);
            this.dtpAREndDate.TabIndex = 43;
            this.dtpAREndDate.DateChanged += new System.EventHandler(this.dtpAREndDate_DateChanged);
            // 
            // dtpARBeginDate
            // 
            this.dtpARBeginDate.Location = new System.Drawing.Point(77, 41);
            this.dtpARBeginDate.LowCalendar = 0;
            this.dtpARBeginDate.MonthOnly = false;
            this.dtpARBeginDate.Name = "dtpARBeginDate";
            this.dtpARBeginDate.Size = new System.Drawing.Size(111, 24);
            this.dtpARBeginDate.TabIndex = 42;
            this.dtpARBeginDate.DateChanged += new System.EventHandler(this.dtpARBeginDate_DateChanged);
            // 
            // cboARAgingDate
            // 
            this.cboARAgingDate.FormattingEnabled = true;
            this.cboARAgingDate.Location = new System.Drawing.Point(77, 121);
            this.cboARAgingDate.Name = "cboARAgingDate";
            this.cboARAgingDate.Size = new System.Drawing.Size(111, 21);
            this.cboARAgingDate.TabIndex = 41;
            this.cboARAgingDate.SelectedIndexChanged += new System.EventHandler(this.cboARAgingDate_SelectedIndexChanged);
            // 
            // btnARRefresh
            // 
            this.btnARRefresh.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnARRefresh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnARRefresh.Icon = "change_24";
            this.btnARRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnARRefresh.Location = new System.Drawing.Point(92, 165);
            this.btnARRefresh.Name = "btnARRefresh";
            this.btnARRefresh.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnARRefresh.ReadOnlyDisabled = false;
            this.btnARRefresh.Size = new System.Drawing.Size(85, 32);
            this.btnARRefresh.TabIndex = 40;
            this.btnARRefresh.Text = "Refresh";
            this.btnARRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnARRefresh.UseVisualStyleBackColor = false;
            this.btnARRefresh.Click += new System.EventHandler(this.btnARRefresh_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(2, 124);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 13);
            this.label7.TabIndex = 39;
            this.label7.Text = "Aging Date:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(4, 98);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(71, 13);
            this.label17.TabIndex = 38;
            this.label17.Text = "As of Date:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(11, 72);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(64, 13);
            this.label18.TabIndex = 37;
            this.label18.Text = "End Date:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(3, 46);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(74, 13);
            this.label19.TabIndex = 36;
            this.label19.Text = "Begin Date:";
            // 
            // pnlContainer
            // 
            this.pnlContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlContainer.AutoScroll = true;
            this.pnlContainer.Location = new System.Drawing.Point(212, 3);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(585, 597);
            this.pnlContainer.TabIndex = 5;
            // 
            // PanelFinancialDashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.velretoPageView);
            this.Name = "PanelFinancialDashboard";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.PanelFinancialDashboard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.velretoPageView)).EndInit();
            this.velretoPageView.ResumeLayout(false);
            this.pgDashboard.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pgCensus.ResumeLayout(false);
            this.pgCensus.PerformLayout();
            this.pgBillingSummary.ResumeLayout(false);
            this.pgBillingSummary.PerformLayout();
            this.pgAccountsReceivable.ResumeLayout(false);
            this.pgAccountsReceivable.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Velreto.Client.Common.VelretoPageView velretoPageView;
        private Telerik.WinControls.UI.RadPageViewPage pgDashboard;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblLegendExpired;
        private System.Windows.Forms.Label lblLegendDischarge;
        private System.Windows.Forms.Label lblLegendDocumentation;
        private System.Windows.Forms.Label lblLegendUncommon;
        private System.Windows.Forms.Label lblLegendCommon;
        private Velreto.Client.Common.MenuButton btnActions;
        private Velreto.Client.Common.VelretoButton btnPreferences;
        private Velreto.Client.Common.VelretoButton btnFilters;
        private Telerik.WinControls.UI.RadPageViewPage pgCensus;
        private Telerik.WinControls.UI.RadPageViewPage pgBillingSummary;
        private Telerik.WinControls.UI.RadPageViewPage pgAccountsReceivable;
        private System.Windows.Forms.Panel pnlContainer;
        private Velreto.Client.Common.DateTimePickerCustom dtpCenAsOfDate;
        private Velreto.Client.Common.VelretoButton btnCenRefresh;
        private System.Windows.Forms.Label label8;
        private Velreto.Client.Common.DateTimePickerCustom dtpARAsofDate;
        private Velreto.Client.Common.DateTimePickerCustom dtpAREndDate;
        private Velreto.Client.Common.DateTimePickerCustom dtpARBeginDate;
        private System.Windows.Forms.ComboBox cboARAgingDate;
        private Velreto.Client.Common.VelretoButton btnARRefresh;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private Velreto.Client.Common.DateTimePickerCustom dtpBillEndDate;
        private Velreto.Client.Common.DateTimePickerCustom dtpBillBeginDate;
        private Velreto.Client.Common.VelretoButton btnBillRefresh;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
    }
}
