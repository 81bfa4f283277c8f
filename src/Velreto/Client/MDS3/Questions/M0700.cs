/*
 * Shows one radio question for the most severe tissue type in any pressure ulcer, with answers 1
 * to 4, a "9" answer only when the form's IsVersion11 is true, and a final "-" answer. Initialize
 * builds the answer list and fits the layout to the form version, and EnableQuestion keeps the
 * question off while M0210 is "0".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
    public class M0700 : MDS3QuestionBase
    {
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected ctlLine ctlTitleLine;
        protected PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        private System.ComponentModel.IContainer components;
        private ctlHTMLLabel lblM0700_4;
        private ctlHTMLLabel lblM0700_dash;
        private RadioButton M0700_dash;
        private ctlHTMLLabel lblM0700_9;
        private System.Windows.Forms.RadioButton M0700_9;

        #region ***Constructors

        /// <summary>
        /// The base controls are copied into the same-named fields before InitializeComponent,
        /// which lays out and resizes them through these fields.
        /// </summary>
        public M0700(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            pnlThis = base.pnlThis;
            lblQuestionID = base.lblQuestionID;
            lblQuestionTitle = base.lblQuestionTitle;
            pnlTitleColor = base.pnlTitleColor;
            ctlTitleLine = base.ctlTitleLine;

            InitializeComponent();
        }

        #endregion

        #region ***Methods and Events

        public override void Initialize()
        {
            mlstQuestions = new System.Collections.Generic.List<MDS3Question>(1);
            MDS3Question objQuestion = new MDS3Question("M0700", "Most Severe Tissue Type for Any Pressure Ulcer");
            objQuestion.AnswerStyle = AnswerListStyle.Radio;
            objQuestion.IncludeDashAnswer = false;

            objQuestion.AnswerHeading = "Select the best description of the most severe type of tissue present in any pressure ulcer bed";
            objQuestion.AvailableAnswers.Add(new MDS3Answer("1", "<B>Epithelial tissue</B> - new skin growing in superficial ulcer. It can be light pink and shiny, even in persons with darkly pigmented skin"));
            objQuestion.AvailableAnswers.Add(new MDS3Answer("2", "<B>Granulation tissue</B> - pink or red tissue with shiny, moist, granular appearance"));
            objQuestion.AvailableAnswers.Add(new MDS3Answer("3", "<B>Slough</B> - yellow or white tissue that adheres to the ulcer bed in strings or thick clumps, or is mucinous"));
            // Answer 4 has empty text here; its caption is the eschar label set up in
            // InitializeComponent.
            objQuestion.AvailableAnswers.Add(new MDS3Answer("4", ""));

            base.Initialize(objQuestion);

            // Answers 9 and "-" are added after base.Initialize, and their radio buttons get their
            // answer codes through Tag.
            if (ParentSection.MDS3Form.IsVersion11)
            {
                objQuestion.AvailableAnswers.Add(new MDS3Answer("9", "None of the Above"));
                M0700_9.Tag = "9";
            }
            else
            {
                // Without version 11, the 9 row is hidden and the dash row moves up by 20 pixels,
                // from 156 to 136, which is the row 9 used; the control shrinks from 179 to 159.
                M0700_9.Visible = false;
                lblM0700_9.Visible = false;
                M0700_dash.Top -= 20;
                lblM0700_dash.Top -= 20;
                Height -= 20;
            }

            objQuestion.AvailableAnswers.Add(new MDS3Answer("-", "-"));
            M0700_dash.Tag = "-";
        }
        protected override void lblText_Click(object sender, EventArgs e)
        {
            base.lblText_Click(sender, e);
        }
        public override void ChangeAnswer(object sender, EventArgs e)
        {
            base.ChangeAnswer(sender, e);
        }

        public override void EnableQuestion(bool pEnable)
        {
            // Only a request to enable an unanswered question is checked; answered or disabled
            // questions pass to the base as given.
            if (pEnable && !HasValue)
            {
                pEnable = ParentSection.GetAnswer("M0210") != "0";
            }
            base.EnableQuestion(pEnable);
        }

        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the eschar caption for answer 4 and the rows for 9 and dash. The radios raise
        /// ChangeAnswer on CheckedChanged, and the captions that have a Click handler raise
        /// lblText_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblM0700_4 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblM0700_dash = new Velreto.Client.Common.ctlHTMLLabel();
            this.M0700_dash = new System.Windows.Forms.RadioButton();
            this.M0700_9 = new System.Windows.Forms.RadioButton();
            this.lblM0700_9 = new Velreto.Client.Common.ctlHTMLLabel();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.lblM0700_9);
            this.pnlThis.Controls.Add(this.M0700_9);
            this.pnlThis.Controls.Add(this.lblM0700_dash);
            this.pnlThis.Controls.Add(this.M0700_dash);
            this.pnlThis.Controls.Add(this.lblM0700_4);
            this.pnlThis.Size = new System.Drawing.Size(725, 179);
            this.pnlThis.Controls.SetChildIndex(this.lblM0700_4, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.M0700_dash, 0);
            this.pnlThis.Controls.SetChildIndex(this.lblM0700_dash, 0);
            this.pnlThis.Controls.SetChildIndex(this.M0700_9, 0);
            this.pnlThis.Controls.SetChildIndex(this.lblM0700_9, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // lblM0700_4
            // 
            this.lblM0700_4.AccessibleName = "M0700";
            this.lblM0700_4.LineSpacing = 0F;
            this.lblM0700_4.Location = new System.Drawing.Point(61, 106);
            this.lblM0700_4.Name = "lblM0700_4";
            this.lblM0700_4.Size = new System.Drawing.Size(660, 27);
            this.lblM0700_4.TabIndex = 5;
            this.lblM0700_4.Text = "<B>Eschar</B> - black, brown, or tan tissue that adheres firmly to the wound bed " +
    "or ulcer edges, may be softer or harder than surrounding skin";
            this.lblM0700_4.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblM0700_dash
            // 
            this.lblM0700_dash.AccessibleName = "M0700";
            this.lblM0700_dash.AutoSize = true;
            this.lblM0700_dash.LineSpacing = 0F;
            this.lblM0700_dash.Location = new System.Drawing.Point(45, 156);
            this.lblM0700_dash.Name = "lblM0700_dash";
            this.lblM0700_dash.Size = new System.Drawing.Size(190, 14);
            this.lblM0700_dash.TabIndex = 31;
            this.lblM0700_dash.Text = "<B>-   No answer / not assessed</B>";
            this.lblM0700_dash.Click += new System.EventHandler(this.lblText_Click);
            // 
            // M0700_dash
            // 
            this.M0700_dash.AccessibleName = "M0700";
            this.M0700_dash.AutoSize = true;
            this.M0700_dash.Location = new System.Drawing.Point(25, 156);
            this.M0700_dash.Name = "M0700_dash";
            this.M0700_dash.Size = new System.Drawing.Size(14, 13);
            this.M0700_dash.TabIndex = 30;
            this.M0700_dash.TabStop = true;
            this.M0700_dash.UseVisualStyleBackColor = true;
            this.M0700_dash.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // M0700_9
            // 
            this.M0700_9.AccessibleName = "M0700";
            this.M0700_9.AutoSize = true;
            this.M0700_9.Location = new System.Drawing.Point(25, 136);
            this.M0700_9.Name = "M0700_9";
            this.M0700_9.Size = new System.Drawing.Size(14, 13);
            this.M0700_9.TabIndex = 32;
            this.M0700_9.TabStop = true;
            this.M0700_9.UseVisualStyleBackColor = true;
            this.M0700_9.CheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblM0700_9
            // 
            this.lblM0700_9.AccessibleName = "M0700";
            this.lblM0700_9.AutoSize = true;
            this.lblM0700_9.LineSpacing = 0F;
            this.lblM0700_9.Location = new System.Drawing.Point(45, 136);
            this.lblM0700_9.Name = "lblM0700_9";
            this.lblM0700_9.Size = new System.Drawing.Size(153, 14);
            this.lblM0700_9.TabIndex = 33;
            this.lblM0700_9.Text = "<B>9.  None of the Above</B>";
            // 
            // M0700
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "M0700";
            this.Size = new System.Drawing.Size(725, 179);
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
