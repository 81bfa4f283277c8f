/*
 * Shows and edits the single private-pay override row held in a DataSet for one span. Initialize
 * stores the span ID and DataSet, binds the billing-type list, locks the fields and fills them
 * from row 0 of "OverridePrivate". Edit unlocks the fields. Save validates them, sends them to the
 * server, fetches a fresh DataSet and runs Initialize again. Cancel restores the fields from the
 * DataSet, and Close raises OnCloseForm. Edit state lives only in the controls' enabled flags, and
 * EditMode reads it from btnClose.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Server;
using Velreto.ServerProxy;

namespace Velreto.Client.Census
{
	public partial class PanelOverridePrivateInsEdit : Velreto.Client.Common.CustomUserControl, iOverridePanel
    {
        #region Class level variables
            /// <summary>
            /// Replaced by the server's fresh copy after each save; PopulateUI reads only the first
            /// row of its "OverridePrivate" table.
            /// </summary>
            private System.Data.DataSet dsOverride;
            private int intSpanID;
            /// <summary>
            /// Set to 0 by ClearUI and to the loaded row's OverridePrivateID by PopulateUI, then
            /// passed back to the server on save.
            /// </summary>
            private int OverrideID;
            private Server.Client c = new Server.Client();
            private DataView dvOverride = new DataView();
        #endregion Class level variables
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion Windows Form Designer generated code
        
		#region Constructor
        public PanelOverridePrivateInsEdit()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        #endregion Constructor
        
        public bool EditMode
        {
            // True exactly while EnableUI has disabled btnClose and DisableUI has not yet
            // re-enabled it, so any other code that toggles btnClose changes what this reports.
            get { return btnClose.Enabled == false; }
        }
        
        /// <summary>
        /// Same restore as the Cancel button, but with no confirmation prompt.
        /// </summary>
        public void CancelEdit()
        {
            PopulateUI();
            DisableUI();
        }
		
		/// <summary>
		/// Must run before any other member that reads dsOverride or the combo's data source, since
		/// PopulateUI and ClearUI depend on both.
		/// </summary>
		public void Initialize(int intSpanID, DataSet dsOverride)
		{
			//Initialize the class variables
			this.intSpanID = intSpanID;
            this.dsOverride = dsOverride;

            // The billing-type table must have xOverrideBillingTypeID and Description columns for
            // the value and display bindings below.
            cmbBillingType.DataSource = dsOverride.Tables["xOverrideBillingType"];
            cmbBillingType.ValueMember = "xOverrideBillingTypeID";
            cmbBillingType.DisplayMember = "Description";

            DisableUI();
			PopulateUI();
		}

		#region UI control
		/// <summary>
		/// Text boxes are unlocked through ReadOnly rather than Enabled, so locked values stay
		/// readable. TabStop follows, so locked boxes are skipped when tabbing.
		/// </summary>
		private void EnableUI()
		{
            btnEdit.Enabled = false;
            btnClose.Enabled = false;

            cmbBillingType.Enabled = true;
            
            txtMonthlyList.ReadOnly = false;
            txtMonthlyList.TabStop = true;
            
            txtMonthlyReimb.ReadOnly = false;
            txtMonthlyReimb.TabStop = true;

            txtDailyList.ReadOnly = false;
            txtDailyList.TabStop = true;
            
            txtDailyReimb.ReadOnly = false;
            txtDailyReimb.TabStop = true;
            
            btnCalc.Enabled = true;
            
            chkALP.Enabled = true;

            btnSave.Enabled = true;
            btnCancel.Enabled = true;
		}
		/// <summary>
		/// Exact mirror of EnableUI; btnEdit and btnClose are the only controls left usable in this
		/// state.
		/// </summary>
		private void DisableUI()
		{
            btnEdit.Enabled = true;
            btnClose.Enabled = true;
 
            cmbBillingType.Enabled = false;
            
            txtMonthlyList.ReadOnly = true;
            txtMonthlyList.TabStop = false;
            
            txtMonthlyReimb.ReadOnly = true;
            txtMonthlyReimb.TabStop = false;
            
            txtDailyList.ReadOnly = true;
            txtDailyList.TabStop = false;
            
            txtDailyReimb.ReadOnly = true;
            txtDailyReimb.TabStop = false;
            
            btnCalc.Enabled = false;
            
            chkALP.Enabled = false;

            btnSave.Enabled = false;
            btnCancel.Enabled = false;
		}
		/// <summary>
		/// Clears first, so a DataSet with no override rows leaves every field blank and OverrideID
		/// at 0. Each remaining column is read in its own try, so a DBNull or wrongly typed value
		/// blanks only that field while the others still load.
		/// </summary>
		private void PopulateUI()
		{
            //Clear UI
            ClearUI();

            //Populate UI
            if (dsOverride.Tables["OverridePrivate"].Rows.Count > 0)
            {
                // This read sits outside any try, so the row's OverridePrivateID must hold an int.
                OverrideID = (int)dsOverride.Tables["OverridePrivate"].Rows[0]["OverridePrivateID"];
                try
                {
                    cmbBillingType.SelectedValue = dsOverride.Tables["OverridePrivate"].Rows[0]["xOverrideBillingTypeID"];
                }
                catch
                {
                    //No Override
                }
                try
                {
                    // "C" formats with the current culture; in en-US, 1500 becomes "$1,500.00".
                    // Save later parses this text back with NumberStyles.Currency under the same
                    // culture.
                    txtMonthlyList.Text = (Convert.ToDecimal(dsOverride.Tables["OverridePrivate"].Rows[0]["MonthlyList"])).ToString("C");
                }
                catch
                { }
                try
                {
                    txtMonthlyReimb.Text = (Convert.ToDecimal(dsOverride.Tables["OverridePrivate"].Rows[0]["MonthlyReimb"])).ToString("C");
                }
                catch
                { }
                try
                {
                    txtDailyList.Text = (Convert.ToDecimal(dsOverride.Tables["OverridePrivate"].Rows[0]["DailyList"])).ToString("C");
                }
                catch
                { }
                try
                {
                    txtDailyReimb.Text = (Convert.ToDecimal(dsOverride.Tables["OverridePrivate"].Rows[0]["DailyReimb"])).ToString("C");
                }
                catch
                { }
                try
                {
                    // ALPFlag must be a boxed int: 1 checks the box, and any other int leaves it
                    // unchecked.
                    chkALP.Checked = ((int)dsOverride.Tables["OverridePrivate"].Rows[0]["ALPFlag"])==1?true:false;
                }
                catch
                { }
             }
		}
		/// <summary>
		/// Moving the currency manager to position 0 and then setting SelectedIndex to -1 leaves
		/// the combo showing nothing. This needs the DataSource that Initialize assigns.
		/// </summary>
		private void ClearUI()
        {
            OverrideID = 0;
            ((CurrencyManager)cmbBillingType.BindingContext[cmbBillingType.DataSource]).Position = 0;
            cmbBillingType.SelectedIndex = -1;
            chkALP.Checked = false;
            this.txtMonthlyList.Text = "";
            this.txtMonthlyReimb.Text = "";
            this.txtDailyList.Text = "";
            this.txtDailyReimb.Text = "";
        }
        
        
        #endregion UI control

		#region Data access
		/// <summary>
		/// IsValid writes a zero amount into blank boxes, so all four parses below succeed whenever
		/// it returns true. After the server call, Initialize rebinds, locks and repopulates the
		/// control; DisableUI and PopulateUI then run once more.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
            if (IsValid())
            {
                decimal mList = 0;
                decimal mReimb = 0;
                decimal dList = 0;
                decimal dReimb = 0;
                int ALP;
                int BillType = 0;
                mList = decimal.Parse(txtMonthlyList.Text, NumberStyles.Currency);
                mReimb = decimal.Parse(txtMonthlyReimb.Text, NumberStyles.Currency);
                dList = decimal.Parse(txtDailyList.Text, NumberStyles.Currency);
                dReimb = decimal.Parse(txtDailyReimb.Text, NumberStyles.Currency);
                ALP = (chkALP.Checked) ? 1 : 0;
                // No selected billing type is sent as 0.
                if (cmbBillingType.SelectedValue == null)
                {
                    BillType = 0;
                }
                else
                {
                    // The cast requires the bound ID column to hold int values.
                    BillType = (int)cmbBillingType.SelectedValue;
                }
                Server.Client c = new Server.Client();
                // Each server call is passed a key generated from the SecurityContext held in the
                // cache.
                c.SetResInsOverridePrivate(OverrideID, intSpanID, BillType, mList, mReimb, dList, dReimb, ALP, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                dsOverride = c.GetResInsOverride(intSpanID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                Initialize(intSpanID, dsOverride);
                
                DisableUI();
                PopulateUI();
            }
		}
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Only a Yes answer discards the edits; No leaves the control in edit mode with the
            // typed values intact.
            if (DialogResult.Yes == MessageBox.Show("Are you sure that you want to discard your changes?","Discard Changes?",MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                PopulateUI();
                DisableUI();
            }
        }

		#endregion Data access
        
        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.EnableUI();
        }
        /// <summary>
        /// Raised only by the Close button, and only when a handler is attached; the control itself
        /// does not close anything.
        /// </summary>
        public delegate void CloseFormEventHandler(object OverridePanel, EventArgs CloseArgs);
        public event CloseFormEventHandler OnCloseForm;
        /// <summary>
        /// Collects every bad field into one message. Empty boxes are filled with a zero amount even when
        /// validation fails, so the user sees them change.
        /// </summary>
        private bool IsValid()
        {
            string strError = "";
            if (txtMonthlyList.Text.Length > 0)
            {
                try
                {
                    Decimal.Parse(txtMonthlyList.Text, NumberStyles.Currency);
                }
                catch
                {
                    strError += "Invalid Monthly List Price\r\n";
                }
            }
            else
            {
                txtMonthlyList.Text = (0m).ToString("C");
            }
            if (txtMonthlyReimb.Text.Length > 0)
            {
                try
                {
                    Decimal.Parse(txtMonthlyReimb.Text, NumberStyles.Currency);
                }
                catch
                {
                    strError += "Invalid Monthly Reimburse Price\r\n";
                }
            }
            else
            {
                txtMonthlyReimb.Text = (0m).ToString("C");
            }
            if (txtDailyList.Text.Length > 0)
            {
                try
                {
                    Decimal.Parse(txtDailyList.Text, NumberStyles.Currency);
                }
                catch
                {
                    strError += "Invalid Daily List Price\r\n";
                }
            }
            else
            {
                txtDailyList.Text = (0m).ToString("C");
            }
            if (txtDailyReimb.Text.Length > 0)
            {
                try
                {
                    Decimal.Parse(txtDailyReimb.Text, NumberStyles.Currency);
                }
                catch
                {
                    strError += "Invalid Daily Reimburse Price\r\n";
                }
            }
            else
            {
                txtDailyReimb.Text = (0m).ToString("C");
            }
            // Every failing field's message is shown together in one box, so the user sees all
            // errors at once.
            if (strError.Length > 0)
            {
                MessageBox.Show(strError);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Derives daily prices from monthly ones as monthly × 12 / 365. For example, "$1,500.00"
        /// gives 18000 / 365 = 49.3150…, shown as "$49.32". The prompt appears only when either
        /// daily box already has text.
        /// </summary>
        private void btnCalc_Click(object sender, EventArgs e)
        {
            if ((txtDailyReimb.Text.Length > 0) || (txtDailyList.Text.Length > 0))
            {
                if (MessageBox.Show("Are you sure you want to recalculate the Daily List and Reimburse price from the monthly amount?", "Recalculate Daily", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            try
            {
                // If the monthly box is blank or cannot be parsed, the exception is swallowed and
                // this daily box keeps its current text.
                Decimal dList = (Decimal.Parse(txtMonthlyList.Text, NumberStyles.Currency) * 12) / 365;
                // The box holds the value rounded by "C", and Save parses that rounded text, so
                // 49.32 is stored, not the full quotient.
                txtDailyList.Text = dList.ToString("C");
            }
            catch
            { }
            try
            {
                Decimal dReimb = (Decimal.Parse(txtMonthlyReimb.Text, NumberStyles.Currency) * 12) / 365;
                txtDailyReimb.Text = dReimb.ToString("C");
            }
            catch
            { }

        }

		private void btnHelp2_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, "help/6NHelp.chm",HelpNavigator.Topic,"Private_Pay_Override_Panel.htm#PrivateOverride");
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
            if (OnCloseForm != null)
            {
                OnCloseForm(this, new EventArgs());
            }
		}

    }
}
