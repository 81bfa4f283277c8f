/*
 * Builds the screen for item G0110: ten activities, A to J, each with a self-performance combo and
 * a support combo, laid out in pnlAnswers beside descriptive text. Initialize creates one
 * MDS3Question per combo and fills each combo's items and the question's AvailableAnswers in
 * matching order. It then passes the list to the base Initialize. Every combo's
 * SelectedIndexChanged is wired to ChangeAnswer, which defers to the base.
 * ModifyInterfaceAgainstMap later hides combos and removes their questions from mlstQuestions
 * according to the form's version and type, and in one case it collapses the C to G text and
 * shrinks the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;

using Velreto.Client.Common;
using Velreto.Client.MDS3.Properties;

namespace Velreto.Client.MDS3.Questions
{
	/// <summary>
	/// Shares mlstQuestions with the base class. Initialize fills it, ModifyInterfaceAgainstMap
	/// removes entries from it, and the base receives the list in the Initialize(mlstQuestions,
	/// ...) call.
	/// </summary>
	public class G0110 : Velreto.Client.MDS3.MDS3QuestionBase
	{
		/// <summary>
		/// These fields are declared without new, so they hide the inherited ones. Code in this
		/// class reads these copies, and assigning one of them later leaves the base field
		/// unchanged.
		/// </summary>
		protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected ctlLine ctlTitleLine;
        protected PanelNotification pnlThis;
        protected Panel pnlTitleColor;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private Velreto.Client.Common.ctlLine ctlLine5;
		private Velreto.Client.Common.ctlLine ctlLine4;
		/// <summary>
		/// This panel is the direct parent of all twenty answer combos, and Initialize looks each
		/// combo up in its Controls by QuestionID.
		/// </summary>
		private Velreto.Client.Common.PanelNotification pnlAnswers;
		private Velreto.Client.Common.ctlLine ctlLine6;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label14;
		private Velreto.Client.Common.ctlLine ctlLine7;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private Velreto.Client.Common.ctlLine lineIJ;
		private Velreto.Client.Common.ctlLine ctlLine14;
		private Velreto.Client.Common.ctlLine ctlLine15;
		private Velreto.Client.Common.ctlLine ctlLine12;
		private Velreto.Client.Common.ctlLine ctlLine13;
		private Velreto.Client.Common.ctlLine ctlLine10;
		private Velreto.Client.Common.ctlLine ctlLine11;
		private Velreto.Client.Common.ctlLine ctlLine9;
		private Velreto.Client.Common.ctlLine ctlLine8;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label16;
		/// <summary>
		/// Each combo's Name and AccessibleName equal its QuestionID. ModifyInterfaceAgainstMap
		/// reaches the combos through these fields, while Initialize finds them by name.
		/// </summary>
		private CustomComboBox G0110J2;
		private CustomComboBox G0110J1;
		private CustomComboBox G0110I2;
		private CustomComboBox G0110I1;
		private CustomComboBox G0110H2;
		private CustomComboBox G0110H1;
		private CustomComboBox G0110G2;
		private CustomComboBox G0110G1;
		private CustomComboBox G0110F2;
		private CustomComboBox G0110F1;
		private CustomComboBox G0110E2;
		private CustomComboBox G0110E1;
		private CustomComboBox G0110D2;
		private CustomComboBox G0110D1;
		private CustomComboBox G0110C2;
		private CustomComboBox G0110C1;
		private CustomComboBox G0110B2;
		private CustomComboBox G0110B1;
		private CustomComboBox G0110A2;
		private CustomComboBox G0110A1;
		private ctlHTMLLabel ctlHTMLLabel1;
		private ctlHTMLLabel ctlHTMLLabel10;
		private ctlHTMLLabel ctlHTMLLabel9;
		private ctlHTMLLabel ctlHTMLLabel8;
		private ctlHTMLLabel ctlHTMLLabel7;
		private ctlHTMLLabel ctlHTMLLabel6;
		private ctlHTMLLabel ctlHTMLLabel5;
		private ctlHTMLLabel ctlHTMLLabel4;
		private ctlHTMLLabel ctlHTMLLabel3;
		private ctlHTMLLabel ctlHTMLLabel2;
		private Velreto.Client.Common.ctlLine ctlLine16;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label25;
		private ctlHTMLLabel ctlHTMLLabel12;
		private ctlHTMLLabel ctlHTMLLabel11;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label35;
		private ctlHTMLLabel ctlHTMLLabel19;
		private ctlHTMLLabel ctlHTMLLabel18;
		private ctlHTMLLabel ctlHTMLLabel17;
		private ctlHTMLLabel ctlHTMLLabel16;
		private ctlHTMLLabel ctlHTMLLabel15;
		private ctlHTMLLabel ctlHTMLLabel14;
		private ctlHTMLLabel ctlHTMLLabel13;
		private ctlHTMLLabel ctlHTMLLabel24;
		private ctlHTMLLabel ctlHTMLLabel23;
		private ctlHTMLLabel ctlHTMLLabel22;
		private ctlHTMLLabel ctlHTMLLabel21;
		private ctlHTMLLabel ctlHTMLLabel20;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label44;
        /// <summary>
        /// This panel holds the descriptions and dividers for activities C to G.
        /// ModifyInterfaceAgainstMap sets its Height to 0 when those activities are dropped.
        /// </summary>
        private Panel pnlCtoGText;
        /// <summary>
        /// This panel holds the descriptions for activities H and I. When pnlCtoGText collapses it
        /// moves up to that panel's Top, and its Bottom then sets the height of the whole control.
        /// </summary>
        private Panel pnlHtoIText;

		/// <summary>
		/// The fields above hide the base members of the same name. They are pointed at the base
		/// controls before InitializeComponent runs, because the designer code calls
		/// this.pnlThis.SuspendLayout() and adds children through these fields. Left null, that
		/// call would throw.
		/// </summary>
		public G0110(MDS3PageBase pageOwner)
			: base(pageOwner)
		{
			this.pnlThis = base.pnlThis;
			this.lblQuestionID = base.lblQuestionID;
			this.lblQuestionTitle = base.lblQuestionTitle;
			this.pnlTitleColor = base.pnlTitleColor;
			this.ctlTitleLine = base.ctlTitleLine;
			InitializeComponent();
		}

		/// <summary>
		/// Questions are created in pairs for each activity, with the self-performance item (suffix
		/// 1) before the support item (suffix 2).
		/// </summary>
		public override void Initialize()
		{
			// Capacity 20 is ten activities (A to J) times two columns.
			mlstQuestions = new List<MDS3Question>(20);

			// The loop below chooses the answer set from the last character of the ID, so any new
			// ID must end in 1 or 2 to get the intended codes.
			MDS3Question qn = new MDS3Question("G0110A1", "Bed mobility - self-performance");
			AddQuestion(qn);
			qn = new MDS3Question("G0110A2", "Bed mobility - support");
			AddQuestion(qn);

			qn = new MDS3Question("G0110B1", "Transfer - self-performance");
			AddQuestion(qn);
			qn = new MDS3Question("G0110B2", "Transfer - support");
			AddQuestion(qn);

			qn = new MDS3Question("G0110C1", "Walk in room - self-performance");
			AddQuestion(qn);
			qn = new MDS3Question("G0110C2", "Walk in room - support");
			AddQuestion(qn);

			qn = new MDS3Question("G0110D1", "Walk in corridor - self-performance");
			AddQuestion(qn);
			qn = new MDS3Question("G0110D2", "Walk in corridor - support");
			AddQuestion(qn);

			qn = new MDS3Question("G0110E1", "Locomotion on unit - self-performance");
			AddQuestion(qn);
			qn = new MDS3Question("G0110E2", "Locomotion on unit - support");
			AddQuestion(qn);

			qn = new MDS3Question("G0110F1", "Locomotion off unit - self-performance");
			AddQuestion(qn);
			qn = new MDS3Question("G0110F2", "Locomotion off unit - support");
			AddQuestion(qn);

			qn = new MDS3Question("G0110G1", "Dressing - self-performance");
			AddQuestion(qn);
			qn = new MDS3Question("G0110G2", "Dressing - support");
			AddQuestion(qn);

			qn = new MDS3Question("G0110H1", "Eating - self-performance");
			AddQuestion(qn);
			qn = new MDS3Question("G0110H2", "Eating - support");
			AddQuestion(qn);

			qn = new MDS3Question("G0110I1", "Toilet use - self-performance");
			AddQuestion(qn);
			qn = new MDS3Question("G0110I2", "Toilet use - support");
			AddQuestion(qn);

			qn = new MDS3Question("G0110J1", "Personal hygiene - self-performance");
			AddQuestion(qn);
			qn = new MDS3Question("G0110J2", "Personal hygiene - support");
			AddQuestion(qn);

			// Example: for G0110B2 the loop finds combo G0110B2, adds a blank and then 0, 1, 2, 3,
			// 8 and "-". AvailableAnswers gets the same seven codes, so combo index 5 and answer
			// index 5 both hold code 8.
			foreach (MDS3Question question in mlstQuestions)
			{
				// Marks each question as answered through a dropdown, which matches the
				// DropDownList combos built in InitializeComponent.
				question.AnswerStyle = AnswerListStyle.Dropdown;

				// The combo is looked up by name, so each combo's Name must equal its QuestionID
				// and the combo must sit directly in pnlAnswers. Otherwise the indexer returns
				// null and the next line throws.
				ComboBox cbo = (ComboBox)pnlAnswers.Controls[question.QuestionID];
				// A blank first entry lets a combo show no answer. Combo items and
				// AvailableAnswers are appended in the same order, so keep the two lists parallel
				// when adding or removing codes.
				cbo.Items.Add("");
				question.AvailableAnswers.Add(new MDS3Answer("", ""));

				// IDs ending in 1 are the self-performance column (A1 to J1); all others end in 2
				// and are the support column.
				if (question.QuestionID.EndsWith("1"))
				{
					//Item 1
					cbo.Items.Add("0"); 
					// Self-performance uses codes 0 to 4, 7, 8 and "-", so this combo holds 9
					// entries including the blank.
					cbo.Items.Add("1");
					cbo.Items.Add("2");
					cbo.Items.Add("3");
					cbo.Items.Add("4");
					cbo.Items.Add("7");
					cbo.Items.Add("8");
					cbo.Items.Add("-");

					// In this set, index 6 of both lists is code 7 and index 8 is "-". The text
					// beside each code is the description stored with the answer.
					question.AvailableAnswers.Add(new MDS3Answer("0", "Independent"));
					question.AvailableAnswers.Add(new MDS3Answer("1", "Supervision"));
					question.AvailableAnswers.Add(new MDS3Answer("2", "Limited assistance"));
					question.AvailableAnswers.Add(new MDS3Answer("3", "Extensive assistance"));
					question.AvailableAnswers.Add(new MDS3Answer("4", "Total dependence"));
					question.AvailableAnswers.Add(new MDS3Answer("7", "Activity occurred only once or twice"));
					question.AvailableAnswers.Add(new MDS3Answer("8", "Activity did not occur"));
					question.AvailableAnswers.Add(new MDS3Answer("-", "-"));
				}
				else
				{
					//Item 2
					cbo.Items.Add("0"); 
					// Support uses codes 0 to 3, 8 and "-", so this combo holds 7 entries
					// including the blank.
					cbo.Items.Add("1"); 
					cbo.Items.Add("2"); 
					cbo.Items.Add("3"); 
					cbo.Items.Add("8"); 
					cbo.Items.Add("-"); 

					// Here code 8 sits at index 5, not index 7 as in the self-performance set, so
					// the same index means different codes in the two columns.
					question.AvailableAnswers.Add(new MDS3Answer("0", "No setup or physical help from staff"));
					question.AvailableAnswers.Add(new MDS3Answer("1", "Setup help only"));
					question.AvailableAnswers.Add(new MDS3Answer("2", "One person physical assist"));
					question.AvailableAnswers.Add(new MDS3Answer("3", "Two+ persons physical assist"));
					question.AvailableAnswers.Add(new MDS3Answer("8", "Did not occur"));
					question.AvailableAnswers.Add(new MDS3Answer("-", "-"));
				}
			}

			// Runs only after every question and its answer list are built, so the base receives
			// the complete set.
			this.Initialize(mlstQuestions, "G0110", "Activities of Daily Living (ADL) Assistance");
		}

		/// <summary>
		/// Control assumes all the built-in functionality for changing answers, but if subclasses
		/// need anything special, they may implement this method and include those alterations
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void ChangeAnswer(object sender, EventArgs e)
		{
			//Base handles validations and setting the MDS object's answers...
			base.ChangeAnswer(sender, e);
		}

		/// <summary>
		/// To be implemented by child MDS3Question classes to customize behavior of UI objects
		/// based on data present in the backing MDS object.  Only the child question knows
		/// what constitutes a meaningful change that would require UI tweaking and this key
		/// method allows child questions to change the UI after it's loaded
		/// </summary>
		protected override void ModifyInterfaceAgainstMap()
		{
			// With version 11 and form types 8, 9 or 10, every self-performance item stays.
			// Support is dropped for C to G and J. Type 8 also drops A2, B2, H2 and I2, which
			// leaves only the self-performance column. Each hidden combo is also removed from
			// mlstQuestions, so the base no longer handles it.
			if (this.ParentSection.MDS3Form.IsVersion11 &&
				(this.ParentSection.MDS3Form.FormTypeID == 8 ||
				this.ParentSection.MDS3Form.FormTypeID == 9 ||
				this.ParentSection.MDS3Form.FormTypeID == 10))
			{
				// Worked case, starting from 20 questions: type 9 or 10 skips this block, and the
				// six removals below leave 14 questions, A1 to J1 plus A2, B2, H2 and I2. Type 8
				// also runs this block and leaves the 10 self-performance questions.
				if(this.ParentSection.MDS3Form.FormTypeID == 8)
				{ 
					G0110A2.Visible = false;
					mlstQuestions.Remove(FindQuestion("G0110A2"));
					G0110B2.Visible = false;
					mlstQuestions.Remove(FindQuestion("G0110B2"));
					G0110H2.Visible = false;
					mlstQuestions.Remove(FindQuestion("G0110H2"));
					G0110I2.Visible = false;
					mlstQuestions.Remove(FindQuestion("G0110I2"));
				}
				// These six removals run for form types 8, 9 and 10 alike.
				G0110C2.Visible = false;
				mlstQuestions.Remove(FindQuestion("G0110C2"));
				G0110D2.Visible = false;
				mlstQuestions.Remove(FindQuestion("G0110D2"));
				G0110E2.Visible = false;
				mlstQuestions.Remove(FindQuestion("G0110E2"));
				G0110F2.Visible = false;
				mlstQuestions.Remove(FindQuestion("G0110F2"));
				G0110G2.Visible = false;
				mlstQuestions.Remove(FindQuestion("G0110G2"));
				G0110J2.Visible = false;
				mlstQuestions.Remove(FindQuestion("G0110J2"));
			}
			else
			{
				// This branch runs for any form that is not version 11, and for version 11 with
				// any form type other than 8, 9 or 10. A zero height hides the C to G text without
				// removing the panel. pnlHtoIText then takes the freed space, so its Top becomes
				// 540 with the designer values.
				this.pnlCtoGText.Height = 0;
				this.pnlHtoIText.Top = this.pnlCtoGText.Top;

				// Hiding a combo keeps its Top, so G0110C1.Top is still readable further down.
				G0110C1.Visible = false;
				mlstQuestions.Remove(FindQuestion("G0110C1"));
				G0110C2.Visible = false;
				mlstQuestions.Remove(FindQuestion("G0110C2"));
				G0110D1.Visible = false;
				mlstQuestions.Remove(FindQuestion("G0110D1"));
				G0110D2.Visible = false;
				mlstQuestions.Remove(FindQuestion("G0110D2"));
				G0110E1.Visible = false;
				mlstQuestions.Remove(FindQuestion("G0110E1"));
				G0110E2.Visible = false;
				mlstQuestions.Remove(FindQuestion("G0110E2"));
				G0110F1.Visible = false;
				mlstQuestions.Remove(FindQuestion("G0110F1"));
				G0110F2.Visible = false;
				mlstQuestions.Remove(FindQuestion("G0110F2"));
				G0110G1.Visible = false;
				mlstQuestions.Remove(FindQuestion("G0110G1"));
				G0110G2.Visible = false;
				mlstQuestions.Remove(FindQuestion("G0110G2"));
				// After these twelve removals, eight of the 20 questions remain: A1, A2, B1, B2,
				// H1, H2, I1 and I2.
				mlstQuestions.Remove(FindQuestion("G0110J1"));
				mlstQuestions.Remove(FindQuestion("G0110J2"));

				// The combos sit inside pnlAnswers, so these Tops are relative to that panel. With
				// C1 at 128, H1 moves to 138 and I1 to 183, and each support combo stays level
				// with its self-performance combo.
				G0110H1.Top = G0110C1.Top + 10;
				G0110H2.Top = G0110H1.Top;
				G0110I1.Top = G0110H1.Top + 45;
				G0110I2.Top = G0110I1.Top;

				// This must follow the move of pnlHtoIText, because Bottom is read after the
				// panel's Top changes. With designer values it is 540 + 105 = 645, down from 881.
				this.Height = this.pnlHtoIText.Bottom;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is only assigned when the designer creates non-visual components;
				// otherwise it stays null.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Child controls and the shared base controls are released by the base.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(G0110));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.ctlLine4 = new Velreto.Client.Common.ctlLine();
            this.ctlLine5 = new Velreto.Client.Common.ctlLine();
            this.pnlAnswers = new Velreto.Client.Common.PanelNotification();
            this.G0110J2 = new Velreto.Client.Common.CustomComboBox();
            this.G0110J1 = new Velreto.Client.Common.CustomComboBox();
            this.G0110I2 = new Velreto.Client.Common.CustomComboBox();
            this.G0110I1 = new Velreto.Client.Common.CustomComboBox();
            this.G0110H2 = new Velreto.Client.Common.CustomComboBox();
            this.G0110H1 = new Velreto.Client.Common.CustomComboBox();
            this.G0110G2 = new Velreto.Client.Common.CustomComboBox();
            this.G0110G1 = new Velreto.Client.Common.CustomComboBox();
            this.G0110F2 = new Velreto.Client.Common.CustomComboBox();
            this.G0110F1 = new Velreto.Client.Common.CustomComboBox();
            this.G0110E2 = new Velreto.Client.Common.CustomComboBox();
            this.G0110E1 = new Velreto.Client.Common.CustomComboBox();
            this.G0110D2 = new Velreto.Client.Common.CustomComboBox();
            this.G0110D1 = new Velreto.Client.Common.CustomComboBox();
            this.G0110C2 = new Velreto.Client.Common.CustomComboBox();
            this.G0110C1 = new Velreto.Client.Common.CustomComboBox();
            this.G0110B2 = new Velreto.Client.Common.CustomComboBox();
            this.G0110B1 = new Velreto.Client.Common.CustomComboBox();
            this.G0110A2 = new Velreto.Client.Common.CustomComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.G0110A1 = new Velreto.Client.Common.CustomComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label14 = new System.Windows.Forms.Label();
            this.ctlLine7 = new Velreto.Client.Common.ctlLine();
            this.ctlLine6 = new Velreto.Client.Common.ctlLine();
            this.ctlLine8 = new Velreto.Client.Common.ctlLine();
            this.ctlLine9 = new Velreto.Client.Common.ctlLine();
            this.ctlLine10 = new Velreto.Client.Common.ctlLine();
            this.ctlLine11 = new Velreto.Client.Common.ctlLine();
            this.ctlLine12 = new Velreto.Client.Common.ctlLine();
            this.ctlLine13 = new Velreto.Client.Common.ctlLine();
            this.ctlLine14 = new Velreto.Client.Common.ctlLine();
            this.ctlLine15 = new Velreto.Client.Common.ctlLine();
            this.lineIJ = new Velreto.Client.Common.ctlLine();
            this.label34 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel1 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel2 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel3 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel4 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel5 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel6 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel7 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel8 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel9 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel10 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlLine16 = new Velreto.Client.Common.ctlLine();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel11 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel12 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.ctlHTMLLabel13 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel14 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel15 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel16 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel17 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel18 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel19 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel20 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel21 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel22 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel23 = new Velreto.Client.Common.ctlHTMLLabel();
            this.ctlHTMLLabel24 = new Velreto.Client.Common.ctlHTMLLabel();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.pnlCtoGText = new System.Windows.Forms.Panel();
            this.pnlHtoIText = new System.Windows.Forms.Panel();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.pnlAnswers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlCtoGText.SuspendLayout();
            this.pnlHtoIText.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.pnlHtoIText);
            this.pnlThis.Controls.Add(this.pnlCtoGText);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel24);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel23);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel22);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel21);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel20);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel19);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel18);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel17);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel16);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel15);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel14);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel13);
            this.pnlThis.Controls.Add(this.label41);
            this.pnlThis.Controls.Add(this.label35);
            this.pnlThis.Controls.Add(this.label36);
            this.pnlThis.Controls.Add(this.label37);
            this.pnlThis.Controls.Add(this.label38);
            this.pnlThis.Controls.Add(this.label39);
            this.pnlThis.Controls.Add(this.label40);
            this.pnlThis.Controls.Add(this.label31);
            this.pnlThis.Controls.Add(this.label32);
            this.pnlThis.Controls.Add(this.label33);
            this.pnlThis.Controls.Add(this.label29);
            this.pnlThis.Controls.Add(this.label30);
            this.pnlThis.Controls.Add(this.label28);
            this.pnlThis.Controls.Add(this.label27);
            this.pnlThis.Controls.Add(this.label26);
            this.pnlThis.Controls.Add(this.label25);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel12);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel11);
            this.pnlThis.Controls.Add(this.label15);
            this.pnlThis.Controls.Add(this.label13);
            this.pnlThis.Controls.Add(this.ctlLine16);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel10);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel2);
            this.pnlThis.Controls.Add(this.ctlHTMLLabel1);
            this.pnlThis.Controls.Add(this.label34);
            this.pnlThis.Controls.Add(this.label17);
            this.pnlThis.Controls.Add(this.label16);
            this.pnlThis.Controls.Add(this.ctlLine5);
            this.pnlThis.Controls.Add(this.ctlLine9);
            this.pnlThis.Controls.Add(this.ctlLine8);
            this.pnlThis.Controls.Add(this.pnlAnswers);
            this.pnlThis.Controls.Add(this.ctlLine4);
            this.pnlThis.Controls.Add(this.label8);
            this.pnlThis.Controls.Add(this.label7);
            this.pnlThis.Controls.Add(this.label6);
            this.pnlThis.Controls.Add(this.label5);
            this.pnlThis.Controls.Add(this.label4);
            this.pnlThis.Controls.Add(this.label3);
            this.pnlThis.Controls.Add(this.label2);
            this.pnlThis.Controls.Add(this.label10);
            this.pnlThis.Controls.Add(this.label9);
            this.pnlThis.Controls.Add(this.label43);
            this.pnlThis.Controls.Add(this.label42);
            this.pnlThis.Controls.Add(this.label44);
            this.pnlThis.Size = new System.Drawing.Size(725, 881);
            this.pnlThis.Controls.SetChildIndex(this.label44, 0);
            this.pnlThis.Controls.SetChildIndex(this.label42, 0);
            this.pnlThis.Controls.SetChildIndex(this.label43, 0);
            this.pnlThis.Controls.SetChildIndex(this.label9, 0);
            this.pnlThis.Controls.SetChildIndex(this.label10, 0);
            this.pnlThis.Controls.SetChildIndex(this.label2, 0);
            this.pnlThis.Controls.SetChildIndex(this.label3, 0);
            this.pnlThis.Controls.SetChildIndex(this.label4, 0);
            this.pnlThis.Controls.SetChildIndex(this.label5, 0);
            this.pnlThis.Controls.SetChildIndex(this.label6, 0);
            this.pnlThis.Controls.SetChildIndex(this.label7, 0);
            this.pnlThis.Controls.SetChildIndex(this.label8, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine4, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlAnswers, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine8, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine9, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine5, 0);
            this.pnlThis.Controls.SetChildIndex(this.label16, 0);
            this.pnlThis.Controls.SetChildIndex(this.label17, 0);
            this.pnlThis.Controls.SetChildIndex(this.label34, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel1, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel2, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel10, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlLine16, 0);
            this.pnlThis.Controls.SetChildIndex(this.label13, 0);
            this.pnlThis.Controls.SetChildIndex(this.label15, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel11, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel12, 0);
            this.pnlThis.Controls.SetChildIndex(this.label25, 0);
            this.pnlThis.Controls.SetChildIndex(this.label26, 0);
            this.pnlThis.Controls.SetChildIndex(this.label27, 0);
            this.pnlThis.Controls.SetChildIndex(this.label28, 0);
            this.pnlThis.Controls.SetChildIndex(this.label30, 0);
            this.pnlThis.Controls.SetChildIndex(this.label29, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.label33, 0);
            this.pnlThis.Controls.SetChildIndex(this.label32, 0);
            this.pnlThis.Controls.SetChildIndex(this.label31, 0);
            this.pnlThis.Controls.SetChildIndex(this.label40, 0);
            this.pnlThis.Controls.SetChildIndex(this.label39, 0);
            this.pnlThis.Controls.SetChildIndex(this.label38, 0);
            this.pnlThis.Controls.SetChildIndex(this.label37, 0);
            this.pnlThis.Controls.SetChildIndex(this.label36, 0);
            this.pnlThis.Controls.SetChildIndex(this.label35, 0);
            this.pnlThis.Controls.SetChildIndex(this.label41, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel13, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel14, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel15, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel16, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel17, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel18, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel19, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel20, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel21, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel22, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel23, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlHTMLLabel24, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlCtoGText, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlHtoIText, 0);
            // 
            // pnlTitleColor
            // 
            this.pnlTitleColor.Controls.Add(this.label1);
            this.pnlTitleColor.Size = new System.Drawing.Size(725, 41);
            this.pnlTitleColor.Controls.SetChildIndex(this.btnClear, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.label1, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionTitle, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionID, 0);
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
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(401, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Refer to the ADL flow chart in the RAI manual to facilitate accurate coding";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(143, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = "Instructions for Rule of 3";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 191);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(267, 14);
            this.label3.TabIndex = 6;
            this.label3.Text = "If none of the above are met, code supervision.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(367, 14);
            this.label4.TabIndex = 7;
            this.label4.Text = "When an activity occurs three times at any one given level, code that level.";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(15, 79);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(707, 43);
            this.label5.TabIndex = 8;
            this.label5.Text = resources.GetString("label5.Text");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 125);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(488, 14);
            this.label6.TabIndex = 9;
            this.label6.Text = "When an activity occurs at various levels, but not three times at any given level" +
                ", apply the following:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(26, 142);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(533, 14);
            this.label7.TabIndex = 10;
            this.label7.Text = "When there is a combination of full staff performance, and extensive assistance, " +
                "code extensive assistance.";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(26, 159);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(696, 29);
            this.label8.TabIndex = 11;
            this.label8.Text = "When there is a combination of full staff performance, weight bearing assistance " +
                "and/or non-weight bearing assistance code limited assistance (2).";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(15, 144);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 18);
            this.label9.TabIndex = 15;
            this.label9.Text = "°";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(15, 161);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(14, 18);
            this.label10.TabIndex = 16;
            this.label10.Text = "°";
            // 
            // ctlLine4
            // 
            this.ctlLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine4.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine4.LineWidth = 1;
            this.ctlLine4.Location = new System.Drawing.Point(0, 208);
            this.ctlLine4.Name = "ctlLine4";
            this.ctlLine4.Size = new System.Drawing.Size(725, 1);
            this.ctlLine4.TabIndex = 17;
            this.ctlLine4.TabStop = false;
            this.ctlLine4.Text = "ctlLine4";
            // 
            // ctlLine5
            // 
            this.ctlLine5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine5.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine5.LineWidth = 1;
            this.ctlLine5.Location = new System.Drawing.Point(0, 475);
            this.ctlLine5.Name = "ctlLine5";
            this.ctlLine5.Size = new System.Drawing.Size(725, 1);
            this.ctlLine5.TabIndex = 18;
            this.ctlLine5.TabStop = false;
            this.ctlLine5.Text = "ctlLine5";
            // 
            // pnlAnswers
            // 
            this.pnlAnswers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAnswers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.pnlAnswers.BorderColor = System.Drawing.Color.Gainsboro;
            this.pnlAnswers.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.pnlAnswers.BorderWidth = 1;
            this.pnlAnswers.Controls.Add(this.G0110J2);
            this.pnlAnswers.Controls.Add(this.G0110J1);
            this.pnlAnswers.Controls.Add(this.G0110I2);
            this.pnlAnswers.Controls.Add(this.G0110I1);
            this.pnlAnswers.Controls.Add(this.G0110H2);
            this.pnlAnswers.Controls.Add(this.G0110H1);
            this.pnlAnswers.Controls.Add(this.G0110G2);
            this.pnlAnswers.Controls.Add(this.G0110G1);
            this.pnlAnswers.Controls.Add(this.G0110F2);
            this.pnlAnswers.Controls.Add(this.G0110F1);
            this.pnlAnswers.Controls.Add(this.G0110E2);
            this.pnlAnswers.Controls.Add(this.G0110E1);
            this.pnlAnswers.Controls.Add(this.G0110D2);
            this.pnlAnswers.Controls.Add(this.G0110D1);
            this.pnlAnswers.Controls.Add(this.G0110C2);
            this.pnlAnswers.Controls.Add(this.G0110C1);
            this.pnlAnswers.Controls.Add(this.G0110B2);
            this.pnlAnswers.Controls.Add(this.G0110B1);
            this.pnlAnswers.Controls.Add(this.G0110A2);
            this.pnlAnswers.Controls.Add(this.label12);
            this.pnlAnswers.Controls.Add(this.G0110A1);
            this.pnlAnswers.Controls.Add(this.label11);
            this.pnlAnswers.Controls.Add(this.pictureBox2);
            this.pnlAnswers.Controls.Add(this.pictureBox1);
            this.pnlAnswers.Controls.Add(this.label14);
            this.pnlAnswers.Controls.Add(this.ctlLine7);
            this.pnlAnswers.Controls.Add(this.ctlLine6);
            this.pnlAnswers.Location = new System.Drawing.Point(517, 417);
            this.pnlAnswers.Name = "pnlAnswers";
            this.pnlAnswers.Size = new System.Drawing.Size(208, 458);
            this.pnlAnswers.TabIndex = 0;
            // 
            // G0110J2
            // 
            this.G0110J2.AccessibleName = "G0110J2";
            this.G0110J2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.G0110J2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0110J2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0110J2.FormattingEnabled = true;
            this.G0110J2.Location = new System.Drawing.Point(145, 421);
            this.G0110J2.Name = "G0110J2";
            this.G0110J2.Size = new System.Drawing.Size(35, 21);
            this.G0110J2.TabIndex = 19;
            this.G0110J2.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // G0110J1
            // 
            this.G0110J1.AccessibleName = "G0110J1";
            this.G0110J1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.G0110J1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0110J1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0110J1.FormattingEnabled = true;
            this.G0110J1.Location = new System.Drawing.Point(37, 421);
            this.G0110J1.Name = "G0110J1";
            this.G0110J1.Size = new System.Drawing.Size(35, 21);
            this.G0110J1.TabIndex = 18;
            this.G0110J1.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // G0110I2
            // 
            this.G0110I2.AccessibleName = "G0110I2";
            this.G0110I2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.G0110I2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0110I2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0110I2.FormattingEnabled = true;
            this.G0110I2.Location = new System.Drawing.Point(145, 364);
            this.G0110I2.Name = "G0110I2";
            this.G0110I2.Size = new System.Drawing.Size(35, 21);
            this.G0110I2.TabIndex = 17;
            this.G0110I2.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // G0110I1
            // 
            this.G0110I1.AccessibleName = "G0110I1";
            this.G0110I1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.G0110I1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0110I1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0110I1.FormattingEnabled = true;
            this.G0110I1.Location = new System.Drawing.Point(37, 364);
            this.G0110I1.Name = "G0110I1";
            this.G0110I1.Size = new System.Drawing.Size(35, 21);
            this.G0110I1.TabIndex = 16;
            this.G0110I1.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // G0110H2
            // 
            this.G0110H2.AccessibleName = "G0110H2";
            this.G0110H2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.G0110H2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0110H2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0110H2.FormattingEnabled = true;
            this.G0110H2.Location = new System.Drawing.Point(145, 319);
            this.G0110H2.Name = "G0110H2";
            this.G0110H2.Size = new System.Drawing.Size(35, 21);
            this.G0110H2.TabIndex = 15;
            this.G0110H2.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // G0110H1
            // 
            this.G0110H1.AccessibleName = "G0110H1";
            this.G0110H1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.G0110H1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0110H1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0110H1.FormattingEnabled = true;
            this.G0110H1.Location = new System.Drawing.Point(37, 319);
            this.G0110H1.Name = "G0110H1";
            this.G0110H1.Size = new System.Drawing.Size(35, 21);
            this.G0110H1.TabIndex = 14;
            this.G0110H1.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // G0110G2
            // 
            this.G0110G2.AccessibleName = "G0110G2";
            this.G0110G2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.G0110G2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0110G2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0110G2.FormattingEnabled = true;
            this.G0110G2.Location = new System.Drawing.Point(145, 274);
            this.G0110G2.Name = "G0110G2";
            this.G0110G2.Size = new System.Drawing.Size(35, 21);
            this.G0110G2.TabIndex = 13;
            this.G0110G2.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // G0110G1
            // 
            this.G0110G1.AccessibleName = "G0110G1";
            this.G0110G1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.G0110G1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0110G1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0110G1.FormattingEnabled = true;
            this.G0110G1.Location = new System.Drawing.Point(37, 274);
            this.G0110G1.Name = "G0110G1";
            this.G0110G1.Size = new System.Drawing.Size(35, 21);
            this.G0110G1.TabIndex = 12;
            this.G0110G1.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // G0110F2
            // 
            this.G0110F2.AccessibleName = "G0110F2";
            this.G0110F2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.G0110F2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0110F2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0110F2.FormattingEnabled = true;
            this.G0110F2.Location = new System.Drawing.Point(145, 229);
            this.G0110F2.Name = "G0110F2";
            this.G0110F2.Size = new System.Drawing.Size(35, 21);
            this.G0110F2.TabIndex = 11;
            this.G0110F2.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // G0110F1
            // 
            this.G0110F1.AccessibleName = "G0110F1";
            this.G0110F1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.G0110F1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0110F1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0110F1.FormattingEnabled = true;
            this.G0110F1.Location = new System.Drawing.Point(37, 229);
            this.G0110F1.Name = "G0110F1";
            this.G0110F1.Size = new System.Drawing.Size(35, 21);
            this.G0110F1.TabIndex = 10;
            this.G0110F1.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // G0110E2
            // 
            this.G0110E2.AccessibleName = "G0110E2";
            this.G0110E2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.G0110E2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0110E2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0110E2.FormattingEnabled = true;
            this.G0110E2.Location = new System.Drawing.Point(145, 192);
            this.G0110E2.Name = "G0110E2";
            this.G0110E2.Size = new System.Drawing.Size(35, 21);
            this.G0110E2.TabIndex = 9;
            this.G0110E2.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // G0110E1
            // 
            this.G0110E1.AccessibleName = "G0110E1";
            this.G0110E1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.G0110E1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0110E1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0110E1.FormattingEnabled = true;
            this.G0110E1.Location = new System.Drawing.Point(37, 192);
            this.G0110E1.Name = "G0110E1";
            this.G0110E1.Size = new System.Drawing.Size(35, 21);
            this.G0110E1.TabIndex = 8;
            this.G0110E1.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // G0110D2
            // 
            this.G0110D2.AccessibleName = "G0110D2";
            this.G0110D2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.G0110D2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0110D2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0110D2.FormattingEnabled = true;
            this.G0110D2.Location = new System.Drawing.Point(145, 160);
            this.G0110D2.Name = "G0110D2";
            this.G0110D2.Size = new System.Drawing.Size(35, 21);
            this.G0110D2.TabIndex = 7;
            this.G0110D2.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // G0110D1
            // 
            this.G0110D1.AccessibleName = "G0110D1";
            this.G0110D1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.G0110D1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0110D1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0110D1.FormattingEnabled = true;
            this.G0110D1.Location = new System.Drawing.Point(37, 160);
            this.G0110D1.Name = "G0110D1";
            this.G0110D1.Size = new System.Drawing.Size(35, 21);
            this.G0110D1.TabIndex = 6;
            this.G0110D1.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // G0110C2
            // 
            this.G0110C2.AccessibleName = "G0110C2";
            this.G0110C2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.G0110C2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0110C2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0110C2.FormattingEnabled = true;
            this.G0110C2.Location = new System.Drawing.Point(145, 128);
            this.G0110C2.Name = "G0110C2";
            this.G0110C2.Size = new System.Drawing.Size(35, 21);
            this.G0110C2.TabIndex = 5;
            this.G0110C2.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // G0110C1
            // 
            this.G0110C1.AccessibleName = "G0110C1";
            this.G0110C1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.G0110C1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0110C1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0110C1.FormattingEnabled = true;
            this.G0110C1.Location = new System.Drawing.Point(37, 128);
            this.G0110C1.Name = "G0110C1";
            this.G0110C1.Size = new System.Drawing.Size(35, 21);
            this.G0110C1.TabIndex = 4;
            this.G0110C1.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // G0110B2
            // 
            this.G0110B2.AccessibleName = "G0110B2";
            this.G0110B2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.G0110B2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0110B2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0110B2.FormattingEnabled = true;
            this.G0110B2.Location = new System.Drawing.Point(145, 96);
            this.G0110B2.Name = "G0110B2";
            this.G0110B2.Size = new System.Drawing.Size(35, 21);
            this.G0110B2.TabIndex = 3;
            this.G0110B2.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // G0110B1
            // 
            this.G0110B1.AccessibleName = "G0110B1";
            this.G0110B1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.G0110B1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0110B1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0110B1.FormattingEnabled = true;
            this.G0110B1.Location = new System.Drawing.Point(37, 96);
            this.G0110B1.Name = "G0110B1";
            this.G0110B1.Size = new System.Drawing.Size(35, 21);
            this.G0110B1.TabIndex = 2;
            this.G0110B1.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // G0110A2
            // 
            this.G0110A2.AccessibleName = "G0110A2";
            this.G0110A2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.G0110A2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0110A2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0110A2.FormattingEnabled = true;
            this.G0110A2.Location = new System.Drawing.Point(145, 65);
            this.G0110A2.Name = "G0110A2";
            this.G0110A2.Size = new System.Drawing.Size(35, 21);
            this.G0110A2.TabIndex = 1;
            this.G0110A2.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(132, 5);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(52, 30);
            this.label12.TabIndex = 40;
            this.label12.Text = "2. Support";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // G0110A1
            // 
            this.G0110A1.AccessibleName = "G0110A1";
            this.G0110A1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.G0110A1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.G0110A1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.G0110A1.FormattingEnabled = true;
            this.G0110A1.Location = new System.Drawing.Point(37, 65);
            this.G0110A1.Name = "G0110A1";
            this.G0110A1.Size = new System.Drawing.Size(35, 21);
            this.G0110A1.TabIndex = 0;
            this.G0110A1.SelectedIndexChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(1, 5);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(106, 30);
            this.label11.TabIndex = 20;
            this.label11.Text = "1. Self-performance";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox2.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_dn;
            this.pictureBox2.Location = new System.Drawing.Point(163, 40);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(8, 19);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 39;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox1.Image = global::Velreto.Client.MDS3.Properties.Resources.chk_arrow_dn;
            this.pictureBox1.Location = new System.Drawing.Point(37, 40);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(8, 19);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 38;
            this.pictureBox1.TabStop = false;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.BackColor = System.Drawing.SystemColors.Window;
            this.label14.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(1, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(206, 18);
            this.label14.TabIndex = 37;
            this.label14.Text = "Enter Codes in Boxes";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctlLine7
            // 
            this.ctlLine7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.ctlLine7.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine7.LineDirection = Velreto.Client.Common.VelretoLineDirection.Vertical;
            this.ctlLine7.LineWidth = 1;
            this.ctlLine7.Location = new System.Drawing.Point(108, 0);
            this.ctlLine7.Name = "ctlLine7";
            this.ctlLine7.Size = new System.Drawing.Size(1, 458);
            this.ctlLine7.TabIndex = 20;
            this.ctlLine7.TabStop = false;
            this.ctlLine7.Text = "ctlLine7";
            // 
            // ctlLine6
            // 
            this.ctlLine6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine6.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine6.LineWidth = 1;
            this.ctlLine6.Location = new System.Drawing.Point(1, 39);
            this.ctlLine6.Name = "ctlLine6";
            this.ctlLine6.Size = new System.Drawing.Size(208, 1);
            this.ctlLine6.TabIndex = 20;
            this.ctlLine6.TabStop = false;
            this.ctlLine6.Text = "ctlLine6";
            // 
            // ctlLine8
            // 
            this.ctlLine8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine8.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine8.LineWidth = 1;
            this.ctlLine8.Location = new System.Drawing.Point(0, 507);
            this.ctlLine8.Name = "ctlLine8";
            this.ctlLine8.Size = new System.Drawing.Size(517, 1);
            this.ctlLine8.TabIndex = 20;
            this.ctlLine8.TabStop = false;
            this.ctlLine8.Text = "ctlLine8";
            // 
            // ctlLine9
            // 
            this.ctlLine9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine9.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine9.LineWidth = 1;
            this.ctlLine9.Location = new System.Drawing.Point(0, 539);
            this.ctlLine9.Name = "ctlLine9";
            this.ctlLine9.Size = new System.Drawing.Size(517, 1);
            this.ctlLine9.TabIndex = 21;
            this.ctlLine9.TabStop = false;
            this.ctlLine9.Text = "ctlLine9";
            // 
            // ctlLine10
            // 
            this.ctlLine10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine10.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine10.LineWidth = 1;
            this.ctlLine10.Location = new System.Drawing.Point(0, 63);
            this.ctlLine10.Name = "ctlLine10";
            this.ctlLine10.Size = new System.Drawing.Size(517, 1);
            this.ctlLine10.TabIndex = 23;
            this.ctlLine10.TabStop = false;
            this.ctlLine10.Text = "ctlLine10";
            // 
            // ctlLine11
            // 
            this.ctlLine11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine11.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine11.LineWidth = 1;
            this.ctlLine11.Location = new System.Drawing.Point(0, 31);
            this.ctlLine11.Name = "ctlLine11";
            this.ctlLine11.Size = new System.Drawing.Size(517, 1);
            this.ctlLine11.TabIndex = 22;
            this.ctlLine11.TabStop = false;
            this.ctlLine11.Text = "ctlLine11";
            // 
            // ctlLine12
            // 
            this.ctlLine12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine12.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine12.LineWidth = 1;
            this.ctlLine12.Location = new System.Drawing.Point(0, 140);
            this.ctlLine12.Name = "ctlLine12";
            this.ctlLine12.Size = new System.Drawing.Size(517, 1);
            this.ctlLine12.TabIndex = 25;
            this.ctlLine12.TabStop = false;
            this.ctlLine12.Text = "ctlLine12";
            // 
            // ctlLine13
            // 
            this.ctlLine13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine13.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine13.LineWidth = 1;
            this.ctlLine13.Location = new System.Drawing.Point(0, 95);
            this.ctlLine13.Name = "ctlLine13";
            this.ctlLine13.Size = new System.Drawing.Size(517, 1);
            this.ctlLine13.TabIndex = 24;
            this.ctlLine13.TabStop = false;
            this.ctlLine13.Text = "ctlLine13";
            // 
            // ctlLine14
            // 
            this.ctlLine14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine14.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine14.LineWidth = 1;
            this.ctlLine14.Location = new System.Drawing.Point(1, 46);
            this.ctlLine14.Name = "ctlLine14";
            this.ctlLine14.Size = new System.Drawing.Size(517, 1);
            this.ctlLine14.TabIndex = 27;
            this.ctlLine14.TabStop = false;
            this.ctlLine14.Text = "ctlLine14";
            // 
            // ctlLine15
            // 
            this.ctlLine15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine15.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine15.LineWidth = 1;
            this.ctlLine15.Location = new System.Drawing.Point(0, 185);
            this.ctlLine15.Name = "ctlLine15";
            this.ctlLine15.Size = new System.Drawing.Size(517, 1);
            this.ctlLine15.TabIndex = 26;
            this.ctlLine15.TabStop = false;
            this.ctlLine15.Text = "ctlLine15";
            // 
            // lineIJ
            // 
            this.lineIJ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lineIJ.LineColor = System.Drawing.Color.Gainsboro;
            this.lineIJ.LineWidth = 1;
            this.lineIJ.Location = new System.Drawing.Point(1, 103);
            this.lineIJ.Name = "lineIJ";
            this.lineIJ.Size = new System.Drawing.Size(517, 1);
            this.lineIJ.TabIndex = 28;
            this.lineIJ.TabStop = false;
            this.lineIJ.Text = "ctlLine17";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(3, 831);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(16, 14);
            this.label34.TabIndex = 64;
            this.label34.Text = "J.";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(4, 49);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(13, 14);
            this.label24.TabIndex = 63;
            this.label24.Text = "I.";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(4, 4);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(17, 14);
            this.label23.TabIndex = 62;
            this.label23.Text = "H.";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(3, 143);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(18, 14);
            this.label22.TabIndex = 61;
            this.label22.Text = "G.";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(3, 96);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(15, 14);
            this.label21.TabIndex = 60;
            this.label21.Text = "F.";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(3, 64);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(16, 14);
            this.label20.TabIndex = 59;
            this.label20.Text = "E.";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(3, 38);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(17, 14);
            this.label19.TabIndex = 58;
            this.label19.Text = "D.";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(3, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(18, 14);
            this.label18.TabIndex = 57;
            this.label18.Text = "C.";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(3, 510);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(17, 14);
            this.label17.TabIndex = 56;
            this.label17.Text = "B.";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(3, 478);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(18, 14);
            this.label16.TabIndex = 55;
            this.label16.Text = "A.";
            // 
            // ctlHTMLLabel1
            // 
            this.ctlHTMLLabel1.LineSpacing = 0F;
            this.ctlHTMLLabel1.Location = new System.Drawing.Point(20, 478);
            this.ctlHTMLLabel1.Name = "ctlHTMLLabel1";
            this.ctlHTMLLabel1.Size = new System.Drawing.Size(494, 27);
            this.ctlHTMLLabel1.TabIndex = 65;
            this.ctlHTMLLabel1.Text = "<B>Bed mobility</B> - how resident moves to and from lying position, turns side t" +
                "o side, and positions body while in bed or alternate sleep furniture.";
            // 
            // ctlHTMLLabel2
            // 
            this.ctlHTMLLabel2.LineSpacing = 0F;
            this.ctlHTMLLabel2.Location = new System.Drawing.Point(20, 510);
            this.ctlHTMLLabel2.Name = "ctlHTMLLabel2";
            this.ctlHTMLLabel2.Size = new System.Drawing.Size(494, 27);
            this.ctlHTMLLabel2.TabIndex = 66;
            this.ctlHTMLLabel2.Text = "<B>Transfer</B> - how resident moves between surfaces including to or from: bed, " +
                "chair, wheelchair, standing position (<B>excludes</B> to/from bath/toilet)";
            // 
            // ctlHTMLLabel3
            // 
            this.ctlHTMLLabel3.LineSpacing = 0F;
            this.ctlHTMLLabel3.Location = new System.Drawing.Point(20, 8);
            this.ctlHTMLLabel3.Name = "ctlHTMLLabel3";
            this.ctlHTMLLabel3.Size = new System.Drawing.Size(494, 14);
            this.ctlHTMLLabel3.TabIndex = 67;
            this.ctlHTMLLabel3.Text = "<B>Walk in room</B> - how resident walks between locations in his/her room";
            // 
            // ctlHTMLLabel4
            // 
            this.ctlHTMLLabel4.LineSpacing = 0F;
            this.ctlHTMLLabel4.Location = new System.Drawing.Point(20, 40);
            this.ctlHTMLLabel4.Name = "ctlHTMLLabel4";
            this.ctlHTMLLabel4.Size = new System.Drawing.Size(494, 14);
            this.ctlHTMLLabel4.TabIndex = 68;
            this.ctlHTMLLabel4.Text = "<B>Walk in corridor</B> - how resident walks in corridor on unit";
            // 
            // ctlHTMLLabel5
            // 
            this.ctlHTMLLabel5.LineSpacing = 0F;
            this.ctlHTMLLabel5.Location = new System.Drawing.Point(20, 66);
            this.ctlHTMLLabel5.Name = "ctlHTMLLabel5";
            this.ctlHTMLLabel5.Size = new System.Drawing.Size(494, 27);
            this.ctlHTMLLabel5.TabIndex = 69;
            this.ctlHTMLLabel5.Text = "<B>Locomotion on unit</B> - how resident moves between locations in his/her room" +
                " and adjacent corridor on same floor. If in wheelchair, self-sufficiency once in" +
                " chair";
            // 
            // ctlHTMLLabel6
            // 
            this.ctlHTMLLabel6.LineSpacing = 0F;
            this.ctlHTMLLabel6.Location = new System.Drawing.Point(20, 98);
            this.ctlHTMLLabel6.Name = "ctlHTMLLabel6";
            this.ctlHTMLLabel6.Size = new System.Drawing.Size(494, 39);
            this.ctlHTMLLabel6.TabIndex = 70;
            this.ctlHTMLLabel6.Text = resources.GetString("ctlHTMLLabel6.Text");
            // 
            // ctlHTMLLabel7
            // 
            this.ctlHTMLLabel7.LineSpacing = 0F;
            this.ctlHTMLLabel7.Location = new System.Drawing.Point(20, 143);
            this.ctlHTMLLabel7.Name = "ctlHTMLLabel7";
            this.ctlHTMLLabel7.Size = new System.Drawing.Size(494, 39);
            this.ctlHTMLLabel7.TabIndex = 71;
            this.ctlHTMLLabel7.Text = resources.GetString("ctlHTMLLabel7.Text");
            // 
            // ctlHTMLLabel8
            // 
            this.ctlHTMLLabel8.LineSpacing = 0F;
            this.ctlHTMLLabel8.Location = new System.Drawing.Point(21, 4);
            this.ctlHTMLLabel8.Name = "ctlHTMLLabel8";
            this.ctlHTMLLabel8.Size = new System.Drawing.Size(494, 39);
            this.ctlHTMLLabel8.TabIndex = 72;
            this.ctlHTMLLabel8.Text = resources.GetString("ctlHTMLLabel8.Text");
            // 
            // ctlHTMLLabel9
            // 
            this.ctlHTMLLabel9.LineSpacing = 0F;
            this.ctlHTMLLabel9.Location = new System.Drawing.Point(21, 49);
            this.ctlHTMLLabel9.Name = "ctlHTMLLabel9";
            this.ctlHTMLLabel9.Size = new System.Drawing.Size(494, 52);
            this.ctlHTMLLabel9.TabIndex = 73;
            this.ctlHTMLLabel9.Text = resources.GetString("ctlHTMLLabel9.Text");
            // 
            // ctlHTMLLabel10
            // 
            this.ctlHTMLLabel10.LineSpacing = 0F;
            this.ctlHTMLLabel10.Location = new System.Drawing.Point(22, 831);
            this.ctlHTMLLabel10.Name = "ctlHTMLLabel10";
            this.ctlHTMLLabel10.Size = new System.Drawing.Size(494, 39);
            this.ctlHTMLLabel10.TabIndex = 74;
            this.ctlHTMLLabel10.Text = "<B>Personal hygiene</B> - how resident maintains personal hygiene, including comb" +
                "ing hair, brushing teeth, shaving, applying makeup, washing/drying face and hand" +
                "s (excludes baths and showers)";
            // 
            // ctlLine16
            // 
            this.ctlLine16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlLine16.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlLine16.LineWidth = 1;
            this.ctlLine16.Location = new System.Drawing.Point(0, 874);
            this.ctlLine16.Name = "ctlLine16";
            this.ctlLine16.Size = new System.Drawing.Size(517, 1);
            this.ctlLine16.TabIndex = 75;
            this.ctlLine16.TabStop = false;
            this.ctlLine16.Text = "ctlLine16";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(3, 212);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(141, 14);
            this.label13.TabIndex = 76;
            this.label13.Text = "1. ADL Self-Performance";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(505, 212);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(140, 14);
            this.label15.TabIndex = 77;
            this.label15.Text = "2. ADL Support Provided";
            // 
            // ctlHTMLLabel11
            // 
            this.ctlHTMLLabel11.LineSpacing = 0F;
            this.ctlHTMLLabel11.Location = new System.Drawing.Point(15, 229);
            this.ctlHTMLLabel11.Name = "ctlHTMLLabel11";
            this.ctlHTMLLabel11.Size = new System.Drawing.Size(474, 45);
            this.ctlHTMLLabel11.TabIndex = 78;
            this.ctlHTMLLabel11.Text = resources.GetString("ctlHTMLLabel11.Text");
            // 
            // ctlHTMLLabel12
            // 
            this.ctlHTMLLabel12.LineSpacing = 0F;
            this.ctlHTMLLabel12.Location = new System.Drawing.Point(510, 229);
            this.ctlHTMLLabel12.Name = "ctlHTMLLabel12";
            this.ctlHTMLLabel12.Size = new System.Drawing.Size(208, 45);
            this.ctlHTMLLabel12.TabIndex = 79;
            this.ctlHTMLLabel12.Text = "Code for <B>most support provided</B> over all shifts; code regardless of residen" +
                "t\'s self-performance classification";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(3, 274);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(49, 14);
            this.label25.TabIndex = 80;
            this.label25.Text = "Coding:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(505, 274);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(49, 14);
            this.label26.TabIndex = 81;
            this.label26.Text = "Coding:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(15, 307);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(16, 14);
            this.label27.TabIndex = 82;
            this.label27.Text = "0.";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(15, 324);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(16, 14);
            this.label28.TabIndex = 83;
            this.label28.Text = "1.";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(15, 371);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(16, 14);
            this.label29.TabIndex = 85;
            this.label29.Text = "3.";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(15, 341);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(16, 14);
            this.label30.TabIndex = 84;
            this.label30.Text = "2.";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(15, 441);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(16, 14);
            this.label31.TabIndex = 88;
            this.label31.Text = "8.";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(15, 424);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(16, 14);
            this.label32.TabIndex = 87;
            this.label32.Text = "7.";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(15, 388);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(16, 14);
            this.label33.TabIndex = 86;
            this.label33.Text = "4.";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(510, 358);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(16, 14);
            this.label36.TabIndex = 93;
            this.label36.Text = "8.";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(510, 341);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(16, 14);
            this.label37.TabIndex = 92;
            this.label37.Text = "3.";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(510, 324);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(16, 14);
            this.label38.TabIndex = 91;
            this.label38.Text = "2.";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(510, 307);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(16, 14);
            this.label39.TabIndex = 90;
            this.label39.Text = "1.";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(510, 290);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(16, 14);
            this.label40.TabIndex = 89;
            this.label40.Text = "0.";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(15, 290);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(195, 14);
            this.label35.TabIndex = 94;
            this.label35.Text = "Activity Occurred 3 or More Times";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new System.Drawing.Point(15, 407);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(201, 14);
            this.label41.TabIndex = 95;
            this.label41.Text = "Activity Occurred 2 or Fewer Times";
            // 
            // ctlHTMLLabel13
            // 
            this.ctlHTMLLabel13.LineSpacing = 0F;
            this.ctlHTMLLabel13.Location = new System.Drawing.Point(34, 307);
            this.ctlHTMLLabel13.Name = "ctlHTMLLabel13";
            this.ctlHTMLLabel13.Size = new System.Drawing.Size(466, 14);
            this.ctlHTMLLabel13.TabIndex = 96;
            this.ctlHTMLLabel13.Text = "<B>Independent</B> - no help or staff oversight at any time";
            // 
            // ctlHTMLLabel14
            // 
            this.ctlHTMLLabel14.LineSpacing = 0F;
            this.ctlHTMLLabel14.Location = new System.Drawing.Point(34, 324);
            this.ctlHTMLLabel14.Name = "ctlHTMLLabel14";
            this.ctlHTMLLabel14.Size = new System.Drawing.Size(466, 14);
            this.ctlHTMLLabel14.TabIndex = 97;
            this.ctlHTMLLabel14.Text = "<B>Supervision</B> - oversight, encouragement or cueing";
            // 
            // ctlHTMLLabel15
            // 
            this.ctlHTMLLabel15.LineSpacing = 0F;
            this.ctlHTMLLabel15.Location = new System.Drawing.Point(34, 341);
            this.ctlHTMLLabel15.Name = "ctlHTMLLabel15";
            this.ctlHTMLLabel15.Size = new System.Drawing.Size(466, 26);
            this.ctlHTMLLabel15.TabIndex = 98;
            this.ctlHTMLLabel15.Text = "<B>Limited assistance</B> - resident highly involved in activity; staff provide " +
                "guided maneuvering of limbs or other non-weight-bearing assistance";
            // 
            // ctlHTMLLabel16
            // 
            this.ctlHTMLLabel16.LineSpacing = 0F;
            this.ctlHTMLLabel16.Location = new System.Drawing.Point(34, 371);
            this.ctlHTMLLabel16.Name = "ctlHTMLLabel16";
            this.ctlHTMLLabel16.Size = new System.Drawing.Size(466, 14);
            this.ctlHTMLLabel16.TabIndex = 99;
            this.ctlHTMLLabel16.Text = "<B>Extensive assistance</B> - resident involved in activity, staff provide weigh" +
                "t-bearing support";
            // 
            // ctlHTMLLabel17
            // 
            this.ctlHTMLLabel17.LineSpacing = 0F;
            this.ctlHTMLLabel17.Location = new System.Drawing.Point(34, 388);
            this.ctlHTMLLabel17.Name = "ctlHTMLLabel17";
            this.ctlHTMLLabel17.Size = new System.Drawing.Size(466, 14);
            this.ctlHTMLLabel17.TabIndex = 100;
            this.ctlHTMLLabel17.Text = "<B>Total dependence</B> - full staff performance every time during entire 7-day p" +
                "eriod";
            // 
            // ctlHTMLLabel18
            // 
            this.ctlHTMLLabel18.LineSpacing = 0F;
            this.ctlHTMLLabel18.Location = new System.Drawing.Point(34, 424);
            this.ctlHTMLLabel18.Name = "ctlHTMLLabel18";
            this.ctlHTMLLabel18.Size = new System.Drawing.Size(466, 14);
            this.ctlHTMLLabel18.TabIndex = 101;
            this.ctlHTMLLabel18.Text = "<B>Activity occurred only once or twice</B> - activity did occur but only once " +
                "or twice";
            // 
            // ctlHTMLLabel19
            // 
            this.ctlHTMLLabel19.LineSpacing = 0F;
            this.ctlHTMLLabel19.Location = new System.Drawing.Point(34, 441);
            this.ctlHTMLLabel19.Name = "ctlHTMLLabel19";
            this.ctlHTMLLabel19.Size = new System.Drawing.Size(466, 26);
            this.ctlHTMLLabel19.TabIndex = 102;
            this.ctlHTMLLabel19.Text = "<B>Activity did not occur</B> - activity did not occur or family and/or non-faci" +
                "lity staff provided care 100% of the time for that activity over the entire 7-da" +
                "y period";
            // 
            // ctlHTMLLabel20
            // 
            this.ctlHTMLLabel20.LineSpacing = 0F;
            this.ctlHTMLLabel20.Location = new System.Drawing.Point(527, 290);
            this.ctlHTMLLabel20.Name = "ctlHTMLLabel20";
            this.ctlHTMLLabel20.Size = new System.Drawing.Size(189, 14);
            this.ctlHTMLLabel20.TabIndex = 103;
            this.ctlHTMLLabel20.Text = "<B>No setup</B> or physical help from staff";
            // 
            // ctlHTMLLabel21
            // 
            this.ctlHTMLLabel21.LineSpacing = 0F;
            this.ctlHTMLLabel21.Location = new System.Drawing.Point(527, 307);
            this.ctlHTMLLabel21.Name = "ctlHTMLLabel21";
            this.ctlHTMLLabel21.Size = new System.Drawing.Size(189, 14);
            this.ctlHTMLLabel21.TabIndex = 104;
            this.ctlHTMLLabel21.Text = "<B>Setup</B> help only";
            // 
            // ctlHTMLLabel22
            // 
            this.ctlHTMLLabel22.LineSpacing = 0F;
            this.ctlHTMLLabel22.Location = new System.Drawing.Point(527, 324);
            this.ctlHTMLLabel22.Name = "ctlHTMLLabel22";
            this.ctlHTMLLabel22.Size = new System.Drawing.Size(189, 14);
            this.ctlHTMLLabel22.TabIndex = 105;
            this.ctlHTMLLabel22.Text = "<B>One</B> person physical assist";
            // 
            // ctlHTMLLabel23
            // 
            this.ctlHTMLLabel23.LineSpacing = 0F;
            this.ctlHTMLLabel23.Location = new System.Drawing.Point(527, 341);
            this.ctlHTMLLabel23.Name = "ctlHTMLLabel23";
            this.ctlHTMLLabel23.Size = new System.Drawing.Size(189, 14);
            this.ctlHTMLLabel23.TabIndex = 106;
            this.ctlHTMLLabel23.Text = "<B>Two+</B> persons physical assist";
            // 
            // ctlHTMLLabel24
            // 
            this.ctlHTMLLabel24.LineSpacing = 0F;
            this.ctlHTMLLabel24.Location = new System.Drawing.Point(527, 358);
            this.ctlHTMLLabel24.Name = "ctlHTMLLabel24";
            this.ctlHTMLLabel24.Size = new System.Drawing.Size(195, 56);
            this.ctlHTMLLabel24.TabIndex = 107;
            this.ctlHTMLLabel24.Text = "ADL activity itself <B>did not occur</B> or family and/or non-facility staff pro" +
                "vided care 100% of the time for that activity over the entire 7-day period";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(4, 59);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(14, 14);
            this.label42.TabIndex = 108;
            this.label42.Text = "■";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(4, 78);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(14, 14);
            this.label43.TabIndex = 109;
            this.label43.Text = "■";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(4, 124);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(14, 14);
            this.label44.TabIndex = 110;
            this.label44.Text = "■";
            // 
            // pnlCtoGText
            // 
            this.pnlCtoGText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCtoGText.Controls.Add(this.label18);
            this.pnlCtoGText.Controls.Add(this.ctlLine11);
            this.pnlCtoGText.Controls.Add(this.ctlLine10);
            this.pnlCtoGText.Controls.Add(this.ctlLine13);
            this.pnlCtoGText.Controls.Add(this.ctlLine12);
            this.pnlCtoGText.Controls.Add(this.ctlLine15);
            this.pnlCtoGText.Controls.Add(this.label19);
            this.pnlCtoGText.Controls.Add(this.label20);
            this.pnlCtoGText.Controls.Add(this.label21);
            this.pnlCtoGText.Controls.Add(this.label22);
            this.pnlCtoGText.Controls.Add(this.ctlHTMLLabel3);
            this.pnlCtoGText.Controls.Add(this.ctlHTMLLabel4);
            this.pnlCtoGText.Controls.Add(this.ctlHTMLLabel5);
            this.pnlCtoGText.Controls.Add(this.ctlHTMLLabel6);
            this.pnlCtoGText.Controls.Add(this.ctlHTMLLabel7);
            this.pnlCtoGText.Location = new System.Drawing.Point(0, 540);
            this.pnlCtoGText.Name = "pnlCtoGText";
            this.pnlCtoGText.Size = new System.Drawing.Size(518, 187);
            this.pnlCtoGText.TabIndex = 111;
            // 
            // pnlHtoIText
            // 
            this.pnlHtoIText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHtoIText.Controls.Add(this.label23);
            this.pnlHtoIText.Controls.Add(this.ctlLine14);
            this.pnlHtoIText.Controls.Add(this.lineIJ);
            this.pnlHtoIText.Controls.Add(this.label24);
            this.pnlHtoIText.Controls.Add(this.ctlHTMLLabel8);
            this.pnlHtoIText.Controls.Add(this.ctlHTMLLabel9);
            this.pnlHtoIText.Location = new System.Drawing.Point(0, 726);
            this.pnlHtoIText.Name = "pnlHtoIText";
            this.pnlHtoIText.Size = new System.Drawing.Size(518, 105);
            this.pnlHtoIText.TabIndex = 112;
            // 
            // G0110
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "G0110";
            this.Size = new System.Drawing.Size(725, 881);
            this.pnlThis.ResumeLayout(false);
            this.pnlThis.PerformLayout();
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.pnlAnswers.ResumeLayout(false);
            this.pnlAnswers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlCtoGText.ResumeLayout(false);
            this.pnlCtoGText.PerformLayout();
            this.pnlHtoIText.ResumeLayout(false);
            this.pnlHtoIText.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion
 	}
}
