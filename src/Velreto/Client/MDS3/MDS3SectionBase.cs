/*
 * Hosts one assessment section as a docked panel that owns a list of pages of question controls.
 * Subclasses add pages with AddPage; Initialize then creates the web service proxy and calls
 * BuildPages. BuildPages runs RenderPage for each page, which builds questions from the parent
 * form's question tables, and then SetCurrentValues, which loads the saved answers and lock state
 * from the server. For editing, EditLock takes the server lock and EnablePages(true) reloads
 * answers and unlocks the controls. SaveSection validates, posts the answers as XML, updates the
 * form and releases the lock. The page list, current page index, lock user and answer document are
 * shared across these methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;
using System.Reflection ;
using System.Text;
using System.Data;
using Velreto.ServerProxy;


namespace Velreto.Client.MDS3
{
    public class MDS3SectionBase : Panel
    {
      
        /// <summary>
        /// Initialize replaces this with a new proxy. The data methods call this field directly
        /// rather than MDSWebService, so they depend on Initialize having run first.
        /// </summary>
        protected Velreto.Server.MDS wsMDS;        

        #region vars and properties

        protected string mstrSectionName = string.Empty, mstrSectionTitle = string.Empty;
        protected int mintMDSID, mintSectionID;
        /// <summary>
        /// User the server reports as holding the section's edit lock, or empty when no one holds
        /// it. SetCurrentValues and EditLock set it, and ReadOnly and EditLock compare it with
        /// SecurityContext.UserName.
        /// </summary>
        protected string mstrEditingUser = String.Empty;
        /// <summary>
        /// Stays DateTime.MinValue when the server returned no lock date.
        /// </summary>
        protected DateTime mdtLastLockDate = DateTime.MinValue;

        protected List<MDS3PageBase> mlstSectionPages;
        protected MDS3PageBase mCurrentPage;
        /// <summary>
        /// Zero-based index into Pages of the visible page. PageFlip and LoadPage change it.
        /// </summary>
        protected int midxCurrentPage;       
        protected MDS3FormBase mParentForm;

        protected bool mblnIsEditMode;

        /// <summary>
        /// SetCurrentValues swaps in a new XmlDocument on every reload, so a reference taken
        /// earlier from AnswerDocument keeps the old content.
        /// </summary>
        protected XmlDocument mdocAnswers = new XmlDocument();

        public Velreto.Server.MDS MDSWebService
        {
            get
            {
                if (wsMDS == null)
                    wsMDS = new Velreto.Server.MDS();
                return wsMDS;
            }
        }

        public SecurityContext SecurityContext
        {
            // Both contexts are read through the parent form, so they are usable only after
            // Initialize has assigned mParentForm.
            get { return MDS3Form.SecurityContext; }
        }

        public ClientContext ClientContext
        {
            get { return MDS3Form.ClientContext; }
        }

        public int MDSID
        {
            get { return mintMDSID; }
            set { mintMDSID = value; }
        }

        public int SectionID
        {
            get { return mintSectionID; }
            set { mintSectionID = value; }
        }

        public string SectionName
        {
            get { return mstrSectionName; }
            set { mstrSectionName = value; }
        }

        public string SectionTitle
        {
            get { return mstrSectionTitle; }
            set { mstrSectionTitle = value; }
        }

        public List<MDS3PageBase> Pages
        {
            get
            {
                if (mlstSectionPages == null)
                    mlstSectionPages = new List<MDS3PageBase>();
                return mlstSectionPages;
            }
        }

        public MDS3PageBase CurrentPage
        {
            get { return mCurrentPage; }
            set { mCurrentPage = value; }
        }

        public int CurrentPageIndex
        {
            get { return midxCurrentPage; }
        }

        public MDS3FormBase MDS3Form
        {
            get { return mParentForm; }
        }

        public bool IsEditing
        {
            get { return mblnIsEditMode; }
            set { mblnIsEditMode = value; }
        }

        public string CurrentEditingUser
        {
            get { return mstrEditingUser; }
        }      

        public DateTime LastLockDate
        {
            get { return mdtLastLockDate; }
        }

        public bool ReadOnly
        {
            // An empty editing user gives false. So does the current user's own lock. Only a lock
            // held by someone else makes the section read-only.
            get { return mstrEditingUser.Length > 0 && mstrEditingUser != SecurityContext.UserName; }
        }

        public XmlDocument AnswerDocument
        {
            get { return mdocAnswers; }
        }

        public bool HasFormDataChanged
        {
            get
            {
                bool blnFormChanged = false;
                // The |= operator does not short-circuit, so every page's HasFormDataChanged
                // getter is read even after one returns true.
                foreach (MDS3PageBase p in Pages)
                    blnFormChanged |= p.HasFormDataChanged;

                return blnFormChanged;
            }
        }

        #endregion

        /// <summary>
        /// Raised by OnSectionSelect with mstrSectionName as the string value.
        /// </summary>
        public event StringValueEventHandler SectionSelected;      

        public event EventHandler LoadPrevSection;
        public event EventHandler LoadNextSection;
        public event EventHandler SecurityLockdown;
        public event IntegerValueEventHandler PageLoaded;

        #region Dashboard Code

        protected List<SectionDashboard> mlstDashboards;

        public List<SectionDashboard> Dashboards
        {
            get
            {
                if (mlstDashboards == null)
                    mlstDashboards = new List<SectionDashboard>();
                return mlstDashboards;
            }
        }


        #endregion



        #region Enums

        /// <summary>
        /// SaveSection checks the update result against Processed and against the literal -999,
        /// which equals Errored.
        /// </summary>
        public enum SubmissionStatus
        {
            Errored = -999,
            ExcludeFromProcessing = 1,
            ReadyToProcess = 2,
            Processed = 3
        }

        #endregion

        #region Public Methods

        public virtual bool Initialize(int pMDSID, MDS3FormBase pParentForm)
        {

            // The wait cursor stays until the end of Initialize, covering the server round trip
            // inside BuildPages.
            Cursor.Current = Cursors.WaitCursor;
            MDSID = pMDSID;

            mParentForm = pParentForm;
            // Docking fills the parent form's client area with this panel.
            Parent = pParentForm;
            Dock = DockStyle.Fill;

            midxCurrentPage = 0;
            mblnIsEditMode = false;

            // The proxy is created before BuildPages because SetCurrentValues calls through wsMDS.
            wsMDS = new global::Velreto.Server.MDS();

            // BuildPages renders only pages already in Pages, so AddPage calls have to come before
            // Initialize for those pages to receive questions.
            BuildPages();

            // When the form has a previous-assessment tree, it is collapsed and the node for this
            // section's name is shown and selected.
            if (mParentForm.PreviousAssessmentControl != null)
            {
                mParentForm.PreviousAssessmentControl.CollapseAll();
                TreeNode tn = mParentForm.PreviousAssessmentControl.ShowSection(SectionName);
                mParentForm.PreviousAssessmentControl.SelectNode(tn);
            }

            Cursor.Current = Cursors.Default;

            // Always returns true.
            return true;
        }

        public void OnSectionSelect()
        {
            if (SectionSelected != null)
                SectionSelected(this, new StringValueEventArgs(mstrSectionName));
        }

        public void AddPage(MDS3PageBase item)
        {
            // The page is parented to this section before its own Initialize runs, and it starts
            // disabled until EnablePages(true).
            item.Parent = this;
            Pages.Add(item);
            item.Initialize();
            item.EnablePage(false);
        }

        public void BuildPages()
        {
            for (int p = 0; p < Pages.Count; p++)
            {
                RenderPage(p);
            }


            // Answers are loaded only after every page is rendered, because SetCurrentValues
            // locates controls through FindQuestion across all pages.
            SetCurrentValues();
            EnablePages(false);
        }

        /// <summary>
        /// Rebuilds one page's question controls from the parent form's QuestionTable rows. These
        /// rows match this SectionID and the page index and are ordered by QuestionID. Each row
        /// becomes either a question class created by name or a generic radio-list question.
        /// Afterwards the page's changed flag is reset.
        /// </summary>
        public void RenderPage(int pPageIndex)
        {
            Pages[pPageIndex].ClearQuestions();
            Pages[pPageIndex].SuspendLayout();

            DataRow[] dra = mParentForm.QuestionTable.Select("SectionID = " + SectionID + " AND PageIndex = " + pPageIndex, "QuestionID");
            foreach (DataRow dr in dra)
            {
                // The reference date is formatted as MM/dd/yyyy and placed in the QuestionMap
                // filter. A question is kept only when that date falls between its BeginDate and
                // its EndDate, and a null EndDate means open-ended.
                string strARD = mParentForm.AssessmentReferenceDate.ToString("MM/dd/yyyy");

                // Only questions valid at the assessment reference date are rendered
                var arrQuestionMap = mParentForm.QuestionMap.Select("QuestionMatch='" + dr["QuestionID"].ToString() +
                    "' AND BeginDate <= '" + strARD + "' AND (EndDate is null OR EndDate >= '" + strARD + "')");
                // I2000 is rendered even when no QuestionMap row matches.
                if (arrQuestionMap.Length == 0 && dr["QuestionID"].ToString() != "I2000")
                    continue;

                MDS3QuestionBase question = null;

                // A null IsYesNo counts as false.
                bool blnIsYesNo = dr["IsYesNo"] != System.DBNull.Value && System.Convert.ToBoolean(dr["IsYesNo"]);

                // A list ID of 0 that is not yes/no sends the row to a class created by name. That
                // class name can take a suffix that depends on the section and the form type.
                if ((int)dr["xMDS3AnswerListID"] == 0 && !blnIsYesNo)
                {
                    // This question has no static answer list - attempt to load file based question
                    string strQuestionName = dr["QuestionID"].ToString();

                    // The suffix picks a variant class. For example, in section O, question O0100
                    // with FormTypeID 8 and IsVersion11 becomes O0100SDNEW, while O0100 with
                    // FormTypeID 3 becomes O0100QP. Sections and form types that match no case
                    // keep the plain QuestionID.
                    switch (SectionName)
                    {
                        case "GG":
                            switch (mParentForm.FormTypeID)
                            {
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                case 5:
                                case 6:
                                case 7:
                                    // For form types 1 to 7 in section GG, only GG0130 is rendered
                                    // on this path, as class GG0130A. Every other file-based GG
                                    // row is skipped.
                                    if (strQuestionName != "GG0130")
                                        continue;
                                    strQuestionName += "A";
                                    break;
                                case 8:
                                case 9:
                                case 10:
                                case 11:
                                    strQuestionName += "D";
                                    break;
                            }
                            break;

                        case "I":
                            switch (mParentForm.FormTypeID)
                            {
                                case 7:
                                    strQuestionName += "O";
                                    break;
                                case 5:
                                case 8:
                                case 9:
                                case 10:
                                    strQuestionName += "WDSDOD";
                                    break;
                            }
                            break;

                        case "M":
                            if (strQuestionName == "M0300")
                            {
                                if (mParentForm.FormTypeID == 7)
                                    strQuestionName += "O";
                                else if (mParentForm.FormTypeID == 8 || mParentForm.FormTypeID == 9 || mParentForm.FormTypeID == 10)
                                {
                                    // M0300 with form type 8, 9 or 10 gets the WDSDOD suffix only
                                    // when IsVersion11 is set and IsVersion20 is not.
                                    if (!mParentForm.IsVersion20 && mParentForm.IsVersion11)
                                        strQuestionName += "WDSDOD";
                                }
                            }
                            break;

                        case "O":
                            if (strQuestionName == "O0100")
                            {
                                switch (mParentForm.FormTypeID)
                                {
                                    case 3:
                                    case 4:
                                        strQuestionName += "QP";
                                        break;

                                    case 5:
                                    case 7:
                                    case 10:
                                        strQuestionName += "WOOD";
                                        break;

                                    case 8:
                                        if (mParentForm.IsVersion11)
                                            strQuestionName += "SDNEW";
                                        else
                                            strQuestionName += "SD";
                                        break;

                                    case 6:
                                    case 9:
                                        strQuestionName += "SD";
                                        break;
                                }
                            }

                            if (strQuestionName == "O0400" && mParentForm.FormTypeID == 8 && mParentForm.IsVersion11)
                            {
                                strQuestionName += "ND";
                            }
                            break;
                    }

                    // The page is passed as the single constructor argument, and the name match is
                    // case-sensitive. Assembly.CreateInstance returns null when no such type
                    // exists in this assembly. In that case question stays null and the row adds
                    // nothing to the page.
                    System.Object obj = System.Reflection.Assembly.GetExecutingAssembly().CreateInstance("Velreto.Client.MDS3.Questions." + strQuestionName,
                        false, System.Reflection.BindingFlags.Default, null, new object[1] { Pages[pPageIndex] }, null, null);

                    if (obj != null)
                    {
                        question = (MDS3QuestionBase)obj;
                        question.Initialize();
                    }
                }
                else
                {
                    // A generic question is built from the row's metadata. Its answers come either
                    // from the yes/no flag or from the answer list.
                    question = new MDS3QuestionBase(Pages[pPageIndex]);

                    MDS3Question q1 = new MDS3Question(dr["QuestionID"].ToString(), dr["QuestionTitle"].ToString());
                    q1.AnswerHeading = dr["AnswerHeading"].ToString();
                    q1.AnswerStyle = AnswerListStyle.Radio;
                    q1.IsInterview = dr["IsInterview"] != System.DBNull.Value && System.Convert.ToBoolean(dr["IsInterview"]);
                    q1.IncludeDashAnswer = System.Convert.ToBoolean(dr["IncludeDashAnswer"]);

                    if (blnIsYesNo)
                    {
                        q1.IsYesNo = true;
                    }
                    else
                    {
                        // Answer choices are the AnswerListTable rows with this row's list ID,
                        // sorted by AnswerCode.
                        foreach (DataRowView drvA in new DataView(mParentForm.AnswerListTable, "xMDS3AnswerListID = " + dr["xMDS3AnswerListID"].ToString(), "AnswerCode", DataViewRowState.CurrentRows))
                        {
                            q1.AvailableAnswers.Add(new MDS3Answer(drvA["AnswerCode"].ToString(), drvA["AnswerText"].ToString()));
                        }
                    }

                    question.Initialize(q1);
                }

                if (question != null)
                {
                    // A non-null MarginBottom is passed through as the spacing below the question.
                    // Otherwise the page's default AddQuestion overload is used.
                    if (dr["MarginBottom"] != System.DBNull.Value)
                        Pages[pPageIndex].AddQuestion(question, (int)dr["MarginBottom"]);
                    else
                        Pages[pPageIndex].AddQuestion(question);
                }
            }

            // Layout is suspended while the controls are added and then run once at the end,
            // instead of once for each question.
            Pages[pPageIndex].ResumeLayout(false);
            Pages[pPageIndex].PerformLayout();
            // The rebuilt page starts out unchanged, so the controls just created are not reported
            // as edits.
            Pages[pPageIndex].HasFormDataChanged = false;
        }

        /// <summary>
        /// Reloads the lock state and saved answers for this section from the server and pushes
        /// them into the question controls. For section V, it also prefills items from the previous
        /// assessment. It finishes by clearing every page's changed flag, so the loaded values do
        /// not count as edits.
        /// </summary>
        public void SetCurrentValues()
        {
            // The lock fields are reset first, so a missing row or null columns leave the section
            // unlocked with a MinValue date.
            mstrEditingUser = string.Empty;
            mdtLastLockDate = DateTime.MinValue;

            // When no one is logged in, the method stops here. The answers, the answer document
            // and the changed flags are left as they were.
            if (!SecurityContext.LoggedIn)
                return;

            DataSet dsSectionInfo =
               this.wsMDS.MDS3_AssessmentSection_Select(MDSID, SectionID, SecurityContext.GenerateKey());

            // The DataSet goes through CommonFunctions.TZProcessDataSet from server to facility
            // before any value is read.
            CommonFunctions.TZProcessDataSet(dsSectionInfo, "server", "facility");
            mdocAnswers = new XmlDocument();
            if (dsSectionInfo.Tables["AssessmentSection"].Rows.Count > 0)
            {
                DataRow drInfo = dsSectionInfo.Tables["AssessmentSection"].Rows[0];

                if (drInfo["EditingUserName"] != DBNull.Value)
                    mstrEditingUser = drInfo["EditingUserName"].ToString();

                if (drInfo["LockDate"] != DBNull.Value)
                    mdtLastLockDate = Convert.ToDateTime(drInfo["LockDate"]);

                // Each child of the document element is one answer. It carries Name and Value
                // attributes and may also carry DateValue or TextValue.
                if (drInfo["AnswerDocument"] != DBNull.Value && drInfo["AnswerDocument"].ToString().Length > 0)
                {
                    mdocAnswers.LoadXml(drInfo["AnswerDocument"].ToString());

                    if (mdocAnswers.DocumentElement != null)
                        foreach (XmlNode nd in mdocAnswers.DocumentElement.ChildNodes)
                        {
                            MDS3QuestionBase q = FindQuestion(nd.Attributes["Name"].Value);
                            if (q != null)
                            {
                                // DateValue takes precedence over TextValue. A node with neither
                                // uses the two-argument SetAnswer. Names that match no control on
                                // any page are ignored.
                                if (nd.Attributes["DateValue"] != null)
                                    q.SetAnswer(nd.Attributes["Name"].Value, nd.Attributes["Value"].Value, nd.Attributes["DateValue"].Value);
                                else if (nd.Attributes["TextValue"] != null)
                                    q.SetAnswer(nd.Attributes["Name"].Value, nd.Attributes["Value"].Value, nd.Attributes["TextValue"].Value);
                                else
                                    q.SetAnswer(nd.Attributes["Name"].Value, nd.Attributes["Value"].Value);
                            }
                        }
                }
            }

            // Section V items V0100A to V0100F are filled from the first row of the
            // PreviousForSectionV table when that table has rows. This runs after the saved
            // answers, so these values overwrite them. Null source columns are skipped.
            if (SectionName == "V")
            {
                if (dsSectionInfo.Tables["PreviousForSectionV"] != null && dsSectionInfo.Tables["PreviousForSectionV"].Rows.Count > 0)
                {
                    DataRow dr = dsSectionInfo.Tables["PreviousForSectionV"].Rows[0];

                    MDS3QuestionBase q = FindQuestion("V0100A");
                    if (q != null && dr["A0310A_OBRA"] != DBNull.Value)
                        q.SetAnswer("V0100A", dr["A0310A_OBRA"].ToString());

                    q = FindQuestion("V0100B");
                    if (q != null && dr["A0310B_VELLABEX"] != DBNull.Value)
                        q.SetAnswer("V0100B", dr["A0310B_VELLABEX"].ToString());

                    q = FindQuestion("V0100C");
                    DateTime dt;
                    // The previous reference date must parse as a date, and it is written as
                    // MM/dd/yyyy for both the value and the date value.
                    if (q != null && dr["A2300_ARD"] != DBNull.Value && DateTime.TryParse(dr["A2300_ARD"].ToString(), out dt))
                        q.SetAnswer("V0100C", dt.ToString("MM/dd/yyyy"), dt.ToString("MM/dd/yyyy"));

                    q = FindQuestion("V0100D");
                    if (q != null && dr["C0500"] != DBNull.Value)
                        q.SetAnswer("V0100D", dr["C0500"].ToString());

                    q = FindQuestion("V0100E");
                    if (q != null && dr["D0300"] != DBNull.Value)
                        q.SetAnswer("V0100E", dr["D0300"].ToString());

                    q = FindQuestion("V0100F");
                    if (q != null && dr["D0600"] != DBNull.Value)
                        q.SetAnswer("V0100F", dr["D0600"].ToString());
                }
            }

            // Clear out the changed flag
            foreach (MDS3PageBase p in Pages)
                p.HasFormDataChanged = false;
        }

        /// <summary>
        /// A negative pDirection moves back, and zero or a positive value moves forward. Moving
        /// past either end raises LoadPrevSection or LoadNextSection and leaves the index
        /// unchanged. For example, with three pages at index 2, a forward flip raises
        /// LoadNextSection.
        /// </summary>
        public void PageFlip(int pDirection)
        {
            if (pDirection < 0)
            {
                if (midxCurrentPage == 0)
                {
                    LoadPrevSection(this, new EventArgs());
                    return;
                }

                midxCurrentPage--;
            }
            else
            {
                if (midxCurrentPage == Pages.Count - 1)
                {
                    LoadNextSection(this, new EventArgs());
                    return;
                }

                midxCurrentPage++;
            }

            LoadPage(midxCurrentPage);
        }

        /// <summary>
        /// pPageIndex must be from 0 to Pages.Count - 1, since the list indexer throws otherwise.
        /// </summary>
        public void LoadPage(int pPageIndex)
        {
            midxCurrentPage = pPageIndex;
            mCurrentPage = Pages[midxCurrentPage];

            foreach (MDS3PageBase p in Pages)
            {
                // Only the selected page is visible. All other pages are hidden.
                p.Visible = (p == mCurrentPage);
            }

            // Subscribers receive the new zero-based page index.
            PageLoaded(this, new IntegerValueEventArgs(midxCurrentPage));
        }

        /// <summary>
        /// The pages are switched first. When enabling, answers are then reloaded from the server,
        /// which replaces any unsaved values in the controls with the stored ones.
        /// </summary>
        public void EnablePages(bool pEnable)
        {
            foreach (MDS3PageBase p in Pages)
            {
                p.EnablePage(pEnable);
            }

            // Reload answers from DB when enabling form
            if (pEnable)
                SetCurrentValues();

            IsEditing = pEnable;
        }

        /// <summary>
        /// The questions are cleared, but the page objects stay in Pages. UnloadPages removes and
        /// disposes them instead.
        /// </summary>
        public void ClearPages()
        {
            for (int p = 0; p < Pages.Count; p++)
            {
                Pages[p].ClearQuestions();
            }
        }

        public void UnloadPages()
        {
            // The loop walks backwards, so removing the current page does not shift the indexes
            // still to be visited.
            for (int p = Pages.Count - 1; p >= 0; p--)
            {
                MDS3PageBase page = Pages[p];
                page.ClearQuestions();
                Pages.Remove(page);
                try
                {
                    // Exceptions from Dispose are swallowed, so one page failing to dispose does
                    // not stop the removal of the rest.
                    page.Dispose();
                }
                catch { }
            }
        }

        public virtual void ApplySecurity()
        {
            // Any access level numerically above READ_WRITE is treated as no access for the
            // section named "MDS 3.0 Section " plus SectionName in the current episode. The form
            // is told through SecurityLockdown, and every page is masked.
            if (SecurityContext.CheckAccess("MDS 3.0 Section " + SectionName, "", ClientContext.EpisodeID, true) > (int)AccessLevel.READ_WRITE)
            {
                // Trigger lockdown event for form to take overall action
                if (SecurityLockdown != null)
                    SecurityLockdown(this, new EventArgs());

                // Mask this entire section - No access
                foreach (MDS3PageBase p in Pages)
                    p.MaskPage();
            }
            else
            {
                // Launch the question security routines
                foreach (MDS3PageBase p in Pages)
                {
                    // Only questions that are direct child controls of a page get their own
                    // ApplySecurity call.
                    foreach (Control c in p.Controls)
                    {
                        if (c is MDS3QuestionBase)
                            ((MDS3QuestionBase)c).ApplySecurity();
                    }
                }
            }
        }

        #endregion

        #region Saving/Editing

        /// <summary>
        /// Returns true only when every question passes. After a failure, the inner break stops
        /// checking that page. The &amp;= keeps the result false for the remaining pages.
        /// </summary>
        public bool ValidateSectionAnswers()
        {
            bool blnResult = true;

            foreach (MDS3PageBase p in Pages)
            {
                foreach (Control c in p.Controls)
                {
                    if (c is MDS3QuestionBase)
                    {
                        MDS3QuestionBase q = (MDS3QuestionBase)c;
                        blnResult &= q.ValidateAnswers();
                        if (!blnResult)
                            break;
                    }
                }
            }

            return blnResult;
        }

        /// <summary>
        /// Saves the section only when a user is logged in and validation passes. All answers are
        /// posted as one Document XML string. A -999 result or a Processed status stops the save
        /// with a message box. Otherwise, a queue event is recorded and section-specific follow-up
        /// runs for A, V, O and Z. The edit lock is released only on this path, and the earlier
        /// returns leave it in place.
        /// </summary>
        public bool SaveSection()
        {
            if (!SecurityContext.LoggedIn)
                return false;

            if (!ValidateSectionAnswers())
                return false;

            // These two dates are captured while building the XML and used afterwards to update
            // labels on the parent form.
            string strAssessmentReferenceDate = string.Empty, strMDSCompletionDate = string.Empty;

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(@"<Document>");

            foreach (MDS3PageBase p in Pages)
            {
                foreach (MDS3Question q in p.Questions)
                {
                    sb.AppendLine(q.GetXmlFieldFormat());

                    // For FormTypeID 2, the reference date comes from A1600 or A2000, whichever
                    // non-empty one appears later. For other form types, A2300 supplies it, even
                    // when empty.
                    switch (q.QuestionID)
                    {
                        case "A1600":
                            if (MDS3Form.FormTypeID == 2 && q.AnswerString.Length > 0)     // Admission Clinical 14
                                strAssessmentReferenceDate = q.AnswerString;
                            break;

                        case "A2000":
                            if (MDS3Form.FormTypeID == 2 && q.AnswerString.Length > 0)     // Admission Clinical 14
                                strAssessmentReferenceDate = q.AnswerString;
                            break;

                        case "A2300":
                            if (MDS3Form.FormTypeID != 2)     // Admission Clinical 14
                                strAssessmentReferenceDate = q.AnswerString;
                            break;
                        case "Z0500B":
                            if (q.AnswerString.Length > 0)
                                strMDSCompletionDate = q.AnswerString;
                            break;
                    }
                }
            }

            sb.AppendLine(@"</Document>");

            // The update result is interpreted with the SubmissionStatus values.
            int intResult = this.wsMDS.MDS3_AssessmentSection_Update
                (MDSID, SectionID, sb.ToString(), SecurityContext.UserID, SecurityContext.GenerateKey());

            // Result should be 2 if the section was updated
            if (intResult != -999)
            {
                // A result of 3 means the assessment was already processed, so the save reports
                // failure.
                if (intResult == (int)SubmissionStatus.Processed)
                {
                    MessageBox.Show("Cannot edit a submitted assessment!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

            }
            else
            {
                MessageBox.Show("An error occurred when saving this section of the assessment. Please try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            {
                // Any result other than -999 or Processed gets here and queues event 6 with the
                // document, section ID and section name.
                string strData = Velreto.Client.EMR.Common.BuildEventData("DocumentID=" + MDSID.ToString() +
            ",DocumentTypeID=1,SectionID=" + SectionID.ToString() + ",Section=" + SectionName);
                Velreto.Client.EMR.Common.InsertQueue(6, strData);
            }
            switch (SectionName)
            {
                case "A":
                    // The reference fields are updated with DateTime.MinValue, converted from
                    // local to server, and int.MinValue, rather than with values taken from this
                    // section.
                    this.wsMDS.MDS3_Assessment_UpdateReferenceFields
                  (MDSID, CommonFunctions.TZConvertDate(DateTime.MinValue, "local", "server"), int.MinValue, SecurityContext.GenerateKey());
                    ((pnlFormBase)MDS3Form).ARD_Label = string.Empty;
                    DateTime dtTest;
                    // The form's reference date changes only when the captured text parses. The
                    // label is cleared either way.
                    if (DateTime.TryParse(strAssessmentReferenceDate, out dtTest))
                        ((pnlFormBase)MDS3Form).AssessmentReferenceDate = dtTest;
                    break;

                case "V":
                    this.wsMDS.MDS3_Assessment_UpdateReferenceFields
                  (MDSID, CommonFunctions.TZConvertDate(DateTime.MinValue, "local", "server"), int.MinValue, SecurityContext.GenerateKey());
                    // Event 9 is queued only when V0200B1 has an answer and its V0200 control
                    // reports no signature. FindQuestion("V0200B1") must return a Questions.V0200,
                    // or the cast throws.
                    if (FindQuestion("V0200B1") != null && !((Questions.V0200)FindQuestion("V0200B1")).bHasSignature && FindQuestion("V0200B1").GetAnswer("V0200B1").Length > 0)
                    {
                        string strData = Velreto.Client.EMR.Common.BuildEventData("DocumentID=" + MDSID.ToString() +
                       ",DocumentTypeID=1");
                        Velreto.Client.EMR.Common.InsertQueue(9, strData);
                    }
                    break;

                case "O":
                    this.wsMDS.MDS3_Assessment_UpdateReferenceFields
                  (MDSID, CommonFunctions.TZConvertDate(DateTime.MinValue, "local", "server"), int.MinValue, SecurityContext.GenerateKey());
                    break;

                case "Z":
                    this.wsMDS.MDS3_Assessment_UpdateReferenceFields
                  (MDSID, CommonFunctions.TZConvertDate(DateTime.MinValue, "local", "server"), int.MinValue, SecurityContext.GenerateKey());
                    // This is the same rule for Z0500A with a Z0500 control, and it queues event
                    // 7.
                    if (FindQuestion("Z0500A") != null && !((Questions.Z0500)FindQuestion("Z0500A")).bHasSignature && FindQuestion("Z0500A").GetAnswer("Z0500A").Length > 0)
                    {
                        string strData1 = Velreto.Client.EMR.Common.BuildEventData("DocumentID=" + MDSID.ToString() +
                          ",DocumentTypeID=1");
                        Velreto.Client.EMR.Common.InsertQueue(7, strData1);
                    }
                    ((pnlFormBase)MDS3Form).MDSCompletionDate_Label = string.Empty;
                    // The completion label is cleared and then set from Z0500B when it was
                    // answered. Convert.ToDateTime has to accept that text.
                    if (strMDSCompletionDate.Length > 0)
                    {
                        ((pnlFormBase)MDS3Form).MDSCompletionDate_Label = Convert.ToDateTime(strMDSCompletionDate).ToString("MM/dd/yyyy");
                    }
                    // Section Z reloads its values from the server right after saving.
                    SetCurrentValues();
                    break;
            }

            EditLockRelease();

            return true;
        }

        public void CancelChanges()
        {
            foreach (MDS3PageBase p in Pages)
                p.CancelChanges();
        }

        /// <summary>
        /// Searches pages in list order and returns the first match. Returns null if no page has
        /// the ID.
        /// </summary>
        public MDS3QuestionBase FindQuestion(string pQuestionID)
        {
            MDS3QuestionBase q = null;
            foreach (MDS3PageBase p in Pages)
            {
                q = p.FindQuestion(pQuestionID);
                if (q != null)
                    break;
            }

            return q;
        }

        /// <summary>
        /// Returns the trimmed answer of the first question with this ID. A missing question also
        /// yields the empty string, so the two cases cannot be told apart.
        /// </summary>
        public string GetAnswer(string pQuestionID)
        {
            foreach (MDS3PageBase p in Pages)
            {
                MDS3Question q = p.Questions.Find(delegate(MDS3Question t) { return t.QuestionID == pQuestionID; });
                if (q != null)
                    return q.AnswerString.Trim();
            }

            return string.Empty;
        }

        public void HighlightQuestion(string pQuestionID)
        {
            MDS3QuestionBase myQuestionTitle = FindQuestion(pQuestionID);

            if (myQuestionTitle != null)
            {
                // The ID is passed on because one control can answer for several item IDs, as
                // V0200B1 does on a V0200 control.
                myQuestionTitle.HighlightQuestion(pQuestionID);
            }
           
        }

        public void ClearQuestionHighlight(string pQuestionID)
        {
            MDS3QuestionBase myQuestionTitle = FindQuestion(pQuestionID);

            if (myQuestionTitle != null)
            {
                myQuestionTitle.ClearQuestionHighlight();
            }
        }

        /// <summary>
        /// Only questions that are direct child controls of the pages are cleared.
        /// </summary>
        public void ClearQuestionHighlights()
        {
            foreach (MDS3PageBase page in Pages)
                foreach (Control c in page.Controls)
                    if (c is MDS3QuestionBase)
                        ((MDS3QuestionBase)c).ClearQuestionHighlight();
        }
        

        /// <summary>
        /// The sender's AccessibleName is used as the question key. Nothing happens unless the
        /// previous-assessment control exists and is visible.
        /// </summary>
        protected void ShowPreviousAnswer(object sender)
        {
            if (mParentForm.PreviousAssessmentControl != null && mParentForm.PreviousAssessmentControl.Visible)
                mParentForm.PreviousAssessmentControl.ShowAnswer(((Control)sender).AccessibleName);
        }

        #endregion

        #region Record Locking
        /// <summary>
        /// Asks the server to lock the section for this user. pForceLock is passed through to the
        /// server. The result table must have at least one row. Its EditingUser and LockDate,
        /// converted from server to facility time, replace the local lock fields.
        /// </summary>
        public bool EditLock(bool pForceLock)
        {
           
            if (!SecurityContext.LoggedIn)
                return false;

            DataTable dt = this.wsMDS.MDS3_SectionLockForEdit
                (MDSID, SectionID, SecurityContext.UserID, pForceLock, SecurityContext.GenerateKey());

            mstrEditingUser = dt.Rows[0]["EditingUser"].ToString();
            if (dt.Rows[0]["LockDate"] != System.DBNull.Value)
            {
                mdtLastLockDate = CommonFunctions.TZConvertDate(Convert.ToDateTime(dt.Rows[0]["LockDate"]), "server", "facility");
            }

            // Succeeds when no one holds the lock or the current user does, using the same
            // comparison that ReadOnly inverts.
            return mstrEditingUser.Length == 0 || mstrEditingUser == SecurityContext.UserName;
        }

        /// <summary>
        /// Skipped when no one is logged in, in which case the server lock is left as it is.
        /// </summary>
        public void EditLockRelease()
        {
            if (SecurityContext.LoggedIn)
                this.wsMDS.MDS3_SectionLockRelease(MDSID, SectionID, SecurityContext.GenerateKey());
        }

        #endregion
       }
}
