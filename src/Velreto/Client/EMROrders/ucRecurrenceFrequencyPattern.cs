/*
 * Hosts a radio list of four frequencies beside a panel holding one editor per frequency, and
 * shows only the editor for the chosen one. Initialize builds the editors once, parses the given
 * XML into a fresh TaskRecurrence, checks the matching list entry and shows its editor. Later list
 * changes swap editors over the same recurrence object. GetRecurrence returns what the visible
 * editor produces, so Initialize must run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders {
    public class ucRecurrenceFrequencyPattern : UserControl {
        /// <summary>
        /// Every editor's Initialize receives this same object, and it is replaced on each
        /// Initialize call.
        /// </summary>
        private Velreto.Client.EMR.TaskRecurrence recurrence;
        private ucRecurrencePatternBase currentControl;
        private ucDailyFrequencyPattern ucDaily;
        private ucMonthlyFrequencyPattern ucMonthly;
        private ucWeeklyFrequencyPattern ucWeekly;
        private ucYearlyFrequencyPattern ucYearly;
        /// <summary>
        /// False while Initialize runs, so selection changes made during setup do not reach
        /// ShowFrequencyControl before the editors and recurrence are ready.
        /// </summary>
        private bool IsInitialized;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlFrequencyType;
        private Velreto.Client.WpfCommon.WrapVelretoTouchList lstFrequency;

        public ucRecurrenceFrequencyPattern() {
            InitializeComponent();

            // Each item's value is the number ShowFrequencyControl switches on: 0 daily, 1 weekly,
            // 2 monthly, 3 yearly.
            lstFrequency.AddListItem("Daily", 0, 0);
            lstFrequency.AddListItem("Weekly", 1, 1);
            lstFrequency.AddListItem("Monthly", 2, 2);
            lstFrequency.AddListItem("Yearly", 3, 3);
        }

        public void Initialize(string xml) {
            IsInitialized = false;

            // Editors are created and added to the panel only on the first call, so repeated
            // Initialize calls reuse them instead of stacking duplicates.
            if (ucDaily == null) {
                ucDaily = new ucDailyFrequencyPattern();
                pnlFrequencyType.Controls.Add(ucDaily);
            }
            if (ucMonthly == null) {
                ucMonthly = new ucMonthlyFrequencyPattern();
                pnlFrequencyType.Controls.Add(ucMonthly);
            }
            if (ucWeekly == null) {
                ucWeekly = new ucWeeklyFrequencyPattern();
                pnlFrequencyType.Controls.Add(ucWeekly);
            }
            if (ucYearly == null) {
                ucYearly = new ucYearlyFrequencyPattern();
                pnlFrequencyType.Controls.Add(ucYearly);
            }

            ucDaily.Dock = ucMonthly.Dock = ucWeekly.Dock = ucYearly.Dock = DockStyle.Fill;
            ucDaily.Visible = ucMonthly.Visible = ucWeekly.Visible = ucYearly.Visible = false;

            recurrence = new TaskRecurrence();
            // With an empty string the recurrence stays as the TaskRecurrence constructor left it.
            if (xml != String.Empty)
                recurrence.LoadRecurrence(xml);

            // Relative and weekday variants share an editor with their base type, e.g.
            // MonthlyRelative checks item 2 just like Monthly; a type matching no case checks
            // nothing.
            switch (Convert.ToInt32(recurrence.RecurrenceType)) {
                case (int) RecurType.Daily:
                case (int) RecurType.Weekday:
                    lstFrequency.SetChecked(0, true);
                    break;
                case (int) RecurType.Monthly:
                case (int) RecurType.MonthlyRelative:
                    lstFrequency.SetChecked(2, true);
                    break;
                case (int) RecurType.Weekly:
                    lstFrequency.SetChecked(1, true);
                    break;
                case (int) RecurType.Yearly:
                case (int) RecurType.YearlyRelative:
                    lstFrequency.SetChecked(3, true);
                    break;
            }

            ShowFrequencyControl();

            IsInitialized = true;
        }

        /// <summary>
        /// If the selected value is not 0 to 3, currentControl keeps its earlier value, which is
        /// null on first use and then hides every editor.
        /// </summary>
        private void ShowFrequencyControl() {
            switch (lstFrequency.SelectedValueInt) {
                case 0:
                    ucDaily.Initialize(recurrence);
                    currentControl = ucDaily;
                    break;
                case 1:
                    ucWeekly.Initialize(recurrence);
                    currentControl = ucWeekly;
                    break;
                case 2:
                    ucMonthly.Initialize(recurrence);
                    currentControl = ucMonthly;
                    break;
                case 3:
                    ucYearly.Initialize(recurrence);
                    currentControl = ucYearly;
                    break;
            }
            SetVisibility(currentControl);
        }

        /// <summary>
        /// Compares by reference, so only the passed editor ends up visible; other kinds of panel
        /// children are left untouched.
        /// </summary>
        private void SetVisibility(ucRecurrencePatternBase userControl) {
            foreach (Control control in this.pnlFrequencyType.Controls) {
                if (control is ucRecurrencePatternBase)
                    control.Visible = (userControl == control);
            }
        }

        public TaskRecurrence GetRecurrence() {
            if (currentControl == null)
                throw new Exception("Current RecurrencePattern not set.");

            return currentControl.GetRecurrence();
        }

        private void lstFrequency_SelectedIndexChanged(object sender, EventArgs e) {
            if (IsInitialized)
                ShowFrequencyControl();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucRecurrenceFrequencyPattern));
            this.pnlFrequencyType = new System.Windows.Forms.Panel();
            this.lstFrequency = new Velreto.Client.WpfCommon.WrapVelretoTouchList();
            this.SuspendLayout();
            // 
            // pnlFrequencyType
            // 
            this.pnlFrequencyType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFrequencyType.Location = new System.Drawing.Point(141, 0);
            this.pnlFrequencyType.Name = "pnlFrequencyType";
            this.pnlFrequencyType.Size = new System.Drawing.Size(441, 140);
            this.pnlFrequencyType.TabIndex = 1;
            // 
            // lstFrequency
            // 
            this.lstFrequency.DataSource = null;
            this.lstFrequency.DisplayDetailMember = "";
            this.lstFrequency.DisplayMember = "";
            this.lstFrequency.Items = ((List<object>)(resources.GetObject("lstFrequency.Items")));
            this.lstFrequency.KeyMember = "";
            this.lstFrequency.ListStyle = Velreto.Client.WpfCommon.VelretoCheckedListStyle.Radio;
            this.lstFrequency.Location = new System.Drawing.Point(0, 0);
            this.lstFrequency.Name = "lstFrequency";
            this.lstFrequency.SelectedIndex = -1;
            this.lstFrequency.SelectedValue = null;
            this.lstFrequency.Size = new System.Drawing.Size(130, 120);
            this.lstFrequency.TabIndex = 2;
            this.lstFrequency.TagMember = "";
            this.lstFrequency.ValueMember = "";
            this.lstFrequency.SelectedIndexChanged += new System.EventHandler(this.lstFrequency_SelectedIndexChanged);
            // 
            // ucRecurrenceFrequencyPattern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstFrequency);
            this.Controls.Add(this.pnlFrequencyType);
            this.DoubleBuffered = true;
            this.Name = "ucRecurrenceFrequencyPattern";
            this.Size = new System.Drawing.Size(582, 140);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
