/*
 * Keeps a working copy of a report view's summary list that the user can grow or shrink before
 * handing it back. Initialize must run first: it copies the view's SummaryColumns into
 * mlstSummaries and loads the view's columns into cboColumn, which Add reads its column from. Add
 * and Remove change only mlstSummaries and then call ShowList. ShowList redraws lstSummaries from
 * scratch, so a list-box index always names the same entry in mlstSummaries. Save passes
 * mlstSummaries to Saved subscribers and closes with OK, while Cancel closes without raising
 * anything.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.EMRData;

namespace Velreto.Client.EMRReportView
{
    /// <summary>
    /// Edits a report view's summary columns (frmReportViewer's summary menu): a column of the view
    /// with a summary function is added, a listed summary removed. Save raises Saved with the new
    /// list (the view's list is left for the caller to replace, so it can tell what was removed).
    /// </summary>
    public class frmReportWizardTwo : Form
    {
        /// <summary>
        /// Raised only by Save. Cancel and closing the window raise nothing, so a subscriber sees
        /// only confirmed edits.
        /// </summary>
        public event EventHandler<SummaryEventArgs> Saved;

        private ReportView mdvReport;
        private DataTable mdtReport;
        /// <summary>
        /// Working list that Add and Remove change; its positions match the lstSummaries rows one
        /// to one.
        /// </summary>
        private SummaryColumnList mlstSummaries = new SummaryColumnList();
        private ListBox lstSummaries = new ListBox();
        private ComboBox cboColumn = new ComboBox();
        private ComboBox cboFunction = new ComboBox();
        private Button btnAdd = new Button();
        private Button btnRemove = new Button();
        private Button btnSave = new Button();
        private Button btnCancel = new Button();

        public frmReportWizardTwo()
        {
            Text = "Summaries";
            ClientSize = new Size(460, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            lstSummaries.SetBounds(12, 12, 436, 170);
            Controls.Add(lstSummaries);
            cboColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            cboColumn.SetBounds(12, 194, 200, 21);
            Controls.Add(cboColumn);
            cboFunction.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFunction.SetBounds(218, 194, 120, 21);
            // The function list is fixed here, and index 0 is Count.
            foreach (SummaryFunctionTypes type in new[] { SummaryFunctionTypes.Count, SummaryFunctionTypes.CountDistinct, SummaryFunctionTypes.Sum,
                SummaryFunctionTypes.Average, SummaryFunctionTypes.Percent, SummaryFunctionTypes.CountAll })
                cboFunction.Items.Add(type);
            // Selecting the first function up front keeps SelectedItem non-null, which the cast in
            // Add depends on.
            cboFunction.SelectedIndex = 0;
            Controls.Add(cboFunction);
            btnAdd.Text = "Add";
            btnAdd.SetBounds(344, 193, 50, 23);
            btnAdd.Click += new EventHandler(btnAdd_Click);
            Controls.Add(btnAdd);
            btnRemove.Text = "Remove";
            btnRemove.SetBounds(398, 193, 50, 23);
            btnRemove.Click += new EventHandler(btnRemove_Click);
            Controls.Add(btnRemove);
            btnSave.Text = "Save";
            btnSave.SetBounds(292, 264, 75, 24);
            btnSave.Click += new EventHandler(btnSave_Click);
            Controls.Add(btnSave);
            btnCancel.Text = "Cancel";
            // Cancel closes the dialog through its DialogResult. Making it the CancelButton gives
            // Escape the same effect.
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(373, 264, 75, 24);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
        }

        public void Initialize(ReportView pdvReport, DataTable pdtReport)
        {
            mdvReport = pdvReport;
            mdtReport = pdtReport;
            // A new list on each call keeps entries from an earlier Initialize from carrying over.
            mlstSummaries = new SummaryColumnList();
            mlstSummaries.AddRange(pdvReport.SummaryColumns);
            cboColumn.Items.Clear();
            foreach (ColumnSettings col in pdvReport.Columns)
                cboColumn.Items.Add(col);
            // DisplayMember makes the combo show each column's DisplayText, while SelectedItem
            // stays the ColumnSettings object that Add needs.
            cboColumn.DisplayMember = "DisplayText";
            // A view with no columns leaves nothing selected, and Add then does nothing.
            if (cboColumn.Items.Count > 0) cboColumn.SelectedIndex = 0;
            ShowList();
        }

        private void ShowList()
        {
            lstSummaries.Items.Clear();
            // Each row reads like SUM of "Total" [Total]: the upper-cased function, then the
            // display text, then the data member.
            foreach (SummaryColumnSettings col in mlstSummaries)
                lstSummaries.Items.Add(string.Format("{0} of \"{1}\" [{2}]", col.FunctionType.ToString().ToUpper(), col.DisplayText, col.DataMember));
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected; the as-cast then yields null and Add
            // stops.
            ColumnSettings col = cboColumn.SelectedItem as ColumnSettings;
            if (col == null) return;
            SummaryColumnSettings summary = new SummaryColumnSettings();
            // Nothing stops the same column being added twice with the same function; each Add
            // appends a new entry.
            summary.SetValues(col.DataMember, col.DisplayText);
            summary.FunctionType = (SummaryFunctionTypes)cboFunction.SelectedItem;
            mlstSummaries.Add(summary);
            ShowList();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no row is selected.
            if (lstSummaries.SelectedIndex < 0) return;
            // Index i of the list box is index i of mlstSummaries, because ShowList rebuilt the
            // box from that list in order.
            mlstSummaries.RemoveAt(lstSummaries.SelectedIndex);
            ShowList();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no subscriber the dialog still closes with OK.
            if (Saved != null)
                Saved(this, new SummaryEventArgs(mlstSummaries));
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
