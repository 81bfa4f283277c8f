/*
 * A modal dialog that edits one manual adjustment detail line and sends it back to the billing
 * server. Initialize must run first: it stores the ids, charge, episode and service date, fills
 * the labels, loads the payor list and preselects a payor from RebillFlag. Save checks the
 * transaction date, then builds a one-row data set from the stored fields and the current control
 * values. It sends the data set through ManualAdjustmentDetailUpdate and reacts to the returned
 * code. On a batch-lock code it offers to resend the same data with the override flag set.
 */
using Velreto.ServerProxy;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Server;

namespace Velreto.Client.Billing
{
    public class frmEditAdjustmentBalance : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblServiceDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblServiceName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private CheckBox chkShowonClaim;
        private System.Windows.Forms.Label label5;
        private VelretoButton btnCancel;
        private VelretoButton btnSave;
        private Velreto.Client.Common.DateTimePickerCustom dtpcTransDate;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Set by Initialize and copied unchanged into the saved row, so this form never changes
        /// which detail line it writes to.
        /// </summary>
        private int ProcessManualAdjustmentDetailID;
        private int ProcessManualAdjustmentID;
        private int ARID;
        /// <summary>
        /// Passed through to the saved row as received; the dialog neither shows nor edits it.
        /// </summary>
        private decimal ChargeAmount;
        /// <summary>
        /// Read by PopulateInsurance to ask the server for the payors of this episode.
        /// </summary>
        private int EpisodeID;
        private CustomComboBox cmbInsurance;
        private Label lblPayor;
        /// <summary>
        /// Stays at MinValue until Initialize sets it.
        /// </summary>
        private DateTime ServiceDate = DateTime.MinValue;

