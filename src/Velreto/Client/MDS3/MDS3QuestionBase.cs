using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Velreto.Client.Common;
using Velreto.Client.MDS3.Properties;

namespace Velreto.Client.MDS3
{

    public class MDS3QuestionBase : Velreto.Client.Common.CustomUserControl
    {
        /// <summary>
        /// Section ids (xMDS3SectionID) that the new-assessment wizard writes directly.
        /// </summary>
        public enum SectionTypes
        {
            Section_A = 1,
            SectionS = 19,
            SectionX_Document = 21,
            SectionZ = 22
        }

        #region Properties
        public Color VELRETO_BLUE = Color.FromArgb(73, 109, 161);
        protected Padding ANSWER_HEADING_PADDING = new Padding(10, 5, 0, 3);
        protected Padding ANSWER_PADDING = new Padding(25, 3, 0, 2);
        protected List<string> mlstReadOnlyQuestionIDs;
        protected List<Control> mlstHighlightedControls = new List<Control>();
        protected MDS3PageBase mParentPage;
        protected List<MDS3Question> mlstQuestions;

        protected System.Windows.Forms.Label lblQuestionID;
        protected System.Windows.Forms.Label lblQuestionTitle;
        protected Velreto.Client.Common.ctlLine ctlTitleLine;
        protected Velreto.Client.Common.PanelNotification pnlThis;
        protected System.Windows.Forms.Panel pnlTitleColor;
        protected Velreto.Client.Common.GraphicRolloverButton btnClear;

        public MDS3PageBase ParentPage { get { return mParentPage; } }

        public MDS3SectionBase ParentSection
        {
            get
            {
                if (this.ParentPage != null)
                    return this.ParentPage.ParentSection;
                else
                    return null;
            }
        }

        public List<MDS3Question> Questions
        {
            get
            {
                if (mlstQuestions == null)
                {
                    mlstQuestions = new List<MDS3Question>();
                }

                return mlstQuestions;
            }
        }

        /// <summary>True if an expandable question group; else false.</summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public bool IsQuestionGroup { get { return mlstQuestions.Count > 1; } }

        public bool HasValue
        {
            get
            {
                bool too = false;
                foreach (MDS3Question q in mlstQuestions)
                {
                    if (q.AnswerStyle == AnswerListStyle.Checkbox)
                    {
                        // For checkboxes "0" means unchecked, so only a non-empty, non-zero answer
                        // counts as a value; any other style counts any non-empty answer.
                        too |= (q.AnswerString != string.Empty && q.AnswerString != "0");
                    }
                    else
                    {
                        too |= (q.AnswerString != string.Empty);
                    }
                }

                return too;
            }
        }

        public bool SectionHasValue
        {
            get
            {
                bool too = false;
                // Walks every page of the parent section, so it throws if this control has no
                // parent page.
                foreach (MDS3PageBase op in this.ParentSection.Pages)
                {
                    foreach (MDS3Question q in op.Questions)
                    {
                        if (q.AnswerStyle == AnswerListStyle.Checkbox)
                        {
                            too |= (q.AnswerString != string.Empty && q.AnswerString != "0");
                        }
                        else
                        {
                            too |= (q.AnswerString != string.Empty);
                        }
                    }
                }
                return too;
            }
        }


        #region custom appearance properties
        //custom highlighted border properties
        [Category("Appearance"), Description("Set to a width in pixels to give the question a border that draws attention to it."),
        DefaultValue(0)]
        public int HighlightBorder
        {
            get { return pnlThis.BorderWidth; }
            set
            {
                pnlThis.BorderWidth = value;
                // Keeps the title band inside the border: with a width of 2 on a 725-pixel panel
                // the band becomes 721 wide at (2,2) and the line 715 wide starting at x 5.
                pnlTitleColor.Width = pnlThis.Width - (value * 2);
                pnlTitleColor.Location = new Point(value, value);
                this.ctlTitleLine.Left = 3 + value;
                this.ctlTitleLine.Top = pnlTitleColor.Bottom;
                this.ctlTitleLine.Width = pnlTitleColor.Width - (3 * 2);
                pnlThis.Refresh();
            }
        }

        #endregion custom appearance properties

        #endregion Properties

        #region Methods

        #region Constructors

        public MDS3QuestionBase()
        {
            this.InitializeComponent();
        }

        public MDS3QuestionBase(MDS3PageBase pageOwner)
        {
            mParentPage = pageOwner;
            this.InitializeComponent();
        }
        #endregion Constructors

        #region to be overridden
        public virtual void Initialize()
        {
        }

        public virtual void Initialize(MDS3Question pQ)
        {
            this.Initialize(pQ, true);
        }

        /// <summary>
        /// Create a user control to run a question or question group.
        /// </summary>
        /// <param name="pQ">Question model</param>
        /// <param name="pBuildInterface">Determines whether to build question UI model; set false when inheriting controls that fully override "Initialize()".</param>
        public virtual void Initialize(MDS3Question pQ, bool pBuildInterface)
        {
            mlstQuestions = new List<MDS3Question>(1);
            this.AddQuestion(pQ);
            if (pBuildInterface)
            {
                // The inputs are built first, so that InterfaceSetup's map changes and security
                // masking reach them.
                this.BuildQuestionInterface(this.pnlThis, pQ, this.ctlTitleLine.Bottom);
            }
            this.InterfaceSetup(pQ.QuestionID, pQ.QuestionTitle);
        }

