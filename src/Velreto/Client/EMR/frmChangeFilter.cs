/*
 * Runs a modal chart-filter dialog in which the caller calls Initialize with the current filter,
 * the user edits it, and the caller reads the public fields back after the form closes. The four
 * filter choices (None, Permanent Record, Last N units, date range) act as one exclusive group:
 * each CheckedChanged handler unchecks the others and enables only the inputs its choice uses.
 * Save runs IsValid, then writes the chosen filter and the four status flags into the fields.
 * Saved, Cleared or neither tells the caller whether Save, Clear or Cancel closed the form.
 */
using System;
using System.Windows.Forms;

namespace Velreto.Client.EMR
{
    public partial class frmChangeFilter : Form
    {
        /// <summary>
        /// Set to true only by a successful Save; Cancel and Clear leave it false, so the caller
        /// should ignore the other fields when it is false.
        /// </summary>
        public bool Saved = false;
        public int FilterType = 0; // -1 = none, 1 = last or date range, 2 = perm record
        public int FilterCount = 0;
        public int FilterUnit = 0; // 0 = documents, 1 = days, 2 = months, 99 = date range
        /// <summary>
        /// The four Show fields hold 1 when the matching status box was checked at Save and 0
        /// otherwise.
        /// </summary>
        public int ShowInprogress = 0;
        public int ShowComplete = 0;
        public int ShowApproved = 0;
        public int ShowDeleted = 0;
        /// <summary>
        /// Set by the Clear button; it closes the form without running IsValid or changing the
        /// filter fields.
        /// </summary>
        public bool Cleared = false;
        /// <summary>
        /// Placeholder date parsed with the current culture; Save puts both dates back to it unless
        /// the date-range option is chosen.
        /// </summary>
        public DateTime BeginDate = DateTime.Parse("1/1/2000");
        public DateTime EndDate = DateTime.Parse("1/1/2000");

        public frmChangeFilter()
        {
            InitializeComponent();
            this.CenterToScreen();
        }

        /// <summary>
        /// Resets every result field to 0 and both flags to false. The passed-in values set only
        /// the controls, while the dates are the exception and are copied straight into the fields.
        /// The result fields are filled again only by Save.
        /// </summary>
        public void Initialize(int FilterType, int FilterCount, int FilterUnit, int ShowInprogress, int ShowComplete, int ShowApproved, int ShowDeleted, DateTime BeginDate, DateTime EndDate)
        {
            this.Saved = false;
            this.Cleared = false;

            this.FilterType = 0;
            this.FilterCount = 0;
            this.FilterUnit = 0;
            this.ShowApproved = 0;
            this.ShowComplete = 0;
            this.ShowInprogress = 0;
            this.ShowDeleted = 0;
            this.BeginDate = BeginDate;
            this.EndDate = EndDate;
            // Item order must match the saved FilterUnit codes: index 0 = Documents, 1 = Days, 2 =
            // Months.
            cmbUnit.Items.Clear();
            cmbUnit.Items.Add("Documents");
            cmbUnit.Items.Add("Days");
            cmbUnit.Items.Add("Months");
            cmbUnit.SelectedIndex = 0;
            txtCount.Text = "";
            dtpcBeginDate.Text = "";
            dtpcEndDate.Text = "";

            if (FilterType == 1)
            {
                if (FilterUnit == 99)
                {
                    // Checking the box fires chkDate_CheckedChanged, which blanks both pickers.
                    // The dates must be written after this line or they would be wiped.
                    chkDate.Checked = true;
                    this.dtpcBeginDate.Text = BeginDate.ToString("MM/dd/yyyy");
                    this.dtpcEndDate.Text = EndDate.ToString("MM/dd/yyyy");
                }
                else
                {
                    // Checking fires chkLast_CheckedChanged, which empties txtCount and resets the
                    // unit to index 0. The saved count and unit are restored only after that, e.g.
                    // count 6 with unit 2 shows "6" and "Months".
                    this.chkLast.Checked = true;
                    this.txtCount.Text = FilterCount.ToString();
                    // Reached only for units other than 99, so a saved unit of 0 to 2 selects the
                    // matching list item.
                    this.cmbUnit.SelectedIndex = FilterUnit;
                }
            }
            else if (FilterType == 2)
            {
                this.chkPermRecord.Checked = true;
            }
            else
            {
                // Any FilterType other than 1 or 2, including 0 and -1, shows as None.
                this.chkNone.Checked = true;
            }

            if (ShowInprogress == 1)
            {
                this.chkShowInprogress.Checked = true;
            }
            else
            {
                this.chkShowInprogress.Checked = false;
            }

            if (ShowComplete == 1)
            {
                this.chkShowComplete.Checked = true;
            }
            else
            {
                this.chkShowComplete.Checked = false;
            }

            if (ShowApproved == 1)
            {
                this.chkShowApproved.Checked = true;
            }
            else
            {
                this.chkShowApproved.Checked = false;
            }

            if (ShowDeleted == 1)
            {
                this.chkShowDeleted.Checked = true;
            }
            else
            {
                this.chkShowDeleted.Checked = false;
            }
        }

