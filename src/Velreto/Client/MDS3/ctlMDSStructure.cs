/*
 * Shows the question structure of an MDS form as a tree next to a grid of assessments, and fills
 * the tree with a chosen assessment's answers. Picking a grid row sets the assessment's ARD, calls
 * Initialize to rebuild the tree when the form or ARD changed, fetches that assessment's answers
 * and hangs them under their question nodes. The tree has three levels: sections (the first
 * character of a QuestionID), questions, and answer text. Each form's question map is fetched once
 * and kept, then filtered again by the current ARD. Callers learn which question gains or loses
 * focus through two events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Velreto.Client.MDS3
{
    public partial class ctlMDSStructure : UserControl
    {
        // Client
        private SecurityContext sContext;
        private ClientContext cContext;
        private Velreto.Server.MDS wsMDS;
        /// <summary>
        /// Question map rows valid on the current ARD, sorted by QuestionID; BuildFormTree walks
        /// this view.
        /// </summary>
        private DataView mdvFormStructure = null;
        /// <summary>
        /// One row per section of the loaded assessment; each row's AnswerDocument column holds the
        /// answer XML.
        /// </summary>
        private DataTable mdtAnswers = null;
        private DataView mdvAssessments = null;
        /// <summary>
        /// Maps each form ID to its unfiltered QuestionMap table, so the web service is called at
        /// most once per form while the control lives.
        /// </summary>
        private Hashtable mhtFormStructures = new Hashtable();
        private bool mblnSuppressCellChange = false;

        // Selection
        private TreeNode mtnCurrentSelection;

        // Settings
        private int mintCurrentxMDSFormID = int.MinValue;
        /// <summary>
        /// ID of the assessment whose answers are shown; int.MinValue until one is loaded, so the
        /// first row change always loads.
        /// </summary>
        private int mintCurrentMDSID = int.MinValue;
        private DateTime dtARD = DateTime.Parse("10/1/2010");
        /// <summary>
        /// ARD the tree was last built for; DateTime.MinValue means no tree yet. Initialize
        /// compares it with dtARD to decide on a rebuild.
        /// </summary>
        private DateTime dtLoadedARD = DateTime.MinValue;

        protected int mintStateID = int.MinValue;

        /// <summary>
        /// Both events carry a question ID, or a section key for a section node.
        /// </summary>
        public event Velreto.Client.Common.StringValueEventHandler NodeGotFocus;
        public event Velreto.Client.Common.StringValueEventHandler NodeLostFocus;

        public ctlMDSStructure()
        {
            InitializeComponent();
        }

        #region | Properties |

        /// <summary>
        /// The setter clears the grid's binding first and then rebinds without selecting a row.
        /// </summary>
        public DataView AssessmentData
        {
            get
            {
                return this.mdvAssessments;
            }
            set
            {
                mdvAssessments = value;
                dgvAssessments.DataSource = null;
                LoadGrid(false);
            }
        }

        // Implementations
        public int StateID
        {
            get { return this.mintStateID; }
            set { this.mintStateID = value; }
        }
      
        /// <summary>
        /// Reads the grid's CurrencyManager position over mdvAssessments. The setter does nothing
        /// while the grid has no rows.
        /// </summary>
        public int SelectedGridIndex
        {
            get { return ((CurrencyManager)dgvAssessments.BindingContext[mdvAssessments]).Position; }
            set
            {
                if (dgvAssessments.RowCount > 0)
                {
                    this.dgvAssessments.SelectGridRowByIndex(value);
                }
            }
        }

        #endregion

        #region | Methods |

        /// <summary>
        /// Reuses the state ID already stored on the control.
        /// </summary>
        public void Initialize(int pxMDSFormID, bool pSkipTreeLoad)
        {
            this.Initialize(pxMDSFormID, this.mintStateID, pSkipTreeLoad);
        }
        /// <summary>
        /// Must run before any grid selection handling, because it loads the contexts and the MDS
        /// service client used there.
        /// </summary>
        public void Initialize(int pxMDSFormID, int pStateID, bool pSkipTreeLoad)
        {
            Cursor.Current = Cursors.WaitCursor;

            sContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            cContext = (ClientContext)Cache.GetCacheObject("ClientContext");
            mintStateID = pStateID;
            wsMDS = new Velreto.Server.MDS();
            mblnSuppressCellChange = false;

            // Gives the field a non-null value even when the tree rebuild below is skipped.
            if (mdvFormStructure == null)
                mdvFormStructure = new DataView();

            // The tree is rebuilt when the form ID or the ARD changes; another assessment of the same
            // form and ARD keeps the existing tree.
            if (pSkipTreeLoad == false && (mintCurrentxMDSFormID != pxMDSFormID || dtLoadedARD != dtARD))
            {
                // The form ID and ARD are stored before GetFormStructure runs, because that method
                // keys its cache on mintCurrentxMDSFormID.
                this.mintCurrentxMDSFormID = pxMDSFormID;
                this.dtLoadedARD = this.dtARD;
                mdvFormStructure = this.GetFormStructure(this.mintCurrentxMDSFormID);
                this.BuildFormTree();
            }

            // Clears the selection reference without raising NodeLostFocus or restoring node
            // colors.
            mtnCurrentSelection = null;

            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// A cache hit reuses the stored table. A miss calls the service and stores the QuestionMap
        /// table. Both paths filter to rows where BeginDate is on or before the ARD and EndDate is
        /// null or on or after it, compared as MM/dd/yyyy strings.
        /// </summary>
        private DataView GetFormStructure(int pxMDSFormID)
        {
            DataView rdvFormQuestions;
            if (this.mhtFormStructures.ContainsKey((object)this.mintCurrentxMDSFormID))
            {
                rdvFormQuestions = new DataView((DataTable)this.mhtFormStructures[(object)this.mintCurrentxMDSFormID],
                    "BeginDate <= '" + this.dtARD.ToString("MM/dd/yyyy") + "' AND (EndDate is null OR EndDate >= '" + this.dtARD.ToString("MM/dd/yyyy") + "')",
                    "QuestionID",
                    DataViewRowState.CurrentRows);
            }
            else
            {
                DataSet rdsFormQuestions = this.wsMDS.MDS3_FormQuestion_Select(pxMDSFormID, this.mintStateID, true, this.sContext.GenerateKey());
                rdvFormQuestions = new DataView(rdsFormQuestions.Tables["QuestionMap"],
                    "BeginDate <= '" + this.dtARD.ToString("MM/dd/yyyy") + "' AND (EndDate is null OR EndDate >= '" + this.dtARD.ToString("MM/dd/yyyy") + "')",
                    "QuestionID",
                    DataViewRowState.CurrentRows);
                // The stored table is unfiltered, so a later call with another ARD applies its own
                // filter to the same rows.
                this.mhtFormStructures.Add((object)this.mintCurrentxMDSFormID, rdsFormQuestions.Tables["QuestionMap"]);
            }
            return rdvFormQuestions;
        }
        /// <summary>
        /// Because the view is sorted by QuestionID, questions sharing a first character arrive
        /// together and each section node is created once. For example, questions starting with "A"
        /// all land under section node "A". Each node's key is its question ID, which Find and
        /// IndexOfKey rely on later.
        /// </summary>
        private void BuildFormTree()
        {
            string lstrLastSection = string.Empty;
            TreeNode trnSection = null;
            this.tvStructure.Nodes.Clear();
            foreach (DataRowView drvFormQuestion in this.mdvFormStructure)
            {
                string questionID = drvFormQuestion["QuestionID"].ToString();
                // Needs a QuestionID of at least one character.
                if (lstrLastSection != questionID.Substring(0, 1))
                {
                    lstrLastSection = questionID.Substring(0, 1);
                    // A section node is added only when the access level is below NO_ACCESS.
                    // Otherwise trnSection becomes null, and every question of that section is
                    // skipped.
                    if (this.sContext.CheckAccess("MDS 3.0 Section " + lstrLastSection, string.Empty, this.cContext.EpisodeID, true) < (int)Velreto.Client.Common.AccessLevel.NO_ACCESS)
                        trnSection = this.tvStructure.Nodes.Add(lstrLastSection, lstrLastSection);
                    else
                        trnSection = null;
                }
                // Each question is checked again against its own access entry within the section.
                if (trnSection != null && this.sContext.CheckAccess("MDS 3.0 Section " + lstrLastSection, questionID, this.cContext.EpisodeID, true) < (int)Velreto.Client.Common.AccessLevel.NO_ACCESS)
                    trnSection.Nodes.Add(questionID, questionID);
            }
        }

        /// <summary>
        /// Removes only the third level (answer nodes) and then adds fresh ones, so the section and
        /// question nodes built by BuildFormTree stay in place.
        /// </summary>
        public void LoadAnswers()
        {
            foreach (TreeNode node in this.tvStructure.Nodes)
            {
                foreach (TreeNode treeNode in node.Nodes)
                    treeNode.Nodes.Clear();
            }
            if (this.mdtAnswers != null && this.mdtAnswers.Rows.Count > 0)
            {
                foreach (DataRow row in this.mdtAnswers.Rows)
                {
                    if (row["AnswerDocument"].ToString().Length > 0)
                    {
                        XmlDocument xmlDocument = new XmlDocument();
                        // No external DTDs or entities are resolved while the answer XML loads.
                        xmlDocument.XmlResolver = null;
                        xmlDocument.LoadXml(row["AnswerDocument"].ToString());
                        foreach (XmlNode selectNode in xmlDocument.DocumentElement.ChildNodes)
                        {
                            // Each child of the root element names a question in Name and holds
                            // its raw answer in Value.
                            string questionID = selectNode.Attributes["Name"].Value;
                            string answerText = selectNode.Attributes["Value"].Value;
                            // A first child element's TextValue is appended unless it equals the
                            // raw value. For example, Value "1" with TextValue "Yes" gives "1.
                            // Yes", and "1" with "1" stays "1". With no children, an element's own
                            // TextValue replaces Value.
                            if (selectNode.ChildNodes.Count > 0)
                            {
                                if (selectNode.ChildNodes[0].Attributes["TextValue"].Value != answerText)
                                    answerText = answerText + ". " + selectNode.ChildNodes[0].Attributes["TextValue"].Value;
                            }
                            else if (selectNode.Attributes["TextValue"] != null)
                                answerText = selectNode.Attributes["TextValue"].Value;


                            if (answerText.Length > 0)
                            {
                                // Searches all levels by key and uses the first match. Answers for
                                // questions absent from the tree, such as those in sections
                                // without access, are dropped.
                                TreeNode[] treeNodeArray = this.tvStructure.Nodes.Find(questionID, true);
                                if (treeNodeArray.Length != 0)
                                {
                                    TreeNode treeNode = treeNodeArray[0].Nodes.Add(answerText);
                                    // Answers whose text starts with "-" get the second image in
                                    // ilstNodes.
                                    if (answerText.StartsWith("-"))
                                    {
                                        treeNode.ImageIndex = 1;
                                        treeNode.SelectedImageIndex = 1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        public void LoadGrid(bool pSelectFirstRow)
        {
            this.LoadGrid(int.MinValue, pSelectFirstRow);
        }
        /// <summary>
        /// int.MinValue as pintDefaultID means no row to position on.
        /// </summary>
        public void LoadGrid(int pintDefaultID, bool pSelectFirstRow)
        {
            // Columns are created once, on the first call. With AutoGenerateColumns off, only the
            // date and form type columns appear, whatever the view contains.
            if (this.dgvAssessments.Columns.Count == 0)
            {
                this.dgvAssessments.RowHeadersVisible = false;
                this.dgvAssessments.AutoGenerateColumns = false;
                this.dgvAssessments.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

                Common.DataGridViewShortDateColumn dgvDateColumn = new Velreto.Client.Common.DataGridViewShortDateColumn();
                dgvDateColumn.DataPropertyName = "A2300_ARD";
                dgvDateColumn.HeaderText = "Date";
                dgvDateColumn.MinimumWidth = 80;
                dgvDateColumn.FillWeight = 10;
                this.dgvAssessments.AddGridColumn(dgvDateColumn);
                
                Common.DataGridViewColumnCustom dgvReferenceTypeColumn = new Velreto.Client.Common.DataGridViewColumnCustom();
                dgvReferenceTypeColumn.DataPropertyName = "RecordType";
                dgvReferenceTypeColumn.HeaderText = "Form Type";
                dgvReferenceTypeColumn.MinimumWidth = 85;
                dgvReferenceTypeColumn.FillWeight = 90;
                this.dgvAssessments.AddGridColumn(dgvReferenceTypeColumn);
            }
            if (this.mdvAssessments != null)
            {
                // Fill sizing is switched on only after binding, so the two columns share the
                // width 10 to 90 by FillWeight.
                this.dgvAssessments.DataSource = this.mdvAssessments;
                this.dgvAssessments.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                this.dgvAssessments.AutoResizeColumns();
                if (this.mdvAssessments.Count > 0)
                {
                    // A default ID takes priority, and pSelectFirstRow is ignored once positioning
                    // has run.
                    if (pintDefaultID > int.MinValue)
                    {
                        this.PositionGrid(pintDefaultID);
                        return;
                    }
                    if (pSelectFirstRow)
                        this.dgvAssessments.SelectGridRowByIndex(0);
                }
            }
        }
        /// <summary>
        /// Finds the row by a linear search on MDS3AssessmentID. If no row matches, the grid is
        /// left with no selection.
        /// </summary>
        public void PositionGrid(int pintID)
        {
            this.dgvAssessments.ClearSelection();
            for (int index = 0; index < this.mdvAssessments.Count; ++index)
            {
                if (Convert.ToInt32(this.mdvAssessments[index]["MDS3AssessmentID"]) == pintID)
                {
                    this.dgvAssessments.SelectGridRowByIndex(index);
                    break;
                }
            }
        }

        /// <summary>
        /// Raises NodeLostFocus for the node being left, then restores the tree's default colors.
        /// </summary>
        private void ResetCurrentSelection()
        {
            if (this.mtnCurrentSelection != null)
            {
                // Section nodes have no parent, so leaving one raises no event.
                if (this.NodeLostFocus != null && this.mtnCurrentSelection.Parent != null)
                {
                    string pstrNodeName = this.mtnCurrentSelection.Name;
                    // An answer node has a grandparent, so it reports the name of its question.
                    if (this.mtnCurrentSelection.Parent.Parent != null)
                        pstrNodeName = this.mtnCurrentSelection.Parent.Name;
                    this.NodeLostFocus(this.mtnCurrentSelection, new Velreto.Client.Common.StringValueEventArgs(pstrNodeName));
                }
                this.mtnCurrentSelection.ForeColor = this.tvStructure.ForeColor;
                this.mtnCurrentSelection.BackColor = this.tvStructure.BackColor;
                this.mtnCurrentSelection = null;
            }
        }

        public void ShowAnswer(string pQuestionID)
        {
            this.ResetCurrentSelection();
            
            foreach (TreeNode node in this.tvStructure.Nodes)
            {
                int index = node.Nodes.IndexOfKey(pQuestionID);
                if (index >= 0)
                {
                    this.mtnCurrentSelection = node.Nodes[index];
                    break;
                }
            }
            this.HighlightCurrentSelection();
        }
        /// <summary>
        /// Expects a node with a parent; the callers here only ever set question nodes. Selecting
        /// the last answer before the question lets the TreeView scroll the answers into view, and
        /// the question ends up as the selected node.
        /// </summary>
        private void HighlightCurrentSelection()
        {
            if (this.mtnCurrentSelection != null)
            {
                this.mtnCurrentSelection.Parent.Expand();
                this.mtnCurrentSelection.Expand();
                if (this.mtnCurrentSelection.Nodes.Count > 0)
                    this.tvStructure.SelectedNode = this.mtnCurrentSelection.Nodes[this.mtnCurrentSelection.Nodes.Count - 1];
                this.tvStructure.SelectedNode = this.mtnCurrentSelection;
                this.mtnCurrentSelection.ForeColor = SystemColors.HighlightText;
                this.mtnCurrentSelection.BackColor = SystemColors.Highlight;
            }
        }

        /// <summary>
        /// Expands the section and each question under it, then returns the section node. Returns
        /// null when the key is missing, for example when the section was left out for lack of
        /// access.
        /// </summary>
        public TreeNode ShowSection(string pSection)
        {
            this.ResetCurrentSelection();
           
            int index = this.tvStructure.Nodes.IndexOfKey(pSection);
            if (index >= 0)
            {
                this.mtnCurrentSelection = this.tvStructure.Nodes[index];
                this.mtnCurrentSelection.Expand();
                foreach (TreeNode node in this.mtnCurrentSelection.Nodes)
                    node.Expand();
                this.tvStructure.SelectedNode = this.mtnCurrentSelection;
                return this.mtnCurrentSelection;
            }
            else
                return null;
        }

        public void SelectNode(TreeNode pNode)
        {
            this.tvStructure.SelectedNode = pNode;
        }

        public void CollapseAll()
        {
            this.tvStructure.CollapseAll();
        }

        #endregion

        #region | Grid Events |

        /// <summary>
        /// After a sort, selects whichever row the CurrencyManager now reports as current.
        /// </summary>
        private void dgvAssessments_Sorted(object sender, System.EventArgs e)
        {
            dgvAssessments.SelectGridRowByIndex(((CurrencyManager)dgvAssessments.BindingContext[mdvAssessments]).Position);
        }
        /// <summary>
        /// Runs only when a different assessment becomes current; choosing the row already loaded
        /// does nothing.
        /// </summary>
        private void dgvAssessments_SelectionChanged(object sender, EventArgs e)
        {
            // sContext is read before anything else, so Initialize must already have run once.
            if (this.sContext.LoggedIn == false)
                return;

            Cursor.Current = Cursors.WaitCursor;
            int intIndex = ((CurrencyManager)dgvAssessments.BindingContext[mdvAssessments]).Position;
            if (this.mblnSuppressCellChange == false && intIndex >= 0 && (this.mintCurrentMDSID != Convert.ToInt32(this.mdvAssessments[intIndex]["MDS3AssessmentID"])))
            {
                this.mintCurrentMDSID = Convert.ToInt32(this.mdvAssessments[intIndex]["MDS3AssessmentID"]);
                // The ARD is set before Initialize, so Initialize sees that dtLoadedARD differs
                // and rebuilds the tree for this ARD.
                dtARD = DateTime.Parse(this.mdvAssessments[intIndex]["A2300_ARD"].ToString());

                // The expanded sections and the selected node's name are saved because Initialize
                // may clear and rebuild every node.
                List<string> lstNodes = new List<string>();
                foreach (TreeNode trnNode in this.tvStructure.Nodes)
                {
                    if (trnNode.IsExpanded)
                        lstNodes.Add(trnNode.Name);
                }

                string lstrSelection = string.Empty;
                if (tvStructure.SelectedNode != null)
                    lstrSelection = tvStructure.SelectedNode.Name;

                // Must come before LoadAnswers, which attaches answers to the rebuilt question
                // nodes. It also creates the wsMDS used on the next line.
                this.Initialize(Convert.ToInt32(this.mdvAssessments[intIndex]["xMDS3FormID"]), false);

                this.mdtAnswers = this.wsMDS.MDS3_Assessment_SelectAllSections(this.mintCurrentMDSID, this.sContext.GenerateKey());
                this.LoadAnswers();

                TreeNode trnFirst = null;
                foreach (TreeNode trnSection in this.tvStructure.Nodes)
                {
                    if (lstNodes.Contains(trnSection.Name))
                    {
                        trnSection.ExpandAll();
                        if (trnFirst == null)
                            trnFirst = trnSection;
                    }

                    // Only question nodes can match here. Answer nodes are added with text but no
                    // key, so a selected answer leaves lstrSelection empty.
                    if (lstrSelection.Length > 0)
                    {
                        int intIndex2 = trnSection.Nodes.IndexOfKey(lstrSelection);
                        if (intIndex2 > -1)
                            this.mtnCurrentSelection = trnSection.Nodes[intIndex2];
                    }
                }

                // A restored question is highlighted. Otherwise the first section that was
                // expanded before becomes the selected node.
                if (this.mtnCurrentSelection != null)
                    this.HighlightCurrentSelection();
                else if (trnFirst != null)
                    this.tvStructure.SelectedNode = trnFirst;
            }
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region | Tree Events |

        /// <summary>
        /// Every click becomes the current selection, sections included, but no highlight colors
        /// are applied.
        /// </summary>
        private void tvStructure_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.ResetCurrentSelection();

            this.mtnCurrentSelection = e.Node;

            // Clicks on section nodes raise no NodeGotFocus. A click on an answer reports its
            // parent question's name.
            if (this.NodeGotFocus != null && e.Node.Parent != null)
            {
                string pstrNodeName = e.Node.Name;
                if (e.Node.Parent.Parent != null)
                    pstrNodeName = e.Node.Parent.Name;
                this.NodeGotFocus(sender, new Velreto.Client.Common.StringValueEventArgs(pstrNodeName));
            }
        }
        #endregion
    }
}
