/*
 * Collects a delete reason in a modal dialog. The caller binds the reason rows with Initialize,
 * shows the form, and reads xEMRDocumentDeleteReasonID once ShowDialog returns OK. Cancel and
 * Escape close the form at once through the Cancel button's DialogResult. OK and Enter go through
 * btnOK_Click, which keeps the form open until a reason with a positive ID is selected.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMR.Forms
{
    /// <summary>
    /// Asks for the reason a chart document is deleted (xEMRDocumentDeleteReason rows); OK only
    /// with a reason chosen.
    /// </summary>
    public class FormDeleteDocument : Form
    {
        private Label lblReason;
        private ComboBox cmbReason;
        private Button btnOK;
        private Button btnCancel;

        public int xEMRDocumentDeleteReasonID
        {
            // SelectedValue is null while nothing is selected, as it is right after Initialize,
            // and that case reads as 0 rather than reaching Convert.
            get { return cmbReason.SelectedValue == null ? 0 : Convert.ToInt32(cmbReason.SelectedValue); }
        }

        public FormDeleteDocument()
        {
            lblReason = new Label();
            cmbReason = new ComboBox();
            btnOK = new Button();
            btnCancel = new Button();
            lblReason.Text = "Reason for deleting this document:";
            lblReason.SetBounds(12, 12, 300, 20);
            cmbReason.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbReason.SetBounds(12, 36, 300, 24);
            btnOK.Text = "OK";
            btnOK.SetBounds(156, 72, 75, 26);
            // OK gets a click handler instead of a DialogResult, so btnOK_Click decides whether
            // the form closes. AcceptButton sends Enter through the same check.
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(237, 72, 75, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Text = "Delete Document";
            this.ClientSize = new System.Drawing.Size(326, 110);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { lblReason, cmbReason, btnOK, btnCancel });
        }

        public void Initialize(DataView Reasons)
        {
            cmbReason.DisplayMember = "Description";
            cmbReason.ValueMember = "xEMRDocumentDeleteReasonID";
            cmbReason.DataSource = Reasons;
            // Binding a DataSource selects the first row. Moving back to -1 makes the user choose,
            // so the reason ID stays 0 until a pick is made.
            cmbReason.SelectedIndex = -1;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (xEMRDocumentDeleteReasonID <= 0)
            {
                MessageBox.Show("Please select a reason for deleting this document.");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
