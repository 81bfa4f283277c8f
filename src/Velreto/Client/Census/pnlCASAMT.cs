/*
 * Lets a user add, edit and delete CAS and AMT span rows in a DataTable passed in by the caller,
 * each row holding a span type, a code, an amount and a date range. Initialize stores the table
 * and two span ids, builds a fixed code lookup, binds the grid and sets the idle button state.
 * Selecting a grid row loads its values into the entry fields and records its id, and Add, Edit,
 * Save, Delete and Cancel then work from that id and the mode field. Save validates the fields,
 * writes a new or changed row, accepts changes and rebinds the grid. The amount box rewrites its
 * text in currency format when focus leaves, and both validation and saving parse that format
 * back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Velreto.Client.Census
{
    /// <summary>
    /// Edits a caller-owned table of CAS and AMT spans. The mode field is "add", "edit" or ""
    /// (idle), and CASAMT_ID names the row being edited or added.
    /// </summary>
    public class pnlCASAMT : UserControl
    {
        /// <summary>
        /// Fixed lookup of code choices built in Initialize; cmbType_SelectedIndexChanged filters
        /// it into the list behind cmbCode.
        /// </summary>
        private DataTable dtCodes;
        /// <summary>
        /// Changed in place, so the caller reads the edits from its own table. This class reads and
        /// writes the columns OverrideMedicaidInsuranceCASAMTID, XREFInsuranceSpanID,
        /// OtherInsuranceSpanID, SpanType, Code, Amount, BeginDate and EndDate, so the table must
        /// have them.
        /// </summary>
        public DataTable dtCASAMT;
        /// <summary>
        /// Unfiltered, unsorted view bound to the grid; the selection handler turns a grid position
        /// into a row through it.
        /// </summary>
        private DataView dv;
        /// <summary>
        /// Set to the selected row's id by rgvData_SelectionChanged and to a fresh negative id by
        /// btnAdd_Click; Delete and the edit path of Save find their row by it.
        /// </summary>
        private int CASAMT_ID;
        private int XREFInsuranceSpanID;
        private int OtherInsuranceSpanID;
        private IContainer components;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnSave;
        private GroupBox groupBox1;
        private Velreto.Client.Common.VelretoButton btnDelete;
        private Velreto.Client.Common.VelretoButton btnEdit;
        private Velreto.Client.Common.VelretoButton btnAdd;
        private Label lblType;
        private Velreto.Client.Common.CustomComboBox cmbType;
        private Label lblCode;
        private TextBox txtAmount;
        private Label lblAmt;
        private Velreto.Client.Common.DateTimePickerCustom dtpcEndDate;
        private Label lblEndDate;
        private Velreto.Client.Common.DateTimePickerCustom dtpcBeginDate;
        private Label label3;
        private Velreto.Client.Common.CustomComboBox cmbCode;
        private RadGridView rgvData;
        private string mode = "";

        public pnlCASAMT()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Call this before any user action: every handler reads dtCASAMT, and cmbType's handler
        /// reads dtCodes, and both are unset until here.
        /// </summary>
        public void Initialize(int ParentInsuranceSpanID, int XREFInsuranceSpanID, DataTable dtCASAMT)
        {
            this.dtCASAMT = dtCASAMT;
            this.OtherInsuranceSpanID = XREFInsuranceSpanID;
            // The parent span id is kept as XREFInsuranceSpanID and the passed XREF id as
            // OtherInsuranceSpanID; btnSave_Click writes both onto each new row.
            this.XREFInsuranceSpanID = ParentInsuranceSpanID;
            this.dtCodes = new DataTable();
            this.dtCodes.Columns.Add("Type", typeof(string));
            this.dtCodes.Columns.Add("Code", typeof(string));
            this.dtCodes.Columns.Add("Description", typeof(string));
            // The blank row has Type "", so both filtered code lists include it, and "Type ASC"
            // sorts it first. Index 0 of cmbCode is therefore always the empty choice, which
            // isValid rejects.
            DataRow row = this.dtCodes.NewRow();
            row["Type"] = "";
            row["Code"] = "";
            row["Description"] = "";
            this.dtCodes.Rows.Add(row);
            this.dtCodes.AcceptChanges();
            // A code appears under a type only if its Type is exactly "CAS" or "AMT", matching the
            // filters in cmbType_SelectedIndexChanged; its Code is what Save stores and what the
            // selection handler matches against.
            row = this.dtCodes.NewRow();
            row["Type"] = "CAS";
            row["Code"] = "CO";
            row["Description"] = "CO-Contractual Obligations";
            this.dtCodes.Rows.Add(row);
            this.dtCodes.AcceptChanges();
            row = this.dtCodes.NewRow();
            row["Type"] = "CAS";
            row["Code"] = "CR";
            row["Description"] = "CR-Corrections and Reversals";
            this.dtCodes.Rows.Add(row);
            this.dtCodes.AcceptChanges();
            row = this.dtCodes.NewRow();
            row["Type"] = "CAS";
            row["Code"] = "OA";
            row["Description"] = "OA-Other Adjustments";
            this.dtCodes.Rows.Add(row);
            this.dtCodes.AcceptChanges();
            row = this.dtCodes.NewRow();
            row["Type"] = "CAS";
            row["Code"] = "PI";
            row["Description"] = "PI-Payroll Initiated Reductions";
            this.dtCodes.Rows.Add(row);
            this.dtCodes.AcceptChanges();
            row = this.dtCodes.NewRow();
            row["Type"] = "CAS";
            row["Code"] = "PR";
            row["Description"] = "PR-Patient Responsibility";
            this.dtCodes.Rows.Add(row);
            this.dtCodes.AcceptChanges();
            row = this.dtCodes.NewRow();
            row["Type"] = "AMT";
            row["Code"] = "D";
            row["Description"] = "D-Payor Amount Paid";
            this.dtCodes.Rows.Add(row);
            this.dtCodes.AcceptChanges();
            row = this.dtCodes.NewRow();
            row["Type"] = "AMT";
            row["Code"] = "EAF";
            row["Description"] = "EAF-Amount Owed";
            this.dtCodes.Rows.Add(row);
            this.dtCodes.AcceptChanges();
            row = this.dtCodes.NewRow();
            row["Type"] = "AMT";
            row["Code"] = "A8";
            row["Description"] = "A8-Noncovered Charges Actual";
            this.dtCodes.Rows.Add(row);
            this.dtCodes.AcceptChanges();
            // Columns are added before the data is bound, and DisableUI runs last because it reads
            // the row count.
            this.PopulateDataGrid();
            this.RefreshData();
            this.DisableUI();
        }

        /// <summary>
        /// Runs on every index change of cmbType, whether the user picks a type or ClearUI and
        /// rgvData_SelectionChanged set it in code; each run replaces cmbCode's list.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataView dataView = new DataView();
            // Index 1 is "CAS" in cmbType's items; any other index, including the blank at 0,
            // shows the AMT codes.
            if (this.cmbType.SelectedIndex == 1)
            {
                // Keeps the blank row plus the five CAS codes, so cmbCode lists six entries.
                dataView = new DataView(this.dtCodes, "Type = 'CAS' OR Type = ''", "Type ASC", DataViewRowState.CurrentRows);
            }
            else
            {
                // Keeps the blank row plus the three AMT codes, so cmbCode lists four entries.
                dataView = new DataView(this.dtCodes, "Type = 'AMT' OR Type = ''", "Type ASC", DataViewRowState.CurrentRows);
            }
            // The data source is cleared before the member names are set so the new view binds
            // with them in place.
            this.cmbCode.DataSource = null;
            this.cmbCode.ValueMember = "Code";
            this.cmbCode.DisplayMember = "Description";
            this.cmbCode.DataSource = dataView;
        }

        /// <summary>
        /// Clearing first means a repeated call rebuilds the columns instead of adding a second
        /// set.
        /// </summary>
        private void PopulateDataGrid()
        {
            // AutoGenerateColumns is off, so only these five columns show; each FieldName must
            // match a dtCASAMT column.
            this.rgvData.Columns.Clear();
            GridViewTextBoxColumn spanTypeColumn = new GridViewTextBoxColumn {
                FieldName = "SpanType",
                HeaderText = "Type",
                Width = 90
            };
            this.AddGridViewColumn(spanTypeColumn);
            // The widths are starting sizes (0x87 is 135); AutoSizeColumnsMode.Fill, set in
            // InitializeComponent, stretches the columns to fill the grid.
            GridViewTextBoxColumn codeColumn = new GridViewTextBoxColumn {
                FieldName = "Code",
                HeaderText = "Code",
                Width = 0x87
            };
            this.AddGridViewColumn(codeColumn);
            // "{0:c}" uses the current culture's currency format, the same format txtAmount_Leave
            // writes into the amount box.
            GridViewTextBoxColumn amountColumn = new GridViewTextBoxColumn {
                FieldName = "Amount",
                HeaderText = "Amount",
                FormatString = "{0:c}",
                TextAlignment = ContentAlignment.MiddleRight,
                Width = 100
            };
            this.AddGridViewColumn(amountColumn);
            GridViewTextBoxColumn beginDateColumn = new GridViewTextBoxColumn {
                FieldName = "BeginDate",
                HeaderText = "Begin Date",
                FormatString = "{0:MM/dd/yyyy}",
                TextAlignment = ContentAlignment.MiddleCenter,
                Width = 0x7d
            };
            this.AddGridViewColumn(beginDateColumn);
            GridViewTextBoxColumn endDateColumn = new GridViewTextBoxColumn {
                FieldName = "EndDate",
                HeaderText = "End Date",
                FormatString = "{0:MM/dd/yyyy}",
                TextAlignment = ContentAlignment.MiddleCenter,
                Width = 0x7d
            };
            this.AddGridViewColumn(endDateColumn);
        }

        /// <summary>
        /// The single place where columns are added to the grid.
        /// </summary>
        private void AddGridViewColumn(GridViewDataColumn column)
        {
            this.rgvData.Columns.Add(column);
        }

        private void RefreshData()
        {
            // The grid is unbound first so it picks up the new view. dv must be replaced together
            // with the grid source, since rgvData_SelectionChanged reads positions from it.
            this.rgvData.DataSource = null;
            // With no filter or sort, positions in this view follow dtCASAMT's row order.
            this.dv = new DataView(this.dtCASAMT);
            this.rgvData.DataSource = this.dv;
        }

        /// <summary>
        /// Editing state: only Save and Cancel can act, and Add, Edit and Delete are off, so mode
        /// and CASAMT_ID cannot change in the middle of an edit.
        /// </summary>
        private void EnableUI()
        {
            this.btnAdd.Enabled = this.btnEdit.Enabled = this.btnDelete.Enabled = false;
            this.txtAmount.ReadOnly = false;
            this.cmbType.Enabled = this.cmbCode.Enabled = this.dtpcBeginDate.Enabled = this.dtpcEndDate.Enabled = true;
            this.btnSave.Enabled = this.btnCancel.Enabled = true;
        }

        /// <summary>
        /// Resets the entry fields before a new row is typed, and after a delete.
        /// </summary>
        private void ClearUI()
        {
            this.txtAmount.Text = "";
            // Setting index 0 rebinds cmbCode to the AMT list, whose first row is blank, so index
            // 0 below clears the code.
            this.cmbType.SelectedIndex = 0;
            this.cmbCode.SelectedIndex = 0;
            // Empty picker text means "no date" to isValid, which reports the date as required.
            this.dtpcBeginDate.Text = "";
            this.dtpcEndDate.Text = "";
        }

        /// <summary>
        /// Idle state: the entry fields are locked, and only Add can start an action, plus Edit and
        /// Delete when rows exist.
        /// </summary>
        private void DisableUI()
        {
            this.btnAdd.Enabled = true;
            this.txtAmount.ReadOnly = true;
            this.cmbType.Enabled = this.cmbCode.Enabled = this.dtpcBeginDate.Enabled = this.dtpcEndDate.Enabled = false;
            this.btnSave.Enabled = this.btnCancel.Enabled = false;
            // Edit and Delete act on a selected row, so they stay off while the table is empty.
            if (this.dtCASAMT.Rows.Count > 0)
            {
                this.btnEdit.Enabled = this.btnDelete.Enabled = true;
            }
            else
            {
                this.btnEdit.Enabled = this.btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// The row is not created here; Add only reserves an id and unlocks the fields, and Save
        /// creates the row once validation passes.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.mode = "add";
            this.ClearUI();
            // Sorted ascending by id so view[0] holds the smallest id; the (int) cast below needs
            // that id to be a non-null int.
            DataView view = new DataView(this.dtCASAMT, "", "OverrideMedicaidInsuranceCASAMTID ASC", DataViewRowState.CurrentRows);
            if (view.Count == 0)
            {
                this.CASAMT_ID = 0;
            }
            else
            {
                // New rows get negative ids from the row count, e.g. 2 existing rows give -3, or one
                // below the smallest existing id if that is lower; an empty table gives 0.
                this.CASAMT_ID = Math.Min((view.Count + 1) * -1, ((int) view[0]["OverrideMedicaidInsuranceCASAMTID"]) - 1);
            }
            // The reserved id is below every existing id, e.g. ids -3 and 7 give min(-3, -4) = -4,
            // so no current row shares it.
            this.EnableUI();
        }

        /// <summary>
        /// Edit only sets the mode and unlocks the fields; the values and CASAMT_ID already come
        /// from the row the selection handler loaded.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.mode = "edit";
            this.EnableUI();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // CASAMT_ID comes from the selected grid row. The row is removed only when exactly one
            // matches.
            DataRow[] matchingRows = this.dtCASAMT.Select("OverrideMedicaidInsuranceCASAMTID = " + this.CASAMT_ID);
            if (matchingRows.Length == 1)
            {
                this.dtCASAMT.Rows.Remove(matchingRows[0]);
                // Remove takes the row out of the collection at once; AcceptChanges then leaves
                // the table with no pending changes, as Save also does.
                this.dtCASAMT.AcceptChanges();
                this.ClearUI();
                // Rebinding lets the grid drop the removed row.
                this.RefreshData();
            }
        }

        /// <summary>
        /// When isValid fails nothing is written and the panel stays in editing state, so the user
        /// can correct the fields and save again.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.isValid())
            {
                if (this.mode == "add")
                {
                    DataRow row = this.dtCASAMT.NewRow();
                    row["OverrideMedicaidInsuranceCASAMTID"] = this.CASAMT_ID;
                    row["XREFInsuranceSpanID"] = this.XREFInsuranceSpanID;
                    row["OtherInsuranceSpanID"] = this.OtherInsuranceSpanID;
                    // SelectedItem is the string "CAS" or "AMT" from cmbType's items, while
                    // SelectedValue is the Code of the chosen lookup row because ValueMember is
                    // "Code".
                    row["SpanType"] = this.cmbType.SelectedItem;
                    row["Code"] = this.cmbCode.SelectedValue;
                    // Parentheses mark a negative amount, e.g. "$(12.50)" is stored as -12.50.
                    if (this.txtAmount.Text.Contains("("))
                    {
                        row["Amount"] = (Convert.ToDecimal(this.txtAmount.Text.Replace("$", "").Replace("(", "").Replace(")", "")) * new decimal(-1));
                    }
                    else
                    {
                        // Amount is a decimal column (the grid handler unboxes it as one), so this
                        // text is converted when stored.
                        row["Amount"] = this.txtAmount.Text.Replace("$", "");
                    }
                    // DateTime.Parse uses the current culture; isValid has already parsed these
                    // same texts successfully.
                    row["BeginDate"] = DateTime.Parse(this.dtpcBeginDate.Text);
                    row["EndDate"] = DateTime.Parse(this.dtpcEndDate.Text);
                    // AcceptChanges below marks the new row as unchanged rather than added.
                    this.dtCASAMT.Rows.Add(row);
                }
                else
                {
                    // Any mode other than "add" edits the row whose id rgvData_SelectionChanged
                    // last stored. Nothing changes unless exactly one row matches.
                    DataRow[] matchingRows = this.dtCASAMT.Select("OverrideMedicaidInsuranceCASAMTID = " + this.CASAMT_ID);
                    if (matchingRows.Length == 1)
                    {
                        DataRow row = matchingRows[0];
                        // Only the editable columns change; the id and both span ids keep their
                        // values.
                        row["SpanType"] = this.cmbType.SelectedItem;
                        row["Code"] = this.cmbCode.SelectedValue;
                        if (this.txtAmount.Text.Contains("("))
                        {
                            row["Amount"] = (Convert.ToDecimal(this.txtAmount.Text.Replace("$", "").Replace("(", "").Replace(")", "")) * new decimal(-1));
                        }
                        else
                        {
                            row["Amount"] = this.txtAmount.Text.Replace("$", "");
                        }
                        row["BeginDate"] = DateTime.Parse(this.dtpcBeginDate.Text);
                        row["EndDate"] = DateTime.Parse(this.dtpcEndDate.Text);
                    }
                }
                // The table is left with no pending changes, so the caller that owns dtCASAMT sees
                // only current rows.
                this.dtCASAMT.AcceptChanges();
                // Back to idle; Save is disabled by DisableUI, so the empty mode is not acted on
                // until Add or Edit sets it again.
                this.mode = "";
                this.RefreshData();
                this.DisableUI();
            }
        }

        /// <summary>
        /// Returns true only when type, code, amount and both dates pass; on failure it shows the
        /// message box itself, so btnSave_Click only has to stop.
        /// </summary>
        private bool isValid()
        {
            string errors = string.Empty;
            // Index 0 is the blank item and -1 means nothing selected; both fail.
            if (this.cmbType.SelectedIndex < 1)
            {
                errors = errors + "Type required\r\n";
            }
            // Index 0 of cmbCode is the blank lookup row built in Initialize.
            if (this.cmbCode.SelectedIndex < 1)
            {
                errors = errors + "Code required\r\n";
            }
            if (this.txtAmount.Text.Length == 0)
            {
                errors = errors + "Amount required\r\n";
            }
            else
            {
                string amountText = this.txtAmount.Text.Replace("$", "");
                // txtAmount_Leave has already rewritten the text in currency format, so a negative
                // is matched here by its leading parenthesis.
                if ((this.cmbType.SelectedItem.ToString() == "AMT") && amountText.StartsWith("("))
                {
                    errors = errors + "An AMT span cannot have a negative Amount\r\n";
                }
                else if (!this.CheckMoneyBox(this.txtAmount))
                {
                    // CheckMoneyBox catches text that txtAmount_Leave left as typed, such as a
                    // sub-cent value the user did not correct.
                    errors = errors + "Invalid Amount\r\n";
                }
            }
            DateTime beginDate = DateTime.MinValue;
            DateTime endDate = DateTime.MinValue;
            if (this.dtpcBeginDate.Text.Length > 0)
            {
                // Only text the picker's own CheckValidDate accepts is parsed, so the
                // DateTime.Parse calls here do not see text it rejected.
                if (!this.dtpcBeginDate.CheckValidDate())
                {
                    errors = errors + "Invalid Begin Date\r\n";
                }
                else
                {
                    beginDate = DateTime.Parse(this.dtpcBeginDate.Text);
                }
            }
            else
            {
                errors = errors + "Begin Date required\r\n";
            }
            if (this.dtpcEndDate.Text.Length > 0)
            {
                if (!this.dtpcEndDate.CheckValidDate())
                {
                    errors = errors + "Invalid End Date\r\n";
                }
                else
                {
                    endDate = DateTime.Parse(this.dtpcEndDate.Text);
                }
            }
            else
            {
                errors = errors + "End Date required\r\n";
            }
            // DateTime.MinValue means the date was missing or invalid, so the order check runs
            // only when both dates parsed. Equal dates pass.
            if ((((beginDate > DateTime.MinValue) && (endDate > DateTime.MinValue)) && (endDate < beginDate)))
            {
                errors = errors + "End Date can't be before the Begin Date\r\n";
            }
            // All messages are gathered first so the user sees every error in one box.
            if (errors != string.Empty)
            {
                // Each message ends in \r\n, so every problem shows on its own line.
                MessageBox.Show(errors, "Please correct the following errors");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true when the text, with "$", "(" and ")" removed, parses as a decimal with no
        /// fraction of a cent. Example: "$1,234.50" becomes "1,234.50", which parses to 1234.50,
        /// and 1234.50 % 0.01 = 0, so it passes.
        /// </summary>
        private bool CheckMoneyBox(TextBox txtMoney)
        {
            if (txtMoney.Text.Length > 0)
            {
                try
                {
                    // Any fraction of a cent fails, e.g. 1.005 % 0.01 = 0.005. Text that does not
                    // parse also fails.
                    if ((((Convert.ToDecimal(txtMoney.Text.Replace("$", "").Replace("(", "").Replace(")", "")) % 0.01M) > 0M)))
                    {
                        return false;
                    }
                    return true;
                }
                catch
                {
                    // Any conversion failure, including text too large for a decimal, is reported
                    // as invalid rather than thrown.
                    return false;
                }
            }
            // Empty text passes here; isValid reports a missing amount on its own.
            return true;
        }

        /// <summary>
        /// Cancel writes nothing to dtCASAMT; it locks the fields and reloads the last row's values
        /// over what was typed.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DisableUI();
            if (this.dtCASAMT.Rows.Count > 0)
            {
                // Deselecting and reselecting the last row makes the grid report a selection
                // change, so the fields reload from that row and typed values are dropped. This
                // assumes grid rows and table rows line up one to one.
                this.rgvData.Rows[this.dtCASAMT.Rows.Count - 1].IsSelected = false;
                this.rgvData.Rows[this.dtCASAMT.Rows.Count - 1].IsSelected = true;
            }
        }

        /// <summary>
        /// Fires on any selection change in the grid, including the deselect and reselect done by
        /// btnCancel_Click.
        /// </summary>
        private void rgvData_SelectionChanged(object sender, EventArgs e)
        {
            // The position indexes dv, the unsorted view built in RefreshData. Amount, BeginDate
            // and EndDate must be non-null or the casts below throw.
            int position = this.rgvData.BindingContext[this.dv].Position;
            // The position comes from the currency manager that the form's BindingContext keeps
            // for dv.
            DataRowView selectedRow = this.dv[position];
            this.CASAMT_ID = (int) selectedRow["OverrideMedicaidInsuranceCASAMTID"];
            // Type is set before Code because changing the type rebinds cmbCode through
            // cmbType_SelectedIndexChanged, which would drop a code chosen earlier.
            this.cmbType.SelectedItem = selectedRow["SpanType"].ToString();
            this.cmbCode.SelectedValue = selectedRow["Code"].ToString();
            // "C" matches the format txtAmount_Leave writes, so isValid and Save parse loaded and
            // typed amounts the same way; in a culture whose negative currency pattern uses
            // parentheses, -12.5 shows as "($12.50)", which Save turns back into -12.50.
            this.txtAmount.Text = ((decimal) selectedRow["Amount"]).ToString("C");
            // Same MM/dd/yyyy layout the grid's date columns use.
            this.dtpcBeginDate.Text = ((DateTime) selectedRow["BeginDate"]).ToString("MM/dd/yyyy");
            this.dtpcEndDate.Text = ((DateTime) selectedRow["EndDate"]).ToString("MM/dd/yyyy");
        }

        /// <summary>
        /// Runs when focus leaves the amount box, putting the text into the currency format that
        /// isValid and Save expect.
        /// </summary>
        private void txtAmount_Leave(object sender, EventArgs e)
        {
            if (this.txtAmount.Text.Length > 0)
            {
                string amountText = this.txtAmount.Text.Replace("$", "");
                // Only a leading parenthesis marks a negative here; text typed as "-12.5" is
                // parsed as it is.
                if (amountText.StartsWith("("))
                {
                    // "(12.5)" becomes "-12.5" so Convert.ToDecimal can parse it.
                    amountText = amountText.Replace("(", "-").Replace(")", "");
                }
                decimal amount = 0M;
                // Text that was only "$" leaves an empty string, and the box is left unchanged.
                if (amountText.Length > 0)
                {
                    try
                    {
                        // Convert.ToDecimal uses the current culture, so group separators such as
                        // the comma in "1,234.50" are accepted.
                        amount = Convert.ToDecimal(amountText);
                    }
                    catch
                    {
                        MessageBox.Show("Amount must be a valid number.");
                        this.txtAmount.Focus();
                        // Returning here keeps the typed text so the user can see what failed.
                        return;
                    }
                    // On a sub-cent amount the text stays as typed and focus returns so the user
                    // can correct it.
                    if ((amount % 0.01M) > 0M)
                    {
                        // Example: 2.499 % 0.01 = 0.009, which is above zero, so 2.499 is
                        // rejected.
                        MessageBox.Show("Amount was not a valid monetary amount.");
                        this.txtAmount.Focus();
                    }
                    else
                    {
                        // Valid amounts are rewritten in the current culture's currency format.
                        this.txtAmount.Text = amount.ToString("C");
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container when there is one; base.Dispose then disposes
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds, places and wires the child controls. cmbType's items are added in the order "",
        /// "CAS", "AMT", which the index checks in cmbType_SelectedIndexChanged, ClearUI and
        /// isValid rely on; the grid has row editing, adding and deleting turned off, so rows
        /// change only through the entry fields.
        /// </summary>
        private void InitializeComponent()
        {
            TableViewDefinition templateDefinition = new TableViewDefinition();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.groupBox1 = new GroupBox();
            this.rgvData = new RadGridView();
            this.cmbCode = new Velreto.Client.Common.CustomComboBox();
            this.dtpcEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.lblEndDate = new Label();
            this.dtpcBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.label3 = new Label();
            this.lblType = new Label();
            this.cmbType = new Velreto.Client.Common.CustomComboBox();
            this.lblCode = new Label();
            this.txtAmount = new TextBox();
            this.lblAmt = new Label();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.btnEdit = new Velreto.Client.Common.VelretoButton();
            this.btnAdd = new Velreto.Client.Common.VelretoButton();
            this.groupBox1.SuspendLayout();
            this.rgvData.BeginInit();
            this.rgvData.MasterTemplate.BeginInit();
            base.SuspendLayout();
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.BackColor = SystemColors.ButtonFace;
            this.btnCancel.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new Point(0x28c, 0x12a);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new Size(80, 0x20);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.BackColor = SystemColors.ButtonFace;
            this.btnSave.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSave.Location = new Point(0x236, 0x12a);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new Size(80, 0x20);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.groupBox1.Controls.Add(this.rgvData);
            this.groupBox1.Controls.Add(this.cmbCode);
            this.groupBox1.Controls.Add(this.dtpcEndDate);
            this.groupBox1.Controls.Add(this.lblEndDate);
            this.groupBox1.Controls.Add(this.dtpcBeginDate);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblType);
            this.groupBox1.Controls.Add(this.cmbType);
            this.groupBox1.Controls.Add(this.lblCode);
            this.groupBox1.Controls.Add(this.txtAmount);
            this.groupBox1.Controls.Add(this.lblAmt);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.btnEdit);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Location = new Point(4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x2d8, 0x120);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "CAS/AMT Spans";
            this.rgvData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rgvData.AutoScroll = true;
            this.rgvData.Location = new Point(0x49, 0x13);
            this.rgvData.MasterTemplate.AllowAddNewRow = false;
            this.rgvData.MasterTemplate.AllowCellContextMenu = false;
            this.rgvData.MasterTemplate.AllowColumnChooser = false;
            this.rgvData.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.rgvData.MasterTemplate.AllowColumnReorder = false;
            this.rgvData.MasterTemplate.AllowDeleteRow = false;
            this.rgvData.MasterTemplate.AllowEditRow = false;
            this.rgvData.MasterTemplate.AutoExpandGroups = true;
            this.rgvData.MasterTemplate.AutoGenerateColumns = false;
            this.rgvData.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            this.rgvData.MasterTemplate.EnableAlternatingRowColor = true;
            this.rgvData.MasterTemplate.ShowFilteringRow = false;
            this.rgvData.MasterTemplate.ShowRowHeaderColumn = false;
            this.rgvData.MasterTemplate.ViewDefinition = templateDefinition;
            this.rgvData.Name = "rgvData";
            this.rgvData.ShowGroupPanel = false;
            this.rgvData.Size = new Size(0x246, 0xb6);
            this.rgvData.TabIndex = 8;
            this.rgvData.Text = "radGridView";
            this.rgvData.SelectionChanged += new EventHandler(this.rgvData_SelectionChanged);
            this.cmbCode.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbCode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCode.Location = new Point(0xa9, 0x102);
            this.cmbCode.Name = "cmbCode";
            this.cmbCode.Size = new Size(0xa1, 0x15);
            this.cmbCode.TabIndex = 4;
            this.dtpcEndDate.Location = new Point(0x21f, 0x102);
            this.dtpcEndDate.LowCalendar = 0;
            this.dtpcEndDate.MonthOnly = false;
            this.dtpcEndDate.Name = "dtpcEndDate";
            this.dtpcEndDate.Size = new Size(0x70, 0x18);
            this.dtpcEndDate.TabIndex = 7;
            this.lblEndDate.Location = new Point(0x21f, 0xf2);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new Size(0x40, 0x10);
            this.lblEndDate.TabIndex = 13;
            this.lblEndDate.Text = "End Date";
            this.dtpcBeginDate.Location = new Point(0x1a9, 0x102);
            this.dtpcBeginDate.LowCalendar = 0;
            this.dtpcBeginDate.MonthOnly = false;
            this.dtpcBeginDate.Name = "dtpcBeginDate";
            this.dtpcBeginDate.Size = new Size(0x70, 0x18);
            this.dtpcBeginDate.TabIndex = 6;
            this.label3.Location = new Point(0x1a9, 0xf2);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x40, 0x10);
            this.label3.TabIndex = 12;
            this.label3.Text = "Begin Date";
            this.lblType.Location = new Point(0x46, 0xf2);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(0x30, 0x10);
            this.lblType.TabIndex = 9;
            this.lblType.Text = "Type";
            this.cmbType.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.Items.AddRange(new object[] { "", "CAS", "AMT" });
            this.cmbType.Location = new Point(0x49, 0x102);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size(0x58, 0x15);
            this.cmbType.TabIndex = 3;
            this.cmbType.SelectedIndexChanged += new EventHandler(this.cmbType_SelectedIndexChanged);
            this.lblCode.Location = new Point(0xa6, 0xf2);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new Size(0x48, 0x10);
            this.lblCode.TabIndex = 10;
            this.lblCode.Text = "Code";
            this.txtAmount.Location = new Point(0x153, 0x102);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new Size(80, 20);
            this.txtAmount.TabIndex = 5;
            this.txtAmount.Leave += new EventHandler(this.txtAmount_Leave);
            this.lblAmt.Location = new Point(0x150, 0xf2);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new Size(0x30, 0x10);
            this.lblAmt.TabIndex = 11;
            this.lblAmt.Text = "Amount";
            this.btnDelete.BackColor = SystemColors.ButtonFace;
            this.btnDelete.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnDelete.Icon = "del_16";
            this.btnDelete.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new Point(0xeb, 0xcf);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Padding = new Padding(0, 0, 5, 0);
            this.btnDelete.ReadOnlyDisabled = false;
            this.btnDelete.Size = new Size(0x4b, 0x1a);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnEdit.BackColor = SystemColors.ButtonFace;
            this.btnEdit.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnEdit.Icon = "edit_16";
            this.btnEdit.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new Point(0x9a, 0xcf);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Padding = new Padding(0, 0, 20, 0);
            this.btnEdit.ReadOnlyDisabled = false;
            this.btnEdit.Size = new Size(0x4b, 0x1a);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "Edit";
            this.btnEdit.TextAlign = ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnAdd.AccessibleName = "Add";
            this.btnAdd.BackColor = SystemColors.ButtonFace;
            this.btnAdd.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnAdd.Icon = "add_16";
            this.btnAdd.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new Point(0x49, 0xcf);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Padding = new Padding(0, 0, 20, 0);
            this.btnAdd.ReadOnlyDisabled = false;
            this.btnAdd.Size = new Size(0x4b, 0x1a);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Name = "pnlCASAMT";
            base.Size = new Size(0x2df, 0x14d);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.rgvData.MasterTemplate.EndInit();
            this.rgvData.EndInit();
            base.ResumeLayout(false);
        }
    }
}
