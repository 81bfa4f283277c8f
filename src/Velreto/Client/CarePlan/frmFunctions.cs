/*
 * Builds a date-difference expression in a small modal dialog. Initialize fills the field list
 * with Today followed by the page's CPField names, then parses any existing text into the number,
 * interval and field. OK rebuilds both the stored text and the display text from the same
 * controls. Clear empties both strings and still returns OK. There is no Cancel button; closing
 * the window returns the original strings.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.CarePlan
{
    /// <summary>
    /// Builds a rule's date expression: a number of minutes/hours/days/months/years from a date
    /// field of the page. FunctionText is "datefx:datediff,&lt;field&gt;,&lt;mi|hh|dd|mm|yy&gt;,&lt;n&gt;"
    /// (as ControlFieldCriteria reads it), FunctionDisplay the text the criteria box shows; Clear
    /// leaves both empty so the date is typed by hand.
    /// </summary>
    public class frmFunctions : Form
    {
        /// <summary>
        /// These arrays run in parallel: the interval combo's selected index picks both the code
        /// and its name, so their order must stay aligned.
        /// </summary>
        private static readonly string[] Intervals = { "mi", "hh", "dd", "mm", "yy" };
        private static readonly string[] IntervalNames = { "Minutes", "Hours", "Days", "Months", "Years" };
        private NumericUpDown numNumber;
        private ComboBox cmbInterval;
        private ComboBox cmbField;
        private Button btnOK;
        private Button btnClear;
        private string mstrFunctionText = "";
        private string mstrFunctionDisplay = "";

        public frmFunctions()
        {
            numNumber = new NumericUpDown();
            cmbInterval = new ComboBox();
            cmbField = new ComboBox();
            btnOK = new Button();
            btnClear = new Button();
            Label lblFrom = new Label();
            numNumber.SetBounds(8, 10, 70, 20);
            numNumber.Maximum = 100000;
            cmbInterval.SetBounds(84, 10, 90, 21);
            cmbInterval.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbInterval.Items.AddRange(IntervalNames);
            // Index 2 makes Days the default interval.
            cmbInterval.SelectedIndex = 2;
            lblFrom.Text = "from";
            lblFrom.SetBounds(180, 12, 36, 20);
            cmbField.SetBounds(218, 10, 180, 21);
            // An editable drop-down, so a field name that is not in the list can still be typed.
            cmbField.DropDownStyle = ComboBoxStyle.DropDown;
            btnOK.Text = "OK";
            btnOK.SetBounds(242, 44, 75, 23);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnClear.Text = "Clear";
            btnClear.SetBounds(323, 44, 75, 23);
            btnClear.Click += new EventHandler(btnClear_Click);
            Controls.AddRange(new Control[] { numNumber, cmbInterval, lblFrom, cmbField, btnOK, btnClear });
            AcceptButton = btnOK;
            ClientSize = new System.Drawing.Size(406, 75);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            Text = "Date Function";
        }

        public string FunctionText
        {
            get { return mstrFunctionText; }
        }

        public string FunctionDisplay
        {
            get { return mstrFunctionDisplay; }
        }

        public void Initialize(string FunctionText, DataSet dsPage)
        {
            mstrFunctionText = FunctionText ?? "";
            cmbField.Items.Add("Today");
            if (dsPage != null && dsPage.Tables.Contains("CPField"))
                foreach (DataRow dr in dsPage.Tables["CPField"].Select("FieldName <> ''", "FieldName"))
                    cmbField.Items.Add(dr["FieldName"].ToString());
            string[] strParams = mstrFunctionText.Replace("datefx:", "").Split(',');
            // Only exactly four parts starting with datediff are parsed.
            // "datefx:datediff,AdmitDate,dd,30" selects AdmitDate, Days and 30, and displays "date
            // difference: 30 Days from AdmitDate". Any other text selects Today and leaves the
            // display text empty.
            if (strParams.Length == 4 && strParams[0] == "datediff")
            {
                cmbField.Text = strParams[1];
                int intInterval = Array.IndexOf(Intervals, strParams[2]);
                if (intInterval >= 0)
                    cmbInterval.SelectedIndex = intInterval;
                decimal decNumber;
                // Negative numbers are raised to 0, and text that does not parse leaves the number
                // at its default.
                if (decimal.TryParse(strParams[3], out decNumber))
                    numNumber.Value = Math.Max(0, decNumber);
                // Math.Max keeps the name lookup in range when the interval code is not one of the
                // known codes.
                mstrFunctionDisplay = "date difference: " + strParams[3] + " " + IntervalNames[Math.Max(0, intInterval)] + " from " + strParams[1];
            }
            else
                cmbField.Text = "Today";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cmbField.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please select a date to count from.", "Date Function", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Format "0" writes the number with no decimals.
            mstrFunctionText = "datefx:datediff," + cmbField.Text.Trim() + "," + Intervals[cmbInterval.SelectedIndex] + "," + numNumber.Value.ToString("0");
            mstrFunctionDisplay = "date difference: " + numNumber.Value.ToString("0") + " " + IntervalNames[cmbInterval.SelectedIndex] + " from " + cmbField.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Empty strings tell the caller to drop the function so the date can be typed
            // directly.
            mstrFunctionText = "";
            mstrFunctionDisplay = "";
            DialogResult = DialogResult.OK;
        }
    }
}
