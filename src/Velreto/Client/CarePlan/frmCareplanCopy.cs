/*
 * Lists the care plan problems of a worksheet passed in by the caller, lets the user tick the ones
 * to copy, and copies each ticked one into the current client's episode on Save. Initialize must
 * run before the form is used, because every handler reads the contexts, table and view it sets
 * up. Each click writes the tick into the row's Include value and then queues
 * PreserveRowSelectionAsync, which redraws row selection, the all/none box and the Save button
 * from those values. The grid's own selection is never trusted; Include is the only record of what
 * the user picked.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Server;
using DataView = System.Data.DataView;
using Velreto.Client.CarePlan.Properties;

namespace Velreto.Client.CarePlan
{
    public partial class frmCareplanCopy : Form
    {
        private SecurityContext sContext;
        private ClientContext cContext;
        private DataSet dsWorksheet;
        private DataTable dtProblem;
        private DataView dvProblem;
        /// <summary>
        /// True only while PreserveRowSelectionAsync sets chkAllNone, so chkAllNone_CheckedChanged
        /// does not answer that change by overwriting every row's Include.
        /// </summary>
        private bool settingAllNone;

        public frmCareplanCopy()
        {
            InitializeComponent();
        }

        public void Initialize(DataSet dsPreviousWorksheet)
        {
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            cContext = (ClientContext)Cache.GetCacheObject("ClientContext");

            lblSetName.Text = "Careplan Copy: " + cContext.LastName + ", " + cContext.FirstName +
                " " + cContext.MiddleName + " (" + cContext.ClientNumber + ")";

            dsWorksheet = dsPreviousWorksheet;

            // Working on a copy keeps the added Include column and its values out of the caller's
            // worksheet table.
            dtProblem = dsWorksheet.Tables["CPProblem"].Copy();
            dtProblem.Columns.Add(new DataColumn("Include", typeof(bool)));
            foreach (DataRow row in dtProblem.Rows)
                row["Include"] = false;
            // Accepting the changes keeps the false values written just above from leaving every
            // row marked as modified.
            dtProblem.AcceptChanges();

            // Only rows whose Version is 9999 are shown. Grid row indexes follow this view's
            // order, which lets the click handler index dvProblem with e.RowIndex.
            dvProblem = new DataView(dtProblem, "Version=9999", "", DataViewRowState.CurrentRows);

            // Build the columns on the datagridview only on the very first call to this method
            if (dgvCareplan.ColumnCount == 0)
            {
                dgvCareplan.AutoGenerateColumns = false;
                // Fill sizing is off while the columns are added and is turned back on once the
                // data is bound, further down.
                dgvCareplan.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                // Mono sizes the rows without the cells' padding, too low for the title to be drawn in
                dgvCareplan.RowTemplate.Height = 30;

                //Checkbox
                DataGridViewCheckBoxColumn colSelect = new DataGridViewCheckBoxColumn();
                colSelect.DataPropertyName = "Include";
                colSelect.Name = "Include";
                colSelect.HeaderText = "";
                colSelect.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                colSelect.DisplayIndex = 0;
                colSelect.FillWeight = 2;
                colSelect.MinimumWidth = 30;
                colSelect.Width = 30;
                colSelect.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCareplan.Columns.Add(colSelect);

                //Icon
                DataGridViewImageColumn colIcon = new DataGridViewImageColumn();
                colIcon.Image = (Image)Resources.p_active.ToBitmap();
                colIcon.Name = "Icon";
                colIcon.HeaderText = "";
                colIcon.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                colIcon.DefaultCellStyle.Padding = new Padding(5, 3, 5, 3);
                colIcon.DisplayIndex = 1;
                colIcon.FillWeight = 2;
                colIcon.MinimumWidth = 20;
                colIcon.Width = 20;
                colIcon.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCareplan.Columns.Add(colIcon);

                //Careplan
                DataGridViewTextBoxColumn colCP = new DataGridViewTextBoxColumn();
                colCP.DataPropertyName = "Title";
                colCP.Name = "Title";
                colCP.HeaderText = "Careplan";
                colCP.DisplayIndex = 2;
                colCP.FillWeight = 55;
                colCP.MinimumWidth = 200;
                dgvCareplan.Columns.Add(colCP);
            }

            // Clearing the source first drops the binding to any view from an earlier call before
            // the new view is attached.
            dgvCareplan.DataSource = null;
            dgvCareplan.DataSource = dvProblem;
            dgvCareplan.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvCareplan.AutoResizeColumns();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                Close();
        }

        private void dgvCareplan_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                // The grid is read-only, so a click never changes the checkbox by itself; this
                // line flips the value instead. The cast needs a non-null value, and Initialize
                // guarantees that by setting every row to false.
                dvProblem[e.RowIndex]["Include"] = !(bool)dvProblem[e.RowIndex]["Include"];
                PreserveRowSelection();
            }
        }

        private void dgvCareplan_SelectionChanged(object sender, EventArgs e)
        {

        }

        private delegate void SetRowSelection();

        private void frmCareplanCopy_Shown(object sender, EventArgs e)
        {
            dgvCareplan.ClearSelection();
        }

        /// <summary>
        /// BeginInvoke runs the resync after the current mouse event has finished. The grid has
        /// then already applied its own selection for the click, and the resync replaces it.
        /// </summary>
        private void PreserveRowSelection()
        {
            if (this.Handle == IntPtr.Zero)
                return;
            this.BeginInvoke(new SetRowSelection(PreserveRowSelectionAsync));
        }

        private void PreserveRowSelectionAsync()
        {
            //Clear and restore selections
            dgvCareplan.SuspendLayout();
            int selectedRows = 0;
            foreach (DataGridViewRow row in dgvCareplan.Rows)
            {
                // Row selection copies Include. For example, with 5 rows and 3 ticked,
                // selectedRows ends at 3, chkAllNone is unchecked and Save is enabled. With 0
                // rows, 0 equals 0, so chkAllNone is checked and Save is disabled.
                row.Selected = (bool)row.Cells["Include"].Value;
                if ((bool)row.Cells["Include"].Value)
                    selectedRows = selectedRows + 1;
            }
            settingAllNone = true;
            if (dgvCareplan.Rows.Count == selectedRows)
                chkAllNone.Checked = true;
            else
                chkAllNone.Checked = false;
            settingAllNone = false;
            if (selectedRows > 0)
                btnSave.Enabled = true;
            else
                btnSave.Enabled = false;
            dgvCareplan.ResumeLayout(false);
            dgvCareplan.PerformLayout();
        }

        private void dgvCareplan_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A mouse-down changes the grid's selection without changing Include, so the selection
            // is restored from Include.
            if (e.RowIndex > -1)
                PreserveRowSelection();
        }

        private void dgvCareplan_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
                PreserveRowSelection();
        }

        private void chkAllNone_CheckedChanged(object sender, EventArgs e)
        {
            if (settingAllNone)
                return;
            // Sets every visible row to the box's state, then resyncs the selection and the Save
            // button.
            foreach (DataRowView row in dvProblem)
            {
                row["Include"] = chkAllNone.Checked;
            }
            PreserveRowSelection();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to copy the selected resident's careplan?", "Copy Careplans", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Velreto.Server.Careplan CP = new Velreto.Server.Careplan();
                foreach (DataRowView row in dvProblem)
                {
                    if ((bool)row["Include"])
                    {
                        // A new key is generated for each copied problem. All ticked rows are
                        // copied in view order, and the loop stops at the first call that throws.
                        CP.CopyPGA((int)row["CPProblemID"], cContext.EpisodeID, sContext.GenerateKey());
                    }
                }
                // Yes tells the caller that copies were made. Cancel closes the form without
                // setting this value.
                DialogResult = DialogResult.Yes;
                Close();
            }
        }
    }
}
