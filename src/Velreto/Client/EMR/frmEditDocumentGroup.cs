/*
 * Edits one row of xEMRDocumentGroupType in a private copy of the caller's table, and sends only
 * that change to the server. Initialize copies the table and accepts its changes, so the copy
 * starts with no pending edits. It also loads the description when an ID is given. Save adds or
 * updates the row, then passes dsEdit.GetChanges() to DocumentGroupAdminUpdate. For a new row it
 * keeps the ID the server returns.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Adds (ID 0) or edits a document group type (xEMRDocumentGroupType): the description is
    /// required; Save sends the changed row and xEMRDocumentGroupTypeID holds the saved row's ID.
    /// </summary>
    public class frmEditDocumentGroup : Form
    {
        /// <summary>
        /// 0 means a new group. After a successful add it holds the ID returned by
        /// DocumentGroupAdminUpdate, which the caller can read.
        /// </summary>
        public int xEMRDocumentGroupTypeID = 0;
        private DataSet dsEdit;
        private TextBox txtDescription;
        private Button btnSave;
        private Button btnCancel;

        public frmEditDocumentGroup()
        {
            Label l = new Label();
            l.Text = "Description:";
            l.SetBounds(12, 15, 80, 20);
            txtDescription = new TextBox();
            txtDescription.Name = "txtDescription";
            txtDescription.MaxLength = 100;
            txtDescription.SetBounds(96, 12, 300, 22);
            btnSave = new Button();
            btnSave.Name = "btnSave";
            btnSave.Text = "Save";
            btnSave.SetBounds(240, 48, 75, 26);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(321, 48, 75, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { l, txtDescription, btnSave, btnCancel });
            this.AcceptButton = btnSave;
            this.CancelButton = btnCancel;
            this.Text = "Document Group";
            this.ClientSize = new System.Drawing.Size(410, 86);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        public void Initialize(DataSet dsData, int ID)
        {
            xEMRDocumentGroupTypeID = ID;
            // Edits go to a copy, so the caller's DataSet is unchanged whether the dialog is saved
            // or cancelled.
            dsEdit = new DataSet(dsData.DataSetName);
            dsEdit.Tables.Add(dsData.Tables["xEMRDocumentGroupType"].Copy());
            // With every copied row marked unchanged, GetChanges at save time holds only the row
            // added or edited here.
            dsEdit.AcceptChanges();
            this.Text = ID == 0 ? "Add Document Group" : "Edit Document Group";
            // A positive ID with no matching row leaves the description blank.
            if (ID > 0)
            {
                DataRow[] dr = dsEdit.Tables["xEMRDocumentGroupType"].Select("xEMRDocumentGroupTypeID=" + ID.ToString());
                if (dr.Length > 0)
                {
                    txtDescription.Text = dr[0]["Description"].ToString();
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A description of only spaces counts as empty.
            if (txtDescription.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter a description.", "Document Group");
                return;
            }
            DataTable dt = dsEdit.Tables["xEMRDocumentGroupType"];
            DataRow row;
            if (xEMRDocumentGroupTypeID == 0)
            {
                row = dt.NewRow();
                // A new row is sent with ID 0. Its real ID comes back as the update call's return
                // value.
                row["xEMRDocumentGroupTypeID"] = 0;
                row["Description"] = txtDescription.Text.Trim();
                dt.Rows.Add(row);
            }
            else
            {
                row = dt.Select("xEMRDocumentGroupTypeID=" + xEMRDocumentGroupTypeID.ToString())[0];
                row["Description"] = txtDescription.Text.Trim();
            }
            SecurityContext sc = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            // GetChanges returns just the added or modified row, not the whole table.
            int id = new Velreto.Server.EMR().DocumentGroupAdminUpdate(dsEdit.GetChanges(), sc.UserName, sc.GenerateKey());
            // An edit keeps its existing ID; only an add takes the returned one.
            if (xEMRDocumentGroupTypeID == 0)
            {
                xEMRDocumentGroupTypeID = id;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
