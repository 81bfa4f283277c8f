/*
 * Shows a filter panel for an administration history view: a begin date, an end date, two
 * checkboxes and a refresh button. Clicking refresh reads the picker text as dates and turns the
 * checkboxes into flags on a new AdminHistoryFilterEventArgs. It then raises FilterUpdated with
 * those args. The AdministrationType passed to the constructor is stored in _type. SetUI and the
 * click handler both branch on it, so the two checkboxes carry different meanings for medications
 * and for other orders.
 */
using System;
using System.Windows.Forms;

using Velreto.Client;
using Velreto.Client.EMR;

namespace Velreto.Client.EMROrders {


    public class ucETARFilter : UserControl {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpFilter;
        private Velreto.Client.Common.VelretoButton btnRefresh;
        private Label label2;
        private Label label1;
        private Common.DateTimePickerCustom dtpEndDate;
        private Common.DateTimePickerCustom dtpBeginDate;
        /// <summary>
        /// Set once in the constructor. Both SetUI and btnRefresh_Click test only whether it equals
        /// Medication.
        /// </summary>
        private AdministrationType _type;

        private CheckBox cbxGeneral;
        private CheckBox cbxTreatment;
        /// <summary>
        /// Raised only from btnRefresh_Click, after the range check passes. Each click sends a
        /// newly built args object.
        /// </summary>
        public event EventHandler<AdminHistoryFilterEventArgs> FilterUpdated;

        public ucETARFilter(AdministrationType adminType) {
            InitializeComponent();
            // Begin defaults to 30 days before today, so the default range is exactly the longest
            // one the refresh check accepts.
            dtpBeginDate.Text = DateTime.Today.AddDays(-30).ToString("MM/dd/yyyy");
            dtpEndDate.Text = DateTime.Today.ToString("MM/dd/yyyy");

            cbxGeneral.Checked = true;
            cbxTreatment.Checked = true;
            _type = adminType;

            // _type must already be set here, because SetUI reads it to pick the checkbox
            // captions.
            SetUI();

        }

        private void SetUI() {
            // Under Medication, cbxGeneral stands for PRN and cbxTreatment for scheduled
            // medications. btnRefresh_Click maps them onto the args the same way, so captions and
            // flags must be changed together.
            if (_type == AdministrationType.Medication) {
                cbxGeneral.Text = "PRN";
                cbxTreatment.Text = "Scheduled Medications";
            }
            else {
                cbxGeneral.Text = "General";
                cbxTreatment.Text = "Treatment";
            }
        }

        public void Initialize() {
        }

        private void btnRefresh_Click(object sender, EventArgs e) {
            if (FilterUpdated != null) {
                // Whole days between the two picker texts. More than 30 is rejected: 1 Jan to 31
                // Jan is 30 and passes, 1 Jan to 1 Feb is 31 and fails. The check runs only when
                // FilterUpdated has a handler.
                if (Convert.ToDateTime(dtpEndDate.Text).Subtract(Convert.ToDateTime(dtpBeginDate.Text)).Days > 30) {
                    MessageBox.Show("You must enter a date range containing less than 31 days");
                    return;
                }

                // The TAR takes every general or treatment order, scheduled and PRN; the MAR's
                // boxes are PRN and scheduled medications.
                AdminHistoryFilterEventArgs args = new AdminHistoryFilterEventArgs();
                // This text was already parsed by the range check above, so unparseable picker
                // text fails there first.
                args.BeginDate = Convert.ToDateTime(dtpBeginDate.Text);
                args.EndDate = Convert.ToDateTime(dtpEndDate.Text);
                // In this branch General, NursingTreatment, MedTreatment and Appointment are not
                // assigned, so they keep whatever AdminHistoryFilterEventArgs holds by default.
                if (_type == AdministrationType.Medication) {
                    args.PRN = cbxGeneral.Checked;
                    args.Scheduled = cbxTreatment.Checked;
                }
                else {
                    args.Scheduled = true;
                    args.PRN = true;
                    args.General = cbxGeneral.Checked;
                    args.NursingTreatment = cbxTreatment.Checked;
                    // The one Treatment checkbox drives three flags, so nursing treatments,
                    // medication treatments and appointments are always included or excluded
                    // together.
                    args.MedTreatment = cbxTreatment.Checked;
                    args.Appointment = cbxTreatment.Checked;
                }
                FilterUpdated(this, args);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.dtpBeginDate = new Common.DateTimePickerCustom();
            this.dtpEndDate = new Common.DateTimePickerCustom();
            this.cbxGeneral = new System.Windows.Forms.CheckBox();
            this.cbxTreatment = new System.Windows.Forms.CheckBox();
            this.btnRefresh = new Common.VelretoButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpFilter
            // 
            this.grpFilter.Controls.Add(this.dtpBeginDate);
            this.grpFilter.Controls.Add(this.dtpEndDate);
            this.grpFilter.Controls.Add(this.cbxGeneral);
            this.grpFilter.Controls.Add(this.cbxTreatment);
            this.grpFilter.Controls.Add(this.btnRefresh);
            this.grpFilter.Controls.Add(this.label2);
            this.grpFilter.Controls.Add(this.label1);
            this.grpFilter.Location = new System.Drawing.Point(3, 3);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(576, 82);
            this.grpFilter.TabIndex = 4;
            this.grpFilter.TabStop = false;
            // 
            // dtpBeginDate
            // 
            this.dtpBeginDate.Location = new System.Drawing.Point(9, 33);
            this.dtpBeginDate.LowCalendar = 0;
            this.dtpBeginDate.MonthOnly = false;
            this.dtpBeginDate.Name = "dtpBeginDate";
            this.dtpBeginDate.Size = new System.Drawing.Size(158, 24);
            this.dtpBeginDate.TabIndex = 10;
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Location = new System.Drawing.Point(189, 32);
            this.dtpEndDate.LowCalendar = 0;
            this.dtpEndDate.MonthOnly = false;
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(156, 24);
            this.dtpEndDate.TabIndex = 9;
            // 
            // cbxGeneral
            // 
            this.cbxGeneral.AutoSize = true;
            this.cbxGeneral.Checked = true;
            this.cbxGeneral.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxGeneral.Location = new System.Drawing.Point(366, 15);
            this.cbxGeneral.Name = "cbxGeneral";
            this.cbxGeneral.Size = new System.Drawing.Size(63, 17);
            this.cbxGeneral.TabIndex = 8;
            this.cbxGeneral.Text = "General";
            this.cbxGeneral.UseVisualStyleBackColor = true;
            // 
            // cbxTreatment
            // 
            this.cbxTreatment.AutoSize = true;
            this.cbxTreatment.Checked = true;
            this.cbxTreatment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxTreatment.Location = new System.Drawing.Point(366, 39);
            this.cbxTreatment.Name = "cbxTreatment";
            this.cbxTreatment.Size = new System.Drawing.Size(74, 17);
            this.cbxTreatment.TabIndex = 7;
            this.cbxTreatment.Text = "Treatment";
            this.cbxTreatment.UseVisualStyleBackColor = true;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRefresh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Icon = "change_24";
            this.btnRefresh.Location = new System.Drawing.Point(537, 28);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.ReadOnlyDisabled = false;
            this.btnRefresh.Size = new System.Drawing.Size(33, 33);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(186, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "End Date";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Begin Date";
            // 
            // ucETARFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpFilter);
            this.DoubleBuffered = true;
            this.Name = "ucETARFilter";
            this.Size = new System.Drawing.Size(582, 91);
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
