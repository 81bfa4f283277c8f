/*
 * A Windows Forms question panel for item Z0250 with two free-text answers, Z0250A and Z0250B,
 * built on MDS3QuestionBase. The constructor takes the base's layout controls, then
 * InitializeComponent adds two text boxes and two HTML labels into the base panel pnlThis.
 * Initialize registers one MDS3Question per text box, sets each to Text style, and passes them to
 * base.Initialize with the item id and title. Typing raises TextChanged, which goes to
 * ChangeAnswer. Length limits (A: 3–7 characters, B: at most 10, blank allowed for both) are
 * checked twice: on Leave, which rejects and clears the field, and in ValidateAnswers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
    public class Z0250 : MDS3QuestionBase
    {
        #region ControlDefinition

        /// <summary>
        /// These fields hide the base members of the same names; the constructor points them at the
        /// base instances so the designer code lays out the controls the base already owns.
        /// </summary>
        protected Label lblQuestionID;
        protected Label lblQuestionTitle;
        protected ctlLine ctlTitleLine;
        protected PanelNotification pnlThis;
        protected Panel pnlTitleColor;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox Z0250A;
        private System.Windows.Forms.TextBox Z0250B;
        private ctlHTMLLabel ctlHTMLLabel2;
        private ctlHTMLLabel ctlHTMLLabel1;
        
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public Z0250(MDS3PageBase pageOwner): base(pageOwner)
        {
            // Page owner initializes the control layout
            this.pnlThis = base.pnlThis;
            this.lblQuestionID = base.lblQuestionID;
            this.lblQuestionTitle = base.lblQuestionTitle;
            this.pnlTitleColor = base.pnlTitleColor;
            this.ctlTitleLine = base.ctlTitleLine;
            // The copies above must come first, because InitializeComponent calls
            // pnlThis.SuspendLayout and pnlThis.Controls.Add and would throw
            // NullReferenceException on null fields.
            InitializeComponent();
        }

        /// <summary>
        /// Page programmer initializes the question (add items to the list)
        /// </summary>
        public override void Initialize()
        {
            // create question list
            this.mlstQuestions = new List<MDS3Question>(3);

            //  Add questions to the list
            AddQuestion(new MDS3Question("Z0250A", "RUG Case Mix group"));
            AddQuestion(new MDS3Question("Z0250B", "RUG version code"));

            //  Set the display style
            foreach (MDS3Question mdsItem in this.mlstQuestions)
            {
                mdsItem.AnswerStyle = AnswerListStyle.Text;
            }

            // Base will also set titles, link labels with the questions, display the answers
            base.Initialize(this.mlstQuestions, "Z0250", "Alternate State Medicaid Billing (if required by the state)");
        }

        /// <summary>
        /// Process answer changes
        /// </summary>
        public override void ChangeAnswer(object sender, EventArgs e)
        {
            // Both text boxes wire TextChanged here, so all per-edit answer handling comes from
            // the base.
            base.ChangeAnswer(sender, e);
        }

        /// <summary>
        /// Repeats the Leave-time rules, so a value that never lost focus is still checked before
        /// the answers are accepted.
        /// </summary>
        public override bool ValidateAnswers()
        {
            // Gathers one line per failing field so both problems are reported in a single
            // message.
            StringBuilder strErrorMessage = new StringBuilder();

            // A blank field is allowed and skips the check; otherwise the length must be 3 to 7,
            // e.g. "AB" (2) or "ABCDEFGH" (8) fail and "ABC" passes.
            if (Z0250A.Text.Length > 0)
            {
                if (Z0250A.Text.Length < 3 || Z0250A.Text.Length > 7)
                {
                    strErrorMessage.AppendLine("Z0250A:  The value should contain between 3 and 7 characters. You have entered " + 
                            Z0250A.Text.Length.ToString() + ".");
                }
            }

            if (Z0250B.Text.Length > 0)
            {
                // B has no lower bound: any length from 1 to 10 passes, 11 fails.
                if (Z0250B.Text.Length > 10)
                {
                    strErrorMessage.AppendLine("Z0250B:  The value should contain no more than 10 characters. You have entered " +
                        Z0250B.Text.Length.ToString() + ".");
                }
            }

            // Process the message
            return ProcessValidationMessage(ref strErrorMessage);
            
        }

        /// <summary>
        /// Text change events
        /// </summary>
        private void Textbox_Leave(object sender, EventArgs e)
        {
            // One Leave handler serves both boxes and chooses by control Name, so it depends on
            // the Name values set in InitializeComponent.
            if (((Control)sender).Name == "Z0250A")
            {
                if (Z0250A.Text.Length > 0)
                {
                    if (Z0250A.Text.Length < 3 || Z0250A.Text.Length > 7)
                    {
                        MessageBox.Show("Z0250A:  The value should contain between 3 and 7 characters. You have entered " +
                                Z0250A.Text.Length.ToString() + ".");
                        Z0250A.SelectAll();
                        // Clearing throws away the rejected text and raises TextChanged, so
                        // ChangeAnswer sees the empty value; Focus then returns the user to the
                        // field.
                        Z0250A.Clear();
                        Z0250A.Focus();
                        return;
                    }
                }
            }

            else if (((Control)sender).Name == "Z0250B")
            {
                if (Z0250B.Text.Length > 0)
                {
                    if (Z0250B.Text.Length > 10)
                    {
                        MessageBox.Show("Z0250B:  The value should contain no more than 10 characters. You have entered " +
                            Z0250B.Text.Length.ToString() + ".");
                        Z0250B.SelectAll();
                        Z0250B.Clear();
                        Z0250B.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Clean up resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not during finalization;
            // base.Dispose runs in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Z0250A = new System.Windows.Forms.TextBox();
            this.Z0250B = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel2 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.Z0250A);
            this.pnlThis.Controls.Add(this.Z0250B);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel2);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel1);
            this.pnlThis.Size = new System.Drawing.Size(725, 127);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel2, 0);
            this.pnlThis.Controls.SetChildIndex(this.Z0250B, 0);
            this.pnlThis.Controls.SetChildIndex(this.Z0250A, 0);
            // 
            // Z0250A
            // 
            this.Z0250A.AccessibleName = "Z0250A";
            this.Z0250A.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Z0250A.Location = new System.Drawing.Point(25, 49);
            this.Z0250A.Name = "Z0250A";
            this.Z0250A.Size = new System.Drawing.Size(118, 22);
            this.Z0250A.TabIndex = 16;
            this.Z0250A.TextChanged += new System.EventHandler(this.ChangeAnswer);
            this.Z0250A.Leave += new System.EventHandler(this.Textbox_Leave);
            // 
            // Z0250B
            // 
            this.Z0250B.AccessibleName = "Z0250B";
            this.Z0250B.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Z0250B.Location = new System.Drawing.Point(25, 94);
            this.Z0250B.Name = "Z0250B";
            this.Z0250B.Size = new System.Drawing.Size(118, 22);
            this.Z0250B.TabIndex = 17;
            this.Z0250B.TextChanged += new System.EventHandler(this.ChangeAnswer);
            this.Z0250B.Leave += new System.EventHandler(this.Textbox_Leave);
            // 
            // ctlHTMLLabel2
            // 
            this.ctlHTMLLabel2.AutoSize = true;
            this.ctlHTMLLabel2.LineSpacing = 0F;
            this.ctlHTMLLabel2.Location = new System.Drawing.Point(10, 77);
            this.ctlHTMLLabel2.Name = "ctlHTMLLabel2";
            this.ctlHTMLLabel2.Size = new System.Drawing.Size(133, 14);
            this.ctlHTMLLabel2.TabIndex = 19;
            this.ctlHTMLLabel2.Text = "<B>B.  RUG version code:";
            // 
            // ctlHTMLLabel1
            // 
            this.ctlHTMLLabel1.AutoSize = true;
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(10, 32);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(146, 14);
            this.ctlHTMLLabel1.TabIndex = 18;
            this.ctlHTMLLabel1.Text = "<B>A.  RUG Case Mix group:";
            // 
            // Z0250
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Z0250";
            this.Size = new System.Drawing.Size(725, 127);
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
