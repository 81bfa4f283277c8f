/*
 * Shows one resident's fund transactions in a grid, filtered by a date range and fund, with a
 * balance forward, a running balance on each row, a current balance, up to six fund totals and a
 * grand total. Initialize must run first: it reads the security and client contexts from Cache,
 * creates the server object, fetches the DataSet and builds the grid columns, and GO reuses all of
 * these to fetch again. The shared state is ds and dvTransaction, which are replaced on each
 * fetch. The three balance methods read them together with the selected fund and the two date
 * pickers, so the row filter has to be set before the running balance is computed. The Notes and
 * Print buttons work from the view's current position and rows.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using System.Data;
using System.Drawing.Design;
using Velreto.Server;
using Velreto.Client.Census;


namespace Velreto.Client.ResidentFund
{
    public class PanelResidentFundInformation : CustomUserControl
    {
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblSelectFund;
		private DataGridViewCustom dgTransactions;
        private DateTimePickerCustom dtpStartDate;
        private DateTimePickerCustom dtpEndDate;
		private CustomComboBox cmbFund;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Label lblCurrentAmount;
        private System.Windows.Forms.GroupBox grpTotals;
		private System.ComponentModel.Container components;
        /// <summary>
        /// DataSet from the last fetch, with the Fund, FundDetail and FundTotal tables; GO replaces
        /// it.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Created in Initialize and reused by btnUpdate_Click for each fetch.
        /// </summary>
        private Velreto.Server.ResidentFund r;
        private System.Windows.Forms.Label lblGrandTotal;
        private System.Windows.Forms.Label lblGrandTotalAmount;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.Label lbl1Amount;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label lbl2Amount;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label lbl3Amount;
        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Label lbl4Amount;
        private System.Windows.Forms.Label lbl5;
        private System.Windows.Forms.Label lbl5Amount;
        private System.Windows.Forms.Label lbl6;
        private System.Windows.Forms.Label lbl6Amount;
        private VelretoButton btnUpdate;
        /// <summary>
        /// View over FundDetail whose RowFilter and sort decide which rows the grid shows, the
        /// order of the running balance, the row Notes opens and the rows printed.
        /// </summary>
        private DataView dvTransaction;
        private System.Windows.Forms.Label lblBalanceForward;
        private System.Windows.Forms.Label lblBalanceForwardAmount;
		private VelretoButton btnNotes;
		private System.Windows.Forms.CheckBox chkEpisodes;
		private System.Windows.Forms.Label label1;
		private bool editmode = false;
		private VelretoButton btnPrint;
		/// <summary>
		/// Always 0 or 1, kept in step with chkEpisodes by its handler and passed to the server on
		/// each fetch.
		/// </summary>
		private int ViewAllEpisodes = 0;

		private SecurityContext sContext;
		private ClientContext cContext;
        
		public PanelResidentFundInformation()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the base class
		/// release the control's handles.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		public bool CheckEditMode()
		{
			return editmode ;
		}

        /// <summary>
        /// Lays out the controls and wires the Sorted, Click and CheckedChanged handlers; the
        /// grid's data columns are not created here but in Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgTransactions = new Velreto.Client.Common.DataGridViewCustom();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.dtpStartDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.dtpEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.lblSelectFund = new System.Windows.Forms.Label();
            this.cmbFund = new Velreto.Client.Common.CustomComboBox();
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblCurrentAmount = new System.Windows.Forms.Label();
            this.grpTotals = new System.Windows.Forms.GroupBox();
            this.lbl6Amount = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lbl5Amount = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.lbl4Amount = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lbl3Amount = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2Amount = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl1Amount = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.lblGrandTotalAmount = new System.Windows.Forms.Label();
            this.lblGrandTotal = new System.Windows.Forms.Label();
            this.btnUpdate = new Velreto.Client.Common.VelretoButton();
            this.lblBalanceForward = new System.Windows.Forms.Label();
            this.lblBalanceForwardAmount = new System.Windows.Forms.Label();
            this.btnNotes = new Velreto.Client.Common.VelretoButton();
            this.chkEpisodes = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPrint = new Velreto.Client.Common.VelretoButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgTransactions)).BeginInit();
            this.grpTotals.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgTransactions
            // 
            this.dgTransactions.AllowUserToAddRows = false;
            this.dgTransactions.AllowUserToDeleteRows = false;
            this.dgTransactions.AllowUserToResizeRows = false;
            this.dgTransactions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgTransactions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgTransactions.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgTransactions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgTransactions.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgTransactions.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgTransactions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgTransactions.EnableHeadersVisualStyles = false;
            this.dgTransactions.EpisodeNumber = "";
            this.dgTransactions.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgTransactions.IsKeyStrokeEnabled = false;
            this.dgTransactions.KeyStrokeSearchField = "";
            this.dgTransactions.Location = new System.Drawing.Point(24, 104);
            this.dgTransactions.MultipleEpisodes = false;
            this.dgTransactions.MultiSelect = false;
            this.dgTransactions.Name = "dgTransactions";
            this.dgTransactions.PanelName = "";
            this.dgTransactions.ReadOnly = true;
            this.dgTransactions.RowHeadersVisible = false;
            this.dgTransactions.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgTransactions.RowTemplate.Height = 18;
            this.dgTransactions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTransactions.Size = new System.Drawing.Size(760, 256);
            this.dgTransactions.TabIndex = 11;
            this.dgTransactions.Sorted += new System.EventHandler(this.dgTransactions_Sorted);
            // 
            // lblStartDate
            // 
            this.lblStartDate.Location = new System.Drawing.Point(24, 24);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(72, 16);
            this.lblStartDate.TabIndex = 0;
            this.lblStartDate.Text = "Begin Date";
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.AccessibleName = "Begin Date";
            this.dtpStartDate.Location = new System.Drawing.Point(24, 40);
            this.dtpStartDate.LowCalendar = 0;
            this.dtpStartDate.MonthOnly = false;
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(136, 24);
            this.dtpStartDate.TabIndex = 1;
            // 
            // lblEndDate
            // 
            this.lblEndDate.Location = new System.Drawing.Point(168, 24);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(72, 16);
            this.lblEndDate.TabIndex = 2;
            this.lblEndDate.Text = "End Date";
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.AccessibleName = "End Date";
            this.dtpEndDate.Location = new System.Drawing.Point(168, 40);
            this.dtpEndDate.LowCalendar = 0;
            this.dtpEndDate.MonthOnly = false;
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(136, 24);
            this.dtpEndDate.TabIndex = 3;
            // 
            // lblSelectFund
            // 
            this.lblSelectFund.Location = new System.Drawing.Point(304, 24);
            this.lblSelectFund.Name = "lblSelectFund";
            this.lblSelectFund.Size = new System.Drawing.Size(67, 16);
            this.lblSelectFund.TabIndex = 4;
            this.lblSelectFund.Text = "Select Fund";
            // 
            // cmbFund
            // 
            this.cmbFund.AccessibleName = "Select Fund";
            this.cmbFund.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFund.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFund.Location = new System.Drawing.Point(304, 40);
            this.cmbFund.Name = "cmbFund";
            this.cmbFund.Size = new System.Drawing.Size(144, 22);
            this.cmbFund.TabIndex = 5;
            // 
            // lblBalance
            // 
            this.lblBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBalance.AutoSize = true;
            this.lblBalance.Location = new System.Drawing.Point(662, 376);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(44, 13);
            this.lblBalance.TabIndex = 13;
            this.lblBalance.Text = "Balance";
            this.lblBalance.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCurrentAmount
            // 
            this.lblCurrentAmount.AccessibleName = "Current Amount";
            this.lblCurrentAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrentAmount.Location = new System.Drawing.Point(712, 376);
            this.lblCurrentAmount.Name = "lblCurrentAmount";
            this.lblCurrentAmount.Size = new System.Drawing.Size(72, 16);
            this.lblCurrentAmount.TabIndex = 14;
            this.lblCurrentAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // grpTotals
            // 
            this.grpTotals.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTotals.Controls.Add(this.lbl6Amount);
            this.grpTotals.Controls.Add(this.lbl6);
            this.grpTotals.Controls.Add(this.lbl5Amount);
            this.grpTotals.Controls.Add(this.lbl5);
            this.grpTotals.Controls.Add(this.lbl4Amount);
            this.grpTotals.Controls.Add(this.lbl4);
            this.grpTotals.Controls.Add(this.lbl3Amount);
            this.grpTotals.Controls.Add(this.lbl3);
            this.grpTotals.Controls.Add(this.lbl2Amount);
            this.grpTotals.Controls.Add(this.lbl2);
            this.grpTotals.Controls.Add(this.lbl1Amount);
            this.grpTotals.Controls.Add(this.lbl1);
            this.grpTotals.Controls.Add(this.lblGrandTotalAmount);
            this.grpTotals.Controls.Add(this.lblGrandTotal);
            this.grpTotals.Location = new System.Drawing.Point(24, 404);
            this.grpTotals.Name = "grpTotals";
            this.grpTotals.Size = new System.Drawing.Size(760, 144);
            this.grpTotals.TabIndex = 15;
            this.grpTotals.TabStop = false;
            this.grpTotals.Text = "Fund Information";
            // 
            // lbl6Amount
            // 
            this.lbl6Amount.AccessibleName = "Fund Total 6";
            this.lbl6Amount.Location = new System.Drawing.Point(520, 80);
            this.lbl6Amount.Name = "lbl6Amount";
            this.lbl6Amount.Size = new System.Drawing.Size(72, 16);
            this.lbl6Amount.TabIndex = 11;
            this.lbl6Amount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl6
            // 
            this.lbl6.Location = new System.Drawing.Point(344, 80);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(160, 16);
            this.lbl6.TabIndex = 10;
            // 
            // lbl5Amount
            // 
            this.lbl5Amount.AccessibleName = "Fund Total 3";
            this.lbl5Amount.Location = new System.Drawing.Point(232, 80);
            this.lbl5Amount.Name = "lbl5Amount";
            this.lbl5Amount.Size = new System.Drawing.Size(88, 16);
            this.lbl5Amount.TabIndex = 9;
            this.lbl5Amount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl5
            // 
            this.lbl5.Location = new System.Drawing.Point(40, 80);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(160, 16);
            this.lbl5.TabIndex = 8;
            // 
            // lbl4Amount
            // 
            this.lbl4Amount.AccessibleName = "Fund Total 5";
            this.lbl4Amount.Location = new System.Drawing.Point(520, 56);
            this.lbl4Amount.Name = "lbl4Amount";
            this.lbl4Amount.Size = new System.Drawing.Size(72, 16);
            this.lbl4Amount.TabIndex = 7;
            this.lbl4Amount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl4
            // 
            this.lbl4.Location = new System.Drawing.Point(344, 56);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(160, 16);
            this.lbl4.TabIndex = 6;
            // 
            // lbl3Amount
            // 
            this.lbl3Amount.AccessibleName = "Fund Total 2";
            this.lbl3Amount.Location = new System.Drawing.Point(232, 56);
            this.lbl3Amount.Name = "lbl3Amount";
            this.lbl3Amount.Size = new System.Drawing.Size(88, 16);
            this.lbl3Amount.TabIndex = 5;
            this.lbl3Amount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl3
            // 
            this.lbl3.Location = new System.Drawing.Point(40, 56);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(160, 16);
            this.lbl3.TabIndex = 4;
            // 
            // lbl2Amount
            // 
            this.lbl2Amount.AccessibleName = "Fund Total 4";
            this.lbl2Amount.Location = new System.Drawing.Point(520, 24);
            this.lbl2Amount.Name = "lbl2Amount";
            this.lbl2Amount.Size = new System.Drawing.Size(72, 15);
            this.lbl2Amount.TabIndex = 3;
            this.lbl2Amount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl2
            // 
            this.lbl2.Location = new System.Drawing.Point(344, 24);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(160, 15);
            this.lbl2.TabIndex = 2;
            // 
            // lbl1Amount
            // 
            this.lbl1Amount.AccessibleName = "Fund Total 1";
            this.lbl1Amount.Location = new System.Drawing.Point(232, 24);
            this.lbl1Amount.Name = "lbl1Amount";
            this.lbl1Amount.Size = new System.Drawing.Size(88, 16);
            this.lbl1Amount.TabIndex = 1;
            this.lbl1Amount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl1
            // 
            this.lbl1.Location = new System.Drawing.Point(40, 24);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(160, 16);
            this.lbl1.TabIndex = 0;
            // 
            // lblGrandTotalAmount
            // 
            this.lblGrandTotalAmount.AccessibleName = "Grand Total";
            this.lblGrandTotalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGrandTotalAmount.Location = new System.Drawing.Point(664, 112);
            this.lblGrandTotalAmount.Name = "lblGrandTotalAmount";
            this.lblGrandTotalAmount.Size = new System.Drawing.Size(80, 16);
            this.lblGrandTotalAmount.TabIndex = 13;
            this.lblGrandTotalAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblGrandTotal
            // 
            this.lblGrandTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGrandTotal.AutoSize = true;
            this.lblGrandTotal.Location = new System.Drawing.Point(595, 112);
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.lblGrandTotal.Size = new System.Drawing.Size(63, 13);
            this.lblGrandTotal.TabIndex = 12;
            this.lblGrandTotal.Text = "Grand Total";
            this.lblGrandTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnUpdate
            // 
            this.btnUpdate.AccessibleName = "Go Button";
            this.btnUpdate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUpdate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.Icon = "go_24";
            this.btnUpdate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpdate.Location = new System.Drawing.Point(582, 33);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Padding = new System.Windows.Forms.Padding(0, 0, 21, 0);
            this.btnUpdate.ReadOnlyDisabled = true;
            this.btnUpdate.Size = new System.Drawing.Size(80, 32);
            this.btnUpdate.TabIndex = 8;
            this.btnUpdate.Text = "GO";
            this.btnUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // lblBalanceForward
            // 
            this.lblBalanceForward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBalanceForward.AutoSize = true;
            this.lblBalanceForward.Location = new System.Drawing.Point(619, 80);
            this.lblBalanceForward.Name = "lblBalanceForward";
            this.lblBalanceForward.Size = new System.Drawing.Size(87, 13);
            this.lblBalanceForward.TabIndex = 9;
            this.lblBalanceForward.Text = "Balance Forward";
            // 
            // lblBalanceForwardAmount
            // 
            this.lblBalanceForwardAmount.AccessibleName = "Balance Forward";
            this.lblBalanceForwardAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBalanceForwardAmount.Location = new System.Drawing.Point(712, 80);
            this.lblBalanceForwardAmount.Name = "lblBalanceForwardAmount";
            this.lblBalanceForwardAmount.Size = new System.Drawing.Size(72, 16);
            this.lblBalanceForwardAmount.TabIndex = 10;
            // 
            // btnNotes
            // 
            this.btnNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNotes.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnNotes.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNotes.Icon = "note_yellow_19";
            this.btnNotes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNotes.Location = new System.Drawing.Point(24, 366);
            this.btnNotes.Name = "btnNotes";
            this.btnNotes.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.btnNotes.ReadOnlyDisabled = false;
            this.btnNotes.Size = new System.Drawing.Size(105, 32);
            this.btnNotes.TabIndex = 12;
            this.btnNotes.Text = "View Notes";
            this.btnNotes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNotes.UseVisualStyleBackColor = false;
            this.btnNotes.Click += new System.EventHandler(this.btnNotes_Click);
            // 
            // chkEpisodes
            // 
            this.chkEpisodes.Location = new System.Drawing.Point(464, 43);
            this.chkEpisodes.Name = "chkEpisodes";
            this.chkEpisodes.Size = new System.Drawing.Size(16, 16);
            this.chkEpisodes.TabIndex = 6;
            this.chkEpisodes.CheckedChanged += new System.EventHandler(this.chkEpisodes_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(480, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 16);
            this.label1.TabIndex = 7;
            this.label1.Text = "View All Episodes";
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Icon = "print_24";
            this.btnPrint.Location = new System.Drawing.Point(135, 366);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.ReadOnlyDisabled = false;
            this.btnPrint.Size = new System.Drawing.Size(32, 32);
            this.btnPrint.TabIndex = 16;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // PanelResidentFundInformation
            // 
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkEpisodes);
            this.Controls.Add(this.btnNotes);
            this.Controls.Add(this.lblBalanceForwardAmount);
            this.Controls.Add(this.lblBalanceForward);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.grpTotals);
            this.Controls.Add(this.lblCurrentAmount);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.cmbFund);
            this.Controls.Add(this.lblSelectFund);
            this.Controls.Add(this.dtpEndDate);
            this.Controls.Add(this.lblEndDate);
            this.Controls.Add(this.dtpStartDate);
            this.Controls.Add(this.lblStartDate);
            this.Controls.Add(this.dgTransactions);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PanelResidentFundInformation";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this.dgTransactions)).EndInit();
            this.grpTotals.ResumeLayout(false);
            this.grpTotals.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		public bool Initialize()
		{
			// Both casts assume the cache holds these entries; sContext is used on the next line
			// without a null check.
			sContext = ((SecurityContext)Cache.GetCacheObject("SecurityContext"));
			cContext = ((ClientContext)Cache.GetCacheObject("ClientContext"));

			// A Hidden access level hides the panel and skips all loading; callers get false and
			// must not use the panel's data.
			if (sContext.CheckAccess("Resident Fund Information", "", 0, true) == (int)SecurityContext.Access.Hidden)
			{
				// Panel is hidden
				this.Visible = false;
				return false;
			}

			this.Visible = true;			
			Cursor.Current = Cursors.WaitCursor;

			// Round-trips the episode begin value through DateTime so the picker gets a plain
			// MM/dd/yyyy date.
			dtpStartDate.Text = DateTime.Parse(cContext.EpisodeBegin.ToString()).ToString("MM/dd/yyyy");
			dtpEndDate.Text = DateTime.Today.ToString("MM/dd/yyyy");
			
			// If the box was checked, this fires chkEpisodes_CheckedChanged, so ViewAllEpisodes is
			// 0 for the fetch below.
			chkEpisodes.Checked = false;
			r = new Velreto.Server.ResidentFund();
			ds = r.GetResidentFund_Information(sContext.OrgUnitID, cContext.EpisodeID, ViewAllEpisodes, sContext.GenerateKey());
			// Appends the "All" entry with FundID -1. Later code tests cmbFund.Text == "All"
			// rather than the value, so this description must stay exactly "All".
			ds.Tables["Fund"].Rows.Add(new object[]{-1, "", "All"});
			cmbFund.DataSource = ds.Tables["Fund"];
			cmbFund.DisplayMember = "Description";
			cmbFund.ValueMember = "FundID";

			// Balance is not returned by the server; it is added client-side and zeroed so each
			// row holds a decimal before CalculateRunningBalance fills it. Adding it twice to the
			// same table throws, which is why each fetch builds a fresh DataSet first.
			ds.Tables["FundDetail"].Columns.Add("Balance", typeof(decimal));
			foreach (DataRow dr in ds.Tables["FundDetail"].Rows)
			{
				dr["Balance"] = 0.0M;
			}

			// No filter or sort at first; the RowFilter is assigned further down.
			dvTransaction = new DataView(ds.Tables["FundDetail"], "", "", DataViewRowState.CurrentRows);
			// Columns are only built on the first Initialize; later calls reuse them and just
			// rebind the view.
			if(dgTransactions.Columns.Count == 0)
			{
				dgTransactions.RowHeadersVisible = false;
				// Turning auto-generation off keeps FundID, FundDetailID and the other columns out
				// of the grid, so only the six columns below appear.
				dgTransactions.AutoGenerateColumns = false;
				// Sizing is off while the columns are added and switched to Fill once the data is
				// bound.
				dgTransactions.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

				dgTransactions.PanelName = "Resident Fund Information";

				// The fill weights 5, 15, 35, 35, 5 and 5 add up to 100, so each is a percentage
				// share of the width above the minimums.
				DataGridViewColumnCustom dgcol1 = new DataGridViewColumnCustom();
            
				dgcol1.DataPropertyName = "EpisodeNumber";
				dgcol1.HeaderText = "Episode #";
				dgcol1.MinimumWidth = 75;
				dgcol1.FillWeight = 5;
				dgTransactions.AddGridColumn(dgcol1);

				DataGridViewShortDateColumn dgcol2 = new DataGridViewShortDateColumn();

				dgcol2.DataPropertyName = "TransactionDate";
				dgcol2.HeaderText = "Transaction Date";
				dgcol2.MinimumWidth = 100;
				dgcol2.FillWeight = 15;

				dgTransactions.AddGridColumn(dgcol2);

				DataGridViewColumnCustom dgcol3 = new DataGridViewColumnCustom();

				dgcol3.DataPropertyName = "TransDesc";
				dgcol3.HeaderText = "Transaction Type";
				dgcol3.MinimumWidth = 200;
				dgcol3.FillWeight = 35;
				dgTransactions.AddGridColumn(dgcol3);

				DataGridViewColumnCustom dgcol4 = new DataGridViewColumnCustom();
            
				dgcol4.DataPropertyName = "DetailDesc";
				dgcol4.HeaderText = "Description";
				dgcol4.MinimumWidth = 200;
				dgcol4.FillWeight = 35;
				dgTransactions.AddGridColumn(dgcol4);

				DataGridViewMoneyColumn dgcol5 = new DataGridViewMoneyColumn();

				dgcol5.DataPropertyName = "Amount";
				dgcol5.HeaderText = "Amount";
				dgcol5.MinimumWidth = 75;
				dgcol5.FillWeight = 5;

				dgTransactions.AddGridColumn(dgcol5);

				DataGridViewMoneyColumn dgcol7 = new DataGridViewMoneyColumn();

				// Shows the client-side Balance column that CalculateRunningBalance fills.
				dgcol7.DataPropertyName = "Balance";
				dgcol7.HeaderText = "Balance";
				dgcol7.MinimumWidth = 85;
				dgcol7.FillWeight = 5;

				dgTransactions.AddGridColumn(dgcol7);
			}

			dgTransactions.Enabled = true;
			dgTransactions.EpisodeNumber = cContext.EpisodeNumber ;
			
			// Clearing the source first forces the grid to rebind to the new view.
			dgTransactions.DataSource = null;

			dgTransactions.DataSource = dvTransaction;
			dgTransactions.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgTransactions.AutoResizeColumns();
			
			// Must be set before the balance forward and filter below, since both read the
			// selected fund.
			cmbFund.SelectedValue = -1;

			// A decimal's string is never empty, so the label is always set; the sum is computed a
			// second time for the formatting.
			if(CalculateBalanceForward().ToString() != "")
			{
				lblBalanceForwardAmount.Text = CalculateBalanceForward().ToString("C");
			}

			if(cmbFund.Text == "All")
			{
				// As in btnUpdate_Click, the end bound includes 11:59:59 PM so transactions later
				// that day are part of the first load.
				dvTransaction.RowFilter = "TransactionDate >= '" + dtpStartDate.Text + "' AND TransactionDate <= '" + dtpEndDate.Text + " 11:59:59 PM'";
			}
			else
			{
				// FundID is compared as a number, and the dates are quoted so DataView parses them
				// as date literals.
				dvTransaction.RowFilter = "FundID = " + cmbFund.SelectedValue.ToString() + " AND TransactionDate >= '" + dtpStartDate.Text + "' AND TransactionDate <= '" + dtpEndDate.Text + " 11:59:59 PM'";
			}

			CalculateRunningBalance();

			if(CalculateBalance().ToString() != "")
			{
				lblCurrentAmount.Text = CalculateBalance().ToString("C");
			}

			// Totals come from at most the first six FundTotal rows; more funds are not shown or
			// added. A missing row blanks its label pair and adds nothing.
			decimal grandtotal = 0.0M;

			try
			{
				// Each slot is in its own try so that a short FundTotal table or a null
				// TotalAmount only blanks that slot.
				lbl1.Text = ds.Tables["FundTotal"].Rows[0]["Description"].ToString();
				lbl1Amount.Text = Convert.ToDecimal(ds.Tables["FundTotal"].Rows[0]["TotalAmount"]).ToString("C");
				// The amount is added only after both labels are set, so a failed conversion above
				// leaves the grand total unchanged. Example: totals 100.00 and 250.00 with no
				// further rows give a grand total of 350.00.
				grandtotal = grandtotal + Convert.ToDecimal(ds.Tables["FundTotal"].Rows[0]["TotalAmount"]);
			}
			catch
			{
				lbl1.Text = "";
				lbl1Amount.Text = "";
			}
			
			try
			{
				lbl2.Text = ds.Tables["FundTotal"].Rows[1]["Description"].ToString();
				lbl2Amount.Text = Convert.ToDecimal(ds.Tables["FundTotal"].Rows[1]["TotalAmount"]).ToString("C");
				grandtotal = grandtotal + Convert.ToDecimal(ds.Tables["FundTotal"].Rows[1]["TotalAmount"]);
			}
			catch
			{
				lbl2.Text = "";
				lbl2Amount.Text = "";
			}

			try
			{
				lbl3.Text = ds.Tables["FundTotal"].Rows[2]["Description"].ToString();
				lbl3Amount.Text = Convert.ToDecimal(ds.Tables["FundTotal"].Rows[2]["TotalAmount"]).ToString("C");
				grandtotal = grandtotal + Convert.ToDecimal(ds.Tables["FundTotal"].Rows[2]["TotalAmount"]);
			}
			catch
			{
				lbl3.Text = "";
				lbl3Amount.Text = "";
			}
			
			try
			{
				lbl4.Text = ds.Tables["FundTotal"].Rows[3]["Description"].ToString();
				lbl4Amount.Text = Convert.ToDecimal(ds.Tables["FundTotal"].Rows[3]["TotalAmount"]).ToString("C");
				grandtotal = grandtotal + Convert.ToDecimal(ds.Tables["FundTotal"].Rows[3]["TotalAmount"]);
			}
			catch
			{
				lbl4.Text = "";
				lbl4Amount.Text = "";
			}
						
			try
			{
				lbl5.Text = ds.Tables["FundTotal"].Rows[4]["Description"].ToString();
				lbl5Amount.Text = Convert.ToDecimal(ds.Tables["FundTotal"].Rows[4]["TotalAmount"]).ToString("C");
				grandtotal = grandtotal + Convert.ToDecimal(ds.Tables["FundTotal"].Rows[4]["TotalAmount"]);
			}
			catch
			{
				lbl5.Text = "";
				lbl5Amount.Text = "";
			}
						
			try
			{
				lbl6.Text = ds.Tables["FundTotal"].Rows[5]["Description"].ToString();
				lbl6Amount.Text = Convert.ToDecimal(ds.Tables["FundTotal"].Rows[5]["TotalAmount"]).ToString("C");
				grandtotal = grandtotal + Convert.ToDecimal(ds.Tables["FundTotal"].Rows[5]["TotalAmount"]);
			}
			catch
			{
				lbl6.Text = "";
				lbl6Amount.Text = "";
			}
						
			if(grandtotal.ToString() != "")
			{
				lblGrandTotalAmount.Text = grandtotal.ToString("C");
			}
			// Applied after loading so control access rules override the enabled state set above.
			sContext.SetPanelSecurity(this.Controls, "Resident Fund Information");

			// Selecting the first row gives the Notes button a valid position right after loading.
			if(dvTransaction.Count > 0)
			{
				dgTransactions.SelectGridRowByIndex(0);
			}

            Cursor.Current = Cursors.Default;
            return true;
		}

		/// <summary>
		/// Sums every FundDetail row up to 11:59:59 PM of the end date, ignoring the start date, so
		/// this is the balance as of the end date rather than the filtered total. An unparsable end
		/// date falls back to the current time.
		/// </summary>
		private decimal CalculateBalance()
		{
			DateTime enddate = DateTime.Now;

			try
			{
				// The time is appended so transactions later on the end date count. A blank end
				// date fails to parse and falls into the catch.
				enddate = DateTime.Parse(dtpEndDate.Text + " 11:59:59 PM");
			}
			catch
			{
				enddate = DateTime.Now;
			}

			decimal currentbalance = 0.0M;

			// Walks the table, not the view, so neither the row filter nor the sort affects the
			// result.
			foreach(DataRow dvRow in ds.Tables["FundDetail"].Rows)
			{
				try
				{
					if((DateTime)dvRow["TransactionDate"] <= enddate)
					{
						// With "All" selected, the left-hand cast still runs first; if it throws,
						// the row is skipped by the catch even though "All" would have matched.
						if((int)dvRow["FundID"] == (int)cmbFund.SelectedValue || cmbFund.Text == "All")
						{
							currentbalance = currentbalance + Convert.ToDecimal(dvRow["Amount"]);
						}
					}
				}
				catch
				{

				}
			}

			return currentbalance;
		}

		/// <summary>
		/// Sums Amount of every FundDetail row dated strictly before the start date, for the
		/// selected fund or all funds. An empty or unparsable start date returns 0. Rows whose date
		/// or FundID cannot be cast are skipped silently.
		/// </summary>
		private decimal CalculateBalanceForward()
		{
			DateTime startdate;

			try
			{
				// A date with no time parses to midnight, so rows on the start date fall into the
				// view (>=) and not into the forward (<), and no row is counted in both.
				startdate = DateTime.Parse(dtpStartDate.Text);
			}
			catch
			{
				// MinValue marks a failed parse, and the check below turns it into a zero forward.
				startdate = DateTime.MinValue;
			}

			if(startdate != DateTime.MinValue)
			{
				decimal currentbalance = 0.0M;

				foreach(DataRow dvRow in ds.Tables["FundDetail"].Rows)
				{
					try
					{
						if((DateTime)dvRow["TransactionDate"] < startdate)
						{
							if((int)dvRow["FundID"] == (int)cmbFund.SelectedValue || cmbFund.Text == "All")
							{
								currentbalance = currentbalance + Convert.ToDecimal(dvRow["Amount"]);
							}
						}
					}
					catch{}
				}

				return currentbalance;
			}
			else
			{
				return 0.0M;
			}
		}

		private void dgTransactions_Sorted(object sender, System.EventArgs e)
		{
			// After a header sort, reselects the row at the currency manager's position so the
			// highlight matches the bound position.
			dgTransactions.SelectGridRowByIndex(dgTransactions.BindingContext[dvTransaction].Position);
		}

		#region UI Events

		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			// Both dates are checked before returning, so the message can list both errors.
			bool isvalid = true;
			string errorMessages = "";

			// VALIDATION 
			if(dtpStartDate.Text.Length > 0)
			{
				try
				{
					DateTime.Parse(dtpStartDate.Text);
				}
				catch
				{
					isvalid = false;
					errorMessages = errorMessages + "Invalid Start Date.\n";
				}
			}

			if(dtpEndDate.Text.Length > 0)
			{
				try
				{
					DateTime.Parse(dtpEndDate.Text);
				}
				catch
				{
					isvalid = false;
					errorMessages = errorMessages + "Invalid End Date.\n";
				}
			}

			if(isvalid == false)
			{
				MessageBox.Show(errorMessages, "Error: Resident Fund Information");
				return ;
			}			
			
			Cursor.Current = Cursors.WaitCursor;

			// Refetches from the server on every GO, so the View All Episodes checkbox only takes
			// effect here, not when it is toggled.
			ds = r.GetResidentFund_Information(sContext.OrgUnitID, cContext.EpisodeID, ViewAllEpisodes, sContext.GenerateKey());

			// Adding the column again is allowed because ds is a new DataSet from the fetch above.
			ds.Tables["FundDetail"].Columns.Add("Balance", typeof(decimal));
			foreach (DataRow dr in ds.Tables["FundDetail"].Rows)
			{
				dr["Balance"] = 0.0M;
			}

			dvTransaction = new DataView(ds.Tables["FundDetail"], "", "", DataViewRowState.CurrentRows);
			// The columns already exist from Initialize, so binding the new view is enough.
			dgTransactions.DataSource = dvTransaction;

			// Must run before CalculateRunningBalance, which recomputes the same value as its
			// starting point.
			if(CalculateBalanceForward().ToString() != "")
			{
				lblBalanceForwardAmount.Text = CalculateBalanceForward().ToString("C");
			}

			// Chooses one of four filters by which date fields are filled; a blank field drops
			// that bound.
			if(cmbFund.Text == "All")
			{
				if(dtpStartDate.Text.Length != 0 && dtpEndDate.Text.Length != 0)
				{
					// Appending 11:59:59 PM makes the end date inclusive for transactions timed
					// during that day.
					dvTransaction.RowFilter = "(TransactionDate >= '" + dtpStartDate.Text + "' AND TransactionDate <= '" + dtpEndDate.Text + " 11:59:59 PM')";
				}
				else if(dtpStartDate.Text.Length == 0 && dtpEndDate.Text.Length == 0)
				{
					dvTransaction.RowFilter = "";
				}
				else if(dtpStartDate.Text.Length == 0)
				{
					// With no start date, rows with no TransactionDate are kept as well.
					dvTransaction.RowFilter = "TransactionDate <= '" + dtpEndDate.Text + " 11:59:59 PM' OR ISNULL(TransactionDate,'') = ''";
				}
				else
				{
					// With only a start date there is no upper bound, so future-dated rows appear
					// too.
					dvTransaction.RowFilter = "TransactionDate >= '" + dtpStartDate.Text + "'";
				}
			}
			else
			{
				if(dtpStartDate.Text.Length != 0 && dtpEndDate.Text.Length != 0)
				{
					dvTransaction.RowFilter = "FundID = " + cmbFund.SelectedValue.ToString() + " AND TransactionDate >= '" + dtpStartDate.Text + "' AND TransactionDate <= '" + dtpEndDate.Text + " 11:59:59 PM'";
				}
				else if(dtpStartDate.Text.Length == 0 && dtpEndDate.Text.Length == 0)
				{
					// With both dates blank, only the fund limits the rows.
					dvTransaction.RowFilter = "FundID = " + cmbFund.SelectedValue.ToString();
				}
				else if(dtpStartDate.Text.Length == 0)
				{
					dvTransaction.RowFilter = "FundID = " + cmbFund.SelectedValue.ToString() + " AND (TransactionDate <= '" + dtpEndDate.Text + " 11:59:59 PM' OR  ISNULL(TransactionDate,'') = '')";
				}
				else
				{
					dvTransaction.RowFilter = "FundID = " + cmbFund.SelectedValue.ToString() + " AND TransactionDate >= '" + dtpStartDate.Text + "'";
				}
			}
			
			CalculateRunningBalance();

			// Shown as of the end date for the selected fund, whatever the start date is.
			if(CalculateBalance().ToString() != "")
			{
				lblCurrentAmount.Text = CalculateBalance().ToString("C");
			}

			// Reapplied because the rebinding above can change control states that the access
			// rules restrict.
			sContext.SetPanelSecurity(this.Controls, "Resident Fund Information");

			Cursor.Current = Cursors.Default;
		}


		private void btnNotes_Click(object sender, System.EventArgs e)
		{
			// Position is an index into dvTransaction's current sort and filter order, which is
			// why the row is read from the view and not the table. It is -1 when the view is
			// empty.
			int rowindex = dgTransactions.BindingContext[dvTransaction].Position;
			if(rowindex >= 0)
			{
				// FundDetailID is unboxed directly as int, so the column must hold an int value in
				// this row.
				FormResidentFundViewNotes frm = new FormResidentFundViewNotes((int)dvTransaction[rowindex]["FundDetailID"]);
				frm.Initialize();
				frm.StartPosition = FormStartPosition.CenterParent;
				frm.ShowDialog(this.ParentForm);
			}
		}

		#endregion

		/// <summary>
		/// Starts from the balance forward, then adds each visible row's Amount in the view's
		/// current order, writing the running total into Balance. Example: forward 100.00, rows
		/// +50.00 and -20.00 give 150.00 and 130.00. The result depends on sort order and on the
		/// row filter already being set, so call this only after RowFilter is assigned.
		/// </summary>
		private void CalculateRunningBalance()
		{
			// The starting value is replaced at once by the balance forward on the next line.
			decimal runningbalance = 0.0M;

			runningbalance = CalculateBalanceForward();
			
			foreach(DataRowView dvRow in dvTransaction)
			{
				// A direct decimal cast, so a DBNull or non-decimal Amount throws here, unlike the
				// balance methods, which skip such rows.
				runningbalance = (decimal)dvRow["Amount"] + runningbalance;

				// Writing through the DataRowView updates the underlying FundDetail row, so
				// Balance stays with its row if the grid is re-sorted later; the totals are not
				// recomputed on sort.
				dvRow["Balance"] = runningbalance;
			}
		}

		private void chkEpisodes_CheckedChanged(object sender, System.EventArgs e)
		{
			// Passed to the server as 1 or 0 on the next fetch.
			ViewAllEpisodes = chkEpisodes.Checked == true ? 1: 0 ;
			// Tells the grid whether rows may come from more than one episode; the rows themselves
			// only change on the next fetch.
			dgTransactions.MultipleEpisodes = chkEpisodes.Checked ;
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			// Prints the filtered and sorted view, not the whole table.
			if (dvTransaction.Count > 0)
			{
				PrintDoc.PrintDataGrid rpt =new Velreto.Client.PrintDoc.PrintDataGrid();
				// The subtitle joins the episode number and the resident's last, first and middle
				// names from the client context.
				rpt.Initialize(dgTransactions, dvTransaction, "Resident Fund History", "Episode #: " + cContext.EpisodeNumber.ToString() + "   Resident Name: " + cContext.LastName.ToString() + ", " +  cContext.FirstName.ToString() + " " + cContext.MiddleName.ToString(), string.Empty);
				rpt.Show();
			}
			else
			{
				// Shown when the current filter leaves no rows, so no report is built.
				MessageBox.Show("There are no rows in the grid.");
			}
		}


	}
}
