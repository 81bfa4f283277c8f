/*
 * Builds the Q0490 block, one yes/no radio question, with an extra "8" answer on forms that are
 * not version 2.0. When its answer changes, it asks the Q0500 and Q0550 blocks on the same page to
 * re-check their enabled state, then re-checks itself. An answered block stays enabled whenever
 * the caller enables it. Unanswered, it also needs A0310A to be 02, 06 or 99 and Q0400A not to be
 * "1".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
    /// <summary>
    /// Single yes/no question stored under the bare code "Q0490", which Q0550 reads when deciding
    /// whether it is enabled.
    /// </summary>
    public class Q0490 : MDS3QuestionBase
    {
        //Constructor
        public Q0490(MDS3PageBase pageOwner)
            : base(pageOwner)
            {
            // These must be set before InitializeComponent, which uses pnlThis and pnlTitleColor.
            this.pnlThis = base.pnlThis;
            this.lblQuestionID = base.lblQuestionID;
            this.lblQuestionTitle = base.lblQuestionTitle;
            this.pnlTitleColor = base.pnlTitleColor;
            this.ctlTitleLine = base.ctlTitleLine;

            InitializeComponent();
        }

        #region Component Designer generated code

        //Initialize and arrange the objects
        public override void Initialize()
        {
            // Capacity 1 matches the single question added below.
            mlstQuestions = new List<MDS3Question>(1);

            MDS3Question mdsQ0490A = new MDS3Question("Q0490", "<B>Does the resident's clinical record document a request that this question be asked only on comprehensive assessments?");
            mdsQ0490A.AnswerHeading = mdsQ0490A.QuestionTitle;
            mdsQ0490A.AnswerStyle = AnswerListStyle.Radio;
            mdsQ0490A.IsYesNo = true;
            // Version 2.0 forms offer only yes and no. Older forms add "8".
            if (this.ParentSection.MDS3Form.IsVersion20 == false) {
                mdsQ0490A.AvailableAnswers.Add(new MDS3Answer("8", "<B>Information not available"));
            }

            AddQuestion(mdsQ0490A);

            // Offset 0 starts the answers at the top of pnlQ0490, which also holds the skip note
            // and its arrow.
            BuildQuestionInterface(pnlQ0490, mdsQ0490A, 0);
            base.Initialize(mlstQuestions, "Q0490", "Resident's Preference to Avoid Being Asked Question Q0500B.");
            
            // With the designer layout this is 36 + 62 = 98, one less than the designer height of
            // 99.
            this.Height = pnlQ0490.Bottom;
        } //Initialize
        #endregion

        public override void ChangeAnswer(object sender, EventArgs e)
        {       
            // The base handler runs before the re-checks below, so they are evaluated after it has
            // handled the change.
            base.ChangeAnswer(sender, e);
            
            // Each dependent block is looked up by either sub-question ID, with B tried only if A
            // is not found. It is then told to re-check its own rules against the new answer.
            MDS3QuestionBase mdsQ = ParentPage.FindQuestion("Q0500A");
            if (mdsQ != null)
                mdsQ.EnableQuestion(true);
            else
            {
                mdsQ = ParentPage.FindQuestion("Q0500B");
                if (mdsQ != null)
                    mdsQ.EnableQuestion(true);
            }
            mdsQ = ParentPage.FindQuestion("Q0550A");
            if (mdsQ != null)
                mdsQ.EnableQuestion(true);
            else
            {
                mdsQ = ParentPage.FindQuestion("Q0550B");
                if (mdsQ != null)
                    mdsQ.EnableQuestion(true);
            }
            // This block is re-evaluated too. Clearing the answer makes HasValue false, so the
            // A0310A and Q0400A checks apply again.
            this.EnableQuestion(true); //It can change within this question.
        } //ChangeAnswer

        /// <summary>
        /// The caller's value is only narrowed here: a false pEnable passes through unchanged, and
        /// neither check can turn it to true.
        /// </summary>
        public override void EnableQuestion(bool pEnable)
        {
            // While unanswered, only A0310A values 02, 06 or 99 enable it, matching the note in
            // label2. Any other value, including none, disables it.
            if (pEnable && !this.HasValue)
            {
                // Example: A0310A "01" disables an unanswered block, while "06" passes on to the
                // Q0400A check.
                string l_A0310A = this.ParentSection.MDS3Form.QueryCurrentAnswer("A0310A");
                pEnable = l_A0310A == "02" || l_A0310A == "06" || l_A0310A == "99";
            }

            // This is reached with pEnable still true only if the A0310A check passed. Q0400A
            // equal to "1" disables the block; any other value, including empty, leaves it
            // enabled.
            if (pEnable && !HasValue)
                pEnable = ParentSection.GetAnswer("Q0400A") != "1";

            base.EnableQuestion(pEnable);
        } //EnableQuestion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Component Designer generated code"
        /// <summary>
        /// label2 goes into the title panel, which grows to 36 pixels high, and sits at y 20 below
        /// the title. btnClear's flat appearance is restyled so hover and press show a transparent
        /// background.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlQ0490 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.pnlQ0490.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.pnlQ0490);
            this.pnlThis.Size = new System.Drawing.Size(725, 99);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlQ0490, 0);
            // 
            // pnlTitleColor
            // 
            this.pnlTitleColor.Controls.Add(this.label2);
            this.pnlTitleColor.Size = new System.Drawing.Size(725, 36);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionTitle, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionID, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.btnClear, 0);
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
            // pnlQ0490
            // 
            this.pnlQ0490.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlQ0490.Controls.Add(this.pictureBox1);
            this.pnlQ0490.Controls.Add(this.label1);
            this.pnlQ0490.Location = new System.Drawing.Point(1, 36);
            this.pnlQ0490.Name = "pnlQ0490";
            this.pnlQ0490.Size = new System.Drawing.Size(725, 62);
            this.pnlQ0490.TabIndex = 12;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_rt;
            this.pictureBox1.Location = new System.Drawing.Point(90, 47);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(19, 8);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(115, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Skip to Q0600, Referral";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(219, 15);
            this.label2.TabIndex = 1000;
            this.label2.Text = "Complete only if A0310A = 02, 06, or 99";
            // 
            // Q0490
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Q0490";
            this.Size = new System.Drawing.Size(725, 99);
            this.pnlThis.ResumeLayout(false);
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.pnlQ0490.ResumeLayout(false);
            this.pnlQ0490.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// These hide the base fields of the same names and are filled from base in the
        /// constructor.
        /// </summary>
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected Velreto.Client.Common.ctlLine ctlTitleLine;
        protected Velreto.Client.Common.PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlQ0490;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        #endregion
    }
}
