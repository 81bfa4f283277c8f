using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMRReportView
{
    /// <summary>
    /// Saved EMR report views (EMR menu): the views by title (GetEMRReportViewList); a double-click
    /// opens one in frmReportViewer, and the list is read again when the viewer saves it.
    /// </summary>
    public class PanelReportViews : CustomUserControl
    {
        private ListBox lstViews;

        public PanelReportViews()
        {
            lstViews = new ListBox();
            lstViews.Dock = DockStyle.Fill;
            lstViews.DoubleClick += new EventHandler(lstViews_DoubleClick);
            Controls.Add(lstViews);
        }

        public void Initialize()
        {
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            DataSet views = new Velreto.Server.EMR().GetEMRReportViewList(sc.GenerateKey());
            lstViews.DisplayMember = "Title";
            lstViews.DataSource = new DataView(views.Tables[0], "", "Title", DataViewRowState.CurrentRows);
        }

        /// <summary>The main window asks before leaving the page; edits are made and saved in its dialogs, so none is pending.</summary>
        public bool CheckEditMode()
        {
            return false;
        }

        private void lstViews_DoubleClick(object sender, EventArgs e)
        {
            DataRowView row = lstViews.SelectedItem as DataRowView;
            if (row == null) return;
            ReportView view = new ReportView();
            view.Initialize(row.Row);
            frmReportViewer viewer = new frmReportViewer(view);
            viewer.Saved += delegate { Initialize(); };
            viewer.ShowDialog(ParentForm);
        }
    }
}
