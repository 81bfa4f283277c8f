/*
 * Fills a tree with each chart category, ordered by SortOrder, and under each one the document
 * types and groups assigned to it at the user's current facility. Initialize must be called after
 * construction: it asks the server for all categories, then makes one further request per category
 * for that category's assigned documents.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Shows the chart's layout as the resident chart builds it: each chart category (in sort order)
    /// with the document types and groups assigned to it at this facility.
    /// </summary>
    public class FormChartViewAdmin : Form
    {
        private TreeView tvLayout;
        private Button btnClose;

        public FormChartViewAdmin()
        {
            tvLayout = new TreeView();
            tvLayout.Dock = DockStyle.Fill;
            btnClose = new Button();
            btnClose.Text = "Close";
            btnClose.Dock = DockStyle.Bottom;
            btnClose.DialogResult = DialogResult.Cancel;
            this.Controls.Add(tvLayout);
            this.Controls.Add(btnClose);
            this.CancelButton = btnClose;
            this.Text = "Chart Layout";
            this.ClientSize = new System.Drawing.Size(420, 520);
        }

        public void Initialize()
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            Velreto.ServerProxy.EMR server = new Velreto.Server.EMR();
            DataSet dsCategories = server.EMRGlobalAdmin_Select(sc.GenerateKey());
            tvLayout.Nodes.Clear();
            // The view sorts the Categories table by its SortOrder column without reordering the
            // table itself.
            foreach (DataRowView category in new DataView(dsCategories.Tables["Categories"], "", "SortOrder", DataViewRowState.CurrentRows))
            {
                TreeNode node = tvLayout.Nodes.Add(category["Description"].ToString());
                DataSet dsDocuments = server.EMRChartCategoryDocuments_Select(Convert.ToInt32(category["ID"]), sc.OrgUnitID, sc.GenerateKey());
                // A category whose reply has no DocsAssigned table stays in the tree as a node
                // with no children.
                if (dsDocuments.Tables.Contains("DocsAssigned"))
                {
                    foreach (DataRowView doc in new DataView(dsDocuments.Tables["DocsAssigned"], "", "SortOrder", DataViewRowState.CurrentRows))
                    {
                        // A GroupFlag of 1 marks a group, shown with " (group)" after its
                        // description.
                        node.Nodes.Add(doc["Description"].ToString() + (Convert.ToInt32(doc["GroupFlag"]) == 1 ? " (group)" : ""));
                    }
                }
            }
            tvLayout.ExpandAll();
        }
    }
}
