/*
 * Builds and fills the WinForms panel for question group G0300, whose five dropdowns A–E each take
 * one answer code. The constructor copies the base class's panel controls into this class's fields
 * and then lays out every control inside pnlThis. Initialize must run afterwards: it registers the
 * five questions, gives each the same answer list, and fills each combo box with the codes in the
 * same order. Every combo box's SelectedIndexChanged event goes to ChangeAnswer, which hands the
 * change to the base class.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Velreto.Client.MDS3.Questions 
{
	public class G0300 : MDS3QuestionBase
	{
		/// <summary>
		/// These fields hide the base members of the same names, so they stay null until the
		/// constructor copies the base controls into them.
		/// </summary>
		protected System.Windows.Forms.Label lblQuestionID;
		protected System.Windows.Forms.Label lblQuestionTitle;
		protected Velreto.Client.Common.ctlLine ctlTitleLine;
		protected Velreto.Client.Common.PanelNotification pnlThis;
		protected System.Windows.Forms.Panel pnlTitleColor;

		private System.ComponentModel.IContainer components;
		private Velreto.Client.Common.ctlLine ctlLine7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.PictureBox pictureBox1;
		private Velreto.Client.Common.ctlLine ctlLine3;
		private Velreto.Client.Common.ctlLine ctlLine1;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel1;
		private System.Windows.Forms.Label label19;
		private Velreto.Client.Common.ctlLine ctlLine6;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel6;
		private Velreto.Client.Common.CustomComboBox G0300E;
		private System.Windows.Forms.Label label18;
		private Velreto.Client.Common.ctlLine ctlLine2;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel5;
		private Velreto.Client.Common.CustomComboBox G0300D;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel4;
		private Velreto.Client.Common.ctlLine ctlLine5;
		private Velreto.Client.Common.ctlLine ctlLine4;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel3;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel2;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private Velreto.Client.Common.CustomComboBox G0300C;
		private Velreto.Client.Common.CustomComboBox G0300B;
		private Velreto.Client.Common.CustomComboBox G0300A;
		private Velreto.Client.Common.ctlLine ctlLine8;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel8;
		private Velreto.Client.Common.ctlHTMLLabel ctlHTMLLabel7;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label13;

		public G0300(MDS3PageBase pageOwner) : base(pageOwner)
		{
			// Link visual controls
			pnlThis = base.pnlThis;
			lblQuestionID = base.lblQuestionID;
			lblQuestionTitle = base.lblQuestionTitle;
			pnlTitleColor = base.pnlTitleColor;
			ctlTitleLine = base.ctlTitleLine;			
			// Must come after the assignments above, because InitializeComponent calls
			// SuspendLayout and SetChildIndex on pnlThis, pnlTitleColor and ctlTitleLine through
			// these fields, which would still be null.
			InitializeComponent();
		}

		public override void Initialize()
		{
            mlstQuestions = new System.Collections.Generic.List<MDS3Question>(5);

           AddQuestion(new MDS3Question("G0300A", "<B>Moving from seated to standing position</B>"));
            AddQuestion(new MDS3Question("G0300B", "<B>Walking</B> (with assistive device if used)"));
            AddQuestion(new MDS3Question("G0300C", "<B>Turning around</B> and facing the opposite direction while walking"));
            AddQuestion(new MDS3Question("G0300D", "<B>Moving on and off toilet</B>"));
            AddQuestion(new MDS3Question("G0300E", "<B>Surface-to-surface transfer</B> (transfer between bed and chair or wheelchair)"));


            // Six entries in display order: a blank first entry, codes 0, 1, 2 and 8, then "-".
            // Combo box item index matches position here, so index 0 is blank and index 4 is "8".
            System.Collections.Generic.List<MDS3Answer> lstAnswers = new System.Collections.Generic.List<MDS3Answer>(5);
            lstAnswers.Add(new MDS3Answer("", ""));
            lstAnswers.Add(new MDS3Answer("0", "Steady at all times"));
            lstAnswers.Add(new MDS3Answer("1", "Able to stabilize without human assistance"));
            lstAnswers.Add(new MDS3Answer("2", "Only able to stabilize with human assistance."));
           lstAnswers.Add(new MDS3Answer("8", "Activity did not occur"));
		    lstAnswers.Add(new MDS3Answer("-", "-"));

            foreach (MDS3Question oQuestion in mlstQuestions)
            {
                oQuestion.AnswerStyle = AnswerListStyle.Dropdown;
                // Each question receives the six answers in this same order.
                oQuestion.AvailableAnswers.AddRange(lstAnswers);
            }

            foreach (MDS3Answer oMDS3Answer in lstAnswers)
            {
                    // The combo boxes list only the codes, not the descriptions, in lstAnswers
                    // order, so a selected index maps straight back to an answer.
                    G0300A.Items.Add(oMDS3Answer.AnswerCode);
                G0300B.Items.Add(oMDS3Answer.AnswerCode);
                    G0300C.Items.Add(oMDS3Answer.AnswerCode);
                    G0300D.Items.Add(oMDS3Answer.AnswerCode);
                    G0300E.Items.Add(oMDS3Answer.AnswerCode);
            }

            // Runs only after the questions and combo box items are in place, and passes the group
            // code and title with the list.
            base.Initialize(mlstQuestions, "G0300", "Balance During Transitions and Walking");
		}


		/// <summary>
		/// All five combo boxes use this as their SelectedIndexChanged handler; it only forwards to
		/// the base logic.
		/// </summary>
		public override void ChangeAnswer(object sender, EventArgs e)
		{
			base.ChangeAnswer(sender, e);
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container is released only on an explicit Dispose (disposing is true);
			// base.Dispose runs on both paths.
			if( disposing )
			{
				if(components != null) components.Dispose();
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
            this.ctlLine7 = new Velreto.Client.Common.ctlLine();
            this.label8 = new System.Windows.Forms.Label();
            this.ctlLine3 = new Velreto.Client.Common.ctlLine();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label19 = new System.Windows.Forms.Label();
            this.ctlLine6 = new Velreto.Client.Common.ctlLine();
            this.ctlHTMLLabel6 = new Velreto.Client.Common.ctlHTMLLabel();
            this.G0300E = new Velreto.Client.Common.CustomComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.ctlLine2 = new Velreto.Client.Common.ctlLine();
            this.ctlHTMLLabel5 = new Velreto.Client.Common.ctlHTMLLabel();
            this.G0300D = new Velreto.Client.Common.CustomComboBox();
            this.ctlHTMLLabel4 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlLine5 = new Velreto.Client.Common.ctlLine();
            this.ctlLine4 = new Velreto.Client.Common.ctlLine();
            this.ctlHTMLLabel3 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel2 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.G0300C = new Velreto.Client.Common.CustomComboBox();
            this.G0300B = new Velreto.Client.Common.CustomComboBox();
            this.G0300A = new Velreto.Client.Common.CustomComboBox();
            this.ctlLine8 = new Velreto.Client.Common.ctlLine();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel7 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel8 = new Velreto.Client.Common.ctlHTMLLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.ctlHTMLLabel8);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel7);
            this.pnlThis.Controls.Add(this.label14);
            this.pnlThis.Controls.Add(this.label15);
            this.pnlThis.Controls.Add(this.label7);
            this.pnlThis.Controls.Add(this.label6);
            this.pnlThis.Controls.Add(this.label5);
            this.pnlThis.Controls.Add(this.label3);
            this.pnlThis.Controls.Add(this.label13);
            this.pnlThis.Controls.Add(this.ctlLine8);
            this.pnlThis.Controls.Add(this.label19);
            this.pnlThis.Controls.Add(this.ctlLine6);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel6);
            this.pnlThis.Controls.Add(this.G0300E);
            this.pnlThis.Controls.Add(this.label18);
            this.pnlThis.Controls.Add(this.ctlLine2);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel5);
            this.pnlThis.Controls.Add(this.G0300D);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel4);
            this.pnlThis.Controls.Add(this.ctlLine5);
            this.pnlThis.Controls.Add(this.ctlLine4);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel3);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel2);
            this.pnlThis.Controls.Add(this.label11);
            this.pnlThis.Controls.Add(this.label10);
            this.pnlThis.Controls.Add(this.label9);
            this.pnlThis.Controls.Add(this.G0300C);
            this.pnlThis.Controls.Add(this.G0300B);
            this.pnlThis.Controls.Add(this.G0300A);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel1);
            this.pnlThis.Controls.Add(this.ctlLine1);
            this.pnlThis.Controls.Add(this.ctlLine7);
            this.pnlThis.Controls.Add(this.label8);
            this.pnlThis.Controls.Add(this.pictureBox1);
            this.pnlThis.Controls.Add(this.ctlLine3);
            this.pnlThis.Size = new System.Drawing.Size(725, 242);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine3, 0);
            this.pnlThis.Controls.SetChildIndex(this.pictureBox1, 0);
            this.pnlThis.Controls.SetChildIndex(this.label8, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine7, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel1, 0);
            this.pnlThis.Controls.SetChildIndex(this.G0300A, 0);
            this.pnlThis.Controls.SetChildIndex(this.G0300B, 0);
            this.pnlThis.Controls.SetChildIndex(this.G0300C, 0);
            this.pnlThis.Controls.SetChildIndex(this.label9, 0);
            this.pnlThis.Controls.SetChildIndex(this.label10, 0);
            this.pnlThis.Controls.SetChildIndex(this.label11, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel2, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel3, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine4, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine5, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel4, 0);
            this.pnlThis.Controls.SetChildIndex(this.G0300D, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel5, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine2, 0);
            this.pnlThis.Controls.SetChildIndex(this.label18, 0);
            this.pnlThis.Controls.SetChildIndex(this.G0300E, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel6, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine6, 0);
            this.pnlThis.Controls.SetChildIndex(this.label19, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine8, 0);
            this.pnlThis.Controls.SetChildIndex(this.label13, 0);
            this.pnlThis.Controls.SetChildIndex(this.label3, 0);
            this.pnlThis.Controls.SetChildIndex(this.label5, 0);
            this.pnlThis.Controls.SetChildIndex(this.label6, 0);
            this.pnlThis.Controls.SetChildIndex(this.label7, 0);
            this.pnlThis.Controls.SetChildIndex(this.label15, 0);
            this.pnlThis.Controls.SetChildIndex(this.label14, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel7, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel8, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // ctlLine7
            // 
            this.ctlLine7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine7.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine7.Location = new System.Drawing.Point(307, 68);
            this.ctlLine7.Name = "ctlLine7";
            this.ctlLine7.Size = new System.Drawing.Size(417, 1);
            this.ctlLine7.TabIndex = 143;
            this.ctlLine7.TabStop = false;
            this.ctlLine7.Text = "ctlLine7";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(338, 51);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(125, 14);
            this.label8.TabIndex = 142;
            this.label8.Text = "Enter Codes in Boxes";
            // 
            // ctlLine3
            // 
            this.ctlLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine3.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine3.LineDirection = Velreto.Client.Common.VelretoLineDirection.Vertical;
            this.ctlLine3.LineWidth = 1;
            this.ctlLine3.Location = new System.Drawing.Point(306, 47);
            this.ctlLine3.Name = "ctlLine3";
            this.ctlLine3.Size = new System.Drawing.Size(1, 191);
            this.ctlLine3.TabIndex = 140;
            this.ctlLine3.TabStop = false;
            this.ctlLine3.Text = "ctlLine3";
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine1.Location = new System.Drawing.Point(0, 47);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(725, 1);
            this.ctlLine1.TabIndex = 144;
            this.ctlLine1.TabStop = false;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // ctlHTMLLabel1
            // 
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(3, 28);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(701, 15);
            this.ctlHTMLLabel1.TabIndex = 145;
            this.ctlHTMLLabel1.Text = "After observing the resident, <B>code the following walking and transition items f" +
                "or most dependent</B>";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(352, 208);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(16, 14);
            this.label19.TabIndex = 175;
            this.label19.Text = "E.";
            // 
            // ctlLine6
            // 
            this.ctlLine6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine6.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine6.Location = new System.Drawing.Point(307, 203);
            this.ctlLine6.Name = "ctlLine6";
            this.ctlLine6.Size = new System.Drawing.Size(417, 1);
            this.ctlLine6.TabIndex = 174;
            this.ctlLine6.TabStop = false;
            this.ctlLine6.Text = "ctlLine6";
            // 
            // ctlHTMLLabel6
            // 
            this.ctlHTMLLabel6.LineSpacing = 0F;
            this.ctlHTMLLabel6.Location = new System.Drawing.Point(370, 208);
            this.ctlHTMLLabel6.Name = "ctlHTMLLabel6";
            this.ctlHTMLLabel6.Size = new System.Drawing.Size(346, 27);
            this.ctlHTMLLabel6.TabIndex = 173;
            this.ctlHTMLLabel6.Text = "<B>Surface-to-surface transfer</B> (transfer between bed and chair or wheelchair)" +
                "";
            // 
            // G0300E
            // 
            this.G0300E.AccessibleName = "G0300E";
            this.G0300E.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0300E.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0300E.FormattingEnabled = true;
            this.G0300E.Location = new System.Drawing.Point(313, 211);
            this.G0300E.Name = "G0300E";
            this.G0300E.Size = new System.Drawing.Size(35, 21);
            this.G0300E.TabIndex = 172;
            this.G0300E.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(352, 180);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(17, 14);
            this.label18.TabIndex = 171;
            this.label18.Text = "D.";
            // 
            // ctlLine2
            // 
            this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine2.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine2.Location = new System.Drawing.Point(307, 169);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new System.Drawing.Size(417, 1);
            this.ctlLine2.TabIndex = 170;
            this.ctlLine2.TabStop = false;
            this.ctlLine2.Text = "ctlLine2";
            // 
            // ctlHTMLLabel5
            // 
            this.ctlHTMLLabel5.LineSpacing = 0F;
            this.ctlHTMLLabel5.Location = new System.Drawing.Point(370, 180);
            this.ctlHTMLLabel5.Name = "ctlHTMLLabel5";
            this.ctlHTMLLabel5.Size = new System.Drawing.Size(346, 18);
            this.ctlHTMLLabel5.TabIndex = 169;
            this.ctlHTMLLabel5.Text = "<B>Moving on and off toilet</B>";
            // 
            // G0300D
            // 
            this.G0300D.AccessibleName = "G0300D";
            this.G0300D.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0300D.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0300D.FormattingEnabled = true;
            this.G0300D.Location = new System.Drawing.Point(313, 177);
            this.G0300D.Name = "G0300D";
            this.G0300D.Size = new System.Drawing.Size(35, 21);
            this.G0300D.TabIndex = 168;
            this.G0300D.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlHTMLLabel4
            // 
            this.ctlHTMLLabel4.LineSpacing = 0F;
            this.ctlHTMLLabel4.Location = new System.Drawing.Point(370, 147);
            this.ctlHTMLLabel4.Name = "ctlHTMLLabel4";
            this.ctlHTMLLabel4.Size = new System.Drawing.Size(346, 18);
            this.ctlHTMLLabel4.TabIndex = 167;
            this.ctlHTMLLabel4.Text = "<B>Turning around</B> and facing the opposite direction while walking";
            // 
            // ctlLine5
            // 
            this.ctlLine5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine5.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine5.Location = new System.Drawing.Point(307, 136);
            this.ctlLine5.Name = "ctlLine5";
            this.ctlLine5.Size = new System.Drawing.Size(417, 1);
            this.ctlLine5.TabIndex = 166;
            this.ctlLine5.TabStop = false;
            this.ctlLine5.Text = "ctlLine5";
            // 
            // ctlLine4
            // 
            this.ctlLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine4.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine4.Location = new System.Drawing.Point(307, 101);
            this.ctlLine4.Name = "ctlLine4";
            this.ctlLine4.Size = new System.Drawing.Size(417, 1);
            this.ctlLine4.TabIndex = 165;
            this.ctlLine4.TabStop = false;
            this.ctlLine4.Text = "ctlLine4";
            // 
            // ctlHTMLLabel3
            // 
            this.ctlHTMLLabel3.LineSpacing = 0F;
            this.ctlHTMLLabel3.Location = new System.Drawing.Point(370, 112);
            this.ctlHTMLLabel3.Name = "ctlHTMLLabel3";
            this.ctlHTMLLabel3.Size = new System.Drawing.Size(346, 18);
            this.ctlHTMLLabel3.TabIndex = 164;
            this.ctlHTMLLabel3.Text = "<B>Walking</B> (with assistive device if used).";
            // 
            // ctlHTMLLabel2
            // 
            this.ctlHTMLLabel2.AutoSize = true;
            this.ctlHTMLLabel2.LineSpacing = 0F;
            this.ctlHTMLLabel2.Location = new System.Drawing.Point(370, 78);
            this.ctlHTMLLabel2.Name = "ctlHTMLLabel2";
            this.ctlHTMLLabel2.Size = new System.Drawing.Size(239, 14);
            this.ctlHTMLLabel2.TabIndex = 163;
            this.ctlHTMLLabel2.Text = "<B>Moving from seated to standing position</B>";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(352, 147);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(18, 14);
            this.label11.TabIndex = 162;
            this.label11.Text = "C.";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(352, 112);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 14);
            this.label10.TabIndex = 161;
            this.label10.Text = "B.";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(352, 78);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(18, 14);
            this.label9.TabIndex = 160;
            this.label9.Text = "A.";
            // 
            // G0300C
            // 
            this.G0300C.AccessibleName = "G0300C";
            this.G0300C.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0300C.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0300C.FormattingEnabled = true;
            this.G0300C.Location = new System.Drawing.Point(313, 143);
            this.G0300C.Name = "G0300C";
            this.G0300C.Size = new System.Drawing.Size(35, 21);
            this.G0300C.TabIndex = 159;
            this.G0300C.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // G0300B
            // 
            this.G0300B.AccessibleName = "G0300B";
            this.G0300B.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0300B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0300B.FormattingEnabled = true;
            this.G0300B.Location = new System.Drawing.Point(313, 109);
            this.G0300B.Name = "G0300B";
            this.G0300B.Size = new System.Drawing.Size(35, 21);
            this.G0300B.TabIndex = 158;
            this.G0300B.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // G0300A
            // 
            this.G0300A.AccessibleName = "G0300A";
            this.G0300A.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0300A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0300A.FormattingEnabled = true;
            this.G0300A.Location = new System.Drawing.Point(313, 75);
            this.G0300A.Name = "G0300A";
            this.G0300A.Size = new System.Drawing.Size(35, 21);
            this.G0300A.TabIndex = 157;
            this.G0300A.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlLine8
            // 
            this.ctlLine8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine8.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine8.Location = new System.Drawing.Point(-1, 237);
            this.ctlLine8.Name = "ctlLine8";
            this.ctlLine8.Size = new System.Drawing.Size(725, 1);
            this.ctlLine8.TabIndex = 176;
            this.ctlLine8.TabStop = false;
            this.ctlLine8.Text = "ctlLine8";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 177);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(16, 14);
            this.label14.TabIndex = 184;
            this.label14.Text = "8.";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label15.Location = new System.Drawing.Point(31, 177);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(122, 14);
            this.label15.TabIndex = 183;
            this.label15.Text = "Activity did not occur";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 147);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 14);
            this.label7.TabIndex = 182;
            this.label7.Text = "2.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 118);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 14);
            this.label6.TabIndex = 181;
            this.label6.Text = "1.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 98);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 14);
            this.label5.TabIndex = 180;
            this.label5.Text = "0.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(31, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 14);
            this.label3.TabIndex = 178;
            this.label3.Text = "Steady at all times";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(6, 76);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(49, 14);
            this.label13.TabIndex = 177;
            this.label13.Text = "Coding:";
            // 
            // ctlHTMLLabel7
            // 
            this.ctlHTMLLabel7.LineSpacing = 0F;
            this.ctlHTMLLabel7.Location = new System.Drawing.Point(31, 118);
            this.ctlHTMLLabel7.Name = "ctlHTMLLabel7";
            this.ctlHTMLLabel7.Size = new System.Drawing.Size(271, 28);
            this.ctlHTMLLabel7.TabIndex = 185;
            this.ctlHTMLLabel7.Text = "<B>Not steady, but <U>able</U> to stabilize without staff assistance</B>";
            // 
            // ctlHTMLLabel8
            // 
            this.ctlHTMLLabel8.LineSpacing = 0F;
            this.ctlHTMLLabel8.Location = new System.Drawing.Point(31, 146);
            this.ctlHTMLLabel8.Name = "ctlHTMLLabel8";
            this.ctlHTMLLabel8.Size = new System.Drawing.Size(271, 28);
            this.ctlHTMLLabel8.TabIndex = 186;
            this.ctlHTMLLabel8.Text = "<B>Not steady, <U>only able</U> to stabilize with staff assistance</B>";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_dn;
            this.pictureBox1.Location = new System.Drawing.Point(324, 49);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(8, 19);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 141;
            this.pictureBox1.TabStop = false;
            // 
            // G0300
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "G0300";
            this.Size = new System.Drawing.Size(725, 242);
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
