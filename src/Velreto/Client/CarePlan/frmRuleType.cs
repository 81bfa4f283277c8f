/*
 * Initialize sets RuleType to 0 and binds the list. OK, or a double-click, copies the selected ID
 * into RuleType and closes the dialog. The caller reads RuleType once the dialog returns.
 * Initialize should run before the dialog is shown, because the list is empty until then.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.CarePlan
{
    /// <summary>
    /// Asks which kind of document a new rule reads (the xCPRuleType rows of the rules data);
    /// RuleType is the chosen xCPRuleTypeID, 0 when cancelled.
    /// </summary>
    public class frmRuleType : Form
    {
        public int RuleType;
        private ListBox lstType;
        private Button btnOK;
        private Button btnCancel;

        public frmRuleType()
        {
            lstType = new ListBox();
            btnOK = new Button();
            btnCancel = new Button();
            lstType.SetBounds(8, 8, 260, 160);
            // The list shows each row's Description, and SelectedValue gives its xCPRuleTypeID,
            // which btnOK_Click converts.
            lstType.DisplayMember = "Description";
            lstType.ValueMember = "xCPRuleTypeID";
            // A double-click goes through PerformClick, so it gets the same empty-selection check
            // as the button.
            lstType.DoubleClick += delegate(object sender, EventArgs e) { btnOK.PerformClick(); };
            btnOK.Text = "OK";
            btnOK.SetBounds(112, 176, 75, 23);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(193, 176, 75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lstType, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(276, 207);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            Text = "Rule Type";
        }

        public void Initialize(DataSet dsRules)
        {
            // RuleType is a public field, so a reused form would otherwise keep an earlier choice.
            RuleType = 0;
            if (dsRules != null && dsRules.Tables.Contains("xCPRuleType"))
                lstType.DataSource = new DataView(dsRules.Tables["xCPRuleType"], "", "Description", DataViewRowState.CurrentRows);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // SelectedValue is null when nothing is selected, for example when the list is empty.
            // The dialog then stays open.
            if (lstType.SelectedValue == null)
            {
                MessageBox.Show("Please select a rule type.", "Rule Type", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            RuleType = Convert.ToInt32(lstType.SelectedValue);
            DialogResult = DialogResult.OK;
        }
    }
}
