namespace Velreto.Client.MDS3.Questions
{
    partial class ReferenceDatesQuestion : MDS3QuestionBase  
    {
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.X0700A = new Velreto.Client.Common.DateTimePickerCustom();
            this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.X0700B = new Velreto.Client.Common.DateTimePickerCustom();
            this.ctlHTMLLabel2 = new Velreto.Client.Common.ctlHTMLLabel();
            this.X0700C = new Velreto.Client.Common.DateTimePickerCustom();
            this.ctlHTMLLabel3 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.ctlLine2 = new Velreto.Client.Common.ctlLine();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.SuspendLayout();
            //
            // lblQuestionTitle
            //
            this.lblQuestionTitle.Size = new System.Drawing.Size(33, 15);
            this.lblQuestionTitle.Text = "Date";
            //
            // pnlThis
            //
            this.pnlThis.Controls.Add(this.ctlLine2);
            this.pnlThis.Controls.Add(this.ctlLine1);
            this.pnlThis.Controls.Add(this.X0700C);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel3);
            this.pnlThis.Controls.Add(this.X0700B);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel2);
            this.pnlThis.Controls.Add(this.X0700A);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel1);
            this.pnlThis.Size = new System.Drawing.Size(725, 180);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel1, 0);
            this.pnlThis.Controls.SetChildIndex(this.X0700A, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel2, 0);
            this.pnlThis.Controls.SetChildIndex(this.X0700B, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel3, 0);
            this.pnlThis.Controls.SetChildIndex(this.X0700C, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine2, 0);
            //
            // pnlTitleColor
            //
            this.pnlTitleColor.Controls.Add(this.label2);
            this.pnlTitleColor.Controls.Add(this.label1);
            this.pnlTitleColor.Controls.SetChildIndex(this.btnClear, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.label1, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionTitle, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionID, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.label2, 0);
            //
            // btnClear
            //
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(84, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(246, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "on existing record to be modified/inactivated";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(329, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "- Complete one only";
            //
            // X0700A
            //
            this.X0700A.AccessibleName = "X0700A";
            this.X0700A.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.X0700A.Location = new System.Drawing.Point(24, 48);
            this.X0700A.LowCalendar = 0;
            this.X0700A.MonthOnly = false;
            this.X0700A.Name = "X0700A";
            this.X0700A.Size = new System.Drawing.Size(109, 24);
            this.X0700A.TabIndex = 5;
            this.X0700A.DateChanged += new System.EventHandler(this.ChangeAnswer);
            //
            // ctlHTMLLabel1
            //
            this.ctlHTMLLabel1.AutoSize = true;
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(10, 31);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(612, 14);
            this.ctlHTMLLabel1.TabIndex = 6;
            this.ctlHTMLLabel1.Text = "<B>A.  Assessment Reference Date</B> (A2300 on existing record to be modified/inac" +
                "tivated) - Complete only if X0600F = 99";
            //
            // X0700B
            //
            this.X0700B.AccessibleName = "X0700B";
            this.X0700B.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.X0700B.Location = new System.Drawing.Point(24, 97);
            this.X0700B.LowCalendar = 0;
            this.X0700B.MonthOnly = false;
            this.X0700B.Name = "X0700B";
            this.X0700B.Size = new System.Drawing.Size(109, 24);
            this.X0700B.TabIndex = 7;
            this.X0700B.DateChanged += new System.EventHandler(this.ChangeAnswer);
            //
            // ctlHTMLLabel2
            //
            this.ctlHTMLLabel2.AutoSize = true;
            this.ctlHTMLLabel2.LineSpacing = 0F;
            this.ctlHTMLLabel2.Location = new System.Drawing.Point(10, 80);
            this.ctlHTMLLabel2.Name = "ctlHTMLLabel2";
            this.ctlHTMLLabel2.Size = new System.Drawing.Size(594, 14);
            this.ctlHTMLLabel2.TabIndex = 8;
            this.ctlHTMLLabel2.Text = "<B>B.  Discharge Date</B> (A2000 on existing record to be modified/inactivated) - " +
                "Complete only if X0600F = 10, 11, or 12";
            //
            // X0700C
            //
            this.X0700C.AccessibleName = "X0700C";
            this.X0700C.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.X0700C.Location = new System.Drawing.Point(24, 146);
            this.X0700C.LowCalendar = 0;
            this.X0700C.MonthOnly = false;
            this.X0700C.Name = "X0700C";
            this.X0700C.Size = new System.Drawing.Size(109, 24);
            this.X0700C.TabIndex = 9;
            this.X0700C.DateChanged += new System.EventHandler(this.ChangeAnswer);
            //
            // ctlHTMLLabel3
            //
            this.ctlHTMLLabel3.AutoSize = true;
            this.ctlHTMLLabel3.LineSpacing = 0F;
            this.ctlHTMLLabel3.Location = new System.Drawing.Point(10, 129);
            this.ctlHTMLLabel3.Name = "ctlHTMLLabel3";
            this.ctlHTMLLabel3.Size = new System.Drawing.Size(522, 14);
            this.ctlHTMLLabel3.TabIndex = 10;
            this.ctlHTMLLabel3.Text = "<B>C.  Entry Date</B> (A1600 on existing record to be modified/inactivated) - Com" +
                "plete only if X0600F = 01";
            //
            // ctlLine1
            //
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(10, 76);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(715, 1);
            this.ctlLine1.TabIndex = 11;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            //
            // ctlLine2
            //
            this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine2.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine2.LineWidth = 1;
            this.ctlLine2.Location = new System.Drawing.Point(10, 125);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new System.Drawing.Size(715, 1);
            this.ctlLine2.TabIndex = 12;
            this.ctlLine2.TabStop = false;
            this.ctlLine2.Text = "ctlLine2";
            //
            // ReferenceDatesQuestion
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "X0700";
            this.Size = new System.Drawing.Size(725, 180);
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected Velreto.Client.Common.ctlLine ctlTitleLine;
        protected Velreto.Client.Common.PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Velreto.Client.Common.DateTimePickerCustom X0700A;
        private Velreto.Client.Common.ctlLine ctlLine2;
        private Velreto.Client.Common.ctlLine ctlLine1;
        private Velreto.Client.Common.DateTimePickerCustom X0700C;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel3;
        private Velreto.Client.Common.DateTimePickerCustom X0700B;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel2;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel1;
    }
}
