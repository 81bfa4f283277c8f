/*
 * Shows the signature history of one order (entry, first approval, renewals, and discontinue or
 * expiry) and lets a clinician with sign permission add the next missing signature. Initialize
 * loads the order's sign data from the server, fills the labels, rebuilds the renewal list,
 * decides which of the three sign buttons to show and picks the signature type. In auto-sign mode
 * it then presses the first applicable button itself. Each sign handler asks for confirmation
 * unless that is skipped, sets the signature type and calls SignOrder, which sends it to the
 * server, sets NeedUpdate and, when interactive, runs Initialize again to refresh. Initialize must
 * run before any handler, because the handlers read dsSign, sContext and EMROrderID.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.EMROrders;
using Velreto.ServerProxy;
using Velreto.Server;
using Velreto.Client.Common;


namespace Velreto.Client.EMROrders
{
	/// <summary>
	/// Summary description for frmSignatures.
	/// </summary>
	public class frmSignatures : System.Windows.Forms.Form
	{
        /// <summary>
        /// Set to 1 once a signature has been attempted, for the caller to read after the dialog
        /// closes.
        /// </summary>
        public int NeedUpdate = 0;
		/// <summary>
		/// Result of OrderSignSelect, with the tables OrderInfo, ApprovalSign, DiscontinueSign and
		/// ExpireSign. It is replaced on every Initialize. The click handlers read OrderInfo row 0
		/// from it, so they depend on the most recent load.
		/// </summary>
		private System.Data.DataSet dsSign; 
		/// <summary>
		/// Order being shown. It is kept from Initialize so SignOrder and the reload after it
		/// target the same order.
		/// </summary>
		private int EMROrderID;
		/// <summary>
		/// Stays set only until a sign attempt. The reload after signing goes through the
		/// one-argument overload and sets this back to false.
		/// </summary>
		private bool mblnAutoSignMode = false;
		private bool mblnSkipConfirmation = false;
		/// <summary>
		/// Starts at -1 until Initialize picks a type. Each click handler sets it again just before
		/// SignOrder, so the handlers do not depend on the value Initialize chose.
		/// </summary>
		private int mintSignatureType = -1;
        /// <summary>
        /// Comes from the shared cache on each Initialize. It supplies the permission, the
        /// clinician ID, the user name and a fresh key for each server call.
        /// </summary>
        private SecurityContext sContext;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblEntryDate;
        private System.Windows.Forms.Label lblEntryClinician;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblSignClinician;
        private System.Windows.Forms.Label lblSignDate;
        private VelretoButton btnSign;
        private VelretoButton btnClose;
        private Label label3;
        private Label lblRenewal;
        private Panel panel1;
        private Label lblExpireHeader;
        private Label lblExpireClinician;
        private Label lblExpireDate;
        private VelretoButton btnRenewalSign;
        private VelretoButton btnExpireSign;
	
		/// <summary>
		/// Builds the controls only. The labels keep their designer text and all three sign buttons
		/// stay visible until Initialize runs.
		/// </summary>
		public frmSignatures()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
        }

        /// <summary>
        /// Opens for viewing, with no auto-sign and with confirmation prompts.
        /// </summary>
        public void Initialize(int EMROrderID)
        {
            Initialize(EMROrderID, false, false);
        }

        /// <summary>
        /// pSignOrder turns on auto-sign mode, and pSkipConfirmation suppresses the Yes/No prompts.
        /// </summary>
        public void Initialize(int EMROrderID, bool pSignOrder, bool pSkipConfirmation)
        {
            // The cursor is set back to default near the end of Initialize, before auto-sign runs,
            // so any prompt appears with the normal cursor.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            this.EMROrderID = EMROrderID;
            this.mblnAutoSignMode = pSignOrder;
            this.mblnSkipConfirmation = pSkipConfirmation;
            this.sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // Only OrderPermission 1 lets this user sign. The sign buttons and auto-sign depend on
            // it.
            bool blnCanSignOrder = (sContext.OrderPermission == 1);
            // Every label is blanked first. On a reload after signing, a branch that leaves a
            // label untouched then shows nothing instead of the text from the previous load.
            lblEntryClinician.Text = "";
            lblEntryDate.Text = "";
            lblSignClinician.Text = "";
            lblSignDate.Text = "";
            lblRenewal.Text = "";
            lblExpireHeader.Text = "";
            lblExpireDate.Text = "";
            lblExpireClinician.Text = "";
            // These three flags decide the button visibility, the signature type and the auto-sign
            // choice further down. Each is set only when the user has sign permission.
            bool blnShowSignButton = false;
            bool blnShowRenewalSignButton = false;
            bool blnShowExpireSignButton = false;
            // Only the interactive dialog clears the old renewal rows.
            if (!this.mblnAutoSignMode)
            {
                // Layout is suspended so the panel does not relayout once for every control
                // removed.
                this.panel1.SuspendLayout();
                // Walk backwards so removing a control never shifts the ones still to visit.
                // Remove does not dispose, so each renewal row is disposed here, because every
                // Initialize after a signature rebuilds the list.
                for (int i = this.panel1.Controls.Count; i > 0; i--)
                {
                    try
                    {
                        // The try/catch around each removal lets the loop carry on when a single
                        // control fails.
                        Control ctrl = this.panel1.Controls[i - 1];
                        this.panel1.Controls.Remove(ctrl);
                        ctrl.Dispose();
                    }
                    catch { }
                }
                // Clear removes anything the loop did not manage to remove. When every removal
                // succeeded, the panel is already empty here.
                this.panel1.Controls.Clear();
                this.panel1.ResumeLayout(false);
                this.panel1.PerformLayout();
            }
            Velreto.Server.EMROrder oEO = new Velreto.Server.EMROrder();
            // Each server call gets its own GenerateKey value. The same pattern is used in
            // SignOrder.
            this.dsSign = oEO.OrderSignSelect(EMROrderID, sContext.GenerateKey());
            

            // OrderSignSelect must return at least one OrderInfo row. Otherwise Rows[0] throws.
            DataRow OrderInfoRow = this.dsSign.Tables["OrderInfo"].Rows[0];
            // The entry section always comes from OrderInfo, whatever the order's state.
            this.lblEntryDate.Text = Velreto.Client.Common.Format.VelretoDateTimeFormat(OrderInfoRow["EntryDate"]);
            this.lblEntryClinician.Text = OrderInfoRow["EntryClinician"].ToString();
            // ROWNUM 1 is the first approval signature. Rows above 1 are renewals, listed below
            // newest first.
            DataRow[] foundRows = this.dsSign.Tables["ApprovalSign"].Select("ROWNUM = 1");
            // The cast requires Status to be a non-null integer column. Its sign decides between
            // the discontinue section and the expiry or renewal logic below.
            int intStatus = (int)OrderInfoRow["Status"];

            if (foundRows.Length != 0)
            {
                // The first approval row gives the clinician and date shown under the physician
                // signature heading.
                this.lblSignClinician.Text = foundRows[0]["Clinician"].ToString();
                this.lblSignDate.Text = Velreto.Client.Common.Format.VelretoDateTimeFormat(foundRows[0]["SignatureDate"]);
                if (!this.mblnAutoSignMode)
                {
                    this.panel1.SuspendLayout();
                    // Only the current rows with ROWNUM above 1 are kept, sorted by SignatureDate
                    // from newest to oldest. With no renewals, the view is empty and the panel
                    // stays blank.
                    DataView dataview = new DataView(this.dsSign.Tables["ApprovalSign"], "ROWNUM > 1", "SignatureDate DESC", DataViewRowState.CurrentRows);
                    int i = 0;
                    foreach (DataRowView row in dataview)
                    {
                        CtrlOrderRenewSignature item = new CtrlOrderRenewSignature();
                        // Each renewal row shows one formatted signature date and the signing
                        // clinician's name.
                        item.Initialize(Format.VelretoDateTimeFormat(row["SignatureDate"]), row["Clinician"].ToString());
                        this.panel1.Controls.Add(item);

                        // Rows are stacked by hand at multiples of the row height, e.g. the third
                        // row goes at 2 * Height. The panel scrolls once they pass its height.
                        item.Location = new System.Drawing.Point(0, i * item.Height);
                        i++;
                    }
                    this.panel1.ResumeLayout(false);
                    this.panel1.PerformLayout();
                }

                // A negative status is a discontinued order. Its renewal text is left empty.
                if (intStatus >= 0)
                {
                    // Active means no EndDate, or an EndDate still in the future. At the exact
                    // current moment it counts as neither active nor expired.
                    if (OrderInfoRow["EndDate"] == DBNull.Value || DateTime.Parse(OrderInfoRow["EndDate"].ToString()).CompareTo(DateTime.Now) > 0)
                    {
                        // When the current clinician is the one required, no text is shown, but
                        // the button still appears if they may sign.
                        if ((int)OrderInfoRow["RequireSignature"] == 1)
                        {
                            // need renewal signature
                            if (sContext.ClinicianID != (int)OrderInfoRow["ClinicianID"])
                                lblRenewal.Text = "Renewal Signature currently required by " + OrderInfoRow["Clinician"].ToString();
                            blnShowRenewalSignButton = blnCanSignOrder;
                        }
                        else
                        {
                            if ((int)OrderInfoRow["ExcludeRenewal"] == 1)
                            {
                                lblRenewal.Text = "This order does not require a renewal.";
                            }
                            else
                            {
                                lblRenewal.Text = "Next Renewal is able to be signed as early as ";
                                // Any exception while formatting RenewDate falls back to
                                // "(unknown)".
                                try
                                {
                                    lblRenewal.Text += Format.VelretoDateTimeFormat(OrderInfoRow["RenewDate"]) + ".";
                                }
                                catch
                                {
                                    lblRenewal.Text += " (unknown).";
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // No approval signature yet, so the first signature is required. The renewal and
                // expiry texts stay empty here.
                if (sContext.ClinicianID != (int)OrderInfoRow["ClinicianID"])
                    lblSignDate.Text = "Need Signature from " + OrderInfoRow["Clinician"].ToString() + ".";
                // The first-signature button replaces the renewal flow. Until an approval exists,
                // the renewal button can never be shown.
                blnShowSignButton = blnCanSignOrder;
            }

            // Discontinued orders show the discontinue section whether or not a first approval
            // exists.
            if (intStatus < 0)
            {
                this.lblExpireHeader.Text = "Discontinue Signature:";
                // An existing discontinue signature is shown from the first row of
                // DiscontinueSign, and no sign button is offered.
                if (dsSign.Tables["DiscontinueSign"].Rows.Count > 0)
                {
                    lblExpireDate.Text = Velreto.Client.Common.Format.VelretoDateTimeFormat(dsSign.Tables["DiscontinueSign"].Rows[0]["SignatureDate"]);
                    lblExpireClinician.Text = dsSign.Tables["DiscontinueSign"].Rows[0]["Clinician"].ToString();
                }
                else if ((int)OrderInfoRow["RequireSignature"] == 1)
                {
                    // need signature
                    if (sContext.ClinicianID != (int)OrderInfoRow["DiscontinueClinicianID"])
                        this.lblExpireDate.Text = "Signature required by " + OrderInfoRow["DiscontinueClinician"].ToString();
                    // The clinician check only controls the text. Any user with permission gets
                    // the button, including the required clinician.
                    blnShowExpireSignButton = blnCanSignOrder;
                }
            }
            else
            {
                // Expired only when EndDate is strictly in the past. Negative status is handled
                // above as discontinued.
                if (OrderInfoRow["EndDate"] != DBNull.Value && DateTime.Parse(OrderInfoRow["EndDate"].ToString()).CompareTo(DateTime.Now) < 0)
                {
                    // order expired
                    this.lblExpireHeader.Text = "Expiration Signature:";
                    // An existing expiry signature is shown from the first row of ExpireSign, and
                    // no button is offered.
                    if (dsSign.Tables["ExpireSign"].Rows.Count > 0)
                    {
                        lblExpireDate.Text = Velreto.Client.Common.Format.VelretoDateTimeFormat(dsSign.Tables["ExpireSign"].Rows[0]["SignatureDate"]);
                        lblExpireClinician.Text = dsSign.Tables["ExpireSign"].Rows[0]["Clinician"].ToString();
                    }
                    else
                    {
                        if ((int)OrderInfoRow["RequireSignature"] == 1)
                        {
                            // need signature
                            this.lblExpireDate.Text = "Signature required";
                            blnShowExpireSignButton = blnCanSignOrder;
                        }
                    }
                }
                else
                {
                    // With no discontinue or expiry section to show, the renewal panel is
                    // stretched to end 10 pixels above Close.
                    panel1.Height = (this.btnClose.Top - 10) - panel1.Top;
                }
            }

            // The buttons are shown only as the flags decide, so a reload after signing hides the
            // button that was just used.
            this.btnSign.Visible = blnShowSignButton;
            this.btnRenewalSign.Visible = blnShowRenewalSignButton;
            this.btnExpireSign.Visible = blnShowExpireSignButton;
            // Signature type passed to OrderSign: 0 for the first or a renewal signature, 1 for
            // discontinuation, 2 for expiry. It stays -1 when no button is shown. The first two
            // take priority, in the same order the auto-sign branch below uses.
            if (blnShowSignButton || blnShowRenewalSignButton)
                this.mintSignatureType = 0;
            else if (blnShowExpireSignButton)
            {
                // Same status as intStatus. A negative value picks discontinuation over expiry.
                if ((int)(dsSign.Tables["OrderInfo"].Rows[0]["Status"]) < 0)
                    this.mintSignatureType = 1;
                else
                    this.mintSignatureType = 2;
            }
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            // In auto-sign mode the renewal panel is never built. The first visible sign button is
            // pressed for the user, and with skip confirmation no dialog appears.
            if (this.mblnAutoSignMode)
            {
                // The order here, first signature, then renewal, then expiry or discontinue,
                // matches the order used to choose mintSignatureType above.
                if (blnShowSignButton)
                    this.btnSign_Click(this.btnSign, new EventArgs());
                else if (blnShowRenewalSignButton)
                    this.btnRenewalSign_Click(this.btnRenewalSign, new EventArgs());
                else if (blnShowExpireSignButton)
                    this.btnExpireSign_Click(this.btnExpireSign, new EventArgs());
                else if (!blnCanSignOrder)
                    MessageBox.Show("You do not have permission to sign orders.");
                else
                    MessageBox.Show("No new signatures are required for order '" + OrderInfoRow["Description"].ToString() + "'.");
            }
        }

        /// <summary>
        /// Runs from the Sign button or from auto-sign. Type 0 is used for the first approval
        /// signature.
        /// </summary>
        private void btnSign_Click(object sender, EventArgs e)
        {
            // The description is taken from the data set loaded by the last Initialize.
            string strDescription = this.dsSign.Tables["OrderInfo"].Rows[0]["Description"].ToString();

            // When skip confirmation is set, the message box is never shown.
            if (this.mblnSkipConfirmation || MessageBox.Show("You are about to sign the order: '" + strDescription + "'. Continue and digitally affix your signature to the order?", "Sign Order", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                this.mintSignatureType = 0;
                this.SignOrder();
            }
        }
        /// <summary>
        /// Renewal signatures use the same type 0 as the first signature, so the server receives no
        /// separate value for a renewal.
        /// </summary>
        private void btnRenewalSign_Click(object sender, EventArgs e)
        {
            string strDescription = this.dsSign.Tables["OrderInfo"].Rows[0]["Description"].ToString();

            if (this.mblnSkipConfirmation || MessageBox.Show("You are about to sign for renewal of the order: '" + strDescription + "'. Continue and digitally affix your signature to the order renewal?", "Sign Order: Renewal", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                this.mintSignatureType = 0;
                this.SignOrder();
            }
        }
        /// <summary>
        /// One button covers both discontinue and expiry. The status sign chooses the wording and
        /// the type.
        /// </summary>
        private void btnExpireSign_Click(object sender, EventArgs e)
        {
            string strDescription = this.dsSign.Tables["OrderInfo"].Rows[0]["Description"].ToString();
            string strTitle = "Sign Order: Expiration";
            string strType = "expired";
            // A negative status means discontinued, the same test Initialize uses.
            if ((int)(dsSign.Tables["OrderInfo"].Rows[0]["Status"]) < 0)
            {
                strTitle = "Sign Order: Discontinue";
                strType = "discontinued";
            }
            if (this.mblnSkipConfirmation || MessageBox.Show("You are about to sign the " + strType + " order: '" + strDescription + "'. Continue and digitally affix your signature to the order discontinuation?", strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // Type 1 is discontinuation and type 2 is expiry, decided from the same status
                // test as the wording above.
                this.mintSignatureType = ((int)(dsSign.Tables["OrderInfo"].Rows[0]["Status"]) < 0) ? 1 : 2;
                this.SignOrder();
            }
        }
        /// <summary>
        /// Sends the signature type chosen by the calling handler, together with the current
        /// clinician, the user name and a new key.
        /// </summary>
        private void SignOrder()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // A new server object is created for each call, as in Initialize.
            Velreto.Server.EMROrder oEO = new Velreto.Server.EMROrder();
            // A negative return from OrderSign means the signature failed.
            if (oEO.OrderSign(EMROrderID, sContext.ClinicianID, sContext.UserName, mintSignatureType, sContext.GenerateKey()) < 0)
            {
                // On failure only an error box is shown. The code still goes on to set NeedUpdate
                // and reload.
                MessageBox.Show("Error Signing order", "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            // Set after every attempt, even when OrderSign returned a negative result.
            this.NeedUpdate = 1;
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            // Reloading goes through the one-argument overload, so auto-sign and skip-confirmation
            // are both off from here on.
            if (!this.mblnAutoSignMode)
                this.Initialize(EMROrderID);
        }

        /// <summary>
        /// Closing does not change NeedUpdate. It keeps whatever the last sign attempt set.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components are disposed here. The renewal rows are child controls
            // of panel1 and are disposed with the form by base.Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSignatures));
            this.label1 = new System.Windows.Forms.Label();
            this.lblEntryDate = new System.Windows.Forms.Label();
            this.lblEntryClinician = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblSignClinician = new System.Windows.Forms.Label();
            this.lblSignDate = new System.Windows.Forms.Label();
            this.btnSign = new Velreto.Client.Common.VelretoButton();
            this.btnClose = new Velreto.Client.Common.VelretoButton();
            this.label3 = new System.Windows.Forms.Label();
            this.lblRenewal = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblExpireHeader = new System.Windows.Forms.Label();
            this.lblExpireClinician = new System.Windows.Forms.Label();
            this.lblExpireDate = new System.Windows.Forms.Label();
            this.btnRenewalSign = new Velreto.Client.Common.VelretoButton();
            this.btnExpireSign = new Velreto.Client.Common.VelretoButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Signature:";
            // 
            // lblEntryDate
            // 
            this.lblEntryDate.AutoSize = true;
            this.lblEntryDate.Location = new System.Drawing.Point(158, 20);
            this.lblEntryDate.Name = "lblEntryDate";
            this.lblEntryDate.Size = new System.Drawing.Size(0, 13);
            this.lblEntryDate.TabIndex = 1;
            // 
            // lblEntryClinician
            // 
            this.lblEntryClinician.AutoSize = true;
            this.lblEntryClinician.Location = new System.Drawing.Point(158, 42);
            this.lblEntryClinician.Name = "lblEntryClinician";
            this.lblEntryClinician.Size = new System.Drawing.Size(0, 13);
            this.lblEntryClinician.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Physician Signature:";
            // 
            // lblSignClinician
            // 
            this.lblSignClinician.AutoSize = true;
            this.lblSignClinician.Location = new System.Drawing.Point(158, 98);
            this.lblSignClinician.Name = "lblSignClinician";
            this.lblSignClinician.Size = new System.Drawing.Size(0, 13);
            this.lblSignClinician.TabIndex = 5;
            // 
            // lblSignDate
            // 
            this.lblSignDate.AutoSize = true;
            this.lblSignDate.Location = new System.Drawing.Point(158, 76);
            this.lblSignDate.Name = "lblSignDate";
            this.lblSignDate.Size = new System.Drawing.Size(0, 13);
            this.lblSignDate.TabIndex = 4;
            // 
            // btnSign
            // 
            this.btnSign.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSign.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSign.Icon = "edit_16";
            this.btnSign.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSign.Location = new System.Drawing.Point(15, 98);
            this.btnSign.Name = "btnSign";
            this.btnSign.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnSign.ReadOnlyDisabled = false;
            this.btnSign.Size = new System.Drawing.Size(75, 26);
            this.btnSign.TabIndex = 6;
            this.btnSign.Text = "Sign";
            this.btnSign.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSign.UseVisualStyleBackColor = false;
            this.btnSign.Click += new System.EventHandler(this.btnSign_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Icon = "exit_24";
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(452, 352);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnClose.ReadOnlyDisabled = false;
            this.btnClose.Size = new System.Drawing.Size(80, 32);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(12, 136);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Renewals:";
            // 
            // lblRenewal
            // 
            this.lblRenewal.AutoSize = true;
            this.lblRenewal.Location = new System.Drawing.Point(12, 155);
            this.lblRenewal.Name = "lblRenewal";
            this.lblRenewal.Size = new System.Drawing.Size(0, 13);
            this.lblRenewal.TabIndex = 9;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Location = new System.Drawing.Point(161, 174);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(217, 112);
            this.panel1.TabIndex = 10;
            // 
            // lblExpireHeader
            // 
            this.lblExpireHeader.AutoSize = true;
            this.lblExpireHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpireHeader.Location = new System.Drawing.Point(12, 298);
            this.lblExpireHeader.Name = "lblExpireHeader";
            this.lblExpireHeader.Size = new System.Drawing.Size(85, 13);
            this.lblExpireHeader.TabIndex = 11;
            this.lblExpireHeader.Text = "Discontinued:";
            // 
            // lblExpireClinician
            // 
            this.lblExpireClinician.AutoSize = true;
            this.lblExpireClinician.Location = new System.Drawing.Point(158, 320);
            this.lblExpireClinician.Name = "lblExpireClinician";
            this.lblExpireClinician.Size = new System.Drawing.Size(0, 13);
            this.lblExpireClinician.TabIndex = 13;
            // 
            // lblExpireDate
            // 
            this.lblExpireDate.AutoSize = true;
            this.lblExpireDate.Location = new System.Drawing.Point(158, 298);
            this.lblExpireDate.Name = "lblExpireDate";
            this.lblExpireDate.Size = new System.Drawing.Size(0, 13);
            this.lblExpireDate.TabIndex = 12;
            // 
            // btnRenewalSign
            // 
            this.btnRenewalSign.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRenewalSign.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRenewalSign.Icon = "edit_16";
            this.btnRenewalSign.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRenewalSign.Location = new System.Drawing.Point(15, 174);
            this.btnRenewalSign.Name = "btnRenewalSign";
            this.btnRenewalSign.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnRenewalSign.ReadOnlyDisabled = false;
            this.btnRenewalSign.Size = new System.Drawing.Size(75, 26);
            this.btnRenewalSign.TabIndex = 14;
            this.btnRenewalSign.Text = "Sign";
            this.btnRenewalSign.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRenewalSign.UseVisualStyleBackColor = false;
            this.btnRenewalSign.Click += new System.EventHandler(this.btnRenewalSign_Click);
            // 
            // btnExpireSign
            // 
            this.btnExpireSign.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnExpireSign.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExpireSign.Icon = "edit_16";
            this.btnExpireSign.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExpireSign.Location = new System.Drawing.Point(15, 320);
            this.btnExpireSign.Name = "btnExpireSign";
            this.btnExpireSign.Padding = new System.Windows.Forms.Padding(0, 0, 17, 0);
            this.btnExpireSign.ReadOnlyDisabled = false;
            this.btnExpireSign.Size = new System.Drawing.Size(75, 26);
            this.btnExpireSign.TabIndex = 15;
            this.btnExpireSign.Text = "Sign";
            this.btnExpireSign.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExpireSign.UseVisualStyleBackColor = false;
            this.btnExpireSign.Click += new System.EventHandler(this.btnExpireSign_Click);
            // 
            // frmSignatures
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(544, 387);
            this.ControlBox = false;
            this.Controls.Add(this.btnExpireSign);
            this.Controls.Add(this.btnRenewalSign);
            this.Controls.Add(this.lblExpireClinician);
            this.Controls.Add(this.lblExpireDate);
            this.Controls.Add(this.lblExpireHeader);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblRenewal);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSign);
            this.Controls.Add(this.lblSignClinician);
            this.Controls.Add(this.lblSignDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblEntryClinician);
            this.Controls.Add(this.lblEntryDate);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSignatures";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Signatures";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
