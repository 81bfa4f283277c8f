/*
 * Builds the active diagnoses question control: tri-state checkboxes grouped into panels, plus ten
 * additional-diagnosis slots that each pair a code box with a read-only description box and Select
 * and Clear buttons. The constructor fixes the child order of pnlThis. Initialize then registers
 * the questions that the question map, form version and assessment reference date call for, hides
 * the rest and stacks the panels in that order. A slot is filled either by the search dialog,
 * through btnCode_Click and its callbacks, or by SetAnswer; every change to a code box raises
 * TextChanged into ChangeAnswer, which copies the code and description into the matching question
 * and recomputes the derived I8000 checkbox through HasAnyCode. btnCode_Click and the callbacks
 * share mtxtCurrentCode, and the ICD-10 tabular document is loaded once into xdICD10 and reused.
 */
#region Namespace Inclusions
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using Velreto.Client.Common;
using Velreto.Client.Census;
#endregion

namespace Velreto.Client.MDS3.Questions
{
	/// <summary>
	/// Overrides Initialize, ChangeAnswer, both SetAnswer overloads, lblText_Click and Dispose from
	/// the base; the other methods are handlers for the code slots and the helper that derives
	/// I8000.
	/// </summary>
	public class I4900 : MDS3QuestionBase
	{
		#region Declarations
        /// <summary>
        /// Each of these hides the base member of the same name, so this.pnlThis and the others in
        /// this class read these fields, which stay null until the constructor copies the base
        /// references into them.
        /// </summary>
        protected Label lblQuestionID;
        protected Label lblQuestionTitle;
        protected ctlLine ctlTitleLine;
        protected PanelNotification pnlThis;
        protected Panel pnlTitleColor;
        /// <summary>
        /// This is filled from icd10Tabular.xml by LoadDoc and reused for the life of this control.
        /// </summary>
        private XmlDocument xdICD10 = new XmlDocument();
		#endregion

		#region Constructor
		public I4900(MDS3PageBase pageOwner)
			: base(pageOwner)
		{
			// These aliases must be set before InitializeComponent, which adds and reorders
			// controls through these fields.
			pnlThis = base.pnlThis;
			lblQuestionID = base.lblQuestionID;
			lblQuestionTitle = base.lblQuestionTitle;
			pnlTitleColor = base.pnlTitleColor;
			ctlTitleLine = base.ctlTitleLine;

			// InitializeComponent leaves the children of pnlThis in the order set by its own
			// SetChildIndex calls. Those all use index 0 and end with pnlI4200 first and the lower
			// panels in reverse, so the indexes below are set again afterwards.
			InitializeComponent();
            // Bring the title and question panels to the front
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 1);
            // Indexes 0 to 2 hold the title, the line and the examples note; the stacking loop in
            // Initialize starts at index 4 and only reads index 3, so these three are never moved.
            this.pnlThis.Controls.SetChildIndex(this.label2, 2);
			// Initialize stacks the panels by child index, starting below index 3, so pnlI4200
			// must stay at 3 and the later panels at 4 to 9 in top-to-bottom order.
			this.pnlThis.Controls.SetChildIndex(this.pnlI4200, 3);
            this.pnlThis.Controls.SetChildIndex(this.pnlI5600, 4);
            this.pnlThis.Controls.SetChildIndex(this.pnlI5700, 5);
            this.pnlThis.Controls.SetChildIndex(this.pnlI6200, 6);
            this.pnlThis.Controls.SetChildIndex(this.pnlI6500, 7);
            this.pnlThis.Controls.SetChildIndex(this.pnlI7900, 8);
            // pnlI8000 goes last even though InitializeComponent adds it second, because
            // Initialize sizes the whole control from its bottom edge.
            this.pnlThis.Controls.SetChildIndex(this.pnlI8000, 9);

			// Give the checkbox the name of its question
            this.I4900A.Name = "I4900";
		}
		#endregion

		#region MDS3QuestionBase Members
		/// <summary>
		/// Registers the questions, hides the items this assessment does not use, hands the list to
		/// the base, then lays out the panels; the visibility changes must come before the stacking
		/// loop, which reads Visible to decide which panels take room.
		/// </summary>
		public override void Initialize()
		{
            // Create the list of questions that belong to the section
            mlstQuestions = new List<MDS3Question>(31);
            AddQuestion(new MDS3Question("I4200", "<B>Alzheimer's Disease</B>"));
            AddQuestion(new MDS3Question("I4300", "<B>Aphasia</B>"));
            AddQuestion(new MDS3Question("I4400", "<B>Cerebral Palsy</B>"));
            AddQuestion(new MDS3Question("I4500", "<B>Cerebrovascular Accident (CVA), Transient Ischemic Attack (TIA), or Stroke</B>"));
            AddQuestion(new MDS3Question("I4800", "<B>Non-Alzheimer's Dementia</B> (e.g. Lewy body dementia, vascular or multi-infarct dementia; mixed dementia; frontotemporal dementia such as Pick's disease; and dementia related to stroke, Parkinson's or Creutzfeldt-Jakob diseases)"));
            AddQuestion(new MDS3Question("I4900", "<B>Hemiplegia or Hemiparesis</B>"));
            AddQuestion(new MDS3Question("I5000", "<B>Paraplegia"));
            AddQuestion(new MDS3Question("I5100", "<B>Quadriplegia"));
            AddQuestion(new MDS3Question("I5200", "<B>Multiple Sclerosis (MS)"));
            AddQuestion(new MDS3Question("I5250", "<B>Huntington's Disease"));
            AddQuestion(new MDS3Question("I5300", "<B>Parkinson's Disease"));
            // Tourette's is shown only when the question map includes I5350; otherwise its
            // checkbox and label are hidden.
            if (IsQuestionInMap("I5350"))
            {
                AddQuestion(new MDS3Question("I5350", "<B>Tourette's Syndrome"));
            }
            else
            {
                this.I5350.Visible = false;
                this.lblI5350.Visible = false;
                // This removes the 20-pixel row that Tourette's used. I5400 and I5500 are anchored
                // to the panel bottom, so they move up with it. For example, the I5400 label goes
                // from 282 to 262 as the panel shrinks from 323 to 303.
                this.pnlI4200.Height -= 20;
            }
            AddQuestion(new MDS3Question("I5400", "<B>Seizure Disorder or Epilepsy"));
            AddQuestion(new MDS3Question("I5500", "<B>Traumatic Brain Injury (TBI)"));
            AddQuestion(new MDS3Question("I5600", "<B>Malnutrition</B> (protein or calorie) or at risk for malnutrition"));
            AddQuestion(new MDS3Question("I5700", "<B>Anxiety Disorder"));
            AddQuestion(new MDS3Question("I5800", "<B>Depression</B> (other than bipolar)"));
            AddQuestion(new MDS3Question("I5900", "<B>Manic Depression</B> (bipolar disease)"));
            AddQuestion(new MDS3Question("I5950", "<B>Psychotic Disorder</B> (other than schizophrenia)"));
            AddQuestion(new MDS3Question("I6000", "<B>Schizophrenia</B> (e.g., schizoaffective and schizophreniform disorders)"));
            AddQuestion(new MDS3Question("I6100", "<B>Post Traumatic Stress Disorder (PTSD)"));
            AddQuestion(new MDS3Question("I6200", "<B>Asthma, Chronic Obstructive Pulmonary Disease (COPD), or Chronic Lung Disease</B> (e.g., chronic bronchitis and restrictive lung diseases such as asbestosis)"));
            AddQuestion(new MDS3Question("I6300", "<B>Respiratory Failure"));
            // I6500 and I7900 follow the same pattern as I5350, except that a missing item hides
            // its whole panel rather than one row of pnlI4200.
            if (IsQuestionInMap("I6500"))
            {
                AddQuestion(new MDS3Question("I6500", "<B>Cataracts, Glaucoma, or Macular Degeneration"));
            }
            else
            {
                // The stacking loop at the end of Initialize closes the gap left by a hidden
                // panel.
                this.pnlI6500.Visible = false;
            }
            if (IsQuestionInMap("I7900"))
            {
                AddQuestion(new MDS3Question("I7900", "<B>None of the above active diagnoses</B> within the last 7 days"));
            }
            else
            {
                this.pnlI7900.Visible = false;
            }
            // For this version the I8000 checkbox is hidden and not added as a question, yet the
            // ten code slots are still added and code changes still set its value.
            if (ParentSection.MDS3Form.IsVersion11)
            {
                this.I8000.Visible = false;
            }
            else
            {
                AddQuestion(new MDS3Question("I8000", "<B>Additional active diagnoses</B>"));
                // Removing the handler first keeps it attached only once if Initialize runs again.
                // The designer does not wire this checkbox.
                this.I8000.TriStateCheckedChanged -= ChangeAnswer;
                this.I8000.TriStateCheckedChanged += ChangeAnswer;
                // Setting Visible here reverses a hide left by an earlier pass through the other
                // branch.
                this.I8000.Visible = true;
            }
            // Assessments before this date use ICD-9 questions and later ones use ICD-10.
            // ChangeAnswer and btnCode_Click test the same date and cast to the matching type, so
            // all three checks must stay identical.
            if (ParentSection.MDS3Form.AssessmentReferenceDate < DateTime.Parse("10/1/2015"))
            {
                // Slot IDs I8000A to I8000J must equal the names of the code boxes, because
                // ChangeAnswer finds a slot's question by the sender's Name and HasAnyCode looks
                // the slots up by these literal IDs.
                AddQuestion(new MDS3_ICD9Question("I8000A", "<B>Additional active diagnosis A</B>"));
                AddQuestion(new MDS3_ICD9Question("I8000B", "<B>Additional active diagnosis B</B>"));
                AddQuestion(new MDS3_ICD9Question("I8000C", "<B>Additional active diagnosis C</B>"));
                AddQuestion(new MDS3_ICD9Question("I8000D", "<B>Additional active diagnosis D</B>"));
                AddQuestion(new MDS3_ICD9Question("I8000E", "<B>Additional active diagnosis E</B>"));
                AddQuestion(new MDS3_ICD9Question("I8000F", "<B>Additional active diagnosis F</B>"));
                AddQuestion(new MDS3_ICD9Question("I8000G", "<B>Additional active diagnosis G</B>"));
                AddQuestion(new MDS3_ICD9Question("I8000H", "<B>Additional active diagnosis H</B>"));
                AddQuestion(new MDS3_ICD9Question("I8000I", "<B>Additional active diagnosis I</B>"));
                AddQuestion(new MDS3_ICD9Question("I8000J", "<B>Additional active diagnosis J</B>"));
            }
            else
            {
                // The comparison is strict, so an assessment whose reference date is exactly the
                // cut-off date takes this ICD-10 branch.
                AddQuestion(new MDS3_ICD10Question("I8000A", "<B>Additional active diagnosis A</B>"));
                AddQuestion(new MDS3_ICD10Question("I8000B", "<B>Additional active diagnosis B</B>"));
                AddQuestion(new MDS3_ICD10Question("I8000C", "<B>Additional active diagnosis C</B>"));
                AddQuestion(new MDS3_ICD10Question("I8000D", "<B>Additional active diagnosis D</B>"));
                AddQuestion(new MDS3_ICD10Question("I8000E", "<B>Additional active diagnosis E</B>"));
                AddQuestion(new MDS3_ICD10Question("I8000F", "<B>Additional active diagnosis F</B>"));
                AddQuestion(new MDS3_ICD10Question("I8000G", "<B>Additional active diagnosis G</B>"));
                AddQuestion(new MDS3_ICD10Question("I8000H", "<B>Additional active diagnosis H</B>"));
                AddQuestion(new MDS3_ICD10Question("I8000I", "<B>Additional active diagnosis I</B>"));
                AddQuestion(new MDS3_ICD10Question("I8000J", "<B>Additional active diagnosis J</B>"));
            }
            
            // Relate the questions to I2000 - Active diagnoses
            MDS3QuestionBase mdsqI2000 = ParentSection.FindQuestion("I2000");
            
			// Set the answer style and the parent question
			foreach (MDS3Question q in mlstQuestions)
			{
                // The ten code slots are answered as text and every other item as a checkbox.
                if (q is MDS3_ICD9Question || q is MDS3_ICD10Question)
                    q.AnswerStyle = AnswerListStyle.Text;
                else
				    q.AnswerStyle = AnswerListStyle.Checkbox;
                // When the section has no I2000, the parent is left unset.
                if (mdsqI2000 != null)
    				q.ParentQuestionBase = mdsqI2000;
			}

			// Initialize the question set
            base.Initialize(mlstQuestions, "I4200", "Active Diagnoses in the last 7 days");

            // Stack the panels one below the other, leaving no room for invisible ones
            int top = 3;
            // This loop relies on the child order fixed in the constructor: index 3 is pnlI4200
            // and indexes 4 to 9 are the later panels in page order. Each panel is placed under
            // the last visible one, so a hidden panel takes no room. For example, with pnlI6500
            // hidden, pnlI7900 starts at pnlI6200.Bottom.
            for (int i = 4; i < this.pnlThis.Controls.Count; i++)
            {
                // For example, if pnlI4200 sits at Top 44 with height 323, pnlI5600 is moved to
                // 367; with the Tourette's row removed the height is 303 and pnlI5600 moves to
                // 347.
                this.pnlThis.Controls[i].Top = this.pnlThis.Controls[top].Bottom;
                // A hidden panel is still moved, but top stays on the last visible one, so the
                // next panel gets the same Top and covers the space the hidden one would have
                // used.
                if (this.pnlThis.Controls[i].Visible == true)
                    top = i;
            }

            // pnlI8000 is last in the stack, so its bottom plus a 5-pixel margin sets the
            // control's height.
            this.Height = this.pnlI8000.Bottom + 5;
		}

