/*
 * A Windows Forms control that holds a list of Page controls, shows one at a time with first,
 * previous, next and last buttons, and loads chart data for them on a thread-pool thread.
 * Initialize, from XML or from a dashboard row, sets the dashboard attributes, checks drilldown
 * and per-page access through the security context, and builds the pages. ReloadDashboard collects
 * report and document IDs from each page and maps page areas to keys in mdicPageAreas.
 * LoadAllAsync then fetches each DataSet and marshals it back with BeginInvoke to DataLoadAsync
 * and DocumentDataLoadAsync. Progress updates add up on the UI thread, and FinishLoading raises
 * Loaded once the bar reaches 100. The three context objects are static, so every instance shares
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Charting;
using Velreto.Client.Common;
using Velreto.Client.Dashboard.Admin;
using Velreto.Client.EMRData;
using Velreto.Client.EMRSecurity;

namespace Velreto.Client.Dashboard
{
    /// <summary>
    /// The main dashboard exposed as a distinct viewable area.
    /// </summary>
    public class Dashboard : UserControl
    {
        /// <summary>
        /// Hosts the page being shown; ShowPage and BindPages clear it and add pages back.
        /// </summary>
        private Panel pnlDashboard;

        private VelretoButton btnFirst;
        private VelretoButton btnNext;
        private VelretoButton btnPrev;
        private VelretoButton btnLast;
        private VelretoButton btnGo;
        private Label lblLoading;
        private ProgressBar prgDashboard;
        private Label lblPageCount;
        private Label lblPage;

        /// <summary>
        /// This field and the next two are static and are filled from Cache by the first
        /// constructor that finds them null, so all instances share the same contexts.
        /// </summary>
        private static Velreto.Client.EMRSecurity.EMRSecurityContext mobjEMRSecurity;
        private static SecurityContext mobjSecurity;
        private static ClientContext mobjClientContext;
        /// <summary>
        /// Cache of report DataSets keyed by report ID, or by "special" for the special list data.
        /// ReloadDashboard clears it. GetReportData and LoadAllAsync lock it while writing.
        /// </summary>
        private Dictionary<string,DataSet> mdicReportData;
        private Dictionary<string,DataSet> mdicDocumentData;
        /// <summary>
        /// Holds the DataSet from the single document fetch at the end of LoadAllAsync.
        /// </summary>
        private DataSet documents = null;
        /// <summary>
        /// Distinct report IDs gathered from every page, plus "special" when a page has special
        /// charts. Entries are only added, so the list persists across reloads.
        /// </summary>
        private List<string> mlistReportIDs;
        private List<string> mlistDocIDs;
        /// <summary>
        /// Maps a data key to the page areas that consume it. The key is "r_" plus a report ID,
        /// "special", or "doc", which is the one bucket for all document-field charts.
        /// </summary>
        private Dictionary<string,List<PageArea>> mdicPageAreas;
        private Panel pnlProgress;
        private PictureBox picLoading;
        /// <summary>
        /// Positions in Pages whose areas MapPageAreaReports has already mapped. The positions stop
        /// matching once pages move, which is why ReorderPages clears this list.
        /// </summary>
        List<int> indexes = new List<int>();

        /// <summary>
        /// Cached across child creations.
        /// </summary>
        public EMRSecurityContext EMRSecurityContext
        {
            get { return mobjEMRSecurity; }
        }

        /// <summary>
        /// Cached across child creations.
        /// </summary>
        public SecurityContext SecurityContext
        {
            get { return mobjSecurity; }
        }

        /// <summary>
        /// Cached across child creations.
        /// </summary>
        public ClientContext ClientContext
        {
            get { return mobjClientContext; }
        }

        private List<Page> mlistPages;

        /// <summary>
        /// Creates this control.
        /// </summary>
        public Dashboard()
        {
            // Each context is fetched only while its static field is still null, so later
            // instances reuse the first values, including a null one if the cache had none.
            if (mobjEMRSecurity == null)
                mobjEMRSecurity = (EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext");
            if (mobjSecurity == null)
                mobjSecurity = (SecurityContext)Cache.GetCacheObject("SecurityContext");
            if (mobjClientContext == null)
                mobjClientContext = (ClientContext)Cache.GetCacheObject("ClientContext");

            mlistPages = new List<Page>();

            mdicReportData = new Dictionary<string,DataSet>();
            mdicDocumentData = new Dictionary<string,DataSet>();

            mlistReportIDs = new List<string>();
            mlistDocIDs = new List<string>();

            mdicPageAreas = new Dictionary<string,List<PageArea>>();

            // Created once here so that UpdateDashProgress can post the same delegate from any
            // thread.
            DashProgressUpdatedEvent = new DashProgressUpdate(OnDashProgressUpdated);  
            mintLoadCt = 0;

            // The child controls exist only after this runs, and the CurrentPosition setter
            // touches the navigation buttons, so the setter can only be used afterwards.
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dashboard));
            this.pnlDashboard = new System.Windows.Forms.Panel();
            this.lblNoAccess = new System.Windows.Forms.Label();
            this.lblLoading = new System.Windows.Forms.Label();
            this.prgDashboard = new System.Windows.Forms.ProgressBar();
            this.lblPageCount = new System.Windows.Forms.Label();
            this.lblPage = new System.Windows.Forms.Label();
            this.pnlProgress = new System.Windows.Forms.Panel();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.btnGo = new Velreto.Client.Common.VelretoButton();
            this.btnLast = new Velreto.Client.Common.VelretoButton();
            this.btnFirst = new Velreto.Client.Common.VelretoButton();
            this.btnPrev = new Velreto.Client.Common.VelretoButton();
            this.btnNext = new Velreto.Client.Common.VelretoButton();
            this.lblAsOfDate = new System.Windows.Forms.Label();
            this.dtpAsOfDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.pnlDashboard.SuspendLayout();
            this.pnlProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDashboard
            // 
            this.pnlDashboard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            |System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDashboard.Controls.Add(this.lblNoAccess);
            this.pnlDashboard.Location = new System.Drawing.Point(3, 3);
            this.pnlDashboard.Name = "pnlDashboard";
            this.pnlDashboard.Size = new System.Drawing.Size(700, 254);
            this.pnlDashboard.TabIndex = 2;
            // 
            // lblNoAccess
            // 
            this.lblNoAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNoAccess.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoAccess.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(86)))), ((int)(((byte)(149)))));
            this.lblNoAccess.Location = new System.Drawing.Point(-3, 105);
            this.lblNoAccess.Name = "lblNoAccess";
            this.lblNoAccess.Size = new System.Drawing.Size(706, 43);
            this.lblNoAccess.TabIndex = 1;
            this.lblNoAccess.Text = "There are no dashboards available to you in this area.";
            this.lblNoAccess.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblNoAccess.Visible = false;
            // 
            // lblLoading
            // 
            this.lblLoading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            |System.Windows.Forms.AnchorStyles.Left)));
            this.lblLoading.AutoSize = true;
            this.lblLoading.Location = new System.Drawing.Point(3, 10);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(54, 13);
            this.lblLoading.TabIndex = 1;
            this.lblLoading.Text = "Loading...";
            // 
            // prgDashboard
            // 
            this.prgDashboard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            |System.Windows.Forms.AnchorStyles.Right)));
            this.prgDashboard.Location = new System.Drawing.Point(64, 8);
            this.prgDashboard.Name = "prgDashboard";
            this.prgDashboard.Size = new System.Drawing.Size(125, 18);
            this.prgDashboard.TabIndex = 0;
            // 
            // lblPageCount
            // 
            this.lblPageCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPageCount.AutoSize = true;
            this.lblPageCount.Location = new System.Drawing.Point(109, 269);
            this.lblPageCount.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new System.Drawing.Size(22, 13);
            this.lblPageCount.TabIndex = 24;
            this.lblPageCount.Text = "(of)";
            this.lblPageCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPage
            // 
            this.lblPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPage.AutoSize = true;
            this.lblPage.Location = new System.Drawing.Point(77, 269);
            this.lblPage.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(32, 13);
            this.lblPage.TabIndex = 23;
            this.lblPage.Text = "Page";
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlProgress
            // 
            this.pnlProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlProgress.Controls.Add(this.picLoading);
            this.pnlProgress.Controls.Add(this.lblLoading);
            this.pnlProgress.Controls.Add(this.prgDashboard);
            this.pnlProgress.Location = new System.Drawing.Point(483, 259);
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new System.Drawing.Size(220, 35);
            this.pnlProgress.TabIndex = 25;
            this.pnlProgress.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(193, 6);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(22, 22);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLoading.TabIndex = 2;
            this.picLoading.TabStop = false;
            // 
            // btnGo
            // 
            this.btnGo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnGo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGo.Icon = "change_24";
            this.btnGo.Location = new System.Drawing.Point(226, 259);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(78, 32);
            this.btnGo.TabIndex = 22;
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // btnLast
            // 
            this.btnLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLast.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnLast.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLast.Icon = "";
            this.btnLast.Image = global::Velreto.Client.Dashboard.Properties.Resources.moveToEnd;
            this.btnLast.Location = new System.Drawing.Point(188, 263);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(32, 24);
            this.btnLast.TabIndex = 1;
            this.btnLast.UseVisualStyleBackColor = false;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnFirst
            // 
            this.btnFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFirst.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnFirst.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFirst.Icon = "";
            this.btnFirst.Image = global::Velreto.Client.Dashboard.Properties.Resources.moveToStart;
            this.btnFirst.Location = new System.Drawing.Point(3, 263);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(32, 24);
            this.btnFirst.TabIndex = 1;
            this.btnFirst.UseVisualStyleBackColor = false;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrev.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrev.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrev.Icon = "";
            this.btnPrev.Image = global::Velreto.Client.Dashboard.Properties.Resources.movePrev;
            this.btnPrev.Location = new System.Drawing.Point(41, 263);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.btnPrev.Size = new System.Drawing.Size(32, 24);
            this.btnPrev.TabIndex = 1;
            this.btnPrev.UseVisualStyleBackColor = false;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnNext.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Icon = "";
            this.btnNext.Image = global::Velreto.Client.Dashboard.Properties.Resources.moveNext;
            this.btnNext.Location = new System.Drawing.Point(150, 263);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(32, 24);
            this.btnNext.TabIndex = 1;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblAsOfDate
            // 
            this.lblAsOfDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAsOfDate.AutoSize = true;
            this.lblAsOfDate.Location = new System.Drawing.Point(310, 269);
            this.lblAsOfDate.Name = "lblAsOfDate";
            this.lblAsOfDate.Size = new System.Drawing.Size(58, 13);
            this.lblAsOfDate.TabIndex = 26;
            this.lblAsOfDate.Text = "As of date:";
            // 
            // dtpAsOfDate
            // 
            this.dtpAsOfDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtpAsOfDate.Location = new System.Drawing.Point(372, 266);
            this.dtpAsOfDate.LowCalendar = 0;
            this.dtpAsOfDate.MonthOnly = false;
            this.dtpAsOfDate.Name = "dtpAsOfDate";
            this.dtpAsOfDate.Size = new System.Drawing.Size(91, 20);
            this.dtpAsOfDate.TabIndex = 27;
            // 
            // Dashboard
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.dtpAsOfDate);
            this.Controls.Add(this.lblAsOfDate);
            this.Controls.Add(this.pnlProgress);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.lblPageCount);
            this.Controls.Add(this.btnLast);
            this.Controls.Add(this.pnlDashboard);
            this.Controls.Add(this.btnFirst);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Name = "Dashboard";
            this.Size = new System.Drawing.Size(706, 294);
            this.pnlDashboard.ResumeLayout(false);
            this.pnlProgress.ResumeLayout(false);
            this.pnlProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Public check if value for the dashboard's handle is valid or not.
        /// </summary>
        public bool IsDashHandleValid()
        {
            // Any exception while reading Handle, such as on a disposed control, yields false. The
            // background loader checks this before each BeginInvoke.
            bool IsValid = false;
            try { IsValid = this.Handle != IntPtr.Zero; } catch { }
            return IsValid;
        }
        /// <summary>
        /// Adds a page to the dashboard.
        /// </summary>
        public void AddPage(Page page)
        {
            // Pages are matched by ID. A new page gets its Dashboard reference and the PageLoaded
            // handler. A page with an existing ID replaces the old one in its slot and is not
            // wired here.
            int index = PageNumber(page);
            if (index == -1){
                page.Dashboard = this;
                page.PageLoaded += new EventHandler(page_PageLoaded);
                Pages.Add(page);
            }
            else{
                Pages[index] = page;
            }

            // Rebuilds the panel after every add, so each call to AddPage re-adds all pages.
            BindPages();
        }

        private void BindPages()
        {
            try
            {
                // Clearing also removes lblNoAccess, which InitializeComponent placed in this
                // panel.
                pnlDashboard.Controls.Clear();
                for (int i = 0; i < Pages.Count; i++)
                {
                    Pages[i].Visible = i == CurrentPosition;
                    pnlDashboard.Controls.Add(Pages[i]);
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds a temporary Page from the name and searches by its ID, so the match depends on
        /// the ID that the Page constructor derives from the name. Returns -1 when there is no
        /// match.
        /// </summary>
        public int PageNumber(string pageName)
        {
            return PageNumber(new Page(pageName));
        }

        public int PageNumber(Page page)
        {
            return Pages.FindIndex(delegate(Page match)
            {
                return match.ID == page.ID;
            });
        }

        /// <summary>
        /// An unknown name removes nothing, but the pages are still renumbered. Neither overload
        /// adjusts CurrentPosition or the panel.
        /// </summary>
        public void RemovePage(string name)
        {
            int index = PageNumber(name);
            if (index != -1) Pages.RemoveAt(index);
            ReorderPages();
        }

        /// <summary>
        /// List.RemoveAt throws ArgumentOutOfRangeException for a number outside 0 to Count-1.
        /// </summary>
        public void RemovePage(int pageNumber)
        {
            Pages.RemoveAt(pageNumber);
            ReorderPages();
        }

        /// <summary>
        /// Reorders the pages in the list to provide a consistent orientation.
        /// </summary>
        public void ReorderPages()
        {
            // Sets each page's Order to its list position, for example 0, 1 and 2 for three pages.
            // It then forgets the mapped positions, so the next ReloadDashboard maps every
            // non-empty page again.
            for (int i = 0; i < Pages.Count; i++)
            {
                Pages[i].Order = i;
            }
            indexes.Clear();
        }

        /// <summary>
        /// Concatenates each page's own XML inside a pages element. With no pages the result is
        /// "&lt;pages&gt;&lt;/pages&gt;".
        /// </summary>
        public string GetPageDefinitions()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder("<pages>");

            foreach (Page page in Pages)
            {
                sb.Append(page.GetResult());
            }

            sb.Append("</pages>");

            return sb.ToString();
        }
        /// <summary>
        /// Gets the data for a report ID if the dashboard hasn't initialized.
        /// </summary>
        public DataSet GetReportData(string id)
        {
            // Fetches on a cache miss only. The as-of date comes from the picker and falls back to
            // now when the text is empty or does not parse. Client and unit are 0 when there is no
            // client context. Convert.ToInt32 throws for an ID such as "special".
            if (!mdicReportData.ContainsKey(id))
            {
                int clientID = mobjClientContext == null ? 0 : mobjClientContext.ID;
                int unitID = mobjClientContext == null ? 0 : mobjClientContext.UnitID;
                DateTime asOfDate = DateTime.Now;
                if (dtpAsOfDate.Text.Length > 0)
                {
                    try
                    {
                        asOfDate = DateTime.Parse(dtpAsOfDate.Text);
                    }
                    catch { }
                }
                DataSet ds = SummaryData.GetSummaryData(Convert.ToInt32(id), clientID, unitID, mobjSecurity.OrgUnitID, asOfDate);

                lock(mdicReportData)
                    mdicReportData[id] = ds;
            }

            return mdicReportData[id];
        }

        /// <summary>
        /// Writes a dashboard element with the five attributes that Initialize(XmlNode) reads back,
        /// followed by the pages block.
        /// </summary>
        public string GetResult()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendFormat("<dashboard id=\"{0}\" displayname=\"{1}\" securityname=\"{2}\" recordstatus=\"{3}\" description=\"{4}\">",
                ID,
                DisplayName,
                SecurityName,
                RecordStatus,
                Description);

            sb.Append(GetPageDefinitions());

            sb.Append("</dashboard>");

            return sb.ToString();
        }

        protected virtual DataSet RetrieveData()
        {
            return null;
        }

        /// <summary>
        /// Initializes this object from an XmlDocument.
        /// </summary>
        /// <param name="pXmlDoc">Document to use for properties.</param>
        public void Initialize(XmlDocument pXmlDoc)
        {
            // DateTime.MinValue means no effective date, so the picker keeps its current text.
            Initialize(pXmlDoc.DocumentElement, System.DateTime.MinValue);
        }

        /// <summary>
        /// Initializes this object from an XmlDocument.
        /// </summary>
        /// <param name="pXmlDoc">Document to use for properties.</param>
        public void Initialize(XmlDocument pXmlDoc, DateTime pdtEffectiveDate)
        {
            Initialize(pXmlDoc.DocumentElement, pdtEffectiveDate);
        }

        /// <summary>
        /// Initializes this object from an XmlNode
        /// </summary>
        /// <param name="pNode">Node to use for properties.</param>
        public void Initialize(XmlNode pNode)
        {
            Initialize(pNode, System.DateTime.MinValue);
        }

        /// <summary>
        /// Initializes this object from an XmlNode
        /// </summary>
        /// <param name="pNode">Node to use for properties.</param>
        public void Initialize(XmlNode pNode, DateTime pdtEffectiveDate)
        {
            // Each attribute must be present: SelectSingleNode returns null for a missing one, and
            // reading Value then throws. The numeric attributes must also parse as integers.
            ID = Convert.ToInt32(pNode.SelectSingleNode("@id").Value);
            DisplayName = pNode.SelectSingleNode("@displayname").Value;
            SecurityName = pNode.SelectSingleNode("@securityname").Value;
            RecordStatus = Convert.ToInt32(pNode.SelectSingleNode("@recordstatus").Value);
            Description = pNode.SelectSingleNode("@description").Value;

            // MinValue is the marker for no effective date. Any other date becomes the picker text
            // that later data fetches parse.
            if (pdtEffectiveDate != System.DateTime.MinValue)
                this.dtpAsOfDate.Text = pdtEffectiveDate.ToShortDateString();

            // Uses ID in the security check, so it must come after ID is assigned.
            SetDrilldownAllowed();
            
            // Pages are built only when none exist yet, so calling Initialize again keeps the
            // current pages.
            if (mlistPages.Count == 0)
            {
                string name;
                Page page;
                // The path is absolute, so it is evaluated from the root of the owning document
                // rather than relative to pNode.
                foreach (XmlNode pageNode in pNode.SelectNodes("/dashboard/pages/page"))
                {
                    // The id attribute is preferred and name is the fallback. A node with neither
                    // throws here.
                    name = (pageNode.SelectSingleNode("@id") ?? pageNode.SelectSingleNode("@name")).Value;
                    // In this path a page is added when the access check returns more than 0 and
                    // less than 3.
                    int access = mobjEMRSecurity.CheckFunctionalSecurity("Digital Dashboard", "Dashboard", ID.ToString(), "Page", name);
                    if (access > 0 && access < 3)
                    {
                        // AddPage wires the page and rebinds the panel. Unlike the row-based
                        // Initialize, this path does not set CurrentPosition or call ShowPage.
                        page = new Page(name, this);
                        page.Initialize(pageNode);
                        AddPage(page);
                    }
                }
            }

            this.Visible = true;
        }

        public void Initialize(dsDashboard.EMRDashboardRow row, bool pblnIsLazy)
        {
            Initialize(row, false, pblnIsLazy, System.DateTime.MinValue);
        }

        public void Initialize(dsDashboard.EMRDashboardRow row, bool pblnIsLazy, DateTime pdtEffectiveDate)
        {
            Initialize(row, false, pblnIsLazy, pdtEffectiveDate);
        }


        internal void Initialize(dsDashboard.EMRDashboardRow row, bool adminMode, bool pblnIsLazy)
        {
            Initialize(row, adminMode, pblnIsLazy, System.DateTime.MinValue);
        }

        internal void Initialize(dsDashboard.EMRDashboardRow row, bool adminMode, bool pblnIsLazy, DateTime pdtEffectiveDate)
        {
            // Resetting the count makes the next ReloadDashboard lazy-load every page again.
            mintLoadCt = 0;
            // This event is raised with a null sender, unlike Initialized.
            if (Initializing != null)
                Initializing(null, new EventArgs());

            ID = row.EMRDashboardID;
            DisplayName = row.DisplayName;
            SecurityName = row.SecurityName;
            RecordStatus = row.RecordStatus;
            Description = row.Description;
            string definition = row.PageDefinitions;

            if (pdtEffectiveDate != System.DateTime.MinValue)
                this.dtpAsOfDate.Text = pdtEffectiveDate.ToShortDateString();

            SetDrilldownAllowed();

            // An empty definition or existing pages skips page building. The definition must be
            // well-formed XML, or LoadXml throws.
            if (definition != string.Empty && Pages.Count == 0)
            {
                // Expects a page list.
                XmlDocument xDoc = new XmlDocument();
                xDoc.LoadXml(definition);
                string name;
                Page newPage;
                foreach (XmlNode node in xDoc.SelectNodes("//pages/page"))
                {
                    // Select only the pages that are accessible.
                    name = "";
                    // A page without an id is still checked, using an empty name.
                    try { name = node.SelectSingleNode("@id").Value; }
                    catch { }
                    // Admin mode skips the check. Otherwise any positive access value admits the
                    // page, while the XmlNode path accepts only 1 or 2.
                    if (adminMode || mobjEMRSecurity.CheckFunctionalSecurity("Digital Dashboard", "Dashboard", ID.ToString(), "Page", name) > 0)
                    {
                        newPage = new Page();
                        newPage.Dashboard = this;
                        newPage.Initialize(adminMode, node, pblnIsLazy);
                        newPage.PageLoaded += new EventHandler(page_PageLoaded);
                        // Added directly rather than through AddPage, so the panel is not rebuilt
                        // per page; ShowPage below places the current page.
                        Pages.Add(newPage);

                        // The table is bad after anchoring and resizing the control. Reset
                        // the charts in order to redraw only on tables.
                        newPage.SuspendLayout();
                        newPage.RedrawTables();
                        newPage.ResumeLayout(false);
                        newPage.PerformLayout();
                    }
                }
            }

            // Position 0 shows the first page. With no pages, the navigation is hidden and
            // ShowRefreshControls(false) shows the no-access label.
            if (Pages.Count > 0)
            {
                CurrentPosition = 0;
                ShowPage();
            }
            else
            {
                ShowPageNav(false);
                ShowRefreshControls(false);
            }

            this.Visible = true;

            if (Initialized != null)
                Initialized(this, new EventArgs());
        }

        /// <summary>
        /// Check the security right for the AllowDrilldown path and set it accordingly
        /// </summary>
        protected void SetDrilldownAllowed()
        {
            // Runs once per instance. Drilldown stays at its default of true until this check,
            // then is true only for access values 1 or 2.
            if (!mblnCheckedDrilldownSecurity)
            {
                int access = mobjEMRSecurity.CheckFunctionalSecurity("Digital Dashboard", "Dashboard", ID.ToString(), "Allow Drilldown", "");
                mblnAllowDrilldown = access > 0 && access < 3;
                mblnCheckedDrilldownSecurity = true;
            }
        }

        /// <summary>
        /// Searches for the page index based on a page ID.
        /// </summary>
        public int PageIndex(string pageID)
        {
            // Compares the ID string directly and returns -1 when no page matches.
            return Pages.FindIndex(delegate(Page m) { return m.ID == pageID; });
        }

        private void ShowPageNav(bool visible)
        {
            btnLast.Visible = visible;
            btnPrev.Visible = visible;
            btnNext.Visible = visible;
            btnFirst.Visible = visible;
            lblPage.Visible = visible;
            lblPageCount.Visible = visible;
        }

        private void ShowRefreshControls(bool pShow)
        {
            btnGo.Visible = pShow;
            this.lblAsOfDate.Visible = pShow;
            this.dtpAsOfDate.Visible = pShow;
            // The no-access label is shown exactly when the refresh controls are hidden.
            lblNoAccess.Visible = !pShow;
        }

        private void ShowPage()
        {
            // An out-of-range position leaves the panel and navigation untouched, but the refresh
            // controls still follow the page count.
            if (CurrentPosition >= 0 && CurrentPosition < Pages.Count)
            {
                pnlDashboard.Controls.Clear();
                Page page = Pages[CurrentPosition];
                pnlDashboard.Controls.Add(page);
                page.Dock = DockStyle.Fill;
                page.Visible = true;
                page.RedrawTables();
                // With three pages and position 1, this shows "2 of 3" next to the "Page" label.
                lblPageCount.Text = string.Format("{0} of {1}", CurrentPosition + 1, Pages.Count);
                ShowPageNav(true);
            }

            ShowRefreshControls(Pages.Count > 0);
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            // The setter clamps the value. For example, at position 0 this gives -1, which becomes
            // 0, and First and Previous are disabled.
            CurrentPosition--;
            SetPageVisibility();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            CurrentPosition++;
            SetPageVisibility();
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            CurrentPosition = 0;
            SetPageVisibility();
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            // An empty list gives 0, which the setter turns into -1.
            CurrentPosition = Pages.Count > 0 ? Pages.Count - 1 : 0;
            SetPageVisibility();
        }

        private void SetPageVisibility()
        {
            // ShowPage then replaces the panel content with only the current page.
            for (int i = 0; i < Pages.Count; i++)
            {
                Pages[i].Visible = i == CurrentPosition;
            }

            ShowPage();
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            // Called directly because the click handler already runs on the UI thread.
            // ReloadDashboard also posts the same change. Refreshing is raised after
            // ReloadDashboard returns, while data is still loading on the pool thread.
            SetProgressVisibilityAsync(true);
            ReloadDashboard();

            if (Refreshing != null) Refreshing(this, new EventArgs());
        }

        internal void ReloadDashboard()
        {
            // Does nothing when there are no pages.
            if (Pages.Count > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                this.Visible = true;
                SetProgressVisibility(true);
                pnlDashboard.SuspendLayout();

                // Force a reset every time we load a dashboard.
                prgDashboard.Value = 0;

                // Dropping the cache makes every report be fetched again with the current as-of
                // date. The ID lists and area mappings are kept.
                mdicReportData.Clear();
                // The setter clamps this to the valid range, or to -1 when the list is empty.
                CurrentPosition = Math.Max(0, CurrentPosition);
                
                for (int i = 0; i < Pages.Count; i++)
                {
                    Page page = Pages[i];
                    page.ClearLoaded();

                    // Lazy load the page on the first load only.
                    if (mintLoadCt == 0)
                        page.LazyLoad();

                    // First load the report ids on this page.
                    foreach (string reportId in page.GetReportIDs())
                    {
                        string reportId1 = reportId;
                        if (!mlistReportIDs.Contains(reportId1))
                            mlistReportIDs.Add(reportId1);

                        // Uses the same "r_" prefix that DataLoadAsync builds from the type "r"
                        // and the report ID.
                        if (!mdicPageAreas.ContainsKey("r_" + reportId))
                            mdicPageAreas.Add("r_" + reportId, new List<PageArea>());
                    }

                    if (page.HasSpecialCharts() && !mlistReportIDs.Contains("special"))
                        mlistReportIDs.Add("special");
                    // The special list data uses the bare key "special", matching DataLoadAsync.
                    if (page.HasSpecialCharts() && !mdicPageAreas.ContainsKey("special"))
                        mdicPageAreas.Add("special", new List<PageArea>());

                    foreach (string docId in page.GetDocumentChartIDs())
                    {
                        string docId1 = docId;
                        if (!mlistDocIDs.Contains(docId1))
                            mlistDocIDs.Add(docId1);

                        if (!mdicPageAreas.ContainsKey("doc"))
                            mdicPageAreas.Add("doc", new List<PageArea>());
                    }

                    // A page with only empty areas reports its share of progress at once, through
                    // the same handler that PageLoaded uses.
                    if (page.AllAreasEmpty())
                    {
                        page_PageLoaded(page, new EventArgs());
                    }
                    else
                    {
                        // Each page's areas are mapped only once, and indexes remembers which
                        // pages were mapped. DocumentDataLoadAsync uses the same list to decide
                        // which pages get document data. ReorderPages clears the list.
                        if(!indexes.Contains(Pages.IndexOf(page)))
                        {
                            MapPageAreaReports(page);
                            indexes.Add(Pages.IndexOf(page));
                        }
                    }
                }

                // The list keeps entries from earlier reloads, so this branch runs only when no
                // page has been mapped since the last ReorderPages.
                if (indexes.Count == 0)
                {
                    SetProgressVisibility(false);
                    btnGo.Visible = false;
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    LoadAll();

                    // artificial delay in order to let the data binding
                    // process catch up and allow the user to see the first
                    // page more easily
                    System.Threading.Thread.Sleep(50);

                    // The page is shown before the background data arrives. Charts fill in as
                    // DataLoadAsync calls are processed.
                    ShowPage();

                    // After the first completed reload, later reloads skip LazyLoad until the
                    // count is reset.
                    mintLoadCt++;
                    pnlDashboard.ResumeLayout(false);
                    pnlDashboard.PerformLayout();
                    Cursor.Current = Cursors.Default;
                }
            }
        }


        /// <summary>
        /// The keys "doc", "special" and "r_" plus each report ID must already exist in
        /// mdicPageAreas; the ReloadDashboard loop creates them before calling this. Areas whose
        /// chart is not a ChartControlBase are skipped, and the Contains checks keep each area
        /// listed only once per key.
        /// </summary>
        private void MapPageAreaReports(Page page)
        {
            foreach (string pageAreaID in page.PageAreas.Keys)
            {
                ChartControlBase chart = page.PageAreas[pageAreaID].Chart as ChartControlBase;
                if (chart != null)
                {
                    // (For the "doc" cabinet).
                    if (chart.Type == ChartType.DocumentField)
                    {
                        if (!mdicPageAreas["doc"].Contains(page.PageAreas[pageAreaID]))
                            mdicPageAreas["doc"].Add(page.PageAreas[pageAreaID]);
                    }
                    else
                    {
                        // (For the "special" list charts).
                        if (chart.Type == ChartType.List && ((ListingContainer)chart).ListType != ListingTypes.Default)
                        {
                            if (!mdicPageAreas["special"].Contains(page.PageAreas[pageAreaID]))
                                mdicPageAreas["special"].Add(page.PageAreas[pageAreaID]);
                        }
                        else // report ID lists.
                        {
                            // Map the page areas to their associated reports.
                            foreach (string reportId in chart.Mapping.GetReportIds())
                            {
                                if (!mdicPageAreas["r_" + reportId].Contains(page.PageAreas[pageAreaID]))
                                    mdicPageAreas["r_" + reportId].Add(page.PageAreas[pageAreaID]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads all the results (parents to children) in the dashboard.
        /// </summary>
        public void LoadAll()
        {
            // Returns silently when the control has no valid handle. The fetching runs on a
            // thread-pool thread.
            if (!IsDashHandleValid())
                return;
            // Asynchronous dashboard loading.
            ThreadPool.QueueUserWorkItem(LoadAllAsync);
        }

        /// <summary>
        /// Runs off the UI thread and reaches the controls only through BeginInvoke, apart from
        /// reading the progress value and the picker text.
        /// </summary>
        private void LoadAllAsync(object stateInfo)
        {
            Velreto.Server.EMR summary = new Velreto.Server.EMR();

            int clientID = mobjClientContext == null ? 0 : mobjClientContext.ID;
            int unitID = mobjClientContext == null ? 0 : mobjClientContext.UnitID;

            // Add to the progress bar for every chart (can 1 ID reference multiple charts?)
            // in order to give a smoother effect.
            float multiplier = prgDashboard.Value > 0 ? prgDashboard.Value / 100 : 1;
            // For example, three reports and one document give a step of 25, and no IDs at all
            // give 100.
            int increment = 100 / Math.Max(1, (mlistReportIDs.Count + mlistDocIDs.Count));

            DateTime asOfDate = DateTime.Now;
            if (dtpAsOfDate.Text.Length > 0)
            {
                try
                {
                    asOfDate = DateTime.Parse(dtpAsOfDate.Text);
                }
                catch { }
            }

            foreach (string reportId in mlistReportIDs)
            {
                string reportType = "r";
                lock(mdicReportData)
                {
                    // Special list data needs the episode and a generated key. Any failure is
                    // swallowed, leaving no cache entry, so nothing is dispatched for it.
                    if (reportId == "special")
                    {
                        reportType = reportId;

                        try
                        {
                            if (!mdicReportData.ContainsKey(reportId))
                                mdicReportData.Add(reportId, summary.EMRChartSpecialListSelect(mobjClientContext.EpisodeID, clientID, mobjSecurity.GenerateKey()));
                        }
                        catch { }
                    }
                    else
                    {
                        multiplier *= 1;
                        if (!mdicReportData.ContainsKey(reportId))
                            mdicReportData.Add(reportId, SummaryData.GetSummaryData(Convert.ToInt32(reportId), clientID, unitID, mobjSecurity.OrgUnitID, asOfDate));
                    }
                }

                // Stops before marshalling once the control is gone.
                if (!IsDashHandleValid())
                    return;

                // Dispatches as ("r", id, data) for reports or ("special", "special", data),
                // matching the key rules in DataLoadAsync.
                if (mdicReportData.ContainsKey(reportId))
                    this.BeginInvoke(new DataLoad(DataLoadAsync), new object[] { reportType, reportId, mdicReportData[reportId] });

                UpdateDashProgress(Convert.ToInt32(multiplier * increment));
            }

            // One call covers all document IDs, formatted as XML by ChartLibrary. It is made even
            // when the list is empty.
            documents = summary.EMRProcessChartROFields(mobjClientContext == null ? 0 : mobjClientContext.EpisodeID, clientID, mobjSecurity.OrgUnitID, ChartLibrary.FormatDocumentXml(mlistDocIDs), mobjSecurity.GenerateKey());

            if (!IsDashHandleValid())
                return;

            // 100% done!
            UpdateDashProgress(100);

            // (same as above, for documents)
            this.BeginInvoke(new DocumentDataLoad(DocumentDataLoadAsync), new object[] { documents });
        }

        private void OnFrameUpdate(object obj, EventArgs e)
        {
        }

        /// <summary>
        /// Takes the state as an object for pool-style callbacks. The state must be a DataSet or
        /// null.
        /// </summary>
        private void QueueDocumentDataLoad(object stateInfo)
        {
            DocumentDataLoadAsync((DataSet)stateInfo);
        }

        /// <summary>
        /// (for documents)
        /// </summary>
        /// <param name="data"></param>
        private void DocumentDataLoadAsync(DataSet data)
        {
            // Only pages recorded in indexes receive document data, which is why those positions
            // must still match Pages.
            for (int i = 0; i < indexes.Count; i++)
            {
                Pages[indexes[i]].MapDocuments(data);
            }
        }
        private void QueueDataLoad(object stateInfo)
        {
            // The state must be a DashboardDataLoad, or the cast throws.
            DashboardDataLoad info = (DashboardDataLoad)stateInfo;
            DataLoadAsync(info.Type, info.ID, info.Data);
        }

        private void DataLoadAsync(string type, string id, DataSet data)
        {
            // For example, ("r", "42") gives "r_42", while ("special", "special") gives "special".
            string key = type == "special" ? id : type + "_" + id;
            lock(mdicPageAreas)
            {
                if (mdicPageAreas.ContainsKey(key))
                {
                    foreach (PageArea pageArea in mdicPageAreas[key])
                    {
                        // Areas without a parent are skipped. Every other area gets the data, is
                        // mapped only if it is data-bound, and is redrawn by its parent.
                        if (pageArea.Parent != null)
                        {
                            pageArea.SetDataSource(id, data);
                            // Only map the ones that need databound data.
                            if (pageArea.IsDatabound())
                            {
                                pageArea.Map();
                            }
                            pageArea.Parent.RedrawChart(pageArea);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Safe to call from the worker thread because the update is posted to the UI thread.
        /// </summary>
        private void UpdateDashProgress(int pintValue)
        {
            // Guard against access to a disposed item
            if (!IsDashHandleValid())
                return;
            this.BeginInvoke(DashProgressUpdatedEvent, new object[] { pintValue });
        }

        private void QueueUpdateDashProgress(object stateInfo)
        {
            UpdateDashProgress(Convert.ToInt32(stateInfo));
        }

        private void OnDashProgressUpdated(int increment)
        {
            // Updates add up. For example, 75 + 25 gives 100, and 66 + 33 = 99 also snaps to 100
            // because the threshold is 97. Each update that leaves the bar at 100 calls
            // FinishLoading.
            prgDashboard.Value = (increment + prgDashboard.Value) >= 97 ? 100 : increment + prgDashboard.Value;
            if (prgDashboard.Value == 100)
                FinishLoading();
        }
        
        private void SetProgressVisibility(bool pblnIsVisible)
        {
            // Guard against access to a disposed item
            if (!IsDashHandleValid())
                return;
            // Posted rather than applied, so the change happens after the current UI message is
            // handled.
            this.BeginInvoke(new DashProgressDisplay(SetProgressVisibilityAsync), new object[] { pblnIsVisible });
        }

        /// <summary>
        /// Resets the bar to 0 on both show and hide. While loading, it hides the Go button and the
        /// date controls.
        /// </summary>
        private void SetProgressVisibilityAsync(bool pblnIsVisible)
        {
            pnlProgress.Visible = pblnIsVisible;
            prgDashboard.Value = 0;

            this.btnGo.Enabled = !pblnIsVisible;
            this.btnGo.Visible = !pblnIsVisible;
            this.lblAsOfDate.Visible = !pblnIsVisible;
            this.dtpAsOfDate.Visible = !pblnIsVisible;

            this.Cursor = pblnIsVisible ? Cursors.WaitCursor : Cursors.Default;
        }

        private void OnRefreshed()
        {
            ShowPage();
            SetProgressVisibility(false);
        }

        /// <summary>
        /// Alter the dash size based on the passed in size.
        /// </summary>
        /// <param name="size"></param>
        public void SetSize(DashboardSizes size)
        {
            // Looks up the row whose DisplayName equals the enum name. A missing row or any
            // failure leaves the size unchanged.
            try
            {
                Server.EMR emr = new Velreto.Server.EMR();
                DataSet dsSizes = emr.GetEMRDashboardSizes(mobjSecurity.GenerateKey());
                
                if (dsSizes.Tables.Count > 0)
                {
                    DataRow[] match = dsSizes.Tables[0].Select(String.Format("DisplayName='{0}'", size.ToString()));
                    if ( match.Length > 0 )
                    {
                        int width = Convert.ToInt32( match[0]["Width"]);
                        int height = Convert.ToInt32(match[0]["Height"]);

                        this.Size = new Size(width, height);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Each loaded page adds an equal share. For example, four pages add 25 each, and three
        /// pages add 33 each, which totals 99 and snaps to 100. Senders that are not Page objects
        /// are ignored.
        /// </summary>
        public void page_PageLoaded(object sender, EventArgs e)
        {
            if (sender is Page)
            {
                if (Pages.Count > 0)
                    UpdateDashProgress(Convert.ToInt32(100 / Pages.Count));
            }
        }

        /// <summary>
        /// Inserts or replaces the entry. The next ReloadDashboard clears it along with the rest of
        /// the cache.
        /// </summary>
        internal void AddReportData(string key, DataSet dataSet)
        {
            if (mdicReportData == null) mdicReportData = new Dictionary<string,DataSet>();

            if(!mdicReportData.ContainsKey(key))
            {
                mdicReportData.Add(key, dataSet);
            }
            else
            {
                mdicReportData[key] = dataSet;
            }
        }

        private void FinishLoading()
        {
            // Hides the progress panel through a posted call, then raises Loaded synchronously.
            SetProgressVisibility(false);
            if (Loaded != null) Loaded(this, new DashboardLoadedEventArgs(this));
            Cursor.Current = Cursors.Default;
        }

        public event EventHandler Initializing = null;
        
        public event EventHandler Initialized = null;
        
        public event EventHandler Refreshing = null;

        public event EventHandler<DashboardLoadedEventArgs> Loaded = null;

        private int mintID;
        private string mstrName;
        private string mstrDescription;
        /// <summary>
        /// True until SetDrilldownAllowed replaces it with the security result.
        /// </summary>
        private bool mblnAllowDrilldown = true;
        private int mintRecordStatus;
        private string mstrSecurityName;

        private DashProgressUpdate DashProgressUpdatedEvent;

        private delegate void DashProgressUpdate(int percent);

        private delegate void DashProgressDisplay(bool isDisplayed);
        
        private delegate void DataLoad(string type, string id, DataSet data);


        /// <summary>
        /// (For documents)
        /// </summary>
        /// <param name="data"></param>
        private delegate void DocumentDataLoad(DataSet data);

        /// <summary>
        /// -1 means no page is selected; the CurrentPosition setter keeps it at -1 while there are
        /// no pages.
        /// </summary>
        private int midxCurrentPage = -1;

        public int ID
        {
            get { return mintID; }
            set { mintID = value; }
        }

        public List<Page> Pages
        {
            get
            {
                // The constructor already creates the list, so this only guards against a null
                // field.
                if (mlistPages == null) mlistPages = new List<Page>();
                return mlistPages;
            }
        }

        public Page CurrentPage
        {
            get
            {
                // A position outside the list, such as -1 before any is set, returns null.
                if (CurrentPosition >= 0 && CurrentPosition < mlistPages.Count) return mlistPages[CurrentPosition]; else return null;
            }
        }

        /// <summary>
        /// The setter clamps the value and sets the navigation buttons. For example, with three
        /// pages, setting 5 gives 2 with Next and Last disabled, and setting 1 keeps all four
        /// buttons enabled. With one page all four are disabled.
        /// </summary>
        public int CurrentPosition
        {
            get { return midxCurrentPage; }
            set
            {
                midxCurrentPage = value;
                btnFirst.Enabled = mlistPages.Count > 1;
                btnPrev.Enabled = btnFirst.Enabled;
                btnNext.Enabled = btnFirst.Enabled;
                btnLast.Enabled = btnFirst.Enabled;

                if (mlistPages.Count == 0)
                {
                    midxCurrentPage = -1;
                }
                else if (mlistPages.Count > 0 && midxCurrentPage <= 0)
                {
                    midxCurrentPage = 0;
                    btnFirst.Enabled = false;
                    btnPrev.Enabled = false;
                }
                else if (midxCurrentPage >= (Pages.Count - 1))
                {
                    midxCurrentPage = Pages.Count - 1;
                    btnNext.Enabled = false;
                    btnLast.Enabled = false;
                }
            }
        }

        public string DisplayName
        {
            get { return mstrName; }
            set { mstrName = value; }
        }

        public string Description
        {
            get { return mstrDescription; }
            set { mstrDescription = value; }
        }

        internal bool AllowDrilldown
        {
            get { return mblnAllowDrilldown; }
        }

        public int RecordStatus
        {
            get { return mintRecordStatus; }
            set { mintRecordStatus = value; }
        }

        public string SecurityName
        {
            get { return mstrSecurityName; }
            set { mstrSecurityName = value; }
        }

        /// <summary>
        /// Counts the ReloadDashboard runs that reached LoadAll. At 0 the next reload lazy-loads
        /// the pages. The row-based Initialize and LoadCount reset it.
        /// </summary>
        private int mintLoadCt = 0;
        private Label lblAsOfDate;
        private DateTimePickerCustom dtpAsOfDate;
        private bool mblnCheckedDrilldownSecurity = false;
        private Label lblNoAccess;


        #region Get/Set For Load Count

        /// <summary>
        /// LoadCount for this Dashboard Control.
        /// </summary>
        public int LoadCount
        {
            // Setting this to 0 makes the next ReloadDashboard lazy-load the pages again.
            get { return mintLoadCt; }
            set { mintLoadCt = value; }
        }

        #endregion
    }
}
