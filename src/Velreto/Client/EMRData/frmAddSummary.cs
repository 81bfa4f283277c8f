/*
 * Asks which kind of summary to add to a detail set, then hands over to the matching editor.
 * Initialize stores the detail and report fields. Next builds the editor for the chosen kind,
 * passes it those values with summary id 0 so it creates a new summary, and shows it modally. On
 * the editor's OK this dialog copies DetailID and SummaryID and ends with OK; otherwise it ends
 * with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.EMRData
{
    /// <summary>
    /// First step of a new summary of a detail set: a summary set (counts grouped by a field) or a
    /// filtered detail (the detail's rows that meet the conditions). Next opens that editor; on a
    /// save the dialog ends with OK and DetailID/SummaryID name what was saved.
    /// </summary>
    public class frmAddSummary : Form
    {
        private RadioButton rbSummarySet;
        private RadioButton rbFilteredDetail;
        private Button btnNext;
        private Button btnCancel;
        private int documentTypeID;
        private string detailName;
        private string reportFields;

        public int DetailID { get; private set; }
        public int SummaryID { get; private set; }

        public frmAddSummary()
        {
            this.rbSummarySet = new RadioButton();
            this.rbFilteredDetail = new RadioButton();
            this.btnNext = new Button();
            this.btnCancel = new Button();
            this.rbSummarySet.Text = "Summary set (grouped counts)";
            this.rbSummarySet.SetBounds(12, 12, 260, 20);
            // The summary set is chosen unless the user picks the other option.
            this.rbSummarySet.Checked = true;
            this.rbFilteredDetail.Text = "Filtered detail (rows meeting conditions)";
            this.rbFilteredDetail.SetBounds(12, 36, 260, 20);
            this.btnNext.Text = "Next";
            this.btnNext.SetBounds(116, 68, 75, 23);
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.SetBounds(197, 68, 75, 23);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.btnCancel;
            this.Controls.AddRange(new Control[] { this.rbSummarySet, this.rbFilteredDetail, this.btnNext, this.btnCancel });
            this.ClientSize = new Size(284, 103);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Text = "Add Summary";
        }

        public void Initialize(int DocumentTypeID, int DetailID, string DetailName, string ReportFields)
        {
            this.documentTypeID = DocumentTypeID;
            this.DetailID = DetailID;
            this.detailName = DetailName;
            this.reportFields = ReportFields;
            this.Text = "Add Summary - " + DetailName;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Both editors are used through frmAddEditSummarySet, so Initialize and the id
            // properties below work the same for either kind.
            frmAddEditSummarySet editor = this.rbSummarySet.Checked ? new frmAddEditSummarySet() : new frmAddEditFilteredDetail();
            editor.Initialize(this.documentTypeID, 0, this.DetailID, this.detailName, this.reportFields);
            editor.StartPosition = FormStartPosition.CenterParent;
            // This dialog always closes after the editor, so Cancel in the editor cancels the
            // whole add.
            if (editor.ShowDialog(this) == DialogResult.OK)
            {
                // DetailID is copied back from the editor so both properties come from the same
                // save.
                this.DetailID = editor.DetailID;
                this.SummaryID = editor.SummaryID;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
            this.Close();
        }
    }
}
