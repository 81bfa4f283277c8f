/*
 * A WinForms panel that lists payor-change census rows for the current episode in a Telerik grid
 * and can print them. Initialize loads the client and security contexts from Cache, fills the date
 * pickers from the episode dates, then runs RefreshData. RefreshData reads the filter controls,
 * fetches a DataSet from the server, adjusts EffectiveDate, picks a filtered or default view,
 * rebuilds the grid columns and binds the view. The Refresh button repeats that path, and Print
 * hands the bound view to a print preview, so Initialize must run before either button is used
 * because dv is only assigned in RefreshData.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Velreto.Client.Common;
using Velreto.Client.Census;
using PrintDoc = Velreto.Client.PrintDoc;
using Telerik.WinControls.UI;
using System.Drawing;


namespace Velreto.Client.Census
{
    /// <summary>
    /// Displays the payor change census activity for the current episode.
    /// </summary>
    public class pnlPayorChangeCensus : CustomUserControl, iResIns
    {
        private SecurityContext sContext = new SecurityContext();
        /// <summary>
        /// Replaced by the cached ClientContext in Initialize; PopulateUI and RefreshData read
        /// episode data from it.
        /// </summary>
        private ClientContext cContext = new ClientContext();
        private bool editmode = false;
        DataSet ds = new DataSet();
        /// <summary>
        /// Either a RecordType-filtered view or the table's default view; bound to the grid and
        /// reused by printing, so its row count reflects the active filter.
        /// </summary>
        DataView dv;

        /// <summary>
        /// BeginDate keeps its previous value when the begin picker is empty, unlike EndDate, which
        /// RefreshData resets on every call.
        /// </summary>
        DateTime BeginDate;
        DateTime EndDate;
        private IContainer components;
        private Telerik.WinControls.UI.RadGridView rgvData;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkAllEpisodes;
        private VelretoButton btnRefresh;
        private DateTimePickerCustom dtpEndDate;
        private System.Windows.Forms.Label label3;
        private DateTimePickerCustom dtpBeginDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkFinanceOnly;
        private VelretoButton btnPrint;

        public pnlPayorChangeCensus()
        {
            InitializeComponent();
        }

        public bool EditMode
        {
            get
            {
                return this.editmode;
            }
        }

        public void SetReadOnly(bool value)
        {


        }

        /// <summary>
        /// Contexts are loaded first because PopulateUI dereferences cContext; the method returns
        /// true in every case.
        /// </summary>
        public bool Initialize()
        {
            cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");

            Cursor.Current = Cursors.WaitCursor;
            PopulateUI();
            RefreshData();
            Cursor.Current = Cursors.Default;

            return true;
        }

        private void PopulateUI()
        {
            // Both pickers are cleared before being set, so the end picker never keeps text from
            // an earlier call.
            dtpBeginDate.Text = "";
            dtpEndDate.Text = "";
            chkAllEpisodes.Checked = false;

            dtpBeginDate.Text = Convert.ToDateTime(cContext.EpisodeBegin.Value).ToString("MM/dd/yyyy"); 
            // An end-date string longer than six characters counts as a real end date; otherwise
            // the range ends today, so an open episode shows activity up to now.
            if (cContext.EpisodeEnd.ToString().Length > 6)
            {
                dtpEndDate.Text = Convert.ToDateTime(cContext.EpisodeEnd.Value).ToString("MM/dd/yyyy"); 
            }
            else
            {
                dtpEndDate.Text = DateTime.Now.ToString("MM/dd/yyyy");
            }
        }

        private void RefreshData()
        {
            Cursor.Current = Cursors.WaitCursor;
            // Sent to the server as 1 when all episodes are requested, else 0.
            int allEpisode = 0;
            if (chkAllEpisodes.Checked)
                allEpisode = 1;

            if (dtpBeginDate.Text.Length > 0)
            {
                // Unparsable begin text falls back to the current date rather than aborting the
                // refresh.
                try
                {
                    BeginDate = Convert.ToDateTime(dtpBeginDate.Text);
                }
                catch
                {
                    BeginDate = DateTime.Now;
                }
            }

            // Reset before parsing so an empty or unparsable end picker sends DateTime.MinValue,
            // not the previous refresh's value.
            EndDate = DateTime.MinValue;
            if (dtpEndDate.Text.Length > 0)
            {
                try
                {
                    EndDate = Convert.ToDateTime(dtpEndDate.Text);
                }
                catch
                {
                }
            }

            ServerProxy.Client svrClient = new Velreto.Server.Client();

            ds = svrClient.ResInsPayorSummarySelect(cContext.EpisodeID, BeginDate, EndDate, allEpisode, sContext.GenerateKey());

            // Runs before the view is built so the filter, sort and grid all see the processed
            // EffectiveDate values; EffectiveDate is the only column named for this step.
            Common.CommonFunctions.TZProcessDataSet(ds, "server", "facility", new string[] { }, new string[] { "EffectiveDate" });

            // The checkbox is read only here, so toggling it takes effect only on the next
            // refresh.
            if (chkFinanceOnly.Checked)
            {
                //Create a dataview and apply the RecTypeFilter
                dv = new DataView(ds.Tables[0], "RecordType = 1", "EffectiveDate ASC",
                    DataViewRowState.CurrentRows);
            }
            else
            {
                dv = ds.Tables[0].DefaultView;
            }

            // Columns are built before binding; the designer turns AutoGenerateColumns off, so
            // only the columns added here appear.
            PopulateDataGrid();

            rgvData.DataSource = dv;

            Cursor.Current = Cursors.Default;
        }

        private void PopulateDataGrid()
        {
            // Clearing first stops repeated refreshes from appending a second set of columns.
            rgvData.Columns.Clear();

            GridViewTextBoxColumn colDate = new GridViewTextBoxColumn();
            colDate.FieldName = "EffectiveDate";
            colDate.HeaderText = "Effective Date";
            colDate.FormatString = "{0:MM/dd/yyyy}";
            colDate.Width = 75;
            AddGridViewColumn(colDate);

            GridViewTextBoxColumn colActivity = new GridViewTextBoxColumn();
            colActivity.FieldName = "Description";
            colActivity.HeaderText = "Census Activity";
            colActivity.Width = 165;
            AddGridViewColumn(colActivity);

            GridViewTextBoxColumn colStatus = new GridViewTextBoxColumn();
            colStatus.FieldName = "Status";
            colStatus.HeaderText = "Status";
            colStatus.Width = 70;
            AddGridViewColumn(colStatus);

            GridViewTextBoxColumn colLC = new GridViewTextBoxColumn();
            colLC.FieldName = "LevelofCare";
            colLC.HeaderText = "L/C";
            colLC.Width = 50;
            AddGridViewColumn(colLC);

            GridViewTextBoxColumn colRUGS = new GridViewTextBoxColumn();
            colRUGS.FieldName = "RUGS";
            colRUGS.HeaderText = "RUGS";
            colRUGS.Width = 35;
            AddGridViewColumn(colRUGS);


            GridViewTextBoxColumn colOtherLC = new GridViewTextBoxColumn();
            // The InsuranceLevel field is displayed under the heading Other L/C.
            colOtherLC.FieldName = "InsuranceLevel";
            colOtherLC.HeaderText = "Other L/C";
            colOtherLC.Width = 60;
            AddGridViewColumn(colOtherLC);

            GridViewTextBoxColumn colLocation = new GridViewTextBoxColumn();
            colLocation.FieldName = "Location";
            colLocation.HeaderText = "Location";
            colLocation.Width = 60;
            AddGridViewColumn(colLocation);

            GridViewTextBoxColumn colCharge = new GridViewTextBoxColumn();
            colCharge.FieldName = "Charge";
            colCharge.HeaderText = "Charge";
            // The c format shows currency using the current culture's symbol and decimals.
            colCharge.FormatString = "{0:c}";
            colCharge.TextAlignment = ContentAlignment.MiddleRight;
            colCharge.Width = 80;
            AddGridViewColumn(colCharge);

            GridViewTextBoxColumn colReimburse = new GridViewTextBoxColumn();
            colReimburse.FieldName = "Reimburse";
            colReimburse.HeaderText = "Reimburse";
            colReimburse.FormatString = "{0:c}";
            colReimburse.TextAlignment = ContentAlignment.MiddleRight;
            colReimburse.Width = 90;
            AddGridViewColumn(colReimburse);

            GridViewTextBoxColumn colPay = new GridViewTextBoxColumn();
            colPay.FieldName = "MonthlyIncome";
            colPay.HeaderText = "Monthly Income";
            colPay.FormatString = "{0:c}";
            colPay.TextAlignment = ContentAlignment.MiddleRight;
            colPay.Width = 90;
            AddGridViewColumn(colPay);
        }

        private void AddGridViewColumn(GridViewDataColumn column)
        {
            this.rgvData.Columns.Add(column);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Count is the number of rows in the bound view after filtering, so an unmatched
            // rate-only filter also ends at the message below.
            if (this.dv .Count > 0)
            {
                // A fresh cached context is read into a local that hides the field of the same
                // name.
                ClientContext cContext = (ClientContext)Cache.GetCacheObject("ClientContext");

                PrintDoc.PrintDataGrid PDG = new PrintDoc.PrintDataGrid();

                // The subtitle joins episode and name fields, e.g. EpisodeNumber 12 with Doe,
                // Jane, A gives "Episode #: 12   Resident Name: Doe, Jane A".
                PDG.Initialize(rgvData, this.dv, "Payor Change Census",
                    "Episode #: " + cContext.EpisodeNumber + "   Resident Name: " + cContext.LastName + ", " + cContext.FirstName + " " + cContext.MiddleName,
                    String.Empty, string.Empty);
                PDG.Show();
            }
            else
            {
                MessageBox.Show("There are no rows in the grid.");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer-owned components only on an explicit dispose, then lets the base
            // control release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        ///<summary> 
        ///Required method for Designer support - do not modify 
        ///the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            this.rgvData = new Telerik.WinControls.UI.RadGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkAllEpisodes = new System.Windows.Forms.CheckBox();
            this.chkFinanceOnly = new System.Windows.Forms.CheckBox();
            this.btnRefresh = new Velreto.Client.Common.VelretoButton();
            this.dtpEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPrint = new Velreto.Client.Common.VelretoButton();
            ((System.ComponentModel.ISupportInitialize)(this.rgvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvData.MasterTemplate)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rgvData
            // 
            this.rgvData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.rgvData.AutoScroll = true;
            this.rgvData.Location = new System.Drawing.Point(6, 76);
            // 
            // 
            // 
            this.rgvData.MasterTemplate.AllowAddNewRow = false;
            this.rgvData.MasterTemplate.AllowCellContextMenu = false;
            this.rgvData.MasterTemplate.AllowColumnChooser = false;
            this.rgvData.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.rgvData.MasterTemplate.AllowColumnReorder = false;
            this.rgvData.MasterTemplate.AllowDeleteRow = false;
            this.rgvData.MasterTemplate.AllowEditRow = false;
            this.rgvData.MasterTemplate.AutoExpandGroups = true;
            this.rgvData.MasterTemplate.AutoGenerateColumns = false;
            this.rgvData.MasterTemplate.EnableAlternatingRowColor = true;
            this.rgvData.MasterTemplate.ShowFilteringRow = false;
            this.rgvData.MasterTemplate.ShowRowHeaderColumn = false;
            this.rgvData.Name = "rgvData";
            this.rgvData.ShowGroupPanel = false;
            this.rgvData.Size = new System.Drawing.Size(782, 440);
            this.rgvData.TabIndex = 1;
            this.rgvData.Text = "radGridView";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.chkAllEpisodes);
            this.groupBox1.Controls.Add(this.chkFinanceOnly);
            this.groupBox1.Controls.Add(this.btnRefresh);
            this.groupBox1.Controls.Add(this.dtpEndDate);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dtpBeginDate);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(5, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(780, 67);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // chkAllEpisodes
            // 
            this.chkAllEpisodes.AutoSize = true;
            this.chkAllEpisodes.Location = new System.Drawing.Point(255, 29);
            this.chkAllEpisodes.Name = "chkAllEpisodes";
            this.chkAllEpisodes.Size = new System.Drawing.Size(109, 17);
            this.chkAllEpisodes.TabIndex = 3;
            this.chkAllEpisodes.Text = "View All Episodes";
            this.chkAllEpisodes.UseVisualStyleBackColor = true;
            // 
            // chkFinanceOnly
            // 
            this.chkFinanceOnly.AutoSize = true;
            this.chkFinanceOnly.Location = new System.Drawing.Point(373, 29);
            this.chkFinanceOnly.Name = "chkFinanceOnly";
            this.chkFinanceOnly.Size = new System.Drawing.Size(140, 17);
            this.chkFinanceOnly.TabIndex = 4;
            this.chkFinanceOnly.Text = "Show Rate Activity Only";
            this.chkFinanceOnly.UseVisualStyleBackColor = true;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRefresh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Icon = "change_24";
            this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresh.Location = new System.Drawing.Point(691, 20);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnRefresh.ReadOnlyDisabled = false;
            this.btnRefresh.Size = new System.Drawing.Size(85, 32);
            this.btnRefresh.TabIndex = 5;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.AccessibleName = "";
            this.dtpEndDate.Location = new System.Drawing.Point(127, 29);
            this.dtpEndDate.LowCalendar = 0;
            this.dtpEndDate.MonthOnly = false;
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(113, 24);
            this.dtpEndDate.TabIndex = 2;


            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(124, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "End Date";
            // 
            // dtpBeginDate
            // 
            this.dtpBeginDate.AccessibleName = "Begin Date";
            this.dtpBeginDate.Location = new System.Drawing.Point(10, 29);
            this.dtpBeginDate.LowCalendar = 0;
            this.dtpBeginDate.MonthOnly = false;
            this.dtpBeginDate.Name = "dtpBeginDate";
            this.dtpBeginDate.Size = new System.Drawing.Size(113, 24);
            this.dtpBeginDate.TabIndex = 1;


            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Begin Date";
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Icon = "print_24";
            this.btnPrint.Location = new System.Drawing.Point(6, 522);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.ReadOnlyDisabled = false;
            this.btnPrint.Size = new System.Drawing.Size(32, 32);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // pnlPayorChangeCensus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.rgvData);
            this.Controls.Add(this.groupBox1);
            this.Location = new System.Drawing.Point(2, 0);
            this.Name = "pnlPayorChangeCensus";
            this.Size = new System.Drawing.Size(792, 555);
            ((System.ComponentModel.ISupportInitialize)(this.rgvData.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgvData)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
