namespace Velreto.Client.EMROrders
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class pnlSchedulingMedCustomSingle
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.velretoFieldLabel6 = new Velreto.Client.Common.VelretoFieldLabel();
            this.lblDate = new Velreto.Client.Common.VelretoFieldLabel();
            this.cboTimeSingle = new Velreto.Client.Common.CustomComboBox();
            this.dtpcDateSingle = new Velreto.Client.Common.DateTimePickerCustom();
            this.SuspendLayout();
            // 
            // velretoFieldLabel6
            // 
            this.velretoFieldLabel6.Font = new Font("Verdana", 9F);
            this.velretoFieldLabel6.ForeColor = Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.velretoFieldLabel6.Location = new Point(105, 0);
            this.velretoFieldLabel6.Name = "velretoFieldLabel6";
            this.velretoFieldLabel6.Size = new Size(77, 14);
            this.velretoFieldLabel6.TabIndex = 39;
            this.velretoFieldLabel6.Text = "Time";
            // 
            // lblDate
            // 
            this.lblDate.Font = new Font("Verdana", 9F);
            this.lblDate.ForeColor = Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblDate.Location = new Point(0, 0);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new Size(95, 14);
            this.lblDate.TabIndex = 38;
            this.lblDate.Text = "Date";
            // 
            // cboTimeSingle
            // 
            this.cboTimeSingle.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboTimeSingle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTimeSingle.FormattingEnabled = true;
            this.cboTimeSingle.Location = new Point(107, 17);
            this.cboTimeSingle.Name = "cboTimeSingle";
            this.cboTimeSingle.Size = new Size(75, 21);
            this.cboTimeSingle.TabIndex = 37;
            // 
            // dtpcDateSingle
            // 
            this.dtpcDateSingle.Location = new Point(2, 17);
            this.dtpcDateSingle.LowCalendar = 0;
            this.dtpcDateSingle.MonthOnly = false;
            this.dtpcDateSingle.Name = "dtpcDateSingle";
            this.dtpcDateSingle.Size = new Size(99, 24);
            this.dtpcDateSingle.TabIndex = 36;
            // 
            // pnlSchedulingMedCustomSingle
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.velretoFieldLabel6);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.cboTimeSingle);
            this.Controls.Add(this.dtpcDateSingle);
            this.DoubleBuffered = true;
            this.Name = "pnlSchedulingMedCustomSingle";
            this.Size = new Size(185, 40);
            this.ResumeLayout(false);
        }

        #endregion

        private  Common.VelretoFieldLabel velretoFieldLabel6;
        private  Common.VelretoFieldLabel lblDate;
        private Common.CustomComboBox cboTimeSingle;
        private Common.DateTimePickerCustom dtpcDateSingle;
    }
}