		/// <summary>
		/// Receives TextChanged from the ten code boxes and TriStateCheckedChanged from the
		/// checkboxes. For a code box it stores the code in the question named like the box, then
		/// copies the text of the box named txt plus that name, or clears the stored description
		/// when the code is empty; for example, sender I8000C reads txtI8000C.
		/// </summary>
		public override void ChangeAnswer(object sender, EventArgs e)
		{
            // Any change marks the page as changed, including codes written by SetAnswer, since
            // those also fire TextChanged.
            ParentPage.HasFormDataChanged = true;
            // Only the ten code boxes send TextChanged here; checkbox changes go to the base
            // handler.
            if (sender is TextBox)
            {
                // The cast must match the question type that Initialize added for the same date,
                // or it throws InvalidCastException.
                if (ParentSection.MDS3Form.AssessmentReferenceDate < DateTime.Parse("10/1/2015"))
                {
                    ((MDS3_ICD9Question)FindQuestion(((TextBox)sender).Name)).ICD9Code = ((TextBox)sender).Text;
                    // An empty code clears the stored description, so a cleared slot keeps no
                    // leftover text.
                    if (((MDS3_ICD9Question)FindQuestion(((TextBox)sender).Name)).ICD9Code.Length > 0)
                    {
                        ((MDS3_ICD9Question)FindQuestion(((TextBox)sender).Name)).ICD9Desc =
                            ((TextBox)pnlI8000.Controls["txt" + ((Control)sender).Name]).Text;
                    }
                    else
                        ((MDS3_ICD9Question)FindQuestion(((TextBox)sender).Name)).ICD9Desc = string.Empty;
                }
                else
                {
                    ((MDS3_ICD10Question)FindQuestion(((TextBox)sender).Name)).ICD10Code = ((TextBox)sender).Text;
                    // The description box is read here rather than passed in, so every writer must
                    // fill the txt box before the code box, as OnSetDiagnosis, OnSetDiagnosis1 and
                    // SetAnswer do.
                    if (((MDS3_ICD10Question)FindQuestion(((TextBox)sender).Name)).ICD10Code.Length > 0)
                    {
                        ((MDS3_ICD10Question)FindQuestion(((TextBox)sender).Name)).ICD10Desc =
                            ((TextBox)pnlI8000.Controls["txt" + ((Control)sender).Name]).Text;
                    }
                    else
                        ((MDS3_ICD10Question)FindQuestion(((TextBox)sender).Name)).ICD10Desc = string.Empty;
                }
                // The I8000 checkbox is derived: it is on while any of the ten slots has a code
                // and off when all are empty.
                if (HasAnyCode())
                    I8000.Value = TriStateCheckBox.TriStateValue.VelretoYes;
                else
                    I8000.Value = TriStateCheckBox.TriStateValue.VelretoNo;
            }
            else
                base.ChangeAnswer(sender, e);
		}

        /// <summary>
        /// Loads a stored slot by writing the HTML-decoded description and then the code; the code
        /// write raises TextChanged, and ChangeAnswer stores both in the question. It expects one
        /// of the ten slot IDs, because pnlI8000 holds no box for any other name and the first line
        /// would then throw NullReferenceException. pValue and pTextValue must also be non-null.
        /// </summary>
        public override void SetAnswer(string pQuestionID, object pValue, object pTextValue)
        {
            ((TextBox)pnlI8000.Controls["txt" + pQuestionID]).Text = HtmlEncoding.HtmlDecode(pTextValue.ToString());
            ((TextBox)pnlI8000.Controls[pQuestionID]).Text = pValue.ToString();
            if (pQuestionID.StartsWith("I8000"))
            {
                // Recomputing here covers a load whose code equals the text already in the box,
                // since an unchanged Text raises no TextChanged and ChangeAnswer does not run.
                if (HasAnyCode())
                    I8000.Value = TriStateCheckBox.TriStateValue.VelretoYes;
                else
                    I8000.Value = TriStateCheckBox.TriStateValue.VelretoNo;
            }
        }

        /// <summary>
        /// Tag is written only by this overload, so it records the code type of the last load. The
        /// type is compared as text and case-sensitively: "ICD10" loads the slot, while "ICD9" or
        /// "icd10" blank it.
        /// </summary>
        public override void SetAnswer(string pQuestionID, object pValue, object pTextValue, object pCodeType)
        {
            // Any code type other than ICD10 blanks the slot's code, description and tag instead
            // of loading it. Blanking the code fires ChangeAnswer when the box had text, and that
            // recomputes I8000.
            if (pCodeType.ToString() != "ICD10")
            {
                ((TextBox)pnlI8000.Controls["txt" + pQuestionID]).Text = "";
                ((TextBox)pnlI8000.Controls[pQuestionID]).Text = "";
                ((TextBox)pnlI8000.Controls[pQuestionID]).Tag = "";
            }
            else
            {
                ((TextBox)pnlI8000.Controls["txt" + pQuestionID]).Text = HtmlEncoding.HtmlDecode(pTextValue.ToString());
                ((TextBox)pnlI8000.Controls[pQuestionID]).Text = pValue.ToString();
                ((TextBox)pnlI8000.Controls[pQuestionID]).Tag = pCodeType.ToString();

                if (pQuestionID.StartsWith("I8000"))
                {
                    if (HasAnyCode())
                        I8000.Value = TriStateCheckBox.TriStateValue.VelretoYes;
                    else
                        I8000.Value = TriStateCheckBox.TriStateValue.VelretoNo;
                }
            }
        }
		#endregion

        #region Diagnosis Code
        /// <summary>
        /// The labels lblI4800A and lblI6200A hold only the item number beside a wrapped label.
        /// Dropping the trailing A makes the base handler see the main label's name. The rename is
        /// permanent, so later clicks pass straight through.
        /// </summary>
        protected override void lblText_Click(object sender, EventArgs e)
        {
            // Labels whose name ends with "A" take the name of the label they continue
            if (((Label)sender).Name.EndsWith("A"))
                ((Label)sender).Name = ((Label)sender).Name.Substring(0, ((Label)sender).Name.Length - 1);
            // For example, a click on lblI4800A renames it lblI4800, so the base handler sees the
            // same name as a click on the main label; names ending in a digit, such as lblI5000,
            // pass unchanged.
            base.lblText_Click(sender, e);
        }

        /// <summary>
        /// This is the code box whose Select button was clicked last; the search callbacks write
        /// into it.
        /// </summary>
        private TextBox mtxtCurrentCode;
        private System.ComponentModel.IContainer components;
        private Label label2;
        private Label lblI6200A;
        private ctlHTMLLabel lblI4800;
        private Label lblI4800A;
        private Label label1;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private PanelNotification panelNotification2;
        private PanelNotification panelNotification3;
        private PanelNotification panelNotification4;
        private PanelNotification panelNotification5;
        private PanelNotification panelNotification6;
        private PanelNotification panelNotification7;
        private PanelNotification panelNotification8;
        private Label label10;
        /// <summary>
        /// The ten code boxes I8000A to I8000J are read-only to the user; in this class their text
        /// is set by the search callbacks, the clear buttons and SetAnswer, and each change raises
        /// TextChanged into ChangeAnswer.
        /// </summary>
        private TextBox I8000A;
        private TextBox I8000B;
        private TextBox I8000D;
        private TextBox I8000C;
        private Label label13;
        private Label label14;
        private TextBox I8000H;
        private TextBox I8000G;
        private Label label15;
        private Label label16;
        private TextBox I8000F;
        private TextBox I8000E;
        private Label label17;
        private Label label18;
        private TextBox I8000J;
        private TextBox I8000I;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label12;
        private Label label11;
        /// <summary>
        /// Each description box is paired with a code box by the txt prefix, for example txtI8000A
        /// with I8000A; these are also read-only and have no change handler.
        /// </summary>
        private TextBox txtI8000A;
        private TextBox txtI8000B;
        private TextBox txtI8000C;
        private TextBox txtI8000D;
        private TextBox txtI8000E;
        private TextBox txtI8000F;
        private TextBox txtI8000G;
        private TextBox txtI8000H;
        private TextBox txtI8000I;
        private TextBox txtI8000J;
        private ctlHTMLLabel lblI4200;
        private ctlHTMLLabel lblI4300;
        private ctlHTMLLabel lblI4400;
        private ctlHTMLLabel lblI4500;
        private ctlHTMLLabel lblI4900;
        private ctlHTMLLabel lblI5000;
        private ctlHTMLLabel lblI5100;
        private ctlHTMLLabel lblI5200;
        private ctlHTMLLabel lblI5250;
        private ctlHTMLLabel lblI5300;
        private ctlHTMLLabel lblI5350;
        private ctlHTMLLabel lblI5400;
        private ctlHTMLLabel lblI5500;
        private ctlHTMLLabel lblI5600;
        private ctlHTMLLabel lblI5700;
        private ctlHTMLLabel lblI5800;
        private ctlHTMLLabel lblI5900;
        private ctlHTMLLabel lblI5950;
        private ctlHTMLLabel lblI6000;
        private ctlHTMLLabel lblI6100;
        private ctlHTMLLabel lblI6300;
        private ctlHTMLLabel lblI6200;
        private ctlHTMLLabel lblI6500;
        private ctlHTMLLabel lblI7900;
        private ctlHTMLLabel lblI8000;
        private TriStateCheckBox I4200;
        private TriStateCheckBox I4300;
        private TriStateCheckBox I4400;
        private TriStateCheckBox I4500;
        private TriStateCheckBox I4800;
        /// <summary>
        /// This field is named I4900A because a member cannot share its class's name. The
        /// constructor renames the control to I4900 so it matches its question ID.
        /// </summary>
        private TriStateCheckBox I4900A;
        private TriStateCheckBox I5000;
        private TriStateCheckBox I5100;
        private TriStateCheckBox I5200;
        private TriStateCheckBox I5250;
        private TriStateCheckBox I5300;
        private TriStateCheckBox I5350;
        private TriStateCheckBox I5400;
        private TriStateCheckBox I5500;
        private TriStateCheckBox I5600;
        private TriStateCheckBox I5700;
        private TriStateCheckBox I5800;
        private TriStateCheckBox I5900;
        private TriStateCheckBox I5950;
        private TriStateCheckBox I6000;
        private TriStateCheckBox I6100;
        private TriStateCheckBox I6200;
        private TriStateCheckBox I6300;
        private TriStateCheckBox I6500;
        private TriStateCheckBox I7900;
        /// <summary>
        /// Its value is derived from the ten slots by HasAnyCode whenever a slot changes, and
        /// Initialize either hides it or attaches ChangeAnswer to it.
        /// </summary>
        private TriStateCheckBox I8000;
        /// <summary>
        /// Each Select button's name minus the btn prefix is the name of its code box, which
        /// btnCode_Click relies on.
        /// </summary>
        private VelretoButton btnI8000A;
        private VelretoButton btnI8000B;
        private VelretoButton btnI8000C;
        private VelretoButton btnI8000D;
        private VelretoButton btnI8000E;
        private VelretoButton btnI8000F;
        private VelretoButton btnI8000G;
        private VelretoButton btnI8000H;
        private VelretoButton btnI8000I;
        private VelretoButton btnI8000J;
        /// <summary>
        /// Each clear button's name minus the clr prefix is its slot's name, which
        /// btnClearDiagnosis_Click relies on.
        /// </summary>
        private VelretoButton clrI8000A;
        private VelretoButton clrI8000B;
        private VelretoButton clrI8000C;
        private VelretoButton clrI8000D;
        private VelretoButton clrI8000E;
        private VelretoButton clrI8000F;
        private VelretoButton clrI8000G;
        private VelretoButton clrI8000H;
        private VelretoButton clrI8000I;
        private VelretoButton clrI8000J;
        /// <summary>
        /// The Top values that InitializeComponent gives these panels are overwritten by the
        /// stacking loop in Initialize, whose order comes from the constructor's child indexes, not
        /// from this field order.
        /// </summary>
        private Panel pnlI6200;
        private Panel pnlI6500;
        private Panel pnlI7900;
        private Panel pnlI8000;
        private Panel pnlI4200;
        private Panel pnlI5600;
        private Panel pnlI5700;

