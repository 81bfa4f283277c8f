/*
 * Edits a recurring task schedule: an embedded pattern editor supplies the frequency, and this
 * control adds the begin date, an hourly begin time and one of three end options.
 * Initialize(string) fills the controls from a stored recurrence string, and the parameterless
 * Initialize resets them. Save runs IsValid, which fetches the pattern into PatternSave and shows
 * every problem in one message box, then writes the begin time and end choice onto that object.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders
{
    public partial class pnlSchedulingMedCustomRecur : UserControl
    {
        /// <summary>
        /// Assigned in IsValid from the pattern editor, so it is replaced on each Save and can be
        /// null when validation fails; read it only after Save returns true.
        /// </summary>
        public TaskRecurrence PatternSave;

        public pnlSchedulingMedCustomRecur()
        {
            InitializeComponent();

            // The third argument is the value read back through SelectedValueInt: 0 means no end,
            // 1 a count of occurrences, 2 an end date.
            lstEndOptions.AddListItem("No end date", 0, 0);
            lstEndOptions.AddListItem("End after             occurrences", 1, 1);
            lstEndOptions.AddListItem("End by", 2, 2);
        }

        public void Initialize(string Recurrence)
        {
            // Runs first so the hourly time list exists before the stored start time is selected
            // from it.
            this.Initialize();

            Cursor.Current = Cursors.WaitCursor;

            TaskRecurrence pattern = new TaskRecurrence();
            pattern.LoadRecurrence(Recurrence);

            this.ucRecurrenceFrequencyPattern1.Initialize(Recurrence);
            this.dtpcBeginDate.Text = pattern.PatternStartDate.ToString("MM/dd/yyyy");
            // Selects an item only when the formatted text equals one of the hourly entries, such
            // as "9:00 AM".
            this.cmbTime.SelectedItem = pattern.StartTime.ToString("h:mm tt");

            // A positive count wins over the NoEndDate flag; the stored end date is shown only
            // when neither applies.
            if (pattern.Occurrences > 0)
            {
                this.lstEndOptions.SetChecked(1, true);
                this.numOccurences.Value = pattern.Occurrences;
            }

            else if (pattern.NoEndDate)
            {
                this.lstEndOptions.SetChecked(0, true);
            }

            else
            {
                this.lstEndOptions.SetChecked(2, true);
                this.dtpcEndDate.Text = pattern.PatternEndDate.ToString("MM/dd/yyyy");
            }

            Cursor.Current = Cursors.Default;
        }

        public void Initialize() // overload to initialize an empty instance of this control
        {
            Cursor.Current = Cursors.WaitCursor;

            this.ucRecurrenceFrequencyPattern1.Initialize(String.Empty);
            this.dtpcBeginDate.Text = "";
            this.cmbTime.Items.Clear();

            // Steps one hour at a time through a single fixed day, giving 24 entries from "12:00
            // AM" to "11:00 PM".
            for (DateTime dt = DateTime.Parse("1/1/2007 12:00AM"); dt.CompareTo(DateTime.Parse("1/2/2007 12:00AM")) < 0; dt = dt.AddHours(1))
            {
                this.cmbTime.Items.Add(dt.ToString("h:mm tt"));
            }

            this.lstEndOptions.SetChecked(0, true);
            this.numOccurences.Value = 1;
            this.dtpcEndDate.Text = "";

            Cursor.Current = Cursors.Default;
        }

        public bool Save()
        {
            if (IsValid())
            {
                // Joins the date text and the chosen time into one value; IsValid has already
                // confirmed both are present.
                DateTime beginTime = DateTime.Parse(dtpcBeginDate.Text + " " + cmbTime.SelectedItem.ToString());

                if (PatternSave.PatternEndDate <= beginTime)
                {
                    PatternSave.PatternEndDate = beginTime.AddMinutes(59);
                }

                PatternSave.PatternStartDate = beginTime;
                // The end becomes the begin plus 59 minutes, so a 5:00 PM begin gives 5:59 PM,
                // unless the end-by branch below replaces it.
                PatternSave.PatternEndDate = beginTime.AddMinutes(59);
                PatternSave.StartTime = beginTime;

                if (this.lstEndOptions.SelectedValueInt == 0)
                {
                    PatternSave.NoEndDate = true;
                    PatternSave.Occurrences = 0;
                }

                else if (this.lstEndOptions.SelectedValueInt == 1)
                {
                    PatternSave.Occurrences = Convert.ToInt32(numOccurences.Value);
                    PatternSave.NoEndDate = true;
                }

                else
                {
                    // The end-by date reuses the begin time of day.
                    PatternSave.PatternEndDate = DateTime.Parse(dtpcEndDate.Text + " " + cmbTime.SelectedItem.ToString());
                    PatternSave.NoEndDate = false;
                    PatternSave.Occurrences = 0;
                }

                return true;
            }

            else
            {
                return false;
            }
        }

        private bool IsValid()
        {
            StringBuilder message = new StringBuilder();

            try
            {
                // An exception from the pattern editor becomes a line in the message, so the date
                // and time checks still run.
                this.PatternSave = ucRecurrenceFrequencyPattern1.GetRecurrence();
            }
            catch (Exception ex)
            {
                message.AppendLine(ex.Message);
            }

            if (dtpcBeginDate.Text.Length > 0)
            {
                if (!dtpcBeginDate.CheckValidDate())
                {
                    message.AppendLine("The Begin Date is invalid.");
                }
            }

            else
            {
                message.AppendLine("The Begin Date is required.");
            }

            if (this.cmbTime.SelectedIndex < 0)
            {
                message.AppendLine("The Begin Time is required.");
            }

            // The end date is checked only when the end-by option is chosen.
            if (this.lstEndOptions.SelectedValueInt == 2)
            {
                if (dtpcEndDate.Text.Length > 0)
                {
                    if (!dtpcEndDate.CheckValidDate())
                    {
                        message.AppendLine("The End Date is invalid.");
                    }
                }

                else
                {
                    message.AppendLine("The End Date is required.");
                }
            }

            // A null pattern with no lines gathered was already explained by the pattern editor.
            if (this.PatternSave == null && message.Length == 0)
            {
                return false;
            }

            if (message.Length > 0)
            {
                MessageBox.Show(message.ToString());
                return false;
            }

            return true;
        }

        private void numOccurences_Enter(object sender, EventArgs e)
        {
            // Entering the count box selects the matching end option, so Save uses the value typed
            // there.
            this.lstEndOptions.SetChecked(1, true);
        }

        private void dtpcEndDate_Enter(object sender, EventArgs e)
        {
            this.lstEndOptions.SetChecked(2, true);
        }
    }
}
