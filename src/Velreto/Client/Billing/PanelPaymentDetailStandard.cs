/*
 * Shows one payment batch's detail rows for review and editing, keeps a running automatic item
 * count and amount against the batch's manual totals, and writes the edited rows back to the
 * server. Initialize loads the batch dataset, may default every row to full payment, calls
 * BuildSummaryData to group detail rows into a PaymentSummary table, and sets the primary keys the
 * handlers look rows up by. It then enables the controls, fills the header and draws the first
 * page. DrawPage creates one child row control per record on the current page and wires its events
 * to UpdateDetail, UpdateSummary, EditDetails and crc_OnDetailClick, which change dsPayments in
 * place and pass their count and amount deltas through UpdateAmounts to the header. Next and Back
 * call SaveChanges, which sends the non-empty detail rows to the server in chunks before panels
 * are swapped through the shared PanelList cache entry. Initialize must run first, since
 * dsPayments, the keys and the totals are all set there.
 */
using System;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Data;
using System.Xml.XPath;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using Velreto.Server;
using Velreto.Client.Common;
 
namespace Velreto.Client.Billing
{
	/// <summary>
	/// A user control that pages through one batch's payment rows, either as individual detail rows
	/// or as grouped summary rows depending on the batch's SummaryMode. It holds the dataset and
	/// running totals shared by all its handlers, and the per-row controls it creates raise their
	/// events back into this class.
	/// </summary>
	public class PanelPaymentDetailStandard: CustomUserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private Velreto.Client.Common.VelretoButton btnCancel2;
		private Velreto.Client.Common.VelretoButton btnNext;
		private Velreto.Client.Common.VelretoButton btnBack;
		private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        /// <summary>
        /// Batch key given to Initialize; it is shown as the batch number, used to load the
        /// dataset, stamped onto every saved row and passed on to the parent and next panels.
        /// </summary>
        private int ProcessPaymentLogID;
        /// <summary>
        /// Header values copied from the first PaymentLog row in Initialize and only displayed by
        /// UpdateFIB.
        /// </summary>
        private DateTime BatchDate;
        private string PayorName;
        private string TransType;
        /// <summary>
        /// Dataset returned by GetPaymentDetail; it holds the PaymentLog and PaymentDetail tables,
        /// and BuildSummaryData adds PaymentSummary plus the SummaryID and IsCounted columns on
        /// PaymentDetail. Every handler edits it in place and SaveChanges reads it back.
        /// </summary>
        private DataSet dsPayments;
        /// <summary>
        /// The manual figures come from the log row's ItemCount and TotalAmount and are not changed
        /// afterwards; the automatic figures start from BuildSummaryData and move only through
        /// UpdateAmounts, so their difference is what UpdateFIB shows.
        /// </summary>
        private int ManualItems;
        private int AutoItems;
        private decimal ManualAmount;
        private decimal AutoAmount;
       
        /// <summary>
        /// Panel returned to by Back and Cancel; it is re-initialized with the same batch key when
        /// shown again.
        /// </summary>
        public PanelPaymentBatch ParentPanel;
        private System.Windows.Forms.TextBox txtSkip;
        private VelretoButton btnSkip;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lblBatchNum;
        private System.Windows.Forms.Label lblBatchDate;
        private System.Windows.Forms.Label lblPayor;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblManualItems;
        private System.Windows.Forms.Label lblManualAmount;
        private System.Windows.Forms.Label lblAutoItems;
        private System.Windows.Forms.Label lblAutoAmount;
        private System.Windows.Forms.Label lblDiffItems;
        private System.Windows.Forms.Label lblDiffAmount;
        /// <summary>
        /// One-based number of the page currently drawn; the scroll bar's Minimum of 1 matches it.
        /// </summary>
        private int DisplayPage = 1;
        /// <summary>
        /// Rows per page, shared by DrawPage's index math, the page count in Initialize and the
        /// page search in btnSkip_Click.
        /// </summary>
        private int RecordsPerPage= 18;
        /// <summary>
        /// Key of the last row passed to EditDetails: a SummaryID in summary mode, otherwise a
        /// detail key.
        /// </summary>
        private int AREditID;
        /// <summary>
        /// Copied from the log row; 1 means the panel lists PaymentSummary rows and its handlers
        /// look rows up by SummaryID, any other value lists PaymentDetail rows.
        /// </summary>
        private int SummaryMode;
        /// <summary>
        /// Copied from the log row's xPaymentInterfaceID; the value 1 enables the full-payment
        /// default in Initialize, and every row control receives it.
        /// </summary>
        private int BatchMode;
        /// <summary>
        /// Copied from the log row; 1 switches the detail key to ProcessPaymentDetailID and makes
        /// SaveChanges return without sending anything, while 0 keys detail rows by ARID.
        /// </summary>
        private int RemittanceFlag;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        /// <summary>
        /// Page count from Initialize, rounded up; it is zero when the listed table is empty.
        /// </summary>
        private int NumPages;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only the designer controls are built here; dsPayments stays null until Initialize runs,
		/// so no other member may be called before it.
		/// </summary>
		public PanelPaymentDetailStandard()
		{
			
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			
		}


