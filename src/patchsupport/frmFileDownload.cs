/*
 * Shows a download window that fetches a set of patch files on a worker thread, rebuilds each one
 * from ten parts, checks it against an MD5 hash and writes it to disk, while driving two progress
 * bars and a time estimate. Initialize stores the file table, host name and patch tables, then
 * LoadForm loads the news browsers, shows the form and starts DownloadFiles. Each type 1 file
 * first tries the local patch, S3 and main patch servers from the PatchServer table in PatchOrder,
 * then falls back to the main host; other file types go straight to the main host. Every control
 * update from the worker goes through Invoke to the small Set methods, and the outcome is left in
 * PatchError when the form closes.
 */
using Velreto.Server;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace patchsupport
{
    /// <summary>
    /// Callers construct it and then call Initialize, which shows the form itself. The form has no
    /// control box, so it closes only through SetFinished, CatchTheadError or the launch button.
    /// </summary>
    public class frmFileDownload : Form
    {
        #region Form Data

        private ProgressBar prgTotal;
        private ProgressBar prgFile;
        private Label label1;
        private Label lblFile;

        private Container components = null;

        /// <summary>
        /// Maps keys to PatchFile entries. Only the values are used, in the Hashtable's own
        /// enumeration order, which need not match insertion order.
        /// </summary>
        private Hashtable htFiles;

        private Label label2;
        private Label lblTime;
        /// <summary>
        /// Total progress units across all files. It becomes prgTotal.Maximum, truncated to int,
        /// and each file adds FileUnits / 10 per part.
        /// </summary>
        private long OverallFileUnits;

        /// <summary>
        /// Base address of the main host; the web service path is appended to it.
        /// </summary>
        private string HostName;

        /// <summary>
        /// PatchServer rows list alternate servers by type and order; PatchParms rows supply the
        /// news page addresses.
        /// </summary>
        private DataTable dtPatch;
        private DataTable dtParm;
        #endregion

        #region AWS Code

        /// <summary>
        /// Millisecond precision with a literal Z. It is applied only after conversion to UTC, so
        /// the suffix is accurate.
        /// </summary>
        private const string csISODateFormat = "yyyy-MM-ddTHH:mm:ss.fffZ";
        private const string csAmazonS3 = "AmazonS3";
        private const string cAWSAccessKeyId = "YOUR_AWS_ACCESS_KEY_ID";
        private Button btnLaunch6N;
        private CheckBox chkAutoLaunch;
        private const string cAWSSecretKey = "YOUR_AWS_SECRET_KEY";
        private TabControl tabControl1;
        private TabPage tab1;
        private TabPage tab2;
        private WebBrowser brwMain;
        private WebBrowser brwCustomer;

        /// <summary>
        /// Drops sub-millisecond ticks, so the timestamp sent carries no more precision than the
        /// ISO string that gets signed.
        /// </summary>
        private DateTime Aws_GetDatestamp()
        {
            DateTime timeStamp = DateTime.Now;
            return new DateTime(timeStamp.Year, timeStamp.Month, timeStamp.Day, timeStamp.Hour, timeStamp.Minute, timeStamp.Second, timeStamp.Millisecond, DateTimeKind.Local);
        }
        private string Aws_GetISOtimeStamp(DateTime timeStamp)
        {
            return timeStamp.ToUniversalTime().ToString(csISODateFormat, System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Signs "AmazonS3" + operation + the ISO UTC timestamp with HMAC-SHA1, keyed by the UTF-8
        /// bytes of the secret key, and returns the result as Base64. The caller must send the same
        /// timestamp it signed.
        /// </summary>
        private string Aws_GetSignature(string operation, DateTime timeStamp)
        {
            string StringToSign = csAmazonS3 + operation + Aws_GetISOtimeStamp(timeStamp);
            UTF8Encoding encoding = new UTF8Encoding();

            HMACSHA1 signature = new HMACSHA1(encoding.GetBytes(cAWSSecretKey));
            return Convert.ToBase64String(signature.ComputeHash(encoding.GetBytes(StringToSign.ToCharArray())));
        }
        #endregion

        /// <summary>
        /// Rate samples keyed by their own value, so GetByIndex walks them in ascending order; the
        /// trimmed average relies on that order.
        /// </summary>
        SortedList RateList = new SortedList();
        /// <summary>
        /// Starts five days back, so the first UpdateDisplay call always passes the three-second
        /// throttle and sets the time label at once.
        /// </summary>
        DateTime LastUpdate = DateTime.Now.AddDays(-5);

        /// <summary>
        /// Stays 1 unless a success path sets it to 0; a thread error sets it back to 1 before
        /// closing.
        /// </summary>
        public int PatchError = 1;
        public const string CONFIG_FILE = "6NApp.info";

        /// <summary>
        /// A value of 1 selects the compact layout and the restart message; any other value shows
        /// the news tabs and the launch controls.
        /// </summary>
        private int Mode;

        public frmFileDownload()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Call it once, right after the constructor. It ends in LoadForm, which shows the form and
        /// starts the download thread, so every field must be set before that call.
        /// </summary>
        public void Initialize(Hashtable htFiles, long OverallFileUnits, string HostName, DataSet PatchDS, int Mode)
        {
            this.Mode = Mode;

            // Hides the tabs and launch controls and shrinks the window. The progress controls
            // stay in view because they are anchored to the bottom edge.
            if(Mode == 1)
            {
                tabControl1.Visible = false;
                btnLaunch6N.Visible = false;
                chkAutoLaunch.Visible = false;
                this.Size = new Size(847, 172);
            }
            
            this.HostName = HostName;
            this.htFiles = htFiles;
            this.OverallFileUnits = OverallFileUnits;
            // Both tables must exist in the data set; a missing name gives null here and fails
            // later in LoadForm or DownloadFiles.
            this.dtPatch = PatchDS.Tables["PatchServer"];
            this.dtParm = PatchDS.Tables["PatchParms"];
            LoadForm();

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The launch button starts disabled. It is enabled only when the download finishes or when
        /// no download is needed.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFileDownload));
            this.prgTotal = new System.Windows.Forms.ProgressBar();
            this.prgFile = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFile = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.btnLaunch6N = new System.Windows.Forms.Button();
            this.chkAutoLaunch = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab1 = new System.Windows.Forms.TabPage();
            this.brwMain = new System.Windows.Forms.WebBrowser();
            this.tab2 = new System.Windows.Forms.TabPage();
            this.brwCustomer = new System.Windows.Forms.WebBrowser();
            this.tabControl1.SuspendLayout();
            this.tab1.SuspendLayout();
            this.tab2.SuspendLayout();
            this.SuspendLayout();
            // 
            // prgTotal
            // 
            this.prgTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.prgTotal.Location = new System.Drawing.Point(12, 637);
            this.prgTotal.Name = "prgTotal";
            this.prgTotal.Size = new System.Drawing.Size(808, 23);
            this.prgTotal.TabIndex = 0;
            // 
            // prgFile
            // 
            this.prgFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.prgFile.Location = new System.Drawing.Point(12, 684);
            this.prgFile.Name = "prgFile";
            this.prgFile.Size = new System.Drawing.Size(808, 23);
            this.prgFile.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(12, 622);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Total Progress";
            // 
            // lblFile
            // 
            this.lblFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFile.Location = new System.Drawing.Point(12, 669);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(584, 16);
            this.lblFile.TabIndex = 3;
            this.lblFile.Text = "Downloading File";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(12, 716);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "Estimated Time Remaining:";
            // 
            // lblTime
            // 
            this.lblTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTime.Location = new System.Drawing.Point(148, 716);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(448, 16);
            this.lblTime.TabIndex = 5;
            // 
            // btnLaunch6N
            // 
            this.btnLaunch6N.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLaunch6N.Enabled = false;
            this.btnLaunch6N.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLaunch6N.Image = ((System.Drawing.Image)(resources.GetObject("btnLaunch6N.Image")));
            this.btnLaunch6N.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLaunch6N.Location = new System.Drawing.Point(839, 658);
            this.btnLaunch6N.Name = "btnLaunch6N";
            this.btnLaunch6N.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.btnLaunch6N.Size = new System.Drawing.Size(167, 74);
            this.btnLaunch6N.TabIndex = 6;
            this.btnLaunch6N.Text = "Launch";
            this.btnLaunch6N.UseVisualStyleBackColor = true;
            this.btnLaunch6N.Click += new System.EventHandler(this.btnLaunch6N_Click);
            // 
            // chkAutoLaunch
            // 
            this.chkAutoLaunch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAutoLaunch.AutoSize = true;
            this.chkAutoLaunch.Location = new System.Drawing.Point(839, 637);
            this.chkAutoLaunch.Name = "chkAutoLaunch";
            this.chkAutoLaunch.Size = new System.Drawing.Size(172, 17);
            this.chkAutoLaunch.TabIndex = 8;
            this.chkAutoLaunch.Text = "Start when download complete";
            this.chkAutoLaunch.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tab1);
            this.tabControl1.Controls.Add(this.tab2);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(994, 597);
            this.tabControl1.TabIndex = 9;
            // 
            // tab1
            // 
            this.tab1.Controls.Add(this.brwMain);
            this.tab1.Location = new System.Drawing.Point(4, 22);
            this.tab1.Name = "tab1";
            this.tab1.Padding = new System.Windows.Forms.Padding(3);
            this.tab1.Size = new System.Drawing.Size(986, 571);
            this.tab1.TabIndex = 0;
            this.tab1.Text = "News";
            this.tab1.UseVisualStyleBackColor = true;
            // 
            // brwMain
            // 
            this.brwMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.brwMain.Location = new System.Drawing.Point(3, 3);
            this.brwMain.MinimumSize = new System.Drawing.Size(20, 20);
            this.brwMain.Name = "brwMain";
            this.brwMain.Size = new System.Drawing.Size(980, 565);
            this.brwMain.TabIndex = 8;
            // 
            // tab2
            // 
            this.tab2.Controls.Add(this.brwCustomer);
            this.tab2.Location = new System.Drawing.Point(4, 22);
            this.tab2.Name = "tab2";
            this.tab2.Padding = new System.Windows.Forms.Padding(3);
            this.tab2.Size = new System.Drawing.Size(986, 571);
            this.tab2.TabIndex = 1;
            this.tab2.Text = "Customer News";
            this.tab2.UseVisualStyleBackColor = true;
            // 
            // brwCustomer
            // 
            this.brwCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.brwCustomer.Location = new System.Drawing.Point(3, 3);
            this.brwCustomer.MinimumSize = new System.Drawing.Size(20, 20);
            this.brwCustomer.Name = "brwCustomer";
            this.brwCustomer.Size = new System.Drawing.Size(980, 565);
            this.brwCustomer.TabIndex = 0;
            // 
            // frmFileDownload
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1018, 744);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnLaunch6N);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.prgFile);
            this.Controls.Add(this.prgTotal);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.chkAutoLaunch);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmFileDownload";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Patch File Download";
            this.tabControl1.ResumeLayout(false);
            this.tab1.ResumeLayout(false);
            this.tab2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Download Code
        /// <summary>
        /// Hashes the whole buffer with MD5 and renders it in BitConverter's form: uppercase hex
        /// pairs joined by hyphens. The comparison is exact and case-sensitive, so the expected
        /// hash must use that same form.
        /// </summary>
        private bool CheckHash(byte[] FileBytes, string CheckHash)
        {
            HashAlgorithm alg = HashAlgorithm.Create("MD5");
            string FileBytesToHash = BitConverter.ToString(alg.ComputeHash(FileBytes));
            if (CheckHash == FileBytesToHash)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Called after every part from the download thread. It turns the part's duration into a
        /// rate, averages the rates and projects the remaining time onto the total bar.
        /// </summary>
        private void UpdateDisplay(TimeSpan ts, long FileUnits)
        {
            Int32 TotalSeconds;
            Int32 Minutes;
            Int32 Seconds;

            TimeSpan sinceUipdate;


            try
            {
                // Seconds per progress unit for one part, since each part is worth FileUnits / 10
                // units. For example, a part of a 500-unit file that takes 2 s gives 2 / 50 =
                // 0.04. The integer division runs before the conversion.
                double rate = (double)ts.TotalSeconds / Convert.ToDouble(FileUnits / 10);

                // Add throws on a duplicate key, so a rate equal to one already stored is not
                // recorded again.
                try { RateList.Add(rate, rate); }
                catch { }

                double AvgRate;

                // Once there are more than ten samples, the lowest and highest tenth are dropped
                // and the rest averaged. With 25 samples, RemoveAmount is 2 (2.5 rounds to even in
                // Convert.ToInt32), so indices 2 to 22 give 21 samples.
                if (RateList.Count > 10)
                {
                    int RemoveAmount = Convert.ToInt32(Convert.ToDouble(RateList.Count) * .1);

                    double Hold = 0;
                    int Count = 0;
                    for (int i = 0 + RemoveAmount; i < RateList.Count - RemoveAmount; i++)
                    {
                        Hold += Convert.ToDouble(RateList.GetByIndex(i));
                        Count++;
                    }

                    AvgRate = Hold / Count;
                }
                else
                {
                    // With ten or fewer samples the latest rate alone is used, so early estimates
                    // swing with each part.
                    AvgRate = rate;
                }

                // Remaining seconds are the average rate times the units still missing on the
                // total bar. At 0.04 s per unit with 1000 units left, this gives 40, shown as 0
                // minutes 40 seconds.
                TotalSeconds = Convert.ToInt32(AvgRate * Convert.ToDouble(prgTotal.Maximum - prgTotal.Value));

            }
            catch
            {
                // A file under 10 units makes the divisor zero, and the resulting infinity or NaN
                // makes Convert.ToInt32 throw. That failure, like any other here, shows zero time.
                TotalSeconds = 0;
            }

            Minutes = TotalSeconds / 60;
            Seconds = TotalSeconds % 60;

            sinceUipdate = DateTime.Now - LastUpdate;

            // Limits label updates to one every three seconds. The day, hour and minute checks
            // cover gaps where Seconds alone has wrapped back below three.
            if (sinceUipdate.Days > 0 || sinceUipdate.Hours > 0 || sinceUipdate.Minutes > 0 || sinceUipdate.Seconds >= 3)
            {
                LastUpdate = DateTime.Now;
                // Invoke is required because this method runs on the download thread.
                this.Invoke(new SetTimeLabelDelegate(this.SetTimeLabel), new object[] { Minutes.ToString() + " minutes " + Seconds.ToString() + " seconds" });
            }
            this.Update();
        }

        /// <summary>
        /// Writes the file only when the MD5 check passes.
        /// </summary>
        private bool CompleteFile(List<byte[]> FileParts, string LocalFilename, string CheckHashValue)
        {
            return CompleteFile(FileParts, LocalFilename, CheckHashValue, false);
        }

        /// <summary>
        /// Joins the parts in list order into one buffer, then writes it only if the hash matches
        /// or OverrideHash is set. On a mismatch it returns false without touching any existing
        /// file; otherwise the file is created or truncated.
        /// </summary>
        private bool CompleteFile(List<byte[]> FileParts, string LocalFilename, string CheckHashValue, bool OverrideHash)
        {
            bool Complete = false;
            long totalLength = 0;
            foreach (byte[] b in FileParts)
            {
                totalLength += b.Length;
            }
            byte[] curr = new byte[totalLength];
            long currOffset = 0;
            foreach (byte[] b in FileParts)
            {
                System.Buffer.BlockCopy(b, 0, curr, (int)currOffset, b.Length);
                currOffset += b.Length;
            }

            // The non-short-circuit | still computes the hash when OverrideHash is true; the
            // result is the same either way.
            if (CheckHash(curr, CheckHashValue) | OverrideHash)
            {
                FileStream fs = new FileStream(LocalFilename, FileMode.Create, FileAccess.Write);
                fs.Write(curr, 0, curr.Length);
                fs.Close();
                Complete = true;
            }
            return Complete;
        }

        /// <summary>
        /// Each setter below touches a control directly and must run on the UI thread; the worker
        /// reaches them through Invoke with the matching delegate.
        /// </summary>
        public delegate void SetTotalMaxDelegate(Int32 value);
        private void SetTotalMax(Int32 value)
        {
            prgTotal.Maximum = value;
        }
        public delegate void SetTotalValueDelegate(Int32 value);
        private void SetTotalValue(Int32 value)
        {
            prgTotal.Value = value;
        }
        public delegate void SetTotalAddDelegate(Int32 value);
        private void SetTotalAdd(Int32 value) 
        { 
            // Also receives negative values, which take back the units of a failed attempt.
            prgTotal.Value += value; 
        }
        public delegate void SetFileMaxDelegate(Int32 value);
        private void SetFileMax(Int32 value)
        {
            prgFile.Maximum = value;
        }
        public delegate void SetFileValueDelegate(Int32 value);
        private void SetFileValue(Int32 value)
        {
            prgFile.Value = value;
        }
        public delegate void SetFileAddDelegate(string value);
        private void SetFileAdd(Int32 value)
        {
            prgFile.Value += value;
        }
        public delegate void SetFileLabelDelegate(string value);
        private void SetFileLabel(string value)
        {
            lblFile.Text = value;

        }
        public delegate void SetTimeLabelDelegate(string value);
        private void SetTimeLabel(string value)
        {
            lblTime.Text = value;
        }

        public delegate void CatchTheadErrorDelegate(Exception ex);
        /// <summary>
        /// Runs on the UI thread from the worker's outer catch. It shows the message and stack
        /// trace, marks the patch as failed and closes the form.
        /// </summary>
        private void CatchTheadError(Exception ex)
        {
            MessageBox.Show("Download Thread Error\r\n: " + ex.Message + ":" + ex.StackTrace);
            PatchError = 1;
            Close();
        }

        public delegate void SetFinishedDelegate();
        /// <summary>
        /// In Mode 1 the form shows a restart notice and closes as successful. Otherwise the launch
        /// button becomes active and the checkbox is locked; the form closes by itself only if
        /// auto-launch was checked.
        /// </summary>
        private void SetFinished()
        {
            if (Mode == 1)
            {
                MessageBox.Show("The application launcher has been updated. Please restart the application.");
                PatchError = 0;
                Close();
            }
            else
            {
                
                btnLaunch6N.Enabled = true;
                chkAutoLaunch.Enabled = false;
                if (chkAutoLaunch.Checked)
                {
                    PatchError = 0;
                    Close();
                }
                
            }
        }



        #endregion
        /// <summary>
        /// Runs on its own thread. It walks every file and for each one tries the sources in a
        /// fixed order until one yields a verified file. Any uncaught exception stops all remaining
        /// files.
        /// </summary>
        private void DownloadFiles()
        {
            try
            {
                // Client for the main host. It is used only when a file is not type 1 or when
                // every alternate server failed for it.
                FilePatching FilePatch = new FilePatching();
                FilePatch.Url = HostName + "/6nwebservice/filepatching.asmx";
                // Sets the total bar's maximum before any part is added, so the running additions
                // stay within range.
                this.Invoke(new SetTotalMaxDelegate(this.SetTotalMax), new object[] { (int)OverallFileUnits });
                DateTime dtNow;

                // One list is reused for every file and cleared before each attempt, so parts from
                // a failed source never mix with the next attempt.
                List<byte[]> RetrievedFileParts = new List<byte[]>();

                foreach (object keyName in htFiles.Keys)
                {
                    PatchFile existingFile = (PatchFile)htFiles[keyName];
                    bool Success = false;


                    int CurrTotalUnits = 0;
                    RetrievedFileParts.Clear();

                    // Only type 1 files use the alternate servers; other types skip straight to
                    // the main host.
                    if (existingFile.FileType == 1)
                    {
                        // Type 1 rows are local patch servers, tried in PatchOrder until one
                        // yields a file whose hash matches.
                        DataRow[] drPatch = dtPatch.Select("xApplicationPatchServerTypeID = 1", "PatchOrder");
                        for (int a = 0; a < drPatch.GetLength(0); a++)
                        {
                            this.Invoke(new SetFileLabelDelegate(this.SetFileLabel), new object[] { "Downloading File (from Local Patch - " + drPatch[a]["DisplayName"].ToString() + "): " + existingFile.LocalFile });

                            CurrTotalUnits = 0;
                            RetrievedFileParts.Clear();
                            try
                            {
                                FilePatching LocalFilePatch = new FilePatching();
                                LocalFilePatch.Url = drPatch[a]["Address"].ToString() + "/6nwebservice/filepatching.asmx";
                                // Parts are requested by index 1 to 10, and each adds a tenth of
                                // the file to the total bar. For a 1005-unit file that is 100
                                // units per part, so the remaining 5 units are never added.
                                for (int i = 1; i < 11; i++)
                                {
                                    dtNow = DateTime.Now;

                                    RetrievedFileParts.Add(LocalFilePatch.GetFileNew2(existingFile.ServerFile, i, existingFile.FileType));

                                    this.Invoke(new SetFileValueDelegate(this.SetFileValue), new object[] { i * 10 });
                                    this.Invoke(new SetTotalAddDelegate(this.SetTotalAdd), new object[] { (int)(existingFile.FileUnits / 10) });
                                    CurrTotalUnits += (int)(existingFile.FileUnits / 10);
                                    TimeSpan ts = DateTime.Now - dtNow;
                                    UpdateDisplay(ts, existingFile.FileUnits);
                                }

                                // On a hash mismatch, the units added in this attempt are taken
                                // back off the total bar and the file bar is reset before the next
                                // server is tried.
                                Success = CompleteFile(RetrievedFileParts, existingFile.LocalFile, existingFile.FileHash);
                                if (!Success)
                                {
                                    this.Invoke(new SetTotalAddDelegate(this.SetTotalAdd), new object[] { (Int32)(-CurrTotalUnits) });
                                    this.Invoke(new SetFileValueDelegate(this.SetFileValue), new object[] { (Int32)0 });
                                }
                                else
                                {
                                    break;
                                }
                            }
                            catch
                            {
                                // A network or service error counts as a failed attempt; the same
                                // rollback applies and the loop moves on.
                                Success = false;
                                this.Invoke(new SetTotalAddDelegate(this.SetTotalAdd), new object[] { (Int32)(-CurrTotalUnits) });
                                this.Invoke(new SetFileValueDelegate(this.SetFileValue), new object[] { (Int32)0 });
                            }


                        }
                        // A verified file skips all later sources. If no rows of this type exist,
                        // Success stays false and the next source type is tried.
                        if (Success) continue;

                        // Type 2 rows name S3 buckets by their Address.
                        DataRow[] drPatch2 = dtPatch.Select("xApplicationPatchServerTypeID = 2", "PatchOrder");
                        for (int a = 0; a < drPatch2.GetLength(0); a++)
                        {
                            this.Invoke(new SetFileLabelDelegate(this.SetFileLabel), new object[] { "Downloading File (from S3 - " + drPatch2[a]["DisplayName"].ToString() + "): " + existingFile.LocalFile });


                            CurrTotalUnits = 0;
                            RetrievedFileParts.Clear();
                            try
                            {
                                AmazonS3.AmazonS3 S3FilePatch = new AmazonS3.AmazonS3();
                                for (int i = 1; i < 11; i++)
                                {
                                    dtNow = DateTime.Now;

                                    // Finds where the file name starts: just after the last
                                    // forward slash or backslash, whichever comes later. For
                                    // example, bin\App.exe gives App.exe.
                                    int start = existingFile.LocalFile.LastIndexOf("/") < 0 ? 0 : existingFile.LocalFile.LastIndexOf("/") + 1;
                                    int start2 = existingFile.LocalFile.ToString().LastIndexOf("\\") < 0 ? 0 : existingFile.LocalFile.LastIndexOf("\\") + 1;

                                    int start0 = start < start2 ? start2 : start;

                                    string LocalFilename = existingFile.LocalFile.Substring(start0);

                                    DateTime CurrTime = Aws_GetDatestamp();
                                    // Objects are keyed as the lowercased file name plus ~ and a
                                    // zero-based part number, so app.exe~0 to app.exe~9. The same
                                    // CurrTime goes into both the request and its signature.
                                    AmazonS3.GetObjectResult sResult = S3FilePatch.GetObject(drPatch2[a]["Address"].ToString(), LocalFilename.ToLower() + "~" + (i - 1), false, true, true, cAWSAccessKeyId, CurrTime, true, Aws_GetSignature("GetObject", CurrTime), null);

                                    RetrievedFileParts.Add(sResult.Data);
                                    this.Invoke(new SetFileValueDelegate(this.SetFileValue), new object[] { i * 10 });
                                    this.Invoke(new SetTotalAddDelegate(this.SetTotalAdd), new object[] { (int)(existingFile.FileUnits / 10) });
                                    CurrTotalUnits += (int)(existingFile.FileUnits / 10);
                                    TimeSpan ts = DateTime.Now - dtNow;
                                    UpdateDisplay(ts, existingFile.FileUnits);

                                }
                                Success = CompleteFile(RetrievedFileParts, existingFile.LocalFile, existingFile.FileHash);
                                if (!Success)
                                {
                                    this.Invoke(new SetTotalAddDelegate(this.SetTotalAdd), new object[] { (Int32)(-CurrTotalUnits) });
                                    this.Invoke(new SetFileValueDelegate(this.SetFileValue), new object[] { (Int32)0 });
                                }
                                else
                                {
                                    break;
                                }
                            }
                            catch (Exception)
                            {
                                Success = false;
                                this.Invoke(new SetTotalAddDelegate(this.SetTotalAdd), new object[] { (Int32)(-CurrTotalUnits) });
                                this.Invoke(new SetFileValueDelegate(this.SetFileValue), new object[] { (Int32)0 });
                            }
                        }
                        if (Success) continue;


                        // Type 3 rows are the main patch servers, tried last among the alternates.
                        DataRow[] dr = dtPatch.Select("xApplicationPatchServerTypeID = 3", "PatchOrder");

                        for (int a = 0; a < dr.GetLength(0); a++)
                        {
                            this.Invoke(new SetFileLabelDelegate(this.SetFileLabel), new object[] { "Downloading File (from Main Patch - " + dr[a]["DisplayName"].ToString() + "): " + existingFile.LocalFile });

                            CurrTotalUnits = 0;
                            RetrievedFileParts.Clear();
                            try
                            {
                                FilePatching OldFilePatch = new FilePatching();
                                OldFilePatch.Url = dr[a]["Address"].ToString() + "/6nwebservice/filepatching.asmx";

                                for (int i = 1; i < 11; i++)
                                {
                                    dtNow = DateTime.Now;

                                    RetrievedFileParts.Add(OldFilePatch.GetFileNew2(existingFile.ServerFile, i, existingFile.FileType));

                                    this.Invoke(new SetFileValueDelegate(this.SetFileValue), new object[] { i * 10 });
                                    this.Invoke(new SetTotalAddDelegate(this.SetTotalAdd), new object[] { (int)(existingFile.FileUnits / 10) });
                                    CurrTotalUnits += (int)(existingFile.FileUnits / 10);
                                    TimeSpan ts = DateTime.Now - dtNow;
                                    UpdateDisplay(ts, existingFile.FileUnits);
                                }

                                Success = CompleteFile(RetrievedFileParts, existingFile.LocalFile, existingFile.FileHash);
                                if (!Success)
                                {
                                    this.Invoke(new SetTotalAddDelegate(this.SetTotalAdd), new object[] { (Int32)(-CurrTotalUnits) });
                                    this.Invoke(new SetFileValueDelegate(this.SetFileValue), new object[] { (Int32)0 });
                                }
                                else
                                {
                                    break;
                                }
                            }
                            catch
                            {
                                Success = false;
                                this.Invoke(new SetTotalAddDelegate(this.SetTotalAdd), new object[] { (Int32)(-CurrTotalUnits) });
                                this.Invoke(new SetFileValueDelegate(this.SetFileValue), new object[] { (Int32)0 });
                            }
                        }
                        if (Success) continue;
                    }
                    
                    // The main host is the final source. Unlike the alternates, a failure here is
                    // not caught per attempt and ends the whole run through the outer catch.
                    this.Invoke(new SetFileLabelDelegate(this.SetFileLabel), new object[] { "Downloading File (from Main Server): " + existingFile.LocalFile });
                    lblFile.Text = "Downloading File (from Main Server): " + existingFile.LocalFile;
                    CurrTotalUnits = 0;
                    RetrievedFileParts.Clear();
                    for (int i = 1; i < 11; i++)
                    {
                        dtNow = DateTime.Now;
                        RetrievedFileParts.Add(FilePatch.GetFileNew2(existingFile.ServerFile, i, existingFile.FileType));
                        this.Invoke(new SetFileValueDelegate(this.SetFileValue), new object[] { i * 10 });
                        this.Invoke(new SetTotalAddDelegate(this.SetTotalAdd), new object[] { (int)(existingFile.FileUnits / 10) });

                        CurrTotalUnits += (int)(existingFile.FileUnits / 10);
                        TimeSpan ts = DateTime.Now - dtNow;
                        UpdateDisplay(ts, existingFile.FileUnits);
                    }

                    // Only type 1 files are hash-checked here. For any other type, OverrideHash is
                    // true and the file is written unchecked. A type 1 mismatch throws and stops
                    // the remaining files.
                    if (!CompleteFile(RetrievedFileParts, existingFile.LocalFile, existingFile.FileHash, existingFile.FileType != 1))
                    {
                        throw new InvalidDataException("Checksum mismatch for downloaded file: " + existingFile.LocalFile);
                    }
                }
                // Reached only after every file has been written; it also runs when the table is
                // empty.
                this.Invoke(new SetFinishedDelegate(this.SetFinished));
            }
            catch (Exception ex)
            {
                // Any exception from the loop, including the checksum mismatch, is reported on the
                // UI thread and ends the download.
                this.Invoke(new CatchTheadErrorDelegate(this.CatchTheadError), new object[] { ex });
            }
        }

        /// <summary>
        /// Runs from Initialize. It reads the news addresses, shows the form and decides whether a
        /// download is needed, returning as soon as any worker thread has started.
        /// </summary>
        private void LoadForm()
        {
            String Url = "";
            String CustomerUrl = "";
            // ParmType 60 is the main news page and 61 the customer page. Rows come in
            // ApplicationFileParmID order, so a later row of the same type replaces an earlier
            // value.
            foreach (DataRow dr in dtParm.Select("ParmType = 60 or ParmType = 61", "ApplicationFileParmID"))
            {
                if ((int)dr["ParmType"] == 60)
                {
                    Url = dr["ParmValue"].ToString();
                }
                if ((int)dr["ParmType"] == 61)
                {
                    CustomerUrl = dr["ParmValue"].ToString();
                }
            }
            try
            {
                brwMain.Navigate(Url);
                brwMain.Refresh();
                // The customer tab stays only when its address is set.
                if (CustomerUrl.Length == 0)
                {
                    tabControl1.TabPages.Remove(tab2);
                }
                else
                {
                    brwCustomer.Navigate(CustomerUrl);
                    brwCustomer.Refresh();
                }
            }
            catch
            {
                // If navigation throws, both tabs are removed, leaving an empty tab control.
                tabControl1.TabPages.Remove(tab1);
                tabControl1.TabPages.Remove(tab2);
            }
            
            CenterToScreen();
            this.Show();

            this.Focus();

            // A single file with FileSize 0 needs no transfer, so the launch button is enabled at
            // once and no thread starts. With zero or several files, the thread always starts.
            if (htFiles.Count == 1)
            {

                foreach (object keyName in htFiles.Keys)
                {
                    if (((PatchFile)htFiles[keyName]).FileSize > 0)
                    {
                        // A new Thread is a foreground thread by default, so it keeps the process
                        // alive until the download ends.
                        Thread t = new Thread(DownloadFiles);
                        t.Start();

                    }
                    else
                    {
                        chkAutoLaunch.Enabled = false;
                        btnLaunch6N.Enabled = true;
                    }
                }
            }
            else
            {
                Thread t = new Thread(DownloadFiles);
                t.Start();
            }

        }


        /// <summary>
        /// Manual launch: closes with an OK result and marks the patch as successful.
        /// </summary>
        private void btnLaunch6N_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            PatchError = 0;
            Close();
        }

        /// <summary>
        /// Looks for registered browsers under the 32-bit registry view first, then under the
        /// native path, and returns true when any browser subkey exists.
        /// </summary>
        private bool CheckForBrowser()
        {
            Microsoft.Win32.RegistryKey sub = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\WOW6432Node\\Clients\\StartMenuInternet");
            if (sub == null)
            {
                sub = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Clients\\StartMenuInternet");
            }
            if (sub.GetSubKeyNames().Length != 0)
            {
                return true;
            }
            return false;
        }

    }
}
