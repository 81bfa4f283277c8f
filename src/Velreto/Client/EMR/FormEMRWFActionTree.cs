/*
 * Shows the application menu as a tree, filtered by the user's access, and lets the user pick one
 * entry as a navigation link, with extra detail for two screens. Initialize splits the existing
 * link text into menu path, tab and document, loads event and chart category data from the server,
 * rebuilds the tree and selects the matching node. Each selection runs ChangeNode, which stores
 * the path in strReturn, and then EnableXtra, which decides whether the options panel applies and
 * fills the combo box through LoadOptionUI. Save calls BuildLink to append "^" and the extra part
 * to strReturn, and the caller reads ReturnVal after the form closes. A negative episode switches
 * to admin mode, where a checkbox stands in for the document that FormMDSSelect otherwise
 * supplies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;
using Velreto.Server;


namespace Velreto.Client.EMR
{
    /// <summary>
    /// Lets the user choose a navigation link from the application menu.
    /// </summary>
    public class FormEMRWFActionTree : Form
    {
        /// <summary>
        /// Holds the selected menu path, then "path^extra" after Save, or the original link text
        /// after Cancel.
        /// </summary>
        private string strReturn = "";
        /// <summary>
        /// Read by the caller after the form closes. It stays empty until a node is selected or
        /// Cancel is pressed.
        /// </summary>
        public string ReturnVal { get { return strReturn; } }

        /// <summary>
        /// The link text given to Initialize. It is kept unchanged so that Cancel can hand it back.
        /// </summary>
        private string MenuLinkText = "";
        /// <summary>
        /// Holds the part after "^" while Initialize parses the link. BuildLink later reuses it to
        /// build the new extra part, and btnDoc_Click reads it to restore DocID when the picker is
        /// cancelled.
        /// </summary>
        private string strExtra = "";
        /// <summary>
        /// Section or chart category ID as text, parsed from the link. LoadOptionUI passes it
        /// through Convert.ToInt32 to preselect the combo box whenever it is not empty.
        /// </summary>
        private string strTab = "";
        /// <summary>
        /// Menu path part of the link, used to find and select the tree node.
        /// </summary>
        private string strMenu = "";
        /// <summary>
        /// Display text for the current document. It must be set before Initialize, which copies it
        /// into tbxDocument.
        /// </summary>
        public string LinkValue = "";
        /// <summary>
        /// Filled from the picker's ReturnVal. An empty value makes a non-admin Save for MDS entry
        /// fail. For the resident chart it may hold "category%document".
        /// </summary>
        private string DocID = "";
        /// <summary>
        /// Its Section table supplies the combo box rows for MDS entry.
        /// </summary>
        private DataSet dsEventData;
        private bool admin;
        /// <summary>
        /// Passed to the document picker and to the placeholder text that BuildLink writes. Nothing
        /// in this form changes it from -1.
        /// </summary>
        private int GroupFlag = -1;
        private int location;
        /// <summary>
        /// Document ID taken from the link, or "0" for none. LoadOptionUI and the document picker
        /// both read it.
        /// </summary>
        private string strDoc = "";
        /// <summary>
        /// Message that btnLink_Click shows when BuildLink sets LinkOK to false.
        /// </summary>
        private string Error = "";
        private int EpisodeID;
        /// <summary>
        /// Its first table supplies the chart categories. The four pseudo category rows added by
        /// LoadOptionUI stay in it for the life of the form.
        /// </summary>
        private DataSet dsChartCat;
        /// <summary>
        /// Set by every BuildLink branch. btnLink_Click reads it to decide between closing and
        /// showing Error.
        /// </summary>
        private bool LinkOK = false;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Initialize swaps this control for a new TreeView, so the tree that is shown is set up
        /// there.
        /// </summary>
        private System.Windows.Forms.TreeView treeNavigate;
        private Velreto.Client.Common.VelretoButton btnLink;
        private Velreto.Client.Common.VelretoButton btnClearLink;
        private Velreto.Client.Common.CustomComboBox cbxExtra;
        private System.Windows.Forms.Label lblDrop;
        private Velreto.Client.Common.VelretoButton btnOptions;
        private System.Windows.Forms.GroupBox groupBox1;
        private Velreto.Client.Common.VelretoButton btnDoc;
        private System.Windows.Forms.Label lblDoc;
        private System.Windows.Forms.TextBox tbxDocument;
        private System.Windows.Forms.CheckBox chkDoc;
        private Velreto.Client.Common.VelretoButton btnDelete;
        /// <summary>
        /// Tree node images. The Icon and SelectedIcon attributes of a menu item are indexes into
        /// this list.
        /// </summary>
        private ImageList imglstStandard;

        /// <summary>
        /// Only creates the controls. Initialize must be called before the form is shown, because
        /// it loads the data and fills the tree.
        /// </summary>
        public FormEMRWFActionTree()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Parses the link first and selects the node last, because selecting the node loads the
        /// options panel from the parsed values.
        /// </summary>
        public void Initialize(int EpisodeID, string MenuLinkText)
        {
            this.EpisodeID = EpisodeID;
            this.MenuLinkText = MenuLinkText;
            // LinkValue must be set before Initialize is called for it to appear here.
            tbxDocument.Text = this.LinkValue;
            // Options stays disabled until EnableXtra sees one of the two screens that have extra
            // options.
            btnOptions.Enabled = false;
            // Starts collapsed, at the same height that ToggleOptions uses for the closed panel.
            this.Size = new Size(278, 425);
            // A negative episode means the link is being defined without a resident. The document
            // is then only a placeholder checkbox rather than a real pick.
            if (EpisodeID < 0)
            {
                admin = true;
            }
            else
            {
                admin = false;
            }
            // Both datasets are loaded before any node is selected, because LoadOptionUI binds the
            // combo box to them.
            Velreto.Server.EMR servertemp = new Velreto.Server.EMR();
            dsEventData = servertemp.EMRWFEventDataSetBuilder(((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            dsChartCat = servertemp.EMRWFChartCategory_Select(((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // The stored link has the form "menu path^extra". The extra part is either Resident,
            // Orders, MAR or TAR, or "tab:::document". For example, "EMR\Resident Chart^12:::345"
            // gives strMenu "EMR\Resident Chart", strTab "12" and strDoc "345".
            if (MenuLinkText.Contains(":::") || MenuLinkText.Contains("^Resident") || MenuLinkText.Contains("^Orders") || MenuLinkText.Contains("^MAR") || MenuLinkText.Contains("^TAR"))
            {
                int SPos = MenuLinkText.IndexOf('^');
                this.strMenu = MenuLinkText.Substring(0, SPos);
                this.strExtra = MenuLinkText.Substring(SPos + 1);
                // Reset to "0" before the extra part is read, so a link with no document part
                // reads as having no document.
                this.strDoc = "0";
                chkDoc.Checked = false;
                // These words stand for the pseudo chart categories -4 to -1 that LoadOptionUI
                // adds and BuildLink writes back as words.
                if (strExtra == "Resident")
                    this.strTab = "-4";
                else if (strExtra == "Orders")
                    this.strTab = "-3";
                else if (strExtra == "MAR")
                    this.strTab = "-2";
                else if (strExtra == "TAR")
                    this.strTab = "-1";
                else
                {
                    SPos = strExtra.IndexOf(":::");
                    // The text before ":::" is the section or category ID. It stays numeric text,
                    // which LoadOptionUI later converts.
                    this.strTab = strExtra.Substring(0, SPos);
                    // Nothing after ":::" leaves strDoc at "0", which means no document, and
                    // leaves the box unchecked.
                    if ((SPos + 3) != strExtra.Length)
                    {
                        this.strDoc = strExtra.Substring(SPos + 3);
                        chkDoc.Checked = true;
                    }
                }
            }
            else
            {
                // With no "^" part the whole text is the menu path. strTab stays empty, so
                // LoadOptionUI falls back to its default selection.
                strMenu = MenuLinkText;
                this.strDoc = "0";
            }
            // The designer tree is replaced on each call, so earlier nodes are dropped and the
            // AfterSelect handler is attached only once to the new tree.
            this.Controls.Remove(treeNavigate);
            // The new tree takes only the properties set below. Designer settings such as Anchor
            // and Name are not carried over.
            treeNavigate = new TreeView();
            treeNavigate.TabStop = false;
            // Keeps the chosen node highlighted while focus is in the options panel.
            treeNavigate.HideSelection = false;
            this.Controls.Add(treeNavigate);
            // 
            // treeNavigate
            //
            treeNavigate.ImageList = this.imglstStandard;
            treeNavigate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            treeNavigate.Scrollable = true;
            treeNavigate.Size = new System.Drawing.Size(253, 350);
            treeNavigate.Location = new System.Drawing.Point(8, 6);
            treeNavigate.AfterSelect += new TreeViewEventHandler(treeNavigate_AfterSelect);
            // Top-level items come from the cached application menu XML. BuildTree recurses from
            // each of them into its children.
            foreach (XmlNode mainNode in ((SecurityContext)Cache.GetCacheObject("SecurityContext")).ApplicationMenu.SelectNodes("Menu/MenuItem"))
            {
                BuildTree(mainNode, treeNavigate.Nodes);
            }
            // Setting SelectedNode raises AfterSelect, which runs ChangeNode and EnableXtra. The
            // options panel then loads from the strTab and strDoc parsed above, so that parsing
            // has to come before this selection.
            if (strMenu.Length > 0)
            {
                // SetMenu ignores its second argument.
                SetMenu(this.strMenu, "");
            }
        }
        /// <summary>
        /// Selects the node whose full path matches. When nothing matches, the selection does not
        /// change, so the options panel stays closed and strReturn keeps its earlier value.
        /// </summary>
        public void SetMenu(string MenuLinkText, string Extra)
        {
            TreeNode node = FindNode(treeNavigate.Nodes, MenuLinkText);
            if (node != null)
            {
                treeNavigate.SelectedNode = node;
            }
        }
        /// <summary>
        /// Search a tree node in the tree nodes collection, includes child nodes. 
        /// </summary>
        /// <param name="tnc">A tree nodes collection</param>
        /// <param name="FullPath">A search text</param>
        /// <returns>TreeNode object if found, Null if not found</returns>
        public TreeNode FindNode(TreeNodeCollection tnc, string FullPath)
        {
            // Stays null when neither a node in tnc nor any of its descendants matches.
            TreeNode fn = null;
            foreach (TreeNode n in tnc)
            {
                // The compare ignores case, so a stored path still finds its node if only the case
                // differs. The first match in depth-first order wins.
                if (string.Compare(n.FullPath, FullPath, true) == 0)
                {
                    fn = n;
                }
                else
                {
                    // Searches the children only when this node does not match. A match deeper
                    // down stops the outer loop through the null check below.
                    fn = FindNode(n.Nodes, FullPath);
                }
                if (fn != null)
                    break;
            }
            return fn;
        }
        /// <summary>
        /// Copies the node's FullPath into strReturn one segment at a time. This matches FullPath
        /// as long as the tree keeps the default backslash PathSeparator.
        /// </summary>
        private void ChangeNode(TreeNode n)
        {
            string str = "";
            int l = n.FullPath.Length;
            int cpos = 0;
            int nLen = 0;
            // This splits FullPath on backslashes and joins the parts again. For example,
            // "Clinical\MDS\Entry" becomes strReturn "Clinical\MDS\Entry".
            for (int bpos = 0; cpos <= l && bpos > -1; cpos = bpos + 1)
            {
                // IndexOf takes a count, so nLen is the number of characters left from cpos to the
                // end of the path.
                nLen = l - cpos;
                bpos = n.FullPath.IndexOf("\\", cpos, nLen);
                if (bpos == -1)
                    break;
                str = str + n.FullPath.Substring(cpos, bpos - cpos) + "\\";
            }
            // Adds the last segment, meaning the text after the final backslash, or the whole path
            // for a top-level node.
            str += n.FullPath.Substring(cpos);
            this.strReturn = str;
        }
        /// <summary>
        /// Adds the tree node for MenuNode to StartingNode and recurses into its MenuItem children.
        /// The SecurityName attribute is read outside any try block.
        /// </summary>
        private void BuildTree(XmlNode MenuNode, TreeNodeCollection StartingNode)
        {
            // A menu item is shown only when CheckAccess returns less than 3. Children are checked
            // only under a shown parent, so a hidden item hides its whole subtree.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess(MenuNode.SelectSingleNode("@SecurityName").Value.ToString(), "", 0, false) < (int)AccessLevel.NO_ACCESS)
            {
                int icon = 0;
                int selicon = 0;
                string funcName = "XML ERROR";

                try
                {
                    // The empty catch covers both a missing attribute and a value that is not a
                    // number, so either one gives icon 0.
                    icon = Convert.ToInt32(MenuNode.SelectSingleNode("@Icon").Value.ToString());
                }
                catch { }

                try
                {
                    selicon = Convert.ToInt32(MenuNode.SelectSingleNode("@SelectedIcon").Value.ToString());
                }
                catch { }

                try
                {
                    funcName = MenuNode.SelectSingleNode("@Name").Value.ToString();
                }
                catch { }

                // Children are built before this node is added. A missing Icon, SelectedIcon or
                // Name falls back to 0, 0 or "XML ERROR".
                TreeNode tn = new TreeNode(funcName, icon, selicon);
                foreach (XmlNode node in MenuNode.SelectNodes("MenuItem"))
                {
                    BuildTree(node, tn.Nodes);
                }
                // The node is added with all its visible children already attached.
                StartingNode.Add(tn);
            }
        }

        /// <summary>
        /// Raised by user clicks and also by SetMenu during Initialize, so the options panel is set
        /// up in both cases.
        /// </summary>
        private void treeNavigate_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ChangeNode(treeNavigate.SelectedNode);
            EnableXtra();
        }
        /// <summary>
        /// LoadOptionUI runs before location is assigned. Combo box events raised while it loads
        /// therefore still see the previous location.
        /// </summary>
        private void EnableXtra()
        {
            // location is 1 for MDS entry, 2 for the resident chart and 0 for any other screen.
            // BuildLink formats the extra part by this value.
            switch (strReturn)
            {
                case "Clinical\\MDS\\Entry":
                    LoadOptionUI("MDS");
                    btnOptions.Enabled = true;
                    // ToggleOptions flips the current state. Choosing one of these screens while
                    // the panel is already open closes it again.
                    ToggleOptions();
                    // Tells BuildLink, and the checkbox and combo box handlers, which rules apply.
                    this.location = 1;
                    break;
                case "EMR\\Resident Chart":
                    LoadOptionUI("ResChart");
                    btnOptions.Enabled = true;
                    ToggleOptions();
                    this.location = 2;
                    break;
                default:
                    btnOptions.Enabled = false;
                    this.location = 0;
                    // Forcing "<<" makes the following ToggleOptions always collapse the panel.
                    btnOptions.Text = "<<";
                    ToggleOptions();
                    break;
            }
        }
        private void btnOptions_Click(object sender, EventArgs e)
        {
            ToggleOptions();
        }
        /// <summary>
        /// The button text is the only record of whether the panel is open. A text containing
        /// "&gt;&gt;" means closed, and each call opens or closes it.
        /// </summary>
        private void ToggleOptions()
        {
            if (btnOptions.Text.Contains(">>"))
            {
                btnOptions.Text = "Options <<";
                // Tall enough to show the Options group, which starts at y 403.
                this.Size = new Size(278, 550);
            }
            else
            {
                btnOptions.Text = "Options >>";
                // At height 425 the form ends above the Options group box at y 403. Height 550
                // shows the box.
                this.Size = new Size(278, 425);
            }
        }
        /// <summary>
        /// Sets up the document controls for admin or non-admin mode, then fills cbxExtra for the
        /// given screen. "MDS" uses Section rows and "ResChart" uses chart categories. Any other
        /// value empties the combo box.
        /// </summary>
        private void LoadOptionUI(string link)
        {
            if (admin)
            {
                // Admin mode has no episode to pick a document from, so only the placeholder
                // checkbox is shown.
                btnDoc.Visible = false;
                tbxDocument.Visible = false;
                lblDoc.Visible = false;
                btnDelete.Visible = false;
                chkDoc.Visible = true;
            }
            else
            {
                chkDoc.Visible = false;
                // The document box cannot be typed into. Its text comes only from the picker or is
                // cleared by btnDelete.
                tbxDocument.Enabled = false;
                // Non-admin users may pick or remove a document only when the "MDS Entry" check
                // for this episode returns 2 or less. The same check applies to the resident
                // chart.
                if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Entry", "", EpisodeID, true) > (int)AccessLevel.READ_WRITE)
                {
                    btnDoc.Enabled = false;
                    lblDoc.Enabled = false;
                    btnDelete.Visible = false;
                }
                else
                {
                    btnDoc.Enabled = true;
                    lblDoc.Enabled = true;
                    btnDelete.Visible = true;
                    btnDelete.Enabled = true;
                }
            }
            switch (link)
            {
                case "MDS":
                    // The binding is cleared first because ComboBox.Items cannot be changed while
                    // DataSource is set.
                    cbxExtra.DataSource = null;
                    cbxExtra.Items.Clear();
                    // Binding sets the selection and raises SelectedIndexChanged before strTab is
                    // applied below.
                    cbxExtra.DataSource = dsEventData.Tables["Section"];
                    cbxExtra.DisplayMember = "Description";
                    cbxExtra.ValueMember = "ID";
                    cbxExtra.Enabled = true;
                    lblDrop.Text = "MDS Section";
                    if (this.strDoc != "0")
                    {
                        chkDoc.Checked = true;
                    }
                    if (strTab != "")
                    {
                        // Preselects the section parsed from the link. An empty strTab asks for
                        // value -1.
                        cbxExtra.SelectedValue = Convert.ToInt32(strTab);
                    }
                    else
                        cbxExtra.SelectedValue = -1;
                    break;
                case "ResChart":
                    // Delete stays available for the resident chart even when the access check
                    // above hid it.
                    btnDelete.Visible = true;
                    btnDelete.Enabled = true;
                    cbxExtra.DataSource = null;
                    cbxExtra.Items.Clear();
                    DataTable tbl = dsChartCat.Tables[0];
                    // dsChartCat lives as long as the form, so the four pseudo categories are
                    // added only once, even if the chart is selected again.
                    if (dsChartCat.Tables[0].Select("xEMRChartCategoryID < 0", "", DataViewRowState.CurrentRows).Length == 0)
                    {
                        // Each pass adds one pseudo category: i 0 to 3 gives IDs -4, -3, -2 and -1
                        // with the names that Initialize and BuildLink map to and from.
                        for (int i = 0; i < 4; i++)
                        {
                            DataRow newrow = tbl.NewRow();
                            if (i == 0)
                            {
                                newrow["xEMRChartCategoryID"] = -4;
                                newrow["Description"] = "Resident";
                            }
                            else if (i == 1)
                            {
                                newrow["xEMRChartCategoryID"] = -3;
                                newrow["Description"] = "Orders";
                            }
                            else if (i == 2)
                            {
                                newrow["xEMRChartCategoryID"] = -2;
                                newrow["Description"] = "MAR";
                            }
                            else if (i == 3)
                            {
                                newrow["xEMRChartCategoryID"] = -1;
                                newrow["Description"] = "TAR";
                            }
                            tbl.Rows.Add(newrow);
                        }
                        // AcceptChanges marks the added rows as unchanged, so they appear in the
                        // CurrentRows view below.
                        tbl.AcceptChanges();
                    }
                    // Sorting by ascending ID puts Resident, Orders, MAR and TAR (-4 to -1) before
                    // the stored categories.
                    DataView dv = new DataView(tbl, "", "xEMRChartCategoryID ASC", DataViewRowState.CurrentRows);
                    cbxExtra.ValueMember = "xEMRChartCategoryID";
                    cbxExtra.DisplayMember = "Description";
                    cbxExtra.DataSource = dv;
                    lblDrop.Text = "Chart Category";
                    // A link that already has a document locks the category to Resident (-4).
                    if (this.strDoc != "0")
                    {
                        cbxExtra.Enabled = false;
                        // Keeps the document and the category from both being set. Non-admin
                        // BuildLink reads the category from DocID when a document is present.
                        cbxExtra.SelectedValue = -4;
                    }
                    else
                    {
                        if (strTab != "")
                        {
                            // Restores the category parsed from the link. For example, "Orders" in
                            // the link became strTab "-3" and selects the Orders row.
                            cbxExtra.SelectedValue = Convert.ToInt32(strTab);
                        }
                        else
                            cbxExtra.SelectedValue = -4;
                    }
                    break;
                default:
                    cbxExtra.DataSource = null;
                    cbxExtra.Items.Clear();
                    break;
            }
        }
        /// <summary>
        /// strReturn is extended only on success. A failed Save leaves it as the bare menu path, so
        /// the user can try again.
        /// </summary>
        private void BuildLink()
        {
            // Each branch starts from ":::" and puts the section or category before it and the
            // document after it.
            strExtra = ":::";
            if (admin)
            {
                switch (location)
                {
                    case 1:
                        if (chkDoc.Checked)
                        {
                            strExtra += "~#~DocumentID~#~";
                        }
                        // Index 0 is written as -1, the same as no selection. For example, section
                        // 5 with the box checked gives "5:::~#~DocumentID~#~".
                        if (cbxExtra.SelectedIndex > 0)
                        {
                            strExtra = cbxExtra.SelectedValue + strExtra;
                        }
                        else
                        {
                            // For example, index 0 with the box unchecked gives "-1:::", so
                            // strReturn becomes "Clinical\MDS\Entry^-1:::".
                            strExtra = "-1" + strExtra;
                        }
                        if (strExtra == ":::")
                        {
                            strExtra = "";
                        }
                        strReturn = strReturn + "^" + strExtra;
                        LinkOK = true;
                        break;
                    case 2:
                        // In admin mode the category or the checkbox must be set. The handlers
                        // disable each one while the other is in use.
                        if (!chkDoc.Checked && cbxExtra.SelectedIndex == -1)
                        {
                            Error = "You must check either a \"Document\" or a \"Chart Category\"";
                            LinkOK = false;
                            break;
                        }
                        if (chkDoc.Checked)
                        {
                            // The result is "path^:::~#~DocumentID~#~:::~#~GroupFlag~#~". The
                            // category is left out when a document is chosen.
                            strExtra += "~#~DocumentID~#~:::~#~GroupFlag~#~";
                        }
                        else if ((int)cbxExtra.SelectedValue < 0)
                        {
                            int digitID = Convert.ToInt32(cbxExtra.SelectedValue);
                            // Pseudo categories are saved as words. For example, -3 gives
                            // "EMR\Resident Chart^Orders", which Initialize reads back as strTab
                            // "-3".
                            if (digitID == -4)
                                strExtra = "Resident";
                            else if (digitID == -3)
                                strExtra = "Orders";
                            else if (digitID == -2)
                                strExtra = "MAR";
                            else if (digitID == -1)
                                strExtra = "TAR";
                        }
                        else
                        {
                            // A stored category keeps the separator. For example, category 12
                            // gives "12:::".
                            strExtra = cbxExtra.SelectedValue.ToString() + strExtra;
                        }
                        if (strExtra == ":::")
                        {
                            strExtra = "";
                        }
                        strReturn = strReturn + "^" + strExtra;
                        LinkOK = true;
                        break;
                    default:
                        // Screens without options get an empty extra part, so the result is the
                        // path followed by a bare "^".
                        strExtra = "";
                        strReturn = strReturn + "^" + strExtra;
                        LinkOK = true;
                        break;
                }
            }
            else
            {
                switch (location)
                {
                    case 1:
                        if (tbxDocument.Text != "")
                        {
                            // Section 5 with DocID "345" gives "5:::345".
                            strExtra += DocID;
                        }
                        if (cbxExtra.SelectedIndex > 0)
                        {
                            strExtra = cbxExtra.SelectedValue + strExtra;
                        }
                        else
                        {
                            strExtra = "-1" + strExtra;
                        }
                        if (strExtra == ":::")
                        {
                            strExtra = "";
                        }
                        // This check comes after strExtra is built but before it is appended, so a
                        // missing MDS leaves strReturn unchanged.
                        if (this.DocID == "")
                        {
                            LinkOK = false;
                            MessageBox.Show("You must select an MDS");
                            break;
                        }
                        strReturn = strReturn + "^" + strExtra;
                        LinkOK = true;
                        break;
                    case 2:
                        // The text box must be non-empty and DocID must hold "%" before the
                        // document is used. Otherwise the combo box category is used.
                        if (tbxDocument.Text != "" && this.DocID.Contains("%"))
                        {
                            // A DocID with "%" holds the category and document together. For
                            // example, "7%123" gives "7:::123".
                            string[] DID = DocID.Split('%');
                            strExtra = DID[0] + strExtra + DID[1];
                        }
                        else if (cbxExtra.SelectedIndex > -1)
                        {
                            // Non-admin links write pseudo categories as numbers. For example,
                            // Orders gives "-3:::", which Initialize still parses back to strTab
                            // "-3".
                            strExtra = cbxExtra.SelectedValue.ToString() + strExtra;
                        }
                        else
                        {
                            Error = "You must check either a \"Document\" or a \"Chart Category\"";
                            LinkOK = false;
                            break;
                        }
                        if (strExtra == ":::")
                        {
                            strExtra = "";
                        }
                        strReturn = strReturn + "^" + strExtra;
                        LinkOK = true;
                        break;
                    default:
                        strExtra = "";
                        strReturn = strReturn + "^" + strExtra;
                        // As in admin mode, other screens end with a bare "^".
                        LinkOK = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Save. A failed BuildLink keeps the form open so the user can change the options.
        /// </summary>
        private void btnLink_Click(object sender, EventArgs e)
        {
            BuildLink();
            if (LinkOK)
                Close();
            else
                MessageBox.Show(Error);
        }
        private void btnClearLink_Click(object sender, EventArgs e)
        {
            // Cancel hands back the link text it was given, so the caller keeps its previous link.
            this.strReturn = this.MenuLinkText;
            Close();
        }
        /// <summary>
        /// Only admin mode shows chkDoc, but setting Checked from code in Initialize or
        /// btnDelete_Click also runs this handler.
        /// </summary>
        private void chkDoc_CheckedChanged(object sender, EventArgs e)
        {
            // In the resident chart, a document and a category exclude each other. In MDS entry,
            // both can be set.
            if (location == 1)
            {
                cbxExtra.Enabled = true;
            }
            else if (location == 2)
            {
                if (chkDoc.Checked)
                {
                    cbxExtra.Enabled = false;
                }
                else
                {
                    cbxExtra.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Raised when the binding changes and when a value or index is set from code, as well as
        /// by the user.
        /// </summary>
        private void cbxExtra_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (admin)
            {
                if (location == 2)
                {
                    // In admin mode, any chosen chart category disables the document checkbox.
                    if (cbxExtra.SelectedIndex >= 0)
                    {
                        chkDoc.Enabled = false;
                    }
                    else
                    {
                        chkDoc.Enabled = true;
                    }
                }
                else if (location == 1)
                {
                    // MDS entry allows both a section and a document, so the checkbox stays
                    // usable.
                    chkDoc.Enabled = true;
                }
            }
            else
            {
                if (location == 2)
                {
                    // Only index 0, the lowest ID (Resident when stored categories are not
                    // negative), allows picking a document.
                    if (cbxExtra.SelectedIndex > 0)
                        btnDoc.Enabled = false;
                    else
                        btnDoc.Enabled = true;
                }
                else if (location == 1)
                {
                    // MDS entry allows a document with any section.
                    btnDoc.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Opens the document picker and keeps the previous text and strExtra so they can be put
        /// back if the picker is cancelled.
        /// </summary>
        private void btnDoc_Click(object sender, EventArgs e)
        {
            string OutDoc = tbxDocument.Text;
            string OurDocID = this.strExtra;
            FormMDSSelect frmdoc = new FormMDSSelect();
            // The picker receives the current document ID, group flag, screen, episode and text.
            frmdoc.Initialize(this.strDoc, this.GroupFlag, location, this.EpisodeID, tbxDocument.Text);
            // ShowDialog throws if the form is already visible, so it is hidden first.
            frmdoc.Visible = false;
            frmdoc.StartPosition = FormStartPosition.CenterParent;
            frmdoc.ShowDialog(this);
            if (frmdoc.DialogResult == DialogResult.Cancel)
            {
                this.DocID = OurDocID;
                tbxDocument.Text = OutDoc;
            }
            // An exception while reading the picker result is swallowed, and DocID and the text
            // box keep the values they had.
            try
            {
                this.DocID = frmdoc.ReturnVal.ToString();
                this.tbxDocument.Text = frmdoc.LinkTextValue.ToString();
            }
            catch
            { }
        }
        /// <summary>
        /// Clears the document choice. Admin mode also clears the category so that either one can
        /// be chosen again.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The text box is visible only for non-admin users. Clearing it raises TextChanged,
            // which unlocks the category again.
            if (tbxDocument.Visible)
            {
                // DocID itself is left as it was. For the resident chart, BuildLink reads DocID
                // only while this text is not empty.
                tbxDocument.Text = "";
            }
            else
            {
                chkDoc.Checked = false;
                // Index -1 raises SelectedIndexChanged, which enables chkDoc again for the
                // resident chart.
                cbxExtra.SelectedIndex = -1;
            }
        }
        private void tbxDocument_TextChanged(object sender, EventArgs e)
        {
            // MDS entry allows a document with any section, so only the resident chart locks the
            // category.
            if (location == 2)
            {
                // A chosen document locks the chart category.
                if (tbxDocument.Text != "")
                    cbxExtra.Enabled = false;
                else
                    cbxExtra.Enabled = true;
            }
        }

        #region VisualDesigner Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the image list, so disposing it also releases the tree images.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Lays out the controls. The tree made here is replaced in Initialize, and Initialize
        /// resizes the form to the collapsed height. The Options group at y 403 lies below the
        /// buttons at y 361, so only the taller size shows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEMRWFActionTree));
            this.treeNavigate = new System.Windows.Forms.TreeView();
            this.btnOptions = new Velreto.Client.Common.VelretoButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDelete = new Velreto.Client.Common.VelretoButton();
            this.chkDoc = new System.Windows.Forms.CheckBox();
            this.btnDoc = new Velreto.Client.Common.VelretoButton();
            this.tbxDocument = new System.Windows.Forms.TextBox();
            this.cbxExtra = new Velreto.Client.Common.CustomComboBox();
            this.lblDoc = new System.Windows.Forms.Label();
            this.lblDrop = new System.Windows.Forms.Label();
            this.btnClearLink = new Velreto.Client.Common.VelretoButton();
            this.btnLink = new Velreto.Client.Common.VelretoButton();
            this.imglstStandard = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeNavigate
            // 
            this.treeNavigate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.treeNavigate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeNavigate.Location = new System.Drawing.Point(8, 6);
            this.treeNavigate.Name = "treeNavigate";
            this.treeNavigate.Scrollable = false;
            this.treeNavigate.Size = new System.Drawing.Size(253, 350);
            this.treeNavigate.TabIndex = 0;
            this.treeNavigate.TabStop = false;
            // 
            // btnOptions
            // 
            this.btnOptions.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOptions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOptions.Icon = "";
            this.btnOptions.Location = new System.Drawing.Point(8, 361);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.ReadOnlyDisabled = false;
            this.btnOptions.Size = new System.Drawing.Size(84, 32);
            this.btnOptions.TabIndex = 5;
            this.btnOptions.Text = "Options >>";
            this.btnOptions.UseVisualStyleBackColor = false;
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.chkDoc);
            this.groupBox1.Controls.Add(this.btnDoc);
            this.groupBox1.Controls.Add(this.tbxDocument);
            this.groupBox1.Controls.Add(this.cbxExtra);
            this.groupBox1.Controls.Add(this.lblDoc);
            this.groupBox1.Controls.Add(this.lblDrop);
            this.groupBox1.Location = new System.Drawing.Point(8, 403);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(253, 108);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Options";
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = System.Drawing.Color.Red;
            this.btnDelete.Icon = "del_16";
            this.btnDelete.Location = new System.Drawing.Point(216, 11);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ReadOnlyDisabled = false;
            this.btnDelete.Size = new System.Drawing.Size(31, 23);
            this.btnDelete.TabIndex = 18;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // chkDoc
            // 
            this.chkDoc.AutoSize = true;
            this.chkDoc.Location = new System.Drawing.Point(10, 38);
            this.chkDoc.Name = "chkDoc";
            this.chkDoc.Size = new System.Drawing.Size(158, 17);
            this.chkDoc.TabIndex = 8;
            this.chkDoc.Text = "Go To Document in Context";
            this.chkDoc.UseVisualStyleBackColor = true;
            this.chkDoc.CheckedChanged += new System.EventHandler(this.chkDoc_CheckedChanged);
            // 
            // btnDoc
            // 
            this.btnDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDoc.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDoc.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDoc.Icon = "";
            this.btnDoc.Location = new System.Drawing.Point(184, 11);
            this.btnDoc.Name = "btnDoc";
            this.btnDoc.ReadOnlyDisabled = false;
            this.btnDoc.Size = new System.Drawing.Size(31, 23);
            this.btnDoc.TabIndex = 7;
            this.btnDoc.Text = "...";
            this.btnDoc.UseVisualStyleBackColor = false;
            this.btnDoc.Click += new System.EventHandler(this.btnDoc_Click);
            // 
            // tbxDocument
            // 
            this.tbxDocument.Location = new System.Drawing.Point(10, 36);
            this.tbxDocument.Name = "tbxDocument";
            this.tbxDocument.Size = new System.Drawing.Size(237, 20);
            this.tbxDocument.TabIndex = 5;
            this.tbxDocument.TextChanged += new System.EventHandler(this.tbxDocument_TextChanged);
            // 
            // cbxExtra
            // 
            this.cbxExtra.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxExtra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxExtra.FormattingEnabled = true;
            this.cbxExtra.Location = new System.Drawing.Point(10, 77);
            this.cbxExtra.MaxDropDownItems = 12;
            this.cbxExtra.Name = "cbxExtra";
            this.cbxExtra.Size = new System.Drawing.Size(130, 21);
            this.cbxExtra.TabIndex = 3;
            this.cbxExtra.SelectedIndexChanged += new System.EventHandler(this.cbxExtra_SelectedIndexChanged);
            // 
            // lblDoc
            // 
            this.lblDoc.AutoSize = true;
            this.lblDoc.Location = new System.Drawing.Point(7, 20);
            this.lblDoc.Name = "lblDoc";
            this.lblDoc.Size = new System.Drawing.Size(56, 13);
            this.lblDoc.TabIndex = 6;
            this.lblDoc.Text = "Document";
            // 
            // lblDrop
            // 
            this.lblDrop.AutoSize = true;
            this.lblDrop.Location = new System.Drawing.Point(7, 61);
            this.lblDrop.Name = "lblDrop";
            this.lblDrop.Size = new System.Drawing.Size(26, 13);
            this.lblDrop.TabIndex = 4;
            this.lblDrop.Text = "Tab";
            // 
            // btnClearLink
            // 
            this.btnClearLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearLink.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClearLink.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearLink.Icon = "cancel_24";
            this.btnClearLink.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClearLink.Location = new System.Drawing.Point(181, 361);
            this.btnClearLink.Name = "btnClearLink";
            this.btnClearLink.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnClearLink.ReadOnlyDisabled = false;
            this.btnClearLink.Size = new System.Drawing.Size(80, 32);
            this.btnClearLink.TabIndex = 2;
            this.btnClearLink.Text = "Cancel";
            this.btnClearLink.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClearLink.UseVisualStyleBackColor = false;
            this.btnClearLink.Click += new System.EventHandler(this.btnClearLink_Click);
            // 
            // btnLink
            // 
            this.btnLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLink.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnLink.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLink.Icon = "save_24";
            this.btnLink.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLink.Location = new System.Drawing.Point(98, 361);
            this.btnLink.Name = "btnLink";
            this.btnLink.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnLink.ReadOnlyDisabled = false;
            this.btnLink.Size = new System.Drawing.Size(80, 32);
            this.btnLink.TabIndex = 1;
            this.btnLink.Text = "Save";
            this.btnLink.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLink.UseVisualStyleBackColor = false;
            this.btnLink.Click += new System.EventHandler(this.btnLink_Click);
            // 
            // imglstStandard
            // 
            this.imglstStandard.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglstStandard.ImageStream")));
            this.imglstStandard.TransparentColor = System.Drawing.Color.Transparent;
            this.imglstStandard.Images.SetKeyName(0, "");
            this.imglstStandard.Images.SetKeyName(1, "");
            this.imglstStandard.Images.SetKeyName(2, "");
            this.imglstStandard.Images.SetKeyName(3, "");
            this.imglstStandard.Images.SetKeyName(4, "");
            this.imglstStandard.Images.SetKeyName(5, "");
            this.imglstStandard.Images.SetKeyName(6, "");
            this.imglstStandard.Images.SetKeyName(7, "");
            this.imglstStandard.Images.SetKeyName(8, "");
            this.imglstStandard.Images.SetKeyName(9, "");
            this.imglstStandard.Images.SetKeyName(10, "");
            this.imglstStandard.Images.SetKeyName(11, "");
            this.imglstStandard.Images.SetKeyName(12, "");
            this.imglstStandard.Images.SetKeyName(13, "");
            this.imglstStandard.Images.SetKeyName(14, "");
            this.imglstStandard.Images.SetKeyName(15, "");
            this.imglstStandard.Images.SetKeyName(16, "");
            this.imglstStandard.Images.SetKeyName(17, "");
            this.imglstStandard.Images.SetKeyName(18, "");
            this.imglstStandard.Images.SetKeyName(19, "");
            this.imglstStandard.Images.SetKeyName(20, "");
            this.imglstStandard.Images.SetKeyName(21, "");
            this.imglstStandard.Images.SetKeyName(22, "");
            this.imglstStandard.Images.SetKeyName(23, "");
            this.imglstStandard.Images.SetKeyName(24, "");
            this.imglstStandard.Images.SetKeyName(25, "");
            this.imglstStandard.Images.SetKeyName(26, "");
            this.imglstStandard.Images.SetKeyName(27, "");
            this.imglstStandard.Images.SetKeyName(28, "");
            this.imglstStandard.Images.SetKeyName(29, "");
            this.imglstStandard.Images.SetKeyName(30, "");
            this.imglstStandard.Images.SetKeyName(31, "");
            this.imglstStandard.Images.SetKeyName(32, "");
            this.imglstStandard.Images.SetKeyName(33, "");
            this.imglstStandard.Images.SetKeyName(34, "");
            this.imglstStandard.Images.SetKeyName(35, "");
            this.imglstStandard.Images.SetKeyName(36, "");
            this.imglstStandard.Images.SetKeyName(37, "");
            this.imglstStandard.Images.SetKeyName(38, "");
            this.imglstStandard.Images.SetKeyName(39, "");
            this.imglstStandard.Images.SetKeyName(40, "");
            this.imglstStandard.Images.SetKeyName(41, "");
            this.imglstStandard.Images.SetKeyName(42, "");
            this.imglstStandard.Images.SetKeyName(43, "");
            this.imglstStandard.Images.SetKeyName(44, "");
            this.imglstStandard.Images.SetKeyName(45, "");
            this.imglstStandard.Images.SetKeyName(46, "");
            this.imglstStandard.Images.SetKeyName(47, "");
            this.imglstStandard.Images.SetKeyName(48, "");
            this.imglstStandard.Images.SetKeyName(49, "");
            this.imglstStandard.Images.SetKeyName(50, "");
            this.imglstStandard.Images.SetKeyName(51, "");
            this.imglstStandard.Images.SetKeyName(52, "");
            this.imglstStandard.Images.SetKeyName(53, "");
            this.imglstStandard.Images.SetKeyName(54, "");
            this.imglstStandard.Images.SetKeyName(55, "");
            this.imglstStandard.Images.SetKeyName(56, "");
            this.imglstStandard.Images.SetKeyName(57, "");
            this.imglstStandard.Images.SetKeyName(58, "");
            this.imglstStandard.Images.SetKeyName(59, "");
            this.imglstStandard.Images.SetKeyName(60, "");
            this.imglstStandard.Images.SetKeyName(61, "");
            this.imglstStandard.Images.SetKeyName(62, "");
            this.imglstStandard.Images.SetKeyName(63, "");
            this.imglstStandard.Images.SetKeyName(64, "");
            this.imglstStandard.Images.SetKeyName(65, "");
            this.imglstStandard.Images.SetKeyName(66, "");
            this.imglstStandard.Images.SetKeyName(67, "");
            this.imglstStandard.Images.SetKeyName(68, "");
            this.imglstStandard.Images.SetKeyName(69, "");
            this.imglstStandard.Images.SetKeyName(70, "");
            this.imglstStandard.Images.SetKeyName(71, "");
            this.imglstStandard.Images.SetKeyName(72, "");
            this.imglstStandard.Images.SetKeyName(73, "");
            this.imglstStandard.Images.SetKeyName(74, "");
            this.imglstStandard.Images.SetKeyName(75, "");
            this.imglstStandard.Images.SetKeyName(76, "");
            this.imglstStandard.Images.SetKeyName(77, "");
            this.imglstStandard.Images.SetKeyName(78, "");
            this.imglstStandard.Images.SetKeyName(79, "");
            this.imglstStandard.Images.SetKeyName(80, "");
            this.imglstStandard.Images.SetKeyName(81, "");
            this.imglstStandard.Images.SetKeyName(82, "");
            this.imglstStandard.Images.SetKeyName(83, "");
            this.imglstStandard.Images.SetKeyName(84, "");
            this.imglstStandard.Images.SetKeyName(85, "");
            this.imglstStandard.Images.SetKeyName(86, "");
            this.imglstStandard.Images.SetKeyName(87, "");
            this.imglstStandard.Images.SetKeyName(88, "");
            this.imglstStandard.Images.SetKeyName(89, "");
            this.imglstStandard.Images.SetKeyName(90, "");
            this.imglstStandard.Images.SetKeyName(91, "");
            this.imglstStandard.Images.SetKeyName(92, "");
            this.imglstStandard.Images.SetKeyName(93, "");
            this.imglstStandard.Images.SetKeyName(94, "");
            this.imglstStandard.Images.SetKeyName(95, "");
            this.imglstStandard.Images.SetKeyName(96, "");
            this.imglstStandard.Images.SetKeyName(97, "");
            this.imglstStandard.Images.SetKeyName(98, "");
            this.imglstStandard.Images.SetKeyName(99, "");
            this.imglstStandard.Images.SetKeyName(100, "");
            this.imglstStandard.Images.SetKeyName(101, "");
            this.imglstStandard.Images.SetKeyName(102, "");
            this.imglstStandard.Images.SetKeyName(103, "");
            this.imglstStandard.Images.SetKeyName(104, "");
            this.imglstStandard.Images.SetKeyName(105, "");
            this.imglstStandard.Images.SetKeyName(106, "");
            this.imglstStandard.Images.SetKeyName(107, "");
            this.imglstStandard.Images.SetKeyName(108, "");
            this.imglstStandard.Images.SetKeyName(109, "");
            this.imglstStandard.Images.SetKeyName(110, "facilityrequirement.ico");
            this.imglstStandard.Images.SetKeyName(111, "");
            this.imglstStandard.Images.SetKeyName(112, "TaskManager.ico");
            this.imglstStandard.Images.SetKeyName(113, "ExecutiveReporting.ico");
            this.imglstStandard.Images.SetKeyName(114, "FacilityGroups.ico");
            this.imglstStandard.Images.SetKeyName(115, "crossfacilityreports.ico");
            this.imglstStandard.Images.SetKeyName(116, "CensusExecReport.ico");
            this.imglstStandard.Images.SetKeyName(117, "ChargeCaptureExecReport.ico");
            this.imglstStandard.Images.SetKeyName(118, "BillingExecReport.ico");
            this.imglstStandard.Images.SetKeyName(119, "AccountsRecExecReport.ico");
            this.imglstStandard.Images.SetKeyName(120, "MDSExecReport.ico");
            this.imglstStandard.Images.SetKeyName(121, "reportsets.ico");
            this.imglstStandard.Images.SetKeyName(122, "dashboardcharts.ico");
            this.imglstStandard.Images.SetKeyName(123, "allergy.ico");
            this.imglstStandard.Images.SetKeyName(124, "dashboardlayout.ico");
            this.imglstStandard.Images.SetKeyName(125, "priorcharge.ico");
            this.imglstStandard.Images.SetKeyName(126, "desktop.ico");
            this.imglstStandard.Images.SetKeyName(127, "manager.ico");
            this.imglstStandard.Images.SetKeyName(128, "dashboard.ico");
            this.imglstStandard.Images.SetKeyName(129, "ondemand_form_gn.gif");
            this.imglstStandard.Images.SetKeyName(130, "ico_analysis.gif");
            this.imglstStandard.Images.SetKeyName(131, "ico_reconciliation.gif");
            this.imglstStandard.Images.SetKeyName(132, "ico_mds.gif");
            this.imglstStandard.Images.SetKeyName(133, "ico_mds_entry.gif");
            this.imglstStandard.Images.SetKeyName(134, "ico_mds_schedule.gif");
            this.imglstStandard.Images.SetKeyName(135, "ico_mds_export.gif");
            this.imglstStandard.Images.SetKeyName(136, "ico_mds_reprocess.gif");
            this.imglstStandard.Images.SetKeyName(137, "ico_mds_import.gif");
            this.imglstStandard.Images.SetKeyName(138, "er-analysis.gif");
            this.imglstStandard.Images.SetKeyName(139, "er-reconcilation.gif");
            // 
            // FormEMRWFActionTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(269, 519);
            this.ControlBox = false;
            this.Controls.Add(this.btnOptions);
            this.Controls.Add(this.btnClearLink);
            this.Controls.Add(this.btnLink);
            this.Controls.Add(this.treeNavigate);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEMRWFActionTree";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose Navigation Link";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
		#endregion
    }
}
