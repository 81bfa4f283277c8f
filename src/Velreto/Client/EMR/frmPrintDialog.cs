/*
 * Lets the user pick which chart documents to print, either by chart category or by document type,
 * with an optional date range and options for child documents and attachments, then sends the
 * resulting list for printing. Initialize stores the caller's DataSet and builds the checklist,
 * and later the radio buttons and the category combo rebuild it through BuildCheckList. The
 * bStopCombo flag silences those handlers whenever the code changes the controls itself. On Print,
 * IsValid checks the inputs, and checked items are expanded into document types and then into
 * document or group IDs. Two parallel arrays then go to the server proxy, or to WebSim when
 * offline, and the returned paths are handed to FormFileDownload before the form closes.
 */
using System;
using System.Web;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using Velreto.Server;
using Velreto.Client;
using Velreto.ServerProxy;
using Velreto.Client.Common;
using Velreto.Client.EMRSecurity;
using Velreto.Client.ClientCaller;
using Velreto.Client.FileInterface;

namespace Velreto.Client.EMR
{
	public class frmPrintDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplied by Initialize and read by BuildCheckList and btnPrint_Click; it must hold the
		/// xEMRChartCategory, XREFEMRDocumentChartCategory, xEMRDocumentType,
		/// xEMRDocumentGroupType, EMRDocument and EMRDocumentGroup tables used here.
		/// </summary>
		private System.Data.DataSet dsData;
		/// <summary>
		/// While true, the combo and radio change handlers do nothing, so changes made by code
		/// don't trigger a rebuild or the discard prompt. It starts true so events raised before
		/// Initialize are ignored.
		/// </summary>
		private bool bStopCombo = true;
        /// <summary>
        /// Set once the category combo has a data source; while true, BuildCheckList skips filling
        /// the combo table and the combo keeps its items. Initialize clears it so a new DataSet
        /// rebuilds the combo.
        /// </summary>
        private bool bCombo = false;
        /// <summary>
        /// Combo value to restore when the user declines to discard selections; 0 is the " All"
        /// row.
        /// </summary>
        private int LastSelected = 0;

		private System.ComponentModel.IContainer components;
		private Velreto.Client.Common.CheckBoxList chkCategory;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox chkDateFilter;
		private Velreto.Client.Common.DateTimePickerCustom dtpcBeginDate;
		private Velreto.Client.Common.DateTimePickerCustom dtpcEndDate;
		private System.Windows.Forms.CheckBox chkAttachments;
		private Velreto.Client.Common.VelretoButton btnCancel;
		private Velreto.Client.Common.VelretoButton btnPrint;
		private System.Windows.Forms.CheckBox chkPrintChildren;
		private System.Windows.Forms.RadioButton rdoCategory;
		private System.Windows.Forms.RadioButton rdoDocType;
		private Velreto.Client.Common.CustomComboBox cmbCategory;

        /// <summary>
        /// Constructor
        /// </summary>
		public frmPrintDialog()
		{
            // Build form
			InitializeComponent();

            // Center form
            CenterToScreen();
		}

        /// <summary>
        /// Initialize form
        /// </summary>
        /// <param name="dsData">Dataset with Character/Document List/Categories populated</param>
        public void Initialize(DataSet dsData)
        {
            // Store the Data set for future re-population
            this.dsData = dsData;
            // Forces the next BuildCheckList to rebuild the combo from this DataSet's categories.
            bCombo = false;

            // Check category
            bStopCombo = true; // Stop combo
            // Checking the radio raises CheckedChanged, which bStopCombo suppresses, so the list
            // is built once, by the explicit call below.
            rdoCategory.Checked = true;
            BuildCheckList();

            // Resets the filter options so a reused dialog starts with no date range and no
            // attachments.
            chkDateFilter.Checked = false;
            dtpcBeginDate.Text = "";
            dtpcEndDate.Text = "";
            chkAttachments.Checked = false;

            bStopCombo = false; // Release stop combo
        }

