/*
 * Administration panel that lists funds and their transaction codes side by side and lets a user
 * add, edit and delete either kind through the service layer. Initialize loads a data set from the
 * service, binds the fund list to the Fund table and the transaction list to a view of
 * FundTransaction filtered by the selected fund, then puts every input into read-only view mode.
 * The Add and Edit buttons set Action, their shared Fund or Transaction menu item sets Type and
 * unlocks one group box, and Save runs IsValid inside SaveChanges, which sends only the changed
 * rows and calls Initialize again to reload. The two list handlers share the edit-mode flags, the
 * remembered indexes and IDs, and the bHandleIndexChange gate, which keeps them from acting on
 * selection changes made by code. The Delete menu items call the service directly and reload on
 * success.
 */
namespace Velreto.Client.Admin
{
    public partial class PanelFundCodes : Velreto.Client.Common.CustomUserControl, iFacilitySetup
    {
        /// <summary>
        /// Builds the child controls only; nothing is loaded until Initialize is called, so until
        /// then the lists are empty and bHandleIndexChange keeps its initial false.
        /// </summary>
        public PanelFundCodes()
        {
            InitializeComponent();
        }

        #region Public Properties
        /// <summary>
        /// True while either a fund or a transaction is being added or edited; the two flags are
        /// set by the Fund and Transaction menu item handlers and cleared by Initialize and by the
        /// list selection handlers.
        /// </summary>
        public bool EditMode
        {
            get { return (fundeditmode || transactioneditmode); }
        }
        #endregion
        
