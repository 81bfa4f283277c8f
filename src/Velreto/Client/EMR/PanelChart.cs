/*
 * Hosts a resident's chart as a tab control with a fixed Resident tab first, optional Orders, MAR
 * and TAR tabs chosen by settings and security checks, and then one tab per chart category built
 * from the shared chart data set. Initialize must run before anything else: it disposes and
 * rebuilds the child panels, loads EMRChartData and builds every tab. A single PanelInsideChart
 * instance is moved between category tabs as they are selected and re-initialized for that
 * category. AdvanceLink lets a navigator select a tab by keyword or by ":::"-separated ids,
 * waiting on the Loaded flag before picking a document. The Initialized flag keeps the tab-change
 * handlers idle while tabs are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Velreto.Client.EMROrders;
using Velreto.Client;
using Velreto.Client.EMRSecurity;
using Velreto.Client.Common;

namespace Velreto.Client.EMR
{
    public partial class PanelChart : CustomUserControl
    {
        /// <summary>
        /// One inside-chart panel shared by all category tabs; the selection handler detaches it
        /// from whichever page holds it and adds it to the newly selected category page.
        /// </summary>
        private PanelInsideChart objPC;
        private PanelResidentChart objRC;
        private PanelOrderManagement objOrder;
        private PanelMAR objMAR;
        private PanelTAR objTAR;
        /// <summary>
        /// Chart data handed to every child panel; the instance is created once and re-initialized
        /// on each Initialize call.
        /// </summary>
        private EMRChartData objChartData = new EMRChartData();
        /// <summary>
        /// False while tabs are being rebuilt, so SelectedIndexChanged and Deselecting do nothing
        /// during that time.
        /// </summary>
        private bool Initialized = false;
        /// <summary>
        /// Category id of the last category tab loaded, reused when the inside panel asks for a
        /// document update.
        /// </summary>
        private int LastCategory;
        /// <summary>
        /// Set true once objPC has been initialized for a category; AdvanceLink clears it and polls
        /// it before selecting a document.
        /// </summary>
        private bool Loaded = false;
        /// <summary>
        /// Count of optional tabs (Orders, MAR, TAR) after Resident; BuildCategoryTabs keeps pages
        /// 0 through tabsToSkip. With Orders and MAR present it is 2, so pages 0, 1 and 2 survive a
        /// rebuild.
        /// </summary>
        private int tabsToSkip = 0; 
        public PanelChart()
        {
            InitializeComponent();
        }

        // Checks Edit Mode
        public bool CheckEditMode()
        {
            bool ret = false;
            // Only the Resident panel is asked about edit mode; any other selected tab reports
            // false.
            if (tabControl1.TabCount > 0)
            {
                if (tabControl1.SelectedTab.Text == "Resident")
                {
                    ret = objRC.CheckEditMode();
                }
            }
            return ret;
        }

        // Advances to a link, from the navigator
        public void AdvanceLink(string Link)
        {
            if (Link == "Resident")
            {
                // Initialize always puts Resident at page 0.
                tabControl1.SelectTab(tabControl1.TabPages[0]);
                return;
            }
            if (Link.StartsWith("Orders"))
            {
                // Selects page index 1, which is where Initialize places the Orders tab when it is
                // added.
                tabControl1.SelectTab(tabControl1.TabPages[1]);
                return;
            }
            // StartsWith is case-sensitive, so "OrderSignature" does not match the "Orders" prefix
            // above and reaches this branch.
            if (Link == "OrderSignature")
            {
                tabControl1.SelectTab(tabControl1.TabPages[1]);
                objOrder.SetSignature();      
                return;
            }
            if (Link == "MAR")
            {
                // MAR and TAR pages are found by the names "-1" and "-2" set in Initialize; if the
                // page was not added, nothing is selected.
                if (tabControl1.TabPages.ContainsKey("-1"))
                {
                    tabControl1.SelectTab("-1");
                }
                return;
            }
            if (Link == "TAR")
            {
                if (tabControl1.TabPages.ContainsKey("-2"))
                {
                    tabControl1.SelectTab("-2");
                }
                return;
            }
            if (Link == "Tasks")
            {
                // No return here, so "Tasks" falls through to the parsing below, where every part
                // fails to convert and the ids stay 0, so nothing more happens.
                objRC.SetNav(Link);
            }

            try
            {
                // Link form is "TabID:::DocID:::Group". Each part is parsed on its own and stays 0
                // on failure or when missing; "12:::345" gives TabID 12, DocID 345 and Group 0.
                string[] sep = { ":::" };
                string[] sArray = Link.Split(sep, StringSplitOptions.None); 
                int TabID = 0;
                int DocID = 0;
                int Group = 0; 
                try
                {
                    TabID = Convert.ToInt32(sArray[0]);
                }
                catch
                {
                    //Whatever it is, it's not what we're looking for
                }
                try
                {
                    DocID = Convert.ToInt32(sArray[1]);
                }
                catch
                {
                    // Whatever it is, it's not what we're looking for
                }
                try
                {
                    Group = Convert.ToInt32(sArray[2]);
                }
                catch
                {
                    // Whatever it is, it's not what we're looking for
                }
                // Cleared before selecting so the wait below only ends once the selection handler
                // has reloaded objPC.
                Loaded = false; 
                if (TabID > 0)
                {
                    // Category pages are named by category id, so the id selects its page by key.
                    tabControl1.SelectTab(tabControl1.TabPages[TabID.ToString()]);
                    DateTime StartTime = DateTime.Now;
                    TimeSpan ResultTime = DateTime.Now - StartTime;
                    // Checks Loaded every 100 ms and gives up after 10 seconds, then goes on to
                    // the document selection either way.
                    while (!Loaded && ResultTime.TotalSeconds < 10)
                    {
                        System.Threading.Thread.Sleep(100);
                        ResultTime = DateTime.Now - StartTime;
                    }
                    if (DocID > 0)
                    {
                        if (!objPC.SelectDocument(DocID))
                        {
                            MessageBox.Show("The document selected is not able to be found in the current view of the residents chart.");
                        }
                    }

                }
                else
                {
                    // With no tab id, the category is found from the document itself.
                    if (DocID > 0)
                    {
                        bool success = true;
                        DataRow[] dr;
                        int DocumentTypeID = 0;
                        // Group 0 means a single document; otherwise DocID is a document group id,
                        // and the type id comes from a different column.
                        if (Group == 0)
                        {
                            dr = objChartData.dsData.Tables["EMRDocument"].Select("DocumentID=" + DocID.ToString());
                        }
                        else
                        {
                            dr = objChartData.dsData.Tables["EMRDocumentGroup"].Select("DocumentGroupID=" + DocID.ToString());
                        }
                        if (dr.GetLength(0) > 0)
                        {
                            if (Group == 0)
                            {
                                DocumentTypeID = (int)dr[0]["DocumentTypeID"];
                            }
                            else
                            {
                                DocumentTypeID = (int)dr[0]["DocumentGroupTypeID"];
                            }
                            // Cross-reference rows map the type and its group flag to categories;
                            // the first category that currently has a tab wins, since
                            // BuildCategoryTabs may have left some out.
                            DataRow[] drCategory = objChartData.dsData.Tables["XREFEMRDocumentChartCategory"].Select("xEMRDocumentTypeID=" + DocumentTypeID.ToString() + " AND GroupFlag=" + Group.ToString());
                            int CategoryIndex = -1;
                            int Counter = 0;
                            for (Counter = 0; Counter < drCategory.GetLength(0); Counter++)
                            {
                                if (tabControl1.TabPages.ContainsKey(drCategory[Counter]["xEMRChartCategoryID"].ToString()))
                                {
                                    CategoryIndex = Counter;
                                    break;
                                }
                            }

                            // If no mapped category has a tab, the document is reported as not
                            // found.
                            if (CategoryIndex >= 0)
                            {
                                tabControl1.SelectTab(tabControl1.TabPages[drCategory[CategoryIndex]["xEMRChartCategoryID"].ToString()]);
                                DateTime StartTime = DateTime.Now;
                                TimeSpan ResultTime = DateTime.Now - StartTime;
                                while (!Loaded && ResultTime.TotalSeconds < 10)
                                {
                                    System.Threading.Thread.Sleep(100);
                                    ResultTime = DateTime.Now - StartTime;
                                }
                                success = objPC.SelectDocument(DocID);
                            }
                            else
                            {
                                success = false;
                            }
                        }
                        else
                        {
                            success = false;
                        }
                        if (!success)
                        {
                            MessageBox.Show("The document selected is not able to be found in the current view of the residents chart.");
                        }
                    }
                }
            }
            catch 
            {
                // Whatever it is, it's not what we're looking for
            }
        }

        // Initializes the panel - needs to rebuild when the user moves facility or changes client
        public void Initialize()
        {
            Initialized = false;
            // When the resident chart check returns a level above Read, the whole panel is hidden
            // and the existing tabs are left untouched.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Resident Chart", "", ((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID, true) > (int)eSecurityLevel.Read)
            {
                this.Visible = false;
                return;
            }
            // Grab the EMR Security Context
            EMRSecurityContext objEMRSecurityContext = (EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext");
            // Reset to the default cursor at the end of this method.
            Cursor.Current = Cursors.WaitCursor;

            // Dispose current tabs / tab sheets
            if (objPC != null) objPC.Dispose();
            if (objRC != null) objRC.Dispose();
            if (objOrder != null) objOrder.Dispose();
            if (objMAR != null) objMAR.Dispose();
            if (objTAR != null) objTAR.Dispose();
            // Pages are removed from last to first so the remaining indices stay valid, and each
            // is disposed once detached.
            for (int Counter = tabControl1.TabPages.Count; Counter > 0; Counter--)
            {
                TabPage RemoveTab = tabControl1.TabPages[Counter - 1];
                tabControl1.TabPages.Remove(RemoveTab);
                RemoveTab.Dispose();
            }

            // Build new tabs / tab sheets
            objPC = new PanelInsideChart();
            // Orders has no separate initialization here; it is initialized each time its tab is
            // selected.
            objRC = new PanelResidentChart();
            objOrder = new PanelOrderManagement();
            objPC.Dock = DockStyle.Fill;
            objRC.Dock = DockStyle.Fill;
            objOrder.Dock = DockStyle.Fill;
            // Reset because the optional tabs are counted again as they are re-added below.
            tabsToSkip = 0; 

            // The Resident panel's show-empty and multiline events go to the same handlers as the
            // inside panel's.
            objPC.OnSetDocUpdate += new DocUpdateEventHandler(objPC_OnSetDocUpdate);
            objPC.OnShowEmptyUpdate += new System.EventHandler(objPC_OnShowEmptyUpdate);
            objPC.OnShowMultilineTab += new System.EventHandler(objPC_OnShowMultilineTab);
            objRC.OnSetDocUpdate += new PanelResidentChart.SetDocUpdate(objRC_OnSetDocUpdate);
            objRC.OnShowEmptyUpdate += new PanelResidentChart.ShowEmptyUpdate(objPC_OnShowEmptyUpdate);
            objRC.OnShowMultilineTab += new PanelResidentChart.ShowMultilineTab(objPC_OnShowMultilineTab); 
             
            // Initialize the chart data structures
            objChartData.Initialize(true);
            // Task data is only refreshed when the application is online.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
            {
                // Grab the current eTask table
                objChartData.RefreshTaskData();
            }

            // Add the static chart parts
            tabControl1.TabPages.Clear();
            // Resident is always page 0, which AdvanceLink and the selection handler depend on.
            tabControl1.TabPages.Add("Resident");
            tabControl1.TabPages[0].Controls.Add(objRC);
            // Orders, MAR and TAR are considered only when orders are enabled, and each tab needs
            // both its EMR section check and its tab access check to return a level below Write.
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).EnableOrders == 1)
            {
                if (objEMRSecurityContext.CheckSection("Orders", "Order Management") < (int)eSecurityLevel.Write && ((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("Orders Tab", "", 0, false) < (int)eSecurityLevel.Write)
                {
                    tabControl1.TabPages.Add("Orders");
                    tabControl1.TabPages[1].Controls.Add(objOrder);
                    tabsToSkip++; 
                }
                if (objEMRSecurityContext.CheckSection("Orders", "Med Administration Record (MAR)") < (int)eSecurityLevel.Write && ((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("MAR Tab", "", 0, false) < (int)eSecurityLevel.Write)
                {
                    // Unlike Orders, the MAR panel is initialized with the chart data when its tab
                    // is created.
                    objMAR = new PanelMAR();
                    objMAR.Initialize(objChartData);
                    objMAR.Dock = DockStyle.Fill;
                    TabPage MarTabPage = new TabPage("MAR");
                    // Named "-1" so AdvanceLink can find it by key without clashing with category
                    // ids.
                    MarTabPage.Name = "-1";
                    tabControl1.TabPages.Add(MarTabPage);
                    int index = tabControl1.TabPages.Count - 1;
                    tabControl1.TabPages[index].Controls.Add(objMAR);
                    tabsToSkip++; 
                }
                if (objEMRSecurityContext.CheckSection("Orders", "Treatment Administration Record (TAR)") < (int)eSecurityLevel.Write && ((SecurityContext)Cache.GetCacheObject("SecurityContext")).CheckAccess("TAR Tab", "", 0, false) < (int)eSecurityLevel.Write)
                {
                    objTAR = new PanelTAR();
                    objTAR.Initialize(objChartData);
                    objTAR.Dock = DockStyle.Fill;
                    TabPage TarTabPage = new TabPage("TAR");
                    // Named "-2" for the same lookup from AdvanceLink.
                    TarTabPage.Name = "-2";
                    tabControl1.TabPages.Add(TarTabPage);
                    int index = tabControl1.TabPages.Count - 1;
                    tabControl1.TabPages[index].Controls.Add(objTAR);
                    tabsToSkip++;
                }
            }
            // Initialized is still false, so this selection does not trigger the handler's
            // loading.
            tabControl1.SelectedIndex = 0;

            // Add the category dependent dynamic chart parts
            BuildCategoryTabs();
            // Shown again after being hidden by an earlier failed access check.
            this.Visible = true;
            // Initialize the resident tab
            objRC.Initialize(objChartData);
            // Initialized is already true at this point, because BuildCategoryTabs sets it at its
            // end.
            Cursor.Current = Cursors.Default;
            Initialized = true;
        }

        // Toggles tabs Multiline mode 
        void objPC_OnShowMultilineTab(object InsidePanel, EventArgs ShowMultilineTabArgs)
        {
            // Flips the layout on each request; the selection handler sets Multiline back to false
            // on every tab change.
            if (tabControl1.Multiline)
            {
                tabControl1.Multiline = false;
            }
            else
            {
                tabControl1.Multiline = true;
            }
        }

        // Rebuilds tabs for categories 
        private void BuildCategoryTabs()
        {
            // The selected tab's name is remembered so the same tab can be reselected after the
            // rebuild.
            string CurrentTab = "";
            // Keeps the selection handler idle while pages are removed and added.
            Initialized = false;
            try
            {
                CurrentTab = tabControl1.SelectedTab.Name;
            }
            catch
            {
            }
            // Removes pages from the end down to index tabsToSkip + 1, keeping Resident and the
            // optional tabs.
            for (int Counter = tabControl1.TabPages.Count - 1; Counter > tabsToSkip; Counter--)
            {
                tabControl1.TabPages.Remove(tabControl1.TabPages[Counter]);
            }
            // Categories are added in their SortOrder.
            DataView dv = new DataView(objChartData.dsData.Tables["xEMRChartCategory"], "", "SortOrder", DataViewRowState.CurrentRows);
            foreach (DataRowView drdv in dv)
            {
                DataRow[] dr = objChartData.dsData.Tables["XREFEMRDocumentChartCategory"].Select("xEMRChartCategoryID=" + drdv["xEMRChartCategoryID"].ToString());
                bool MakeTab = false;
                // A category with no cross-reference rows never gets a tab.
                if (dr.GetLength(0) > 0)
                {
                    // With ShowEmpty 0, a tab is made only if at least one document or document
                    // group of a mapped type exists; otherwise every mapped category gets one.
                    if (objChartData.ShowEmpty == 0)
                    {
                        for (int Counter = 0; Counter < dr.GetLength(0); Counter++)
                        {
                            DataRow[] dr2;
                            if ((int)dr[Counter]["GroupFlag"] == 1)
                            {
                                dr2 = objChartData.dsData.Tables["EMRDocumentGroup"].Select("DocumentGroupTypeID=" + dr[Counter]["xEMRDocumentTypeID"].ToString());
                            }
                            else
                            {
                                dr2 = objChartData.dsData.Tables["EMRDocument"].Select("DocumentTypeID=" + dr[Counter]["xEMRDocumentTypeID"].ToString());
                            }
                            if (dr2.GetLength(0) > 0)
                            {
                                MakeTab = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        MakeTab = true;
                    }
                }
                if (MakeTab)
                {
                    // The page key is the category id and the text is ShortDesc; the key is what
                    // AdvanceLink and the selection handler use.
                    tabControl1.TabPages.Add(drdv["xEMRChartCategoryID"].ToString(), drdv["ShortDesc"].ToString());
                }
            }
            // Set before reselecting, so the selection below runs the handler and loads the chosen
            // category.
            Initialized = true;
            if (CurrentTab.Length > 0)
            {
                // If selecting by the remembered name throws, the first tab is selected instead.
                try
                {
                    tabControl1.SelectTab(CurrentTab);
                }
                catch
                {
                    tabControl1.SelectedIndex = 0; 
                }
            }
            else
            {
                tabControl1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Reloads the inside panel for the last category with the requested document, type and
        /// group, bracketing it with Loaded.
        /// </summary>
        void objPC_OnSetDocUpdate(object InsidePanel, DocUpdateEventArgs UpdateArgs)
        {
            Loaded = false; 
            objPC.Initialize(objChartData, LastCategory, UpdateArgs.DocID, UpdateArgs.TypeID, UpdateArgs.GroupFlag);
            Loaded = true; 
        }

        /// <summary>
        /// The show-empty setting changed, so the category tabs are rebuilt to add or drop empty
        /// categories.
        /// </summary>
        void objPC_OnShowEmptyUpdate(object InsidePanel, System.EventArgs ShowEmptyArgs)
        {
            BuildCategoryTabs();
        }

        /// <summary>
        /// Refreshes the chart data for the given type and group flag, then reloads the Resident
        /// panel from it.
        /// </summary>
        void objRC_OnSetDocUpdate(object InsidePanel, DocUpdateEventArgs UpdateArgs)
        {
            objChartData.RefreshData(UpdateArgs.TypeID, UpdateArgs.GroupFlag);
            objRC.Initialize(objChartData);
        }

        // Event Handler - Selected Index Changed
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRow[] dr;
            // Does nothing while tabs are being rebuilt.
            if (Initialized)
            {
                Cursor.Current = Cursors.WaitCursor;
                // Phase 1 - cleanup previous tab, unload the info panel
                tabControl1.Multiline = false; 
                // Every tab other than Resident and Orders enters this branch, including MAR and
                // TAR.
                if (tabControl1.SelectedTab.Text != "Resident" && tabControl1.SelectedTab.Text != "Orders")
                {
                    foreach (TabPage tb in tabControl1.TabPages)
                    {
                        if (tb.Text != "Resident" && tb.Text != "Orders")
                        {
                            try
                            {
                                if (tb.Controls.Contains(objPC))
                                {
                                    tb.Controls.Remove(objPC);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    // The page name is used as the category id in the filter; MAR and TAR, named
                    // "-1" and "-2", only get objPC if such a category row exists.
                    dr = objChartData.dsData.Tables["xEMRChartCategory"].Select("xEMRChartCategoryID=" + tabControl1.TabPages[tabControl1.SelectedIndex].Name);
                    if (dr.GetLength(0) > 0)
                    {
                        tabControl1.TabPages[tabControl1.SelectedIndex].Controls.Add(objPC);
                        // Stored so later document updates from objPC reload the same category.
                        LastCategory = (int)dr[0]["xEMRChartCategoryID"];
                        objPC.Initialize(objChartData, (int)dr[0]["xEMRChartCategoryID"], 0, 0, 0);
                        // Ends AdvanceLink's wait for this category.
                        Loaded = true; 
                    }
                }
                else if (tabControl1.SelectedTab.Text == "Resident")
                {
                    objRC.Initialize(objChartData);
                }
                else if (tabControl1.SelectedTab.Text == "Orders")
                {
                    objOrder.Initialize(objChartData);
                }
                Cursor.Current = Cursors.WaitCursor;
            }
        }

        private void tabControl1_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            // Tab changes are only guarded after initialization.
            if (Initialized)
            {
                // While deselecting, SelectedTab is still the old tab, so this asks whether the
                // Resident panel has unsaved edits.
                if (CheckEditMode())
                {
                    if (DialogResult.No == MessageBox.Show("Are you sure you want to discard your changes?", "Discard Changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // Answering No cancels the tab change and keeps the current tab.
                        e.Cancel = true; 
                    }
                }
            }
        }

    }
}
