/*
 * Edits a working list of filter conditions for a report view, each made of a column, a
 * comparison, a value typed as text and an And/Or grouping. Initialize copies the conditions it is
 * given into a new list and offers the view's columns. Add and Remove change only that list. Apply
 * raises FilterUpdated with the list and closes with OK, while Cancel closes without raising
 * anything, so the caller's list is never changed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.EMRData;

namespace Velreto.Client.EMRReportView
{
    /// <summary>
    /// Edits the preview's filter (frmReportPreview's Filter button): conditions "column
    /// comparison value", each joined to the one before by And/Or. Apply raises FilterUpdated with
    /// the conditions (an empty list clears the filter).
    /// </summary>
    public class frmReportFilter : Form
    {
        public event EventHandler<FilterConditionsEventArgs> FilterUpdated;

        /// <summary>
        /// This report table is used only to give each new condition its column's data type.
        /// </summary>
        private DataTable mdtReport;
        /// <summary>
        /// This is a separate working list, so adding or removing conditions does not touch the
        /// list the caller passed in.
        /// </summary>
        private FilterConditions mFilters = new FilterConditions();
        private ListBox lstConditions = new ListBox();
        private ComboBox cboColumn = new ComboBox();
        private ComboBox cboConditional = new ComboBox();
        private TextBox txtValue = new TextBox();
        private ComboBox cboGrouping = new ComboBox();
        private Button btnAdd = new Button();
        private Button btnRemove = new Button();
        private Button btnApply = new Button();
        private Button btnCancel = new Button();

        public frmReportFilter()
        {
            Text = "Filter";
            ClientSize = new Size(520, 290);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            lstConditions.SetBounds(12, 12, 496, 170);
            Controls.Add(lstConditions);
            cboColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            cboColumn.DisplayMember = "DisplayText";
            cboColumn.SetBounds(12, 194, 150, 21);
            Controls.Add(cboColumn);
            cboConditional.DropDownStyle = ComboBoxStyle.DropDownList;
            // The items are the enum values themselves, which is why btnAdd_Click can cast
            // SelectedItem straight back to the enum.
            foreach (ValueConditional c in Enum.GetValues(typeof(ValueConditional))) cboConditional.Items.Add(c);
            cboConditional.SelectedIndex = 0;
            cboConditional.SetBounds(168, 194, 120, 21);
            Controls.Add(cboConditional);
            txtValue.SetBounds(294, 194, 120, 21);
            Controls.Add(txtValue);
            cboGrouping.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (GroupingConditional g in Enum.GetValues(typeof(GroupingConditional))) cboGrouping.Items.Add(g);
            cboGrouping.SelectedIndex = 0;
            cboGrouping.SetBounds(420, 194, 88, 21);
            Controls.Add(cboGrouping);
            btnAdd.Text = "Add";
            btnAdd.SetBounds(352, 222, 75, 23);
            btnAdd.Click += new EventHandler(btnAdd_Click);
            Controls.Add(btnAdd);
            btnRemove.Text = "Remove";
            btnRemove.SetBounds(433, 222, 75, 23);
            btnRemove.Click += new EventHandler(btnRemove_Click);
            Controls.Add(btnRemove);
            btnApply.Text = "Apply";
            btnApply.SetBounds(352, 256, 75, 24);
            btnApply.Click += new EventHandler(btnApply_Click);
            Controls.Add(btnApply);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(433, 256, 75, 24);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
        }

        public void Initialize(DataTable pdtReport, ReportView pView, FilterConditions pFilters)
        {
            mdtReport = pdtReport;
            mFilters = new FilterConditions();
            // A null list starts the editor with no conditions. The condition objects themselves
            // are shared with the caller; only the list is new.
            if (pFilters != null) mFilters.AddRange(pFilters);
            cboColumn.Items.Clear();
            foreach (ColumnSettings col in pView.Columns)
                cboColumn.Items.Add(col);
            // The first column is preselected when there is one. With no columns nothing is
            // selected, and Add does nothing.
            if (cboColumn.Items.Count > 0) cboColumn.SelectedIndex = 0;
            ShowList();
        }

        private void ShowList()
        {
            lstConditions.Items.Clear();
            for (int i = 0; i < mFilters.Count; i++)
            {
                FilterCondition fc = mFilters[i];
                // Each line reads "(column comparison value) grouping". The last condition shows
                // no grouping because nothing follows it. For example, with two conditions the
                // first line ends in its And or Or and the second ends after the parenthesis.
                lstConditions.Items.Add(string.Format("({0} {1} {2}) {3}", fc.Column.DisplayText, fc.GetConditionString(), fc.Value, i == mFilters.Count - 1 ? "" : fc.Grouping.ToString()));
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ColumnSettings col = cboColumn.SelectedItem as ColumnSettings;
            if (col == null) return;
            // The value is kept as typed, the condition is marked as Added, and it takes the
            // grouping selected at the time it is added.
            FilterCondition fc = new FilterCondition(col, txtValue.Text, (ValueConditional)cboConditional.SelectedItem, (GroupingConditional)cboGrouping.SelectedItem, ChangeState.Added);
            // The value type comes from the report column named by the data member. When the table
            // has no such column, the condition keeps the type it was built with.
            if (mdtReport != null && mdtReport.Columns.Contains(col.DataMember))
                fc.ValueType = mdtReport.Columns[col.DataMember].DataType;
            mFilters.Add(fc);
            txtValue.Text = "";
            ShowList();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstConditions.SelectedIndex < 0) return;
            // List positions match mFilters indexes because ShowList writes one line per condition
            // in order.
            mFilters.RemoveAt(lstConditions.SelectedIndex);
            ShowList();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (FilterUpdated != null)
                FilterUpdated(this, new FilterConditionsEventArgs(mFilters));
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
