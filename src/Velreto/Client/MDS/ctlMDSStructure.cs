/*
 * Shows a tree of an assessment form's sections and questions, with the previous answers for one
 * assessment under each question, above a grid listing assessments. Setting AssessmentData binds
 * the grid. Each change of grid row runs dgvAssessments_SelectionChanged, which calls Initialize,
 * then fetches that assessment's answer row into mdtAnswers and calls LoadAnswers. Initialize
 * loads the master structure XML once. It reloads the form structure and question tables, and
 * rebuilds the tree, only when the form ID changes. sContext is assigned only by Initialize, so
 * Initialize must run before grid selection events can do work.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Collections;

using Velreto.Client;
using Velreto.Client.Common;

#endregion

namespace Velreto.Client.MDS
{
    public class ctlMDSStructure : UserControl
    {
        #region Private Members
        /// <summary>
        /// Both contexts are read from the cache on every Initialize call. sContext supplies the
        /// key for each service call and the access checks used when building the tree.
        /// </summary>
        private SecurityContext sContext;
        private ClientContext cContext;
        /// <summary>
        /// Service proxy, created anew on every Initialize call and reused by the selection handler
        /// to fetch answer records.
        /// </summary>
        private Velreto.Server.MDS wsMDS;

        /// <summary>
        /// Form whose tree is currently built. The int.MinValue start value means no tree yet, so
        /// the first non-skipped Initialize for a real form ID builds one.
        /// </summary>
        private int mintCurrentxMDSFormID = int.MinValue;
        /// <summary>
        /// Assessment whose answers are shown. The selection handler compares a row's MDSID against
        /// this value so that re-selecting the same assessment does not reload anything.
        /// </summary>
        private int mintCurrentMDSID = int.MinValue;

        /// <summary>
        /// Master structure, loaded on the first Initialize and reused afterwards. BuildFormTree
        /// looks up sections in it by id.
        /// </summary>
        private XmlDocument mdocStructure = null;
        /// <summary>
        /// Form structure. BuildFormTree appends copied question elements into it, so it differs
        /// from the loaded XML until the next form change reloads it.
        /// </summary>
        private XmlDocument mdocFormStructure = null;

        /// <summary>
        /// Question rows, one per answer option: the single- and multi-select branches iterate
        /// these rows comparing AnswerValue.
        /// </summary>
        private DataTable mdtQuestions = null;
        /// <summary>
        /// Rows whose Description names a question field, used to resolve answer columns that carry
        /// one extra trailing character.
        /// </summary>
        private DataTable mdtQuestionsNA = null;
        /// <summary>
        /// Single answer row with one column per field, plus MDSSectionSAnswer holding XML.
        /// </summary>
        private DataTable mdtAnswers = null;

        /// <summary>
        /// The view must provide MDSID and xMDSFormID, which are read on selection and by
        /// PositionGrid, as well as MDSDate and FDesc, which the two grid columns bind.
        /// </summary>
        private DataView mdvAssessments = null;

        /// <summary>
        /// When true, grid selection changes do not reload the tree. Initialize resets it to false.
        /// </summary>
        private bool mblnSuppressCellChange = false;
        /// <summary>
        /// Question node currently painted with system highlight colours. ResetCurrentSelection
        /// restores the tree's colours before the reference is cleared.
        /// </summary>
        private TreeNode mtnCurrentSelection = null;

        private Label lblTitle;
        private TreeView tvStructure;
        private DataGridViewCustom dgvAssessments;
        private SplitContainer splitContainer1;
        private ImageList ilstNodes;
        private IContainer components = null;
        #endregion

        #region Public Members
        public DataView AssessmentData
        {
            get { return mdvAssessments; }
            // Clearing DataSource before LoadGrid forces the grid to rebind to the new view.
            // Passing false means no row is selected automatically.
            set 
            {
                mdvAssessments = value;
                dgvAssessments.DataSource = null;
                LoadGrid(false);
            }
        }

        /// <summary>
        /// Sets current management state filter to populate the m-MDS
        /// </summary>
        protected int mintStateID = int.MinValue;

        /// <summary>
        /// Sets current management state filter to populate the m-MDS
        /// </summary>
        public int StateID
        {
            // While this stays int.MinValue, LoadAnswers skips section S answers entirely.
            get { return mintStateID; }
            set { mintStateID = value; }
        }

        /// <summary>
        /// Gets the grid index of the currently selected item
        /// </summary>
        public int SelectedGridIndex 
        {
            // Reads the currency manager position for the view, which follows the bound row rather
            // than the grid's visual selection.
            get { return dgvAssessments.BindingContext[mdvAssessments].Position; }
            set 
            {
                // Ignored when the grid has no rows.
                if (dgvAssessments.RowCount > 0)
                    dgvAssessments.SelectGridRowByIndex(value);
            }
        }
        #endregion

        #region Constructors

        public ctlMDSStructure()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Initializes by populating tree with structure for the specified assessment form
        /// </summary>
        /// <param name="pxMDSFormID">Assessment form ID</param>
        /// <param name="pSkipTreeLoad">True to skip loading the form tree</param>
        public void Initialize(int pxMDSFormID, bool pSkipTreeLoad)
        {
            // Uses the "2.0" version and keeps the state filter already stored in mintStateID.
            Initialize("2.0", pxMDSFormID, mintStateID, pSkipTreeLoad);
        }

        public void Initialize(int pxMDSFormID,int pStateID, bool pSkipTreeLoad)
        {
            Initialize("2.0", pxMDSFormID, pStateID, pSkipTreeLoad);
        }
        /// <summary>
        /// Initializes by populating tree with structure for the specified assessment form
        /// </summary>
        /// <param name="pMDSVersion">Specifies MDS Version number</param>
        /// <param name="pxMDSFormID">Assessment form ID</param>
        /// <param name="pStateID">Identifies the management state filter for the m-MDS</param>
        /// <param name="pSkipTreeLoad">True to skip loading the form tree</param>
        public void Initialize(string pMDSVersion, int pxMDSFormID,int pStateID, bool pSkipTreeLoad)
        {
            // Runs in a fixed order: read contexts and store the state filter, create the service
            // proxy, load the master structure once, then reload form data and the tree only if
            // needed.
            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            cContext = (ClientContext)Cache.GetCacheObject("ClientContext");

            mintStateID = pStateID;

            wsMDS = new Velreto.Server.MDS();

            DataSet lDataSet=null;
            mblnSuppressCellChange = false;

            // Only the first call fetches the master structure. It reads the Structure column of
            // the first row of the first table.
            if (mdocStructure == null)
            {
                mdocStructure = new XmlDocument();
                lDataSet = wsMDS.MDSStructure_Select(pMDSVersion, sContext.GenerateKey());
                mdocStructure.LoadXml(Convert.ToString(lDataSet.Tables[0].Rows[0]["Structure"]));
            }

            // Creates an empty document even when the tree load is skipped, so later lookups
            // always have an instance to query.
            if (mdocFormStructure == null)
                mdocFormStructure = new XmlDocument();
            
            // The tree is rebuilt only when loading is allowed and the form differs. Switching
            // between assessments of the same form therefore keeps the tree, and LoadAnswers only
            // replaces the answer nodes.
            if (!pSkipTreeLoad && mintCurrentxMDSFormID != pxMDSFormID)
            {
                mintCurrentxMDSFormID = pxMDSFormID;

                lDataSet = wsMDS.xMDSForm_Select(pxMDSFormID, sContext.GenerateKey());
                // The returned dataset must contain tables named xMDSForm, xMDSQuestion and
                // xMDSNA. The first form row holds the structure XML.
                mdocFormStructure.LoadXml(Convert.ToString(lDataSet.Tables["xMDSForm"].Rows[0]["FormStructure"]));

                mdtQuestions = lDataSet.Tables["xMDSQuestion"];
                mdtQuestionsNA = lDataSet.Tables["xMDSNA"];

                BuildFormTree();
            }

            // Drops the highlight reference, so the selection handler's search for the previously
            // selected question starts from nothing.
            mtnCurrentSelection = null;
        }

        /// <summary>
        /// Populates the tree of form sections and questions
        /// </summary>
        private void BuildFormTree()
        {
            tvStructure.Nodes.Clear();

            // The root's securityPrefix plus a space is placed before each security name. For
            // example, prefix "P" and section "A" give "P A".
            string lstrSecurityPrefix = mdocFormStructure.DocumentElement.Attributes["securityPrefix"].Value + " ";

            //xml section nodes in form structure
            foreach (XmlNode lNode in mdocFormStructure.DocumentElement.SelectNodes("section"))
            {
                // Dont load comments
                if (lNode is XmlComment)
                    continue;

                // The section id serves as both key and text of the top-level node. Because of
                // this, ShowSection and Find("S") can locate sections by id.
                string lstrKey = lNode.Attributes["id"].Value;
                string lstrSecurity = lstrKey;
                // The matching master section may be null; the code then uses only the form's own
                // attributes.
                XmlNode lMDSNode = mdocStructure.DocumentElement.SelectSingleNode("section[@id='" + lstrKey + "']");

                //security by section from form structure
                if (lNode.Attributes["securitySection"] != null)
                {
                    // Security name precedence: the form section's securitySection, then the
                    // master section's, then the section id itself.
                    lstrSecurity = lNode.Attributes["securitySection"].Value;
                }
                else if ( lMDSNode != null)
                {
                    if (lMDSNode.Attributes["securitySection"] != null)
                        lstrSecurity = lMDSNode.Attributes["securitySection"].Value;
                }

                // A section is added only when CheckAccess returns a level below NO_ACCESS;
                // otherwise neither it nor its questions appear.
                if (sContext.CheckAccess(lstrSecurityPrefix + lstrSecurity, string.Empty, cContext.EpisodeID,true) < (int)AccessLevel.NO_ACCESS)
                {
                    TreeNode lSectionNode = tvStructure.Nodes.Add(lstrKey, lstrKey);

                    //if no child nodes defined, add questions from Structure page 
                    if (lNode.ChildNodes.Count == 0)
                    {
                        if (lMDSNode != null)
                        {
                            foreach (XmlNode ltmpNode in lMDSNode.ChildNodes)
                            {
                                if (mdocFormStructure.DocumentElement.SelectSingleNode("exclusions/" + ltmpNode.Name) == null)
                                {
                                    XmlNode ltmpQNode = lNode.AppendChild(mdocFormStructure.CreateElement(ltmpNode.Name));

                                    foreach (XmlAttribute ltmpAttrib in ltmpNode.Attributes)
                                    {
                                        XmlAttribute lstrQAttrib = ltmpQNode.Attributes.Append(mdocFormStructure.CreateAttribute(ltmpAttrib.Name));
                                        lstrQAttrib.Value = ltmpAttrib.Value;
                                    }
                                }
                            }
                        }
                    }

                    // Each child element becomes a question node keyed by its element name. Every
                    // question is checked again for access, using the section's security name plus
                    // the question name.
                    foreach (XmlNode ltmpNode in lNode.ChildNodes)
                    {
                        if (sContext.CheckAccess(lstrSecurityPrefix + lstrSecurity, ltmpNode.Name, cContext.EpisodeID, true) < (int)AccessLevel.NO_ACCESS)
                        {
                            TreeNode lNewNode = lSectionNode.Nodes.Add(ltmpNode.Name, ltmpNode.Name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads answers from current dataset containing form answers
        /// </summary>
        public void LoadAnswers()
        {
            // With no answer row, the tree is left unchanged, including any answers already under
            // it.
            if (mdtAnswers != null && mdtAnswers.Rows.Count > 0)
            {
                //clear existing answers before loading new set
                foreach (TreeNode lNode in tvStructure.Nodes)
                {
                    // Removes only the third level, the answer nodes. Section and question nodes
                    // stay in place.
                    foreach (TreeNode ltmpNode in lNode.Nodes)
                        ltmpNode.Nodes.Clear();
                }

                // Maps each question node name to a table of AnswerText/IsNA rows. All columns are
                // collected first, so several columns that resolve to the same question merge into
                // one list.
                Hashtable lhashAnswers = new Hashtable();
                string lstrStructureNode, lstrMDSField, lstrAnswer;
                DataRow[] ldrQ;
                bool lblnIsNA;
                DataTable ldtAnswers;

                // Walks every column of the single answer row.
                foreach (DataColumn ldcMDSCol in mdtAnswers.Columns)
                {
                    lstrMDSField = ldcMDSCol.ColumnName;

                    // Section S answers are stored as XML and handled in the block below.
                    if (lstrMDSField == "MDSSectionSAnswer")
                        continue;

                    lstrStructureNode = string.Empty;
                    lblnIsNA = false;
                    ldtAnswers = new DataTable();
                    ldtAnswers.Columns.Add("AnswerText", typeof(string));
                    ldtAnswers.Columns.Add("IsNA", typeof(bool));

                    lstrAnswer = string.Empty;

                    // A DBNull value leaves the answer empty, so the column adds nothing.
                    if (mdtAnswers.Rows[0][lstrMDSField] != System.DBNull.Value)
                        lstrAnswer = Convert.ToString(mdtAnswers.Rows[0][lstrMDSField]).Trim();

                    //if episode has answer for this question, get question info
                    if (lstrAnswer.Length > 0)
                    {
                        ldrQ = mdtQuestions.Select("MDSField = '" + lstrMDSField + "'");

                        //if no questions found, check if it's an NA response
                        if (ldrQ.Length == 0)
                        {
                            // The NA lookup drops the column name's last character before matching
                            // Description. For example, column "Q12n" gives "Q12"; its question
                            // rows are then used and the answers are flagged IsNA.
                            ldrQ = mdtQuestionsNA.Select("Description = '" + lstrMDSField.Substring(0, lstrMDSField.Length - 1) + "'");

                            //if it is an NA code, get associated question
                            if (ldrQ.Length > 0)
                            {
                                lblnIsNA = true;
                                string lstrMDSNAField = Convert.ToString(ldrQ[0]["Description"]);
                                ldrQ = mdtQuestions.Select("MDSField = '" + lstrMDSNAField + "'");
                            }
                        }

                        if (ldrQ.Length > 0)
                        {
                            // QuestionDescription names the tree node the answers go under.
                            lstrStructureNode = Convert.ToString(ldrQ[0]["QuestionDescription"]);
                            switch (Convert.ToInt32(ldrQ[0]["xMDSQuestionTypeID"]))
                            {
                                //single select
                                case 1:
                                    // The answer is matched against each option's AnswerValue, and
                                    // only the first match is added; for example, answer "2" with
                                    // options 1, 2, 3 adds option 2's description. If nothing
                                    // matches and the answer is -2, "NA" is added instead.
                                    foreach (DataRow drA in ldrQ)
                                    {
                                        if (Convert.ToInt32(lstrAnswer) == Convert.ToInt32(drA["AnswerValue"]))
                                        {
                                            ldtAnswers.Rows.Add(drA["AnswerDescription"], lblnIsNA);
                                            break;
                                        }
                                    }
                                    //capture NA questions
                                    if (ldtAnswers.Rows.Count == 0 && Convert.ToInt32(lstrAnswer) == -2)
                                        ldtAnswers.Rows.Add("NA", lblnIsNA);

                                    break;
                                //multi select
                                case 2:

                                    foreach (DataRow drA in ldrQ)
                                    {
                                        Int32 li = Convert.ToInt32(lstrAnswer);
                                        // Treats the answer as a bit mask and adds every option
                                        // whose bits are all set. For example, answer 6 with
                                        // options 2, 4 and 8 adds the options for 2 and 4.
                                        if ((li & Convert.ToInt32(drA["AnswerValue"])) == Convert.ToInt32(drA["AnswerValue"]))
                                            ldtAnswers.Rows.Add(drA["AnswerDescription"], lblnIsNA);
                                    }

                                    break;

                                default:
                                    // Other question types show the raw answer text, with IsNA
                                    // false even when reached through the NA lookup.
                                    ldtAnswers.Rows.Add(lstrAnswer, false);
                                    break;
                            }
                        }
                        else
                        {
                            // Columns with no question row are tried as plain fields: first an
                            // element named after the column directly under any section, then one
                            // whose dataField attribute equals the column name. The element's name
                            // becomes the key.
                            XmlNode lNode = mdocFormStructure.DocumentElement.SelectSingleNode("*/" + lstrMDSField);

                            if (lNode == null)
                                lNode = mdocFormStructure.DocumentElement.SelectSingleNode("*/*[@dataField='" + lstrMDSField + "']");

                            if (lNode != null)
                            {
                                lstrStructureNode = lNode.Name;
                                ldtAnswers.Rows.Add(lstrAnswer, false);
                            }
                        }
                    }
                   
                    // A column is kept only if it resolved to a node name and produced at least
                    // one answer row.
                    if (lstrStructureNode.Length > 0 && ldtAnswers.Rows.Count > 0)
                    {
                        //add question if its not in the hashtable, else add answers to existing nodes data table
                        if (!lhashAnswers.ContainsKey(lstrStructureNode))
                            lhashAnswers.Add(lstrStructureNode, ldtAnswers);
                        else
                        {
                            // Appends to the table already stored for this question.
                            foreach (DataRow ldrNew in ldtAnswers.Rows)
                                ((DataTable)lhashAnswers[lstrStructureNode]).ImportRow(ldrNew);
                        }
                            
                    }
                }

                //if episode has m-MDS component, loop through and return answers
                #region MDS s-values
                if (mintStateID > int.MinValue && mdtAnswers.Rows[0]["MDSSectionSAnswer"] != System.DBNull.Value)
                {
                    // Runs only when a state filter is set and the S column is not DBNull. Each
                    // attribute on the root element is one field and its value.
                    XmlDocument ldocS = new XmlDocument();
                    ldocS.LoadXml(Convert.ToString(mdtAnswers.Rows[0]["MDSSectionSAnswer"]));

                    // Needs a top-level node keyed "S". If that section was not added, for example
                    // when access is denied, the S answers are ignored.
                    TreeNode[] ltrS = tvStructure.Nodes.Find("S", false);

                    if (ltrS.Length > 0)
                    {
                        // Rebuilds S's question list from the answer attributes alone, replacing
                        // the questions BuildFormTree put there.
                        ltrS[0].Nodes.Clear();

                        foreach (XmlAttribute ldrSAnswer in ldocS.DocumentElement.Attributes)
                        {
                            // Attribute names are upper-cased before being matched against
                            // MDSField.
                            lstrMDSField = ldrSAnswer.Name.ToUpper();
                            lstrAnswer = ldrSAnswer.Value;
                            lblnIsNA = false;
                            ldtAnswers = new DataTable();
                            ldtAnswers.Columns.Add("AnswerText", typeof(string));
                            ldtAnswers.Columns.Add("IsNA", typeof(bool));

                            // Question rows are restricted to the current state.
                            ldrQ = mdtQuestions.Select("MDSField = '" + lstrMDSField + "' AND xStateID = " + mintStateID);

                            //if no questions found, check if it's an NA response
                            if (ldrQ.Length == 0)
                            {
                                ldrQ = mdtQuestionsNA.Select("Description = '" + lstrMDSField.Substring(0, lstrMDSField.Length - 1) + "'");

                                //if it is an NA code, get associated question
                                if (ldrQ.Length > 0)
                                {
                                    lblnIsNA = true;
                                    // Unlike the main loop, the field name itself is replaced by
                                    // the NA Description, so the answer lands under the base
                                    // question's node.
                                    lstrMDSField = Convert.ToString(ldrQ[0]["Description"]);
                                    ldrQ = mdtQuestions.Select("MDSField = '" + lstrMDSField + "' AND xStateID = " + mintStateID);
                                }
                            }

                            // Add question node if not already existing
                            if (ltrS[0].Nodes.IndexOfKey(lstrMDSField) < 0)
                            {
                                // Every attribute gets a question node, even one that yields no
                                // answer rows.
                                ltrS[0].Nodes.Add(lstrMDSField, lstrMDSField);
                            }

                            if (lstrAnswer.Length > 0 && ldrQ.Length > 0)
                            {
                                // This reads ldrQ[0] only when there is a question row for this
                                // field and state, either directly or through the NA code.
                                switch (Convert.ToInt32(ldrQ[0]["xMDSQuestionTypeID"]))
                                {
                                    //single select
                                    case 1:
                                        foreach (DataRow drA in ldrQ)
                                        {
                                            if (Convert.ToInt32(lstrAnswer) == Convert.ToInt32(drA["AnswerValue"]))
                                            {
                                                ldtAnswers.Rows.Add(drA["AnswerDescription"], lblnIsNA);
                                                break;
                                            }
                                        }
                                        //capture NA questions
                                        if (ldtAnswers.Rows.Count == 0 && Convert.ToInt32(lstrAnswer) == -2)
                                            ldtAnswers.Rows.Add("NA", lblnIsNA);

                                        break;
                                    //multi select
                                    case 2:
                                        foreach (DataRow drA in ldrQ)
                                        {
                                            if ((Convert.ToInt32(lstrAnswer) & Convert.ToInt32(drA["AnswerValue"])) == Convert.ToInt32(drA["AnswerValue"]))
                                                ldtAnswers.Rows.Add(drA["AnswerDescription"], lblnIsNA);
                                        }

                                        break;
                                    default:
                                        ldtAnswers.Rows.Add(lstrAnswer, false);
                                        break;
                                }
                            }
                            //add question if its not in the hashtable, else add answers to existing nodes data table
                            if (!lhashAnswers.ContainsKey(lstrMDSField))
                                lhashAnswers.Add(lstrMDSField, ldtAnswers);
                            else
                            {
                                // Merges into the existing table for this field.
                                foreach (DataRow ldrNew in ldtAnswers.Rows)
                                    ((DataTable)lhashAnswers[lstrMDSField]).ImportRow(ldrNew);
                            }
                        }
                    }
                }
                #endregion

                // Add questions, add all the answers to tree, also inform about NAs.
                foreach (string ltmpKey in lhashAnswers.Keys)
                {
                    // Find searches the whole tree recursively, and answers go under the first
                    // matching node. Keys that match no node are dropped.
                    lstrStructureNode = (string)ltmpKey;
                    TreeNode[] ltnQuestion = tvStructure.Nodes.Find(lstrStructureNode, true);

                    if (ltnQuestion.Length > 0)
                    {
                        // An empty filter with an "AnswerText" sort returns every row in ascending
                        // text order.
                        foreach (DataRow drA in ((DataTable)lhashAnswers[lstrStructureNode]).Select(string.Empty, "AnswerText"))
                        {
                            TreeNode tnAnswer = ltnQuestion[0].Nodes.Add(Convert.ToString(drA["AnswerText"]));

                            if (Convert.ToBoolean(drA["IsNA"]))
                            {
                                // Image index 1 marks NA answers; every other node keeps the
                                // tree's default index 0.
                                tnAnswer.ImageIndex = 1;
                                tnAnswer.SelectedImageIndex = 1;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads episode MDS Grid
        /// </summary>
        public void LoadGrid(bool pSelectFirstRow)
        {
            // int.MinValue means no default assessment to position on.
            LoadGrid(int.MinValue, pSelectFirstRow);
        }

        public void LoadGrid(int pintDefaultID, bool pSelectFirstRow)
        {
            //if columns havent been created, create them
            if (dgvAssessments.Columns.Count == 0)
            {
                // Columns are built once. With AutoGenerateColumns off, only Date (MDSDate) and
                // Form Type (FDesc) show, whatever the view contains.
                dgvAssessments.RowHeadersVisible = false;
                dgvAssessments.AutoGenerateColumns = false;
                dgvAssessments.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

                DataGridViewShortDateColumn ldgc1 = new DataGridViewShortDateColumn();
                ldgc1.DataPropertyName = "MDSDate"; ldgc1.HeaderText = "Date"; ldgc1.MinimumWidth = 80; ldgc1.FillWeight = 10;
                dgvAssessments.AddGridColumn(ldgc1);

                DataGridViewColumnCustom ldgc3 = new DataGridViewColumnCustom();
                ldgc3.DataPropertyName = "FDesc"; ldgc3.HeaderText = "Form Type"; ldgc3.MinimumWidth = 85; ldgc3.FillWeight = 90;
                dgvAssessments.AddGridColumn(ldgc3);
            }

            if (mdvAssessments != null)
            {
                // Columns are sized with the None mode during creation, then switched to Fill once
                // data is bound.
                dgvAssessments.DataSource = mdvAssessments;
                dgvAssessments.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dgvAssessments.AutoResizeColumns();

                if (mdvAssessments.Count > 0)
                {
                    // A default ID takes precedence over selecting the first row. If that ID is
                    // absent, PositionGrid leaves no row selected.
                    if(pintDefaultID > int.MinValue)
                        PositionGrid(pintDefaultID);
                    else if(pSelectFirstRow)
                        dgvAssessments.SelectGridRowByIndex(0);
                }
            }
        }

        public void PositionGrid(int pintID)
        {
            // Selection is cleared first and then set by a linear search on MDSID; the first
            // matching row wins.
            dgvAssessments.ClearSelection();

            for (int i = 0; i < mdvAssessments.Count; i++)
            {
                if (Convert.ToInt32(mdvAssessments[i]["MDSID"]) == pintID)
                {
                    dgvAssessments.SelectGridRowByIndex(i);
                    break;
                }
            }
        }

        private void ResetCurrentSelection()
        {
            // Restores the tree's own colours before forgetting the node.
            if (mtnCurrentSelection != null)
            {
                // Deselect current
                mtnCurrentSelection.ForeColor = tvStructure.ForeColor;
                mtnCurrentSelection.BackColor = tvStructure.BackColor;
                mtnCurrentSelection = null;

            }
        }

        /// <summary>
        /// Selects and highlights the node containing the specified answer field
        /// </summary>
        /// <param name="pAnswerField"></param>
        public void ShowAnswer(string pAnswerField)
        {
            // Only question nodes directly under sections are searched by key. The first section
            // containing the field wins. If nothing is found, the previous highlight is still
            // cleared.
            ResetCurrentSelection();

            int lintMDS;
            foreach (TreeNode lNode in tvStructure.Nodes)
            {
                lintMDS = lNode.Nodes.IndexOfKey(pAnswerField);
                if (lintMDS >= 0)
                {
                    mtnCurrentSelection = lNode.Nodes[lintMDS];
                    break;
                }
            }
            HighlightCurrentSelection();
        }

        private void HighlightCurrentSelection()
        {
            if (mtnCurrentSelection != null)
            {
                // The last answer is selected before the question, which brings that answer into
                // view; selection then moves back to the question itself.
                mtnCurrentSelection.Parent.Expand();
                mtnCurrentSelection.Expand();
                if (mtnCurrentSelection.Nodes.Count > 0)
                    tvStructure.SelectedNode = mtnCurrentSelection.Nodes[mtnCurrentSelection.Nodes.Count - 1];   
                tvStructure.SelectedNode = mtnCurrentSelection;

                mtnCurrentSelection.ForeColor = SystemColors.HighlightText;
                mtnCurrentSelection.BackColor = SystemColors.Highlight;
            }
        }

        /// <summary>
        /// Expands and selects the node with the specified section as its name
        /// </summary>
        /// <param name="pSection"></param>
        public TreeNode ShowSection(string pSection)
        {
            ResetCurrentSelection();

            // Searches only top-level section keys. The section and each of its questions are
            // expanded, but the section is not recoloured. Returns null when the section is
            // absent.
            int lintMDS = tvStructure.Nodes.IndexOfKey(pSection);
            
            if (lintMDS >= 0)
            {
                mtnCurrentSelection = tvStructure.Nodes[lintMDS];
                mtnCurrentSelection.Expand();
                foreach (TreeNode tn in mtnCurrentSelection.Nodes)
                    tn.Expand();

                tvStructure.SelectedNode = mtnCurrentSelection;
                return mtnCurrentSelection;
            }
            return null;
        }

        public void SelectNode(TreeNode pNode)
        {
            tvStructure.SelectedNode = pNode;
        }
        
        public void CollapseAll()
        {
            tvStructure.CollapseAll();
        }
        #endregion

        #region Grid Events

        private void dgvAssessments_Sorted(object sender, EventArgs e)
        {
            // After a sort, the row at the current binding position is selected again.
            dgvAssessments.SelectGridRowByIndex(dgvAssessments.BindingContext[mdvAssessments].Position);
        }

        private void dgvAssessments_SelectionChanged(object sender, EventArgs e)
        {
            // Nothing happens unless the user is logged in.
            if (!sContext.LoggedIn)
                return;

            int lintCurrent = dgvAssessments.BindingContext[mdvAssessments].Position;

            // Skips reloading when changes are suppressed, when there is no current row, or when
            // the row is the assessment already shown.
            if (!mblnSuppressCellChange && lintCurrent >= 0 && mintCurrentMDSID != Convert.ToInt32(mdvAssessments[lintCurrent]["MDSID"]))
            {
                mintCurrentMDSID = Convert.ToInt32(mdvAssessments[lintCurrent]["MDSID"]);

                // Expanded sections and the selected node are remembered by Name so they can be
                // restored after Initialize rebuilds the tree.
                List<string> ltmpExpanded = new List<string>();
                foreach (TreeNode tn in tvStructure.Nodes)
                {
                    if (tn.IsExpanded)
                        ltmpExpanded.Add(tn.Name);
                }

                string lstrCurrentSelection = string.Empty;
                if (tvStructure.SelectedNode != null)
                {
                    lstrCurrentSelection = tvStructure.SelectedNode.Name;
                }

                // The tree is rebuilt only if this row's form differs from the current one.
                Initialize(Convert.ToInt32(mdvAssessments[lintCurrent]["xMDSFormID"]), false);

                // The first table of the assessment record supplies the single answer row.
                mdtAnswers = wsMDS.GetAssessmentRecord(mintCurrentMDSID, sContext.GenerateKey()).Tables[0];
                LoadAnswers();

                TreeNode ltmpSelected = null;
                int i;

                // Expanded sections are reopened fully, and the first of them becomes the fallback
                // selection. The saved name is matched only against question nodes; because the
                // loop covers every section, the last section containing it wins.
                foreach (TreeNode tn in tvStructure.Nodes)
                {
                    //Expand nodes if originally expanded
                    if (ltmpExpanded.Contains(tn.Name))
                    {
                        tn.ExpandAll();
                        if (ltmpSelected == null)
                            ltmpSelected = tn;
                    }

                    if (lstrCurrentSelection.Length > 0)
                    {
                        i = tn.Nodes.IndexOfKey(lstrCurrentSelection);
                        if(i > -1)
                        {
                            mtnCurrentSelection = tn.Nodes[i];
                        }
                    }
                }

                // Prefers the restored question highlight and otherwise selects the first reopened
                // section.
                if (mtnCurrentSelection != null)
                {
                    HighlightCurrentSelection();
                }
                else if (ltmpSelected != null)
                {
                    tvStructure.SelectedNode = ltmpSelected;
                }
            }
        }

        private void tvStructure_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Any node click clears the highlight.
            ResetCurrentSelection();
        }
        #endregion        

        #region Component Designer generated code

        /// <summary>
        /// Disposing the components container releases the image list; the base class disposes the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the title label docked at the top and, below it, a horizontal split
        /// with the tree in the upper panel and the grid in the lower. It wires the node click,
        /// selection change and sort handlers. It also loads two images, using index 0 as the
        /// default node image and index 1 for NA answers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlMDSStructure));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tvStructure = new System.Windows.Forms.TreeView();
            this.ilstNodes = new System.Windows.Forms.ImageList(this.components);
            this.dgvAssessments = new Velreto.Client.Common.DataGridViewCustom();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAssessments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AccessibleDescription = "";
            this.lblTitle.BackColor = System.Drawing.Color.Lavender;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(178, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Previous Answers";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tvStructure
            // 
            this.tvStructure.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvStructure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvStructure.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvStructure.ImageIndex = 0;
            this.tvStructure.ImageList = this.ilstNodes;
            this.tvStructure.Indent = 11;
            this.tvStructure.Location = new System.Drawing.Point(0, 0);
            this.tvStructure.Name = "tvStructure";
            this.tvStructure.SelectedImageIndex = 0;
            this.tvStructure.Size = new System.Drawing.Size(178, 116);
            this.tvStructure.TabIndex = 1;
            this.tvStructure.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvStructure_NodeMouseClick);
            // 
            // ilstNodes
            // 
            this.ilstNodes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilstNodes.ImageStream")));
            this.ilstNodes.TransparentColor = System.Drawing.Color.Transparent;
            this.ilstNodes.Images.SetKeyName(0, "treeline_12.gif");
            this.ilstNodes.Images.SetKeyName(1, "na_12.gif");
            // 
            // dgvAssessments
            // 
            this.dgvAssessments.AllowUserToAddRows = false;
            this.dgvAssessments.AllowUserToDeleteRows = false;
            this.dgvAssessments.AllowUserToResizeRows = false;
            this.dgvAssessments.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAssessments.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvAssessments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAssessments.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAssessments.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAssessments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAssessments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dgvAssessments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAssessments.EnableHeadersVisualStyles = false;
            this.dgvAssessments.EpisodeNumber = "";
            this.dgvAssessments.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dgvAssessments.IsKeyStrokeEnabled = false;
            this.dgvAssessments.KeyStrokeSearchField = "";
            this.dgvAssessments.Location = new System.Drawing.Point(0, 0);
            this.dgvAssessments.MultipleEpisodes = false;
            this.dgvAssessments.MultiSelect = false;
            this.dgvAssessments.Name = "dgvAssessments";
            this.dgvAssessments.PanelName = "";
            this.dgvAssessments.ReadOnly = true;
            this.dgvAssessments.RowHeadersVisible = false;
            this.dgvAssessments.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvAssessments.RowTemplate.Height = 18;
            this.dgvAssessments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAssessments.Size = new System.Drawing.Size(178, 38);
            this.dgvAssessments.TabIndex = 2;
            this.dgvAssessments.SelectionChanged += new System.EventHandler(this.dgvAssessments_SelectionChanged);
            this.dgvAssessments.Sorted += new System.EventHandler(this.dgvAssessments_Sorted);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 20);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.Panel1.Controls.Add(this.tvStructure);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.Panel2.Controls.Add(this.dgvAssessments);
            this.splitContainer1.Size = new System.Drawing.Size(178, 158);
            this.splitContainer1.SplitterDistance = 116;
            this.splitContainer1.TabIndex = 3;
            // 
            // ctlMDSStructure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.lblTitle);
            this.DoubleBuffered = true;
            this.Name = "ctlMDSStructure";
            this.Size = new System.Drawing.Size(178, 178);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAssessments)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
