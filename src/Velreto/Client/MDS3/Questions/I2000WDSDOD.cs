/*
 * A WinForms question control where the user ticks active diagnoses and picks up to ten extra
 * diagnosis codes, with the layout, the question objects and a summary checkbox kept in agreement.
 * The constructor aliases the base class's controls, builds the designer layout and fixes the
 * order of the group panels inside the main panel. Initialize checks the map for each item and
 * either makes it a question or hides its row and shrinks the panel. It then picks ICD-9 or ICD-10
 * slot questions from the assessment reference date, passes the list to the base class and stacks
 * the group panels by their new heights. After that, every slot value passes through the read-only
 * code boxes: search dialogs, clear buttons and loaded answers write the box text, and
 * ChangeAnswer copies that text and the matching description into the question and resets I8000.
 * Two pieces of state persist across calls: the code box the open dialog writes to, and an ICD-10
 * XML document loaded once from the program folder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Census;

namespace Velreto.Client.MDS3.Questions
{
    /// <summary>
    /// Question page for the active-diagnosis items. Each checkbox group lives in its own panel
    /// inside pnlThis. Items missing from the map are hidden and the rows below them move up. Slots
    /// I8000A to I8000J hold codes picked from an ICD-9 or ICD-10 search dialog.
    /// </summary>
    public class I2000WDSDOD : MDS3QuestionBase
    {
        /// <summary>
        /// These five fields have the same names as base-class members and hide them inside this
        /// class, so every use of pnlThis, lblQuestionID and the others below goes through these
        /// fields, not the base members.
        /// </summary>
        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected Velreto.Client.Common.ctlLine ctlTitleLine;
        protected Velreto.Client.Common.PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        /// <summary>
        /// The code box whose Select button was clicked last. btnCode_Click sets it, and the dialog
        /// callbacks write into it, so it must be set before a dialog opens.
        /// </summary>
        private TextBox mtxtCurrentCode;

        private System.ComponentModel.IContainer components;
        
        // The names the layout code below gives the base class's controls.
        private Velreto.Client.Common.PanelNotification pnlMain;
        /// <summary>
        /// The designer code gives this panel a height of 0, so it takes no vertical space wherever
        /// it is placed.
        /// </summary>
        private System.Windows.Forms.Panel pnlSection;
        private Velreto.Client.Common.ctlLine ctlLine1;

        /// <summary>
        /// Order matters here: the aliases come first, then InitializeComponent, which adds the
        /// group panels to the aliased panel, then the SetChildIndex calls, which expect those
        /// panels to already be children of pnlThis.
        /// </summary>
        public I2000WDSDOD(MDS3PageBase pageOwner)
            : base(pageOwner)
        {
            // pnlMain and pnlThis end up as the same panel object, so the designer's Add and
            // SetChildIndex calls on pnlMain and the SetChildIndex calls below all act on one
            // control collection.
            pnlMain = base.pnlThis;
            pnlSection = base.pnlTitleColor;
            ctlLine1 = base.ctlTitleLine;
            // These protected fields point at the base class's own controls. They must be set
            // before anything below uses them.
            pnlThis = base.pnlThis;
            lblQuestionID = base.lblQuestionID;
            lblQuestionTitle = base.lblQuestionTitle;
            pnlTitleColor = base.pnlTitleColor;
            ctlTitleLine = base.ctlTitleLine;

            // The designer's own SetChildIndex calls each move a control to index 0, which leaves
            // the order reversed from the list it was given. The calls below replace that order.
            InitializeComponent();

            //trickery to get the panel that says Active Diagnoses in the last 7 days above all of the other controls so that the
            //indexes on the curent question(s) fit
            pnlThis.Controls.SetChildIndex(label1, 0);
            // This child order is what the stacking loop at the end of Initialize walks. Indices 0
            // to 2 stay where they are, and from index 3 on each panel is placed under the last
            // visible one. The designer adds pnlI6200 before pnlI5600 and pnlI5700, so without
            // these calls the Pulmonary group would not come after the psychiatric group.
            pnlThis.Controls.SetChildIndex(label2, 1);
            pnlThis.Controls.SetChildIndex(pnlI0200, 2);
            // pnlI1550 at index 3 is the first control the stacking loop moves. pnlI0200 at index
            // 2 keeps its designer Top of 44 and is the first anchor.
            pnlThis.Controls.SetChildIndex(pnlI1550, 3);
            pnlThis.Controls.SetChildIndex(pnlI1700, 4);
            pnlThis.Controls.SetChildIndex(pnlI2900, 5);
            pnlThis.Controls.SetChildIndex(pnlI3900, 6);
            pnlThis.Controls.SetChildIndex(pnlI4400, 7);
            pnlThis.Controls.SetChildIndex(pnlI5600, 8);
            pnlThis.Controls.SetChildIndex(pnlI5700, 9);
            pnlThis.Controls.SetChildIndex(pnlI6200, 10);
            // Because indices 0 to 11 are assigned here, every other child of this panel ends up
            // at index 12 or later, and the stacking loop in Initialize also places those controls
            // below pnlI8000.
            pnlThis.Controls.SetChildIndex(pnlI8000, 11);

        }

        /// <summary>
        /// Moves every control in pnl whose Top is strictly greater than Top by Shift pixels, then
        /// changes the panel height by the same amount. A negative Shift pulls the rows below up.
        /// The control at Top itself is not moved, and neither is its label, which sits one pixel
        /// higher. Example: hiding I0600 (Top 48) with -20 moves I0700 from 68 to 48 and I0800 from
        /// 88 to 68, and pnlI0200 goes from 125 to 105.
        /// </summary>
        private void ShiftControls(int Shift, Panel pnl, int Top)
        {
            // Only the panel's direct children are visited. Hidden controls move too, and the
            // group header strip, whose Top is 0 or less, stays where it is because every row Top
            // is larger.
            foreach (Control ctl in pnl.Controls)
            {
                if (ctl.Top > Top)
                {
                    ctl.Top = ctl.Top + Shift;
                }
            }
            // The stacking loop in Initialize uses each group panel's Bottom. Changing the height
            // here is what closes the gap between groups, not only the gap inside one.
            pnl.Height += Shift;
        }

        #region InterfaceImplementation
        /// <summary>
        /// Add the questions to the section
        /// </summary>
        public override void Initialize()
        {
            // 48 is only the starting capacity. The list grows if more questions are added.
            mlstQuestions = new List<MDS3Question>(48);

            // Pattern for each optional item. If it is in the map it becomes a question. Otherwise
            // its checkbox and label are hidden and the rows below close the 20-pixel gap. The
            // calls run in order, and each one passes the control's current Top, which already
            // includes earlier shifts.
            if (IsQuestionInMap("I0200") )    //Anemia
                AddQuestion(new MDS3Question("I0200", "<B>Anemia</B> (e.g., aplastic, iron deficiency, pernicious, and sickle cell)"));
            else
            {
                lblI0200.Visible = false;
                I0200.Visible = false;
                // Hiding I0200 (Top 28) moves every control below it up 20: I0600 goes from 48 to
                // 28, lblI0600 from 47 to 27, and so on down to I0900 from 107 to 87. lblI0200 at
                // 27 and the header stay put.
                ShiftControls(-20, pnlI0200, I0200.Top);
            }
            if (IsQuestionInMap("I0600"))     //Heart Failure
                AddQuestion(new MDS3Question("I0600", "<B>Heart Failure</B> (e.g., congestive heart failure (CHF) and pulmonary edema)"));
            else
            {
                lblI0600.Visible = false;
                I0600.Visible = false;
                // I0600 sits in pnlI0200 next to I0200, so the shift is applied to that panel.
                ShiftControls(-20, pnlI0200, I0600.Top);
            }
            if (IsQuestionInMap("I0700"))     //Hypertension
                AddQuestion(new MDS3Question("I0700", "<B>Hypertension</B>"));
            else
            {
                lblI0700.Visible = false;
                I0700.Visible = false;
                // When I0200 was hidden first, I0700's Top is already 48, so this call moves I0800
                // from 68 to 48 and I0900 from 87 to 67. pnlI0200 then goes from 105 to 85.
                ShiftControls(-20, pnlI0200, I0700.Top);
            }
            if (IsQuestionInMap("I0800"))     //Orthostatic Hypotension
                AddQuestion(new MDS3Question("I0800", "<B>Orthostatic Hypotension</B>"));
            else
            {
                lblI0800.Visible = false;
                I0800.Visible = false;
                ShiftControls(-20, pnlI0200, I0800.Top);
            }
            if (IsQuestionInMap("I0900"))
                AddQuestion(new MDS3Question("I0900", "<B>Peripheral Vascular Disease (PVD) or Peripheral Arterial Disease (PAD)</B>"));
            else
            {
                lblI0900.Visible = false;
                I0900.Visible = false;
                // Nothing sits below I0900 in pnlI0200, so only the panel height shrinks.
                pnlI0200.Height -= 20;
            }
            // I1550, I1650, I2300, I2900, I5250, I5600, I5700, I5900, I5950 and I6000 are added
            // without a map check, so their rows are never hidden.
            AddQuestion(new MDS3Question("I1550", "<B>Neurogenic Bladder</B>"));
            // Neither row in pnlI1550 is conditional, so this group is never shifted and keeps its
            // designer height of 70.
            AddQuestion(new MDS3Question("I1650", "<B>Obstructive Uropathy</B>"));
            if (IsQuestionInMap("I1700"))    //Multi Drug-Resistant Organism
                AddQuestion(new MDS3Question("I1700", "<B>Multidrug-Resistant Organism (MDRO)</B>"));
            else
            {
                lblI1700.Visible = false;
                I1700.Visible = false;
                // Hiding I1700 (Top 27) moves I2000 from 47 to 27 and every row after it up 20,
                // including the unconditional I2300. pnlI1700 shrinks from 147 to 127.
                ShiftControls(-20, pnlI1700, I1700.Top);
            }
            if (IsQuestionInMap("I2000"))     //Pneumonia
                AddQuestion(new MDS3Question("I2000", "<B>Pneumonia</B>"));
            else
            {
                lblI2000.Visible = false;
                I2000.Visible = false;
                ShiftControls(-20, pnlI1700, I2000.Top);
            }
            if (IsQuestionInMap("I2100"))     //Septicemia
                AddQuestion(new MDS3Question("I2100", "<B>Septicemia</B>"));
            else
            {
                lblI2100.Visible = false;
                I2100.Visible = false;
                ShiftControls(-20, pnlI1700, I2100.Top);
            }
            if (IsQuestionInMap("I2200"))     //Tuberculosis
                AddQuestion(new MDS3Question("I2200", "<B>Tuberculosis</B>"));
            else
            {
                lblI2200.Visible = false;
                I2200.Visible = false;
                ShiftControls(-20, pnlI1700, I2200.Top);
            }
            //Urinary Tract Infection
            AddQuestion(new MDS3Question("I2300", "<B>Urinary Tract Infection (UTI) (LAST 30 DAYS)</B>"));
            if (IsQuestionInMap("I2500"))     //Wound Infection
                AddQuestion(new MDS3Question("I2500", "<B>Wound Infection</B> (other than foot)"));
            else
            {
                lblI2500.Visible = false;
                I2500.Visible = false;
                // I2500 is the last row of pnlI1700, so no control lies below its Top and the call
                // only reduces the panel height by 20.
                ShiftControls(-20, pnlI1700, I2500.Top);
            }

            //Diabetes
            AddQuestion(new MDS3Question("I2900", "<B>Diabetes Mellitus (DM)</B> (e.g., diabetic retinopathy, nephropathy, and neuropathy)"));
            if (IsQuestionInMap("I3100"))     //Hyponatremia
                AddQuestion(new MDS3Question("I3100", "<B>Hyponatremia</B>"));
            else
            {
                lblI3100.Visible = false;
                I3100.Visible = false;
                // I2900 is always added, so this group never loses every row. Hiding I3100 moves
                // I3200 from 70 to 50 and I3300 from 90 to 70.
                ShiftControls(-20, pnlI2900, I3100.Top);
            }
            if (IsQuestionInMap("I3200"))     //Hyperkalemia
                AddQuestion(new MDS3Question("I3200", "<B>Hyperkalemia</B>"));
            else
            {
                lblI3200.Visible = false;
                I3200.Visible = false;
                ShiftControls(-20, pnlI2900, I3200.Top);
            }
            if (IsQuestionInMap("I3300"))     //Hyperlipidemia
                AddQuestion(new MDS3Question("I3300", "<B>Hyperlipidemia</B> (e.g., hypercholesterolemia)"));
            else
            {
                lblI3300.Visible = false;
                I3300.Visible = false;
                ShiftControls(-20, pnlI2900, I3300.Top);
            }

            if (IsQuestionInMap("I3900"))     //Hip Fracture
                AddQuestion(new MDS3Question("I3900", "<B>Hip Fracture</B> - any hip fracture that has a relationship to current status, treatments, monitoring (e.g., sub-capital fractures, and fractures of the trochanter and femoral neck)"));
            else
            {
                lblI3900.Visible = false;
                lblI3900A.Visible = false;
                I3900.Visible = false;
                // The hip fracture row is two lines high (label height 28), so 32 pixels are
                // removed instead of 20. For example, I4000 moves from 59 to 27. lblI3900A is the
                // separate bold number label for this row.
                ShiftControls(-32, pnlI3900, I3900.Top);
            }
            if (IsQuestionInMap("I4000"))     //Other Fracture
                AddQuestion(new MDS3Question("I4000", "<B>Other Fracture</B>"));
            else
            {
                lblI4000.Visible = false;
                I4000.Visible = false;
                // I4000's Top is 59, or 27 if the hip fracture row was already hidden and moved it
                // up. In both cases no row lies below it, so only pnlI3900's height drops by 20:
                // from 81 to 61, or from 49 to 29.
                ShiftControls(-20, pnlI3900, I4000.Top);
            }
            // When both fracture rows are hidden, the whole group, including its header, is
            // hidden. The stacking loop below then closes the space it leaves.
            if (I3900.Visible == false && I4000.Visible == false)
                pnlI3900.Visible = false;

            if (IsQuestionInMap("I4400"))     //Cerebral Palsy
                AddQuestion(new MDS3Question("I4400", "<B>Cerebral Palsy</B>"));
            else
            {
                lblI4400.Visible = false;
                I4400.Visible = false;
                // Hiding I4400 (Top 27) moves every later Neurological row up 20, including I5250,
                // which has no map check of its own.
                ShiftControls(-20, pnlI4400, I4400.Top);
            }
            if (IsQuestionInMap("I4500"))     //Cerebrovascular Accident
                AddQuestion(new MDS3Question("I4500", "<B>Cerebrovascular Accident (CVA), Transient Ischemic Attack (TIA), or Stroke</B>"));
            else
            {
                lblI4500.Visible = false;
                I4500.Visible = false;
                ShiftControls(-20, pnlI4400, I4500.Top);
            }
            if (IsQuestionInMap("I4800"))     //Non-Alzheimer's Dementia
                AddQuestion(new MDS3Question("I4800", "<B>Non-Alzheimer's Dementia</B> (e.g. Lewy body dementia, vascular or multi-infarct dementia; mixed dementia; frontotemporal dementia such as Pick's disease; and dementia related to stroke, Parkinson's or Creutzfeldt-Jakob diseases)"));
            else
            {
                lblI4800.Visible = false;
                lblI4800A.Visible = false;
                I4800.Visible = false;
                // The dementia row is also two lines (label height 29), hence -31.
                ShiftControls(-31, pnlI4400, I4800.Top);
            }
            if (IsQuestionInMap("I4900"))     //Hemiplegia 
                AddQuestion(new MDS3Question("I4900", "<B>Hemiplegia or Hemiparesis</B>"));
            else
            {
                lblI4900.Visible = false;
                this.I4900.Visible = false;
                ShiftControls(-20, pnlI4400, this.I4900.Top);
            }
            if (IsQuestionInMap("I5000"))     //Paraplegia
                AddQuestion(new MDS3Question("I5000", "<B>Paraplegia"));
            else
            {
                lblI5000.Visible = false;
                I5000.Visible = false;
                ShiftControls(-20, pnlI4400, I5000.Top);
            }
            if (IsQuestionInMap("I5100"))     //Quadriplegia  
                AddQuestion(new MDS3Question("I5100", "<B>Quadriplegia"));
            else
            {
                lblI5100.Visible = false;
                I5100.Visible = false;
                ShiftControls(-20, pnlI4400, I5100.Top);
            }
            if (IsQuestionInMap("I5200"))     //Multiple Sclerosis
                AddQuestion(new MDS3Question("I5200", "<B>Multiple Sclerosis (MS)"));
            else
            {
                lblI5200.Visible = false;
                I5200.Visible = false;
                ShiftControls(-20, pnlI4400, I5200.Top);
            }

            //Huntington's Disease
            AddQuestion(new MDS3Question("I5250", "<B>Huntington's Disease"));
            // I5250 is always added, so unlike the fracture and pulmonary groups this group needs
            // no whole-panel hide. It keeps at least one visible row.
            if (IsQuestionInMap("I5300"))     //Parkinson's
                AddQuestion(new MDS3Question("I5300", "<B>Parkinson's Disease"));
            else
            {
                lblI5300.Visible = false;
                I5300.Visible = false;
                ShiftControls(-20, pnlI4400, I5300.Top);
            }

            if (IsQuestionInMap("I5350"))     //Tourette's
                AddQuestion(new MDS3Question("I5350", "<B>Tourette's Syndrome"));
            else
            {
                this.I5350.Visible = false;
                this.lblI5350.Visible = false;
                ShiftControls(-20, pnlI4400, I5350.Top);
            }

            if (IsQuestionInMap("I5400"))     //Seizure/Epilepsy
                AddQuestion(new MDS3Question("I5400", "<B>Seizure Disorder or Epilepsy"));
            else
            {
                this.I5400.Visible = false;
                this.lblI5400.Visible = false;
                ShiftControls(-20, pnlI4400, I5400.Top);
            }
            if (IsQuestionInMap("I5500"))     //Traumatic Brain Injury
                AddQuestion(new MDS3Question("I5500", "<B>Traumatic Brain Injury (TBI)"));
            else
            {
                this.I5500.Visible = false;
                this.lblI5500.Visible = false;
                ShiftControls(-20, pnlI4400, I5500.Top);
            }

            //Malnutrition
            AddQuestion(new MDS3Question("I5600", "<B>Malnutrition</B> (protein or calorie) or at risk for malnutrition"));
            //Anxiety Disorder
            AddQuestion(new MDS3Question("I5700", "<B>Anxiety Disorder"));

            if (IsQuestionInMap("I5800"))     //Depression
                AddQuestion(new MDS3Question("I5800", "<B>Depression</B> (other than bipolar)"));
            else
            {
                this.I5800.Visible = false;
                this.lblI5800.Visible = false;
                // Hiding I5800 (Top 49) moves I5900 from 69 to 49, I5950 from 89 to 69, I6000 from
                // 109 to 89 and I6100 from 129 to 109. pnlI5700 shrinks from 148 to 128.
                ShiftControls(-20, pnlI5700, I5800.Top);
            }

            //Manic/Bipolar
            AddQuestion(new MDS3Question("I5900", "<B>Manic Depression</B> (bipolar disease)"));
            //Psychotic
            AddQuestion(new MDS3Question("I5950", "<B>Psychotic Disorder</B> (other than schizophrenia)"));
            //Schizophrenia
            AddQuestion(new MDS3Question("I6000", "<B>Schizophrenia</B> (e.g., schizoaffective and schizophreniform disorders)"));

            if (IsQuestionInMap("I6100"))     //PTSD
                AddQuestion(new MDS3Question("I6100", "<B>Post Traumatic Stress Disorder (PTSD)"));
            else
            {
                this.I6100.Visible = false;
                this.lblI6100.Visible = false;
                // I6100's Top is 129, or 109 if I5800 was hidden first. Either way nothing lies
                // below it, so only the panel height drops.
                ShiftControls(-20, pnlI5700, I6100.Top);
            }

            if (IsQuestionInMap("I6200"))     //COPD
                AddQuestion(new MDS3Question("I6200", "<B>Asthma, Chronic Obstructive Pulmonary Disease (COPD), or Chronic Lung Disease</B> (e.g., chronic bronchitis and restrictive lung diseases such as asbestosis)"));
            else
            {
                this.I6200.Visible = false;
                this.lblI6200.Visible = false;
                // Hiding I6200 (Top 26) moves I6300 from 58 to 38 and lblI6300 from 57 to 37, and
                // pnlI6200 goes from 81 to 61. The labels at Top 25 are not moved.
                ShiftControls(-20, pnlI6200, I6200.Top);
            }
            if (IsQuestionInMap("I6300"))     //Respiratory Failure
                AddQuestion(new MDS3Question("I6300", "<B>Respiratory Failure"));
            else
            {
                this.I6300.Visible = false;
                this.lblI6300.Visible = false;
                ShiftControls(-20, pnlI6200, I6300.Top);
            }
            // Same rule as the fracture group: the Pulmonary header goes away only when both of
            // its items are hidden.
            if (I6200.Visible == false && I6300.Visible == false)
                pnlI6200.Visible = false;


            #region  I8000.  [A-J] Additional Active Diagnoses
            // In version 11 the I8000 checkbox is hidden and no I8000 question is added. The ten
            // slot questions below are still added in both cases.
            if (ParentSection.MDS3Form.IsVersion11 == true)
            {
                // Only the visibility and the event handler of I8000 differ between the branches.
                // ChangeAnswer and SetAnswer still assign I8000.Value in version 11.
                I8000.Visible = false;
            }
            else
            {
                AddQuestion(new MDS3Question("I8000", "<B>Additional active diagnoses</B>"));
                // Removing the handler before adding it keeps a repeated Initialize from attaching
                // ChangeAnswer twice. The designer gives I8000 no handler of its own.
                I8000.TriStateCheckedChanged -= new EventHandler(ChangeAnswer);
                I8000.TriStateCheckedChanged += new EventHandler(ChangeAnswer);
                
                // This is set explicitly because the other branch hides the same control.
                I8000.Visible = true;
            }

            // The reference-date cutoff decides which question type the slots get. The same
            // comparison appears in ChangeAnswer and btnCode_Click, and all three must agree.
            // Otherwise the casts in ChangeAnswer fail on the type created here. DateTime.Parse
            // reads the cutoff string in the current culture's date order.
            if (ParentSection.MDS3Form.AssessmentReferenceDate < DateTime.Parse("10/1/2015"))
            {
                // The ids A to J must equal the code-box names, because ChangeAnswer and both
                // SetAnswer overloads look the boxes up by question id inside pnlI8000.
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
                // These ids are the same as in the ICD-9 branch. Only the question class differs,
                // and it decides whether ChangeAnswer writes the ICD9 or the ICD10 code and
                // description properties.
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
            #endregion
            //Set the question type for all of the questions
            MDS3QuestionBase Infections = ParentSection.FindQuestion("I2000");
            // Slot questions take text answers and every other question is a checkbox.
            foreach (MDS3Question q in mlstQuestions)
            {
                // The slot questions here are the ten created in whichever date branch ran above.
                if (q is MDS3_ICD10Question || q is MDS3_ICD9Question)
                    q.AnswerStyle = AnswerListStyle.Text;
                else
                    q.AnswerStyle = AnswerListStyle.Checkbox;
                // If the section has no I2000 question, because it was left out of the map, parent
                // links are left as they are.
                if (Infections != null) q.ParentQuestionBase = Infections;
            }
            //Base class will actually populate the control array and assign event handlers

            base.Initialize(mlstQuestions, "I2000", "Active Diagnoses in the last 7 days");
            // Indices 0 to 2 are skipped and left in place.
            int LastNonHidden = 2;//panel, Menu and top panel
            // Each control from index 3 on is placed at the Bottom of the nearest visible control
            // before it. Hidden panels still get a Top but never become the anchor, so they take
            // no space. Example: pnlI0200 at Top 44 with height 125 ends at 169, and pnlI1550 goes
            // to 169. If I0600 was hidden, the height is 105 and pnlI1550 goes to 149.
            for (int i = 3; i < pnlThis.Controls.Count; i++)
            {
                pnlThis.Controls[i].Top = pnlThis.Controls[LastNonHidden].Bottom;
                // Example with both fracture rows hidden: at design heights, pnlI0200 ends at 169,
                // pnlI1550 at 239, pnlI1700 at 386 and pnlI2900 at 495. The hidden pnlI3900 gets
                // Top 495 but does not become the anchor, so pnlI4400 also goes to 495.
                if (pnlThis.Controls[i].Visible)
                    LastNonHidden = i;
            }
            // pnlI8000 is last in the stacking order, so its bottom plus a 5-pixel margin sets the
            // control's height.
            this.Height = pnlI8000.Bottom+5;

        }


        /// <summary>
        /// Every change marks the page dirty, including text set in code by SetAnswer, the dialog
        /// callbacks and the clear buttons. Those set the code box text, which fires TextChanged.
        /// </summary>
        public override void ChangeAnswer(object sender, EventArgs e)
        {
            ParentPage.HasFormDataChanged = true;

            // The only TextBoxes wired here are the code boxes I8000A to I8000J. Their names equal
            // the question ids, and each description box has the same name with a "txt" prefix.
            if (sender is System.Windows.Forms.TextBox)
            {
                // The cast must match the type Initialize created for this reference date.
                if (ParentSection.MDS3Form.AssessmentReferenceDate < DateTime.Parse("10/1/2015"))
                {
                    MDS3_ICD9Question q = (MDS3_ICD9Question)FindQuestion(((System.Windows.Forms.TextBox)sender).Name);
                    // The box text is stored unchanged. An empty box gives a zero-length code,
                    // which the next check treats as a cleared slot.
                    q.ICD9Code = ((System.Windows.Forms.TextBox)sender).Text;
                    // The description is copied only while there is a code. An empty code also
                    // clears the stored description. This reads the description box at the moment
                    // the code changes, so callers must fill the description box before the code
                    // box.
                    if (q.ICD9Code.Length > 0)
                        q.ICD9Desc = ((System.Windows.Forms.TextBox)pnlI8000.Controls["txt" + ((Control)sender).Name]).Text;
                    else
                        q.ICD9Desc = string.Empty;
                }
                else
                {
                    // This mirrors the ICD-9 branch and writes ICD10Code and ICD10Desc instead.
                    MDS3_ICD10Question q = (MDS3_ICD10Question)FindQuestion(((System.Windows.Forms.TextBox)sender).Name);
                    q.ICD10Code = ((System.Windows.Forms.TextBox)sender).Text;
                    if (q.ICD10Code.Length > 0)
                        q.ICD10Desc = ((System.Windows.Forms.TextBox)pnlI8000.Controls["txt" + ((Control)sender).Name]).Text;
                    else
                        q.ICD10Desc = string.Empty;
                }
                // The I8000 checkbox follows the slots: checked if any slot has an answer,
                // unchecked when all ten are empty.
                if (HasAnyCode())
                {
                    // HasAnyCode reads each slot question's AnswerString, not the text boxes, so
                    // this decision follows the question objects that were just updated.
                    I8000.Value = Common.TriStateCheckBox.TriStateValue.VelretoYes;
                }
                else
                    I8000.Value = Common.TriStateCheckBox.TriStateValue.VelretoNo;

                // Code-box changes are fully handled here and must not reach the base handler.
                return;
            }

            // Checkbox changes, including I8000's own when Initialize wires it, reach the base
            // handler without extra work here.
            base.ChangeAnswer(sender, e);
        }
        /// <summary>
        /// The description is set before the code because setting the code fires ChangeAnswer,
        /// which copies whatever the description box holds at that moment. The stored text is
        /// HTML-decoded for display.
        /// </summary>
        public override void SetAnswer(string pQuestionID, object pValue, object pTextValue)
        {
            ((System.Windows.Forms.TextBox)pnlI8000.Controls["txt" + pQuestionID]).Text = HtmlEncoding.HtmlDecode(pTextValue.ToString());
            ((System.Windows.Forms.TextBox)pnlI8000.Controls[pQuestionID]).Text = pValue.ToString();
            // Keeps the I8000 checkbox in step when a slot is loaded.
            if (pQuestionID.StartsWith("I8000"))
            {
                // Only slot ids get this far, because the two lookups above need both a
                // "txt"-prefixed box and a box named by the id in pnlI8000. TextChanged does not
                // fire when the new text equals the old, so ChangeAnswer may not run. This sync
                // covers that case. This overload leaves the code box's Tag unchanged.
                if (HasAnyCode())
                    I8000.Value = Common.TriStateCheckBox.TriStateValue.VelretoYes;
                else
                    I8000.Value = Common.TriStateCheckBox.TriStateValue.VelretoNo;
            }
        }
        /// <summary>
        /// A question id without matching boxes in pnlI8000 makes the lookups return nothing, and
        /// the Text assignments then fail, in both branches.
        /// </summary>
        public override void SetAnswer(string pQuestionID, object pValue, object pTextValue, object pCodeType)
        {
            // Only an "ICD10" code type fills the slot, and the type is kept in the code box's
            // Tag. Any other code type blanks the description, code and Tag. The blanked code
            // still fires ChangeAnswer, which clears the question's stored code and description.
            if (pCodeType.ToString() == "ICD10")
            {
                ((System.Windows.Forms.TextBox)pnlI8000.Controls["txt" + pQuestionID]).Text = HtmlEncoding.HtmlDecode(pTextValue.ToString());
                ((System.Windows.Forms.TextBox)pnlI8000.Controls[pQuestionID]).Text = pValue.ToString();
                ((System.Windows.Forms.TextBox)pnlI8000.Controls[pQuestionID]).Tag = pCodeType.ToString();
                // This is the same sync as in the three-argument overload. The else branch has no
                // sync of its own and relies on ChangeAnswer, which runs only if the blanked code
                // box held text before.
                if (pQuestionID.StartsWith("I8000"))
                {
                    if (HasAnyCode())
                        I8000.Value = Common.TriStateCheckBox.TriStateValue.VelretoYes;
                    else
                        I8000.Value = Common.TriStateCheckBox.TriStateValue.VelretoNo;
                }
            }
            else
            {
                ((System.Windows.Forms.TextBox)pnlI8000.Controls["txt" + pQuestionID]).Text = "";
                ((System.Windows.Forms.TextBox)pnlI8000.Controls[pQuestionID]).Text = "";
                ((System.Windows.Forms.TextBox)pnlI8000.Controls[pQuestionID]).Tag = "";
            }
        }

        /// <summary>
        /// Split rows have a bold number label whose name ends in "A", such as lblI3900A. The
        /// trailing "A" is stripped so the base handler sees the same name as the main label. The
        /// rename stays on the control, so later clicks already see the short name.
        /// </summary>
        protected override void lblText_Click(object sender, System.EventArgs e)
        {
            //name-trickery for the split question labels
            if (((Label)sender).Name.EndsWith("A"))
                ((Label)sender).Name = ((Label)sender).Name.Substring(0, ((Label)sender).Name.Length - 1);

            base.lblText_Click(sender, e);
        }

        #endregion

        #region ICD stuff
        /// <summary>
        /// Each click creates a new dialog and subscribes the callback to it. ShowDialog blocks
        /// until the dialog closes, and the callback writes to the box stored in mtxtCurrentCode.
        /// </summary>
        private void btnCode_Click(object sender, EventArgs e)
        {
            // The button name minus "btn" is the code box name, for example btnI8000C gives
            // I8000C.
            this.mtxtCurrentCode = (TextBox)pnlI8000.Controls[((Button)sender).Name.Replace("btn", string.Empty)];
            if (ParentSection.MDS3Form.AssessmentReferenceDate < DateTime.Parse("10/1/2015"))
            {
                FormSearchDiagnosis frmSearch = new FormSearchDiagnosis();
                frmSearch.SetDiagnosis += new DiagnosisEventHandler(this.OnSetDiagnosis);
                frmSearch.Initialize();
                // CenterParent centres the dialog over the owner passed to ShowDialog, here this
                // control's ParentForm.
                frmSearch.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                frmSearch.ShowDialog(this.ParentForm);
            }
            else
            {
                // The ICD-10 document is loaded on the first ICD-10 search only, then reused for
                // every slot and every later click. An empty document means it has not been loaded
                // yet.
                if (xdICD10.ChildNodes.Count == 0)
                    LoadDoc();
                FormSearchICD10Diagnosis frmSearch = new FormSearchICD10Diagnosis();
                frmSearch.SetDiagnosis += new DiagnosisICD10EventHandler(this.OnSetDiagnosis1);
                // The dialog gets the shared document and the slot's current code text, which is
                // empty for an unused slot.
                frmSearch.Initialize(xdICD10, this.mtxtCurrentCode.Text);
                frmSearch.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                // ShowDialog requires the form not to be visible when it is called.
                frmSearch.Visible = false;
                frmSearch.ShowDialog(this.ParentForm);

            }
        }
        /// <summary>
        /// Starts empty. LoadDoc fills it once, and it is kept for the control's lifetime.
        /// </summary>
        private XmlDocument xdICD10 = new XmlDocument();
        /// <summary>
        /// This is called only from btnCode_Click, and only while the document has no child nodes.
        /// </summary>
        private void LoadDoc()
        {
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            // Load throws if the file is missing from the startup folder.
            xdICD10.XmlResolver = null;
            // Application.StartupPath is the folder of the running executable, and the file name
            // is fixed, so every slot and every later click use the same file.
            xdICD10.Load(Application.StartupPath + "\\icd10Tabular.xml");
        }
        /// <summary>
        /// Callback for the ICD-9 dialog. The description is written before the code so that the
        /// ChangeAnswer fired by the code box finds the new description. OnSetDiagnosis1 does the
        /// same for ICD-10.
        /// </summary>
        private void OnSetDiagnosis(object sender, DiagnosisEventArgs e)
        {
            ((System.Windows.Forms.TextBox)pnlI8000.Controls["txt" + this.mtxtCurrentCode.Name]).Text = e.Description;
            this.mtxtCurrentCode.Text = e.Code;
        }
        /// <summary>
        /// These are the same steps as OnSetDiagnosis, taking the code and description from the
        /// ICD-10 dialog's event arguments.
        /// </summary>
        private void OnSetDiagnosis1(object sender, DiagnosisICD10EventArgs e)
        {
            ((System.Windows.Forms.TextBox)pnlI8000.Controls["txt" + this.mtxtCurrentCode.Name]).Text = e.Description;
            // If the chosen code equals the code already shown, TextChanged does not fire. The
            // description box then shows the new text, but the question keeps the description it
            // stored earlier.
            this.mtxtCurrentCode.Text = e.Code;
        }
        /// <summary>
        /// On a slot that is already empty, setting empty text raises no TextChanged, so the page
        /// is not marked changed and I8000 is left alone.
        /// </summary>
        private void btnClearDiagnosis_Click(object sender, EventArgs e)
        {
            // The button name minus "clr" is the code box name. The code is cleared first, so
            // ChangeAnswer clears the stored description and may uncheck I8000. Clearing the
            // description box fires no handler.
            string lsCode = ((Button)sender).Name.Replace("clr", string.Empty);
            ((TextBox)pnlI8000.Controls[lsCode]).Text = string.Empty;
            ((TextBox)pnlI8000.Controls["txt" + lsCode]).Text = string.Empty;
        }

        /// <summary>
        /// Returns true at the first of the ten slot questions with a non-empty AnswerString. It
        /// relies on all ten questions existing, and Initialize adds them in both date branches.
        /// </summary>
        private bool HasAnyCode()
        {
            bool llHasAnyCode = false;
            // Each later line runs only while nothing has been found yet. For example, with A
            // empty and C filled, A, B and C are read and D to J are not.
            llHasAnyCode = llHasAnyCode || FindQuestion("I8000A").AnswerString.Length > 0;
            if (!llHasAnyCode) llHasAnyCode = llHasAnyCode || FindQuestion("I8000B").AnswerString.Length > 0;
            if (!llHasAnyCode) llHasAnyCode = llHasAnyCode || FindQuestion("I8000C").AnswerString.Length > 0;
            if (!llHasAnyCode) llHasAnyCode = llHasAnyCode || FindQuestion("I8000D").AnswerString.Length > 0;
            if (!llHasAnyCode) llHasAnyCode = llHasAnyCode || FindQuestion("I8000E").AnswerString.Length > 0;
            if (!llHasAnyCode) llHasAnyCode = llHasAnyCode || FindQuestion("I8000F").AnswerString.Length > 0;
            if (!llHasAnyCode) llHasAnyCode = llHasAnyCode || FindQuestion("I8000G").AnswerString.Length > 0;
            if (!llHasAnyCode) llHasAnyCode = llHasAnyCode || FindQuestion("I8000H").AnswerString.Length > 0;
            if (!llHasAnyCode) llHasAnyCode = llHasAnyCode || FindQuestion("I8000I").AnswerString.Length > 0;
            if (!llHasAnyCode) llHasAnyCode = llHasAnyCode || FindQuestion("I8000J").AnswerString.Length > 0;
            return llHasAnyCode;
        }
        #endregion ICD stuff

        #region Designer

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class's Dispose runs on both the disposing and the non-disposing path.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(I2000WDSDOD));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelNotification2 = new Velreto.Client.Common.PanelNotification();
            this.label4 = new System.Windows.Forms.Label();
            this.panelNotification4 = new Velreto.Client.Common.PanelNotification();
            this.label6 = new System.Windows.Forms.Label();
            this.panelNotification5 = new Velreto.Client.Common.PanelNotification();
            this.label7 = new System.Windows.Forms.Label();
            this.panelNotification6 = new Velreto.Client.Common.PanelNotification();
            this.label8 = new System.Windows.Forms.Label();
            this.panelNotification7 = new Velreto.Client.Common.PanelNotification();
            this.label9 = new System.Windows.Forms.Label();
            this.pnlNeurological = new Velreto.Client.Common.PanelNotification();
            this.label10 = new System.Windows.Forms.Label();
            this.I0200 = new Velreto.Client.Common.TriStateCheckBox();
            this.I0600 = new Velreto.Client.Common.TriStateCheckBox();
            this.I0700 = new Velreto.Client.Common.TriStateCheckBox();
            this.I0800 = new Velreto.Client.Common.TriStateCheckBox();
            this.I1650 = new Velreto.Client.Common.TriStateCheckBox();
            this.I1550 = new Velreto.Client.Common.TriStateCheckBox();
            this.I2500 = new Velreto.Client.Common.TriStateCheckBox();
            this.I2300 = new Velreto.Client.Common.TriStateCheckBox();
            this.I2200 = new Velreto.Client.Common.TriStateCheckBox();
            this.I2100 = new Velreto.Client.Common.TriStateCheckBox();
            this.I2000 = new Velreto.Client.Common.TriStateCheckBox();
            this.I1700 = new Velreto.Client.Common.TriStateCheckBox();
            this.I3300 = new Velreto.Client.Common.TriStateCheckBox();
            this.I3200 = new Velreto.Client.Common.TriStateCheckBox();
            this.I3100 = new Velreto.Client.Common.TriStateCheckBox();
            this.I2900 = new Velreto.Client.Common.TriStateCheckBox();
            this.I4000 = new Velreto.Client.Common.TriStateCheckBox();
            this.I3900 = new Velreto.Client.Common.TriStateCheckBox();
            this.I4800 = new Velreto.Client.Common.TriStateCheckBox();
            this.I4500 = new Velreto.Client.Common.TriStateCheckBox();
            this.I4400 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI0200 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI0600 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI0700 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI0800 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI1650 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI1550 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI4000 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI3900 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI2500 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI2300 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI2200 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI2100 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI2000 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI1700 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI3300 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI3200 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI3100 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI2900 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI4800 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI4500 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI4400 = new Velreto.Client.Common.ctlHTMLLabel();
            this.lblI3900A = new System.Windows.Forms.Label();
            this.lblI4800A = new System.Windows.Forms.Label();
            this.lblI6200A = new System.Windows.Forms.Label();
            this.clrI8000J = new Velreto.Client.Common.VelretoButton();
            this.clrI8000I = new Velreto.Client.Common.VelretoButton();
            this.clrI8000H = new Velreto.Client.Common.VelretoButton();
            this.clrI8000G = new Velreto.Client.Common.VelretoButton();
            this.clrI8000F = new Velreto.Client.Common.VelretoButton();
            this.clrI8000E = new Velreto.Client.Common.VelretoButton();
            this.clrI8000D = new Velreto.Client.Common.VelretoButton();
            this.clrI8000C = new Velreto.Client.Common.VelretoButton();
            this.clrI8000B = new Velreto.Client.Common.VelretoButton();
            this.clrI8000A = new Velreto.Client.Common.VelretoButton();
            this.btnI8000J = new Velreto.Client.Common.VelretoButton();
            this.btnI8000I = new Velreto.Client.Common.VelretoButton();
            this.btnI8000H = new Velreto.Client.Common.VelretoButton();
            this.btnI8000G = new Velreto.Client.Common.VelretoButton();
            this.btnI8000F = new Velreto.Client.Common.VelretoButton();
            this.btnI8000E = new Velreto.Client.Common.VelretoButton();
            this.btnI8000D = new Velreto.Client.Common.VelretoButton();
            this.btnI8000C = new Velreto.Client.Common.VelretoButton();
            this.btnI8000B = new Velreto.Client.Common.VelretoButton();
            this.btnI8000A = new Velreto.Client.Common.VelretoButton();
            this.I8000J = new System.Windows.Forms.TextBox();
            this.I8000I = new System.Windows.Forms.TextBox();
            this.I8000H = new System.Windows.Forms.TextBox();
            this.I8000G = new System.Windows.Forms.TextBox();
            this.I8000F = new System.Windows.Forms.TextBox();
            this.I8000E = new System.Windows.Forms.TextBox();
            this.I8000D = new System.Windows.Forms.TextBox();
            this.I8000C = new System.Windows.Forms.TextBox();
            this.I8000B = new System.Windows.Forms.TextBox();
            this.I8000A = new System.Windows.Forms.TextBox();
            this.txtI8000J = new System.Windows.Forms.TextBox();
            this.txtI8000I = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtI8000H = new System.Windows.Forms.TextBox();
            this.txtI8000G = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtI8000F = new System.Windows.Forms.TextBox();
            this.txtI8000E = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtI8000D = new System.Windows.Forms.TextBox();
            this.txtI8000C = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtI8000B = new System.Windows.Forms.TextBox();
            this.txtI8000A = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblI8000 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I8000 = new Velreto.Client.Common.TriStateCheckBox();
            this.panelNotification1 = new Velreto.Client.Common.PanelNotification();
            this.label5 = new System.Windows.Forms.Label();
            this.lblI6300 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I6300 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI6200 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I6200 = new Velreto.Client.Common.TriStateCheckBox();
            this.panelNotification10 = new Velreto.Client.Common.PanelNotification();
            this.label23 = new System.Windows.Forms.Label();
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
            this.panelNotification11 = new Velreto.Client.Common.PanelNotification();
            this.label24 = new System.Windows.Forms.Label();
            this.lblI5600 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I5600 = new Velreto.Client.Common.TriStateCheckBox();
            this.panelNotification12 = new Velreto.Client.Common.PanelNotification();
            this.label25 = new System.Windows.Forms.Label();
            this.lblI5500 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I5500 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI5400 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I5400 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI5300 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I5300 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI5250 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I5250 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI5200 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I5200 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI5100 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I5100 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI5000 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I5000 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI4900 = new Velreto.Client.Common.ctlHTMLLabel();
            this.I4900 = new Velreto.Client.Common.TriStateCheckBox();
            this.pnlI0200 = new System.Windows.Forms.Panel();
            this.I0900 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI0900 = new Velreto.Client.Common.ctlHTMLLabel();
            this.pnlI1550 = new System.Windows.Forms.Panel();
            this.pnlI1700 = new System.Windows.Forms.Panel();
            this.pnlI2900 = new System.Windows.Forms.Panel();
            this.pnlI3900 = new System.Windows.Forms.Panel();
            this.pnlI4400 = new System.Windows.Forms.Panel();
            this.I5350 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI5350 = new Velreto.Client.Common.ctlHTMLLabel();
            this.pnlI5600 = new System.Windows.Forms.Panel();
            this.pnlI5700 = new System.Windows.Forms.Panel();
            this.I6100 = new Velreto.Client.Common.TriStateCheckBox();
            this.lblI6100 = new Velreto.Client.Common.ctlHTMLLabel();
            this.pnlI6200 = new System.Windows.Forms.Panel();
            this.pnlI8000 = new System.Windows.Forms.Panel();
            this.pnlMain.SuspendLayout();
            this.pnlSection.SuspendLayout();
            this.panelNotification2.SuspendLayout();
            this.panelNotification4.SuspendLayout();
            this.panelNotification5.SuspendLayout();
            this.panelNotification6.SuspendLayout();
            this.panelNotification7.SuspendLayout();
            this.pnlNeurological.SuspendLayout();
            this.panelNotification1.SuspendLayout();
            this.panelNotification10.SuspendLayout();
            this.panelNotification11.SuspendLayout();
            this.panelNotification12.SuspendLayout();
            this.pnlI0200.SuspendLayout();
            this.pnlI1550.SuspendLayout();
            this.pnlI1700.SuspendLayout();
            this.pnlI2900.SuspendLayout();
            this.pnlI3900.SuspendLayout();
            this.pnlI4400.SuspendLayout();
            this.pnlI5600.SuspendLayout();
            this.pnlI5700.SuspendLayout();
            this.pnlI6200.SuspendLayout();
            this.pnlI8000.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlI8000);
            this.pnlMain.Controls.Add(this.pnlI5700);
            this.pnlMain.Controls.Add(this.pnlI5600);
            this.pnlMain.Controls.Add(this.pnlI6200);
            this.pnlMain.Controls.Add(this.pnlI4400);
            this.pnlMain.Controls.Add(this.pnlI3900);
            this.pnlMain.Controls.Add(this.pnlI2900);
            this.pnlMain.Controls.Add(this.pnlI1700);
            this.pnlMain.Controls.Add(this.pnlI1550);
            this.pnlMain.Controls.Add(this.pnlI0200);
            this.pnlMain.Controls.Add(this.label2);
            this.pnlMain.Controls.Add(this.label1);
            this.pnlMain.Size = new System.Drawing.Size(725, 1466);
            this.pnlMain.Controls.SetChildIndex(this.label1, 0);
            this.pnlMain.Controls.SetChildIndex(this.label2, 0);
            this.pnlMain.Controls.SetChildIndex(this.pnlI0200, 0);
            this.pnlMain.Controls.SetChildIndex(this.pnlI1550, 0);
            this.pnlMain.Controls.SetChildIndex(this.pnlI1700, 0);
            this.pnlMain.Controls.SetChildIndex(this.pnlI2900, 0);
            this.pnlMain.Controls.SetChildIndex(this.pnlI3900, 0);
            this.pnlMain.Controls.SetChildIndex(this.pnlI4400, 0);
            this.pnlMain.Controls.SetChildIndex(this.pnlI6200, 0);
            this.pnlMain.Controls.SetChildIndex(this.pnlI5600, 0);
            this.pnlMain.Controls.SetChildIndex(this.pnlI5700, 0);
            this.pnlMain.Controls.SetChildIndex(this.pnlI8000, 0);
            this.pnlMain.Controls.SetChildIndex(this.ctlLine1, 0);
            this.pnlMain.Controls.SetChildIndex(this.pnlSection, 0);
            // 
            // pnlSection
            // 
            this.pnlSection.Size = new System.Drawing.Size(725, 0);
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
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label1.Size = new System.Drawing.Size(725, 23);
            this.label1.TabIndex = 5;
            this.label1.Text = "Active Diagnoses in the last 7 days - Check all that apply";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 22);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label2.Size = new System.Drawing.Size(725, 21);
            this.label2.TabIndex = 6;
            this.label2.Text = "Diagnoses listed in parentheses are provided as examples and should not be consider" +
                "ed as all-inclusive lists";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelNotification2
            // 
            this.panelNotification2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotification2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelNotification2.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification2.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification2.BorderWidth = 1;
            this.panelNotification2.Controls.Add(this.label4);
            this.panelNotification2.Location = new System.Drawing.Point(0, 0);
            this.panelNotification2.Name = "panelNotification2";
            this.panelNotification2.Size = new System.Drawing.Size(727, 22);
            this.panelNotification2.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(47, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(98, 14);
            this.label4.TabIndex = 7;
            this.label4.Text = "Heart/Circulation";
            // 
            // panelNotification4
            // 
            this.panelNotification4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotification4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelNotification4.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification4.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification4.BorderWidth = 1;
            this.panelNotification4.Controls.Add(this.label6);
            this.panelNotification4.Location = new System.Drawing.Point(0, 0);
            this.panelNotification4.Name = "panelNotification4";
            this.panelNotification4.Size = new System.Drawing.Size(727, 22);
            this.panelNotification4.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(47, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 14);
            this.label6.TabIndex = 7;
            this.label6.Text = "Genitourinary";
            // 
            // panelNotification5
            // 
            this.panelNotification5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotification5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelNotification5.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification5.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification5.BorderWidth = 1;
            this.panelNotification5.Controls.Add(this.label7);
            this.panelNotification5.Location = new System.Drawing.Point(0, 0);
            this.panelNotification5.Name = "panelNotification5";
            this.panelNotification5.Size = new System.Drawing.Size(727, 22);
            this.panelNotification5.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(47, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(62, 14);
            this.label7.TabIndex = 7;
            this.label7.Text = "Infections";
            // 
            // panelNotification6
            // 
            this.panelNotification6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotification6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelNotification6.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification6.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification6.BorderWidth = 1;
            this.panelNotification6.Controls.Add(this.label8);
            this.panelNotification6.Location = new System.Drawing.Point(0, 0);
            this.panelNotification6.Name = "panelNotification6";
            this.panelNotification6.Size = new System.Drawing.Size(727, 22);
            this.panelNotification6.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(47, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 14);
            this.label8.TabIndex = 7;
            this.label8.Text = "Metabolic";
            // 
            // panelNotification7
            // 
            this.panelNotification7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotification7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelNotification7.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification7.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification7.BorderWidth = 1;
            this.panelNotification7.Controls.Add(this.label9);
            this.panelNotification7.Location = new System.Drawing.Point(0, -1);
            this.panelNotification7.Name = "panelNotification7";
            this.panelNotification7.Size = new System.Drawing.Size(727, 22);
            this.panelNotification7.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.label9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(47, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(98, 14);
            this.label9.TabIndex = 7;
            this.label9.Text = "Musculoskeletal";
            // 
            // pnlNeurological
            // 
            this.pnlNeurological.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNeurological.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.pnlNeurological.BorderColor = System.Drawing.Color.Gainsboro;
            this.pnlNeurological.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.pnlNeurological.BorderWidth = 1;
            this.pnlNeurological.Controls.Add(this.label10);
            this.pnlNeurological.Location = new System.Drawing.Point(1, -1);
            this.pnlNeurological.Name = "pnlNeurological";
            this.pnlNeurological.Size = new System.Drawing.Size(727, 22);
            this.pnlNeurological.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(47, 4);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 14);
            this.label10.TabIndex = 7;
            this.label10.Text = "Neurological";
            // 
            // I0200
            // 
            this.I0200.AccessibleName = "I0200";
            this.I0200.AutoSize = true;
            this.I0200.Location = new System.Drawing.Point(26, 28);
            this.I0200.Name = "I0200";
            this.I0200.Size = new System.Drawing.Size(15, 14);
            this.I0200.TabIndex = 1;
            this.I0200.UseVisualStyleBackColor = true;
            this.I0200.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I0600
            // 
            this.I0600.AccessibleName = "I0600";
            this.I0600.AutoSize = true;
            this.I0600.Location = new System.Drawing.Point(26, 48);
            this.I0600.Name = "I0600";
            this.I0600.Size = new System.Drawing.Size(15, 14);
            this.I0600.TabIndex = 5;
            this.I0600.UseVisualStyleBackColor = true;
            this.I0600.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I0700
            // 
            this.I0700.AccessibleName = "I0700";
            this.I0700.AutoSize = true;
            this.I0700.Location = new System.Drawing.Point(26, 68);
            this.I0700.Name = "I0700";
            this.I0700.Size = new System.Drawing.Size(15, 14);
            this.I0700.TabIndex = 6;
            this.I0700.UseVisualStyleBackColor = true;
            this.I0700.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I0800
            // 
            this.I0800.AccessibleName = "I0800";
            this.I0800.AutoSize = true;
            this.I0800.Location = new System.Drawing.Point(26, 88);
            this.I0800.Name = "I0800";
            this.I0800.Size = new System.Drawing.Size(15, 14);
            this.I0800.TabIndex = 7;
            this.I0800.UseVisualStyleBackColor = true;
            this.I0800.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I1650
            // 
            this.I1650.AccessibleName = "I1650";
            this.I1650.AutoSize = true;
            this.I1650.Location = new System.Drawing.Point(26, 48);
            this.I1650.Name = "I1650";
            this.I1650.Size = new System.Drawing.Size(15, 14);
            this.I1650.TabIndex = 15;
            this.I1650.UseVisualStyleBackColor = true;
            this.I1650.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I1550
            // 
            this.I1550.AccessibleName = "I1550";
            this.I1550.AutoSize = true;
            this.I1550.Location = new System.Drawing.Point(26, 28);
            this.I1550.Name = "I1550";
            this.I1550.Size = new System.Drawing.Size(15, 14);
            this.I1550.TabIndex = 14;
            this.I1550.UseVisualStyleBackColor = true;
            this.I1550.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I2500
            // 
            this.I2500.AccessibleName = "I2500";
            this.I2500.AutoSize = true;
            this.I2500.Location = new System.Drawing.Point(26, 127);
            this.I2500.Name = "I2500";
            this.I2500.Size = new System.Drawing.Size(15, 14);
            this.I2500.TabIndex = 22;
            this.I2500.UseVisualStyleBackColor = true;
            this.I2500.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I2300
            // 
            this.I2300.AccessibleName = "I2300";
            this.I2300.AutoSize = true;
            this.I2300.Location = new System.Drawing.Point(26, 107);
            this.I2300.Name = "I2300";
            this.I2300.Size = new System.Drawing.Size(15, 14);
            this.I2300.TabIndex = 20;
            this.I2300.UseVisualStyleBackColor = true;
            this.I2300.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I2200
            // 
            this.I2200.AccessibleName = "I2200";
            this.I2200.AutoSize = true;
            this.I2200.Location = new System.Drawing.Point(26, 87);
            this.I2200.Name = "I2200";
            this.I2200.Size = new System.Drawing.Size(15, 14);
            this.I2200.TabIndex = 19;
            this.I2200.UseVisualStyleBackColor = true;
            this.I2200.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I2100
            // 
            this.I2100.AccessibleName = "I2100";
            this.I2100.AutoSize = true;
            this.I2100.Location = new System.Drawing.Point(26, 67);
            this.I2100.Name = "I2100";
            this.I2100.Size = new System.Drawing.Size(15, 14);
            this.I2100.TabIndex = 18;
            this.I2100.UseVisualStyleBackColor = true;
            this.I2100.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I2000
            // 
            this.I2000.AccessibleName = "I2000";
            this.I2000.AutoSize = true;
            this.I2000.Location = new System.Drawing.Point(26, 47);
            this.I2000.Name = "I2000";
            this.I2000.Size = new System.Drawing.Size(15, 14);
            this.I2000.TabIndex = 17;
            this.I2000.UseVisualStyleBackColor = true;
            this.I2000.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I1700
            // 
            this.I1700.AccessibleName = "I1700";
            this.I1700.AutoSize = true;
            this.I1700.Location = new System.Drawing.Point(26, 27);
            this.I1700.Name = "I1700";
            this.I1700.Size = new System.Drawing.Size(15, 14);
            this.I1700.TabIndex = 16;
            this.I1700.UseVisualStyleBackColor = true;
            this.I1700.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I3300
            // 
            this.I3300.AccessibleName = "I3300";
            this.I3300.AutoSize = true;
            this.I3300.Location = new System.Drawing.Point(26, 90);
            this.I3300.Name = "I3300";
            this.I3300.Size = new System.Drawing.Size(15, 14);
            this.I3300.TabIndex = 26;
            this.I3300.UseVisualStyleBackColor = true;
            this.I3300.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I3200
            // 
            this.I3200.AccessibleName = "I3200";
            this.I3200.AutoSize = true;
            this.I3200.Location = new System.Drawing.Point(26, 70);
            this.I3200.Name = "I3200";
            this.I3200.Size = new System.Drawing.Size(15, 14);
            this.I3200.TabIndex = 25;
            this.I3200.UseVisualStyleBackColor = true;
            this.I3200.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I3100
            // 
            this.I3100.AccessibleName = "I3100";
            this.I3100.AutoSize = true;
            this.I3100.Location = new System.Drawing.Point(26, 50);
            this.I3100.Name = "I3100";
            this.I3100.Size = new System.Drawing.Size(15, 14);
            this.I3100.TabIndex = 24;
            this.I3100.UseVisualStyleBackColor = true;
            this.I3100.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I2900
            // 
            this.I2900.AccessibleName = "I2900";
            this.I2900.AutoSize = true;
            this.I2900.Location = new System.Drawing.Point(26, 30);
            this.I2900.Name = "I2900";
            this.I2900.Size = new System.Drawing.Size(15, 14);
            this.I2900.TabIndex = 23;
            this.I2900.UseVisualStyleBackColor = true;
            this.I2900.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I4000
            // 
            this.I4000.AccessibleName = "I4000";
            this.I4000.AutoSize = true;
            this.I4000.Location = new System.Drawing.Point(26, 59);
            this.I4000.Name = "I4000";
            this.I4000.Size = new System.Drawing.Size(15, 14);
            this.I4000.TabIndex = 31;
            this.I4000.UseVisualStyleBackColor = true;
            this.I4000.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I3900
            // 
            this.I3900.AccessibleName = "I3900";
            this.I3900.AutoSize = true;
            this.I3900.Location = new System.Drawing.Point(26, 27);
            this.I3900.Name = "I3900";
            this.I3900.Size = new System.Drawing.Size(15, 14);
            this.I3900.TabIndex = 30;
            this.I3900.UseVisualStyleBackColor = true;
            this.I3900.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I4800
            // 
            this.I4800.AccessibleName = "I4800";
            this.I4800.AutoSize = true;
            this.I4800.Location = new System.Drawing.Point(27, 67);
            this.I4800.Name = "I4800";
            this.I4800.Size = new System.Drawing.Size(15, 14);
            this.I4800.TabIndex = 36;
            this.I4800.UseVisualStyleBackColor = true;
            this.I4800.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I4500
            // 
            this.I4500.AccessibleName = "I4500";
            this.I4500.AutoSize = true;
            this.I4500.Location = new System.Drawing.Point(27, 47);
            this.I4500.Name = "I4500";
            this.I4500.Size = new System.Drawing.Size(15, 14);
            this.I4500.TabIndex = 35;
            this.I4500.UseVisualStyleBackColor = true;
            this.I4500.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I4400
            // 
            this.I4400.AccessibleName = "I4400";
            this.I4400.AutoSize = true;
            this.I4400.Location = new System.Drawing.Point(27, 27);
            this.I4400.Name = "I4400";
            this.I4400.Size = new System.Drawing.Size(15, 14);
            this.I4400.TabIndex = 34;
            this.I4400.UseVisualStyleBackColor = true;
            this.I4400.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI0200
            // 
            this.lblI0200.AccessibleName = "I0200";
            this.lblI0200.AutoSize = true;
            this.lblI0200.LineSpacing = 0F;
            this.lblI0200.Location = new System.Drawing.Point(47, 27);
            this.lblI0200.Name = "lblI0200";
            this.lblI0200.Size = new System.Drawing.Size(395, 14);
            this.lblI0200.TabIndex = 49;
            this.lblI0200.Text = "<B>I0200.  Anemia</B> (e.g., aplastic, iron deficiency, pernicious, and sickle cel" +
                "l)";
            this.lblI0200.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI0600
            // 
            this.lblI0600.AccessibleName = "I0600";
            this.lblI0600.AutoSize = true;
            this.lblI0600.LineSpacing = 0F;
            this.lblI0600.Location = new System.Drawing.Point(47, 47);
            this.lblI0600.Name = "lblI0600";
            this.lblI0600.Size = new System.Drawing.Size(433, 14);
            this.lblI0600.TabIndex = 53;
            this.lblI0600.Text = "<B>I0600.  Heart Failure</B> (e.g., congestive heart failure (CHF) and pulmonary e" +
                "dema)";
            this.lblI0600.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI0700
            // 
            this.lblI0700.AccessibleName = "I0700";
            this.lblI0700.AutoSize = true;
            this.lblI0700.LineSpacing = 0F;
            this.lblI0700.Location = new System.Drawing.Point(47, 67);
            this.lblI0700.Name = "lblI0700";
            this.lblI0700.Size = new System.Drawing.Size(147, 14);
            this.lblI0700.TabIndex = 54;
            this.lblI0700.Text = "<B>I0700.  Hypertension</B>";
            this.lblI0700.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI0800
            // 
            this.lblI0800.AccessibleName = "I0800";
            this.lblI0800.AutoSize = true;
            this.lblI0800.LineSpacing = 0F;
            this.lblI0800.Location = new System.Drawing.Point(47, 87);
            this.lblI0800.Name = "lblI0800";
            this.lblI0800.Size = new System.Drawing.Size(199, 14);
            this.lblI0800.TabIndex = 55;
            this.lblI0800.Text = "<B>I0800.  Orthostatic Hypotension</B>";
            this.lblI0800.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI1650
            // 
            this.lblI1650.AccessibleName = "I1650";
            this.lblI1650.AutoSize = true;
            this.lblI1650.LineSpacing = 0F;
            this.lblI1650.Location = new System.Drawing.Point(47, 47);
            this.lblI1650.Name = "lblI1650";
            this.lblI1650.Size = new System.Drawing.Size(186, 14);
            this.lblI1650.TabIndex = 63;
            this.lblI1650.Text = "<B>I1650.  Obstructive Uropathy</B>";
            this.lblI1650.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI1550
            // 
            this.lblI1550.AccessibleName = "I1550";
            this.lblI1550.AutoSize = true;
            this.lblI1550.LineSpacing = 0F;
            this.lblI1550.Location = new System.Drawing.Point(47, 27);
            this.lblI1550.Name = "lblI1550";
            this.lblI1550.Size = new System.Drawing.Size(178, 14);
            this.lblI1550.TabIndex = 62;
            this.lblI1550.Text = "<B>I1550.  Neurogenic Bladder</B>";
            this.lblI1550.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI4000
            // 
            this.lblI4000.AccessibleName = "I4000";
            this.lblI4000.AutoSize = true;
            this.lblI4000.LineSpacing = 0F;
            this.lblI4000.Location = new System.Drawing.Point(48, 58);
            this.lblI4000.Name = "lblI4000";
            this.lblI4000.Size = new System.Drawing.Size(154, 14);
            this.lblI4000.TabIndex = 67;
            this.lblI4000.Text = "<B>I4000.  Other Fracture</B>";
            this.lblI4000.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI3900
            // 
            this.lblI3900.AccessibleName = "I3900";
            this.lblI3900.LineSpacing = 0F;
            this.lblI3900.Location = new System.Drawing.Point(85, 26);
            this.lblI3900.Name = "lblI3900";
            this.lblI3900.Size = new System.Drawing.Size(627, 28);
            this.lblI3900.TabIndex = 66;
            this.lblI3900.Text = "<B>Hip Fracture</B> - any hip fracture that has a relationship to current status," +
                " treatments, monitoring (e.g., sub-capital fractures, and fractures of the troch" +
                "anter and femoral neck)";
            this.lblI3900.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI2500
            // 
            this.lblI2500.AccessibleName = "I2500";
            this.lblI2500.AutoSize = true;
            this.lblI2500.LineSpacing = 0F;
            this.lblI2500.Location = new System.Drawing.Point(47, 126);
            this.lblI2500.Name = "lblI2500";
            this.lblI2500.Size = new System.Drawing.Size(243, 14);
            this.lblI2500.TabIndex = 74;
            this.lblI2500.Text = "<B>I2500.  Wound Infection</B> (other than foot)";
            this.lblI2500.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI2300
            // 
            this.lblI2300.AccessibleName = "I2300";
            this.lblI2300.AutoSize = true;
            this.lblI2300.LineSpacing = 0F;
            this.lblI2300.Location = new System.Drawing.Point(47, 106);
            this.lblI2300.Name = "lblI2300";
            this.lblI2300.Size = new System.Drawing.Size(301, 14);
            this.lblI2300.TabIndex = 72;
            this.lblI2300.Text = "<B>I2300.  Urinary Tract Infection (UTI) (LAST 30 DAYS)</B>";
            this.lblI2300.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI2200
            // 
            this.lblI2200.AccessibleName = "I2200";
            this.lblI2200.AutoSize = true;
            this.lblI2200.LineSpacing = 0F;
            this.lblI2200.Location = new System.Drawing.Point(47, 86);
            this.lblI2200.Name = "lblI2200";
            this.lblI2200.Size = new System.Drawing.Size(145, 14);
            this.lblI2200.TabIndex = 71;
            this.lblI2200.Text = "<B>I2200.  Tuberculosis</B>";
            this.lblI2200.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI2100
            // 
            this.lblI2100.AccessibleName = "I2100";
            this.lblI2100.AutoSize = true;
            this.lblI2100.LineSpacing = 0F;
            this.lblI2100.Location = new System.Drawing.Point(47, 66);
            this.lblI2100.Name = "lblI2100";
            this.lblI2100.Size = new System.Drawing.Size(135, 14);
            this.lblI2100.TabIndex = 70;
            this.lblI2100.Text = "<B>I2100.  Septicemia</B>";
            this.lblI2100.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI2000
            // 
            this.lblI2000.AccessibleName = "I2000";
            this.lblI2000.AutoSize = true;
            this.lblI2000.LineSpacing = 0F;
            this.lblI2000.Location = new System.Drawing.Point(47, 46);
            this.lblI2000.Name = "lblI2000";
            this.lblI2000.Size = new System.Drawing.Size(135, 14);
            this.lblI2000.TabIndex = 69;
            this.lblI2000.Text = "<B>I2000.  Pneumonia</B>";
            this.lblI2000.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI1700
            // 
            this.lblI1700.AccessibleName = "I1700";
            this.lblI1700.AutoSize = true;
            this.lblI1700.LineSpacing = 0F;
            this.lblI1700.Location = new System.Drawing.Point(47, 26);
            this.lblI1700.Name = "lblI1700";
            this.lblI1700.Size = new System.Drawing.Size(265, 14);
            this.lblI1700.TabIndex = 68;
            this.lblI1700.Text = "<B>I1700.  Multidrug-Resistant Organism (MDRO)</B>";
            this.lblI1700.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI3300
            // 
            this.lblI3300.AccessibleName = "I3300";
            this.lblI3300.AutoSize = true;
            this.lblI3300.LineSpacing = 0F;
            this.lblI3300.Location = new System.Drawing.Point(47, 89);
            this.lblI3300.Name = "lblI3300";
            this.lblI3300.Size = new System.Drawing.Size(290, 14);
            this.lblI3300.TabIndex = 78;
            this.lblI3300.Text = "<B>I3300.  Hyperlipidemia</B> (e.g., hypercholesterolemia)";
            this.lblI3300.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI3200
            // 
            this.lblI3200.AccessibleName = "I3200";
            this.lblI3200.AutoSize = true;
            this.lblI3200.LineSpacing = 0F;
            this.lblI3200.Location = new System.Drawing.Point(47, 69);
            this.lblI3200.Name = "lblI3200";
            this.lblI3200.Size = new System.Drawing.Size(147, 14);
            this.lblI3200.TabIndex = 77;
            this.lblI3200.Text = "<B>I3200.  Hyperkalemia</B>";
            this.lblI3200.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI3100
            // 
            this.lblI3100.AccessibleName = "I3100";
            this.lblI3100.AutoSize = true;
            this.lblI3100.LineSpacing = 0F;
            this.lblI3100.Location = new System.Drawing.Point(47, 49);
            this.lblI3100.Name = "lblI3100";
            this.lblI3100.Size = new System.Drawing.Size(149, 14);
            this.lblI3100.TabIndex = 76;
            this.lblI3100.Text = "<B>I3100.  Hyponatremia</B>";
            this.lblI3100.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI2900
            // 
            this.lblI2900.AccessibleName = "I2900";
            this.lblI2900.AutoSize = true;
            this.lblI2900.LineSpacing = 0F;
            this.lblI2900.Location = new System.Drawing.Point(47, 29);
            this.lblI2900.Name = "lblI2900";
            this.lblI2900.Size = new System.Drawing.Size(465, 14);
            this.lblI2900.TabIndex = 75;
            this.lblI2900.Text = "<B>I2900.  Diabetes Mellitus (DM)</B> (e.g., diabetic retinopathy, nephropathy, a" +
                "nd neuropathy)";
            this.lblI2900.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI4800
            // 
            this.lblI4800.AccessibleName = "I4800";
            this.lblI4800.LineSpacing = 0F;
            this.lblI4800.Location = new System.Drawing.Point(87, 66);
            this.lblI4800.Name = "lblI4800";
            this.lblI4800.Size = new System.Drawing.Size(626, 29);
            this.lblI4800.TabIndex = 84;
            this.lblI4800.Text = resources.GetString("lblI4800.Text");
            this.lblI4800.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI4500
            // 
            this.lblI4500.AccessibleName = "I4500";
            this.lblI4500.AutoSize = true;
            this.lblI4500.LineSpacing = 0F;
            this.lblI4500.Location = new System.Drawing.Point(48, 46);
            this.lblI4500.Name = "lblI4500";
            this.lblI4500.Size = new System.Drawing.Size(448, 14);
            this.lblI4500.TabIndex = 83;
            this.lblI4500.Text = "<B>I4500.  Cerebrovascular Accident (CVA), Transient Ischemic Attack (TIA), or Str" +
                "oke</B>";
            this.lblI4500.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI4400
            // 
            this.lblI4400.AccessibleName = "I4400";
            this.lblI4400.AutoSize = true;
            this.lblI4400.LineSpacing = 0F;
            this.lblI4400.Location = new System.Drawing.Point(48, 26);
            this.lblI4400.Name = "lblI4400";
            this.lblI4400.Size = new System.Drawing.Size(153, 14);
            this.lblI4400.TabIndex = 82;
            this.lblI4400.Text = "<B>I4400.  Cerebral Palsy</B>";
            this.lblI4400.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI3900A
            // 
            this.lblI3900A.AccessibleName = "I3900";
            this.lblI3900A.AutoSize = true;
            this.lblI3900A.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblI3900A.Location = new System.Drawing.Point(47, 26);
            this.lblI3900A.Name = "lblI3900A";
            this.lblI3900A.Size = new System.Drawing.Size(43, 14);
            this.lblI3900A.TabIndex = 85;
            this.lblI3900A.Text = "I3900.  ";
            this.lblI3900A.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI4800A
            // 
            this.lblI4800A.AccessibleName = "I4800";
            this.lblI4800A.AutoSize = true;
            this.lblI4800A.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblI4800A.Location = new System.Drawing.Point(48, 66);
            this.lblI4800A.Name = "lblI4800A";
            this.lblI4800A.Size = new System.Drawing.Size(37, 14);
            this.lblI4800A.TabIndex = 86;
            this.lblI4800A.Text = "I4800.";
            this.lblI4800A.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblI6200A
            // 
            this.lblI6200A.AccessibleName = "I6200";
            this.lblI6200A.AutoSize = true;
            this.lblI6200A.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblI6200A.Location = new System.Drawing.Point(46, 25);
            this.lblI6200A.Name = "lblI6200A";
            this.lblI6200A.Size = new System.Drawing.Size(37, 14);
            this.lblI6200A.TabIndex = 256;
            this.lblI6200A.Text = "I6200.";
            this.lblI6200A.Click += new System.EventHandler(this.lblText_Click);
            // 
            // clrI8000J
            // 
            this.clrI8000J.AccessibleName = "I8000J";
            this.clrI8000J.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.clrI8000J.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clrI8000J.Icon = "del_16";
            this.clrI8000J.Location = new System.Drawing.Point(696, 298);
            this.clrI8000J.Name = "clrI8000J";
            this.clrI8000J.Size = new System.Drawing.Size(26, 23);
            this.clrI8000J.TabIndex = 255;
            this.clrI8000J.UseVisualStyleBackColor = false;
            this.clrI8000J.Click += new System.EventHandler(this.btnClearDiagnosis_Click);
            // 
            // clrI8000I
            // 
            this.clrI8000I.AccessibleName = "I8000I";
            this.clrI8000I.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.clrI8000I.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clrI8000I.Icon = "del_16";
            this.clrI8000I.Location = new System.Drawing.Point(696, 272);
            this.clrI8000I.Name = "clrI8000I";
            this.clrI8000I.Size = new System.Drawing.Size(26, 23);
            this.clrI8000I.TabIndex = 254;
            this.clrI8000I.UseVisualStyleBackColor = false;
            this.clrI8000I.Click += new System.EventHandler(this.btnClearDiagnosis_Click);
            // 
            // clrI8000H
            // 
            this.clrI8000H.AccessibleName = "I8000H";
            this.clrI8000H.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.clrI8000H.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clrI8000H.Icon = "del_16";
            this.clrI8000H.Location = new System.Drawing.Point(696, 246);
            this.clrI8000H.Name = "clrI8000H";
            this.clrI8000H.Size = new System.Drawing.Size(26, 23);
            this.clrI8000H.TabIndex = 253;
            this.clrI8000H.UseVisualStyleBackColor = false;
            this.clrI8000H.Click += new System.EventHandler(this.btnClearDiagnosis_Click);
            // 
            // clrI8000G
            // 
            this.clrI8000G.AccessibleName = "I8000G";
            this.clrI8000G.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.clrI8000G.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clrI8000G.Icon = "del_16";
            this.clrI8000G.Location = new System.Drawing.Point(696, 220);
            this.clrI8000G.Name = "clrI8000G";
            this.clrI8000G.Size = new System.Drawing.Size(26, 23);
            this.clrI8000G.TabIndex = 252;
            this.clrI8000G.UseVisualStyleBackColor = false;
            this.clrI8000G.Click += new System.EventHandler(this.btnClearDiagnosis_Click);
            // 
            // clrI8000F
            // 
            this.clrI8000F.AccessibleName = "I8000F";
            this.clrI8000F.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.clrI8000F.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clrI8000F.Icon = "del_16";
            this.clrI8000F.Location = new System.Drawing.Point(696, 194);
            this.clrI8000F.Name = "clrI8000F";
            this.clrI8000F.Size = new System.Drawing.Size(26, 23);
            this.clrI8000F.TabIndex = 251;
            this.clrI8000F.UseVisualStyleBackColor = false;
            this.clrI8000F.Click += new System.EventHandler(this.btnClearDiagnosis_Click);
            // 
            // clrI8000E
            // 
            this.clrI8000E.AccessibleName = "I8000E";
            this.clrI8000E.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.clrI8000E.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clrI8000E.Icon = "del_16";
            this.clrI8000E.Location = new System.Drawing.Point(696, 168);
            this.clrI8000E.Name = "clrI8000E";
            this.clrI8000E.Size = new System.Drawing.Size(26, 23);
            this.clrI8000E.TabIndex = 250;
            this.clrI8000E.UseVisualStyleBackColor = false;
            this.clrI8000E.Click += new System.EventHandler(this.btnClearDiagnosis_Click);
            // 
            // clrI8000D
            // 
            this.clrI8000D.AccessibleName = "I8000D";
            this.clrI8000D.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.clrI8000D.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clrI8000D.Icon = "del_16";
            this.clrI8000D.Location = new System.Drawing.Point(696, 142);
            this.clrI8000D.Name = "clrI8000D";
            this.clrI8000D.Size = new System.Drawing.Size(26, 23);
            this.clrI8000D.TabIndex = 249;
            this.clrI8000D.UseVisualStyleBackColor = false;
            this.clrI8000D.Click += new System.EventHandler(this.btnClearDiagnosis_Click);
            // 
            // clrI8000C
            // 
            this.clrI8000C.AccessibleName = "I8000C";
            this.clrI8000C.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.clrI8000C.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clrI8000C.Icon = "del_16";
            this.clrI8000C.Location = new System.Drawing.Point(696, 116);
            this.clrI8000C.Name = "clrI8000C";
            this.clrI8000C.Size = new System.Drawing.Size(26, 23);
            this.clrI8000C.TabIndex = 248;
            this.clrI8000C.UseVisualStyleBackColor = false;
            this.clrI8000C.Click += new System.EventHandler(this.btnClearDiagnosis_Click);
            // 
            // clrI8000B
            // 
            this.clrI8000B.AccessibleName = "I8000B";
            this.clrI8000B.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.clrI8000B.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clrI8000B.Icon = "del_16";
            this.clrI8000B.Location = new System.Drawing.Point(696, 90);
            this.clrI8000B.Name = "clrI8000B";
            this.clrI8000B.Size = new System.Drawing.Size(26, 23);
            this.clrI8000B.TabIndex = 247;
            this.clrI8000B.UseVisualStyleBackColor = false;
            this.clrI8000B.Click += new System.EventHandler(this.btnClearDiagnosis_Click);
            // 
            // clrI8000A
            // 
            this.clrI8000A.AccessibleName = "I8000A";
            this.clrI8000A.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.clrI8000A.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clrI8000A.Icon = "del_16";
            this.clrI8000A.Location = new System.Drawing.Point(696, 64);
            this.clrI8000A.Name = "clrI8000A";
            this.clrI8000A.Size = new System.Drawing.Size(26, 23);
            this.clrI8000A.TabIndex = 246;
            this.clrI8000A.UseVisualStyleBackColor = false;
            this.clrI8000A.Click += new System.EventHandler(this.btnClearDiagnosis_Click);
            // 
            // btnI8000J
            // 
            this.btnI8000J.AccessibleName = "I8000J";
            this.btnI8000J.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnI8000J.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnI8000J.Icon = "";
            this.btnI8000J.Location = new System.Drawing.Point(618, 298);
            this.btnI8000J.Name = "btnI8000J";
            this.btnI8000J.Size = new System.Drawing.Size(75, 23);
            this.btnI8000J.TabIndex = 245;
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
            this.btnI8000I.Location = new System.Drawing.Point(618, 272);
            this.btnI8000I.Name = "btnI8000I";
            this.btnI8000I.Size = new System.Drawing.Size(75, 23);
            this.btnI8000I.TabIndex = 244;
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
            this.btnI8000H.Location = new System.Drawing.Point(618, 246);
            this.btnI8000H.Name = "btnI8000H";
            this.btnI8000H.Size = new System.Drawing.Size(75, 23);
            this.btnI8000H.TabIndex = 243;
            this.btnI8000H.Text = "Select...";
            this.btnI8000H.UseVisualStyleBackColor = false;
            this.btnI8000H.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnI8000G
            // 
            this.btnI8000G.AccessibleName = "I8000G";
            this.btnI8000G.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnI8000G.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnI8000G.Icon = "";
            this.btnI8000G.Location = new System.Drawing.Point(618, 220);
            this.btnI8000G.Name = "btnI8000G";
            this.btnI8000G.Size = new System.Drawing.Size(75, 23);
            this.btnI8000G.TabIndex = 242;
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
            this.btnI8000F.Location = new System.Drawing.Point(618, 194);
            this.btnI8000F.Name = "btnI8000F";
            this.btnI8000F.Size = new System.Drawing.Size(75, 23);
            this.btnI8000F.TabIndex = 241;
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
            this.btnI8000E.Location = new System.Drawing.Point(618, 168);
            this.btnI8000E.Name = "btnI8000E";
            this.btnI8000E.Size = new System.Drawing.Size(75, 23);
            this.btnI8000E.TabIndex = 240;
            this.btnI8000E.Text = "Select...";
            this.btnI8000E.UseVisualStyleBackColor = false;
            this.btnI8000E.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnI8000D
            // 
            this.btnI8000D.AccessibleName = "I8000D";
            this.btnI8000D.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnI8000D.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnI8000D.Icon = "";
            this.btnI8000D.Location = new System.Drawing.Point(618, 142);
            this.btnI8000D.Name = "btnI8000D";
            this.btnI8000D.Size = new System.Drawing.Size(75, 23);
            this.btnI8000D.TabIndex = 239;
            this.btnI8000D.Text = "Select...";
            this.btnI8000D.UseVisualStyleBackColor = false;
            this.btnI8000D.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnI8000C
            // 
            this.btnI8000C.AccessibleName = "I8000C";
            this.btnI8000C.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnI8000C.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnI8000C.Icon = "";
            this.btnI8000C.Location = new System.Drawing.Point(618, 116);
            this.btnI8000C.Name = "btnI8000C";
            this.btnI8000C.Size = new System.Drawing.Size(75, 23);
            this.btnI8000C.TabIndex = 238;
            this.btnI8000C.Text = "Select...";
            this.btnI8000C.UseVisualStyleBackColor = false;
            this.btnI8000C.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnI8000B
            // 
            this.btnI8000B.AccessibleName = "I8000B";
            this.btnI8000B.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnI8000B.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnI8000B.Icon = "";
            this.btnI8000B.Location = new System.Drawing.Point(618, 90);
            this.btnI8000B.Name = "btnI8000B";
            this.btnI8000B.Size = new System.Drawing.Size(75, 23);
            this.btnI8000B.TabIndex = 237;
            this.btnI8000B.Text = "Select...";
            this.btnI8000B.UseVisualStyleBackColor = false;
            this.btnI8000B.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnI8000A
            // 
            this.btnI8000A.AccessibleName = "I8000A";
            this.btnI8000A.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnI8000A.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnI8000A.Icon = "";
            this.btnI8000A.Location = new System.Drawing.Point(618, 64);
            this.btnI8000A.Name = "btnI8000A";
            this.btnI8000A.Size = new System.Drawing.Size(75, 23);
            this.btnI8000A.TabIndex = 236;
            this.btnI8000A.Text = "Select...";
            this.btnI8000A.UseVisualStyleBackColor = false;
            this.btnI8000A.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // I8000J
            // 
            this.I8000J.AccessibleName = "I8000J";
            this.I8000J.Location = new System.Drawing.Point(519, 300);
            this.I8000J.Name = "I8000J";
            this.I8000J.ReadOnly = true;
            this.I8000J.Size = new System.Drawing.Size(93, 20);
            this.I8000J.TabIndex = 235;
            this.I8000J.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I8000I
            // 
            this.I8000I.AccessibleName = "I8000I";
            this.I8000I.Location = new System.Drawing.Point(519, 274);
            this.I8000I.Name = "I8000I";
            this.I8000I.ReadOnly = true;
            this.I8000I.Size = new System.Drawing.Size(93, 20);
            this.I8000I.TabIndex = 234;
            this.I8000I.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I8000H
            // 
            this.I8000H.AccessibleName = "I8000H";
            this.I8000H.Location = new System.Drawing.Point(519, 248);
            this.I8000H.Name = "I8000H";
            this.I8000H.ReadOnly = true;
            this.I8000H.Size = new System.Drawing.Size(93, 20);
            this.I8000H.TabIndex = 233;
            this.I8000H.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I8000G
            // 
            this.I8000G.AccessibleName = "I8000G";
            this.I8000G.Location = new System.Drawing.Point(519, 222);
            this.I8000G.Name = "I8000G";
            this.I8000G.ReadOnly = true;
            this.I8000G.Size = new System.Drawing.Size(93, 20);
            this.I8000G.TabIndex = 232;
            this.I8000G.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I8000F
            // 
            this.I8000F.AccessibleName = "I8000F";
            this.I8000F.Location = new System.Drawing.Point(519, 196);
            this.I8000F.Name = "I8000F";
            this.I8000F.ReadOnly = true;
            this.I8000F.Size = new System.Drawing.Size(93, 20);
            this.I8000F.TabIndex = 231;
            this.I8000F.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I8000E
            // 
            this.I8000E.AccessibleName = "I8000E";
            this.I8000E.Location = new System.Drawing.Point(519, 170);
            this.I8000E.Name = "I8000E";
            this.I8000E.ReadOnly = true;
            this.I8000E.Size = new System.Drawing.Size(93, 20);
            this.I8000E.TabIndex = 230;
            this.I8000E.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I8000D
            // 
            this.I8000D.AccessibleName = "I8000D";
            this.I8000D.Location = new System.Drawing.Point(519, 144);
            this.I8000D.Name = "I8000D";
            this.I8000D.ReadOnly = true;
            this.I8000D.Size = new System.Drawing.Size(93, 20);
            this.I8000D.TabIndex = 229;
            this.I8000D.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I8000C
            // 
            this.I8000C.AccessibleName = "I8000C";
            this.I8000C.Location = new System.Drawing.Point(519, 118);
            this.I8000C.Name = "I8000C";
            this.I8000C.ReadOnly = true;
            this.I8000C.Size = new System.Drawing.Size(93, 20);
            this.I8000C.TabIndex = 228;
            this.I8000C.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I8000B
            // 
            this.I8000B.AccessibleName = "I8000B";
            this.I8000B.Location = new System.Drawing.Point(519, 92);
            this.I8000B.Name = "I8000B";
            this.I8000B.ReadOnly = true;
            this.I8000B.Size = new System.Drawing.Size(93, 20);
            this.I8000B.TabIndex = 227;
            this.I8000B.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // I8000A
            // 
            this.I8000A.AccessibleName = "I8000A";
            this.I8000A.Location = new System.Drawing.Point(519, 66);
            this.I8000A.Name = "I8000A";
            this.I8000A.ReadOnly = true;
            this.I8000A.Size = new System.Drawing.Size(93, 20);
            this.I8000A.TabIndex = 226;
            this.I8000A.TextChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // txtI8000J
            // 
            this.txtI8000J.AccessibleName = "I8000J";
            this.txtI8000J.Location = new System.Drawing.Point(70, 300);
            this.txtI8000J.Name = "txtI8000J";
            this.txtI8000J.ReadOnly = true;
            this.txtI8000J.Size = new System.Drawing.Size(431, 20);
            this.txtI8000J.TabIndex = 225;
            // 
            // txtI8000I
            // 
            this.txtI8000I.AccessibleName = "I8000I";
            this.txtI8000I.Location = new System.Drawing.Point(70, 274);
            this.txtI8000I.Name = "txtI8000I";
            this.txtI8000I.ReadOnly = true;
            this.txtI8000I.Size = new System.Drawing.Size(431, 20);
            this.txtI8000I.TabIndex = 224;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(47, 302);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(16, 15);
            this.label19.TabIndex = 223;
            this.label19.Text = "J.";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(47, 276);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(13, 15);
            this.label20.TabIndex = 222;
            this.label20.Text = "I.";
            // 
            // txtI8000H
            // 
            this.txtI8000H.AccessibleName = "I8000H";
            this.txtI8000H.Location = new System.Drawing.Point(70, 248);
            this.txtI8000H.Name = "txtI8000H";
            this.txtI8000H.ReadOnly = true;
            this.txtI8000H.Size = new System.Drawing.Size(431, 20);
            this.txtI8000H.TabIndex = 221;
            // 
            // txtI8000G
            // 
            this.txtI8000G.AccessibleName = "I8000G";
            this.txtI8000G.Location = new System.Drawing.Point(70, 222);
            this.txtI8000G.Name = "txtI8000G";
            this.txtI8000G.ReadOnly = true;
            this.txtI8000G.Size = new System.Drawing.Size(431, 20);
            this.txtI8000G.TabIndex = 220;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(47, 250);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(19, 15);
            this.label15.TabIndex = 219;
            this.label15.Text = "H.";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(47, 224);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(19, 15);
            this.label16.TabIndex = 218;
            this.label16.Text = "G.";
            // 
            // txtI8000F
            // 
            this.txtI8000F.AccessibleName = "I8000F";
            this.txtI8000F.Location = new System.Drawing.Point(70, 196);
            this.txtI8000F.Name = "txtI8000F";
            this.txtI8000F.ReadOnly = true;
            this.txtI8000F.Size = new System.Drawing.Size(431, 20);
            this.txtI8000F.TabIndex = 217;
            // 
            // txtI8000E
            // 
            this.txtI8000E.AccessibleName = "I8000E";
            this.txtI8000E.Location = new System.Drawing.Point(70, 170);
            this.txtI8000E.Name = "txtI8000E";
            this.txtI8000E.ReadOnly = true;
            this.txtI8000E.Size = new System.Drawing.Size(431, 20);
            this.txtI8000E.TabIndex = 216;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(47, 198);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(16, 15);
            this.label17.TabIndex = 215;
            this.label17.Text = "F.";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(47, 172);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(18, 15);
            this.label18.TabIndex = 214;
            this.label18.Text = "E.";
            // 
            // txtI8000D
            // 
            this.txtI8000D.AccessibleName = "I8000D";
            this.txtI8000D.Location = new System.Drawing.Point(70, 144);
            this.txtI8000D.Name = "txtI8000D";
            this.txtI8000D.ReadOnly = true;
            this.txtI8000D.Size = new System.Drawing.Size(431, 20);
            this.txtI8000D.TabIndex = 213;
            // 
            // txtI8000C
            // 
            this.txtI8000C.AccessibleName = "I8000C";
            this.txtI8000C.Location = new System.Drawing.Point(70, 118);
            this.txtI8000C.Name = "txtI8000C";
            this.txtI8000C.ReadOnly = true;
            this.txtI8000C.Size = new System.Drawing.Size(431, 20);
            this.txtI8000C.TabIndex = 212;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(47, 146);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(19, 15);
            this.label13.TabIndex = 211;
            this.label13.Text = "D.";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(47, 120);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(19, 15);
            this.label14.TabIndex = 210;
            this.label14.Text = "C.";
            // 
            // txtI8000B
            // 
            this.txtI8000B.AccessibleName = "I8000B";
            this.txtI8000B.Location = new System.Drawing.Point(70, 92);
            this.txtI8000B.Name = "txtI8000B";
            this.txtI8000B.ReadOnly = true;
            this.txtI8000B.Size = new System.Drawing.Size(431, 20);
            this.txtI8000B.TabIndex = 209;
            // 
            // txtI8000A
            // 
            this.txtI8000A.AccessibleName = "I8000A";
            this.txtI8000A.Location = new System.Drawing.Point(70, 66);
            this.txtI8000A.Name = "txtI8000A";
            this.txtI8000A.ReadOnly = true;
            this.txtI8000A.Size = new System.Drawing.Size(431, 20);
            this.txtI8000A.TabIndex = 208;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(47, 94);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(18, 15);
            this.label12.TabIndex = 207;
            this.label12.Text = "B.";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(47, 68);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 15);
            this.label11.TabIndex = 206;
            this.label11.Text = "A.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(47, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(496, 14);
            this.label3.TabIndex = 205;
            this.label3.Text = "Enter diagnosis on line and ICD code in boxes. Include the decimal for the code i" +
                "n the appropriate box.";
            // 
            // lblI8000
            // 
            this.lblI8000.AccessibleName = "I8000";
            this.lblI8000.AutoSize = true;
            this.lblI8000.LineSpacing = 0F;
            this.lblI8000.Location = new System.Drawing.Point(47, 27);
            this.lblI8000.Name = "lblI8000";
            this.lblI8000.Size = new System.Drawing.Size(192, 14);
            this.lblI8000.TabIndex = 203;
            this.lblI8000.Text = "<B>I8000.  Additional active diagnoses";
            // 
            // I8000
            // 
            this.I8000.AccessibleName = "I8000";
            this.I8000.AutoSize = true;
            this.I8000.Location = new System.Drawing.Point(26, 28);
            this.I8000.Name = "I8000";
            this.I8000.Size = new System.Drawing.Size(15, 14);
            this.I8000.TabIndex = 202;
            this.I8000.UseVisualStyleBackColor = true;
            // 
            // panelNotification1
            // 
            this.panelNotification1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotification1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelNotification1.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification1.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification1.BorderWidth = 1;
            this.panelNotification1.Controls.Add(this.label5);
            this.panelNotification1.Location = new System.Drawing.Point(0, 0);
            this.panelNotification1.Name = "panelNotification1";
            this.panelNotification1.Size = new System.Drawing.Size(727, 22);
            this.panelNotification1.TabIndex = 204;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(47, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 14);
            this.label5.TabIndex = 7;
            this.label5.Text = "Other";
            // 
            // lblI6300
            // 
            this.lblI6300.AccessibleName = "I6300";
            this.lblI6300.AutoSize = true;
            this.lblI6300.LineSpacing = 0F;
            this.lblI6300.Location = new System.Drawing.Point(46, 57);
            this.lblI6300.Name = "lblI6300";
            this.lblI6300.Size = new System.Drawing.Size(174, 14);
            this.lblI6300.TabIndex = 195;
            this.lblI6300.Text = "<B>I6300.  Respiratory Failure</B>";
            this.lblI6300.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I6300
            // 
            this.I6300.AccessibleName = "I6300";
            this.I6300.AutoSize = true;
            this.I6300.Location = new System.Drawing.Point(25, 58);
            this.I6300.Name = "I6300";
            this.I6300.Size = new System.Drawing.Size(15, 14);
            this.I6300.TabIndex = 194;
            this.I6300.UseVisualStyleBackColor = true;
            this.I6300.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI6200
            // 
            this.lblI6200.AccessibleName = "I6200";
            this.lblI6200.LineSpacing = 0F;
            this.lblI6200.Location = new System.Drawing.Point(85, 25);
            this.lblI6200.Name = "lblI6200";
            this.lblI6200.Size = new System.Drawing.Size(636, 27);
            this.lblI6200.TabIndex = 192;
            this.lblI6200.Text = "<B>Asthma, Chronic Obstructive Pulmonary Disease (COPD), or Chronic Lung Disease<" +
                "/B> (e.g., chronic bronchitis and restrictive lung diseases such as asbestosis)";
            this.lblI6200.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I6200
            // 
            this.I6200.AccessibleName = "I6200";
            this.I6200.AutoSize = true;
            this.I6200.Location = new System.Drawing.Point(25, 26);
            this.I6200.Name = "I6200";
            this.I6200.Size = new System.Drawing.Size(15, 14);
            this.I6200.TabIndex = 191;
            this.I6200.UseVisualStyleBackColor = true;
            this.I6200.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // panelNotification10
            // 
            this.panelNotification10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotification10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelNotification10.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification10.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification10.BorderWidth = 1;
            this.panelNotification10.Controls.Add(this.label23);
            this.panelNotification10.Location = new System.Drawing.Point(-1, -2);
            this.panelNotification10.Name = "panelNotification10";
            this.panelNotification10.Size = new System.Drawing.Size(727, 22);
            this.panelNotification10.TabIndex = 193;
            // 
            // label23
            // 
            this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.label23.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(47, 4);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(66, 14);
            this.label23.TabIndex = 7;
            this.label23.Text = "Pulmonary";
            // 
            // lblI6000
            // 
            this.lblI6000.AccessibleName = "I6000";
            this.lblI6000.AutoSize = true;
            this.lblI6000.LineSpacing = 0F;
            this.lblI6000.Location = new System.Drawing.Point(46, 108);
            this.lblI6000.Name = "lblI6000";
            this.lblI6000.Size = new System.Drawing.Size(419, 14);
            this.lblI6000.TabIndex = 188;
            this.lblI6000.Text = "<B>I6000.  Schizophrenia</B> (e.g., schizoaffective and schizophreniform disorder" +
                "s)";
            this.lblI6000.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I6000
            // 
            this.I6000.AccessibleName = "I6000";
            this.I6000.AutoSize = true;
            this.I6000.Location = new System.Drawing.Point(25, 109);
            this.I6000.Name = "I6000";
            this.I6000.Size = new System.Drawing.Size(15, 14);
            this.I6000.TabIndex = 187;
            this.I6000.UseVisualStyleBackColor = true;
            this.I6000.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5950
            // 
            this.lblI5950.AccessibleName = "I5950";
            this.lblI5950.AutoSize = true;
            this.lblI5950.LineSpacing = 0F;
            this.lblI5950.Location = new System.Drawing.Point(46, 88);
            this.lblI5950.Name = "lblI5950";
            this.lblI5950.Size = new System.Drawing.Size(305, 14);
            this.lblI5950.TabIndex = 186;
            this.lblI5950.Text = "<B>I5950.  Psychotic Disorder</B> (other than schizophrenia)";
            this.lblI5950.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5950
            // 
            this.I5950.AccessibleName = "I5950";
            this.I5950.AutoSize = true;
            this.I5950.Location = new System.Drawing.Point(25, 89);
            this.I5950.Name = "I5950";
            this.I5950.Size = new System.Drawing.Size(15, 14);
            this.I5950.TabIndex = 185;
            this.I5950.UseVisualStyleBackColor = true;
            this.I5950.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5900
            // 
            this.lblI5900.AccessibleName = "I5900";
            this.lblI5900.AutoSize = true;
            this.lblI5900.LineSpacing = 0F;
            this.lblI5900.Location = new System.Drawing.Point(46, 68);
            this.lblI5900.Name = "lblI5900";
            this.lblI5900.Size = new System.Drawing.Size(253, 14);
            this.lblI5900.TabIndex = 184;
            this.lblI5900.Text = "<B>I5900.  Manic Depression</B> (bipolar disease)";
            this.lblI5900.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5900
            // 
            this.I5900.AccessibleName = "I5900";
            this.I5900.AutoSize = true;
            this.I5900.Location = new System.Drawing.Point(25, 69);
            this.I5900.Name = "I5900";
            this.I5900.Size = new System.Drawing.Size(15, 14);
            this.I5900.TabIndex = 183;
            this.I5900.UseVisualStyleBackColor = true;
            this.I5900.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5800
            // 
            this.lblI5800.AccessibleName = "I5800";
            this.lblI5800.AutoSize = true;
            this.lblI5800.LineSpacing = 0F;
            this.lblI5800.Location = new System.Drawing.Point(46, 48);
            this.lblI5800.Name = "lblI5800";
            this.lblI5800.Size = new System.Drawing.Size(233, 14);
            this.lblI5800.TabIndex = 182;
            this.lblI5800.Text = "<B>I5800.  Depression</B> (other than bipolar)";
            this.lblI5800.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5800
            // 
            this.I5800.AccessibleName = "I5800";
            this.I5800.AutoSize = true;
            this.I5800.Location = new System.Drawing.Point(25, 49);
            this.I5800.Name = "I5800";
            this.I5800.Size = new System.Drawing.Size(15, 14);
            this.I5800.TabIndex = 181;
            this.I5800.UseVisualStyleBackColor = true;
            this.I5800.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5700
            // 
            this.lblI5700.AccessibleName = "I5700";
            this.lblI5700.AutoSize = true;
            this.lblI5700.LineSpacing = 0F;
            this.lblI5700.Location = new System.Drawing.Point(46, 28);
            this.lblI5700.Name = "lblI5700";
            this.lblI5700.Size = new System.Drawing.Size(163, 14);
            this.lblI5700.TabIndex = 179;
            this.lblI5700.Text = "<B>I5700.  Anxiety Disorder</B>";
            this.lblI5700.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5700
            // 
            this.I5700.AccessibleName = "I5700";
            this.I5700.AutoSize = true;
            this.I5700.Location = new System.Drawing.Point(25, 29);
            this.I5700.Name = "I5700";
            this.I5700.Size = new System.Drawing.Size(15, 14);
            this.I5700.TabIndex = 178;
            this.I5700.UseVisualStyleBackColor = true;
            this.I5700.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // panelNotification11
            // 
            this.panelNotification11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotification11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelNotification11.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification11.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification11.BorderWidth = 1;
            this.panelNotification11.Controls.Add(this.label24);
            this.panelNotification11.Location = new System.Drawing.Point(-1, 1);
            this.panelNotification11.Name = "panelNotification11";
            this.panelNotification11.Size = new System.Drawing.Size(727, 22);
            this.panelNotification11.TabIndex = 180;
            // 
            // label24
            // 
            this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.label24.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(47, 4);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(152, 14);
            this.label24.TabIndex = 7;
            this.label24.Text = "Psychiatric/Mood Disorder";
            // 
            // lblI5600
            // 
            this.lblI5600.AccessibleName = "I5600";
            this.lblI5600.AutoSize = true;
            this.lblI5600.LineSpacing = 0F;
            this.lblI5600.Location = new System.Drawing.Point(46, 26);
            this.lblI5600.Name = "lblI5600";
            this.lblI5600.Size = new System.Drawing.Size(348, 14);
            this.lblI5600.TabIndex = 176;
            this.lblI5600.Text = "<B>I5600.  Malnutrition</B> (protein or calorie) or at risk for malnutrition";
            this.lblI5600.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5600
            // 
            this.I5600.AccessibleName = "I5600";
            this.I5600.AutoSize = true;
            this.I5600.Location = new System.Drawing.Point(25, 27);
            this.I5600.Name = "I5600";
            this.I5600.Size = new System.Drawing.Size(15, 14);
            this.I5600.TabIndex = 175;
            this.I5600.UseVisualStyleBackColor = true;
            this.I5600.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // panelNotification12
            // 
            this.panelNotification12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNotification12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.panelNotification12.BorderColor = System.Drawing.Color.Gainsboro;
            this.panelNotification12.BorderColorHighlight = System.Drawing.Color.Gainsboro;
            this.panelNotification12.BorderWidth = 1;
            this.panelNotification12.Controls.Add(this.label25);
            this.panelNotification12.Location = new System.Drawing.Point(-1, -1);
            this.panelNotification12.Name = "panelNotification12";
            this.panelNotification12.Size = new System.Drawing.Size(727, 22);
            this.panelNotification12.TabIndex = 177;
            // 
            // label25
            // 
            this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.label25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(47, 4);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(63, 14);
            this.label25.TabIndex = 7;
            this.label25.Text = "Nutritional";
            // 
            // lblI5500
            // 
            this.lblI5500.AccessibleName = "I5500";
            this.lblI5500.AutoSize = true;
            this.lblI5500.LineSpacing = 0F;
            this.lblI5500.Location = new System.Drawing.Point(48, 257);
            this.lblI5500.Name = "lblI5500";
            this.lblI5500.Size = new System.Drawing.Size(191, 14);
            this.lblI5500.TabIndex = 174;
            this.lblI5500.Text = "<B>I5500.  Traumatic Brain Injury (TBI)";
            this.lblI5500.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5500
            // 
            this.I5500.AccessibleName = "I5500";
            this.I5500.AutoSize = true;
            this.I5500.Location = new System.Drawing.Point(27, 258);
            this.I5500.Name = "I5500";
            this.I5500.Size = new System.Drawing.Size(15, 14);
            this.I5500.TabIndex = 173;
            this.I5500.UseVisualStyleBackColor = true;
            this.I5500.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5400
            // 
            this.lblI5400.AccessibleName = "I5400";
            this.lblI5400.AutoSize = true;
            this.lblI5400.LineSpacing = 0F;
            this.lblI5400.Location = new System.Drawing.Point(48, 237);
            this.lblI5400.Name = "lblI5400";
            this.lblI5400.Size = new System.Drawing.Size(198, 14);
            this.lblI5400.TabIndex = 172;
            this.lblI5400.Text = "<B>I5400.  Seizure Disorder or Epilepsy";
            this.lblI5400.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5400
            // 
            this.I5400.AccessibleName = "I5400";
            this.I5400.AutoSize = true;
            this.I5400.Location = new System.Drawing.Point(27, 238);
            this.I5400.Name = "I5400";
            this.I5400.Size = new System.Drawing.Size(15, 14);
            this.I5400.TabIndex = 171;
            this.I5400.UseVisualStyleBackColor = true;
            this.I5400.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5300
            // 
            this.lblI5300.AccessibleName = "I5300";
            this.lblI5300.AutoSize = true;
            this.lblI5300.LineSpacing = 0F;
            this.lblI5300.Location = new System.Drawing.Point(48, 197);
            this.lblI5300.Name = "lblI5300";
            this.lblI5300.Size = new System.Drawing.Size(158, 14);
            this.lblI5300.TabIndex = 168;
            this.lblI5300.Text = "<B>I5300.  Parkinson\'s Disease";
            this.lblI5300.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5300
            // 
            this.I5300.AccessibleName = "I5300";
            this.I5300.AutoSize = true;
            this.I5300.Location = new System.Drawing.Point(27, 198);
            this.I5300.Name = "I5300";
            this.I5300.Size = new System.Drawing.Size(15, 14);
            this.I5300.TabIndex = 167;
            this.I5300.UseVisualStyleBackColor = true;
            this.I5300.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5250
            // 
            this.lblI5250.AccessibleName = "I5250";
            this.lblI5250.AutoSize = true;
            this.lblI5250.LineSpacing = 0F;
            this.lblI5250.Location = new System.Drawing.Point(48, 177);
            this.lblI5250.Name = "lblI5250";
            this.lblI5250.Size = new System.Drawing.Size(162, 14);
            this.lblI5250.TabIndex = 166;
            this.lblI5250.Text = "<B>I5250.  Huntington\'s Disease";
            this.lblI5250.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5250
            // 
            this.I5250.AccessibleName = "I5250";
            this.I5250.AutoSize = true;
            this.I5250.Location = new System.Drawing.Point(27, 178);
            this.I5250.Name = "I5250";
            this.I5250.Size = new System.Drawing.Size(15, 14);
            this.I5250.TabIndex = 165;
            this.I5250.UseVisualStyleBackColor = true;
            this.I5250.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5200
            // 
            this.lblI5200.AccessibleName = "I5200";
            this.lblI5200.AutoSize = true;
            this.lblI5200.LineSpacing = 0F;
            this.lblI5200.Location = new System.Drawing.Point(48, 157);
            this.lblI5200.Name = "lblI5200";
            this.lblI5200.Size = new System.Drawing.Size(170, 14);
            this.lblI5200.TabIndex = 164;
            this.lblI5200.Text = "<B>I5200.  Multiple Sclerosis (MS)";
            this.lblI5200.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5200
            // 
            this.I5200.AccessibleName = "I5200";
            this.I5200.AutoSize = true;
            this.I5200.Location = new System.Drawing.Point(27, 158);
            this.I5200.Name = "I5200";
            this.I5200.Size = new System.Drawing.Size(15, 14);
            this.I5200.TabIndex = 163;
            this.I5200.UseVisualStyleBackColor = true;
            this.I5200.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5100
            // 
            this.lblI5100.AccessibleName = "I5100";
            this.lblI5100.AutoSize = true;
            this.lblI5100.LineSpacing = 0F;
            this.lblI5100.Location = new System.Drawing.Point(48, 137);
            this.lblI5100.Name = "lblI5100";
            this.lblI5100.Size = new System.Drawing.Size(121, 14);
            this.lblI5100.TabIndex = 162;
            this.lblI5100.Text = "<B>I5100.  Quadriplegia";
            this.lblI5100.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5100
            // 
            this.I5100.AccessibleName = "I5100";
            this.I5100.AutoSize = true;
            this.I5100.Location = new System.Drawing.Point(27, 138);
            this.I5100.Name = "I5100";
            this.I5100.Size = new System.Drawing.Size(15, 14);
            this.I5100.TabIndex = 161;
            this.I5100.UseVisualStyleBackColor = true;
            this.I5100.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5000
            // 
            this.lblI5000.AccessibleName = "I5000";
            this.lblI5000.AutoSize = true;
            this.lblI5000.LineSpacing = 0F;
            this.lblI5000.Location = new System.Drawing.Point(48, 117);
            this.lblI5000.Name = "lblI5000";
            this.lblI5000.Size = new System.Drawing.Size(111, 14);
            this.lblI5000.TabIndex = 160;
            this.lblI5000.Text = "<B>I5000.  Paraplegia";
            this.lblI5000.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I5000
            // 
            this.I5000.AccessibleName = "I5000";
            this.I5000.AutoSize = true;
            this.I5000.Location = new System.Drawing.Point(27, 118);
            this.I5000.Name = "I5000";
            this.I5000.Size = new System.Drawing.Size(15, 14);
            this.I5000.TabIndex = 159;
            this.I5000.UseVisualStyleBackColor = true;
            this.I5000.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI4900
            // 
            this.lblI4900.AccessibleName = "I4900";
            this.lblI4900.AutoSize = true;
            this.lblI4900.LineSpacing = 0F;
            this.lblI4900.Location = new System.Drawing.Point(48, 97);
            this.lblI4900.Name = "lblI4900";
            this.lblI4900.Size = new System.Drawing.Size(209, 14);
            this.lblI4900.TabIndex = 157;
            this.lblI4900.Text = "<B>I4900.  Hemiplegia or Hemiparesis</B>";
            this.lblI4900.Click += new System.EventHandler(this.lblText_Click);
            // 
            // I4900
            // 
            this.I4900.AccessibleName = "I4900";
            this.I4900.AutoSize = true;
            this.I4900.Location = new System.Drawing.Point(27, 98);
            this.I4900.Name = "I4900";
            this.I4900.Size = new System.Drawing.Size(15, 14);
            this.I4900.TabIndex = 158;
            this.I4900.UseVisualStyleBackColor = true;
            this.I4900.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // pnlI0200
            // 
            this.pnlI0200.Controls.Add(this.I0900);
            this.pnlI0200.Controls.Add(this.lblI0900);
            this.pnlI0200.Controls.Add(this.lblI0600);
            this.pnlI0200.Controls.Add(this.panelNotification2);
            this.pnlI0200.Controls.Add(this.I0200);
            this.pnlI0200.Controls.Add(this.I0600);
            this.pnlI0200.Controls.Add(this.I0700);
            this.pnlI0200.Controls.Add(this.I0800);
            this.pnlI0200.Controls.Add(this.lblI0200);
            this.pnlI0200.Controls.Add(this.lblI0700);
            this.pnlI0200.Controls.Add(this.lblI0800);
            this.pnlI0200.Location = new System.Drawing.Point(0, 44);
            this.pnlI0200.Name = "pnlI0200";
            this.pnlI0200.Size = new System.Drawing.Size(725, 125);
            this.pnlI0200.TabIndex = 8;
            // 
            // I0900
            // 
            this.I0900.AccessibleName = "I0900";
            this.I0900.AutoSize = true;
            this.I0900.Location = new System.Drawing.Point(26, 107);
            this.I0900.Name = "I0900";
            this.I0900.Size = new System.Drawing.Size(15, 14);
            this.I0900.TabIndex = 56;
            this.I0900.UseVisualStyleBackColor = true;
            this.I0900.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI0900
            // 
            this.lblI0900.AccessibleName = "I0900";
            this.lblI0900.AutoSize = true;
            this.lblI0900.LineSpacing = 0F;
            this.lblI0900.Location = new System.Drawing.Point(47, 106);
            this.lblI0900.Name = "lblI0900";
            this.lblI0900.Size = new System.Drawing.Size(425, 14);
            this.lblI0900.TabIndex = 57;
            this.lblI0900.Text = "<B>I0900.  Peripheral Vascular Disease (PVD) or Peripheral Arterial Disease (PAD)" +
                "</B>";
            this.lblI0900.Click += new System.EventHandler(this.lblText_Click);
            // 
            // pnlI1550
            // 
            this.pnlI1550.Controls.Add(this.lblI1550);
            this.pnlI1550.Controls.Add(this.panelNotification4);
            this.pnlI1550.Controls.Add(this.I1550);
            this.pnlI1550.Controls.Add(this.I1650);
            this.pnlI1550.Controls.Add(this.lblI1650);
            this.pnlI1550.Location = new System.Drawing.Point(0, 168);
            this.pnlI1550.Name = "pnlI1550";
            this.pnlI1550.Size = new System.Drawing.Size(725, 70);
            this.pnlI1550.TabIndex = 260;
            // 
            // pnlI1700
            // 
            this.pnlI1700.Controls.Add(this.lblI2100);
            this.pnlI1700.Controls.Add(this.panelNotification5);
            this.pnlI1700.Controls.Add(this.I1700);
            this.pnlI1700.Controls.Add(this.I2000);
            this.pnlI1700.Controls.Add(this.I2100);
            this.pnlI1700.Controls.Add(this.I2200);
            this.pnlI1700.Controls.Add(this.I2300);
            this.pnlI1700.Controls.Add(this.I2500);
            this.pnlI1700.Controls.Add(this.lblI1700);
            this.pnlI1700.Controls.Add(this.lblI2000);
            this.pnlI1700.Controls.Add(this.lblI2200);
            this.pnlI1700.Controls.Add(this.lblI2300);
            this.pnlI1700.Controls.Add(this.lblI2500);
            this.pnlI1700.Location = new System.Drawing.Point(0, 237);
            this.pnlI1700.Name = "pnlI1700";
            this.pnlI1700.Size = new System.Drawing.Size(725, 147);
            this.pnlI1700.TabIndex = 261;
            // 
            // pnlI2900
            // 
            this.pnlI2900.Controls.Add(this.lblI3100);
            this.pnlI2900.Controls.Add(this.panelNotification6);
            this.pnlI2900.Controls.Add(this.I2900);
            this.pnlI2900.Controls.Add(this.I3100);
            this.pnlI2900.Controls.Add(this.I3200);
            this.pnlI2900.Controls.Add(this.I3300);
            this.pnlI2900.Controls.Add(this.lblI2900);
            this.pnlI2900.Controls.Add(this.lblI3200);
            this.pnlI2900.Controls.Add(this.lblI3300);
            this.pnlI2900.Location = new System.Drawing.Point(0, 385);
            this.pnlI2900.Name = "pnlI2900";
            this.pnlI2900.Size = new System.Drawing.Size(725, 109);
            this.pnlI2900.TabIndex = 262;
            // 
            // pnlI3900
            // 
            this.pnlI3900.Controls.Add(this.lblI3900);
            this.pnlI3900.Controls.Add(this.lblI3900A);
            this.pnlI3900.Controls.Add(this.panelNotification7);
            this.pnlI3900.Controls.Add(this.I3900);
            this.pnlI3900.Controls.Add(this.I4000);
            this.pnlI3900.Controls.Add(this.lblI4000);
            this.pnlI3900.Location = new System.Drawing.Point(0, 495);
            this.pnlI3900.Name = "pnlI3900";
            this.pnlI3900.Size = new System.Drawing.Size(725, 81);
            this.pnlI3900.TabIndex = 263;
            // 
            // pnlI4400
            // 
            this.pnlI4400.Controls.Add(this.I5350);
            this.pnlI4400.Controls.Add(this.lblI5350);
            this.pnlI4400.Controls.Add(this.lblI5000);
            this.pnlI4400.Controls.Add(this.lblI4800A);
            this.pnlI4400.Controls.Add(this.pnlNeurological);
            this.pnlI4400.Controls.Add(this.I4400);
            this.pnlI4400.Controls.Add(this.I4500);
            this.pnlI4400.Controls.Add(this.I4800);
            this.pnlI4400.Controls.Add(this.lblI4400);
            this.pnlI4400.Controls.Add(this.lblI4500);
            this.pnlI4400.Controls.Add(this.lblI4800);
            this.pnlI4400.Controls.Add(this.I4900);
            this.pnlI4400.Controls.Add(this.lblI4900);
            this.pnlI4400.Controls.Add(this.I5000);
            this.pnlI4400.Controls.Add(this.I5100);
            this.pnlI4400.Controls.Add(this.lblI5100);
            this.pnlI4400.Controls.Add(this.I5200);
            this.pnlI4400.Controls.Add(this.lblI5200);
            this.pnlI4400.Controls.Add(this.I5250);
            this.pnlI4400.Controls.Add(this.lblI5250);
            this.pnlI4400.Controls.Add(this.I5300);
            this.pnlI4400.Controls.Add(this.lblI5300);
            this.pnlI4400.Controls.Add(this.I5400);
            this.pnlI4400.Controls.Add(this.lblI5400);
            this.pnlI4400.Controls.Add(this.I5500);
            this.pnlI4400.Controls.Add(this.lblI5500);
            this.pnlI4400.Location = new System.Drawing.Point(0, 576);
            this.pnlI4400.Name = "pnlI4400";
            this.pnlI4400.Size = new System.Drawing.Size(725, 277);
            this.pnlI4400.TabIndex = 264;
            // 
            // I5350
            // 
            this.I5350.AccessibleName = "I5350";
            this.I5350.AutoSize = true;
            this.I5350.Location = new System.Drawing.Point(27, 218);
            this.I5350.Name = "I5350";
            this.I5350.Size = new System.Drawing.Size(15, 14);
            this.I5350.TabIndex = 175;
            this.I5350.UseVisualStyleBackColor = true;
            this.I5350.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI5350
            // 
            this.lblI5350.AccessibleName = "I5350";
            this.lblI5350.AutoSize = true;
            this.lblI5350.LineSpacing = 0F;
            this.lblI5350.Location = new System.Drawing.Point(48, 217);
            this.lblI5350.Name = "lblI5350";
            this.lblI5350.Size = new System.Drawing.Size(160, 14);
            this.lblI5350.TabIndex = 176;
            this.lblI5350.Text = "<B>I5350.  Tourette\'s Syndrome";
            this.lblI5350.Click += new System.EventHandler(this.lblText_Click);
            // 
            // pnlI5600
            // 
            this.pnlI5600.Controls.Add(this.lblI5600);
            this.pnlI5600.Controls.Add(this.panelNotification12);
            this.pnlI5600.Controls.Add(this.I5600);
            this.pnlI5600.Location = new System.Drawing.Point(0, 853);
            this.pnlI5600.Name = "pnlI5600";
            this.pnlI5600.Size = new System.Drawing.Size(725, 49);
            this.pnlI5600.TabIndex = 265;
            // 
            // pnlI5700
            // 
            this.pnlI5700.Controls.Add(this.I6100);
            this.pnlI5700.Controls.Add(this.lblI6100);
            this.pnlI5700.Controls.Add(this.lblI5900);
            this.pnlI5700.Controls.Add(this.panelNotification11);
            this.pnlI5700.Controls.Add(this.I5700);
            this.pnlI5700.Controls.Add(this.lblI5700);
            this.pnlI5700.Controls.Add(this.I5800);
            this.pnlI5700.Controls.Add(this.lblI5800);
            this.pnlI5700.Controls.Add(this.I5900);
            this.pnlI5700.Controls.Add(this.I5950);
            this.pnlI5700.Controls.Add(this.lblI5950);
            this.pnlI5700.Controls.Add(this.I6000);
            this.pnlI5700.Controls.Add(this.lblI6000);
            this.pnlI5700.Location = new System.Drawing.Point(0, 901);
            this.pnlI5700.Name = "pnlI5700";
            this.pnlI5700.Size = new System.Drawing.Size(725, 148);
            this.pnlI5700.TabIndex = 266;
            // 
            // I6100
            // 
            this.I6100.AccessibleName = "I6100";
            this.I6100.AutoSize = true;
            this.I6100.Location = new System.Drawing.Point(25, 129);
            this.I6100.Name = "I6100";
            this.I6100.Size = new System.Drawing.Size(15, 14);
            this.I6100.TabIndex = 189;
            this.I6100.UseVisualStyleBackColor = true;
            this.I6100.TriStateCheckedChanged += new System.EventHandler(this.ChangeAnswer);
            // 
            // lblI6100
            // 
            this.lblI6100.AccessibleName = "I6100";
            this.lblI6100.AutoSize = true;
            this.lblI6100.LineSpacing = 0F;
            this.lblI6100.Location = new System.Drawing.Point(46, 128);
            this.lblI6100.Name = "lblI6100";
            this.lblI6100.Size = new System.Drawing.Size(270, 14);
            this.lblI6100.TabIndex = 190;
            this.lblI6100.Text = "<B>I6100.  Post Traumatic Stress Disorder (PTSD)</B>";
            this.lblI6100.Click += new System.EventHandler(this.lblText_Click);
            // 
            // pnlI6200
            // 
            this.pnlI6200.Controls.Add(this.lblI6200);
            this.pnlI6200.Controls.Add(this.panelNotification10);
            this.pnlI6200.Controls.Add(this.I6200);
            this.pnlI6200.Controls.Add(this.I6300);
            this.pnlI6200.Controls.Add(this.lblI6300);
            this.pnlI6200.Controls.Add(this.lblI6200A);
            this.pnlI6200.Location = new System.Drawing.Point(0, 1049);
            this.pnlI6200.Name = "pnlI6200";
            this.pnlI6200.Size = new System.Drawing.Size(725, 81);
            this.pnlI6200.TabIndex = 267;
            // 
            // pnlI8000
            // 
            this.pnlI8000.Controls.Add(this.txtI8000A);
            this.pnlI8000.Controls.Add(this.panelNotification1);
            this.pnlI8000.Controls.Add(this.I8000);
            this.pnlI8000.Controls.Add(this.lblI8000);
            this.pnlI8000.Controls.Add(this.label3);
            this.pnlI8000.Controls.Add(this.label11);
            this.pnlI8000.Controls.Add(this.label12);
            this.pnlI8000.Controls.Add(this.txtI8000B);
            this.pnlI8000.Controls.Add(this.label14);
            this.pnlI8000.Controls.Add(this.label13);
            this.pnlI8000.Controls.Add(this.txtI8000C);
            this.pnlI8000.Controls.Add(this.txtI8000D);
            this.pnlI8000.Controls.Add(this.clrI8000J);
            this.pnlI8000.Controls.Add(this.label18);
            this.pnlI8000.Controls.Add(this.clrI8000I);
            this.pnlI8000.Controls.Add(this.label17);
            this.pnlI8000.Controls.Add(this.clrI8000H);
            this.pnlI8000.Controls.Add(this.txtI8000E);
            this.pnlI8000.Controls.Add(this.clrI8000G);
            this.pnlI8000.Controls.Add(this.txtI8000F);
            this.pnlI8000.Controls.Add(this.clrI8000F);
            this.pnlI8000.Controls.Add(this.label16);
            this.pnlI8000.Controls.Add(this.clrI8000E);
            this.pnlI8000.Controls.Add(this.label15);
            this.pnlI8000.Controls.Add(this.clrI8000D);
            this.pnlI8000.Controls.Add(this.txtI8000G);
            this.pnlI8000.Controls.Add(this.clrI8000B);
            this.pnlI8000.Controls.Add(this.txtI8000H);
            this.pnlI8000.Controls.Add(this.clrI8000A);
            this.pnlI8000.Controls.Add(this.label20);
            this.pnlI8000.Controls.Add(this.clrI8000C);
            this.pnlI8000.Controls.Add(this.label19);
            this.pnlI8000.Controls.Add(this.btnI8000J);
            this.pnlI8000.Controls.Add(this.txtI8000I);
            this.pnlI8000.Controls.Add(this.btnI8000I);
            this.pnlI8000.Controls.Add(this.txtI8000J);
            this.pnlI8000.Controls.Add(this.btnI8000H);
            this.pnlI8000.Controls.Add(this.I8000A);
            this.pnlI8000.Controls.Add(this.btnI8000G);
            this.pnlI8000.Controls.Add(this.I8000B);
            this.pnlI8000.Controls.Add(this.btnI8000F);
            this.pnlI8000.Controls.Add(this.I8000C);
            this.pnlI8000.Controls.Add(this.btnI8000E);
            this.pnlI8000.Controls.Add(this.I8000D);
            this.pnlI8000.Controls.Add(this.btnI8000D);
            this.pnlI8000.Controls.Add(this.I8000E);
            this.pnlI8000.Controls.Add(this.btnI8000C);
            this.pnlI8000.Controls.Add(this.I8000F);
            this.pnlI8000.Controls.Add(this.btnI8000B);
            this.pnlI8000.Controls.Add(this.I8000G);
            this.pnlI8000.Controls.Add(this.btnI8000A);
            this.pnlI8000.Controls.Add(this.I8000H);
            this.pnlI8000.Controls.Add(this.I8000J);
            this.pnlI8000.Controls.Add(this.I8000I);
            this.pnlI8000.Location = new System.Drawing.Point(0, 1130);
            this.pnlI8000.Name = "pnlI8000";
            this.pnlI8000.Size = new System.Drawing.Size(725, 346);
            this.pnlI8000.TabIndex = 257;
            // 
            // I2000WDSDOD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "I2000WDSDOD";
            this.Size = new System.Drawing.Size(725, 1466);
            this.pnlMain.ResumeLayout(false);
            this.pnlSection.ResumeLayout(false);
            this.pnlSection.PerformLayout();
            this.panelNotification2.ResumeLayout(false);
            this.panelNotification2.PerformLayout();
            this.panelNotification4.ResumeLayout(false);
            this.panelNotification4.PerformLayout();
            this.panelNotification5.ResumeLayout(false);
            this.panelNotification5.PerformLayout();
            this.panelNotification6.ResumeLayout(false);
            this.panelNotification6.PerformLayout();
            this.panelNotification7.ResumeLayout(false);
            this.panelNotification7.PerformLayout();
            this.pnlNeurological.ResumeLayout(false);
            this.pnlNeurological.PerformLayout();
            this.panelNotification1.ResumeLayout(false);
            this.panelNotification1.PerformLayout();
            this.panelNotification10.ResumeLayout(false);
            this.panelNotification10.PerformLayout();
            this.panelNotification11.ResumeLayout(false);
            this.panelNotification11.PerformLayout();
            this.panelNotification12.ResumeLayout(false);
            this.panelNotification12.PerformLayout();
            this.pnlI0200.ResumeLayout(false);
            this.pnlI0200.PerformLayout();
            this.pnlI1550.ResumeLayout(false);
            this.pnlI1550.PerformLayout();
            this.pnlI1700.ResumeLayout(false);
            this.pnlI1700.PerformLayout();
            this.pnlI2900.ResumeLayout(false);
            this.pnlI2900.PerformLayout();
            this.pnlI3900.ResumeLayout(false);
            this.pnlI3900.PerformLayout();
            this.pnlI4400.ResumeLayout(false);
            this.pnlI4400.PerformLayout();
            this.pnlI5600.ResumeLayout(false);
            this.pnlI5600.PerformLayout();
            this.pnlI5700.ResumeLayout(false);
            this.pnlI5700.PerformLayout();
            this.pnlI6200.ResumeLayout(false);
            this.pnlI6200.PerformLayout();
            this.pnlI8000.ResumeLayout(false);
            this.pnlI8000.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        #region Designer useful

        /// <summary>
        /// label1 and label2 are the title line and the note line that the constructor places at
        /// indices 0 and 1 of pnlThis. The stacking loop never moves them.
        /// </summary>
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// This is the header strip of pnlI4400. With a Top of -1 it lies above every row Top, so
        /// ShiftControls never moves it.
        /// </summary>
        private Velreto.Client.Common.PanelNotification pnlNeurological;
        private System.Windows.Forms.Label label10;
        private Velreto.Client.Common.PanelNotification panelNotification7;
        private System.Windows.Forms.Label label9;
        private Velreto.Client.Common.PanelNotification panelNotification6;
        private System.Windows.Forms.Label label8;
        private Velreto.Client.Common.PanelNotification panelNotification5;
        private System.Windows.Forms.Label label7;
        private Velreto.Client.Common.PanelNotification panelNotification4;
        private System.Windows.Forms.Label label6;
        private Velreto.Client.Common.PanelNotification panelNotification2;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// These checkboxes have Name and AccessibleName equal to the question id. The designer
        /// wires each one to ChangeAnswer, and Initialize hides them directly through these fields.
        /// </summary>
        private Velreto.Client.Common.TriStateCheckBox I0200;
        private Velreto.Client.Common.TriStateCheckBox I0600;
        private Velreto.Client.Common.TriStateCheckBox I0700;
        private Velreto.Client.Common.TriStateCheckBox I0800;
        private Velreto.Client.Common.TriStateCheckBox I1650;
        private Velreto.Client.Common.TriStateCheckBox I1550;
        private Velreto.Client.Common.TriStateCheckBox I2500;
        private Velreto.Client.Common.TriStateCheckBox I2300;
        private Velreto.Client.Common.TriStateCheckBox I2200;
        private Velreto.Client.Common.TriStateCheckBox I2100;
        private Velreto.Client.Common.TriStateCheckBox I2000;
        private Velreto.Client.Common.TriStateCheckBox I1700;
        private Velreto.Client.Common.TriStateCheckBox I3300;
        private Velreto.Client.Common.TriStateCheckBox I3200;
        private Velreto.Client.Common.TriStateCheckBox I3100;
        private Velreto.Client.Common.TriStateCheckBox I2900;
        private Velreto.Client.Common.TriStateCheckBox I4000;
        private Velreto.Client.Common.TriStateCheckBox I3900;
        private Velreto.Client.Common.TriStateCheckBox I4800;
        private Velreto.Client.Common.TriStateCheckBox I4500;
        private Velreto.Client.Common.TriStateCheckBox I4400;
        /// <summary>
        /// The HTML labels carry the item number in their text, except lblI3900, lblI4800 and
        /// lblI6200, which hold only the description and sit to the right of a separate number
        /// label.
        /// </summary>
        private Velreto.Client.Common.ctlHTMLLabel lblI4000;
        private Velreto.Client.Common.ctlHTMLLabel lblI3900;
        private Velreto.Client.Common.ctlHTMLLabel lblI1650;
        private Velreto.Client.Common.ctlHTMLLabel lblI1550;
        private Velreto.Client.Common.ctlHTMLLabel lblI0800;
        private Velreto.Client.Common.ctlHTMLLabel lblI0700;
        private Velreto.Client.Common.ctlHTMLLabel lblI0600;
        private Velreto.Client.Common.ctlHTMLLabel lblI0200;
        private Velreto.Client.Common.ctlHTMLLabel lblI4800;
        private Velreto.Client.Common.ctlHTMLLabel lblI4500;
        private Velreto.Client.Common.ctlHTMLLabel lblI4400;
        private Velreto.Client.Common.ctlHTMLLabel lblI3300;
        private Velreto.Client.Common.ctlHTMLLabel lblI3200;
        private Velreto.Client.Common.ctlHTMLLabel lblI3100;
        private Velreto.Client.Common.ctlHTMLLabel lblI2900;
        private Velreto.Client.Common.ctlHTMLLabel lblI2500;
        private Velreto.Client.Common.ctlHTMLLabel lblI2300;
        private Velreto.Client.Common.ctlHTMLLabel lblI2200;
        private Velreto.Client.Common.ctlHTMLLabel lblI2100;
        private Velreto.Client.Common.ctlHTMLLabel lblI2000;
        private Velreto.Client.Common.ctlHTMLLabel lblI1700;

        /// <summary>
        /// These are the number labels of the two-line rows. Their names end in "A", which
        /// lblText_Click removes before passing the click on.
        /// </summary>
        private System.Windows.Forms.Label lblI3900A;
        private System.Windows.Forms.Label lblI4800A;
        private System.Windows.Forms.Label lblI6200A;
        /// <summary>
        /// Each clear button is named "clr" plus the slot id. btnClearDiagnosis_Click derives the
        /// code box from that name, so a rename breaks the lookup.
        /// </summary>
        private Common.VelretoButton clrI8000J;
        private Common.VelretoButton clrI8000I;
        private Common.VelretoButton clrI8000H;
        private Common.VelretoButton clrI8000G;
        private Common.VelretoButton clrI8000F;
        private Common.VelretoButton clrI8000E;
        private Common.VelretoButton clrI8000D;
        private Common.VelretoButton clrI8000C;
        private Common.VelretoButton clrI8000B;
        private Common.VelretoButton clrI8000A;
        /// <summary>
        /// Each Select button is named "btn" plus the slot id, and btnCode_Click finds the target
        /// code box from that name.
        /// </summary>
        private Common.VelretoButton btnI8000J;
        private Common.VelretoButton btnI8000I;
        private Common.VelretoButton btnI8000H;
        private Common.VelretoButton btnI8000G;
        private Common.VelretoButton btnI8000F;
        private Common.VelretoButton btnI8000E;
        private Common.VelretoButton btnI8000D;
        private Common.VelretoButton btnI8000C;
        private Common.VelretoButton btnI8000B;
        private Common.VelretoButton btnI8000A;
        /// <summary>
        /// These read-only code boxes are named by the slot id. In this class their TextChanged
        /// event is the only way a slot value reaches its question.
        /// </summary>
        private TextBox I8000J;
        private TextBox I8000I;
        private TextBox I8000H;
        private TextBox I8000G;
        private TextBox I8000F;
        private TextBox I8000E;
        private TextBox I8000D;
        private TextBox I8000C;
        private TextBox I8000B;
        private TextBox I8000A;
        /// <summary>
        /// Each description box is named "txt" plus the slot id. It has no handler of its own.
        /// ChangeAnswer reads it, and the loaders and dialog callbacks write it.
        /// </summary>
        private TextBox txtI8000J;
        private TextBox txtI8000I;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private TextBox txtI8000H;
        private TextBox txtI8000G;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private TextBox txtI8000F;
        private TextBox txtI8000E;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private TextBox txtI8000D;
        private TextBox txtI8000C;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private TextBox txtI8000B;
        private TextBox txtI8000A;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// label3 is the instruction line under the I8000 header. No code here touches it.
        /// </summary>
        private System.Windows.Forms.Label label3;
        private Common.ctlHTMLLabel lblI8000;
        private Common.TriStateCheckBox I8000;
        private Common.PanelNotification panelNotification1;
        private System.Windows.Forms.Label label5;
        private Common.ctlHTMLLabel lblI6300;
        private Common.TriStateCheckBox I6300;
        private Common.ctlHTMLLabel lblI6200;
        private Common.TriStateCheckBox I6200;
        private Common.PanelNotification panelNotification10;
        private System.Windows.Forms.Label label23;
        private Common.ctlHTMLLabel lblI6000;
        private Common.TriStateCheckBox I6000;
        private Common.ctlHTMLLabel lblI5950;
        private Common.TriStateCheckBox I5950;
        private Common.ctlHTMLLabel lblI5900;
        private Common.TriStateCheckBox I5900;
        private Common.ctlHTMLLabel lblI5800;
        private Common.TriStateCheckBox I5800;
        private Common.ctlHTMLLabel lblI5700;
        private Common.TriStateCheckBox I5700;
        private Common.PanelNotification panelNotification11;
        private System.Windows.Forms.Label label24;
        private Common.ctlHTMLLabel lblI5600;
        private Common.TriStateCheckBox I5600;
        private Common.PanelNotification panelNotification12;
        private System.Windows.Forms.Label label25;
        private Common.ctlHTMLLabel lblI5500;
        private Common.TriStateCheckBox I5500;
        private Common.ctlHTMLLabel lblI5400;
        private Common.TriStateCheckBox I5400;
        private Common.ctlHTMLLabel lblI5300;
        private Common.TriStateCheckBox I5300;
        private Common.ctlHTMLLabel lblI5250;
        private Common.TriStateCheckBox I5250;
        private Common.ctlHTMLLabel lblI5200;
        private Common.TriStateCheckBox I5200;
        private Common.ctlHTMLLabel lblI5100;
        private Common.TriStateCheckBox I5100;
        private Common.ctlHTMLLabel lblI5000;
        private Common.TriStateCheckBox I5000;
        private Common.ctlHTMLLabel lblI4900;
        private Common.TriStateCheckBox I4900;
        /// <summary>
        /// These are the group panels. Initialize stacks them in the child order the constructor
        /// fixes, not in the order these fields are declared.
        /// </summary>
        private Panel pnlI0200;
        /// <summary>
        /// Besides being the last stacked group, this panel is the container that every slot lookup
        /// by name searches.
        /// </summary>
        private Panel pnlI8000;
        private Panel pnlI5700;
        private Panel pnlI5600;
        private Panel pnlI6200;
        private Panel pnlI4400;
        private Panel pnlI3900;
        private Panel pnlI2900;
        private Panel pnlI1700;
        private Panel pnlI1550;
        /// <summary>
        /// I0900 and its label form the last row of pnlI0200, which is why hiding it needs no
        /// ShiftControls call.
        /// </summary>
        private Common.TriStateCheckBox I0900;
        private Common.ctlHTMLLabel lblI0900;
        /// <summary>
        /// The Tourette's row sits at Top 218 in pnlI4400, between I5300 and I5400.
        /// </summary>
        private Common.TriStateCheckBox I5350;
        private Common.ctlHTMLLabel lblI5350;
        /// <summary>
        /// The PTSD row is the last row of pnlI5700, at Top 129.
        /// </summary>
        private Common.TriStateCheckBox I6100;
        private Common.ctlHTMLLabel lblI6100;
        #endregion Designer useful
    }
}
