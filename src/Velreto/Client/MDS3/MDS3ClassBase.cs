/*
 * Defines a code/text answer pair and a base user control that builds an assessment form from
 * server data. Initialize reads the security and client contexts from the cache and fetches
 * section and question tables from the MDS service. It then creates one section per row with blank
 * pages and attaches dashboard assignments parsed from cached XML definitions. It also fills the
 * tab strip and can open the first section. After that, SelectSection, NavigateTo and the lock
 * methods all work on the shared current section, and the section event handlers are empty virtual
 * hooks for derived forms to override.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using Velreto.Server;
using Velreto.ServerProxy;
using Velreto.Client.Common;
using Application = System.Windows.Forms.Application;
using DataTable = System.Data.DataTable;

namespace Velreto.Client.MDS3
{
	#region MDS3 Base Classes
	/// <summary>
	/// Holds an answer's code and display text as two independent strings; the constructor stores
	/// whatever it is given, including null.
	/// </summary>
	public class MDS3Answer
	{
		#region Local Variables
		private string mstrAnswerCode = string.Empty;
		private string mstrAnswerText = string.Empty;
		#endregion

		#region Contructor
		public MDS3Answer(string pAnswerCode, string pAnswerText)
		{
			mstrAnswerCode = pAnswerCode;
			mstrAnswerText = pAnswerText;
		}
		#endregion

		#region Public Properties
		public string AnswerCode 
		{
			get {return mstrAnswerCode;}
			set {mstrAnswerCode = value;}
		}
		public string AnswerText 
		{
			get {return mstrAnswerText;}
			set {mstrAnswerText = value;}
 		}
		#endregion
	}

	public partial class MDS3FormBase : CustomUserControl
	{
        protected Velreto.Server.MDS wsMDS;
        /// <summary>
        /// Tab strip created in the constructor, so Initialize can load it and SelectSection can
        /// select on it before any section exists.
        /// </summary>
        protected ctlNavTabs m;
        protected int midxCurrentPage;
        protected SecurityContext sContext;
        protected ClientContext cContext;
        /// <summary>
        /// Filled by Initialize; read through Sections, which creates an empty list on first access
        /// if Initialize has not run.
        /// </summary>
        protected List<MDS3SectionBase> mlstSections;
        protected MDS3SectionBase mCurrentSection;
        protected int mintMDSID;
        protected int mintFormTypeID;
        protected ctlMDSStructure mctlPreviousAssessments;
        protected DataTable mdtQuestions, mdtAnswerList, mdtQuestionMap;
        protected int mintFormCurrentPage;

		public event StringValueEventHandler SectionSelected;

        public MDS3FormBase()
		{ m = new ctlNavTabs();
		}

		#region Public Propeties
		public SecurityContext SecurityContext
		{
			get {return sContext;}
		}
		public ClientContext ClientContext 
		{
			get {return cContext;}		
		}
		public List<MDS3SectionBase> Sections
		{
			get
            {
                if (mlstSections == null)
                {
                    mlstSections = new List<MDS3SectionBase>();
                }

				return mlstSections;
			}
		}
		public MDS3SectionBase CurrentSection
		{
			get { return mCurrentSection;}
			set { mCurrentSection = value;}
		}
		public int MDSID
		{
			get {return mintMDSID;}
			set {mintMDSID = value;}
		}
		public int FormTypeID
		{
			get {return mintFormTypeID;}
			set {mintFormTypeID = value;}
		}

        protected string mstrCurrentSection = string.Empty;

        /// <summary>
        /// int.MinValue means the assessment is not a correction; Initialize uses this to leave out
        /// section X.
        /// </summary>
        protected int mintCorrectionOfID = int.MinValue;
        public int CorrectionOfID
        {
            get { return mintCorrectionOfID; }
            set { mintCorrectionOfID = value; }
        }

        protected DateTime mdtARD = DateTime.MinValue;
        /// <summary>
        /// The IsVersion flags compare the reference date against fixed thresholds, so they are all
        /// false until AssessmentReferenceDate is set.
        /// </summary>
        public bool IsVersion11
        {
            get
            {
                return mdtARD >= DateTime.Parse("4/1/2012");
            }
        }
        public bool IsVersion13
        {
            get
            {
                return mdtARD >= DateTime.Parse("10/1/2013");
            }
        }
        public bool IsVersion14
        {
            get
            {
                return mdtARD >= DateTime.Parse("10/1/2014");
            }
        }
        public bool IsVersion20
        {
            get
            {
                return mdtARD >= DateTime.Parse("10/1/2016");
            }
        }
        public DateTime AssessmentReferenceDate
        {
            get
            {
                return mdtARD;
            }
            // Besides storing the date, this refreshes the ARD label when the instance is a
            // pnlFormBase.
            set
            {
                mdtARD = value;
                if (this is pnlFormBase)
                {
                    ((pnlFormBase)this).ARD_Label = mdtARD.ToString("MM/dd/yyyy");
                }
            }
        }

        public ctlMDSStructure PreviousAssessmentControl
        {
            get { return mctlPreviousAssessments; }
            // Each assignment subscribes the focus handlers on the new control, so node focus in
            // the previous-assessment tree highlights questions in the current section.
            set
            {
                mctlPreviousAssessments = value;
                mctlPreviousAssessments.NodeGotFocus += new StringValueEventHandler(mctlPreviousAssessments_NodeGotFocus);
                mctlPreviousAssessments.NodeLostFocus += new StringValueEventHandler(mctlPreviousAssessments_NodeLostFocus);
            }
        }
        /// <summary>
        /// Forwards the focused node's value to CurrentSection as a question ID; CurrentSection
        /// must already be set.
        /// </summary>
        protected void mctlPreviousAssessments_NodeGotFocus(object sender, StringValueEventArgs e)
        {
            CurrentSection.HighlightQuestion(e.Value);
        }
        protected void mctlPreviousAssessments_NodeLostFocus(object sender, StringValueEventArgs e)
        {
            CurrentSection.ClearQuestionHighlight(e.Value);
        }

        public DataTable QuestionTable
        {
            get { return mdtQuestions; }
        }
        public DataTable AnswerListTable
        {
            get { return mdtAnswerList;}
        }
        public DataTable QuestionMap
        {
            get { return mdtQuestionMap;}
        }

        /// <summary>
        /// int.MinValue marks the total as not yet counted.
        /// </summary>
        protected int mintFormTotalPages = int.MinValue;
        public int FormTotalPages
        {
            get 
            {
                // Counted once by summing every section's page count; sections with 3, 2 and 4
                // pages give 9. Later changes to pages are not reflected unless the setter resets
                // the value to int.MinValue.
                if (mintFormTotalPages == int.MinValue)
                {
                    mintFormTotalPages = 0;
                    foreach (MDS3SectionBase section in Sections)
                    {
                        mintFormTotalPages += section.Pages.Count;
                    }
                }
                return mintFormTotalPages; 
            }
            set { mintFormTotalPages = value; }
        }

        public int FormCurrentPage
        {
            get { return mintFormCurrentPage; }
            set {mintFormCurrentPage = value;}
        }
        #endregion

        #region Virtual Methods
        /// <summary>
        /// Default overload that also opens the first section.
        /// </summary>
        public virtual bool Initialize(int pMDSID, int pCorrectionOfID, int pFormTypeID, int pStateID)
        {
            return Initialize(pMDSID, pCorrectionOfID, pFormTypeID, pStateID, true);
        }
        /// <summary>
        /// Returns true whenever it completes. The form must already have a Parent, because
        /// Parent.Text is set at the end.
        /// </summary>
        public bool Initialize(int pMDSID, int pCorrectionOfID, int pFormTypeID, int pStateID, bool pInitFirstSection)
        {
            this.sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            this.cContext = (ClientContext)Cache.GetCacheObject("ClientContext");

            mintMDSID = pMDSID;
            mintCorrectionOfID = pCorrectionOfID;
            mintFormTypeID = pFormTypeID;

            DataTable dtSections;
            this.wsMDS = new Velreto.Server.MDS();
            dtSections = wsMDS.MDS3_XREFMDS3FormMDS3Section(pFormTypeID, pStateID, sContext.GenerateKey()).Tables["xMDS3Section"];

            DataSet dsQuestions = wsMDS.MDS3_FormQuestion_Select(pFormTypeID, pStateID, true, sContext.GenerateKey());

            // IsVersion20 depends on the reference date, so AssessmentReferenceDate must be set
            // before Initialize. Otherwise section GG is always removed.
            if (!IsVersion20)
            {
                foreach (DataRow row in dtSections.Select("SectionName ='GG'"))
                    dtSections.Rows.Remove(row);
            }

            mdtQuestions = dsQuestions.Tables["xMDS3Question"];
            mdtQuestionMap = dsQuestions.Tables["QuestionMap"];
            mdtAnswerList = dsQuestions.Tables["xMDS3AnswerList"];

            Velreto.Server.EMR wsEMR = new Velreto.Server.EMR();
            // Dashboard assignments are fetched once and then reused from the cache by every later
            // Initialize.
            if (!Cache.CheckCacheExists("xEMRDashboardAssignments"))
            {
                DataSet assignments = wsEMR.GetEMRDashboardAssignmentList(sContext.OrgUnitID, sContext.GenerateKey());
                Cache.AddtoCache("xEMRDashboardAssignments", "", -1);
                Cache.SetCacheObject("xEMRDashboardAssignments", assignments);
            }
            System.Xml.XmlDocument xmldefDoc = new System.Xml.XmlDocument();

            // Get all of the facility assignments for the frequency group
            DataRow[] emrfreqrows = ((DataSet)Cache.GetCacheObject("xEMRDashboardAssignments")).Tables[0].Select("FacilityID = " + sContext.OrgUnitID + " AND SectionID = 8");

            // Replaces any previous section list without unloading it.
            mlstSections = new List<MDS3SectionBase>();
            List<string> lstSectionNames = new List<string>(dtSections.Rows.Count);
            foreach (DataRow row in dtSections.Rows)
            {
                // Section X is included only when CorrectionOfID holds a real ID. Because its name
                // is also left out of the tab list, the tabs stay in step with Sections.
                if (row["SectionName"].ToString() == "X" && mintCorrectionOfID == int.MinValue) continue;

                MDS3SectionBase section = new MDS3SectionBase();
                section.SectionID = (int)row["xMDS3SectionID"];
                section.SectionName = row["SectionName"].ToString();
                section.SectionTitle = row["SectionTitle"].ToString();
                section.LoadNextSection += new EventHandler(Section_LoadNext);
                section.LoadPrevSection += new EventHandler(Section_LoadPrev);
                section.SecurityLockdown += new EventHandler(Section_SecurityLockdown);
                section.PageLoaded +=new IntegerValueEventHandler(Section_PageLoaded);
                Sections.Add(section);

                lstSectionNames.Add(section.SectionName);

                // Rows are sorted by descending PageIndex, so the first row holds the highest
                // index. The section gets that many plus one blank pages, so a highest index of 2
                // yields pages 0 to 2. A section with no questions gets no pages.
                DataRow[] qrows = dsQuestions.Tables["xMDS3Question"].Select("SectionID = '" + section.SectionID + "'", "PageIndex DESC");
                if (qrows.Length > 0)
                {
                    for (int i = 0; i <= (int)qrows[0]["PageIndex"]; i++)
                    {
                        section.AddPage(new MDS3PageBase(section));
                    }
                }
                // Fill Dashboards lists
                foreach (DataRow dr in emrfreqrows)
                {
                    // Load the EMR frequency definition
                    xmldefDoc.LoadXml(dr["Definition"].ToString());

                    // Find all of the assignments that we are looking for
                    foreach (System.Xml.XmlNode node in xmldefDoc.DocumentElement.SelectNodes("assignment[@subsectionname='" + section.SectionName + "']"))
                    {
                        // Each assignment element whose subsectionname equals this section's name
                        // becomes one dashboard. The same XmlDocument is reloaded for every
                        // definition row.
                        SectionDashboard newdashboardassignment = new SectionDashboard(Convert.ToInt32(node.Attributes["emrdashboardid"].Value));
                        section.Dashboards.Add(newdashboardassignment);

                        // additionalInfo is a comma list with empty entries dropped, so "a,,b"
                        // adds two question IDs.
                        if(node.Attributes["additionalInfo"] != null && node.Attributes["additionalInfo"].Value.Length > 0)
                            newdashboardassignment.AssociatedQuestionIDs.AddRange( node.Attributes["additionalInfo"].Value.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries));
                    }
                }
            }

			m.LoadTabs(lstSectionNames);

			midxCurrentPage = 0;

            // Opens page 0 of the first section; pass false to leave the choice to the caller.
            if (pInitFirstSection && Sections.Count > 0)
            {
                SelectSection(Sections[0].SectionName, 0);
            }

			this.Parent.Text = "MDS Detail";

            return true;
        }

        public bool CheckEditMode()
        {
            // False when no section has been selected yet.
            return (this.mCurrentSection != null && this.mCurrentSection.IsEditing);
        }

        public virtual void SelectSection(string pSection, int pPageIndex)
        {
            // Clears the pages of the outgoing section before the tab and the current section
            // change.
            if (CurrentSection != null)
                CurrentSection.ClearPages();
            
            m.TabSelect(pSection);

            OnSectionSelected(pSection, pPageIndex);
        }
        /// <summary>
        /// The section name must exist and the page index must be within its Pages; otherwise
        /// FindSection returns null or the index is out of range, and an exception follows.
        /// </summary>
        public virtual void OnSectionSelected(string pSection, int pPageIndex)
		{
            mstrCurrentSection = pSection;

            mCurrentSection = FindSection(pSection);
            mCurrentSection.Initialize(MDSID, this);
            mCurrentSection.Pages[pPageIndex].Visible = true;

            if (SectionSelected != null)
            {
                // Subscribers receive "name:page", for example "A:0".
                SectionSelected(this, new StringValueEventArgs(pSection + ":" + pPageIndex));
            }
        }
        public MDS3SectionBase FindSection(string pSectionName)
        {
            // Returns the first section whose name matches exactly, or null when none does. Used
            // before Initialize, this throws because the list is still null.
            return mlstSections.Find(delegate(MDS3SectionBase s) { return s.SectionName == pSectionName; });
        }
        #endregion

        #region Event Handlers
        protected virtual void Section_LoadNext(object sender, EventArgs e)
		{
		}

		protected virtual void Section_LoadPrev(object sender, EventArgs e)
		{
		}

		protected virtual void Section_LoadSpecific(object sender, SectionChangeEventArgs e)
		{
		}

		protected virtual void Section_PageLoaded(object sender, IntegerValueEventArgs e)
		{
        }

		protected virtual void Section_SecurityLockdown(object sender, EventArgs e)
		{
		}
		#endregion

		#region Public Methods
        /// <summary>
        /// Tries a normal lock first. If another user holds it, the user can take it over with a
        /// forced lock. Returns false only when the user declines. The forced lock's own result is
        /// not checked.
        /// </summary>
        public bool Section_Lock()
		{
            if (!mCurrentSection.EditLock(false))
            {
                if (MessageBox.Show("This section is currently being edited by " + mCurrentSection.CurrentEditingUser + " (locked on " + mCurrentSection.LastLockDate.ToString("MM/dd/yyyy hh:mm:ss") + "). Would you like to assume control of the record?", "Section Locked", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return false;
                }
                else
                {
                    mCurrentSection.EditLock(true);
                }
            }
            return true;
		}

		public void Section_LockRelease()
		{
			// Releases only a lock this section reports holding.
			if(mCurrentSection.IsEditing)
			{
                mCurrentSection.EditLockRelease();
			}
		}

		/// <summary>
		/// The section is taken from the first character of the question ID, so "B0100" targets
		/// section B, and an empty ID throws. The base Section_LoadSpecific does nothing, so
		/// switching sections depends on a derived form; a handler can set Cancel to stop
		/// navigation.
		/// </summary>
		public void NavigateTo(string pQuestionID)
		{
			string section = pQuestionID.Substring(0,1);
			if (this.mCurrentSection.SectionName != section)
			{
                if (this.FindSection(section) == null)
                {
                    MessageBox.Show("The target section does not exist in this version of the assessment.");
                    return;
                }

				SectionChangeEventArgs e = new SectionChangeEventArgs(section);
				this.Section_LoadSpecific(this, e);
				if (e.Cancel == true) return;
			}


            // Loads the first page holding the question and scrolls it into view. If no page holds
            // it, nothing changes.
            for (int i = 0; i < this.mCurrentSection.Pages.Count; i++)
            {
                MDS3QuestionBase q = mCurrentSection.Pages[i].FindQuestion(pQuestionID);
                if (q != null)
                {
                    mCurrentSection.LoadPage(i);
                    mCurrentSection.Pages[i].ScrollControlIntoView(q);
                    break;
                }
            }
		}

		public string QueryCurrentAnswer(string pQuestionID)
		{
            // Needs Initialize first, since that is where wsMDS and the security context are set.
            return wsMDS.MDS3_AssessmentQuestion_Select(MDSID, pQuestionID, sContext.GenerateKey());
		}

		#endregion
		#region Private Methods

        public void UnloadSections()
        {
            // Walks backwards so removing each section does not shift the indexes still to be
            // visited. Exceptions from Dispose are ignored so the remaining sections are still
            // unloaded.
            for (int i = Sections.Count - 1; i >= 0; i--)
            {
                MDS3SectionBase section = Sections[i];
                section.UnloadPages();
                Sections.Remove(section);
                try
                {
                    section.Dispose();
                }
                catch
                {
                }
            }
        }

		#endregion
	}
	#endregion
}
