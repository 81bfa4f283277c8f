/*
 * Lets the user browse an ICD-10-CM tabular XML document as a tree of chapters, sections,
 * diagnosis codes and seventh-character extensions, filter it by text, read the notes for the
 * selected node, and pick a code. Initialize must run first: it stores the document, fills the
 * chapter combo, and selecting a combo item rebuilds the tree through LoadTree or LoadChapter,
 * which both build nodes with AddDiag under the shared FilterString and blnFiltered state.
 * SelectCode turns a typed or linked code into a tree selection through a chain of fallback
 * lookups. Selecting a node updates the billable indicators and rebuilds the notes panel, which
 * walks from the node up to its chapter. Choosing a code raises tSetDiagnosis with code,
 * description and xPath, then raises tClose.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Velreto.Client.Common;
using System.Xml;

namespace Velreto.Client.Census
{
/// <summary>
/// Initialize reads BillableCodeRequired from a FormSearchICD10Diagnosis expected three parents
/// above this control.
/// </summary>
public class PanelTabular : CustomUserControl, global::iSearch
{
	#region Variables
	/// <summary>
	/// Set by Initialize; every tree build and lookup reads it, so no other member works before
	/// Initialize.
	/// </summary>
	private XmlDocument xdICD10;
	private string Code = "";
	private string Description = "";
	/// <summary>
	/// Set by the selection handler to a trimmed lookup code when a node's Tag is not itself a diag
	/// name, cleared by DoAddAction when it is, and passed as the event's third value.
	/// </summary>
	private string xPath = "";
	/// <summary>
	/// While blnFiltered is true, AddDiag highlights FilterString and drops diags that neither
	/// match nor have matching descendants.
	/// </summary>
	private string FilterString = "";
	private string Chapter = "";
	private bool blnFiltered = false;
	/// <summary>
	/// Y offset for the next note control in panel1; RemovePanelControls resets it to zero.
	/// </summary>
	private int iOverallHt;
	/// <summary>
	/// True only during Initialize, so SelectCode searches the tree for the code as entered rather
	/// than its trimmed lookup form.
	/// </summary>
	private bool inInit;
	private string pCode = "";
	/// <summary>
	/// Trimmed lookup form of a code; SelectCode overwrites it on every call.
	/// </summary>
	private string pCodeLU = "";
	/// <summary>
	/// Stays true when the host form cannot be read; while true, nodes with children cannot be
	/// added.
	/// </summary>
	private bool BillableCodeRequired = true;
	#endregion
	public PanelTabular()
	{
		InitializeComponent();
	}

	#region Events
	public event DiagnosisICD10EventHandler tSetDiagnosis;
	public delegate void tCloseEventHandler(object sender, EventArgs e);
	public event tCloseEventHandler tClose;
	#endregion

	public bool Initialize(XmlDocument xd, string code)
	{
		inInit = true;
        // Any failure reaching the host form is swallowed, keeping the current
        // BillableCodeRequired value.
        try
        {
            FormSearchICD10Diagnosis f = (FormSearchICD10Diagnosis)this.Parent.Parent.Parent;
            BillableCodeRequired = f.BillableCodeRequired;
        }
        catch { }
		#region ComboBox Chapter
		// Clearing also removes the items the designer placed in the combo.
		cmbChapter.Items.Clear();
		xdICD10 = xd;
		pCode = code;
		pCodeLU = GenLookUpCode(pCode);
		// "All" sits at index 0 and makes cmbChapter_SelectedIndexChanged build the whole tree.
		cmbChapter.Items.Add("All");
		foreach (XmlNode xnChapter in xdICD10.SelectNodes("/ICD10CM.tabular/chapter"))
		{
			// Items are the chapter desc text exactly, because IndexOf here and the XPath in
			// LoadChapter match on it.
			string chapter = xnChapter.SelectSingleNode("desc/text()").Value.ToString();
			cmbChapter.Items.Add(chapter);
		}
		#endregion

		// With an empty code nothing is selected and the tree stays empty until the user picks a
		// chapter.
		if (pCode.Length > 0)
		{
			Cursor.Current = Cursors.WaitCursor;
			XmlNode xn = xdICD10.SelectSingleNode("//diag[name/text()='" + pCodeLU + "']");
			if (xn == null)
			{
				MessageBox.Show("The diagnosis code you entered is not a valid ICD-10 code\r\nThe window will be reset to allow you to search again", "Diagnosis Code Entry Error");
			}
			else
			{
				// A match with no chapter ancestor is taken to be a chapter and uses its own desc.
				XmlNode ChapterNode = xn.SelectSingleNode("ancestor::chapter");
				string strChapter = "";
				if (ChapterNode != null)
				{
					strChapter = ChapterNode.SelectSingleNode("desc/text()").Value.ToString();
				}
				else
				{
					strChapter = xn.SelectSingleNode("desc/text()").Value.ToString();
				}
				// Setting SelectedIndex runs cmbChapter_SelectedIndexChanged, which builds the
				// tree, so SelectCode on the next line has nodes to search.
				cmbChapter.SelectedIndex = cmbChapter.Items.IndexOf(strChapter);
				SelectCode(pCode);

			}
			Cursor.Current = Cursors.Default;
		}
		inInit = false;
		return true;
    }


	#region Load Trees
	/// <summary>
	/// Chapter Tags hold desc text, section Tags the section id and diag Tags the code name; the
	/// selection handler and FindTreeNodeCode match on these Tags. Sections and chapters left with
	/// no diags after filtering are not added.
	/// </summary>
	private void LoadTree()
	{
		Cursor.Current = Cursors.WaitCursor;
		radTreeView1.Nodes.Clear();
		foreach (XmlNode xnChapter in xdICD10.SelectNodes("/ICD10CM.tabular/chapter"))
		{
			RadTreeNode rt = new RadTreeNode("<HTML><B>" + xnChapter.SelectSingleNode("desc/text()").Value.ToString() + "</B></HTML>");
			rt.Tag = xnChapter.SelectSingleNode("desc/text()").Value.ToString();

			foreach (XmlNode xnSection in xnChapter.SelectNodes("section"))
			{
				RadTreeNode rts = new RadTreeNode("<HTML><B>" + xnSection.SelectSingleNode("desc/text()").Value.ToString() + "</B></HTML>");
				rts.Tag = xnSection.Attributes["id"].Value.ToString();
				AddDiag(rts, xnSection);
				if (rts.Nodes.Count > 0)
				{
					rt.Nodes.Add(rts);
				}
			}
			if (rt.Nodes.Count > 0)
			{
				radTreeView1.Nodes.Add(rt);
			}
		}
		Cursor.Current = Cursors.Default;
	}
	/// <summary>
	/// Sections of the selected chapter become the root nodes; there is no chapter node above them.
	/// </summary>
	private void LoadChapter()
	{
		radTreeView1.Nodes.Clear();
		foreach (XmlNode xnSection in xdICD10.SelectSingleNode("/ICD10CM.tabular/chapter[desc/text()='" + Chapter + "']").SelectNodes("section"))
		{
			RadTreeNode rt = new RadTreeNode("<HTML><B>" + xnSection.SelectSingleNode("desc/text()").Value.ToString() + "</B></HTML>");
			rt.Tag = xnSection.Attributes["id"].Value.ToString();
			AddDiag(rt, xnSection);
			if (rt.Nodes.Count > 0)
			{
				radTreeView1.Nodes.Add(rt);
			}
		}
	}

	#endregion

	/// <summary>
	/// Tries in turn: the code without a trailing '-', then without a trailing '.', then pCodeLU as
	/// a diag name, as a section id, the text before a '-' inside a section desc, and finally
	/// inside a chapter desc. For "S52.-" the first lookup uses "S52." and, if that fails, the
	/// second uses "S52".
	/// </summary>
	public void SelectCode(string Code)
	{

        XmlNode xn1 = null;
		pCodeLU = GenLookUpCode(Code);
		if (pCodeLU.Length == 0) { pCodeLU = Code; }

		if (Code.EndsWith("-"))
		{
			Code = Code.Substring(0, Code.Length - 1);
			pCodeLU = Code;
			xn1 = xdICD10.SelectSingleNode("//diag[name/text()='" + pCodeLU + "']");
		}
		if (xn1 == null)
		{
			if (Code.EndsWith("."))
			{
				Code = Code.Substring(0, Code.Length - 1);
				pCodeLU = Code;
				xn1 = xdICD10.SelectSingleNode("//diag[name/text()='" + pCodeLU + "']");
			}
		}
		if (xn1 == null)
		{
			xn1 = xdICD10.SelectSingleNode("//diag[name/text()='" + pCodeLU + "']");
		}
		if (xn1 == null)
		{
			xn1 = xdICD10.SelectSingleNode("//section[@id='" + pCodeLU + "']");
		}
		if (xn1 == null)
		{
			if (pCodeLU.Contains("-"))
			{
				string[] strArr = pCodeLU.Split('-');
				xn1 = xdICD10.SelectSingleNode("//section[contains(desc,'" + strArr[0] + "')]");

			}
		}
		if (xn1 == null)
		{
			xn1 = xdICD10.SelectSingleNode("//chapter[contains(desc,'" + pCodeLU + "')]");
		}
		if (xn1 != null)
		{
			XmlNode ChapterNode = xn1.SelectSingleNode("ancestor::chapter");
			string strChapter = "";
			if (ChapterNode != null)
			{
				strChapter = ChapterNode.SelectSingleNode("desc/text()").Value.ToString();
			}
			else
			{
				strChapter = xn1.SelectSingleNode("desc/text()").Value.ToString();
			}
			// Picks the chapter holding the match so the tree contains it before the search below.
			cmbChapter.SelectedIndex = cmbChapter.Items.IndexOf(strChapter);
			RadTreeNode rt1=null;
			// Seventh-character nodes have Tags such as "S52.5XXA" that are not diag names, so the
			// untrimmed pCode is needed to find them.
			if (inInit)
				rt1 = FindTreeNodeCode(radTreeView1.Nodes, pCode);
			else
				rt1 = FindTreeNodeCode(radTreeView1.Nodes, pCodeLU);
            if (rt1 != null)
            {
                radTreeView1.SelectedNode = rt1;
                rt1.Expand();
                rt1.EnsureVisible();
                return;
            }
            // When no tree node carries the code, any current selection is cleared.
            radTreeView1.SelectedNodes.Clear();
        }
	}

	#region SelectCode
	/// <summary>
	/// Depth-first pre-order search returning the first node whose Tag text equals Code, or null.
	/// </summary>
	private RadTreeNode FindTreeNodeCode(RadTreeNodeCollection Nodes, string Code)
	{
		RadTreeNode rtn = null;
		foreach (RadTreeNode rt in Nodes)
		{
		    if (rt.Tag != null && rt.Tag.ToString() == Code)
		    {
		        rtn = rt;
		        break;
		    }
		    rtn = FindTreeNodeCode(rt.Nodes, Code);
		    if (rtn != null)
		    {
		        break;
		    }
		}
		return rtn;
	}
	#endregion

	#region Add Diag
	/// <summary>
	/// Adds a node for each diag child of xn, recursing into nested diags. Filtering is
	/// case-insensitive against the whole markup string. With FilterString "frac" and text
	/// "&lt;HTML&gt;&lt;B&gt;S52&lt;/B&gt; - Fracture", the first "Frac" keeps its case and is
	/// wrapped in bold with a yellow background.
	/// </summary>
	private void AddDiag(RadTreeNode tn, XmlNode xn)
	{
		foreach (XmlNode xnDiag in xn.SelectNodes("diag"))
		{
			string strDiag = "<HTML><B>" + xnDiag.SelectSingleNode("name/text()").Value.ToString() + "</B> - " + xnDiag.SelectSingleNode("desc/text()").Value.ToString();
			bool bln = strDiag.ToUpper().Contains(FilterString.ToUpper());
			if (bln && blnFiltered)
			{
				int index = strDiag.ToUpper().IndexOf(FilterString.ToUpper(), 0);
				string starthtml = strDiag.Substring(0, index);
				string filtertext = strDiag.Substring(index, FilterString.Length);
				string boldfilter = "<B><bgcolor=255,255,0>" + filtertext + "<bgcolor=255,255,255></B>";
				string endhtml = strDiag.Substring(starthtml.Length + filtertext.Length);
				strDiag = starthtml + boldfilter + endhtml;
			}
			RadTreeNode rtd = new RadTreeNode(strDiag);
			rtd.Tag = xnDiag.SelectSingleNode("name/text()").Value.ToString();
			// A diag whose own text matches keeps all of its children, so it is not shown as a leaf.
			bool blnSaved = blnFiltered;
			if (bln) { blnFiltered = false; }
			AddDiag(rtd, xnDiag);
			blnFiltered = blnSaved;
			// A diag is kept when no filter is active, when its own text matches, or when any
			// descendant survived.
			if (!blnFiltered | bln | rtd.Nodes.Count > 0)
			{
				// Only leaf diags get extension children, taken from sevenChrDef on the diag or
				// any ancestor diag. "S52.5" already has a '.', pads to "S52.5XX" and gains the
				// character, for example "S52.5XXA"; "T07" becomes "T07.XXX" plus the character.
				// The diag then has children and is shown as not billable.
				if (rtd.Nodes.Count == 0)
				{
					foreach (XmlNode xnChar in xnDiag.SelectNodes("ancestor-or-self::diag/sevenChrDef/extension"))
					{
						string strTag = rtd.Tag.ToString();
						string strChar = xnChar.SelectSingleNode("@char").Value.ToString();
						if (!strTag.Contains(".")) { strTag += "."; }
						strTag = strTag.PadRight(7, 'X');
						strTag += strChar;
						RadTreeNode rts = new RadTreeNode("<HTML><B>" + strTag + "</B> - " + xnChar.SelectSingleNode("text()").Value.ToString());
						rts.Tag = strTag;
						rtd.Nodes.Add(rts);
					}
				}
				tn.Nodes.Add(rtd);
			}
		}
	}
	#endregion

	#region xDocument Routines
	/// <summary>
	/// Builds a positional path by walking up to the document, for example
	/// "/ICD10CM.tabular[1]/chapter[3]/section[2]". It throws for node types other than elements
	/// and attributes, and for nodes outside a document.
	/// </summary>
	private string FindXPath(XmlNode node)
	{
		System.Text.StringBuilder builder = new System.Text.StringBuilder();
		while (node != null)
		{
			switch (node.NodeType)
			{
				case XmlNodeType.Attribute:
					builder.Insert(0, "/@" + node.Name);
					node = ((XmlAttribute)node).OwnerElement;
					break;
				case XmlNodeType.Element:
					int index = FindElementIndex((XmlElement)node);
					builder.Insert(0, "/" + node.Name + "[" + index + "]");
					node = node.ParentNode;
					break;
				case XmlNodeType.Document:
					return builder.ToString();
				default:
					throw new ArgumentException("Only elements and attributes are supported");
			}
		}
		throw new ArgumentException("Node was not in a document");
	}

	private string FindXPathAbs(XmlNode node)
	{
		System.Text.StringBuilder builder = new System.Text.StringBuilder();
		while (node != null)
		{
			switch (node.NodeType)
			{
				case XmlNodeType.Attribute:
					builder.Insert(0, "/@" + node.Name);
					node = ((XmlAttribute)node).OwnerElement;
					break;
				case XmlNodeType.Element:
					// Find the index of the current element
					int index = FindElementIndex((XmlElement)node);

					string strElName = FindElementName((XmlElement)node);
					if (strElName == node.Name)
					{
						builder.Insert(0, "/" + node.Name);
					}
					else if (node.Name != "name")
					{
						builder.Insert(0, "/" + node.Name + strElName);
					}
					node = node.ParentNode;
					break;
				case XmlNodeType.Document:
					return builder.ToString();
				default:
					throw new ArgumentException("Only elements and attributes are supported");
			}
		}
		throw new ArgumentException("Node was not in a document");
	}

	/// <summary>
	/// One-based position among same-named element siblings; the root element counts as 1.
	/// </summary>
	private int FindElementIndex(XmlElement element)
	{
		XmlNode parentNode = element.ParentNode;

		if (parentNode is XmlDocument)
		{
			return 1;
		}
		XmlElement parent = (XmlElement)parentNode;
		int count = 1;
		foreach (XmlNode candidate in parent.ChildNodes)
		{
			if (candidate is XmlElement && candidate.Name == element.Name)
			{
				if (candidate == element)
				{
					return count;
				}
				count++;
			}
		}
		throw new ArgumentException("Couldn't find element within parent");
	}

	/// <summary>
	/// Returns the predicate FindXPathAbs appends for each element kind, or an empty string for the
	/// root and for name elements.
	/// </summary>
	private string FindElementName(XmlElement element)
	{
		XmlNode parentNode = element.ParentNode;

		if (parentNode is XmlDocument)
		{
			return "";
		}
		XmlElement parent = (XmlElement)parentNode;
		int count = 1;
		foreach (XmlNode candidate in parent.ChildNodes)
		{
			if (candidate is XmlElement && candidate.Name == element.Name)
			{
				if (candidate == element)
				{
					if (element.Name == "chapter")
					{
						return "/name[text()='" + element.SelectSingleNode("name").InnerText + "']";
					}
					else if (element.Name == "section")
					{
						return "[@id='" + element.Attributes["id"].Value.ToString() + "']";
					}
					else if (element.Name == "diag")
					{
						return "/name[text()='" + element.SelectSingleNode("name").InnerText + "']";
					}
					else if (element.Name == "name")
					{
						return "";
					}
					else
					{
						return element.Name;
					}
				}
				count++;
			}
		}
		throw new ArgumentException("Couldn't find element within parent");
	}
	#endregion

	#region Chapter/Tree Changes

	/// <summary>
	/// Rebuilds under the current filter state, so an active filter carries over to the new
	/// chapter. "All" leaves the notes panel empty; a single chapter shows that chapter's notes.
	/// </summary>
	private void cmbChapter_SelectedIndexChanged(object sender, EventArgs e)
	{
		Chapter = cmbChapter.SelectedItem.ToString().Trim();
		if (Chapter != "All")
		{
			LoadChapter();
			LoadChapterNotesPanel();
		}
		else
		{
			LoadTree();
			RemovePanelControls();
			panel1.Controls.Clear();
		}
        if (cmbChapter.SelectedIndex > -1) { btnFilter.Enabled = true; }
	}
    /// <summary>
    /// Leaves are added straight away as billable. A node with children is added only when billable
    /// codes are not required and its Tag has no '-'.
    /// </summary>
    private void radTreeView1_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        if (radTreeView1.SelectedNode != null && radTreeView1.SelectedNode.Nodes.Count == 0)
        {
            btnAdd.Enabled = true;
            pbNonBillable.Visible = false;
            pbBillable.Visible = true;
            lblNonBillable.Visible = true;
            lblNonBillable.Text = "This is a billable code";
            DoAddAction();
            return;
        }
        if (BillableCodeRequired || radTreeView1.SelectedNode == null || radTreeView1.SelectedNode.Tag.ToString().Contains("-"))
        {
            btnAdd.Enabled = false;
            pbNonBillable.Visible = true;
            pbBillable.Visible = false;
            lblNonBillable.Visible = true;
            lblNonBillable.Text = "This is not a billable code";
            return;
        }
        btnAdd.Enabled = true;
        pbNonBillable.Visible = true;
        pbBillable.Visible = false;
        lblNonBillable.Visible = true;
        lblNonBillable.Text = "This is not a billable code";
        DoAddAction();
    }
	/// <summary>
	/// Shows the same billable state as a double-click without adding, then finds the XML node
	/// whose notes to display.
	/// </summary>
	private void radTreeView1_SelectedNodeChanged(object sender, RadTreeViewEventArgs e)
	{
		if (radTreeView1.SelectedNode != null)
		{
			XmlNode xn = null;
			if (radTreeView1.SelectedNode.Nodes.Count == 0)
			{
				btnAdd.Enabled = true;
				pbNonBillable.Visible = false;
				pbBillable.Visible = true;
				lblNonBillable.Visible = true;
				lblNonBillable.Text = "This is a billable code";
			}
			else
			{
					if (BillableCodeRequired || e.Node.Tag.ToString().Contains("-"))
					{
						btnAdd.Enabled = false;
						pbNonBillable.Visible = true;
						pbBillable.Visible = false;
						lblNonBillable.Visible = true;
						lblNonBillable.Text = "This is not a billable code";
					}
					else
					{
						btnAdd.Enabled = true;
						pbNonBillable.Visible = true;
						pbBillable.Visible = false;
						lblNonBillable.Visible = true;
						lblNonBillable.Text = "This is not a billable code";
					}
			}
			// A chapter match returns its desc element, so the chapter's own notes arrive through
			// LoadNotesPanel's walk to the parent.
			xn = xdICD10.SelectSingleNode("/ICD10CM.tabular/chapter/desc[text()='" + e.Node.Tag + "']");
			if (xn == null)
			{
				xn = xdICD10.SelectSingleNode("/ICD10CM.tabular/chapter/section[@id='" + e.Node.Tag + "']");
				if (xn == null)
				{
					xn = xdICD10.SelectSingleNode("//diag/name[text()='" + e.Node.Tag + "']");
                    if (xn == null)
                    {
                        // Seventh-character Tags are trimmed to their parent diag name; that
                        // trimmed code is kept in xPath for DoAddAction.
                        xPath = GenLookUpCode(e.Node.Tag.ToString());
                        xn = xdICD10.SelectSingleNode("//diag/name[text()='" + xPath + "']");
                    }
                    // A diag match returns the name element, so notes are loaded from the diag
                    // that contains it.
                    if (xn.ParentNode != null)
                    {
                        xn = xn.ParentNode;
                    }
				}
			}
			RemovePanelControls();
			panel1.Controls.Clear();
			LoadNotesPanel(xn, 0);
		}
	}

	private void btnAdd_Click(object sender, EventArgs e)
	{
		DoAddAction();
	}
	/// <summary>
	/// Raises tSetDiagnosis and then tClose directly, so the host must subscribe to both before a
	/// code is chosen.
	/// </summary>
	private void DoAddAction()
	{
		Code = radTreeView1.SelectedNode.Tag.ToString();

		// Only diag name matches take the plain description; seventh-character Tags fall to the
		// else branch.
		XmlNode xn = xdICD10.SelectSingleNode("//diag/name[text()='" + Code + "']");
		if (xn != null)
		{
			xPath = "";
			foreach (XmlNode xnS in xn.ParentNode.ChildNodes)
			{
				if (xnS.Name == "desc")
				{
					Description = xnS.InnerText;
					break;
				}
			}
		}
		else
		{
			// 7th character code: combine the parent's description with the extension's
			string strPt1 = xdICD10.SelectSingleNode("//diag[name/text()='" + radTreeView1.SelectedNode.Parent.Tag.ToString() + "']/desc").InnerText;
			// From "<HTML><B>S52.5XXA</B> - Initial", the text after the first '-' and its space
			// gives "Initial". xPath keeps the value set when the node was selected.
			Description = radTreeView1.SelectedNode.ToString();
			Description = Description.Substring(Description.IndexOf('-'));
			Description = Description.Substring(2);
			Description = strPt1 + ", " + Description;
		}

        tSetDiagnosis(this, new DiagnosisICD10EventArgs(Code, Description, xPath));
		EventArgs e1 = new EventArgs();
		tClose(this, e1);
	}

	/// <summary>
	/// Whether txtFilter is ReadOnly shows whether a filter is applied. The first click locks the
	/// text and applies it; the next unlocks it and rebuilds unfiltered. Add is disabled because
	/// the rebuild drops the selection.
	/// </summary>
	private void btnFilter_Click(object sender, EventArgs e)
	{
		if (txtFilter.ReadOnly)
		{
			txtFilter.ReadOnly = false;
			btnFilter.Icon = "filter_24";
			btnAdd.Enabled = false;
		}
		else
		{
			txtFilter.ReadOnly = true;
			btnFilter.Icon = "filter_24_remove1";
			btnAdd.Enabled = false;
		}
		if (txtFilter.ReadOnly)
		{
			// With empty text, blnFiltered and the tree stay as they were and the nodes are only
			// expanded.
			if (txtFilter.Text.Length > 0)
			{
				blnFiltered = true;
				FilterString = txtFilter.Text;
				if (Chapter != "All")
				{
					LoadChapter();
				}
				else
				{
					LoadTree();
				}
			}
			radTreeView1.ExpandAll();
        }
        else
        {
            if (blnFiltered)
            {
                blnFiltered = false;
            }
            if (Chapter != "All")
            {
                LoadChapter();
            }
            else
            {
                LoadTree();
            }
        }
		RemovePanelControls();
		panel1.Controls.Clear();
	}
	#endregion
	#region Panel
	/// <summary>
	/// Shows the notes for the chapter named in the Chapter field.
	/// </summary>
	private void LoadChapterNotesPanel()
	{
		XmlNode xn = xdICD10.SelectSingleNode("/ICD10CM.tabular/chapter[desc/text()='" + Chapter + "']");
		RemovePanelControls();
		LoadNotesPanel(xn, 0);
	}
	/// <summary>
	/// Works backwards so removing a control does not shift the ones still to visit; each control
	/// is disposed and the layout offset restarts at the top.
	/// </summary>
	private void RemovePanelControls()
	{
		for (int i = panel1.Controls.Count; i > 0; i--)
		{
			try
			{
				Control c = panel1.Controls[i - 1];
				panel1.Controls.Remove(c);
				c.Dispose();
			}
			catch { }
		}
		iOverallHt = 0;
	}
	/// <summary>
	/// Stacks a note control below the previous one. Level 0, the selected node, is highlighted;
	/// ancestors are white. Clicking a link in the note goes to DiagNote_OnClick.
	/// </summary>
	private void LoadNote(XmlNode xa, int level)
	{
		ctlDiagNoteTitle xdN = new ctlDiagNoteTitle();
		xdN.mOnClick += new ctlDiagNoteTitle.DiagLinkClickHandler(DiagNote_OnClick);
		panel1.Controls.Add(xdN);
		xdN.Initialize(xa);
		// The position is set after Initialize(xa) so that Bottom below reflects the control's
		// height.
		xdN.Location = new System.Drawing.Point(0, iOverallHt);
		xdN.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		xdN.Width = panel1.Width;
        if (level == 0)
        {
            xdN.BackColor = xdN.BackColor = System.Drawing.Color.LightGoldenrodYellow;
        }
        else
        {
            xdN.BackColor = System.Drawing.Color.White;
        }
		iOverallHt = xdN.Bottom;
	}

	/// <summary>
	/// Adds the node's desc, includes, codeFirst, useAdditionalCode, excludes1 and excludes2 notes
	/// in that order, then recurses to each parent at level 1 until the parent is the tabular root.
	/// For a diag this gives its notes, then its parent diag's, the section's and the chapter's.
	/// </summary>
	private void LoadNotesPanel(XmlNode xn, int level)
	{
		Cursor.Current = Cursors.WaitCursor;
		panel1.SuspendLayout();
		XmlNode xa = xn.SelectSingleNode("./desc");
		if (xa != null) { LoadNote(xa, level); }
		xa = xn.SelectSingleNode("./includes");
		if (xa != null) { LoadNote(xa, level); }
		xa = xn.SelectSingleNode("./codeFirst");
		if (xa != null) { LoadNote(xa, level); }
		xa = xn.SelectSingleNode("./useAdditionalCode");
		if (xa != null) { LoadNote(xa, level); }
		xa = xn.SelectSingleNode("./excludes1");
		if (xa != null) { LoadNote(xa, level); }
		xa = xn.SelectSingleNode("./excludes2");
		if (xa != null) { LoadNote(xa, level); }

		if (xn.ParentNode.Name != "ICD10CM.tabular")
		{
			LoadNotesPanel(xn.ParentNode, 1);
		}
		panel1.ResumeLayout(false);
		// The height follows the content but is capped at 436, the panel's designer height;
		// AutoScroll shows whatever does not fit.
		if (iOverallHt < 436) { panel1.Height = iOverallHt + 2; }
		else { panel1.Height = 436; }
		panel1.PerformLayout();
		Cursor.Current = Cursors.Default;
	}

	/// <summary>
	/// Link text goes through the same fallback lookups as typed codes.
	/// </summary>
	private void DiagNote_OnClick(Object ControlField, LinkEventArgs e)
	{
		string link = e.LinkText;
		SelectCode(link);
	}

	#endregion

	/// <summary>
	/// Raises tClose without choosing a code.
	/// </summary>
	private void btnClose_Click(object sender, EventArgs e)
	{
		tClose(this, e);
	}

	/// <summary>
	/// Strips parentheses, then drops trailing characters until a diag name matches. With no match,
	/// a code of three or more characters is cut down to two, so "ABCD" returns "AB". Codes shorter
	/// than three characters come back unchanged.
	/// </summary>
	private string GenLookUpCode(string str)
	{
		
		string Code = str.Replace("(", "").Replace(")", "");
		

		for (int i = Code.Length; i >= 3; i--)
		{
			XmlNode xn = xdICD10.SelectSingleNode("//diag/name[text()='" + Code + "']");
			if (xn != null) { break; }
			Code = Code.Substring(0, Code.Length - 1);
		}
		return Code;
	}
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code
	private System.ComponentModel.IContainer components;
	private VelretoButton btnFilter;
	private Label lblNonBillable;
	private PictureBox pbNonBillable;
	private Panel panel1;
	private VelretoButton btnClose;
	private VelretoButton btnAdd;
	private RadTreeView radTreeView1;
	private TextBox txtFilter;
	private CustomComboBox cmbChapter;
	private Label lblChapter;
	private Label lblFilter;
	private PictureBox pbBillable;
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelTabular));
		this.btnFilter = new Velreto.Client.Common.VelretoButton();
		this.lblNonBillable = new System.Windows.Forms.Label();
		this.pbNonBillable = new System.Windows.Forms.PictureBox();
		this.panel1 = new System.Windows.Forms.Panel();
		this.btnClose = new Velreto.Client.Common.VelretoButton();
		this.btnAdd = new Velreto.Client.Common.VelretoButton();
		this.radTreeView1 = new Telerik.WinControls.UI.RadTreeView();
		this.txtFilter = new System.Windows.Forms.TextBox();
		this.cmbChapter = new Velreto.Client.Common.CustomComboBox();
		this.lblChapter = new System.Windows.Forms.Label();
		this.lblFilter = new System.Windows.Forms.Label();
		this.pbBillable = new System.Windows.Forms.PictureBox();
		((System.ComponentModel.ISupportInitialize)(this.pbNonBillable)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pbBillable)).BeginInit();
		this.SuspendLayout();
		// 
		// btnFilter
		// 
		this.btnFilter.AccessibleName = "";
		this.btnFilter.BackColor = System.Drawing.SystemColors.ButtonFace;
		this.btnFilter.Enabled = false;
		this.btnFilter.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnFilter.Icon = "filter_24";
		this.btnFilter.Location = new System.Drawing.Point(708, 16);
		this.btnFilter.Name = "btnFilter";
		this.btnFilter.Size = new System.Drawing.Size(38, 32);
		this.btnFilter.TabIndex = 30;
		this.btnFilter.UseVisualStyleBackColor = false;
		this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
		// 
		// lblNonBillable
		// 
		this.lblNonBillable.AutoSize = true;
		this.lblNonBillable.Location = new System.Drawing.Point(637, 505);
		this.lblNonBillable.Name = "lblNonBillable";
		this.lblNonBillable.Size = new System.Drawing.Size(126, 13);
		this.lblNonBillable.TabIndex = 29;
		this.lblNonBillable.Text = "This is not a billable code";
		this.lblNonBillable.Visible = false;
		// 
		// pbNonBillable
		// 
		this.pbNonBillable.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pbNonBillable.ErrorImage")));
		this.pbNonBillable.Image = ((System.Drawing.Image)(resources.GetObject("pbNonBillable.Image")));
		this.pbNonBillable.Location = new System.Drawing.Point(610, 500);
		this.pbNonBillable.Name = "pbNonBillable";
		this.pbNonBillable.Size = new System.Drawing.Size(24, 24);
		this.pbNonBillable.TabIndex = 28;
		this.pbNonBillable.TabStop = false;
		this.pbNonBillable.Visible = false;
		// 
		// panel1
		// 
		this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
		this.panel1.AutoScroll = true;
		this.panel1.BackColor = System.Drawing.Color.Transparent;
		this.panel1.Location = new System.Drawing.Point(563, 50);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(386, 436);
		this.panel1.TabIndex = 27;
		// 
		// btnClose
		// 
		this.btnClose.AccessibleName = "";
		this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
		this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnClose.Icon = "exit_24";
		this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnClose.Location = new System.Drawing.Point(869, 495);
		this.btnClose.Name = "btnClose";
		this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
		this.btnClose.Size = new System.Drawing.Size(80, 32);
		this.btnClose.TabIndex = 26;
		this.btnClose.Text = "Close";
		this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.btnClose.UseVisualStyleBackColor = false;
		this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
		// 
		// btnAdd
		// 
		this.btnAdd.AccessibleName = "";
		this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
		this.btnAdd.Enabled = false;
		this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnAdd.Icon = "go_24";
		this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnAdd.Location = new System.Drawing.Point(783, 495);
		this.btnAdd.Name = "btnAdd";
		this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
		this.btnAdd.Size = new System.Drawing.Size(80, 32);
		this.btnAdd.TabIndex = 25;
		this.btnAdd.Text = "Select";
		this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.btnAdd.UseVisualStyleBackColor = false;
		this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
		// 
		// radTreeView1
		// 
		this.radTreeView1.Location = new System.Drawing.Point(14, 50);
		this.radTreeView1.Name = "radTreeView1";
		this.radTreeView1.SpacingBetweenNodes = -1;
		this.radTreeView1.Size = new System.Drawing.Size(539, 467);
		this.radTreeView1.TabIndex = 24;
		this.radTreeView1.Text = "radTreeView2";
		this.radTreeView1.SelectedNodeChanged += new Telerik.WinControls.UI.RadTreeView.RadTreeViewEventHandler(this.radTreeView1_SelectedNodeChanged);
		this.radTreeView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.radTreeView1_MouseDoubleClick);

		// 
		// txtFilter
		// 
		this.txtFilter.Location = new System.Drawing.Point(563, 23);
		this.txtFilter.Name = "txtFilter";
		this.txtFilter.Size = new System.Drawing.Size(139, 20);
		this.txtFilter.TabIndex = 21;
		// 
		// cmbChapter
		// 
		this.cmbChapter.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		this.cmbChapter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbChapter.Items.AddRange(new object[] {
            "I-9",
            "I-10"});
		this.cmbChapter.Location = new System.Drawing.Point(14, 23);
		this.cmbChapter.Name = "cmbChapter";
		this.cmbChapter.Size = new System.Drawing.Size(539, 21);
		this.cmbChapter.TabIndex = 101;
		this.cmbChapter.SelectedIndexChanged += new System.EventHandler(this.cmbChapter_SelectedIndexChanged);
		// 
		// lblChapter
		// 
		this.lblChapter.AutoSize = true;
		this.lblChapter.Location = new System.Drawing.Point(14, 6);
		this.lblChapter.Name = "lblChapter";
		this.lblChapter.Size = new System.Drawing.Size(132, 13);
		this.lblChapter.TabIndex = 102;
		this.lblChapter.Text = "Select a chapter to display";
		// 
		// lblFilter
		// 
		this.lblFilter.AutoSize = true;
		this.lblFilter.Location = new System.Drawing.Point(560, 6);
		this.lblFilter.Name = "lblFilter";
		this.lblFilter.Size = new System.Drawing.Size(53, 13);
		this.lblFilter.TabIndex = 103;
		this.lblFilter.Text = "Filter Text";
		// 
		// pbBillable
		// 
		this.pbBillable.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pbBillable.ErrorImage")));
		this.pbBillable.Image = ((System.Drawing.Image)(resources.GetObject("pbBillable.Image")));
		this.pbBillable.Location = new System.Drawing.Point(610, 500);
		this.pbBillable.Name = "pbBillable";
		this.pbBillable.Size = new System.Drawing.Size(24, 24);
		this.pbBillable.TabIndex = 104;
		this.pbBillable.TabStop = false;
		this.pbBillable.Visible = false;
		// 
		// PanelTabular
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.pbBillable);
		this.Controls.Add(this.lblFilter);
		this.Controls.Add(this.lblChapter);
		this.Controls.Add(this.cmbChapter);
		this.Controls.Add(this.btnFilter);
		this.Controls.Add(this.lblNonBillable);
		this.Controls.Add(this.pbNonBillable);
		this.Controls.Add(this.panel1);
		this.Controls.Add(this.btnClose);
		this.Controls.Add(this.btnAdd);
		this.Controls.Add(this.radTreeView1);
		this.Controls.Add(this.txtFilter);
		this.Name = "PanelTabular";
		this.Size = new System.Drawing.Size(966, 536);
		((System.ComponentModel.ISupportInitialize)(this.pbNonBillable)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pbBillable)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

    }
    #endregion
}
}
