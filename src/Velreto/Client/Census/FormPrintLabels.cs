/*
 * Shows a dialog that prints resident identification labels through LabelPrinter. Initialize
 * stores the DataSet, shows the default printer name and binds the identifier combo. The count
 * buttons and the printer button then edit the form's text box and printer label. The Print
 * handler reads the stored DataSet and those two controls at click time. If Print is clicked
 * before Initialize, the null DataSet raises an exception, which the handler catches and shows as
 * a message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

// Velreto Libraries
using Velreto.Client.EMR;
using Velreto.Client.Common;

namespace Velreto.Client.Census
{
    /// <summary>
    /// Dialog that prints resident identification labels from a DataSet passed to Initialize.
    /// </summary>
    public class FormPrintLabels : Form
    {
        /// <summary>
        /// Set by Initialize and read by btnPrint_Click, so the caller's DataSet is used as it
        /// stands at print time.
        /// </summary>
        private DataSet dsResidentInfo;
        /// <summary>
        /// Designer-owned container, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Velreto.Client.Common.VelretoButton btnPrint;
        private Velreto.Client.Common.VelretoButton velretoButton1;
        private Velreto.Client.Common.VelretoButton btnDecNumLabels;
        private Velreto.Client.Common.VelretoButton btnIncNumLabels;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbxNumOfLabels;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblCurrentPrinter;
        private Velreto.Client.Common.VelretoButton btnChangePrinter;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox cbxPrintUID;
        private System.Windows.Forms.ComboBox cboUniqueID;
        private System.Windows.Forms.ComboBox cboResidentID;
        private System.Windows.Forms.Label label1;

        public FormPrintLabels()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this before the dialog is used. The DataSet must contain a "UniqueIdentifier"
        /// table, or this throws. Printing also needs a "ResidentInfo" table.
        /// </summary>
        public void Initialize(DataSet dsResidentInfo)
        {
            this.dsResidentInfo = dsResidentInfo;
            // The label's text is the printer name later passed to PrintResidentLabel.
            lblCurrentPrinter.Text = LabelPrinter.GetDefaultPrinter();
            if (dsResidentInfo.Tables["UniqueIdentifier"].Rows.Count > 0)
            {
                cboUniqueID.DataSource = dsResidentInfo.Tables["UniqueIdentifier"];
                cboUniqueID.DisplayMember = "UniqueDesc";
                cboUniqueID.ValueMember = "UID";
                cboUniqueID.Visible = true;
                // The checkbox is shown only when there are identifiers to pick. When it is hidden
                // it keeps its default unchecked state, so no identifier is printed.
                cbxPrintUID.Visible = true;
            }
            else
            {
                cboUniqueID.Visible = false;
                cbxPrintUID.Visible = false;
            }
            // Index 0 is "Resident Number", the first designer item.
            cboResidentID.SelectedIndex = 0;
        }

        // Buttons
        private void velretoButton1_Click(object sender, EventArgs e)
        {
            // ControlBox is false, so this button is the form's own way to close.
            Close();
        }

        private void btnDecNumLabels_Click(object sender, EventArgs e)
        {
            // The count stops at 1 only when the box holds exactly "1" (spaces ignored).
            int count;
            // For example "3" becomes "2", and text that does not parse is left unchanged.
            if (tbxNumOfLabels.Text.Trim() != "1" && int.TryParse(tbxNumOfLabels.Text, out count))
            {
                tbxNumOfLabels.Text = Convert.ToString(count - 1);                
            }
        }

        private void btnIncNumLabels_Click(object sender, EventArgs e)
        {
            int count;
            // Text that does not parse makes the click do nothing, and this handler sets no upper
            // limit.
            if (int.TryParse(tbxNumOfLabels.Text, out count))
                tbxNumOfLabels.Text = Convert.ToString(count + 1);
        }

        private void btnChangePrinter_Click(object sender, EventArgs e)
        {
            string printer = LabelPrinter.GetNewPrinter();
            // An empty name leaves the current printer unchanged.
            if (printer.Length > 0)
                lblCurrentPrinter.Text = printer;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the first resident row is used.
                DataRow drResidentInfo = dsResidentInfo.Tables["ResidentInfo"].Rows[0];

                // Stays empty unless the checkbox is checked.
                string UniqueID = "";
                // Medical record number is the default. Any combo text other than "Resident
                // Number" keeps it.
                string residentID = drResidentInfo["MedRec"].ToString();
                // The match is on the displayed text, so it must equal the designer item string
                // exactly.
                if (cboResidentID.Text == "Resident Number")
                    residentID = drResidentInfo["ResidentNumber"].ToString();

                // The filter is built from the selected value, so UID 7 gives "UID=7"; [0] takes
                // the first match, and no match throws into the catch below.
                if (cbxPrintUID.Checked)
                    UniqueID = dsResidentInfo.Tables["UniqueIdentifier"].Select("UID=" + cboUniqueID.SelectedValue.ToString())[0]["UniqueValue"].ToString();

                // The printer name comes from lblCurrentPrinter and the count from the text box,
                // converted only here.
                LabelPrinter.PrintResidentLabel(
                    UniqueID, 
                    drResidentInfo["Unit"].ToString(),
                    residentID,
                    drResidentInfo["ResidentName"].ToString(),
                    Convert.ToDateTime(drResidentInfo["AdmitDate"]),
                    drResidentInfo["Gender"].ToString(),
                    Convert.ToInt32(drResidentInfo["Age"]),
                    Convert.ToDateTime(drResidentInfo["DOB"]),
                    drResidentInfo["Clinician"].ToString(),
                    true, 
                    lblCurrentPrinter.Text,
                    Convert.ToInt32(tbxNumOfLabels.Text));
            }
            catch (Exception err)
            {
                // Any failure here, such as missing rows or non-numeric count or field text, is
                // shown only as its message.
                MessageBox.Show(err.Message);
            }             
        }

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then defers to the base
        /// form.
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
        /// The order of the cboResidentID items matters, because Initialize selects index 0.
        /// SuspendLayout and ResumeLayout wrap the property settings so layout runs once at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnPrint = new Velreto.Client.Common.VelretoButton();
            this.velretoButton1 = new Velreto.Client.Common.VelretoButton();
            this.btnDecNumLabels = new Velreto.Client.Common.VelretoButton();
            this.btnIncNumLabels = new Velreto.Client.Common.VelretoButton();
            this.label15 = new System.Windows.Forms.Label();
            this.tbxNumOfLabels = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblCurrentPrinter = new System.Windows.Forms.Label();
            this.btnChangePrinter = new Velreto.Client.Common.VelretoButton();
            this.label14 = new System.Windows.Forms.Label();
            this.cbxPrintUID = new System.Windows.Forms.CheckBox();
            this.cboUniqueID = new System.Windows.Forms.ComboBox();
            this.cboResidentID = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Icon = "print_24";
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.Location = new System.Drawing.Point(12, 187);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnPrint.ReadOnlyDisabled = false;
            this.btnPrint.Size = new System.Drawing.Size(110, 32);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "Print Labels";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // velretoButton1
            // 
            this.velretoButton1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.velretoButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.velretoButton1.Icon = "cancel_24";
            this.velretoButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.velretoButton1.Location = new System.Drawing.Point(279, 185);
            this.velretoButton1.Name = "velretoButton1";
            this.velretoButton1.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.velretoButton1.ReadOnlyDisabled = false;
            this.velretoButton1.Size = new System.Drawing.Size(80, 32);
            this.velretoButton1.TabIndex = 1;
            this.velretoButton1.Text = "Cancel";
            this.velretoButton1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.velretoButton1.UseVisualStyleBackColor = false;
            this.velretoButton1.Click += new System.EventHandler(this.velretoButton1_Click);
            // 
            // btnDecNumLabels
            // 
            this.btnDecNumLabels.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDecNumLabels.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDecNumLabels.Icon = "arrow_dn_14";
            this.btnDecNumLabels.Location = new System.Drawing.Point(106, 9);
            this.btnDecNumLabels.Name = "btnDecNumLabels";
            this.btnDecNumLabels.ReadOnlyDisabled = false;
            this.btnDecNumLabels.Size = new System.Drawing.Size(25, 24);
            this.btnDecNumLabels.TabIndex = 33;
            this.btnDecNumLabels.UseVisualStyleBackColor = false;
            this.btnDecNumLabels.Click += new System.EventHandler(this.btnDecNumLabels_Click);
            // 
            // btnIncNumLabels
            // 
            this.btnIncNumLabels.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnIncNumLabels.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIncNumLabels.Icon = "arrow_up_14";
            this.btnIncNumLabels.Location = new System.Drawing.Point(179, 8);
            this.btnIncNumLabels.Name = "btnIncNumLabels";
            this.btnIncNumLabels.ReadOnlyDisabled = false;
            this.btnIncNumLabels.Size = new System.Drawing.Size(25, 25);
            this.btnIncNumLabels.TabIndex = 32;
            this.btnIncNumLabels.UseVisualStyleBackColor = false;
            this.btnIncNumLabels.Click += new System.EventHandler(this.btnIncNumLabels_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(25, 14);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(63, 13);
            this.label15.TabIndex = 31;
            this.label15.Text = "# of Labels:";
            // 
            // tbxNumOfLabels
            // 
            this.tbxNumOfLabels.Location = new System.Drawing.Point(137, 11);
            this.tbxNumOfLabels.Name = "tbxNumOfLabels";
            this.tbxNumOfLabels.Size = new System.Drawing.Size(36, 20);
            this.tbxNumOfLabels.TabIndex = 30;
            this.tbxNumOfLabels.Text = "1";
            this.tbxNumOfLabels.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblCurrentPrinter);
            this.groupBox1.Controls.Add(this.btnChangePrinter);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Location = new System.Drawing.Point(14, 91);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(345, 88);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Printer";
            // 
            // lblCurrentPrinter
            // 
            this.lblCurrentPrinter.AutoSize = true;
            this.lblCurrentPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentPrinter.ForeColor = System.Drawing.Color.Black;
            this.lblCurrentPrinter.Location = new System.Drawing.Point(105, 20);
            this.lblCurrentPrinter.Name = "lblCurrentPrinter";
            this.lblCurrentPrinter.Size = new System.Drawing.Size(0, 13);
            this.lblCurrentPrinter.TabIndex = 40;
            // 
            // btnChangePrinter
            // 
            this.btnChangePrinter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnChangePrinter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChangePrinter.ForeColor = System.Drawing.Color.Black;
            this.btnChangePrinter.Icon = "change_24";
            this.btnChangePrinter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnChangePrinter.Location = new System.Drawing.Point(214, 50);
            this.btnChangePrinter.Name = "btnChangePrinter";
            this.btnChangePrinter.ReadOnlyDisabled = false;
            this.btnChangePrinter.Size = new System.Drawing.Size(125, 32);
            this.btnChangePrinter.TabIndex = 39;
            this.btnChangePrinter.Text = "Change Printer";
            this.btnChangePrinter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnChangePrinter.UseVisualStyleBackColor = false;
            this.btnChangePrinter.Click += new System.EventHandler(this.btnChangePrinter_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(11, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 13);
            this.label14.TabIndex = 38;
            this.label14.Text = "Current Printer:";
            // 
            // cbxPrintUID
            // 
            this.cbxPrintUID.AutoSize = true;
            this.cbxPrintUID.Location = new System.Drawing.Point(28, 41);
            this.cbxPrintUID.Name = "cbxPrintUID";
            this.cbxPrintUID.Size = new System.Drawing.Size(130, 17);
            this.cbxPrintUID.TabIndex = 35;
            this.cbxPrintUID.Text = "Print Unique Identifier:";
            this.cbxPrintUID.UseVisualStyleBackColor = true;
            // 
            // cboUniqueID
            // 
            this.cboUniqueID.FormattingEnabled = true;
            this.cboUniqueID.Location = new System.Drawing.Point(168, 40);
            this.cboUniqueID.Name = "cboUniqueID";
            this.cboUniqueID.Size = new System.Drawing.Size(191, 21);
            this.cboUniqueID.TabIndex = 36;
            // 
            // cboResidentID
            // 
            this.cboResidentID.FormattingEnabled = true;
            this.cboResidentID.Items.AddRange(new object[] {
            "Resident Number",
            "Medical Record Number"});
            this.cboResidentID.Location = new System.Drawing.Point(168, 67);
            this.cboResidentID.Name = "cboResidentID";
            this.cboResidentID.Size = new System.Drawing.Size(191, 21);
            this.cboResidentID.TabIndex = 37;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 13);
            this.label1.TabIndex = 38;
            this.label1.Text = "Resident Identification:";
            // 
            // FormPrintLabels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 225);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboResidentID);
            this.Controls.Add(this.cboUniqueID);
            this.Controls.Add(this.cbxPrintUID);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnDecNumLabels);
            this.Controls.Add(this.btnIncNumLabels);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.tbxNumOfLabels);
            this.Controls.Add(this.velretoButton1);
            this.Controls.Add(this.btnPrint);
            this.DoubleBuffered = true;
            this.Name = "FormPrintLabels";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Labels";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
