/*
 * Shows item Z0500 as a Windows Forms panel, with a text box for the signature (Z0500A) and a
 * custom date picker for the completion date (Z0500B). Initialize registers both questions with
 * the base class under those IDs. SetAnswer tracks whether a non-empty signature has arrived and
 * fills the date picker's text. ChangeAnswer renames the picker's inner "txtDate" control to the
 * picker's own name before handing the change to the base. ValidateAnswers only checks that a
 * date, when entered, parses.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Velreto.Client.EMR;
using Velreto.Client.MDS3.Questions;

namespace Velreto.Client.MDS3.Questions
{
    public class Z0500 : MDS3QuestionBase
    {
        /// <summary>
        /// TRUE if signature has been received
        /// </summary>
        public bool bHasSignature;

        public Z0500(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            // The derived fields share names with the base fields, so they start out null. These
            // copies must run before InitializeComponent, which adds controls to this.pnlThis and
            // reorders ctlTitleLine and pnlTitleColor.
            pnlThis = base.pnlThis;
            lblQuestionID = base.lblQuestionID;
            lblQuestionTitle = base.lblQuestionTitle;
            pnlTitleColor = base.pnlTitleColor;
            ctlTitleLine = base.ctlTitleLine;
            InitializeComponent();
        }

        /// <summary>
        /// <see cref="MDS3QuestionBase.Initialize()"/>
        /// </summary>
        public override void Initialize()
        {
            // Nothing in this class ever sets the flag back to false, so each Initialize starts it
            // over.
            bHasSignature = false;

            mlstQuestions = new List<MDS3Question>(2); // Default capacity = # of questions
            AddQuestion(new MDS3Question("Z0500A", "Signature", AnswerListStyle.Text));
            AddQuestion(new MDS3Question("Z0500B", "Date RN Assessment Coordinator signed assessment as complete", AnswerListStyle.Date));

            // The question list built above is passed on together with the item ID and title used
            // by the base class.
            base.Initialize(mlstQuestions, "Z0500", "Signature of RN Assessment Coordinator Verifying Assessment Completion");
        }

        public override void ChangeAnswer(object sender, System.EventArgs e)
        {
            // An event from the picker's inner "txtDate" control is renamed to its parent's name
            // (for example "Z0500B"), so the base sees the question ID. After the rename the check
            // fails, so this happens once per control.
            if (((Control)sender).Name == "txtDate")
            {
                ((Control)sender).Name = ((Control)sender).Parent.Name;
                ((Control)sender).AccessibleName = ((Control)sender).Name;
            }
            base.ChangeAnswer(sender, e);
        }

        #region Data Entry

        #region QuestionBase Overrides
        /// <summary>
        /// <see cref="QuestionBase.SetAnswer(string, object, object)"/>
        /// </summary>
        ///
        public override void SetAnswer(string pQuestionID, object pValue, object pTextValue)
        {
            // Both pQuestionID and pValue are ignored here, and the text always goes to the Z0500B
            // picker.
            Z0500B.Text = pTextValue.ToString();
        }

        /// <summary>
        /// <see cref="QuestionBase.SetAnswer(string, object)"/>
        /// </summary>
        ///
        public override void SetAnswer(string pQuestionID, object pValue)
        {
            // Only a non-empty value for Z0500A sets the flag. An empty value for Z0500A leaves an
            // earlier true in place.
            if (pQuestionID == "Z0500A" && pValue.ToString().Length > 0)
            {
                bHasSignature = true;
            }
            
            base.SetAnswer(pQuestionID, pValue);
        }
        #endregion

        #region IDataItem Members
        /// <summary>
        /// <see cref="IDataItem.ValidateAnswers()"/>
        /// </summary>
        /// 
        public override bool ValidateAnswers()
        {
            StringBuilder strMessage = new StringBuilder();

            DateTime dteResult;

            // Date RN Assessment Coordinator signed assessment as complete must have a valid date.
            if (Z0500B.Text.Length > 0)
            {
                if (!DateTime.TryParse(Z0500B.Text, out dteResult))
                    strMessage.AppendLine("Z0500B:  'Date RN Assessment Coordinator signed assessment as complete' must contain a valid date.");
            }

            // The builder stays empty when the date is blank or parses, and
            // ProcessValidationMessage's result is returned either way.
            return ProcessValidationMessage(ref strMessage);
        }
        #endregion

        #endregion /Data Entry

        #region Generated

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Controls
        #region Native
        #region Generated
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support, do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.Z0500A = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Z0500B = new Velreto.Client.Common.DateTimePickerCustom();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.Z0500B);
            this.pnlThis.Controls.Add(this.label1);
            this.pnlThis.Controls.Add(this.Z0500A);
            this.pnlThis.Controls.Add(this.label2);
            this.pnlThis.Size = new System.Drawing.Size(725, 105);
            this.pnlThis.Controls.SetChildIndex(this.label2, 0);
            this.pnlThis.Controls.SetChildIndex(this.Z0500A, 0);
            this.pnlThis.Controls.SetChildIndex(this.label1, 0);
            this.pnlThis.Controls.SetChildIndex(this.Z0500B, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(10, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 14);
            this.label1.TabIndex = 5;
            this.label1.Text = "A.  Signature";
            // 
            // Z0500A
            // 
            this.Z0500A.AccessibleName = "Z0500A";
            this.Z0500A.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
            this.Z0500A.Location = new System.Drawing.Point(93, 35);
            this.Z0500A.Name = "Z0500A";
            this.Z0500A.Size = new System.Drawing.Size(401, 22);
            this.Z0500A.TabIndex = 6;
            this.Z0500A.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(10, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(396, 14);
            this.label2.TabIndex = 7;
            this.label2.Text = "B.  Date RN Assessment Coordinator signed assessment as complete:";
            // 
            // Z0500B
            // 
            this.Z0500B.AccessibleName = "Z0500B";
            this.Z0500B.Font = new System.Drawing.Font("Arial", 9.75F);
            this.Z0500B.Location = new System.Drawing.Point(413, 68);
            this.Z0500B.LowCalendar = 0;
            this.Z0500B.MonthOnly = false;
            this.Z0500B.Name = "Z0500B";
            this.Z0500B.Size = new System.Drawing.Size(105, 24);
            this.Z0500B.TabIndex = 8;
            this.Z0500B.DateChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // Z0500
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Z0500";
            this.Size = new System.Drawing.Size(725, 105);
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion /Windows Form Designer generated code
        #endregion /Generated

        #endregion /Native

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Both the Name and the AccessibleName of these controls equal the question IDs registered
        /// in Initialize.
        /// </summary>
        private System.Windows.Forms.TextBox Z0500A;
        private Velreto.Client.Common.DateTimePickerCustom Z0500B;
        private System.Windows.Forms.Label label2;

        // EMR
        protected Label lblQuestionID;
        protected Label lblQuestionTitle;
        protected Velreto.Client.Common.ctlLine ctlTitleLine;
        protected Velreto.Client.Common.PanelNotification pnlThis;
        protected Panel pnlTitleColor;
#endregion /Controls
#endregion /Generated
    }
}
