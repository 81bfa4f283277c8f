/*
 * A fixed-size rule picker built in code. Initialize binds the rule rows to the list, preselects a
 * rule and sets the count. OK packs the chosen rule's ID, description and count into strResult and
 * closes with DialogResult.OK. Cancel closes without touching strResult.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Picks the rule a read-only (or link-label) field takes its value by (the
    /// EMRROFunctions rows: xEMRReadOnlyFieldFunctionID, Description) and its count; strResult is
    /// "id:description:count".
    /// </summary>
    public class frmROFunctions : Form
    {
        /// <summary>
        /// Stays "" unless OK is pressed with a rule chosen, so callers should check the dialog
        /// result before reading it.
        /// </summary>
        public string strResult = "";
        private ListBox lstFunctions;
        private NumericUpDown numN;
        private Button btnOK;
        private Button btnCancel;

        public frmROFunctions()
        {
            lstFunctions = new ListBox();
            lstFunctions.Name = "lstFunctions";
            lstFunctions.SetBounds(12, 12, 300, 150);
            lstFunctions.DisplayMember = "Description";
            lstFunctions.ValueMember = "xEMRReadOnlyFieldFunctionID";
            Label l = new Label();
            l.Text = "Count:";
            l.SetBounds(12, 173, 50, 20);
            numN = new NumericUpDown();
            numN.Name = "numN";
            // Minimum stays at the NumericUpDown default of 0, so the count is kept within 0 to
            // 999.
            numN.Maximum = 999;
            numN.SetBounds(66, 170, 60, 22);
            btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.SetBounds(156, 204, 75, 26);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(237, 204, 75, 26);
            // Cancel closes the modal dialog through its DialogResult alone. OK has none, so
            // btnOK_Click decides whether the dialog closes.
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { lstFunctions, l, numN, btnOK, btnCancel });
            this.CancelButton = btnCancel;
            this.Text = "Field Rule";
            this.ClientSize = new System.Drawing.Size(324, 240);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        public void Initialize(DataTable dtDocumentStatus, int RuleID, int RuleN, DataTable dtFunctions)
        {
            lstFunctions.DataSource = dtFunctions;
            // A RuleID of 0 or less leaves the selection as the data binding set it.
            if (RuleID > 0)
            {
                lstFunctions.SelectedValue = RuleID;
            }
            // Clamped to the spinner's range, since a value outside it would throw. For example,
            // 1500 becomes 999 and -3 becomes 0.
            numN.Value = Math.Max(0, Math.Min(RuleN, 999));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DataRowView drv = lstFunctions.SelectedItem as DataRowView;
            if (drv == null)
            {
                MessageBox.Show("Please choose a rule.");
                return;
            }
            // For example, rule 4 described as "Days since" with a count of 7 gives "4:Days
            // since:7".
            strResult = drv["xEMRReadOnlyFieldFunctionID"].ToString() + ":" + drv["Description"].ToString() + ":" + numN.Value.ToString();
            this.DialogResult = DialogResult.OK;
        }
    }
}
