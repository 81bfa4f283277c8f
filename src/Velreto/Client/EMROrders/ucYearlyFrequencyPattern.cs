/*
 * Edits a yearly task recurrence held in the inherited recurrence field. It offers two radio-style
 * options: a fixed month and day, or an ordinal weekday within a month. SetUI loads the recurrence
 * into the controls and turns any non-yearly type into a January 1 default. GetRecurrence runs
 * IsValid first, which shows a message box and returns false on bad input, then writes the control
 * values back and returns that same recurrence object, or null when the input is invalid. The
 * Enter handlers wired in InitializeComponent check the matching option whenever one of its input
 * controls gains focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders
{
    /// <summary>
    /// The inherited recurrence object is changed in place: SetUI may overwrite it with the
    /// default, and IsValid stores DayOfMonth on the fixed-date path before GetRecurrence sets the
    /// remaining fields.
    /// </summary>
    internal class ucYearlyFrequencyPattern : ucRecurrencePatternBase
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cboMonthOfYear;
        private System.Windows.Forms.ComboBox cboDayOfWeek;
        private System.Windows.Forms.ComboBox cboWeek;
        private System.Windows.Forms.ComboBox cboMonth;
        private System.Windows.Forms.TextBox txtDayOfMonth;
        private Velreto.Client.WpfCommon.WrapVelretoTouchList lstYearlyOptions;

        public ucYearlyFrequencyPattern()
        {
            InitializeComponent();
            lstYearlyOptions.AddListItem("Every",0,0);
            // Item 0 is the fixed-date choice and item 1 the weekday-of-month choice. IsValid and
            // GetRecurrence branch on these values.
            lstYearlyOptions.AddListItem("The                                        of", 1,1);
        }

        /// <summary>
        /// The default is written into the shared recurrence itself, not only into the controls, so
        /// the caller's object changes even if nothing is edited afterwards.
        /// </summary>
        protected override void SetUI()
        {
            // Any non-yearly recurrence is replaced by January 1st, every year.
            if (recurrence.RecurrenceType != Velreto.Client.EMR.RecurrenceType.YearlyRelativeDay && recurrence.RecurrenceType != Velreto.Client.EMR.RecurrenceType.YearlyRelativeInstance)
            {
                recurrence.RecurrenceType = Velreto.Client.EMR.RecurrenceType.YearlyRelativeDay;
                recurrence.MonthOfYear = 1;
                recurrence.DayOfMonth = 1;
                recurrence.Interval = 1;
            }

            if (recurrence.RecurrenceType == Velreto.Client.EMR.RecurrenceType.YearlyRelativeDay) 
            {
                this.lstYearlyOptions.SetChecked(0, true);
                // MonthOfYear 1 to 12 maps to index 0 to 11, and values below 1 fall back to
                // January.
                this.cboMonth.SelectedIndex = recurrence.MonthOfYear >= 1 ? recurrence.MonthOfYear - 1 : 0;
                // Any stored day is shown as-is, even one out of range for the month; IsValid
                // checks the range again before it is saved.
                this.txtDayOfMonth.Text = recurrence.DayOfMonth.ToString();
            }
            else
            {
                this.lstYearlyOptions.SetChecked(1, true);
                // Instance 1 to 5 maps to First through Last. Instance 0 gives -1, which leaves no
                // week selected.
                this.cboWeek.SelectedIndex = recurrence.Instance - 1;
                this.cboMonthOfYear.SelectedIndex = recurrence.MonthOfYear >= 1 ? recurrence.MonthOfYear - 1 : 0;
                cboDayOfWeek.SelectedIndex = 0;
                // A mask of 0 also matches at i = 0, because 1 & 0 equals 0, so an empty mask
                // selects Sunday.
                for (int i = 0; i < cboDayOfWeek.Items.Count; i++)
                {
                    // Picks the day whose single bit covers the whole mask; for example, mask 8 =
                    // 2^3 selects Wednesday. A mask naming several days matches none and leaves
                    // Sunday.
                    if ((Convert.ToInt32(Math.Pow(2, i)) & recurrence.DayOfWeekMask) == recurrence.DayOfWeekMask)
                    {
                        cboDayOfWeek.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Each failed check throws with the text the user should see, and the catch below turns it
        /// into a message box. Any selected value other than 0 is treated as the weekday-of-month
        /// option.
        /// </summary>
        public override bool IsValid()
        {
            try
            {
                // An index of -1 means neither option is chosen.
                if (this.lstYearlyOptions.SelectedIndex < 0){throw new Exception("You must select either every day or week of the year.");}

                if (this.lstYearlyOptions.SelectedValueInt == 0)
                {
                    if (this.cboMonth.SelectedItem == null) { throw new Exception("You must select a month."); }
                    if (string.IsNullOrEmpty(this.txtDayOfMonth.Text)) { throw new Exception("You must enter a day of the month."); }
                    int dayOfMonth;
                    try
                    {
                        // Only numeric text is enforced here. Range is checked below.
                        dayOfMonth = Convert.ToInt32(this.txtDayOfMonth.Text);
                    }
                    catch
                    {
                        // Both non-numeric text and numbers too large for Int32 reach this
                        // message.
                        throw new Exception("Day of month must be a numeric value.");
                    }
                    // A leap year is used so that February 29 is accepted.
                    if (dayOfMonth < 1 || dayOfMonth > DateTime.DaysInMonth(2000, this.cboMonth.SelectedIndex + 1)) { throw new Exception("Day of month is not valid for the selected month."); }
                    // For April, index 3, the limit is 30, so 31 was rejected above and 30 is
                    // stored.
                    recurrence.DayOfMonth = dayOfMonth;
                }
                else
                {
                    // Collects every missing field so one message lists them all.
                    StringBuilder e = new StringBuilder();
                    if (this.cboWeek.SelectedItem == null) { e.AppendLine("You must select a week.");}
                    if (this.cboDayOfWeek.SelectedItem == null) { e.AppendLine("You must select a day of the week.");}
                    if (this.cboMonthOfYear.SelectedItem == null) { e.AppendLine("You must select a month.");}
                    if (e.Length > 0) { throw new Exception(e.ToString());}
                }

                return true;
            }
            catch (Exception e)
            {
                // Failures reach the caller only as false, after the user has seen the message.
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Callers only need to test for null, because IsValid has already told the user what is
        /// wrong.
        /// </summary>
        public override TaskRecurrence GetRecurrence()
        {
            if (this.IsValid())
            {
                // Yearly patterns always repeat every single year.
                recurrence.Interval = 1;
                if (this.lstYearlyOptions.SelectedValueInt == 0) 
                {
                    recurrence.RecurrenceType = Velreto.Client.EMR.RecurrenceType.YearlyRelativeDay;
                    recurrence.MonthOfYear = this.cboMonth.SelectedIndex + 1;
                    // The text was parsed and range-checked by IsValid just above, so this
                    // conversion repeats a value already known to be good.
                    recurrence.DayOfMonth = Convert.ToInt32(this.txtDayOfMonth.Text);
                }
                else  
                {
                    recurrence.RecurrenceType = Velreto.Client.EMR.RecurrenceType.YearlyRelativeInstance;
                    recurrence.MonthOfYear = this.cboMonthOfYear.SelectedIndex + 1;
                    // Choosing Last, index 4, stores Instance 5, which SetUI maps back to index 4.
                    recurrence.Instance = this.cboWeek.SelectedIndex + 1;
                    // Reverse of the mask read in SetUI: Sunday gives 1 and Saturday gives 64.
                    recurrence.DayOfWeekMask = Convert.ToInt32(Math.Pow(Convert.ToDouble(2), Convert.ToDouble(this.cboDayOfWeek.SelectedIndex)));
                }
                return recurrence;
            }
            else { return null; }
        }

        /// <summary>
        /// Also wired to txtDayOfMonth. Focusing any first-row control selects option 0.
        /// </summary>
        private void cboMonth_Enter(object sender, EventArgs e)
        {
            // The boxed 0 selects the object overload of SetChecked, not the int call used in
            // SetUI.
            lstYearlyOptions.SetChecked((object)0, true);
        }

        /// <summary>
        /// Shared by the three second-row combos.
        /// </summary>
        private void cboWeek_Enter(object sender, EventArgs e)
        {
            lstYearlyOptions.SetChecked((object)1, true);
        }

        /// <summary>
        /// Only the components container is disposed here. The child controls added in
        /// InitializeComponent are left to base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of items in each combo fixes the index mappings used by SetUI and
        /// GetRecurrence, for months, weeks and day bits alike. Reordering any list would change
        /// the values that get stored.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucYearlyFrequencyPattern));
            this.txtDayOfMonth = new System.Windows.Forms.TextBox();
            this.cboMonth = new System.Windows.Forms.ComboBox();
            this.cboMonthOfYear = new System.Windows.Forms.ComboBox();
            this.cboDayOfWeek = new System.Windows.Forms.ComboBox();
            this.cboWeek = new System.Windows.Forms.ComboBox();
            this.lstYearlyOptions = new Velreto.Client.WpfCommon.WrapVelretoTouchList();
            this.SuspendLayout();
            // 
            // txtDayOfMonth
            // 
            this.txtDayOfMonth.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDayOfMonth.Location = new System.Drawing.Point(160, 4);
            this.txtDayOfMonth.Name = "txtDayOfMonth";
            this.txtDayOfMonth.Size = new System.Drawing.Size(30, 21);
            this.txtDayOfMonth.TabIndex = 11;
            this.txtDayOfMonth.Enter += new System.EventHandler(this.cboMonth_Enter);
            // 
            // cboMonth
            // 
            this.cboMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMonth.FormattingEnabled = true;
            this.cboMonth.Items.AddRange(new object[] {
            "January",
            "February",
            "March",
            "April",
            "May",
            "June",
            "July",
            "August",
            "September",
            "October",
            "November",
            "December"});
            this.cboMonth.Location = new System.Drawing.Point(69, 4);
            this.cboMonth.Name = "cboMonth";
            this.cboMonth.Size = new System.Drawing.Size(85, 21);
            this.cboMonth.TabIndex = 9;
            this.cboMonth.Enter += new System.EventHandler(this.cboMonth_Enter);
            // 
            // cboMonthOfYear
            // 
            this.cboMonthOfYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMonthOfYear.FormattingEnabled = true;
            this.cboMonthOfYear.Items.AddRange(new object[] {
            "January",
            "February",
            "March",
            "April",
            "May",
            "June",
            "July",
            "August",
            "September",
            "October",
            "November",
            "December"});
            this.cboMonthOfYear.Location = new System.Drawing.Point(242, 33);
            this.cboMonthOfYear.Name = "cboMonthOfYear";
            this.cboMonthOfYear.Size = new System.Drawing.Size(85, 21);
            this.cboMonthOfYear.TabIndex = 9;
            this.cboMonthOfYear.Enter += new System.EventHandler(this.cboWeek_Enter);
            // 
            // cboDayOfWeek
            // 
            this.cboDayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDayOfWeek.FormattingEnabled = true;
            this.cboDayOfWeek.Items.AddRange(new object[] {
            "Sunday",
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday"});
            this.cboDayOfWeek.Location = new System.Drawing.Point(130, 33);
            this.cboDayOfWeek.Name = "cboDayOfWeek";
            this.cboDayOfWeek.Size = new System.Drawing.Size(85, 21);
            this.cboDayOfWeek.TabIndex = 8;
            this.cboDayOfWeek.Enter += new System.EventHandler(this.cboWeek_Enter);
            // 
            // cboWeek
            // 
            this.cboWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWeek.FormattingEnabled = true;
            this.cboWeek.Items.AddRange(new object[] {
            "First",
            "Second",
            "Third",
            "Fourth",
            "Last"});
            this.cboWeek.Location = new System.Drawing.Point(59, 33);
            this.cboWeek.Name = "cboWeek";
            this.cboWeek.Size = new System.Drawing.Size(65, 21);
            this.cboWeek.TabIndex = 7;
            this.cboWeek.Enter += new System.EventHandler(this.cboWeek_Enter);
            // 
            // lstYearlyOptions
            // 
            this.lstYearlyOptions.DataSource = null;
            this.lstYearlyOptions.DisplayDetailMember = "";
            this.lstYearlyOptions.DisplayMember = "";
            this.lstYearlyOptions.Items = ((System.Collections.Generic.List<object>)(resources.GetObject("lstYearlyOptions.Items")));
            this.lstYearlyOptions.KeyMember = "";
            this.lstYearlyOptions.ListStyle = Velreto.Client.WpfCommon.VelretoCheckedListStyle.Radio;
            this.lstYearlyOptions.Location = new System.Drawing.Point(0, 0);
            this.lstYearlyOptions.Name = "lstYearlyOptions";
            this.lstYearlyOptions.SelectedIndex = -1;
            this.lstYearlyOptions.SelectedValue = null;
            this.lstYearlyOptions.Size = new System.Drawing.Size(355, 68);
            this.lstYearlyOptions.TabIndex = 12;
            this.lstYearlyOptions.TagMember = "";
            this.lstYearlyOptions.ValueMember = "";
            // 
            // ucYearlyFrequencyPattern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtDayOfMonth);
            this.Controls.Add(this.cboMonth);
            this.Controls.Add(this.cboMonthOfYear);
            this.Controls.Add(this.cboDayOfWeek);
            this.Controls.Add(this.cboWeek);
            this.Controls.Add(this.lstYearlyOptions);
            this.DoubleBuffered = true;
            this.Name = "ucYearlyFrequencyPattern";
            this.Size = new System.Drawing.Size(493, 219);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
