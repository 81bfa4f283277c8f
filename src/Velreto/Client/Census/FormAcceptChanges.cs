/*
 * Shows insurance spans from a caller's table, keeps only ParentID 8 rows other than one excluded
 * span, and lets the user tick spans to change. Initialize must run before the form is shown,
 * because it binds the grid and stores the two flags. Save then sends one pending/verified update
 * per ticked row.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.Census {
    public partial class FormAcceptChanges : Form {
        /// <summary>
        /// Passed unchanged to every update call made by Save.
        /// </summary>
        int IsPending;
        int IsVerified;

        public FormAcceptChanges() {
            InitializeComponent();
        }

        public void Initialize(DataTable dtResMedicaid, int ExcludeCurrentID, int IsPending, int IsVerified) {
            DataView dtResMedicaidView = new DataView(dtResMedicaid);

            dgvMedicaidPending.AutoGenerateColumns = false;


            // For example, ExcludeCurrentID 42 gives "ParentID=8 AND XREFInsuranceSpanID <> 42".
            dtResMedicaidView.RowFilter = "ParentID=8 AND XREFInsuranceSpanID <> " + ExcludeCurrentID.ToString();
            // ToTable builds a new table, so adding Include does not alter the caller's table.
            DataTable dt = dtResMedicaidView.ToTable();

            //Add a true/false column to allow the user to pick the spans he wants to change...
            DataColumn dc = new DataColumn("Include", typeof(Boolean));
            dc.DefaultValue = false;
            dt.Columns.Add(dc);

            dgvMedicaidPending.DataSource = dt;
            this.IsPending = IsPending;
            this.IsVerified = IsVerified;
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void dgvMedicaidPending_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            try {
                if (e.RowIndex > -1 && e.ColumnIndex == 0) {
                    // Compares text: null or anything but "true" becomes "true", otherwise
                    // "false".
                    if (dgvMedicaidPending.Rows[e.RowIndex].Cells["Include"].Value == null || dgvMedicaidPending.Rows[e.RowIndex].Cells[0].Value.ToString() != "true") {
                        dgvMedicaidPending.Rows[e.RowIndex].Cells["Include"].Value
                            = "true";
                    }
                    else {
                        dgvMedicaidPending.Rows[e.RowIndex].Cells["Include"].Value
                            = "false";
                    }
                    // Commits the toggled value at once so Save sees it without the cell losing
                    // focus.
                    dgvMedicaidPending.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e) {
            try {
                Velreto.Server.Client c = new Velreto.Server.Client();
                for (int i = 0; i < dgvMedicaidPending.Rows.Count; i++) {
                    // The hidden XREFInsuranceSpanID column supplies the span id, and a fresh key
                    // is generated for each call.
                    if (dgvMedicaidPending.Rows[i].Cells["Include"].Value != null && dgvMedicaidPending.Rows[i].Cells["Include"].Value.ToString() == "true") {
                        c.ResInsuranceUpdate_PendVerify((int)dgvMedicaidPending.Rows[i].Cells["XREFInsuranceSpanID"].Value, IsPending, IsVerified, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).GenerateKey());
                    }
                }

                // Reached only if every call succeeds; on an exception the form stays open, and
                // rows already sent remain updated.
                Close();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void dgvMedicaidPending_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            // Shows only the error context, not the exception text.
            MessageBox.Show(e.Context.ToString());
        }
    }
}
