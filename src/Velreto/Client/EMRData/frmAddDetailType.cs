/*
 * Lets the user pick a document type, then opens frmAddEditDetailData for a new detail set of that
 * type and closes itself as soon as that editor returns. Initialize must run before the form is
 * shown, because it fetches the document types from the server and binds them to the list, sorted
 * by description. The form's result is OK only when the editor reports a saved id; in every other
 * case it is Cancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMRData
{
    /// <summary>
    /// First step of a new detail set: the document type it reads. Next opens the detail editor
    /// for that type; SavedDetailID is the saved detail's id (0 when nothing was saved).
    /// </summary>
    public class frmAddDetailType : Form
    {
        private ComboBox cboDocumentType;
        private Button btnNext;
        private Button btnCancel;
        private DataSet dsData;
        private DataSet documentTypes;

        /// <summary>
        /// Set only in btnNext_Click from the editor's DetailID, so it stays 0 when the user
        /// cancels here without pressing Next.
        /// </summary>
        public int SavedDetailID { get; private set; }

        public frmAddDetailType()
        {
            Label lblType = new Label();
            this.cboDocumentType = new ComboBox();
            this.btnNext = new Button();
            this.btnCancel = new Button();
            lblType.Text = "Document type:";
            lblType.SetBounds(12, 15, 95, 20);
            this.cboDocumentType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDocumentType.SetBounds(110, 12, 240, 21);
            this.btnNext.Text = "Next";
            this.btnNext.SetBounds(194, 50, 75, 23);
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.SetBounds(275, 50, 75, 23);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.btnCancel;
            this.Controls.AddRange(new Control[] { lblType, this.cboDocumentType, this.btnNext, this.btnCancel });
            this.ClientSize = new Size(362, 85);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Text = "Add Detail";
        }

        /// <param name="dsData">The report data the admin screen shows (its DetailInfo lists the detail sets that exist).</param>
        public void Initialize(DataSet dsData)
        {
            this.dsData = dsData;
            this.documentTypes = ReportDataLists.DocumentTypes();
            this.cboDocumentType.DisplayMember = "Description";
            this.cboDocumentType.ValueMember = "xEMRDocumentTypeID";
            // When the server returns no xEMRDocumentType table, the list stays unbound,
            // SelectedValue is null, and Next only shows the prompt.
            if (this.documentTypes != null && this.documentTypes.Tables.Contains("xEMRDocumentType"))
            {
                this.cboDocumentType.DataSource = new DataView(this.documentTypes.Tables["xEMRDocumentType"], "", "Description", DataViewRowState.CurrentRows);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (this.cboDocumentType.SelectedValue == null)
            {
                MessageBox.Show(this, "Please select a document type.", this.Text);
                return;
            }
            frmAddEditDetailData detail = new frmAddEditDetailData();
            // Starts a new detail set: detail id 0, detail type 0, empty name, description and
            // report fields, age type 0 and age amount 0 (no day limit), minimum status 10 (In
            // Progress), and 0 for every end-age and parent setting.
            detail.Initialize(Convert.ToInt32(this.cboDocumentType.SelectedValue), this.cboDocumentType.Text, 0, 0, "", "", "", 0, 0, 10, 0, 0, 0, 0, 0, 0, 0, 0);
            detail.StartPosition = FormStartPosition.CenterParent;
            detail.ShowDialog(this);
            this.SavedDetailID = detail.DetailID;
            // The editor's DetailID is still 0 after its Cancel, or after a save whose new row
            // could not be found by name, and either case gives Cancel here.
            this.DialogResult = this.SavedDetailID > 0 ? DialogResult.OK : DialogResult.Cancel;
            this.Close();
        }
    }
}