        public virtual void Initialize(List<MDS3Question> pQuestions, string pMainQuestionID, string pMainQuestionTitle)
        {
            mlstQuestions = pQuestions;
            this.InterfaceSetup(pMainQuestionID, pMainQuestionTitle);
        }

        private void InterfaceSetup(string pMainQuestionID, string pMainQuestionTitle)
        {
            lblQuestionID.Text = pMainQuestionID + ".";
            lblQuestionTitle.Text = pMainQuestionTitle;
            // The map is consulted before security so subclasses can remove or alter controls
            // first; ApplySecurity then masks whatever inputs remain.
            if (FormOmitsQuestions())
            {
                ModifyInterfaceAgainstMap();
            }
            ApplySecurity();
        }

        protected MDS3Question AddQuestion(MDS3Question pQ)
        {
            pQ.ParentQuestionBase = this;
            mlstQuestions.Add(pQ);
            return pQ;
        }

        protected virtual bool FormOmitsQuestions()
        {
            bool blOmitsQuestions = false;
            for (int i = 0; i < mlstQuestions.Count; i++)
            {
                MDS3Question mdsQ = mlstQuestions[i];
                // The first question of a checkbox group is exempt from the map check, so a group
                // whose only absent question is that first checkbox is not treated as omitting
                // questions.
                if (!(i == 0 && mdsQ.AnswerStyle == AnswerListStyle.Checkbox))
                {
                    if (!IsQuestionInMap(mdsQ.QuestionID))
                    {
                       blOmitsQuestions = true; break;
                    }
                }
            }

            return blOmitsQuestions;
        }

        protected bool IsQuestionInMap(string pQuestionID)
        {
            // A question is in the map when a row with its ID is active on the assessment
            // reference date: BeginDate on or before it and EndDate null or on or after it. Single
            // quotes are doubled so an ID containing a quote cannot break the filter expression.
            return (this.ParentSection.MDS3Form.QuestionMap.Select("QuestionID = '" + (pQuestionID == null ? null : pQuestionID.Replace("'", "''")) + "' AND BeginDate <= '" +
                this.ParentSection.MDS3Form.AssessmentReferenceDate.ToString("MM/dd/yyyy") + "' AND (EndDate is null OR EndDate >= '" + this.ParentSection.MDS3Form.AssessmentReferenceDate.ToString("MM/dd/yyyy") + "')").Length > 0);
        }

        protected virtual void ModifyInterfaceAgainstMap()
        {
            //to be overridden
        }

        protected void PopulateAnswersFromListID(ref MDS3Question pQuestion, int pAnswerListID)
        {
            DataView dvUniqueAnswers = new DataView(this.ParentSection.MDS3Form.AnswerListTable, "xMDS3AnswerListID = " + pAnswerListID, "AnswerCode", DataViewRowState.CurrentRows);
            foreach (DataRowView drvAnswer in dvUniqueAnswers)
            {
                pQuestion.AvailableAnswers.Add(new MDS3Answer(drvAnswer["AnswerCode"].ToString(), drvAnswer["AnswerText"].ToString()));
            }
        }