        /// <summary>
        /// Opens a modal search dialog for the slot whose Select button was clicked. The ICD-9 form
        /// is initialized without arguments, while the ICD-10 form receives the cached tabular
        /// document and the slot's current code text. Each new form gets its own handler, and the
        /// chosen code comes back through OnSetDiagnosis or OnSetDiagnosis1.
        /// </summary>
        private void btnCode_Click(object sender, EventArgs e)
        {
            DiagnosisEventHandler mdstat;
            DiagnosisICD10EventHandler mdstat1;

            // Stripping "btn" gives the code box; for example, btnI8000C targets I8000C. The box
            // is kept so the search callback knows where to write.
            mtxtCurrentCode = ((TextBox)pnlI8000.Controls[((Control)sender).Name.Replace("btn", string.Empty)]);

            if (ParentSection.MDS3Form.AssessmentReferenceDate < DateTime.Parse("10/1/2015"))
            {
                FormSearchDiagnosis frmSearch = new FormSearchDiagnosis();
                mdstat = new DiagnosisEventHandler(OnSetDiagnosis);
                frmSearch.SetDiagnosis += mdstat;
                frmSearch.Initialize();
                frmSearch.StartPosition = FormStartPosition.CenterParent;
                // ParentForm is passed as the owner, so CenterParent centers the dialog over the
                // window that holds this control.
                frmSearch.ShowDialog(ParentForm);
            }
            else
            {
                // The ICD-10 tabular file is read once, on the first ICD-10 search, and kept for
                // later searches.
                if (xdICD10.ChildNodes.Count == 0)
                    LoadDoc();

                FormSearchICD10Diagnosis frmSearch = new FormSearchICD10Diagnosis();
                mdstat1 = new DiagnosisICD10EventHandler(OnSetDiagnosis1);
                frmSearch.SetDiagnosis += mdstat1;
                frmSearch.Initialize(xdICD10, mtxtCurrentCode.Text);
                frmSearch.StartPosition = FormStartPosition.CenterParent;
                // ShowDialog fails on a form that is already visible, so the form is hidden first
                // in case Initialize showed it.
                frmSearch.Visible = false;
                frmSearch.ShowDialog(ParentForm);
            }
            
        }

        /// <summary>
        /// Loads icd10Tabular.xml from the application's startup folder into xdICD10; btnCode_Click
        /// calls it only while the document has no child nodes, so a successful load happens once
        /// per control.
        /// </summary>
        private void LoadDoc()
        {
            string strTempPath;

            strTempPath = Application.StartupPath + "\\" + "icd10Tabular.xml";
            // Load throws if the file is missing from the application folder or is not well-formed
            // XML.
            xdICD10.Load(strTempPath);
        }

        /// <summary>
        /// Callback for the ICD-9 search form; it writes into the slot that btnCode_Click stored in
        /// mtxtCurrentCode, so it must not run before a Select button has been clicked.
        /// </summary>
        private void OnSetDiagnosis(object sender, DiagnosisEventArgs e)
        {
            ((TextBox)pnlI8000.Controls["txt" + mtxtCurrentCode.Name]).Text = e.Description;
            // The description box is filled before the code because setting the code raises
            // TextChanged, and ChangeAnswer then copies the description box into the question.
            mtxtCurrentCode.Text = e.Code;
        }

        /// <summary>
        /// ICD-10 counterpart of OnSetDiagnosis, taking DiagnosisICD10EventArgs but writing the
        /// same two boxes in the same order.
        /// </summary>
        private void OnSetDiagnosis1(object sender, DiagnosisICD10EventArgs e)
        {
            ((TextBox)pnlI8000.Controls["txt" + mtxtCurrentCode.Name]).Text = e.Description;
            // The description is written first, as in OnSetDiagnosis, because the code's
            // TextChanged handler reads it.
            mtxtCurrentCode.Text = e.Code;
        }

        private void btnClearDiagnosis_Click(object sender, EventArgs e)
        {
            string sControlName;

            // Stripping "clr" gives the slot; for example, clrI8000C clears I8000C and txtI8000C.
            // Clearing the code first lets ChangeAnswer drop the stored description and update
            // I8000.
            sControlName = ((Control)sender).Name.Replace("clr", string.Empty);
            ((TextBox)pnlI8000.Controls[sControlName]).Text = string.Empty;
            ((TextBox)pnlI8000.Controls["txt" + sControlName]).Text = string.Empty;
        }

