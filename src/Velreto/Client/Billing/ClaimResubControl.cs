/*
 * Shows one claim as a row of labels with a resubmit checkbox, filled in once by the main
 * constructor. After that, each change of the checkbox raises OnUpdateAmount with the row's ARID
 * and its new check state.
 */
using System;
using System.Windows.Forms;

namespace Velreto.Client.Billing
{
    public partial class ClaimResubControl : Velreto.Client.Common.CustomUserControl
    {
        decimal Balance;
        int ARID;
        decimal ChargeAmount;
        /// <summary>
        /// Stays 0 until the main constructor finishes, so a control built with the parameterless
        /// constructor never raises OnUpdateAmount.
        /// </summary>
        int Initialized = 0;

        public ClaimResubControl()
        {
            InitializeComponent();
        }

        public delegate void UpdateAmountEventHandler(object ClaimResubControl, MedicaidVoidEventArgs UpdateArgs);

        public event UpdateAmountEventHandler OnUpdateAmount;

        //This is the main constructor for the ClaimResubControl object; 
        public ClaimResubControl(
            int ARID, 
            string ResidentName, 
            string EpisodeNum, 
            DateTime ServiceDate,
            string Service,
            Int32 Quantity,
            decimal ChargeAmount,
            decimal Allowance,
            decimal Reimburse,
            decimal NAMI,
            decimal Balance,
            string InvoiceNum,
            bool Checked,
            string VoidFlag)
        {
            InitializeComponent();
            this.Balance = Balance;            
            this.ARID = ARID;
            this.ChargeAmount = ChargeAmount;
            lblName.Text = ResidentName;
            lblEpisode.Text = EpisodeNum;
            lblServiceDate.Text = ServiceDate.ToString("MM/dd/yyyy");
            lblService.Text = Service;
            lblQuantity.Text = Quantity.ToString();
            lblCharge.Text = ChargeAmount.ToString("C");
            lblVoidFlag.Text = VoidFlag;
            lblReimburse.Text = Reimburse.ToString("C");
            lblNAMI.Text = NAMI.ToString("C");
            lblBalance.Text = Balance.ToString("C");
            lblInvoice.Text = InvoiceNum;
            // If this sets the box to true, CheckedChanged fires here, but Initialized is still 0,
            // so no event is raised during construction.
            chkResubmit.Checked = Checked;
            //Now allow the updates to flow.
            Initialized = 1;
        }

        public bool GetChecked(){
            return chkResubmit.Checked;
            }

        public void SetChecked(bool CheckFlag)
        {
            // Changing the value from code also goes through chkResubmit_CheckedChanged, so
            // callers get OnUpdateAmount too. Setting the value it already has raises nothing.
            chkResubmit.Checked = CheckFlag;
        }

        private void chkResubmit_CheckedChanged(object sender, EventArgs e)
        {
            // The null check covers the case where no handler is attached.
            if ((Initialized == 1) && (OnUpdateAmount != null))
            {
                OnUpdateAmount(this, new Velreto.Client.Billing.MedicaidVoidEventArgs(ARID, chkResubmit.Checked));
            }
        } 
        
    }
}