        /// <summary>Renders the input control for the specified question.</summary>
        /// <param name="pParent">Control to add the UI to (usually this.pnlThis)</param>
        /// <param name="pQ">Question model</param>
        /// <param name="pStartY">Vertical location of the adjacent title line</param>
        public void BuildQuestionInterface(Control pParent, MDS3Question pQ, int pStartY)
        {
            if (pQ.AvailableAnswers.Count > 0)
            {
                Graphics g = pParent.CreateGraphics();
                int intLocY = pStartY + ANSWER_HEADING_PADDING.Top;

                //HEADING
                if (pQ.AnswerHeading.Length > 0)
                {
                    int intHeaderIndent = 0;

                    if (pQ.AnswerStyle == AnswerListStyle.Checkbox)
                    {
                        Image imgActive = Resources.chk_arrow_dn;
                        PictureBox pic = new PictureBox();
                        pic.Image = Resources.chk_arrow_dn;
                        pic.Width = imgActive.Width;
                        pic.Height = imgActive.Height;
                        pic.Location = new Point(ANSWER_PADDING.Left + 3, intLocY - 2);
                        pParent.Controls.Add(pic);
                        intHeaderIndent = imgActive.Width + 27;
                    }


                    ctlHTMLLabel lbl = new ctlHTMLLabel();
                    lbl.Font = new System.Drawing.Font("Arial", 8.25F);
                    lbl.Text = pQ.AnswerHeading;
                    lbl.Location = new Point(ANSWER_HEADING_PADDING.Left + intHeaderIndent, pStartY + ANSWER_HEADING_PADDING.Top);
                    lbl.Width = pParent.Width - lbl.Left - 5;
                    lbl.Height = 14;
                    lbl.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                    pParent.Controls.Add(lbl);
                    intLocY = lbl.Bottom + ANSWER_HEADING_PADDING.Bottom;
                }

                //BUILD ANSWER INPUT STYLE
                switch (pQ.AnswerStyle)
                {
                    case AnswerListStyle.Dropdown:
                        CustomComboBox cmb = new CustomComboBox();
                        cmb.Name = pQ.QuestionID;
                        cmb.AccessibleName = cmb.Name;
                        cmb.Location = new Point(ANSWER_PADDING.Left, intLocY + ANSWER_PADDING.Top);
                        cmb.Font = new System.Drawing.Font("Arial", 8.25F);
                        foreach (MDS3Answer ans in pQ.AvailableAnswers)
                        {
                            cmb.Items.Add(ans.AnswerCode + ". " + ans.AnswerText);
                        }
                        // The trailing "-" item lets the user pick the "not assessed" code; it is
                        // included in the width measurement below.
                        cmb.Items.Add("-");
                        foreach (object ans in cmb.Items)
                        {
                            // Width grows to fit the widest item plus 30 pixels for the drop
                            // arrow; it never shrinks below the default width.
                            cmb.Width = Math.Max(cmb.Width, g.MeasureString(ans.ToString(), cmb.Font).ToSize().Width + 30);
                        }
                        cmb.SelectedIndexChanged += new EventHandler(ChangeAnswer);
                        pParent.Controls.Add(cmb);
                        intLocY = cmb.Bottom + ANSWER_PADDING.Bottom;
                        break;

                    case AnswerListStyle.Radio:
                        //radios not using answer lists usually include a "Not assesssed / no information" (the '-' code)
                        if (pQ.IncludeDashAnswer)
                        {
                            // The dash answer is appended to the question's answer list itself, so
                            // building the interface twice for the same question adds it twice.
                            pQ.AvailableAnswers.Add(new MDS3Answer("dash", "Not assessed / no information"));
                        }

                        //Radios don't nest very well, so we have to create a flat structure to support each line
                        foreach (MDS3Answer ans in pQ.AvailableAnswers)
                        {
                            RadioButton rdo = new RadioButton();
                            rdo.AutoSize = true;
                            rdo.Location = new Point(ANSWER_PADDING.Left, intLocY + ANSWER_PADDING.Top);
                            rdo.AutoCheck = true;
                            rdo.Name = pQ.QuestionID + "_" + ans.AnswerCode;
                            rdo.AccessibleName = pQ.QuestionID;
                            // The Tag holds the saved answer code, so "dash" is stored as "-"
                            // while the control name keeps "dash"; SetAnswer maps "-" back to
                            // "dash" to find the button.
                            rdo.Tag = (ans.AnswerCode == "dash" ? "-" : ans.AnswerCode);
                            rdo.Parent = pParent;
                            rdo.CheckedChanged += new EventHandler(ChangeAnswer);
                            pParent.Controls.Add(rdo);

                            //Create the label for each radio
                            ctlHTMLLabel label = new ctlHTMLLabel();
                            label.Font = new System.Drawing.Font("Arial", 8.25F);
                            if (ans.AnswerCode == "dash")
                            {
                                label.Text = "<B>-   " + ans.AnswerText;
                            }
                            else
                            {
                                label.Text = ans.AnswerCode + ".  " + ans.AnswerText;
                            }
                            label.Name = "lbl" + rdo.Name;
                            label.AccessibleName = pQ.QuestionID;
                            label.Location = new Point(ANSWER_PADDING.Left + rdo.Width + 5, intLocY + ANSWER_PADDING.Top);
                            label.Width = (pParent.Width - label.Left - 5);
                            label.Height = 14;
                            label.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                            label.Click += new EventHandler(lblText_Click);
                            pParent.Controls.Add(label);

                            intLocY = label.Bottom + ANSWER_PADDING.Bottom;
                        }
                        break;
                    case AnswerListStyle.Checkbox:
                        foreach (MDS3Answer ans in pQ.AvailableAnswers)
                        {
                            ctlLine aline = new ctlLine();
			    aline.LineDirection = VelretoLineDirection.Horizontal;
                            aline.LineWidth = 1;
                            aline.LineColor = Color.Gainsboro;
                            aline.Location = new Point(ANSWER_PADDING.Left, intLocY );
                            // Separator width is based on this control's width, not the parent's,
                            // less twice the heading indent: 725 - 20 = 705 pixels at the default
                            // size.
                            aline.Width = this.Width-(ANSWER_HEADING_PADDING.Left*2);
                            aline.Height = 1;
                            aline.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                            aline.TabStop = false;
                            pParent.Controls.Add(aline);
                            // One pixel is skipped so the checkbox below does not overlap the
                            // separator line.
                            intLocY++; // move the control down 1 smallest y unit

                            //Create a checkbox
                            TriStateCheckBox chk = new TriStateCheckBox();
                            chk.AutoSize = true;
                            chk.Location = new Point(ANSWER_PADDING.Left, intLocY + ANSWER_PADDING.Top);
                            chk.AutoCheck = true;
                            chk.Name = pQ.QuestionID + ans.AnswerCode;
                            chk.AccessibleName = chk.Name;
                            chk.Tag = ans.AnswerCode;
                            chk.Parent = pParent;
                            chk.TriStateCheckedChanged += new EventHandler(ChangeAnswer);
                            pParent.Controls.Add(chk);

                            bool bolCheckboxBold = true;
                            // When the answer text has its own bold markup the label font stays
                            // regular so only the marked part is bold.
                            if (ans.AnswerText.Contains("<B>"))
                            {
                                // the answer text carries its own bold markup
                                bolCheckboxBold = false;
                            }
                            //Create a label for each checkbox
                            ctlHTMLLabel label = new ctlHTMLLabel();
                            label.Font = new System.Drawing.Font("Arial", 8.25F, (bolCheckboxBold ? FontStyle.Bold : FontStyle.Regular));
                            label.Text = ans.AnswerCode + ".  " + ans.AnswerText;
                            label.Name = "lbl" + pQ.QuestionID + ans.AnswerCode;
                            label.AccessibleName = chk.Name;
                            label.Location = new Point(ANSWER_PADDING.Left + chk.Width + 5, intLocY + ANSWER_PADDING.Top);
                            label.Width = (pParent.Width - label.Left - 5);
                            label.Height = 14;
                            label.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                            label.Click += new EventHandler(lblText_Click);

                            pParent.Controls.Add(label);

                            intLocY = label.Bottom + ANSWER_PADDING.Bottom;
                        }
                        break;

                    case AnswerListStyle.Text:
                        TextBox t = new TextBox();
                        t.Name = pQ.QuestionID;
                        t.AccessibleName = t.Name;
                        t.Location = new Point(ANSWER_PADDING.Left, intLocY + ANSWER_PADDING.Top);
                        t.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
                        t.Width = 200;
                        t.TextChanged += new EventHandler(ChangeAnswer);
                        pParent.Controls.Add(t);
                        intLocY = t.Bottom + ANSWER_PADDING.Bottom;
                        break;
                    default:
                        break;
                }
                //resize the pnlThis and the control as needed
                pParent.Height = intLocY + ANSWER_PADDING.Bottom;
                if (this.Height < intLocY + ANSWER_PADDING.Bottom)
                {
                    this.Height = intLocY + ANSWER_PADDING.Bottom;
                }
            }
        }


