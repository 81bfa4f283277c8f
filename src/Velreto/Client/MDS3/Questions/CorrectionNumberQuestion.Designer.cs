namespace Velreto.Client.MDS3.Questions
{
    partial class CorrectionNumberQuestion : MDS3QuestionBase  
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
            this.X0800A = new System.Windows.Forms.TextBox();
            this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
            this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.panelNotification1.SuspendLayout();
            this.SuspendLayout();
            //
            // ctlTitleLine
            //
            this.ctlTitleLine.Location = new System.Drawing.Point(3, 50);
            //
            // pnlThis
            //
            this.pnlThis.Controls.Add(this.X0800A);
            this.pnlThis.Controls.Add(this.panelNotification1);
            this.pnlThis.Controls.Add(this.label1);
            this.pnlThis.Size = new System.Drawing.Size(725, 92);
            this.pnlThis.Controls.SetChildIndex(this.label1, 0);
            this.pnlThis.Controls.SetChildIndex(this.panelNotification1, 0);
            this.pnlThis.Controls.SetChildIndex(this.X0800A, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            //
            // pnlTitleColor
            //
            this.pnlTitleColor.Location = new System.Drawing.Point(0, 27);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(71, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(598, 14);
            this.label1.TabIndex = 5;
            this.label1.Text = "Enter the number of correction requests to modify/inactivate the existing record" +
                ", including the present one";
            //
            // X0800A
            //
            this.X0800A.AccessibleName = "X0800";
            this.X0800A.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.X0800A.Location = new System.Drawing.Point(25, 60);
            this.X0800A.Name = "X0800A";
            this.X0800A.Size = new System.Drawing.Size(40, 22);
            this.X0800A.TabIndex = 6;
            this.X0800A.TextChanged += new System.EventHandler(this.ChangeAnswer);
            //
            // panelNotification1
            //
            this.panelNotification1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotification1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelNotification1.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification1.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification1.BorderWidth = 1;
            this.panelNotification1.Controls.Add(this.ctlHTMLLabel1);
            this.panelNotification1.Location = new System.Drawing.Point(0, 0);
            this.panelNotification1.Name = "panelNotification1";
            this.panelNotification1.Size = new System.Drawing.Size(725, 26);
            this.panelNotification1.TabIndex = 8;
            //
            // ctlHTMLLabel1
            //
            this.ctlHTMLLabel1.AutoSize = true;
            this.ctlHTMLLabel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(3, 6);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(669, 15);
            this.ctlHTMLLabel1.TabIndex = 0;
            this.ctlHTMLLabel1.Text = "<B>Correction Attestation Section</B> - Complete this section to explain and atte" +
                "st to the modification/inactivation request";
            //
            // CorrectionNumberQuestion
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "X0800";
            this.Size = new System.Drawing.Size(725, 92);
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.panelNotification1.ResumeLayout(false);
            this.panelNotification1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected Velreto.Client.Common.ctlLine ctlTitleLine;
        protected Velreto.Client.Common.PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox X0800A;
        private Velreto.Client.Common.PanelNotification panelNotification1;
        private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel1;
    }
}
