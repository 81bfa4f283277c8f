/*
 * A Windows Forms question control shows one single-choice question as six radio buttons, each
 * with a matching label. Initialize builds the question's answer list and adjusts the layout by
 * the form's assessment reference date. It then registers the question and passes it to the base
 * initialization. SetAnswer fills an empty incoming value from a primary payor lookup for the
 * client's episode. Every button's CheckedChanged event routes to ChangeAnswer.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Velreto.Client.Common;

#endregion  //  Using Directives

namespace Velreto.Client.MDS3.Questions
{
    public class S8055 : MDS3QuestionBase
    {
        #region Fields

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton S8055_9;
        private System.Windows.Forms.RadioButton S8055_5;
        private System.Windows.Forms.RadioButton S8055_4;
        private System.Windows.Forms.RadioButton S8055_3;
        private System.Windows.Forms.RadioButton S8055_2;
        private System.Windows.Forms.RadioButton S8055_1;
        private Velreto.Client.Common.ctlHTMLLabel lblS8055_1;
        private Velreto.Client.Common.ctlHTMLLabel lblS8055_2;
        private Velreto.Client.Common.ctlHTMLLabel lblS8055_9;
        private Velreto.Client.Common.ctlHTMLLabel lblS8055_5;
        private Velreto.Client.Common.ctlHTMLLabel lblS8055_4;
        private Velreto.Client.Common.ctlHTMLLabel lbl8055_3;

        #endregion  // Fields

        #region Properties

        #endregion  // Properties

        #region Constructors

        public S8055(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            // The designer-created controls must exist before Initialize, because Initialize reads
            // their locations and sets their visibility and tags.
            InitializeComponent();
        }

        #endregion  //  Constructors

        #region Methods

        #region Overridden Methods

        public override void Initialize()
        {
            // Create Questions
            mlstQuestions = new List<MDS3Question>(1);
            MDS3Question question = new MDS3Question("S8055", "NY Primary Payor");
            question.IncludeDashAnswer = false;

            // Add Answers
            question.AvailableAnswers.Add(new MDS3Answer("1", "<B>Medicare</B>"));
            question.AvailableAnswers.Add(new MDS3Answer("2", "<B>Medicaid</B>"));
            question.AvailableAnswers.Add(new MDS3Answer("3", "<B>Medicaid Pending</B>"));
            question.AvailableAnswers.Add(new MDS3Answer("4", "<B>Medicaid Managed Care</B>"));
            question.AvailableAnswers.Add(new MDS3Answer("5", "<B>Managed Long Term Care</B>"));
            question.AvailableAnswers.Add(new MDS3Answer("9", "<B>None of the above</B>"));

            // For reference dates before 2014-10-01, options 4 and 5 are hidden and option 9 takes
            // option 4's slot at (16, 89), with its label at (36, 88). The control height then
            // becomes 89 + 40 = 129.
            if (this.ParentSection.MDS3Form.AssessmentReferenceDate < new DateTime(2014, 10, 1))
            {
                this.S8055_4.Visible = false;
                this.lblS8055_4.Visible = false;
                this.S8055_5.Visible = false;
                this.lblS8055_5.Visible = false;
                this.S8055_9.Location = new System.Drawing.Point(this.S8055_4.Location.X, this.S8055_4.Location.Y);
                this.lblS8055_9.Location = new System.Drawing.Point(this.lblS8055_4.Location.X, this.lblS8055_4.Location.Y);
                this.Height = this.S8055_9.Location.Y + 40;
            }
            AddQuestion(question);

            // Each button's tag holds the same code as its MDS3Answer above: 1, 2, 3, 4, 5 or 9.
            S8055_1.Tag = "1";
            S8055_2.Tag = "2";
            S8055_3.Tag = "3";
            S8055_4.Tag = "4";
            S8055_5.Tag = "5";
            S8055_9.Tag = "9";
            
            // For reference dates before 2011-04-01, the control is hidden, its height drops to 0,
            // and the method returns before base.Initialize. The question has already been added
            // and the tags set by then.
            if (this.ParentSection.MDS3Form.AssessmentReferenceDate < new DateTime(2011, 4, 1))
            {
                this.Visible = false;
                this.Height = 0;
                return;
            }
            base.Initialize(mlstQuestions, "S8055", "NY Primary Payor");
        }
        public override void SetAnswer(string pQuestionID, Object pValue)
        {
            // An empty value is not stored directly. It triggers a lookup by episode ID and
            // reference date, and the first row's MDSPrimaryPayor column becomes the answer under
            // the fixed ID "S8055". If the lookup returns no rows, no answer is set.
            if (pValue.ToString().Length == 0)
            {
                //Get MDSPrimaryPayor 
                MDSPrimaryPayor objMDSPrimaryPayor = new MDSPrimaryPayor();
                DataSet dsResults = objMDSPrimaryPayor.PrimaryPayorMDS(ParentSection.ClientContext.EpisodeID, ParentSection.MDS3Form.AssessmentReferenceDate);

                if (dsResults.Tables[0].Rows.Count > 0)
                {
                    string strPrimaryPayorID = dsResults.Tables[0].Rows[0]["MDSPrimaryPayor"].ToString();
                    base.SetAnswer("S8055", strPrimaryPayorID);
                }
            }
            else
            {
                base.SetAnswer(pQuestionID, pValue);
            }
        }

        public override void ChangeAnswer(object sender, EventArgs e)
        {
            // This override adds nothing to the base behaviour.
            base.ChangeAnswer(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion  // Overridden Methods

        #region Component Designer generated code

        /// <summary>
        /// Buttons sit at x = 16 and labels at x = 36, in rows about 19 px apart from y = 31 to y =
        /// 127. All six buttons share the AccessibleName "S8055" and the ChangeAnswer handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.S8055_1 = new System.Windows.Forms.RadioButton();
            this.S8055_2 = new System.Windows.Forms.RadioButton();
            this.S8055_3 = new System.Windows.Forms.RadioButton();
            this.S8055_4 = new System.Windows.Forms.RadioButton();
            this.S8055_5 = new System.Windows.Forms.RadioButton();
            this.S8055_9 = new System.Windows.Forms.RadioButton();
            this.lblS8055_1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblS8055_2 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lbl8055_3 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblS8055_4 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblS8055_9 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblS8055_5 = new Velreto.Client.Common.ctlHTMLLabel();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlThis.Controls.Add(this.lblS8055_9);
            this.pnlThis.Controls.Add(this.lblS8055_5);
            this.pnlThis.Controls.Add(this.lblS8055_4);
            this.pnlThis.Controls.Add(this.lbl8055_3);
            this.pnlThis.Controls.Add(this.lblS8055_2);
            this.pnlThis.Controls.Add(this.lblS8055_1);
            this.pnlThis.Controls.Add(this.S8055_9);
            this.pnlThis.Controls.Add(this.S8055_5);
            this.pnlThis.Controls.Add(this.S8055_4);
            this.pnlThis.Controls.Add(this.S8055_3);
            this.pnlThis.Controls.Add(this.S8055_2);
            this.pnlThis.Controls.Add(this.S8055_1);
            this.pnlThis.Dock = System.Windows.Forms.DockStyle.None;
            this.pnlThis.Size = new System.Drawing.Size(725, 152);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.S8055_1, 0);
            this.pnlThis.Controls.SetChildIndex(this.S8055_2, 0);
            this.pnlThis.Controls.SetChildIndex(this.S8055_3, 0);
            this.pnlThis.Controls.SetChildIndex(this.S8055_4, 0);
            this.pnlThis.Controls.SetChildIndex(this.S8055_5, 0);
            this.pnlThis.Controls.SetChildIndex(this.S8055_9, 0);
            this.pnlThis.Controls.SetChildIndex(this.lblS8055_1, 0);
            this.pnlThis.Controls.SetChildIndex(this.lblS8055_2, 0);
            this.pnlThis.Controls.SetChildIndex(this.lbl8055_3, 0);
            this.pnlThis.Controls.SetChildIndex(this.lblS8055_4, 0);
            this.pnlThis.Controls.SetChildIndex(this.lblS8055_5, 0);
            this.pnlThis.Controls.SetChildIndex(this.lblS8055_9, 0);
            // 
            // pnlTitleColor
            // 
            this.pnlTitleColor.Location = new System.Drawing.Point(0, -1);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // S8055_1
            // 
            this.S8055_1.AccessibleName = "S8055";
            this.S8055_1.AutoSize = true;
            this.S8055_1.Location = new System.Drawing.Point(16, 31);
            this.S8055_1.Name = "S8055_1";
            this.S8055_1.Size = new System.Drawing.Size(14, 13);
            this.S8055_1.TabIndex = 5;
            this.S8055_1.TabStop = true;
            this.S8055_1.UseVisualStyleBackColor = true;
            this.S8055_1.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // S8055_2
            // 
            this.S8055_2.AccessibleName = "S8055";
            this.S8055_2.AutoSize = true;
            this.S8055_2.Location = new System.Drawing.Point(16, 51);
            this.S8055_2.Name = "S8055_2";
            this.S8055_2.Size = new System.Drawing.Size(14, 13);
            this.S8055_2.TabIndex = 6;
            this.S8055_2.TabStop = true;
            this.S8055_2.UseVisualStyleBackColor = true;
            this.S8055_2.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // S8055_3
            // 
            this.S8055_3.AccessibleName = "S8055";
            this.S8055_3.AutoSize = true;
            this.S8055_3.Location = new System.Drawing.Point(16, 70);
            this.S8055_3.Name = "S8055_3";
            this.S8055_3.Size = new System.Drawing.Size(14, 13);
            this.S8055_3.TabIndex = 7;
            this.S8055_3.TabStop = true;
            this.S8055_3.UseVisualStyleBackColor = true;
            this.S8055_3.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // S8055_4
            // 
            this.S8055_4.AccessibleName = "S8055";
            this.S8055_4.AutoSize = true;
            this.S8055_4.Location = new System.Drawing.Point(16, 89);
            this.S8055_4.Name = "S8055_4";
            this.S8055_4.Size = new System.Drawing.Size(14, 13);
            this.S8055_4.TabIndex = 8;
            this.S8055_4.TabStop = true;
            this.S8055_4.UseVisualStyleBackColor = true;
            this.S8055_4.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // S8055_5
            // 
            this.S8055_5.AccessibleName = "S8055";
            this.S8055_5.AutoSize = true;
            this.S8055_5.Location = new System.Drawing.Point(16, 108);
            this.S8055_5.Name = "S8055_5";
            this.S8055_5.Size = new System.Drawing.Size(14, 13);
            this.S8055_5.TabIndex = 9;
            this.S8055_5.TabStop = true;
            this.S8055_5.UseVisualStyleBackColor = true;
            this.S8055_5.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // S8055_9
            // 
            this.S8055_9.AccessibleName = "S8055";
            this.S8055_9.AutoSize = true;
            this.S8055_9.Location = new System.Drawing.Point(16, 127);
            this.S8055_9.Name = "S8055_9";
            this.S8055_9.Size = new System.Drawing.Size(14, 13);
            this.S8055_9.TabIndex = 10;
            this.S8055_9.TabStop = true;
            this.S8055_9.UseVisualStyleBackColor = true;
            this.S8055_9.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblS8055_1
            // 
            this.lblS8055_1.AutoSize = true;
            this.lblS8055_1.LineSpacing = 0F;
            this.lblS8055_1.Location = new System.Drawing.Point(36, 31);
            this.lblS8055_1.Name = "lblS8055_1";
            this.lblS8055_1.Size = new System.Drawing.Size(104, 14);
            this.lblS8055_1.TabIndex = 23;
            this.lblS8055_1.Text = "1. <B>Medicare</B>";
            // 
            // lblS8055_2
            // 
            this.lblS8055_2.AutoSize = true;
            this.lblS8055_2.LineSpacing = 0F;
            this.lblS8055_2.Location = new System.Drawing.Point(36, 50);
            this.lblS8055_2.Name = "lblS8055_2";
            this.lblS8055_2.Size = new System.Drawing.Size(102, 14);
            this.lblS8055_2.TabIndex = 24;
            this.lblS8055_2.Text = "2. <B>Medicaid</B>";
            // 
            // lbl8055_3
            // 
            this.lbl8055_3.AutoSize = true;
            this.lbl8055_3.LineSpacing = 0F;
            this.lbl8055_3.Location = new System.Drawing.Point(36, 69);
            this.lbl8055_3.Name = "lbl8055_3";
            this.lbl8055_3.Size = new System.Drawing.Size(143, 14);
            this.lbl8055_3.TabIndex = 25;
            this.lbl8055_3.Text = "3. <B>Medicaid Pending</B>";
            // 
            // lblS8055_4
            // 
            this.lblS8055_4.AutoSize = true;
            this.lblS8055_4.LineSpacing = 0F;
            this.lblS8055_4.Location = new System.Drawing.Point(36, 88);
            this.lblS8055_4.Name = "lblS8055_4";
            this.lblS8055_4.Size = new System.Drawing.Size(175, 14);
            this.lblS8055_4.TabIndex = 26;
            this.lblS8055_4.Text = "4. <B>Medicaid Managed Care</B>";
            // 
            // lblS8055_9
            // 
            this.lblS8055_9.AutoSize = true;
            this.lblS8055_9.LineSpacing = 0F;
            this.lblS8055_9.Location = new System.Drawing.Point(36, 126);
            this.lblS8055_9.Name = "lblS8055_9";
            this.lblS8055_9.Size = new System.Drawing.Size(149, 14);
            this.lblS8055_9.TabIndex = 28;
            this.lblS8055_9.Text = "9. <B>None of the above</B>";
            // 
            // lblS8055_5
            // 
            this.lblS8055_5.AutoSize = true;
            this.lblS8055_5.LineSpacing = 0F;
            this.lblS8055_5.Location = new System.Drawing.Point(36, 107);
            this.lblS8055_5.Name = "lblS8055_5";
            this.lblS8055_5.Size = new System.Drawing.Size(183, 14);
            this.lblS8055_5.TabIndex = 27;
            this.lblS8055_5.Text = "5. <B>Managed Long Term Care</B>";
            // 
            // S8055
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "S8055";
            this.Size = new System.Drawing.Size(725, 153);
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion  // Component Designer generated code

        #endregion  // Methods
    }
}
