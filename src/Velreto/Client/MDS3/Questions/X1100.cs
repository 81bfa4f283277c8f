/*
 * Builds the X1100 attestation block: four text boxes for first name, last name, title and
 * signature, plus one date picker, each named after the question id it answers. The constructor
 * aliases the base controls before the designer code adds these inputs, and Initialize registers
 * the five ids. Edits flow from each text box's TextChanged and the picker's DateChanged into
 * ChangeAnswer. ChangeAnswer renames the picker's inner box before the base records the change.
 * SetAnswer writes only the date text, and ValidateAnswers checks only the date.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
    public class X1100 : MDS3QuestionBase
    {
        /// <summary>
        /// These fields hide the base-class fields of the same names. They refer to the same
        /// controls only because the constructor copies them in.
        /// </summary>
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected Velreto.Client.Common.ctlLine ctlTitleLine;
        protected Velreto.Client.Common.PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        /// <summary>
        /// InitializeComponent creates nothing in this container, so it stays null and Dispose only
        /// calls the base.
        /// </summary>
        System.ComponentModel.IContainer components = null;

        public X1100(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            // These are set before InitializeComponent, which adds controls to pnlThis and
            // pnlTitleColor.
            pnlThis = base.pnlThis;
            lblQuestionID = base.lblQuestionID;
            lblQuestionTitle = base.lblQuestionTitle;
            pnlTitleColor = base.pnlTitleColor;
            ctlTitleLine = base.ctlTitleLine;
            this.InitializeComponent();
        }

        public override void Initialize()
        {
            // The capacity matches the five ids A through E added below. Each id equals the Name
            // of its input in InitializeComponent.
            mlstQuestions = new List<MDS3Question>(5);
            this.AddQuestion(new MDS3Question("X1100A", "Attesting individual's first name", AnswerListStyle.Text));
            this.AddQuestion(new MDS3Question("X1100B", "Attesting individual's last name", AnswerListStyle.Text));
            this.AddQuestion(new MDS3Question("X1100C", "Attesting individual's title", AnswerListStyle.Text));
            this.AddQuestion(new MDS3Question("X1100D", "Signature", AnswerListStyle.Text));
            // This ID must match the picker's name, X1100E, which ChangeAnswer copies onto the
            // inner text box.
            this.AddQuestion(new MDS3Question("X1100E", "Attestation date", AnswerListStyle.Date));
            base.Initialize(mlstQuestions, "X1100", "RN Assessment Coordinator Attestation of Completion");
        }

        public override void ChangeAnswer(object sender, System.EventArgs e)
        {
            // The date picker's inner text box raises change events under the name "txtDate".
            // Renaming it, and its AccessibleName, to its parent's name lets the base class record
            // the change under that item's ID. The rename sticks, so this check only matches on
            // the first event.
            if (((Control)sender).Name == "txtDate")
            {
                ((Control)sender).Name = ((Control)sender).Parent.Name;
                ((Control)sender).AccessibleName = ((Control)sender).Name;
            }
            // By this point the sender's name is a question id, for example X1100A for the
            // first-name box, or X1100E for the picker's renamed inner box.
            base.ChangeAnswer(sender, e);
        }

        public override void SetAnswer(string pQuestionID, object pValue, object pTextValue)
        {
            // Every call writes pTextValue into the date field whatever pQuestionID is, so
            // pTextValue must not be null.
            this.X1100E.Text = pTextValue.ToString();
        }

        public override bool ValidateAnswers()
        {
            System.Text.StringBuilder sbMsg = new System.Text.StringBuilder();

            DateTime dtOut;
            // An empty date is accepted, and only entered text must parse, using the current
            // culture's date formats.
            if (X1100E.Text.Length > 0)
            {
                if (!DateTime.TryParse(X1100E.Text, out dtOut))
                {
                    sbMsg.AppendLine("X1100E:  'Attestation date' must contain a valid date.");
                }
            }

            return ProcessValidationMessage(ref sbMsg);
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
        /// Adds the four text boxes, date picker, labels and four divider lines to pnlThis, then
        /// brings each to the front in turn with SetChildIndex(…, 0). The inputs sit 35 pixels
        /// apart (y 33, 68, 103, 138, 173), with a divider 7 pixels above each of the lower four (y
        /// 61, 96, 131, 166). The text boxes are wired through TextChanged and the picker through
        /// DateChanged, all to ChangeAnswer.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.X1100A = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.X1100B = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.X1100C = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.X1100D = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.X1100E = new Velreto.Client.Common.DateTimePickerCustom();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.ctlLine2 = new Velreto.Client.Common.ctlLine();
            this.ctlLine3 = new Velreto.Client.Common.ctlLine();
            this.ctlLine4 = new Velreto.Client.Common.ctlLine();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.ctlLine4);
            this.pnlThis.Controls.Add(this.ctlLine3);
            this.pnlThis.Controls.Add(this.ctlLine2);
            this.pnlThis.Controls.Add(this.ctlLine1);
            this.pnlThis.Controls.Add(this.X1100E);
            this.pnlThis.Controls.Add(this.label5);
            this.pnlThis.Controls.Add(this.label4);
            this.pnlThis.Controls.Add(this.X1100D);
            this.pnlThis.Controls.Add(this.label3);
            this.pnlThis.Controls.Add(this.X1100C);
            this.pnlThis.Controls.Add(this.label2);
            this.pnlThis.Controls.Add(this.X1100B);
            this.pnlThis.Controls.Add(this.label1);
            this.pnlThis.Controls.Add(this.X1100A);
            this.pnlThis.Size = new System.Drawing.Size(725, 207);
            this.pnlThis.Controls.SetChildIndex(this.X1100A, 0);
            this.pnlThis.Controls.SetChildIndex(this.label1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.X1100B, 0);
            this.pnlThis.Controls.SetChildIndex(this.label2, 0);
            this.pnlThis.Controls.SetChildIndex(this.X1100C, 0);
            this.pnlThis.Controls.SetChildIndex(this.label3, 0);
            this.pnlThis.Controls.SetChildIndex(this.X1100D, 0);
            this.pnlThis.Controls.SetChildIndex(this.label4, 0);
            this.pnlThis.Controls.SetChildIndex(this.label5, 0);
            this.pnlThis.Controls.SetChildIndex(this.X1100E, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine2, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine3, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine4, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(203, 14);
            this.label1.TabIndex = 5;
            this.label1.Text = "A.  Attesting individual\'s first name:";
            // 
            // X1100A
            // 
            this.X1100A.AccessibleName = "X1100A";
            this.X1100A.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.X1100A.Location = new System.Drawing.Point(219, 33);
            this.X1100A.Name = "X1100A";
            this.X1100A.Size = new System.Drawing.Size(302, 22);
            this.X1100A.TabIndex = 6;
            this.X1100A.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(10, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(199, 14);
            this.label2.TabIndex = 7;
            this.label2.Text = "B.  Attesting individual\'s last name:";
            // 
            // X1100B
            // 
            this.X1100B.AccessibleName = "X1100B";
            this.X1100B.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.X1100B.Location = new System.Drawing.Point(219, 68);
            this.X1100B.Name = "X1100B";
            this.X1100B.Size = new System.Drawing.Size(302, 22);
            this.X1100B.TabIndex = 8;
            this.X1100B.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(10, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(167, 14);
            this.label3.TabIndex = 9;
            this.label3.Text = "C.  Attesting individual\'s title:";
            // 
            // X1100C
            // 
            this.X1100C.AccessibleName = "X1100C";
            this.X1100C.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.X1100C.Location = new System.Drawing.Point(219, 103);
            this.X1100C.Name = "X1100C";
            this.X1100C.Size = new System.Drawing.Size(302, 22);
            this.X1100C.TabIndex = 10;
            this.X1100C.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(10, 143);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 14);
            this.label4.TabIndex = 11;
            this.label4.Text = "D.  Signature";
            // 
            // X1100D
            // 
            this.X1100D.AccessibleName = "X1100D";
            this.X1100D.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.X1100D.Location = new System.Drawing.Point(133, 138);
            this.X1100D.Name = "X1100D";
            this.X1100D.Size = new System.Drawing.Size(388, 22);
            this.X1100D.TabIndex = 12;
            this.X1100D.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(10, 179);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 14);
            this.label5.TabIndex = 13;
            this.label5.Text = "E.  Attestation date";
            // 
            // X1100E
            // 
            this.X1100E.AccessibleName = "X1100E";
            this.X1100E.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.X1100E.Location = new System.Drawing.Point(132, 173);
            this.X1100E.LowCalendar = 0;
            this.X1100E.MonthOnly = false;
            this.X1100E.Name = "X1100E";
            this.X1100E.Size = new System.Drawing.Size(111, 24);
            this.X1100E.TabIndex = 14;
            this.X1100E.DateChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(10, 61);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(715, 1);
            this.ctlLine1.TabIndex = 15;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // ctlLine2
            // 
            this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine2.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine2.LineWidth = 1;
            this.ctlLine2.Location = new System.Drawing.Point(10, 96);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new System.Drawing.Size(715, 1);
            this.ctlLine2.TabIndex = 16;
            this.ctlLine2.Text = "ctlLine2";
            // 
            // ctlLine3
            // 
            this.ctlLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine3.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine3.LineWidth = 1;
            this.ctlLine3.Location = new System.Drawing.Point(10, 131);
            this.ctlLine3.Name = "ctlLine3";
            this.ctlLine3.Size = new System.Drawing.Size(715, 1);
            this.ctlLine3.TabIndex = 17;
            this.ctlLine3.Text = "ctlLine3";
            // 
            // ctlLine4
            // 
            this.ctlLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine4.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine4.LineWidth = 1;
            this.ctlLine4.Location = new System.Drawing.Point(10, 166);
            this.ctlLine4.Name = "ctlLine4";
            this.ctlLine4.Size = new System.Drawing.Size(715, 1);
            this.ctlLine4.TabIndex = 18;
            this.ctlLine4.Text = "ctlLine4";
            // 
            // X1100
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "X1100";
            this.Size = new System.Drawing.Size(725, 207);
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Each input's field name equals its control Name and the question id it answers. The
        /// labels and lines only shape the layout.
        /// </summary>
        private System.Windows.Forms.TextBox X1100A;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// SetAnswer and ValidateAnswers read and write this picker directly. Its Name must stay
        /// X1100E, because ChangeAnswer copies it onto the inner text box.
        /// </summary>
        private Velreto.Client.Common.DateTimePickerCustom X1100E;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox X1100D;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox X1100C;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox X1100B;
        private Velreto.Client.Common.ctlLine ctlLine4;
        private Velreto.Client.Common.ctlLine ctlLine3;
        private Velreto.Client.Common.ctlLine ctlLine2;
        private Velreto.Client.Common.ctlLine ctlLine1;
    }
}
