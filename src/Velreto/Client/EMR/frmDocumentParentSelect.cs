/*
 * Lists the chart's documents of a given type, newest first, each shown by its modify time, and
 * returns the chosen DocumentID. Initialize builds a two-column table (DocumentID, DisplayName)
 * from the chart's EMRDocument rows and preselects the current parent. It returns false when there
 * is nothing to list, so the caller can skip showing the dialog. OK stores the selection in
 * SelectedDocumentID and closes the dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Picks the parent document (of the parent type) a chart document belongs to.
    /// </summary>
    public class frmDocumentParentSelect : Form
    {
        private ListBox lstDocs;
        private Button btnOK;
        private Button btnCancel;
        /// <summary>
        /// Stays 0 unless OK is pressed with a row selected.
        /// </summary>
        private int mintSelected = 0;

        public int SelectedDocumentID
        {
            get { return mintSelected; }
        }

        public frmDocumentParentSelect()
        {
            lstDocs = new ListBox();
            btnOK = new Button();
            btnCancel = new Button();
            lstDocs.SetBounds(12, 12, 400, 180);
            lstDocs.DisplayMember = "DisplayName";
            lstDocs.ValueMember = "DocumentID";
            btnOK.Text = "OK";
            btnOK.SetBounds(256, 200, 75, 26);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(337, 200, 75, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Text = "Select Parent Document";
            this.ClientSize = new System.Drawing.Size(424, 238);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { lstDocs, btnOK, btnCancel });
        }

        /// <summary>
        /// False when the chart holds no document of the parent type.
        /// </summary>
        public bool Initialize(int ParentDocumentTypeID, int ParentDocumentID, EMRChartData ChartData)
        {
            DataTable dt = new DataTable("Parents");
            dt.Columns.Add("DocumentID", typeof(int));
            dt.Columns.Add("DisplayName");
            // Only current rows of the requested DocumentTypeID are taken, ordered by ModifyDate
            // descending, so the newest document comes first.
            foreach (DataRowView drv in new DataView(ChartData.dsData.Tables["EMRDocument"], "DocumentTypeID=" + ParentDocumentTypeID.ToString(), "ModifyDate DESC", DataViewRowState.CurrentRows))
            {
                // The list text is the modify date and time in "MM/dd/yyyy hh:mm tt" form. Two
                // documents changed in the same minute therefore look identical.
                dt.Rows.Add((int)drv["DocumentID"], ((DateTime)drv["ModifyDate"]).ToString("MM/dd/yyyy hh:mm tt"));
            }
            // Returns before binding, so the list stays empty and unbound.
            if (dt.Rows.Count == 0)
            {
                return false;
            }
            lstDocs.DataSource = dt;
            lstDocs.SelectedValue = ParentDocumentID;
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Without a selection the message is shown and the dialog stays open.
            if (lstDocs.SelectedValue == null)
            {
                MessageBox.Show("Please select a document.");
                return;
            }
            // The direct int unboxing relies on the DocumentID column having been created as
            // typeof(int).
            mintSelected = (int)lstDocs.SelectedValue;
            this.DialogResult = DialogResult.OK;
        }
    }
}