        public virtual MDS3Question FindQuestion(string pQuestionID)
        {
            return this.mlstQuestions.Find(delegate(MDS3Question q)
                {
                    return q.QuestionID == pQuestionID;
                });
        }

        public virtual Hashtable GetAnswers()
        {
            Hashtable ht = new Hashtable();
            if (mlstQuestions != null)
            {
                foreach (MDS3Question q in this.mlstQuestions)
                {
                    ht.Add(q.QuestionID, q.AnswerString);
                }
            }
            return ht;
        }

        /// <summary>Return the user's answer as a presented on this form, for the specified QuestionID.</summary>
        /// <param name="pQuestionID">Database ID</param>
        /// <returns>If found, the user's answer also known as the "saved value" or "model value"; else empty string</returns>
        public string GetAnswer(string pQuestionID)
        {
            MDS3Question q = FindQuestion(pQuestionID);
            return q == null ? string.Empty : q.AnswerString.Trim();
        }

        /// <summary>Sets the selected answer in the UI/model from a provided value.</summary>
        /// <remarks>Override when a subclass requires more detail on the value used and how it sets the UI</remarks>
        /// <param name="pQuestionID">Database ID</param>
        /// <param name="pValue">the saved value</param>
        /// <param name="pTextValue">the saved text</param>
        public virtual void SetAnswer(string pQuestionID, object pValue, object pTextValue)
        {
            //to be overridden if QuestionID may point to a text-picker that sets the answer code
        }

        public virtual void SetAnswer(string pQuestionID, object pValue, object pTextValue, object pCodeType)
        {
            //to be overridden if QuestionID may point to a text-picker that sets the answer code
        }