        /// <summary>
        /// Always reports true; no state is consulted.
        /// </summary>
        public bool CheckEditMode()
        {
            
            return true;
        }
        /// <summary>
        /// Refreshes the header from the stored fields and totals. Differences are automatic minus
        /// manual, and each turns red when nonzero and black otherwise. Example: manual 10 items
        /// and 500.00 against automatic 9 items and 450.00 shows -1 and a negative 50.00, both in
        /// red. Amounts use the current culture's currency format and the date is written month,
        /// day, year.
        /// </summary>
        public void UpdateFIB()
        {
            
            lblBatchNum.Text = ProcessPaymentLogID.ToString();
            lblBatchDate.Text = BatchDate.ToString("MM/dd/yyyy");
            lblPayor.Text = PayorName;
            lblType.Text = TransType;
            lblManualAmount.Text = ManualAmount.ToString("C");
            lblAutoAmount.Text = AutoAmount.ToString("C");
            lblManualItems.Text = ManualItems.ToString();
            lblAutoItems.Text = AutoItems.ToString();
            int intDiffItems = AutoItems - ManualItems;
            decimal decDiffAmount = AutoAmount - ManualAmount;
            lblDiffAmount.Text = decDiffAmount.ToString("C");
            lblDiffItems.Text = intDiffItems.ToString();
            if (intDiffItems != 0)
            {
                lblDiffItems.ForeColor= Color.Red;
            }
            else
            {
                lblDiffItems.ForeColor=Color.Black;
            }
            
            if (decDiffAmount != 0)
            {
                lblDiffAmount.ForeColor = Color.Red;
            }
            else
            {
                lblDiffAmount.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Turns the navigation buttons, the skip box and the row panel on. The scroll bar is only
        /// turned on when there is more than one page, since a single page leaves nothing to scroll
        /// to. The security call runs last so its per-panel rules are applied after the enabling
        /// done above.
        /// </summary>
        public void DisableUI()
        {
            btnNext.Enabled = true;
            btnCancel2.Enabled = true;
            btnBack.Enabled = true;

            btnSkip.Enabled = true;
            txtSkip.ReadOnly = false;
            txtSkip.TabStop = true;

            panel1.Enabled = true;
            if (NumPages > 1)
            {
                vScrollBar1.Enabled = true;
            }
            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls,"Process Payment Detail Standard");  
        }

        /// <summary>
        /// Applies the panel security first and then turns every input off, including the scroll
        /// bar and the row panel, so the disabling is the last step and holds whatever the security
        /// rules set.
        /// </summary>
        public void EnableUI()
        {
            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls,"Process Payment Detail Standard");  
            
            btnNext.Enabled = false;
            btnCancel2.Enabled = false;
            btnBack.Enabled = false;

            btnSkip.Enabled = false;
            txtSkip.ReadOnly = true;
            txtSkip.TabStop = false;

            vScrollBar1.Enabled = false;

            panel1.Enabled = false;
        }
        /// <summary>
        /// Groups the detail rows into PaymentSummary rows and computes the starting automatic
        /// totals. It adds a table and columns to dsPayments, so it can run only once per loaded
        /// dataset; a second call would try to add names that already exist. Each detail row gets
        /// the SummaryID of its group and an IsCounted flag that the edit handlers later toggle.
        /// </summary>
        public void BuildSummaryData()
        {
            // SummaryID auto-increments from 1 by 1, so each group row gets its key as soon as
            // NewRow is called, before it is added; that is what lets detail rows be linked to a
            // group that is still open.
            DataTable dtb=new DataTable("PaymentSummary");
            dtb.Columns.Add("SummaryID",typeof(System.Int32));
            dtb.Columns["SummaryID"].AutoIncrement = true;
            dtb.Columns["SummaryID"].AutoIncrementSeed = 1;
            dtb.Columns["SummaryID"].AutoIncrementStep = 1;
            dtb.Columns.Add("EpisodeNumber",typeof(System.String));
            dtb.Columns.Add("LastName",typeof(System.String));
            dtb.Columns.Add("ServiceStartDate",typeof(System.DateTime));
            dtb.Columns.Add("ServiceEndDate",typeof(System.DateTime));
            dtb.Columns.Add("Balance",typeof(System.Decimal));
            dtb.Columns.Add("LastAmount",typeof(System.Decimal));
            dtb.Columns.Add("FullFlag",typeof(System.Int32));
            dtb.Columns.Add("ChargeAmount",typeof(System.Decimal));
            dtb.Columns.Add("ServiceID",typeof(System.Int32));
            dtb.Columns.Add("ServiceName",typeof(System.String));
            dtb.Columns.Add("ARID",typeof(System.Int32));
            dtb.Columns.Add("NoteFlag",typeof(System.Int32));
            dtb.Columns.Add("NoteLock",typeof(System.Int32));
            dtb.Columns.Add("PendCode1",typeof(System.String));
            dtb.Columns.Add("PendCode2",typeof(System.String));
            dtb.Columns.Add("PendCode3",typeof(System.String));
            dtb.Columns.Add("ClaimReferenceNumber",typeof(System.String));
            dtb.Columns.Add("CheckNumber",typeof(System.String));
            dtb.Columns.Add("Notes",typeof(System.String));
            dtb.Columns.Add("xPaymentPendStatusID",typeof(System.Int32));
            dtb.Columns.Add("EpisodeID",typeof(System.Int32));
            dtb.Columns.Add("ResidentID",typeof(System.Int32));
            dtb.Columns.Add("GLAccount",typeof(System.String));
            dtb.Columns.Add("GLAccountID",typeof(System.Int32));
            dsPayments.Tables.Add(dtb);
            // SummaryID links each detail row to its group; IsCounted marks detail rows that count
            // toward the automatic item total.
            dsPayments.Tables["PaymentDetail"].Columns.Add("SummaryID",typeof(System.Int32));
            dsPayments.Tables["PaymentDetail"].Columns.Add("IsCounted",typeof(System.Int32));
            
            // Sorted by last name, episode, service and date so rows that may share a group are
            // adjacent and in date order; the loop only compares each row with the one group still
            // open, so the grouping depends on this order.
            DataView dsvPayments=new DataView(dsPayments.Tables["PaymentDetail"],"","LastName, EpisodeNumber, ServiceID, ServiceDate",DataViewRowState.CurrentRows);
            // False until the first row is seen; once true, drwSummary holds an open group that
            // has not yet been added to the table.
            bool blnCreateNew=false;
            DataRow drwSummary=dsPayments.Tables["PaymentSummary"].NewRow();
            int intAutoItems=0;
            decimal decAutoAmount=0;
            foreach (DataRowView drwPayment in dsvPayments)
            {
                // A row counts as an automatic item when it already has a saved
                // ProcessPaymentDetailID or is flagged full; its Amount is summed either way, so
                // an uncounted row with a nonzero amount still adds to the automatic amount.
                if ((int)drwPayment["ProcessPaymentDetailID"] > 0 || (int)drwPayment["FullFlag"] > 0)
                {
                    drwPayment["IsCounted"] = 1;
                    intAutoItems++;
                }
                else
                {
                    drwPayment["IsCounted"] = 0;
                }
                decAutoAmount = decAutoAmount + Convert.ToDecimal(drwPayment["Amount"]);
                if (blnCreateNew)
                {
                    // A row joins the open group only for the same service and episode and a date
                    // no more than one day outside the group's current range. Example: a group
                    // spanning the 1st to the 5th takes a row dated the 6th and widens to the 6th,
                    // while a row dated the 8th closes the group and starts a new one. Because
                    // rows arrive in date order, a run of consecutive days forms one group.
                    if ((int)drwSummary["ServiceID"] == (int)drwPayment["ServiceID"] && 
                        drwSummary["EpisodeNumber"].ToString() == drwPayment["EpisodeNumber"].ToString())
                    {
                        if(DateTime.Compare(((DateTime)drwSummary["ServiceStartDate"]).AddDays(-1),(DateTime)drwPayment["ServiceDate"])<=0)
                        {
                            if (DateTime.Compare(((DateTime)drwSummary["ServiceEndDate"]).AddDays(1), (DateTime)drwPayment["ServiceDate"]) >= 0)
                            {
                                // Balance and amount are running sums over all members of the
                                // group.
                                drwSummary["Balance"] = Convert.ToDecimal(drwSummary["Balance"]) + Convert.ToDecimal(drwPayment["Balance"]);
                                drwSummary["LastAmount"] = Convert.ToDecimal(drwSummary["LastAmount"]) + Convert.ToDecimal(drwPayment["Amount"]);
                                // The group keeps flag 1 only while every member so far had 1; the
                                // first member with another value sets the group's flag, and it is
                                // not changed again after that.
                                if ((int)drwSummary["FullFlag"] == 1)
                                {
                                    drwSummary["FullFlag"] = (int)drwPayment["FullFlag"];
                                }
                                // The group's date range only ever widens to take in the new
                                // member's date.
                                if (DateTime.Compare((DateTime)drwSummary["ServiceStartDate"], (DateTime)drwPayment["ServiceDate"]) > 0)
                                {
                                    drwSummary["ServiceStartDate"] = (DateTime)drwPayment["ServiceDate"];
                                }
                                if (DateTime.Compare((DateTime)drwSummary["ServiceEndDate"], (DateTime)drwPayment["ServiceDate"]) < 0)
                                {
                                    drwSummary["ServiceEndDate"] = (DateTime)drwPayment["ServiceDate"];
                                }
                                // Links the detail row to the group so summary edits can find its
                                // members with a SummaryID filter.
                                drwPayment["SummaryID"] = (int)drwSummary["SummaryID"];
                                // The group shows a note marker if any member has one.
                                if ((int)drwPayment["NoteFlag"] == 1)
                                {
                                    drwSummary["NoteFlag"] = 1;
                                }
                                // Note fields are taken from the group's first member; if any
                                // later member differs in pend codes, claim reference, notes, GL
                                // account or pend status, NoteLock is set on the group.
                                // CheckNumber is not compared.
                                if (drwSummary["PendCode1"].ToString() != drwPayment["PendCode1"].ToString() ||
                                    drwSummary["PendCode2"].ToString() != drwPayment["PendCode2"].ToString() ||
                                    drwSummary["PendCode3"].ToString() != drwPayment["PendCode3"].ToString() ||
                                    drwSummary["ClaimReferenceNumber"].ToString() != drwPayment["ClaimReferenceNumber"].ToString() ||
                                    drwSummary["Notes"].ToString() != drwPayment["Notes"].ToString() ||
                                    drwSummary["GLAccount"].ToString() != drwPayment["GLAccount"].ToString() ||
                                    (int)drwSummary["xPaymentPendStatusID"] != (int)drwPayment["xPaymentPendStatusID"])
                                {
                                    drwSummary["NoteLock"] = 1;
                                }
                            }
                            else
                            {
                                // Past the end of the date range: the open group is stored and a
                                // new one is started from this row, with NoteLock cleared.
                                dsPayments.Tables["PaymentSummary"].Rows.Add(drwSummary);
                                drwSummary = dsPayments.Tables["PaymentSummary"].NewRow();
                                drwSummary["EpisodeNumber"] = drwPayment["EpisodeNumber"].ToString();
                                drwSummary["LastName"] = drwPayment["LastName"].ToString();
                                drwSummary["ServiceStartDate"] = (DateTime)drwPayment["ServiceDate"];
                                drwSummary["ServiceEndDate"] = (DateTime)drwPayment["ServiceDate"];
                                drwSummary["ServiceName"] = drwPayment["ServiceName"].ToString();
                                drwSummary["Balance"] = Convert.ToDecimal(drwPayment["Balance"]);
                                drwSummary["LastAmount"] = Convert.ToDecimal(drwPayment["Amount"]);
                                drwSummary["FullFlag"] = (int)drwPayment["FullFlag"];
                                drwSummary["ChargeAmount"] = Convert.ToDecimal(drwPayment["ChargeAmount"]);
                                drwSummary["ServiceID"] = (int)drwPayment["ServiceID"];
                                drwSummary["ARID"] = (int)drwPayment["ARID"];
                                drwSummary["NoteFlag"] = (int)drwPayment["NoteFlag"];
                                drwPayment["SummaryID"] = (int)drwSummary["SummaryID"];
                                drwSummary["EpisodeID"] = (int)drwPayment["EpisodeID"];
                                drwSummary["ResidentID"] = (int)drwPayment["ResidentID"];
                                drwSummary["PendCode1"]=drwPayment["PendCode1"].ToString();
                                drwSummary["PendCode2"] = drwPayment["PendCode2"].ToString();
                                drwSummary["PendCode3"] = drwPayment["PendCode3"].ToString();
                                drwSummary["ClaimReferenceNumber"] = drwPayment["ClaimReferenceNumber"].ToString();
                                drwSummary["CheckNumber"] = drwPayment["CheckNumber"].ToString();
                                drwSummary["Notes"] = drwPayment["Notes"].ToString();
                                drwSummary["xPaymentPendStatusID"] = (int)drwPayment["xPaymentPendStatusID"];
                                drwSummary["GLAccount"]=drwPayment["GLAccount"].ToString();
                                drwSummary["GLAccountID"] = drwPayment["GLAccountID"];
                                drwSummary["NoteLock"] = 0;
                            }
                        }
                        else
                        {
                            // Same service and episode but dated more than a day before the
                            // group's start: the group is stored and this row starts a new one.
                            dsPayments.Tables["PaymentSummary"].Rows.Add(drwSummary);
                            drwSummary = dsPayments.Tables["PaymentSummary"].NewRow();
                            drwSummary["EpisodeNumber"] = drwPayment["EpisodeNumber"].ToString();
                            drwSummary["LastName"] = drwPayment["LastName"].ToString();
                            drwSummary["ServiceStartDate"] = (DateTime)drwPayment["ServiceDate"];
                            drwSummary["ServiceEndDate"] = (DateTime)drwPayment["ServiceDate"];
                            drwSummary["ServiceName"] = drwPayment["ServiceName"].ToString();
                            drwSummary["Balance"] = Convert.ToDecimal(drwPayment["Balance"]);
                            drwSummary["LastAmount"] = Convert.ToDecimal(drwPayment["Amount"]);
                            drwSummary["FullFlag"] = (int)drwPayment["FullFlag"];
                            drwSummary["ChargeAmount"] = Convert.ToDecimal(drwPayment["ChargeAmount"]);
                            drwSummary["ServiceID"] = (int)drwPayment["ServiceID"];
                            drwSummary["ARID"] = (int)drwPayment["ARID"];
                            drwSummary["NoteFlag"] = (int)drwPayment["NoteFlag"];
                            drwPayment["SummaryID"] = (int)drwSummary["SummaryID"];
                            drwSummary["EpisodeID"] = (int)drwPayment["EpisodeID"];
                            drwSummary["ResidentID"] = (int)drwPayment["ResidentID"];
                            drwSummary["PendCode1"] = drwPayment["PendCode1"].ToString();
                            drwSummary["PendCode2"] = drwPayment["PendCode2"].ToString();
                            drwSummary["PendCode3"] = drwPayment["PendCode3"].ToString();
                            drwSummary["ClaimReferenceNumber"] = drwPayment["ClaimReferenceNumber"].ToString();
                            drwSummary["CheckNumber"] = drwPayment["CheckNumber"].ToString();
                            drwSummary["Notes"] = drwPayment["Notes"].ToString();
                            drwSummary["xPaymentPendStatusID"] = (int)drwPayment["xPaymentPendStatusID"];
                            drwSummary["GLAccount"] = drwPayment["GLAccount"].ToString();
                            drwSummary["GLAccountID"] = drwPayment["GLAccountID"];
                            drwSummary["NoteLock"] = 0;
                        }
                    }
                     else
                    {
                        // A different service or episode stores the open group and starts a new
                        // one from this row.
                        dsPayments.Tables["PaymentSummary"].Rows.Add(drwSummary);
                        drwSummary = dsPayments.Tables["PaymentSummary"].NewRow();
                        drwSummary["EpisodeNumber"] = drwPayment["EpisodeNumber"].ToString();
                        drwSummary["LastName"] = drwPayment["LastName"].ToString();
                        drwSummary["ServiceStartDate"] = (DateTime)drwPayment["ServiceDate"];
                        drwSummary["ServiceEndDate"] = (DateTime)drwPayment["ServiceDate"];
                        drwSummary["ServiceName"] = drwPayment["ServiceName"].ToString();
                        drwSummary["Balance"] = Convert.ToDecimal(drwPayment["Balance"]);
                        drwSummary["LastAmount"] = Convert.ToDecimal(drwPayment["Amount"]);
                        drwSummary["FullFlag"] = (int)drwPayment["FullFlag"];
                        drwSummary["ChargeAmount"] = Convert.ToDecimal(drwPayment["ChargeAmount"]);
                        drwSummary["ServiceID"] = (int)drwPayment["ServiceID"];
                        drwSummary["ARID"] = (int)drwPayment["ARID"];
                        drwSummary["NoteFlag"] = (int)drwPayment["NoteFlag"];
                        drwPayment["SummaryID"] = (int)drwSummary["SummaryID"];
                        drwSummary["EpisodeID"] = (int)drwPayment["EpisodeID"];
                        drwSummary["ResidentID"] = (int)drwPayment["ResidentID"];
                        drwSummary["PendCode1"] = drwPayment["PendCode1"].ToString();
                        drwSummary["PendCode2"] = drwPayment["PendCode2"].ToString();
                        drwSummary["PendCode3"] = drwPayment["PendCode3"].ToString();
                        drwSummary["ClaimReferenceNumber"] = drwPayment["ClaimReferenceNumber"].ToString();
                        drwSummary["CheckNumber"] = drwPayment["CheckNumber"].ToString();
                        drwSummary["Notes"] = drwPayment["Notes"].ToString();
                        drwSummary["xPaymentPendStatusID"] = (int)drwPayment["xPaymentPendStatusID"];
                        drwSummary["GLAccount"] = drwPayment["GLAccount"].ToString();
                        drwSummary["GLAccountID"] = drwPayment["GLAccountID"];
                        drwSummary["NoteLock"] = 0;
                    }

                }
                else
                {
                    // First row: fills the row created before the loop instead of making a new
                    // one; it is added to the table only when the next group starts or after the
                    // loop.
                    blnCreateNew = true;
                    drwSummary["EpisodeNumber"] = drwPayment["EpisodeNumber"].ToString();
                    drwSummary["LastName"] = drwPayment["LastName"].ToString();
                    drwSummary["ServiceStartDate"] = (DateTime)drwPayment["ServiceDate"];
                    drwSummary["ServiceEndDate"] = (DateTime)drwPayment["ServiceDate"];
                    drwSummary["ServiceName"] = drwPayment["ServiceName"].ToString();
                    drwSummary["Balance"] = Convert.ToDecimal(drwPayment["Balance"]);
                    drwSummary["LastAmount"] = Convert.ToDecimal(drwPayment["Amount"]);
                    drwSummary["FullFlag"] = (int)drwPayment["FullFlag"];
                    drwSummary["ChargeAmount"] = Convert.ToDecimal(drwPayment["ChargeAmount"]);
                    drwSummary["ServiceID"] = (int)drwPayment["ServiceID"];
                    drwSummary["ARID"] = (int)drwPayment["ARID"];
                    drwSummary["NoteFlag"] = (int)drwPayment["NoteFlag"];
                    drwSummary["EpisodeID"] = (int)drwPayment["EpisodeID"];
                    drwSummary["ResidentID"] = (int)drwPayment["ResidentID"];
                    drwSummary["PendCode1"] = drwPayment["PendCode1"].ToString();
                    drwSummary["PendCode2"] = drwPayment["PendCode2"].ToString();
                    drwSummary["PendCode3"] = drwPayment["PendCode3"].ToString();
                    drwSummary["ClaimReferenceNumber"] = drwPayment["ClaimReferenceNumber"].ToString();
                    drwSummary["CheckNumber"] = drwPayment["CheckNumber"].ToString();
                    drwSummary["Notes"] = drwPayment["Notes"].ToString();
                    drwSummary["xPaymentPendStatusID"] = (int)drwPayment["xPaymentPendStatusID"];
                    drwSummary["GLAccount"] = drwPayment["GLAccount"].ToString();
                    drwSummary["GLAccountID"] = drwPayment["GLAccountID"];
                    drwSummary["NoteLock"] = 0;
                    drwPayment["SummaryID"] = (int)drwSummary["SummaryID"];
                }
            }
            // Stores the last open group. With no detail rows the flag stays false, the pre-made
            // row is never added and PaymentSummary stays empty.
            if (blnCreateNew)
            {
                dsPayments.Tables["PaymentSummary"].Rows.Add(drwSummary);
            }
            // Overwrites the totals rather than adding to them; Initialize has just reset both to
            // zero.
            this.AutoItems = intAutoItems;
            this.AutoAmount = decAutoAmount;            
            return;
        }

