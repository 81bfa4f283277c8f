/*
 * Shows a small dialog that fetches one or more server files as base64 parts, rebuilds each file's
 * bytes into FileData, and then lets the user save them or open them with their associated
 * program. DownloadFile walks FilePath in order. For each file it asks the server proxy (or a
 * WebSim object when the security context is not online) for a part count and size, then pulls
 * parts 1 to N, pushing progress and button state through Invoke so it can run off the UI thread.
 * DownloadLocal instead appends one base64 payload the caller already has. Canceled, set by the
 * Cancel button, is polled between parts, and ReadyforSave tells Cancel whether to close at once.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Velreto.Client.ClientCaller;
using Velreto.Client.Common;
using Velreto.ServerProxy;

#endregion

namespace Velreto.Client.FileInterface
{
    public class FormFileDownload : Form
    {
        /// <summary>
        /// One decoded byte array per downloaded file, in FilePath order. Open reads FilePath[x]
        /// for every index of this list, so it must never hold more entries than there are paths.
        /// </summary>
        public List<byte[]> FileData = new List<byte[]>();
        private VelretoButton btnOpen;
        private VelretoButton btnSave;
        private VelretoButton btnCancel;

        /// <summary>
        /// Set by the Cancel button and polled between parts by DownloadFile; both download methods
        /// reset it to false when they start.
        /// </summary>
        private bool Canceled;
        /// <summary>
        /// True once every requested file is in FileData; the Cancel button closes the form
        /// immediately only while this is set.
        /// </summary>
        public bool ReadyforSave = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        private ProgressBar progressBar1;
        private string[] FilePath;
        private bool OpenOnly;
        private bool bEMR = false;
        /// <summary>
        /// When set, DownloadFile sends -1 as the org unit instead of the security context's
        /// OrgUnitID.
        /// </summary>
        public bool EMR
        {
            get { return (bEMR); }
            set { bEMR = value; }
        }

        /// <summary>
        /// Counts finished files: its Maximum is the number of paths and it steps by one per file,
        /// while progressBar1 tracks parts within the current file.
        /// </summary>
        private ProgressBar progressBar2;

        /// <summary>
        /// Sets the per-file bar's maximum to the path count and hides that bar for zero or one
        /// path, where the part bar alone shows progress. All three buttons stay disabled until a
        /// download method runs.
        /// </summary>
        public FormFileDownload(string[] FilePath, bool OpenOnly)
        {
            this.FilePath = FilePath;
            this.OpenOnly = OpenOnly;
            CenterToScreen();
            InitializeComponent();
            progressBar2.Maximum = FilePath.Length;
            if (FilePath.Length <= 1)
                progressBar2.Visible = false;

            btnSave.Enabled = false;
            btnOpen.Enabled = false;
            btnCancel.Enabled = false;

        }

        /// <summary>
        /// Appends a file whose base64 text is already in hand, instead of fetching parts.
        /// objBase64Data is converted with ToString outside the try, so a null argument throws to
        /// the caller. Setting progressBar1 to 10 fills it, because the designer gives it a Maximum
        /// of 10. Invalid base64 shows the exception message and a generic error, then closes the
        /// form.
        /// </summary>
        public void DownloadLocal(object objBase64Data)
        {
            btnSave.Enabled = false;
            btnOpen.Enabled = false;
            btnCancel.Enabled = true;
            Canceled = false;
            string strBase64Data = objBase64Data.ToString();

            ReadyforSave = false;

            try
            {
                progressBar1.Value = 10;
                if (!Canceled)
                {
                    FileData.Add(Convert.FromBase64String(strBase64Data));
                    ReadyforSave = true;
                    btnSave.Enabled = true;
                    btnOpen.Enabled = true;
                }
                else
                {
                    Close();
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                Close();
                //Close the form, no need to show message.
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                MessageBox.Show("Error Retrieving File from Server.");
                Close();
            }
        }

        public void DownloadFile()
        {
            DownloadFile(false);
        }

        /// <summary>
        /// Takes an object so it can be started as a thread entry with a boxed bool; anything else
        /// fails the cast. AutoClose true disables Cancel and closes the form as soon as all files
        /// are in, without enabling Save or Open. Every control change goes through Invoke, so the
        /// form's handle must already exist when this runs.
        /// </summary>
        public void DownloadFile(object AutoClose)
        {
            this.Invoke(new SetControlEnabledDelegate(this.SetControlEnabled), new object[] { btnSave, false });
            this.Invoke(new SetControlEnabledDelegate(this.SetControlEnabled), new object[] { btnOpen, false });
            if ((bool)AutoClose)
            {
                this.Invoke(new SetControlEnabledDelegate(this.SetControlEnabled), new object[] { btnCancel, false });
            }
            else
            {
                this.Invoke(new SetControlEnabledDelegate(this.SetControlEnabled), new object[] { btnCancel, true });
            }
            Canceled = false;
            ReadyforSave = false;

            // An AppOnline of 1 selects the server FileDownload proxy; any other value uses
            // WebSim, whose loop below is the same except that FilePartCount returns the size
            // through out instead of ref.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
            {
                FileDownload objFileDat = new Velreto.Server.FileDownload();
                try
                {
                    SecurityContext p_objSecCtx = (SecurityContext)Cache.GetCacheObject("SecurityContext");
                    for (int Current = 0; Current < FilePath.Length; Current++)
                    {
                        // -1 is sent when EMR is set; otherwise the user's org unit scopes the
                        // lookup.
                        int iOrgUnitID = bEMR ? -1 : p_objSecCtx.OrgUnitID;
                        Int64 FileSize = 0;
                        List<byte[]> FileDataParts = new List<byte[]>();
                        // Returns the number of parts and writes the file's total byte count into
                        // FileSize, which sizes the buffer below. A fresh key is generated for
                        // this call and for each part request.
                        int TotalParts = objFileDat.FilePartCount(iOrgUnitID, FilePath[Current], p_objSecCtx.GenerateKey(), ref FileSize);
                        this.Invoke(new SetProgressMaxDelegate(this.SetProgressMax), new object[] { progressBar1, TotalParts });
                        // Parts are numbered from 1. A cancel stops the loop after the part
                        // already in progress.
                        for (int i = 1; i <= TotalParts && !Canceled; i++)
                        {
                            FileDataParts.Add(Convert.FromBase64String(objFileDat.GetFile(iOrgUnitID, FilePath[Current], i,
                                                                                          p_objSecCtx.GenerateKey())));
                            this.Invoke(new SetProgressValueDelegate(this.SetProgressValue), new object[] { progressBar1, i });
                        }
                        if (!Canceled)
                        {
                            // FileSize is reused here as the write offset. Example: parts of 4, 4
                            // and 2 bytes with a reported size of 10 are copied to offsets 0, 4
                            // and 8. If the parts add up to more than the reported size, BlockCopy
                            // throws and the catch below reports it.
                            byte[] FileBytes = new byte[FileSize];
                            FileSize = 0;
                            foreach (byte[] item in FileDataParts)
                            {
                                Buffer.BlockCopy(item, 0, FileBytes, (int)FileSize, item.Length);
                                FileSize += item.Length;
                            }
                            FileData.Add(FileBytes);
                        }
                        else
                        {
                            // A cancel discards this file's parts and closes the form; files
                            // finished earlier stay in FileData.
                            this.Invoke(new MethodInvoker(this.Close));
                            return;
                        }
                        // Advances the file counter by one after each completed file.
                        this.Invoke(new SetProgressIncDelegate(this.SetProgressInc), new object[] { progressBar2, 1 });
                    }
                    ReadyforSave = true;
                    if ((bool)AutoClose)
                    {
                        this.Invoke(new MethodInvoker(this.Close));
                        return;
                    }
                    this.Invoke(new SetControlEnabledDelegate(this.SetControlEnabled), new object[] { btnSave, true });
                    this.Invoke(new SetControlEnabledDelegate(this.SetControlEnabled), new object[] { btnOpen, true });
                }
                catch (System.Threading.ThreadAbortException)
                {
                    Close();
                    //Close the form, no need to show message.
                }
                catch (Exception ex)
                {
                    // Both messages go through Invoke so the boxes are raised on the UI thread.
                    this.Invoke(new ShowMessageDelegate(this.ShowMessage), new object[] { ex.Message });
                    this.Invoke(new ShowMessageDelegate(this.ShowMessage), new object[] { "Error Retrieving File from Server." });
                    Close();
                }

            }
            else
            {
                // Runs the same sequence as the online branch, against WebSim.
                WebSim objFileDat = new WebSim();
                
                try
                {
                    SecurityContext p_objSecCtx = (SecurityContext)Cache.GetCacheObject("SecurityContext");
                    for (int Current = 0; Current < FilePath.Length; Current++)
                    {
                        int iOrgUnitID = bEMR ? -1 : p_objSecCtx.OrgUnitID;
                        Int64 FileSize = 0;
                        List<byte[]> FileDataParts = new List<byte[]>();
                        int TotalParts = objFileDat.FilePartCount(iOrgUnitID, FilePath[Current], p_objSecCtx.GenerateKey(), out FileSize);
                        this.Invoke(new SetProgressMaxDelegate(this.SetProgressMax), new object[] { progressBar1, TotalParts });
                        for (int i = 1; i <= TotalParts && !Canceled; i++)
                        {
                            FileDataParts.Add(Convert.FromBase64String(objFileDat.GetFile(iOrgUnitID, FilePath[Current], i,
                                                                                          p_objSecCtx.GenerateKey())));
                            this.Invoke(new SetProgressValueDelegate(this.SetProgressValue), new object[] { progressBar1, i });
                        }
                        if (!Canceled)
                        {
                            byte[] FileBytes = new byte[FileSize];
                            FileSize = 0;
                            foreach (byte[] item in FileDataParts)
                            {
                                Buffer.BlockCopy(item, 0, FileBytes, (int)FileSize, item.Length);
                                FileSize += item.Length;
                            }
                            FileData.Add(FileBytes);
                        }
                        else
                        {
                            this.Invoke(new MethodInvoker(this.Close));
                            return;
                        }
                        this.Invoke(new SetProgressIncDelegate(this.SetProgressInc), new object[] { progressBar2, 1 });
                    }
                    ReadyforSave = true;
                    if ((bool)AutoClose)
                    {
                        this.Invoke(new MethodInvoker(this.Close));
                        return;
                    }
                    this.Invoke(new SetControlEnabledDelegate(this.SetControlEnabled), new object[] { btnSave, true });
                    this.Invoke(new SetControlEnabledDelegate(this.SetControlEnabled), new object[] { btnOpen, true });
                }
                catch (System.Threading.ThreadAbortException)
                {
                    Close();
                    //Close the form, no need to show message.
                }
                catch (Exception ex)
                {
                    this.Invoke(new ShowMessageDelegate(this.ShowMessage), new object[] { ex.Message });
                    this.Invoke(new ShowMessageDelegate(this.ShowMessage), new object[] { "Error Retrieving File from Server." });
                    Close();
                }
            }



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

        /// <summary>
        /// Each delegate and method pair below lets DownloadFile change a control from a worker
        /// thread by handing the call to Invoke.
        /// </summary>
        public delegate void SetControlEnabledDelegate(Control c, bool Enabled);
        private void SetControlEnabled(Control c, bool Enabled)
        {
            c.Enabled = Enabled;
        }

        public delegate void SetProgressMaxDelegate(ProgressBar p, int MaxValue);
        private void SetProgressMax(ProgressBar p, int MaxValue)
        {
            p.Maximum = MaxValue;
        }

        public delegate void SetProgressValueDelegate(ProgressBar p, int Value);
        private void SetProgressValue(ProgressBar p, int Value)
        {
            p.Value = Value;
        }

        public delegate void SetProgressIncDelegate(ProgressBar p, int Value);
        /// <summary>
        /// Adds to the current value instead of replacing it; the sum must stay within the bar's
        /// Maximum or the ProgressBar throws.
        /// </summary>
        private void SetProgressInc(ProgressBar p, int Value)
        {
            p.Value = p.Value + Value;
        }

        public delegate void ShowMessageDelegate(string Message);
        private void ShowMessage(string Message)
        {
            MessageBox.Show(Message);
        }


        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFileDownload));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnOpen = new Velreto.Client.Common.VelretoButton();
            this.btnSave = new Velreto.Client.Common.VelretoButton();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(8, 12);
            this.progressBar1.Maximum = 10;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(376, 23);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 0;
            // 
            // btnOpen
            // 
            this.btnOpen.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOpen.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpen.Icon = "go_24";
            this.btnOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOpen.Location = new System.Drawing.Point(218, 66);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Padding = new System.Windows.Forms.Padding(0, 0, 9, 0);
            this.btnOpen.Size = new System.Drawing.Size(80, 32);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "Open";
            this.btnOpen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Icon = "save_24";
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(132, 66);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.btnSave.Size = new System.Drawing.Size(80, 32);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(304, 66);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(8, 37);
            this.progressBar2.Maximum = 10;
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(376, 23);
            this.progressBar2.Step = 1;
            this.progressBar2.TabIndex = 4;
            // 
            // FormFileDownload
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(392, 110);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormFileDownload";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "File Download";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// While a download runs, this only raises the flag, which the loop sees between parts.
        /// Once all files are ready, Cancel closes the form directly.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Canceled = true;
            if (ReadyforSave)
                this.Close();
        }

        /// <summary>
        /// Finds any file in the chosen folder whose name starts with the chosen base name and ends
        /// with the same extension, by putting a wildcard before the last dot. Example:
        /// C:\out\scan.txt gives the pattern scan*.txt in C:\out\, which matches scan.txt and
        /// scan-PART1.txt; a name without a dot, such as scan, becomes scan*.
        /// </summary>
        private bool CheckFileExists(string FullFile)
        {
            bool bExists = false;
            string Folder = FullFile.Substring(0, FullFile.LastIndexOf("\\") + 1);
            string File = FullFile.Substring(FullFile.LastIndexOf("\\") + 1);
            File = File.Insert(File.LastIndexOf(".") == -1 ? File.Length : File.LastIndexOf("."), "*");
            if (Directory.GetFiles(Folder, File, SearchOption.TopDirectoryOnly).Length > 0)
                bExists = true;
            return (bExists);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The extension is taken from the first path, from its last dot on; a path with no dot
            // makes Substring(-1) throw. Example: a path ending in .txt gives the filter txt files
            // (*.txt)|*.txt|All files (*.*)|*.*.
            string extention = FilePath[0].Substring(FilePath[0].LastIndexOf("."));
            SaveFileDialog objSaveFileDialog = new SaveFileDialog();
            objSaveFileDialog.Filter = extention.Substring(1) + " files (*" + extention.ToString() + ")|*" +
                                       extention.ToString() + "|All files (*.*)|*.*";
            objSaveFileDialog.FilterIndex = 1;
            objSaveFileDialog.RestoreDirectory = true;

            if (objSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Stream fileStream;
                // A single file is written under exactly the name the user chose.
                if (FileData.Count == 1)
                {
                    if ((fileStream = objSaveFileDialog.OpenFile()) != null)
                    {
                        fileStream.Write(FileData[0], 0, FileData[0].Length);
                        fileStream.Close();
                        this.Close();
                    }
                }
                else
                {
                    // With several files, the chosen name is never written as is; each file gets
                    // -PARTn before the extension. The user is asked first if any matching file
                    // already exists.
                    if (CheckFileExists(objSaveFileDialog.FileName))
                    {
                        if (MessageBox.Show("This is a multipart file and there are files that may be overwritten if saved with this filename. Are you sure you want to continue?", "Continue Save?", MessageBoxButtons.YesNo) == DialogResult.No)
                            return;
                    }
                    for (int i = 0; i < FileData.Count; i++)
                    {
                        string FileName = objSaveFileDialog.FileName;
                        // Example: C:\out\scan.txt yields C:\out\scan-PART1.txt,
                        // C:\out\scan-PART2.txt and so on; with no dot, the suffix goes at the
                        // end. FileMode.Create overwrites an existing part.
                        FileName = FileName.Insert(FileName.LastIndexOf(".") == -1 ? FileName.Length : FileName.LastIndexOf("."), "-PART" + (i + 1).ToString());
                        fileStream = new FileStream(FileName, FileMode.Create, FileAccess.Write);
                        fileStream.Write(FileData[i], 0, FileData[i].Length);
                        fileStream.Close();
                    }
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Writes each FileData entry to a temporary file in the temp folder under the
        /// application's base directory, using the extension of the matching FilePath. It then
        /// hands each written file to the shell to open and closes the form.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            string tempfilename = "";
            string Extention = FilePath[0].Substring(FilePath[0].LastIndexOf("."));
            List<string> TempFiles = new List<string>();
            for (int x = 0; x < FileData.Count; x++)
            {
                Extention = FilePath[x].Substring(FilePath[x].LastIndexOf("."));
                // Find a temporary file name that is not yet in use.
                int i;
                // Tries output0, output1 and so on up to output9998 and stops at the first name
                // that does not exist; other exceptions are ignored and the next number is tried.
                // Example: if output0.txt and output1.txt exist, output2.txt is used.
                for (i = 0; i < 9999; i++)
                {
                    try
                    {
                        tempfilename = AppDomain.CurrentDomain.BaseDirectory + @"temp\" + "output" + i.ToString() + Extention;

                        if (!System.IO.File.Exists(tempfilename))
                        {
                            break;
                        }
                    }
                    catch (FileNotFoundException)
                    {
                        break;
                    }
                    catch
                    {
                    }
                }

                // i reaches 9999 only when no free name was found, and then this file is skipped
                // with a message.
                if (i < 9999)
                {
                    // Create the temporary file. Write out the contents of the byte array.
                    FileStream fileStream = new FileStream(tempfilename, FileMode.Create, FileAccess.Write);
                    fileStream.Write(FileData[x], 0, FileData[x].Length);
                    fileStream.Close();
                    TempFiles.Add(tempfilename);
                }
                else
                {
                    MessageBox.Show("Error Creating Temporary File for Open");
                }
            }
            foreach (string File in TempFiles)
            {
                try
                {
                    System.Diagnostics.Process.Start(File);
                }
                catch (System.ComponentModel.Win32Exception w)
                {
                    // For this error code, runs shell32's OpenAs_RunDLL through rundll32 so the
                    // user can pick a program. Any other Win32Exception is ignored and the next
                    // file is tried.
                    if (w.ErrorCode == -2147467259)
                    {
                        string windir = Environment.GetEnvironmentVariable("WINDIR");
                        System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(windir + @"\system32\rundll32.exe");
                        startInfo.Arguments = windir + @"\system32\shell32.dll,OpenAs_RunDLL " + File;
                        System.Diagnostics.Process.Start(startInfo);
                    }
                }
            }

            this.Close();
        }
    }
}