        /// <summary>Sets the selected answer in the UI/model from a provided value.</summary>
        /// <remarks>Override when a subclass requires more detail on the value used and how it sets the UI</remarks>
        /// <param name="pQuestionID">Database ID</param>
        /// <param name="pValue">the saved value</param>
        /// <exception cref="System.Exception">When the question ID is not in this control</exception>
        public virtual void SetAnswer(string pQuestionID, object pValue)
        {
            // IDs are upper-cased before lookup, so question and control names must be stored in
            // upper case to match.
            pQuestionID = pQuestionID.ToUpper();
            MDS3Question q = FindQuestion(pQuestionID);
            if (q == null)
            {
                throw new Exception("Default SetAnswer() handler cannot find the QuestionID in use.");
            }

            // The model is updated before the control; setting a control fires ChangeAnswer, which
            // writes the control's reading back into the model.
            q.Answer = pValue;
            //might have been a DateTime q.Answer.ToString()...
            string sVal = pValue.ToString();

            Control ctl;
            switch (q.AnswerStyle)
            {
                case AnswerListStyle.Radio:
                    if (sVal.Length > 0)
                    {
                        // Radio controls are named with "dash" for the "-" answer because "-" is
                        // also what the Tag holds; the saved "-" must be mapped back to the name
                        // suffix before searching.
                        if (sVal == "-") sVal = "dash";

                        // Find the child-control whose name matches <QuestionID>_<Answer.Code>
                        if (this.pnlThis.Controls.Find(pQuestionID + "_" + sVal, true).GetLength(0) > 0)
                        {
                            Control ctlTemp = this.pnlThis.Controls.Find(pQuestionID + "_" + sVal, true)[0];

                            //only a RadioButton can be checked
                            if (ctlTemp is RadioButton)
                            {
                                ((RadioButton)ctlTemp).Checked = true;
                                return;
                            }
                        }

                        //With no found match the interface can't be (reasonably) set and we'll just leave all display elements blank
                    }
                    break;

                default:
                    //Reformat a date value of "yyyymmdd" to "mm/dd/yyyy"
                    if (q.AnswerStyle == AnswerListStyle.Date && sVal.Length > 0
                        && (new Regex(@"^\d{8}$").IsMatch(sVal)))
                    {
                        try
                        {
                            sVal = new DateTime(Convert.ToInt32(sVal.Substring(0, 4)), Convert.ToInt32(sVal.Substring(4, 2)), Convert.ToInt32(sVal.Substring(6))).ToString("MM/dd/yyyy");
                        }
                        catch
                        {
                            throw new Exception("(" + mlstQuestions[0].QuestionID + "): SetAnswer(): date was saved in an unrecognized or unacceptable format.");
                        }
                    }

                    try
                    {
                        //Retrieve the user input display element using the "Name" property.  If this is a checkbox array with a child text label, we need to find Checkbox first, so we get that if 2 are returned from the search.
                        Control[] ctls = this.pnlThis.Controls.Find(pQuestionID, true);
                        // The name search matches both the checkbox (QuestionID+code) and nothing
                        // else with the exact name, since labels carry a "lbl" prefix; an empty
                        // result makes ctls[0] throw, which the catch below turns into ctl = null.
                        ctl = (ctls.Length > 1 ? ctls[0] : ctls[0]);
                    }
                    catch
                    {
                        //no controls were found.  leave at null
                        ctl = null;
                    }
                    if (ctl == null)
                    {
                        throw new Exception("(" + mlstQuestions[0].QuestionID + "): SetAnswer() must be overriden in this control for its specific user interface.");
                    }

                    if (ctl is CheckBox)
                    {
                        // An empty value clears the box; a tri-state box accepts only "0", "1" or
                        // "-".
                        if (sVal.Length > 0)
                        {
                            if (ctl is TriStateCheckBox)
                            {
                                switch (sVal)
                                {
                                    case "0":
                                        ((TriStateCheckBox)ctl).Value = TriStateCheckBox.TriStateValue.VelretoNo;
                                        break;
                                    case "1":
                                        ((TriStateCheckBox)ctl).Value = TriStateCheckBox.TriStateValue.VelretoYes;
                                        break;
                                    case "-":
                                        ((TriStateCheckBox)ctl).Value = TriStateCheckBox.TriStateValue.VelretoUnkn;
                                        break;
                                    default:
                                        throw new Exception("(" + mlstQuestions[0].QuestionID + "): A saved value for a TriStateCheckBox is not a valid TriStateValue.");
                                }
                            }
                            else
                            {
                                ((CheckBox)ctl).Checked = Convert.ToBoolean(Convert.ToInt32(pValue));
                            }
                        }
                        else
                        {
                            ((CheckBox)ctl).Checked = false;
                        }
                    }
                    else if (ctl is CustomComboBox)
                    {
                        // Built dropdowns hold "<code>. <text>" items, so the saved code selects the
                        // item it begins; bare-code items and "-" match sVal itself.
                        object oItem = sVal;
                        foreach (object oEntry in ((CustomComboBox)ctl).Items)
                        {
                            if (oEntry.ToString().StartsWith(sVal + ". ")) oItem = oEntry;
                        }
                        ((CustomComboBox)ctl).SelectedItem = oItem; // sVal may be "" to set the control blank style
                    }
                    else if (ctl is TextBox)
                    {
                        ((TextBox)ctl).Text = sVal;
                    }
                    else if (ctl is DateTimePickerCustom)
                    {
                        ctl.Text = sVal;
                    }
                    break;
            }
        }

