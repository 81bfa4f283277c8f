namespace Velreto.Client.EMROrders
{
    using System.Drawing;
    using System.Windows.Forms;
    using Velreto.Client.WpfCommon;

    partial class pnlSchedulingMedCustomRecur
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pnlSchedulingMedCustomRecur));
            this.velretoFieldLabel4 = new Velreto.Client.Common.VelretoFieldLabel();
            this.velretoFieldLabel3 = new Velreto.Client.Common.VelretoFieldLabel();
            this.velretoFieldLabel2 = new Velreto.Client.Common.VelretoFieldLabel();
            this.numOccurences = new System.Windows.Forms.NumericUpDown();
            this.ucRecurrenceFrequencyPattern1 = new Velreto.Client.EMROrders.ucRecurrenceFrequencyPattern();
            this.dtpcEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.velretoFieldLabel1 = new Velreto.Client.Common.VelretoFieldLabel();
            this.cmbTime = new Velreto.Client.Common.CustomComboBox();
            this.dtpcBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.lstEndOptions = new Velreto.Client.WpfCommon.WrapVelretoTouchList();
            ((System.ComponentModel.ISupportInitialize)(this.numOccurences)).BeginInit();
            this.SuspendLayout();
            // 
            // velretoFieldLabel4
            // 
            this.velretoFieldLabel4.Font = new Font("Verdana", 9F);
            this.velretoFieldLabel4.ForeColor = Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.velretoFieldLabel4.Location = new Point(114, 204);
            this.velretoFieldLabel4.Name = "velretoFieldLabel4";
            this.velretoFieldLabel4.Size = new Size(83, 15);
            this.velretoFieldLabel4.TabIndex = 22;
            this.velretoFieldLabel4.Text = "Time";
            // 
            // velretoFieldLabel3
            // 
            this.velretoFieldLabel3.Font = new Font("Verdana", 9F);
            this.velretoFieldLabel3.ForeColor = Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.velretoFieldLabel3.Location = new Point(13, 204);
            this.velretoFieldLabel3.Name = "velretoFieldLabel3";
            this.velretoFieldLabel3.Size = new Size(92, 15);
            this.velretoFieldLabel3.TabIndex = 21;
            this.velretoFieldLabel3.Text = "Begin date";
            // 
            // velretoFieldLabel2
            // 
            this.velretoFieldLabel2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.velretoFieldLabel2.Font = new Font("Verdana", 9F);
            this.velretoFieldLabel2.ForeColor = Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.velretoFieldLabel2.Location = new Point(0, 169);
            this.velretoFieldLabel2.Name = "velretoFieldLabel2";
            this.velretoFieldLabel2.Size = new Size(500, 18);
            this.velretoFieldLabel2.TabIndex = 17;
            this.velretoFieldLabel2.Text = "Recurrence Range";
            // 
            // numOccurences
            // 
            this.numOccurences.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.numOccurences.Location = new Point(312, 238);
            this.numOccurences.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numOccurences.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numOccurences.Name = "numOccurences";
            this.numOccurences.Size = new Size(42, 21);
            this.numOccurences.TabIndex = 19;
            this.numOccurences.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numOccurences.Enter += new System.EventHandler(this.numOccurences_Enter);
            // 
            // ucRecurrenceFrequencyPattern1
            // 
            this.ucRecurrenceFrequencyPattern1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.ucRecurrenceFrequencyPattern1.Location = new Point(16, 21);
            this.ucRecurrenceFrequencyPattern1.Name = "ucRecurrenceFrequencyPattern1";
            this.ucRecurrenceFrequencyPattern1.Size = new Size(484, 140);
            this.ucRecurrenceFrequencyPattern1.TabIndex = 13;
            // 
            // dtpcEndDate
            // 
            this.dtpcEndDate.BackColor = SystemColors.Window;
            this.dtpcEndDate.Location = new Point(299, 267);
            this.dtpcEndDate.LowCalendar = 0;
            this.dtpcEndDate.MonthOnly = false;
            this.dtpcEndDate.Name = "dtpcEndDate";
            this.dtpcEndDate.Size = new Size(92, 20);
            this.dtpcEndDate.TabIndex = 18;
            this.dtpcEndDate.Enter += new System.EventHandler(this.dtpcEndDate_Enter);
            // 
            // velretoFieldLabel1
            // 
            this.velretoFieldLabel1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.velretoFieldLabel1.Font = new Font("Verdana", 9F);
            this.velretoFieldLabel1.ForeColor = Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.velretoFieldLabel1.Location = new Point(0, 0);
            this.velretoFieldLabel1.Name = "velretoFieldLabel1";
            this.velretoFieldLabel1.Size = new Size(500, 18);
            this.velretoFieldLabel1.TabIndex = 16;
            this.velretoFieldLabel1.Text = "Recurrence Pattern";
            // 
            // cmbTime
            // 
            this.cmbTime.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTime.FormattingEnabled = true;
            this.cmbTime.Location = new Point(117, 222);
            this.cmbTime.Name = "cmbTime";
            this.cmbTime.Size = new Size(80, 21);
            this.cmbTime.TabIndex = 15;
            // 
            // dtpcBeginDate
            // 
            this.dtpcBeginDate.Location = new Point(16, 222);
            this.dtpcBeginDate.LowCalendar = 0;
            this.dtpcBeginDate.MonthOnly = false;
            this.dtpcBeginDate.Name = "dtpcBeginDate";
            this.dtpcBeginDate.Size = new Size(95, 24);
            this.dtpcBeginDate.TabIndex = 14;
            // 
            // lstEndOptions
            // 
            this.lstEndOptions.DataSource = null;
            this.lstEndOptions.DisplayDetailMember = "";
            this.lstEndOptions.DisplayMember = "";
            this.lstEndOptions.Items = ((System.Collections.Generic.List<object>)(resources.GetObject("lstEndOptions.Items")));
            this.lstEndOptions.KeyMember = "";
            this.lstEndOptions.ListStyle = Velreto.Client.WpfCommon.VelretoCheckedListStyle.Radio;
            this.lstEndOptions.Location = new Point(220, 204);
            this.lstEndOptions.Name = "lstEndOptions";
            this.lstEndOptions.SelectedIndex = -1;
            this.lstEndOptions.SelectedValue = null;
            this.lstEndOptions.Size = new Size(235, 89);
            this.lstEndOptions.TabIndex = 20;
            this.lstEndOptions.TagMember = "";
            this.lstEndOptions.ValueMember = "";
            // 
            // pnlSchedulingMedCustomRecur
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dtpcEndDate);
            this.Controls.Add(this.velretoFieldLabel4);
            this.Controls.Add(this.velretoFieldLabel3);
            this.Controls.Add(this.velretoFieldLabel2);
            this.Controls.Add(this.numOccurences);
            this.Controls.Add(this.ucRecurrenceFrequencyPattern1);
            this.Controls.Add(this.velretoFieldLabel1);
            this.Controls.Add(this.cmbTime);
            this.Controls.Add(this.dtpcBeginDate);
            this.Controls.Add(this.lstEndOptions);
            this.DoubleBuffered = true;
            this.Name = "pnlSchedulingMedCustomRecur";
            this.Size = new Size(500, 294);
            ((System.ComponentModel.ISupportInitialize)(this.numOccurences)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Common.VelretoFieldLabel velretoFieldLabel4;
        private Common.VelretoFieldLabel velretoFieldLabel3;
        private Common.VelretoFieldLabel velretoFieldLabel2;
        private System.Windows.Forms.NumericUpDown numOccurences;
        private ucRecurrenceFrequencyPattern ucRecurrenceFrequencyPattern1;
        private Common.DateTimePickerCustom dtpcEndDate;
        private Common.VelretoFieldLabel velretoFieldLabel1;
        private Common.CustomComboBox cmbTime;
        private Common.DateTimePickerCustom dtpcBeginDate;
        private Client.WpfCommon.WrapVelretoTouchList lstEndOptions;
    }
}
