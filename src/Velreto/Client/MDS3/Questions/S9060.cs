/*
 * Builds and shows one MDS3 question whose answer choices come from a code list. Initialize
 * creates the question, fills its answers, adds it to the collection, builds its controls into
 * pnlS9060, then initializes the base and sizes the control to the panel's bottom. For assessments
 * on or after the cutoff, the whole control is then hidden and collapsed. InitializeComponent
 * places the panel below two heading labels inside the inherited pnlThis.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using Velreto.Client.Common;

#endregion  //  Using Directives

namespace Velreto.Client.MDS3.Questions
{
    public class S9060 : MDS3QuestionBase
    {
        #region Fields

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlS9060;
        private System.Windows.Forms.Label lblAnswerHeadingA;
        private System.Windows.Forms.Label lblAnswerHeadingB;

        #endregion  // Fields

        #region Constructors

        public S9060(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            InitializeComponent();
        }

        #endregion  //  Constructors

        #region Methods

        #region Overriden Methods

        /// <summary>
        /// Answer choices come from a code list, not fixed codes, so they follow that list's
        /// contents.
        /// </summary>
        public override void Initialize()
        {
            // Create Questions
            mlstQuestions = new List<MDS3Question>(1);
            // The ID and title set here are what base.Initialize later receives.
            MDS3Question question = new MDS3Question("S9060", "NY Medicaid add-on eligiblility");

            // Attach Matrix RadioButtons to both question and and panel
            PopulateAnswersFromListID(ref question, (int)CodeList.NY_SPECIAL_CARE_UNIT_TYPE);

            // Add Question to Collection
            AddQuestion(question);

            // Build Skip Interface
            this.BuildQuestionInterface(pnlS9060, question, 0);

            // Initialize Base
            base.Initialize(mlstQuestions, question.QuestionID, question.QuestionTitle);

            // Set Height Manually
            base.Height = pnlS9060.Bottom;
            // This is the reverse of S8055's April 2011 cutoff, so for any date exactly one of the
            // two is shown. The hiding happens after the question and its interface are built, so
            // it is still initialized when not visible.
            if(this.ParentSection.MDS3Form.AssessmentReferenceDate >= new DateTime(2011, 4, 1))
            {
                // Height is zeroed as well as hidden, which overrides the height just taken from
                // the panel's bottom.
                this.Visible = false;
                this.Height = 0;
                return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion  //  Overriden Methods

        #region Component Designer generated code

        /// <summary>
        /// Layout of the inherited pnlThis and pnlTitleColor is suspended around these changes.
        /// Each SetChildIndex to 0 moves that control to the front, so lblAnswerHeadingB, set last,
        /// ends frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlS9060 = new System.Windows.Forms.Panel();
            this.lblAnswerHeadingA = new System.Windows.Forms.Label();
            this.lblAnswerHeadingB = new System.Windows.Forms.Label();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.lblAnswerHeadingB);
            this.pnlThis.Controls.Add(this.lblAnswerHeadingA);
            this.pnlThis.Controls.Add(this.pnlS9060);
            this.pnlThis.Size = new System.Drawing.Size(725, 162);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlS9060, 0);
            this.pnlThis.Controls.SetChildIndex(this.lblAnswerHeadingA, 0);
            this.pnlThis.Controls.SetChildIndex(this.lblAnswerHeadingB, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // pnlS9060
            // 
            this.pnlS9060.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlS9060.Location = new System.Drawing.Point(0, 58);
            this.pnlS9060.Name = "pnlS9060";
            this.pnlS9060.Size = new System.Drawing.Size(725, 37);
            this.pnlS9060.TabIndex = 6;
            // 
            // lblAnswerHeadingA
            // 
            this.lblAnswerHeadingA.AutoSize = true;
            this.lblAnswerHeadingA.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnswerHeadingA.Location = new System.Drawing.Point(10, 28);
            this.lblAnswerHeadingA.Name = "lblAnswerHeadingA";
            this.lblAnswerHeadingA.Size = new System.Drawing.Size(536, 14);
            this.lblAnswerHeadingA.TabIndex = 7;
            this.lblAnswerHeadingA.Text = "Resident Eligible for enhanced Medicaid Reimbursement (Add-on) for the following condition(s).";
            // 
            // lblAnswerHeadingB
            // 
            this.lblAnswerHeadingB.AutoSize = true;
            this.lblAnswerHeadingB.Location = new System.Drawing.Point(10, 43);
            this.lblAnswerHeadingB.Name = "lblAnswerHeadingB";
            this.lblAnswerHeadingB.Size = new System.Drawing.Size(344, 14);
            this.lblAnswerHeadingB.TabIndex = 8;
            this.lblAnswerHeadingB.Text = "Record the appropriate approved specialty unit/facility for the resident";
            // 
            // S9060
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "S9060";
            this.Size = new System.Drawing.Size(725, 162);
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion  // Component Designer generated code

        #endregion  //  Methods

    }
}