        /// <summary>
        /// Acts only when the box becomes checked. Unchecking the other boxes fires their handlers
        /// too, but those also return at once on an uncheck, so the handlers do not call each other
        /// in a loop.
        /// </summary>
        private void chkNone_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkNone.Checked == true)
            {
                this.chkDate.Checked = false;
                this.chkLast.Checked = false;
                this.chkPermRecord.Checked = false;
                this.txtCount.Text = "";
                this.cmbUnit.SelectedIndex = 0;
                this.txtCount.Enabled = false;
                this.cmbUnit.Enabled = false;
                this.dtpcBeginDate.Text = "";
                this.dtpcBeginDate.SetReadOnly(true);
                this.dtpcEndDate.Text = "";
                this.dtpcEndDate.SetReadOnly(true);
            }
        }

        private void chkPermRecord_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkPermRecord.Checked == true)
            {
                this.chkLast.Checked = false;
                this.chkNone.Checked = false;
                this.txtCount.Text = "";
                this.cmbUnit.SelectedIndex = 0;
                this.txtCount.Enabled = false;
                this.cmbUnit.Enabled = false;
                this.chkDate.Checked = false;
                this.dtpcBeginDate.Text = "";
                this.dtpcBeginDate.SetReadOnly(true);
                this.dtpcEndDate.Text = "";
                this.dtpcEndDate.SetReadOnly(true);
            }
        }

        /// <summary>
        /// The only handler that enables the count box and the unit list. Each other choice
        /// disables them and empties the count.
        /// </summary>
        private void chkLast_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkLast.Checked == true)
            {
                this.chkNone.Checked = false;
                this.chkPermRecord.Checked = false;
                this.txtCount.Text = "";
                this.cmbUnit.SelectedIndex = 0;
                this.txtCount.Enabled = true;
                this.cmbUnit.Enabled = true;
                this.chkDate.Checked = false;
                this.dtpcBeginDate.Text = "";
                this.dtpcBeginDate.SetReadOnly(true);
                this.dtpcEndDate.Text = "";
                this.dtpcEndDate.SetReadOnly(true);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows one message box and returns false at the first failing group. A count check and a
        /// date check are never both reported.
        /// </summary>
        private bool IsValid()
        {
            if (this.chkPermRecord.Checked == false && this.chkLast.Checked == false && this.chkNone.Checked == false && this.chkDate.Checked == false)
            {
                MessageBox.Show("You must select a filter type.");
                return false;
            }

            if (this.chkLast.Checked == true)
            {
                if (this.txtCount.Text.Length > 0)
                {
                    try
                    {
                        // The value is discarded; this only checks that the text converts. "12"
                        // and "-3" pass, while "abc" and "1.5" throw and are rejected.
                        Convert.ToInt32(this.txtCount.Text);
                    }
                    catch
                    {
                        MessageBox.Show("Invalid Filter Length");
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("Filter length required");
                    return false;
                }
            }

            // Date errors are gathered into one message so that a missing begin date and an
            // invalid end date show together.
            if (this.chkDate.Checked == true)
            {
                string strError = "";
                if (this.dtpcBeginDate.Text.Length > 0)
                {
                    if (!this.dtpcBeginDate.CheckValidDate())
                    {
                        strError = strError + "Invalid Begin Date" + "\r\n";
                    }
                }
                else
                {
                    strError = strError + "Begin Date required" + "\r\n";
                }

                if (this.dtpcEndDate.Text.Length > 0)
                {
                    if (!this.dtpcEndDate.CheckValidDate())
                    {
                        strError = strError + "Invalid End Date" + "\r\n";
                    }
                }
                else
                {
                    strError = strError + "End Date required" + "\r\n";
                }

                // Compares the dates only when both are present and valid. Otherwise
                // DateTime.Parse could throw on the text.
                if (strError.Length == 0)
                {
                    // Only a begin date later than the end date is rejected. Equal dates, a
                    // one-day range, pass.
                    if (DateTime.Parse(this.dtpcBeginDate.Text) > DateTime.Parse(this.dtpcEndDate.Text))
                    {
                        strError = strError + "Begin Date must be before End Date" + "\r\n";
                    }
                }

                if (strError.Length > 0)
                {
                    MessageBox.Show(strError);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The form closes only after a valid Save; a failed check leaves it open with the user's
        /// input in place.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (IsValid())
            {
                // Resets the dates first so that any choice other than the date range returns the
                // placeholder dates rather than the ones passed to Initialize.
                BeginDate = DateTime.Parse("1/1/2000");
                EndDate = DateTime.Parse("1/1/2000");

                if (this.chkNone.Checked == true)
                {
                    this.FilterType = -1;
                    this.FilterUnit = 0;
                    this.FilterCount = 0;
                    this.Saved = true;
                }
                else if (this.chkPermRecord.Checked == true)
                {
                    this.FilterType = 2;
                    this.FilterUnit = 0;
                    this.FilterCount = 0;
                    this.Saved = true;
                }
                else if (this.chkLast.Checked == true)
                {
                    this.FilterType = 1;
                    this.FilterUnit = this.cmbUnit.SelectedIndex;
                    // Safe to convert without a try block here, because IsValid already checked
                    // this text when chkLast is checked.
                    this.FilterCount = Convert.ToInt32(this.txtCount.Text);
                    this.Saved = true;
                }
                else if (this.chkDate.Checked == true)
                {
                    // A date range shares FilterType 1 with "Last" and is told apart only by
                    // FilterUnit 99. FilterCount is left at 0, as set by Initialize.
                    this.FilterType = 1;
                    this.FilterUnit = 99; // if date used filterunit = 99 
                    this.BeginDate = DateTime.Parse(this.dtpcBeginDate.Text);
                    this.EndDate = DateTime.Parse(this.dtpcEndDate.Text);
                    this.Saved = true;
                }

                // Each status box becomes 1 or 0 whichever filter type was chosen, so these are
                // written on every valid Save.
                if (this.chkShowInprogress.Checked == true)
                {
                    this.ShowInprogress = 1;
                }
                else
                {
                    this.ShowInprogress = 0;
                }

                if (this.chkShowComplete.Checked == true)
                {
                    this.ShowComplete = 1;
                }
                else
                {
                    this.ShowComplete = 0;
                }

                if (this.chkShowApproved.Checked == true)
                {
                    this.ShowApproved = 1;
                }
                else
                {
                    this.ShowApproved = 0;
                }

                if (this.chkShowDeleted.Checked == true)
                {
                    this.ShowDeleted = 1;
                }
                else
                {
                    this.ShowDeleted = 0;
                }

                this.Close();
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            this.Cleared = true;
            this.Close();
        }

        private void frmChangeFilter_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The only handler that makes the date pickers editable. The others blank them and set
        /// them read-only.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkDate.Checked == true)
            {
                this.chkNone.Checked = false;
                this.chkLast.Checked = false;
                this.chkPermRecord.Checked = false;
                this.txtCount.Text = "";
                this.cmbUnit.SelectedIndex = 0;
                this.txtCount.Enabled = false;
                this.cmbUnit.Enabled = false;
                this.dtpcBeginDate.Text = "";
                this.dtpcBeginDate.SetReadOnly(false);
                this.dtpcEndDate.Text = "";
                this.dtpcEndDate.SetReadOnly(false);
                // Moves focus to the begin date so the user can type the range right after ticking
                // Between.
                this.dtpcBeginDate.Focus();
            }
        }
    }
}
