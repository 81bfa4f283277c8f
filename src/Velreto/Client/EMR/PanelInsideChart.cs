/*
 * Shows the documents of one chart category in a document tree, with History, Print, Tabs and a
 * "Show empty types" box underneath. The tree's add and edit actions are passed on to the owner
 * through OnSetDocUpdate. The Tabs button raises OnShowMultilineTab. Ticking the box stores the
 * choice in the shared EMRChartData and then raises OnShowEmptyUpdate. Initialize must run before
 * the History, Print and Show empty handlers have chart data to use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// One chart category tab of the resident chart (PanelChart): the category's documents in a
    /// document tree (add, edit, view, delete... from its menu) with buttons for the selected
    /// document's history and for printing, and the chart's "show empty types" and "multiline
    /// tabs" switches, which PanelChart carries out through OnShowEmptyUpdate / OnShowMultilineTab.
    /// </summary>
    public class PanelInsideChart : CustomUserControl
    {
        /// <summary>
        /// Raised with this panel as sender; the tree's event args are passed on unchanged.
        /// </summary>
        public event DocUpdateEventHandler OnSetDocUpdate;
        public event EventHandler OnShowEmptyUpdate;
        public event EventHandler OnShowMultilineTab;

        private ctlDocumentTree tree;
        private Panel pnlButtons;
        private Button btnHistory;
        private Button btnPrint;
        private CheckBox chkShowEmpty;
        private Button btnMultiline;
        private EMRChartData objChartData;
        /// <summary>
        /// True while Initialize sets the check box, so the box's own change handler does not write
        /// the value back.
        /// </summary>
        private bool mblnLoading = false;

        public PanelInsideChart()
        {
            tree = new ctlDocumentTree();
            tree.Dock = DockStyle.Fill;
            tree.AvailableActions = EMRDocumentTreeActions.ALL;
            // Only add and edit are forwarded here; a delete from this tree raises nothing on this
            // panel.
            tree.addMenuItem_Click += new DocUpdateEventHandler(tree_DocChanged);
            tree.editMenuItem_Click += new DocUpdateEventHandler(tree_DocChanged);
            pnlButtons = new Panel();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 36;
            btnHistory = NewButton("btnHistory", "History", 4);
            btnHistory.Click += new EventHandler(btnHistory_Click);
            btnPrint = NewButton("btnPrint", "Print", 110);
            btnPrint.Click += new EventHandler(btnPrint_Click);
            chkShowEmpty = new CheckBox();
            chkShowEmpty.Name = "chkShowEmpty";
            chkShowEmpty.Text = "Show empty types";
            chkShowEmpty.SetBounds(220, 8, 150, 22);
            chkShowEmpty.CheckedChanged += new EventHandler(chkShowEmpty_CheckedChanged);
            // NewButton adds each button to pnlButtons; the check box is built by hand and so is
            // added separately.
            btnMultiline = NewButton("btnMultiline", "Tabs", 380);
            btnMultiline.Click += delegate(object s, EventArgs e) { if (OnShowMultilineTab != null) OnShowMultilineTab(this, e); };
            pnlButtons.Controls.Add(chkShowEmpty);
            // The Fill tree is added before the Bottom panel, so the panel is docked first and the
            // tree fills what is left; the reverse order would let the tree run under the buttons.
            this.Controls.Add(tree);
            this.Controls.Add(pnlButtons);
        }

        /// <summary>
        /// Every button is 100 wide and 28 high at top 4. History (left 4) and Print (left 110)
        /// leave room for the box at 220, and Tabs starts at 380.
        /// </summary>
        private Button NewButton(string Name, string Text, int Left)
        {
            Button b = new Button();
            b.Name = Name;
            b.Text = Text;
            b.SetBounds(Left, 4, 100, 28);
            pnlButtons.Controls.Add(b);
            return b;
        }

        /// <summary>
        /// Shows the category's documents; a document ID (with its type and group flag) is
        /// selected again after the rebuild.
        /// </summary>
        public void Initialize(EMRChartData ChartData, int xEMRChartCategoryID, int DocumentID, int DocumentTypeID, int GroupFlag)
        {
            objChartData = ChartData;
            mblnLoading = true;
            // The box reflects the chart's ShowEmpty flag, where 1 is on and any other value is
            // off.
            chkShowEmpty.Checked = ChartData.ShowEmpty == 1;
            mblnLoading = false;
            List<int> filter = new List<int>();
            filter.Add(xEMRChartCategoryID);
            // A positive document ID rebuilds the tree and reselects that document through the
            // longer overload; otherwise the category is built with nothing selected.
            if (DocumentID > 0)
            {
                tree.BuildTree(ChartData, ctlDocumentTree.TreeFilter.byChartCategory, filter, DocumentTypeID, DocumentID, GroupFlag);
            }
            else
            {
                tree.BuildTree(ChartData, ctlDocumentTree.TreeFilter.byChartCategory, filter);
            }
        }

        public bool SelectDocument(int DocumentID)
        {
            return tree.SelectDocument(DocumentID);
        }

        /// <summary>
        /// Always false: nothing in this tab is edited in place.
        /// </summary>
        public bool CheckEditMode()
        {
            return false;
        }

        private void tree_DocChanged(object InsidePanel, DocUpdateEventArgs UpdateArgs)
        {
            if (OnSetDocUpdate != null)
            {
                OnSetDocUpdate(this, UpdateArgs);
            }
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {
            NodeChart node = tree.SelectedNode;
            // Also rejects a selected node whose DocumentID is not positive, so only document
            // nodes open a history.
            if (node == null || node.DocumentID <= 0)
            {
                MessageBox.Show("Please select a document.");
                return;
            }
            FormDocumentHistory frm = new FormDocumentHistory();
            frm.Initialize(node.DocumentID, node.GroupFlag, objChartData);
            frm.ShowDialog(this.ParentForm);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            frmPrintDialog frm = new frmPrintDialog();
            // The print dialog gets the chart's whole data set, not just the selected document.
            frm.Initialize(objChartData.dsData);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this.ParentForm);
        }

        private void chkShowEmpty_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored during Initialize and before any chart data is set.
            if (mblnLoading || objChartData == null)
            {
                return;
            }
            // The flag is stored before the event is raised, so the owner reads the new value when
            // it refreshes.
            objChartData.SetShowEmpty(chkShowEmpty.Checked ? 1 : 0);
            if (OnShowEmptyUpdate != null)
            {
                OnShowEmptyUpdate(this, e);
            }
        }
    }
}
