namespace Velreto.Client.Common
{
    partial class frmInsuranceSelection
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInsuranceSelection));
            this.ctlInsuranceSelection1 = new ctlInsuranceSelection();
            this.SuspendLayout();
            // 
            // ctlInsuranceSelection1
            // 
            this.ctlInsuranceSelection1.AllowedInsuranceIDSelections = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlInsuranceSelection1.AllowedInsuranceIDSelections")));
            this.ctlInsuranceSelection1.AllowMultiSelect = false;
            this.ctlInsuranceSelection1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlInsuranceSelection1.BackColor = System.Drawing.SystemColors.Window;
            this.ctlInsuranceSelection1.FacilityID = int.MinValue;
            this.ctlInsuranceSelection1.ForceSubplansVisible = false;
            this.ctlInsuranceSelection1.Location = new System.Drawing.Point(12, 12);
            this.ctlInsuranceSelection1.Name = "ctlInsuranceSelection1";
            this.ctlInsuranceSelection1.RemovedInsuranceIDs = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlInsuranceSelection1.RemovedInsuranceIDs")));
            this.ctlInsuranceSelection1.RestrictedInsuranceIDSelections = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlInsuranceSelection1.RestrictedInsuranceIDSelections")));
            this.ctlInsuranceSelection1.SelectedInsuranceIDs = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlInsuranceSelection1.SelectedInsuranceIDs")));
            this.ctlInsuranceSelection1.Size = new System.Drawing.Size(660, 510);
            this.ctlInsuranceSelection1.TabIndex = 0;
            this.ctlInsuranceSelection1.VisibleInsuranceIDs = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlInsuranceSelection1.VisibleInsuranceIDs")));
            // 
            // frmInsuranceSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(684, 554);
            this.ControlBox = false;
            this.Controls.Add(this.ctlInsuranceSelection1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(690, 560);
            this.Name = "frmInsuranceSelection";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Insurance Selection";
            this.ResumeLayout(false);
        }

        #endregion

        private ctlInsuranceSelection ctlInsuranceSelection1;
    }
}
