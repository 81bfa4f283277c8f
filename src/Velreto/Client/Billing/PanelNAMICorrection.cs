/*
 * Shows and edits monthly income correction rows for the client episode held in ClientContext, one
 * first-of-month date at a time. ResetData makes one server call for NAMIDate and binds its
 * tables: BaseInfo to the payor combo, xNAMIType to the type combo and DetailInfo's view to the
 * grid. It then calls PopulateUI to copy the selected row into the form, and DisableUI to set
 * browse mode. EnableUIAdd or EnableUIEdit put the form into EditMode, and Save checks the entries
 * with IsValid, sends one update call, reloads through ResetData and reselects the row by its
 * EditID and type pair. The fields EditID, EditTypeID, MedicaidPayorID, ApplyStatus and LockUI
 * carry state between these steps. Initialize must run before any loading method, because it sets
 * sContext, which they all use.
 */
namespace Velreto.Client.Billing
{
    using Velreto.Client.Common;
    using Velreto.Server;
    using Velreto.ServerProxy;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// A panel that holds one loaded month of correction data, plus the form for one row of it. The
    /// month report opens as a sibling panel inside the same parent.
    /// </summary>
    public class PanelNAMICorrection : CustomUserControl
    {
        private VelretoButton btnAdd;
        private VelretoButton btnCancel;
        private VelretoButton btnGo;
        private VelretoButton btnHelp;
        private VelretoButton btnNAMIReport;
        private VelretoButton btnNextDate;
        private VelretoButton btnPrevDate;
        private VelretoButton btnSave;
        private CustomComboBox cmbPayor;
        private CustomComboBox cmbType;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The whole result of NAMICorrectionSelect for NAMIDate. Its tables BaseInfo,
        /// ReimburseInfo, xNAMIType and DetailInfo are read by name, and the set is replaced on
        /// every ResetData.
        /// </summary>
        private DataSet dsNAMI;
        private DataGridViewCustom dgDetail;
        private DateTimePickerCustom dtpcNAMIBillDate;
        private DateTimePickerCustom dtpcNAMIDatePick;
        /// <summary>
        /// True from EnableUIAdd or EnableUIEdit until DisableUI or a save. While it is true, a
        /// grid move to another row asks before discarding the form.
        /// </summary>
        private bool EditMode = false;
        /// <summary>
        /// The key of the row in the form is EditID together with EditTypeID. Both are 0 for a new
        /// row, so the save call receives EditID 0 when adding.
        /// </summary>
        private int EditTypeID = 0;
        private int EditID = 0;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        /// <summary>
        /// Copied from the selected BaseInfo row. A non-zero value makes Save offer to send the
        /// adjustment to Medicaid.
        /// </summary>
        private int ApplyStatus = 0;
        /// <summary>
        /// The PayorID of the selected payor entry. It is sent with each update and kept across
        /// ResetData, so the same payor is chosen again after a month change.
        /// </summary>
        private int MedicaidPayorID = 0;
        /// <summary>
        /// Every assignment formats the value as the 1st of its month, so this field always holds a
        /// month start.
        /// </summary>
        private DateTime NAMIDate;
        private bool RFLock = false;
        private Label label1;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label lblApplied;
        private Label lblApplied2;
        /// <summary>
        /// Set by ResetData from BaseInfo. While it is true, DisableUI leaves Add disabled.
        /// </summary>
        private bool LockUI = false;
        /// <summary>
        /// Read from the cache in Initialize. It is used for the access checks, for panel security
        /// and for the key passed with each server call.
        /// </summary>
        private SecurityContext sContext;
        private TextBox txtAmount;
        private TextBox txtDescription;
        /// <summary>
        /// The DefaultView of DetailInfo. The grid binds to it, and binding positions taken from
        /// the grid index straight into it.
        /// </summary>
        private DataView dvData;

        /// <summary>
        /// Only builds the controls. No data is loaded and sContext stays unset until Initialize is
        /// called.
        /// </summary>
        public PanelNAMICorrection()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// MedicaidPayorID and ApplyStatus are zeroed before ResetData, so the first payor in
        /// BaseInfo is selected for the starting month.
        /// </summary>
        public void Initialize()
        {
            this.sContext = (SecurityContext) Cache.GetCacheObject("SecurityContext");
            // A CheckAccess result of 3 for this area hides the whole panel, and nothing else is
            // loaded.
            if (this.sContext.CheckAccess("Monthly Income Corrections", "", ((ClientContext) Cache.GetCacheObject("ClientContext")).EpisodeID, true) == (int)AccessLevel.NO_ACCESS)
            {
                base.Visible = false;
            }
            else
            {
                // Formatting with "MM/01/yyyy" and parsing back moves the date to the 1st of the
                // month, so a run on the 15th loads the 1st of the previous month. Every query
                // keys on this first-of-month value.
                this.NAMIDate = DateTime.Parse(DateTime.Today.AddMonths(-1).ToString("MM/01/yyyy"));
                this.dtpcNAMIDatePick.Text = this.NAMIDate.ToString("MM/dd/yyyy");
                this.MedicaidPayorID = 0;
                this.ApplyStatus = 0;
                this.ResetData();
                base.Visible = true;
            }
        }

