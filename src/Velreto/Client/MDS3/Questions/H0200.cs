/*
 * Builds the urinary toileting program block: three radio questions in stacked panels with divider
 * lines, where A's panel also carries a title label and arrow captions. Initialize registers the
 * questions, builds each into its panel, restacks them and sets the height, then hands the list to
 * the base class. When a radio button becomes checked, ChangeAnswer re-runs EnableQuestion, which
 * reads A's answer to enable or disable the still-empty B and C panels. ModifyInterfaceAgainstMap
 * hides panels, removes their questions from mlstQuestions by the IsVersion13 flag and shrinks the
 * block.
 */
using Velreto.Client.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Velreto.Client.MDS3.Questions
{
    /// <summary>
    /// Toileting program. A controls whether B and C can be answered. Which questions appear
    /// depends on the form map (see ModifyInterfaceAgainstMap).
    /// </summary>
    public class H0200 : MDS3QuestionBase
    {
        /// <summary>
        /// Hides the inherited field of the same name. The constructor assigns the inherited
        /// instance to it.
        /// </summary>
        protected Label lblQuestionID;

        protected Label lblQuestionTitle;

        protected ctlLine ctlTitleLine;

        protected PanelNotification pnlThis;

        protected Panel pnlTitleColor;

        private IContainer components = null;

        private ctlLine lineAB;

        private Panel pnlH0200A;

        private Panel pnlH0200B;

        private ctlLine lineBC;

        private Panel pnlH0200C;

        private Label label2;

        private Label label1;

        private ctlHTMLLabel lblTitleC;

        private ctlHTMLLabel lblTitleA;

        private Label label4;

        private PictureBox pictureBox2;

        private Label label3;

        private PictureBox pictureBox1;

        private Label label5;

        /// <summary>
        /// Arrow image beside label5, the topmost of the three arrows in A's panel.
        /// </summary>
        private PictureBox imgF0700_1;

        public H0200(MDS3PageBase pageOwner) : base(pageOwner)
        {
            this.pnlThis = base.pnlThis;
            this.lblQuestionID = base.lblQuestionID;
            this.lblQuestionTitle = base.lblQuestionTitle;
            this.pnlTitleColor = base.pnlTitleColor;
            this.ctlTitleLine = base.ctlTitleLine;
            this.InitializeComponent();
        }

        public override void Initialize()
        {
            this.mlstQuestions = new List<MDS3Question>(3);
            MDS3Question mDS3Question = new MDS3Question("H0200A", "Has a trial of a toileting program (e.g., scheduled toileting, prompted voiding, or bladder training) been attempted on admission/reentry or since urinary incontinence was noted in this facility?");
            mDS3Question.AnswerStyle = AnswerListStyle.Radio;
            mDS3Question.AnswerHeading = "";
            // A and C take empty headings because their text comes from lblTitleA and lblTitleC.
            // Their answers are built below those labels.
            mDS3Question.IsYesNo = true;
            // Only A gets the extra "9" answer on top of yes/no. B lists its own four codes and C
            // adds none.
            mDS3Question.AvailableAnswers.Add(new MDS3Answer("9", "<B>Unable to determine</B>"));
            this.AddQuestion(mDS3Question);
            MDS3Question mDS3Question1 = new MDS3Question("H0200B", "Response - What was the resident's response to the trial program?");
            mDS3Question1.AnswerStyle = AnswerListStyle.Radio;
            mDS3Question1.AnswerHeading = "<B>B. Response</B> - What was the resident's response to the trial program?";
            mDS3Question1.AvailableAnswers.Add(new MDS3Answer("0", "<B>No improvement</B>"));
            mDS3Question1.AvailableAnswers.Add(new MDS3Answer("1", "<B>Decreased wetness</B>"));
            mDS3Question1.AvailableAnswers.Add(new MDS3Answer("2", "<B>Completely dry</B> (continent)"));
            mDS3Question1.AvailableAnswers.Add(new MDS3Answer("9", "<B>Unable to determine</B> or trial in progress"));
            this.AddQuestion(mDS3Question1);
            MDS3Question mDS3Question2 = new MDS3Question("H0200C", "Current toileting program or trial - Is a toileting program (e.g., scheduled toileting, prompted voiding, or bladder training) currently being used to manage the resident's urinary continence?");
            mDS3Question2.AnswerStyle = AnswerListStyle.Radio;
            mDS3Question2.AnswerHeading = "";
            mDS3Question2.IsYesNo = true;
            this.AddQuestion(mDS3Question2);
            // A and C start below their title labels, whose designer bottoms are 29 and 28. B has
            // no label and starts at 0.
            base.BuildQuestionInterface(this.pnlH0200A, mDS3Question, this.lblTitleA.Bottom);
            base.BuildQuestionInterface(this.pnlH0200B, mDS3Question1, 0);
            base.BuildQuestionInterface(this.pnlH0200C, mDS3Question2, this.lblTitleC.Bottom);
            // The panels are restacked from their built heights, one pixel of gap above each
            // divider. The extra 5 leaves a bottom margin.
            this.lineAB.Top = this.pnlH0200A.Bottom + 1;
            this.pnlH0200B.Top = this.lineAB.Bottom;
            this.lineBC.Top = this.pnlH0200B.Bottom + 1;
            this.pnlH0200C.Top = this.lineBC.Bottom;
            // With designer heights, A at 24 with height 98 ends at 122. That puts lineAB at
            // 123–124, B at 124–181, lineBC at 182–183 and C at 183–240, making the block 245
            // high.
            base.Height = this.pnlH0200C.Bottom + 5;
            base.Initialize(this.mlstQuestions, "H0200", "Urinary Toileting Program");
        }

        public override void ChangeAnswer(object sender, EventArgs e)
        {
            base.ChangeAnswer(sender, e);
            // CheckedChanged fires for the button being unchecked too. Reacting only to the
            // checked one re-evaluates once per click. This requires every answer control here to
            // be a RadioButton.
            if (((RadioButton)sender).Checked)
            {
                this.EnableQuestion(true);
            }
        }

        public override void EnableQuestion(bool pEnable)
        {
            // When pEnable is false, only the base call runs and B and C are not re-evaluated.
            base.EnableQuestion(pEnable);
            // A's answer sets the rest. "0" disables B and C, matching "Skip to H0300". "1" or "-"
            // enables both. "9" or empty enables only C. A panel that already holds an answer is
            // left enabled.
            if (pEnable)
            {
                // A is read once for both checks. For "9", B is disabled because only "1" or "-"
                // enable it, while C is enabled because only "0" disables it.
                string answer = base.GetAnswer("H0200A");
                if (base.GetAnswer("H0200B") == "")
                {
                    this.pnlH0200B.Enabled = (answer == "1" || answer == "-" ? true : false);
                }
                if (base.GetAnswer("H0200C") == "")
                {
                    this.pnlH0200C.Enabled = (answer != "0" ? true : false);
                }
            }
        }

        protected override void ModifyInterfaceAgainstMap()
        {
            // With IsVersion13, B is dropped and C moves up under lineAB. Both arrow captions then
            // point to C.
            if (this.ParentSection.MDS3Form.IsVersion13)
            {
                this.pnlH0200B.Visible = false;
                // List.Remove returns false without throwing when the item is absent, so a
                // repeated call leaves the list as it is.
                this.mlstQuestions.Remove(base.FindQuestion("H0200B"));
                this.lineBC.Visible = false;
                // With the designer numbers, lineAB ends at 124, so C runs 124–181 and the block
                // becomes 186 high.
                this.pnlH0200C.Top = this.lineAB.Bottom;
                base.Height = this.pnlH0200C.Bottom + 5;
                // Both captions sit in A's panel, which stays visible here, so each is rewritten
                // to name C now that B is gone.
                this.label3.Text = "Continue to H0200C, Current toileting program or trial";
                this.label4.Text = "Continue to H0200C, Current toileting program or trial";
                return;
            }
            // Otherwise A and B are both dropped, so C is always answerable there. C takes A's old
            // top, which stays valid while A is hidden.
            this.pnlH0200A.Visible = false;
            this.mlstQuestions.Remove(base.FindQuestion("H0200A"));
            this.pnlH0200B.Visible = false;
            this.mlstQuestions.Remove(base.FindQuestion("H0200B"));
            this.lineAB.Visible = false;
            this.lineBC.Visible = false;
            // This class never moves A's top, so with the designer value C starts at 24 and the
            // block becomes 86 high.
            this.pnlH0200C.Top = this.pnlH0200A.Top;
            base.Height = this.pnlH0200C.Bottom + 5;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. lblTitleA's text comes from the class resources while lblTitleC's is
        /// inline, and each PictureBox is wrapped in BeginInit/EndInit. The line, B and C positions
        /// set here are later overwritten by Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(H0200));
            this.lineAB = new ctlLine();
            this.pnlH0200A = new Panel();
            this.label4 = new Label();
            this.pictureBox2 = new PictureBox();
            this.label3 = new Label();
            this.pictureBox1 = new PictureBox();
            this.label5 = new Label();
            this.imgF0700_1 = new PictureBox();
            this.lblTitleA = new ctlHTMLLabel();
            this.label1 = new Label();
            this.pnlH0200B = new Panel();
            this.lineBC = new ctlLine();
            this.pnlH0200C = new Panel();
            this.lblTitleC = new ctlHTMLLabel();
            this.label2 = new Label();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.pnlH0200A.SuspendLayout();
            ((ISupportInitialize)this.pictureBox2).BeginInit();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            ((ISupportInitialize)this.imgF0700_1).BeginInit();
            this.pnlH0200C.SuspendLayout();
            base.SuspendLayout();
            this.pnlThis.Controls.Add(this.lineBC);
            this.pnlThis.Controls.Add(this.pnlH0200C);
            this.pnlThis.Controls.Add(this.lineAB);
            this.pnlThis.Controls.Add(this.pnlH0200A);
            this.pnlThis.Controls.Add(this.pnlH0200B);
            this.pnlThis.Size = new Size(725, 305);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlH0200B, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlH0200A, 0);
            this.pnlThis.Controls.SetChildIndex(this.lineAB, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlH0200C, 0);
            this.pnlThis.Controls.SetChildIndex(this.lineBC, 0);
            this.btnClear.FlatAppearance.BorderColor = Color.FromArgb(244, 247, 252);
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.lineAB.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lineAB.LineColor = Color.Gainsboro;
            this.lineAB.LineWidth = 1;
            this.lineAB.Location = new Point(0, 128);
            this.lineAB.Name = "lineAB";
            this.lineAB.Size = new Size(725, 1);
            this.lineAB.TabIndex = 15;
            this.lineAB.TabStop = false;
            this.lineAB.Text = "ctlLine1";
            this.pnlH0200A.AccessibleName = "H0200A";
            this.pnlH0200A.Controls.Add(this.label4);
            this.pnlH0200A.Controls.Add(this.pictureBox2);
            this.pnlH0200A.Controls.Add(this.label3);
            this.pnlH0200A.Controls.Add(this.pictureBox1);
            this.pnlH0200A.Controls.Add(this.label5);
            this.pnlH0200A.Controls.Add(this.imgF0700_1);
            this.pnlH0200A.Controls.Add(this.lblTitleA);
            this.pnlH0200A.Controls.Add(this.label1);
            this.pnlH0200A.Location = new Point(0, 24);
            this.pnlH0200A.Name = "pnlH0200A";
            this.pnlH0200A.Size = new Size(725, 98);
            this.pnlH0200A.TabIndex = 0;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(204, 75);
            this.label4.Name = "label4";
            this.label4.Size = new Size(237, 14);
            this.label4.TabIndex = 36;
            this.label4.Text = "Skip to H0200C, Current toileting program or trial";
            this.pictureBox2.Image = Properties.Resources.chk_arrow_rt;
            this.pictureBox2.Location = new Point(179, 78);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(19, 8);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 35;
            this.pictureBox2.TabStop = false;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(116, 56);
            this.label3.Name = "label3";
            this.label3.Size = new Size(157, 14);
            this.label3.TabIndex = 34;
            this.label3.Text = "Continue to H0200B, Response";
            this.pictureBox1.Image = Properties.Resources.chk_arrow_rt;
            this.pictureBox1.Location = new Point(91, 59);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(19, 8);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 33;
            this.pictureBox1.TabStop = false;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(116, 37);
            this.label5.Name = "label5";
            this.label5.Size = new Size(171, 14);
            this.label5.TabIndex = 32;
            this.label5.Text = "Skip to H0300, Urinary Continence";
            this.imgF0700_1.Image = Properties.Resources.chk_arrow_rt;
            this.imgF0700_1.Location = new Point(91, 40);
            this.imgF0700_1.Name = "imgF0700_1";
            this.imgF0700_1.Size = new Size(19, 8);
            this.imgF0700_1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.imgF0700_1.TabIndex = 31;
            this.imgF0700_1.TabStop = false;
            this.lblTitleA.LineSpacing = 0f;
            this.lblTitleA.Location = new Point(27, 3);
            this.lblTitleA.Name = "lblTitleA";
            this.lblTitleA.Size = new Size(649, 26);
            this.lblTitleA.TabIndex = 1;
            this.lblTitleA.Text = resources.GetString("lblTitleA.Text");
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(10, 3);
            this.label1.Name = "label1";
            this.label1.Size = new Size(18, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "A.";
            this.pnlH0200B.AccessibleName = "H0200B";
            this.pnlH0200B.Location = new Point(0, 133);
            this.pnlH0200B.Name = "pnlH0200B";
            this.pnlH0200B.Size = new Size(725, 57);
            this.pnlH0200B.TabIndex = 1;
            this.lineBC.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lineBC.LineColor = Color.Gainsboro;
            this.lineBC.LineWidth = 1;
            this.lineBC.Location = new Point(0, 204);
            this.lineBC.Name = "lineBC";
            this.lineBC.Size = new Size(725, 1);
            this.lineBC.TabIndex = 17;
            this.lineBC.TabStop = false;
            this.lineBC.Text = "ctlLine1";
            this.pnlH0200C.AccessibleName = "H0200C";
            this.pnlH0200C.Controls.Add(this.lblTitleC);
            this.pnlH0200C.Controls.Add(this.label2);
            this.pnlH0200C.Location = new Point(0, 222);
            this.pnlH0200C.Name = "pnlH0200C";
            this.pnlH0200C.Size = new Size(725, 57);
            this.pnlH0200C.TabIndex = 2;
            this.lblTitleC.LineSpacing = 0f;
            this.lblTitleC.Location = new Point(27, 2);
            this.lblTitleC.Name = "lblTitleC";
            this.lblTitleC.Size = new Size(667, 26);
            this.lblTitleC.TabIndex = 2;
            this.lblTitleC.Text = "<B>Current toileting program or trial</B> - Is a toileting program (e.g., scheduled toileting, prompted voiding, or bladder training) currently being used to manage the resident's urinary continence?";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(10, 2);
            this.label2.Name = "label2";
            this.label2.Size = new Size(18, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "C.";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "H0200";
            base.Size = new Size(725, 305);
            this.pnlThis.ResumeLayout(false);
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.pnlH0200A.ResumeLayout(false);
            this.pnlH0200A.PerformLayout();
            ((ISupportInitialize)this.pictureBox2).EndInit();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            ((ISupportInitialize)this.imgF0700_1).EndInit();
            this.pnlH0200C.ResumeLayout(false);
            this.pnlH0200C.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
