/*
 * Thin dialog around a pnlOrderLab panel. The dsOrder and SavedOrderID properties, all three
 * Initialize overloads, and the Save, Cancel and Next clicks are forwarded to the panel. The panel
 * reports back through events. Saved and Cancelled close the form with OK or Cancel.
 * ScheduleExpanded and OrderExpanded switch the Next button between two labels, and
 * SchedulingOptionChanged shows or hides the unscheduled warning. When the form closes, the panel
 * is cleaned up and disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.EMROrders {
    public class frmGeneralLabOrder : Form {

        private System.ComponentModel.IContainer components = null;
        private VelretoButton btnSave;
        private VelretoButton btnCancel;
        private VelretoButton btnNext;
        private pnlOrderLab pnlLab;
        private Panel pnlScheduleWarning;
        private Label label1;
        private PictureBox pictureBox1;

        public frmGeneralLabOrder() {
            InitializeComponent();
        }

        public DataSet dsOrder {
            get { return pnlLab.dsOrder; }
            set { pnlLab.dsOrder = value; }
        }

        /// <summary>
        /// Read straight from the panel; a caller would read it after the dialog returns OK.
        /// </summary>
        public int SavedOrderID {
            get { return pnlLab.SavedOrderID; }
        }

        public void Initialize() {
            pnlLab.Initialize();
        }

        public void Initialize(bool bSave) {
            pnlLab.Initialize(bSave);
        }

        /// <summary>
        /// Every argument is passed unchanged to the panel's matching overload.
        /// </summary>
        public void Initialize(bool bSave, string Description, int ClinicianID, string BeginDate, string EndDate,
                               int VerbalOrder, int ReadAloud, DataTable dtDiag, DataTable dtScheduleTask, DataRow drOrder) {

            pnlLab.Initialize(bSave, Description, ClinicianID, BeginDate, EndDate,
                              VerbalOrder, ReadAloud, dtDiag, dtScheduleTask, drOrder);
        }

        private void btnCancel_Click(object sender, System.EventArgs e) {
            // This does not close the form. It closes only when the panel raises Cancelled.
            pnlLab.Cancel();
        }

        private void btnSave_Click(object sender, System.EventArgs e) {
            // The form stays open unless the panel raises Saved, so a save that never raises it
            // leaves the dialog up.
            pnlLab.Save();
        }

        private void pnlLab_Cancelled(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void pnlLab_Saved(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void pnlLab_SchedulingOptionChanged(object sender, EventArgs e) {
            // The sender is unboxed as the int option value. A value of 7 shows the "Currently
            // unscheduled" warning and any other value hides it; a sender that is not a boxed int
            // throws.
            pnlScheduleWarning.Visible = ((int)sender == 7);
        }

        private void frmGeneralLabOrder_FormClosed(object sender, FormClosedEventArgs e) {
            // Cleanup runs before Dispose, and a garbage collection is then forced.
            pnlLab.Cleanup();
            pnlLab.Dispose();
            GC.Collect();
        }

        private void btnNext_Click(object sender, EventArgs e) {
            // The panel switches between its sections; the button label is updated only through
            // the expand events.
            pnlLab.NextPrev();
        }

        private void pnlLab_ScheduleExpanded(object sender, EventArgs e) {
            SetBtnNext(true);
        }

        private void pnlLab_OrderExpanded(object sender, EventArgs e) {
            SetBtnNext(false);
        }

        /// <summary>
        /// toPrev is true while the schedule section is expanded, and the button then offers a way
        /// back to Lab Details.
        /// </summary>
        private void SetBtnNext(bool toPrev) {
            if (toPrev) {
                btnNext.Text = "Lab Details";
                btnNext.Icon = "arrow_back_vista_24";
            }
            else {
                btnNext.Text = "Scheduling";
                btnNext.Icon = "arrow_fwd_vista_24";
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.btnSave = new VelretoButton();
            this.btnCancel = new VelretoButton();
            this.btnNext = new VelretoButton();
            this.pnlScheduleWarning = new Panel();
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.pnlLab = new pnlOrderLab();
            this.pnlScheduleWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnSave.BackColor = SystemColors.ButtonFace;
            this.btnSave.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSave.Location = new Point(659, 642);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new Padding(0, 0, 14, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new Size(120, 32);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save Order";
            this.btnSave.TextAlign = ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.BackColor = SystemColors.ButtonFace;
            this.btnCancel.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new Point(785, 642);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new Padding(0, 0, 5, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new Size(120, 32);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel Order";
            this.btnCancel.TextAlign = ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnNext.BackColor = SystemColors.ButtonFace;
            this.btnNext.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Icon = "arrow_fwd_vista_24";
            this.btnNext.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNext.Location = new Point(12, 642);
            this.btnNext.Name = "btnNext";
            this.btnNext.Padding = new Padding(0, 0, 17, 0);
            this.btnNext.ReadOnlyDisabled = false;
            this.btnNext.Size = new Size(120, 32);
            this.btnNext.TabIndex = 29;
            this.btnNext.Text = "Scheduling";
            this.btnNext.TextAlign = ContentAlignment.MiddleRight;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pnlScheduleWarning
            // 
            this.pnlScheduleWarning.Controls.Add(this.pictureBox1);
            this.pnlScheduleWarning.Controls.Add(this.label1);
            this.pnlScheduleWarning.Location = new Point(412, 642);
            this.pnlScheduleWarning.Name = "pnlScheduleWarning";
            this.pnlScheduleWarning.Size = new Size(241, 32);
            this.pnlScheduleWarning.TabIndex = 32;
            this.pnlScheduleWarning.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Velreto.Client.EMROrders.Properties.Resources.schedule_warn_25;
            this.pictureBox1.Location = new Point(52, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(25, 25);
            this.pictureBox1.TabIndex = 33;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(83, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(155, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Currently unscheduled";
            // 
            // pnlLab
            // 
            this.pnlLab.BackColor = SystemColors.Window;
            this.pnlLab.dsOrder = null;
            this.pnlLab.Location = new Point(2, 2);
            this.pnlLab.Name = "pnlLab";
            this.pnlLab.SavedOrderID = 0;
            this.pnlLab.Size = new Size(914, 634);
            this.pnlLab.TabIndex = 30;
            this.pnlLab.Cancelled += new System.EventHandler(this.pnlLab_Cancelled);
            this.pnlLab.Saved += new System.EventHandler(this.pnlLab_Saved);
            this.pnlLab.OrderExpanded += new System.EventHandler(this.pnlLab_OrderExpanded);
            this.pnlLab.ScheduleExpanded += new System.EventHandler(this.pnlLab_ScheduleExpanded);
            this.pnlLab.SchedulingOptionChanged += new System.EventHandler(this.pnlLab_SchedulingOptionChanged);
            // 
            // frmGeneralLabOrder
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(905, 674);
            this.ControlBox = false;
            this.Controls.Add(this.pnlScheduleWarning);
            this.Controls.Add(this.pnlLab);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "frmGeneralLabOrder";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "General Lab Order";
            this.FormClosed += new FormClosedEventHandler(this.frmGeneralLabOrder_FormClosed);
            this.pnlScheduleWarning.ResumeLayout(false);
            this.pnlScheduleWarning.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
