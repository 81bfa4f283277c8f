/*
 * Builds the staff pain-indicator checklist for J0800 and keeps the questions that depend on it in
 * step. The constructor copies the base title controls into hiding fields before the designer
 * layout runs. Initialize then registers the main question and its sub-questions, builds answer
 * rows into pnlJ0800, and sizes the control to the skip link. Changes to the Z box enable the skip
 * link and ask J0850 to re-check its own enabling. EnableQuestion keeps this question disabled,
 * while it has no value, when J0300 or J0700 is answered "0".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Velreto.Client.Common;
using Velreto.Client.MDS3.Properties;

namespace Velreto.Client.MDS3.Questions
{
	/// <summary>
	/// Pain-indicator checklist. Items A to C are built from the answers of q_main. D and Z are
	/// fixed designer checkboxes, and a link to skip to J1100 sits beside Z.
	/// </summary>
	public class J0800 : MDS3QuestionBase
	{	
		#region Wizard-Generated

		/// <summary>
		/// These new fields hide the base members of the same name, so every use of these names
		/// inside this class, the designer code included, reads these fields and not the base ones.
		/// </summary>
		protected new Label lblQuestionID;
		protected new Label lblQuestionTitle;
		protected new ctlLine ctlTitleLine;
		protected new PanelNotification pnlThis;
		protected new Panel pnlTitleColor;

		/// <summary>Required designer variable.</summary>
		private System.ComponentModel.IContainer components = null;
		private Label label1;
		private Panel pnlJ0800;
		private LinkLabel lnkToJ1100;
		private PictureBox imgJ0800E;
        /// <summary>
        /// ChangeAnswer and lblText_Click compare the Name strings of J0800Z and lblJ0800D_A, so
        /// renaming these controls in the designer changes what those handlers do.
        /// </summary>
        private TriStateCheckBox J0800Z;
        private TriStateCheckBox J0800D;
        private ctlLine ctlLine1;
        private Label lblJ0800D_A;
        private ctlLine ctlLine2;
		private ctlHTMLLabel lblJ0800D;
		private ctlHTMLLabel lblJ0800Z;
		private Label label2;

        #region Control Manifest


        public J0800( MDS3PageBase pageOwner ) : base( pageOwner )
		{
			// The hiding fields start out null, and InitializeComponent lays out pnlThis,
			// pnlTitleColor and ctlTitleLine through them, so the base controls must be copied in
			// before it runs.
			pnlThis = base.pnlThis;
			lblQuestionID = base.lblQuestionID;
			lblQuestionTitle = base.lblQuestionTitle;
			pnlTitleColor = base.pnlTitleColor;
			ctlTitleLine = base.ctlTitleLine;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Must follow InitializeComponent, which is where pnlJ0800 is created.
			this.pnlJ0800.BackColor = System.Drawing.SystemColors.Window;

			//this is due to the the transparent checkboxes
			this.pnlThis.BackColor = VELRETO_BLUE;
		}

        #endregion

        #region MDS3QuestionBase Implementation

		#region Initialization

		/// <summary>
		/// The questions must be added and set to checkbox style before BuildQuestionInterface, and
		/// sizing comes last so it measures the finished layout. If the link keeps its designer top
		/// of 121 and height of 14, its bottom is 135, so the panel becomes 140 high and, starting
		/// at 53, the control ends at 193.
		/// </summary>
		public override void Initialize()
		{			
			// Primary interface initialization...  The rest is defined by the user action.
			mlstQuestions = new List<MDS3Question>( 6 );

			//create questions and answers for this question
			MDS3Question q_main = new MDS3Question( "J0800", "Indicators of Pain or Possible Pain in the last 5 days" );
			q_main.AnswerStyle = AnswerListStyle.Checkbox;
			q_main.AnswerHeading = "<B>Check all that apply</B>";
			q_main.AvailableAnswers.Add( new MDS3Answer( "A", "<B>Non-verbal sounds</B> (crying, whining, gasping, moaning, or groaning)" ) );
			q_main.AvailableAnswers.Add( new MDS3Answer( "B", "<B>Vocal complaints of pain</B> (that hurts, ouch, stop)" ) );
			q_main.AvailableAnswers.Add( new MDS3Answer( "C", "<B>Facial expressions</B> (grimaces, winces, wrinkled forehead, furrowed brow, clenched teeth or jaw)" ) );
			this.AddQuestion( q_main );
			// The main question is registered first, then A to D and Z, which gives six entries.
			this.AddQuestion( new MDS3Question( "J0800A", "<B>Non-verbal sounds</B> (crying, whining, gasping, moaning, or groaning)" ) );
			this.AddQuestion( new MDS3Question( "J0800B", "<B>Vocal complaints of pain</B> (that hurts, ouch, stop)" ) );
			this.AddQuestion( new MDS3Question( "J0800C", "<B>Facial expressions</B> (grimaces, winces, wrinkled forehead, furrowed brow, clenched teeth or jaw)" ) );
			this.AddQuestion( new MDS3Question( "J0800D", "<B>Protective body movements or postures</B> (bracing, guarding, rubbing or massaging a body part/area, clutching or holding a body part during movement)" ) );
			this.AddQuestion( new MDS3Question( "J0800Z", "<B>None of these signs observed or documented</B>" ) );

			// The sub-questions are created without a style, so every one is set to checkbox here.
			foreach( MDS3Question q in mlstQuestions )
				q.AnswerStyle = AnswerListStyle.Checkbox;

			//build the main interface
			BuildQuestionInterface( pnlJ0800, q_main, 0 );

			//initialize the base class
			base.Initialize( mlstQuestions, "J0800", "Indicators of Pain or Possible Pain" );

			//size the panel very accurately to the last child
			this.pnlJ0800.Height = this.lnkToJ1100.Bottom + 5;

			// The panel was just sized to end 5 pixels below the skip link, so the whole control
			// ends where that panel ends.
			this.Height = this.pnlJ0800.Bottom;
		}

		#endregion

        #region EventHandlers

        /// <summary>
        /// Only a change to Z has side effects. The skip link follows Z, and J0850 is asked to
        /// re-run its own enabling rules, which read J0800Z.
        /// </summary>
        public override void ChangeAnswer( object sender, EventArgs e )
		{
			// Runs before the Z handling, so when J0850 reads J0800Z it sees whatever this base
			// call has recorded.
			base.ChangeAnswer( sender, e );

			if( ( ( Control )sender ).Name == "J0800Z" )
			{
				// The link starts disabled in the designer and can be used only while Z is
				// checked.
				this.lnkToJ1100.Enabled = ( (CheckBox)sender ).Checked;
				// True is always passed and J0850 applies its own gates. Checking Z can disable
				// J0850 while it has no value, and unchecking Z can enable it again.
				this.ParentPage.FindQuestion( "J0850" ).EnableQuestion( true );
			}
		}

		#endregion
        #endregion

        #region Custom Events

		protected override void lblText_Click( object sender, EventArgs e )
		{
			// The "D." letter label toggles J0800D directly; every other label goes to the base
			// handling.
			if( ( ( Control )sender ).Name == "lblJ0800D_A" )
				J0800D.Checked = !J0800D.Checked;
			else
				base.lblText_Click( sender, e );
			return;
		}
		
		/// <summary>
		/// Any arrow click toggles Z, because this control has only the one arrow image, beside Z.
		/// </summary>
		protected override void imgArrow_Click( object sender, EventArgs e )
		{
			J0800Z.Checked = !J0800Z.Checked;
		}
		
		#endregion

		private void lnkToJ1100_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			// Navigation goes to the first sub-question key of J1100, not to the key of the J1100
			// control itself.
			ParentSection.MDS3Form.NavigateTo( "J1100A" );
		}

        /// <summary>
        /// A request to enable is kept only while this question has no value and neither J0300 nor
        /// J0700 is answered "0". Once a value is present the request stands. A request to disable
        /// always passes through unchanged.
        /// </summary>
        public override void EnableQuestion( bool pEnable )
        {
			// Example: with no value, J0300 answered "1" and J0700 answered "0", the first gate
			// leaves the request true and the second turns it to false.
			if( pEnable && !HasValue )
				pEnable = ParentSection.GetAnswer( "J0300" ) != "0";
			// Reached with pEnable still true only when J0300 was not "0".
			if( pEnable && !HasValue )
				pEnable = ParentSection.GetAnswer( "J0700" ) != "0";

			// The base method receives the final result of both gates, so an enable request that
			// either gate rejects arrives here as a disable.
			base.EnableQuestion( pEnable );
        }

        #endregion


		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
				components.Dispose();
			base.Dispose( disposing );
		}
		#endregion


		#region Windows Designer Generated Methods
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.pnlJ0800 = new System.Windows.Forms.Panel();
            this.lblJ0800D_A = new System.Windows.Forms.Label();
            this.ctlLine2 = new Velreto.Client.Common.ctlLine();
            this.lblJ0800D = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblJ0800Z = new Velreto.Client.Common.ctlHTMLLabel();
            this.J0800Z = new Velreto.Client.Common.TriStateCheckBox();
            this.J0800D = new Velreto.Client.Common.TriStateCheckBox();
            this.ctlLine1 = new Velreto.Client.Common.ctlLine();
            this.lnkToJ1100 = new System.Windows.Forms.LinkLabel();
            this.imgJ0800E = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.pnlJ0800.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgJ0800E)).BeginInit();
            this.SuspendLayout();
            // 
            // ctlTitleLine
            // 
            this.ctlTitleLine.Location = new System.Drawing.Point(3, 52);
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.label1);
            this.pnlThis.Controls.Add(this.pnlJ0800);
            this.pnlThis.Size = new System.Drawing.Size(725, 201);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlJ0800, 0);
            this.pnlThis.Controls.SetChildIndex(this.label1, 0);
            // 
            // pnlTitleColor
            // 
            this.pnlTitleColor.Controls.Add(this.label2);
            this.pnlTitleColor.Location = new System.Drawing.Point(3, 29);
            this.pnlTitleColor.Size = new System.Drawing.Size(719, 23);
            this.pnlTitleColor.Controls.SetChildIndex(this.btnClear, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionTitle, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionID, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.label2, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(719, 23);
            this.label1.TabIndex = 6;
            this.label1.Text = "Staff Assessment for Pain";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlJ0800
            // 
            this.pnlJ0800.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlJ0800.Controls.Add(this.lblJ0800D_A);
            this.pnlJ0800.Controls.Add(this.ctlLine2);
            this.pnlJ0800.Controls.Add(this.lblJ0800D);
            this.pnlJ0800.Controls.Add(this.lblJ0800Z);
            this.pnlJ0800.Controls.Add(this.J0800Z);
            this.pnlJ0800.Controls.Add(this.J0800D);
            this.pnlJ0800.Controls.Add(this.ctlLine1);
            this.pnlJ0800.Controls.Add(this.lnkToJ1100);
            this.pnlJ0800.Controls.Add(this.imgJ0800E);
            this.pnlJ0800.Location = new System.Drawing.Point(3, 53);
            this.pnlJ0800.Name = "pnlJ0800";
            this.pnlJ0800.Size = new System.Drawing.Size(719, 148);
            this.pnlJ0800.TabIndex = 7;
            // 
            // lblJ0800D_A
            // 
            this.lblJ0800D_A.AccessibleName = "J0800D";
            this.lblJ0800D_A.AutoSize = true;
            this.lblJ0800D_A.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJ0800D_A.Location = new System.Drawing.Point(46, 85);
            this.lblJ0800D_A.Name = "lblJ0800D_A";
            this.lblJ0800D_A.Size = new System.Drawing.Size(17, 14);
            this.lblJ0800D_A.TabIndex = 39;
            this.lblJ0800D_A.Text = "D.";
            // 
            // ctlLine2
            // 
            this.ctlLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine2.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine2.LineWidth = 1;
            this.ctlLine2.Location = new System.Drawing.Point(25, 82);
            this.ctlLine2.Name = "ctlLine2";
            this.ctlLine2.Size = new System.Drawing.Size(692, 1);
            this.ctlLine2.TabIndex = 38;
            this.ctlLine2.Text = "ctlLine2";
            // 
            // lblJ0800D
            // 
            this.lblJ0800D.AccessibleName = "J0800D";
            this.lblJ0800D.LineSpacing = 0F;
            this.lblJ0800D.Location = new System.Drawing.Point(60, 85);
            this.lblJ0800D.Name = "lblJ0800D";
            this.lblJ0800D.Size = new System.Drawing.Size(655, 28);
            this.lblJ0800D.TabIndex = 37;
            this.lblJ0800D.Text = "<B>Protective body movements or postures</B> (bracing, guarding, rubbing or massag" +
    "ing a body part/area, clutching or holding a body part during movement).";
            this.lblJ0800D.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblJ0800Z
            // 
            this.lblJ0800Z.AccessibleName = "J0800Z";
            this.lblJ0800Z.AutoSize = true;
            this.lblJ0800Z.LineSpacing = 0F;
            this.lblJ0800Z.Location = new System.Drawing.Point(46, 121);
            this.lblJ0800Z.Name = "lblJ0800Z";
            this.lblJ0800Z.Size = new System.Drawing.Size(260, 14);
            this.lblJ0800Z.TabIndex = 36;
            this.lblJ0800Z.Text = "<B>Z. None of these signs observed or documented";
            this.lblJ0800Z.Click += new System.EventHandler(this.lblText_Click);
            // 
            // J0800Z
            // 
            this.J0800Z.AccessibleName = "J0800Z";
            this.J0800Z.AutoSize = true;
            this.J0800Z.Location = new System.Drawing.Point(25, 120);
            this.J0800Z.Name = "J0800Z";
            this.J0800Z.Size = new System.Drawing.Size(15, 14);
            this.J0800Z.TabIndex = 35;
            this.J0800Z.UseVisualStyleBackColor = true;
            this.J0800Z.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // J0800D
            // 
            this.J0800D.AccessibleName = "J0800D";
            this.J0800D.AutoSize = true;
            this.J0800D.Location = new System.Drawing.Point(25, 86);
            this.J0800D.Name = "J0800D";
            this.J0800D.Size = new System.Drawing.Size(15, 14);
            this.J0800D.TabIndex = 34;
            this.J0800D.UseVisualStyleBackColor = true;
            this.J0800D.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // ctlLine1
            // 
            this.ctlLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine1.LineWidth = 1;
            this.ctlLine1.Location = new System.Drawing.Point(25, 116);
            this.ctlLine1.Name = "ctlLine1";
            this.ctlLine1.Size = new System.Drawing.Size(692, 1);
            this.ctlLine1.TabIndex = 33;
            this.ctlLine1.Text = "ctlLine1";
            // 
            // lnkToJ1100
            // 
            this.lnkToJ1100.AutoSize = true;
            this.lnkToJ1100.Enabled = false;
            this.lnkToJ1100.Location = new System.Drawing.Point(342, 121);
            this.lnkToJ1100.Name = "lnkToJ1100";
            this.lnkToJ1100.Size = new System.Drawing.Size(283, 14);
            this.lnkToJ1100.TabIndex = 32;
            this.lnkToJ1100.TabStop = true;
            this.lnkToJ1100.Text = "If checked, skip to J1100, Shortness of Breath (dyspnea)";
            this.lnkToJ1100.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkToJ1100_LinkClicked);
            // 
            // imgJ0800E
            // 
            this.imgJ0800E.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_rt;
            this.imgJ0800E.Location = new System.Drawing.Point(317, 124);
            this.imgJ0800E.Name = "imgJ0800E";
            this.imgJ0800E.Size = new System.Drawing.Size(19, 8);
            this.imgJ0800E.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgJ0800E.TabIndex = 31;
            this.imgJ0800E.TabStop = false;
            this.imgJ0800E.Click += new System.EventHandler(this.imgArrow_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(252, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "in the last 5 days";
            // 
            // J0800
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "J0800";
            this.Size = new System.Drawing.Size(725, 201);
            this.pnlThis.ResumeLayout(false);
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.pnlJ0800.ResumeLayout(false);
            this.pnlJ0800.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgJ0800E)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
