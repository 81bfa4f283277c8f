/*
 * Lets the user pick a local file, checks that it can be opened for reading, uploads it through
 * FormFileUpload, and then replaces itself with a PanelMDSImportPost built from the string the
 * upload returns. Initialize decides visibility from the cached SecurityContext and applies that
 * context's panel security to the controls. The swap goes through the cached "PanelList"
 * ArrayList, whose first entry is treated as the panel on screen: that entry is hidden and
 * removed, and the new panel is added to the same parent and appended to the list.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.IO;

namespace Velreto.Client.MDS
{
	public class PanelMDSImport : Velreto.Client.Common.CustomUserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private Velreto.Client.Common.VelretoButton btnUpload;
        private Velreto.Client.Common.VelretoButton btnSelect;
        private System.Windows.Forms.TextBox txtFile;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PanelMDSImport(){InitializeComponent();}

		protected override void Dispose( bool disposing )
		{
			if(disposing)
				if(components!=null)
					components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnUpload = new Velreto.Client.Common.VelretoButton();
            this.btnSelect = new Velreto.Client.Common.VelretoButton();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnUpload);
            this.groupBox1.Controls.Add(this.btnSelect);
            this.groupBox1.Controls.Add(this.txtFile);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(784, 250);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "File Upload";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Location = new System.Drawing.Point(125, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "File Name";
            // 
            // btnUpload
            // 
            this.btnUpload.AccessibleName = "Upload Button";
            this.btnUpload.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnUpload.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUpload.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpload.Icon = "go_24";
            this.btnUpload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpload.Location = new System.Drawing.Point(128, 110);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(80, 32);
            this.btnUpload.TabIndex = 2;
            this.btnUpload.Text = "Upload";
            this.btnUpload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpload.UseVisualStyleBackColor = false;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.AccessibleName = "File Name";
            this.btnSelect.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelect.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.Icon = "";
            this.btnSelect.Location = new System.Drawing.Point(573, 82);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(31, 23);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "...";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // txtFile
            // 
            this.txtFile.AccessibleName = "File Name";
            this.txtFile.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtFile.Location = new System.Drawing.Point(128, 84);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(439, 20);
            this.txtFile.TabIndex = 0;
            // 
            // PanelMDSImport
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "PanelMDSImport";
            this.Size = new System.Drawing.Size(800, 275);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Hides the panel and returns early when CheckAccess yields a value above READ_WRITE; in
		/// that case the security setup is skipped and txtFile keeps whatever text it had.
		/// </summary>
		public void Initialize() 
		{
			if(((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MDS Import","",0,true)>(int)Velreto.Client.Common.AccessLevel.READ_WRITE)
			{
				this.Visible=false;
				return;
			}

            // Clears any earlier path so the panel starts with an empty file name.
            txtFile.Text = "";

			((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).SetPanelSecurity(this.Controls,"MDS Import");
			
			this.Visible=true;
		}

		public bool CheckEditMode()
		{
			return false;
		}

		#endregion

		#region Private Methods
        
        /// <summary>
        /// The text filter is preselected; only an OK result copies the chosen path, so cancelling
        /// the dialog leaves txtFile unchanged.
        /// </summary>
        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog f = new System.Windows.Forms.OpenFileDialog();
            f.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            f.FilterIndex = 1;
            f.RestoreDirectory = true;
            if (f.ShowDialog(this.ParentForm) == DialogResult.OK)
            {
                txtFile.Text = f.FileName;
            }
        }

        /// <summary>
        /// Checks only that the path opens for reading: an empty path, a missing file or denied
        /// access all throw, are caught, and lead to a single "Invalid File" message box and a
        /// false result.
        /// </summary>
        private bool IsValid()
        {
            bool bReturn = true;
            string sMessage = "";

            try
            {
                FileStream tmpFile = new FileStream(txtFile.Text, FileMode.Open, FileAccess.Read);
                tmpFile.Close();
            }
            catch
            {
                bReturn = false;
                sMessage += "Invalid File\n";
            }

            if (!bReturn)
            {
                System.Windows.Forms.MessageBox.Show(sMessage);
                return false;
            }
            else
                return true;
        }

        private void btnUpload_Click(object sender, System.EventArgs e)
        {
            if (IsValid())
            {
                Velreto.Client.FileInterface.FormFileUpload objFileUpload = new Velreto.Client.FileInterface.FormFileUpload();
                objFileUpload.Show();
                string strFile = objFileUpload.UploadFile(
                    txtFile.Text, "Uploading MDS File",
                    42, "",
                    false, "txt",
                    ((Velreto.Client.SecurityContext)Cache.GetCacheObject("SecurityContext")).UserID);

                // Index 0 is taken as the panel currently shown, so it is hidden and dropped
                // before the post panel is added; hiding does not remove this panel from its
                // parent, so this.Parent is still available below.
                ArrayList aList = (ArrayList)Cache.GetCacheObject("PanelList");
                if (aList.Count > 0)
                {
                    ((Control)aList[0]).Visible = false;
                    aList.RemoveAt(0);
                }
                Velreto.Client.MDS.PanelMDSImportPost objPanel = new Velreto.Client.MDS.PanelMDSImportPost();
                objPanel.Dock = DockStyle.Fill;
                this.Parent.Controls.Add(objPanel);
                Cursor.Current = Cursors.WaitCursor;

                aList.Add(objPanel);

                // The post panel's Initialize makes the server call, so the wait cursor is set
                // just before it and reset after it.
                objPanel.Initialize(strFile);
                Cursor.Current = Cursors.Default;
            }

        }

		#endregion
	}
}
