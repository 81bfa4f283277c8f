/*
 * A Windows Forms question panel for item Z0300 with two free-text answers, built on
 * MDS3QuestionBase in the same way as the other question panels. The constructor takes the base's
 * layout controls before InitializeComponent adds the text boxes and labels to pnlThis and gives
 * the inherited btnClear a flat, borderless, transparent look. Initialize registers both answers
 * in Text style under the title "Insurance Billing". Edits reach the base only through TextChanged
 * and ChangeAnswer, because this panel sets no length limits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3.Questions
{
    public class Z0300 : MDS3QuestionBase
    {
        #region ControlDefinition

        /// <summary>
        /// These fields hide the base members of the same names and are set to the base instances
        /// in the constructor.
        /// </summary>
        protected Label lblQuestionID;
        protected Label lblQuestionTitle;
        protected ctlLine ctlTitleLine;
        protected PanelNotification pnlThis;
        protected Panel pnlTitleColor;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox Z0300A;
        private System.Windows.Forms.TextBox Z0300B;
        private ctlHTMLLabel ctlHTMLLabel2;
        private ctlHTMLLabel ctlHTMLLabel1;
        
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public Z0300(MDS3PageBase pageOwner): base(pageOwner)
        {
            // Page owner initializes the control layout
            this.pnlThis = base.pnlThis;
            this.lblQuestionID = base.lblQuestionID;
            this.lblQuestionTitle = base.lblQuestionTitle;
            this.pnlTitleColor = base.pnlTitleColor;
            this.ctlTitleLine = base.ctlTitleLine;
            // The copies must come before this call, because InitializeComponent suspends layout
            // on pnlThis and pnlTitleColor and adds children to pnlThis.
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
            AddQuestion(new MDS3Question("Z0300A", "RUG Case Mix group"));
            AddQuestion(new MDS3Question("Z0300B", "RUG version code"));

            //  Set the display style
            foreach (MDS3Question mdsItem in this.mlstQuestions)
            {
                mdsItem.AnswerStyle = AnswerListStyle.Text;
            }

            // Base will also set titles, link labels with the questions, display the answers
            base.Initialize(this.mlstQuestions, "Z0300", "Insurance Billing");
        }

        /// <summary>
        /// Process answer changes
        /// </summary>
        public override void ChangeAnswer(object sender, EventArgs e)
        {
            // Both text boxes send TextChanged here, and all answer handling comes from the base.
            base.ChangeAnswer(sender, e);
        }

        /// <summary>
        /// Clean up resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true; base.Dispose always runs.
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
            this.Z0300A = new System.Windows.Forms.TextBox();
            this.Z0300B = new System.Windows.Forms.TextBox();
            this.ctlHTMLLabel2 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.Z0300A);
            this.pnlThis.Controls.Add(this.Z0300B);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel2);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel1);
            this.pnlThis.Size = new System.Drawing.Size(725, 127);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel2, 0);
            this.pnlThis.Controls.SetChildIndex(this.Z0300B, 0);
            this.pnlThis.Controls.SetChildIndex(this.Z0300A, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // Z0300A
            // 
            this.Z0300A.AccessibleName = "Z0300A";
            this.Z0300A.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Z0300A.Location = new System.Drawing.Point(25, 49);
            this.Z0300A.Name = "Z0300A";
            this.Z0300A.Size = new System.Drawing.Size(118, 22);
            this.Z0300A.TabIndex = 16;
            this.Z0300A.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // Z0300B
            // 
            this.Z0300B.AccessibleName = "Z0300B";
            this.Z0300B.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Z0300B.Location = new System.Drawing.Point(25, 94);
            this.Z0300B.Name = "Z0300B";
            this.Z0300B.Size = new System.Drawing.Size(118, 22);
            this.Z0300B.TabIndex = 17;
            this.Z0300B.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel2
            // 
            this.ctlHTMLLabel2.AutoSize = true;
            this.ctlHTMLLabel2.LineSpacing = 0F;
            this.ctlHTMLLabel2.Location = new System.Drawing.Point(10, 77);
            this.ctlHTMLLabel2.Name = "ctlHTMLLabel2";
            this.ctlHTMLLabel2.Size = new System.Drawing.Size(135, 14);
            this.ctlHTMLLabel2.TabIndex = 19;
            this.ctlHTMLLabel2.Text = "<B>B.  RUG billing version:";
            // 
            // ctlHTMLLabel1
            // 
            this.ctlHTMLLabel1.AutoSize = true;
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(10, 32);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(124, 14);
            this.ctlHTMLLabel1.TabIndex = 18;
            this.ctlHTMLLabel1.Text = "<B>A.  RUG billing code:";
            // 
            // Z0300
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Z0300";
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
