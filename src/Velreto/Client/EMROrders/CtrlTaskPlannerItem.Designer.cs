namespace Velreto.Client.EMROrders
{
	partial class CtrlTaskPlannerItem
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.imgArrow = new System.Windows.Forms.PictureBox();
			this.lblRemaining = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblHour = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgArrow)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlHeader
			// 
			this.pnlHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlHeader.BackColor = System.Drawing.Color.Lavender;
			this.pnlHeader.Controls.Add(this.imgArrow);
			this.pnlHeader.Controls.Add(this.lblRemaining);
			this.pnlHeader.Controls.Add(this.label2);
			this.pnlHeader.Controls.Add(this.lblHour);
			this.pnlHeader.Controls.Add(this.label1);
			this.pnlHeader.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pnlHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlHeader.Location = new System.Drawing.Point(0, 0);
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.Size = new System.Drawing.Size(554, 26);
			this.pnlHeader.TabIndex = 0;
			this.pnlHeader.Click += new System.EventHandler(this.CtrlTaskPlannerItem_Click);
			// 
			// imgArrow
			// 
			this.imgArrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.imgArrow.Image = global::Velreto.Client.EMROrders.Properties.Resources.arrow_dn_14;
			this.imgArrow.InitialImage = global::Velreto.Client.EMROrders.Properties.Resources.arrow_dn_14;
			this.imgArrow.Location = new System.Drawing.Point(535, 7);
			this.imgArrow.Name = "imgArrow";
			this.imgArrow.Size = new System.Drawing.Size(14, 14);
			this.imgArrow.TabIndex = 4;
			this.imgArrow.TabStop = false;
			this.imgArrow.Click += new System.EventHandler(this.CtrlTaskPlannerItem_Click);
			// 
			// lblRemaining
			// 
			this.lblRemaining.AutoSize = true;
			this.lblRemaining.Location = new System.Drawing.Point(352, 6);
			this.lblRemaining.Name = "lblRemaining";
			this.lblRemaining.Size = new System.Drawing.Size(0, 13);
			this.lblRemaining.TabIndex = 3;
			this.lblRemaining.Click += new System.EventHandler(this.CtrlTaskPlannerItem_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(238, 6);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(108, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Remaining Tasks:";
			this.label2.Click += new System.EventHandler(this.CtrlTaskPlannerItem_Click);
			// 
			// lblHour
			// 
			this.lblHour.AutoSize = true;
			this.lblHour.Location = new System.Drawing.Point(111, 6);
			this.lblHour.Name = "lblHour";
			this.lblHour.Size = new System.Drawing.Size(0, 13);
			this.lblHour.TabIndex = 1;
			this.lblHour.Click += new System.EventHandler(this.CtrlTaskPlannerItem_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(102, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Scheduled Hour:";
			this.label1.Click += new System.EventHandler(this.CtrlTaskPlannerItem_Click);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Location = new System.Drawing.Point(1, 28);
			this.panel1.MinimumSize = new System.Drawing.Size(555, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(555, 0);
			this.panel1.TabIndex = 1;
			// 
			// CtrlTaskPlannerItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.pnlHeader);
			this.DoubleBuffered = true;
			this.MinimumSize = new System.Drawing.Size(555, 26);
			this.Name = "CtrlTaskPlannerItem";
			this.Size = new System.Drawing.Size(555, 26);
			this.Click += new System.EventHandler(this.CtrlTaskPlannerItem_Click);
			this.pnlHeader.ResumeLayout(false);
			this.pnlHeader.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgArrow)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pnlHeader;
		private System.Windows.Forms.Label lblRemaining;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblHour;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox imgArrow;
	}
}
