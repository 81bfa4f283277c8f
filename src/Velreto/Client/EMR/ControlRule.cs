/*
 * Shows one rule's title in a read-only box inside a group box, and lets the user choose a
 * different rule, open that rule's summary or remove the rule. Changes are reported to the owner
 * through events rather than applied here. Initialize supplies the rule id, title, control id and
 * admin type that the button handlers use. Choosing a rule updates the stored id and title and
 * raises OnUpdateRule. Confirming removal raises OnRemoveRule.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMR
{
    public partial class ControlRule : UserControl
    {
        public delegate void RemoveRuleEventHandler(Object frmRuleSetAddEdit, EventArgs RemoveArgs);
        public event RemoveRuleEventHandler OnRemoveRule;
        public delegate void UpdateRuleEventHandler(Object frmRuleSetAddEdit, EventArgs UpdateArgs);
        public event UpdateRuleEventHandler OnUpdateRule;
        public delegate void ReadOnlyEventHandler(Object frmRuleSetAddEdit, EventArgs ReadOnlyArgs);
        public event ReadOnlyEventHandler OnReadOnlyRule;

        private int ruleid;
        private string ruletitle;
        private int controlid;
        private DataTable dt;
        private frmRuleSetAddEdit parentpanel;
        private int AdminType;
        /// <summary>
        /// Starts true and is reset to true by Initialize. Only a rule chosen in the dialog or a
        /// confirmed removal sets it false, and IsReadOnly reports it.
        /// </summary>
        private bool breadonly = true;

        public ControlRule()
        {
            InitializeComponent();
        }

        public void Initialize(int RuleID, string RuleTitle, int ControlID, frmRuleSetAddEdit ParentPanel, DataTable dtRules, int AdminType)
        {
            this.ruleid = RuleID;
            this.ruletitle = RuleTitle;
            this.controlid = ControlID;
            this.parentpanel = ParentPanel;
            this.dt = dtRules;
            this.AdminType = AdminType;
            breadonly = true;

            txtName.Text = RuleTitle;
            // A rule id of zero or less means no rule is set, so the summary button stays
            // disabled.
            if (RuleID > 0)
            {
                btnSummary.Enabled = true;
            }
            else
            {
                btnSummary.Enabled = false;
            }
        }


        public int ControlID
        {
            get { return this.controlid; }
        }
        public Boolean IsReadOnly
        {
            get { return (breadonly); }
        }
        public int CPRuleID
        {
            get { return this.ruleid; }
        }
        public string CPRuleName
        {
            get { return this.ruletitle; }
        }
        private void btnRule_Click(object sender, EventArgs e)
        {
            frmRuleSetSelect frm = new frmRuleSetSelect();
            frm.Initialize(AdminType);
            frm.SelectRule(ruleid);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this.ParentForm);

            // The dialog's RuleID is checked, not its dialog result. If RuleID is zero or less
            // after the dialog closes, the rule, title and flag stay as they were.
            if (frm.RuleID > 0)
            {
                btnSummary.Enabled = true;
                ruleid = frm.RuleID;
                ruletitle = frm.RuleTitle;
                txtName.Text = ruletitle;
                // The flag is cleared before the event is raised, so handlers reading IsReadOnly
                // see false.
                this.breadonly = false;
                UpdateControl();
            }
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to remove this rule from the Rule Set?", "Remove Rule Set?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // The flag is cleared before RemoveControl raises its event, so the handler sees
                // the control as changed.
                this.breadonly = false;
                RemoveControl();
            }
        }
        private void btnSummary_Click(object sender, EventArgs e)
        {
            frmRuleSummary frm = new frmRuleSummary();
            frm.Initialize(this.ruleid);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this.ParentForm);
        }

        public void RemoveControl()
        {
            // The event is raised only when a handler is attached; with none, the call does
            // nothing.
            if (OnRemoveRule != null)
            {
                OnRemoveRule(this, new EventArgs());
            }
        }
        public void UpdateControl()
        {
            if (OnUpdateRule != null)
            {
                OnUpdateRule(this, new EventArgs());
            }
        }
        /// <summary>
        /// ReadOnly raises OnReadOnlyRule but leaves the read-only flag as it is.
        /// </summary>
        public void ReadOnly()
        {
            if (OnReadOnlyRule != null)
            {
                OnReadOnlyRule(this, new EventArgs());
            }
        }
    }
}