        /// <summary>
        /// Creates and lays out all controls and wires their events. The Add and Edit buttons share
        /// one context menu, cmnuType, so the same Fund and Transaction items serve both commands
        /// and only the Action field tells them apart; the Delete button has its own menu whose
        /// items delete at once. Layout is suspended on the two group boxes and the panel while
        /// children are added, and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFund = new System.Windows.Forms.Label();
            this.lstFund = new System.Windows.Forms.ListBox();
            this.lblTransaction = new System.Windows.Forms.Label();
            this.lstTransaction = new System.Windows.Forms.ListBox();
            this.btnAdd = new Velreto.Client.Common.MenuButton();
            this.cmnuType = new System.Windows.Forms.ContextMenu();
            this.mnuFund = new System.Windows.Forms.MenuItem();
            this.mnuTransaction = new System.Windows.Forms.MenuItem();
            this.btnEdit = new Velreto.Client.Common.MenuButton();
            this.grpFund = new System.Windows.Forms.GroupBox();
            this.cmbInterestBearing = new Velreto.Client.Common.CustomComboBox();
            this.lblInterestBearing = new System.Windows.Forms.Label();
            this.txtFundDescription = new System.Windows.Forms.TextBox();
            this.lblFundDescription = new System.Windows.Forms.Label();
            this.txtFundCode = new System.Windows.Forms.TextBox();
            this.lblFundCode = new System.Windows.Forms.Label();
            this.grpTransaction = new System.Windows.Forms.GroupBox();
            this.chkAutoDeposit = new System.Windows.Forms.CheckBox();
            this.chkAutoWithDraw = new System.Windows.Forms.CheckBox();
            this.chkInterest = new System.Windows.Forms.CheckBox();
            this.txtTransactionDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtTransactionCode = new System.Windows.Forms.TextBox();
            this.lblTransactionCode = new System.Windows.Forms.Label();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnDelete = new Velreto.Client.Common.MenuButton();
            this.cmnuDelete = new System.Windows.Forms.ContextMenu();
            this.cmnuTransaction = new System.Windows.Forms.MenuItem();
            this.cmnuFund = new System.Windows.Forms.MenuItem();
            this.grpFund.SuspendLayout();
            this.grpTransaction.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFund
            // 
            this.lblFund.AutoSize = true;
            this.lblFund.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFund.Location = new System.Drawing.Point(21, 24);
            this.lblFund.Name = "lblFund";
            this.lblFund.Size = new System.Drawing.Size(40, 16);
            this.lblFund.TabIndex = 0;
            this.lblFund.Text = "Fund";
            // 
            // lstFund
            // 
            this.lstFund.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstFund.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstFund.ItemHeight = 16;
            this.lstFund.Location = new System.Drawing.Point(24, 48);
            this.lstFund.Name = "lstFund";
            this.lstFund.Size = new System.Drawing.Size(344, 148);
            this.lstFund.TabIndex = 1;
            this.lstFund.TabStop = false;
            this.lstFund.SelectedIndexChanged += new System.EventHandler(this.lstFund_OnSelectedValueChanged);
            // 
            // lblTransaction
            // 
            this.lblTransaction.AutoSize = true;
            this.lblTransaction.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransaction.Location = new System.Drawing.Point(429, 24);
            this.lblTransaction.Name = "lblTransaction";
            this.lblTransaction.Size = new System.Drawing.Size(86, 16);
            this.lblTransaction.TabIndex = 2;
            this.lblTransaction.Text = "Transaction";
            // 
            // lstTransaction
            // 
            this.lstTransaction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstTransaction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstTransaction.ItemHeight = 16;
            this.lstTransaction.Location = new System.Drawing.Point(432, 48);
            this.lstTransaction.Name = "lstTransaction";
            this.lstTransaction.Size = new System.Drawing.Size(344, 148);
            this.lstTransaction.TabIndex = 3;
            this.lstTransaction.TabStop = false;
            this.lstTransaction.SelectedIndexChanged += new System.EventHandler(this.lstTransaction_OnSelectedValueChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.ContextMenu = this.cmnuType;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(24, 208);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // cmnuType
            // 
            this.cmnuType.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFund,
            this.mnuTransaction});
            // 
            // mnuFund
            // 
            this.mnuFund.Index = 0;
            this.mnuFund.Text = "Fund";
            this.mnuFund.Click += new System.EventHandler(this.mnuFund_Click);
            // 
            // mnuTransaction
            // 
            this.mnuTransaction.Index = 1;
            this.mnuTransaction.Text = "Transaction";
            this.mnuTransaction.Click += new System.EventHandler(this.mnuTransaction_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.ContextMenu = this.cmnuType;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(105, 208);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 5;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // grpFund
            // 
            this.grpFund.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpFund.Controls.Add(this.cmbInterestBearing);
            this.grpFund.Controls.Add(this.lblInterestBearing);
            this.grpFund.Controls.Add(this.txtFundDescription);
            this.grpFund.Controls.Add(this.lblFundDescription);
            this.grpFund.Controls.Add(this.txtFundCode);
            this.grpFund.Controls.Add(this.lblFundCode);
            this.grpFund.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpFund.Location = new System.Drawing.Point(24, 248);
            this.grpFund.Name = "grpFund";
            this.grpFund.Size = new System.Drawing.Size(752, 109);
            this.grpFund.TabIndex = 6;
            this.grpFund.TabStop = false;
            this.grpFund.Text = "Fund";
            // 
            // cmbInterestBearing
            // 
            this.cmbInterestBearing.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbInterestBearing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInterestBearing.Location = new System.Drawing.Point(536, 56);
            this.cmbInterestBearing.Name = "cmbInterestBearing";
            this.cmbInterestBearing.Size = new System.Drawing.Size(80, 21);
            this.cmbInterestBearing.TabIndex = 5;
            // 
            // lblInterestBearing
            // 
            this.lblInterestBearing.Location = new System.Drawing.Point(536, 40);
            this.lblInterestBearing.Name = "lblInterestBearing";
            this.lblInterestBearing.Size = new System.Drawing.Size(112, 16);
            this.lblInterestBearing.TabIndex = 4;
            this.lblInterestBearing.Text = "Interest Bearing?";
            // 
            // txtFundDescription
            // 
            this.txtFundDescription.Location = new System.Drawing.Point(256, 56);
            this.txtFundDescription.MaxLength = 40;
            this.txtFundDescription.Name = "txtFundDescription";
            this.txtFundDescription.Size = new System.Drawing.Size(200, 20);
            this.txtFundDescription.TabIndex = 3;
            // 
            // lblFundDescription
            // 
            this.lblFundDescription.Location = new System.Drawing.Point(256, 40);
            this.lblFundDescription.Name = "lblFundDescription";
            this.lblFundDescription.Size = new System.Drawing.Size(80, 16);
            this.lblFundDescription.TabIndex = 2;
            this.lblFundDescription.Text = "Description";
            // 
            // txtFundCode
            // 
            this.txtFundCode.Location = new System.Drawing.Point(40, 56);
            this.txtFundCode.MaxLength = 10;
            this.txtFundCode.Name = "txtFundCode";
            this.txtFundCode.Size = new System.Drawing.Size(152, 20);
            this.txtFundCode.TabIndex = 1;
            // 
            // lblFundCode
            // 
            this.lblFundCode.Location = new System.Drawing.Point(40, 40);
            this.lblFundCode.Name = "lblFundCode";
            this.lblFundCode.Size = new System.Drawing.Size(80, 16);
            this.lblFundCode.TabIndex = 0;
            this.lblFundCode.Text = "Fund Code";
            // 
            // grpTransaction
            // 
            this.grpTransaction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpTransaction.Controls.Add(this.chkAutoDeposit);
            this.grpTransaction.Controls.Add(this.chkAutoWithDraw);
            this.grpTransaction.Controls.Add(this.chkInterest);
            this.grpTransaction.Controls.Add(this.txtTransactionDescription);
            this.grpTransaction.Controls.Add(this.lblDescription);
            this.grpTransaction.Controls.Add(this.txtTransactionCode);
            this.grpTransaction.Controls.Add(this.lblTransactionCode);
            this.grpTransaction.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpTransaction.Location = new System.Drawing.Point(24, 368);
            this.grpTransaction.Name = "grpTransaction";
            this.grpTransaction.Size = new System.Drawing.Size(752, 120);
            this.grpTransaction.TabIndex = 7;
            this.grpTransaction.TabStop = false;
            this.grpTransaction.Text = "Transaction";
            // 
            // chkAutoDeposit
            // 
            this.chkAutoDeposit.Location = new System.Drawing.Point(536, 64);
            this.chkAutoDeposit.Name = "chkAutoDeposit";
            this.chkAutoDeposit.Size = new System.Drawing.Size(192, 16);
            this.chkAutoDeposit.TabIndex = 6;
            this.chkAutoDeposit.Text = "Automatic Deposit Transaction";
            // 
            // chkAutoWithDraw
            // 
            this.chkAutoWithDraw.Location = new System.Drawing.Point(536, 40);
            this.chkAutoWithDraw.Name = "chkAutoWithDraw";
            this.chkAutoWithDraw.Size = new System.Drawing.Size(208, 16);
            this.chkAutoWithDraw.TabIndex = 5;
            this.chkAutoWithDraw.Text = "Automatic Withdraw Transaction";
            // 
            // chkInterest
            // 
            this.chkInterest.Location = new System.Drawing.Point(536, 88);
            this.chkInterest.Name = "chkInterest";
            this.chkInterest.Size = new System.Drawing.Size(120, 16);
            this.chkInterest.TabIndex = 4;
            this.chkInterest.Text = "Interest Code";
            // 
            // txtTransactionDescription
            // 
            this.txtTransactionDescription.Location = new System.Drawing.Point(256, 64);
            this.txtTransactionDescription.MaxLength = 40;
            this.txtTransactionDescription.Name = "txtTransactionDescription";
            this.txtTransactionDescription.Size = new System.Drawing.Size(200, 20);
            this.txtTransactionDescription.TabIndex = 3;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(256, 48);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(136, 16);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description";
            // 
            // txtTransactionCode
            // 
            this.txtTransactionCode.Location = new System.Drawing.Point(40, 64);
            this.txtTransactionCode.MaxLength = 10;
            this.txtTransactionCode.Name = "txtTransactionCode";
            this.txtTransactionCode.Size = new System.Drawing.Size(120, 20);
            this.txtTransactionCode.TabIndex = 1;
            // 
            // lblTransactionCode
            // 
            this.lblTransactionCode.Location = new System.Drawing.Point(40, 48);
            this.lblTransactionCode.Name = "lblTransactionCode";
            this.lblTransactionCode.Size = new System.Drawing.Size(112, 16);
            this.lblTransactionCode.TabIndex = 0;
            this.lblTransactionCode.Text = "Transaction Code";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(610, 520);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(696, 520);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.ContextMenu = this.cmnuDelete;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(186, 208);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.btnDelete.Size = new System.Drawing.Size(85, 26);
            this.btnDelete.TabIndex = 10;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            // 
            // cmnuDelete
            // 
            this.cmnuDelete.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmnuTransaction,
            this.cmnuFund});
            // 
            // cmnuTransaction
            // 
            this.cmnuTransaction.Index = 0;
            this.cmnuTransaction.Text = "Transaction";
            this.cmnuTransaction.Click += new System.EventHandler(this.cmnuTransaction_Click);
            // 
            // cmnuFund
            // 
            this.cmnuFund.Index = 1;
            this.cmnuFund.Text = "Fund";
            this.cmnuFund.Click += new System.EventHandler(this.cmnuFund_Click);
            // 
            // PanelFundCodes
            // 
            this.AccessibleName = "Fund Code Administration";
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpTransaction);
            this.Controls.Add(this.grpFund);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lstTransaction);
            this.Controls.Add(this.lblTransaction);
            this.Controls.Add(this.lstFund);
            this.Controls.Add(this.lblFund);
            this.Name = "PanelFundCodes";
            this.Size = new System.Drawing.Size(795, 560);
            this.grpFund.ResumeLayout(false);
            this.grpFund.PerformLayout();
            this.grpTransaction.ResumeLayout(false);
            this.grpTransaction.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Public Methods
        /// <summary>
        /// Writes the form values into the Fund or FundTransaction table and sends only the changed
        /// rows to the service. Type picks the table and Action picks between a new row and an edit
        /// of the selected one, so a menu item must have set both before this runs. Returns true
        /// after a successful save and reload, false when validation or the service call fails.
        /// </summary>
        public bool SaveChanges()
        {
            // IsValid shows its own message box on failure, so this method returns false without
            // another message.
            if (IsValid())
            {
                // Index-change handling is switched off so that programmatic list changes during
                // the save and reload do not prompt to discard changes; Initialize turns it back
                // on at its end.
                bHandleIndexChange = false;
                System.Data.DataSet dsSave;

                // Type is "Fund" only after the fund menu item; any other value, including the
                // empty string left by Initialize, takes the transaction branch.
                if (Type == "Fund")
                {
                    if (Action == "Add")
                    {
                        System.Data.DataTable fund = ds.Tables["Fund"];
                        System.Data.DataRow newFundRow = fund.NewRow();
                        // FundID is set to 0 for the new row; after a successful save the value
                        // the service returns, not this one, is what gets reselected.
                        newFundRow["FundID"] = 0;
                        // The fund is tied to the organisation unit of the cached security
                        // context, the same unit Initialize loads funds for.
                        newFundRow["OrgUnitID"] = ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID;
                        newFundRow["Code"] = txtFundCode.Text;
                        newFundRow["Description"] = txtFundDescription.Text;
                        // SelectedValue is the xYesNoID of the chosen combo entry, 0 for No or 1
                        // for Yes, because Initialize set that column as the combo's ValueMember.
                        newFundRow["InterestBearing"] = cmbInterestBearing.SelectedValue;
                        // Adding the row gives it the Added state, which is what GetChanges picks
                        // up below.
                        fund.Rows.Add(newFundRow);
                    }
                    else
                    {
                        // Rows.Find works because Initialize set FundID as the Fund table's
                        // primary key, and lstFund.SelectedValue is a FundID because that is the
                        // list's ValueMember.
                        System.Data.DataRow editFundRow = ds.Tables["Fund"].Rows.Find(lstFund.SelectedValue);

                        // BeginEdit and EndEdit group the three assignments into one change,
                        // leaving the row in the Modified state for GetChanges.
                        editFundRow.BeginEdit();
                        editFundRow["Code"] = txtFundCode.Text;
                        editFundRow["Description"] = txtFundDescription.Text;
                        editFundRow["InterestBearing"] = cmbInterestBearing.SelectedValue;
                        editFundRow.EndEdit();
                    }

                    dsSave = new System.Data.DataSet();
                    // GetChanges returns only the added or modified fund rows, so the service
                    // receives just this one change; the local table keeps its pending state until
                    // Initialize reloads the data set.
                    dsSave.Tables.Add(ds.Tables["Fund"].GetChanges());
                }
                else
                {
                    if (Action == "Add")
                    {
                        System.Data.DataTable fundTrans = ds.Tables["FundTransaction"];
                        System.Data.DataRow newTransRow = fundTrans.NewRow();
                        newTransRow["FundTransactionID"] = 0;
                        // The new transaction belongs to the fund selected in the list;
                        // btnAdd_Click enables the Transaction item only while a fund is selected.
                        newTransRow["FundID"] = lstFund.SelectedValue;
                        newTransRow["Code"] = txtTransactionCode.Text;
                        newTransRow["Description"] = txtTransactionDescription.Text;
                        
                        // Each check box is stored as the integer 1 or 0, the same form Initialize
                        // and the transaction list handler read back with an int cast.
                        if (chkInterest.Checked == true)
                            newTransRow["InterestCode"] = 1;
                        else
                            newTransRow["InterestCode"] = 0;

                        if (chkAutoWithDraw.Checked == true)
                            newTransRow["AutoWithDraw"] = 1;
                        else
                            newTransRow["AutoWithDraw"] = 0;

                        if (chkAutoDeposit.Checked == true)
                            newTransRow["AutoDeposit"] = 1;
                        else
                            newTransRow["AutoDeposit"] = 0;

                        fundTrans.Rows.Add(newTransRow);
                    }
                    else
                    {
                        // The transaction row is taken from the filtered view by list position,
                        // since the view only holds rows of the selected fund; the fund branch can
                        // use Rows.Find because the fund list is bound to the whole table.
                        System.Data.DataRow editTransRow = dvTransaction[lstTransaction.SelectedIndex].Row;

                        // The view row's Row is the table row itself, so these edits change
                        // FundTransaction directly and GetChanges on that table sees them.
                        editTransRow.BeginEdit();
                        editTransRow["Code"] = txtTransactionCode.Text;
                        editTransRow["Description"] = txtTransactionDescription.Text;

                        if (chkInterest.Checked == true)
                            editTransRow["InterestCode"] = 1;
                        else
                            editTransRow["InterestCode"] = 0;

                        if (chkAutoWithDraw.Checked == true)
                            editTransRow["AutoWithDraw"] = 1;
                        else
                            editTransRow["AutoWithDraw"] = 0;

                        if (chkAutoDeposit.Checked == true)
                            editTransRow["AutoDeposit"] = 1;
                        else
                            editTransRow["AutoDeposit"] = 0;

                        editTransRow.EndEdit();
                    }

                    dsSave = new System.Data.DataSet();
                    // Only the added or modified FundTransaction rows go to the service, in a data
                    // set of their own.
                    dsSave.Tables.Add(ds.Tables["FundTransaction"].GetChanges());
                }
                
                m = new Velreto.Server.Maintenance();
                // A positive return is taken as the ID of the saved row; any other value leaves
                // the panel in edit mode, undoes the local pending change and returns false.
                int nCacheId = (int)m.SetFacilityAdmin_FundCodes(dsSave, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                if (nCacheId > 0)
                {
                    if (Type == "Fund")
                    {
                        // After a fund save the service ID becomes the fund to reselect, and the
                        // current transaction is kept so Initialize can restore both selections.
                        iFundID = nCacheId;
                        // With an empty view there is no selected transaction to read, so 0 is
                        // stored instead of indexing the view.
                        if (dvTransaction.Count > 0)
                            iTransactionID = (int)dvTransaction[lstTransaction.SelectedIndex]["FundTransactionID"];
                        else
                            iTransactionID = 0;
                    }
                    else
                    {
                        // After a transaction save the current fund stays selected and the
                        // returned ID becomes the transaction to reselect.
                        if (ds.Tables["Fund"].Rows.Count > 0)
                            iFundID = (int)ds.Tables["Fund"].Rows[lstFund.SelectedIndex]["FundID"];
                        else
                            iFundID = 0;

                        // The returned ID is stored so that the reload can find the saved
                        // transaction by ID, even if its position in the view has changed.
                        iTransactionID = nCacheId;
                    }

                    // Initialize reloads the data set from the service, which also discards the
                    // local pending rows that were just sent.
                    Initialize();
                }
                else
                {
                    // RejectChanges on the data set covers every table, so the edits IsValid wrote
                    // into Codes are undone together with the fund or transaction row.
                    ds.RejectChanges();
                    // The gate has to be turned back on here because Initialize, which would
                    // normally do it, is not called on this path.
                    bHandleIndexChange = true;
                    System.Windows.Forms.MessageBox.Show("Unable to save changes.", "Error: Fund Codes");
                    return false;
                }

                
                
                return true;
            }

            // Reached when IsValid fails; bHandleIndexChange was not touched on this path, so
            // nothing needs restoring.
            return false;
        }

        /// <summary>
        /// Reloads all fund and transaction data from the service and returns the panel to
        /// read-only view mode, reselecting the fund and transaction whose IDs are held in iFundID
        /// and iTransactionID. A user without read-write access gets a hidden panel and false.
        /// </summary>
        public bool Initialize()
        {
            //check security
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Fund Code Administration", "", 0, true) != (int)Velreto.Client.Common.AccessLevel.READ_WRITE)
            {
                // Hiding skips the whole load, so the panel keeps whatever data it already held
                // and callers see false.
                this.Visible = false;
                return false;
            }
            else
                this.Visible = true;

            // Selection changes made while binding and reselecting must not run the list handlers,
            // which would prompt or reset state.
            bHandleIndexChange = false;

            // Clearing both edit flags here makes EditMode false after every reload, whether it
            // follows a save, a cancel, a clear or a delete.
            transactioneditmode = false;
            fundeditmode = false;

            Action = "";
            Type = "";

            //make interest bearing dataset
            System.Data.DataTable tableYesNo;
        
            // The yes/no table is rebuilt on every load, replacing the previous xds and with it
            // the combo's data source.
            xds = new System.Data.DataSet();
            tableYesNo = new System.Data.DataTable("xYesNo");                       
            tableYesNo.Columns.Add("Description", typeof(string));
            tableYesNo.Columns.Add("xYesNoID", typeof(int));
            // The blank row with value 2 is the "not chosen" entry at index 0; IsValid rejects a
            // fund while index 0 is selected, and the value 2 keeps it apart from No (0) and Yes
            // (1).
            tableYesNo.Rows.Add("", 2);
            tableYesNo.Rows.Add("No", 0);
            tableYesNo.Rows.Add("Yes", 1);
            xds.Tables.Add(tableYesNo);

            // Because ValueMember is xYesNoID, SelectedValue on this combo reads and writes 0, 1
            // or 2, which is how SaveChanges stores InterestBearing and how the reload selects it
            // again.
            cmbInterestBearing.DataSource = xds.Tables["xYesNo"];
            cmbInterestBearing.DisplayMember = "Description";
            cmbInterestBearing.ValueMember = "xYesNoID";
           

            //fill datasets
            m = new Velreto.Server.Maintenance();
            // Each reload replaces ds with a new data set from the service for the org unit in the
            // security context, so any pending changes in the old one are dropped with it.
            ds = (System.Data.DataSet)m.GetFacilityAdmin_FundCodes(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

            //find fund typeId's and associate transactions
            ds.Tables["Fund"].PrimaryKey = new System.Data.DataColumn[] {ds.Tables["Fund"].Columns["FundID"]};
            // Primary keys are set so Rows.Find can look up a fund by FundID in SaveChanges.
            ds.Tables["FundTransaction"].PrimaryKey = new System.Data.DataColumn[] {ds.Tables["FundTransaction"].Columns["FundTransactionID"]};
            lstFund.DisplayMember = "Description";
            lstFund.ValueMember = "FundID";
            // Binding raises SelectedIndexChanged while the gate is off, so lstFund's handler
            // takes its else branch and blanks the fund fields; they are filled again near the end
            // of this method.
            lstFund.DataSource = ds.Tables["Fund"];
            // dvTransaction is the table's DefaultView, so the row filters set on it here and in
            // lstFund's handler change what lstTransaction shows without copying rows.
            dvTransaction = ds.Tables["FundTransaction"].DefaultView;

            // Rows and list items are matched by position, which holds because the list is bound
            // directly to the unsorted fund table. When no FundID matches, the first fund the binding
            // selected stays (members are set before DataSource: Mono clears the selection when
            // DisplayMember is set after it).
            for (int i = 0; i < lstFund.Items.Count; i++)
            {
                // Example: funds with IDs 7, 9 and 12 in that order and iFundID 9 select index 1
                // and store 1 in iFundIndex. The loop does not stop at a match but runs over every
                // item.
                if (iFundID == (int)ds.Tables["Fund"].Rows[i]["FundID"])
                {
                    // Setting SelectedIndex raises lstFund's handler again; with the gate off it
                    // only blanks the fund fields.
                    lstFund.SelectedIndex = i;
                    iFundIndex = i;
                }
            }

            // Example: a selected fund with FundID 9 gives the filter "FundID = 9". With no fund
            // selected, such as an empty fund list, the view is filtered on -1 rather than left
            // showing every transaction of every fund.
            if (lstFund.SelectedIndex > -1)
                dvTransaction.RowFilter = "FundID = " + ((System.Data.DataRowView)lstFund.SelectedItem)["FundID"].ToString();
            else
                dvTransaction.RowFilter = "FundID = -1";

            lstTransaction.DisplayMember = "Description";
            lstTransaction.ValueMember = "FundTransactionID";
            // As with the fund list, binding raises lstTransaction's handler with the gate off,
            // which blanks the transaction fields; they are filled again below.
            lstTransaction.DataSource = dvTransaction;

            Action = "";
            Type = "";

            lstFund.Enabled = true;
            lstTransaction.Enabled = true;
            
            // SetChanges subscribes again on every call, so each reload adds one more copy of the
            // same handlers; they only set a flag, so the repeats have no visible effect.
            SetChanges(this.Controls);
            SetReadOnly(this.Controls, true);

            for (int i = 0; i < lstTransaction.Items.Count; i++)
            {
                // Matching works like the fund loop, but IDs are read through the filtered view,
                // so the positions refer to the view and not to the table.
                if (iTransactionID == (int)dvTransaction[i]["FundTransactionID"])
                {
                    lstTransaction.SelectedIndex = i;
                    iTransactionIndex = i;
                }
            }

            // The fields are filled here directly because the list handler ignored every selection
            // change made while the gate was off.
            if (lstTransaction.SelectedIndex > -1)
            {
                //display selected name
                txtTransactionCode.Text = dvTransaction[lstTransaction.SelectedIndex]["Code"].ToString();
                txtTransactionDescription.Text = dvTransaction[lstTransaction.SelectedIndex]["Description"].ToString();

                // Any non-zero stored flag checks its box; only 0 leaves it clear.
                if ((int)dvTransaction[lstTransaction.SelectedIndex]["InterestCode"] == 0)
                    chkInterest.Checked = false;
                else
                    chkInterest.Checked = true;

                if ((int)dvTransaction[lstTransaction.SelectedIndex]["AutoWithDraw"] == 0)
                    chkAutoWithDraw.Checked = false;
                else
                    chkAutoWithDraw.Checked = true;

                if ((int)dvTransaction[lstTransaction.SelectedIndex]["AutoDeposit"] == 0)
                    chkAutoDeposit.Checked = false;
                else
                    chkAutoDeposit.Checked = true;
            }
            else
            {
                // With no selected transaction, as for a fund that has none, the transaction group
                // is left blank.
                txtTransactionCode.Text = "";
                txtTransactionDescription.Text = "";
                chkInterest.Checked = false;
                chkAutoWithDraw.Checked = false;
                chkAutoDeposit.Checked = false;
            }

            if (lstFund.SelectedIndex > -1)
            {
                // The fund fields blanked during binding are restored here from the selected fund
                // row.
                txtFundCode.Text = ds.Tables["Fund"].Rows[lstFund.SelectedIndex]["Code"].ToString();
                txtFundDescription.Text = ds.Tables["Fund"].Rows[lstFund.SelectedIndex]["Description"].ToString();

                //find and display interest bearing
                try {
                    // A stored value that matches no combo entry is ignored and the previous
                    // selection stays.
                    cmbInterestBearing.SelectedValue = ds.Tables["Fund"].Rows[lstFund.SelectedIndex]["InterestBearing"];
                } catch{}
            }
                       
            // Both lines run last so that the text and check changes made above count neither as
            // handled selection changes nor as user edits.
            bHandleIndexChange = true;            
            bDataChanged = false;

            return true;
        }

        /// <summary>
        /// Checks the entry being added or edited and shows every failure in one message box. It
        /// also writes the entered codes into the Codes table ahead of the uniqueness check, and
        /// undoes those writes only when that check fails.
        /// </summary>
        public bool IsValid()
        {
            bool bValid = true;
            // Messages accumulate one per line, so a single box can list, for example, both "Fund
            // Code Required." and "Interest Bearing Required.".
            string message = "";

            // Validation follows Type; an empty Type, as left by Initialize, is checked as a
            // transaction.
            if (Type == "Fund")
            {
                //check length of fund code
                if (txtFundCode.Text.Length == 0)
                {
                    bValid = false;
                    message += "Fund Code Required.\n";
                }

                //check length of fund description
                if (txtFundDescription.Text.Length == 0)
                {
                    bValid = false;
                    message += "Fund Description Required.\n";
                }

                // Index 0 is the blank entry that Initialize puts at the top of the yes/no table.
                if (cmbInterestBearing.SelectedIndex == 0)
                {
                    bValid = false;
                    message += "Interest Bearing Required.\n";
                }

                //update code table
                foreach (System.Data.DataRow row in ds.Tables["Codes"].Rows)
                {                    
                    // Any row whose FundID matches the selected fund takes the edited fund code,
                    // so the check below sees the pending value. On a fund add this is the
                    // previously selected fund, and it needs a fund to be selected.
                    if ((int)row["FundID"] == (int)ds.Tables["Fund"].Rows[lstFund.SelectedIndex]["FundID"])
                    {
                        // This write leaves the Codes row modified; only a failed uniqueness check
                        // below undoes it, so after a failure for another reason the edit stays
                        // until a reload or a failed save.
                        row["FundCode"] = txtFundCode.Text;
                    }
                }
                
            }
            else
            {
                //check length of transaction code
                if (txtTransactionCode.Text.Length == 0)
                {
                    bValid = false;
                    message += "Transaction Code Required.\n";
                }

                //check length of transaction description
                if (txtTransactionDescription.Text.Length == 0)
                {
                    bValid = false;
                    message += "Transaction Description Required.\n";
                }

                //only one interest code per fund
                if (chkInterest.Checked == true)
                {
                    // Select searches the whole FundTransaction table, not the filtered view, so
                    // the FundID term is what limits it to the selected fund; for fund 9 the
                    // interest filter reads "InterestCode = 1 AND FundID = 9".
                    System.Data.DataRow[] rows;

                    // A failing Select, such as no fund being selected, is treated as finding no
                    // other flagged row.
                    try
                    {
                        rows = ds.Tables["FundTransaction"].Select("InterestCode = 1 AND FundID = " + ds.Tables["Fund"].Rows[lstFund.SelectedIndex]["FundID"].ToString());
                    }
                    catch
                    {
                        rows = null;
                    }
                    
                    // On an add any flagged row of the fund is a conflict, because the new row is
                    // not added to the table until SaveChanges runs after this check.
                    if (Action == "Add")
                    {
                        if (rows != null && rows.Length > 0)
                        {
                            bValid = false;
                            message += "Cannot have multiple interest codes selected for the same fund type.\n";
                        }
                    }
                    else
                    {                        
                        // When editing, a flagged row that is the row being edited is not a
                        // conflict. Only the first match is compared, which is enough while at
                        // most one row per fund carries the flag.
                        if (rows != null && rows.Length > 0 && !(rows[0].Equals(dvTransaction[lstTransaction.SelectedIndex].Row)))
                        {
                            bValid = false;
                            message += "Cannot have multiple interest codes selected for the same fund type.\n";
                        }
                    }
                }

                //only one withdrawal code per fund
                if (chkAutoWithDraw.Checked == true)
                {
                    // Same pattern as the interest check, applied to the automatic withdraw flag.
                    System.Data.DataRow[] rows;

                    try
                    {
                        rows = ds.Tables["FundTransaction"].Select("AutoWithDraw = 1 AND FundID = " + ds.Tables["Fund"].Rows[lstFund.SelectedIndex]["FundID"].ToString());
                    }
                    catch
                    {
                        rows = null;
                    }

                    if (Action == "Add")
                    {
                        if (rows != null && rows.Length > 0)
                        {
                            bValid = false;
                            message += "Cannot have multiple auto withdraw transactions selected for the same fund type.\n";
                        }
                    }
                    else
                    {
                        // The cast only restates the type of Row; DataRow.Equals compares by
                        // reference, so only the very row being edited is exempt.
                        if (rows != null && rows.Length > 0 && !(rows[0].Equals((System.Data.DataRow)dvTransaction[lstTransaction.SelectedIndex].Row)))
                        {
                            bValid = false;
                            message += "Cannot have multiple auto withdraw transactions selected for the same fund type.\n";
                        }
                    }
                }

                //only one deposit code per fund
                if (chkAutoDeposit.Checked == true)
                {
                    // Same pattern again, applied to the automatic deposit flag.
                    System.Data.DataRow[] rows;

                    try
                    {
                        rows = ds.Tables["FundTransaction"].Select("AutoDeposit = 1 AND FundID = " + ds.Tables["Fund"].Rows[lstFund.SelectedIndex]["FundID"].ToString());
                    }
                    catch
                    {
                        rows = null;
                    }

                    if (Action == "Add")
                    {
                        if (rows != null && rows.Length > 0)
                        {
                            bValid = false;
                            message += "Cannot have multiple auto deposit transactions selected for the same fund type.\n";
                        }
                    }
                    else
                    {
                        if (rows != null && rows.Length > 0 && !(rows[0].Equals((System.Data.DataRow)dvTransaction[lstTransaction.SelectedIndex].Row)))
                        {
                            bValid = false;
                            message += "Cannot have multiple auto deposit transactions selected for the same fund type.\n";
                        }
                    }
                }
                

                //update code table
                foreach (System.Data.DataRow row in ds.Tables["Codes"].Rows)
                {
                    // With no transaction selected there is no ID to match, so the Codes table is
                    // left as it is.
                    if (lstTransaction.SelectedIndex > -1)
                    {
                        // Codes rows are matched by FundTransactionID against the selected view
                        // row, so every Codes row for that transaction takes the new code before
                        // the uniqueness check.
                        if ((int)row["FundTransactionID"] == (int)dvTransaction[lstTransaction.SelectedIndex]["FundTransactionID"])
                        {                            
                            row["TransactionCode"] = txtTransactionCode.Text;
                        }
                    }
                }
            }

            // Uniqueness is checked only when a transaction is selected and codes exist. Example:
            // with fund "A" already paired with transaction "T1", a second pair A/T1 gives two
            // matches and fails.
            if (bValid && lstTransaction.SelectedIndex > -1 && ds.Tables["Codes"].Rows.Count > 0)
            {
                System.Data.DataTable changes = ds.Tables["Codes"];
                // The whole table is searched, so rows without pending changes are counted too.

                // Single quotes are doubled so that a code containing an apostrophe does not break
                // the filter expression. More than one match is required because the current row
                // itself always matches once.
                if (changes.Select("FundCode = '" + txtFundCode.Text.Replace("'", "''") + "' AND TransactionCode = '" + txtTransactionCode.Text.Replace("'", "''") + "'", "", System.Data.DataViewRowState.CurrentRows).Length > 1)
                {
                    bValid = false;                    
                    message += "Fund Code/Transaction Code combinations must be unique.\n";
                    // RejectChanges undoes every pending edit in Codes, including the ones written
                    // earlier in this call.
                    ds.Tables["Codes"].RejectChanges();
                }
            }

            // Nothing is shown when all checks pass; callers act on the returned value alone.
            if (!bValid)
                System.Windows.Forms.MessageBox.Show(message, "Error: Fund Codes");
            
            return bValid;
        }

        /// <summary>
        /// Reports whether the panel holds unsaved edits; the flag is set by DataChanged, the menu
        /// item handlers and SetReadOnly with false, and cleared by Initialize and SetReadOnly with
        /// true.
        /// </summary>
        public bool GetDataChanged()
        {
            return bDataChanged;
        }

        /// <summary>
        /// Setting the flag false makes Cancel reset the panel without asking first.
        /// </summary>
        public void SetDataChanged(bool b)
        {
            bDataChanged = b;
        }

        /// <summary>
        /// Clearing is a full reload, so it also repeats the access check and may hide the panel.
        /// </summary>
        public void ClearUI()
        {
            Initialize();
        }

        public void PopulateUI(){}
        #endregion

        #region Protected Methods
        /// <summary>
        /// When disposing from code the components container is released first, then the base class
        /// handles the rest of the control.
        /// </summary>
        override protected void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// The result is not used here; SaveChanges shows its own error messages and on success has
        /// already reloaded the panel.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {            
            SaveChanges();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            
            // Without unsaved changes the panel resets straight away; otherwise it resets only
            // after the user confirms.
            if (bDataChanged)
            {
                // Answering No keeps the edit in progress exactly as it is.
                if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Are you sure you want to discard your changes?", 
                                                                                                    "Discard Changes?", 
                                                                                                    System.Windows.Forms.MessageBoxButtons.YesNo,
                                                                                                    System.Windows.Forms.MessageBoxIcon.Question))
                    Initialize();
            }
            else
                Initialize();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Recursively wires text box, custom combo and radio button changes to the changed flag.
        /// List boxes and their children are skipped so that moving between items does not count as
        /// an edit; check boxes are not wired.
        /// </summary>
        private void SetChanges(System.Windows.Forms.Control.ControlCollection controlCollection)
        {
            // Recursion reaches the text boxes and the combo inside grpFund and grpTransaction,
            // which are children of the group boxes rather than of the panel.
            foreach (System.Windows.Forms.Control c in controlCollection)
            {
                if (!(c is System.Windows.Forms.ListBox))
                {
                    if (c is System.Windows.Forms.TextBox)
                        ((System.Windows.Forms.TextBox)c).TextChanged += new System.EventHandler(this.DataChanged);

                    if (c is Velreto.Client.Common.CustomComboBox)
                        ((Velreto.Client.Common.CustomComboBox)c).SelectionChangeCommitted += new System.EventHandler(this.DataChanged);

                    if (c is System.Windows.Forms.RadioButton)
                        ((System.Windows.Forms.RadioButton)c).CheckedChanged += new System.EventHandler(this.DataChanged);
   

                    // Only children of non-list controls are searched, so nothing inside a list
                    // box is ever wired.
                    SetChanges(c.Controls);
                }
            }

        }

        /// <summary>
        /// Shared handler for every wired control; it ignores which control fired and only sets the
        /// flag Cancel and the list handlers read.
        /// </summary>
        protected void DataChanged(object sender, System.EventArgs e)
        {
            bDataChanged = true;
        }

        /// <summary>
        /// Recursively turns editing on or off. Save and Cancel are enabled only while editing, and
        /// every other button only while viewing.
        /// </summary>
        private void SetReadOnly(System.Windows.Forms.Control.ControlCollection controlCollection, bool bFlag)
        {
            foreach (System.Windows.Forms.Control c in controlCollection)
            {
                // Read-only boxes also leave the tab order, so Tab moves only among the inputs
                // that can be edited.
                if (c is System.Windows.Forms.TextBox)
                {
                    ((System.Windows.Forms.TextBox)c).ReadOnly = bFlag;
                    ((System.Windows.Forms.TextBox)c).TabStop = !bFlag;
                }

                // The combo has no read-only mode, so it is disabled instead while viewing.
                if (c is Velreto.Client.Common.CustomComboBox)
                {
                    ((Velreto.Client.Common.CustomComboBox)c).Enabled = !bFlag;
                    c.TabStop = !bFlag;
                }

                // A custom date picker, where one is present, is switched through its own
                // SetReadOnly method.
                if (c is Velreto.Client.Common.DateTimePickerCustom)
                {
                    ((Velreto.Client.Common.DateTimePickerCustom)c).SetReadOnly(bFlag);
                    c.TabStop = !bFlag;
                }

                if (c is System.Windows.Forms.RadioButton)
                {
                    ((System.Windows.Forms.RadioButton)c).Enabled = !bFlag;
                    c.TabStop = !bFlag;
                }
                    
                // Check boxes are enabled together here; the transaction menu handler adjusts
                // chkInterest after calling this method.
                if (c is System.Windows.Forms.CheckBox)
                {
                    ((System.Windows.Forms.CheckBox)c).Enabled = !bFlag;
                    c.TabStop = !bFlag;
                }

                // Buttons are told apart by Name, so renaming btnSave or btnCancel would change
                // which buttons turn on in edit mode.
                if (c is System.Windows.Forms.Button)
                {
                    if (((System.Windows.Forms.Button)c).Name == "btnSave" || ((System.Windows.Forms.Button)c).Name == "btnCancel")
                        c.Enabled = !bFlag;
                    else
                        ((System.Windows.Forms.Button)c).Enabled = bFlag;
                }

                // The fund-list check and the flag assignment below run at every level of this
                // recursion, with the outermost call setting them last.
                SetReadOnly(c.Controls, bFlag);
            }

            // An empty fund list leaves nothing to edit or delete.
            if (lstFund.Items.Count == 0)
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
            }
            // Entering edit mode marks the data as changed and leaving it clears the flag, so
            // Cancel asks for confirmation only while editing.
            bDataChanged = !bFlag;

        }
        #endregion

        #region Declarations
        private System.Windows.Forms.Label lblFund;
		private System.Windows.Forms.ListBox lstFund;
		private System.Windows.Forms.Label lblTransaction;
		private System.Windows.Forms.ListBox lstTransaction;
		private Velreto.Client.Common.MenuButton btnAdd;
		private Velreto.Client.Common.MenuButton btnEdit;
		private System.Windows.Forms.GroupBox grpFund;
		private System.Windows.Forms.GroupBox grpTransaction;
		private Velreto.Client.Common.VelretoButton btnSave;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private System.Windows.Forms.Label lblFundCode;
		private System.Windows.Forms.TextBox txtFundCode;
		private System.Windows.Forms.Label lblFundDescription;
		private System.Windows.Forms.TextBox txtFundDescription;
		private System.Windows.Forms.Label lblInterestBearing;
		private Velreto.Client.Common.CustomComboBox cmbInterestBearing;
		private System.Windows.Forms.Label lblTransactionCode;
		private System.Windows.Forms.TextBox txtTransactionCode;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtTransactionDescription;

        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.ContextMenu cmnuType;

        private bool bDataChanged = false;
        /// <summary>
        /// Holds only the yes/no table behind cmbInterestBearing; Initialize rebuilds it on each
        /// load.
        /// </summary>
        private System.Data.DataSet xds;
        /// <summary>
        /// Holds the Fund, FundTransaction and Codes tables returned by the service; Initialize
        /// replaces it on each load and the save and validation code edit it in place.
        /// </summary>
        private System.Data.DataSet ds;
        private System.Windows.Forms.MenuItem mnuFund;
		private System.Windows.Forms.MenuItem mnuTransaction;
		/// <summary>
		/// Holds a Maintenance instance; the save, load and delete paths each create a new one
		/// before using it.
		/// </summary>
		private Velreto.Server.Maintenance m;		
        /// <summary>
        /// One of "", "Add" or "Edit"; set by btnAdd_Click and btnEdit_Click and read by the menu
        /// items, IsValid, SaveChanges and the list handlers.
        /// </summary>
        private string Action = "";
        /// <summary>
        /// One of "", "Fund" or "Transaction"; set by the two menu item handlers and read by
        /// IsValid and SaveChanges.
        /// </summary>
        private string Type = "";
        private System.Windows.Forms.CheckBox chkInterest;
        /// <summary>
        /// The filtered DefaultView of FundTransaction that lstTransaction is bound to; list
        /// positions index into this view.
        /// </summary>
        private System.Data.DataView dvTransaction;
        private bool fundeditmode = false;
        private bool transactioneditmode = false;
        /// <summary>
        /// Set only while a list handler restores the previous selection, so the nested selection
        /// event skips the discard prompt.
        /// </summary>
        private bool bTransactionBack = false;
        private bool bFundBack = false;
        /// <summary>
        /// Last accepted list positions, used to tell a real selection change from a repeat and to
        /// restore the selection when a discard is declined.
        /// </summary>
        private int iTransactionIndex;
        private int iFundIndex;
        /// <summary>
        /// Starts false so no list event is handled before the first Initialize.
        /// </summary>
        private bool bHandleIndexChange = false;
        /// <summary>
        /// ID of the fund to reselect after a reload; it starts at 0 and is updated on selection,
        /// save and delete.
        /// </summary>
        private int iFundID;
        private Velreto.Client.Common.MenuButton btnDelete;
        private System.Windows.Forms.ContextMenu cmnuDelete;
        private System.Windows.Forms.MenuItem cmnuTransaction;
        private System.Windows.Forms.MenuItem cmnuFund;
        private System.Windows.Forms.CheckBox chkAutoWithDraw;
        private System.Windows.Forms.CheckBox chkAutoDeposit;
        /// <summary>
        /// ID of the transaction to reselect after a reload, set on save and delete.
        /// </summary>
        private int iTransactionID;
        #endregion

        #region Event Handlers
        /// <summary>
        /// Only records the command and adjusts the shared menu; the work starts when the Fund or
        /// Transaction item is chosen.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            Action = "Add";
            // A transaction can be added only under a selected fund.
            mnuTransaction.Enabled = (lstFund.SelectedIndex > -1);            
        }

        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            Action = "Edit";
            // Editing a fund needs one to be selected.
            mnuFund.Enabled = lstFund.SelectedIndex >= 0;
            // The transaction item is offered only while a transaction is selected.
            mnuTransaction.Enabled = lstTransaction.SelectedIndex >= 0;            
        }

        /// <summary>
        /// Starts an add or edit of a transaction: it clears the fields on an add, asks the service
        /// whether the selected transaction may be fully edited, unlocks the transaction group and
        /// switches the buttons to edit mode.
        /// </summary>
        private void mnuTransaction_Click(object sender, System.EventArgs e)
        {
            // This local service object hides the field of the same name for the rest of the
            // handler.
            Velreto.Server.Maintenance m = new Velreto.Server.Maintenance();

            Type = "Transaction";
            // From here lstTransaction's handler prompts before letting the selection move.
            transactioneditmode = true;

            if (Action == "Add")
            {
                txtTransactionCode.Text = "";
                txtTransactionDescription.Text = "";
                chkInterest.Checked = false;
                chkAutoWithDraw.Checked = false;
                chkAutoDeposit.Checked = false;
            }
            else
                Action = "Edit";


            //chk for usage
            if (lstTransaction.SelectedIndex > -1)
            {
                chkAutoWithDraw.Enabled = true;
                chkAutoDeposit.Enabled = true;

                // A result of 0 from the usage check, or adding, allows full editing; otherwise
                // the interest flag is locked below.
                if (m.EditFundTransactionCheck((int)((System.Data.DataView)lstTransaction.DataSource)[lstTransaction.SelectedIndex].Row["FundTransactionID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()) == 0 ||
                    Action == "Add")
                {
                    //disable controls
                    btnAdd.Enabled = false;
                    btnDelete.Enabled = false;
                    btnEdit.Enabled = false;

                    //enable controls
                    btnSave.Enabled = true;
                    btnCancel.Enabled = true;
                    // Only the group's controls are passed, so the fund inputs stay read-only and
                    // the button states set just above are left as they are; SetReadOnly with
                    // false also sets bDataChanged.
                    SetReadOnly(this.grpTransaction.Controls, false);

                    // The interest flag is offered only for an interest-bearing fund; this line
                    // needs a fund to be selected.
                    if ((int)ds.Tables["Fund"].Rows[lstFund.SelectedIndex]["InterestBearing"] == 0)
                        chkInterest.Enabled = false;
                    else
                        chkInterest.Enabled = true;

                    // Marking the data changed at once means Cancel asks before discarding even if
                    // nothing has been typed yet.
                    bDataChanged = true;
                }
                else
                {
                    //disable controls
                    btnAdd.Enabled = false;
                    btnDelete.Enabled = false;
                    btnEdit.Enabled = false;

                    //enable controls
                    btnSave.Enabled = true;
                    btnCancel.Enabled = true;
                    SetReadOnly(this.grpTransaction.Controls, false);

                    if ((int)ds.Tables["Fund"].Rows[lstFund.SelectedIndex]["InterestBearing"] == 0)
                        chkInterest.Enabled = false;
                    else
                        chkInterest.Enabled = true;

                    // This overrides the interest setting just made, so a transaction in use can
                    // never have its interest flag changed.
                    chkInterest.Enabled = false;
                    bDataChanged = true;
                }
            }
            else
            {
                //disable controls
                btnAdd.Enabled = false;
                // No transaction is selected, as when the fund has none, so there is nothing to
                // check with the service and full editing is allowed.
                btnDelete.Enabled = false;
                btnEdit.Enabled = false;

                //enable controls
                btnSave.Enabled = true;
                btnCancel.Enabled = true;
                SetReadOnly(this.grpTransaction.Controls, false);

                if ((int)ds.Tables["Fund"].Rows[lstFund.SelectedIndex]["InterestBearing"] == 0)
                    chkInterest.Enabled = false;
                else
                    chkInterest.Enabled = true;

                bDataChanged = true;
            }
        }

        /// <summary>
        /// Starts an add or edit of a fund in the same way as the transaction item, but unlocks
        /// only the fund group.
        /// </summary>
        private void mnuFund_Click(object sender, System.EventArgs e)
        {
            Velreto.Server.Maintenance m = new Velreto.Server.Maintenance();

            Type = "Fund";
            fundeditmode = true;

            if (Action == "Add")
            {
                txtFundCode.Text = "";
                txtFundDescription.Text = "";
                // Index 0 is the blank entry, which IsValid rejects until Yes or No is picked.
                cmbInterestBearing.SelectedIndex = 0;
                // The transaction fields are emptied too, since a new fund has no transactions to
                // show.
                txtTransactionCode.Text = "";
                txtTransactionDescription.Text = "";
                chkInterest.Checked = false;
                chkAutoDeposit.Checked = false;
                chkAutoWithDraw.Checked = false;
            }
            else
                Action = "Edit";

            //chk for usage
            if (lstFund.SelectedIndex > -1)
            {
                // A result of 0 from the usage check, or adding, allows full editing; otherwise
                // the interest-bearing choice is locked.
                if (m.EditFundCheck((int)((System.Data.DataTable)lstFund.DataSource).Rows[lstFund.SelectedIndex]["FundID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()) == 0 ||
                    Action == "Add")
                {
                    //disable controls
                    btnAdd.Enabled = false;
                    btnDelete.Enabled = false;
                    btnEdit.Enabled = false;

                    //enable controls
                    btnSave.Enabled = true;
                    btnCancel.Enabled = true;
                    SetReadOnly(this.grpFund.Controls, false);

                    bDataChanged = true;
                }
                else
                {
                    //disable controls
                    btnAdd.Enabled = false;
                    btnDelete.Enabled = false;
                    btnEdit.Enabled = false;

                    //enable controls
                    btnSave.Enabled = true;
                    btnCancel.Enabled = true;
                    SetReadOnly(this.grpFund.Controls, false);
                    // A fund in use can still have its code and description changed, but its
                    // interest-bearing choice is locked after SetReadOnly enabled it.
                    cmbInterestBearing.Enabled = false;

                    bDataChanged = true;
                }
            }
            else
            {
                //disable controls
                btnAdd.Enabled = false;
                // No fund is selected, as with an empty fund list, so the add goes ahead without a
                // usage check.
                btnDelete.Enabled = false;
                btnEdit.Enabled = false;

                //enable controls
                btnSave.Enabled = true;
                btnCancel.Enabled = true;
                SetReadOnly(this.grpFund.Controls, false);
                
                bDataChanged = true;
            }
        }
        
        /// <summary>
        /// Asks before leaving an edit in progress and restores the old selection if the user
        /// declines; otherwise it filters the transactions to the new fund and returns to view
        /// mode.
        /// </summary>
        protected void lstFund_OnSelectedValueChanged(object sender, System.EventArgs e)
        {
            // Events raised while the gate is off, or with no selection, fall to the else branch
            // and blank the fund fields.
            if (lstFund.SelectedIndex > -1 && bHandleIndexChange)
            {
                // Reselecting the same index, or the nested event raised while restoring it, skips
                // the prompt and state reset and only refreshes the fields below.
                if (!bFundBack && lstFund.SelectedIndex != iFundIndex)
                {
                    // Either kind of edit counts, since changing the fund also changes which
                    // transactions are shown.
                    if (transactioneditmode || fundeditmode)
                    {
                        if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show("Are you sure you want to discard your changes?", 
                                                                                                            "Discard Changes?", 
                                                                                                            System.Windows.Forms.MessageBoxButtons.YesNo,
                                                                                                            System.Windows.Forms.MessageBoxIcon.Question))
                        {
                            // bFundBack stops the reset below from re-entering this handler and
                            // prompting a second time.
                            bFundBack = true;
                            lstFund.SelectedIndex = iFundIndex;
                            bFundBack = false;
                            return;
                        }
                    }

                    // Accepting the new fund drops any edit: its index and ID become the ones to
                    // keep and to reselect after a reload, and both edit flags clear.
                    iFundIndex = lstFund.SelectedIndex;
                    Action = "";
                    Type = "";
                    iFundID = (int)((System.Data.DataRowView)lstFund.SelectedItem)["FundID"];
                    transactioneditmode = false;
                    fundeditmode = false;

                    // Example: selecting a fund with FundID 12 sets the filter "FundID = 12", and
                    // the transaction list shows only that fund's rows.
                    dvTransaction.RowFilter = "FundID = " + ((System.Data.DataRowView)lstFund.SelectedItem)["FundID"].ToString();

                    // If the filtered view already has index 0 selected no event would fire, so
                    // the handler is called directly to refresh the fields; otherwise setting
                    // index 0 raises it.
                    if (dvTransaction.Count == 0)
                    {
                        txtTransactionCode.Text = "";
                        txtTransactionDescription.Text = "";
                        chkInterest.Checked = false;
                        chkAutoDeposit.Checked = false;
                        chkAutoWithDraw.Checked = false;
                    }
                    else if (lstTransaction.SelectedIndex == 0)
                        lstTransaction_OnSelectedValueChanged((System.Object)this.lstTransaction, new System.EventArgs());
                    else
                        lstTransaction.SelectedIndex = 0;

                    SetChanges(this.Controls);
                    SetReadOnly(this.Controls, true);

                    bDataChanged = false;
                }

                // During an add the cleared input fields are left untouched.
                if (Action != "Add")
                {
                    System.Data.DataTable dt = ds.Tables["Fund"];
                    txtFundCode.Text = dt.Rows[lstFund.SelectedIndex]["Code"].ToString();
                    txtFundDescription.Text = dt.Rows[lstFund.SelectedIndex]["Description"].ToString();

                    try {
                        cmbInterestBearing.SelectedValue = dt.Rows[lstFund.SelectedIndex]["InterestBearing"];
                    } catch {}
                }

            }
            else
            {
                // Blanks the fund group; SelectedIndex -1 leaves the combo with no entry at all,
                // not even the blank one.
                txtFundCode.Text = "";
                txtFundDescription.Text = "";
                cmbInterestBearing.SelectedIndex = -1;
            }
        }                

        /// <summary>
        /// Mirrors the fund handler for the transaction list: it prompts only while a transaction
        /// edit is in progress, then refreshes the transaction fields from the filtered view unless
        /// an add is under way.
        /// </summary>
        protected void lstTransaction_OnSelectedValueChanged(object sender, System.EventArgs e)
        {
            if (lstTransaction.SelectedIndex > -1 && bHandleIndexChange)
            {
                if (!bTransactionBack && lstTransaction.SelectedIndex != iTransactionIndex)
                {
                    //unsaved changes flag
                    if (transactioneditmode)
                    {
                        if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show("Are you sure you want to discard your changes?", 
                                                                                                            "Discard Changes?", 
                                                                                                            System.Windows.Forms.MessageBoxButtons.YesNo,
                                                                                                            System.Windows.Forms.MessageBoxIcon.Question))
                        {                        
                            // bTransactionBack stops the reset below from re-entering this handler
                            // and prompting a second time.
                            bTransactionBack = true;
                            lstTransaction.SelectedIndex = iTransactionIndex;
                            bTransactionBack = false;
                            return;
                        }
                        // Action and Type are cleared only here, after the user confirms
                        // discarding a transaction edit.
                        Action = "";
                        Type = "";
                    }

                    bTransactionBack = false;
                    iTransactionIndex = lstTransaction.SelectedIndex;                    
                    transactioneditmode = false;
                    bDataChanged = false;

                    SetChanges(this.Controls);
                    SetReadOnly(this.Controls, true);
                }

                if (Action != "Add")
                {
                    // Rows are read from dvTransaction by list position, which lines up because
                    // the list is bound to that same view.
                    txtTransactionCode.Text = dvTransaction[lstTransaction.SelectedIndex]["Code"].ToString();
                    txtTransactionDescription.Text = dvTransaction[lstTransaction.SelectedIndex]["Description"].ToString();

                    if ((int)dvTransaction[lstTransaction.SelectedIndex]["InterestCode"] == 0)
                        chkInterest.Checked = false;
                    else
                        chkInterest.Checked = true;

                    if ((int)dvTransaction[lstTransaction.SelectedIndex]["AutoWithDraw"] == 0)
                        chkAutoWithDraw.Checked = false;
                    else
                        chkAutoWithDraw.Checked = true;

                    if ((int)dvTransaction[lstTransaction.SelectedIndex]["AutoDeposit"] == 0)
                        chkAutoDeposit.Checked = false;
                    else
                        chkAutoDeposit.Checked = true;
                }
            }
            else
            {
                // Reached for a cleared selection or while the gate is off, as when Initialize
                // rebinds the list.
                txtTransactionCode.Text = "";
                txtTransactionDescription.Text = "";
                chkInterest.Checked = false;
                chkAutoDeposit.Checked = false;
                chkAutoWithDraw.Checked = false;
            }
        }
        #endregion

        /// <summary>
        /// Deletes the selected transaction after confirmation. A result of 0 reloads and selects
        /// the previous item; -1 means the code has already been used.
        /// </summary>
        private void cmnuTransaction_Click(object sender, System.EventArgs e)
        {
            int result;

            // Nothing happens without a selected transaction.
            if (lstTransaction.SelectedIndex > -1)
            {
                if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show("Are you sure that you wish to delete the selected item?", 
                                                                                                    "Delete Item?", 
                                                                                                    System.Windows.Forms.MessageBoxButtons.YesNo,
                                                                                                    System.Windows.Forms.MessageBoxIcon.Question))
                    return;

                m = new Velreto.Server.Maintenance();
                // The ID is read through the list's own data source, the filtered view, at the
                // selected position.
                result = (int)(m.DeleteFundTransaction((int)((System.Data.DataView)lstTransaction.DataSource)[lstTransaction.SelectedIndex].Row["FundTransactionID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()));

                // Any result other than 0 or -1 shows no message and leaves the list as it was.
                if (result == 0)
                {
                    if (lstTransaction.SelectedIndex > 0)
                    {
                        // The previous transaction in the view becomes the selection to restore
                        // after the reload; the first item falls back to ID 0, which selects the first.
                        iTransactionID = (int)((System.Data.DataView)lstTransaction.DataSource)[lstTransaction.SelectedIndex - 1].Row["FundTransactionId"];
                        iTransactionIndex = lstTransaction.SelectedIndex - 1;
                    }
                    else
                    {
                        iTransactionID = 0;
                        iTransactionIndex = 0;
                    }

                    // The reload restores the fund through the unchanged iFundID and the
                    // transaction through the ID set above.
                    Initialize();
                }
                else if (result == -1)
                    System.Windows.Forms.MessageBox.Show("Cannot delete a transaction code that has been used.", "Error: Delete Fund Transaction");
            }

        }

        /// <summary>
        /// Deletes the selected fund after confirmation. A result of 0 reloads and selects the
        /// previous fund; -1 means the fund still has transactions.
        /// </summary>
        private void cmnuFund_Click(object sender, System.EventArgs e)
        {
            int result;

            // Nothing happens without a selected fund.
            if (lstFund.SelectedIndex > -1)
            {
                if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show("Are you sure that you wish to delete the selected item?", 
                                                                                                    "Delete Item?", 
                                                                                                    System.Windows.Forms.MessageBoxButtons.YesNo,
                                                                                                    System.Windows.Forms.MessageBoxIcon.Question))
                    return;

                m = new Velreto.Server.Maintenance();
                // The ID is read from the Fund table at the selected list position, which matches
                // because the list is bound directly to that table.
                result = (int)(m.DeleteFund((int)((System.Data.DataTable)lstFund.DataSource).Rows[lstFund.SelectedIndex]["FundID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey()));

                if (result == 0)
                {
                    // Example: deleting the fund at index 2 stores the ID of the fund at index 1
                    // so it is selected after the reload; deleting the fund at index 0 stores 0.
                    if (lstFund.SelectedIndex > 0)
                    {
                        iFundID = (int)((System.Data.DataTable)lstFund.DataSource).Rows[lstFund.SelectedIndex - 1]["FundID"];
                        iFundIndex = lstFund.SelectedIndex - 1;
                    }
                    else
                    {
                        iFundID = 0;
                        iFundIndex = 0;
                    }

                    // The reload rebuilds both lists from the service, so the deleted fund
                    // disappears and its neighbour is selected.
                    Initialize();
                }
                else if (result == -1)
                    System.Windows.Forms.MessageBox.Show("Cannot delete a fund with associated transactions.", "Error: Delete Fund Transaction");
            }
        }
        
    }
}
