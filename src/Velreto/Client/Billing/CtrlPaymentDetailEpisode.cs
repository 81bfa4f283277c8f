/*
 * Each instance is built complete by its constructor, which fills the labels from its arguments
 * once. Three clicks each raise their own public event with an EditDetailsEventArgs holding the
 * line's SummaryID: Edit raises OnEditDetails, Delete raises OnDeleteSummary and the resident link
 * raises OnDetailClick. The listener decides what happens, and with no subscriber a click does
 * nothing. ResidentID and RFFlag are kept as public fields so the listener can read them from the
 * sender.
 */
namespace Velreto.Client.Billing
{
    /// <summary>
    /// One summary line of a payment batch by episode (PanelPaymentDetailEpisode): invoice, resident,
    /// service period, service, balance and the amount paid. The amount is changed in the edit dialog
    /// (Edit), the line removed with Delete, and the resident's billing details opened from the name;
    /// each event carries the line's SummaryID.
    /// </summary>
    public class CtrlPaymentDetailEpisode : Velreto.Client.Common.CustomUserControl
    {
        /// <summary>
        /// All three delegates share one signature, and the sender passed is always this line
        /// control.
        /// </summary>
        public delegate void DeleteSummaryEventHandler(object PaymentSummaryControl, EditDetailsEventArgs DeleteArgs);
        public event DeleteSummaryEventHandler OnDeleteSummary;
        public delegate void EditDetailsEventHandler(object PaymentSummaryControl, EditDetailsEventArgs EditArgs);
        public event EditDetailsEventHandler OnEditDetails;
        public delegate void DetailClickEventHandler(object PaymentSummaryControl, EditDetailsEventArgs DetailArgs);
        public event DetailClickEventHandler OnDetailClick;
        private System.Windows.Forms.Label lblInvoice;
        private System.Windows.Forms.LinkLabel linkResident;
        private System.Windows.Forms.Label lblServiceDate;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label lblNotes;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private Velreto.Client.Common.VelretoButton btnDelete;
        /// <summary>
        /// The only value placed in the event arguments, so handlers find the summary by it.
        /// </summary>
        public int SummaryID;
        public int ResidentID;
        public int RFFlag;

        /// <summary>
        /// A one-day period shows one date, a longer one "start - end". RFFlag is not 0 on a resident
        /// fund line.
        /// </summary>
        public CtrlPaymentDetailEpisode(int SummaryID, string InvoiceNum, System.DateTime ServiceStartDate, System.DateTime ServiceEndDate,
            string ServiceName, decimal Balance, decimal Amount, int NoteFlag, int ResidentID, string ResidentName, int RFFlag)
        {
            this.InitializeComponent();
            this.SummaryID = SummaryID;
            this.ResidentID = ResidentID;
            this.RFFlag = RFFlag;
            this.lblInvoice.Text = InvoiceNum;
            this.linkResident.Text = ResidentName;
            // Only the date parts are compared, so a start and end on the same day at different
            // hours still show a single date.
            this.lblServiceDate.Text = ServiceStartDate.Date == ServiceEndDate.Date ? ServiceStartDate.ToString("MM/dd/yyyy")
                : ServiceStartDate.ToString("MM/dd/yyyy") + " - " + ServiceEndDate.ToString("MM/dd/yyyy");
            this.lblService.Text = ServiceName;
            // The "C" format follows the current culture's currency settings.
            this.lblBalance.Text = Balance.ToString("C");
            this.lblAmount.Text = Amount.ToString("C");
            // The Note marker shows only when NoteFlag is exactly 1; any other value hides it.
            this.lblNotes.Visible = NoteFlag == 1;
        }

        private void InitializeComponent()
        {
            this.lblInvoice = new System.Windows.Forms.Label();
            this.linkResident = new System.Windows.Forms.LinkLabel();
            this.lblServiceDate = new System.Windows.Forms.Label();
            this.lblService = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lblNotes = new System.Windows.Forms.Label();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.SuspendLayout();
            this.lblInvoice.AccessibleName = "Invoice #";
            this.lblInvoice.Location = new System.Drawing.Point(0, 0);
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Size = new System.Drawing.Size(78, 22);
            this.lblInvoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkResident.AccessibleName = "Resident Name";
            this.linkResident.Location = new System.Drawing.Point(79, 0);
            this.linkResident.Name = "linkResident";
            this.linkResident.Size = new System.Drawing.Size(140, 22);
            this.linkResident.TabStop = true;
            this.linkResident.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkResident.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkResident_LinkClicked);
            this.lblServiceDate.AccessibleName = "Service Date";
            this.lblServiceDate.Location = new System.Drawing.Point(223, 0);
            this.lblServiceDate.Name = "lblServiceDate";
            this.lblServiceDate.Size = new System.Drawing.Size(130, 22);
            this.lblServiceDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblService.AccessibleName = "Service";
            this.lblService.Location = new System.Drawing.Point(355, 0);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(112, 22);
            this.lblService.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBalance.AccessibleName = "Balance";
            this.lblBalance.Location = new System.Drawing.Point(468, 0);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(70, 22);
            this.lblBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAmount.AccessibleName = "Amount";
            this.lblAmount.Location = new System.Drawing.Point(540, 0);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(70, 22);
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.AccessibleName = "Edit Button";
            this.btnEdit.Location = new System.Drawing.Point(620, 0);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(44, 22);
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnDelete.AccessibleName = "Delete Button";
            this.btnDelete.Location = new System.Drawing.Point(668, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(52, 22);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.lblNotes.AccessibleName = "Notes";
            this.lblNotes.Location = new System.Drawing.Point(724, 0);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(30, 22);
            this.lblNotes.Text = "Note";
            this.lblNotes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Controls.Add(this.lblInvoice);
            this.Controls.Add(this.linkResident);
            this.Controls.Add(this.lblServiceDate);
            this.Controls.Add(this.lblService);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblNotes);
            this.Name = "CtrlPaymentDetailEpisode";
            this.Size = new System.Drawing.Size(755, 24);
            this.ResumeLayout(false);
        }

        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            // The null check lets a line exist with no listener attached, without throwing on
            // click.
            if (OnEditDetails != null)
            {
                OnEditDetails(this, new EditDetailsEventArgs(this.SummaryID));
            }
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (OnDeleteSummary != null)
            {
                OnDeleteSummary(this, new EditDetailsEventArgs(this.SummaryID));
            }
        }

        private void linkResident_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (OnDetailClick != null)
            {
                OnDetailClick(this, new EditDetailsEventArgs(this.SummaryID));
            }
        }
    }
}