        public frmEditAdjustmentBalance()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public void PopulateInsurance()
        {
            // The wait cursor covers only the server call and is reset before the list is built
            // locally.
            Cursor.Current = Cursors.WaitCursor;
            // Uses the Unspecified kind so the service date goes out tagged as neither local nor
            // UTC time.
            DataSet dsDropdown = new Server.Billing().GetServiceChargeIns(EpisodeID, DateTime.SpecifyKind(ServiceDate, DateTimeKind.Unspecified),((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            Cursor.Current = Cursors.Default;
            // Adds a blank row with InsuranceID 0. This is the "no payor" choice that Initialize
            // selects first and that save treats as index 0.
            DataRow dr = dsDropdown.Tables["ServiceChargeIns"].NewRow();
            // Both the value column and the sort column are set to 0 for the blank row.
            dr["InsuranceID"] = 0;
            dr["xInsuranceID"] = 0;
            dr["InsuranceName"] = "";
            dsDropdown.Tables["ServiceChargeIns"].Rows.Add(dr);


            // Rows are sorted by xInsuranceID. The blank row sits at index 0 only while the other
            // rows sort after it.
            DataView dvDropdown = new System.Data.DataView(
                dsDropdown.Tables["ServiceChargeIns"],
                "", "xInsuranceID",
                System.Data.DataViewRowState.CurrentRows);

            // The combo binds to the sorted view, so SelectedIndex follows the sorted order that
            // Initialize and save both rely on.
            cmbInsurance.DataSource = dvDropdown;
            cmbInsurance.ValueMember = "InsuranceID";
            cmbInsurance.DisplayMember = "InsuranceName";
        }

        /// <summary>
        /// Must be called before the dialog is shown. It loads the payor list from the server and
        /// fills the controls from the detail line being edited.
        /// </summary>
        public void Initialize(DateTime TransDate, DateTime ServiceDate, string ServiceName, int RebillFlag, int ShowClaim, decimal ChargeAmount, int EpisodeID, int ProcessManualAdjustmentDetailID, int ProcessManualAdjustmentID, int ARID, bool AllowRebill, bool AllowShowClaim)
        {
            this.EpisodeID = EpisodeID;
            this.ChargeAmount = ChargeAmount;
            this.ServiceDate = ServiceDate;

            // The date goes in as text in this format; IsValid checks this text and save parses it
            // back.
            dtpcTransDate.Text = TransDate.ToString("MM/dd/yyyy");
            lblServiceDate.Text = ServiceDate.ToString("MM/dd/yyyy");
            lblServiceName.Text = ServiceName;
            // Only 1 counts as shown on the claim. Any other value leaves the box unchecked.
            chkShowonClaim.Checked = ShowClaim == 1 ? true : false;

            this.ProcessManualAdjustmentDetailID = ProcessManualAdjustmentDetailID;
            this.ProcessManualAdjustmentID = ProcessManualAdjustmentID;
            this.ARID = ARID;

            // EpisodeID and ServiceDate must be set before this call, because PopulateInsurance
            // reads them.
            PopulateInsurance();
            // Index 0 is selected before any preselect, so the combo has a defined selection even
            // if the RebillFlag lookup fails.
            cmbInsurance.SelectedIndex = 0;
            // Only values above 2 are read as an InsuranceID to preselect. Values of 2 or less
            // keep the blank row selected.
            if (RebillFlag > 2)
            {
                // For example, RebillFlag 15 selects the row whose InsuranceID is 15, while
                // RebillFlag 2 leaves the blank row.
                try
                {
                    // If the value matches no row, the error is swallowed and the blank row stays
                    // selected.
                    cmbInsurance.SelectedValue = RebillFlag;
                } catch { };
            }

        }

        /// <summary>
        /// Collects every problem into one message, so the user sees them all at once.
        /// </summary>
        private bool IsValid()
        {
            // Each failed check appends a line, so the length test at the end is the single pass
            // or fail decision.
            string errorMessage = "";

            // Empty text gives the "required" message; otherwise the picker's own CheckValidDate
            // decides.
            if (dtpcTransDate.Text.Length > 0)
            {
                if (!dtpcTransDate.CheckValidDate())
                {
                    errorMessage += "Invalid Transaction Date\r\n";
                }
            }
            else
            {
                errorMessage += "Transaction Date required\r\n";
            }


            // The payor and checkbox are not checked here because save maps every selection state
            // to a flag value.
            if (errorMessage.Length > 0)
            {
                MessageBox.Show(errorMessage);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when called from Dispose rather than
            // a finalizer.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditAdjustmentBalance));
            this.label1 = new System.Windows.Forms.Label();
            this.lblServiceDate = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblServiceName = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbInsurance = new Velreto.Client.Common.CustomComboBox();
            this.lblPayor = new System.Windows.Forms.Label();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.label5 = new System.Windows.Forms.Label();
            this.chkShowonClaim = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpcTransDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Service Date:";
            // 
            // lblServiceDate
            // 
            this.lblServiceDate.Location = new System.Drawing.Point(96, 16);
            this.lblServiceDate.Name = "lblServiceDate";
            this.lblServiceDate.Size = new System.Drawing.Size(80, 16);
            this.lblServiceDate.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(184, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Service Name:";
            // 
            // lblServiceName
            // 
            this.lblServiceName.Location = new System.Drawing.Point(264, 16);
            this.lblServiceName.Name = "lblServiceName";
            this.lblServiceName.Size = new System.Drawing.Size(208, 16);
            this.lblServiceName.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbInsurance);
            this.groupBox1.Controls.Add(this.lblPayor);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.chkShowonClaim);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dtpcTransDate);
            this.groupBox1.Location = new System.Drawing.Point(16, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(544, 111);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // cmbInsurance
            // 
            this.cmbInsurance.AccessibleName = "Payor";
            this.cmbInsurance.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbInsurance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInsurance.Location = new System.Drawing.Point(143, 30);
            this.cmbInsurance.Name = "cmbInsurance";
            this.cmbInsurance.Size = new System.Drawing.Size(184, 21);
            this.cmbInsurance.TabIndex = 36;
            // 
            // lblPayor
            // 
            this.lblPayor.AutoSize = true;
            this.lblPayor.Location = new System.Drawing.Point(140, 14);
            this.lblPayor.Name = "lblPayor";
            this.lblPayor.Size = new System.Drawing.Size(62, 13);
            this.lblPayor.TabIndex = 37;
            this.lblPayor.Text = "Payor to Bill";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(372, 71);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(458, 71);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(373, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 16);
            this.label5.TabIndex = 5;
            this.label5.Text = "Show on Claim";
            // 
            // chkShowonClaim
            // 
            this.chkShowonClaim.Location = new System.Drawing.Point(360, 27);
            this.chkShowonClaim.Name = "chkShowonClaim";
            this.chkShowonClaim.Size = new System.Drawing.Size(16, 24);
            this.chkShowonClaim.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.TabIndex = 1;
            this.label3.Text = "Transaction Date";
            // 
            // dtpcTransDate
            // 
            this.dtpcTransDate.Location = new System.Drawing.Point(16, 32);
            this.dtpcTransDate.LowCalendar = 0;
            this.dtpcTransDate.MonthOnly = false;
            this.dtpcTransDate.Name = "dtpcTransDate";
            this.dtpcTransDate.Size = new System.Drawing.Size(112, 24);
            this.dtpcTransDate.TabIndex = 0;
            // 
            // frmEditAdjustmentBalance
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(574, 173);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblServiceName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblServiceDate);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditAdjustmentBalance";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Edit Adjustment";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Event Functions
        /// <summary>
        /// Closes without any server call, so nothing edited in the dialog is kept.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // On a failed check IsValid has already shown its message, so save just does nothing.
            if (IsValid())
            {

                // Save builds one table with one row; later steps find the table by the name
                // DetailRecord and the row as Rows[0].
                DataSet myDataSet = new DataSet("DetailDS");
                DataTable myDetail = new DataTable("DetailRecord");
                myDetail.Columns.Add(new DataColumn("ProcessManualAdjustmentDetailID", typeof(Int32)));
                myDetail.Columns.Add(new DataColumn("ProcessManualAdjustmentID", typeof(Int32)));
                myDetail.Columns.Add(new DataColumn("ARID", typeof(Int32)));

                // Values come from fields set in Initialize or from the controls; none are read
                // back from the server.
                myDetail.Columns.Add(new DataColumn("ChargeAmount", typeof(decimal)));
                myDetail.Columns.Add(new DataColumn("AllowanceAmount", typeof(decimal)));
                myDetail.Columns.Add(new DataColumn("UserName", typeof(string)));
                myDetail.Columns.Add(new DataColumn("UserID", typeof(Int32)));
                myDetail.Columns.Add(new DataColumn("OverRideUser", typeof(Int32)));

                myDetail.Columns.Add(new DataColumn("Units", typeof(Int32)));
                myDetail.Columns.Add(new DataColumn("Quantity", typeof(Int32)));

                myDetail.Columns.Add(new DataColumn("RebillFlag", typeof(int)));
                myDetail.Columns.Add(new DataColumn("ShowClaim", typeof(Int32)));
                myDetail.Columns.Add(new DataColumn("TransDate", typeof(DateTime)));

                myDataSet.Tables.Add(myDetail);

                DataRow toInsert = myDataSet.Tables["DetailRecord"].NewRow();
                toInsert["ProcessManualAdjustmentDetailID"] = this.ProcessManualAdjustmentDetailID;
                toInsert["ProcessManualAdjustmentID"] = this.ProcessManualAdjustmentID;
                toInsert["ARID"] = this.ARID;

                toInsert["ChargeAmount"] = this.ChargeAmount;
                // Allowance, units and quantity are not editable here and always go out as 0.
                toInsert["AllowanceAmount"] = 0;
                // Parsing relies on IsValid having accepted the text first, because DateTime.Parse
                // throws on text it cannot read.
                toInsert["TransDate"] = DateTime.Parse(dtpcTransDate.Text); ;
                toInsert["Units"] = 0;
                toInsert["Quantity"] = 0;
        
                // An index of 0 (the blank row) or -1 (nothing selected) saves RebillFlag 2. A
                // SelectedValue that cannot be cast to int also falls back to 2.
                if (cmbInsurance.SelectedIndex<=0) {
                    // A line opened with RebillFlag 0 or 1 and saved without picking a payor
                    // therefore comes back as 2.
                    toInsert["RebillFlag"] = 2;
                } else {
                    try {
                        toInsert["RebillFlag"] = (int)cmbInsurance.SelectedValue;
                    } catch {
                        toInsert["RebillFlag"] = 2;
                    }
                }

                // The checkbox maps back to 1 or 0, the same values Initialize reads.
                if (chkShowonClaim.Checked)
                {
                    toInsert["ShowClaim"] = 1;
                }
                else
                {
                    toInsert["ShowClaim"] = 0;
                }
                // User name and id come from the same cached security context that supplies the
                // key for each server call.
                toInsert["UserName"] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserName;
                toInsert["UserID"] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID;
                // The first save never overrides another user's hold on the batch.
                toInsert["OverRideUser"] = 0;

                // The row must be added before the data set is processed and sent, or the table
                // would go out empty.
                myDataSet.Tables["DetailRecord"].Rows.Add(toInsert);

                int errVal = 0;
                // Runs once on the finished data set before the first send; the override retry
                // resends the same data set without calling it again.
                CommonFunctions.TZProcessDataSet(myDataSet, "server", "server");
                

                Velreto.Server.Billing objBilling = new Velreto.Server.Billing();
                // Return codes handled below: -74 closed period, -2 batch held by another user,
                // any other negative a general error, zero or above success.
                errVal = objBilling.ManualAdjustmentDetailUpdate(myDataSet, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                // -74 means a closed transaction period. The dialog stays open so the user can
                // pick another date.
                if (errVal == -74)
                {
                    MessageBox.Show("Information can not be added to a closed transaction period.");
                    return;
                }
                
                // Every negative code except -2 shows one general message and keeps the dialog
                // open.
                if (errVal < 0)
                {
                    // -2 means another user holds the batch. Answering No leaves the dialog open
                    // without saving.
                    if (errVal == -2)
                    {
                        if (MessageBox.Show("Another User has control of this batch. Would you like to take control?", "Manual Adjustment Batch", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            // The same data set is resent with only OverRideUser changed to 1, so
                            // the takeover carries the user's edits.
                            myDataSet.Tables["DetailRecord"].Rows[0]["OverRideUser"] = 1;
                            // The retry gets a fresh key from the security context, just like the
                            // first send.
                            errVal = objBilling.ManualAdjustmentDetailUpdate(myDataSet, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                            if (errVal == -74)
                            {
                                MessageBox.Show("Information can not be added to a closed transaction period.");
                                return;
                            }
                            // After an override any negative code other than -74, including
                            // another -2, is reported as a general error.
                            if (errVal < 0)
                            {
                                MessageBox.Show("Error updating detail record");
                                return;
                            }
                            // A successful retry closes the dialog.
                            Close();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Error updating detail record");
                        return;
                    }

                }
                else
                {
                    // A zero or positive result closes the dialog, and nothing else is shown to
                    // the user.
                    Close();
                }
            }
        }
        #endregion
    }
}
