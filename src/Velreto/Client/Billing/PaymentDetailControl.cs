/*
 * Shows one billing line (episode number, name, service date, service and balance) as a row where
 * the user can type a payment amount or tick a box to pay the full balance. The row reports amount
 * changes to its host through events keyed by ARID. The constructor fills the labels and restores
 * the earlier amount and full-payment state. After that, the checkbox handler and the amount box's
 * lost-focus handler keep the public LastAmount and FullFlag in step with the screen and raise
 * OnUpdateDetail, while the detail button and the name link only pass ARID on through
 * OnEditDetails and OnDetailClick.
 */
namespace Velreto.Client.Billing
{
    public class PaymentDetailControl : Velreto.Client.Common.CustomUserControl
    {
        /// <summary>
        /// OnUpdateDetail carries the amount now applied to this line: the full balance with flag 1
        /// when the box is ticked, zero with flag 0 when it is unticked, or the typed amount with
        /// flag 0.
        /// </summary>
        public delegate void UpdateDetailEventHandler(object PaymentDetailControl, UpdateDetailEventArgs UpdateArgs);
        public event UpdateDetailEventHandler OnUpdateDetail;
        public delegate void EditDetailsEventHandler(object PaymentDetailControl, EditDetailsEventArgs EditArgs);
        public event EditDetailsEventHandler OnEditDetails;
        public delegate void DetailSummaryEventHandler(object PaymentDetailControl, EditDetailsEventArgs DetailArgs);
        public event DetailSummaryEventHandler OnDetailClick;
        private System.Windows.Forms.Label lblEpisodeNum;
        private System.Windows.Forms.Label lblServiceDate;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.CheckBox chkFull;
        private Velreto.Client.Common.VelretoButton button1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        /// <summary>
        /// ARID is the only identifier placed in every event this control raises.
        /// </summary>
        public int ARID;
        private string EpisodeNumber;
        public string LastName;
        private System.DateTime ServiceDate;
        private string ServiceName;
        public decimal Balance;
        /// <summary>
        /// LastAmount holds the amount last applied to this row: Balance while full payment is
        /// ticked, otherwise the parsed typed amount or zero.
        /// </summary>
        public decimal LastAmount;
        /// <summary>
        /// In the constructor only the value 1 turns FullFlag or NoteFlag on; any other value
        /// counts as off.
        /// </summary>
        public int FullFlag;
        public int NoteFlag;
        private System.Windows.Forms.PictureBox pctNotes;
        private int Mode;
        private int RemittanceFlag;
        private Velreto.Client.Common.PanelNotification panelNotification1;
        private System.ComponentModel.Container components = null;

