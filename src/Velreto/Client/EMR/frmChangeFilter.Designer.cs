namespace Velreto.Client.EMR
{
    partial class frmChangeFilter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangeFilter));
            this.chkNone = new System.Windows.Forms.CheckBox();
            this.chkPermRecord = new System.Windows.Forms.CheckBox();
            this.chkLast = new System.Windows.Forms.CheckBox();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.cmbUnit = new Velreto.Client.Common.CustomComboBox();
            this.chkShowInprogress = new System.Windows.Forms.CheckBox();
            this.chkShowComplete = new System.Windows.Forms.CheckBox();
            this.chkShowApproved = new System.Windows.Forms.CheckBox();
            this.chkShowDeleted = new System.Windows.Forms.CheckBox();
            this.btnClear = new Velreto.Client.Common.VelretoButton();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.dtpcBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpcEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.SuspendLayout();
            // 
            // chkNone
            // 
            this.chkNone.AutoSize = true;
            this.chkNone.Location = new System.Drawing.Point(69, 18);
            this.chkNone.Name = "chkNone";
            this.chkNone.Size = new System.Drawing.Size(52, 17);
            this.chkNone.TabIndex = 0;
            this.chkNone.Text = "None";
            this.chkNone.UseVisualStyleBackColor = true;
            this.chkNone.CheckedChanged += new System.EventHandler(this.chkNone_CheckedChanged);
            // 
            // chkPermRecord
            // 
            this.chkPermRecord.AutoSize = true;
            this.chkPermRecord.Location = new System.Drawing.Point(69, 41);
            this.chkPermRecord.Name = "chkPermRecord";
            this.chkPermRecord.Size = new System.Drawing.Size(137, 17);
            this.chkPermRecord.TabIndex = 1;
            this.chkPermRecord.Text = "Use Permanent Record";
            this.chkPermRecord.UseVisualStyleBackColor = true;
            this.chkPermRecord.CheckedChanged += new System.EventHandler(this.chkPermRecord_CheckedChanged);
            // 
            // chkLast
            // 
            this.chkLast.AutoSize = true;
            this.chkLast.Location = new System.Drawing.Point(69, 64);
            this.chkLast.Name = "chkLast";
            this.chkLast.Size = new System.Drawing.Size(46, 17);
            this.chkLast.TabIndex = 2;
            this.chkLast.Text = "Last";
            this.chkLast.UseVisualStyleBackColor = true;
            this.chkLast.CheckedChanged += new System.EventHandler(this.chkLast_CheckedChanged);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(206, 153);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.ReadOnlyDisabled = false;
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(292, 153);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtCount
            // 
            this.txtCount.Location = new System.Drawing.Point(112, 62);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(50, 20);
            this.txtCount.TabIndex = 3;
            // 
            // cmbUnit
            // 
            this.cmbUnit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.Location = new System.Drawing.Point(172, 62);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(97, 21);
            this.cmbUnit.TabIndex = 4;
            // 
            // chkShowInprogress
            // 
            this.chkShowInprogress.AutoSize = true;
            this.chkShowInprogress.Location = new System.Drawing.Point(36, 120);
            this.chkShowInprogress.Name = "chkShowInprogress";
            this.chkShowInprogress.Size = new System.Drawing.Size(79, 17);
            this.chkShowInprogress.TabIndex = 5;
            this.chkShowInprogress.Text = "In Progress";
            this.chkShowInprogress.UseVisualStyleBackColor = true;
            // 
            // chkShowComplete
            // 
            this.chkShowComplete.AutoSize = true;
            this.chkShowComplete.Location = new System.Drawing.Point(121, 120);
            this.chkShowComplete.Name = "chkShowComplete";
            this.chkShowComplete.Size = new System.Drawing.Size(70, 17);
            this.chkShowComplete.TabIndex = 6;
            this.chkShowComplete.Text = "Complete";
            this.chkShowComplete.UseVisualStyleBackColor = true;
            // 
            // chkShowApproved
            // 
            this.chkShowApproved.AutoSize = true;
            this.chkShowApproved.Location = new System.Drawing.Point(197, 120);
            this.chkShowApproved.Name = "chkShowApproved";
            this.chkShowApproved.Size = new System.Drawing.Size(72, 17);
            this.chkShowApproved.TabIndex = 7;
            this.chkShowApproved.Text = "Approved";
            this.chkShowApproved.UseVisualStyleBackColor = true;
            // 
            // chkShowDeleted
            // 
            this.chkShowDeleted.AutoSize = true;
            this.chkShowDeleted.Location = new System.Drawing.Point(275, 120);
            this.chkShowDeleted.Name = "chkShowDeleted";
            this.chkShowDeleted.Size = new System.Drawing.Size(63, 17);
            this.chkShowDeleted.TabIndex = 10;
            this.chkShowDeleted.Text = "Deleted";
            this.chkShowDeleted.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClear.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Icon = "del_24";
            this.btnClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClear.Location = new System.Drawing.Point(12, 153);
            this.btnClear.Name = "btnClear";
            this.btnClear.Padding = new System.Windows.Forms.Padding(0, 0, 9, 0);
            this.btnClear.ReadOnlyDisabled = false;
            this.btnClear.Size = new System.Drawing.Size(80, 32);
            this.btnClear.TabIndex = 11;
            this.btnClear.Text = "Clear";
            this.btnClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // chkDate
            // 
            this.chkDate.AutoSize = true;
            this.chkDate.Location = new System.Drawing.Point(69, 88);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(68, 17);
            this.chkDate.TabIndex = 12;
            this.chkDate.Text = "Between";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // dtpcBeginDate
            // 
            this.dtpcBeginDate.Location = new System.Drawing.Point(137, 86);
            this.dtpcBeginDate.LowCalendar = 1;
            this.dtpcBeginDate.MonthOnly = false;
            this.dtpcBeginDate.Name = "dtpcBeginDate";
            this.dtpcBeginDate.Size = new System.Drawing.Size(103, 24);
            this.dtpcBeginDate.TabIndex = 13;
            // 
            // dtpcEndDate
            // 
            this.dtpcEndDate.Location = new System.Drawing.Point(246, 86);
            this.dtpcEndDate.LowCalendar = 1;
            this.dtpcEndDate.MonthOnly = false;
            this.dtpcEndDate.Name = "dtpcEndDate";
            this.dtpcEndDate.Size = new System.Drawing.Size(103, 24);
            this.dtpcEndDate.TabIndex = 14;
            // 
            // frmChangeFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(410, 197);
            this.ControlBox = false;
            this.Controls.Add(this.dtpcEndDate);
            this.Controls.Add(this.dtpcBeginDate);
            this.Controls.Add(this.chkDate);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.chkShowDeleted);
            this.Controls.Add(this.chkShowApproved);
            this.Controls.Add(this.chkShowComplete);
            this.Controls.Add(this.chkShowInprogress);
            this.Controls.Add(this.cmbUnit);
            this.Controls.Add(this.txtCount);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkLast);
            this.Controls.Add(this.chkPermRecord);
            this.Controls.Add(this.chkNone);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChangeFilter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Chart Filter Selection";
            this.Load += new System.EventHandler(this.frmChangeFilter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkNone;
        private System.Windows.Forms.CheckBox chkPermRecord;
        private System.Windows.Forms.CheckBox chkLast;
        private Velreto.Client.Common.VelretoButton btnSave;
        private Velreto.Client.Common.VelretoButton btnCancel;
        private System.Windows.Forms.TextBox txtCount;
        private Velreto.Client.Common.CustomComboBox cmbUnit;
        private System.Windows.Forms.CheckBox chkShowInprogress;
        private System.Windows.Forms.CheckBox chkShowComplete;
        private System.Windows.Forms.CheckBox chkShowApproved;
        private System.Windows.Forms.CheckBox chkShowDeleted;
        private Velreto.Client.Common.VelretoButton btnClear;
        private System.Windows.Forms.CheckBox chkDate;
        private Velreto.Client.Common.DateTimePickerCustom dtpcBeginDate;
        private Velreto.Client.Common.DateTimePickerCustom dtpcEndDate;
    }
}
