/*
 * Builds the influenza vaccine item as a Windows Forms control with a Yes/No part A, an optional
 * date part B and a coded reason part C. Initialize uses the form's version flags and type to
 * decide whether B exists, adds the questions, has the base class build controls for A and C, then
 * stacks the panels and sizes the control. Layout, validation and enabling all read the visibility
 * of pnlO0250B to know whether B is present. ChangeAnswer passes each edit to the base class and
 * then re-runs EnableQuestion, which turns B and C on or off from A's answer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
    /// <summary>
    /// Influenza vaccine item O0250. Parts A (Yes/No) and C (reason) are always shown; part B
    /// (date) is shown only when the form version calls for it.
    /// </summary>
    public class O0250 : MDS3QuestionBase
    {
        /// <summary>
        /// These five fields hide the base class members of the same names. The constructor points
        /// them at the base objects, so the designer code in this class works on the same controls
        /// the base class owns.
        /// </summary>
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected Velreto.Client.Common.ctlLine ctlTitleLine;
        protected Velreto.Client.Common.PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlO0250A;
        private System.Windows.Forms.Panel pnlO0250C;
        /// <summary>
        /// The date input for part B comes from the designer, not from BuildQuestionInterface. Its
        /// name matches the question ID, which ChangeAnswer copies onto the inner text box.
        /// </summary>
        private Velreto.Client.Common.DateTimePickerCustom O0250B;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Velreto.Client.Common.ctlLine ctlLine1;
        private Velreto.Client.Common.ctlLine ctlLine2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Initialize, ValidateAnswers and EnableQuestion all read this panel's Visible property to
        /// tell whether part B was added.
        /// </summary>
        private System.Windows.Forms.Panel pnlO0250B;

        /// <summary>
        /// The base panels are aliased before InitializeComponent runs, because InitializeComponent
        /// sets properties on pnlThis, lblQuestionTitle and the others, which would still be null.
        /// </summary>
        public O0250(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            pnlThis = base.pnlThis;
            lblQuestionID = base.lblQuestionID;
            lblQuestionTitle = base.lblQuestionTitle;
            pnlTitleColor = base.pnlTitleColor;
            ctlTitleLine = base.ctlTitleLine;

            InitializeComponent();
        }

        #region "Methods"

        /// <summary>
        /// Questions are added in the order A, B (if present), C. Control building and
        /// base.Initialize run only after the list is complete, and layout comes last so it sees
        /// the final panel heights.
        /// </summary>
        public override void Initialize()
        {
            // The else on the next lines binds to the inner if. Only version 11 forms of type 8, 9
            // or 10 size the list for two questions. Capacity is only a starting size, so adding a
            // third question still works.
            if (this.ParentSection.MDS3Form.IsVersion11)
                if ((this.ParentSection.MDS3Form.FormTypeID == 8) || (this.ParentSection.MDS3Form.FormTypeID == 9) || (this.ParentSection.MDS3Form.FormTypeID == 10))
                    mlstQuestions = new System.Collections.Generic.List<MDS3Question>(2);
                    else
                        mlstQuestions = new System.Collections.Generic.List<MDS3Question>(3);
            else
                mlstQuestions = new System.Collections.Generic.List<MDS3Question>(3);

            MDS3Question mdsQuestionA = new MDS3Question("O0250A", "<B>A.</B>  Did the <B>resident receive the influenza vaccine <U>in this facility</U></B> for this year's influenza vaccination season?");
            mdsQuestionA.AnswerHeading = mdsQuestionA.QuestionTitle;
            mdsQuestionA.IsYesNo = true;
            this.AddQuestion(mdsQuestionA);

            // A form flagged as both version 11 and version 14 falls to the else branch and shows
            // B, whatever its type. For example, a version 14 form of type 8 still gets B, while a
            // version 11 only form of type 8 does not.
            if (this.ParentSection.MDS3Form.IsVersion11 && this.ParentSection.MDS3Form.IsVersion14==false )
            {
                if ((this.ParentSection.MDS3Form.FormTypeID == 8) || (this.ParentSection.MDS3Form.FormTypeID == 9) || (this.ParentSection.MDS3Form.FormTypeID == 10))
                {
                    // B is never added for these forms, so the hidden date picker is unhooked and
                    // cannot raise ChangeAnswer for a question that does not exist.
                    this.O0250B.DateChanged -= this.ChangeAnswer; 
                    // With B gone, both route labels under A point past it, either to C or on to
                    // O0300.
                    this.label4.Text = "Continue to O0250C, If influenza vaccine not received, state reason"; 
                    this.label5.Text = "Skip to O0300, Pneumococcal Vaccine"; 
                    this.pnlO0250B.Visible = false;
                }
                else
                {
                    this.pnlO0250B.Visible = true;
                    this.label4.Text = "Skip to O0250C, If influenza vaccine not received, state reason"; 
                    this.label5.Text = "Continue to O0250B, Date influenza vaccine received"; 
                    // B is a date question, and its input is the designer picker, so it gets no
                    // BuildQuestionInterface call below.
                    MDS3Question mdsQuestionB = new MDS3Question("O0250B", "<B>B. Date influenza vaccine received", AnswerListStyle.Date);
                    mdsQuestionB.AnswerHeading = mdsQuestionB.QuestionTitle;
                    this.AddQuestion(mdsQuestionB);
                }
            }
            else
            {
                // Same setup as the shown-B branch above. It runs for forms that are not version
                // 11 and for forms that are also version 14.
                this.pnlO0250B.Visible = true;
                this.label4.Text = "Skip to O0250C, If influenza vaccine not received, state reason";
                this.label5.Text = "Continue to O0250B, Date influenza vaccine received";
                MDS3Question mdsQuestionB = new MDS3Question("O0250B", "<B>B. Date influenza vaccine received", AnswerListStyle.Date);
                mdsQuestionB.AnswerHeading = mdsQuestionB.QuestionTitle;
                this.AddQuestion(mdsQuestionB);
            }

            // The codes run 1 to 6 and then 9. The stored answer is the code string, not the
            // position in the list.
            MDS3Question mdsQuestionC = new MDS3Question("O0250C", "<B>C. If influenza vaccine not received, state reason:");
            mdsQuestionC.AnswerHeading = mdsQuestionC.QuestionTitle;
            mdsQuestionC.AvailableAnswers.Add(new MDS3Answer("1", "<B>Resident not in facility</B> during this year's influenza vaccination season"));
            mdsQuestionC.AvailableAnswers.Add(new MDS3Answer("2", "<B>Received outside of this facility"));
            mdsQuestionC.AvailableAnswers.Add(new MDS3Answer("3", "<B>Not eligible</B> - medical contraindication"));
            mdsQuestionC.AvailableAnswers.Add(new MDS3Answer("4", "<B>Offered and declined"));
            mdsQuestionC.AvailableAnswers.Add(new MDS3Answer("5", "<B>Not offered"));
            mdsQuestionC.AvailableAnswers.Add(new MDS3Answer("6", "<B>Inability to obtain influenza vaccine</B> due to a declared shortage"));
            mdsQuestionC.AvailableAnswers.Add(new MDS3Answer("9", "<B>None of the above"));
            this.AddQuestion(mdsQuestionC);

            // Only A and C get generated controls. Part B already has its picker in pnlO0250B.
            base.BuildQuestionInterface(pnlO0250A, mdsQuestionA, 0);
            base.BuildQuestionInterface(pnlO0250C, mdsQuestionC, 0);
            base.Initialize(mlstQuestions, "O0250", "Influenza Vaccine");

            // The panels stack A, B, C from the top. When B is hidden, C moves up to close the
            // gap.
            if (this.pnlO0250B.Visible)
            {
                // With designer sizes, A sits at y 44 with height 62, so B starts at 106 and C at
                // 168. When B is hidden, C starts at 106 instead.
                this.pnlO0250B.Top = this.pnlO0250A.Bottom;
                this.pnlO0250C.Top = this.pnlO0250B.Bottom;
            }
            else
            {
                this.pnlO0250C.Top = this.pnlO0250A.Bottom;
            }

           // The control's height follows the last panel, plus a 5 pixel margin.
           this.Height = this.pnlO0250C.Bottom + 5;
        }

        /// <summary>
        /// Wired to the picker's DateChanged in InitializeComponent, so date edits come through
        /// here.
        /// </summary>
        public override void ChangeAnswer(object sender, EventArgs e)
        {
            // The event comes from the picker's inner text box. It takes the picker's name so the
            // base handler sees "O0250B". The rename is permanent, so later events skip this step.
            if (((Control)sender).Name == "txtDate")
            {
                ((Control)sender).Name = ((Control)sender).Parent.Name;
                ((Control)sender).AccessibleName = ((Control)sender).Parent.AccessibleName;
            }

            base.ChangeAnswer(sender, e);

            // Skip logic is re-run after every change so B and C follow the current answer to A.
            this.EnableQuestion(true);
        }

        /// <summary>
        /// Every call writes pTextValue into the date picker, whatever pQuestionID is. A null
        /// pTextValue throws.
        /// </summary>
        public override void SetAnswer(string pQuestionID, object pValue, object pTextValue)
        {
            O0250B.Text = pTextValue.ToString();
        }

        public override bool ValidateAnswers()
        {
            // ProcessValidationMessage receives the collected lines by reference. An empty builder
            // means no message was added.
            System.Text.StringBuilder mstrValidation = new System.Text.StringBuilder();

            // The date is checked only while B is shown. When B is hidden it has no answer to
            // check.
            if ((this.pnlO0250B.Visible == true) && (MDS3Functions.IsValidDate(O0250B.Text) == false))
                mstrValidation.AppendLine("O0250B: The value must be a valid date.");

            return this.ProcessValidationMessage(ref mstrValidation);
        }

        /// <summary>
        /// The base class runs first. The panel rules below override it only when enabling; with
        /// pEnable false only the base behaviour applies.
        /// </summary>
        public override void EnableQuestion(bool pEnable)
        {
            base.EnableQuestion(pEnable);

            if (pEnable == true)
            {
                // Example: A = "0" leaves an empty B disabled and C enabled. A = "1" leaves B
                // enabled and an empty C disabled.
                string mAnswerA = this.GetAnswer("O0250A");
               
                if (pnlO0250B.Visible==true)
                { 
                  // An empty B is disabled when A is "0" (No). A date already entered keeps B
                  // enabled, so it can still be edited.
                  if (this.GetAnswer("O0250B") == "")
                      pnlO0250B.Enabled = (mAnswerA != "0");
                  else
                      pnlO0250B.Enabled = true;
                }

              // An empty C is disabled when A is "1" (Yes). A blank A leaves both B and C enabled.
              if (this.GetAnswer("O0250C") == "")
                  pnlO0250C.Enabled = (mAnswerA != "1");
              else
                  pnlO0250C.Enabled = true;
            }
        }

        #endregion

        /// <summary>
        /// Releases the designer container if it was created, then lets the base class dispose its
        /// own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Panel locations set here are replaced by Initialize, which restacks the panels after the
        /// questions are built. pnlThis, pnlTitleColor and the title controls already exist through
        /// the constructor aliases.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.pnlO0250A = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlO0250C = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.O0250B = new Velreto.Client.Common.DateTimePickerCustom();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.ctlLine2 = new Velreto.Client.Common.ctlLine();
            this.pnlO0250B = new System.Windows.Forms.Panel();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.pnlO0250A.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlO0250B.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblQuestionTitle
            // 
            this.lblQuestionTitle.Size = new System.Drawing.Size(106, 15);
            this.lblQuestionTitle.Text = "Influenza Vaccine";
            // 
            // ctlTitleLine
            // 
            this.ctlTitleLine.Location = new System.Drawing.Point(3, 42);
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.pnlO0250B);
            this.pnlThis.Controls.Add(this.pnlO0250C);
            this.pnlThis.Controls.Add(this.pnlO0250A);
            this.pnlThis.Size = new System.Drawing.Size(725, 247);
            this.pnlThis.Controls.SetChildIndex(this.pnlO0250A, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlO0250C, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlO0250B, 0);
            // 
            // pnlTitleColor
            // 
            this.pnlTitleColor.Controls.Add(this.label1);
            this.pnlTitleColor.Size = new System.Drawing.Size(725, 42);
            this.pnlTitleColor.Controls.SetChildIndex(this.btnClear, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.label1, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionTitle, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionID, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(165, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(524, 34);
            this.label1.TabIndex = 3;
            this.label1.Text = "- Refer to current version of RAI manual for current influenza vaccination season and reporting     period.";
            // 
            // pnlO0250A
            // 
            this.pnlO0250A.Controls.Add(this.pictureBox3);
            this.pnlO0250A.Controls.Add(this.label5);
            this.pnlO0250A.Controls.Add(this.pictureBox2);
            this.pnlO0250A.Controls.Add(this.label4);
            this.pnlO0250A.Location = new System.Drawing.Point(0, 44);
            this.pnlO0250A.Name = "pnlO0250A";
            this.pnlO0250A.Size = new System.Drawing.Size(725, 62);
            this.pnlO0250A.TabIndex = 6;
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
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(109, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(264, 14);
            this.label5.TabIndex = 16;
            this.label5.Text = "Continue to O0250B, Date influenza vaccine received";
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
            this.label4.Size = new System.Drawing.Size(311, 14);
            this.label4.TabIndex = 14;
            this.label4.Text = "Skip to O0250C, If influenza vaccine not received, state reason";
            // 
            // pnlO0250C
            // 
            this.pnlO0250C.Location = new System.Drawing.Point(0, 189);
            this.pnlO0250C.Name = "pnlO0250C";
            this.pnlO0250C.Size = new System.Drawing.Size(725, 30);
            this.pnlO0250C.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(8, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 14);
            this.label2.TabIndex = 8;
            this.label2.Text = "B. Date influenza vaccine received";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(230, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(443, 14);
            this.label3.TabIndex = 9;
            this.label3.Text = "Complete date and skip to O0300A, Is the resident's Pneumococcal vaccination up to date?";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Velreto.Client.MDS3.Properties.Resources.chk_arrow_rt;
            this.pictureBox1.Location = new System.Drawing.Point(205, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(19, 8);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // O0250B
            // 
            this.O0250B.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.O0250B.Location = new System.Drawing.Point(25, 29);
            this.O0250B.LowCalendar = 0;
            this.O0250B.MonthOnly = false;
            this.O0250B.Name = "O0250B";
            this.O0250B.Size = new System.Drawing.Size(115, 24);
            this.O0250B.TabIndex = 2;
            this.O0250B.DateChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(11, 2);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(715, 1);
            this.ctlLine1.TabIndex = 12;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // ctlLine2
            // 
            this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine2.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine2.LineWidth = 1;
            this.ctlLine2.Location = new System.Drawing.Point(11, 59);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new System.Drawing.Size(715, 1);
            this.ctlLine2.TabIndex = 13;
            this.ctlLine2.TabStop = false;
            this.ctlLine2.Text = "ctlLine2";
            // 
            // pnlO0250B
            // 
            this.pnlO0250B.Controls.Add(this.label2);
            this.pnlO0250B.Controls.Add(this.ctlLine2);
            this.pnlO0250B.Controls.Add(this.label3);
            this.pnlO0250B.Controls.Add(this.pictureBox1);
            this.pnlO0250B.Controls.Add(this.O0250B);
            this.pnlO0250B.Controls.Add(this.ctlLine1);
            this.pnlO0250B.Location = new System.Drawing.Point(0, 105);
            this.pnlO0250B.Name = "pnlO0250B";
            this.pnlO0250B.Size = new System.Drawing.Size(725, 62);
            this.pnlO0250B.TabIndex = 8;
            // 
            // O0250
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "O0250";
            this.Size = new System.Drawing.Size(725, 247);
            this.pnlThis.ResumeLayout(false);
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.pnlO0250A.ResumeLayout(false);
            this.pnlO0250A.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlO0250B.ResumeLayout(false);
            this.pnlO0250B.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