        /// <summary>
        /// This stops at the first slot that has a code. It assumes Initialize added all ten I8000
        /// questions.
        /// </summary>
        private bool HasAnyCode()
        {
            // The lookups read AnswerString from the questions, not from the boxes, so the result
            // reflects what the questions hold. For example, with only slot C coded, A and B give
            // false, C sets bReturn to true, and D to J are not looked up.
            bool bReturn = false;

            bReturn |= this.FindQuestion("I8000A").AnswerString.Length > 0;
            if (!bReturn)
    			bReturn |= this.FindQuestion("I8000B").AnswerString.Length > 0;
            if (!bReturn)
    			bReturn |= this.FindQuestion("I8000C").AnswerString.Length > 0;
            if (!bReturn)
    			bReturn |= this.FindQuestion("I8000D").AnswerString.Length > 0;
            if (!bReturn)
    			bReturn |= this.FindQuestion("I8000E").AnswerString.Length > 0;
            if (!bReturn)
    			bReturn |= this.FindQuestion("I8000F").AnswerString.Length > 0;
            if (!bReturn)
    			bReturn |= this.FindQuestion("I8000G").AnswerString.Length > 0;
            if (!bReturn)
    			bReturn |= this.FindQuestion("I8000H").AnswerString.Length > 0;
            if (!bReturn)
    			bReturn |= this.FindQuestion("I8000I").AnswerString.Length > 0;
            if (!bReturn)
    			bReturn |= this.FindQuestion("I8000J").AnswerString.Length > 0;
			return bReturn;
        }
		#endregion

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The null check matters because InitializeComponent here creates no component
            // container for this field.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // base.Dispose runs whether or not disposing is true, so the base control always gets
            // its own cleanup call.
            base.Dispose(disposing);
        }

        #region Designer generated code.
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDS3.Questions.I4900));
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblI4900 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I4900A = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI5000 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I5000 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI5100 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I5100 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI5200 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I5200 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI5250 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I5250 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI5300 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I5300 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI5350 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I5350 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI5400 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I5400 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI5500 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I5500 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI5600 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I5600 = new Velreto.Client.Common.TriStateCheckBox();
            this.panelNotification2 = new Velreto.Client.Common.PanelNotification();
            this.label4 = new System.Windows.Forms.Label();
            this.lblI6100 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I6100 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI6000 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I6000 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI5950 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I5950 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI5900 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I5900 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI5800 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I5800 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI5700 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I5700 = new Velreto.Client.Common.TriStateCheckBox();
            this.panelNotification3 = new Velreto.Client.Common.PanelNotification();
            this.label5 = new System.Windows.Forms.Label();
            this.lblI6300 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I6300 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI6200 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I6200 = new Velreto.Client.Common.TriStateCheckBox();
            this.panelNotification4 = new Velreto.Client.Common.PanelNotification();
            this.label6 = new System.Windows.Forms.Label();
            this.lblI6500 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I6500 = new Velreto.Client.Common.TriStateCheckBox();
            this.panelNotification5 = new Velreto.Client.Common.PanelNotification();
            this.label7 = new System.Windows.Forms.Label();
            this.lblI7900 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I7900 = new Velreto.Client.Common.TriStateCheckBox();
            this.panelNotification6 = new Velreto.Client.Common.PanelNotification();
            this.label8 = new System.Windows.Forms.Label();
            this.lblI8000 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I8000 = new Velreto.Client.Common.TriStateCheckBox();
            this.panelNotification7 = new Velreto.Client.Common.PanelNotification();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtI8000A = new System.Windows.Forms.TextBox();
            this.txtI8000B = new System.Windows.Forms.TextBox();
            this.txtI8000D = new System.Windows.Forms.TextBox();
            this.txtI8000C = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtI8000H = new System.Windows.Forms.TextBox();
            this.txtI8000G = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtI8000F = new System.Windows.Forms.TextBox();
            this.txtI8000E = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtI8000J = new System.Windows.Forms.TextBox();
            this.txtI8000I = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.I8000A = new System.Windows.Forms.TextBox();
            this.I8000B = new System.Windows.Forms.TextBox();
            this.I8000D = new System.Windows.Forms.TextBox();
            this.I8000C = new System.Windows.Forms.TextBox();
            this.I8000H = new System.Windows.Forms.TextBox();
            this.I8000G = new System.Windows.Forms.TextBox();
            this.I8000F = new System.Windows.Forms.TextBox();
            this.I8000E = new System.Windows.Forms.TextBox();
            this.I8000J = new System.Windows.Forms.TextBox();
            this.I8000I = new System.Windows.Forms.TextBox();
            this.btnI8000A = new Velreto.Client.Common.VelretoButton();
            this.btnI8000B = new Velreto.Client.Common.VelretoButton();
            this.btnI8000C = new Velreto.Client.Common.VelretoButton();
            this.btnI8000D = new Velreto.Client.Common.VelretoButton();
            this.btnI8000G = new Velreto.Client.Common.VelretoButton();
            this.btnI8000F = new Velreto.Client.Common.VelretoButton();
            this.btnI8000E = new Velreto.Client.Common.VelretoButton();
            this.btnI8000J = new Velreto.Client.Common.VelretoButton();
            this.btnI8000I = new Velreto.Client.Common.VelretoButton();
            this.btnI8000H = new Velreto.Client.Common.VelretoButton();
            this.clrI8000A = new Velreto.Client.Common.VelretoButton();
            this.clrI8000B = new Velreto.Client.Common.VelretoButton();
            this.clrI8000C = new Velreto.Client.Common.VelretoButton();
            this.clrI8000D = new Velreto.Client.Common.VelretoButton();
            this.clrI8000G = new Velreto.Client.Common.VelretoButton();
            this.clrI8000F = new Velreto.Client.Common.VelretoButton();
            this.clrI8000E = new Velreto.Client.Common.VelretoButton();
            this.clrI8000J = new Velreto.Client.Common.VelretoButton();
            this.clrI8000I = new Velreto.Client.Common.VelretoButton();
            this.clrI8000H = new Velreto.Client.Common.VelretoButton();
            this.lblI6200A = new System.Windows.Forms.Label();
            this.lblI4800 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI4500 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI4400 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI4300 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI4200 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I4800 = new Velreto.Client.Common.TriStateCheckBox();
            this.I4500 = new Velreto.Client.Common.TriStateCheckBox();
            this.I4400 = new Velreto.Client.Common.TriStateCheckBox();
            this.I4300 = new Velreto.Client.Common.TriStateCheckBox();
            this.I4200 = new Velreto.Client.Common.TriStateCheckBox();
            this.panelNotification8 = new Velreto.Client.Common.PanelNotification();
            this.label21 = new System.Windows.Forms.Label();
            this.lblI4800A = new System.Windows.Forms.Label();
            this.pnlI4200 = new System.Windows.Forms.Panel();
            this.pnlI5600 = new System.Windows.Forms.Panel();
            this.pnlI5700 = new System.Windows.Forms.Panel();
            this.pnlI6200 = new System.Windows.Forms.Panel();
            this.pnlI6500 = new System.Windows.Forms.Panel();
            this.pnlI8000 = new System.Windows.Forms.Panel();
            this.pnlI7900 = new System.Windows.Forms.Panel();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.panelNotification2.SuspendLayout();
            this.panelNotification3.SuspendLayout();
            this.panelNotification4.SuspendLayout();
            this.panelNotification5.SuspendLayout();
            this.panelNotification6.SuspendLayout();
            this.panelNotification7.SuspendLayout();
            this.panelNotification8.SuspendLayout();
            this.pnlI4200.SuspendLayout();
            this.pnlI5600.SuspendLayout();
            this.pnlI5700.SuspendLayout();
            this.pnlI6200.SuspendLayout();
            this.pnlI6500.SuspendLayout();
            this.pnlI8000.SuspendLayout();
            this.pnlI7900.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThis
            // 
            this.pnlThis.Controls.Add(this.pnlI4200);
            this.pnlThis.Controls.Add(this.pnlI8000);
            this.pnlThis.Controls.Add(this.pnlI7900);
            this.pnlThis.Controls.Add(this.pnlI6500);
            this.pnlThis.Controls.Add(this.pnlI6200);
            this.pnlThis.Controls.Add(this.pnlI5700);
            this.pnlThis.Controls.Add(this.pnlI5600);
            this.pnlThis.Controls.Add(this.label2);
            this.pnlThis.Size = new System.Drawing.Size(725, 1141);
            this.pnlThis.Controls.SetChildIndex(this.pnlTitleColor, 0);
            this.pnlThis.Controls.SetChildIndex(this.label2, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlI5600, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlI5700, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlI6200, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlI6500, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlI7900, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlI8000, 0);
            this.pnlThis.Controls.SetChildIndex(this.ctlTitleLine, 0);
            this.pnlThis.Controls.SetChildIndex(this.pnlI4200, 0);
            // 
            // pnlTitleColor
            // 
            this.pnlTitleColor.Controls.Add(this.label1);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionTitle, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.lblQuestionID, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.btnClear, 0);
            this.pnlTitleColor.Controls.SetChildIndex(this.label1, 0);
            // 
            // btnClear
            // 
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 24);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label2.Size = new System.Drawing.Size(725, 21);
            this.label2.TabIndex = 8;
            this.label2.Text = "Diagnoses listed in parentheses are provided as examples and should not be consid" +
                "ered as all-inclusive lists";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(409, 23);
            this.label1.TabIndex = 7;
            this.label1.Text = "Active Diagnoses in the last 7 days - Check all that apply";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblI4900
            // 
            this.lblI4900.AccessibleName = "I4900";
            this.lblI4900.AutoSize = true;
            this.lblI4900.LineSpacing = 0F;
            this.lblI4900.Location = new System.Drawing.Point(46, 142);
            this.lblI4900.Name = "lblI4900";
            this.lblI4900.Size = new System.Drawing.Size(209, 14);
            this.lblI4900.TabIndex = 0;
            this.lblI4900.Text = "<B>I4900.  Hemiplegia or Hemiparesis</B>";
            this.lblI4900.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I4900A
            // 
            this.I4900A.AccessibleName = "I4900";
            this.I4900A.AutoSize = true;
            this.I4900A.Location = new System.Drawing.Point(25, 143);
            this.I4900A.Name = "I4900A";
            this.I4900A.Size = new System.Drawing.Size(15, 14);
            this.I4900A.TabIndex = 0;
            this.I4900A.UseVisualStyleBackColor = true;
            this.I4900A.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5000
            // 
            this.lblI5000.AccessibleName = "I5000";
            this.lblI5000.AutoSize = true;
            this.lblI5000.LineSpacing = 0F;
            this.lblI5000.Location = new System.Drawing.Point(46, 162);
            this.lblI5000.Name = "lblI5000";
            this.lblI5000.Size = new System.Drawing.Size(111, 14);
            this.lblI5000.TabIndex = 52;
            this.lblI5000.Text = "<B>I5000.  Paraplegia";
            this.lblI5000.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5000
            // 
            this.I5000.AccessibleName = "I5000";
            this.I5000.AutoSize = true;
            this.I5000.Location = new System.Drawing.Point(25, 163);
            this.I5000.Name = "I5000";
            this.I5000.Size = new System.Drawing.Size(15, 14);
            this.I5000.TabIndex = 51;
            this.I5000.UseVisualStyleBackColor = true;
            this.I5000.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5100
            // 
            this.lblI5100.AccessibleName = "I5100";
            this.lblI5100.AutoSize = true;
            this.lblI5100.LineSpacing = 0F;
            this.lblI5100.Location = new System.Drawing.Point(46, 182);
            this.lblI5100.Name = "lblI5100";
            this.lblI5100.Size = new System.Drawing.Size(121, 14);
            this.lblI5100.TabIndex = 54;
            this.lblI5100.Text = "<B>I5100.  Quadriplegia";
            this.lblI5100.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5100
            // 
            this.I5100.AccessibleName = "I5100";
            this.I5100.AutoSize = true;
            this.I5100.Location = new System.Drawing.Point(25, 183);
            this.I5100.Name = "I5100";
            this.I5100.Size = new System.Drawing.Size(15, 14);
            this.I5100.TabIndex = 53;
            this.I5100.UseVisualStyleBackColor = true;
            this.I5100.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5200
            // 
            this.lblI5200.AccessibleName = "I5200";
            this.lblI5200.AutoSize = true;
            this.lblI5200.LineSpacing = 0F;
            this.lblI5200.Location = new System.Drawing.Point(46, 202);
            this.lblI5200.Name = "lblI5200";
            this.lblI5200.Size = new System.Drawing.Size(170, 14);
            this.lblI5200.TabIndex = 56;
            this.lblI5200.Text = "<B>I5200.  Multiple Sclerosis (MS)";
            this.lblI5200.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5200
            // 
            this.I5200.AccessibleName = "I5200";
            this.I5200.AutoSize = true;
            this.I5200.Location = new System.Drawing.Point(25, 203);
            this.I5200.Name = "I5200";
            this.I5200.Size = new System.Drawing.Size(15, 14);
            this.I5200.TabIndex = 55;
            this.I5200.UseVisualStyleBackColor = true;
            this.I5200.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5250
            // 
            this.lblI5250.AccessibleName = "I5250";
            this.lblI5250.AutoSize = true;
            this.lblI5250.LineSpacing = 0F;
            this.lblI5250.Location = new System.Drawing.Point(46, 222);
            this.lblI5250.Name = "lblI5250";
            this.lblI5250.Size = new System.Drawing.Size(162, 14);
            this.lblI5250.TabIndex = 58;
            this.lblI5250.Text = "<B>I5250.  Huntington\'s Disease";
            this.lblI5250.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5250
            // 
            this.I5250.AccessibleName = "I5250";
            this.I5250.AutoSize = true;
            this.I5250.Location = new System.Drawing.Point(25, 223);
            this.I5250.Name = "I5250";
            this.I5250.Size = new System.Drawing.Size(15, 14);
            this.I5250.TabIndex = 57;
            this.I5250.UseVisualStyleBackColor = true;
            this.I5250.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5300
            // 
            this.lblI5300.AccessibleName = "I5300";
            this.lblI5300.AutoSize = true;
            this.lblI5300.LineSpacing = 0F;
            this.lblI5300.Location = new System.Drawing.Point(46, 242);
            this.lblI5300.Name = "lblI5300";
            this.lblI5300.Size = new System.Drawing.Size(158, 14);
            this.lblI5300.TabIndex = 60;
            this.lblI5300.Text = "<B>I5300.  Parkinson\'s Disease";
            this.lblI5300.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5300
            // 
            this.I5300.AccessibleName = "I5300";
            this.I5300.AutoSize = true;
            this.I5300.Location = new System.Drawing.Point(25, 243);
            this.I5300.Name = "I5300";
            this.I5300.Size = new System.Drawing.Size(15, 14);
            this.I5300.TabIndex = 59;
            this.I5300.UseVisualStyleBackColor = true;
            this.I5300.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5350
            // 
            this.lblI5350.AccessibleName = "I5350";
            this.lblI5350.AutoSize = true;
            this.lblI5350.LineSpacing = 0F;
            this.lblI5350.Location = new System.Drawing.Point(46, 262);
            this.lblI5350.Name = "lblI5350";
            this.lblI5350.Size = new System.Drawing.Size(160, 14);
            this.lblI5350.TabIndex = 62;
            this.lblI5350.Text = "<B>I5350.  Tourette\'s Syndrome";
            this.lblI5350.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5350
            // 
            this.I5350.AccessibleName = "I5350";
            this.I5350.AutoSize = true;
            this.I5350.Location = new System.Drawing.Point(25, 263);
            this.I5350.Name = "I5350";
            this.I5350.Size = new System.Drawing.Size(15, 14);
            this.I5350.TabIndex = 61;
            this.I5350.UseVisualStyleBackColor = true;
            this.I5350.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5400
            // 
            this.lblI5400.AccessibleName = "I5400";
            this.lblI5400.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblI5400.AutoSize = true;
            this.lblI5400.LineSpacing = 0F;
            this.lblI5400.Location = new System.Drawing.Point(46, 282);
            this.lblI5400.Name = "lblI5400";
            this.lblI5400.Size = new System.Drawing.Size(198, 14);
            this.lblI5400.TabIndex = 64;
            this.lblI5400.Text = "<B>I5400.  Seizure Disorder or Epilepsy";
            this.lblI5400.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5400
            // 
            this.I5400.AccessibleName = "I5400";
            this.I5400.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.I5400.AutoSize = true;
            this.I5400.Location = new System.Drawing.Point(25, 283);
            this.I5400.Name = "I5400";
            this.I5400.Size = new System.Drawing.Size(15, 14);
            this.I5400.TabIndex = 63;
            this.I5400.UseVisualStyleBackColor = true;
            this.I5400.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5500
            // 
            this.lblI5500.AccessibleName = "I5500";
            this.lblI5500.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblI5500.AutoSize = true;
            this.lblI5500.LineSpacing = 0F;
            this.lblI5500.Location = new System.Drawing.Point(46, 302);
            this.lblI5500.Name = "lblI5500";
            this.lblI5500.Size = new System.Drawing.Size(191, 14);
            this.lblI5500.TabIndex = 66;
            this.lblI5500.Text = "<B>I5500.  Traumatic Brain Injury (TBI)";
            this.lblI5500.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5500
            // 
            this.I5500.AccessibleName = "I5500";
            this.I5500.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.I5500.AutoSize = true;
            this.I5500.Location = new System.Drawing.Point(25, 303);
            this.I5500.Name = "I5500";
            this.I5500.Size = new System.Drawing.Size(15, 14);
            this.I5500.TabIndex = 65;
            this.I5500.UseVisualStyleBackColor = true;
            this.I5500.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5600
            // 
            this.lblI5600.AccessibleName = "I5600";
            this.lblI5600.AutoSize = true;
            this.lblI5600.LineSpacing = 0F;
            this.lblI5600.Location = new System.Drawing.Point(46, 27);
            this.lblI5600.Name = "lblI5600";
            this.lblI5600.Size = new System.Drawing.Size(348, 14);
            this.lblI5600.TabIndex = 68;
            this.lblI5600.Text = "<B>I5600.  Malnutrition</B> (protein or calorie) or at risk for malnutrition";
            this.lblI5600.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5600
            // 
            this.I5600.AccessibleName = "I5600";
            this.I5600.AutoSize = true;
            this.I5600.Location = new System.Drawing.Point(25, 28);
            this.I5600.Name = "I5600";
            this.I5600.Size = new System.Drawing.Size(15, 14);
            this.I5600.TabIndex = 67;
            this.I5600.UseVisualStyleBackColor = true;
            this.I5600.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // panelNotification2
            // 
            this.panelNotification2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotification2.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.panelNotification2.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification2.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification2.BorderWidth = 1;
            this.panelNotification2.Controls.Add(this.label4);
            this.panelNotification2.Location = new System.Drawing.Point(-1, 0);
            this.panelNotification2.Name = "panelNotification2";
            this.panelNotification2.Size = new System.Drawing.Size(727, 22);
            this.panelNotification2.TabIndex = 69;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(47, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 14);
            this.label4.TabIndex = 7;
            this.label4.Text = "Nutritional";
            // 
            // lblI6100
            // 
            this.lblI6100.AccessibleName = "I6100";
            this.lblI6100.AutoSize = true;
            this.lblI6100.LineSpacing = 0F;
            this.lblI6100.Location = new System.Drawing.Point(46, 127);
            this.lblI6100.Name = "lblI6100";
            this.lblI6100.Size = new System.Drawing.Size(270, 14);
            this.lblI6100.TabIndex = 82;
            this.lblI6100.Text = "<B>I6100.  Post Traumatic Stress Disorder (PTSD)</B>";
            this.lblI6100.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I6100
            // 
            this.I6100.AccessibleName = "I6100";
            this.I6100.AutoSize = true;
            this.I6100.Location = new System.Drawing.Point(25, 128);
            this.I6100.Name = "I6100";
            this.I6100.Size = new System.Drawing.Size(15, 14);
            this.I6100.TabIndex = 81;
            this.I6100.UseVisualStyleBackColor = true;
            this.I6100.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI6000
            // 
            this.lblI6000.AccessibleName = "I6000";
            this.lblI6000.AutoSize = true;
            this.lblI6000.LineSpacing = 0F;
            this.lblI6000.Location = new System.Drawing.Point(46, 107);
            this.lblI6000.Name = "lblI6000";
            this.lblI6000.Size = new System.Drawing.Size(419, 14);
            this.lblI6000.TabIndex = 80;
            this.lblI6000.Text = "<B>I6000.  Schizophrenia</B> (e.g., schizoaffective and schizophreniform disorders" +
                ")";
            this.lblI6000.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I6000
            // 
            this.I6000.AccessibleName = "I6000";
            this.I6000.AutoSize = true;
            this.I6000.Location = new System.Drawing.Point(25, 108);
            this.I6000.Name = "I6000";
            this.I6000.Size = new System.Drawing.Size(15, 14);
            this.I6000.TabIndex = 79;
            this.I6000.UseVisualStyleBackColor = true;
            this.I6000.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5950
            // 
            this.lblI5950.AccessibleName = "I5950";
            this.lblI5950.AutoSize = true;
            this.lblI5950.LineSpacing = 0F;
            this.lblI5950.Location = new System.Drawing.Point(46, 87);
            this.lblI5950.Name = "lblI5950";
            this.lblI5950.Size = new System.Drawing.Size(305, 14);
            this.lblI5950.TabIndex = 78;
            this.lblI5950.Text = "<B>I5950.  Psychotic Disorder</B> (other than schizophrenia)";
            this.lblI5950.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5950
            // 
            this.I5950.AccessibleName = "I5950";
            this.I5950.AutoSize = true;
            this.I5950.Location = new System.Drawing.Point(25, 88);
            this.I5950.Name = "I5950";
            this.I5950.Size = new System.Drawing.Size(15, 14);
            this.I5950.TabIndex = 77;
            this.I5950.UseVisualStyleBackColor = true;
            this.I5950.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5900
            // 
            this.lblI5900.AccessibleName = "I5900";
            this.lblI5900.AutoSize = true;
            this.lblI5900.LineSpacing = 0F;
            this.lblI5900.Location = new System.Drawing.Point(46, 67);
            this.lblI5900.Name = "lblI5900";
            this.lblI5900.Size = new System.Drawing.Size(253, 14);
            this.lblI5900.TabIndex = 76;
            this.lblI5900.Text = "<B>I5900.  Manic Depression</B> (bipolar disease)";
            this.lblI5900.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5900
            // 
            this.I5900.AccessibleName = "I5900";
            this.I5900.AutoSize = true;
            this.I5900.Location = new System.Drawing.Point(25, 68);
            this.I5900.Name = "I5900";
            this.I5900.Size = new System.Drawing.Size(15, 14);
            this.I5900.TabIndex = 75;
            this.I5900.UseVisualStyleBackColor = true;
            this.I5900.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5800
            // 
            this.lblI5800.AccessibleName = "I5800";
            this.lblI5800.AutoSize = true;
            this.lblI5800.LineSpacing = 0F;
            this.lblI5800.Location = new System.Drawing.Point(46, 47);
            this.lblI5800.Name = "lblI5800";
            this.lblI5800.Size = new System.Drawing.Size(233, 14);
            this.lblI5800.TabIndex = 74;
            this.lblI5800.Text = "<B>I5800.  Depression</B> (other than bipolar)";
            this.lblI5800.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5800
            // 
            this.I5800.AccessibleName = "I5800";
            this.I5800.AutoSize = true;
            this.I5800.Location = new System.Drawing.Point(25, 48);
            this.I5800.Name = "I5800";
            this.I5800.Size = new System.Drawing.Size(15, 14);
            this.I5800.TabIndex = 73;
            this.I5800.UseVisualStyleBackColor = true;
            this.I5800.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5700
            // 
            this.lblI5700.AccessibleName = "I5700";
            this.lblI5700.AutoSize = true;
            this.lblI5700.LineSpacing = 0F;
            this.lblI5700.Location = new System.Drawing.Point(46, 27);
            this.lblI5700.Name = "lblI5700";
            this.lblI5700.Size = new System.Drawing.Size(163, 14);
            this.lblI5700.TabIndex = 71;
            this.lblI5700.Text = "<B>I5700.  Anxiety Disorder</B>";
            this.lblI5700.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5700
            // 
            this.I5700.AccessibleName = "I5700";
            this.I5700.AutoSize = true;
            this.I5700.Location = new System.Drawing.Point(25, 28);
            this.I5700.Name = "I5700";
            this.I5700.Size = new System.Drawing.Size(15, 14);
            this.I5700.TabIndex = 70;
            this.I5700.UseVisualStyleBackColor = true;
            this.I5700.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // panelNotification3
            // 
            this.panelNotification3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotification3.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.panelNotification3.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification3.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification3.BorderWidth = 1;
            this.panelNotification3.Controls.Add(this.label5);
            this.panelNotification3.Location = new System.Drawing.Point(-1, 0);
            this.panelNotification3.Name = "panelNotification3";
            this.panelNotification3.Size = new System.Drawing.Size(727, 22);
            this.panelNotification3.TabIndex = 72;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(47, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(152, 14);
            this.label5.TabIndex = 7;
            this.label5.Text = "Psychiatric/Mood Disorder";
            // 
            // lblI6300
            // 
            this.lblI6300.AccessibleName = "I6300";
            this.lblI6300.AutoSize = true;
            this.lblI6300.LineSpacing = 0F;
            this.lblI6300.Location = new System.Drawing.Point(46, 59);
            this.lblI6300.Name = "lblI6300";
            this.lblI6300.Size = new System.Drawing.Size(174, 14);
            this.lblI6300.TabIndex = 87;
            this.lblI6300.Text = "<B>I6300.  Respiratory Failure</B>";
            this.lblI6300.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I6300
            // 
            this.I6300.AccessibleName = "I6300";
            this.I6300.AutoSize = true;
            this.I6300.Location = new System.Drawing.Point(25, 60);
            this.I6300.Name = "I6300";
            this.I6300.Size = new System.Drawing.Size(15, 14);
            this.I6300.TabIndex = 86;
            this.I6300.UseVisualStyleBackColor = true;
            this.I6300.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI6200
            // 
            this.lblI6200.AccessibleName = "I6200";
            this.lblI6200.LineSpacing = 0F;
            this.lblI6200.Location = new System.Drawing.Point(85, 27);
            this.lblI6200.Name = "lblI6200";
            this.lblI6200.Size = new System.Drawing.Size(636, 27);
            this.lblI6200.TabIndex = 84;
            this.lblI6200.Text = "<B>Asthma, Chronic Obstructive Pulmonary Disease (COPD), or Chronic Lung Disease<" +
                "/B> (e.g., chronic bronchitis and restrictive lung diseases such as asbestosis)";
            this.lblI6200.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I6200
            // 
            this.I6200.AccessibleName = "I6200";
            this.I6200.AutoSize = true;
            this.I6200.Location = new System.Drawing.Point(25, 28);
            this.I6200.Name = "I6200";
            this.I6200.Size = new System.Drawing.Size(15, 14);
            this.I6200.TabIndex = 83;
            this.I6200.UseVisualStyleBackColor = true;
            this.I6200.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // panelNotification4
            // 
            this.panelNotification4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotification4.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.panelNotification4.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification4.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification4.BorderWidth = 1;
            this.panelNotification4.Controls.Add(this.label6);
            this.panelNotification4.Location = new System.Drawing.Point(-1, 0);
            this.panelNotification4.Name = "panelNotification4";
            this.panelNotification4.Size = new System.Drawing.Size(727, 22);
            this.panelNotification4.TabIndex = 85;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(47, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 14);
            this.label6.TabIndex = 7;
            this.label6.Text = "Pulmonary";
            // 
            // lblI6500
            // 
            this.lblI6500.AccessibleName = "I6500";
            this.lblI6500.AutoSize = true;
            this.lblI6500.LineSpacing = 0F;
            this.lblI6500.Location = new System.Drawing.Point(46, 27);
            this.lblI6500.Name = "lblI6500";
            this.lblI6500.Size = new System.Drawing.Size(308, 14);
            this.lblI6500.TabIndex = 89;
            this.lblI6500.Text = "<B>I6500.  Cataracts, Glaucoma, or Macular Degeneration</B>";
            this.lblI6500.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I6500
            // 
            this.I6500.AccessibleName = "I6500";
            this.I6500.AutoSize = true;
            this.I6500.Location = new System.Drawing.Point(25, 28);
            this.I6500.Name = "I6500";
            this.I6500.Size = new System.Drawing.Size(15, 14);
            this.I6500.TabIndex = 88;
            this.I6500.UseVisualStyleBackColor = true;
            this.I6500.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // panelNotification5
            // 
            this.panelNotification5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotification5.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.panelNotification5.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification5.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification5.BorderWidth = 1;
            this.panelNotification5.Controls.Add(this.label7);
            this.panelNotification5.Location = new System.Drawing.Point(-1, 0);
            this.panelNotification5.Name = "panelNotification5";
            this.panelNotification5.Size = new System.Drawing.Size(727, 22);
            this.panelNotification5.TabIndex = 90;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(47, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 14);
            this.label7.TabIndex = 7;
            this.label7.Text = "Vision";
            // 
            // lblI7900
            // 
            this.lblI7900.AccessibleName = "I7900";
            this.lblI7900.AutoSize = true;
            this.lblI7900.LineSpacing = 0F;
            this.lblI7900.Location = new System.Drawing.Point(46, 27);
            this.lblI7900.Name = "lblI7900";
            this.lblI7900.Size = new System.Drawing.Size(363, 14);
            this.lblI7900.TabIndex = 92;
            this.lblI7900.Text = "<B>I7900.  None of the above active diagnoses</B> within the last 7 days";
            this.lblI7900.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I7900
            // 
            this.I7900.AccessibleName = "I7900";
            this.I7900.AutoSize = true;
            this.I7900.Location = new System.Drawing.Point(25, 28);
            this.I7900.Name = "I7900";
            this.I7900.Size = new System.Drawing.Size(15, 14);
            this.I7900.TabIndex = 91;
            this.I7900.UseVisualStyleBackColor = true;
            this.I7900.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // panelNotification6
            // 
            this.panelNotification6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotification6.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.panelNotification6.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification6.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification6.BorderWidth = 1;
            this.panelNotification6.Controls.Add(this.label8);
            this.panelNotification6.Location = new System.Drawing.Point(-1, 0);
            this.panelNotification6.Name = "panelNotification6";
            this.panelNotification6.Size = new System.Drawing.Size(727, 22);
            this.panelNotification6.TabIndex = 93;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(47, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(87, 14);
            this.label8.TabIndex = 7;
            this.label8.Text = "None of Above";
            // 
            // lblI8000
            // 
            this.lblI8000.AccessibleName = "I8000";
            this.lblI8000.AutoSize = true;
            this.lblI8000.LineSpacing = 0F;
            this.lblI8000.Location = new System.Drawing.Point(46, 27);
            this.lblI8000.Name = "lblI8000";
            this.lblI8000.Size = new System.Drawing.Size(192, 14);
            this.lblI8000.TabIndex = 95;
            this.lblI8000.Text = "<B>I8000.  Additional active diagnoses";
            // 
            // I8000
            // 
            this.I8000.AccessibleName = "I8000";
            this.I8000.AutoSize = true;
            this.I8000.Location = new System.Drawing.Point(25, 28);
            this.I8000.Name = "I8000";
            this.I8000.Size = new System.Drawing.Size(15, 14);
            this.I8000.TabIndex = 94;
            this.I8000.UseVisualStyleBackColor = true;
            // 
            // panelNotification7
            // 
            this.panelNotification7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotification7.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.panelNotification7.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification7.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification7.BorderWidth = 1;
            this.panelNotification7.Controls.Add(this.label9);
            this.panelNotification7.Location = new System.Drawing.Point(-1, 0);
            this.panelNotification7.Name = "panelNotification7";
            this.panelNotification7.Size = new System.Drawing.Size(727, 22);
            this.panelNotification7.TabIndex = 96;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.label9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(47, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(38, 14);
            this.label9.TabIndex = 7;
            this.label9.Text = "Other";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(46, 43);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(496, 14);
            this.label10.TabIndex = 97;
            this.label10.Text = "Enter diagnosis on line and ICD code in boxes. Include the decimal for the code i" +
                "n the appropriate box.";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(46, 68);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 15);
            this.label11.TabIndex = 98;
            this.label11.Text = "A.";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(46, 94);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(18, 15);
            this.label12.TabIndex = 99;
            this.label12.Text = "B.";
            // 
            // txtI8000A
            // 
            this.txtI8000A.AccessibleName = "I8000A";
            this.txtI8000A.Location = new System.Drawing.Point(69, 66);
            this.txtI8000A.Name = "txtI8000A";
            this.txtI8000A.ReadOnly = true;
            this.txtI8000A.Size = new System.Drawing.Size(431, 20);
            this.txtI8000A.TabIndex = 108;
            // 
            // txtI8000B
            // 
            this.txtI8000B.AccessibleName = "I8000B";
            this.txtI8000B.Location = new System.Drawing.Point(69, 92);
            this.txtI8000B.Name = "txtI8000B";
            this.txtI8000B.ReadOnly = true;
            this.txtI8000B.Size = new System.Drawing.Size(431, 20);
            this.txtI8000B.TabIndex = 109;
            // 
            // txtI8000D
            // 
            this.txtI8000D.AccessibleName = "I8000D";
            this.txtI8000D.Location = new System.Drawing.Point(69, 144);
            this.txtI8000D.Name = "txtI8000D";
            this.txtI8000D.ReadOnly = true;
            this.txtI8000D.Size = new System.Drawing.Size(431, 20);
            this.txtI8000D.TabIndex = 113;
            // 
            // txtI8000C
            // 
            this.txtI8000C.AccessibleName = "I8000C";
            this.txtI8000C.Location = new System.Drawing.Point(69, 118);
            this.txtI8000C.Name = "txtI8000C";
            this.txtI8000C.ReadOnly = true;
            this.txtI8000C.Size = new System.Drawing.Size(431, 20);
            this.txtI8000C.TabIndex = 112;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(46, 146);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(19, 15);
            this.label13.TabIndex = 111;
            this.label13.Text = "D.";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(46, 120);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(19, 15);
            this.label14.TabIndex = 110;
            this.label14.Text = "C.";
            // 
            // txtI8000H
            // 
            this.txtI8000H.AccessibleName = "I8000H";
            this.txtI8000H.Location = new System.Drawing.Point(69, 248);
            this.txtI8000H.Name = "txtI8000H";
            this.txtI8000H.ReadOnly = true;
            this.txtI8000H.Size = new System.Drawing.Size(431, 20);
            this.txtI8000H.TabIndex = 121;
            // 
            // txtI8000G
            // 
            this.txtI8000G.AccessibleName = "I8000G";
            this.txtI8000G.Location = new System.Drawing.Point(69, 222);
            this.txtI8000G.Name = "txtI8000G";
            this.txtI8000G.ReadOnly = true;
            this.txtI8000G.Size = new System.Drawing.Size(431, 20);
            this.txtI8000G.TabIndex = 120;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(46, 250);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(19, 15);
            this.label15.TabIndex = 119;
            this.label15.Text = "H.";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(46, 224);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(19, 15);
            this.label16.TabIndex = 118;
            this.label16.Text = "G.";
            // 
            // txtI8000F
            // 
            this.txtI8000F.AccessibleName = "I8000F";
            this.txtI8000F.Location = new System.Drawing.Point(69, 196);
            this.txtI8000F.Name = "txtI8000F";
            this.txtI8000F.ReadOnly = true;
            this.txtI8000F.Size = new System.Drawing.Size(431, 20);
            this.txtI8000F.TabIndex = 117;
            // 
            // txtI8000E
            // 
            this.txtI8000E.AccessibleName = "I8000E";
            this.txtI8000E.Location = new System.Drawing.Point(69, 170);
            this.txtI8000E.Name = "txtI8000E";
            this.txtI8000E.ReadOnly = true;
            this.txtI8000E.Size = new System.Drawing.Size(431, 20);
            this.txtI8000E.TabIndex = 116;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(46, 198);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(16, 15);
            this.label17.TabIndex = 115;
            this.label17.Text = "F.";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(46, 172);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(18, 15);
            this.label18.TabIndex = 114;
            this.label18.Text = "E.";
            // 
            // txtI8000J
            // 
            this.txtI8000J.AccessibleName = "I8000J";
            this.txtI8000J.Location = new System.Drawing.Point(69, 300);
            this.txtI8000J.Name = "txtI8000J";
            this.txtI8000J.ReadOnly = true;
            this.txtI8000J.Size = new System.Drawing.Size(431, 20);
            this.txtI8000J.TabIndex = 125;
            // 
            // txtI8000I
            // 
            this.txtI8000I.AccessibleName = "I8000I";
            this.txtI8000I.Location = new System.Drawing.Point(69, 274);
            this.txtI8000I.Name = "txtI8000I";
            this.txtI8000I.ReadOnly = true;
            this.txtI8000I.Size = new System.Drawing.Size(431, 20);
            this.txtI8000I.TabIndex = 124;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(46, 302);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(16, 15);
            this.label19.TabIndex = 123;
            this.label19.Text = "J.";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(46, 276);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(13, 15);
            this.label20.TabIndex = 122;
            this.label20.Text = "I.";
            // 
            // I8000A
            // 
            this.I8000A.AccessibleName = "I8000A";
            this.I8000A.Location = new System.Drawing.Point(518, 66);
            this.I8000A.Name = "I8000A";
            this.I8000A.ReadOnly = true;
            this.I8000A.Size = new System.Drawing.Size(93, 20);
            this.I8000A.TabIndex = 126;
            this.I8000A.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I8000B
            // 
            this.I8000B.AccessibleName = "I8000B";
            this.I8000B.Location = new System.Drawing.Point(518, 92);
            this.I8000B.Name = "I8000B";
            this.I8000B.ReadOnly = true;
            this.I8000B.Size = new System.Drawing.Size(93, 20);
            this.I8000B.TabIndex = 127;
            this.I8000B.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I8000D
            // 
            this.I8000D.AccessibleName = "I8000D";
            this.I8000D.Location = new System.Drawing.Point(518, 144);
            this.I8000D.Name = "I8000D";
            this.I8000D.ReadOnly = true;
            this.I8000D.Size = new System.Drawing.Size(93, 20);
            this.I8000D.TabIndex = 129;
            this.I8000D.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I8000C
            // 
            this.I8000C.AccessibleName = "I8000C";
            this.I8000C.Location = new System.Drawing.Point(518, 118);
            this.I8000C.Name = "I8000C";
            this.I8000C.ReadOnly = true;
            this.I8000C.Size = new System.Drawing.Size(93, 20);
            this.I8000C.TabIndex = 128;
            this.I8000C.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I8000H
            // 
            this.I8000H.AccessibleName = "I8000H";
            this.I8000H.Location = new System.Drawing.Point(518, 248);
            this.I8000H.Name = "I8000H";
            this.I8000H.ReadOnly = true;
            this.I8000H.Size = new System.Drawing.Size(93, 20);
            this.I8000H.TabIndex = 133;
            this.I8000H.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I8000G
            // 
            this.I8000G.AccessibleName = "I8000G";
            this.I8000G.Location = new System.Drawing.Point(518, 222);
            this.I8000G.Name = "I8000G";
            this.I8000G.ReadOnly = true;
            this.I8000G.Size = new System.Drawing.Size(93, 20);
            this.I8000G.TabIndex = 132;
            this.I8000G.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I8000F
            // 
            this.I8000F.AccessibleName = "I8000F";
            this.I8000F.Location = new System.Drawing.Point(518, 196);
            this.I8000F.Name = "I8000F";
            this.I8000F.ReadOnly = true;
            this.I8000F.Size = new System.Drawing.Size(93, 20);
            this.I8000F.TabIndex = 131;
            this.I8000F.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I8000E
            // 
            this.I8000E.AccessibleName = "I8000E";
            this.I8000E.Location = new System.Drawing.Point(518, 170);
            this.I8000E.Name = "I8000E";
            this.I8000E.ReadOnly = true;
            this.I8000E.Size = new System.Drawing.Size(93, 20);
            this.I8000E.TabIndex = 130;
            this.I8000E.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I8000J
            // 
            this.I8000J.AccessibleName = "I8000J";
            this.I8000J.Location = new System.Drawing.Point(518, 300);
            this.I8000J.Name = "I8000J";
            this.I8000J.ReadOnly = true;
            this.I8000J.Size = new System.Drawing.Size(93, 20);
            this.I8000J.TabIndex = 135;
            this.I8000J.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I8000I
            // 
            this.I8000I.AccessibleName = "I8000I";
            this.I8000I.Location = new System.Drawing.Point(518, 274);
            this.I8000I.Name = "I8000I";
            this.I8000I.ReadOnly = true;
            this.I8000I.Size = new System.Drawing.Size(93, 20);
            this.I8000I.TabIndex = 134;
            this.I8000I.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // btnI8000A
            // 
            this.btnI8000A.AccessibleName = "I8000A";
            this.btnI8000A.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnI8000A.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnI8000A.Icon = "";
            this.btnI8000A.Location = new System.Drawing.Point(617, 64);
            this.btnI8000A.Name = "btnI8000A";
            this.btnI8000A.Size = new System.Drawing.Size(75, 23);
            this.btnI8000A.TabIndex = 136;
            this.btnI8000A.Text = "Select...";
            this.btnI8000A.UseVisualStyleBackColor = false;
            this.btnI8000A.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnI8000B
            // 
            this.btnI8000B.AccessibleName = "I8000B";
            this.btnI8000B.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnI8000B.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnI8000B.Icon = "";
            this.btnI8000B.Location = new System.Drawing.Point(617, 90);
            this.btnI8000B.Name = "btnI8000B";
            this.btnI8000B.Size = new System.Drawing.Size(75, 23);
            this.btnI8000B.TabIndex = 137;
            this.btnI8000B.Text = "Select...";
            this.btnI8000B.UseVisualStyleBackColor = false;
            this.btnI8000B.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnI8000C
            // 
            this.btnI8000C.AccessibleName = "I8000C";
            this.btnI8000C.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnI8000C.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnI8000C.Icon = "";
            this.btnI8000C.Location = new System.Drawing.Point(617, 116);
            this.btnI8000C.Name = "btnI8000C";
            this.btnI8000C.Size = new System.Drawing.Size(75, 23);
            this.btnI8000C.TabIndex = 138;
            this.btnI8000C.Text = "Select...";
            this.btnI8000C.UseVisualStyleBackColor = false;
            this.btnI8000C.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnI8000D
            // 
            this.btnI8000D.AccessibleName = "I8000D";
            this.btnI8000D.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnI8000D.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnI8000D.Icon = "";
            this.btnI8000D.Location = new System.Drawing.Point(617, 142);
            this.btnI8000D.Name = "btnI8000D";
            this.btnI8000D.Size = new System.Drawing.Size(75, 23);
            this.btnI8000D.TabIndex = 139;
            this.btnI8000D.Text = "Select...";
            this.btnI8000D.UseVisualStyleBackColor = false;
            this.btnI8000D.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnI8000G
            // 
            this.btnI8000G.AccessibleName = "I8000G";
            this.btnI8000G.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnI8000G.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnI8000G.Icon = "";
            this.btnI8000G.Location = new System.Drawing.Point(617, 220);
            this.btnI8000G.Name = "btnI8000G";
            this.btnI8000G.Size = new System.Drawing.Size(75, 23);
            this.btnI8000G.TabIndex = 142;
            this.btnI8000G.Text = "Select...";
            this.btnI8000G.UseVisualStyleBackColor = false;
            this.btnI8000G.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnI8000F
            // 
            this.btnI8000F.AccessibleName = "I8000F";
            this.btnI8000F.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnI8000F.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnI8000F.Icon = "";
            this.btnI8000F.Location = new System.Drawing.Point(617, 194);
            this.btnI8000F.Name = "btnI8000F";
            this.btnI8000F.Size = new System.Drawing.Size(75, 23);
            this.btnI8000F.TabIndex = 141;
            this.btnI8000F.Text = "Select...";
            this.btnI8000F.UseVisualStyleBackColor = false;
            this.btnI8000F.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnI8000E
            // 
            this.btnI8000E.AccessibleName = "I8000E";
            this.btnI8000E.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnI8000E.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnI8000E.Icon = "";
            this.btnI8000E.Location = new System.Drawing.Point(617, 168);
            this.btnI8000E.Name = "btnI8000E";
            this.btnI8000E.Size = new System.Drawing.Size(75, 23);
            this.btnI8000E.TabIndex = 140;
            this.btnI8000E.Text = "Select...";
            this.btnI8000E.UseVisualStyleBackColor = false;
            this.btnI8000E.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnI8000J
            // 
            this.btnI8000J.AccessibleName = "I8000J";
            this.btnI8000J.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnI8000J.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnI8000J.Icon = "";
            this.btnI8000J.Location = new System.Drawing.Point(617, 298);
            this.btnI8000J.Name = "btnI8000J";
            this.btnI8000J.Size = new System.Drawing.Size(75, 23);
            this.btnI8000J.TabIndex = 145;
            this.btnI8000J.Text = "Select...";
            this.btnI8000J.UseVisualStyleBackColor = false;
            this.btnI8000J.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnI8000I
            // 
            this.btnI8000I.AccessibleName = "I8000I";
            this.btnI8000I.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnI8000I.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnI8000I.Icon = "";
            this.btnI8000I.Location = new System.Drawing.Point(617, 272);
            this.btnI8000I.Name = "btnI8000I";
            this.btnI8000I.Size = new System.Drawing.Size(75, 23);
            this.btnI8000I.TabIndex = 144;
            this.btnI8000I.Text = "Select...";
            this.btnI8000I.UseVisualStyleBackColor = false;
            this.btnI8000I.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnI8000H
            // 
            this.btnI8000H.AccessibleName = "I8000H";
            this.btnI8000H.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnI8000H.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnI8000H.Icon = "";
            this.btnI8000H.Location = new System.Drawing.Point(617, 246);
            this.btnI8000H.Name = "btnI8000H";
            this.btnI8000H.Size = new System.Drawing.Size(75, 23);
            this.btnI8000H.TabIndex = 143;
            this.btnI8000H.Text = "Select...";
            this.btnI8000H.UseVisualStyleBackColor = false;
            this.btnI8000H.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // clrI8000A
            // 
            this.clrI8000A.AccessibleName = "I8000A";
            this.clrI8000A.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.clrI8000A.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clrI8000A.Icon = "del_16";
            this.clrI8000A.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.clrI8000A.Location = new System.Drawing.Point(695, 64);
            this.clrI8000A.Name = "clrI8000A";
            this.clrI8000A.Padding = new System.Windows.Forms.Padding(0, 0, 45, 0);
            this.clrI8000A.Size = new System.Drawing.Size(26, 23);
            this.clrI8000A.TabIndex = 146;
            this.clrI8000A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.clrI8000A.UseVisualStyleBackColor = false;
            this.clrI8000A.Click += new System.EventHandler(this.btnClearDiagnosis_Click);
            // 
            // clrI8000B
            // 
            this.clrI8000B.AccessibleName = "I8000B";
            this.clrI8000B.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.clrI8000B.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clrI8000B.Icon = "del_16";
            this.clrI8000B.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.clrI8000B.Location = new System.Drawing.Point(695, 90);
            this.clrI8000B.Name = "clrI8000B";
            this.clrI8000B.Padding = new System.Windows.Forms.Padding(0, 0, 45, 0);
            this.clrI8000B.Size = new System.Drawing.Size(26, 23);
            this.clrI8000B.TabIndex = 147;
            this.clrI8000B.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.clrI8000B.UseVisualStyleBackColor = false;
            this.clrI8000B.Click += new System.EventHandler(this.btnClearDiagnosis_Click);
            // 
            // clrI8000C
            // 
            this.clrI8000C.AccessibleName = "I8000C";
            this.clrI8000C.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.clrI8000C.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clrI8000C.Icon = "del_16";
            this.clrI8000C.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.clrI8000C.Location = new System.Drawing.Point(695, 116);
            this.clrI8000C.Name = "clrI8000C";
            this.clrI8000C.Padding = new System.Windows.Forms.Padding(0, 0, 45, 0);
            this.clrI8000C.Size = new System.Drawing.Size(26, 23);
            this.clrI8000C.TabIndex = 148;
            this.clrI8000C.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.clrI8000C.UseVisualStyleBackColor = false;
            this.clrI8000C.Click += new System.EventHandler(this.btnClearDiagnosis_Click);
            // 
            // clrI8000D
            // 
            this.clrI8000D.AccessibleName = "I8000D";
            this.clrI8000D.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.clrI8000D.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clrI8000D.Icon = "del_16";
            this.clrI8000D.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.clrI8000D.Location = new System.Drawing.Point(695, 142);
            this.clrI8000D.Name = "clrI8000D";
            this.clrI8000D.Padding = new System.Windows.Forms.Padding(0, 0, 45, 0);
            this.clrI8000D.Size = new System.Drawing.Size(26, 23);
            this.clrI8000D.TabIndex = 149;
            this.clrI8000D.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.clrI8000D.UseVisualStyleBackColor = false;
            this.clrI8000D.Click += new System.EventHandler(this.btnClearDiagnosis_Click);
            // 
            // clrI8000G
            // 
            this.clrI8000G.AccessibleName = "I8000G";
            this.clrI8000G.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.clrI8000G.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clrI8000G.Icon = "del_16";
            this.clrI8000G.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.clrI8000G.Location = new System.Drawing.Point(695, 220);
            this.clrI8000G.Name = "clrI8000G";
            this.clrI8000G.Padding = new System.Windows.Forms.Padding(0, 0, 45, 0);
            this.clrI8000G.Size = new System.Drawing.Size(26, 23);
            this.clrI8000G.TabIndex = 152;
            this.clrI8000G.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.clrI8000G.UseVisualStyleBackColor = false;
            this.clrI8000G.Click += new System.EventHandler(this.btnClearDiagnosis_Click);
            // 
            // clrI8000F
            // 
            this.clrI8000F.AccessibleName = "I8000F";
            this.clrI8000F.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.clrI8000F.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clrI8000F.Icon = "del_16";
            this.clrI8000F.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.clrI8000F.Location = new System.Drawing.Point(695, 194);
            this.clrI8000F.Name = "clrI8000F";
            this.clrI8000F.Padding = new System.Windows.Forms.Padding(0, 0, 45, 0);
            this.clrI8000F.Size = new System.Drawing.Size(26, 23);
            this.clrI8000F.TabIndex = 151;
            this.clrI8000F.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.clrI8000F.UseVisualStyleBackColor = false;
            this.clrI8000F.Click += new System.EventHandler(this.btnClearDiagnosis_Click);
            // 
            // clrI8000E
            // 
            this.clrI8000E.AccessibleName = "I8000E";
            this.clrI8000E.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.clrI8000E.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clrI8000E.Icon = "del_16";
            this.clrI8000E.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.clrI8000E.Location = new System.Drawing.Point(695, 168);
            this.clrI8000E.Name = "clrI8000E";
            this.clrI8000E.Padding = new System.Windows.Forms.Padding(0, 0, 45, 0);
            this.clrI8000E.Size = new System.Drawing.Size(26, 23);
            this.clrI8000E.TabIndex = 150;
            this.clrI8000E.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.clrI8000E.UseVisualStyleBackColor = false;
            this.clrI8000E.Click += new System.EventHandler(this.btnClearDiagnosis_Click);
            // 
            // clrI8000J
            // 
            this.clrI8000J.AccessibleName = "I8000J";
            this.clrI8000J.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.clrI8000J.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clrI8000J.Icon = "del_16";
            this.clrI8000J.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.clrI8000J.Location = new System.Drawing.Point(695, 298);
            this.clrI8000J.Name = "clrI8000J";
            this.clrI8000J.Padding = new System.Windows.Forms.Padding(0, 0, 45, 0);
            this.clrI8000J.Size = new System.Drawing.Size(26, 23);
            this.clrI8000J.TabIndex = 155;
            this.clrI8000J.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.clrI8000J.UseVisualStyleBackColor = false;
            this.clrI8000J.Click += new System.EventHandler(this.btnClearDiagnosis_Click);
            // 
            // clrI8000I
            // 
            this.clrI8000I.AccessibleName = "I8000I";
            this.clrI8000I.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.clrI8000I.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clrI8000I.Icon = "del_16";
            this.clrI8000I.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.clrI8000I.Location = new System.Drawing.Point(695, 272);
            this.clrI8000I.Name = "clrI8000I";
            this.clrI8000I.Padding = new System.Windows.Forms.Padding(0, 0, 45, 0);
            this.clrI8000I.Size = new System.Drawing.Size(26, 23);
            this.clrI8000I.TabIndex = 154;
            this.clrI8000I.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.clrI8000I.UseVisualStyleBackColor = false;
            this.clrI8000I.Click += new System.EventHandler(this.btnClearDiagnosis_Click);
            // 
            // clrI8000H
            // 
            this.clrI8000H.AccessibleName = "I8000H";
            this.clrI8000H.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.clrI8000H.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clrI8000H.Icon = "del_16";
            this.clrI8000H.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.clrI8000H.Location = new System.Drawing.Point(695, 246);
            this.clrI8000H.Name = "clrI8000H";
            this.clrI8000H.Padding = new System.Windows.Forms.Padding(0, 0, 45, 0);
            this.clrI8000H.Size = new System.Drawing.Size(26, 23);
            this.clrI8000H.TabIndex = 153;
            this.clrI8000H.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.clrI8000H.UseVisualStyleBackColor = false;
            this.clrI8000H.Click += new System.EventHandler(this.btnClearDiagnosis_Click);
            // 
            // lblI6200A
            // 
            this.lblI6200A.AccessibleName = "I6200";
            this.lblI6200A.AutoSize = true;
            this.lblI6200A.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblI6200A.Location = new System.Drawing.Point(46, 27);
            this.lblI6200A.Name = "lblI6200A";
            this.lblI6200A.Size = new System.Drawing.Size(37, 14);
            this.lblI6200A.TabIndex = 156;
            this.lblI6200A.Text = "I6200.";
            this.lblI6200A.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI4800
            // 
            this.lblI4800.AccessibleName = "I4800";
            this.lblI4800.LineSpacing = 0F;
            this.lblI4800.Location = new System.Drawing.Point(84, 108);
            this.lblI4800.Name = "lblI4800";
            this.lblI4800.Size = new System.Drawing.Size(626, 29);
            this.lblI4800.TabIndex = 167;
            this.lblI4800.Text = resources.GetString("lblI4800.Text");
            this.lblI4800.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI4500
            // 
            this.lblI4500.AccessibleName = "I4500";
            this.lblI4500.AutoSize = true;
            this.lblI4500.LineSpacing = 0F;
            this.lblI4500.Location = new System.Drawing.Point(46, 88);
            this.lblI4500.Name = "lblI4500";
            this.lblI4500.Size = new System.Drawing.Size(448, 14);
            this.lblI4500.TabIndex = 166;
            this.lblI4500.Text = "<B>I4500.  Cerebrovascular Accident (CVA), Transient Ischemic Attack (TIA), or St" +
                "roke</B>";
            this.lblI4500.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI4400
            // 
            this.lblI4400.AccessibleName = "I4400";
            this.lblI4400.AutoSize = true;
            this.lblI4400.LineSpacing = 0F;
            this.lblI4400.Location = new System.Drawing.Point(46, 68);
            this.lblI4400.Name = "lblI4400";
            this.lblI4400.Size = new System.Drawing.Size(153, 14);
            this.lblI4400.TabIndex = 165;
            this.lblI4400.Text = "<B>I4400.  Cerebral Palsy</B>";
            this.lblI4400.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI4300
            // 
            this.lblI4300.AccessibleName = "I4300";
            this.lblI4300.AutoSize = true;
            this.lblI4300.LineSpacing = 0F;
            this.lblI4300.Location = new System.Drawing.Point(46, 48);
            this.lblI4300.Name = "lblI4300";
            this.lblI4300.Size = new System.Drawing.Size(122, 14);
            this.lblI4300.TabIndex = 164;
            this.lblI4300.Text = "<B>I4300.  Aphasia</B>";
            this.lblI4300.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI4200
            // 
            this.lblI4200.AccessibleName = "I4200";
            this.lblI4200.AutoSize = true;
            this.lblI4200.LineSpacing = 0F;
            this.lblI4200.Location = new System.Drawing.Point(46, 28);
            this.lblI4200.Name = "lblI4200";
            this.lblI4200.Size = new System.Drawing.Size(180, 14);
            this.lblI4200.TabIndex = 163;
            this.lblI4200.Text = "<B>I4200.  Alzheimer\'s Disease</B>";
            this.lblI4200.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I4800
            // 
            this.I4800.AccessibleName = "I4800";
            this.I4800.AutoSize = true;
            this.I4800.Location = new System.Drawing.Point(25, 109);
            this.I4800.Name = "I4800";
            this.I4800.Size = new System.Drawing.Size(15, 14);
            this.I4800.TabIndex = 162;
            this.I4800.UseVisualStyleBackColor = true;
            this.I4800.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I4500
            // 
            this.I4500.AccessibleName = "I4500";
            this.I4500.AutoSize = true;
            this.I4500.Location = new System.Drawing.Point(25, 89);
            this.I4500.Name = "I4500";
            this.I4500.Size = new System.Drawing.Size(15, 14);
            this.I4500.TabIndex = 161;
            this.I4500.UseVisualStyleBackColor = true;
            this.I4500.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I4400
            // 
            this.I4400.AccessibleName = "I4400";
            this.I4400.AutoSize = true;
            this.I4400.Location = new System.Drawing.Point(25, 69);
            this.I4400.Name = "I4400";
            this.I4400.Size = new System.Drawing.Size(15, 14);
            this.I4400.TabIndex = 160;
            this.I4400.UseVisualStyleBackColor = true;
            this.I4400.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I4300
            // 
            this.I4300.AccessibleName = "I4300";
            this.I4300.AutoSize = true;
            this.I4300.Location = new System.Drawing.Point(25, 49);
            this.I4300.Name = "I4300";
            this.I4300.Size = new System.Drawing.Size(15, 14);
            this.I4300.TabIndex = 159;
            this.I4300.UseVisualStyleBackColor = true;
            this.I4300.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I4200
            // 
            this.I4200.AccessibleName = "I4200";
            this.I4200.AutoSize = true;
            this.I4200.Location = new System.Drawing.Point(25, 29);
            this.I4200.Name = "I4200";
            this.I4200.Size = new System.Drawing.Size(15, 14);
            this.I4200.TabIndex = 158;
            this.I4200.UseVisualStyleBackColor = true;
            this.I4200.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // panelNotification8
            // 
            this.panelNotification8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotification8.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.panelNotification8.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification8.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification8.BorderWidth = 1;
            this.panelNotification8.Controls.Add(this.label21);
            this.panelNotification8.Location = new System.Drawing.Point(-1, 1);
            this.panelNotification8.Name = "panelNotification8";
            this.panelNotification8.Size = new System.Drawing.Size(727, 22);
            this.panelNotification8.TabIndex = 157;
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.label21.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(47, 4);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(75, 14);
            this.label21.TabIndex = 7;
            this.label21.Text = "Neurological";
            // 
            // lblI4800A
            // 
            this.lblI4800A.AccessibleName = "I4800";
            this.lblI4800A.AutoSize = true;
            this.lblI4800A.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblI4800A.Location = new System.Drawing.Point(47, 108);
            this.lblI4800A.Name = "lblI4800A";
            this.lblI4800A.Size = new System.Drawing.Size(37, 14);
            this.lblI4800A.TabIndex = 168;
            this.lblI4800A.Text = "I4800.";
            this.lblI4800A.Click += new System.EventHandler(this.lblText_Click);
            // 
            // pnlI4200
            // 
            this.pnlI4200.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlI4200.Controls.Add(this.lblI4800);
            this.pnlI4200.Controls.Add(this.panelNotification8);
            this.pnlI4200.Controls.Add(this.I4900A);
            this.pnlI4200.Controls.Add(this.lblI4900);
            this.pnlI4200.Controls.Add(this.lblI4500);
            this.pnlI4200.Controls.Add(this.I5000);
            this.pnlI4200.Controls.Add(this.lblI5000);
            this.pnlI4200.Controls.Add(this.lblI4400);
            this.pnlI4200.Controls.Add(this.I5100);
            this.pnlI4200.Controls.Add(this.lblI4300);
            this.pnlI4200.Controls.Add(this.lblI5100);
            this.pnlI4200.Controls.Add(this.lblI4200);
            this.pnlI4200.Controls.Add(this.I5200);
            this.pnlI4200.Controls.Add(this.I4800);
            this.pnlI4200.Controls.Add(this.lblI5200);
            this.pnlI4200.Controls.Add(this.I4500);
            this.pnlI4200.Controls.Add(this.I5250);
            this.pnlI4200.Controls.Add(this.I4400);
            this.pnlI4200.Controls.Add(this.lblI5250);
            this.pnlI4200.Controls.Add(this.I4300);
            this.pnlI4200.Controls.Add(this.I5300);
            this.pnlI4200.Controls.Add(this.I4200);
            this.pnlI4200.Controls.Add(this.lblI5300);
            this.pnlI4200.Controls.Add(this.I5350);
            this.pnlI4200.Controls.Add(this.lblI4800A);
            this.pnlI4200.Controls.Add(this.lblI5350);
            this.pnlI4200.Controls.Add(this.lblI5500);
            this.pnlI4200.Controls.Add(this.I5400);
            this.pnlI4200.Controls.Add(this.I5500);
            this.pnlI4200.Controls.Add(this.lblI5400);
            this.pnlI4200.Location = new System.Drawing.Point(0, 44);
            this.pnlI4200.Name = "pnlI4200";
            this.pnlI4200.Size = new System.Drawing.Size(725, 323);
            this.pnlI4200.TabIndex = 169;
            // 
            // pnlI5600
            // 
            this.pnlI5600.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlI5600.Controls.Add(this.panelNotification2);
            this.pnlI5600.Controls.Add(this.I5600);
            this.pnlI5600.Controls.Add(this.lblI5600);
            this.pnlI5600.Location = new System.Drawing.Point(0, 366);
            this.pnlI5600.Name = "pnlI5600";
            this.pnlI5600.Size = new System.Drawing.Size(725, 48);
            this.pnlI5600.TabIndex = 170;
            // 
            // pnlI5700
            // 
            this.pnlI5700.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlI5700.Controls.Add(this.panelNotification3);
            this.pnlI5700.Controls.Add(this.I5700);
            this.pnlI5700.Controls.Add(this.lblI5700);
            this.pnlI5700.Controls.Add(this.I5800);
            this.pnlI5700.Controls.Add(this.lblI5800);
            this.pnlI5700.Controls.Add(this.I5900);
            this.pnlI5700.Controls.Add(this.lblI5900);
            this.pnlI5700.Controls.Add(this.I5950);
            this.pnlI5700.Controls.Add(this.lblI5950);
            this.pnlI5700.Controls.Add(this.I6000);
            this.pnlI5700.Controls.Add(this.lblI6000);
            this.pnlI5700.Controls.Add(this.I6100);
            this.pnlI5700.Controls.Add(this.lblI6100);
            this.pnlI5700.Location = new System.Drawing.Point(0, 413);
            this.pnlI5700.Name = "pnlI5700";
            this.pnlI5700.Size = new System.Drawing.Size(725, 148);
            this.pnlI5700.TabIndex = 171;
            // 
            // pnlI6200
            // 
            this.pnlI6200.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlI6200.Controls.Add(this.panelNotification4);
            this.pnlI6200.Controls.Add(this.I6200);
            this.pnlI6200.Controls.Add(this.lblI6200);
            this.pnlI6200.Controls.Add(this.I6300);
            this.pnlI6200.Controls.Add(this.lblI6300);
            this.pnlI6200.Controls.Add(this.lblI6200A);
            this.pnlI6200.Location = new System.Drawing.Point(0, 560);
            this.pnlI6200.Name = "pnlI6200";
            this.pnlI6200.Size = new System.Drawing.Size(725, 80);
            this.pnlI6200.TabIndex = 172;
            // 
            // pnlI6500
            // 
            this.pnlI6500.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlI6500.Controls.Add(this.panelNotification5);
            this.pnlI6500.Controls.Add(this.I6500);
            this.pnlI6500.Controls.Add(this.lblI6500);
            this.pnlI6500.Location = new System.Drawing.Point(0, 639);
            this.pnlI6500.Name = "pnlI6500";
            this.pnlI6500.Size = new System.Drawing.Size(725, 47);
            this.pnlI6500.TabIndex = 173;
            // 
            // pnlI8000
            // 
            this.pnlI8000.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlI8000.Controls.Add(this.panelNotification7);
            this.pnlI8000.Controls.Add(this.I8000D);
            this.pnlI8000.Controls.Add(this.I8000C);
            this.pnlI8000.Controls.Add(this.I8000E);
            this.pnlI8000.Controls.Add(this.I8000B);
            this.pnlI8000.Controls.Add(this.I8000F);
            this.pnlI8000.Controls.Add(this.I8000A);
            this.pnlI8000.Controls.Add(this.clrI8000J);
            this.pnlI8000.Controls.Add(this.I8000G);
            this.pnlI8000.Controls.Add(this.I8000);
            this.pnlI8000.Controls.Add(this.txtI8000J);
            this.pnlI8000.Controls.Add(this.clrI8000I);
            this.pnlI8000.Controls.Add(this.I8000H);
            this.pnlI8000.Controls.Add(this.lblI8000);
            this.pnlI8000.Controls.Add(this.txtI8000I);
            this.pnlI8000.Controls.Add(this.clrI8000H);
            this.pnlI8000.Controls.Add(this.I8000I);
            this.pnlI8000.Controls.Add(this.label10);
            this.pnlI8000.Controls.Add(this.label19);
            this.pnlI8000.Controls.Add(this.clrI8000G);
            this.pnlI8000.Controls.Add(this.I8000J);
            this.pnlI8000.Controls.Add(this.label11);
            this.pnlI8000.Controls.Add(this.label20);
            this.pnlI8000.Controls.Add(this.clrI8000F);
            this.pnlI8000.Controls.Add(this.btnI8000A);
            this.pnlI8000.Controls.Add(this.label12);
            this.pnlI8000.Controls.Add(this.txtI8000H);
            this.pnlI8000.Controls.Add(this.clrI8000E);
            this.pnlI8000.Controls.Add(this.btnI8000B);
            this.pnlI8000.Controls.Add(this.txtI8000A);
            this.pnlI8000.Controls.Add(this.txtI8000G);
            this.pnlI8000.Controls.Add(this.clrI8000D);
            this.pnlI8000.Controls.Add(this.btnI8000C);
            this.pnlI8000.Controls.Add(this.txtI8000B);
            this.pnlI8000.Controls.Add(this.label15);
            this.pnlI8000.Controls.Add(this.clrI8000C);
            this.pnlI8000.Controls.Add(this.btnI8000D);
            this.pnlI8000.Controls.Add(this.label14);
            this.pnlI8000.Controls.Add(this.label16);
            this.pnlI8000.Controls.Add(this.clrI8000B);
            this.pnlI8000.Controls.Add(this.btnI8000E);
            this.pnlI8000.Controls.Add(this.label13);
            this.pnlI8000.Controls.Add(this.txtI8000F);
            this.pnlI8000.Controls.Add(this.clrI8000A);
            this.pnlI8000.Controls.Add(this.btnI8000F);
            this.pnlI8000.Controls.Add(this.txtI8000C);
            this.pnlI8000.Controls.Add(this.txtI8000E);
            this.pnlI8000.Controls.Add(this.btnI8000J);
            this.pnlI8000.Controls.Add(this.btnI8000G);
            this.pnlI8000.Controls.Add(this.txtI8000D);
            this.pnlI8000.Controls.Add(this.label17);
            this.pnlI8000.Controls.Add(this.btnI8000I);
            this.pnlI8000.Controls.Add(this.btnI8000H);
            this.pnlI8000.Controls.Add(this.label18);
            this.pnlI8000.Location = new System.Drawing.Point(0, 732);
            this.pnlI8000.Name = "pnlI8000";
            this.pnlI8000.Size = new System.Drawing.Size(725, 330);
            this.pnlI8000.TabIndex = 174;
            // 
            // pnlI7900
            // 
            this.pnlI7900.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlI7900.Controls.Add(this.panelNotification6);
            this.pnlI7900.Controls.Add(this.lblI7900);
            this.pnlI7900.Controls.Add(this.I7900);
            this.pnlI7900.Location = new System.Drawing.Point(0, 685);
            this.pnlI7900.Name = "pnlI7900";
            this.pnlI7900.Size = new System.Drawing.Size(725, 48);
            this.pnlI7900.TabIndex = 175;
            // 
            // I4900
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "I4900";
            this.Size = new System.Drawing.Size(725, 1141);
            this.pnlThis.ResumeLayout(false);
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.panelNotification2.ResumeLayout(false);
            this.panelNotification2.PerformLayout();
            this.panelNotification3.ResumeLayout(false);
            this.panelNotification3.PerformLayout();
            this.panelNotification4.ResumeLayout(false);
            this.panelNotification4.PerformLayout();
            this.panelNotification5.ResumeLayout(false);
            this.panelNotification5.PerformLayout();
            this.panelNotification6.ResumeLayout(false);
            this.panelNotification6.PerformLayout();
            this.panelNotification7.ResumeLayout(false);
            this.panelNotification7.PerformLayout();
            this.panelNotification8.ResumeLayout(false);
            this.panelNotification8.PerformLayout();
            this.pnlI4200.ResumeLayout(false);
            this.pnlI4200.PerformLayout();
            this.pnlI5600.ResumeLayout(false);
            this.pnlI5600.PerformLayout();
            this.pnlI5700.ResumeLayout(false);
            this.pnlI5700.PerformLayout();
            this.pnlI6200.ResumeLayout(false);
            this.pnlI6200.PerformLayout();
            this.pnlI6500.ResumeLayout(false);
            this.pnlI6500.PerformLayout();
            this.pnlI8000.ResumeLayout(false);
            this.pnlI8000.PerformLayout();
            this.pnlI7900.ResumeLayout(false);
            this.pnlI7900.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
	}
}
