/*
 * A Windows Forms panel that collects the begin date and time and the end rule for one medication
 * round. Initialize fills the hourly time list, defaults the begin date and time to now, stores
 * the dose limits and enables or disables the dose-count option. Picking an end option switches
 * which numeric box or date box can be edited. Save checks the inputs, shows any problems in one
 * message box, and on success copies the choice into the public fields. The calculator button
 * opens a modal dose calculator and takes its selected count back into the dose box.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Client.WpfCommon;

namespace Velreto.Client.EMROrders
{
    /// <summary>
    /// Panel for a medication round's start and end rule. Initialize must run before Save, and
    /// after a successful Save the public fields hold the result.
    /// </summary>
    public class pnlSchedulingMedRound : UserControl
    {
        /// <summary>
        /// Written only by a successful Save. Initialize does not reset these fields, so they keep
        /// the values from any earlier Save.
        /// </summary>
        public bool NoEndDate      = false;
        public bool EndAfter       = false;
        public bool DoseTask       = false;
        public bool EndBy          = false;
        public int  DosesAdded     = 0;
        public int  Occurrences    = 0;
        public DateTime EndDate    = DateTime.MinValue;
        public DateTime BeginDate  = DateTime.MinValue;

        /// <summary>
        /// Copies of the Initialize arguments. SetDoseOption and btnCalc_Click read their copies
        /// from these fields, not from the arguments.
        /// </summary>
        private int DoseCount;
        private int AdminCount;
        private int DoseWarningFlag;
        private int DoseWarningOff;
        private decimal DOSES_PER_DAY_LOW;
        private decimal DOSES_PER_DAY_HIGH;
        private int ScheduleFlag;
        private DateTime OrderEndDate;

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Velreto.Client.Common.VelretoFieldLabel lblDate;
        private Velreto.Client.Common.VelretoFieldLabel velretoFieldLabel1;
        private DateTimePickerCustom dtpcEndDate;
        private NumericUpDown numOccurences;
        private CustomComboBox cmbTime;
        private DateTimePickerCustom dtpcBeginDate;
        private NumericUpDown numDoses;
        private VelretoButton btnCalc;
        private WrapVelretoTouchList lstEndOptions;
        private Velreto.Client.Common.VelretoFieldLabel velretoFieldLabel2;
        private Label lblRound;
        private Label label4;

        /// <summary>
        /// The list items are added after InitializeComponent, so the list control already exists.
        /// </summary>
        public pnlSchedulingMedRound()
        {
            InitializeComponent();
            // The values 0 to 3 are the codes that Save, IsValid and EnableControls compare
            // against, so keep them in step. The runs of spaces leave room for the numeric boxes
            // laid over the list.
            lstEndOptions.AddListItem("No end date",                      0, 0);
            lstEndOptions.AddListItem("End after            occurences",  1, 1);
            lstEndOptions.AddListItem("End after                    doses", 2, 2);
            lstEndOptions.AddListItem("End by",                          3, 3);
        }

        /// <summary>
        /// Round is shown as text only. Call this before showing the panel, because it resets all
        /// inputs to their defaults.
        /// </summary>
        public void Initialize(string Round, int DoseCount, int AdminCount,
                               int DoseWarningFlag, int DoseWarningOff, 
                               decimal DOSES_PER_DAY_LOW, decimal DOSES_PER_DAY_HIGH, 
                               int ScheduleFlag, DateTime OrderEndDate)
        {
            Cursor.Current = Cursors.WaitCursor;
            lblRound.Text = Round;
            // The begin date is blanked while the time list is rebuilt, then set to today below.
            dtpcBeginDate.Text = "";
            cmbTime.Items.Clear();

            // Adds 24 hourly entries, from 12:00 AM to 11:00 PM. The fixed date only drives the
            // hour steps, and the end bound is exclusive.
            for (DateTime tmpTime = DateTime.Parse("1/1/2007 12:00AM"); tmpTime.CompareTo(DateTime.Parse("1/2/2007 12:00AM")) < 0; tmpTime = tmpTime.AddHours(1))
            {
                cmbTime.Items.Add(tmpTime.ToString("h:mm tt"));
            }

            dtpcBeginDate.Text = System.DateTime.Now.ToShortDateString();

            // Builds the text in the list's "h:mm tt" form, so 15:xx gives "3:00 PM".
            if (System.DateTime.Now.Hour > 12)
                cmbTime.SelectedItem = (System.DateTime.Now.Hour - 12) + ":00 " + System.DateTime.Now.ToString("tt");
            else
                cmbTime.SelectedItem = (System.DateTime.Now.Hour == 0 ? 12 : System.DateTime.Now.Hour) + ":00 " + System.DateTime.Now.ToString("tt");

            // "No end date" is the default option, with the occurrence count reset to 1.
            lstEndOptions.SetChecked(0, true);
            numOccurences.Value = 1;
            // A first guess, replaced by the remaining count in the try below when that assignment
            // succeeds.
            if(DoseCount > 0)
                numDoses.Value = DoseCount;
            dtpcEndDate.Text = "";
            this.DoseCount = DoseCount;
            this.AdminCount = AdminCount;
            try
            {
                // Value is set before Maximum. For example, DoseCount 10 and AdminCount 3 give 7
                // for both. A result outside the current range throws, the exception is swallowed,
                // and the earlier value and maximum stay.
                numDoses.Value = DoseCount - AdminCount;
                numDoses.Maximum = DoseCount - AdminCount;
            }
            catch
            { }
            this.DoseWarningFlag = DoseWarningFlag;
            this.DoseWarningOff = DoseWarningOff;
            this.DOSES_PER_DAY_LOW = DOSES_PER_DAY_LOW;
            this.DOSES_PER_DAY_HIGH = DOSES_PER_DAY_HIGH;
            this.ScheduleFlag = ScheduleFlag;
            this.OrderEndDate = OrderEndDate;
            // Needs DoseWarningFlag and AdminCount, which were assigned just above.
            SetDoseOption();
            // Brings the inputs in line with the default option checked above.
            EnableControls(this, new EventArgs());
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Nothing is held to undo, so cancelling always succeeds.
        /// </summary>
        public bool Cancel()
        {
            return true;
        }

        /// <summary>
        /// Returns false and leaves the public fields unchanged when IsValid finds a problem.
        /// IsValid has already shown the message by then.
        /// </summary>
        public bool Save()
        {
            if (IsValid())
            {
                // "End after occurrences" also reports NoEndDate as true, with the count carried
                // in Occurrences.
                NoEndDate   = (lstEndOptions.SelectedValueInt == 0 || lstEndOptions.SelectedValueInt == 1);
                EndAfter    = lstEndOptions.SelectedValueInt == 1;
                DoseTask    = lstEndOptions.SelectedValueInt == 2;
                EndBy       = lstEndOptions.SelectedValueInt == 3;
                
                // SelectedItem is not null here because IsValid rejected SelectedIndex < 0.
                DateTime.TryParse(dtpcBeginDate.Text + " " + cmbTime.SelectedItem.ToString(), out BeginDate);
                // This runs for every option and uses the begin time. When the end date box is
                // empty, TryParse fails and EndDate becomes DateTime.MinValue.
                DateTime.TryParse(dtpcEndDate.Text + " " + cmbTime.SelectedItem.ToString(), out EndDate);
                // Counts not used by the chosen option are saved as 0. For example, "End by" gives
                // Occurrences 0 and DosesAdded 0.
                Occurrences = (EndAfter ? Convert.ToInt32(numOccurences.Value) : 0);
                DosesAdded = (DoseTask ? Convert.ToInt32(numDoses.Value) : 0);

                return true;
            }
            return false;
        }

        private void SetDoseOption()
        {
            // Ending after a number of doses is offered only when there is no dose warning and no
            // doses have been given yet.
            if (this.DoseWarningFlag == 0 && this.AdminCount == 0)
                lstEndOptions.SetEnabled(2, true);
            else
                lstEndOptions.SetEnabled(2, false);
        }

        /// <summary>
        /// Runs as the list's SelectedIndexChanged handler and is also called directly from
        /// Initialize.
        /// </summary>
        private void EnableControls(object sender, EventArgs e)
        {
            // Each input is enabled only while its own option is selected.
            numOccurences.Enabled   = (lstEndOptions.SelectedValueInt == 1);            // end after occurences
            dtpcEndDate.Enabled     = (lstEndOptions.SelectedValueInt == 3);            // end by
            // The calculator button shares the dose box's state, so it can only be used for "End
            // after doses".
            numDoses.Enabled        = btnCalc.Enabled   = (lstEndOptions.SelectedValueInt == 2);
        }

        /// <summary>
        /// Gathers every problem into one message box and returns true only when there are none.
        /// The end date is checked only for "End by".
        /// </summary>
        private bool IsValid()
        {
            StringBuilder sb = new StringBuilder();

            // An empty box gets the "required" message and a filled box gets the validity check,
            // so each date gives at most one message.
            if (dtpcBeginDate.Text.Length > 0)
            {
                if (!dtpcBeginDate.CheckValidDate())
                    sb.AppendLine("The Begin date is invalid.");
            }
            else
                sb.AppendLine("The Begin date is required.");

            // The time list is a drop-down list, so an index of 0 or more always points at one of
            // the hourly entries.
            if (cmbTime.SelectedIndex < 0)
                sb.AppendLine("The Begin Time is required.");

            if (lstEndOptions.SelectedValueInt == 3)  // end by
            {
                if (dtpcEndDate.Text.Length > 0)
                {
                    if (!dtpcEndDate.CheckValidDate())
                        sb.AppendLine("The End date is invalid.");
                }
                else
                    sb.AppendLine("The End date is required.");
            }

            if (sb.Length > 0)
                System.Windows.Forms.MessageBox.Show(sb.ToString());

            return (sb.Length == 0);
        }

        /// <summary>
        /// Sends the begin date, the order end date, the daily dose range and the current dose
        /// count to the calculator. The result comes back only when the user confirms.
        /// </summary>
        private void btnCalc_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmDoseCalculator frmCalculator = new frmDoseCalculator();
            DateTime dtBegin = System.DateTime.MinValue;
            try
            {
                // An unparseable begin date leaves DateTime.MinValue for the calculator.
                dtBegin = System.DateTime.Parse(dtpcBeginDate.Text);
            }
            catch
            { }

            frmCalculator.Initialize(dtBegin, this.OrderEndDate, DOSES_PER_DAY_LOW, DOSES_PER_DAY_HIGH , System.Convert.ToInt32(numDoses.Value));
            Cursor.Current = Cursors.Default;
            frmCalculator.StartPosition = FormStartPosition.CenterParent;
            // Modal, with this panel as owner. The code below runs after the dialog closes.
            frmCalculator.ShowDialog(this);

            // Any other result leaves the dose box as it was.
            if (frmCalculator.DialogResult == DialogResult.OK)
            {
                numDoses.Value = frmCalculator.DosesSelected;
            }
        }

        /// <summary>
        /// Frees the designer's component container when it exists, then lets the base control
        /// release the rest.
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
        /// Builds the layout and wires two events: btnCalc.Click to btnCalc_Click and
        /// lstEndOptions.SelectedIndexChanged to EnableControls. The occurrence box, the dose box,
        /// the end date box and the calculator button start disabled. Both numeric boxes allow 1 to
        /// 9999 and start at 1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pnlSchedulingMedRound));
            this.panel1 = new Panel();
            this.lblDate = new Velreto.Client.Common.VelretoFieldLabel();
            this.velretoFieldLabel1 = new Velreto.Client.Common.VelretoFieldLabel();
            this.dtpcEndDate = new DateTimePickerCustom();
            this.numOccurences = new NumericUpDown();
            this.cmbTime = new CustomComboBox();
            this.dtpcBeginDate = new DateTimePickerCustom();
            this.numDoses = new NumericUpDown();
            this.btnCalc = new VelretoButton();
            this.lstEndOptions = new WrapVelretoTouchList();
            this.velretoFieldLabel2 = new Velreto.Client.Common.VelretoFieldLabel();
            this.lblRound = new Label();
            this.label4 = new Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOccurences)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDoses)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.GhostWhite;
            this.panel1.Controls.Add(this.lblDate);
            this.panel1.Controls.Add(this.velretoFieldLabel1);
            this.panel1.Controls.Add(this.dtpcEndDate);
            this.panel1.Controls.Add(this.numOccurences);
            this.panel1.Controls.Add(this.cmbTime);
            this.panel1.Controls.Add(this.dtpcBeginDate);
            this.panel1.Controls.Add(this.numDoses);
            this.panel1.Controls.Add(this.btnCalc);
            this.panel1.Controls.Add(this.lstEndOptions);
            this.panel1.Location = new Point(0, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(264, 185);
            this.panel1.TabIndex = 22;
            // 
            // lblDate
            // 
            this.lblDate.Font = new Font("Verdana", 9F);
            this.lblDate.ForeColor = Color.FromArgb(1, 86, 149);
            this.lblDate.Location = new Point(11, 10);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new Size(92, 14);
            this.lblDate.TabIndex = 14;
            this.lblDate.Text = "Begin date";
            // 
            // velretoFieldLabel1
            // 
            this.velretoFieldLabel1.Font = new Font("Verdana", 9F);
            this.velretoFieldLabel1.ForeColor = Color.FromArgb(1, 86, 149);
            this.velretoFieldLabel1.Location = new Point(124, 10);
            this.velretoFieldLabel1.Name = "velretoFieldLabel1";
            this.velretoFieldLabel1.Size = new Size(82, 14);
            this.velretoFieldLabel1.TabIndex = 15;
            this.velretoFieldLabel1.Text = "Time";
            // 
            // dtpcEndDate
            // 
            this.dtpcEndDate.Enabled = false;
            this.dtpcEndDate.Location = new Point(91, 146);
            this.dtpcEndDate.LowCalendar = 0;
            this.dtpcEndDate.MonthOnly = false;
            this.dtpcEndDate.Name = "dtpcEndDate";
            this.dtpcEndDate.Size = new Size(95, 20);
            this.dtpcEndDate.TabIndex = 7;
            // 
            // numOccurences
            // 
            this.numOccurences.Enabled = false;
            this.numOccurences.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.numOccurences.Location = new Point(103, 87);
            this.numOccurences.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numOccurences.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numOccurences.Name = "numOccurences";
            this.numOccurences.Size = new Size(40, 21);
            this.numOccurences.TabIndex = 8;
            this.numOccurences.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // cmbTime
            // 
            this.cmbTime.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTime.FormattingEnabled = true;
            this.cmbTime.Location = new Point(126, 27);
            this.cmbTime.Name = "cmbTime";
            this.cmbTime.Size = new Size(80, 21);
            this.cmbTime.TabIndex = 2;
            // 
            // dtpcBeginDate
            // 
            this.dtpcBeginDate.Location = new Point(14, 27);
            this.dtpcBeginDate.LowCalendar = 0;
            this.dtpcBeginDate.MonthOnly = false;
            this.dtpcBeginDate.Name = "dtpcBeginDate";
            this.dtpcBeginDate.Size = new Size(95, 20);
            this.dtpcBeginDate.TabIndex = 1;
            // 
            // numDoses
            // 
            this.numDoses.Enabled = false;
            this.numDoses.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.numDoses.Location = new Point(103, 116);
            this.numDoses.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numDoses.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDoses.Name = "numDoses";
            this.numDoses.Size = new Size(40, 21);
            this.numDoses.TabIndex = 11;
            this.numDoses.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnCalc
            // 
            this.btnCalc.BackColor = SystemColors.ButtonFace;
            this.btnCalc.Enabled = false;
            this.btnCalc.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCalc.Icon = "calculator_20";
            this.btnCalc.Location = new Point(149, 111);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.ReadOnlyDisabled = false;
            this.btnCalc.Size = new Size(30, 30);
            this.btnCalc.TabIndex = 12;
            this.btnCalc.UseVisualStyleBackColor = false;
            this.btnCalc.Click += new EventHandler(this.btnCalc_Click);
            // 
            // lstEndOptions
            // 
            this.lstEndOptions.DataSource = null;
            this.lstEndOptions.DisplayDetailMember = "";
            this.lstEndOptions.DisplayMember = "";
            this.lstEndOptions.Items = ((List<object>)(resources.GetObject("lstEndOptions.Items")));
            this.lstEndOptions.KeyMember = "";
            this.lstEndOptions.ListStyle = VelretoCheckedListStyle.Radio;
            this.lstEndOptions.Location = new Point(14, 54);
            this.lstEndOptions.Name = "lstEndOptions";
            this.lstEndOptions.SelectedIndex = -1;
            this.lstEndOptions.SelectedValue = null;
            this.lstEndOptions.Size = new Size(236, 117);
            this.lstEndOptions.TabIndex = 17;
            this.lstEndOptions.TagMember = "";
            this.lstEndOptions.ValueMember = "";
            this.lstEndOptions.SelectedIndexChanged += new EventHandler(this.EnableControls);
            // 
            // velretoFieldLabel2
            // 
            this.velretoFieldLabel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.velretoFieldLabel2.Font = new Font("Verdana", 9F);
            this.velretoFieldLabel2.ForeColor = Color.FromArgb(1, 86, 149);
            this.velretoFieldLabel2.Location = new Point(0, 39);
            this.velretoFieldLabel2.Name = "velretoFieldLabel2";
            this.velretoFieldLabel2.Size = new Size(264, 14);
            this.velretoFieldLabel2.TabIndex = 21;
            this.velretoFieldLabel2.Text = "Recurrence range";
            // 
            // lblRound
            // 
            this.lblRound.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblRound.Font = new Font("Verdana", 9F);
            this.lblRound.ForeColor = Color.FromArgb(1, 86, 149);
            this.lblRound.Location = new Point(58, 0);
            this.lblRound.Name = "lblRound";
            this.lblRound.Size = new Size(206, 35);
            this.lblRound.TabIndex = 20;
            this.lblRound.Text = "value";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Verdana", 9F);
            this.label4.ForeColor = Color.FromArgb(1, 86, 149);
            this.label4.Location = new Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(52, 14);
            this.label4.TabIndex = 19;
            this.label4.Text = "Round:";
            // 
            // pnlSchedulingMedRound
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.velretoFieldLabel2);
            this.Controls.Add(this.lblRound);
            this.Controls.Add(this.label4);
            this.DoubleBuffered = true;
            this.Name = "pnlSchedulingMedRound";
            this.Size = new Size(264, 241);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numOccurences)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDoses)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
