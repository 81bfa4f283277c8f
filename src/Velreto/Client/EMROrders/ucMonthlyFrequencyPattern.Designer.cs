namespace Velreto.Client.EMROrders
{
	partial class ucMonthlyFrequencyPattern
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

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucMonthlyFrequencyPattern));
            this.cboDayOfWeek = new System.Windows.Forms.ComboBox();
            this.cboSequence = new System.Windows.Forms.ComboBox();
            this.txtMonthFrequency = new System.Windows.Forms.TextBox();
            this.txtMonths = new System.Windows.Forms.TextBox();
            this.txtDay = new System.Windows.Forms.TextBox();
            this.lstMonthlyOptions = new Velreto.Client.WpfCommon.WrapVelretoTouchList();
            this.SuspendLayout();
            // 
            // cboDayOfWeek
            // 
            this.cboDayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDayOfWeek.FormattingEnabled = true;
            this.cboDayOfWeek.Items.AddRange(new object[] {
            "Sunday",
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday"});
            this.cboDayOfWeek.Location = new System.Drawing.Point(130, 33);
            this.cboDayOfWeek.Name = "cboDayOfWeek";
            this.cboDayOfWeek.Size = new System.Drawing.Size(85, 21);
            this.cboDayOfWeek.TabIndex = 4;
            this.cboDayOfWeek.Enter += new System.EventHandler(this.cboSequence_Enter);
            // 
            // cboSequence
            // 
            this.cboSequence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSequence.FormattingEnabled = true;
            this.cboSequence.Items.AddRange(new object[] {
            "First",
            "Second",
            "Third",
            "Fourth",
            "Last"});
            this.cboSequence.Location = new System.Drawing.Point(59, 33);
            this.cboSequence.Name = "cboSequence";
            this.cboSequence.Size = new System.Drawing.Size(65, 21);
            this.cboSequence.TabIndex = 4;
            this.cboSequence.Enter += new System.EventHandler(this.cboSequence_Enter);
            // 
            // txtMonthFrequency
            // 
            this.txtMonthFrequency.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMonthFrequency.Location = new System.Drawing.Point(276, 33);
            this.txtMonthFrequency.Name = "txtMonthFrequency";
            this.txtMonthFrequency.Size = new System.Drawing.Size(30, 21);
            this.txtMonthFrequency.TabIndex = 1;
            this.txtMonthFrequency.Enter += new System.EventHandler(this.cboSequence_Enter);
            // 
            // txtMonths
            // 
            this.txtMonths.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMonths.Location = new System.Drawing.Point(152, 4);
            this.txtMonths.Name = "txtMonths";
            this.txtMonths.Size = new System.Drawing.Size(30, 21);
            this.txtMonths.TabIndex = 1;
            this.txtMonths.Enter += new System.EventHandler(this.txtDay_Enter);
            // 
            // txtDay
            // 
            this.txtDay.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDay.Location = new System.Drawing.Point(59, 4);
            this.txtDay.Name = "txtDay";
            this.txtDay.Size = new System.Drawing.Size(30, 21);
            this.txtDay.TabIndex = 1;
            this.txtDay.Enter += new System.EventHandler(this.txtDay_Enter);
            // 
            // lstMonthlyOptions
            // 
            this.lstMonthlyOptions.DataSource = null;
            this.lstMonthlyOptions.DisplayDetailMember = "";
            this.lstMonthlyOptions.DisplayMember = "";
            this.lstMonthlyOptions.Items = ((System.Collections.Generic.List<object>)(resources.GetObject("lstMonthlyOptions.Items")));
            this.lstMonthlyOptions.KeyMember = "";
            this.lstMonthlyOptions.ListStyle = Velreto.Client.WpfCommon.VelretoCheckedListStyle.Radio;
            this.lstMonthlyOptions.Location = new System.Drawing.Point(0, 0);
            this.lstMonthlyOptions.Name = "lstMonthlyOptions";
            this.lstMonthlyOptions.SelectedIndex = -1;
            this.lstMonthlyOptions.SelectedValue = null;
            this.lstMonthlyOptions.Size = new System.Drawing.Size(395, 68);
            this.lstMonthlyOptions.TabIndex = 6;
            this.lstMonthlyOptions.TagMember = "";
            this.lstMonthlyOptions.ValueMember = "";
            // 
            // ucMonthlyFrequencyPattern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboDayOfWeek);
            this.Controls.Add(this.cboSequence);
            this.Controls.Add(this.txtMonthFrequency);
            this.Controls.Add(this.txtMonths);
            this.Controls.Add(this.txtDay);
            this.Controls.Add(this.lstMonthlyOptions);
            this.DoubleBuffered = true;
            this.Name = "ucMonthlyFrequencyPattern";
            this.Size = new System.Drawing.Size(493, 215);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TextBox txtDay;
		private System.Windows.Forms.TextBox txtMonths;
		private System.Windows.Forms.ComboBox cboSequence;
		private System.Windows.Forms.ComboBox cboDayOfWeek;
		private System.Windows.Forms.TextBox txtMonthFrequency;
		private Velreto.Client.WpfCommon.WrapVelretoTouchList lstMonthlyOptions;

	}
}