        /// <summary>
        /// Zeroing the key marks the form as a new row, and ClearForm empties the fields before
        /// they become editable.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.EditID = 0;
            this.EditTypeID = 0;
            this.ClearForm();
            this.EnableUIAdd();
        }

        /// <summary>
        /// If the user declines, the form stays in edit mode with its entries. If the user accepts,
        /// the current grid row is loaded back over the typed values.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                this.DisableUI();
                this.PopulateUI();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.EnableUIEdit();
        }

        /// <summary>
        /// CheckValidDate guards the parse below. An invalid entry shows a message and leaves
        /// NAMIDate and the loaded data as they were.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            if (this.dtpcNAMIDatePick.CheckValidDate())
            {
                // A picked day such as the 20th is moved to the 1st of its month, and the picker
                // is rewritten so it shows the date actually queried.
                this.NAMIDate = DateTime.Parse(DateTime.Parse(this.dtpcNAMIDatePick.Text).ToString("MM/01/yyyy"));
                this.dtpcNAMIDatePick.Text = this.NAMIDate.ToString("MM/dd/yyyy");
                this.ResetData();
            }
            else
            {
                MessageBox.Show("Invalid Monthly Income Date");
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "help/6NHelp.chm", HelpNavigator.Topic, "Billed_NAMI_Corrections.htm#MedicaidBilled");
        }

        private void btnNAMIReport_Click(object sender, EventArgs e)
        {
            // The report is added to this panel's parent, not to this panel, so it fills the same
            // area.
            PanelNAMICorrectionReport report = new PanelNAMICorrectionReport();
            report.Dock = DockStyle.Fill;
            base.Parent.Controls.Add(report);
            // PanelList holds the visible panel. The report replaces this panel there, and this
            // panel is hidden.
            ArrayList cacheObject = (ArrayList) Cache.GetCacheObject("PanelList");
            if (cacheObject.Count > 0)
            {
                ((Control) cacheObject[0]).Visible = false;
                cacheObject.RemoveAt(0);
            }
            // The report is added even when the list was empty, so PanelList then holds only the
            // report.
            cacheObject.Add(report);
            // This panel is passed in so the report can hand control back to it. The loaded
            // dataset is shared, not fetched again.
            report.Initialize(this.NAMIDate, this.dsNAMI, this);
        }

        private void btnNextDate_Click(object sender, EventArgs e)
        {
            // Stepping from the 1st stays on the 1st, because AddMonths keeps the day and the 1st
            // exists in every month.
            this.NAMIDate = DateTime.Parse(this.NAMIDate.AddMonths(1).ToString("MM/01/yyyy"));
            // The date comes from NAMIDate itself, so unlike btnGo no validation is needed before
            // reloading.
            this.dtpcNAMIDatePick.Text = this.NAMIDate.ToString("MM/dd/yyyy");
            this.ResetData();
        }

        private void btnPrevDate_Click(object sender, EventArgs e)
        {
            // This mirrors btnNextDate one month back: the 1st of one month becomes the 1st of the
            // month before, and January steps back into December of the previous year.
            this.NAMIDate = DateTime.Parse(this.NAMIDate.AddMonths(-1).ToString("MM/01/yyyy"));
            this.dtpcNAMIDatePick.Text = this.NAMIDate.ToString("MM/dd/yyyy");
            this.ResetData();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // IsValid shows its own message when a field fails, and in that case nothing is sent
            // and EditMode stays set.
            if (this.IsValid())
            {
                // EditMode is cleared before the call, so any grid selection change raised while
                // ResetData rebinds loads rows into the form rather than prompting.
                this.EditMode = false;
                // This stays 0 when ApplyStatus is 0 or the user answers No.
                int num = 0;
                Velreto.Server.Billing billing = new Velreto.Server.Billing();
                // The Medicaid prompt appears only when the selected payor was already billed
                // (ApplyStatus non-zero). The answer reaches the server as 1 or 0.
                if ((this.ApplyStatus != 0) && (MessageBox.Show("Would you like to send the adjustment to Medicaid?", "Send Adjustment?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes))
                {
                    num = 1;
                }
                Cursor.Current = Cursors.WaitCursor;
                // Dates are passed with kind Unspecified so the server receives the calendar date
                // as entered, not a local or UTC instant. The amount is parsed with
                // NumberStyles.Currency so text shown as "$1,234.50" by PopulateUI parses back as
                // 1234.50.
                int resultCode = billing.NAMICorrectionUpdate(this.EditID, (int) this.cmbType.SelectedValue, DateTime.SpecifyKind(this.NAMIDate, DateTimeKind.Unspecified), decimal.Parse(this.txtAmount.Text, NumberStyles.Currency), this.txtDescription.Text, ((ClientContext) Cache.GetCacheObject("ClientContext")).EpisodeID, DateTime.SpecifyKind(DateTime.Parse(this.dtpcNAMIBillDate.Text), DateTimeKind.Unspecified), num, this.MedicaidPayorID, this.sContext.GenerateKey());
                Cursor.Current = Cursors.Default;
                // A result of -74 means a closed period. In that case the data is not reloaded and
                // the entered values stay on screen.
                if (resultCode == -74)
                {
                    MessageBox.Show("Information can not be added to a closed transaction period.");
                }
                else
                {
                    // A result of -1 still reloads the data, so the form returns to the stored
                    // rows.
                    if (resultCode == -1)
                    {
                        MessageBox.Show("Correction could not be saved. Unable to locate Medicaid Insurance for the selected date.");
                    }
                    this.ResetData();
                    // The row is found again by its EditID and type pair after the reload, because
                    // grid positions can shift.
                    this.PositionGrid(this.EditID, this.EditTypeID);
                    // PopulateUI loads whichever row PositionGrid selected, so the form shows the
                    // stored values rather than the typed text.
                    this.PopulateUI();
                }
            }
        }

        /// <summary>
        /// Reports EditMode, which is true between an EnableUI call and DisableUI or a save.
        /// </summary>
        public bool CheckEditMode()
        {
            return this.EditMode;
        }

        public void ClearForm()
        {
            // The binding position is reset before clearing the index, so the combo shows no type
            // instead of snapping back to the current row.
            this.cmbType.BindingContext[this.cmbType.DataSource].Position = 0;
            this.cmbType.SelectedIndex = -1;
            this.txtAmount.Text = "";
            this.txtDescription.Text = "";
            // An empty bill date here is what IsValid reports as Transaction Date required.
            this.dtpcNAMIBillDate.Text = "";
        }

        private void cmbPayor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The labels are cleared first. With no selection (index -1) both stay empty, while
            // MedicaidPayorID and ApplyStatus keep their previous values.
            this.lblApplied.Text = "";
            this.lblApplied2.Text = "";
            if (this.cmbPayor.SelectedIndex >= 0)
            {
                this.MedicaidPayorID = (int) this.cmbPayor.SelectedValue;
                // BaseInfo is the combo's DataSource, so the combo index is also the row index in
                // that table.
                this.ApplyStatus = (int) this.dsNAMI.Tables["BaseInfo"].Rows[this.cmbPayor.SelectedIndex]["ApplyStatus"];
                // Both amounts start at 0, so a failed lookup below still prints a number.
                decimal deductionAmount = 0M;
                decimal reimburseAmount = 0M;
                try
                {
                    // A missing or non-numeric Amount is swallowed and shows as 0.00.
                    deductionAmount = Convert.ToDecimal(this.dsNAMI.Tables["BaseInfo"].Rows[this.cmbPayor.SelectedIndex]["Amount"].ToString());
                }
                catch
                {
                }
                try
                {
                    // When no ReimburseInfo row matches this payor, indexing [0] throws, and the
                    // reimburse amount stays 0.
                    reimburseAmount = Convert.ToDecimal(this.dsNAMI.Tables["ReimburseInfo"].Select("PayorID=" + this.MedicaidPayorID.ToString())[0]["ReimbursePrice"].ToString());
                }
                catch
                {
                }
                if (this.ApplyStatus == 0)
                {
                    this.lblApplied.Text = "Medicaid Payor Billed: No";
                }
                else
                {
                    this.lblApplied.Text = "Medicaid Payor Billed: Yes";
                }
                // For example, 1234.5 shows as "1234.50" with no thousands separator, and a
                // negative amount keeps its minus sign.
                this.lblApplied2.Text = "$" + deductionAmount.ToString("#########0.00") + " deduction on $" + reimburseAmount.ToString("#########0.00") + " reimburse";
            }
        }

        /// <summary>
        /// Disposes the designer container if one exists, then lets the base control release its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void dgDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            // In edit mode, moving to another cell of the same row does nothing, so typed values
            // are kept. Only a move to a different key pair asks whether to discard.
            if (this.EditMode)
            {
                // A row is identified by EditID together with xNAMITypeID, since EditID alone can
                // repeat across types.
                int position = this.dgDetail.BindingContext[this.dvData].Position;
                if ((this.EditID != ((int) this.dvData[position]["EditID"])) || (this.EditTypeID != ((int) this.dvData[position]["xNAMITypeID"])))
                {
                    if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        this.DisableUI();
                        this.PopulateUI();
                    }
                    else
                    {
                        // When the user declines, the grid goes back to the row being edited, so
                        // the form and the selection stay in step.
                        this.PositionGrid(this.EditID, this.EditTypeID);
                    }
                    return;
                }
            }
            else
            {
                // Outside edit mode, every selection change loads the row into the form.
                this.PopulateUI();
            }
        }

        /// <summary>
        /// Returns the panel to browse mode: navigation and the report are enabled, the form fields
        /// are read-only, and Save and Cancel are off. Add follows LockUI, so LockUI must already
        /// hold the current month's value.
        /// </summary>
        public void DisableUI()
        {
            this.EditMode = false;
            if (!this.LockUI)
            {
                this.btnAdd.Enabled = true;
            }
            else
            {
                this.btnAdd.Enabled = false;
            }
            this.btnNAMIReport.Enabled = true;
            this.btnGo.Enabled = true;
            this.dtpcNAMIDatePick.SetReadOnly(false);
            this.btnNextDate.Enabled = true;
            this.btnPrevDate.Enabled = true;
            // SetPanelSecurity runs after the defaults are set, so the user's rights have the
            // final say over these controls. The read-only settings that follow are applied after
            // it.
            this.sContext.SetPanelSecurity(base.Controls, "Monthly Income Corrections");
            this.dtpcNAMIBillDate.SetReadOnly(true);
            this.cmbType.Enabled = false;
            this.txtAmount.ReadOnly = true;
            this.txtAmount.TabStop = false;
            this.txtDescription.ReadOnly = true;
            this.txtDescription.TabStop = false;
            this.btnSave.Enabled = false;
            this.btnCancel.Enabled = false;
            // The payor combo is enabled only at access level 1 and only when there is more than
            // one payor to choose from.
            if ((this.sContext.CheckAccess("Monthly Income Corrections", "", ((ClientContext)  Cache.GetCacheObject("ClientContext")).EpisodeID, true) == (int)AccessLevel.READ_ONLY) && (this.cmbPayor.Items.Count > 1))
            {
                this.cmbPayor.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the form for a new row. Type, amount, description and bill date all become
        /// editable, and Save and Cancel are enabled.
        /// </summary>
        public void EnableUIAdd()
        {
            this.EditMode = true;
            this.cmbType.Enabled = true;
            this.txtAmount.ReadOnly = false;
            this.txtAmount.TabStop = true;
            this.txtDescription.ReadOnly = false;
            this.txtDescription.TabStop = true;
            this.btnSave.Enabled = true;
            this.btnCancel.Enabled = true;
            this.dtpcNAMIBillDate.SetReadOnly(false);
            // Navigation is disabled while adding so the month cannot change under an unsaved
            // correction.
            this.sContext.SetPanelSecurity(base.Controls, "Monthly Income Corrections");
            this.btnPrevDate.Enabled = false;
            this.btnNextDate.Enabled = false;
            // Add and the report are disabled, so the form and the loaded dataset stay as they are
            // until Save or Cancel.
            this.btnAdd.Enabled = false;
            this.btnNAMIReport.Enabled = false;
            this.btnGo.Enabled = false;
            this.dtpcNAMIDatePick.SetReadOnly(true);
        }

        /// <summary>
        /// Does the same as EnableUIAdd, except that the type combo stays disabled and the fields
        /// keep the values PopulateUI loaded.
        /// </summary>
        public void EnableUIEdit()
        {
            this.EditMode = true;
            this.txtAmount.ReadOnly = false;
            this.txtAmount.TabStop = true;
            this.txtDescription.ReadOnly = false;
            this.txtDescription.TabStop = true;
            this.btnSave.Enabled = true;
            this.btnCancel.Enabled = true;
            this.dtpcNAMIBillDate.SetReadOnly(false);
            this.sContext.SetPanelSecurity(base.Controls, "Monthly Income Corrections");
            // The type stays fixed while editing, because it is part of the row's key.
            this.cmbType.Enabled = false;
            this.btnAdd.Enabled = false;
            this.btnNAMIReport.Enabled = false;
            this.btnGo.Enabled = false;
            this.btnPrevDate.Enabled = false;
            this.btnNextDate.Enabled = false;
            this.dtpcNAMIDatePick.SetReadOnly(true);
        }

        /// <summary>
        /// Builds and lays out every control and wires the click, grid-cell and payor-selection
        /// handlers. The description box takes at most 50 characters and the amount box 15. The
        /// grid is read-only with single, full-row selection, so a binding position always names
        /// one row.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            this.dtpcNAMIDatePick = new DateTimePickerCustom();
            this.label1 = new Label();
            this.btnGo = new VelretoButton();
            this.dgDetail = new DataGridViewCustom();
            this.groupBox1 = new GroupBox();
            this.cmbPayor = new CustomComboBox();
            this.btnPrevDate = new VelretoButton();
            this.btnNextDate = new VelretoButton();
            this.btnHelp = new VelretoButton();
            this.lblApplied = new Label();
            this.btnAdd = new VelretoButton();
            this.btnNAMIReport = new VelretoButton();
            this.groupBox2 = new GroupBox();
            this.dtpcNAMIBillDate = new DateTimePickerCustom();
            this.label6 = new Label();
            this.btnSave = new VelretoButton();
            this.btnCancel = new VelretoButton();
            this.txtDescription = new TextBox();
            this.label5 = new Label();
            this.txtAmount = new TextBox();
            this.label4 = new Label();
            this.cmbType = new CustomComboBox();
            this.label3 = new Label();
            this.lblApplied2 = new Label();
            ((ISupportInitialize) this.dgDetail).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.dtpcNAMIDatePick.AccessibleName = "Monthly Income Date Select";
            this.dtpcNAMIDatePick.Location = new Point(0x59, 0x22);
            this.dtpcNAMIDatePick.LowCalendar = 0;
            this.dtpcNAMIDatePick.MonthOnly = false;
            this.dtpcNAMIDatePick.Name = "dtpcNAMIDatePick";
            this.dtpcNAMIDatePick.Size = new Size(120, 0x18);
            this.dtpcNAMIDatePick.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x56, 0x12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x6c, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Monthly Income Date";
            this.btnGo.AccessibleName = "Go Button";
            this.btnGo.BackColor = SystemColors.ButtonFace;
            this.btnGo.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnGo.Icon = "go_24";
            this.btnGo.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnGo.Location = new Point(0x12d, 0x1a);
            this.btnGo.Name = "btnGo";
            this.btnGo.Padding = new System.Windows.Forms.Padding(0, 0, 0x15, 0);
            this.btnGo.ReadOnlyDisabled = false;
            this.btnGo.Size = new Size(80, 0x20);
            this.btnGo.TabIndex = 1;
            this.btnGo.Text = "GO";
            this.btnGo.TextAlign = ContentAlignment.MiddleRight;
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new EventHandler(this.btnGo_Click);
            this.dgDetail.AllowUserToAddRows = false;
            this.dgDetail.AllowUserToDeleteRows = false;
            this.dgDetail.AllowUserToResizeRows = false;
            this.dgDetail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgDetail.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgDetail.BackgroundColor = SystemColors.Window;
            this.dgDetail.BorderStyle = BorderStyle.None;
            this.dgDetail.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = SystemColors.Control;
            style.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style.ForeColor = SystemColors.ControlText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.False;
            this.dgDetail.ColumnHeadersDefaultCellStyle = style;
            this.dgDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgDetail.EnableHeadersVisualStyles = false;
            this.dgDetail.EpisodeNumber = "";
            this.dgDetail.GridColor = SystemColors.ControlLight;
            this.dgDetail.IsKeyStrokeEnabled = false;
            this.dgDetail.KeyStrokeSearchField = "";
            this.dgDetail.Location = new Point(8, 0x60);
            this.dgDetail.MultipleEpisodes = false;
            this.dgDetail.MultiSelect = false;
            this.dgDetail.Name = "dgDetail";
            this.dgDetail.PanelName = "";
            this.dgDetail.ReadOnly = true;
            this.dgDetail.RowHeadersVisible = false;
            this.dgDetail.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgDetail.RowTemplate.Height = 0x12;
            this.dgDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgDetail.Size = new Size(0x310, 0x13c);
            this.dgDetail.TabIndex = 1;
            this.dgDetail.CurrentCellChanged += new EventHandler(this.dgDetail_CurrentCellChanged);
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.cmbPayor);
            this.groupBox1.Controls.Add(this.btnPrevDate);
            this.groupBox1.Controls.Add(this.btnNextDate);
            this.groupBox1.Controls.Add(this.btnHelp);
            this.groupBox1.Controls.Add(this.lblApplied);
            this.groupBox1.Controls.Add(this.dtpcNAMIDatePick);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnGo);
            this.groupBox1.Controls.Add(this.lblApplied2);
            this.groupBox1.Location = new Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x310, 80);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.cmbPayor.AccessibleName = "Payor";
            this.cmbPayor.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbPayor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPayor.Location = new Point(0x197, 0x35);
            this.cmbPayor.Name = "cmbPayor";
            this.cmbPayor.Size = new Size(260, 0x15);
            this.cmbPayor.TabIndex = 8;
            this.cmbPayor.SelectedIndexChanged += new EventHandler(this.cmbPayor_SelectedIndexChanged);
            this.btnPrevDate.AccessibleName = "Next Date Button";
            this.btnPrevDate.BackColor = SystemColors.ButtonFace;
            this.btnPrevDate.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnPrevDate.Icon = "arrow_back_vista_24";
            this.btnPrevDate.Location = new Point(0x15, 0x1a);
            this.btnPrevDate.Name = "btnPrevDate";
            this.btnPrevDate.ReadOnlyDisabled = false;
            this.btnPrevDate.Size = new Size(0x36, 0x20);
            this.btnPrevDate.TabIndex = 7;
            this.btnPrevDate.UseVisualStyleBackColor = false;
            this.btnPrevDate.Click += new EventHandler(this.btnPrevDate_Click);
            this.btnNextDate.AccessibleName = "Next Date Button";
            this.btnNextDate.BackColor = SystemColors.ButtonFace;
            this.btnNextDate.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnNextDate.Icon = "arrow_fwd_vista_24";
            this.btnNextDate.Location = new Point(0xd7, 0x1a);
            this.btnNextDate.Name = "btnNextDate";
            this.btnNextDate.ReadOnlyDisabled = false;
            this.btnNextDate.Size = new Size(0x36, 0x20);
            this.btnNextDate.TabIndex = 6;
            this.btnNextDate.UseVisualStyleBackColor = false;
            this.btnNextDate.Click += new EventHandler(this.btnNextDate_Click);
            this.btnHelp.BackColor = SystemColors.ButtonFace;
            this.btnHelp.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnHelp.Icon = "help_24";
            this.btnHelp.Location = new Point(0x2d4, 0x1a);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.ReadOnlyDisabled = false;
            this.btnHelp.Size = new Size(0x20, 0x20);
            this.btnHelp.TabIndex = 4;
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            this.lblApplied.Location = new Point(0x194, 0x11);
            this.lblApplied.Name = "lblApplied";
            this.lblApplied.Size = new Size(0x107, 14);
            this.lblApplied.TabIndex = 3;
            this.btnAdd.AccessibleName = "Add Button";
            this.btnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnAdd.BackColor = SystemColors.ButtonFace;
            this.btnAdd.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new Point(8, 420);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.btnAdd.ReadOnlyDisabled = true;
            this.btnAdd.Size = new Size(0x4b, 0x1a);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnNAMIReport.AccessibleName = "Monthly Income Report Button";
            this.btnNAMIReport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnNAMIReport.BackColor = SystemColors.ButtonFace;
            this.btnNAMIReport.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnNAMIReport.Icon = "arrow_fwd_vista_24";
            this.btnNAMIReport.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNAMIReport.Location = new Point(0x264, 0x1a2);
            this.btnNAMIReport.Name = "btnNAMIReport";
            this.btnNAMIReport.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.btnNAMIReport.ReadOnlyDisabled = false;
            this.btnNAMIReport.Size = new Size(180, 0x20);
            this.btnNAMIReport.TabIndex = 3;
            this.btnNAMIReport.Text = "Monthly Income Report";
            this.btnNAMIReport.TextAlign = ContentAlignment.MiddleRight;
            this.btnNAMIReport.UseVisualStyleBackColor = false;
            this.btnNAMIReport.Click += new EventHandler(this.btnNAMIReport_Click);
            this.groupBox2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.dtpcNAMIBillDate);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.btnSave);
            this.groupBox2.Controls.Add(this.btnCancel);
            this.groupBox2.Controls.Add(this.txtDescription);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtAmount);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.cmbType);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new Point(8, 0x1c8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x310, 0x88);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.dtpcNAMIBillDate.AccessibleName = "Monthly Income Bill Date";
            this.dtpcNAMIBillDate.Location = new Point(0x18, 0x2b);
            this.dtpcNAMIBillDate.LowCalendar = 0;
            this.dtpcNAMIBillDate.MonthOnly = false;
            this.dtpcNAMIBillDate.Name = "dtpcNAMIBillDate";
            this.dtpcNAMIBillDate.Size = new Size(0x68, 0x18);
            this.dtpcNAMIBillDate.TabIndex = 3;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x15, 0x1b);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x59, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Transaction Date";
            this.btnSave.AccessibleName = "Save Button";
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.BackColor = SystemColors.ButtonFace;
            this.btnSave.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSave.Location = new Point(0x264, 0x62);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new Size(80, 0x20);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.AccessibleName = "Cancel Button";
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.BackColor = SystemColors.ButtonFace;
            this.btnCancel.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new Point(0x2b2, 0x62);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new Size(80, 0x20);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.txtDescription.AccessibleName = "Description";
            this.txtDescription.Location = new Point(0x18, 0x5b);
            this.txtDescription.MaxLength = 50;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(0x232, 20);
            this.txtDescription.TabIndex = 4;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x15, 0x4b);
            this.label5.Name = "label5";
            this.label5.Size = new Size(60, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Description";
            this.txtAmount.AccessibleName = "Amount";
            this.txtAmount.Location = new Point(0x14c, 0x2b);
            this.txtAmount.MaxLength = 15;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new Size(0x80, 20);
            this.txtAmount.TabIndex = 2;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x149, 0x1b);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x2b, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Amount";
            this.cmbType.AccessibleName = "Type";
            this.cmbType.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.Location = new Point(0x9e, 0x2b);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size(0x88, 0x15);
            this.cmbType.TabIndex = 1;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x9b, 0x1b);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x1f, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Type";
            this.lblApplied2.Location = new Point(0x194, 0x24);
            this.lblApplied2.Name = "lblApplied2";
            this.lblApplied2.Size = new Size(0x13a, 0x10);
            this.lblApplied2.TabIndex = 9;
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.btnNAMIReport);
            base.Controls.Add(this.btnAdd);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.dgDetail);
            base.Name = "PanelNAMICorrection";
            base.Size = new Size(800, 600);
            ((ISupportInitialize) this.dgDetail).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Collects every failing field into one message instead of stopping at the first. For
        /// example, an empty amount and an empty date give two lines.
        /// </summary>
        private bool IsValid()
        {
            string str = "";
            // Index 0, the empty first entry of xNAMIType, counts as no selection.
            if (this.cmbType.SelectedIndex <= 0)
            {
                str = str + "Type required\r\n";
            }
            // An empty amount and an amount that will not parse get different messages. Under an
            // en-US culture, "$1,234.50" and "1234.5" both pass the currency parse.
            if (this.txtAmount.Text.Length > 0)
            {
                try
                {
                    decimal.Parse(this.txtAmount.Text, NumberStyles.Currency);
                }
                catch
                {
                    str = str + "Invalid Amount\r\n";
                }
            }
            else
            {
                str = str + "Amount required\r\n";
            }
            // CheckValidDate is asked only when text is present, so an empty date gives the
            // required message rather than the invalid one.
            if (this.dtpcNAMIBillDate.Text.Length > 0)
            {
                if (!this.dtpcNAMIBillDate.CheckValidDate())
                {
                    str = str + "Invalid Transaction Date\r\n";
                }
            }
            else
            {
                str = str + "Transaction Date required\r\n";
            }
            // This check runs only after all other fields pass, because it casts SelectedValue,
            // which needs a valid type. A type value of 3 is refused while RFLock is set.
            if (((str.Length == 0) && this.RFLock) && (((int) this.cmbType.SelectedValue) == 3))
            {
                str = str + "Resident Fund Interest has already been processed for this Monthly Income date.";
            }
            // Returning false leaves EditMode set, so the user stays in the form to correct the
            // entries.
            if (str.Length > 0)
            {
                MessageBox.Show(str);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The parameters shadow the EditID field, so the comparison uses the values passed in.
        /// Convert.ToInt32 accepts the column values whatever integer type the table holds.
        /// </summary>
        private void PositionGrid(int EditID, int EditType)
        {
            this.dgDetail.ClearSelection();
            // This is a linear search on the EditID and type pair. When nothing matches, the
            // selection stays cleared.
            for (int i = 0; i < this.dvData.Count; i++)
            {
                if ((Convert.ToInt32(this.dvData[i]["EditID"]) == EditID) && (Convert.ToInt32(this.dvData[i]["xNAMITypeID"]) == EditType))
                {
                    this.dgDetail.SelectGridRowByIndex(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Copies the row at the grid's binding position into the form. It does not change
        /// EditMode, so callers set the mode through DisableUI or the EnableUI methods.
        /// </summary>
        public void PopulateUI()
        {
            // Position is -1 when the view is empty, and the form is then left blank.
            int position = this.dgDetail.BindingContext[this.dvData].Position;
            this.ClearForm();
            if (position >= 0)
            {
                DataRowView view = this.dvData[position];
                // Setting SelectedValue selects the type entry whose xNAMITypeID matches the row.
                this.cmbType.SelectedValue = (int) view["xNAMITypeID"];
                // The amount is shown with "C" in the current culture and parsed back with
                // NumberStyles.Currency on save.
                this.txtAmount.Text = Convert.ToDecimal(view["Amount"]).ToString("C");
                this.txtDescription.Text = view["Description"].ToString();
                this.EditID = (int) view["EditID"];
                this.EditTypeID = (int) view["xNAMITypeID"];
                // The bill date passes through a string round trip, so the picker always gets
                // MM/dd/yyyy text. For example, day 5 of month 2 shows as 02/05 followed by the
                // four-digit year.
                this.dtpcNAMIBillDate.Text = DateTime.Parse(view["NAMIBillDate"].ToString()).ToString("MM/dd/yyyy");
                // Security is applied again after filling, so rights can override the enabled
                // state of controls.
                this.sContext.SetPanelSecurity(base.Controls, "Monthly Income Corrections");
            }
        }

        /// <summary>
        /// Reloads everything for NAMIDate and the episode. A single server call returns all
        /// tables, and then the combos, the grid and the form are rebound in a fixed order.
        /// </summary>
        public void ResetData()
        {
            Cursor.Current = Cursors.WaitCursor;
            Velreto.Server.Billing billing = new Velreto.Server.Billing();
            // The same first-of-month value is passed for both date arguments, with kind
            // Unspecified, as in the save call.
            this.dsNAMI = billing.NAMICorrectionSelect(DateTime.SpecifyKind(this.NAMIDate, DateTimeKind.Unspecified), DateTime.SpecifyKind(this.NAMIDate, DateTimeKind.Unspecified), ((ClientContext) Cache.GetCacheObject("ClientContext")).EpisodeID, this.sContext.GenerateKey());
            // dvData is replaced here, so any earlier binding position is lost until ResetGrid
            // rebinds the grid to the new view.
            this.dvData = this.dsNAMI.Tables["DetailInfo"].DefaultView;
            // Adding is locked when there are no BaseInfo rows or the first row's NAMIProcessed is
            // 0. Only the first row is checked, whichever payor is selected.
            if ((this.dsNAMI.Tables["BaseInfo"].Rows.Count == 0) || (((int)this.dsNAMI.Tables["BaseInfo"].Rows[0]["NAMIProcessed"])) == 0)
            {
                this.LockUI = true;
            }
            else
            {
                this.LockUI = false;
            }
            
            // The chosen payor is saved here because assigning DataSource below raises
            // SelectedIndexChanged, which overwrites MedicaidPayorID with whatever row binding
            // picks.
            int medicaidPayorID = this.MedicaidPayorID;
            this.cmbPayor.ValueMember = "PayorID";
            this.cmbPayor.DisplayMember = "PayorName";
            this.cmbPayor.DataSource = this.dsNAMI.Tables["BaseInfo"];
            this.cmbType.ValueMember = "xNAMITypeID";
            this.cmbType.DisplayMember = "Description";
            // The type table is bound after the payor table. IsValid treats index 0 of this combo
            // as no type.
            this.cmbType.DataSource = this.dsNAMI.Tables["xNAMIType"];
            if (medicaidPayorID > 0)
            {
                try
                {
                    // Selecting a PayorID that is not in the new month's BaseInfo leaves
                    // SelectedIndex at -1 or throws. Either way the code below falls back to the
                    // first payor.
                    this.cmbPayor.SelectedValue = medicaidPayorID;
                }
                catch
                {
                    medicaidPayorID = 0;
                }
            }
            if ((medicaidPayorID == 0) || (this.cmbPayor.SelectedIndex == -1))
            {
                try
                {
                    // This throws when BaseInfo is empty, and the combo is then left with no
                    // selection.
                    this.cmbPayor.SelectedIndex = 0;
                }
                catch
                {
                }
            }
            // This is called directly so the labels, MedicaidPayorID and ApplyStatus are refreshed
            // even when rebinding left the index unchanged and no event fired.
            this.cmbPayor_SelectedIndexChanged(this, new EventArgs());
            // ResetGrid must come after the combo setup and before PopulateUI, because PopulateUI
            // reads the grid's binding position on the new dvData.
            this.ResetGrid();
            this.PopulateUI();
            // DisableUI runs last so the Add button follows the LockUI value computed above for
            // the new month.
            this.DisableUI();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Binds dgDetail to dvData and sizes the columns. Selecting row 0 sets the position that
        /// PopulateUI reads next.
        /// </summary>
        public void ResetGrid()
        {
            this.dgDetail.PanelName = "Monthly Income Corrections";
            // Columns are built only on the first load. Later reloads only rebind the data source.
            if (this.dgDetail.Columns.Count == 0)
            {
                this.dgDetail.RowHeadersVisible = false;
                // AutoGenerateColumns is off, so only the five columns added below appear,
                // whatever other columns DetailInfo holds.
                this.dgDetail.AutoGenerateColumns = false;
                // Sizing is switched off while the columns are added.
                this.dgDetail.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                DataGridViewShortDateColumn shortDateColumn = new DataGridViewShortDateColumn();
                shortDateColumn.DataPropertyName = "NAMIDate";
                shortDateColumn.HeaderText = "Monthly Income Date";
                shortDateColumn.MinimumWidth = 120;
                shortDateColumn.FillWeight = 10f;
                this.dgDetail.AddGridColumn(shortDateColumn);
                DataGridViewColumnCustom column = new DataGridViewColumnCustom();
                column.DataPropertyName = "TypeDesc";
                column.HeaderText = "Type";
                column.MinimumWidth = 100;
                column.FillWeight = 10f;
                this.dgDetail.AddGridColumn(column);
                DataGridViewMoneyColumn moneyColumn = new DataGridViewMoneyColumn();
                moneyColumn.DataPropertyName = "Amount";
                moneyColumn.HeaderText = "Amount";
                moneyColumn.MinimumWidth = 100;
                moneyColumn.FillWeight = 10f;
                this.dgDetail.AddGridColumn(moneyColumn);
                DataGridViewShortDateColumn column3 = new DataGridViewShortDateColumn();
                column3.DataPropertyName = "NAMIBillDate";
                column3.HeaderText = "Transaction Date";
                column3.MinimumWidth = 100;
                column3.FillWeight = 10f;
                this.dgDetail.AddGridColumn(column3);
                DataGridViewColumnCustom column4 = new DataGridViewColumnCustom();
                column4.DataPropertyName = "Description";
                column4.HeaderText = "Description";
                // The description column has FillWeight 60 against 10 for each of the other four,
                // so it takes 60 of every 100 units of spare width and is never narrower than 356
                // pixels.
                column4.MinimumWidth = 0x164;
                column4.FillWeight = 60f;
                this.dgDetail.AddGridColumn(column4);
            }
            this.dgDetail.DataSource = this.dvData;
            // Fill is switched on only after binding, so the FillWeight values share the width
            // among the bound columns.
            this.dgDetail.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgDetail.AutoResizeColumns();
            // An empty view selects nothing, so PopulateUI sees position -1.
            if (this.dvData.Count > 0)
            {
                this.dgDetail.SelectGridRowByIndex(0);
            }
        }
    }
}
