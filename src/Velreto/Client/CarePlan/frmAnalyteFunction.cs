/*
 * Builds a lab analyte expression string in a small modal dialog. Initialize parses any existing
 * text into the radio buttons and boxes. OK checks the fields, rebuilds the text in one of two
 * forms and returns it through FunctionText. The Exists option disables the detail and value
 * boxes, which are then neither checked nor written.
 */
using System;
using System.Windows.Forms;

namespace Velreto.Client.CarePlan
{
    /// <summary>
    /// Builds a rule's lab analyte expression: "analytefx:GetValue,&lt;analyte&gt;,&lt;detail&gt;,&lt;value&gt;"
    /// compares a result to a value, "analytefx:Exists,&lt;analyte&gt;" asks only that it exists (as
    /// ControlFieldCriteria reads it). OK returns FunctionText.
    /// </summary>
    public class frmAnalyteFunction : Form
    {
        private RadioButton rdoCompare;
        private RadioButton rdoExists;
        private TextBox txtAnalyte;
        private TextBox txtDetail;
        private TextBox txtValue;
        private Button btnOK;
        private Button btnCancel;
        /// <summary>
        /// Keeps the text passed to Initialize until OK replaces it, so Cancel hands the original
        /// text back.
        /// </summary>
        private string mstrFunctionText = "";

        public frmAnalyteFunction()
        {
            rdoCompare = new RadioButton();
            rdoExists = new RadioButton();
            txtAnalyte = new TextBox();
            txtDetail = new TextBox();
            txtValue = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            Label lblAnalyte = new Label();
            Label lblDetail = new Label();
            Label lblValue = new Label();
            rdoCompare.Text = "Compare value";
            rdoCompare.SetBounds(8, 8, 120, 20);
            rdoCompare.Checked = true;
            rdoExists.Text = "Exists";
            rdoExists.SetBounds(140, 8, 100, 20);
            // The detail and value boxes are only meaningful for comparisons, so they are disabled
            // while Exists is checked.
            rdoExists.CheckedChanged += delegate(object sender, EventArgs e) { txtDetail.Enabled = txtValue.Enabled = !rdoExists.Checked; };
            lblAnalyte.Text = "Analyte";
            lblAnalyte.SetBounds(8, 38, 70, 20);
            txtAnalyte.SetBounds(80, 36, 200, 20);
            lblDetail.Text = "Detail";
            lblDetail.SetBounds(8, 64, 70, 20);
            txtDetail.SetBounds(80, 62, 200, 20);
            lblValue.Text = "Value";
            lblValue.SetBounds(8, 90, 70, 20);
            txtValue.SetBounds(80, 88, 200, 20);
            btnOK.Text = "OK";
            btnOK.SetBounds(124, 120, 75, 23);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(205, 120, 75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { rdoCompare, rdoExists, lblAnalyte, txtAnalyte, lblDetail, txtDetail, lblValue, txtValue, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(290, 151);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            Text = "Analyte Function";
        }

        public string FunctionText
        {
            get { return mstrFunctionText; }
        }

        /// <summary>
        /// Removes every "analytefx:" prefix and splits on commas. "analytefx:GetValue,A,B,5" gives
        /// four parts and fills analyte A, detail B and value 5. Any other text with at least two
        /// parts is read as Exists with part 1 as the analyte, including a GetValue that has too
        /// few parts. Null or empty text gives a single part and leaves Compare selected with empty
        /// boxes.
        /// </summary>
        public void Initialize(string FunctionText)
        {
            mstrFunctionText = FunctionText ?? "";
            string[] strSplit = mstrFunctionText.Replace("analytefx:", "").Split(',');
            if (strSplit.Length >= 4 && strSplit[0] == "GetValue")
            {
                txtAnalyte.Text = strSplit[1];
                txtDetail.Text = strSplit[2];
                txtValue.Text = strSplit[3];
            }
            else if (strSplit.Length >= 2)
            {
                rdoExists.Checked = true;
                txtAnalyte.Text = strSplit[1];
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The analyte is always required; detail and value are required only when comparing.
            if (txtAnalyte.Text.Trim().Length == 0 || (rdoCompare.Checked && (txtDetail.Text.Trim().Length == 0 || txtValue.Text.Trim().Length == 0)))
            {
                MessageBox.Show("Please fill in every field.", "Analyte Function", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Each part is trimmed before joining. For example, "Compare", " K ", "result", "5"
            // produces "analytefx:GetValue,K,result,5".
            if (rdoCompare.Checked)
                mstrFunctionText = "analytefx:GetValue," + txtAnalyte.Text.Trim() + "," + txtDetail.Text.Trim() + "," + txtValue.Text.Trim();
            else
                mstrFunctionText = "analytefx:Exists," + txtAnalyte.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