        /// <summary>
        /// Rebuilds the row panel for DisplayPage from the table selected by SummaryMode. Each call
        /// disposes the previous page's controls and creates fresh ones wired to this panel's
        /// handlers, so any change to the dataset shows up on the next draw.
        /// </summary>
        public void DrawPage()
        {
            
            Cursor.Current = Cursors.WaitCursor;
            // Counts down from the starting number of children while always taking the first one,
            // so each old control is removed and disposed in turn; errors during removal are
            // ignored.
            for (int intCounter = panel1.Controls.Count; intCounter > 0; intCounter--)
            {
                try
                {
                    Control oldControl = panel1.Controls[0];
                    panel1.Controls.Remove(oldControl);
                    oldControl.Dispose();
                }
                catch
                {
                }
            }
            panel1.Controls.Clear();
            panel1.SuspendLayout();
            // The page label is set here so the first draw from Initialize shows it too, not only
            // draws that follow a scroll bar change.
            lblPage.Text=DisplayPage.ToString();
            if (SummaryMode == 1)
            {
                for (int i = 0; i < RecordsPerPage; i++)
                {
                    // The absolute row index is RecordsPerPage times the zero-based page plus the
                    // slot; with 18 per page, slot 0 of page 2 is row 18. Slots past the end of
                    // the table are left empty, so the last page can be short.
                    if (RecordsPerPage * (DisplayPage - 1) + i < dsPayments.Tables["PaymentSummary"].Rows.Count)
                    {
                        // Summary rows are read in insertion order, which follows the sorted view
                        // they were built from.
                        DataRow drwPayment = dsPayments.Tables["PaymentSummary"].Rows[RecordsPerPage * (DisplayPage - 1) + i];
                        PaymentSummaryControl crc = new PaymentSummaryControl((int)drwPayment["SummaryID"], drwPayment["EpisodeNumber"].ToString()
                            , drwPayment["LastName"].ToString(), (DateTime)drwPayment["ServiceStartDate"], (DateTime)drwPayment["ServiceEndDate"]
                            , drwPayment["ServiceName"].ToString(), Convert.ToDecimal(drwPayment["Balance"]), Convert.ToDecimal(drwPayment["LastAmount"])
                            , (int)drwPayment["FullFlag"] , Convert.ToDecimal(drwPayment["ChargeAmount"]) ,(int)drwPayment["ServiceID"],BatchMode, (int)drwPayment["NoteFlag"], (int)drwPayment["NoteLock"],RemittanceFlag);
                        panel1.Controls.Add(crc);
                        // Controls are stacked top to bottom at multiples of their own height and
                        // stretched to the panel width.
                        crc.Location = new System.Drawing.Point(0, i * crc.Height);
                        crc.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                        crc.Width = panel1.Width;
                        // Each summary control reports edits and clicks back to this panel with
                        // the row's SummaryID as its key, matching the PaymentSummary primary key.
                        crc.OnEditDetails += new PaymentSummaryControl.EditDetailsEventHandler(EditDetails);
                        crc.OnUpdateSummary += new PaymentSummaryControl.UpdateSummaryEventHandler(UpdateSummary);
                        crc.OnDetailClick += new PaymentSummaryControl.DetailSummaryEventHandler(crc_OnDetailClick);
                    }
                }
            }
            else
            {
                for (int i = 0; i < RecordsPerPage; i++)
                {
                    if (RecordsPerPage * (DisplayPage - 1) + i < dsPayments.Tables["PaymentDetail"].Rows.Count)
                    {
                        // Detail rows are read in table order, not in the sorted order used for
                        // grouping.
                        DataRow drwPayment = dsPayments.Tables["PaymentDetail"].Rows[RecordsPerPage * (DisplayPage - 1) + i];
                        // The id handed to the control is the same column Initialize sets as the
                        // PaymentDetail primary key, ProcessPaymentDetailID for remittance batches
                        // and ARID otherwise, so the handlers can find the row with Rows.Find.
                        PaymentDetailControl crc = new PaymentDetailControl((RemittanceFlag == 1) ? (int)drwPayment["ProcessPaymentDetailID"] : (int)drwPayment["ARID"], drwPayment["EpisodeNumber"].ToString()
                            , drwPayment["LastName"].ToString(), (DateTime)drwPayment["ServiceDate"], drwPayment["ServiceName"].ToString(), Convert.ToDecimal(drwPayment["Balance"])
                            , Convert.ToDecimal(drwPayment["Amount"]), (int)drwPayment["FullFlag"], (int)drwPayment["NoteFlag"], BatchMode, RemittanceFlag);
                        panel1.Controls.Add(crc);
                        crc.Location = new System.Drawing.Point(0, i * crc.Height);
                        crc.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                        crc.Width = panel1.Width;
                        crc.OnEditDetails += new PaymentDetailControl.EditDetailsEventHandler(EditDetails);
                        crc.OnUpdateDetail += new PaymentDetailControl.UpdateDetailEventHandler(UpdateDetail);
                        crc.OnDetailClick += new PaymentDetailControl.DetailSummaryEventHandler(crc_OnDetailClick);
                    }
                }
                
            }
            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(Controls, "Process Payment Detail Standard");
            // Layout was suspended while the controls were added; resuming and performing it once
            // places them all.
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            Cursor.Current = Cursors.Default;
           
        }

