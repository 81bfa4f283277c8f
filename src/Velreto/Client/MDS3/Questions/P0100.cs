/*
 * Builds the entry panel for question P0100, Physical Restraints, as a Windows Forms control
 * derived from MDS3QuestionBase. The constructor copies five base controls into same-named fields
 * and then runs InitializeComponent, which places the labels, lines and eight combo boxes and
 * subscribes each box's SelectedIndexChanged to ChangeAnswer. Initialize must be called after
 * construction. It builds the eight MDS3Question objects, gives each the same five coded answers,
 * loads those codes into the boxes and passes the questions, the code and the title to the base.
 * Answer changes are handled wholly by the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Velreto.Client.MDS3.Questions
{
    /// <summary>
    /// Question P0100 screen: eight drop-downs, A–D for use in bed and E–H for use in a chair or
    /// out of bed, all coded from the same answer list.
    /// </summary>
    public class P0100 : MDS3QuestionBase
    {
        public P0100(MDS3PageBase pageOwner) :
        base(pageOwner)
        {
            // InitializeComponent adds every control to pnlThis and suspends layout on
            // pnlTitleColor, so these fields must be assigned first or it would dereference null.
            pnlThis = base.pnlThis;
            lblQuestionID = base.lblQuestionID;
            lblQuestionTitle = base.lblQuestionTitle;
            pnlTitleColor = base.pnlTitleColor;
            ctlTitleLine = base.ctlTitleLine;
            InitializeComponent();

        }

        /// <summary>
        /// Builds state in a fixed order: questions, then their answers, then combo box items, then
        /// the base call. Calling it a second time would append the same codes to the boxes again,
        /// since the boxes are never cleared here.
        /// </summary>
        public override void Initialize()
        {
            //Setup questions
            this.mlstQuestions = new List<MDS3Question>(8);
            // Questions are added in A–H order, and the first one is read below to fill the
            // drop-downs, so this list must not be empty.
            this.AddQuestion(new MDS3Question("P0100A", "Bed rail"));
            this.AddQuestion(new MDS3Question("P0100B", "Trunk restraint—bed"));
            this.AddQuestion(new MDS3Question("P0100C", "Limb restraint—bed"));            
            this.AddQuestion(new MDS3Question("P0100D", "Other restraint—bed"));
            this.AddQuestion(new MDS3Question("P0100E", "Trunk restraint—chair or out of bed"));
            this.AddQuestion(new MDS3Question("P0100F", "Limb restraint—chair or out of bed"));
            this.AddQuestion(new MDS3Question("P0100G", "Chair prevents rising"));
            this.AddQuestion(new MDS3Question("P0100H", "Other restraint—chair or out of bed"));

            foreach (MDS3Question q in this.mlstQuestions)
            {
                // Marks each question as drop-down style, matching the combo boxes created in
                // InitializeComponent.
                q.AnswerStyle = AnswerListStyle.Dropdown;
                // The empty entry is added first, so it becomes item 0 in every drop-down.
                q.AvailableAnswers.Add(new MDS3Answer("", ""));
                // A box's item index equals the answer index here, so index 2 shows code "1" (Used
                // less than daily) and index 3 shows "2" (Used daily). The boxes display only
                // AnswerCode, never the description.
                q.AvailableAnswers.Add(new MDS3Answer("0", "Not used"));
                q.AvailableAnswers.Add(new MDS3Answer("1", "Used less than daily"));
                q.AvailableAnswers.Add(new MDS3Answer("2", "Used daily"));
                q.AvailableAnswers.Add(new MDS3Answer("-", "-"));
            }

            //Populate available answers for drop down
            foreach (MDS3Answer m3a in this.mlstQuestions[0].AvailableAnswers)
            {
                // Only the first question's answers are read. This works because the loop above
                // gives all eight questions the same five answers in the same order.
                this.P0100A.Items.Add(m3a.AnswerCode);
                this.P0100B.Items.Add(m3a.AnswerCode);
                this.P0100C.Items.Add(m3a.AnswerCode);
                this.P0100D.Items.Add(m3a.AnswerCode);
                this.P0100E.Items.Add(m3a.AnswerCode);
                this.P0100F.Items.Add(m3a.AnswerCode);
                this.P0100G.Items.Add(m3a.AnswerCode);
                this.P0100H.Items.Add(m3a.AnswerCode);

            }

            // Called last, so the base receives questions that already have their answers and
            // drop-downs that are already filled.
            base.Initialize(this.mlstQuestions, "P0100", "Physical Restraints");
        }
        /// <summary>
        /// All eight drop-downs route SelectedIndexChanged here, and this handler adds nothing per
        /// item.
        /// </summary>
        public override void ChangeAnswer(Object sender, EventArgs e)
        {
            base.ChangeAnswer(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base class always gets its own cleanup
            // call.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo boxes use DropDownList, so the user can only pick codes loaded by Initialize,
        /// and their TabIndex values 0 to 7 run from A to H. Each SetChildIndex call below moves a
        /// control to index 0, so the last one moved, ctlLine2, ends frontmost in z-order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(P0100));
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.label4 = new System.Windows.Forms.Label();
            this.P0100C = new Velreto.Client.Common.CustomComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.ctlLine8 = new Velreto.Client.Common.ctlLine();
            this.ctlLine4 = new Velreto.Client.Common.ctlLine();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.P0100B = new Velreto.Client.Common.CustomComboBox();
            this.P0100A = new Velreto.Client.Common.CustomComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ctlLine3 = new Velreto.Client.Common.ctlLine();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ctlLine5 = new Velreto.Client.Common.ctlLine();
            this.label12 = new System.Windows.Forms.Label();
            this.P0100D = new Velreto.Client.Common.CustomComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.ctlLine6 = new Velreto.Client.Common.ctlLine();
            this.label14 = new System.Windows.Forms.Label();
            this.panelNotification3 = new Velreto.Client.Common.PanelNotification();
            this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
            this.label16 = new System.Windows.Forms.Label();
            this.ctlLine2 = new Velreto.Client.Common.ctlLine();
            this.label11 = new System.Windows.Forms.Label();
            this.P0100H = new Velreto.Client.Common.CustomComboBox();
            this.ctlLine7 = new Velreto.Client.Common.ctlLine();
            this.label17 = new System.Windows.Forms.Label();
            this.P0100G = new Velreto.Client.Common.CustomComboBox();
            this.ctlLine9 = new Velreto.Client.Common.ctlLine();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.P0100F = new Velreto.Client.Common.CustomComboBox();
            this.P0100E = new Velreto.Client.Common.CustomComboBox();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelNotification3.SuspendLayout();
            this.panelNotification1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.ctlLine2);
            this.pnlThis.Controls.Add(this.label11);
            this.pnlThis.Controls.Add(this.P0100H);
            this.pnlThis.Controls.Add(this.ctlLine7);
            this.pnlThis.Controls.Add(this.label17);
            this.pnlThis.Controls.Add(this.P0100G);
            this.pnlThis.Controls.Add(this.ctlLine9);
            this.pnlThis.Controls.Add(this.label18);
            this.pnlThis.Controls.Add(this.label19);
            this.pnlThis.Controls.Add(this.P0100F);
            this.pnlThis.Controls.Add(this.P0100E);
            this.pnlThis.Controls.Add(this.panelNotification1);
            this.pnlThis.Controls.Add(this.panelNotification3);
            this.pnlThis.Controls.Add(this.ctlLine6);
            this.pnlThis.Controls.Add(this.label15);
            this.pnlThis.Controls.Add(this.ctlLine5);
            this.pnlThis.Controls.Add(this.label12);
            this.pnlThis.Controls.Add(this.P0100D);
            this.pnlThis.Controls.Add(this.ctlLine1);
            this.pnlThis.Controls.Add(this.label4);
            this.pnlThis.Controls.Add(this.P0100C);
            this.pnlThis.Controls.Add(this.label2);
            this.pnlThis.Controls.Add(this.label1);
            this.pnlThis.Controls.Add(this.label7);
            this.pnlThis.Controls.Add(this.label6);
            this.pnlThis.Controls.Add(this.label5);
            this.pnlThis.Controls.Add(this.label3);
            this.pnlThis.Controls.Add(this.label13);
            this.pnlThis.Controls.Add(this.ctlLine8);
            this.pnlThis.Controls.Add(this.ctlLine4);
            this.pnlThis.Controls.Add(this.label10);
            this.pnlThis.Controls.Add(this.label9);
            this.pnlThis.Controls.Add(this.P0100B);
            this.pnlThis.Controls.Add(this.P0100A);
            this.pnlThis.Controls.Add(this.label8);
            this.pnlThis.Controls.Add(this.pictureBox1);
            this.pnlThis.Controls.Add(this.ctlLine3);
            this.pnlThis.Size = new System.Drawing.Size(725, 394);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine3, 0);
            this.pnlThis.Controls.SetChildIndex(this.pictureBox1, 0);
            this.pnlThis.Controls.SetChildIndex(this.label8, 0);
            this.pnlThis.Controls.SetChildIndex(this.P0100A, 0);
            this.pnlThis.Controls.SetChildIndex(this.P0100B, 0);
            this.pnlThis.Controls.SetChildIndex(this.label9, 0);
            this.pnlThis.Controls.SetChildIndex(this.label10, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine4, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine8, 0);
            this.pnlThis.Controls.SetChildIndex(this.label13, 0);
            this.pnlThis.Controls.SetChildIndex(this.label3, 0);
            this.pnlThis.Controls.SetChildIndex(this.label5, 0);
            this.pnlThis.Controls.SetChildIndex(this.label6, 0);
            this.pnlThis.Controls.SetChildIndex(this.label7, 0);
            this.pnlThis.Controls.SetChildIndex(this.label1, 0);
            this.pnlThis.Controls.SetChildIndex(this.label2, 0);
            this.pnlThis.Controls.SetChildIndex(this.P0100C, 0);
            this.pnlThis.Controls.SetChildIndex(this.label4, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine1, 0);
            this.pnlThis.Controls.SetChildIndex(this.P0100D, 0);
            this.pnlThis.Controls.SetChildIndex(this.label12, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine5, 0);
            this.pnlThis.Controls.SetChildIndex(this.label15, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine6, 0);
            this.pnlThis.Controls.SetChildIndex(this.panelNotification3, 0);
            this.pnlThis.Controls.SetChildIndex(this.panelNotification1, 0);
            this.pnlThis.Controls.SetChildIndex(this.P0100E, 0);
            this.pnlThis.Controls.SetChildIndex(this.P0100F, 0);
            this.pnlThis.Controls.SetChildIndex(this.label19, 0);
            this.pnlThis.Controls.SetChildIndex(this.label18, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine9, 0);
            this.pnlThis.Controls.SetChildIndex(this.P0100G, 0);
            this.pnlThis.Controls.SetChildIndex(this.label17, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine7, 0);
            this.pnlThis.Controls.SetChildIndex(this.P0100H, 0);
            this.pnlThis.Controls.SetChildIndex(this.label11, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine2, 0);
         
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = Color.FromArgb(244, 247, 252);
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = Color.Transparent;

            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine1.Location = new System.Drawing.Point(179, 166);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(546, 1);
            this.ctlLine1.TabIndex = 266;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(226, 176);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(103, 14);
            this.label4.TabIndex = 264;
            this.label4.Text = "C.  Limb restraint";
            // 
            // P0100C
            // 
            this.P0100C.AccessibleName = "P0100C";
            this.P0100C.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.P0100C.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.P0100C.FormattingEnabled = true;
            this.P0100C.Location = new System.Drawing.Point(185, 173);
            this.P0100C.Name = "P0100C";
            this.P0100C.Size = new System.Drawing.Size(35, 21);
            this.P0100C.TabIndex = 2;
            this.P0100C.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(45, 185);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 262;
            this.label2.Text = "Used daily";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(45, 167);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 14);
            this.label1.TabIndex = 261;
            this.label1.Text = "Used less than daily";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(26, 185);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 14);
            this.label7.TabIndex = 260;
            this.label7.Text = "2.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(26, 167);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 14);
            this.label6.TabIndex = 259;
            this.label6.Text = "1.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 149);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 14);
            this.label5.TabIndex = 258;
            this.label5.Text = "0.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(45, 149);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 14);
            this.label3.TabIndex = 257;
            this.label3.Text = "Not used";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(20, 130);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(49, 14);
            this.label13.TabIndex = 256;
            this.label13.Text = "Coding:";
            // 
            // ctlLine8
            // 
            this.ctlLine8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.ctlLine8.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine8.Location = new System.Drawing.Point(0, 390);
            this.ctlLine8.Name = "ctlLine8";
            this.ctlLine8.Size = new System.Drawing.Size(725, 1);
            this.ctlLine8.TabIndex = 255;
            this.ctlLine8.TabStop = false;
            this.ctlLine8.Text = "ctlLine8";
            // 
            // ctlLine4
            // 
            this.ctlLine4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ctlLine4.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine4.Location = new System.Drawing.Point(179, 132);
            this.ctlLine4.Name = "ctlLine4";
            this.ctlLine4.Size = new System.Drawing.Size(546, 1);
            this.ctlLine4.TabIndex = 254;
            this.ctlLine4.TabStop = false;
            this.ctlLine4.Text = "ctlLine4";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(227, 142);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(106, 14);
            this.label10.TabIndex = 251;
            this.label10.Text = "B.  Trunk restraint";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(226, 108);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 14);
            this.label9.TabIndex = 250;
            this.label9.Text = "A.  Bed rail";
            // 
            // P0100B
            // 
            this.P0100B.AccessibleName = "P0100B";
            this.P0100B.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.P0100B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.P0100B.FormattingEnabled = true;
            this.P0100B.Location = new System.Drawing.Point(185, 139);
            this.P0100B.Name = "P0100B";
            this.P0100B.Size = new System.Drawing.Size(35, 21);
            this.P0100B.TabIndex = 1;
            this.P0100B.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // P0100A
            // 
            this.P0100A.AccessibleName = "P0100A";
            this.P0100A.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.P0100A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.P0100A.FormattingEnabled = true;
            this.P0100A.Location = new System.Drawing.Point(185, 105);
            this.P0100A.Name = "P0100A";
            this.P0100A.Size = new System.Drawing.Size(35, 21);
            this.P0100A.TabIndex = 0;
            this.P0100A.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(210, 61);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(125, 14);
            this.label8.TabIndex = 246;
            this.label8.Text = "Enter Codes in Boxes";
            // 
            // ctlLine3
            // 
            this.ctlLine3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ctlLine3.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine3.LineDirection = Velreto.Client.Common.VelretoLineDirection.Vertical;
            this.ctlLine3.LineWidth = 1;
            this.ctlLine3.Location = new System.Drawing.Point(178, 59);
            this.ctlLine3.Name = "ctlLine3";
            this.ctlLine3.Size = new System.Drawing.Size(1, 331);
            this.ctlLine3.TabIndex = 244;
            this.ctlLine3.TabStop = false;
            this.ctlLine3.Text = "ctlLine3";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_dn;
            this.pictureBox1.Location = new System.Drawing.Point(196, 59);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(8, 19);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 245;
            this.pictureBox1.TabStop = false;
            // 
            // ctlLine5
            // 
            this.ctlLine5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ctlLine5.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine5.Location = new System.Drawing.Point(179, 200);
            this.ctlLine5.Name = "ctlLine5";
            this.ctlLine5.Size = new System.Drawing.Size(546, 1);
            this.ctlLine5.TabIndex = 271;
            this.ctlLine5.TabStop = false;
            this.ctlLine5.Text = "ctlLine5";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(227, 210);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(54, 14);
            this.label12.TabIndex = 270;
            this.label12.Text = "D.  Other";
            // 
            // P0100D
            // 
            this.P0100D.AccessibleName = "P0100D";
            this.P0100D.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.P0100D.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.P0100D.FormattingEnabled = true;
            this.P0100D.Location = new System.Drawing.Point(185, 207);
            this.P0100D.Name = "P0100D";
            this.P0100D.Size = new System.Drawing.Size(35, 21);
            this.P0100D.TabIndex = 3;
            this.P0100D.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(3, 26);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(719, 29);
            this.label15.TabIndex = 275;
            this.label15.Text = resources.GetString("label15.Text");
            // 
            // ctlLine6
            // 
            this.ctlLine6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ctlLine6.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine6.Location = new System.Drawing.Point(0, 58);
            this.ctlLine6.Name = "ctlLine6";
            this.ctlLine6.Size = new System.Drawing.Size(725, 1);
            this.ctlLine6.TabIndex = 276;
            this.ctlLine6.TabStop = false;
            this.ctlLine6.Text = "ctlLine6";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(48, 4);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 14);
            this.label14.TabIndex = 277;
            this.label14.Text = "Used in Bed";
            // 
            // panelNotification3
            // 
            this.panelNotification3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panelNotification3.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.panelNotification3.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification3.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification3.BorderWidth = 1;
            this.panelNotification3.Controls.Add(this.label14);
            this.panelNotification3.Location = new System.Drawing.Point(178, 77);
            this.panelNotification3.Name = "panelNotification3";
            this.panelNotification3.Size = new System.Drawing.Size(547, 22);
            this.panelNotification3.TabIndex = 278;
            // 
            // panelNotification1
            // 
            this.panelNotification1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panelNotification1.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.panelNotification1.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification1.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification1.BorderWidth = 1;
            this.panelNotification1.Controls.Add(this.label16);
            this.panelNotification1.Location = new System.Drawing.Point(178, 233);
            this.panelNotification1.Name = "panelNotification1";
            this.panelNotification1.Size = new System.Drawing.Size(547, 22);
            this.panelNotification1.TabIndex = 279;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(48, 4);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(155, 14);
            this.label16.TabIndex = 277;
            this.label16.Text = "Used in Chair or Out of Bed";
            // 
            // ctlLine2
            // 
            this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ctlLine2.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine2.Location = new System.Drawing.Point(179, 356);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new System.Drawing.Size(546, 1);
            this.ctlLine2.TabIndex = 290;
            this.ctlLine2.TabStop = false;
            this.ctlLine2.Text = "ctlLine2";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(227, 366);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 14);
            this.label11.TabIndex = 289;
            this.label11.Text = "H.  Other";
            // 
            // P0100H
            // 
            this.P0100H.AccessibleName = "P0100H";
            this.P0100H.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.P0100H.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.P0100H.FormattingEnabled = true;
            this.P0100H.Location = new System.Drawing.Point(185, 363);
            this.P0100H.Name = "P0100H";
            this.P0100H.Size = new System.Drawing.Size(35, 21);
            this.P0100H.TabIndex = 7;
            this.P0100H.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlLine7
            // 
            this.ctlLine7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ctlLine7.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine7.Location = new System.Drawing.Point(179, 322);
            this.ctlLine7.Name = "ctlLine7";
            this.ctlLine7.Size = new System.Drawing.Size(546, 1);
            this.ctlLine7.TabIndex = 287;
            this.ctlLine7.TabStop = false;
            this.ctlLine7.Text = "ctlLine7";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(226, 332);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(141, 14);
            this.label17.TabIndex = 286;
            this.label17.Text = "G.  Chair prevents rising";
            // 
            // P0100G
            // 
            this.P0100G.AccessibleName = "P0100G";
            this.P0100G.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.P0100G.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.P0100G.FormattingEnabled = true;
            this.P0100G.Location = new System.Drawing.Point(185, 329);
            this.P0100G.Name = "P0100G";
            this.P0100G.Size = new System.Drawing.Size(35, 21);
            this.P0100G.TabIndex = 6;
            this.P0100G.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlLine9
            // 
            this.ctlLine9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ctlLine9.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine9.Location = new System.Drawing.Point(179, 288);
            this.ctlLine9.Name = "ctlLine9";
            this.ctlLine9.Size = new System.Drawing.Size(546, 1);
            this.ctlLine9.TabIndex = 284;
            this.ctlLine9.TabStop = false;
            this.ctlLine9.Text = "ctlLine9";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(227, 298);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(100, 14);
            this.label18.TabIndex = 283;
            this.label18.Text = "F.  Limb restraint";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(226, 264);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(105, 14);
            this.label19.TabIndex = 282;
            this.label19.Text = "E.  Trunk restraint";
            // 
            // P0100F
            // 
            this.P0100F.AccessibleName = "P0100F";
            this.P0100F.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.P0100F.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.P0100F.FormattingEnabled = true;
            this.P0100F.Location = new System.Drawing.Point(185, 295);
            this.P0100F.Name = "P0100F";
            this.P0100F.Size = new System.Drawing.Size(35, 21);
            this.P0100F.TabIndex = 5;
            this.P0100F.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // P0100E
            // 
            this.P0100E.AccessibleName = "P0100E";
            this.P0100E.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.P0100E.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.P0100E.FormattingEnabled = true;
            this.P0100E.Location = new System.Drawing.Point(185, 261);
            this.P0100E.Name = "P0100E";
            this.P0100E.Size = new System.Drawing.Size(35, 21);
            this.P0100E.TabIndex = 4;
            this.P0100E.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // P0100
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "P0100";
            this.Size = new System.Drawing.Size(725, 394);
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelNotification3.ResumeLayout(false);
            this.panelNotification3.PerformLayout();
            this.panelNotification1.ResumeLayout(false);
            this.panelNotification1.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// These five fields hide the base members of the same names. The constructor copies the
        /// base references into them, so both names reach the same controls.
        /// </summary>
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected Common.ctlLine ctlTitleLine;
        protected Common.PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        private System.ComponentModel.IContainer components;
        private Common.ctlLine ctlLine1;
        private System.Windows.Forms.Label label4;
        private Common.CustomComboBox P0100C;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label13;
        private Common.ctlLine ctlLine8;
        private Common.ctlLine ctlLine4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private Common.CustomComboBox P0100B;
        /// <summary>
        /// The eight combo box names and AccessibleName values match the question codes built in
        /// Initialize; for example, P0100A pairs with "Bed rail".
        /// </summary>
        private Common.CustomComboBox P0100A;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Common.ctlLine ctlLine3;
        private System.Windows.Forms.Label label15;
        private Common.ctlLine ctlLine5;
        private System.Windows.Forms.Label label12;
        private Common.CustomComboBox P0100D;
        private System.Windows.Forms.Label label14;
        private Common.ctlLine ctlLine6;
        private Common.ctlLine ctlLine2;
        private System.Windows.Forms.Label label11;
        private Common.CustomComboBox P0100H;
        private Common.ctlLine ctlLine7;
        private System.Windows.Forms.Label label17;
        private Common.CustomComboBox P0100G;
        private Common.ctlLine ctlLine9;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private Common.CustomComboBox P0100F;
        private Common.CustomComboBox P0100E;
        private Common.PanelNotification panelNotification1;
        private System.Windows.Forms.Label label16;
        private Common.PanelNotification panelNotification3;
    }
}
