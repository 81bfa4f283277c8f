/*
 * Shows the form item that records why a record is inactivated: two checkboxes and a free-text
 * "specify" box. The constructor points the local control fields at the base-class controls, then
 * builds the layout. Initialize picks the hint text by form version, registers four question
 * entries and builds the answer interface from the first one. EnableQuestion only lets the item be
 * enabled when the record-type answer is "3". Edits in the text box go through ChangeAnswer to the
 * base class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
    public class X1050 : MDS3QuestionBase
    {
        /// <summary>
        /// These fields hide the base-class fields of the same names, so they stay null until the
        /// constructor copies the base references into them.
        /// </summary>
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected Velreto.Client.Common.ctlLine ctlTitleLine;
        protected Velreto.Client.Common.PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        System.ComponentModel.IContainer components = null;

        public X1050(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            // These fields must point at the base-class controls before InitializeComponent runs,
            // because the designer code adds children to pnlThis and pnlTitleColor and would
            // otherwise hit null.
            pnlThis = base.pnlThis;
            lblQuestionID = base.lblQuestionID;
            lblQuestionTitle = base.lblQuestionTitle;
            pnlTitleColor = base.pnlTitleColor;
            ctlTitleLine = base.ctlTitleLine;
            this.InitializeComponent();
        }

        public override void Initialize()
        {
            // The hint names the same item that EnableQuestion checks, so both must change
            // together.
            if (ParentSection.MDS3Form.IsVersion11)
            {
                this.label1.Text = "- Complete only if Type of Record is to inactivate a record in error (A0050 = 3)";
            }
            else
            {
                this.label1.Text = "- Complete only if Type of Record is to inactivate a record in error (X0100 = 3)";
            }
            mlstQuestions = new List<MDS3Question>(3);
            // The parent question carries answers A and Z for the checkbox list, while X1050A,
            // X1050Z and X1050Z2 are registered as separate entries; X1050Z2 matches the designer
            // text box's name.
            MDS3Question firstQ = new MDS3Question("X1050", "Reasons for Inactivation");
            firstQ.AnswerStyle = AnswerListStyle.Checkbox;
            firstQ.AnswerHeading = "<B>Check all that apply";
            firstQ.AvailableAnswers.Add(new MDS3Answer("A", "<B>Event did not occur"));
            firstQ.AvailableAnswers.Add(new MDS3Answer("Z", "<B>Other error requiring inactivation"));
            this.AddQuestion(firstQ);
            this.AddQuestion(new MDS3Question("X1050A", "<B>Event did not occur", AnswerListStyle.Checkbox));
            this.AddQuestion(new MDS3Question("X1050Z", "<B>Other error requiring inactivation", AnswerListStyle.Checkbox));
            this.AddQuestion(new MDS3Question("X1050Z2", "<B>Other specify", AnswerListStyle.Text));
            // The interface is built from firstQ below the title line, and the questions added
            // above are then registered.
            this.BuildQuestionInterface(pnlThis, firstQ, ctlTitleLine.Top);
            base.Initialize(mlstQuestions, "X1050", "Reasons for Inactivation");
        }

        /// <summary>
        /// Only forwards to the base, but it is wired to the X1050Z2 TextChanged event, so typing
        /// in the specify box is reported as an answer change.
        /// </summary>
        public override void ChangeAnswer(object sender, System.EventArgs e)
        {
            base.ChangeAnswer(sender, e);
        }

        public override void EnableQuestion(bool pEnable)
        {
            // Enabling can only be narrowed here: a false request stays false, and a true one
            // holds only when the record type answer is "3". That answer is read from A0050 on
            // version 11 forms and from X0100 otherwise.
            if (pEnable && ParentSection.MDS3Form.IsVersion11)
            {
                // On version 11 the answer is queried from the whole form, otherwise it is read
                // from this question's section.
                pEnable = ParentSection.MDS3Form.QueryCurrentAnswer("A0050") == "3";
            }
            else if (pEnable)
            {
                pEnable = (this.ParentSection.GetAnswer("X0100") == "3");
            }
            base.EnableQuestion(pEnable);
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds label1, label2 and X1050Z2 to the base panels and moves each to child index 0,
        /// which brings it to the front of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.X1050Z2 = new System.Windows.Forms.TextBox();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.label2);
            this.pnlThis.Controls.Add(this.X1050Z2);
            this.pnlThis.Size = new System.Drawing.Size(725, 117);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.X1050Z2, 0);
            this.pnlThis.Controls.SetChildIndex(this.label2, 0);
            // 
            // pnlTitleColor
            // 
            this.pnlTitleColor.Controls.Add(this.label1);
            this.pnlTitleColor.Controls.SetChildIndex(this.btnClear, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionTitle, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionID, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.label1, 0);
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
            this.label1.Location = new System.Drawing.Point(195, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(422, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "- Complete only if Type of Record is to inactivate a record in error (A0050 = 3)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(47, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(175, 14);
            this.label2.TabIndex = 8;
            this.label2.Text = "If \"Other\" checked, please specify:";
            // 
            // X1050Z2
            // 
            this.X1050Z2.AccessibleName = "X1050Z2";
            this.X1050Z2.Location = new System.Drawing.Point(228, 88);
            this.X1050Z2.Name = "X1050Z2";
            this.X1050Z2.Size = new System.Drawing.Size(482, 20);
            this.X1050Z2.TabIndex = 7;
            this.X1050Z2.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // X1050
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "X1050";
            this.Size = new System.Drawing.Size(725, 117);
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// label1's designer text is replaced in Initialize by the version-specific hint.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox X1050Z2;
    }
}
