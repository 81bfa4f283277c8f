/*
 * Uploads file content to the server as base64 text in ten slices, while a caption and a progress
 * bar show how far it has gone. Both public methods use the same call order: StartUploadFile sends
 * slice 1 and returns an upload ID, ContinueUploadFile sends slices 2 to 10 under that ID, and a
 * finish call attaches the metadata and returns the string the caller gets back. UploadFile reads
 * and encodes a local file itself, while UploadFileEMR takes content that is already base64. All
 * work runs synchronously on the calling thread, and the form closes itself before returning.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Velreto.ServerProxy;

#endregion

namespace Velreto.Client.FileInterface
{
    public class FormFileUpload : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        private ProgressBar progressBar1;
        private Label label1;

        public FormFileUpload()
        {
            InitializeComponent();
            CenterToScreen();
        }

        /// <summary>
        /// Reads the whole file at LocalPath into memory before sending anything. Exceptions from
        /// the file read or the server calls are not caught here and reach the caller.
        /// </summary>
        public string UploadFile(string LocalPath, string Caption, int xFileSubsectionID, string Description, bool UserFile, string Extention, int UserID)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            label1.Text = Caption;
            // Refresh repaints the caption now, because the method keeps the thread busy until the
            // upload ends.
            this.Refresh();
            byte[] FileData;
            int Part = 1;

            FileStream fileStream = new FileStream(LocalPath, FileMode.Open, FileAccess.Read);
            FileData = new byte[fileStream.Length];
            fileStream.Read(FileData, 0, (int)fileStream.Length);
            fileStream.Close();
            string Base64Data = Convert.ToBase64String(FileData, 0, FileData.Length);

            //------
            int MaxCount = Base64Data.Length / 10;
            // Each slice is a tenth of the text, rounded down, and slice 10 takes the remainder.
            // Example: 1003 characters give slices 1 to 9 of 100 characters starting at 0, 100, up
            // to 800, and slice 10 starts at 900 with 103. With fewer than 10 characters, slices 1
            // to 9 are empty and slice 10 carries everything.
            int StartAt = (Part - 1) * MaxCount;
            int GetCount;
            if (Part == 10)
                GetCount = Base64Data.Length - StartAt;
            else
                GetCount = MaxCount;
            //------

            FileDownload objFileDat = new Velreto.Server.FileDownload();
            string UploadID = objFileDat.StartUploadFile(xFileSubsectionID, Base64Data.Substring(StartAt, GetCount), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            // The bar keeps its default Maximum of 100, so ten steps of 10 fill it.
            progressBar1.Value = 10;
            Part = 2;
            for (; Part <= 10; Part++)
            {
                StartAt = (Part - 1) * MaxCount;
                if (Part == 10)
                    GetCount = Base64Data.Length - StartAt;
                else
                    GetCount = MaxCount;
                objFileDat.ContinueUploadFile(UploadID, Base64Data.Substring(StartAt, GetCount), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                progressBar1.Value = progressBar1.Value + 10;
                this.Refresh();
            }
            // The finish call's result replaces UploadID and is what the method returns; the
            // context's OrgUnitID is sent with it.
            UploadID = objFileDat.FinishUploadFile(UploadID, xFileSubsectionID, Description, Extention, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, UserFile, UserID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            this.Close();
            return (UploadID);

        }

        public string UploadFileEMR(string FileContents, string Caption, string Extension, int UserID, int ResidentID, bool Picture)
        {
            // An empty destination name makes the longer overload fall back to residentPhoto.bmp.
            return UploadFileEMR(FileContents, Caption, Extension, UserID, ResidentID, Picture, string.Empty);
        }

        /// <summary>
        /// FileContents must already be base64 text. It is sliced as in UploadFile, but the start
        /// call sends -1 for the subsection.
        /// </summary>
        public string UploadFileEMR(string FileContents, string Caption, string Extention, int UserID, int ResidentID, bool Picture, string DestinationFileName)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            label1.Text = Caption;
            this.Refresh();
            int Part = 1;
            string Base64Data = FileContents;
            //------
            int MaxCount = Base64Data.Length / 10;
            int StartAt = (Part - 1) * MaxCount;
            int GetCount;
            if (Part == 10)
                GetCount = Base64Data.Length - StartAt;
            else
                GetCount = MaxCount;
            //------
            FileDownload objFileDat = new Velreto.Server.FileDownload();
            string UploadID = objFileDat.StartUploadFile(-1, Base64Data.Substring(StartAt, GetCount), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            progressBar1.Value = 10;
            Part = 2;
            for (; Part <= 10; Part++)
            {
                StartAt = (Part - 1) * MaxCount;
                if (Part == 10)
                    GetCount = Base64Data.Length - StartAt;
                else
                    GetCount = MaxCount;
                objFileDat.ContinueUploadFile(UploadID, Base64Data.Substring(StartAt, GetCount), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                progressBar1.Value = progressBar1.Value + 10;
                this.Refresh();
            }

            string OtherFileName = string.IsNullOrEmpty(DestinationFileName) ? "residentPhoto.bmp" : DestinationFileName;

            // Sends 9999 when Picture is set and -1 otherwise, passes ResidentID as a string, and
            // uses fixed -1 and false values in the later positions.
            UploadID = objFileDat.FinishUploadNamedFile(UploadID, OtherFileName, Picture ? 9999 : -1, ResidentID.ToString(), Extention, -1, false, UserID, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            this.Close();
            return (UploadID);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(8, 24);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(384, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(384, 16);
            this.label1.TabIndex = 1;
            // 
            // FormFileUpload
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(402, 56);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFileUpload";
            this.ShowInTaskbar = false;
            this.Text = "Upload File";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
