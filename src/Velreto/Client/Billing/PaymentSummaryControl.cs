/*
 * A single row of a batch payment screen: it shows one episode's identifying fields, its service
 * dates, the service and the balance, and takes a payment amount or a full-payment tick. The
 * constructor fills the labels and sets the starting state of the amount box, checkbox, detail
 * button and note icon from the flags passed in. Edits go through chkFull_CheckedChanged and
 * txtAmount_Leave, which keep LastAmount and FullFlag in step and raise OnUpdateSummary keyed by
 * SummaryID. The detail button and last-name link raise their own events with the same key, and
 * RemittanceFlag is applied last so that it overrides the other states.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.BillingReport;
using Velreto.Client.Common;
namespace Velreto.Client.Billing{
    /// <summary>
    /// One row of the batch payment screen. Amount and full-payment changes are reported through
    /// OnUpdateSummary, keyed by SummaryID.
    /// </summary>
    public class PaymentSummaryControl : CustomUserControl
    {
        private System.Windows.Forms.Label lblEpisodeNum;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.CheckBox chkFull;
        private System.Windows.Forms.Label lblServiceStartDate;
        private System.Windows.Forms.Label lblServiceEndDate;
        private System.Windows.Forms.Label label2;
        private VelretoButton button1;
        private System.Windows.Forms.PictureBox pctNotes;
        private System.Windows.Forms.LinkLabel lblLastName;
        private PanelNotification panelNotification1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Each integer flag is compared only with 1, so any other value, including 0 or a
        /// negative, counts as off.
        /// </summary>
        public PaymentSummaryControl(int SummaryID,
                                    String EpisodeNumber,
                                    String LastName,
                                    DateTime ServiceStartDate,
                                    DateTime ServiceEndDate,
                                    String ServiceName,
                                    Decimal Balance,
                                    Decimal LastAmount,
                                    int FullFlag,
                                    Decimal ChargeAmount,
                                    int ServiceID,
                                    int BatchMode,
                                    int NoteFlag,
                                    int NoteLock,
                                    int RemittanceFlag)
        {


            // The child controls are created here and must exist before the labels below are
            // filled.
            InitializeComponent();

            this.SummaryID = SummaryID;
            this.EpisodeNumber = EpisodeNumber;
            this.LastName=LastName;
            this.ServiceStartDate = ServiceStartDate;
            this.ServiceEndDate = ServiceEndDate;
            this.ServiceName = ServiceName;
            this.Balance = Balance;
            this.LastAmount = LastAmount;
            this.FullFlag = FullFlag;
            this.ChargeAmount = ChargeAmount;
            this.ServiceID = ServiceID;
            // BatchMode is stored under the field name Mode.
            this.Mode = BatchMode;
            this.RemittanceFlag = RemittanceFlag;

            lblEpisodeNum.Text = EpisodeNumber;
            lblLastName.Text = LastName;
            // In a custom pattern the slash is replaced by the current culture's date separator,
            // so the field order is fixed but the separator can differ.
            lblServiceStartDate.Text = ServiceStartDate.ToString("MM/dd/yyyy");
            lblServiceEndDate.Text =  ServiceEndDate.ToString("MM/dd/yyyy");
            lblService.Text = ServiceName;
            // The currency symbol and separators come from the current culture, and
            // txtAmount_Leave parses with the same culture.
            lblBalance.Text = Balance.ToString("C");
            // A note lock disables only the detail button; the amount and checkbox remain
            // editable.
            if (NoteLock == 1)
            {
                button1.Enabled = false;
            }

            // The icon is set both ways here because the designer leaves pctNotes visible by
            // default.
            if (NoteFlag == 1)
            {
                pctNotes.Visible = true;
            }
            else
            {
                pctNotes.Visible = false;
            }

            if (FullFlag == 1)
            {
                // Setting Checked here raises chkFull_CheckedChanged, because the handler is wired
                // in InitializeComponent. That handler overwrites LastAmount with Balance.
                // OnUpdateSummary has no subscribers yet during construction, so nothing is
                // reported to the screen.
                chkFull.Checked = true;
                this.txtAmount.Text = "";
                this.txtAmount.Enabled = false;
            }                   
            else
            {
                // The checkbox starts unchecked, so this raises no CheckedChanged event and
                // LastAmount keeps the value passed in.
                chkFull.Checked = false;
                // A zero amount is shown as an empty box rather than as a currency zero.
                if (LastAmount != 0)
                {
                    this.txtAmount.Text = LastAmount.ToString("C");
                }
                else
                {
                    txtAmount.Text = "";
                }
                       

            }

            // This runs after the full-payment block so that remitted rows stay locked whatever
            // FullFlag set.
            if (this.RemittanceFlag == 1)
            {
                // Disabling the checkbox does not change Checked, so a remitted full-payment row
                // still shows as ticked. Because the box is only read-only, it can still take
                // focus when it is enabled, and that is the case txtAmount_Leave guards against.
                this.chkFull.Enabled = false;
                this.txtAmount.ReadOnly = true;
                this.button1.Enabled = false;
 
            }
 
        }

        /// <summary>
        /// When disposing is true, this releases the designer container; the child controls held in
        /// Controls are disposed by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places every child at a fixed pixel position inside a 768 by 24 row and wires all of the
        /// event handlers. It must therefore run before any property change that should reach those
        /// handlers. The button and note images are loaded from this control's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentSummaryControl));
            this.lblEpisodeNum = new System.Windows.Forms.Label();
            this.lblServiceStartDate = new System.Windows.Forms.Label();
            this.lblService = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.chkFull = new System.Windows.Forms.CheckBox();
            this.lblServiceEndDate = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new VelretoButton();
            this.pctNotes = new System.Windows.Forms.PictureBox();
            this.lblLastName = new System.Windows.Forms.LinkLabel();
            this.panelNotification1 = new PanelNotification();
            ((System.ComponentModel.ISupportInitialize)(this.pctNotes)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEpisodeNum
            // 
            this.lblEpisodeNum.AccessibleName = "Episode #";
            this.lblEpisodeNum.Location = new System.Drawing.Point(0, 0);
            this.lblEpisodeNum.Name = "lblEpisodeNum";
            this.lblEpisodeNum.Size = new System.Drawing.Size(99, 22);
            this.lblEpisodeNum.TabIndex = 0;
            this.lblEpisodeNum.Text = "00000000";
            this.lblEpisodeNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEpisodeNum.Click += new System.EventHandler(this.lblEpisodeNum_Click);
            // 
            // lblServiceStartDate
            // 
            this.lblServiceStartDate.AccessibleName = "Service Date";
            this.lblServiceStartDate.Location = new System.Drawing.Point(230, 0);
            this.lblServiceStartDate.Name = "lblServiceStartDate";
            this.lblServiceStartDate.Size = new System.Drawing.Size(68, 22);
            this.lblServiceStartDate.TabIndex = 2;
            this.lblServiceStartDate.Text = "00/00/0000";
            this.lblServiceStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblServiceStartDate.Click += new System.EventHandler(this.lblServiceStartDate_Click);
            // 
            // lblService
            // 
            this.lblService.AccessibleName = "Service";
            this.lblService.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblService.Location = new System.Drawing.Point(366, 0);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(128, 22);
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
            this.lblBalance.Click += new System.EventHandler(this.lblBalance_Click);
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
            // lblServiceEndDate
            // 
            this.lblServiceEndDate.AccessibleName = "Service Date";
            this.lblServiceEndDate.Location = new System.Drawing.Point(301, 0);
            this.lblServiceEndDate.Name = "lblServiceEndDate";
            this.lblServiceEndDate.Size = new System.Drawing.Size(65, 22);
            this.lblServiceEndDate.TabIndex = 9;
            this.lblServiceEndDate.Text = "00/00/0000";
            this.lblServiceEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblServiceEndDate.Click += new System.EventHandler(this.lblServiceEndDate_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(292, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(6, 15);
            this.label2.TabIndex = 10;
            this.label2.Text = "-";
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
            this.button1.TabIndex = 11;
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
            this.pctNotes.TabIndex = 12;
            this.pctNotes.TabStop = false;
            // 
            // lblLastName
            // 
            this.lblLastName.Location = new System.Drawing.Point(100, 0);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(119, 22);
            this.lblLastName.TabIndex = 13;
            this.lblLastName.TabStop = true;
            this.lblLastName.Text = "XXXXXXXXXX";
            this.lblLastName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLastName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLastName_LinkClicked);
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
            // PaymentSummaryControl
            // 
            this.Controls.Add(this.panelNotification1);
            this.Controls.Add(this.lblLastName);
            this.Controls.Add(this.pctNotes);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblServiceEndDate);
            this.Controls.Add(this.chkFull);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.lblService);
            this.Controls.Add(this.lblServiceStartDate);
            this.Controls.Add(this.lblEpisodeNum);
            this.Name = "PaymentSummaryControl";
            this.Size = new System.Drawing.Size(768, 24);
            ((System.ComponentModel.ISupportInitialize)(this.pctNotes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        /// <summary>
        /// UpdateArgs carries SummaryID, the amount and a full-payment flag of 1 or 0.
        /// </summary>
        public delegate void UpdateSummaryEventHandler(object PaymentSummaryControl, UpdateSummaryEventArgs UpdateArgs);
        /// <summary>
        /// Subscribers receive amount 0 with flag 0 both when full payment is cleared and when the
        /// amount box is left empty.
        /// </summary>
        public event UpdateSummaryEventHandler OnUpdateSummary;


        /// <summary>
        /// Raised with SummaryID when the detail button is clicked.
        /// </summary>
        public delegate void EditDetailsEventHandler(object PaymentDetailControl, EditDetailsEventArgs EditArgs);
        public event EditDetailsEventHandler OnEditDetails;

        public delegate void DetailSummaryEventHandler(object PaymentDetailControl, EditDetailsEventArgs DetailArgs);
        /// <summary>
        /// Raised with SummaryID when the last-name link is clicked.
        /// </summary>
        public event DetailSummaryEventHandler OnDetailClick; 


        public int SummaryID;
        private String EpisodeNumber;
        public String LastName;
        private DateTime ServiceStartDate;
        private DateTime ServiceEndDate;
        private String ServiceName;
        public Decimal Balance;
        /// <summary>
        /// Holds the amount last accepted for this row. It equals Balance under full payment and is
        /// 0 after full payment is cleared.
        /// </summary>
        public Decimal LastAmount;
        public int FullFlag;
        private Decimal ChargeAmount;
        private int ServiceID;
        private int Mode;        
        private int RemittanceFlag;
        /// <summary>
        /// For example, with Balance 150.00, ticking reports 150.00 with flag 1 and unticking
        /// reports 0 with flag 0.
        /// </summary>
        private void chkFull_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkFull.Checked == true)
            {
                // Full payment always uses the whole balance.
                LastAmount = Balance;
                FullFlag = 1;
                this.txtAmount.Text = "";
                this.txtAmount.Enabled = false;
                if (OnUpdateSummary != null)
                {
                    OnUpdateSummary(this, new UpdateSummaryEventArgs(this.SummaryID, Balance, 1));
                }                
            }
            else
            {
                // Clearing full payment reports 0 and leaves the box empty, so the user must enter
                // a new amount.
                if (OnUpdateSummary != null) {
                // In this branch the event fires before FullFlag and LastAmount are reset, so a
                // subscriber that reads them still sees Balance and 1. In the checked branch the
                // state is set first.
                OnUpdateSummary(this, new UpdateSummaryEventArgs(this.SummaryID, 0, 0));
                }
                FullFlag = 0;
                LastAmount = 0;
                this.txtAmount.Enabled=true;
            }
        }

        /// <summary>
        /// Wired to LostFocus. While full payment is ticked the box is disabled and cannot take
        /// focus, so this only runs for manual amounts.
        /// </summary>
        private void txtAmount_Leave(object sender, EventArgs e)
        {
            // A read-only text box still raises LostFocus, so remitted rows stop here and never
            // report an amount.
            if (RemittanceFlag == 1)
            {
                return;
            }
            Decimal PaymentAmount;

            PaymentAmount = 0;
            if (this.txtAmount.Text.Length > 0)
            {
                try
                {
                    // NumberStyles.Currency accepts the culture's currency symbol, thousands
                    // separators and parentheses. A value shown earlier as currency, or typed as
                    // "1,234.5", therefore parses again.
                    PaymentAmount = Decimal.Parse(txtAmount.Text, System.Globalization.NumberStyles.Currency);

                    // Formatting as currency and parsing back rounds the amount to the current
                    // culture's currency decimals, so 12.3456 becomes 12.35 before it is shown or
                    // reported.
                    PaymentAmount = Decimal.Parse(PaymentAmount.ToString("C"), System.Globalization.NumberStyles.Currency);

                }
                catch
                {
                    // An amount that cannot be parsed returns before the event and before
                    // LastAmount is set, so the previous amount stays in effect.
                    MessageBox.Show("Invalid Payment Amount");
                    this.txtAmount.Focus();
                    return;
                }


                // An entry that rounds to zero, such as "0" or "0.001", is cleared from the box
                // and reported as 0.
                if (PaymentAmount != 0)
                {
                    this.txtAmount.Text = PaymentAmount.ToString("C");


                }
                else
                {
                    this.txtAmount.Text = "";
                }
            }
            // An empty box still reports an amount of 0, which clears any earlier entry for this
            // row.
            if (OnUpdateSummary != null)
            {
                // The event fires before LastAmount is updated, so a subscriber that reads
                // LastAmount still sees the previous amount.
                OnUpdateSummary(this, new UpdateSummaryEventArgs(this.SummaryID, PaymentAmount, 0));
            }
            LastAmount = PaymentAmount;

        }

        /// <summary>
        /// Disabled when NoteLock or RemittanceFlag is 1, so in those rows it raises nothing.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (OnEditDetails != null)
            {
                OnEditDetails(this, new EditDetailsEventArgs(this.SummaryID));
            } 
        }

        private void lblLastName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (OnDetailClick != null)
            {
                OnDetailClick(this, new EditDetailsEventArgs(this.SummaryID));
            }

        }

        /// <summary>
        /// Raises the same event and key as the detail button.
        /// </summary>
        private void pctDetail_Click(object sender, EventArgs e)
        {
            if (OnEditDetails != null)
            {
                OnEditDetails(this, new EditDetailsEventArgs(this.SummaryID));
            }
        }

        /// <summary>
        /// The label Click handlers below are wired in InitializeComponent and contain no
        /// statements.
        /// </summary>
        private void lblEpisodeNum_Click(object sender, EventArgs e)
        {

        }

        private void lblServiceStartDate_Click(object sender, EventArgs e)
        {

        }

        private void lblServiceEndDate_Click(object sender, EventArgs e)
        {

        }

        private void lblBalance_Click(object sender, EventArgs e)
        {

        }
    }
}
