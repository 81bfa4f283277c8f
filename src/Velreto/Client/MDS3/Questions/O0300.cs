/*
 * Builds the pneumococcal vaccine item as a Windows Forms control with a Yes/No part A and a coded
 * reason part B. Initialize adds both questions, has the base class build their controls inside
 * the designer panels, and stacks B directly under A. Each answer change goes through
 * ChangeAnswer, which enables the skip link to O0400 when A is Yes and re-runs EnableQuestion to
 * switch B on or off.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
    /// <summary>
    /// Pneumococcal vaccine item O0300: part A (Yes/No) and part B (reason not received).
    /// </summary>
    public class O0300 : MDS3QuestionBase
    {
        /// <summary>
        /// These fields hide the base class members of the same names. The constructor points them
        /// at the base objects so the designer code reaches the same controls.
        /// </summary>
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected Velreto.Client.Common.ctlLine ctlTitleLine;
        protected Velreto.Client.Common.PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlO0300A;
        /// <summary>
        /// Starts disabled. ChangeAnswer enables it only while A's answer is "1".
        /// </summary>
        private System.Windows.Forms.LinkLabel lnkToO0400;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label4;
        private Velreto.Client.Common.ctlLine ctlLine1;
        /// <summary>
        /// BuildQuestionInterface fills this panel with B's answer controls during Initialize.
        /// </summary>
        private System.Windows.Forms.Panel pnlO0300B;

        /// <summary>
        /// The aliases are set before InitializeComponent, which uses pnlThis and pnlTitleColor.
        /// </summary>
        public O0300(MDS3PageBase pageOwner) : base(pageOwner)
        {
            pnlThis = base.pnlThis;
            lblQuestionID = base.lblQuestionID;
            lblQuestionTitle = base.lblQuestionTitle;
            pnlTitleColor = base.pnlTitleColor;
            ctlTitleLine = base.ctlTitleLine;

            InitializeComponent();
        }

        #region "Methods"

        public override void Initialize()
        {
            // The capacity of 2 matches the two questions added below.
            mlstQuestions = new System.Collections.Generic.List<MDS3Question>(2);

            MDS3Question mdsQuestionA = new MDS3Question("O0300A", "<B>A. Is the resident's Pneumococcal vaccination up to date?");
            mdsQuestionA.AnswerHeading = mdsQuestionA.QuestionTitle;
            mdsQuestionA.IsYesNo = true;
            this.AddQuestion(mdsQuestionA);

            MDS3Question mdsQuestionB = new MDS3Question("O0300B", "<B>B. If Pneumococcal vaccine not received, state reason:");
            mdsQuestionB.AnswerHeading = mdsQuestionB.QuestionTitle;
            mdsQuestionB.AvailableAnswers.Add(new MDS3Answer("1", "<B>Not eligible</B> - medical contraindication"));
            mdsQuestionB.AvailableAnswers.Add(new MDS3Answer("2", "<B>Offered and declined"));
            mdsQuestionB.AvailableAnswers.Add(new MDS3Answer("3", "<B>Not offered"));
            this.AddQuestion(mdsQuestionB);

            // Controls are built only after both questions are added, and base.Initialize runs
            // after that, with the full list.
            base.BuildQuestionInterface( pnlO0300A, mdsQuestionA, 0);
            base.BuildQuestionInterface(pnlO0300B, mdsQuestionB, 0);
            base.Initialize(mlstQuestions, "O0300", "Pneumococcal Vaccine");
            // B is placed directly under A, and the control's height ends at B with no margin.
            this.pnlO0300B.Top = this.pnlO0300A.Bottom;

            // With designer sizes, A sits at y 24 with height 62, so B starts at 86. If B stays 25
            // high, the control is 111 pixels tall.
            this.Height = this.pnlO0300B.Bottom;
        }

        /// <summary>
        /// The base class records the answer first, so FindQuestion and GetAnswer below see the new
        /// value.
        /// </summary>
        public override void ChangeAnswer(object sender, EventArgs e)
        {
            base.ChangeAnswer(sender, e);

            // The skip link to O0400 works only when A is "1" (Yes). It starts disabled from the
            // designer.
            this.lnkToO0400.Enabled = (this.FindQuestion("O0300A").AnswerString == "1");

            this.EnableQuestion(true);
        }

        private void lnkToO0400_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link goes to O0400A1 when FindQuestion returns it, otherwise to O0400A4.
            if (this.FindQuestion("O0400A1") != null)
                this.ParentSection.MDS3Form.NavigateTo("O0400A1");
            else
                this.ParentSection.MDS3Form.NavigateTo("O0400A4");
        }

        /// <summary>
        /// The base class runs first. This override only adjusts B, and only when enabling.
        /// </summary>
        public override void EnableQuestion(bool pEnable)
        {
            base.EnableQuestion(pEnable);

            // Once a reason is recorded, B keeps its current state, so a recorded answer is not
            // locked when A changes to Yes.
            if ((pEnable == true) && (this.GetAnswer("O0300B") == ""))
                this.pnlO0300B.Enabled = (this.GetAnswer("O0300A") != "1");
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Locations set here are replaced by Initialize when it restacks B under A.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlO0300A = new System.Windows.Forms.Panel();
            this.lnkToO0400 = new System.Windows.Forms.LinkLabel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.pnlO0300B = new System.Windows.Forms.Panel();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.pnlO0300A.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlO0300B.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.pnlO0300B);
            this.pnlThis.Controls.Add(this.pnlO0300A);
            this.pnlThis.Size = new System.Drawing.Size(725, 167);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlO0300A, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlO0300B, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // pnlO0300A
            // 
            this.pnlO0300A.Controls.Add(this.lnkToO0400);
            this.pnlO0300A.Controls.Add(this.pictureBox3);
            this.pnlO0300A.Controls.Add(this.pictureBox2);
            this.pnlO0300A.Controls.Add(this.label4);
            this.pnlO0300A.Location = new System.Drawing.Point(0, 24);
            this.pnlO0300A.Name = "pnlO0300A";
            this.pnlO0300A.Size = new System.Drawing.Size(725, 62);
            this.pnlO0300A.TabIndex = 13;
            // 
            // lnkToO0400
            // 
            this.lnkToO0400.AccessibleName = "O0400";
            this.lnkToO0400.AutoSize = true;
            this.lnkToO0400.Enabled = false;
            this.lnkToO0400.Location = new System.Drawing.Point(110, 44);
            this.lnkToO0400.Name = "lnkToO0400";
            this.lnkToO0400.Size = new System.Drawing.Size(128, 14);
            this.lnkToO0400.TabIndex = 18;
            this.lnkToO0400.TabStop = true;
            this.lnkToO0400.Text = "Skip to O0400, Therapies";
            this.lnkToO0400.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkToO0400_LinkClicked);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = Velreto.Client.MDS3.Properties.Resources.chk_arrow_rt;
            this.pictureBox3.Location = new System.Drawing.Point(89, 47);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(19, 8);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 17;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = Velreto.Client.MDS3.Properties.Resources.chk_arrow_rt;
            this.pictureBox2.Location = new System.Drawing.Point(89, 28);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(19, 8);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 15;
            this.pictureBox2.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(109, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(359, 14);
            this.label4.TabIndex = 14;
            this.label4.Text = "Continue to O0300B, If Pneumococcal vaccine not received, state reason";
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(10, 1);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(715, 1);
            this.ctlLine1.TabIndex = 14;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // pnlO0300B
            // 
            this.pnlO0300B.Controls.Add(this.ctlLine1);
            this.pnlO0300B.Location = new System.Drawing.Point(0, 100);
            this.pnlO0300B.Name = "pnlO0300B";
            this.pnlO0300B.Size = new System.Drawing.Size(725, 25);
            this.pnlO0300B.TabIndex = 15;
            // 
            // O0300
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "O0300";
            this.Size = new System.Drawing.Size(725, 167);
            this.pnlThis.ResumeLayout(false);
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.pnlO0300A.ResumeLayout(false);
            this.pnlO0300A.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlO0300B.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
