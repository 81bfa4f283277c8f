using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// The "Link-Label Document Mapping" tab of the EMR global requirements: the document types whose
    /// layout holds link labels, and for the chosen type the dialog that maps each link label to
    /// the document it opens (frmEMRLinkLabelFieldAssign, which saves each mapping itself).
    /// </summary>
    public class PanelLinkLabelMapping : CustomUserControl, iGlobalSetup
    {
        private ListBox lstDocumentTypes;
        private VelretoButton btnMap;
        private DataTable dtTypes;

        public PanelLinkLabelMapping()
        {
            Label lbl = new Label();
            lbl.Text = "Document types with link labels:";
            lbl.SetBounds(8, 8, 300, 18);
            lstDocumentTypes = new ListBox();
            lstDocumentTypes.Name = "lstDocumentTypes";
            lstDocumentTypes.SetBounds(8, 30, 360, 300);
            lstDocumentTypes.DoubleClick += new EventHandler(btnMap_Click);
            btnMap = new VelretoButton();
            btnMap.Name = "btnMap";
            btnMap.Text = "Map Fields";
            btnMap.SetBounds(8, 338, 110, 28);
            btnMap.Click += new EventHandler(btnMap_Click);
            Controls.Add(lbl);
            Controls.Add(lstDocumentTypes);
            Controls.Add(btnMap);
        }

        /// <summary>Each mapping is saved by the dialog, so the tab never holds unsaved changes.</summary>
        public bool EditMode
        {
            get { return false; }
        }

        public void Initialize()
        {
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("EMR LinkLabel Mapping", "", 0, true) > 2)
            {
                Visible = false;
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            dtTypes = DocumentTypeFieldLists.Load();
            lstDocumentTypes.DataSource = new DataView(dtTypes, "LLFields <> ''", "Description", DataViewRowState.CurrentRows);
            lstDocumentTypes.DisplayMember = "Description";
            lstDocumentTypes.ValueMember = "DocumentTypeID";
            btnMap.Enabled = lstDocumentTypes.Items.Count > 0;
            Cursor.Current = Cursors.Default;
            Visible = true;
        }

        private void btnMap_Click(object sender, EventArgs e)
        {
            DataRowView drType = (DataRowView)lstDocumentTypes.SelectedItem;
            if (drType == null)
                return;
            frmEMRLinkLabelFieldAssign frm = new frmEMRLinkLabelFieldAssign();
            frm.Initialize((int)drType["DocumentTypeID"], drType, new DataView(dtTypes, "", "Description", DataViewRowState.CurrentRows), null);
            frm.Visible = false;
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(ParentForm);
        }
    }
}
