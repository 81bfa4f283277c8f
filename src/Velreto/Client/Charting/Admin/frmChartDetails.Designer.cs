namespace Velreto.Client.Charting.Admin
{
    partial class frmChartDetails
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChartDetails));
            this.grpAppearance = new System.Windows.Forms.GroupBox();
            this.propBasic = new System.Windows.Forms.PropertyGrid();
            this.grpPreview = new System.Windows.Forms.GroupBox();
            this.lblChartName = new System.Windows.Forms.Label();
            this.txtChartName = new System.Windows.Forms.TextBox();
            this.pnlSeries = new System.Windows.Forms.Panel();
            this.lblSelectResident = new System.Windows.Forms.Label();
            this.btnRefresh = new Velreto.Client.Common.VelretoButton();
            this.btnPreview = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnSeriesAdd = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.grpAppearance.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAppearance
            // 
            this.grpAppearance.Controls.Add(this.propBasic);
            this.grpAppearance.Location = new System.Drawing.Point(12, 222);
            this.grpAppearance.Name = "grpAppearance";
            this.grpAppearance.Size = new System.Drawing.Size(340, 301);
            this.grpAppearance.TabIndex = 0;
            this.grpAppearance.TabStop = false;
            this.grpAppearance.Text = "Chart Appearance";
            // 
            // propBasic
            // 
            this.propBasic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propBasic.Location = new System.Drawing.Point(3, 16);
            this.propBasic.Name = "propBasic";
            this.propBasic.Size = new System.Drawing.Size(334, 282);
            this.propBasic.TabIndex = 0;
            // 
            // grpPreview
            // 
            this.grpPreview.Location = new System.Drawing.Point(358, 222);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.Size = new System.Drawing.Size(340, 301);
            this.grpPreview.TabIndex = 4;
            this.grpPreview.TabStop = false;
            this.grpPreview.Text = "Preview";
            // 
            // lblChartName
            // 
            this.lblChartName.AutoSize = true;
            this.lblChartName.Location = new System.Drawing.Point(13, 13);
            this.lblChartName.Name = "lblChartName";
            this.lblChartName.Size = new System.Drawing.Size(63, 13);
            this.lblChartName.TabIndex = 7;
            this.lblChartName.Text = "Chart Name";
            // 
            // txtChartName
            // 
            this.txtChartName.Location = new System.Drawing.Point(16, 30);
            this.txtChartName.Name = "txtChartName";
            this.txtChartName.Size = new System.Drawing.Size(336, 20);
            this.txtChartName.TabIndex = 8;
            this.txtChartName.TextChanged += new System.EventHandler(this.txtChartName_TextChanged);
            // 
            // pnlSeries
            // 
            this.pnlSeries.AutoScroll = true;
            this.pnlSeries.Location = new System.Drawing.Point(16, 57);
            this.pnlSeries.Name = "pnlSeries";
            this.pnlSeries.Size = new System.Drawing.Size(682, 159);
            this.pnlSeries.TabIndex = 10;
            // 
            // lblSelectResident
            // 
            this.lblSelectResident.AutoSize = true;
            this.lblSelectResident.Location = new System.Drawing.Point(148, 539);
            this.lblSelectResident.Name = "lblSelectResident";
            this.lblSelectResident.Size = new System.Drawing.Size(361, 13);
            this.lblSelectResident.TabIndex = 34;
            this.lblSelectResident.Text = "You may preview this chart with live data if you select a resident and return.";
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRefresh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Icon = "change_24";
            this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresh.Location = new System.Drawing.Point(12, 529);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnRefresh.Size = new System.Drawing.Size(85, 32);
            this.btnRefresh.TabIndex = 33;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPreview.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreview.Icon = "view_24";
            this.btnPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPreview.Location = new System.Drawing.Point(358, 529);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Padding = new System.Windows.Forms.Padding(0, 0, 24, 0);
            this.btnPreview.Size = new System.Drawing.Size(150, 32);
            this.btnPreview.TabIndex = 12;
            this.btnPreview.Text = "View Live Data";
            this.btnPreview.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPreview.UseVisualStyleBackColor = false;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(618, 529);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSeriesAdd
            // 
            this.btnSeriesAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSeriesAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSeriesAdd.Icon = "add_16";
            this.btnSeriesAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSeriesAdd.Location = new System.Drawing.Point(598, 26);
            this.btnSeriesAdd.Name = "btnSeriesAdd";
            this.btnSeriesAdd.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.btnSeriesAdd.Size = new System.Drawing.Size(100, 26);
            this.btnSeriesAdd.TabIndex = 11;
            this.btnSeriesAdd.Text = "Add Series";
            this.btnSeriesAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSeriesAdd.UseVisualStyleBackColor = false;
            this.btnSeriesAdd.Click += new System.EventHandler(this.btnAddSeries_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(532, 529);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmChartDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(709, 567);
            this.ControlBox = false;
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.lblSelectResident);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSeriesAdd);
            this.Controls.Add(this.pnlSeries);
            this.Controls.Add(this.txtChartName);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpPreview);
            this.Controls.Add(this.grpAppearance);
            this.Controls.Add(this.lblChartName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmChartDetails";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Chart Details";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmChartDetails_FormClosing);
            this.grpAppearance.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpAppearance;
        private System.Windows.Forms.GroupBox grpPreview;
        private Velreto.Client.Common.VelretoButton btnSave;
        private System.Windows.Forms.Label lblChartName;
        private System.Windows.Forms.TextBox txtChartName;
        private System.Windows.Forms.Panel pnlSeries;
        private System.Windows.Forms.PropertyGrid propBasic;
        private Velreto.Client.Common.VelretoButton btnSeriesAdd;
        private Velreto.Client.Common.VelretoButton btnPreview;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private Velreto.Client.Common.VelretoButton btnRefresh;
        private System.Windows.Forms.Label lblSelectResident;
    }
}