        /// <summary>
        /// Opens the billing details dialog for the resident behind the clicked row. The key in
        /// DetailArgs.ARID is a SummaryID in summary mode and a detail key otherwise, matching the
        /// primary keys set in Initialize. The whole dataset is handed to the dialog along with the
        /// resident id and last name, and the dialog is shown modally over the parent form.
        /// </summary>
        private void crc_OnDetailClick(object PaymentDetailControl, EditDetailsEventArgs DetailArgs)
        {
            
            int intResidentID=0;
            string strLastName="";
            if (SummaryMode!=1)
            {
                DataRow myRow = dsPayments.Tables["PaymentDetail"].Rows.Find(DetailArgs.ARID);    
                intResidentID=(int)myRow["ResidentID"];
                strLastName=myRow["LastName"].ToString();
            }
            else
            {
                DataRow myRow = dsPayments.Tables["PaymentSummary"].Rows.Find(DetailArgs.ARID);    
                intResidentID=(int)myRow["ResidentID"];
                strLastName=myRow["LastName"].ToString();
            }
            frmBillingDetails PaymentDetailPost=new frmBillingDetails();
            PaymentDetailPost.Initialize(intResidentID, strLastName, dsPayments);
            PaymentDetailPost.StartPosition=FormStartPosition.CenterParent;
            PaymentDetailPost.ShowDialog(this.ParentForm);
            
        }
        /// <summary>
        /// Loads the batch and prepares the panel. The steps run in a fixed order: access check,
        /// load, header fields, optional full-payment default, grouping, primary keys, page count,
        /// then enabling, header and first page.
        /// </summary>
        public void Initialize(int ProcessPaymentLogID, PanelPaymentBatch ParentPanel)
        {
            this.ProcessPaymentLogID = ProcessPaymentLogID;
            this.ParentPanel = ParentPanel;
            // When CheckAccess returns a level above READ_WRITE the panel is hidden and nothing is
            // loaded, leaving dsPayments null.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Process Payment Detail Standard", "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
                this.Visible = false;
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            
            // Retitles the container that holds the parent panel.
            ParentPanel.Parent.Text = "Payment Processing Detail";
            Server.Billing myBilling=new Velreto.Server.Billing();
            myBilling.Timeout = 300000; 
            // A fresh key is generated from the security context for each server call.
            this.dsPayments = myBilling.GetPaymentDetail(ProcessPaymentLogID,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // The first PaymentLog row carries the batch header fields.
            DataRow drwBatch=this.dsPayments.Tables["PaymentLog"].Rows[0];
            this.BatchDate = (DateTime)drwBatch["LogDate"];
            this.PayorName = drwBatch["PayorName"].ToString();
            this.TransType = drwBatch["TransType"].ToString();
            this.RemittanceFlag = (int)drwBatch["RemittanceFlag"];
            this.ManualItems = (int)drwBatch["ItemCount"];
            this.ManualAmount = Convert.ToDecimal(drwBatch["TotalAmount"]);
            // Reset here; BuildSummaryData sets the real values from the rows.
            this.AutoItems = 0;
            this.AutoAmount = 0;
            this.SummaryMode = (int)drwBatch["SummaryMode"];
            this.BatchMode = (int)drwBatch["xPaymentInterfaceID"];
            DisplayPage = 1;
            // For interface type 1, when no detail row has a saved ProcessPaymentDetailID, every
            // row defaults to full payment with Amount equal to Balance. As soon as one saved row
            // exists, the amounts are left as loaded. The default runs before BuildSummaryData so
            // the grouping and the automatic totals see it.
            if (BatchMode == 1)
            {
                bool blnNone = false;
                foreach (DataRow drwDetail in this.dsPayments.Tables["PaymentDetail"].Rows)
                {
                    if ((int)drwDetail["ProcessPaymentDetailID"] > 0)
                    {
                        blnNone = true;
                    }
                }
                if (!blnNone)
                {
                    foreach (DataRow drwDetail in dsPayments.Tables["PaymentDetail"].Rows)
                    {
                        drwDetail["FullFlag"] = 1;
                        drwDetail["Amount"] = Convert.ToDecimal(drwDetail["Balance"]);
                    }
                }
            }
            // Must follow the default above and precede the key setup, since PaymentSummary does
            // not exist before this call.
            BuildSummaryData();
            if(RemittanceFlag==0)
            {
                // These keys make Rows.Find work in the event handlers; each key column must hold
                // unique non-null values.
                dsPayments.Tables["PaymentDetail"].PrimaryKey=new DataColumn[]{dsPayments.Tables["PaymentDetail"].Columns["ARID"]};
                dsPayments.Tables["PaymentSummary"].PrimaryKey=new DataColumn[]{dsPayments.Tables["PaymentSummary"].Columns["SummaryID"]};
            }
            else
            {
                // In remittance batches detail rows are keyed by ProcessPaymentDetailID, and
                // PaymentSummary is keyed by SummaryID as in the other case.
                dsPayments.Tables["PaymentDetail"].PrimaryKey = new DataColumn[] { dsPayments.Tables["PaymentDetail"].Columns["ProcessPaymentDetailID"] };
                dsPayments.Tables["PaymentSummary"].PrimaryKey = new DataColumn[] { dsPayments.Tables["PaymentSummary"].Columns["SummaryID"] };
            }

            
            if (SummaryMode != 1)
            {
                // Integer division rounded up: 37 rows give 37 / 18 = 2 plus 1 for the remainder,
                // so 3 pages. An empty table gives 0 pages.
                NumPages = dsPayments.Tables["PaymentDetail"].Rows.Count / RecordsPerPage;
                if (dsPayments.Tables["PaymentDetail"].Rows.Count % RecordsPerPage > 0)
                {
                    NumPages++;
                }
            }
            else
            {
                NumPages=dsPayments.Tables["PaymentSummary"].Rows.Count/RecordsPerPage;
                if(dsPayments.Tables["PaymentSummary"].Rows.Count%RecordsPerPage>0)
                {
                    NumPages++;
                }
            }
            if (NumPages <= 1)
            {
                vScrollBar1.Enabled = false;
            }
            else
            {
                // With Minimum 1 and LargeChange 1 the highest value the user can reach is
                // Maximum, so the last page can be scrolled to.
                vScrollBar1.Maximum = NumPages;
            }
            if (NumPages < DisplayPage && DisplayPage>1)
            {
                DisplayPage = NumPages;
            }
            // DisableUI runs after NumPages is known because it only enables the scroll bar for
            // more than one page.
            DisableUI();
            UpdateFIB();
            DrawPage();
            
            Cursor.Current = Cursors.Default;
            this.Visible = true;
        
            return;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer component container before the base control is disposed.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblDiffAmount = new System.Windows.Forms.Label();
            this.lblDiffItems = new System.Windows.Forms.Label();
            this.lblAutoAmount = new System.Windows.Forms.Label();
            this.lblAutoItems = new System.Windows.Forms.Label();
            this.lblManualAmount = new System.Windows.Forms.Label();
            this.lblManualItems = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblPayor = new System.Windows.Forms.Label();
            this.lblBatchDate = new System.Windows.Forms.Label();
            this.lblBatchNum = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel2 = new Velreto.Client.Common.VelretoButton();
            this.btnNext = new Velreto.Client.Common.VelretoButton();
            this.btnBack = new Velreto.Client.Common.VelretoButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtSkip = new System.Windows.Forms.TextBox();
            this.btnSkip = new Velreto.Client.Common.VelretoButton();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lblPage = new System.Windows.Forms.Label();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lblDiffAmount);
            this.groupBox1.Controls.Add(this.lblDiffItems);
            this.groupBox1.Controls.Add(this.lblAutoAmount);
            this.groupBox1.Controls.Add(this.lblAutoItems);
            this.groupBox1.Controls.Add(this.lblManualAmount);
            this.groupBox1.Controls.Add(this.lblManualItems);
            this.groupBox1.Controls.Add(this.lblType);
            this.groupBox1.Controls.Add(this.lblPayor);
            this.groupBox1.Controls.Add(this.lblBatchDate);
            this.groupBox1.Controls.Add(this.lblBatchNum);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(784, 80);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblDiffAmount
            // 
            this.lblDiffAmount.AccessibleName = "Difference Total Amount";
            this.lblDiffAmount.Location = new System.Drawing.Point(544, 56);
            this.lblDiffAmount.Name = "lblDiffAmount";
            this.lblDiffAmount.Size = new System.Drawing.Size(96, 16);
            this.lblDiffAmount.TabIndex = 28;
            // 
            // lblDiffItems
            // 
            this.lblDiffItems.AccessibleName = "Difference Number of Items";
            this.lblDiffItems.Location = new System.Drawing.Point(544, 40);
            this.lblDiffItems.Name = "lblDiffItems";
            this.lblDiffItems.Size = new System.Drawing.Size(96, 16);
            this.lblDiffItems.TabIndex = 27;
            // 
            // lblAutoAmount
            // 
            this.lblAutoAmount.AccessibleName = "Automatic Total Amount";
            this.lblAutoAmount.Location = new System.Drawing.Point(360, 56);
            this.lblAutoAmount.Name = "lblAutoAmount";
            this.lblAutoAmount.Size = new System.Drawing.Size(88, 16);
            this.lblAutoAmount.TabIndex = 26;
            // 
            // lblAutoItems
            // 
            this.lblAutoItems.AccessibleName = "Automatic Number of Items";
            this.lblAutoItems.Location = new System.Drawing.Point(360, 40);
            this.lblAutoItems.Name = "lblAutoItems";
            this.lblAutoItems.Size = new System.Drawing.Size(88, 16);
            this.lblAutoItems.TabIndex = 25;
            // 
            // lblManualAmount
            // 
            this.lblManualAmount.AccessibleName = "Manual Total Amount";
            this.lblManualAmount.Location = new System.Drawing.Point(192, 56);
            this.lblManualAmount.Name = "lblManualAmount";
            this.lblManualAmount.Size = new System.Drawing.Size(72, 16);
            this.lblManualAmount.TabIndex = 24;
            // 
            // lblManualItems
            // 
            this.lblManualItems.AccessibleName = "Manual Number of Items";
            this.lblManualItems.Location = new System.Drawing.Point(192, 40);
            this.lblManualItems.Name = "lblManualItems";
            this.lblManualItems.Size = new System.Drawing.Size(72, 16);
            this.lblManualItems.TabIndex = 23;
            // 
            // lblType
            // 
            this.lblType.AccessibleName = "Type";
            this.lblType.Location = new System.Drawing.Point(664, 8);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(104, 16);
            this.lblType.TabIndex = 22;
            // 
            // lblPayor
            // 
            this.lblPayor.AccessibleName = "Payor";
            this.lblPayor.Location = new System.Drawing.Point(312, 8);
            this.lblPayor.Name = "lblPayor";
            this.lblPayor.Size = new System.Drawing.Size(296, 16);
            this.lblPayor.TabIndex = 21;
            // 
            // lblBatchDate
            // 
            this.lblBatchDate.AccessibleName = "Batch Date";
            this.lblBatchDate.Location = new System.Drawing.Point(192, 8);
            this.lblBatchDate.Name = "lblBatchDate";
            this.lblBatchDate.Size = new System.Drawing.Size(64, 16);
            this.lblBatchDate.TabIndex = 20;
            // 
            // lblBatchNum
            // 
            this.lblBatchNum.AccessibleName = "Batch #";
            this.lblBatchNum.Location = new System.Drawing.Point(56, 8);
            this.lblBatchNum.Name = "lblBatchNum";
            this.lblBatchNum.Size = new System.Drawing.Size(72, 16);
            this.lblBatchNum.TabIndex = 19;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(544, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 16);
            this.label9.TabIndex = 12;
            this.label9.Text = "Difference";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(360, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 16);
            this.label8.TabIndex = 11;
            this.label8.Text = "Automatic";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 16);
            this.label7.TabIndex = 10;
            this.label7.Text = "Total Amount:";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(192, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 16);
            this.label6.TabIndex = 9;
            this.label6.Text = "Manual";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "Number of Items:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(624, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "Type:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(264, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Payor:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(128, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Batch Date:";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Batch #:";
            // 
            // btnCancel2
            // 
            this.btnCancel2.AccessibleName = "Cancel Button";
            this.btnCancel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel2.Icon = "cancel_24";
            this.btnCancel2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel2.Location = new System.Drawing.Point(712, 565);
            this.btnCancel2.Name = "btnCancel2";
            this.btnCancel2.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel2.ReadOnlyDisabled = false;
            this.btnCancel2.Size = new System.Drawing.Size(80, 32);
            this.btnCancel2.TabIndex = 5;
            this.btnCancel2.Text = "Cancel";
            this.btnCancel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel2.UseVisualStyleBackColor = false;
            this.btnCancel2.Click += new System.EventHandler(this.btnCancel2_Click);
            // 
            // btnNext
            // 
            this.btnNext.AccessibleName = "Next Button";
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Icon = "arrow_fwd_vista_24";
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(626, 565);
            this.btnNext.Name = "btnNext";
            this.btnNext.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnNext.ReadOnlyDisabled = false;
            this.btnNext.Size = new System.Drawing.Size(80, 32);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "Next";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnBack
            // 
            this.btnBack.AccessibleName = "Back Button";
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Icon = "arrow_back_vista_24";
            this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack.Location = new System.Drawing.Point(540, 565);
            this.btnBack.Name = "btnBack";
            this.btnBack.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnBack.ReadOnlyDisabled = false;
            this.btnBack.Size = new System.Drawing.Size(80, 32);
            this.btnBack.TabIndex = 3;
            this.btnBack.Text = "Back";
            this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(8, 96);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(768, 465);
            this.panel1.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(8, 80);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 16);
            this.label15.TabIndex = 6;
            this.label15.Text = "Episode";
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(108, 80);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(64, 16);
            this.label16.TabIndex = 7;
            this.label16.Text = "Name";
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(238, 80);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(40, 16);
            this.label17.TabIndex = 8;
            this.label17.Text = "Date";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(373, 80);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(48, 16);
            this.label18.TabIndex = 0;
            this.label18.Text = "Service";
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(530, 80);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(48, 16);
            this.label19.TabIndex = 0;
            this.label19.Text = "Balance";
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(583, 80);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(48, 16);
            this.label20.TabIndex = 0;
            this.label20.Text = "Amount";
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(678, 80);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(24, 16);
            this.label21.TabIndex = 0;
            this.label21.Text = "Full";
            // 
            // txtSkip
            // 
            this.txtSkip.AccessibleName = "Skip To";
            this.txtSkip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSkip.Location = new System.Drawing.Point(250, 572);
            this.txtSkip.Name = "txtSkip";
            this.txtSkip.Size = new System.Drawing.Size(136, 20);
            this.txtSkip.TabIndex = 1;
            this.txtSkip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSkip_KeyPress);
            // 
            // btnSkip
            // 
            this.btnSkip.AccessibleName = "Skip To";
            this.btnSkip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSkip.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSkip.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSkip.Icon = "go_24";
            this.btnSkip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSkip.Location = new System.Drawing.Point(396, 565);
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Padding = new System.Windows.Forms.Padding(0, 0, 21, 0);
            this.btnSkip.ReadOnlyDisabled = false;
            this.btnSkip.Size = new System.Drawing.Size(80, 32);
            this.btnSkip.TabIndex = 2;
            this.btnSkip.Text = "GO";
            this.btnSkip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSkip.UseVisualStyleBackColor = false;
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // label22
            // 
            this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(161, 575);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(83, 13);
            this.label22.TabIndex = 11;
            this.label22.Text = "Skip to resident:";
            // 
            // label23
            // 
            this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(5, 575);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(75, 13);
            this.label23.TabIndex = 12;
            this.label23.Text = "Page Number:";
            // 
            // lblPage
            // 
            this.lblPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPage.AutoSize = true;
            this.lblPage.Location = new System.Drawing.Point(85, 575);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(13, 13);
            this.lblPage.TabIndex = 13;
            this.lblPage.Text = "1";
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar1.LargeChange = 1;
            this.vScrollBar1.Location = new System.Drawing.Point(776, 96);
            this.vScrollBar1.Minimum = 1;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 465);
            this.vScrollBar1.TabIndex = 14;
            this.vScrollBar1.Value = 1;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // PanelPaymentDetailStandard
            // 
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.btnSkip);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtSkip);
            this.Name = "PanelPaymentDetailStandard";
            this.Size = new System.Drawing.Size(800, 600);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        /// <summary>
        /// After confirmation, returns to the parent panel without saving: the first entry of the
        /// shared PanelList cache is hidden and removed, the parent is added and re-initialized
        /// from the batch key. Edits held in dsPayments are not sent.
        /// </summary>
        private void btnCancel2_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
                if (PanelList.Count > 0)
                {
                    ((Control)PanelList[0]).Visible=false;
                    PanelList.RemoveAt(0);
                }
                PanelList.Add(ParentPanel);
                ParentPanel.Initialize(ProcessPaymentLogID);
            }

        }
        /// <summary>
        /// Single path for changing the automatic totals: every edit handler passes its item and
        /// amount deltas here, and the header is refreshed at once.
        /// </summary>
        private void UpdateAmounts(int AdjustItemCount, decimal AdjustAmount)
        {
            AutoAmount += AdjustAmount;
            AutoItems += AdjustItemCount;
            UpdateFIB();
        }
        /// <summary>
        /// Applies one detail control's change to its PaymentDetail row and adjusts the automatic
        /// totals by the difference. There are three cases: full payment, a cleared amount, or a
        /// specific amount.
        /// </summary>
        private void UpdateDetail(object PaymentDetailControl, UpdateDetailEventArgs e)
        {
            int intAdjustItemCount = 0;
            decimal decAdjustAmount=0.00M;
            // e.ARID is the key DrawPage gave the control, so it matches the PaymentDetail primary
            // key in both remittance modes.
            DataRow myRow = dsPayments.Tables["PaymentDetail"].Rows.Find(e.ARID);            
            // Full payment sets Amount to Balance and counts the row. Example: balance 120.00 with
            // amount 50.00 adds 70.00 to the automatic amount, plus one item if the row was not
            // counted.
            if (e.FullFlag == 1)
            {
                decimal decBalance = Convert.ToDecimal(myRow["Balance"]);
                if ((int)myRow["IsCounted"] != 1)
                {
                    intAdjustItemCount = 1;
                }
                decAdjustAmount = decBalance - Convert.ToDecimal(myRow["Amount"]);
                myRow["FullFlag"] = 1;
                myRow["Amount"] = Convert.ToDecimal(myRow["Balance"]);
                myRow["IsCounted"] = 1;
                
            }
            else
            {
                // A zero amount clears the row and subtracts its old amount. The row stops
                // counting only when it has no pend codes, claim reference, notes or GL account,
                // so a row carrying notes stays counted at zero.
                if (e.AdjustTotal == 0.00M)
                {
                    if (myRow["PendCode1"].ToString().Length <= 0 && myRow["PendCode2"].ToString().Length <= 0 &&
                        myRow["PendCode3"].ToString().Length <= 0 && myRow["ClaimReferenceNumber"].ToString().Length <= 0 &&
                        myRow["Notes"].ToString().Length <= 0 && myRow["GLAccount"].ToString().Length <= 0 &&
                        (int)myRow["IsCounted"] == 1)
                    {
                        intAdjustItemCount = -1;
                        myRow["IsCounted"] = 0;
                    }
                    
                    decAdjustAmount = 0.00M - Convert.ToDecimal(myRow["Amount"]);
                    myRow["FullFlag"] = 0;
                    myRow["Amount"] = 0;
                }
                else
                {
                    // Any other amount replaces the old one and counts the row; changing 30.00 to
                    // 45.00 adds 15.00.
                    if ((int)myRow["IsCounted"] == 0)
                    {
                        myRow["IsCounted"] = 1;
                        intAdjustItemCount = 1;
                    }
                    decAdjustAmount = e.AdjustTotal - Convert.ToDecimal(myRow["Amount"]);
                    myRow["FullFlag"] = 0;
                    myRow["Amount"] = e.AdjustTotal;
                }
            }
            // Only the detail row is changed here; the PaymentSummary row it belongs to is left as
            // it was.
            UpdateAmounts(intAdjustItemCount, decAdjustAmount);
            return;
        }

        /// <summary>
        /// Applies a summary control's change to its group's detail rows and adjusts the automatic
        /// totals. The amount delta is measured against the group's LastAmount, and the item delta
        /// comes from IsCounted flags changing on members.
        /// </summary>
        private void UpdateSummary(object PaymentSummaryControl, UpdateSummaryEventArgs e)
        {
            int intAdjustItemCount = 0;
            decimal decAdjustAmount=0.00M;
            
            // e.SummaryID matches the PaymentSummary primary key set in Initialize.
            DataRow myRow = dsPayments.Tables["PaymentSummary"].Rows.Find(e.SummaryID);            
            
            // Full payment pays every member its balance and counts them all; the delta is the
            // group balance minus its previous amount.
            if (e.FullFlag == 1)
            {
                decAdjustAmount = Convert.ToDecimal(myRow["Balance"]) - Convert.ToDecimal(myRow["LastAmount"]);
               foreach(DataRowView drwDetail in new DataView(dsPayments.Tables["PaymentDetail"],"SummaryID="+e.SummaryID.ToString(),"",DataViewRowState.CurrentRows))
               {
                                        
                    drwDetail["Amount"] = drwDetail["Balance"];
                    drwDetail["FullFlag"] = 1;
                    if((int)drwDetail["IsCounted"]!=1)
                    {
                        drwDetail["IsCounted"] = 1;
                        intAdjustItemCount++;
                    }
                }
            }
            else
            {
                // A zero amount clears every member; members with no pend codes, claim reference,
                // notes or GL account stop counting.
                if (e.AdjustAmount == 0.00M)
                {
                    decAdjustAmount = 0.00M - Convert.ToDecimal(myRow["LastAmount"]);
                    foreach(DataRowView drwDetail in new DataView(dsPayments.Tables["PaymentDetail"],"SummaryID="+e.SummaryID.ToString(),"",DataViewRowState.CurrentRows))
                    {                      
                        drwDetail["Amount"] = 0;
                        drwDetail["FullFlag"] = 0;
                        
                        if (drwDetail["PendCode1"].ToString().Length <= 0 && drwDetail["PendCode2"].ToString().Length <= 0 &&
                            drwDetail["PendCode3"].ToString().Length <= 0 && drwDetail["ClaimReferenceNumber"].ToString().Length <= 0 &&
                            drwDetail["Notes"].ToString().Length <= 0 && drwDetail["GLAccount"].ToString().Length <= 0 &&
                            (int)drwDetail["IsCounted"] == 1)
                        {
                            intAdjustItemCount--;
                            drwDetail["IsCounted"] = 0;
                        }
                    }
                }
                else
                {
                    // A new total is spread as a delta over the members in date order. A decrease
                    // is taken from each member's amount in turn until used up; an increase fills
                    // each member up to its balance, marking it full, until used up. Example:
                    // members with balances 100.00 and 50.00 and amounts 0 going to 120.00 end at
                    // 100.00 full and 20.00 partial.
                    decAdjustAmount = e.AdjustAmount - Convert.ToDecimal(myRow["LastAmount"]);
                    decimal decTempAdjustAmount = decAdjustAmount;
                    DataView temp = new DataView(dsPayments.Tables["PaymentDetail"], "SummaryID=" + e.SummaryID.ToString(), "ServiceDate", DataViewRowState.CurrentRows);
                    foreach(DataRowView drwDetail in temp)
                    {
                        if (decTempAdjustAmount < 0)
                        {
                            // When the remaining decrease exceeds this member's amount, the member
                            // is zeroed and the rest carries to the next one; otherwise this
                            // member absorbs all of it.
                            if (-decTempAdjustAmount > Convert.ToDecimal(drwDetail["Amount"]))
                            {
                                decTempAdjustAmount += Convert.ToDecimal(drwDetail["Amount"]);
                                drwDetail["Amount"] = 0;
                                drwDetail["FullFlag"] = 0;
                            }
                            else
                            {
                                drwDetail["Amount"] = Convert.ToDecimal(drwDetail["Amount"]) + decTempAdjustAmount;
                                drwDetail["FullFlag"] = 0;
                                decTempAdjustAmount = 0;
                            }
                        }
                        else if (decTempAdjustAmount > 0)
                        {
                            // The room left on a member is Balance minus Amount; if the increase
                            // covers it, the member is paid in full and the rest carries on.
                            if (decTempAdjustAmount >= Convert.ToDecimal(drwDetail["Balance"]) - Convert.ToDecimal(drwDetail["Amount"]))
                            {
                                decTempAdjustAmount -= Convert.ToDecimal(drwDetail["Balance"]) - Convert.ToDecimal(drwDetail["Amount"]);
                                drwDetail["Amount"] = Convert.ToDecimal(drwDetail["Balance"]);
                                drwDetail["FullFlag"] = 1;
                            }
                            else
                            {
                                drwDetail["Amount"] = Convert.ToDecimal(drwDetail["Amount"]) + decTempAdjustAmount;
                                decTempAdjustAmount = 0;
                                drwDetail["FullFlag"] = 0;
                            }
                        }
                    }
                    
                    // Whatever is left after all members, of either sign, goes onto the earliest
                    // member, which is then not flagged full. Example: the same two members going
                    // to 200.00 end at 150.00 and 50.00.
                    if(decTempAdjustAmount!=0)
                    {
                        DataRowView drwDetail=temp[0];
                        drwDetail["Amount"]=Convert.ToDecimal(drwDetail["Amount"])+decTempAdjustAmount;
                        drwDetail["FullFlag"]=0;
                    }
                    // Recount after spreading: a member with zero amount and no note fields stops
                    // counting, and a member with a nonzero amount starts counting if it was not.
                    foreach(DataRowView drwDetail in temp)
                    {
                        if(Convert.ToDecimal(drwDetail["Amount"])==0
                            && drwDetail["Notes"].ToString().Length==0 
                            && drwDetail["PendCode1"].ToString().Length==0 
                            && drwDetail["PendCode2"].ToString().Length==0 
                            && drwDetail["PendCode3"].ToString().Length==0 
                            && drwDetail["ClaimReferenceNumber"].ToString().Length==0 
                            && drwDetail["GLAccount"].ToString().Length==0 
                            && (int)drwDetail["IsCounted"] == 1)
                        {
                            intAdjustItemCount--;
                            drwDetail["IsCounted"] = 0;
                        }
                        else if (Convert.ToDecimal(drwDetail["Amount"]) != 0 && (int)drwDetail["IsCounted"] == 0)
                        {
                            intAdjustItemCount++;
                            drwDetail["IsCounted"] = 1;
                        }
                    }
                    
                }
            }
            
            
            // The group stores the control's amount and flag so the next change is measured from
            // them.
            myRow["LastAmount"] = e.AdjustAmount;
            myRow["FullFlag"]=e.FullFlag;
            UpdateAmounts(intAdjustItemCount, decAdjustAmount);
        }

        /// <summary>
        /// Opens the payment detail dialog for one row's note fields and, on OK, writes them back.
        /// In summary mode the key is a SummaryID, the group row is edited and the same values are
        /// copied onto every member; otherwise one detail row is edited.
        /// </summary>
        private void EditDetails(object PaymentDetailControl, EditDetailsEventArgs EditArgs)
        {
            
            AREditID = EditArgs.ARID;
            DataRow myRow;
            if (SummaryMode == 1)
            {
                myRow = dsPayments.Tables["PaymentSummary"].Rows.Find(EditArgs.ARID);
            }
            else
            {
                myRow = dsPayments.Tables["PaymentDetail"].Rows.Find(EditArgs.ARID);
            }
            frmPaymentDetail PaymentDetailPost = new frmPaymentDetail();
            // The dialog receives the whole dataset along with the row's current values.
            PaymentDetailPost.Initialize(dsPayments, myRow["PendCode1"].ToString(), myRow["PendCode2"].ToString(), myRow["PendCode3"].ToString(), myRow["ClaimReferenceNumber"].ToString(),
                myRow["CheckNumber"].ToString() , (int)myRow["xPaymentPendStatusID"], myRow["Notes"].ToString(), (int)myRow["GLAccountID"], myRow["GLAccount"].ToString());
            PaymentDetailPost.StartPosition=FormStartPosition.CenterParent;
            PaymentDetailPost.ShowDialog(this.ParentForm);
           
            // Any other result leaves the row untouched and skips the redraw.
            if (PaymentDetailPost.DialogResult == DialogResult.OK)
            {
                
                string PendCode1=PaymentDetailPost.PendCode1;
                string PendCode2 =PaymentDetailPost.PendCode2;
                string PendCode3 =PaymentDetailPost.PendCode3;
                string ClaimReference=PaymentDetailPost.ClaimReferenceNumber;
                string Notes=PaymentDetailPost.Notes;
                string CheckNumber=PaymentDetailPost.CheckNumber;
                int xPaymentPendStatusID=PaymentDetailPost.xPaymentPendStatusID;
                string GLAccount=PaymentDetailPost.GLAccount;
                int GLAccountID=PaymentDetailPost.GLAccountID;

                myRow["PendCode1"] = PendCode1;
                myRow["PendCode2"] = PendCode2;
                myRow["PendCode3"] = PendCode3;
                myRow["ClaimReferenceNumber"] = ClaimReference;
                myRow["Notes"] = Notes;
                myRow["CheckNumber"]=CheckNumber;
                myRow["xPaymentPendStatusID"] = xPaymentPendStatusID;
                myRow["GLAccount"]=GLAccount;
                myRow["GLAccountID"]=GLAccountID;
                // The note marker is set when any text field is non-empty. CheckNumber counts
                // here, unlike in the zero-amount checks in UpdateDetail and UpdateSummary.
                int intFlag = 0;
                if (PendCode1.Length > 0 || PendCode2.Length > 0 ||
                    PendCode3.Length > 0 || ClaimReference.Length > 0 ||
                    Notes.Length > 0 || CheckNumber.Length>0 || GLAccount.Length>0)
                {
                    intFlag = 1;
                }
                myRow["NoteFlag"] = intFlag;
                if (SummaryMode == 1)
                {                    
                   int intAdjustItemCount = 0;
                   // Members are found through the SummaryID column filled by BuildSummaryData.
                   foreach(DataRowView drwDetail in new DataView(dsPayments.Tables["PaymentDetail"],"SummaryID="+EditArgs.ARID.ToString(),"",DataViewRowState.CurrentRows))
                    {                       
                        drwDetail["PendCode1"] = PendCode1;
                        drwDetail["PendCode2"] = PendCode2;
                        drwDetail["PendCode3"] = PendCode3;
                        drwDetail["ClaimReferenceNumber"] = ClaimReference;
                        drwDetail["Notes"] = Notes;
                        drwDetail["CheckNumber"]=CheckNumber;
                        drwDetail["xPaymentPendStatusID"] = xPaymentPendStatusID;
                        drwDetail["NoteFlag"] = intFlag;
                        drwDetail["GLAccount"]=GLAccount;
                        drwDetail["GLAccountID"]=GLAccountID;
                        // Resets each member's counted state from its amount and the new note
                        // marker. The automatic item total follows every change of these flags.
                        if (Convert.ToDecimal(drwDetail["Amount"]) == 0 && intFlag != 1)
                        {
                            if ((int)drwDetail["IsCounted"] == 1)
                            {
                                intAdjustItemCount--;
                            }
                            drwDetail["IsCounted"] = 0;
                        }
                        else
                        {
                            if ((int)drwDetail["IsCounted"] != 1)
                            {
                                intAdjustItemCount++;
                            }
                            drwDetail["IsCounted"] = 1;
                        }
                    }
                    // Only the item count moves; a note edit leaves the amounts alone.
                    UpdateAmounts(intAdjustItemCount, 0.00M);
                }
               
              
                // Redrawn so the controls show the new note marker. The header totals are
                // refreshed above only in summary mode.
                DrawPage();
                           
            }
        }

        /// <summary>
        /// Asks for confirmation and then calls DisableUI, which turns the controls back on; the
        /// dataset is left as it is.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                
                DisableUI();
            }
        }
        /// <summary>
        /// Sends the edited detail rows to the server and reports whether the panel may move on.
        /// Remittance batches return true at once with nothing sent. Only rows with a note marker
        /// or a nonzero amount are copied into a ProcessPaymentDetail table, so rows at zero
        /// without notes are left out of the update.
        /// </summary>
        private bool SaveChanges()
        {
            
            if (RemittanceFlag == 1)
            {
                return true;
            }

            DataSet dsUpdate= new DataSet();
            DataTable dtbPPDetail=new DataTable("ProcessPaymentDetail");
            dtbPPDetail.Columns.Add("ProcessPaymentLogID",typeof(System.Int32));
            dtbPPDetail.Columns.Add("ARID",typeof(System.Int32));
            dtbPPDetail.Columns.Add("Amount",typeof(System.Decimal));
            dtbPPDetail.Columns.Add("FullFlag",typeof(System.Int32));
            dtbPPDetail.Columns.Add("PendCode1",typeof(System.String));
            dtbPPDetail.Columns.Add("PendCode2",typeof(System.String));
            dtbPPDetail.Columns.Add("PendCode3",typeof(System.String));
            dtbPPDetail.Columns.Add("ClaimReferenceNumber",typeof(System.String));
            dtbPPDetail.Columns.Add("CheckNumber",typeof(System.String));
            dtbPPDetail.Columns.Add("Notes",typeof(System.String));
            dtbPPDetail.Columns.Add("NoteFlag",typeof(System.Int32));
            dtbPPDetail.Columns.Add("xPaymentPendStatusID",typeof(System.Int32));
            dtbPPDetail.Columns.Add("GLAccount",typeof(System.String));
            dtbPPDetail.Columns.Add("GLAccountID",typeof(System.Int32));
            dsUpdate.Tables.Add(dtbPPDetail);

            foreach (DataRow drwDetail in this.dsPayments.Tables["PaymentDetail"].Rows)
            {
                if ((int)drwDetail["NoteFlag"] == 1 || Convert.ToDecimal(drwDetail["Amount"]) != 0)
                {
                    // Each saved row carries the batch key, the ARID and every edited field;
                    // remittance batches never reach this point, so ARID is the row identity sent.
                    DataRow drwNew = dsUpdate.Tables["ProcessPaymentDetail"].NewRow();
                    drwNew["ProcessPaymentLogID"] = this.ProcessPaymentLogID;
                    drwNew["ARID"] = drwDetail["ARID"];
                    drwNew["Amount"] = drwDetail["Amount"];
                    drwNew["FullFlag"] = drwDetail["FullFlag"];
                    drwNew["PendCode1"] = drwDetail["PendCode1"];
                    drwNew["PendCode2"] = drwDetail["PendCode2"];
                    drwNew["PendCode3"] = drwDetail["PendCode3"];
                    drwNew["ClaimReferenceNumber"] = drwDetail["ClaimReferenceNumber"];
                    drwNew["CheckNumber"] = drwDetail["CheckNumber"];
                    drwNew["Notes"] = drwDetail["Notes"];
                    drwNew["NoteFlag"] = drwDetail["NoteFlag"];
                    drwNew["xPaymentPendStatusID"]=drwDetail["xPaymentPendStatusID"];
                    drwNew["GLAccount"]=drwDetail["GLAccount"];
                    drwNew["GLAccountID"]=drwDetail["GLAccountID"];
                    dsUpdate.Tables["ProcessPaymentDetail"].Rows.Add(drwNew);
                }
            }
            // First attempt without override. A result of -900 means the batch can not be updated;
            // -2 means another user holds it, and a Yes answer retries with override 1; any other
            // negative result is an error. Zero and positive results count as success.
            int intReturn = LocalUpdatePaymentDetail(dsUpdate, 0);
            if (intReturn < 0)
            {
                if (intReturn == -900)
                {
                    MessageBox.Show("This payment batch is in a state that can not be updated.");
                    return false;
                }
                else
                {
                    if (intReturn == -2)
                    {
                        // Declining leaves the batch unsaved and keeps this panel shown.
                        if (MessageBox.Show("Another User has control of this batch. Would you like to take control?", "Payment Batch", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            intReturn = LocalUpdatePaymentDetail(dsUpdate, 1);
                            if (intReturn < 0)
                            {
                                MessageBox.Show("Error updating payment batch.");
                                return false;
                            }
                        }
                        else
                        {
                            
                            return false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Error updating payment batch.");
                        return false;
                    }
                }
            }
            
            return true;
        }

        /// <summary>
        /// Sends the update in chunks of 8000 rows. The first chunk goes through
        /// UpdatePaymentDetail, and a nonzero result from it is returned at once; later chunks go
        /// through UpdatePaymentDetailAppend, and only the first call's result reaches the caller.
        /// Example: 20000 rows are sent as 0 to 7999, 8000 to 15999 and 16000 to 19999. With no
        /// rows, the loop never runs and 0 is returned without a server call.
        /// </summary>
        private int LocalUpdatePaymentDetail(DataSet dsUpdate, int OverrideUser)
        {
           
            Server.Billing myService = new Velreto.Server.Billing();
            // Clone copies the table schema without rows, giving an empty buffer for each chunk.
            DataSet tempDS = dsUpdate.Clone();
            int iterator = 8000;
            int intTemp=0;
            // After each send the outer index jumps to the start of the next chunk, the chunk
            // number times 8000.
            for (int j = 0; j < dsUpdate.Tables["ProcessPaymentDetail"].Rows.Count; j = intTemp * iterator)
            {
                for (int i = intTemp * iterator; i < (intTemp + 1) * iterator; i++)
                {
                    if (i >= dsUpdate.Tables["ProcessPaymentDetail"].Rows.Count)
                    {
                        break;
                    }
                    tempDS.Tables["ProcessPaymentDetail"].ImportRow(dsUpdate.Tables["ProcessPaymentDetail"].Rows[i]);
                }
                if (intTemp == 0)
                {
                    int intResult = myService.UpdatePaymentDetail(ProcessPaymentLogID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
                        ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, OverrideUser, tempDS,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    if (intResult != 0)
                    {
                        return intResult;
                    }

                }
                else
                {
                    myService.UpdatePaymentDetailAppend(ProcessPaymentLogID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName,
                        ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID, OverrideUser, tempDS,((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                }
                // The buffer is emptied so the next chunk starts without the rows already sent.
                tempDS.Tables["ProcessPaymentDetail"].Clear();
                intTemp++;
            }
            return 0;
        }
        /// <summary>
        /// After a successful save, moves on to the posting panel: it is docked to fill this
        /// panel's container, swapped into the shared PanelList in place of the current first
        /// entry, and initialized with the batch key, this panel and 0. A failed save keeps this
        /// panel shown.
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e)
        {
            
            if(SaveChanges())
            {
                PanelPaymentPostStandard PanelPostStandard=new PanelPaymentPostStandard();
                PanelPostStandard.Dock=DockStyle.Fill;
                this.Parent.Controls.Add(PanelPostStandard);
                ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
                if (PanelList.Count > 0)
                {
                    ((Control)PanelList[0]).Visible=false;
                    PanelList.RemoveAt(0);
                }
                PanelList.Add(PanelPostStandard);
                PanelPostStandard.Initialize(ProcessPaymentLogID, this, 0);
            }


        }

        /// <summary>
        /// Saves first, like Next; on success hides and removes the current first PanelList entry
        /// and re-initializes the parent panel with the batch key.
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            if (SaveChanges())
            {
                ArrayList PanelList = (ArrayList)Cache.GetCacheObject("PanelList");
                if (PanelList.Count > 0)
                {
                    ((Control)PanelList[0]).Visible=false;
                    PanelList.RemoveAt(0);
                }
                PanelList.Add(ParentPanel);
                ParentPanel.Initialize(ProcessPaymentLogID);
            }

        }

        /// <summary>
        /// Jumps to the page holding the first row whose last name starts with the typed text,
        /// searching the listed table in table order. The typed text becomes the pattern after a
        /// start anchor, so its characters keep their regular-expression meaning. The page is
        /// floor(index / 18) + 1, so a match at index 40 lands on page 3. No match leaves the page
        /// unchanged.
        /// </summary>
        private void btnSkip_Click(object sender, System.EventArgs e)
        {
            if (txtSkip.Text.Length > 0)
            {
                Regex reg = new Regex("^" + txtSkip.Text.ToUpper(), RegexOptions.IgnoreCase | RegexOptions.Compiled);
                DataRowCollection myColl;
                if (SummaryMode == 1)
                {
                    myColl = dsPayments.Tables["PaymentSummary"].Rows;
                }
                else
                {
                    myColl = dsPayments.Tables["PaymentDetail"].Rows;
                }
                int intPage=0;
                double intCount=0;
                foreach (DataRow drwDetail in myColl)
                {
                    if (reg.Match(drwDetail["LastName"].ToString()).Success)
                    {
                        intPage = Convert.ToInt32(Math.Floor(intCount / RecordsPerPage)) + 1;
                        break;
                    }
                    intCount++;
                }
                if(intPage>0)
                {
                    // Setting the scroll bar value raises ValueChanged, which updates the page
                    // label.
                    vScrollBar1.Value=intPage;
                    DisplayPage=intPage;
                    DrawPage();
                }
              
            }
        }

        /// <summary>
        /// Redraws only when the user finishes scrolling and the page actually changed, so dragging
        /// the thumb does not rebuild the panel at each step.
        /// </summary>
        private void vScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            
            if (e.Type == ScrollEventType.EndScroll && DisplayPage != vScrollBar1.Value)
            {
                DisplayPage = vScrollBar1.Value;
                DrawPage();
            }
        }

        /// <summary>
        /// Keeps the page label in step with the thumb while dragging, before DrawPage runs.
        /// </summary>
        private void vScrollBar1_ValueChanged(object sender, System.EventArgs e)
        {
            
            lblPage.Text = vScrollBar1.Value.ToString();
        }

        /// <summary>
        /// Pressing Enter in the skip box runs the same search as the GO button. The key is
        /// ASCII-encoded and compared with 13, the carriage return; characters outside ASCII encode
        /// to a question mark and never match. Marking the key handled keeps the TextBox from
        /// processing it, and any error is ignored.
        /// </summary>
        private void txtSkip_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                Byte[] KeyBytes = new ASCIIEncoding().GetBytes(e.KeyChar.ToString());
                if (KeyBytes[0] == 13)
                {
                    btnSkip_Click(this, new EventArgs());
                    e.Handled = true;
                }
            }
            catch
            {
            }
        }	
	}
}
