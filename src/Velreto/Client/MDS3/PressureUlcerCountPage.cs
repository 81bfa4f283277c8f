/*
 * Collects four pressure-ulcer counts as typed text, one TextBox per item, each named after its
 * question ID. The constructor copies the hidden base fields before InitializeComponent, which
 * places the boxes on pnlThis and wires each TextChanged event to ChangeAnswer. Initialize then
 * registers the four Text-style questions with the base. ChangeAnswer checks each edit as it
 * happens and passes only acceptable text to the base. ValidateAnswers applies the same rule to
 * every box and reports all failures together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3
{
    namespace Questions
    {
        /// <summary>
        /// Four free-text counts for M0300. Each entry must be empty, a lone "-", or a whole number
        /// in the Int32 range.
        /// </summary>
        public class PressureUlcerCountPage : MDS3QuestionBase
        {
            /// <summary>
            /// Created in InitializeComponent and released in Dispose; it stays null until the
            /// designer code runs.
            /// </summary>
            private System.ComponentModel.IContainer components = null;

            public PressureUlcerCountPage(MDS3PageBase pageOwner)
                : base(pageOwner)
            {
                // Copied from the base before InitializeComponent, because these fields hide the
                // base fields of the same name and would otherwise be null.
                pnlThis = base.pnlThis;
                lblQuestionID = base.lblQuestionID;
                lblQuestionTitle = base.lblQuestionTitle;
                pnlTitleColor = base.pnlTitleColor;
                ctlTitleLine = base.ctlTitleLine;

                // InitializeComponent adds controls to pnlThis and pnlTitleColor, so it relies on
                // the copies made just above.
                InitializeComponent();
            }

            #region "Initialization"

            /// <summary>
            /// Items are added in the order B1, C1, D1, F1, which is also the order ValidateAnswers
            /// lists its messages.
            /// </summary>
            public override void Initialize()
            {
                // 4 questions listed on this page.
                mlstQuestions = new List<MDS3Question>(4);

                // Each QuestionID must match the Name of a TextBox placed directly on pnlThis,
                // because ValidateAnswers finds the box by that name.
                AddQuestion(new MDS3Question("M0300B1", "Number of Stage 2 pressure ulcers"));

                AddQuestion(new MDS3Question("M0300C1", "Number of Stage 3 pressure ulcers"));

                AddQuestion(new MDS3Question("M0300D1", "Number of Stage 4 pressure ulcers"));

                AddQuestion(new MDS3Question("M0300F1", "Number of unstageable pressure ulcers, slough/eschar"));
                
                // The style is set after all four items are added, so every item in the list gets
                // it.
                foreach (MDS3Question question in mlstQuestions)
                {
                    // Text style means each answer is a typed value rather than a pick list.
                    question.AnswerStyle = AnswerListStyle.Text;
                }

                // The base receives the list only after every style is set.
                base.Initialize(mlstQuestions, "M0300", "Current Number of Unhealed Pressure Ulcers at Each Stage");
            }

            #endregion

            #region "Patient Data Operations"

            /// <summary>
            /// Runs on every TextChanged, so each keystroke is checked. TryParse accepts a sign and
            /// surrounding spaces, so "-3" and " 5" pass as well as "12".
            /// </summary>
            public override void ChangeAnswer(object sender, EventArgs e)
            {
                // Only the success of the parse matters; the parsed number is discarded.
                int iValue;
                // The cast holds because InitializeComponent attaches this handler only to the
                // four TextBoxes.
                TextBox oAnswer = (TextBox)sender;

                // An empty box and "-" are allowed. Otherwise "3" passes, while "3.5", "two" or
                // "99999999999" (too large for Int32) are rejected.
                if (oAnswer.Text.Length > 0 && oAnswer.Text != "-" && !int.TryParse(oAnswer.Text, out iValue))
                {
                    // The control Name equals the question ID, so the message names the item.
                    MessageBox.Show(oAnswer.Name + ":  This question must contain a valid number.");
                    // Selecting the text lets the user retype it straight away.
                    oAnswer.SelectAll();
                    oAnswer.Focus();
                    // Returning here means the base never records the invalid text.
                    return;
                }

                // Only text that passed the test above reaches the base.
                base.ChangeAnswer(sender, e);

            }
            #endregion

            #region "Validation"

            /// <summary>
            /// validate answers.
            /// </summary>
            public override Boolean ValidateAnswers()
            {
                // Messages from every question are gathered so the user sees all bad entries at
                // once.
                StringBuilder sbMessage = new StringBuilder();
                // The search uses only direct children of pnlThis, and the code takes the first
                // match without checking whether one exists.
                Control uElement;

                // Like iValue in ChangeAnswer, this only receives the TryParse result and is not
                // read.
                int intValue;

                // Loop through attempting to validate the data that is there      
                foreach (MDS3Question question in mlstQuestions)
                {
                    #region "Special Handling"

                    // Find the UI element matching the question so we can check its value.
                    uElement = pnlThis.Controls.Find(question.QuestionID, false)[0];

                    // How the validation works, we run through this to apply the most general actions
                    // From here, we can do specific checks.

                    // This is a window of text based answers.
                    if (uElement.Text.Length > 0 && uElement.Text != "-" && !Int32.TryParse(uElement.Text, out intValue))
                    {
                        // This uses the same rule as ChangeAnswer, so text that was rejected while
                        // typing is also reported here.
                        sbMessage.AppendLine(question.QuestionID + ":  This question must contain a valid number.");
                        // Moves on to the next question, so each question adds at most one line.
                        continue;
                    }

                    #endregion
                }

                // The builder is empty when every box passed; the Boolean returned comes from
                // ProcessValidationMessage.
                return ProcessValidationMessage(ref sbMessage);
            }
            #endregion

            #region "Clean-up"

            protected override void Dispose(bool disposing)
            {
                // components is only disposed when disposing is true, and it stays null if
                // InitializeComponent never ran.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                // Called in every case, so the base releases its own resources whether or not
                // components exists.
                base.Dispose(disposing);
            }

            #endregion

            #region "Designer Generated Code"

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PressureUlcerCountPage));
                this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
                this.label2 = new System.Windows.Forms.Label();
                this.ctlHTMLLabel3 = new Velreto.Client.Common.ctlHTMLLabel();
                this.M0300B1 = new System.Windows.Forms.TextBox();
                this.ctlHTMLLabel4 = new Velreto.Client.Common.ctlHTMLLabel();
                this.ctlHTMLLabel6 = new Velreto.Client.Common.ctlHTMLLabel();
                this.label6 = new System.Windows.Forms.Label();
                this.ctlLine2 = new Velreto.Client.Common.ctlLine();
                this.ctlHTMLLabel8 = new Velreto.Client.Common.ctlHTMLLabel();
                this.M0300C1 = new System.Windows.Forms.TextBox();
                this.ctlHTMLLabel10 = new Velreto.Client.Common.ctlHTMLLabel();
                this.M0300D1 = new System.Windows.Forms.TextBox();
                this.ctlHTMLLabel11 = new Velreto.Client.Common.ctlHTMLLabel();
                this.label11 = new System.Windows.Forms.Label();
                this.ctlLine3 = new Velreto.Client.Common.ctlLine();
                this.ctlHTMLLabel16 = new Velreto.Client.Common.ctlHTMLLabel();
                this.M0300F1 = new System.Windows.Forms.TextBox();
                this.ctlHTMLLabel17 = new Velreto.Client.Common.ctlHTMLLabel();
                this.label19 = new System.Windows.Forms.Label();
                this.ctlLine5 = new Velreto.Client.Common.ctlLine();
                this.pnlThis.SuspendLayout();
                this.pnlTitleColor.SuspendLayout();
                this.SuspendLayout();
                // 
                // ctlTitleLine
                // 
                this.ctlTitleLine.LineDirection = Velreto.Client.Common.VelretoLineDirection.Vertical;
                // 
                // pnlThis
                // 
                this.pnlThis.Controls.Add(this.ctlHTMLLabel16);
                this.pnlThis.Controls.Add(this.M0300F1);
                this.pnlThis.Controls.Add(this.ctlHTMLLabel17);
                this.pnlThis.Controls.Add(this.label19);
                this.pnlThis.Controls.Add(this.ctlLine5);
                this.pnlThis.Controls.Add(this.ctlHTMLLabel10);
                this.pnlThis.Controls.Add(this.M0300D1);
                this.pnlThis.Controls.Add(this.ctlHTMLLabel11);
                this.pnlThis.Controls.Add(this.label11);
                this.pnlThis.Controls.Add(this.ctlLine3);
                this.pnlThis.Controls.Add(this.ctlHTMLLabel8);
                this.pnlThis.Controls.Add(this.M0300C1);
                this.pnlThis.Controls.Add(this.ctlHTMLLabel6);
                this.pnlThis.Controls.Add(this.label6);
                this.pnlThis.Controls.Add(this.ctlLine2);
                this.pnlThis.Controls.Add(this.ctlHTMLLabel4);
                this.pnlThis.Controls.Add(this.M0300B1);
                this.pnlThis.Controls.Add(this.ctlHTMLLabel3);
                this.pnlThis.Controls.Add(this.label2);
                this.pnlThis.Size = new System.Drawing.Size(725, 288);
                this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
                this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
                this.pnlThis.Controls.SetChildIndex(this.label2, 0);
                this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel3, 0);
                this.pnlThis.Controls.SetChildIndex(this.M0300B1, 0);
                this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel4, 0);
                this.pnlThis.Controls.SetChildIndex(this.ctlLine2, 0);
                this.pnlThis.Controls.SetChildIndex(this.label6, 0);
                this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel6, 0);
                this.pnlThis.Controls.SetChildIndex(this.M0300C1, 0);
                this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel8, 0);
                this.pnlThis.Controls.SetChildIndex(this.ctlLine3, 0);
                this.pnlThis.Controls.SetChildIndex(this.label11, 0);
                this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel11, 0);
                this.pnlThis.Controls.SetChildIndex(this.M0300D1, 0);
                this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel10, 0);
                this.pnlThis.Controls.SetChildIndex(this.ctlLine5, 0);
                this.pnlThis.Controls.SetChildIndex(this.label19, 0);
                this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel17, 0);
                this.pnlThis.Controls.SetChildIndex(this.M0300F1, 0);
                this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel16, 0);
                // 
                // pnlTitleColor
                // 
                this.pnlTitleColor.Controls.Add(this.ctlHTMLLabel1);
                this.pnlTitleColor.Controls.SetChildIndex(this.btnClear, 0);
                this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionTitle, 0);
                this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionID, 0);
                this.pnlTitleColor.Controls.SetChildIndex(this.ctlHTMLLabel1, 0);
                // 
                // btnClear
                // 
                this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
                this.btnClear.FlatAppearance.BorderSize = 0;
                this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
                this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
                this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
                // 
                // ctlHTMLLabel1
                // 
                this.ctlHTMLLabel1.AutoSize = true;
                this.ctlHTMLLabel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.ctlHTMLLabel1.LineSpacing = 0F;
                this.ctlHTMLLabel1.Location = new System.Drawing.Point(52, 5);
                this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
                this.ctlHTMLLabel1.Size = new System.Drawing.Size(385, 15);
                this.ctlHTMLLabel1.TabIndex = 3;
                this.ctlHTMLLabel1.Text = "<B>Current Number of Unhealed Pressure Ulcers at Each Stage</B>";
                // 
                // label2
                // 
                this.label2.AutoSize = true;
                this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label2.Location = new System.Drawing.Point(15, 29);
                this.label2.Name = "label2";
                this.label2.Size = new System.Drawing.Size(17, 14);
                this.label2.TabIndex = 9;
                this.label2.Text = "B.";
                // 
                // ctlHTMLLabel3
                // 
                this.ctlHTMLLabel3.LineSpacing = 0F;
                this.ctlHTMLLabel3.Location = new System.Drawing.Point(34, 29);
                this.ctlHTMLLabel3.Name = "ctlHTMLLabel3";
                this.ctlHTMLLabel3.Size = new System.Drawing.Size(681, 28);
                this.ctlHTMLLabel3.TabIndex = 10;
                this.ctlHTMLLabel3.Text = "<B>Stage 2:</B>  Partial thickness loss of dermis presenting as a shallow open ul" +
    "cer with a red or pink wound bed, without slough. May also present as an intact" +
    " or open/ruptured serum-filled blister";
                // 
                // M0300B1
                // 
                this.M0300B1.AccessibleName = "M0300B1";
                this.M0300B1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.M0300B1.Location = new System.Drawing.Point(25, 60);
                this.M0300B1.Name = "M0300B1";
                this.M0300B1.Size = new System.Drawing.Size(29, 22);
                this.M0300B1.TabIndex = 1;
                this.M0300B1.TextChanged += new System.EventHandler(this.ChangeAnswer);
                // 
                // ctlHTMLLabel4
                // 
                this.ctlHTMLLabel4.AutoSize = true;
                this.ctlHTMLLabel4.LineSpacing = 0F;
                this.ctlHTMLLabel4.Location = new System.Drawing.Point(61, 65);
                this.ctlHTMLLabel4.Name = "ctlHTMLLabel4";
                this.ctlHTMLLabel4.Size = new System.Drawing.Size(233, 14);
                this.ctlHTMLLabel4.TabIndex = 14;
                this.ctlHTMLLabel4.Text = "<B>1.  Number of Stage 2 pressure ulcers</B>";
                // 
                // ctlHTMLLabel6
                // 
                this.ctlHTMLLabel6.LineSpacing = 0F;
                this.ctlHTMLLabel6.Location = new System.Drawing.Point(34, 95);
                this.ctlHTMLLabel6.Name = "ctlHTMLLabel6";
                this.ctlHTMLLabel6.Size = new System.Drawing.Size(678, 28);
                this.ctlHTMLLabel6.TabIndex = 35;
                this.ctlHTMLLabel6.Text = resources.GetString("ctlHTMLLabel6.Text");
                // 
                // label6
                // 
                this.label6.AutoSize = true;
                this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label6.Location = new System.Drawing.Point(15, 95);
                this.label6.Name = "label6";
                this.label6.Size = new System.Drawing.Size(18, 14);
                this.label6.TabIndex = 34;
                this.label6.Text = "C.";
                // 
                // ctlLine2
                // 
                this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                this.ctlLine2.LineColor = System.Drawing.Color.Gainsboro;
                this.ctlLine2.LineWidth = 1;
                this.ctlLine2.Location = new System.Drawing.Point(15, 89);
                this.ctlLine2.Name = "ctlLine2";
                this.ctlLine2.Size = new System.Drawing.Size(710, 1);
                this.ctlLine2.TabIndex = 33;
                this.ctlLine2.TabStop = false;
                this.ctlLine2.Text = "ctlLine2";
                // 
                // ctlHTMLLabel8
                // 
                this.ctlHTMLLabel8.AutoSize = true;
                this.ctlHTMLLabel8.LineSpacing = 0F;
                this.ctlHTMLLabel8.Location = new System.Drawing.Point(61, 131);
                this.ctlHTMLLabel8.Name = "ctlHTMLLabel8";
                this.ctlHTMLLabel8.Size = new System.Drawing.Size(233, 14);
                this.ctlHTMLLabel8.TabIndex = 38;
                this.ctlHTMLLabel8.Text = "<B>1.  Number of Stage 3 pressure ulcers</B>";
                // 
                // M0300C1
                // 
                this.M0300C1.AccessibleName = "M0300C1";
                this.M0300C1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.M0300C1.Location = new System.Drawing.Point(25, 126);
                this.M0300C1.Name = "M0300C1";
                this.M0300C1.Size = new System.Drawing.Size(29, 22);
                this.M0300C1.TabIndex = 4;
                this.M0300C1.TextChanged += new System.EventHandler(this.ChangeAnswer);
                // 
                // ctlHTMLLabel10
                // 
                this.ctlHTMLLabel10.AutoSize = true;
                this.ctlHTMLLabel10.LineSpacing = 0F;
                this.ctlHTMLLabel10.Location = new System.Drawing.Point(61, 198);
                this.ctlHTMLLabel10.Name = "ctlHTMLLabel10";
                this.ctlHTMLLabel10.Size = new System.Drawing.Size(233, 14);
                this.ctlHTMLLabel10.TabIndex = 48;
                this.ctlHTMLLabel10.Text = "<B>1.  Number of Stage 4 pressure ulcers</B>";
                // 
                // M0300D1
                // 
                this.M0300D1.AccessibleName = "M0300D1";
                this.M0300D1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.M0300D1.Location = new System.Drawing.Point(25, 193);
                this.M0300D1.Name = "M0300D1";
                this.M0300D1.Size = new System.Drawing.Size(29, 22);
                this.M0300D1.TabIndex = 6;
                this.M0300D1.TextChanged += new System.EventHandler(this.ChangeAnswer);
                // 
                // ctlHTMLLabel11
                // 
                this.ctlHTMLLabel11.LineSpacing = 0F;
                this.ctlHTMLLabel11.Location = new System.Drawing.Point(34, 162);
                this.ctlHTMLLabel11.Name = "ctlHTMLLabel11";
                this.ctlHTMLLabel11.Size = new System.Drawing.Size(678, 28);
                this.ctlHTMLLabel11.TabIndex = 45;
                this.ctlHTMLLabel11.Text = "<B>Stage 4:</B>  Full thickness tissue loss with exposed bone, tendon or muscle." +
    " Slough or eschar may be present on some parts of the wound bed. Often includes" +
    " undermining and tunneling";
                // 
                // label11
                // 
                this.label11.AutoSize = true;
                this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label11.Location = new System.Drawing.Point(15, 162);
                this.label11.Name = "label11";
                this.label11.Size = new System.Drawing.Size(17, 14);
                this.label11.TabIndex = 44;
                this.label11.Text = "D.";
                // 
                // ctlLine3
                // 
                this.ctlLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                this.ctlLine3.LineColor = System.Drawing.Color.Gainsboro;
                this.ctlLine3.LineWidth = 1;
                this.ctlLine3.Location = new System.Drawing.Point(15, 156);
                this.ctlLine3.Name = "ctlLine3";
                this.ctlLine3.Size = new System.Drawing.Size(710, 1);
                this.ctlLine3.TabIndex = 43;
                this.ctlLine3.TabStop = false;
                this.ctlLine3.Text = "ctlLine3";
                // 
                // ctlHTMLLabel16
                // 
                this.ctlHTMLLabel16.LineSpacing = 0F;
                this.ctlHTMLLabel16.Location = new System.Drawing.Point(61, 257);
                this.ctlHTMLLabel16.Name = "ctlHTMLLabel16";
                this.ctlHTMLLabel16.Size = new System.Drawing.Size(560, 14);
                this.ctlHTMLLabel16.TabIndex = 69;
                this.ctlHTMLLabel16.Text = "<B>1.  Number of unstageable pressure ulcers due to coverage of wound bed by slou" +
    "gh and/or eschar</B>";
                // 
                // M0300F1
                // 
                this.M0300F1.AccessibleName = "M0300F1";
                this.M0300F1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.M0300F1.Location = new System.Drawing.Point(25, 252);
                this.M0300F1.Name = "M0300F1";
                this.M0300F1.Size = new System.Drawing.Size(29, 22);
                this.M0300F1.TabIndex = 10;
                this.M0300F1.TextChanged += new System.EventHandler(this.ChangeAnswer);
                // 
                // ctlHTMLLabel17
                // 
                this.ctlHTMLLabel17.LineSpacing = 0F;
                this.ctlHTMLLabel17.Location = new System.Drawing.Point(34, 229);
                this.ctlHTMLLabel17.Name = "ctlHTMLLabel17";
                this.ctlHTMLLabel17.Size = new System.Drawing.Size(678, 14);
                this.ctlHTMLLabel17.TabIndex = 66;
                this.ctlHTMLLabel17.Text = "<B>Unstageable - Slough and/or eschar -</B> Known but not stageable due to cove" +
    "rage of wound bed by slough and/or eschar";
                // 
                // label19
                // 
                this.label19.AutoSize = true;
                this.label19.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label19.Location = new System.Drawing.Point(15, 229);
                this.label19.Name = "label19";
                this.label19.Size = new System.Drawing.Size(15, 14);
                this.label19.TabIndex = 65;
                this.label19.Text = "F.";
                // 
                // ctlLine5
                // 
                this.ctlLine5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                this.ctlLine5.LineColor = System.Drawing.Color.Gainsboro;
                this.ctlLine5.LineWidth = 1;
                this.ctlLine5.Location = new System.Drawing.Point(15, 223);
                this.ctlLine5.Name = "ctlLine5";
                this.ctlLine5.Size = new System.Drawing.Size(710, 1);
                this.ctlLine5.TabIndex = 64;
                this.ctlLine5.TabStop = false;
                this.ctlLine5.Text = "ctlLine5";
                // 
                // PressureUlcerCountPage
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Name = "M0300O";
                this.Size = new System.Drawing.Size(725, 288);
                this.pnlThis.ResumeLayout(false);
                this.pnlThis.PerformLayout();
                this.pnlTitleColor.ResumeLayout(false);
                this.pnlTitleColor.PerformLayout();
                this.ResumeLayout(false);

            }
            #endregion

            #region Containership Handling

            /// <summary>
            /// These fields hide the base fields; the designer code and the search in
            /// ValidateAnswers use these copies.
            /// </summary>
            protected System.Windows.Forms.Label lblQuestionID;
            protected System.Windows.Forms.Label lblQuestionTitle;
            protected Velreto.Client.Common.ctlLine ctlTitleLine;
            protected Velreto.Client.Common.PanelNotification pnlThis;
            protected Panel pnlTitleColor;

            #endregion

            private ctlHTMLLabel ctlHTMLLabel1;
            private ctlHTMLLabel ctlHTMLLabel3;
            private System.Windows.Forms.Label label2;
            private ctlHTMLLabel ctlHTMLLabel4;
            /// <summary>
            /// The field name and its Name property both equal the question ID, which is what lets
            /// Controls.Find locate the box.
            /// </summary>
            private System.Windows.Forms.TextBox M0300B1;
            private ctlHTMLLabel ctlHTMLLabel6;
            private System.Windows.Forms.Label label6;
            private ctlLine ctlLine2;
            private ctlHTMLLabel ctlHTMLLabel10;
            private System.Windows.Forms.TextBox M0300D1;
            private ctlHTMLLabel ctlHTMLLabel11;
            private System.Windows.Forms.Label label11;
            private ctlLine ctlLine3;
            private ctlHTMLLabel ctlHTMLLabel8;
            private System.Windows.Forms.TextBox M0300C1;
            private ctlHTMLLabel ctlHTMLLabel16;
            private System.Windows.Forms.TextBox M0300F1;
            private ctlHTMLLabel ctlHTMLLabel17;
            private System.Windows.Forms.Label label19;
            private ctlLine ctlLine5;
        }
    }
}
