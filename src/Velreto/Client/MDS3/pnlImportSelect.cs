/*
 * First step of the MDS 3.0 import: the user picks a zip, xml or other file, which is uploaded and
 * then checked by the server. The check's DataSet and the name the upload returns are handed to a
 * new pnlImportPost, which replaces this panel in the cached PanelList. Callers run Initialize
 * after adding the panel, to apply the access check and reset the inputs.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Velreto.Client.Common;

namespace Velreto.Client.MDS3
{
    public partial class pnlImportSelect : CustomUserControl
    {
        /// <summary>
        /// File extension without its leading dot, set in btnSelect_Click and passed to the upload.
        /// </summary>
        private string extension;

        public pnlImportSelect()
        {
            InitializeComponent();
        }

        public bool CheckEditMode()
        {
            return false;
        }

        /// <summary>
        /// Hides the panel when CheckAccess returns more than READ_WRITE. Otherwise it clears the
        /// path and disables Upload until a file is picked.
        /// </summary>
        public void Initialize()
        {
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS 3.0 Import", "", 0, true) > (int)AccessLevel.READ_WRITE)
            {
                this.Visible = false;
                return;
            }
            txtFile.Text = "";
            btnUpload.Enabled = false;

            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls, "MDS 3.0 Import");

            this.Visible = true;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();

                openFileDialog1.Filter = "zip files (*.zip)|*.zip|xml files (*.xml)|*.xml|All files (*.*)|*.*";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.RestoreDirectory = true;

                if (openFileDialog1.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    txtFile.Text = openFileDialog1.FileName;
                }
                // Runs even when the dialog is cancelled, using whatever path is in the box;
                // C:\x\mds.zip gives zip. An empty path, or one without an extension, makes
                // Substring throw. That exception is swallowed and leaves Upload as it was.
                extension = System.IO.Path.GetExtension(txtFile.Text);
                extension = extension.Substring(1, extension.Length - 1);
                btnUpload.Enabled = true;
            }
            catch
            {
            }
        }

        private bool IsValid()
        {
            return true;
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            if (IsValid())
            {
                try
                {
                    FileInterface.FormFileUpload frm = new FileInterface.FormFileUpload();

                    frm.Show();

                    string tempFile;

                    // The returned name, not the local path, identifies the file for the server
                    // check and later for the post in pnlImportPost.
                    tempFile = frm.UploadFile(
                        txtFile.Text,
                        "Uploading MDS File",
                        42,
                        "",
                        false,
                        extension,
                        ((SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID);

                    Server.MDS objMDS = new Server.MDS();

                    DataSet dsResults = objMDS.MDS3_CheckMDSImport(
                        tempFile,
                        ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
                        ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                    // Hides and drops the current panel at index 0 of PanelList, then appends the
                    // post panel. Initialize runs after the panel is in both the parent and the
                    // list.
                    ArrayList alPanels = (ArrayList)Cache.GetCacheObject("PanelList");
                    if (alPanels.Count > 0)
                    {
                        ((Control)alPanels[0]).Visible = false;
                        alPanels.RemoveAt(0);
                    }
                    pnlImportPost p = new pnlImportPost();
                    p.Dock = DockStyle.Fill;
                    this.Parent.Controls.Add(p);
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                    alPanels.Add(p);
                    p.Initialize(tempFile, dsResults);
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;


                }
                catch (Exception ex)
                {
                    // Any exception from the upload, the server check or the panel swap is
                    // reported by its message alone.
                    string error = ex.Message;
                    MessageBox.Show(error);
                }
            }
        }
    }
}