        public PaymentDetailControl(int ARID, string EpisodeNumber, string LastName, System.DateTime ServiceDate,
            string ServiceName, decimal Balance, decimal LastAmount, int FullFlag, int NoteFlag, int BatchMode, int RemittanceFlag)
        {
            this.InitializeComponent();
            this.ARID = ARID;
            this.EpisodeNumber = EpisodeNumber;
            this.LastName = LastName;
            this.ServiceDate = ServiceDate;
            this.ServiceName = ServiceName;
            this.Balance = Balance;
            this.LastAmount = LastAmount;
            this.FullFlag = FullFlag;
            this.NoteFlag = NoteFlag;
            this.Mode = BatchMode;
            this.RemittanceFlag = RemittanceFlag;
            this.lblEpisodeNum.Text = EpisodeNumber;
            this.linkLabel1.Text = LastName;
            this.lblServiceDate.Text = ServiceDate.ToString("MM/dd/yyyy");
            this.lblService.Text = ServiceName;
            this.lblBalance.Text = Balance.ToString("C");
            if (NoteFlag == 1)
            {
                pctNotes.Visible = true;
            }
            else
            {
                pctNotes.Visible = false;
            }
            // Setting Checked to true raises chkFull_CheckedChanged before any host can subscribe,
            // so no event goes out, but the handler still sets LastAmount to Balance and FullFlag
            // to 1, which means the LastAmount argument is dropped whenever FullFlag is 1. Setting
            // false on an unchecked box raises nothing.
            if (FullFlag == 1)
            {
                this.chkFull.Checked = true;
                this.txtAmount.Text = "";
                this.txtAmount.Enabled = false;
            }
            else
            {
                this.chkFull.Checked = false;
                // A zero amount shows as an empty box rather than $0.00, which matches how
                // txtAmount_Leave shows zero.
                if (LastAmount != decimal.Zero)
                {
                    this.txtAmount.Text = LastAmount.ToString("C");
                }
                else
                {
                    this.txtAmount.Text = "";
                }
            }
            // Remittance rows cannot be toggled or typed into, and txtAmount_Leave returns early
            // for them, so they never report a typed amount.
            if (this.RemittanceFlag == 1)
            {
                this.chkFull.Enabled = false;
                this.txtAmount.ReadOnly = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 768 by 24 row whose columns start at x 0, 100, 230, 365, 494, 575, 670, 699
        /// and 744. lblService alone is anchored left and right, so it takes up any extra width
        /// while the balance, amount, checkbox, button and note icon stay pinned to the right edge.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Velreto.Client.Billing.PaymentDetailControl));
            this.lblEpisodeNum = new System.Windows.Forms.Label();
            this.lblServiceDate = new System.Windows.Forms.Label();
            this.lblService = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.chkFull = new System.Windows.Forms.CheckBox();
            this.button1 = new Velreto.Client.Common.VelretoButton();
            this.pctNotes = new System.Windows.Forms.PictureBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
            ((System.ComponentModel.ISupportInitialize)(this.pctNotes)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEpisodeNum
            // 
            this.lblEpisodeNum.AccessibleName = "Episode #";
            this.lblEpisodeNum.Location = new System.Drawing.Point(0, 0);
            this.lblEpisodeNum.Name = "lblEpisodeNum";
            this.lblEpisodeNum.Size = new System.Drawing.Size(87, 22);
            this.lblEpisodeNum.TabIndex = 0;
            this.lblEpisodeNum.Text = "00000000";
            this.lblEpisodeNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblServiceDate
            // 
            this.lblServiceDate.AccessibleName = "Service Date";
            this.lblServiceDate.Location = new System.Drawing.Point(230, 0);
            this.lblServiceDate.Name = "lblServiceDate";
            this.lblServiceDate.Size = new System.Drawing.Size(68, 22);
            this.lblServiceDate.TabIndex = 2;
            this.lblServiceDate.Text = "00/00/0000";
            this.lblServiceDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblService
            // 
            this.lblService.AccessibleName = "Service";
            this.lblService.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblService.Location = new System.Drawing.Point(365, 0);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(130, 22);
            this.lblService.TabIndex = 3;
            this.lblService.Text = "XXXXXX";
            this.lblService.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBalance
            // 
            this.lblBalance.AccessibleName = "Balance";
            this.lblBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBalance.Location = new System.Drawing.Point(494, 0);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(76, 22);
            this.lblBalance.TabIndex = 4;
            this.lblBalance.Text = "$0,000,000.00";
            this.lblBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAmount
            // 
            this.txtAmount.AccessibleName = "Amount";
            this.txtAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAmount.Location = new System.Drawing.Point(575, 1);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(92, 20);
            this.txtAmount.TabIndex = 5;
            this.txtAmount.LostFocus += new System.EventHandler(this.txtAmount_Leave);
            // 
            // chkFull
            // 
            this.chkFull.AccessibleName = "Full Check";
            this.chkFull.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkFull.Location = new System.Drawing.Point(670, 4);
            this.chkFull.Name = "chkFull";
            this.chkFull.Size = new System.Drawing.Size(16, 16);
            this.chkFull.TabIndex = 6;
            this.chkFull.CheckedChanged += new System.EventHandler(this.chkFull_CheckedChanged);
            // 
            // button1
            // 
            this.button1.AccessibleName = "Detail Button";
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Icon = "";
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(699, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(34, 23);
            this.button1.TabIndex = 7;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // pctNotes
            // 
            this.pctNotes.AccessibleName = "Notes";
            this.pctNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pctNotes.Image = ((System.Drawing.Image)(resources.GetObject("pctNotes.Image")));
            this.pctNotes.Location = new System.Drawing.Point(744, 3);
            this.pctNotes.Name = "pctNotes";
            this.pctNotes.Size = new System.Drawing.Size(18, 18);
            this.pctNotes.TabIndex = 8;
            this.pctNotes.TabStop = false;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AccessibleName = "Detail Link";
            this.linkLabel1.Location = new System.Drawing.Point(100, 0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(125, 22);
            this.linkLabel1.TabIndex = 9;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "XXXXXXXXXX";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // panelNotification1
            // 
            this.panelNotification1.BackColor = System.Drawing.SystemColors.Info;
            this.panelNotification1.BorderColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelNotification1.BorderColorHighlight = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelNotification1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelNotification1.Location = new System.Drawing.Point(0, 23);
            this.panelNotification1.Name = "panelNotification1";
            this.panelNotification1.Size = new System.Drawing.Size(768, 1);
            this.panelNotification1.TabIndex = 26;
            // 
            // PaymentDetailControl
            // 
            this.Controls.Add(this.panelNotification1);
            this.Controls.Add(this.pctNotes);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.chkFull);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.lblService);
            this.Controls.Add(this.lblServiceDate);
            this.Controls.Add(this.lblEpisodeNum);
            this.Controls.Add(this.linkLabel1);
            this.Name = "PaymentDetailControl";
            this.Size = new System.Drawing.Size(768, 24);
            ((System.ComponentModel.ISupportInitialize)(this.pctNotes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The event goes out before the fields change, so a handler that reads LastAmount or
        /// FullFlag still sees the old values.
        /// </summary>
        private void chkFull_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkFull.Checked == true)
            {
                if (OnUpdateDetail != null)
                {
                    OnUpdateDetail(this, new UpdateDetailEventArgs(this.ARID, this.Balance, 1));
                }
                this.txtAmount.Text = "";
                this.txtAmount.Enabled = false;
                this.LastAmount = this.Balance;
                this.FullFlag = 1;
            }
            else
            {
                if (OnUpdateDetail != null)
                {
                    OnUpdateDetail(this, new UpdateDetailEventArgs(this.ARID, 0m, 0));
                }
                // Unticking sets the amount back to zero and lets the user type again; the box is
                // already empty because ticking cleared it.
                this.FullFlag = 0;
                this.LastAmount = 0m;
                this.txtAmount.Enabled = true;
            }
        }

        /// <summary>
        /// Only ARID is passed, and nothing on this control changes.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            if (OnEditDetails != null)
            {
                OnEditDetails(this, new EditDetailsEventArgs(this.ARID));
            }
        }

        private void linkLabel1_LinkClick(object sender, System.EventArgs e)
        {
            if (OnDetailClick != null)
            {
                OnDetailClick(this, new EditDetailsEventArgs(this.ARID));
            }
        }

        /// <summary>
        /// Runs on LostFocus. Empty text counts as zero. For example, 1,234.567 parses under
        /// Currency style to 1234.567; formatting it with C under a two-decimal culture such as
        /// en-US gives $1,234.57, which parses back to 1234.57, and that value is shown and
        /// reported.
        /// </summary>
        private void txtAmount_Leave(object sender, System.EventArgs e)
        {
            if (this.RemittanceFlag == 1)
            {
                return;
            }
            decimal AdjustAmount;
            AdjustAmount = 0m;
            if (txtAmount.Text.Length > 0)
            {
                try
                {
                    AdjustAmount = decimal.Parse(txtAmount.Text, System.Globalization.NumberStyles.Currency);
                    // This is so that it doesn't write 99999999.345
                    AdjustAmount = decimal.Parse(AdjustAmount.ToString("C"), System.Globalization.NumberStyles.Currency);
                }
                catch
                {
                    // On bad input nothing is reported and LastAmount keeps its old value; focus
                    // goes back to the box so the user can correct the entry.
                    System.Windows.Forms.MessageBox.Show("Invalid Payment Amount");
                    txtAmount.Focus();
                    return;
                }
                // Zero, including input such as 0.001 that rounds to $0.00, is shown as an empty
                // box but is still reported as zero.
                if (AdjustAmount != decimal.Zero)
                {
                    txtAmount.Text = AdjustAmount.ToString("C");
                }
                else
                {
                    txtAmount.Text = "";
                }
            }
            if (OnUpdateDetail != null)
            {
                OnUpdateDetail(this, new UpdateDetailEventArgs(this.ARID, AdjustAmount, 0));
            }
            this.LastAmount = AdjustAmount;
        }

        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (OnDetailClick != null)
            {
                OnDetailClick(this, new EditDetailsEventArgs(this.ARID));
            }
        }
    }

