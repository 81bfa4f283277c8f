/*
 * Builds a paragraph of text from a checkbox tree whose items come from an XML schema, with
 * optional free text before and after it. Initialize reads the schema's flags, adds the top-level
 * items, then replays saved data by checking matching nodes. Each check fires AfterCheck, which
 * adds that node's children, so nodes below the top level exist only while their parent is
 * checked. Each tree node's Tag holds a private copy of its schema element plus an Extra
 * attribute, and that copy is where user edits live. BuildParagraph refreshes the preview label
 * after each change, DataStructure writes the checked nodes back as Field/Items/Item XML, and
 * IsValid enforces the RequireExtra and RequireChild rules.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;
using System.Text;
using System.Drawing;

namespace Velreto.Client.EMR
{
	public class pnlTextBuilder : CustomUserControl
	{

		/// <summary>
		/// Schema element given to Initialize; its attributes and its Items child drive the whole
		/// tree.
		/// </summary>
		XmlNode mnodSchema;
		/// <summary>
		/// Saved data given to Initialize, replaced by the result of every DataStructure read.
		/// </summary>
		XmlNode mnodData;
		/// <summary>
		/// Set when the schema's AllowExtra is exactly "1"; lets every node's extra value be
		/// edited.
		/// </summary>
		bool mblnTopAllowExtra;
		/// <summary>
		/// Chosen from ResultAsOutline="1": tab-indented lines instead of punctuated prose.
		/// </summary>
		bool mblnResultAsOutline;
		/// <summary>
		/// Set by tree checks and extra-value edits, cleared at the end of Initialize.
		/// </summary>
		bool mblnHasFormDataChanged;
		/// <summary>
		/// True only while Initialize replays data, so checks made then do not pop open the extra
		/// editor.
		/// </summary>
		bool mblnIsInitializing;

		private System.ComponentModel.IContainer components;
		private TextBox txtPreText;
		private PanelNotification pnlEnglish;
		private Label lblEnglish;
		private Panel pnlPostText;
		private TextBox txtPostText;
		private Label label2;
		private Panel pnlPreText;
		private Label label1;
		private TreeView tvOutline;
		private Label label3;
		private VelretoButton btnEditNode;
		private ContextMenuStrip cmnuNodeOptions;
		private ToolStripMenuItem editToolStripMenuItem;
		private TextBox txtExtraValue;
		private Panel pnlOutline;


		public pnlTextBuilder()
		{
			InitializeComponent();
			// Clears the designer placeholder so an empty control shows no text.
			lblEnglish.UseCompatibleTextRendering = false;
			lblEnglish.Text = string.Empty;
		}


		public string Paragraph
		{
			// Trimming removes the leading newline that BuildParagraph leaves when the pre-text is
			// empty.
			get { return lblEnglish.Text.Trim(); }
		}


		/// <summary>
		/// Rebuilds the data XML from the current UI on every read, starting from the saved data or
		/// from an empty skeleton named after the schema.
		/// </summary>
		public XmlNode DataStructure
		{
			get
			{
				XmlDocument xdocData;
				XmlNode nodItems;

				xdocData = new XmlDocument();
				if (mnodData != null)
				{
					xdocData.LoadXml(mnodData.OuterXml);
				}
				else
				{
					// Skeleton used when Initialize got no data; the schema must carry a Name
					// attribute.
					xdocData.LoadXml("<Field Name=\"" + mnodSchema.Attributes["Name"].Value + "\" Value=\"\" ><PreText /><Items /><PostText /></Field>");
				}

				//put the text in the Value attribute
				if (xdocData.DocumentElement.Attributes["Value"] == null) xdocData.DocumentElement.Attributes.Append(xdocData.CreateAttribute("Value"));
				// Value holds the rendered paragraph, so the stored data keeps the text the user
				// saw.
				xdocData.DocumentElement.Attributes["Value"].Value = this.Paragraph;

				//clear out any existing data
				nodItems = xdocData.DocumentElement.SelectSingleNode("Items");
				// Old items are removed so that only nodes checked right now are written.
				if (nodItems != null)
					nodItems.RemoveAll();
				else
					nodItems = xdocData.DocumentElement.AppendChild(xdocData.CreateElement("Items"));

				//insert the pre and post text
				XmlNode nodPre = xdocData.DocumentElement.SelectSingleNode("PreText");
				// Inserted before Items so the order stays PreText, Items, PostText.
				if (nodPre == null) nodPre = xdocData.DocumentElement.InsertBefore(xdocData.CreateElement("PreText"), nodItems);
				nodPre.InnerText = this.txtPreText.Text;

				XmlNode nodPost = xdocData.DocumentElement.SelectSingleNode("PostText");
				if (nodPost == null) nodPost = xdocData.DocumentElement.AppendChild(xdocData.CreateElement("PostText"));
				nodPost.InnerText = this.txtPostText.Text;

				//create the xml from the tree
				BuildDataFromTreeNodes(tvOutline.Nodes, ref nodItems);

				//remember the resulting data
				mnodData = xdocData.DocumentElement;

				// Side effect: later FindDataNodeFromSchemaNode lookups use this new data, so
				// re-checked nodes get their Extra values from it.
				return mnodData;
			}
		}


		public bool HasChanges
		{
			get { return mblnHasFormDataChanged; }
		}




		public void Initialize(XmlNode pnodSchema)
		{
			Initialize(pnodSchema, null);
		}


		/// <summary>
		/// Must run before any other member is used, since nearly all of them read mnodSchema.
		/// </summary>
		public void Initialize(XmlNode pnodSchema, XmlNode pnodData)
		{
			mblnIsInitializing = true;
			mnodSchema = pnodSchema;
			mnodData = pnodData;

			XmlNode nodAttr = mnodSchema.Attributes["AllowExtra"];
			if (nodAttr != null) mblnTopAllowExtra = (nodAttr.Value == "1");

			bool blnValue = false;
			nodAttr = mnodSchema.Attributes["AllowPre"];
			// Any nonzero integer enables the panel; a non-numeric value makes Convert.ToInt32
			// throw.
			if (nodAttr != null) blnValue = Convert.ToInt32(nodAttr.Value) != 0;
			pnlPreText.Visible = blnValue;
			if (!blnValue)
			{
				// The outline takes over the hidden panel's height plus the gap. With designer
				// sizes, pre bottom 94 and outline top 103 give 256+91+9=356, and the top moves to
				// 3.
				pnlOutline.Height = pnlOutline.Height + pnlPreText.Height + (pnlOutline.Top - pnlPreText.Bottom);
				pnlOutline.Top = pnlPreText.Top;
			}

			blnValue = false;
			nodAttr = mnodSchema.Attributes["AllowPost"];
			if (nodAttr != null) blnValue = Convert.ToInt32(nodAttr.Value) != 0;
			pnlPostText.Visible = blnValue;
			if (!blnValue)
			{
				// The outline grows down to the post panel's bottom. With the designer layout, the
				// outline bottom 359 and post top 368 add 91+9, which ends the outline at 459.
				pnlOutline.Height = pnlOutline.Height + pnlPostText.Height + (pnlPostText.Top - pnlOutline.Bottom);
			}

			nodAttr = mnodSchema.Attributes["ResultAsOutline"];
			if (nodAttr != null) mblnResultAsOutline = (nodAttr.Value == "1");

			// The tree must exist before replay so that Find can match saved items.
			BuildOutlineFromSchema();

			if (mnodData != null)
			{
				XmlNode nodPrePost = mnodData.SelectSingleNode("PreText");
				if (nodPrePost != null) txtPreText.Text = nodPrePost.InnerText;

				nodPrePost = mnodData.SelectSingleNode("PostText");
				if (nodPrePost != null) txtPostText.Text = nodPrePost.InnerText;

				foreach (XmlNode nodItem in mnodData.SelectNodes("Items/Item"))
				{
					// Each match is checked, and AfterCheck adds its children before the recursion
					// searches them.
					SyncTreeToData(nodItem, tvOutline.Nodes);
				}

				BuildParagraph();
			}

			// Reset because the AfterCheck calls made during replay set it to true.
			mblnHasFormDataChanged = false;
			mblnIsInitializing = false;
		}


		/// <summary>
		/// Matches a saved Item to a sibling tree node by Name (the raw schema Text) and checks it.
		/// It uses the first match at this level only. Unmatched items and everything under them
		/// are skipped.
		/// </summary>
		private void SyncTreeToData(XmlNode pnodItem, TreeNodeCollection ptnItems)
		{
			TreeNode[] tnItem;

			tnItem = ptnItems.Find(pnodItem.Attributes["Text"].Value, false);
			if (tnItem.Length > 0)
			{
				tnItem[0].Checked = true;
				foreach (XmlNode nodItem in pnodItem.ChildNodes)
				{
					SyncTreeToData(nodItem, tnItem[0].Nodes);
				}
			}
		}

		/// <summary>
		/// Adds only the top level; deeper levels appear when AfterCheck runs.
		/// </summary>
		private void BuildOutlineFromSchema()
		{
			tvOutline.Nodes.Clear();
			BuildOutline(mnodSchema.SelectSingleNode("Items"), null, false);
		}


		/// <summary>
		/// Adds one tree node per child of pnodItems. Name keeps the raw Text for XPath lookups,
		/// while the shown Text gains " (extra)". Every call shown passes false for pBuildChildren,
		/// so a single call adds one level.
		/// </summary>
		private void BuildOutline(XmlNode pnodItems, TreeNode ptnParent, bool pBuildChildren)
		{
			foreach (XmlNode nodSchema in pnodItems.ChildNodes)
			{
				TreeNode tnItem = new TreeNode(nodSchema.Attributes["Text"].Value);
				tnItem.Name = nodSchema.Attributes["Text"].Value;

				XmlNode nodTag = CreateTagNode(nodSchema);
				tnItem.Tag = nodTag;
				// Extra always exists here because CreateTagNode appends it; RequireExtra must
				// exist in the schema item.
				if (nodTag.Attributes["Extra"].Value.Length > 0) tnItem.Text = tnItem.Text + " (" + nodTag.Attributes["Extra"].Value + ")";
				if (nodTag.Attributes["RequireExtra"].Value == "1") tnItem.ForeColor = Color.Blue;
				if (ptnParent != null)
				{
					ptnParent.Nodes.Add(tnItem);
				}
				else
				{
					tvOutline.Nodes.Add(tnItem);
				}

				if (pBuildChildren)
				{
					BuildOutline(nodSchema, tnItem, false);
				}
			}
		}


		/// <summary>
		/// Copies the schema element into its own document so that edits to Extra never touch
		/// mnodSchema. Extra starts empty and takes the saved value when the data has the same
		/// path; that data item must carry Extra.
		/// </summary>
		private XmlNode CreateTagNode(XmlNode pnodSchema)
		{
			XmlDocument xdocTag = new XmlDocument();
			xdocTag.LoadXml(pnodSchema.OuterXml);
			XmlAttribute attrExtra = xdocTag.DocumentElement.Attributes.Append(xdocTag.CreateAttribute("Extra"));
			//update the extra attribute if we have it in our data
			XmlNode nodDataItem = FindDataNodeFromSchemaNode(pnodSchema);
			if (nodDataItem != null)
			{
				attrExtra.Value = nodDataItem.Attributes["Extra"].Value;
			}
			return xdocTag.DocumentElement;
		}


		/// <summary>
		/// Label text is the trimmed pre-text, a newline, then the tree text plus the post-text
		/// trimmed as one block. For example, pre "Patient reports", one checked top item "Pain"
		/// with Extra "left" and empty post give "Patient reports\r\nPain (left).".
		/// </summary>
		private void BuildParagraph()
		{
			StringBuilder builder = new StringBuilder();

			BuildParagraphFromTreeNodes(tvOutline.Nodes, ref builder);

			builder.Append(Environment.NewLine + txtPostText.Text);
			lblEnglish.Text = txtPreText.Text.Trim() + Environment.NewLine + builder.ToString().Trim();
		}


		/// <summary>
		/// Prose mode puts a space or newline before each checked node and writes its children
		/// right after it. Top-level nodes end with a period and two spaces; a child gets a comma
		/// when a later sibling is checked. For example, "Pain" with checked children "sharp" and
		/// "dull" gives " Pain sharp, dull.  ".
		/// </summary>
		private void BuildParagraphFromTreeNodes(TreeNodeCollection pTreeNodes, ref StringBuilder pBuilder)
		{
			bool blnSiblingChecked;

			foreach (TreeNode nodOutline in pTreeNodes)
			{
				if (nodOutline.Checked)
				{
					XmlNode nodTag = (XmlNode)nodOutline.Tag;
					if (!mblnResultAsOutline)
					{
						if (nodTag.Attributes["BeginNewLine"].Value == "1")
						{
							pBuilder.Append(Environment.NewLine);
						}
						else
						{
							pBuilder.Append(" ");
						}

						BuildNodeFullText(nodOutline, ref pBuilder);
						BuildParagraphFromTreeNodes(nodOutline.Nodes, ref pBuilder);

						if (nodOutline.Parent == null)
						{
							// Checks the whole builder, so a period already ending the last
							// child's text is not doubled.
							if (!pBuilder.ToString().EndsWith("."))
							{
								pBuilder.Append(".");
							}
							pBuilder.Append("  ");
						}
						else
						{
							blnSiblingChecked = false;
							IsSiblingChecked(nodOutline, ref blnSiblingChecked);
							if (blnSiblingChecked)
							{
								pBuilder.Append(",");
							}
						}
					}
					else
					{
						// Outline mode indents with one tab per Level, so a top node gets none and
						// its child gets one.
						pBuilder.Append(string.Empty.PadLeft(nodOutline.Level, '\t'));
						BuildNodeFullText(nodOutline, ref pBuilder);
						pBuilder.Append(Environment.NewLine);
						BuildParagraphFromTreeNodes(nodOutline.Nodes, ref pBuilder);
					}
				}
			}
		}


		/// <summary>
		/// Appends Text, then " (Extra)" when Extra is set, then ChildText once when at least one
		/// direct child is checked.
		/// </summary>
		private void BuildNodeFullText(TreeNode pNode, ref StringBuilder pBuilder)
		{
			XmlNode nodTag = (XmlNode)pNode.Tag;
			pBuilder.Append(nodTag.Attributes["Text"].Value);
			if (nodTag.Attributes["Extra"].Value.Length > 0) pBuilder.Append(" (" + nodTag.Attributes["Extra"].Value + ")");
			if (nodTag.Attributes["ChildText"].Value.Length > 0)
			{
				foreach (TreeNode nodChild in pNode.Nodes)
				{
					if (nodChild.Checked)
					{
						pBuilder.Append(" " + nodTag.Attributes["ChildText"].Value);
						break;
					}
				}
			}
		}


		/// <summary>
		/// Walks the NextNode chain and sets pChecked at the first checked later sibling; earlier
		/// siblings are not considered.
		/// </summary>
		private void IsSiblingChecked(TreeNode pNode, ref bool pChecked)
		{
			if (pNode.NextNode != null)
			{
				if (pNode.NextNode.Checked)
				{
					pChecked = true;
					return;
				}
				else
				{
					IsSiblingChecked(pNode.NextNode, ref pChecked);
				}
			}
		}


		/// <summary>
		/// Writes one Item with Text and Extra for each checked node, nested like the tree;
		/// unchecked nodes and their subtrees are skipped.
		/// </summary>
		private void BuildDataFromTreeNodes(TreeNodeCollection pTreeNodes, ref XmlNode pnodParent)
		{
			XmlNode nodNew;

			foreach (TreeNode nodOutline in pTreeNodes)
			{
				if (nodOutline.Checked)
				{
					XmlNode nodTag = (XmlNode)nodOutline.Tag;

					nodNew = pnodParent.AppendChild(pnodParent.OwnerDocument.CreateElement("Item"));
					nodNew.Attributes.Append(pnodParent.OwnerDocument.CreateAttribute("Text")).Value = nodTag.Attributes["Text"].Value;
					nodNew.Attributes.Append(pnodParent.OwnerDocument.CreateAttribute("Extra")).Value = nodTag.Attributes["Extra"].Value;

					BuildDataFromTreeNodes(nodOutline.Nodes, ref nodNew);
				}
			}
		}


		private XmlNode FindSchemaNodeFromTreeNode(TreeNode ptnNode)
		{
			string strXPath;
			strXPath = "Item[@Text=" + QuoteSafeXPath(ptnNode.Name) + "]";

			if (ptnNode.Parent != null) XPathFromTnParent(ptnNode.Parent, ref strXPath);

			return mnodSchema.SelectSingleNode("Items/" + strXPath);
		}


		/// <summary>
		/// Prepends one step for each ancestor, recursing until the top-level node.
		/// </summary>
		private void XPathFromTnParent(TreeNode ptnParent, ref string pstrXPath)
		{
			pstrXPath = "Item[@Text=" + QuoteSafeXPath(ptnParent.Name) + "]/" + pstrXPath;

			if (ptnParent.Parent != null) XPathFromTnParent(ptnParent.Parent, ref pstrXPath);
		}


		/// <summary>
		/// Repeats the schema element's path inside the data. Schema Items/Item[Pain]/Item[sharp]
		/// becomes ./Items/Item[...Pain...]/Item[...sharp...], which matches the layout
		/// DataStructure writes. Returns null when there is no data.
		/// </summary>
		private XmlNode FindDataNodeFromSchemaNode(XmlNode pnodSchema)
		{
			if (mnodData == null) return null;

			string strXPath;
			strXPath = pnodSchema.Name + "[@Text=" + QuoteSafeXPath(pnodSchema.Attributes["Text"].Value) + "]";

			if (pnodSchema.ParentNode != null) XPathFromXmlParent(pnodSchema.ParentNode, ref strXPath);

			return mnodData.SelectSingleNode("./" + strXPath);
		}


		private void XPathFromXmlParent(XmlNode pnodParent, ref string pstrXPath)
		{
			// Stops at mnodSchema itself or at a node with no parent; elements without Text
			// contribute their bare name.
			if (pnodParent != mnodSchema && pnodParent.ParentNode != null)
			{
				string strItem = pnodParent.Name;
				if (pnodParent.Attributes["Text"] != null){ strItem = strItem + "[@Text=" + QuoteSafeXPath(pnodParent.Attributes["Text"].Value) + "]"; }

				pstrXPath = strItem + "/" + pstrXPath;

				XPathFromXmlParent(pnodParent.ParentNode, ref pstrXPath);
			}
		}


		/// <summary>
		/// XPath 1.0 literals cannot escape quotes, so the value is split at each single quote and
		/// rejoined with a double-quoted "'". O'Brien becomes concat('O',"'",'Brien',''). The
		/// trailing '' keeps at least two arguments, which concat requires.
		/// </summary>
		private string QuoteSafeXPath(string pValue)
		{
			return ("concat('" + pValue.Replace("'", "',\"'\",'") + "','')");
		}


		#region validation
		/// <summary>
		/// Runs the RequireExtra check first and then RequireChild. The message names the failing
		/// node's raw Name.
		/// </summary>
		public bool IsValid()
		{
			bool blnIsValid;
			string strInvalidName = string.Empty;

			blnIsValid = true;
			ValidateRequireExtra(tvOutline.Nodes, ref blnIsValid, ref strInvalidName);
			if (!blnIsValid)
			{
				MessageBox.Show(strInvalidName + " requires you to enter Extra information. Please do so before continuing.");
				return false;
			}

			blnIsValid = true;
			ValidateRequireChild(tvOutline.Nodes, ref blnIsValid, ref strInvalidName);
			if (!blnIsValid)
			{
				MessageBox.Show(strInvalidName + " requires you to select a child option. Please do so before continuing.");
				return false;
			}

			return blnIsValid;
		}


		/// <summary>
		/// Recurses only into checked nodes. The ref flag makes deeper calls return at once after a
		/// failure.
		/// </summary>
		private void ValidateRequireExtra(TreeNodeCollection ptnNodes, ref bool pblnIsValid, ref string pstrInvalidName)
		{
			//stop once we know all valid or at least one is not
			if (!pblnIsValid) return;

			foreach (TreeNode tnChecked in ptnNodes)
			{
				if (tnChecked.Checked)
				{
					XmlNode nodTextBuilder = (XmlNode)tnChecked.Tag;
					// Whitespace-only Extra counts as missing.
					if (nodTextBuilder.Attributes["RequireExtra"].Value == "1" && nodTextBuilder.Attributes["Extra"].Value.Trim().Length == 0)
					{
						//we are using return byref here to immediately exit
						//recursion and speed things as soon as find an invalid node
						pblnIsValid = false;
						pstrInvalidName = tnChecked.Name;
						return;
					}
					ValidateRequireExtra(tnChecked.Nodes, ref pblnIsValid, ref pstrInvalidName);
				}
			}
		}


		/// <summary>
		/// A checked node marked RequireChild="1" needs at least one directly checked child; deeper
		/// descendants do not count.
		/// </summary>
		private void ValidateRequireChild(TreeNodeCollection ptnNodes, ref bool pblnIsValid, ref string pstrInvalidName)
		{
			//stop once we know all valid or at least one is not
			if (!pblnIsValid) return;

			foreach (TreeNode tnParent in ptnNodes)
			{
				if (tnParent.Checked)
				{
					XmlNode nodTextBuilder = (XmlNode)tnParent.Tag;
					if (nodTextBuilder.Attributes["RequireChild"].Value == "1")
					{
						bool blnHasCheckedChildren;
						blnHasCheckedChildren = false;
						foreach (TreeNode tnChild in tnParent.Nodes)
						{
							blnHasCheckedChildren |= tnChild.Checked;
						}
						if (!blnHasCheckedChildren)
						{
							//we are using return byref here to immediately exit
							//recursion and speed things as soon as find an invalid node
							pblnIsValid = false;
							pstrInvalidName = tnParent.Name;
							return;
						}
					}
					ValidateRequireChild(tnParent.Nodes, ref pblnIsValid, ref pstrInvalidName);
				}
			}
		}
		#endregion


		private void tvOutline_AfterCheck(object sender, TreeViewEventArgs e)
		{
			// Selecting first makes EditCurrentNode and the radio logic act on this node.
			tvOutline.SelectedNode = e.Node;
			if (e.Node.Checked)
			{
				XmlNode nodSchema;
				nodSchema = FindSchemaNodeFromTreeNode(e.Node);

				// Adds the children with fresh Tag copies, so their Extra values come from the
				// saved data rather than from earlier edits.
				if (nodSchema != null)
					BuildOutline(nodSchema, e.Node, false);

				e.Node.Expand();

				if (!mblnIsInitializing && nodSchema.Attributes["RequireExtra"].Value == "1")
				{
					//automatically make them edit if they are required to
					EditCurrentNode(this.btnEditNode, new EventArgs());
				}

				// ChildRadio is read from the schema parent of this item. Unchecking each peer
				// fires AfterCheck for it, which clears its children and rebuilds the paragraph.
				if (e.Node.Parent != null && nodSchema.ParentNode.Attributes["ChildRadio"].Value == "1")
				{
					foreach (TreeNode tnPeer in e.Node.Parent.Nodes)
					{
						if (!tnPeer.Equals(e.Node))
						{
							tnPeer.Checked = false;
						}
					}
					// The peers' AfterCheck calls moved the selection to them, so it is restored
					// here.
					tvOutline.SelectedNode = e.Node;
				}
			}
			else
			{
				// Unchecking drops the children, so their check states and Extra edits are lost.
				e.Node.Nodes.Clear();
			}

			BuildParagraph();
			mblnHasFormDataChanged = true;
		}


		/// <summary>
		/// Enables the edit button only for nodes that allow extra text; a right-click on such a
		/// node opens the menu just below it.
		/// </summary>
		private void tvOutline_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			tvOutline.SelectedNode = e.Node;
			bool blnExtra = IsExtraAllowed(e.Node);
			this.btnEditNode.Enabled = blnExtra;

			e.Node.Expand();
			if ((e.Button == MouseButtons.Right && blnExtra))
			{
				this.cmnuNodeOptions.Show(this.tvOutline, e.Node.Bounds.Left, e.Node.Bounds.Bottom);
			}
		}


		private void tvOutline_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			tvOutline.SelectedNode = e.Node;
			if (IsExtraAllowed(e.Node))
			{
				EditCurrentNode(sender, new EventArgs());
			}
			e.Node.Expand();
		}


		/// <summary>
		/// Commits the inline editor's value to the selected node's Tag. The value is checked
		/// against ExtraFormat with current-culture Convert parsing, and other formats are accepted
		/// as they are.
		/// </summary>
		private void txtExtraValue_Leave(object sender, EventArgs e)
		{
			TreeNode tnSelected;
			string strValue;

			tnSelected = tvOutline.SelectedNode;
			if (tnSelected != null)
			{
				strValue = txtExtraValue.Text.Trim();
				XmlNode nodAttributes = (XmlNode)tnSelected.Tag;

				string strEditError;
				strEditError = string.Empty;
				switch (nodAttributes.Attributes["ExtraFormat"].Value.ToLower())
				{
					case "int":
					case "integer":
					case "dec":
					case "decimal":
						try
						{
							Convert.ToDecimal(strValue);
						}
						catch
						{
							strEditError = "The value must be numeric.";
						}
						break;
					case "date":
					case "time":
					case "datetime":
						try
						{
							Convert.ToDateTime(strValue);
						}
						catch
						{
							strEditError = "The value must be a date.";
						}
						break;
					default:
						//any other format is accepted as a string
						break;
				}

				// An invalid value is rejected only if it differs from the stored Extra. For
				// example, an empty box fails numeric parsing but is accepted when Extra is
				// already empty. On rejection the box keeps focus and stays visible.
				if (strEditError.Length > 0 && strValue != nodAttributes.Attributes["Extra"].Value)
				{
					MessageBox.Show(strEditError);
					txtExtraValue.SelectAll();
					txtExtraValue.Focus();
					return;
				}

				// Rebuilds the shown text from the schema Text so that an old suffix is replaced,
				// not added to.
				tnSelected.Text = nodAttributes.Attributes["Text"].Value;
				if (strValue.Length > 0) tnSelected.Text = tnSelected.Text + " (" + strValue + ")";

				nodAttributes.Attributes["Extra"].Value = strValue;
			}
			txtExtraValue.Visible = false;
			BuildParagraph();

			mblnHasFormDataChanged = true;
		}


		private void txtExtraValue_KeyDown(object sender, KeyEventArgs e)
		{
			// Keys.Enter and Keys.Return share one value. Moving focus to the tree raises Leave,
			// which commits the value.
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
			{
				tvOutline.Focus();
				return;
			}

			if (e.KeyCode == Keys.Escape)
			{
				// Escape restores the stored value before focus leaves, so Leave commits it
				// unchanged.
				txtExtraValue.Text = GetTnExtraValue(tvOutline.SelectedNode);
				tvOutline.Focus();
			}
		}


		/// <summary>
		/// Returns false for null. When the top-level AllowExtra is set, it returns true for any
		/// node; otherwise it needs the node's AllowExtra or RequireExtra to be "1".
		/// </summary>
		private bool IsExtraAllowed(TreeNode ptnSelected)
		{
			bool blnAllowExtra = false;
			if (ptnSelected != null)
			{
				blnAllowExtra = mblnTopAllowExtra;
				if (!blnAllowExtra)
				{
					XmlNode nodTextBuilder;
					nodTextBuilder = (XmlNode)ptnSelected.Tag;
					blnAllowExtra = (nodTextBuilder.Attributes["AllowExtra"].Value == "1");
					blnAllowExtra |= (nodTextBuilder.Attributes["RequireExtra"].Value == "1");
				}
			}
			return blnAllowExtra;
		}


		/// <summary>
		/// Places txtExtraValue over the selected node, just right of its schema Text measured in
		/// the tree font plus 5 pixels, so the box covers any " (extra)" suffix. With the tree at
		/// (3,26) and a node at Bounds (40,18), the box's top is 26+18+1=45 and its left is 3+40
		/// plus the text width plus 5.
		/// </summary>
		private void EditCurrentNode(object sender, EventArgs e)
		{
			TreeNode tnSelected;
			tnSelected = tvOutline.SelectedNode;
			if (tnSelected != null)
			{
				txtExtraValue.Text = GetTnExtraValue(tnSelected);

				int intTop = tvOutline.Location.Y + (tnSelected.Bounds.Top + 1);

				int intLeft = tvOutline.Location.X + tnSelected.Bounds.Left;

				XmlNode nodSchema;
				nodSchema = FindSchemaNodeFromTreeNode(tnSelected);
				intLeft = intLeft + this.CreateGraphics().MeasureString(nodSchema.Attributes["Text"].Value, this.tvOutline.Font).ToSize().Width + 5;

				txtExtraValue.Location = new Point(intLeft, intTop);

				txtExtraValue.Parent = pnlOutline;
				txtExtraValue.Visible = true;
				txtExtraValue.BringToFront();
				txtExtraValue.SelectAll();
				txtExtraValue.Focus();
			}

		}


		/// <summary>
		/// Returns an empty string when no node is selected.
		/// </summary>
		private string GetTnExtraValue(TreeNode ptnSelected)
		{
			string strValue = string.Empty;
			if (ptnSelected != null)
			{
				XmlNode nodTag = (XmlNode)ptnSelected.Tag;
				strValue = nodTag.Attributes["Extra"].Value;
			}
			return strValue;
		}


		/// <summary>
		/// Refreshes the preview on every key release in the pre-text and post-text boxes.
		/// </summary>
		private void txtPrePostText_KeyUp(object sender, KeyEventArgs e)
		{
			BuildParagraph();
		}


		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Besides layout, this wires the events: btnEditNode and the Edit menu item both call
		/// EditCurrentNode, and both free-text boxes share one KeyUp handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.txtPreText = new System.Windows.Forms.TextBox();
			this.pnlEnglish = new Velreto.Client.Common.PanelNotification();
			this.lblEnglish = new System.Windows.Forms.Label();
			this.pnlPostText = new System.Windows.Forms.Panel();
			this.txtPostText = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlPreText = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.tvOutline = new System.Windows.Forms.TreeView();
			this.label3 = new System.Windows.Forms.Label();
			this.btnEditNode = new Velreto.Client.Common.VelretoButton();
			this.cmnuNodeOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.txtExtraValue = new System.Windows.Forms.TextBox();
			this.pnlOutline = new System.Windows.Forms.Panel();
			this.pnlEnglish.SuspendLayout();
			this.pnlPostText.SuspendLayout();
			this.pnlPreText.SuspendLayout();
			this.cmnuNodeOptions.SuspendLayout();
			this.pnlOutline.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtPreText
			// 
			this.txtPreText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPreText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtPreText.Location = new System.Drawing.Point(3, 24);
			this.txtPreText.Multiline = true;
			this.txtPreText.Name = "txtPreText";
			this.txtPreText.Size = new System.Drawing.Size(768, 64);
			this.txtPreText.TabIndex = 1;
			this.txtPreText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPrePostText_KeyUp);
			// 
			// pnlEnglish
			// 
			this.pnlEnglish.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlEnglish.AutoScroll = true;
			this.pnlEnglish.BackColor = System.Drawing.SystemColors.Window;
			this.pnlEnglish.BorderColor = System.Drawing.Color.MediumBlue;
			this.pnlEnglish.BorderColorHighlight = System.Drawing.Color.DodgerBlue;
			this.pnlEnglish.Controls.Add(this.lblEnglish);
			this.pnlEnglish.Location = new System.Drawing.Point(3, 465);
			this.pnlEnglish.Name = "pnlEnglish";
			this.pnlEnglish.Padding = new System.Windows.Forms.Padding(10);
			this.pnlEnglish.Size = new System.Drawing.Size(768, 93);
			this.pnlEnglish.TabIndex = 5;
			// 
			// lblEnglish
			// 
			this.lblEnglish.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblEnglish.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEnglish.Location = new System.Drawing.Point(10, 10);
			this.lblEnglish.Name = "lblEnglish";
			this.lblEnglish.Size = new System.Drawing.Size(748, 73);
			this.lblEnglish.TabIndex = 0;
			this.lblEnglish.Text = "value";
			// 
			// pnlPostText
			// 
			this.pnlPostText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlPostText.Controls.Add(this.txtPostText);
			this.pnlPostText.Controls.Add(this.label2);
			this.pnlPostText.Location = new System.Drawing.Point(0, 368);
			this.pnlPostText.Name = "pnlPostText";
			this.pnlPostText.Size = new System.Drawing.Size(774, 91);
			this.pnlPostText.TabIndex = 7;
			// 
			// txtPostText
			// 
			this.txtPostText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPostText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtPostText.Location = new System.Drawing.Point(3, 24);
			this.txtPostText.Multiline = true;
			this.txtPostText.Name = "txtPostText";
			this.txtPostText.Size = new System.Drawing.Size(768, 64);
			this.txtPostText.TabIndex = 1;
			this.txtPostText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPrePostText_KeyUp);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.BackColor = System.Drawing.Color.Lavender;
			this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(3, 0);
			this.label2.Name = "label2";
			this.label2.Padding = new System.Windows.Forms.Padding(5, 2, 0, 0);
			this.label2.Size = new System.Drawing.Size(768, 21);
			this.label2.TabIndex = 2;
			this.label2.Text = "Language to appear after the constructed text:";
			// 
			// pnlPreText
			// 
			this.pnlPreText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlPreText.Controls.Add(this.txtPreText);
			this.pnlPreText.Controls.Add(this.label1);
			this.pnlPreText.Location = new System.Drawing.Point(0, 3);
			this.pnlPreText.Name = "pnlPreText";
			this.pnlPreText.Size = new System.Drawing.Size(774, 91);
			this.pnlPreText.TabIndex = 6;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.BackColor = System.Drawing.Color.Lavender;
			this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Padding = new System.Windows.Forms.Padding(5, 2, 0, 0);
			this.label1.Size = new System.Drawing.Size(768, 21);
			this.label1.TabIndex = 2;
			this.label1.Text = "Language to appear before the constructed text:";
			// 
			// tvOutline
			// 
			this.tvOutline.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tvOutline.CheckBoxes = true;
			this.tvOutline.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tvOutline.Location = new System.Drawing.Point(3, 26);
			this.tvOutline.Name = "tvOutline";
			this.tvOutline.ShowRootLines = false;
			this.tvOutline.Size = new System.Drawing.Size(768, 227);
			this.tvOutline.TabIndex = 8;
			this.tvOutline.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvOutline_NodeMouseDoubleClick);
			this.tvOutline.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvOutline_AfterCheck);
			this.tvOutline.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvOutline_NodeMouseClick);
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.BackColor = System.Drawing.Color.Lavender;
			this.label3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(3, 0);
			this.label3.Name = "label3";
			this.label3.Padding = new System.Windows.Forms.Padding(5, 3, 0, 0);
			this.label3.Size = new System.Drawing.Size(768, 23);
			this.label3.TabIndex = 9;
			this.label3.Text = "Use the tree outline to construct your text:";
			// 
			// btnEditNode
			// 
			this.btnEditNode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEditNode.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnEditNode.Enabled = false;
			this.btnEditNode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEditNode.Icon = "";
			this.btnEditNode.Location = new System.Drawing.Point(669, 1);
			this.btnEditNode.Name = "btnEditNode";
			this.btnEditNode.Size = new System.Drawing.Size(105, 23);
			this.btnEditNode.TabIndex = 10;
			this.btnEditNode.Text = "Edit extra text";
			this.btnEditNode.UseVisualStyleBackColor = false;
			this.btnEditNode.Click += new System.EventHandler(this.EditCurrentNode);
			// 
			// cmnuNodeOptions
			// 
			this.cmnuNodeOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem});
			this.cmnuNodeOptions.Name = "cmnuNodeOptions";
			this.cmnuNodeOptions.Size = new System.Drawing.Size(95, 26);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
			this.editToolStripMenuItem.Text = "Edit";
			this.editToolStripMenuItem.Click += new System.EventHandler(this.EditCurrentNode);
			// 
			// txtExtraValue
			// 
			this.txtExtraValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtExtraValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtExtraValue.Location = new System.Drawing.Point(446, 3);
			this.txtExtraValue.Name = "txtExtraValue";
			this.txtExtraValue.Size = new System.Drawing.Size(187, 21);
			this.txtExtraValue.TabIndex = 11;
			this.txtExtraValue.Text = "(hidden)";
			this.txtExtraValue.Visible = false;
			this.txtExtraValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtExtraValue_KeyDown);
			this.txtExtraValue.Leave += new System.EventHandler(this.txtExtraValue_Leave);
			// 
			// pnlOutline
			// 
			this.pnlOutline.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlOutline.Controls.Add(this.txtExtraValue);
			this.pnlOutline.Controls.Add(this.tvOutline);
			this.pnlOutline.Controls.Add(this.btnEditNode);
			this.pnlOutline.Controls.Add(this.label3);
			this.pnlOutline.Location = new System.Drawing.Point(0, 103);
			this.pnlOutline.Name = "pnlOutline";
			this.pnlOutline.Size = new System.Drawing.Size(774, 256);
			this.pnlOutline.TabIndex = 12;
			// 
			// pnlTextBuilder
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.pnlOutline);
			this.Controls.Add(this.pnlEnglish);
			this.Controls.Add(this.pnlPreText);
			this.Controls.Add(this.pnlPostText);
			this.Name = "pnlTextBuilder";
			this.Size = new System.Drawing.Size(774, 561);
			this.pnlEnglish.ResumeLayout(false);
			this.pnlPostText.ResumeLayout(false);
			this.pnlPostText.PerformLayout();
			this.pnlPreText.ResumeLayout(false);
			this.pnlPreText.PerformLayout();
			this.cmnuNodeOptions.ResumeLayout(false);
			this.pnlOutline.ResumeLayout(false);
			this.pnlOutline.PerformLayout();
			this.ResumeLayout(false);

        }
		#endregion
	}
}
