/*
 * Shows one account's payment rows in a read-only grid and copies the current row into a detail
 * panel, where it can be edited, saved or deleted. Initialize loads a single DataSet from the
 * server. Its PaymentDetail table feeds the grid through a CurrencyManager, and two lookup tables
 * feed the combo boxes. Row changes reach the panel through dgPayments_CurrentCellChanged and
 * PopulateUI. Edit opens the panel with EnableUI, while Save, Cancel, Delete and a confirmed
 * discard close it again with DisableUI followed by PopulateUI. Save and Delete call the server
 * first, then raise PaymentDetailEvent, then change the local row and accept changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using Velreto.Server;
using Velreto.Client.Common;

namespace Velreto.Client.Billing
{
	/// <summary>
	/// This dialog lists one account's payment rows. The selected row can be edited or deleted, and
	/// PaymentDetailEvent tells the caller how each change moves the payment totals.
	/// </summary>
	public class FormCollectionPayment : System.Windows.Forms.Form
	{
		private DataGridCustom dgPayments;
		private GroupBox groupBox1;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;
		private TextBox txtNotes;
        private DateTimePickerCustom dtpcTransDate;
        private CustomComboBox cmbTransCode;
		private TextBox txtAmount;
        private TextBox txtCode1;
        private TextBox txtCode2;
        private TextBox txtCode3;
        private TextBox txtClaimRef;
		private System.ComponentModel.Container components = null;
        private VelretoButton btnClose;
        private VelretoButton btnCancel;
        private VelretoButton btnSave;
        private VelretoButton btnEdit;
        private VelretoButton btnDelete;
        private DataSet dsData;
        /// <summary>
        /// This is read from the cache once in Initialize and then used for the lock-edit check,
        /// column permissions and panel security. Each server call fetches the context from the
        /// cache again to generate its key.
        /// </summary>
        private SecurityContext sc;
        private Label label9;
        private CustomComboBox cmbCodeType;
        /// <summary>
        /// Its Position is the row index that PopulateUI, Save, Delete and IsValid all read. It
        /// must therefore be assigned before the first DisableUI and PopulateUI calls.
        /// </summary>
        private CurrencyManager cm;
        /// <summary>
        /// This is true only between Edit and Save, Cancel or a confirmed discard.
        /// </summary>
        private bool EditMode;
        /// <summary>
        /// This flag is set only while the code itself moves the grid back to the edited row.
        /// </summary>
        private bool bBack;
        private Label label10;
        private TextBox txtCheckNum;
        /// <summary>
        /// This holds the PaymentID of the row last shown, and is used to return to it after a
        /// refused discard.
        /// </summary>
        private int iCurrentID;
        /// <summary>
        /// This is true when the user may edit locked payments. Such users still never get Delete
        /// on those rows.
        /// </summary>
        private bool LockEditor = false;
        private TextBox txtBatch;
        private Label label11;
        /// <summary>
        /// PopulateUI sets this from the LockFlag of the row it shows, and EnableUI reads it, so it
        /// always describes the last row displayed.
        /// </summary>
        private bool LockedRecord;

        /// <summary>
        /// The first argument is a transaction id, with -1 for the last payment removed and 0 for
        /// an amount turned positive. The second is the amount decrease.
        /// </summary>
        public event PaymentDetailEventHandler PaymentDetailEvent;

		/// <summary>
		/// ARID and ArchiveData are passed straight to the server query that loads the payments and
		/// lookups.
		/// </summary>
		public FormCollectionPayment(int ARID, int ArchiveData)
		{
			// InitializeComponent must run first, because Initialize binds data to the controls
			// and sets properties on the controls it creates.
			InitializeComponent();
			Initialize(ARID, ArchiveData);
		}

		private void Initialize(int ARID, int ArchiveData)
		{
            Cursor.Current = Cursors.WaitCursor;

            this.Text = "Payment Detail";

            // sc must be set before ResetDataGrid runs, because AddGridColumn checks each column
            // against it.
            sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");

            // Lock-edit rights are granted only by an Editable result. Any other result leaves
            // locked rows closed.
            if (sc.CheckAccess("Payment Detail", "Locked Payment Edit", 0, false) == (int)AccessLevel.READ_WRITE)
                LockEditor = true;

            Velreto.Server.Billing b = new Velreto.Server.Billing();
            // One call returns the PaymentDetail table and both lookup tables used below. A
            // failure here throws out of the constructor before any control is bound.
            dsData = b.CollectionSelectPayment(ARID, ArchiveData, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
         
            // The combo boxes are bound before PopulateUI runs, so that setting SelectedValue
            // there can find the matching lookup row.
            cmbTransCode.DataSource = dsData.Tables["xPaymentTransaction"];
            cmbTransCode.ValueMember = "xPaymentTransactionID";
            cmbTransCode.DisplayMember = "Description";

            cmbCodeType.DataSource = dsData.Tables["xPaymentPendStatus"];
            cmbCodeType.ValueMember = "xPaymentPendStatusID";
            cmbCodeType.DisplayMember = "Description";

            ResetDataGrid();

            // This is the same manager the grid binds through, so cm.Position follows the selected
            // grid row.
            cm = (CurrencyManager)(this.BindingContext[dsData.Tables["PaymentDetail"]]);
            
            // DisableUI turns Edit and Delete on, and PopulateUI then narrows them for locked rows
            // or an empty table. Keep this order.
            DisableUI();
            PopulateUI();
       
            Cursor.Current = Cursors.Default;
        }

        private void ResetDataGrid()
        {
            dgPayments.PanelName = "Payment Detail";
            dgPayments.TabStop = false;

            // The grid applies this style only because its MappingName equals the name of the
            // bound table.
            DataGridTableStyle ts = new DataGridTableStyle();
            ts.RowHeadersVisible = false;
            ts.MappingName = "PaymentDetail";

            DataGridNotesColumn lockCol = new DataGridNotesColumn();
            lockCol.MappingName = "LockFlag";
            lockCol.HeaderText = "Locked";
            lockCol.Width = 50;
            lockCol.ImageIndex = 1;
            AddGridColumn(lockCol, ts);

            // Each column goes through AddGridColumn, which may drop it, so the grid shows these
            // columns in this order, minus any that permissions hide.
            DataGridColumnStyle colPaymentNote = new DataGridNotesColumn();
            colPaymentNote.MappingName = "NoteFlag";
            colPaymentNote.HeaderText = "Notes";
            colPaymentNote.Width = 40;
            AddGridColumn(colPaymentNote, ts);

            DataGridColumnStyle colEncounterNote = new DataGridTextBoxColumnCustom();
            colEncounterNote.MappingName = "ProcessPaymentLogID";
            colEncounterNote.HeaderText = "Batch ID";
            colEncounterNote.Width = 80;
            AddGridColumn(colEncounterNote, ts);

            DataGridColumnStyle colTransDate = new DataGridShortDateColumn();
            colTransDate.MappingName = "TransDate";
            colTransDate.HeaderText = "Transaction Date";
            colTransDate.Width = 100;
            AddGridColumn(colTransDate, ts);

            DataGridColumnStyle colTrans = new DataGridTextBoxColumnCustom();
            colTrans.MappingName = "PaymentTransaction";
            colTrans.HeaderText = "Transaction Code";
            colTrans.Width = 122;
            AddGridColumn(colTrans, ts);

            DataGridColumnStyle colAmount = new DataGridMoneyColumn();
            colAmount.MappingName = "Amount";
            colAmount.HeaderText = "Amount";
            colAmount.Width = 80;
            AddGridColumn(colAmount, ts);

            DataGridColumnStyle colCode1 = new DataGridTextBoxColumnCustom();
            colCode1.MappingName = "PendCode1";
            colCode1.HeaderText = "Code 1";
            colCode1.Width = 90;
            AddGridColumn(colCode1, ts);

            DataGridColumnStyle colCode2 = new DataGridTextBoxColumnCustom();
            colCode2.MappingName = "PendCode2";
            colCode2.HeaderText = "Code 2";
            colCode2.Width = 90;
            AddGridColumn(colCode2, ts);

            DataGridColumnStyle colCode3 = new DataGridTextBoxColumnCustom();
            colCode3.MappingName = "PendCode3";
            colCode3.HeaderText = "Code 3";
            colCode3.Width = 90;
            AddGridColumn(colCode3, ts);

            DataGridColumnStyle colClaimRef = new DataGridTextBoxColumnCustom();
            colClaimRef.MappingName = "ClaimReferenceNumber";
            colClaimRef.HeaderText = "Claim Reference";
            colClaimRef.Width = 100;
            AddGridColumn(colClaimRef, ts);

            DataGridColumnStyle colCheckNum = new DataGridTextBoxColumnCustom();
            colCheckNum.MappingName = "CheckNumber";
            colCheckNum.HeaderText = "Check Number";
            colCheckNum.Width = 100;
            AddGridColumn(colCheckNum, ts);

            // The style is added before the DataSource is set, so the grid starts with these
            // columns rather than default ones.
            dgPayments.TableStyles.Add(ts);

            // If every column is hidden, the grid is left unbound.
            if (ts.GridColumnStyles.Count > 0)
                dgPayments.DataSource = dsData.Tables["PaymentDetail"];
        }

        private void AddGridColumn(DataGridColumnStyle cs, DataGridTableStyle ts)
        {
            // The header text doubles as the permission name. Renaming a header changes which
            // permission hides that column.
            if (sc.CheckAccess("Payment Detail", cs.HeaderText, 0, false) < (int)AccessLevel.NO_ACCESS)
                ts.GridColumnStyles.Add(cs);
        }

        private void PopulateUI()
        {
            // Clearing first ensures that an empty table shows no values left over from a previous
            // row.
            ClearUI();
            // Position is -1 when the table is empty. The form then stays blank, with Edit and
            // Delete disabled.
            if (cm.Position >= 0)
            {
                // Rows[cm.Position] matches the grid row only while the table order is the display
                // order. AllowSorting is off on the grid for that reason.
                DataRow r = dsData.Tables["PaymentDetail"].Rows[cm.Position];

                // TransDate, xPaymentTransactionID and LockFlag are cast directly, so a null in
                // any of them throws here.
                dtpcTransDate.Text = ((DateTime)r["TransDate"]).ToString("MM/dd/yyyy");
                cmbTransCode.SelectedValue = (int)r["xPaymentTransactionID"];
                try
                {
                    // If the pend status cannot be cast to int, for example when it is null, the
                    // first entry is shown instead.
                    cmbCodeType.SelectedValue = (int)r["xPaymentPendStatusID"];
                }
                catch
                {
                    cmbCodeType.SelectedIndex = 0;
                }

                txtBatch.Text = r["ProcessPaymentLogID"].ToString();
                // The amount is shown in the current culture's currency format, for example 1234.5
                // as $1,234.50 in a US culture. Save removes "$" and "," before parsing it back.
                txtAmount.Text = Convert.ToDecimal(r["Amount"]).ToString("C");
                txtCode1.Text = r["PendCode1"].ToString();
                txtCode2.Text = r["PendCode2"].ToString();
                txtCode3.Text = r["PendCode3"].ToString();
                txtClaimRef.Text = r["ClaimReferenceNumber"].ToString();
                txtCheckNum.Text = r["CheckNumber"].ToString();
                txtNotes.Text = r["Notes"].ToString();

                // On a locked row, a user with lock-edit rights may edit but never delete. Other
                // users may do neither.
                if ((int)r["LockFlag"] == 1)
                {
                    LockedRecord = true;
                    if (!LockEditor)
                    {
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                    }
                    else
                    {
                        btnEdit.Enabled = true;
                        btnDelete.Enabled = false;
                    }
                }
                else
                {
                    LockedRecord = false;
                    btnEdit.Enabled = true;
                    btnDelete.Enabled = true;
                }

                // iCurrentID changes only here. While edit mode is on it still names the row being
                // edited, even after the grid has moved to another row.
                iCurrentID = (int)r["PaymentID"];
                // Panel security is applied last so that field permissions can override the
                // buttons enabled above.
                sc.SetPanelSecurity(this.Controls, "Payment Detail");
            }
            else
            {
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
            }
        }

        private void ClearUI()
        {
            txtBatch.Text = "";
            dtpcTransDate.Text = "";
            // Each lookup table needs at least one row, because index 0 is always selected.
            cmbTransCode.SelectedIndex = 0;
            cmbCodeType.SelectedIndex = 0;
            txtAmount.Text = "";
            txtCode1.Text = "";
            txtCode2.Text = "";
            txtCode3.Text = "";
            txtClaimRef.Text = "";
            txtCheckNum.Text = "";
            txtNotes.Text = "";
        }

        /// <summary>
        /// Returns the panel to browse mode. Every editable field becomes read-only and leaves the
        /// tab order, Edit and Delete are switched on, and Save and Cancel are switched off. Each
        /// caller follows this with PopulateUI, which narrows Edit and Delete for the row shown.
        /// </summary>
        private void DisableUI()
        {
            EditMode = false;
            dtpcTransDate.SetReadOnly(true);
            // The transaction code combo is disabled here, and EnableUI never switches it back on.
            cmbTransCode.Enabled = false;
            cmbCodeType.Enabled = false;
            txtAmount.ReadOnly = true;
            txtAmount.TabStop = false;
            txtCode1.ReadOnly = true;
            txtCode1.TabStop = false;
            txtCode2.ReadOnly = true;
            txtCode2.TabStop = false;
            txtCode3.ReadOnly = true;
            txtCode3.TabStop = false;
            txtClaimRef.ReadOnly = true;
            txtClaimRef.TabStop = false;
            txtCheckNum.ReadOnly = true;
            txtCheckNum.TabStop = false;
            txtNotes.ReadOnly = true;
            txtNotes.TabStop = false;
            btnEdit.Enabled = true;
            btnDelete.Enabled = true;
            btnSave.Enabled = false;
            btnCancel.Enabled = false;
            // Panel security is applied after the buttons are set, so any state it assigns takes
            // precedence over the values above.
            sc.SetPanelSecurity(this.Controls, "Payment Detail");
        }

        /// <summary>
        /// Switches to edit mode for the current row. With EditMode true, a row change and Close
        /// both ask before the changes are discarded.
        /// </summary>
        private void EnableUI()
        {
            EditMode = true;
            dtpcTransDate.SetReadOnly(false);
            cmbCodeType.Enabled = true;
            cmbCodeType.TabStop = true;
            txtAmount.ReadOnly = false;
            txtAmount.TabStop = true;
            txtCode1.ReadOnly = false;
            txtCode1.TabStop = true;
            txtCode2.ReadOnly = false;
            txtCode2.TabStop = true;
            txtCode3.ReadOnly = false;
            txtCode3.TabStop = true;
            txtClaimRef.ReadOnly = false;
            txtClaimRef.TabStop = true;
            txtCheckNum.ReadOnly = false;
            txtCheckNum.TabStop = true;
            txtNotes.ReadOnly = false;
            txtNotes.TabStop = true;
            btnEdit.Enabled = false;
            btnDelete.Enabled = false;
            btnSave.Enabled = true;
            btnCancel.Enabled = true;
            // Panel security runs before the lock adjustments below, so for a locked row those
            // adjustments have the last word.
            sc.SetPanelSecurity(this.Controls, "Payment Detail");
            // For a locked row, only the date and the amount stay read-only. The code type remains
            // editable. The transaction code is never enabled in edit mode.
            if (LockedRecord && LockEditor)
            {
                dtpcTransDate.SetReadOnly(true);
                cmbCodeType.Enabled = false;
                cmbCodeType.TabStop = false;
                txtAmount.ReadOnly = true;
                txtAmount.TabStop = false;
                cmbCodeType.Enabled = true;
                cmbCodeType.TabStop = true;
            }
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates and lays out the controls. The grid is read-only, with sorting and multi-select
		/// off. The only handlers attached are the clicks of the five buttons and the grid's
		/// CurrentCellChanged.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCollectionPayment));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtCheckNum = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbCodeType = new Velreto.Client.Common.CustomComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.txtClaimRef = new System.Windows.Forms.TextBox();
            this.txtCode3 = new System.Windows.Forms.TextBox();
            this.txtCode2 = new System.Windows.Forms.TextBox();
            this.txtCode1 = new System.Windows.Forms.TextBox();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.cmbTransCode = new Velreto.Client.Common.CustomComboBox();
            this.dtpcTransDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnClose = new Velreto.Client.Common.VelretoButton();
            this.dgPayments = new Velreto.Client.Common.DataGridCustom();
            this.label11 = new System.Windows.Forms.Label();
            this.txtBatch = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPayments)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtBatch);
            this.groupBox1.Controls.Add(this.txtCheckNum);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.cmbCodeType);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.txtClaimRef);
            this.groupBox1.Controls.Add(this.txtCode3);
            this.groupBox1.Controls.Add(this.txtCode2);
            this.groupBox1.Controls.Add(this.txtCode1);
            this.groupBox1.Controls.Add(this.txtAmount);
            this.groupBox1.Controls.Add(this.cmbTransCode);
            this.groupBox1.Controls.Add(this.dtpcTransDate);
            this.groupBox1.Controls.Add(this.txtNotes);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Location = new System.Drawing.Point(8, 237);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(712, 232);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // txtCheckNum
            // 
            this.txtCheckNum.AccessibleDescription = "";
            this.txtCheckNum.AccessibleName = "Check Number";
            this.txtCheckNum.Location = new System.Drawing.Point(472, 79);
            this.txtCheckNum.Name = "txtCheckNum";
            this.txtCheckNum.Size = new System.Drawing.Size(224, 20);
            this.txtCheckNum.TabIndex = 21;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(472, 64);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 16);
            this.label10.TabIndex = 20;
            this.label10.Text = "Check #";
            // 
            // cmbCodeType
            // 
            this.cmbCodeType.AccessibleName = "Code Type";
            this.cmbCodeType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCodeType.Location = new System.Drawing.Point(290, 79);
            this.cmbCodeType.Name = "cmbCodeType";
            this.cmbCodeType.Size = new System.Drawing.Size(166, 21);
            this.cmbCodeType.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(287, 64);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 16);
            this.label9.TabIndex = 14;
            this.label9.Text = "Code Type";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(530, 192);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(616, 192);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtClaimRef
            // 
            this.txtClaimRef.AccessibleName = "Claim Reference";
            this.txtClaimRef.Location = new System.Drawing.Point(520, 40);
            this.txtClaimRef.Name = "txtClaimRef";
            this.txtClaimRef.Size = new System.Drawing.Size(176, 20);
            this.txtClaimRef.TabIndex = 7;
            // 
            // txtCode3
            // 
            this.txtCode3.AccessibleName = "Code 3";
            this.txtCode3.Location = new System.Drawing.Point(199, 80);
            this.txtCode3.Name = "txtCode3";
            this.txtCode3.Size = new System.Drawing.Size(74, 20);
            this.txtCode3.TabIndex = 13;
            // 
            // txtCode2
            // 
            this.txtCode2.AccessibleName = "Code 2";
            this.txtCode2.Location = new System.Drawing.Point(108, 80);
            this.txtCode2.Name = "txtCode2";
            this.txtCode2.Size = new System.Drawing.Size(74, 20);
            this.txtCode2.TabIndex = 11;
            // 
            // txtCode1
            // 
            this.txtCode1.AccessibleName = "Code 1";
            this.txtCode1.Location = new System.Drawing.Point(16, 80);
            this.txtCode1.Name = "txtCode1";
            this.txtCode1.Size = new System.Drawing.Size(74, 20);
            this.txtCode1.TabIndex = 9;
            // 
            // txtAmount
            // 
            this.txtAmount.AccessibleName = "Amount";
            this.txtAmount.Location = new System.Drawing.Point(429, 40);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(82, 20);
            this.txtAmount.TabIndex = 5;
            // 
            // cmbTransCode
            // 
            this.cmbTransCode.AccessibleName = "Transaction Code";
            this.cmbTransCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTransCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransCode.Location = new System.Drawing.Point(244, 40);
            this.cmbTransCode.Name = "cmbTransCode";
            this.cmbTransCode.Size = new System.Drawing.Size(176, 21);
            this.cmbTransCode.TabIndex = 3;
            // 
            // dtpcTransDate
            // 
            this.dtpcTransDate.AccessibleName = "Transaction Date";
            this.dtpcTransDate.Location = new System.Drawing.Point(122, 40);
            this.dtpcTransDate.LowCalendar = 0;
            this.dtpcTransDate.MonthOnly = false;
            this.dtpcTransDate.Name = "dtpcTransDate";
            this.dtpcTransDate.Size = new System.Drawing.Size(112, 24);
            this.dtpcTransDate.TabIndex = 1;
            // 
            // txtNotes
            // 
            this.txtNotes.AccessibleName = "Notes";
            this.txtNotes.Location = new System.Drawing.Point(16, 120);
            this.txtNotes.MaxLength = 4000;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(680, 64);
            this.txtNotes.TabIndex = 17;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 104);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 16);
            this.label8.TabIndex = 16;
            this.label8.Text = "Notes";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(517, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 16);
            this.label7.TabIndex = 6;
            this.label7.Text = "Claim Reference #";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(196, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 16);
            this.label6.TabIndex = 12;
            this.label6.Text = "Code 3";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(105, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 16);
            this.label5.TabIndex = 10;
            this.label5.Text = "Code 2";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.TabIndex = 8;
            this.label4.Text = "Code 1";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(426, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Amount";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(241, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Transaction Code";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(119, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Transaction Date";
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleName = "Delete Button";
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Icon = "del_16";
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(89, 205);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnDelete.ReadOnlyDisabled = false;
            this.btnDelete.Size = new System.Drawing.Size(75, 26);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleName = "Edit Button";
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(8, 205);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnEdit.ReadOnlyDisabled = false;
            this.btnEdit.Size = new System.Drawing.Size(75, 26);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleName = "Close Button";
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Icon = "exit_24";
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(640, 202);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.btnClose.ReadOnlyDisabled = false;
            this.btnClose.Size = new System.Drawing.Size(80, 32);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dgPayments
            // 
            this.dgPayments.AllowSorting = false;
            this.dgPayments.BackColor = System.Drawing.Color.White;
            this.dgPayments.BackgroundColor = System.Drawing.Color.White;
            this.dgPayments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgPayments.CaptionVisible = false;
            this.dgPayments.DataMember = "";
            this.dgPayments.EpisodeNumber = "";
            this.dgPayments.FlatMode = true;
            this.dgPayments.ForeColor = System.Drawing.Color.Black;
            this.dgPayments.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgPayments.Location = new System.Drawing.Point(8, 8);
            this.dgPayments.MultipleEpisodes = false;
            this.dgPayments.MultiSelect = false;
            this.dgPayments.Name = "dgPayments";
            this.dgPayments.PanelName = null;
            this.dgPayments.ParentRowsVisible = false;
            this.dgPayments.ReadOnly = true;
            this.dgPayments.RowHeadersVisible = false;
            this.dgPayments.SelectionBackColor = System.Drawing.Color.White;
            this.dgPayments.SelectionForeColor = System.Drawing.Color.Black;
            this.dgPayments.Size = new System.Drawing.Size(712, 188);
            this.dgPayments.TabIndex = 0;
            this.dgPayments.CurrentCellChanged += new System.EventHandler(this.dgPayments_CurrentCellChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(13, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 16);
            this.label11.TabIndex = 22;
            this.label11.Text = "Batch ID";
            // 
            // txtBatch
            // 
            this.txtBatch.AccessibleName = "Batch ID";
            this.txtBatch.Location = new System.Drawing.Point(16, 40);
            this.txtBatch.Name = "txtBatch";
            this.txtBatch.ReadOnly = true;
            this.txtBatch.Size = new System.Drawing.Size(82, 20);
            this.txtBatch.TabIndex = 23;
            this.txtBatch.TabStop = false;
            // 
            // FormCollectionPayment
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(728, 473);
            this.ControlBox = false;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dgPayments);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCollectionPayment";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FormCollectionPayment";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPayments)).EndInit();
            this.ResumeLayout(false);

        }

        private void dgPayments_CurrentCellChanged(object sender, EventArgs e)
        {
            // While bBack is set, this change was made by the code itself, so the prompt and the
            // refresh are skipped.
            if (!bBack)
            {
                if (EditMode)
                {
                    // Answering No keeps the edit in progress and puts the selection back on the
                    // edited row.
                    if (System.Windows.Forms.DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // Moving CurrentRowIndex raises CurrentCellChanged again, so bBack is set
                        // first to skip that nested call. The grid then goes back to the row being
                        // edited, found by iCurrentID rather than by index.
                        bBack = true;
                        // This is a linear search by PaymentID. If that id is no longer in the
                        // table, the grid stays on the new row and edit mode continues.
                        for (int i = 0; i < dsData.Tables["PaymentDetail"].Rows.Count; i++)
                        {
                            if (iCurrentID == (int)dsData.Tables["PaymentDetail"].Rows[i]["PaymentID"])
                            {
                                dgPayments.CurrentRowIndex = i;
                                break;
                            }
                        }
                        bBack = false;
                        return;
                    }
                    else
                    {
                        // Answering Yes abandons the edit. The panel is locked again and refilled
                        // from the newly selected row, which was never changed locally.
                        DisableUI();
                        PopulateUI();
                    }
                }
                else
                {
                    // In browse mode, every row change simply refills the panel.
                    PopulateUI();
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The close prompt appears only in edit mode. In browse mode, Close exits at once.
            if (EditMode)
            {
                if (System.Windows.Forms.DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    return;
            }

            Close();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            EnableUI();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Delete has no separate confirmation path: answering No does nothing, and answering
            // Yes removes the current row at once.
            if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("Are you sure you wish to delete the selected item?", "Delete Selected Item?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                Velreto.Server.Billing b = new Velreto.Server.Billing();
                // The server delete runs before anything local changes. If it throws, the row, the
                // grid and the caller's totals are all left as they were.
                b.CollectionDeletePayment((int)dsData.Tables["PaymentDetail"].Rows[cm.Position]["PaymentID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                bool bLastPayment = false;

                // The last-payment check mirrors the one in btnSave_Click. A deleted type-1 row
                // reports -1 when no other positive type-1 payment is left.
                if ((int)dsData.Tables["PaymentDetail"].Rows[cm.Position]["xPaymentTransactionID"] == 1)
                {
                    int iPayments = 0;
                    // Every row in the table is counted, including the row being deleted, which is
                    // then excluded by its PaymentID.
                    foreach (DataRow r in dsData.Tables["PaymentDetail"].Rows)
                    {
                        // The row being deleted is excluded by PaymentID, so only the other
                        // positive payments are counted.
                        if ((int)r["xPaymentTransactionID"] == 1 && (decimal)r["Amount"] > 0 && (int)r["PaymentID"] != (int)dsData.Tables["PaymentDetail"].Rows[cm.Position]["PaymentID"])
                        {
                            iPayments++;
                        }
                    }
                    // For example, deleting a type-1 row of 100.00 while another type-1 row holds
                    // 50.00 gives a count of 1, so the event carries id 1 and 100.00. With no
                    // other positive type-1 row, it carries -1 and 100.00.
                    if (iPayments == 0)
                        bLastPayment = true;
                }

                // The full amount of the deleted row is reported. The event is raised while the
                // row is still in the table, because both arguments are read from it.
                PaymentDetailEventArgs e1 = new PaymentDetailEventArgs(bLastPayment ? -1 : (int)dsData.Tables["PaymentDetail"].Rows[cm.Position]["xPaymentTransactionID"], Convert.ToDecimal(dsData.Tables["PaymentDetail"].Rows[cm.Position]["Amount"]));
                this.PaymentDetailEvent(this, e1);

                // Delete followed by AcceptChanges removes the row from Rows, so cm.Position and
                // the grid move to a neighbouring row or to -1.
                dsData.Tables["PaymentDetail"].Rows[cm.Position].Delete();
                // AcceptChanges is called on the whole DataSet, so it also commits any other
                // pending change in any of its tables.
                dsData.AcceptChanges();
                

                // After the row is removed, the panel is refilled from whichever row the manager
                // now points to, or it is cleared if the table is empty.
                DisableUI();
                PopulateUI();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // When IsValid fails, it has already shown its own message, so nothing is sent and
            // edit mode stays on.
            if (IsValid())
            {
                Velreto.Server.Billing b = new Velreto.Server.Billing();
                // r is captured before any field changes, so the branches below still see the old
                // Amount and transaction id.
                DataRow r = dsData.Tables["PaymentDetail"].Rows[cm.Position];
                // The amount is parsed with "$" and "," removed. For example, "$1,234.50" gives
                // 1234.50.
                b.CollectionUpdatePayment((int)r["PaymentID"],
                    decimal.Parse(txtAmount.Text.Replace("$", "").Replace(",", ""), System.Globalization.NumberStyles.Currency),
                    txtCode1.Text, txtCode2.Text, txtCode3.Text,
                    DateTime.SpecifyKind(DateTime.Parse(dtpcTransDate.Text), DateTimeKind.Unspecified),
                    txtClaimRef.Text, txtNotes.Text, (int)cmbCodeType.SelectedValue, txtCheckNum.Text,
                    ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                // A type-1 transaction whose positive amount becomes zero or less no longer counts
                // as a payment. If no other positive type-1 row remains, the caller gets -1
                // instead of the transaction id.
                if ((int)r["xPaymentTransactionID"] == 1 && (decimal)r["Amount"] > 0 && decimal.Parse(txtAmount.Text.Replace("$", "").Replace(",", ""), System.Globalization.NumberStyles.Currency) <= 0)
                {
                    // This uses the same count as btnDelete_Click. Positive type-1 rows other than
                    // this one are counted, and this row is excluded by PaymentID.
                    bool bLastPayment = false;
                    if ((int)dsData.Tables["PaymentDetail"].Rows[cm.Position]["xPaymentTransactionID"] == 1)
                    {
                        int iPayments = 0;
                        foreach (DataRow r1 in dsData.Tables["PaymentDetail"].Rows)
                        {
                            if ((int)r1["xPaymentTransactionID"] == 1 && (decimal)r1["Amount"] > 0 && (int)r1["PaymentID"] != (int)dsData.Tables["PaymentDetail"].Rows[cm.Position]["PaymentID"])
                            {
                                iPayments++;
                            }
                        }
                        if (iPayments == 0)
                            bLastPayment = true;
                    }

                    // The delta is old minus new, so it is positive when the amount drops. For
                    // example, 100.00 edited to 0.00 reports 100.00.
                    PaymentDetailEventArgs e1 = new PaymentDetailEventArgs(bLastPayment ? -1 : (int)dsData.Tables["PaymentDetail"].Rows[cm.Position]["xPaymentTransactionID"], Convert.ToDecimal(r["Amount"]) - decimal.Parse(txtAmount.Text.Replace("$", "").Replace(",", ""), System.Globalization.NumberStyles.Currency));
                    // For example, a type-1 row edited from 100.00 to 0.00 while a second positive
                    // type-1 row exists reports id 1 and 100.00. If no such row exists, it reports
                    // -1 and 100.00.
                    this.PaymentDetailEvent(this, e1);
                }
                else if ((int)r["xPaymentTransactionID"] == 1 && (decimal)r["Amount"] <= 0 && decimal.Parse(txtAmount.Text.Replace("$", "").Replace(",", ""), System.Globalization.NumberStyles.Currency) > 0)
                {
                    // This branch is reached when a type-1 amount moves from zero or less to above
                    // zero. Id 0 is sent with a negative delta. For example, 0.00 edited to 50.00
                    // reports -50.00.
                    PaymentDetailEventArgs e1 = new PaymentDetailEventArgs(0, Convert.ToDecimal(r["Amount"]) - decimal.Parse(txtAmount.Text.Replace("$", "").Replace(",", ""), System.Globalization.NumberStyles.Currency));
                    this.PaymentDetailEvent(this, e1);
                }
                else
                {
                    // All other edits report the row's own transaction id and the old-minus-new
                    // delta, which is 0 when the amount is unchanged.
                    PaymentDetailEventArgs e1 = new PaymentDetailEventArgs((int)r["xPaymentTransactionID"], Convert.ToDecimal(r["Amount"]) - decimal.Parse(txtAmount.Text.Replace("$", "").Replace(",", ""), System.Globalization.NumberStyles.Currency));
                    // Rows of any type other than 1 always land here. For example, a type-1 row
                    // edited from 100.00 to 60.00 reports id 1 and 40.00.
                    this.PaymentDetailEvent(this, e1);
                }

                // The local row is updated only after the server call and the event, because the
                // branches above need the old Amount.
                r["Amount"] = decimal.Parse(txtAmount.Text.Replace("$", "").Replace(",", ""), System.Globalization.NumberStyles.Currency);
                r["PendCode1"] = txtCode1.Text;
                r["PendCode2"] = txtCode2.Text;
                r["PendCode3"] = txtCode3.Text;
                r["Notes"] = txtNotes.Text;
                r["ClaimReferenceNumber"] = txtClaimRef.Text;
                r["CheckNumber"] = txtCheckNum.Text;
                // xPaymentPendStatusID takes the combo's SelectedValue as it is, which after
                // PopulateUI's fallback may be the first lookup entry.
                r["xPaymentPendStatusID"] = cmbCodeType.SelectedValue;
                // The local date is parsed again from the picker text. The server call above
                // received the same parse with its Kind set to Unspecified.
                r["TransDate"] = DateTime.Parse(dtpcTransDate.Text);

                // The server already holds these values, so the row is marked unchanged rather
                // than left pending.
                dsData.AcceptChanges();

                // Browse mode is restored and the panel is refilled from the updated row, so it
                // shows the amount in currency format.
                DisableUI();
                PopulateUI();
            }
        }

        /// <summary>
        /// Every check runs even after an earlier one fails, and the messages are collected in s.
        /// Each call also makes one server round trip to check the codes, using the current row's
        /// PayorID, so a Save cannot be validated without a current row.
        /// </summary>
        private bool IsValid()
        {
            string s = "";
            bool bValid = true;

            // The date check is delegated to the picker control itself.
            if (!dtpcTransDate.CheckValidDate())
            {
                bValid = false;
                s += "Invalid Transaction Date\n";
            }

            try
            {
                // Here the amount is parsed as typed, using the current culture's currency format.
                decimal dTest = decimal.Parse(txtAmount.Text, System.Globalization.NumberStyles.Currency);
            }
            catch
            {
                bValid = false;
                s += "Invalid Amount.\n";
            }

            // Codes are compared after trimming, and blank codes are ignored. For example, "A1"
            // and " A1" count as duplicates.
            if ((txtCode1.Text.Trim() == txtCode2.Text.Trim() && txtCode1.Text.Trim().Length > 0) || (txtCode1.Text.Trim() == txtCode3.Text.Trim() && txtCode1.Text.Trim().Length > 0) || (txtCode2.Text.Trim() == txtCode3.Text.Trim() && txtCode2.Text.Trim().Length > 0))
            {
                bValid = false;
                s += "Duplicate Payment Codes\n";
            }

			// The server check runs even when the local checks have already failed, so its errors
			// are added to the same message.
			Velreto.Server.Billing b = new Velreto.Server.Billing();
			// The server checks all three codes against the row's payor and returns one result
			// row. For each code, -2 means the code is inactive and any other negative value means
			// it is invalid.
			DataSet codeDs = b.ProcessPaymentCheckCodes(0, txtCode1.Text, txtCode2.Text, txtCode3.Text, (int)dsData.Tables["PaymentDetail"].Rows[cm.Position]["PayorID"], ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
    
            // Each code result is checked on its own, so one save can report up to three code
            // errors. For example, an inactive Code 1 and an invalid Code 3 produce two lines.
            if ((int)codeDs.Tables["CheckCodes"].Rows[0]["xPendingDenialCode1"] < 0)
            {
                 if ((int)codeDs.Tables["CheckCodes"].Rows[0]["xPendingDenialCode1"] == -2)
                {
                    bValid = false;
                    s += "Invalid Code 1. The code you have entered is inactive.\n";
                 }
                 else
                {
                    bValid = false;
                    s += "Invalid Code 1\n";
                }
            }

          if ((int)codeDs.Tables["CheckCodes"].Rows[0]["xPendingDenialCode2"] < 0)
           {
                if ((int)codeDs.Tables["CheckCodes"].Rows[0]["xPendingDenialCode2"] == -2)
                {
                    bValid = false;
                    s += "Invalid Code 2. The code you have entered is inactive.\n";
                }
                else
                {
                    bValid = false;
                    s += "Invalid Code 2\n";
                }
            }

            if ((int)codeDs.Tables["CheckCodes"].Rows[0]["xPendingDenialCode3"] < 0)
            {
               if ((int)codeDs.Tables["CheckCodes"].Rows[0]["xPendingDenialCode3"] == -2)
               {
                    bValid = false;
                    s += "Invalid Code 3. The code you have entered is inactive.\n";
                }
                else
                {
                    bValid = false;
                    s += "Invalid Code 3\n";
                }
            }
            
            // Any non-empty code, even one of only spaces, requires a code type. Index 0 is
            // treated as no selection.
            if (txtCode1.Text.Length > 0 || txtCode2.Text.Length > 0 || txtCode3.Text.Length > 0)
            {
                if (cmbCodeType.SelectedIndex <= 0)
                {
                    bValid = false;
                    s += "Code Type required\n";
                }
            }

            // Every failure is collected, and all of them are shown in a single message.
            if (!bValid)
                MessageBox.Show(s);

            // Returning false makes btnSave_Click skip the server update, the event and every
            // local change.
            return bValid;

        }

        /// <summary>
        /// Cancel asks for confirmation even if nothing was typed. Answering No keeps edit mode on.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.No == MessageBox.Show("Are you sure you wish to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;

            // Answering Yes discards the typed values by refilling the panel from the local row,
            // which Save has not touched.
            DisableUI();
            PopulateUI();
        }

    }
}
