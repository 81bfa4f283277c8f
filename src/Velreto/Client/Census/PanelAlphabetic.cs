/*
 * Presents an alphabetic index XML document (letter, mainTerm and nested term elements under an
 * ICD10CM.index root) as a tree the user can browse and filter, and lets them pick a code.
 * Initialize fills the letter combo, and choosing an item loads either one letter's main terms or
 * every letter's into the tree. Each tree node carries its XML element in Tag and shows an HTML
 * label with the title, modifier, see references and code. Selecting a node with a code lets
 * Select raise CodeSelected; selecting a node with a see or see also reference resolves that text
 * to a main term and a path of nested terms, and Select then reloads that letter and expands to
 * the path. The bClearing flag is set around tree rebuilds so that selection events raised by them
 * do not recompute the selection.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Text;

using Velreto.Client.Common;
using Telerik.WinControls.Themes;

using Telerik.WinControls.UI;


namespace Velreto.Client.Census
{
    /// <summary>
    /// Panel control implementing iSearch; its tree nodes carry their XML elements in Tag, and
    /// every selection, lookup and positioning step reads them back from there.
    /// </summary>
    public class PanelAlphabetic : CustomUserControl, iSearch
    {
        /// <summary>
        /// Index document given to Initialize; every tree load and see lookup queries it.
        /// </summary>
        private XmlDocument xdIndex;
        /// <summary>
        /// 0: Select does nothing; 1: the selected node has a code; 2: the node's see reference was
        /// resolved to a jump target.
        /// </summary>
        private int SelectMode = 0;
        private bool blnFiltered = false;
        /// <summary>
        /// Set around tree rebuilds and clears so SelectedNodeChanged skips the events they raise.
        /// </summary>
        private bool bClearing = false;

        private System.ComponentModel.IContainer components = null;
        private TextBox txtFilter;
        private RadTreeView radTreeView1;
        private VelretoButton btnSelect;
        private CustomComboBox cmbChapter;
        private VelretoButton btnFilter;
        private Label lblChapter;
        private Label lblFilter;

        /// <summary>
        /// Code of the last selected node that has a code element, with every '-' removed; passed
        /// on in CodeSelected.
        /// </summary>
        public string SelectedCode = "";
        /// <summary>
        /// First character of the resolved see text; it must equal a letter title for the lookup to
        /// find anything.
        /// </summary>
        private string SelectedLetter = "";
        private string SelectedMainTerm = "";
        /// <summary>
        /// Nested term titles of the resolved see path, one per level below the main term, joined
        /// with '~~~'.
        /// </summary>
        private string SelectedTerms = "";
        private string FilterString = "";

        public event DiagnosisICD10EventHandler CodeSelected;

        public PanelAlphabetic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills cmbChapter from the index: 'All' first, then one 'Letter - title' item per letter
        /// element, in document order. When the control was visible, setting Visible to false
        /// raises VisibleChanged, which runs ClearUI, so the earlier tree, filter and selection are
        /// reset before the list is rebuilt. The tree stays empty until an item is picked. Always
        /// returns true; a letter without a title text node throws at the Value access.
        /// </summary>
        public bool Initialize(XmlDocument xd, string Code)
        {
            Visible = false;

            cmbChapter.Items.Clear();
            xdIndex = new XmlDocument();
            xdIndex = xd;

            cmbChapter.Items.Add("All");

            foreach (XmlNode xn in xdIndex.SelectNodes("/ICD10CM.index/letter"))
            {
                string strValue = "Letter - " + xn.SelectSingleNode("title/text()").Value.ToString();
                cmbChapter.Items.Add(strValue);
            }

            Visible = true;
            return true;
        }

        private void cmbChapter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 is ignored, which is what ClearUI sets. For a 'Letter - B' item the split
            // gives 'Letter ' and ' B', and the trimmed 'B' is the letter title. Select is
            // disabled because the old selected node is being discarded, and the filter controls
            // are unlocked only once a tree exists.
            if (cmbChapter.SelectedIndex > -1)
            {
                if (cmbChapter.SelectedItem.ToString().Trim() != "All")
                {
                    //clear selections without the tree getting excited

                    bClearing = true;
                    string[] strArr = cmbChapter.SelectedItem.ToString().Split('-');
                    btnSelect.Enabled = false;

                    // bClearing is set around the reload so SelectedNodeChanged events raised
                    // while nodes are cleared and rebuilt are skipped.
                    LoadChapter(strArr[1].Trim());

                    //allow this now
                    txtFilter.ReadOnly = false;
                    btnFilter.Enabled = true;

                    bClearing = false;
                }
                else
                {
                    //clear selections without the tree getting excited

                    bClearing = true;
                    string[] strArr = cmbChapter.SelectedItem.ToString().Split('-');
                    btnSelect.Enabled = false;

                    LoadTree();

                    txtFilter.ReadOnly = false;
                    btnFilter.Enabled = true;

                    bClearing = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree with the main terms of the one letter whose title equals Chapter, each
        /// as a top-level node with its nested terms below it. If no letter has that title,
        /// SelectSingleNode returns null and the SelectNodes call throws. Unfiltered, every main
        /// term is added; filtered, a main term stays if its display text contains FilterString,
        /// ignoring case, or if AddTerm kept any of its descendants.
        /// </summary>
        private void LoadChapter(string Chapter)
        {
            radTreeView1.Nodes.Clear();

            foreach (XmlNode xn in xdIndex.SelectSingleNode("/ICD10CM.index/letter[title/text()='" + Chapter + "']").SelectNodes("mainTerm"))
            {
                string strMainTerm = GetDisplayString(xn);
                // With an empty FilterString, Contains returns true for every node; the test runs
                // on the HTML display text, markup included.
                bool blnExact = strMainTerm.ToUpper().Contains(this.FilterString.ToUpper());

                RadTreeNode node = new RadTreeNode(strMainTerm);
                node.Tag = xn;

                // Children are built before the inclusion test so that node.Nodes.Count counts
                // only the descendants that survived the filter.
                AddTerm(node, xn);

                if ((this.blnFiltered == false) || (blnExact))
                {
                    radTreeView1.Nodes.Add(node);
                }
                else
                {
                    if (node.Nodes.Count > 0)
                    {
                        radTreeView1.Nodes.Add(node);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree with the main terms of every letter, in document order, all placed at
        /// the top level of the tree, using the same filter rule as LoadChapter. A wait cursor is
        /// shown during the build because the whole index is walked.
        /// </summary>
        private void LoadTree()
        {
            Cursor.Current = Cursors.WaitCursor;
            radTreeView1.Nodes.Clear();

            foreach (XmlNode xnLetter in xdIndex.SelectNodes("/ICD10CM.index/letter"))
            {
                // A letter node is built for each letter, tagged with its combo item text instead
                // of an XML element; it is added to the tree only if it has child nodes.
                RadTreeNode nodeLetter = new RadTreeNode("<HTML><B>Letter - " + xnLetter.SelectSingleNode("title/text()").Value.ToString() + "</B></HTML>");
                nodeLetter.Tag = "Letter - " + xnLetter.SelectSingleNode("title/text()").Value.ToString();

                foreach (XmlNode xnMainTerm in xnLetter.SelectNodes("mainTerm"))
                {
                    string strMainTerm = GetDisplayString(xnMainTerm);
                    bool blnExact = strMainTerm.ToUpper().Contains(this.FilterString.ToUpper());

                    RadTreeNode nodeMainTerm = new RadTreeNode(strMainTerm);
                    nodeMainTerm.Tag = xnMainTerm;

                    AddTerm(nodeMainTerm, xnMainTerm);

                    if ((this.blnFiltered == false) || (blnExact))
                    {
                        radTreeView1.Nodes.Add(nodeMainTerm);
                    }
                    else
                    {
                        if (nodeMainTerm.Nodes.Count > 0)
                        {
                            radTreeView1.Nodes.Add(nodeMainTerm);
                        }
                    }
                }

                if (nodeLetter.Nodes.Count > 0)
                {
                    radTreeView1.Nodes.Add(nodeLetter);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Builds the HTML label for an index element: the title, then the nemod text, an italic
        /// see and see also text, and the code in bold, each only when its element exists. A
        /// missing title gives an empty start. An exception while appending stops the remaining
        /// parts but keeps what was already appended.
        /// </summary>
        private string GetDisplayString(XmlNode xn)
        {
            string strDisplay = "";

            try
            {
                strDisplay = xn.SelectSingleNode("title/text()").Value.ToString();
            }
            catch
            {
            }

            StringBuilder sb = new StringBuilder(strDisplay);

            try
            {
                if (xn.SelectSingleNode("title/nemod") != null)
                {
                    sb.Append(" " + xn.SelectSingleNode("title/nemod/text()").Value.ToString());
                }
                if (xn.SelectSingleNode("see") != null)
                {
                    sb.Append("<I> see " + xn.SelectSingleNode("see/text()").Value.ToString() + "</I>");
                }
                if (xn.SelectSingleNode("seeAlso") != null)
                {
                    sb.Append("<I> see also " + xn.SelectSingleNode("seeAlso/text()").Value.ToString() + "</I>");
                }
                if (xn.SelectSingleNode("code") != null)
                {
                    sb.Append(" <B>" + xn.SelectSingleNode("code/text()").Value.ToString() + "</B>");
                }
            }
            catch
            {
            }

            string DisplayString = sb.ToString();

            bool blnExact = false;
            if (FilterString.Length > 0) blnExact = DisplayString.ToUpper().Contains(this.FilterString.ToUpper());

            // Only the first case-insensitive occurrence is wrapped in bold yellow-background
            // markup; later occurrences stay plain. Example: 'Abscess' with filter 'SCE' finds pos
            // 2, giving 'Ab' + highlighted 'sce' + 'ss', so the matched text keeps its original
            // case.
            if ((blnExact) && (this.blnFiltered))
            {
                int pos = DisplayString.ToUpper().IndexOf(this.FilterString.ToUpper(), 0);
                string strBefore = DisplayString.Substring(0, pos);
                string strMatch = DisplayString.Substring(pos, FilterString.Length);
                string strHighlight = "<B><bgcolor=255,255,0>" + strMatch + "<bgcolor=255,255,255></B>";
                string strAfter = DisplayString.Substring(strBefore.Length + this.FilterString.Length);

                DisplayString = strBefore + strHighlight + strAfter;
            }

            // The HTML wrapper makes the tree render the bold, italic and colour tags instead of
            // showing them as text.
            DisplayString = "<HTML>" + DisplayString + "</HTML>";

            return DisplayString;
        }

        /// <summary>
        /// Recursively adds each term child of xn under tn, depth first, tagging each node with its
        /// term element. With a filter active, a term is kept if its own text matches or any
        /// descendant was kept, so a deep match keeps its whole chain of ancestors. Example: term
        /// 'heart' with child 'valve' and filter 'valve': 'valve' is kept, so 'heart' has one child
        /// and is kept too, though its own text does not match.
        /// </summary>
        private void AddTerm(RadTreeNode tn, XmlNode xn)
        {
            foreach (XmlNode xntn in xn.SelectNodes("term"))
            {
                string DisplayString = GetDisplayString(xntn);
                bool blnExact = DisplayString.ToUpper().Contains(this.FilterString.ToUpper());

                // DisplayString already holds the HTML wrapper and any highlight from
                // GetDisplayString, so this search and split run on that marked-up text.
                if ((blnExact) && (this.blnFiltered))
                {
                    int pos = DisplayString.ToUpper().IndexOf(this.FilterString.ToUpper(), 0);
                    string strBefore = DisplayString.Substring(0, pos);
                    string strMatch = DisplayString.Substring(pos, FilterString.Length);
                    string strHighlight = "<B><bgcolor=255,255,0>" + strMatch + "<bgcolor=255,255,255></B>";
                    string strAfter = DisplayString.Substring(strBefore.Length + this.FilterString.Length);

                    DisplayString = strBefore + strHighlight + strAfter;
                }

                RadTreeNode node = new RadTreeNode(DisplayString);
                node.Tag = xntn;

                AddTerm(node, xntn);

                if ((this.blnFiltered == false) || (blnExact))
                {
                    tn.Nodes.Add(node);
                }
                else
                {
                    if (node.Nodes.Count > 0)
                    {
                        tn.Nodes.Add(node);
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes what Select will do for the newly selected node, whose Tag must be an
        /// XmlNode. A node with a code gives mode 1, with every '-' stripped, e.g. 'A01.0-' becomes
        /// 'A01.0'. Otherwise a see text, or failing that a see also text, is resolved to a main
        /// term under the letter equal to its first character, and through FindTerm to nested
        /// terms; success gives mode 2. Select is enabled only for modes 1 and 2.
        /// </summary>
        private void radTreeView1_SelectedNodeChanged(object sender, RadTreeViewEventArgs e)
        {
            if (!bClearing)
            {
                string SeeTerm = "";
                XmlNode xn = (XmlNode)e.Node.Tag;
                this.SelectMode = 0;
                btnSelect.Enabled = false;

                if (xn.SelectSingleNode("code") != null)
                {
                    this.SelectMode = 1;
                    this.SelectedCode = xn.SelectSingleNode("code/text()").Value.ToString().Replace("-", "").Trim();
                }
                else
                {
                    if (xn.SelectSingleNode("see") != null)
                    {
                        SeeTerm = xn.SelectSingleNode("see/text()").Value.ToString().Trim();
                    }
                    else if (xn.SelectSingleNode("seeAlso") != null)
                    {
                        SeeTerm = xn.SelectSingleNode("seeAlso/text()").Value.ToString().Trim();
                    }
                }

                if (this.SelectMode == 0)
                {
                    if (SeeTerm.Length > 0)
                    {
                        this.SelectedLetter = SeeTerm.Substring(0, 1);
                        int pos = SeeTerm.Length;
                        bool blnFound = false;
                        XmlNode xnFound = null;

                        // Looks for the longest comma-delimited prefix that exactly equals a main
                        // term title, cutting at the last comma before pos each round. Example:
                        // 'Disease, heart, valve' tries the whole text, then 'Disease, heart' (pos
                        // 14), then 'Disease' (pos 7); on that match SeeTerm becomes the rest
                        // after the comma, 'heart, valve'. With no comma left, LastIndexOf returns
                        // -1 and the loop ends.
                        while ((pos > 0) && (!blnFound))
                        {
                            string SeeTemp = SeeTerm.Substring(0, pos).Trim();

                            XmlNodeList xnlTerms = xdIndex.SelectNodes("ICD10CM.index/letter[title/text()='" + this.SelectedLetter + "']/mainTerm[title/text()=\"" + SeeTemp + "\"]");
                            if (xnlTerms.Count > 0)
                            {
                                xnFound = xnlTerms[0];

                                blnFound = true;

                                if (pos < SeeTerm.Length)
                                {
                                    SeeTerm = SeeTerm.Substring(pos + 1).Trim();
                                }
                                else
                                {
                                    SeeTerm = "";
                                }
                            }

                            if (!blnFound)
                            {
                                pos = SeeTerm.LastIndexOf(",", pos - 1);
                            }
                        }

                        // Repeats the same shortening with starts-with and takes the first main
                        // term whose title begins with the prefix; SeeTerm still holds the full
                        // text here because the first pass changes it only on a match.
                        if (!blnFound)
                        {
                            //try finding some most similar
                            pos = SeeTerm.Length;

                            while ((pos > 0) && (!blnFound))
                            {
                                string SeeTemp = SeeTerm.Substring(0, pos).Trim();

                                XmlNodeList xnlTerms = xdIndex.SelectNodes("ICD10CM.index/letter[title/text()='" + this.SelectedLetter + "']/mainTerm[starts-with(title/text(), \"" + SeeTemp + "\")]");
                                if (xnlTerms.Count > 0)
                                {
                                    xnFound = xnlTerms[0];

                                    blnFound = true;

                                    if (pos < SeeTerm.Length)
                                    {
                                        SeeTerm = SeeTerm.Substring(pos + 1).Trim();
                                    }
                                    else
                                    {
                                        SeeTerm = "";
                                    }
                                }

                                if (!blnFound)
                                {
                                    pos = SeeTerm.LastIndexOf(",", pos - 1);
                                }
                            }
                        }

                        // SelectedTerms is reset before FindTerm appends nested titles; with no
                        // remainder the jump targets just the main term.
                        if (blnFound)
                        {
                            this.SelectedMainTerm = xnFound.SelectSingleNode("title/text()").Value.ToString();
                            this.SelectedTerms = "";

                            this.SelectMode = 2;

                            if (SeeTerm.Length > 0)
                            {
                                FindTerm(xnFound, SeeTerm);
                            }
                        }
                    }
                }

                if (this.SelectMode > 0) btnSelect.Enabled = true;
            }

            // An event that arrives while bClearing is set is skipped and also clears the flag, so
            // this handler suppresses only the first event of a rebuild; the callers reset the
            // flag themselves when they finish.
            if (bClearing)
            {
                bClearing = false;
            }
        }

        /// <summary>
        /// Resolves the rest of the see text below xn, one level per call, using the same
        /// exact-then-starts-with passes over comma prefixes as the main term lookup. Each found
        /// title is appended to SelectedTerms with '~~~' between levels, and whatever follows the
        /// matched prefix is resolved under the found term. Example: 'heart, valve' under 'Disease'
        /// finds 'heart' and recurses with 'valve', giving 'heart~~~valve'. When a level finds
        /// nothing, the path ends there and the earlier levels stand.
        /// </summary>
        private void FindTerm(XmlNode xn, string SeeTerm)
        {
            bool blnFound = false;
            int pos = SeeTerm.Length;
            XmlNode xnFound = null;

            while ((pos > 0) && (!blnFound))
            {
                string SeeTemp = SeeTerm.Substring(0, pos).Trim();

                XmlNodeList xnlTerms = xn.SelectNodes("term[title/text()=\"" + SeeTemp + "\"]");
                if (xnlTerms.Count > 0)
                {
                    xnFound = xnlTerms[0];

                    blnFound = true;

                    if (pos < SeeTerm.Length)
                    {
                        SeeTerm = SeeTerm.Substring(pos + 1).Trim();
                    }
                    else
                    {
                        SeeTerm = "";
                    }
                }

                if (!blnFound)
                {
                    pos = SeeTerm.LastIndexOf(",", pos - 1);
                }
            }

            if (!blnFound)
            {
                //try finding some most similar
                pos = SeeTerm.Length;

                while ((pos > 0) && (!blnFound))
                {
                    string SeeTemp = SeeTerm.Substring(0, pos).Trim();

                    XmlNodeList xnlTerms = xn.SelectNodes("term[starts-with(title/text(), \"" + SeeTemp + "\")]");
                    if (xnlTerms.Count > 0)
                    {
                        xnFound = xnlTerms[0];

                        blnFound = true;

                        if (pos < SeeTerm.Length)
                        {
                            SeeTerm = SeeTerm.Substring(pos + 1).Trim();
                        }
                        else
                        {
                            SeeTerm = "";
                        }
                    }

                    if (!blnFound)
                    {
                        pos = SeeTerm.LastIndexOf(",", pos - 1);
                    }
                }
            }

            if (blnFound)
            {
                if (this.SelectedTerms.Length > 0) this.SelectedTerms += "~~~";
                this.SelectedTerms += xnFound.SelectSingleNode("title/text()").Value.ToString();

                if (SeeTerm.Length > 0)
                {
                    FindTerm(xnFound, SeeTerm);
                }
            }
        }

        /// <summary>
        /// Walks the loaded tree along SelectedMainTerm and then the SelectedTerms path, expanding
        /// each node it reaches and stopping at the first level with no child titled like the next
        /// term. Titles are compared against the tagged XML elements, not the HTML node text. The
        /// deepest node reached becomes the selected node; if several top-level nodes share the
        /// main term title, the last one wins.
        /// </summary>
        private void PositionTree()
        {
            //Expand the tree to the selected code

            RadTreeNode fthn = null;

            foreach (RadTreeNode thn in radTreeView1.Nodes)
            {
                if (((XmlNode)thn.Tag).SelectSingleNode("title/text()").Value.ToString() == this.SelectedMainTerm)
                {
                    thn.Expand();
                    fthn = thn;
                    // An empty SelectedTerms splits into one empty entry, which normally matches
                    // no child, so only the main term is expanded and selected.
                    string[] arrTerm = SelectedTerms.Split(new string[] { "~~~" }, StringSplitOptions.None);

                    RadTreeNode tn = thn;
                    for (int i = 0; i < arrTerm.GetLength(0); i++)
                    {
                        bool blnFound = false;

                        foreach (RadTreeNode dtn in tn.Nodes)
                        {
                            if (((XmlNode)dtn.Tag).SelectSingleNode("title/text()").Value.ToString() == arrTerm[i])
                            {
                                dtn.Expand();
                                blnFound = true;
                                fthn = dtn;
                                tn = dtn;
                                break;
                            }
                        }

                        if (!blnFound) break;
                    }
                }
            }

            if (fthn != null) radTreeView1.SelectedNode = fthn;
        }

        /// <summary>
        /// Mode 1 resets the UI and raises CodeSelected with SelectedCode, which ClearUI leaves
        /// untouched; a handler must be attached. Mode 2 resets the UI, then choosing the 'Letter -
        /// X' item fires cmbChapter_SelectedIndexChanged, which loads that letter before
        /// PositionTree walks it. If no item has that text, IndexOf gives -1, nothing loads and
        /// nothing is positioned.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (this.SelectMode == 1)
            {
                ClearUI();
                //Tell the caller that a code has been selected.
                CodeSelected(this, new DiagnosisICD10EventArgs(this.SelectedCode, "", ""));
            }

            if (this.SelectMode == 2)
            {
                ClearUI();
                //only load that part
                cmbChapter.SelectedIndex = cmbChapter.Items.IndexOf("Letter - " + this.SelectedLetter);

                PositionTree();
            }
        }

        /// <summary>
        /// Double-clicking acts like Select, but only when the current selection has enabled it.
        /// </summary>
        private void radTreeView1_NodeMouseDoubleClick(object sender, RadTreeViewEventArgs e)
        {
            if (btnSelect.Enabled) btnSelect_Click(this, new EventArgs());
        }

        /// <summary>
        /// Returns the panel to its start state: no letter chosen, filter text empty and locked,
        /// the filter button disabled with its apply icon, filtering off, and an empty tree. The
        /// tree is cleared under bClearing so removing the selected node does not recompute the
        /// selection. SelectMode and the Selected fields are kept, which btnSelect_Click relies on
        /// after calling this.
        /// </summary>
        private void ClearUI()
        {
            cmbChapter.SelectedIndex = -1;
            txtFilter.Text = "";
            txtFilter.ReadOnly = true;
            btnFilter.Enabled = false;
            btnFilter.Icon = "filter_24";

            this.FilterString = "";
            this.blnFiltered = false;

            bClearing = true;
            radTreeView1.Nodes.Clear();
            bClearing = false;
        }

        /// <summary>
        /// Toggles between applying and removing the filter; a read-only text box marks the applied
        /// state, and the button then shows the remove icon. Applying with text stores it, sets
        /// blnFiltered, reloads the current view and expands every node so matches show; applying
        /// with empty text only locks the box. Removing turns filtering off and reloads unfiltered.
        /// FilterString keeps its old text, but every inclusion and highlight test also requires
        /// blnFiltered.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {

            if (txtFilter.ReadOnly)
            {
                txtFilter.ReadOnly = false;
                btnFilter.Icon = "filter_24";
            }
            else
            {
                txtFilter.ReadOnly = true;
                btnFilter.Icon = "filter_24_remove1";
            }

            if (txtFilter.ReadOnly == true)
            {
                //Apply the filter.
                bClearing = true;
                if (txtFilter.Text.Length > 0)
                {
                    this.blnFiltered = true;

                    this.FilterString = txtFilter.Text;

                    // The button is enabled only by the combo handler, so an item is selected
                    // here. 'All' has no '-' and splits into just 'All'; 'Letter - B' splits into
                    // 'Letter ' and ' B', whose first part is not 'All'.
                    string[] arrStr = cmbChapter.SelectedItem.ToString().Split('-');
                    if (arrStr[0] != "All")
                    {
                        LoadChapter(arrStr[1].Trim());
                    }
                    else
                    {
                        LoadTree();
                    }

                    this.radTreeView1.ExpandAll();
                }
                bClearing = false;
            }
            else
            {
                //remove the filter
                txtFilter.ReadOnly = false;

                if (this.blnFiltered)
                {
                    this.blnFiltered = false;
                }

                // bClearing is set only when a selection exists, so a SelectedNodeChanged raised
                // while the selection is cleared is skipped, and the handler resets the flag.
                if (this.radTreeView1.SelectedNodes.Count > 0)
                {
                    bClearing = true;
                    this.radTreeView1.ClearSelection();
                }

                string[] strArr = cmbChapter.SelectedItem.ToString().Split('-');
                if (strArr[0] != "All")
                {
                    LoadChapter(strArr[1].Trim());
                }
                else
                {
                    LoadTree();
                }
            }
        }

        /// <summary>
        /// Hiding the panel resets it, so it shows again with no letter, filter or tree.
        /// </summary>
        private void PanelAlphabetic_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == false)
            {
                ClearUI();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the child controls and wires their events. The 'I-9' and 'I-10' items added to
        /// cmbChapter here are removed when Initialize clears the list.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtFilter = new TextBox();
            this.radTreeView1 = new RadTreeView();
            this.btnSelect = new VelretoButton();
            this.cmbChapter = new CustomComboBox();
            this.btnFilter = new VelretoButton();
            this.lblChapter = new Label();
            this.lblFilter = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new Point(271, 39);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new Size(139, 20);
            this.txtFilter.TabIndex = 13;
            // 
            // radTreeView1
            // 
            this.radTreeView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.radTreeView1.Location = new Point(126, 68);
            this.radTreeView1.Name = "radTreeView1";
            this.radTreeView1.Size = new Size(714, 399);
            this.radTreeView1.SpacingBetweenNodes = -1;
            this.radTreeView1.TabIndex = 9;
            this.radTreeView1.Text = "radTreeView1";
            this.radTreeView1.SelectedNodeChanged += new RadTreeView.RadTreeViewEventHandler(this.radTreeView1_SelectedNodeChanged);
            this.radTreeView1.NodeMouseDoubleClick += new RadTreeView.TreeViewEventHandler(this.radTreeView1_NodeMouseDoubleClick);
            // 
            // btnSelect
            // 
            this.btnSelect.AccessibleName = "";
            this.btnSelect.BackColor = SystemColors.ButtonFace;
            this.btnSelect.Enabled = false;
            this.btnSelect.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Icon = "go_24";
            this.btnSelect.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSelect.Location = new Point(760, 473);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Padding = new Padding(0, 0, 4, 0);
            this.btnSelect.Size = new Size(80, 32);
            this.btnSelect.TabIndex = 26;
            this.btnSelect.Text = "Select";
            this.btnSelect.TextAlign = ContentAlignment.MiddleRight;
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // 
            // cmbChapter
            // 
            this.cmbChapter.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbChapter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbChapter.Items.AddRange(new object[] {
            "I-9",
            "I-10"});
            this.cmbChapter.Location = new Point(126, 38);
            this.cmbChapter.Name = "cmbChapter";
            this.cmbChapter.Size = new Size(139, 21);
            this.cmbChapter.TabIndex = 102;
            this.cmbChapter.SelectedIndexChanged += new EventHandler(this.cmbChapter_SelectedIndexChanged);
            // 
            // btnFilter
            // 
            this.btnFilter.AccessibleName = "";
            this.btnFilter.BackColor = SystemColors.ButtonFace;
            this.btnFilter.Enabled = false;
            this.btnFilter.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnFilter.Icon = "filter_24";
            this.btnFilter.Location = new Point(416, 32);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new Size(38, 32);
            this.btnFilter.TabIndex = 103;
            this.btnFilter.UseVisualStyleBackColor = false;
            this.btnFilter.Click += new EventHandler(this.btnFilter_Click);
            // 
            // lblChapter
            // 
            this.lblChapter.AutoSize = true;
            this.lblChapter.Location = new Point(123, 20);
            this.lblChapter.Name = "lblChapter";
            this.lblChapter.Size = new Size(123, 13);
            this.lblChapter.TabIndex = 104;
            this.lblChapter.Text = "Select a Letter to display";
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new Point(268, 20);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new Size(53, 13);
            this.lblFilter.TabIndex = 105;
            this.lblFilter.Text = "Filter Text";
            // 
            // PanelAlphabetic
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblFilter);
            this.Controls.Add(this.lblChapter);
            this.Controls.Add(this.btnFilter);
            this.Controls.Add(this.cmbChapter);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.txtFilter);
            this.Controls.Add(this.radTreeView1);
            this.Name = "PanelAlphabetic";
            this.Size = new Size(966, 536);
            this.VisibleChanged += new EventHandler(this.PanelAlphabetic_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
