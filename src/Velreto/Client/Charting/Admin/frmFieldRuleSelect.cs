/*
 * Dialog that edits a DocumentFieldRule. Initialize fills both drop-downs from the enum values
 * and, when given a rule, selects its function, count and status. Initialize must run before OK is
 * clicked, because OK casts the selected items to the enums. OK builds a new rule, raises
 * RuleChanged with it and closes; Cancel raises nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Charting.Admin
{
    /// <summary>
    /// Picks the rule a document field shows: which document (first or previous, how many back)
    /// and the lowest document status counted. OK raises RuleChanged with the new rule.
    /// </summary>
    public class frmFieldRuleSelect : Form
    {
        private ComboBox cboFunction;
        private NumericUpDown numCount;
        private ComboBox cboStatus;
        private Button btnOK;
        private Button btnCancel;

        public event EventHandler<DocumentFieldRuleEventArgs> RuleChanged;

        public frmFieldRuleSelect()
        {
            InitializeComponent();
        }

        public void Initialize(DocumentFieldRule rule)
        {
            cboFunction.DataSource = Enum.GetValues(typeof(DocumentFieldFunctionType));
            cboStatus.DataSource = Enum.GetValues(typeof(EMRDocumentStatus));
            if (rule != null)
            {
                cboFunction.SelectedItem = rule.FunctionType;
                // Clamps the count into the spin box range of 0 to 100, so a rule count of 250
                // shows as 100 and -3 shows as 0, rather than the Value setter throwing.
                numCount.Value = Math.Max(numCount.Minimum, Math.Min(numCount.Maximum, rule.Count));
                cboStatus.SelectedItem = rule.Status;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DocumentFieldRule rule = new DocumentFieldRule((DocumentFieldFunctionType)cboFunction.SelectedItem, (int)numCount.Value, (EMRDocumentStatus)cboStatus.SelectedItem);
            if (RuleChanged != null)
            {
                RuleChanged(this, new DocumentFieldRuleEventArgs(rule));
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            Label lblFunction = new Label();
            Label lblCount = new Label();
            Label lblStatus = new Label();
            this.cboFunction = new ComboBox();
            this.numCount = new NumericUpDown();
            this.cboStatus = new ComboBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            lblFunction.Text = "Document:";
            lblFunction.Location = new Point(12, 15);
            lblFunction.AutoSize = true;
            this.cboFunction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFunction.Location = new Point(110, 12);
            this.cboFunction.Width = 160;
            lblCount.Text = "Count:";
            lblCount.Location = new Point(12, 45);
            lblCount.AutoSize = true;
            this.numCount.Location = new Point(110, 42);
            this.numCount.Width = 60;
            this.numCount.Maximum = 100;
            lblStatus.Text = "Minimum status:";
            lblStatus.Location = new Point(12, 75);
            lblStatus.AutoSize = true;
            this.cboStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboStatus.Location = new Point(110, 72);
            this.cboStatus.Width = 160;
            this.btnOK.Text = "OK";
            this.btnOK.Location = new Point(114, 110);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Location = new Point(195, 110);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(284, 145);
            this.Controls.AddRange(new Control[] { lblFunction, this.cboFunction, lblCount, this.numCount, lblStatus, this.cboStatus, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "Field Rule";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