    public class UpdateDetailEventArgs : System.EventArgs
    {
        public readonly int ARID;
        /// <summary>
        /// AdjustTotal is the amount applied to the line, and FullFlag is 1 only when that amount
        /// comes from ticking full payment.
        /// </summary>
        public readonly decimal AdjustTotal;
        public readonly int FullFlag;

        public UpdateDetailEventArgs(int ARID, decimal AdjustTotal, int FullFlag)
        {
            this.ARID = ARID;
            this.AdjustTotal = AdjustTotal;
            this.FullFlag = FullFlag;
        }
    }

    public class UpdateAmountEventArgs : System.EventArgs
    {
        public readonly int AdjustItemCount;
        public readonly decimal AdjustAmount;

        public UpdateAmountEventArgs(int AdjustItemCount, decimal AdjustAmount)
        {
            this.AdjustAmount = AdjustAmount;
            this.AdjustItemCount = AdjustItemCount;
        }
    }

    public class EditDetailsEventArgs : System.EventArgs
    {
        /// <summary>
        /// ARID is the whole payload of OnEditDetails and OnDetailClick.
        /// </summary>
        public readonly int ARID;

        public EditDetailsEventArgs(int ARID)
        {
            this.ARID = ARID;
        }
    }

    public class UpdateSummaryEventArgs : System.EventArgs
    {
        public readonly int SummaryID;
        public readonly decimal AdjustAmount;
        public readonly int FullFlag;

        public UpdateSummaryEventArgs(int SummaryID, decimal AdjustAmount, int FullFlag)
        {
            this.AdjustAmount = AdjustAmount;
            this.FullFlag = FullFlag;
            this.SummaryID = SummaryID;
        }
    }
}
