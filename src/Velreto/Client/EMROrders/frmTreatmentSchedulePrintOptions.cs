/*
 * Collects print options for the treatment schedule report in a fixed dialog. It turns them, with
 * a TreatmentFilter and the cached SecurityContext, into a Report XML string. The caller passes
 * the filter to Initialize, which lists the filter items in a notification panel and resizes the
 * panel, the controls below it and the form to fit. While the dialog is open, the All dates and
 * Range radio buttons switch the two date pickers on and off. Print closes with OK and Cancel
 * closes with Cancel. FilterXml then reads the filter, the pickers and both check boxes as they
 * are when it is called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Velreto.Client.Common;


namespace Velreto.Client.EMROrders
{
    public class frmTreatmentSchedulePrintOptions : Form
    {
        /// <summary>
        /// Source of the unit, the show flags and the comma-separated FilterText shown in
        /// lblSelectedFilter. It stays null until Initialize runs.
        /// </summary>
        private TreatmentFilter mFilter;

        /// <summary>
        /// Dispose checks this for null before disposing it.
        /// </summary>
        private IContainer components;
        private VelretoButton btnPrint;
        private VelretoButton btnCancel;
        private CheckBox chkPageBreak;
        private PanelNotification pnlSelectedFilter;
        private Label lblSelectedFilter;
        private Label lblFilterTitle;
        private Panel pnlPrintControls;
        private CheckBox chkIncludeInstructions;
        private GroupBox grpDates;
        private RadioButton radDateAll;
        private RadioButton radDateRange;
        private Label label1;
        private DateTimePickerCustom dtpcBeginDate;
        private DateTimePickerCustom dtpcEndDate;


        #region Public Members

        /// <summary>
        /// Builds the report parameters as XML from the filter, the date choice and the two check
        /// boxes. Bool values are written as "True" or "False".
        /// </summary>
        public string FilterXml
        {
            get
            {
                SecurityContext sc;
                StringBuilder sb;

                // Assumes a SecurityContext has already been cached under this key.
                sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
                sb = new StringBuilder();

                // Only the name values go through SecurityElement.Escape, which turns <, >, &,
                // quote and apostrophe into entities so the text cannot end the quoted attribute
                // early.
                sb.Append("<Report FacilityID=\"" + sc.OrgUnitID + "\"");
                sb.Append(" UserName=\"" + System.Security.SecurityElement.Escape(sc.UserName) + "\"");
                sb.Append(" SecurityName=\"Treatment Scheduling Worklist\"");
                sb.Append(" FacilityName=\"" + System.Security.SecurityElement.Escape(sc.OrgUnitName) + "\"");
                sb.Append(">");
                sb.Append("<Parameter name=\"Unit\" value=\"" + mFilter.UnitID + "\" textvalue=\"" + System.Security.SecurityElement.Escape(mFilter.UnitName) + "\" />");
                // For each show flag, value and textvalue carry the same bool text.
                sb.Append("<Parameter name=\"Show Scheduled\" value=\"" + mFilter.Scheduled.ToString() + "\" textvalue=\"" + mFilter.Scheduled.ToString() + "\" />");
                sb.Append("<Parameter name=\"Show Unscheduled\" value=\"" + mFilter.Unscheduled.ToString() + "\" textvalue=\"" + mFilter.Unscheduled.ToString() + "\" />");
                sb.Append("<Parameter name=\"Show Schedule Not Required\" value=\"" + mFilter.ScheduleNotRequired.ToString() + "\" textvalue=\"" + mFilter.ScheduleNotRequired.ToString() + "\" />");
                sb.Append("<Parameter name=\"Show PRN\" value=\"" + mFilter.PRN.ToString() + "\" textvalue=\"" + mFilter.PRN.ToString() + "\" />");
                sb.Append("<Parameter name=\"Show Medication\" value=\"" + mFilter.Medication.ToString() + "\" textvalue=\"" + mFilter.Medication.ToString() + "\" />");
                sb.Append("<Parameter name=\"Show Nursing\" value=\"" + mFilter.Nursing.ToString() + "\" textvalue=\"" + mFilter.Nursing.ToString() + "\" />");
                sb.Append("<Parameter name=\"Show General - Other\" value=\"" + mFilter.GeneralOther.ToString () + "\" textvalue=\"" + mFilter.GeneralOther.ToString () + "\" />");
                sb.Append("<Parameter name=\"Show General - Consults\" value=\"" + mFilter.GeneralConsults.ToString() + "\" textvalue=\"" + mFilter.GeneralConsults.ToString() + "\" />");
                sb.Append("<Parameter name=\"Show General - Dietary\" value=\"" + mFilter.GeneralDietary.ToString() + "\" textvalue=\"" + mFilter.GeneralDietary.ToString() + "\" />");
                sb.Append("<Parameter name=\"Show General - Labs\" value=\"" + mFilter.GeneralLabs.ToString() + "\" textvalue=\"" + mFilter.GeneralLabs.ToString() + "\" />");
                sb.Append("<Parameter name=\"Show General - Radiology\" value=\"" + mFilter.GeneralRadiology.ToString() + "\" textvalue=\"" + mFilter.GeneralRadiology.ToString() + "\" />");

                // Empty strings are the default, so a disabled picker leaves its attribute as "".
                string beginDate = String.Empty;    
                string endDate = String.Empty;

                // The pickers' Enabled state, not the radio buttons, decides the date range. A
                // disabled picker sends an empty BeginDate or EndDate, which stands for "All
                // dates".
                if (dtpcBeginDate.Enabled == true)
                {
                    beginDate = dtpcBeginDate.Text;
                }
                if (dtpcEndDate.Enabled == true)
                {
                    endDate = dtpcEndDate.Text;
                }
                // Unlike the other parameters, the range goes in BeginDate and EndDate attributes.
                // With All dates checked, both pickers are disabled and this writes BeginDate=""
                // EndDate="".
                sb.Append("<Parameter name=\"Date Range\" BeginDate=\"" + beginDate + "\" EndDate=\"" + endDate + "\" />");

                // Both check boxes are read live, so the XML reflects whatever the user left
                // checked before closing.
                sb.Append("<Parameter name=\"Include Instructions\" value=\"" + chkIncludeInstructions.Checked.ToString() + "\" textvalue=\"" + chkIncludeInstructions.Checked.ToString() + "\" />");
                sb.Append("<Parameter name=\"Page Break By Resident\" value=\"" + chkPageBreak.Checked.ToString() + "\" textvalue=\"" + chkPageBreak.Checked.ToString() + "\" />");
                sb.Append("</Report>");

                return sb.ToString();
            }
        }

        #endregion
        /// <summary>
        /// The controls are built here, but the filter panel keeps its designer text and size until
        /// Initialize sets the filter.
        /// </summary>
        public frmTreatmentSchedulePrintOptions()
        {
            InitializeComponent();
        }

        #region Public Members

        /// <summary>
        /// Must be called before the form is shown or FilterXml is read, since both use mFilter
        /// without a null check.
        /// </summary>
        public void Initialize(TreatmentFilter filter)
        {
            this.mFilter = filter;
            
            // Sizing depends on the label text, so it can only run after mFilter is set.
            this.SetFilterText();
        }
        
        #endregion


        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel tells the caller not to read FilterXml.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// OK tells the caller to read FilterXml once the dialog closes.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, Close only hides it, so its controls stay
            // readable through FilterXml afterwards.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The order of steps matters: the panel height must be set before its Bottom places
        /// pnlPrintControls, and the form height comes last.
        /// </summary>
        private void SetFilterText()
        {
            // Each comma-separated filter item gets its own line. The label auto-sizes, so its
            // Height grows with the number of items.
            this.lblSelectedFilter.Text = this.mFilter.FilterText.Replace(",", Environment.NewLine);

            // With the designer sizes (title at 5, 16 high, one 14-high value line) this gives 5 +
            // 16 + 14 + 5 = 40.
            this.pnlSelectedFilter.Height = this.lblFilterTitle.Top + this.lblFilterTitle.Height +
                this.lblSelectedFilter.Height + 5;

            // Panel margins default to 3, so the two panels sit 6 pixels apart.
            this.pnlPrintControls.Top = this.pnlSelectedFilter.Bottom + this.pnlSelectedFilter.Margin.Bottom +
                this.pnlPrintControls.Margin.Top;

            // The form grows or shrinks to fit the filter text, with a fixed 38 pixels below the
            // controls.
            this.Height = this.pnlPrintControls.Bottom + 38;
        }

        /// <summary>
        /// Fires both when this button gains and when it loses its check.
        /// </summary>
        private void radDateAll_CheckedChanged(object sender, EventArgs e)
        {
            EnableDateRange();
        }

        /// <summary>
        /// Fires both when this button gains and when it loses its check.
        /// </summary>
        private void radDateRange_CheckedChanged(object sender, EventArgs e)
        {
            EnableDateRange();
        }

        /// <summary>
        /// CheckedChanged fires on both radio buttons when the choice changes, so this runs twice
        /// per change. It only reads radDateRange, so running it twice is harmless.
        /// </summary>
        private void EnableDateRange()
        {
            // The designer starts with radDateAll checked and both pickers disabled, which matches
            // what this sets for that choice.
            this.dtpcBeginDate.Enabled = this.radDateRange.Checked;
            this.dtpcEndDate.Enabled = this.radDateRange.Checked;
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), not from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The designer layout matches what SetFilterText later computes. The filter panel sits at
        /// 12 with height 47, and pnlPrintControls sits at 65 = 12 + 47 + 3 + 3. The print panel
        /// ends at 65 + 187 = 252, leaving 12 pixels of the 264-high client area. Print and Cancel
        /// are anchored to the bottom right, so they move with the panel's lower edge.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTreatmentSchedulePrintOptions));
            this.btnPrint = new VelretoButton();
            this.btnCancel = new VelretoButton();
            this.chkPageBreak = new CheckBox();
            this.pnlSelectedFilter = new PanelNotification();
            this.lblSelectedFilter = new Label();
            this.lblFilterTitle = new Label();
            this.pnlPrintControls = new Panel();
            this.grpDates = new GroupBox();
            this.label1 = new Label();
            this.dtpcBeginDate = new DateTimePickerCustom();
            this.dtpcEndDate = new DateTimePickerCustom();
            this.radDateRange = new RadioButton();
            this.radDateAll = new RadioButton();
            this.chkIncludeInstructions = new CheckBox();
            this.pnlSelectedFilter.SuspendLayout();
            this.pnlPrintControls.SuspendLayout();
            this.grpDates.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPrint.BackColor = SystemColors.ButtonFace;
            this.btnPrint.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Icon = "print_24";
            this.btnPrint.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPrint.Location = new Point(145, 152);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Padding = new Padding(0, 0, 12, 0);
            this.btnPrint.ReadOnlyDisabled = false;
            this.btnPrint.Size = new Size(80, 32);
            this.btnPrint.TabIndex = 7;
            this.btnPrint.Text = "Print";
            this.btnPrint.TextAlign = ContentAlignment.MiddleRight;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.BackColor = SystemColors.ButtonFace;
            this.btnCancel.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new Point(231, 152);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new Size(80, 32);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // chkPageBreak
            // 
            this.chkPageBreak.AutoSize = true;
            this.chkPageBreak.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkPageBreak.Location = new Point(8, 14);
            this.chkPageBreak.Name = "chkPageBreak";
            this.chkPageBreak.Size = new Size(151, 19);
            this.chkPageBreak.TabIndex = 0;
            this.chkPageBreak.Text = "Page break by resident";
            this.chkPageBreak.UseVisualStyleBackColor = true;
            // 
            // pnlSelectedFilter
            // 
            this.pnlSelectedFilter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlSelectedFilter.BackColor = SystemColors.Window;
            this.pnlSelectedFilter.BorderColor = Color.MediumBlue;
            this.pnlSelectedFilter.BorderColorHighlight = Color.DodgerBlue;
            this.pnlSelectedFilter.Controls.Add(this.lblSelectedFilter);
            this.pnlSelectedFilter.Controls.Add(this.lblFilterTitle);
            this.pnlSelectedFilter.Location = new Point(12, 12);
            this.pnlSelectedFilter.Name = "pnlSelectedFilter";
            this.pnlSelectedFilter.Size = new Size(314, 47);
            this.pnlSelectedFilter.TabIndex = 12;
            // 
            // lblSelectedFilter
            // 
            this.lblSelectedFilter.AutoSize = true;
            this.lblSelectedFilter.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedFilter.Location = new Point(14, 27);
            this.lblSelectedFilter.Name = "lblSelectedFilter";
            this.lblSelectedFilter.Size = new Size(41, 14);
            this.lblSelectedFilter.TabIndex = 1;
            this.lblSelectedFilter.Text = "value";
            // 
            // lblFilterTitle
            // 
            this.lblFilterTitle.AutoSize = true;
            this.lblFilterTitle.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterTitle.Location = new Point(5, 5);
            this.lblFilterTitle.Name = "lblFilterTitle";
            this.lblFilterTitle.Size = new Size(121, 16);
            this.lblFilterTitle.TabIndex = 0;
            this.lblFilterTitle.Text = "Treatment Filter:";
            // 
            // pnlPrintControls
            // 
            this.pnlPrintControls.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlPrintControls.Controls.Add(this.grpDates);
            this.pnlPrintControls.Controls.Add(this.chkIncludeInstructions);
            this.pnlPrintControls.Controls.Add(this.chkPageBreak);
            this.pnlPrintControls.Controls.Add(this.btnPrint);
            this.pnlPrintControls.Controls.Add(this.btnCancel);
            this.pnlPrintControls.Location = new Point(12, 65);
            this.pnlPrintControls.Name = "pnlPrintControls";
            this.pnlPrintControls.Size = new Size(314, 187);
            this.pnlPrintControls.TabIndex = 13;
            // 
            // grpDates
            // 
            this.grpDates.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpDates.Controls.Add(this.label1);
            this.grpDates.Controls.Add(this.dtpcBeginDate);
            this.grpDates.Controls.Add(this.dtpcEndDate);
            this.grpDates.Controls.Add(this.radDateRange);
            this.grpDates.Controls.Add(this.radDateAll);
            this.grpDates.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.grpDates.Location = new Point(3, 39);
            this.grpDates.Name = "grpDates";
            this.grpDates.Size = new Size(308, 73);
            this.grpDates.TabIndex = 1;
            this.grpDates.TabStop = false;
            this.grpDates.Text = "Date range";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(179, 46);
            this.label1.Name = "label1";
            this.label1.Size = new Size(17, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "to";
            // 
            // dtpcBeginDate
            // 
            this.dtpcBeginDate.Enabled = false;
            this.dtpcBeginDate.Location = new Point(78, 43);
            this.dtpcBeginDate.LowCalendar = 0;
            this.dtpcBeginDate.MonthOnly = false;
            this.dtpcBeginDate.Name = "dtpcBeginDate";
            this.dtpcBeginDate.Size = new Size(100, 24);
            this.dtpcBeginDate.TabIndex = 4;
            // 
            // dtpcEndDate
            // 
            this.dtpcEndDate.Enabled = false;
            this.dtpcEndDate.Location = new Point(202, 43);
            this.dtpcEndDate.LowCalendar = 0;
            this.dtpcEndDate.MonthOnly = false;
            this.dtpcEndDate.Name = "dtpcEndDate";
            this.dtpcEndDate.Size = new Size(100, 24);
            this.dtpcEndDate.TabIndex = 5;
            // 
            // radDateRange
            // 
            this.radDateRange.AutoSize = true;
            this.radDateRange.Location = new Point(6, 44);
            this.radDateRange.Name = "radDateRange";
            this.radDateRange.Size = new Size(62, 19);
            this.radDateRange.TabIndex = 3;
            this.radDateRange.Text = "Range";
            this.radDateRange.UseVisualStyleBackColor = true;
            this.radDateRange.CheckedChanged += new EventHandler(this.radDateRange_CheckedChanged);
            // 
            // radDateAll
            // 
            this.radDateAll.AutoSize = true;
            this.radDateAll.Checked = true;
            this.radDateAll.Location = new Point(6, 19);
            this.radDateAll.Name = "radDateAll";
            this.radDateAll.Size = new Size(71, 19);
            this.radDateAll.TabIndex = 2;
            this.radDateAll.TabStop = true;
            this.radDateAll.Text = "All dates";
            this.radDateAll.UseVisualStyleBackColor = true;
            this.radDateAll.CheckedChanged += new EventHandler(this.radDateAll_CheckedChanged);
            // 
            // chkIncludeInstructions
            // 
            this.chkIncludeInstructions.AutoSize = true;
            this.chkIncludeInstructions.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkIncludeInstructions.Location = new Point(8, 118);
            this.chkIncludeInstructions.Name = "chkIncludeInstructions";
            this.chkIncludeInstructions.Size = new Size(163, 19);
            this.chkIncludeInstructions.TabIndex = 6;
            this.chkIncludeInstructions.Text = "Include order instructions";
            this.chkIncludeInstructions.UseVisualStyleBackColor = true;
            // 
            // frmTreatmentSchedulePrintOptions
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(338, 264);
            this.ControlBox = false;
            this.Controls.Add(this.pnlPrintControls);
            this.Controls.Add(this.pnlSelectedFilter);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTreatmentSchedulePrintOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Printing Options";
            this.pnlSelectedFilter.ResumeLayout(false);
            this.pnlSelectedFilter.PerformLayout();
            this.pnlPrintControls.ResumeLayout(false);
            this.pnlPrintControls.PerformLayout();
            this.grpDates.ResumeLayout(false);
            this.grpDates.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