        /// <summary>Assigns the UI selection to the model for the specified question</summary>
        /// <param name="sender">The clicked UI question input element</param>
        /// <param name="e"></param>
        /// <exception cref="System.Exception">When the model control has not been implemented</exception>
        public virtual void ChangeAnswer(object sender, EventArgs e)
        {
            //markup that this form has unsaved changes
            if (mParentPage != null) mParentPage.HasFormDataChanged = true;

            string questionID = ((Control)sender).Name;

            // RadioButtons use <QuestionID>_<Code>
            if (sender is RadioButton)
            {
                // Radio names are "<QuestionID>_<Code>", so the question ID is everything before
                // the first underscore; a question ID that itself contains an underscore would be
                // cut short here.
                questionID = questionID.Substring(0, questionID.IndexOf("_"));
            }
            MDS3Question questionObject = this.FindQuestion(questionID);

            if (questionObject == null)
            {
                throw new Exception("ChangeAnswer() must be overriden in this control to account for each specific sub-question.");
            }

            // Each change also shows the matching answer from the previous assessment, when that
            // panel exists.
            if (ParentSection != null && ParentSection.MDS3Form.PreviousAssessmentControl != null)
            {
                ParentSection.MDS3Form.PreviousAssessmentControl.ShowAnswer(questionID);
            }

            if (sender is TextBox)
            {
                questionObject.Answer = ((TextBox)sender).Text;
            }
            else if (sender is ComboBox)
            {
                string txt = ((ComboBox)sender).Text;
                if (txt.Length > 0)
                {
                    if (txt.Contains("."))
                    {
                        // Dropdown items are built as "<code>. <text>", so the code is the text
                        // before the first period; the "-" item has no period and is stored as-is.
                        questionObject.Answer = txt.Substring(0, txt.IndexOf("."));
                    }
                    else
                    {
                        questionObject.Answer = txt;
                    }
                }
                else
                {
                    questionObject.Answer = string.Empty;
                }
            }
            //Group related RadioButtons use the "Tag" property to store the coded answer.  The parent control externally mutually-exclusives the selected state
            else if (sender is RadioButton)
            {
                if (((RadioButton)sender).Checked)
                {
                    questionObject.Answer = ((RadioButton)sender).Tag;
                }
            }
            //TriState checkbox have same behavior as CheckBoxes, but can have 3 values
            else if (sender is CheckBox)
            {
                if (sender is TriStateCheckBox)
                {
                    switch (((TriStateCheckBox)sender).Value)
                    {
                        case TriStateCheckBox.TriStateValue.VelretoNo:
                            // Tri-state values are stored as integers 0 and 1 but "-" as a string,
                            // matching the saved forms SetAnswer accepts.
                            questionObject.Answer = 0;
                            break;
                        case TriStateCheckBox.TriStateValue.VelretoYes:
                            questionObject.Answer = 1;
                            break;
                        case TriStateCheckBox.TriStateValue.VelretoUnkn:
                            questionObject.Answer = "-";
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    questionObject.Answer = (object)Convert.ToInt32(((CheckBox)sender).Checked);
                }
            }
            else
            {
                throw new Exception("ChangeAnswer() must be overriden in this control for its specific user interface.");
            }
        }

        public virtual void EnableQuestion(bool pEnable)
        {
            this.pnlThis.Enabled = pEnable;

            if (pEnable)
            {
                //Security has prohibited us
                if (this.mlstReadOnlyQuestionIDs.Count > 0)
                {
                    foreach (Control c in this.AllUserInputControls())
                    {
                        if (this.mlstReadOnlyQuestionIDs.Contains(c.AccessibleName))
                        {
                            c.Enabled = false;
                        }
                    }
                }
            }
        }

        /// <summary>Disables the specified question, whether in a single-control oblect, or with 2 radio buttons, etc.</summary>
        /// <param name="pQuestionID">Database ID to find the UI control within pnlThis</param>
        /// <param name="pEnable">Set true to set the IsEnabled state of the control</param>
        public virtual void EnableSubQuestion(string pQuestionID, bool pEnable)
        {
            foreach (Control c in this.pnlThis.Controls)
            {
                if (c.Name == pQuestionID)
                {
                    c.Enabled = pEnable;
                    break;
                }
            }
        }

        /// <summary>Turns a user input control into a read-only object; e.g. a masked input</summary>
        /// <param name="c">The user input control to mask</param>
        public void MaskControl(Control c)
        {
            if (c is TextBox)
            {
                ((TextBox)c).PasswordChar = Convert.ToChar(9679);
            }
            else if (c is DateTimePickerCustom)
            {
                foreach (Control ctl in c.Controls)
                {
                    if (ctl is TextBox)
                    {
                        ((TextBox)ctl).PasswordChar = Convert.ToChar(9679);
                    }
                }
            }
            else if (c is ComboBox) //ComboControls have to have more properties changed
            {
                // Both steps are tried separately so a bound list that cannot be cleared one way
                // still gets the other.
                try { ((ComboBox)c).DataSource = null; }
                catch { }
                try { ((ComboBox)c).Items.Clear(); }
                catch { }
            }
            else if (c is RadioButton || c is CheckBox)
            {
                c.Visible = false;
            }
        }

        protected virtual void lblText_Click(object sender, EventArgs e)
        {
            // Label names are "lbl" plus the input name, so removing "lbl" gives the input to
            // toggle; disabled inputs are left alone.
            string s = ((Label)sender).Name.Replace("lbl", string.Empty);
            foreach (Control ctl in ((Label)sender).Parent.Controls)
            {
                if (ctl is RadioButton && ctl.Enabled && ctl.Name == s)
                {
                    ((RadioButton)ctl).Checked = true;
                    break;
                }
                else if (ctl is TriStateCheckBox && ctl.Enabled && ctl.Name == s)
                {
                    //Increments "state" for tristate control
                    ((TriStateCheckBox)ctl).NextValue();
                    break;
                }
                else if (ctl is CheckBox && ctl.Enabled && ctl.Name == s)
                {
                    ((CheckBox)ctl).Checked = !((CheckBox)ctl).Checked;
                    break;
                }
            }
        }

        protected virtual void imgArrow_Click(object sender, EventArgs e)
        {
            ((RadioButton)((Control)sender).Parent.Controls[((Control)sender).Name.Replace("img", "")]).Checked = true;
        }

        public virtual bool ValidateAnswers()  //Control-level validation generation AFTER answers are preserved in the object model
        {
            return true;
        }
        
        //This is intended to be the root of the error message, so the caller can check the message length and take different actions
        protected bool ProcessValidationMessage(ref StringBuilder pSB)
        {
            if (pSB.Length > 0)
            {
                System.Windows.Forms.MessageBox.Show(pSB.ToString(), "Validation", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // True means no messages; the box is shown only when there is text.
            return pSB.Length == 0;
        }

        public virtual void HighlightQuestion(string pQuestionID)
        {
            Control[] ctls = this.pnlThis.Controls.Find(pQuestionID, true);
            if (ctls.Length == 0)
            {
                //Then we might have a radio button option where the UI control has a suffix appended to the QuestionID
                Control container;
                // Radio buttons are named with a suffix, so an exact match fails and the container
                // holding the first prefixed child is highlighted instead.
                if (GetRadioContainer(pQuestionID, out container))
                {
                    mlstHighlightedControls.Add(container);
                }
            }
            else
            {
                if (!mlstHighlightedControls.Contains(ctls[0]))
                {
                    mlstHighlightedControls.Add(ctls[0]);
                }

                //highlight the optional label used in radio/checkbox control groups
                Control[] temp = this.pnlThis.Controls.Find("lbl" + pQuestionID, true);
                if (temp.Length > 0) mlstHighlightedControls.Add(temp[0]);
            }

            // Every control highlighted so far is recoloured, so earlier highlights remain until
            // ClearQuestionHighlight.
            foreach (Control c in mlstHighlightedControls)
            {
                c.BackColor = Color.FromArgb(255, 226, 191);
            }
        }

        public virtual void ClearQuestionHighlight()
        {
            foreach (Control c in mlstHighlightedControls)
            {
                // Panels go back to the window colour; other controls take their parent's colour.
                if (c is Panel) c.BackColor = SystemColors.Window; else c.BackColor = c.Parent.BackColor;
            }

            mlstHighlightedControls.Clear();
        }

        protected bool GetRadioContainer(string pQuestionID, out Control pRadios)
        {
            pRadios = FindQuestionContainer(this.pnlThis, pQuestionID);

            return pRadios != null;
        }

        /// <summary>Finds the first .NET assigned UI Control object with a Name property starting with the Database ID, and returns its parent as the mutually exclusive control pointer.</summary>
        /// <param name="pParent">The parent control to begin looking for child controls with the Name property equaling or starting with the Database ID provided</param>
        /// <param name="pQuestionID">Database ID</param>
        /// <returns>null if no matching UI Control object/element was found; else the first element's parent</returns>
        private Control FindQuestionContainer(Control pParent, string pQuestionID)
        {
            Control result = null;
            for (int i = 0; i < pParent.Controls.Count; i++)
            {
                // Prefix matching can also hit a different question whose ID starts with this one;
                // the first match in control order wins.
                if (pParent.Controls[i].Name.StartsWith(pQuestionID))
                {
                    result = pParent;
                }
                else
                {
                    result = FindQuestionContainer(pParent.Controls[i], pQuestionID);
                }

                // Defer stack unwinding until first found child's parent is found/returned
                if (result != null)
                {
                    break;
                }
            }
            return result;
        }

        private List<Control> mlstFoundControls;

        /// <summary>Locate controls based on their distinct Database ID property, AccessibleName</summary>
        /// <param name="pQuestionID">Database ID of a control to search for once in the underlying C#.NET element tree.</param>
        /// <returns>List collection of found controls</returns>
        protected List<Control> FindControlsByAccessibleName(string pQuestionID)
        {
            mlstFoundControls = new List<Control>();
            RecurseControlsByAccessibleName(this.pnlThis, pQuestionID);  //always go first to a container - all UI objects are in pnlThis.  Behavior requires a hierarchy to support it.
            return mlstFoundControls;
        }

        /// <summary>Build a progressive collection of controls based on whether their AccessibleName property matches the database ID</summary>
        /// <param name="pParent">The parent control to search for Controls based on a finding a matching property value in AccessibleName</param>
        /// <param name="pQuestionID">Database ID of a control to search for once in the underlying C#.NET element tree.</param>
        private void RecurseControlsByAccessibleName(Control pParent, string pQuestionID)
        {
            //a recursive search
            for (int i = 0; i < pParent.Controls.Count; i++)
            {
                // A matching control is searched further too, so the inputs inside a panel named
                // for the same question are found.
                if (pParent.Controls[i].AccessibleName == pQuestionID)
                {
                    //Found something
                    mlstFoundControls.Add(pParent.Controls[i]);
                }
                RecurseControlsByAccessibleName(pParent.Controls[i], pQuestionID);
            }
        }

        public List<Control> AllUserInputControls()
        {
            mlstFoundControls = new List<Control>();
            RecurseUserInputControls(this.pnlThis);  //always go first to a container - all UI objects are in pnlThis.  Behavior requires a hierarchy to support it.
            return mlstFoundControls;
        }

        private void RecurseUserInputControls(Control pParent)
        {
            for (int i = 0; i < pParent.Controls.Count; i++)
            {
                // Input controls are leaf results; their own children are not searched.
                if (pParent.Controls[i] is TextBox || pParent.Controls[i] is ComboBox
                    || pParent.Controls[i] is RadioButton || pParent.Controls[i] is CheckBox || pParent.Controls[i] is DateTimePickerCustom)
                {
                    mlstFoundControls.Add(pParent.Controls[i]);
                }
                else
                {
                    RecurseUserInputControls(pParent.Controls[i]);
                }
            }
        }

        #endregion to be overridden

        /// <summary>Checks the user's access to each question; marks read-only questions and masks those the user may not view.</summary>
        public void ApplySecurity()
        {
            mlstReadOnlyQuestionIDs = new List<string>();
            foreach (MDS3Question q in mlstQuestions)
            {
                int intSecurityLevel = ParentSection.SecurityContext.CheckAccess("MDS 3.0 Section " + ParentSection.SectionName, q.QuestionID, ParentSection.ClientContext.EpisodeID, true);
                // Levels above 2 make the question read-only and also mask its inputs; level 1
                // makes it read-only only; levels 0 and 2 leave it editable.
                if (intSecurityLevel > 2)
                {
                    mlstReadOnlyQuestionIDs.Add(q.QuestionID);
                    // Masking relies on AccessibleName equal to the question ID, which radio
                    // buttons and their labels carry but checkboxes only match when their name
                    // equals the ID.
                    foreach (Control c in FindControlsByAccessibleName(q.QuestionID))
                    {
                        MaskControl(c);
                    }
                }
                else if (intSecurityLevel == 1)
                {
                    mlstReadOnlyQuestionIDs.Add(q.QuestionID);
                }
                AdditionalSecurity(q.QuestionID, intSecurityLevel);
            }
        }

        protected virtual void AdditionalSecurity(string pQuestionID, int pSecurityLevel)
        {
            //to be overridden
        }

        protected virtual void btnClear_Click(object sender, EventArgs e)
        {
            // The model is cleared first because the control changes below still fire
            // ChangeAnswer; disabled inputs keep their display and any single failure is ignored.
            foreach (MDS3Question q in this.Questions)
                q.Answer = string.Empty;

            foreach (Control c in this.AllUserInputControls())
            {
                if (c.Enabled)
                {
                    try
                    {
                        if (c is RadioButton)
                        {
                            ((RadioButton)c).Checked = false;
                        }
                        else if (c is TriStateCheckBox)
                        {
                            ((TriStateCheckBox)c).Value = TriStateCheckBox.TriStateValue.VelretoNo;
                        }
                        else if (c is CheckBox)
                        {
                            ((CheckBox)c).Checked = false;
                        }
                        else if (c is TextBox)
                        {
                            c.Text = string.Empty;
                        }
                        else if (c is ComboBox)
                        {
                            ((ComboBox)c).SelectedIndex = -1;
                        }
                        else if (c is DateTimePickerCustom)
                        {
                            c.Text = string.Empty;
                        }
                    }
                    catch
                    {
                    }
                }
            }

        }

        #region Windows Designer Generated Code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlTitleLine = new Velreto.Client.Common.ctlLine();
            this.lblQuestionID = new System.Windows.Forms.Label();
            this.lblQuestionTitle = new System.Windows.Forms.Label();
            this.pnlThis = new Velreto.Client.Common.PanelNotification();
            this.pnlTitleColor = new System.Windows.Forms.Panel();
            this.btnClear = new Velreto.Client.Common.GraphicRolloverButton();
            this.pnlThis.SuspendLayout();
            this.pnlTitleColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlTitleLine
            // 
            this.ctlTitleLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlTitleLine.LineColor = System.Drawing.Color.Gainsboro;
            this.ctlTitleLine.LineWidth = 1;
            this.ctlTitleLine.Location = new System.Drawing.Point(3, 23);
            this.ctlTitleLine.Name = "ctlTitleLine";
            this.ctlTitleLine.Size = new System.Drawing.Size(719, 1);
            this.ctlTitleLine.TabIndex = 3;
            this.ctlTitleLine.TabStop = false;
            this.ctlTitleLine.Text = "ctlLine1";
            // 
            // lblQuestionID
            // 
            this.lblQuestionID.AutoSize = true;
            this.lblQuestionID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuestionID.Location = new System.Drawing.Point(3, 5);
            this.lblQuestionID.Name = "lblQuestionID";
            this.lblQuestionID.Size = new System.Drawing.Size(46, 15);
            this.lblQuestionID.TabIndex = 1;
            this.lblQuestionID.Text = "A0000.";
            // 
            // lblQuestionTitle
            // 
            this.lblQuestionTitle.AutoSize = true;
            this.lblQuestionTitle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuestionTitle.Location = new System.Drawing.Point(61, 5);
            this.lblQuestionTitle.Name = "lblQuestionTitle";
            this.lblQuestionTitle.Size = new System.Drawing.Size(37, 15);
            this.lblQuestionTitle.TabIndex = 2;
            this.lblQuestionTitle.Text = "value";
            // 
            // pnlThis
            // 
            this.pnlThis.BackColor = System.Drawing.SystemColors.Window;
            this.pnlThis.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(180)))), ((int)(((byte)(0)))));
            this.pnlThis.BorderColorHighlight = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(180)))), ((int)(((byte)(0)))));
            this.pnlThis.BorderWidth = 0;
            this.pnlThis.Controls.Add(this.pnlTitleColor);
            this.pnlThis.Controls.Add(this.ctlTitleLine);
            this.pnlThis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlThis.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlThis.Location = new System.Drawing.Point(0, 0);
            this.pnlThis.Name = "pnlThis";
            this.pnlThis.Size = new System.Drawing.Size(725, 64);
            this.pnlThis.TabIndex = 0;
            // 
            // pnlTitleColor
            // 
            this.pnlTitleColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTitleColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.pnlTitleColor.Controls.Add(this.btnClear);
            this.pnlTitleColor.Controls.Add(this.lblQuestionID);
            this.pnlTitleColor.Controls.Add(this.lblQuestionTitle);
            this.pnlTitleColor.Location = new System.Drawing.Point(0, 0);
            this.pnlTitleColor.Name = "pnlTitleColor";
            this.pnlTitleColor.Size = new System.Drawing.Size(725, 23);
            this.pnlTitleColor.TabIndex = 4;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(695, 1);
            this.btnClear.Name = "btnClear";
            this.btnClear.RolloverColor = Velreto.Client.Common.GraphicRolloverColor.Charcoal;
            this.btnClear.Size = new System.Drawing.Size(20, 20);
            this.btnClear.TabIndex = 999;
            this.btnClear.TabStop = false;
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // MDS3QuestionBase
            // 
            this.Controls.Add(this.pnlThis);
            this.DoubleBuffered = true;
            this.Name = "MDS3QuestionBase";
            this.Size = new System.Drawing.Size(725, 64);
            this.pnlThis.ResumeLayout(false);
            this.pnlTitleColor.ResumeLayout(false);
            this.pnlTitleColor.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion Methods

    }//end class MDS3QuestionBase
}//end namespace
