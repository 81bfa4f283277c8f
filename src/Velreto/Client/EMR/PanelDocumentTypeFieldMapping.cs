using System;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// A mapping tab of the EMR global requirements (PanelReadOnlyFieldMapping, PanelLinkLabelMapping):
    /// the document types that hold the fields it maps, and for the chosen type the dialog that maps
    /// them (which saves each mapping itself).
    /// </summary>
    public abstract class PanelDocumentTypeFieldMapping : CustomUserControl, iGlobalSetup
    {
        protected ListBox lstDocumentTypes;
        protected VelretoButton btnMap;
        protected DataTable dtTypes;

        /// <summary>The security name the tab is checked against.</summary>
        protected abstract string SecurityName { get; }

        /// <summary>DocumentTypeFieldLists' column listing the type's fields this tab maps.</summary>
        protected abstract string FieldsColumn { get; }

        /// <summary>The mapping dialog, initialized for the chosen type.</summary>
        protected abstract Form CreateAssign(int EMRDocumentTypeID, DataRowView drType, DataView dvDocs);

        protected PanelDocumentTypeFieldMapping(string pstrCaption)
        {
            Label lbl = new Label();
            lbl.Text = pstrCaption;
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
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess(SecurityName, "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
                Visible = false;
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            dtTypes = DocumentTypeFieldLists.Load();
            lstDocumentTypes.DataSource = new DataView(dtTypes, FieldsColumn + " <> ''", "Description", DataViewRowState.CurrentRows);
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
            Form frm = CreateAssign((int)drType["DocumentTypeID"], drType, new DataView(dtTypes, "", "Description", DataViewRowState.CurrentRows));
            frm.Visible = false;
            frm.StartPosition = FormStartPosition.CenterParent;
            // Mono disables a form whose handle exists when its modal loop starts (Initialize showed it): enable it once shown.
            frm.VisibleChanged += delegate { if (frm.Visible) frm.Enabled = true; };
            frm.ShowDialog(ParentForm);
        }
    }
}
