/*
 * Shows the two MDS3 items K0700A and K0700B, each built into its own panel under a shared title
 * bar. The constructor points this class's control fields at the base-class controls, then runs
 * the designer code that adds the panels to them. Initialize defines both questions, builds their
 * interfaces into the panels and restacks the panels. EnableQuestion reads the gating answers from
 * the parent page and passes the final flag to the base class.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
    public class K0700 : MDS3QuestionBase
    {
        /// <summary>
        /// These five fields hide base members of the same names. The constructor copies the base
        /// references in, so the designer code and the base class work on the same controls.
        /// </summary>
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected Velreto.Client.Common.ctlLine ctlTitleLine;
        protected Velreto.Client.Common.PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        private System.ComponentModel.IContainer components;
        private Velreto.Client.Common.ctlLine lineAB;
        /// <summary>
        /// BuildQuestionInterface fills this panel, and its resulting Bottom sets where the divider
        /// and pnlK0700B are placed.
        /// </summary>
        private System.Windows.Forms.Panel pnlK0700A;
        private System.Windows.Forms.Panel pnlK0700B;
        /// <summary>
        /// The hint shown in the title bar, to the right of the title. Its designer text is
        /// replaced in Initialize.
        /// </summary>
        private System.Windows.Forms.Label label1;

        public K0700(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            // These fields must point at the base-class controls before InitializeComponent runs,
            // because the designer code adds children to them.
            this.pnlThis = base.pnlThis;
            this.lblQuestionID = base.lblQuestionID;
            this.lblQuestionTitle = base.lblQuestionTitle;
            this.pnlTitleColor = base.pnlTitleColor;
            this.ctlTitleLine = base.ctlTitleLine;
            InitializeComponent();
        }

        public override void Initialize()
        {
            // Capacity 2 matches the two questions added below. The filled list is handed to
            // base.Initialize.
            this.mlstQuestions = new List<MDS3Question>(2);

            MDS3Question question = new MDS3Question("K0700A", "Proportion of total calories the resident received through parenteral or tube feeding");
            question.AnswerHeading = "<B>A. Proportion of total calories the resident received through parenteral or tube feeding";
            question.AvailableAnswers.Add(new MDS3Answer("1", "<B>25% or less"));
            question.AvailableAnswers.Add(new MDS3Answer("2", "<B>26-50%"));
            question.AvailableAnswers.Add(new MDS3Answer("3", "<B>51% or more"));
            this.AddQuestion(question);
            MDS3Question question1 = new MDS3Question("K0700B", "Average fluid intake per day by IV or tube feeding");
            question1.AnswerHeading = "<B>B. Average fluid intake per day by IV or tube feeding";
            question1.AvailableAnswers.Add(new MDS3Answer("1", "<B>500 cc/day or less"));
            question1.AvailableAnswers.Add(new MDS3Answer("2", "<B>501 cc/day or more"));
            this.AddQuestion(question1);

            this.BuildQuestionInterface(this.pnlK0700A, question, 0);
            this.BuildQuestionInterface(this.pnlK0700B, question1, 0);
            base.Initialize(this.mlstQuestions, "K0700", "Percent Intake by Artificial Route");
            // Restack after the interfaces are built, so the layout follows the panels' built
            // heights rather than the designer sizes.
            this.lineAB.Top = this.pnlK0700A.Bottom + 1;
            // With the designer sizes alone, pnlK0700A ends at 24 + 71 = 95. The line then sits at
            // 96 and pnlK0700B starts at 97, up from its designer top of 133.
            this.pnlK0700B.Top = this.lineAB.Bottom;

            // The control's height tracks the last panel, so the block has no trailing gap or
            // clipping.
            this.Height = this.pnlK0700B.Bottom;
            // This replaces the designer text so the hint names the gating items of the form's
            // version.
            if (this.ParentSection.MDS3Form.IsVersion11)
                this.label1.Text = "- Complete K0700 only if Column 1 and/or Column 2 are checked for K0510A and/or K0510B";
            else
                this.label1.Text = "- Complete K0700 only if K0500A or K0500B is checked";
        }

        /// <summary>
        /// Only the branch for the form's version can change pEnable. Any gating answer other than
        /// "1" or "-", including an empty one, leaves nothing to enable the block.
        /// </summary>
        public override void EnableQuestion(bool pEnable)
        {
            // A block that already holds an answer is never disabled here, so a resident's saved
            // answers stay editable even after the gating items change.
            if (pEnable && this.HasValue == false)
            {
                // Version 11 gates on the four K0510 column items. A dash answer counts like a
                // check, so the block stays open when those items were answered with a dash.
                if (this.ParentSection.MDS3Form.IsVersion11)
                    pEnable = this.ParentPage.GetAnswer("K0510A1") == "1" || this.ParentPage.GetAnswer("K0510A2") == "1" || this.ParentPage.GetAnswer("K0510B1") == "1" || this.ParentPage.GetAnswer("K0510B2") == "1" ||
                    this.ParentPage.GetAnswer("K0510A1") == "-" || this.ParentPage.GetAnswer("K0510A2") == "-" || this.ParentPage.GetAnswer("K0510B1") == "-" || this.ParentPage.GetAnswer("K0510B2") == "-";
            }
            // When the first check has already set pEnable to false, this check is skipped.
            if (pEnable && this.HasValue == false)
            {
                // Older versions gate on K0500A/K0500B instead, with the same dash rule.
                if (this.ParentSection.MDS3Form.IsVersion11 == false)
                    pEnable = this.ParentPage.GetAnswer("K0500A") == "1" || this.ParentPage.GetAnswer("K0500B") == "1" ||
                              this.ParentPage.GetAnswer("K0500A") == "-" || this.ParentPage.GetAnswer("K0500B") == "-";
            }
            // A false passed in by the caller reaches the base unchanged, even when the block
            // holds an answer.
            base.EnableQuestion(pEnable);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex call moves its control to index 0. As a result, lineAB ends at the
        /// front, followed by pnlK0700A, pnlK0700B, pnlTitleColor and ctlTitleLine. This code
        /// depends on the constructor having aliased pnlThis and pnlTitleColor first.
        /// </summary>
        private void InitializeComponent()
        {
            this.lineAB = new Velreto.Client.Common.ctlLine();
            this.pnlK0700A = new System.Windows.Forms.Panel();
            this.pnlK0700B = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.lineAB);
            this.pnlThis.Controls.Add(this.pnlK0700A);
            this.pnlThis.Controls.Add(this.pnlK0700B);
            this.pnlThis.Size = new System.Drawing.Size(725, 217);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlK0700B, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlK0700A, 0);
            this.pnlThis.Controls.SetChildIndex(this.lineAB, 0);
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
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // lineAB
            // 
            this.lineAB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lineAB.LineColor = System.Drawing.Color.Gainsboro;
            this.lineAB.LineWidth = 1;
            this.lineAB.Location = new System.Drawing.Point(0, 116);
            this.lineAB.Name = "lineAB";
            this.lineAB.Size = new System.Drawing.Size(725, 1);
            this.lineAB.TabIndex = 29;
            this.lineAB.TabStop = false;
            this.lineAB.Text = "ctlLine1";
            // 
            // pnlK0700A
            // 
            this.pnlK0700A.AccessibleName = "K0700A";
            this.pnlK0700A.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlK0700A.Location = new System.Drawing.Point(0, 24);
            this.pnlK0700A.Name = "pnlK0700A";
            this.pnlK0700A.Size = new System.Drawing.Size(725, 71);
            this.pnlK0700A.TabIndex = 27;
            // 
            // pnlK0700B
            // 
            this.pnlK0700B.AccessibleName = "K0700B";
            this.pnlK0700B.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlK0700B.Location = new System.Drawing.Point(0, 133);
            this.pnlK0700B.Name = "pnlK0700B";
            this.pnlK0700B.Size = new System.Drawing.Size(725, 57);
            this.pnlK0700B.TabIndex = 28;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 7.75F);
            this.label1.Location = new System.Drawing.Point(241, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(448, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "- Complete K0700 only if Column 1 and/or Column 2 are checked for K0510A and/or K0510B";
            // 
            // K0700
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "K0700";
            this.Size = new System.Drawing.Size(725, 217);
            this.pnlThis.ResumeLayout(false);
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