        /// <summary>
        /// Builds the check list form categories and document types
        /// </summary>
        public void BuildCheckList()
        {
            // Silences the combo handler while the combo's DataSource and SelectedIndex are
            // changed below; the flag is cleared again at the end.
            bStopCombo = true;
            // The checklist is emptied in both modes, so switching mode or filter always discards
            // the current checks.
            chkCategory.Clear();

            if (rdoCategory.Checked)
            {
                // Create combo box table
                DataTable dtCombo = new DataTable();
                // The combo table gets columns and rows only on the first category build after
                // Initialize; later builds still add checklist items but leave dtCombo empty and
                // unused.
                if (!bCombo)
                {
                    dtCombo.Columns.Add(new DataColumn("ID", typeof(Int32)));
                    dtCombo.Columns.Add(new DataColumn("Description", typeof(String)));

                    // Create First Item
                    DataRow drSelectRow = dtCombo.NewRow();
                    drSelectRow["ID"] = 0;
                    // ID 0 means no category filter; the type branch treats SelectedIndex 0 as
                    // unfiltered.
                    drSelectRow["Description"] = " All";
                    dtCombo.Rows.Add(drSelectRow);
                }

                // Populate document list with chart categories
                DataRowView drvCategory;
                DataRow[] drDocTypeList;
                // Only categories with an ID above 0 are taken, in ShortDesc order, so the
                // checklist and combo list them alphabetically.
                DataView dvCategory = new DataView(dsData.Tables["xEMRChartCategory"], "xEMRChartCategoryID > 0", "ShortDesc", DataViewRowState.CurrentRows);
                for (int iCat = 0; iCat < dvCategory.Count; iCat++)
                {
                    drvCategory = dvCategory[iCat];

                    bool bDisplayCategory = true;
                    // A security result of exactly 3 hides the category; any other value lets it
                    // through to the type checks below.
                    if (((EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext")).CheckFunctionalSecurity("Chart Category", "Chart Categories", drvCategory["xEMRChartCategoryID"].ToString(), "", "") == 3)
                    {
                        bDisplayCategory = false;
                    }

                    if (bDisplayCategory)
                    {
                        // Check that the category has documents
                        drDocTypeList = dsData.Tables["XREFEMRDocumentChartCategory"].Select("xEMRChartCategoryID=" + drvCategory["xEMRChartCategoryID"].ToString());
                        // Categories with no linked document types or groups are left out of both
                        // the checklist and the combo.
                        if (drDocTypeList.GetLength(0) > 0)
                        {
                            // Check that at least this user has access to at least one document type/group
                            bool bDisplayAccess = false;
                            int iGroupFlag = 0;
                            for (int i = 0; i < drDocTypeList.GetLength(0); i++)
                            {
                                iGroupFlag = (Int32)drDocTypeList[i]["GroupFlag"];
                                // A link with GroupFlag 1 is checked as a "Document Group", any
                                // other as a "Document Type". A result below 3 on any one link is
                                // enough to show the category, so the loop stops at the first such
                                // link.
                                if (((EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext")).CheckFunctionalSecurity("Document Types", (iGroupFlag == 1 ? "Document Group" : "Document Type"), drDocTypeList[i]["xEMRDocumentTypeID"].ToString(), "", "") < 3)
                                {
                                    bDisplayAccess = true;
                                    break;
                                }
                            }

                            if (bDisplayAccess)
                            {
                                // In category mode the checklist value is the bare category ID,
                                // which btnPrint_Click uses to filter the link table.
                                chkCategory.AddItem(drvCategory["ShortDesc"].ToString(), false, false, drvCategory["xEMRChartCategoryID"].ToString(), "");
                                if (!bCombo)
                                {
                                    // Add to combo box table
                                    DataRow drCombo;
                                    drCombo = dtCombo.NewRow();
                                    drCombo["ID"] = (Int32)drvCategory["xEMRChartCategoryID"];
                                    drCombo["Description"] = drvCategory["ShortDesc"].ToString();
                                    dtCombo.Rows.Add(drCombo);
                                }
                            }
                        }
                    }
                }

                // Populate category combo box
                if (!bCombo)
                {
                    cmbCategory.DataSource = dtCombo;
                    cmbCategory.ValueMember = "ID";
                    cmbCategory.DisplayMember = "Description";
                    bCombo = true;
                }

                // Each category build resets the combo to " All", so a later switch to type mode
                // starts unfiltered. The SelectedIndexChanged this raises is ignored while
                // bStopCombo is true.
                LastSelected = 0;
                cmbCategory.SelectedIndex = 0;
                // The combo only filters the type list, so it is hidden in category mode.
                cmbCategory.Visible = false;
            }
            else
            {
                // Types, only for views with access

                cmbCategory.Visible = true;

                string sFilter = "";
                // Index 0 is " All" and leaves the filter empty, so types from every category are
                // listed.
                if (cmbCategory.SelectedIndex > 0)
                {
                    sFilter = "xEMRChartCategoryID=" + cmbCategory.SelectedValue.ToString();
                }

                // Create Type Table
                DataTable dtTypes = new DataTable("TypeTab");
                dtTypes.Columns.Add(new DataColumn("ID", typeof(Int32)));
                dtTypes.Columns.Add(new DataColumn("GroupFlag", typeof(Int32)));
                dtTypes.Columns.Add(new DataColumn("Description", typeof(String)));
    
                // Find All portions
                DataView dvTypes = new DataView(dsData.Tables["XREFEMRDocumentChartCategory"], sFilter, "SortOrder", DataViewRowState.CurrentRows);
                DataRow[] drDescription;
                DataRow drTypes;
                
                // Walks the link rows in SortOrder. A type or group linked to several categories
                // appears once per link, so duplicates are dropped below.
                for (int i = 0; i < dvTypes.Count; i++)
                {
                    DataRowView drvTypeMatch = dvTypes[i];
                    Int32 iGroupFlag = (Int32)drvTypeMatch["GroupFlag"];
                    // Group links take their description from xEMRDocumentGroupType and plain
                    // types from xEMRDocumentType; links with no matching description row are
                    // skipped.
                    if (iGroupFlag == 1)
                    {
                        drDescription = dsData.Tables["xEMRDocumentGroupType"].Select("xEMRDocumentGroupTypeID=" + drvTypeMatch["xEMRDocumentTypeID"].ToString());
                    }
                    else
                    {
                        drDescription = dsData.Tables["xEMRDocumentType"].Select("xEMRDocumentTypeID=" + drvTypeMatch["xEMRDocumentTypeID"].ToString());
                    }

                    if (drDescription.GetLength(0) > 0)
                    {
                        // Check not already used
                        if (dtTypes.Select("ID = " + (Int32)drvTypeMatch["xEMRDocumentTypeID"] + " AND GroupFlag = " + iGroupFlag).Length == 0)
                        {
                            // Check user has access to type
                            if (((EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext")).CheckFunctionalSecurity("Document Types", (iGroupFlag == 1) ? "Document Group" : "Document Type", drvTypeMatch["xEMRDocumentTypeID"].ToString(), "", "") < 3)
                            {
                                drTypes = dtTypes.NewRow();
                                drTypes["ID"] = (Int32)drvTypeMatch["xEMRDocumentTypeID"];
                                drTypes["GroupFlag"] = iGroupFlag;
                                // Groups get a "Group: " prefix so they can be told apart from a
                                // type with the same name.
                                drTypes["Description"] = (iGroupFlag == 1 ? "Group: " : "") + (drDescription[0])["Description"].ToString();
                                dtTypes.Rows.Add(drTypes);
                            }
                        }
                    }
                }

                // The final list is ordered by the displayed description, not by SortOrder.
                DataView dvSorted = new DataView(dtTypes, "", "Description", DataViewRowState.CurrentRows);
                foreach (DataRowView drvType in dvSorted)
                {
                    // The value packs flag and ID as "GroupFlag:ID", e.g. "1:42" for group 42 or
                    // "0:42" for type 42, since a type and a group may share an ID; btnPrint_Click
                    // splits it back on the colon.
                    chkCategory.AddItem(drvType["Description"].ToString(), false, false, drvType["GroupFlag"].ToString() + ":" + drvType["ID"].ToString(), "");
                } 
            }

            bStopCombo = false;
        }
    
        /// <summary>
        /// Close on cancel
        /// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
            Close();
        }

        /// <summary>
        /// Check to see if form is valid
        /// </summary>
        private bool IsValid()
        {
            // Errors are collected into one string so every problem is reported in a single
            // message box.
            string sErrors = "";

            // Check for at least one selected category
            if (chkCategory.GetChecked().Count == 0)
            {
                // The message names whichever list is currently shown.
                if (rdoCategory.Checked)
                {
                    sErrors = "Category required\r\n";
                }
                else
                {
                    sErrors = "Document Type required\r\n";
                }
            }

            // Check date filter
            if (chkDateFilter.Checked)
            {
                // Dates are checked only when the range is enabled. Each bound must be filled in
                // and pass CheckValidDate, and btnPrint_Click relies on this before it parses the
                // text.
                if (dtpcBeginDate.Text.Length > 0)
                {
                    // Date filter is valid
                    if (!dtpcBeginDate.CheckValidDate())
                    {
                        sErrors += "Invalid Begin Date\r\n";
                    }
                }
                else
                {
                    // Needs begin date to be filled
                    sErrors += "Begin Date required\r\n";
                }

                if (dtpcEndDate.Text.Length > 0)
                {
                    // Date filter is valid
                    if (!dtpcEndDate.CheckValidDate())
                    {
                        sErrors += "Invalid End Date\r\n";
                    }
                }
                else
                {
                    // Needs eed date to be filled
                    sErrors += "End Date required\r\n";
                }
            }

            if (sErrors.Length > 0)
            {
                MessageBox.Show(sErrors);
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Print the selected documents
        /// </summary>
		private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // Nothing happens unless validation passes; on failure the dialog stays open with the
            // user's choices intact.
            if (IsValid())
            {
                Cursor.Current = Cursors.WaitCursor;

                // Create Type Table
                DataTable dtTypes = new DataTable("TypeTab");
                dtTypes.Columns.Add(new DataColumn("TypeID", typeof(Int32)));
                dtTypes.Columns.Add(new DataColumn("Description", typeof(String)));
                dtTypes.Columns.Add(new DataColumn("GroupFlag", typeof(Int32)));
                // TypeID and GroupFlag form the primary key, so a type linked to several checked
                // categories is added once because of the Find check below.
                dtTypes.PrimaryKey = new DataColumn[] { dtTypes.Columns["TypeID"], dtTypes.Columns["GroupFlag"] };
                DataRow drTypes;
                DataRow[] drDescription;
    
                // Find all checked document types
                System.Collections.ArrayList alChecks = chkCategory.GetChecked();
                // Each checked item is expanded into (type ID, group flag) rows in dtTypes. In
                // category mode this is every accessible link of the category; in type mode it is
                // the split "GroupFlag:ID" value.
                for (int i = 0; i < alChecks.Count; i++)
                {
                    if (rdoCategory.Checked)
                    {
                        // Find all types
                        DataView dvTypes = new DataView(dsData.Tables["XREFEMRDocumentChartCategory"], "xEMRChartCategoryID=" + alChecks[i].ToString(), "", DataViewRowState.CurrentRows);
                        
                        for (int j = 0; j < dvTypes.Count; j++)
                        {
                            Int32 iType = 0;
                            string sType = "";
                            iType = (Int32)dvTypes[j]["xEMRDocumentTypeID"];
                            // Links the user can't access (result 3 or above) are skipped, even
                            // though their category was shown.
                            if (((EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext")).CheckFunctionalSecurity("Document Types", ((Int32)dvTypes[j]["GroupFlag"] == 1 ? "Document Group" : "Document Type"), iType.ToString(), "", "") >= 3)
                            {
                                continue;
                            }
                            drDescription = dsData.Tables["xEMRDocumentType"].Select("xEMRDocumentTypeID=" + iType.ToString());
                            if (drDescription.GetLength(0) > 0)
                            {
                                sType = drDescription[0]["Description"].ToString();
                            }
                            
                            if (dtTypes.Rows.Find(new object[] { iType, (Int32)dvTypes[j]["GroupFlag"] }) == null)
                            {
                                drTypes = dtTypes.NewRow();
                                drTypes["TypeID"] = iType;
                                drTypes["Description"] = sType;
                                drTypes["GroupFlag"] = (Int32)dvTypes[j]["GroupFlag"];
                                dtTypes.Rows.Add(drTypes);
                            }
                        }
                    }
                    else
                    {
                        // Example: "1:42" gives iGroupFlag 1 and iTypeID 42. No Find check is made
                        // here because the type-mode checklist holds each pair only once.
                        string[] sTypeList = alChecks[i].ToString().Split(new char[] { ':' });
                        Int32 iGroupFlag = Convert.ToInt32(sTypeList[0]);
                        Int32 iTypeID = Convert.ToInt32(sTypeList[1]);

                        drTypes = dtTypes.NewRow();
                        drTypes["TypeID"] = iTypeID;
                        drTypes["GroupFlag"] = iGroupFlag;
                        dtTypes.Rows.Add(drTypes);
                    }
                }

                // Types are processed in Description order, which sets the order in which
                // documents are added and sent.
                DataView dvTypeList = new DataView(dtTypes, "", "Description", DataViewRowState.CurrentRows);

                // Create document list
                DataTable dtDocument = new DataTable("Document");
                dtDocument.Columns.Add(new DataColumn("DocumentID", typeof(Int32)));
                dtDocument.Columns.Add(new DataColumn("GroupFlag", typeof(Int32)));

                // Find all Documents for each document type
                foreach (DataRowView drvTypes in dvTypeList)
                {
                    string sStatusFilter = "";
                    DataRow drEMRChartOptions = ((DataSet)Cache.GetCacheObject("EMRFilter")).Tables["EMRChartOptions"].Rows[0];

                    // Documents of a type come from EMRDocument, newest ModifyDate first; for a
                    // group, the view is replaced with the EMRDocumentGroup rows of that group
                    // type.
                    DataView dvDocs = new DataView(dsData.Tables["EMRDocument"], "DocumentTypeID=" + drvTypes["TypeID"].ToString() + sStatusFilter, "ModifyDate DESC", DataViewRowState.CurrentRows);
                    if ((Int32)drvTypes["GroupFlag"] == 1)
                    {
                        dvDocs = new DataView(dsData.Tables["EMRDocumentGroup"], "DocumentGroupTypeID=" + drvTypes["TypeID"].ToString() + sStatusFilter, "ModifyDate DESC", DataViewRowState.CurrentRows);
                    }

                    // Add all documents in document type
                    foreach (DataRowView drvDocument in dvDocs)
                    {
                        // --------------------------- //
                        // Dates
                        bool bDateFilter = true;
                        if (chkDateFilter.Checked)
                        {
                            DateTime dtModifyDate = DateTime.Parse(drvDocument["ModifyDate"].ToString());
                            DateTime dtBegin = DateTime.Parse(dtpcBeginDate.Text);
                            DateTime dtEnd = DateTime.Parse(dtpcEndDate.Text);
                            // Both ends are inclusive: a document is kept when begin <= ModifyDate
                            // <= end, comparing the full DateTime values parsed from the text.
                            if (DateTime.Compare(dtModifyDate, dtBegin) >= 0 && DateTime.Compare(dtModifyDate, dtEnd) <= 0)
                            {
                                bDateFilter = true;
                            }
                            else
                            {
                                bDateFilter = false;
                            }
                       }

                        if (bDateFilter)
                        {
                            // With children requested, each plain document is expanded into itself
                            // plus the EMRDocument rows whose ParentDocumentID is its ID, ordered
                            // by DocumentID. Groups are never expanded.
                            if (chkPrintChildren.Checked && (Int32)drvTypes["GroupFlag"] == 0)
                            {
                                DataView dvPrintDocs = new DataView(dsData.Tables["EMRDocument"], "DocumentID = " + drvDocument["DocumentID"].ToString() + "OR ParentDocumentID=" + drvDocument["DocumentID"].ToString() + sStatusFilter, "DocumentID ASC, ModifyDate DESC", DataViewRowState.CurrentRows);
                                foreach (DataRowView drvPrintDocs in dvPrintDocs)
                                {
                                    DataRow drDocList = dtDocument.NewRow();
                                    drDocList["DocumentID"] = drvPrintDocs["DocumentID"];
                                    drDocList["GroupFlag"] = 0; // Documents
                                    dtDocument.Rows.Add(drDocList);
                                }
                            }
                            else
                            {
                                DataRow drDocList = dtDocument.NewRow();
                                // Group rows contribute their DocumentGroupID, and flag 1 tells
                                // the print call to treat that ID as a group.
                                if ((Int32)drvTypes["GroupFlag"] == 1)
                                {
                                    drDocList["DocumentID"] = drvDocument["DocumentGroupID"];
                                    drDocList["GroupFlag"] = 1; // Groups
                                }
                                else
                                {
                                    drDocList["DocumentID"] = drvDocument["DocumentID"];
                                    drDocList["GroupFlag"] = 0; // Documents
                                }
                                dtDocument.Rows.Add(drDocList);
                            }
                        }
                    }
                }

                // Stops before any server call when the filters leave nothing to print; the dialog
                // stays open.
                if (dtDocument.Rows.Count == 0)
                {
                    MessageBox.Show("There are no documents to print in your current selection.");
                    return;
                }

                // Convert document list to array
                int[] iDocList = new int[dtDocument.Rows.Count];
                int[] iDocTypeList = new int[dtDocument.Rows.Count];
                int iCount = 0;
                foreach (DataRow dr in dtDocument.Rows)
                {
                    iDocList[iCount] = (Int32)dr["DocumentID"];
                    iDocTypeList[iCount] = (Int32)dr["GroupFlag"];
                    iCount++;
                }
                
                // Check Offline mode --------------------------------------
                if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
                {
                    Velreto.Server.EMR myProxy = new Velreto.Server.EMR();
                    myProxy.Timeout = 900000;

                    string[] sPath = myProxy.PrintDoc(iDocList, iDocTypeList, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((ClientContext)Cache.GetCacheObject("ClientContext")).ID, (chkAttachments.Checked ? 1 : 0), ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());
                 
                    // The wait cursor is reset before the download dialog opens, because
                    // ShowDialog blocks until that dialog closes.
                    Cursor.Current = Cursors.Default;
                
                    FormFileDownload frmFileDwn = new FormFileDownload(sPath, false);
                    // Online, the download runs on a separate thread while the modal dialog is
                    // shown. The thread is aborted once the dialog closes, whether or not the
                    // download finished.
                    Thread thrDwn = new Thread(new ThreadStart(frmFileDwn.DownloadFile));
                    thrDwn.Start();
                    frmFileDwn.ShowDialog(this);
                    thrDwn.Abort();
                }
                else
                {
                    // Use offline simulator
                    WebSim webSim = new WebSim();
                    string[] sPath = new string[] { webSim.PrintDoc(iDocList, iDocTypeList, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID, ((ClientContext)Cache.GetCacheObject("ClientContext")).ID, 1) };
                 
                    Cursor.Current = Cursors.Default;
                
                    FormFileDownload frmFileDwn = new FormFileDownload(sPath, false);
                    // Offline, the file is fetched synchronously before the dialog is shown.
                    frmFileDwn.DownloadFile();
                    frmFileDwn.ShowDialog(this);
                }

                // Done
                Close();
            }
		}

        /// <summary>
        /// Choose categories or chart categories
        /// </summary>
		private void cmbCategory_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // Ignored while the combo is being changed by code, including the rollback below.
            if (!bStopCombo)
            {
                // Check for discard changes
                if (chkCategory.GetChecked().Count > 0)
                {
                    // Changing the filter rebuilds the list and loses the checks, so confirmation
                    // is asked only if something is checked.
                    if (MessageBox.Show("Are you sure you want to discard your selections?", "Discard Selections?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        // Cancel Selection
                        bStopCombo = true;
                        // Restores the previous value with the handler silenced, so the rollback
                        // neither prompts again nor rebuilds the list.
                        cmbCategory.SelectedValue = LastSelected;
                        bStopCombo = false;
                        return;
                    }
                }

                BuildCheckList();
                // Recorded after the rebuild so that a later declined change returns to this
                // value.
                LastSelected = (Int32)cmbCategory.SelectedValue;
            }
        }

        /// <summary>
        /// Print by category
        /// </summary>
		private void rdoCategory_CheckedChanged(object sender, System.EventArgs e)
		{
            // CheckedChanged fires on both radios when the choice flips; acting only on the newly
            // checked one builds the list once.
            if (rdoCategory.Checked && !bStopCombo)
            {
                BuildCheckList();
            }
        }

        /// <summary>
        /// Print by document type
        /// </summary>
		private void rdoDocType_CheckedChanged(object sender, System.EventArgs e)
		{
            // Same guard as the category radio, so a single flip causes a single rebuild.
            if (rdoDocType.Checked && !bStopCombo)
            {
                BuildCheckList();
            }
        }

		#region Windows Form Designer Generated Code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose call; the base class is
			// disposed in every case.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintDialog));
            this.chkCategory = new Velreto.Client.Common.CheckBoxList();
            this.label1 = new System.Windows.Forms.Label();
            this.chkDateFilter = new System.Windows.Forms.CheckBox();
            this.dtpcBeginDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.dtpcEndDate = new Velreto.Client.Common.DateTimePickerCustom();
            this.chkAttachments = new System.Windows.Forms.CheckBox();
            this.btnCancel = new Velreto.Client.Common.VelretoButton();
            this.btnPrint = new Velreto.Client.Common.VelretoButton();
            this.chkPrintChildren = new System.Windows.Forms.CheckBox();
            this.rdoCategory = new System.Windows.Forms.RadioButton();
            this.rdoDocType = new System.Windows.Forms.RadioButton();
            this.cmbCategory = new Velreto.Client.Common.CustomComboBox();
            this.SuspendLayout();
            // 
            // chkCategory
            // 
            this.chkCategory.AutoScroll = true;
            this.chkCategory.BackColor = System.Drawing.SystemColors.Window;
            this.chkCategory.EnableInside = true;
            this.chkCategory.HasChanged = false;
            this.chkCategory.LabelSize = 3;
            this.chkCategory.ListType = Velreto.Client.Common.CheckBoxListType.Standard;
            this.chkCategory.Location = new System.Drawing.Point(9, 59);
            this.chkCategory.Name = "chkCategory";
            this.chkCategory.Size = new System.Drawing.Size(400, 241);
            this.chkCategory.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Category";
            // 
            // chkDateFilter
            // 
            this.chkDateFilter.AutoSize = true;
            this.chkDateFilter.Location = new System.Drawing.Point(9, 319);
            this.chkDateFilter.Name = "chkDateFilter";
            this.chkDateFilter.Size = new System.Drawing.Size(111, 17);
            this.chkDateFilter.TabIndex = 2;
            this.chkDateFilter.Text = "Entry Date Range";
            this.chkDateFilter.UseVisualStyleBackColor = true;
            // 
            // dtpcBeginDate
            // 
            this.dtpcBeginDate.Location = new System.Drawing.Point(135, 317);
            this.dtpcBeginDate.LowCalendar = 0;
            this.dtpcBeginDate.MonthOnly = false;
            this.dtpcBeginDate.Name = "dtpcBeginDate";
            this.dtpcBeginDate.Size = new System.Drawing.Size(105, 24);
            this.dtpcBeginDate.TabIndex = 3;
            // 
            // dtpcEndDate
            // 
            this.dtpcEndDate.Location = new System.Drawing.Point(246, 317);
            this.dtpcEndDate.LowCalendar = 0;
            this.dtpcEndDate.MonthOnly = false;
            this.dtpcEndDate.Name = "dtpcEndDate";
            this.dtpcEndDate.Size = new System.Drawing.Size(105, 24);
            this.dtpcEndDate.TabIndex = 4;
            // 
            // chkAttachments
            // 
            this.chkAttachments.AutoSize = true;
            this.chkAttachments.Location = new System.Drawing.Point(9, 341);
            this.chkAttachments.Name = "chkAttachments";
            this.chkAttachments.Size = new System.Drawing.Size(109, 17);
            this.chkAttachments.TabIndex = 5;
            this.chkAttachments.Text = "Print Attachments";
            this.chkAttachments.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = "cancel_24";
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(329, 356);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.ReadOnlyDisabled = false;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Icon = "print_24";
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.Location = new System.Drawing.Point(243, 356);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.btnPrint.ReadOnlyDisabled = false;
            this.btnPrint.Size = new System.Drawing.Size(80, 32);
            this.btnPrint.TabIndex = 7;
            this.btnPrint.Text = "Print";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // chkPrintChildren
            // 
            this.chkPrintChildren.AutoSize = true;
            this.chkPrintChildren.Location = new System.Drawing.Point(9, 363);
            this.chkPrintChildren.Name = "chkPrintChildren";
            this.chkPrintChildren.Size = new System.Drawing.Size(130, 17);
            this.chkPrintChildren.TabIndex = 8;
            this.chkPrintChildren.Text = "Print Child Documents";
            this.chkPrintChildren.UseVisualStyleBackColor = true;
            // 
            // rdoCategory
            // 
            this.rdoCategory.AutoSize = true;
            this.rdoCategory.Location = new System.Drawing.Point(9, 12);
            this.rdoCategory.Name = "rdoCategory";
            this.rdoCategory.Size = new System.Drawing.Size(82, 17);
            this.rdoCategory.TabIndex = 9;
            this.rdoCategory.TabStop = true;
            this.rdoCategory.Text = "By Category";
            this.rdoCategory.UseVisualStyleBackColor = true;
            this.rdoCategory.CheckedChanged += new System.EventHandler(this.rdoCategory_CheckedChanged);
            // 
            // rdoDocType
            // 
            this.rdoDocType.AutoSize = true;
            this.rdoDocType.Location = new System.Drawing.Point(107, 12);
            this.rdoDocType.Name = "rdoDocType";
            this.rdoDocType.Size = new System.Drawing.Size(116, 17);
            this.rdoDocType.TabIndex = 10;
            this.rdoDocType.TabStop = true;
            this.rdoDocType.Text = "By Document Type";
            this.rdoDocType.UseVisualStyleBackColor = true;
            this.rdoDocType.CheckedChanged += new System.EventHandler(this.rdoDocType_CheckedChanged);
            // 
            // cmbCategory
            // 
            this.cmbCategory.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.Location = new System.Drawing.Point(61, 32);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(179, 21);
            this.cmbCategory.TabIndex = 11;
            this.cmbCategory.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            // 
            // frmPrintDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(421, 392);
            this.ControlBox = false;
            this.Controls.Add(this.cmbCategory);
            this.Controls.Add(this.rdoDocType);
            this.Controls.Add(this.rdoCategory);
            this.Controls.Add(this.chkPrintChildren);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.chkAttachments);
            this.Controls.Add(this.dtpcEndDate);
            this.Controls.Add(this.dtpcBeginDate);
            this.Controls.Add(this.chkDateFilter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkCategory);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPrintDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Print Options";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
