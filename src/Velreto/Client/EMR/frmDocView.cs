/*
 * Shows one chart document, or a group of documents split into pages, where it can be viewed,
 * filled in, completed, approved or unlocked, and saves it back through the server EMR class.
 * Initialize must run before the form is shown. It reads the cached security contexts and works
 * out the read-only state from group membership, rights, online state, history and stored status.
 * It also takes or declines the edit lock and builds one EMRDoc per document in DocList, each with
 * a page number. ShowPage then stacks the current page's EMRDocs in panel1 between optional header
 * and footer controls. Saving validates the input, sends the changed documents to SaveDocument,
 * queues an event, releases the lock and links a task, and DocumentID plus DialogResult carry the
 * outcome back to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Velreto.Client.Common;
using Velreto.Server;
using Velreto.Client.EMRSecurity;
using Velreto.ServerProxy;
using Velreto.Client.ClientCaller;

namespace Velreto.Client.EMR
{
    public partial class frmDocView : Form
    {
        /// <summary>
        /// Screen for one chart document or a document group split into pages. After it closes,
        /// DocumentID holds the saved document ID on success, -1 after cancel or approve, and -900
        /// when a save found nothing changed.
        /// </summary>
        public int DocumentID = 0;
        /// <summary>
        /// Holds a document type ID when GroupFlag is 0 and a group type ID when GroupFlag is 1.
        /// Offline lookups and security checks switch on GroupFlag to read it the right way.
        /// </summary>
        int DocumentTypeID = 0;

        /// <summary>
        /// 1 makes DocumentID and DocumentTypeID refer to a document group, which changes the
        /// security function name, the type lookup and how DocList is built. 0 means a single
        /// document.
        /// </summary>
        public int GroupFlag = 0;
        /// <summary>
        /// Starts from the caller's value, and Initialize can only raise it to true. It decides
        /// whether Cancel prompts and releases the lock, whether the lock check runs, and whether
        /// Save is enabled.
        /// </summary>
        bool bReadOnly;
        /// <summary>
        /// MinValue for a new document and the stored ModifyDate for a loaded one. Save compares it
        /// with the entered date and time to decide whether the document changed.
        /// </summary>
        DateTime OrigEntryDate = DateTime.MinValue;
        /// <summary>
        /// Set true during save when the entry time differs, completion is requested or any EMRDoc
        /// reports changes. It picks between calling SaveDocument and the "wasn't changed" path.
        /// </summary>
        bool DocumentChanged = false;
        /// <summary>
        /// Cleared in Initialize so that DefaultReplace calls the server for resident data at most
        /// once per Initialize.
        /// </summary>
        bool ResidentLoaded = false;
        /// <summary>
        /// Filled by DefaultReplace. Its ResidentInfo table supplies token values from row 0.
        /// </summary>
        DataSet dsResident = new DataSet();
        /// <summary>
        /// True only while ShowPage sets the page combo, so cmbPage_SelectedIndexChanged does not
        /// call ShowPage again from inside ShowPage.
        /// </summary>
        bool mblnIsLoading = false;
        /// <summary>
        /// One EMRDoc per displayed document. In a group they follow SortOrder, and each records
        /// the page it belongs to.
        /// </summary>
        List<EMRDoc> DocList = new List<EMRDoc>();
        /// <summary>
        /// Starts at 1 and grows by one for each group member after the first that has NewPageFlag
        /// 1.
        /// </summary>
        int PageCount = 1;
        /// <summary>
        /// 1-based page currently shown. The Prev and Next buttons keep it between 1 and PageCount.
        /// </summary>
        int DisplayPage = 1;
        /// <summary>
        /// HeaderType, FooterType and DisplayType are read from the document type row in Initialize
        /// and only used by ShowPage to decide which header and footer controls to add.
        /// </summary>
        int HeaderType;
        int FooterType;
        int DisplayType;
        /// <summary>
        /// The chart's data set, taken from objChartData. It supplies the EMRDocument,
        /// EMRDocumentGroup and xEMRDocumentType tables for parent, group and link lookups.
        /// </summary>
        DataSet dsChart;
        /// <summary>
        /// 0 means no parent. Save sends this value, and it can be set by the caller, by the stored
        /// document or by the parent picker.
        /// </summary>
        int ParentDocumentID = 0;
        /// <summary>
        /// Taken from the ParentType column of the document type. A value above zero shows the
        /// parent picker and makes a parent required at save.
        /// </summary>
        int ParentDocumentTypeID = 0;
        EMRChartData objChartData;
        /// <summary>
        /// TaskScheduleID and EMRTaskCriteriaID are set by SetCriteria. With EMRTaskCriteriaID
        /// above zero, save updates that task directly instead of searching TaskCriteria.
        /// </summary>
        int TaskScheduleID = 0;
        int EMRTaskCriteriaID = 0;
        /// <summary>
        /// 1 pre-checks the Complete box for new and loaded documents. Any other value, including a
        /// missing column, leaves the box as it was.
        /// </summary>
        int AutoComplete;
        /// <summary>
        /// int.MinValue until Initialize sets it. Any value above zero loads a history version and
        /// forces read-only.
        /// </summary>
        int mintEMRDocumentHistoryID = int.MinValue;
        /// <summary>
        /// int.MinValue until Initialize sets it. Above zero means the document belongs to a group,
        /// which forces read-only and shows the group banner.
        /// </summary>
        int mintEMRDocumentGroupID = int.MinValue;
        private EMRSecurityContext secEMRContext;
        /// <summary>
        /// Guards btnSave_Click against running twice at once.
        /// </summary>
        private bool mblnIsSaving;
        SecurityContext secContext;

        public frmDocView()
        {
            // Builds the designer controls. The form's content is only built later by Initialize.
            InitializeComponent();
            CenterToScreen();
            
            // One ToolTip instance serves all five buttons.
            ToolTip objToolTip = new ToolTip();
            objToolTip.SetToolTip(btnParent, "Select a parent document");
            objToolTip.SetToolTip(btnScrollUp, "Scroll up");
            objToolTip.SetToolTip(btnScrollDown, "Scroll down");
            objToolTip.SetToolTip(btnNext, "Next page");
            objToolTip.SetToolTip(btnPrev, "Previous page");
        }

        /// <summary>
        /// Ties the save to a specific task. A value above zero skips the task lookup during save.
        /// </summary>
        public void SetCriteria(int TaskScheduleID, int EMRTaskCriteriaID)
        {
            this.TaskScheduleID = TaskScheduleID;
            this.EMRTaskCriteriaID = EMRTaskCriteriaID;
        }

        /// <summary>
        /// Builds the whole form for one document or group and can be called again, as
        /// btnUnlock_Click does, to rebuild it. DocumentID 0 with EMRDocumentHistoryID 0 creates a
        /// new document from default templates, and any other combination loads stored data. It
        /// ends by calling ShowPage, which fills panel1 as frmDocView_Load expects.
        /// </summary>
        public void Initialize(int DocumentTypeID, int DocumentID, int GroupFlag, int EMRDocumentHistoryID, bool bReadOnly, int ParentDocumentID, EMRChartData objChartData, int EMRDocumentGroupID)
        {
            // Both contexts must be in the cache. Every rights check, online test, user name and
            // request key below comes from them.
            secEMRContext = (EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext");
            secContext = (SecurityContext)Cache.GetCacheObject("SecurityContext");

            // dsChart and objChartData point at the same chart data, so lookups here see what the
            // chart already holds.
            dsChart = objChartData.dsData;
            this.objChartData = objChartData;

            // Initialize always zeroes the task criteria. SetCriteria has to run after Initialize,
            // including after the Unlock button re-runs it.
            TaskScheduleID = 0;
            EMRTaskCriteriaID = 0;
            this.DocumentID = DocumentID;
            this.DocumentTypeID = DocumentTypeID;
            this.GroupFlag = GroupFlag;
            this.mintEMRDocumentHistoryID = EMRDocumentHistoryID;
            ResidentLoaded = false;
            this.ParentDocumentID = ParentDocumentID;
            this.mintEMRDocumentGroupID = EMRDocumentGroupID;
            btnParent.Visible = false;
            lblParent.Visible = false;
            // Wait cursor while the server and data calls below run.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            this.bReadOnly = bReadOnly;
            // Members of a document group are read-only here and can only be changed through the
            // group.
            if (this.mintEMRDocumentGroupID > 0)
            {
                this.bReadOnly = true;
                // The banner text is set only when both the group row and its group type row are
                // found. Otherwise the form is still read-only but the label keeps its previous
                // text.
                DataRow[] rwGrp = dsChart.Tables["EMRDocumentGroup"].Select("EMRDocumentGroupID=" + this.mintEMRDocumentGroupID.ToString());
                if (rwGrp.GetLength(0) > 0)
                {
                    DataRow[] rwGrpType = dsChart.Tables["xEMRDocumentGroupType"].Select("xEMRDocumentGroupTypeID=" + rwGrp[0]["DocumentGroupTypeID"].ToString());
                    if (rwGrpType.GetLength(0) > 0)
                    {
                        // The group's ModifyDate is shown in 12-hour form with AM/PM.
                        lblGroupInfo.Text = "This document is part of a Document Group (" + rwGrpType[0]["Description"].ToString() + " - " + DateTime.Parse(rwGrp[0]["ModifyDate"].ToString()).ToString("MM/dd/yyyy hh:mm tt") + ") and can not be changed directly.";
                    }
                }
            }
            // The parent controls are shown even when the parent row is not in the chart. In that
            // case the label text is left unchanged.
            if (ParentDocumentID > 0)
            {
                // The parent's type is looked up by its DocumentTypeID. A missing type row leaves
                // the description blank in the label.
                DataRow[] rwParent = dsChart.Tables["EMRDocument"].Select("DocumentID=" + ParentDocumentID.ToString());
                btnParent.Visible = true;
                lblParent.Visible = true;
                if (rwParent.GetLength(0) > 0)
                {
                    DataRow[] rwParentType = dsChart.Tables["xEMRDocumentType"].Select("xEMRDocumentTypeID=" + rwParent[0]["DocumentTypeID"].ToString());
                    this.lblParent.Text = "Parent: " + ((DateTime)rwParent[0]["ModifyDate"]).ToString("MM/dd/yyyy hh:mm tt") + " " + (rwParentType.GetLength(0) > 0 ? rwParentType[0]["Description"].ToString() : "");
                }
            }
            // Enabled first so that only the checks below can disable it.
            chkComplete.Enabled = true;
            // Rights are checked under "Document Type" or "Document Group", depending on what is
            // being opened.
            string sDocTypeFunc = "Document Type";
            if (GroupFlag == 1)
                sDocTypeFunc = "Document Group";

            // Offline, the completion, entry time and editing controls are all disabled. The
            // CheckFunctionalSecurity calls run only online.
            if (secContext.AppOnline == 1)
            {
                // A result of 0 denies the named function.
                if (secEMRContext.CheckFunctionalSecurity("Document Types", sDocTypeFunc, DocumentTypeID.ToString(), "Complete Document", "") == 0)
                    chkComplete.Enabled = false;
                // The entry-time controls are opened first and closed again only if the Change
                // Entry DateTime right is denied.
                dtpcEntryDate.SetReadOnly(false);
                txtTime.ReadOnly = false;
                txtTime.TabStop = true;
                cmbAMPM.Enabled = true;

                if (secEMRContext.CheckFunctionalSecurity("Document Types", sDocTypeFunc, DocumentTypeID.ToString(), "Change Entry DateTime", "") == 0)
                {
                    dtpcEntryDate.SetReadOnly(true);
                    txtTime.ReadOnly = true;
                    txtTime.TabStop = false;
                    cmbAMPM.Enabled = false;
                }
                // A result of 1 from the check with no function name forces read-only.
                if (secEMRContext.CheckFunctionalSecurity("Document Types", sDocTypeFunc, DocumentTypeID.ToString(), "", "") == 1)
                {
                    this.bReadOnly = true;
                }
            }
            else
            {
                chkComplete.Enabled = false;
                dtpcEntryDate.SetReadOnly(true);
                txtTime.ReadOnly = true;
                txtTime.TabStop = false;
                cmbAMPM.Enabled = false;
                this.bReadOnly = true;
            }

            // A history version is always read-only, whatever the checks above allowed.
            if (this.mintEMRDocumentHistoryID > 0)
                this.bReadOnly = true;
            
            // The items are rebuilt on every call, so a re-run from Unlock does not add duplicate
            // AM/PM entries.
            cmbAMPM.Items.Clear();
            cmbAMPM.Items.Add("AM");
            cmbAMPM.Items.Add("PM");
            cmbAMPM.SelectedIndex = 0;
            // Hidden until the stored status check shows it for documents at status 20 or above.
            btnUnlock.Visible = false;

            // emr makes the server calls. getdata is used for document and type data in both
            // online and offline modes.
            Velreto.Server.EMR emr = new Velreto.Server.EMR();
            GetData getdata = new GetData();
            DataSet dsResult = new DataSet();
            // A blank row with the xEMRDocumentType schema serves as a fallback, so later column
            // reads have a row to use when the offline lookup finds nothing.
            DataRow rwDocType = objChartData.dsData.Tables["xEMRDocumentType"].NewRow();
            if (secContext.AppOnline == 1)
            {
                // Online, the type row comes from DocTypeInfo. Offline, it is looked up in table 0
                // by type or group-type ID. If no row matches, the blank row created above is
                // kept.
                dsResult = getdata.GetDocumentInfo(DocumentTypeID, GroupFlag);
                // Online, row 0 of DocTypeInfo must exist.
                rwDocType = dsResult.Tables["DocTypeInfo"].Rows[0];
            }
            else
            {
                dsResult = getdata.GetDocumentInfo(DocumentTypeID, GroupFlag);

                //populate rwDocType
                if (GroupFlag == 0)
                {
                    DataRow[] rwDocTypes = dsResult.Tables[0].Select("xEMRDocumentTypeID = " + DocumentTypeID);
                    if (rwDocTypes.Length > 0)
                        rwDocType = rwDocTypes[0];


                }
                else
                {
                    DataRow[] rwDocTypes = dsResult.Tables[0].Select("xEMRDocumentGroupTypeID = " + DocumentTypeID);
                    if (rwDocTypes.Length > 0)
                        rwDocType = rwDocTypes[0];
                }
            }



            // The description becomes the window title, and that title is also sent as
            // DocumentType in the queued events.
            this.Text = rwDocType["Description"].ToString();
            // These columns are unboxed directly as int, so they must hold integer values.
            HeaderType = (int)rwDocType["HeaderType"];
            FooterType = (int)rwDocType["FooterType"];
            DisplayType = (int)rwDocType["DisplayType"];
            // A missing or null AutoComplete column is treated as 0.
            try
            {
                AutoComplete = (int)rwDocType["AutoComplete"];
            }
            catch
            {
                AutoComplete = 0;
            }

            // Hidden unless a completed document has pending approval messages.
            btnApprove.Visible = false;
            // Cleared so that a second Initialize rebuilds the list instead of adding to it.
            DocList.Clear();
            if (GroupFlag == 0)
            {
                // A single document always goes on page 1.
                EMRDoc objDoc = new EMRDoc(objChartData.cc);
                objDoc.Initialize(DocumentTypeID, 1);
                // The parent type comes from the chart's own type table, not from dsResult.
                DataRow[] rw1 = dsChart.Tables["xEMRDocumentType"].Select("xEMRDocumentTypeID=" + DocumentTypeID.ToString());
                if (rw1.GetLength(0) > 0)
                {
                    // A type with a parent type shows the parent picker even when no parent is
                    // set, so one can be chosen before saving.
                    ParentDocumentTypeID = (int)rw1[0]["ParentType"];
                    if (ParentDocumentTypeID > 0)
                    {
                        lblParent.Visible = true;
                        btnParent.Visible = true;
                    }
                }
                // DocumentID 0 with no history ID means a new document built from the type's
                // default template. Any other combination loads stored data.
                if (DocumentID == 0 && this.mintEMRDocumentHistoryID == 0)
                {
                    //Get Default Document
                    string strDocument = emr.GetDefaultDocument(DocumentTypeID, secContext.OrgUnitID, secContext.GenerateKey());

                    // New documents default to now plus the cached clock offset, shown in 12-hour
                    // form with the AM/PM combo.
                    DateTime dtNow = DateTime.Now + Cache.tsOffset;
                    // For example, a current time of 14:05 shows as "02:05" with PM, index 1, in
                    // the combo.
                    dtpcEntryDate.Text = dtNow.ToString("MM/dd/yyyy");
                    txtTime.Text = dtNow.ToString("hh:mm");
                    cmbAMPM.SelectedIndex = dtNow.ToString("tt") == "PM" ? 1 : 0;

                    // MinValue guarantees the first save counts as a change.
                    OrigEntryDate = DateTime.MinValue;

                    // With AutoComplete the box is enabled even if the Complete Document check
                    // above disabled it.
                    if (this.AutoComplete == 1)
                    {
                        chkComplete.Checked = true;
                        chkComplete.Enabled = true;
                    }
                    if (strDocument.Length == 0)
                    {
                        // No template, so the document starts with empty fields.
                        objDoc.ClearDocument();
                    }
                    else
                    {
                        XmlDocument xml = new XmlDocument();
                        xml.LoadXml(strDocument);

                        // Tokens are replaced in every attribute of each Field directly under
                        // Document before the XML reaches the EMRDoc.
                        foreach (XmlNode xFields in xml.SelectNodes("/Document/Field"))
                        {
                            foreach (XmlAttribute xAttr in xFields.Attributes)
                            {
                                xAttr.Value = DefaultReplace(xAttr.Value);
                            }
                        }
                        // 0 and 0 because a new document has no stored IDs yet.
                        objDoc.SetDocument(xml, 0, 0);
                    }
                }
                else
                {
                    // Stays 0 for a read-only open, so GetDocument is asked for view access only.
                    int iEdit = 0;
                    // The lock check runs only for an editable open. iEdit 1 asks GetDocument for
                    // edit access. Declining the takeover prompt drops to read-only with iEdit 0.
                    if (!this.bReadOnly)
                    {
                        // LockCheck reports the current holder in LockInfo. No row means the
                        // document is free.
                        DataSet dsLock = emr.LockCheck(DocumentID, GroupFlag, secContext.GenerateKey());
                        if (dsLock.Tables["LockInfo"].Rows.Count > 0)
                        {
                            // A lock held by this same user counts as editable without a prompt.
                            if (dsLock.Tables["LockInfo"].Rows[0]["UserName"].ToString() != secContext.UserName)
                            {
                                if (MessageBox.Show("Another User: " + dsLock.Tables["LockInfo"].Rows[0]["UserName"].ToString() + " has locked this document. Would you like to take control of the document from them? If you choose not to, the document will be opened in Read-only mode.", "Lock Document?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    iEdit = 1;
                                }
                                else
                                    this.bReadOnly = true;
                            }
                            else
                                iEdit = 1;
                        }
                        else
                            iEdit = 1;
                    }

                    // Pre-checked before the stored status is read. A completed or approved status
                    // below then disables the box again.
                    if (AutoComplete == 1)
                    {
                        chkComplete.Checked = true;
                        chkComplete.Enabled = true;
                    }

                    // A history ID above zero makes GetDocument return that history version
                    // instead of the current one.
                    DataSet dsDoc = getdata.GetDocument(DocumentID, GroupFlag, mintEMRDocumentHistoryID, iEdit, objChartData.cc);

                    // An empty DocInfo shows an error and leaves through the cancel path. The
                    // return stops the rest of the build.
                    if (dsDoc.Tables["DocInfo"].Rows.Count == 0)
                    {
                        MessageBox.Show("Error Loading Selected Document");
                        btnCancel_Click(this, new EventArgs());
                        return;
                    }
                    // A null or missing ParentDocumentID leaves the value passed to Initialize.
                    try {
                        // The stored parent replaces the one passed in, when present.
                        ParentDocumentID = (int)dsDoc.Tables["DocInfo"].Rows[0]["ParentDocumentID"];
                    }
                    catch { }
                    // Same parent display as above, now using the stored parent ID.
                    if (this.ParentDocumentID > 0)
                    {
                        DataRow[] rwParent = dsChart.Tables["EMRDocument"].Select("DocumentID=" + ParentDocumentID.ToString());
                        btnParent.Visible = true;
                        lblParent.Visible = true;
                        if (rwParent.GetLength(0) > 0){
                            this.ParentDocumentID = ParentDocumentID;
                            DataRow[] rwParentType = dsChart.Tables["xEMRDocumentType"].Select("xEMRDocumentTypeID=" + rwParent[0]["DocumentTypeID"].ToString());
                            this.lblParent.Text = "Parent: " + ((DateTime)rwParent[0]["ModifyDate"]).ToString("MM/dd/yyyy hh:mm tt") + " " + (rwParentType.GetLength(0) > 0 ? rwParentType[0]["Description"].ToString() : "");
                        }
                    }
                    // The Document column holds the full XML of the document.
                    string xmlText = dsDoc.Tables["DocInfo"].Rows[0]["Document"].ToString();

                    XmlDocument xDoc = new XmlDocument();
                    xDoc.LoadXml(xmlText);

                    // History loads carry EMRDocumentHistoryID as the document's second key.
                    // Current loads use EMRDocumentID.
                    if (dsDoc.Tables["DocInfo"].Columns.Contains("EMRDocumentHistoryID"))
                        objDoc.SetDocument(xDoc, DocumentID,(int)dsDoc.Tables["DocInfo"].Rows[0]["EMRDocumentHistoryID"]);
                    else
                        objDoc.SetDocument(xDoc, DocumentID, (int)dsDoc.Tables["DocInfo"].Rows[0]["EMRDocumentID"]);

                    // Online state is read again from the cached context, which is the same object
                    // as secContext.
                    if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
                    { 
                        // Converted through a string, so numeric and string column types both
                        // work.
                        int iStatus = System.Convert.ToInt32(dsDoc.Tables["DocInfo"].Rows[0]["xEMRDocumentStatusID"].ToString());

                        // Status 20-29 is shown as completed and 30 or above as approved. Either
                        // one makes the form read-only.
                        if (iStatus >= 20 && iStatus < 30)
                        {
                            // Approve appears only for a completed document with pending approval
                            // messages. It stays disabled without the Approve Document right.
                            if ((int)dsDoc.Tables["ApprovalInfo"].Rows[0]["MessageCount"] > 0)
                            {
                                btnApprove.Visible = true;
                                btnApprove.Enabled = true;
                                if (secEMRContext.CheckFunctionalSecurity("Document Types", sDocTypeFunc, DocumentTypeID.ToString(), "Approve Document", "") == 0)
                                {
                                    btnApprove.Enabled = false;
                                }
                            }
                            chkComplete.Checked = true;
                            chkComplete.Enabled = false;
                            // Shown as the signature followed by the user in brackets.
                            string statushist = dsDoc.Tables["DocInfo"].Rows[0]["StatusSign"].ToString() + "(" + dsDoc.Tables["DocInfo"].Rows[0]["StatusUser"].ToString() + ")";
                            lblComplete.Text = "This Document has a completed status that was last updated by user: " + statushist;
                            // The document now opens read-only, so this user's lock is released
                            // straight away instead of at close.
                            emr.LockClear(this.DocumentID, GroupFlag, secContext.UserName, secContext.GenerateKey());
                            this.bReadOnly = true;
                        }
                        else if (iStatus >= 30)
                        {
                            chkComplete.Checked = true;
                            chkComplete.Enabled = false;
                            string statushist = dsDoc.Tables["DocInfo"].Rows[0]["StatusSign"].ToString() + "(" + dsDoc.Tables["DocInfo"].Rows[0]["StatusUser"].ToString() + ")";
                            lblComplete.Text = "This Document has an approved status that was last updated by user: " + statushist;
                            emr.LockClear(this.DocumentID, GroupFlag, secContext.UserName, secContext.GenerateKey());
                            this.bReadOnly = true;
                        }

                        // Unlock appears for completed and approved documents only when the Unlock
                        // Document check returns 1.
                        if (iStatus >= 20) 
                        {
                            btnUnlock.Visible = secEMRContext.CheckFunctionalSecurity("Document Types", GroupFlag==1?"Document Group":"Document Type", DocumentTypeID.ToString(), "Unlock Document", "") == 1;
                        }
                    }

                    // The stored ModifyDate becomes the entry date shown. It is also kept as
                    // OrigEntryDate so a save can tell whether the user changed it.
                    try
                    {
                        // If ModifyDate does not parse, the date controls and OrigEntryDate keep
                        // their earlier values.
                        OrigEntryDate = DateTime.Parse(dsDoc.Tables["DocInfo"].Rows[0]["ModifyDate"].ToString());
                        dtpcEntryDate.Text = OrigEntryDate.ToString("MM/dd/yyyy");
                        txtTime.Text = OrigEntryDate.ToString("hh:mm");
                        cmbAMPM.SelectedIndex = OrigEntryDate.ToString("tt").ToUpper() == "PM" ? 1 : 0;
                    }
                    catch
                    { }

                }
                // The single document is added only after it has fully loaded.
                DocList.Add(objDoc);
            }
            else
            {

                // A new group builds every member from its own default template with the current
                // time.
                if (DocumentID == 0 && this.mintEMRDocumentHistoryID == 0)
                {
                    //Get Default Document
                    DateTime dtNow = DateTime.Now + Cache.tsOffset;
                    dtpcEntryDate.Text = dtNow.ToString("MM/dd/yyyy");
                    txtTime.Text = dtNow.ToString("hh:mm");
                    cmbAMPM.SelectedIndex = dtNow.ToString("tt") == "PM" ? 1 : 0;
                    OrigEntryDate = DateTime.MinValue;

                    if (AutoComplete == 1)
                    {
                        chkComplete.Checked = true;
                        chkComplete.Enabled = true;
                    }

                    string xmlText;
                    // Group members are laid out in SortOrder. NewPageFlag starts a new page
                    // except on the first member, so flags 1,0,1 give pages 1,1,2.
                    foreach (DataRowView rwGroupType in new DataView(dsResult.Tables["DocGroupInfo"], "", "SortOrder", DataViewRowState.CurrentRows))
                    {
                        // The first member never starts a new page, so a group always starts on
                        // page 1.
                        if (DocList.Count > 0 && (int)rwGroupType["NewPageFlag"] == 1)
                            PageCount++;
                        EMRDoc objDoc = new EMRDoc(objChartData.cc);
                        // Each member gets its type ID and the page it appears on.
                        objDoc.Initialize((int)rwGroupType["xEMRDocumentTypeID"], PageCount);

                        // Each member type has its own template. Tokens are replaced the same way
                        // as for a single document.
                        xmlText = emr.GetDefaultDocument((int)rwGroupType["xEMRDocumentTypeID"], secContext.OrgUnitID, secContext.GenerateKey());

                        if (xmlText.Length == 0)
                        {
                            objDoc.ClearDocument();
                        }
                        else
                        {
                            XmlDocument xml = new XmlDocument();
                            xml.LoadXml(xmlText);
                            foreach (XmlNode xFields in xml.SelectNodes("/Document/Field"))
                            {
                                foreach (XmlAttribute xAttr in xFields.Attributes)
                                {
                                    xAttr.Value = DefaultReplace(xAttr.Value);
                                }
                            }
                            objDoc.SetDocument(xml, 0, 0);
                        }
                        DocList.Add(objDoc);
                    }
                }
                else
                {

                    // Same lock handling as a single document, keyed by the group ID with
                    // GroupFlag 1.
                    int iEdit = 0;
                    if (!this.bReadOnly)
                    {
                        DataSet dsLock = emr.LockCheck(DocumentID, GroupFlag, secContext.GenerateKey());
                        if (dsLock.Tables["LockInfo"].Rows.Count > 0)
                        {
                            if (dsLock.Tables["LockInfo"].Rows[0]["UserName"].ToString() != secContext.UserName)
                            {
                                if (MessageBox.Show("Another User: " + dsLock.Tables["LockInfo"].Rows[0]["UserName"].ToString() + " has locked this document. Would you like to take control of the document from them? If you choose not to, the document will be opened in Read-only mode.", "Lock Document?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    iEdit = 1;
                                }
                                else
                                    this.bReadOnly = true;
                            }
                            else
                                iEdit = 1;
                        }
                        else
                            iEdit = 1;
                    }

                    // For a group, DocInfo returns one row per stored member document.
                    DataSet dsDoc = getdata.GetDocument(DocumentID, GroupFlag, mintEMRDocumentHistoryID, iEdit, objChartData.cc);

                    if (dsDoc.Tables["DocInfo"].Rows.Count == 0)
                    {
                        MessageBox.Show("Error Loading Selected Document");
                        btnCancel_Click(this, new EventArgs());
                        return;
                    }
                    try
                    {
                        // The group's entry date comes from the first DocInfo row.
                        dtpcEntryDate.Text = DateTime.Parse(dsDoc.Tables["DocInfo"].Rows[0]["ModifyDate"].ToString()).ToString("MM/dd/yyyy");
                        txtTime.Text = DateTime.Parse(dsDoc.Tables["DocInfo"].Rows[0]["ModifyDate"].ToString()).ToString("hh:mm");
                        cmbAMPM.SelectedIndex = DateTime.Parse(dsDoc.Tables["DocInfo"].Rows[0]["ModifyDate"].ToString()).ToString("tt") == "PM" ? 1 : 0;
                        OrigEntryDate = DateTime.Parse(dsDoc.Tables["DocInfo"].Rows[0]["ModifyDate"].ToString());
                    }
                    catch
                    { }

                    // The layout follows the group definition in dsResult, not the stored rows, so
                    // members added to the definition later still appear.
                    foreach (DataRowView rwGroupType in new DataView(dsResult.Tables["DocGroupInfo"], "", "SortOrder", DataViewRowState.CurrentRows))
                    {
                        if (DocList.Count > 0 && (int)rwGroupType["NewPageFlag"] == 1)
                            PageCount++;
                        EMRDoc objDoc = new EMRDoc(objChartData.cc);
                        objDoc.Initialize((int)rwGroupType["xEMRDocumentTypeID"], PageCount);

                        // DocInfo holds one row per stored member, matched by type. A member with
                        // no stored row is shown empty.
                        DataRow[] rwDoc = dsDoc.Tables["DocInfo"].Select("DocumentTypeID=" + rwGroupType["xEMRDocumentTypeID"].ToString());
                        if (rwDoc.GetLength(0) == 0)
                        {
                            objDoc.ClearDocument();
                        }
                        else
                        {
                            XmlDocument xDoc = new XmlDocument();
                            xDoc.LoadXml(rwDoc[0]["Document"].ToString());
                            // Each member keeps its own DocumentID and EMRDocumentID, which save
                            // sends back for it.
                            objDoc.SetDocument(xDoc, (int)rwDoc[0]["DocumentID"], (int)rwDoc[0]["EMRDocumentID"]);
                        }
                        DocList.Add(objDoc);

                    }


                    // Group status and modify date are read from the first DocInfo row only.
                    int iStatus = System.Convert.ToInt32(dsDoc.Tables["DocInfo"].Rows[0]["xEMRDocumentStatusID"].ToString());
                    // Unlike a single document, a group reads its status outside the online check,
                    // and no Unlock check is made for it.
                    if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
                    {
                        if (iStatus >= 20 && iStatus < 30)
                        {
                            if ((int)dsDoc.Tables["ApprovalInfo"].Rows[0]["MessageCount"] > 0)
                            {
                                btnApprove.Visible = true;
                                btnApprove.Enabled = true;
                                if (secEMRContext.CheckFunctionalSecurity("Document Types", sDocTypeFunc, DocumentTypeID.ToString(), "Approve Document", "") == 0)
                                {
                                    btnApprove.Enabled = false;
                                }
                            }
                            chkComplete.Checked = true;
                            chkComplete.Enabled = false;
                            // For a group the label shows only StatusUser, without the signature.
                            string statushist = dsDoc.Tables["DocInfo"].Rows[0]["StatusUser"].ToString();
                            lblComplete.Text = "This Document has a completed status that was last updated by user: " + statushist;
                            emr.LockClear(this.DocumentID, GroupFlag, secContext.UserName, secContext.GenerateKey());
                            this.bReadOnly = true;
                        }
                        else if (iStatus >= 30)
                        {
                            chkComplete.Checked = true;
                            chkComplete.Enabled = false;
                            string statushist = dsDoc.Tables["DocInfo"].Rows[0]["StatusUser"].ToString();
                            lblComplete.Text = "This Document has an approved status that was last updated by user: " + statushist;
                            emr.LockClear(this.DocumentID, GroupFlag, secContext.UserName, secContext.GenerateKey());
                            this.bReadOnly = true;
                        }
                    }
                }
                // Restores the cursor after building the group.
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

            //*** Read Only check after opening document and setting data ***
            bool bReadOnlyFields = false;
            // Falls back to now plus the offset when the entry fields do not parse.
            DateTime dtEntryDate = DateTime.Now + Cache.tsOffset;
            try
            {
                // The parts are joined as date, space, time and AM/PM, so "02:05" with index 1
                // gives "02:05PM" after the date.
                dtEntryDate = DateTime.Parse(dtpcEntryDate.Text + " " + txtTime.Text + (cmbAMPM.SelectedIndex == 0 ? "AM" : "PM"));
            }
            catch
            {
            }
            // Both XML lists are built by string concatenation. The values are numbers plus the
            // entry date text.
            string sDocTypeIDs = "<DocumentTypes>";
            string sDocs = "<Documents>";
            // Documents with read-only fields are listed in XML so their values can be filled in
            // one call. Every document also gets the link-click handler here.
            foreach (EMRDoc objDoc in DocList)
            {
                if (objDoc.bReadOnlyFields)
                {
                    bReadOnlyFields = true;
                    // EntryDate uses DateTime.ToString with no format, so it follows the current
                    // culture.
                    sDocs += "<Document EntryDate=\"" + dtEntryDate.ToString() + "\" ParentDocumentID=\"" + ParentDocumentID.ToString() + "\"";
                    sDocs += " EpisodeID=\"" + objChartData.cc.EpisodeID.ToString() + "\" ResidentID=\"" + objChartData.cc.ID.ToString() + "\" FacilityID=\"" + secContext.OrgUnitID.ToString();
                    sDocs += "\" DocumentTypeID=\"" + objDoc.DocumentTypeID.ToString() + "\" DocumentID=\"" + objDoc.DocumentID.ToString() + "\"/>";
                    sDocTypeIDs += "<DocumentType DocumentTypeID=\"" + objDoc.DocumentTypeID.ToString() + "\"/>";
                }
                // The handler is attached to each new EMRDoc. A re-run of Initialize creates new
                // EMRDocs, so each has only one handler.
                objDoc.OnEMRLinkClick += new EMRDoc.EMRLinkClickEventHandler(objDoc_OnEMRLinkClick);
            }
            sDocs += "</Documents>";
            sDocTypeIDs += "</DocumentTypes>";
            if (bReadOnlyFields)
            {
                // One result set serves all documents with read-only fields.
                DataSet dsReadOnly = new DataSet();
                if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).AppOnline == 1)
                {                    
                    // The second argument is passed empty.
                    dsReadOnly = emr.ProcessROFields(sDocTypeIDs, "", sDocs, secContext.GenerateKey());
                }
                else
                {
                    // Offline, read-only values come from local data by episode and document, not
                    // from the XML built above.
                    dsReadOnly = getdata.ProcessROFields(objChartData.cc.EpisodeID, this.DocumentID, this.GroupFlag);
                }

                foreach (EMRDoc objDoc in DocList)
                {
                    if (objDoc.bReadOnlyFields)
                    {
                        // Each document picks its own values out of the shared result.
                        objDoc.SetReadOnlyFields(dsReadOnly);
                    }
                }
            }

            //Add Data For Phone Sync - Open Document
            if (((SecurityContext)Cache.GetCacheObject("SecurityContext")).AppOnline == 1 && DocumentID > 0)
            {
                // BuildEventData takes comma-separated name=value pairs and the episode ID.
                string xmlData = Common.BuildEventData("DocumentID=" + this.DocumentID.ToString() + ",GroupFlag=" + GroupFlag.ToString() + ",DocumentTypeID=" + this.DocumentTypeID.ToString() + ",DocumentType=" + Text, objChartData.cc.EpisodeID);
                Common.InsertQueue(23, xmlData);
            }

            // Always opens on page 1.
            DisplayPage = 1;
            cmbPage.Items.Clear();
            // Page navigation is shown only when there is more than one page.
            if (PageCount > 1)
            {
                cmbPage.Visible = true;
                btnNext.Visible = true;
                btnPrev.Visible = true;
            }
            else
            {
                cmbPage.Visible = false;
                btnNext.Visible = false;
                btnPrev.Visible = false;
            }
            // The entries read like "Page 2/3", and combo index i-1 stands for page i.
            for (int i = 1; i <= PageCount; i++)
            {
                cmbPage.Items.Add("Page " + i.ToString() + "/" + PageCount.ToString());
            }
            // Fills panel1 for page 1 and syncs the combo.
            ShowPage();
            // Save is available only for an editable, current version.
            btnSave.Enabled = !bReadOnly && !(this.mintEMRDocumentHistoryID > 0);
        }

        /// <summary>
        /// Passes the clicked field name and its document type to ProcessLink.
        /// </summary>
        void objDoc_OnEMRLinkClick(object EMRDoc, EMRLinkClickEventArgs EventArgs)
        {
            ProcessLink(EventArgs.FieldName, EventArgs.DocumentTypeID);
        }

        /// <summary>
        /// Rebuilds panel1 with the headers, the EMRDocs of DisplayPage and the footers, stacked by
        /// a running vertical offset.
        /// </summary>
        void ShowPage()
        {

            // Pages are swapped by removing the controls, not disposing them. Each EMRDoc's
            // MainControl is reused when its page is shown again.
            for (int i = panel1.Controls.Count; i > 0; i--)
            {
                try
                {
                    // The loop counts down from Count, so index i-1 is always the current last
                    // control and removing it does not shift the ones still to visit.
                    Control ctrl = panel1.Controls[i - 1];
                    panel1.Controls.Remove(ctrl);
                }
                catch
                {
                }
            }
            // The panel is already empty after the loop. Clear is a second emptying step.
            panel1.Controls.Clear();
            // Layout is suspended while controls are added and resumed once at the end, so the
            // panel does not lay out after every addition.
            panel1.SuspendLayout();

            //Dock facility name header, and/or medical record header
            int iOffset = 0;
            // HeaderType and FooterType 1 add the medical record header, 2 the facility name, and
            // 3 both in that order. They apply only when DisplayType is 0 or 2.
            if (HeaderType == 1 || HeaderType == 3)
            {
                // DisplayType values other than 0 and 2 suppress every header and footer.
                if (DisplayType == 0 || DisplayType == 2)
                {
                    // Header and footer controls are created anew on each page change, unlike the
                    // reused document controls.
                    CtrlEMRMedicalRecordHeader medical = new CtrlEMRMedicalRecordHeader(objChartData.cc);
                    panel1.Controls.Add(medical);
                    medical.Parent = panel1;
                    medical.Location = new Point(0, iOffset);
                    // For example, a 60-pixel header followed by a 30-pixel facility name puts the
                    // first document at y 90.
                    iOffset += medical.Height;
                }
            }
            if (HeaderType == 2 || HeaderType == 3)
            {
                if (DisplayType == 0 || DisplayType == 2)
                {
                    CtrlEMRFacilityName facility = new CtrlEMRFacilityName();
                    panel1.Controls.Add(facility);
                    facility.Parent = panel1;
                    facility.Location = new Point(0, iOffset);
                    iOffset += facility.Height;
                }
            }
            //Add the document
            mblnIsLoading = true;
            // Setting SelectedIndex raises SelectedIndexChanged, which would call ShowPage again
            // without the flag.
            cmbPage.SelectedIndex = DisplayPage - 1;
            mblnIsLoading = false;
            // Controls are stacked top to bottom by iOffset in DocList order, keeping only those
            // on DisplayPage.
            for (int i = 0; i < DocList.Count; i++)
            {
                // Page was assigned when the EMRDoc was initialized.
                if (DocList[i].Page == DisplayPage)
                {
                    panel1.Controls.Add(DocList[i].MainControl);
                    DocList[i].MainControl.Parent = panel1;
                    DocList[i].MainControl.Location = new Point(0, iOffset);
                    // Each document's height pushes the next one down, so page content never
                    // overlaps.
                    iOffset += DocList[i].MainControl.Size.Height;
                }
            }
            if (FooterType == 1 || FooterType == 3)
            {
                if (DisplayType == 0 || DisplayType == 2)
                {

                    // The same medical record header control is reused as a footer below the
                    // documents.
                    CtrlEMRMedicalRecordHeader medical = new CtrlEMRMedicalRecordHeader(objChartData.cc);
                    panel1.Controls.Add(medical);
                    medical.Parent = panel1;
                    medical.Location = new Point(0, iOffset);
                    iOffset += medical.Height;
                }
            }
            if (FooterType == 2 || FooterType == 3)
            {
                if (DisplayType == 0 || DisplayType == 2)
                {
                    CtrlEMRFacilityName facility = new CtrlEMRFacilityName();
                    panel1.Controls.Add(facility);
                    facility.Parent = panel1;
                    facility.Location = new Point(0, iOffset);
                    iOffset += facility.Height;
                }
            }

            // ResumeLayout(false) skips an immediate layout, and the explicit PerformLayout then
            // lays the panel out once.
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
        }

        /// <summary>
        /// Replaces every ~|~name~|~ token in a default-template attribute with resident data.
        /// "today" and "now" take the local clock.
        /// </summary>
        string DefaultReplace(string TextValue)
        {
            // -1 means the text has no markers and is returned unchanged.
            int iStart = TextValue.IndexOf("~|~");
            int iEnd = 0;

            // Markers are read in pairs. iEnd is the opening marker and iStart the closing one. An
            // unpaired last marker ends the loop and is left in the text.
            while (iStart >= 0)
            {
                // The previous match becomes the opening marker, and the next search starts one
                // character after it.
                iEnd = iStart;
                iStart = TextValue.IndexOf("~|~", iEnd + 1);
                if (iStart >= 0)
                {
                    // Takes the token with both markers. For "Name: ~|~FirstName~|~" the markers
                    // sit at 6 and 18, so the length is 18 - 6 + 3 = 15, which gives
                    // "~|~FirstName~|~".
                    string strField = TextValue.Substring(iEnd, iStart - iEnd + 3);
                    // Stays empty when no value can be found, so the token is removed.
                    string strValue = "";
                    // Resident data is fetched at most once per Initialize, and only when a
                    // template actually contains a token. Row 0 of ResidentInfo must exist.
                    if (!ResidentLoaded)
                    {
                        Velreto.Server.EMR emr = new Velreto.Server.EMR();
                        // Resident data is fetched by the chart's episode ID.
                        dsResident = emr.ResidentInformationSelect(objChartData.cc.EpisodeID, secContext.GenerateKey());
                        ResidentLoaded = true;
                    }
                    // Removes both markers, so "~|~today~|~" becomes "today".
                    string strVar = strField.Replace("~|~", "");
                    string strSuffix = "";
                    // A name longer than four characters ending in Date, Time or DtTm names a
                    // resident column without that suffix. "AdmitDate" reads column "Admit" and
                    // formats it as a date only.
                    if (strVar.Length > 4)
                        strSuffix = strVar.Substring(strVar.Length - 4);

                    // Row 0 is read for every token, even "today" and "now", so ResidentInfo must
                    // have a row.
                    DataRow rw = dsResident.Tables["ResidentInfo"].Rows[0];
                    if (strVar == "today")
                    {
                        strValue = DateTime.Today.ToString("MM/dd/yyyy");
                    }
                    else if (strVar == "now")
                    {
                        // "today" and "now" use the plain clock, without the Cache.tsOffset
                        // applied to entry dates.
                        strValue = DateTime.Now.ToString("MM/dd/yyyy hh:mm tt");
                    }
                    else if (strSuffix == "Date" || strSuffix == "Time" || strSuffix == "DtTm")
                    {
                        if (strSuffix == "Date")
                        {
                            try
                            {
                                // For example, "AdmitDate" reads column "Admit". A column that is
                                // missing or does not parse leaves the value empty.
                                strValue = DateTime.Parse(rw[strVar.Substring(0, strVar.Length - 4)].ToString()).ToString("MM/dd/yyyy");
                            }
                            catch
                            { }
                        }
                        else if (strSuffix == "Time")
                        {
                            try
                            {
                                // A "Time" suffix formats the column as hh:mm with AM/PM and no
                                // date.
                                strValue = DateTime.Parse(rw[strVar.Substring(0, strVar.Length - 4)].ToString()).ToString("hh:mm tt");
                            }
                            catch
                            { }
                        }
                        else
                        {
                            try
                            {
                                // For example, "AdmitDtTm" reads column "Admit" and gives both
                                // date and time.
                                strValue = DateTime.Parse(rw[strVar.Substring(0, strVar.Length - 4)].ToString()).ToString("MM/dd/yyyy hh:mm tt");

                            }
                            catch
                            { }
                        }
                    }
                    else
                    {
                        // A missing column or a value that fails to parse leaves the token
                        // replaced by an empty string. It does not raise an error.
                        try
                        {
                            // For example, "FirstName" ends in "Name", which is not a date suffix,
                            // so the whole name is read as a column.
                            strValue = rw[strVar].ToString();
                        }
                        catch
                        {
                        }
                    }
                    // The token is replaced in place and the search restarts at iEnd, so text
                    // before the replacement is not scanned again.
                    TextValue = TextValue.Remove(iEnd, iStart - iEnd + 3);
                    // For example, "Name: ~|~FirstName~|~" with FirstName "Ann" becomes "Name:
                    // Ann", and the next search starts at index 6.
                    TextValue = TextValue.Insert(iEnd, strValue);
                    iStart = TextValue.IndexOf("~|~", iEnd);
                }
            }
            // Returns the text with every complete token pair replaced.
            return TextValue;
        }

        /// <summary>
        /// Also used as the common exit for load and save errors. It sets DocumentID to -1 and
        /// closes with DialogResult.No.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Read-only forms close without a prompt and hold no lock to release. New documents
            // also have no lock to release.
            if (bReadOnly || MessageBox.Show("Are you sure you want to cancel your changes?", "Cancel?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // Only an editable, stored document holds this user's lock.
                if (!bReadOnly && this.DocumentID > 0)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    Velreto.Server.EMR emr = new Velreto.Server.EMR();
                    emr.LockClear(DocumentID, GroupFlag, secContext.UserName, secContext.GenerateKey());
                    Cursor.Current = Cursors.Default;
                }
                // -1 tells the caller nothing was saved.
                DocumentID = -1;
                // FormClosing turns No into Cancel without prompting, so the user is not asked a
                // second time.
                this.DialogResult = DialogResult.No;
                this.Close();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Blocks a second save from a repeated click while one is in progress. Every exit path
            // resets the flag.
            if (mblnIsSaving)
                return;
            try
            {
                // sbMessage gathers errors that block the save. sbMessage2 gathers warnings the
                // user can accept.
                mblnIsSaving = true;
                System.Text.StringBuilder sbMessage = new System.Text.StringBuilder();
                System.Text.StringBuilder sbMessage2 = new System.Text.StringBuilder();
                // An empty date is an error, not a default.
                if (dtpcEntryDate.Text.Length > 0)
                {

                    if (!dtpcEntryDate.CheckValidDate())
                        sbMessage.Append("Invalid Entry Date" + Environment.NewLine);
                }
                else
                    sbMessage.Append("Entry Date required" + Environment.NewLine);
                if (txtTime.Text.Length > 0)
                {
                    // The time is checked with the same Format.CheckTime used when leaving the
                    // box.
                    if (!Format.CheckTime(txtTime.Text))
                    {
                        sbMessage.Append("Invalid Entry Time" + Environment.NewLine);
                    }
                }
                else
                {
                    // A blank time saves as 12:00 AM on the entered date.
                    txtTime.Text = "12:00";
                    cmbAMPM.SelectedIndex = 0;
                }
                string strValid = string.Empty;
                // Every document is validated, so errors from all group members are shown
                // together.
                foreach (EMRDoc objDoc in DocList)
                {
                    // A checked Complete box selects the stricter "After" validation and warnings.
                    // An unchecked box selects the "Before" set.
                    if (chkComplete.Checked)
                        strValid = objDoc.IsValidAfter(this.GroupFlag);
                    else
                        strValid = objDoc.IsValidBefore(this.GroupFlag);
                    // Empty results add nothing, not even a blank line.
                    sbMessage.Append(strValid + (strValid.Length > 0 ? Environment.NewLine : ""));
                    if (chkComplete.Checked)
                        strValid = objDoc.IsWarningAfter(this.GroupFlag);
                    else
                        strValid = objDoc.IsWarningBefore(this.GroupFlag);
                    sbMessage2.Append(strValid + (strValid.Length > 0 ? Environment.NewLine : ""));
                }
                // The future-time check runs only when there are no other errors, because an
                // invalid date or time would make DateTime.Parse throw.
                if (sbMessage.Length == 0)
                {
                    // This runs only after the date and time checks pass, because DateTime.Parse
                    // would throw on an invalid entry. The comparison uses the same clock offset
                    // as the defaults.
                    if (DateTime.Compare(DateTime.Parse(dtpcEntryDate.Text + " " + txtTime.Text + (cmbAMPM.SelectedIndex == 0 ? "AM" : "PM")), DateTime.Now + Cache.tsOffset) > 0)
                    {
                        sbMessage.Append("Cannot save form with a future date/time.");
                    }
                }
                // A parent is required only when the document type names a parent type and none is
                // chosen yet.
                if (sbMessage.Length == 0 && ParentDocumentTypeID > 0 && ParentDocumentID == 0)
                    sbMessage.Append("Parent document selection required" + Environment.NewLine);
                // Any error stops the save and leaves the form open for correction.
                if (sbMessage.Length > 0)
                {
                    MessageBox.Show(sbMessage.ToString());
                    mblnIsSaving = false;
                    return;
                }
                // True only if the user answered No to the warnings, in which case nothing is
                // saved and the form stays open.
                bool blnWarning = false;
                if (sbMessage2.Length > 0)
                    blnWarning = (MessageBox.Show(sbMessage2.ToString() + "Continue with save anyway?", "WARNING: Save Document?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No);
                if (!blnWarning)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    foreach (EMRDoc objDoc in DocList)
                    {
                        // Files are uploaded for every document before the change check, even if
                        // the save ends up finding nothing changed.
                        objDoc.UploadFiles();
                    }
                    Cursor.Current = Cursors.Default;
                    // A new document has OrigEntryDate of MinValue, so the first save always
                    // counts as a change, even with untouched fields.
                    if (DateTime.Compare(this.OrigEntryDate, DateTime.Parse(dtpcEntryDate.Text + " " + txtTime.Text + (cmbAMPM.SelectedIndex == 0 ? "AM" : "PM"))) != 0)
                        DocumentChanged = true;
                    // Completion forces a save only while the box is enabled. On an
                    // already-completed document the box is disabled, so a stale check does not
                    // mark it changed.
                    bool bCompleteFlag = chkComplete.Enabled && chkComplete.Checked;
                    if (bCompleteFlag)
                        DocumentChanged = true;
                    // The Document table schema is what SaveDocument receives, one row per EMRDoc.
                    DataSet dsDoc = new DataSet();
                    DataTable dtDoc = new DataTable("Document");
                    dtDoc.Columns.Add(new DataColumn("EMRDocumentID", typeof(int)));
                    dtDoc.Columns.Add(new DataColumn("DocumentID", typeof(int)));
                    dtDoc.Columns.Add(new DataColumn("Document", typeof(string)));
                    dtDoc.Columns.Add(new DataColumn("NeedUpdate", typeof(int)));
                    dtDoc.Columns.Add(new DataColumn("DocumentTypeID", typeof(int)));
                    dsDoc.Tables.Add(dtDoc);
                    // Captured before the loop, because the loop sets DocumentChanged for single
                    // documents. Without the copy, one edited member would mark every later member
                    // for update.
                    bool bChanged = DocumentChanged;


                    foreach (EMRDoc objDoc in DocList)
                    {
                        DataRow rwDoc;
                        rwDoc = dtDoc.NewRow();
                        // GetChanged reports edits made inside that EMRDoc.
                        bool bDocChanged = objDoc.GetChanged();
                        // An entry-date change or a completion marks every document in a group for
                        // update, not only the ones edited.
                        bDocChanged |= bChanged;
                        rwDoc["EMRDocumentID"] = objDoc.EMRDocumentID;
                        rwDoc["DocumentID"] = objDoc.DocumentID;
                        rwDoc["NeedUpdate"] = System.Convert.ToInt32(bDocChanged);
                        rwDoc["DocumentTypeID"] = objDoc.DocumentTypeID;

                        //unmark NotReviewed fields, if the document is completed
                        if ((int)rwDoc["NeedUpdate"] == 1 & bCompleteFlag)
                        {
                            // Clears NotReviewed on every field marked 1 in the XmlDocument
                            // returned by GetDocument, before GetDocumentXml is read below.
                            foreach (XmlNode xFld in objDoc.GetDocument().SelectNodes("//Field[@NotReviewed=1]"))
                            {
                                xFld.Attributes["NotReviewed"].Value = "0";
                            }
                        }

                        // Unchanged members are sent with empty XML and NeedUpdate 0, so the
                        // server keeps their stored content.
                        rwDoc["Document"] = bDocChanged ? objDoc.GetDocumentXml() : String.Empty;
                        // The row is added whether or not it changed, so the server gets one row
                        // per member.
                        dtDoc.Rows.Add(rwDoc);
                        if (bDocChanged)
                            DocumentChanged = true;
                    }
                    // The local copy carries the parent chosen so far into SaveDocument.
                    int ParentDocumentID = this.ParentDocumentID;
                    if (DocumentChanged)
                    {
                        Velreto.Server.EMR emr = new Velreto.Server.EMR();
                        Cursor.Current = Cursors.WaitCursor;
                        // The completion argument is the box state itself, so a completed document
                        // with a disabled, checked box still sends 1.
                        DataSet dsResult = emr.SaveDocument(DocumentID, DocumentTypeID, GroupFlag, ParentDocumentID, objChartData.cc.EpisodeID, objChartData.cc.ID, secContext.OrgUnitID, dsDoc, secContext.UserName, DateTime.Parse(dtpcEntryDate.Text + " " + txtTime.Text + (cmbAMPM.SelectedIndex == 0 ? "AM" : "PM")), chkComplete.Checked ? 1 : 0, secContext.GenerateKey());

                        Cursor.Current = Cursors.Default;

                        // A negative Status is an error code. Any other value is the saved
                        // document's ID, used below for events, task lookup and DocumentID.
                        int iResult = System.Convert.ToInt32(dsResult.Tables["StatusInfo"].Rows[0]["Status"].ToString());
                        // Every error path resets the saving flag and leaves through
                        // btnCancel_Click, which releases an editable lock and returns DocumentID
                        // -1.
                        if (iResult < 0)
                        {
                            mblnIsSaving = false;
                            if (iResult == -1)
                            {
                                MessageBox.Show("Document is in a state that can't be updated.");
                                btnCancel_Click(this, new EventArgs());
                                return;
                            }
                            else if (iResult == -2)
                            {
                                MessageBox.Show("No lock currently exists on the document. Unable to update a document that has not been locked.");
                                btnCancel_Click(this, new EventArgs());
                                return;
                            }
                            else if (iResult == -3)
                            {
                                // For -3, StatusText carries the name of the user who now holds
                                // the lock.
                                string strUser = dsResult.Tables["StatusInfo"].Rows[0]["StatusText"].ToString();
                                MessageBox.Show("Unable to save the document. User: " + strUser + " has taken control of and locked the document. Please reopen the document if you wish to regain control.");
                                btnCancel_Click(this, new EventArgs());
                                return;
                            }
                            else if (iResult == -4)
                            {
                                MessageBox.Show("Unable to save the document. The document key supplied was not found.");
                                btnCancel_Click(this, new EventArgs());
                                return;
                            }
                            else
                            {
                                MessageBox.Show("Unknown error saving the document");
                                btnCancel_Click(this, new EventArgs());
                                return;
                            }
                        }
                        //add phone sync - save document                        
                        Cursor.Current = Cursors.WaitCursor;
                        // EditType is taken from DocumentID before it is overwritten with the
                        // saved ID, so a new document reports "Add".
                        string xmlData = Common.BuildEventData("SaveType=" + (chkComplete.Checked ? "Complete" : "Incomplete") + ",EditType=" + (DocumentID > 0 ? "Edit" : "Add") + ",DocumentID=" + iResult.ToString() + ",DocumentTypeID=" + this.DocumentTypeID.ToString() + ",DocumentType=" + this.Text + ",GroupFlag=" + GroupFlag.ToString() + ",EntryDate=" + DateTime.Parse(dtpcEntryDate.Text + " " + txtTime.Text + (cmbAMPM.SelectedIndex == 0 ? "AM" : "PM")).ToString("MM/dd/yyyy hh:mm tt"), objChartData.cc.EpisodeID);
                        // Queued with code 1, and the saved ID iResult as DocumentID.
                        Common.InsertQueue(1, xmlData);

                        // This uses the ID held before the save. For a new document that ID is 0.
                        emr.LockClear(DocumentID, GroupFlag, secContext.UserName, secContext.GenerateKey());
                        // The task update records completion from the Complete box.
                        int iComplete = chkComplete.Checked ? 1 : 0;
                        if (EMRTaskCriteriaID > 0)
                        {
                            // SetCriteria provided the task, so it is updated with the saved ID
                            // and no lookup is made.
                            objChartData.UpdateTaskStatus(TaskScheduleID, 10, EMRTaskCriteriaID, iComplete, iResult, 0);
                        }
                        else
                        {
                            // Without explicit criteria, a task already linked to this saved
                            // document is updated first, matched on CriteriaType equal to
                            // GroupFlag.
                            DataRow[] rwTaskCriteria = objChartData.dsTaskData.Tables["TaskCriteria"].Select("ProgressDocumentID=" + iResult.ToString() + " AND CriteriaType=" + GroupFlag.ToString());
                            // The first matching criteria row is used.
                            if (rwTaskCriteria.Length > 0)
                            {
                                objChartData.UpdateTaskStatus((int)rwTaskCriteria[0]["TaskScheduleID"], 10, (int)rwTaskCriteria[0]["EMRTaskCriteriaID"], iComplete, iResult, 0);
                            }
                            else
                            {
                                // Otherwise the user is offered open criteria for this document
                                // type. Only tasks dated before the next shift with a schedule
                                // status below 10 are listed.
                                DataView dvTaskCriteria = new DataView(objChartData.dsTaskData.Tables["TaskCriteria"], "CriteriaID=" + DocumentTypeID.ToString() + " AND CriteriaType=" + GroupFlag.ToString(), "Criteria", DataViewRowState.CurrentRows);
                                // Nothing is offered when no criteria match this type and
                                // GroupFlag.
                                if (dvTaskCriteria.Count > 0)
                                {
                                    // Clone copies only the schema. DisplayName is added for the
                                    // selection list.
                                    DataTable dtCriteria = objChartData.dsTaskData.Tables["TaskCriteria"].Clone();
                                    dtCriteria.Columns.Add(new DataColumn("DisplayName", typeof(string)));

                                    // ShiftInfo must have a row with a parseable NextShiftDate.
                                    DateTime dtShift = DateTime.Parse(objChartData.dsTaskData.Tables["ShiftInfo"].Rows[0]["NextShiftDate"].ToString());
                                    foreach (DataRowView TaskCriteria in dvTaskCriteria)
                                    {

                                        // Rows.Find needs a primary key on TaskSchedule keyed by
                                        // TaskScheduleID.
                                        DataRow rwTask = objChartData.dsTaskData.Tables["TaskSchedule"].Rows.Find((int)TaskCriteria["TaskScheduleID"]);
                                        // Only tasks dated before the next shift and with schedule
                                        // status below 10 are offered.
                                        if (DateTime.Compare(DateTime.Parse(rwTask["TaskDate"].ToString()), dtShift) < 0 && (int)rwTask["xEMRScheduleStatusID"] < 10)
                                        {
                                            DataRow rw = dtCriteria.NewRow();
                                            // Copies every column by name into the list table.
                                            foreach (DataColumn dataColumn in TaskCriteria.Row.Table.Columns)
                                            {
                                                rw[dataColumn.ColumnName] = TaskCriteria.Row[dataColumn.ColumnName];
                                            }
                                            // Each entry reads as the task's date and time in
                                            // 12-hour form followed by its description.
                                            rw["DisplayName"] = DateTime.Parse(rwTask["TaskDate"].ToString()).ToString("MM/dd/yyyy hh:mm tt") + " " + rwTask["Description"].ToString();
                                            dtCriteria.Rows.Add(rw);
                                        }
                                    }
                                    if (dtCriteria.Rows.Count > 0)
                                    {
                                        frmSelectTaskComplete objTask = new frmSelectTaskComplete();
                                        objTask.Initialize(dtCriteria);
                                        Cursor.Current = Cursors.Default;
                                        // Closing the picker without OK still completes the save,
                                        // just without a task update.
                                        if (objTask.ShowDialog(this) == DialogResult.OK)
                                        {
                                            Cursor.Current = Cursors.WaitCursor;
                                            // The chosen value is "criteriaID-scheduleID". Part 0
                                            // goes in the criteria slot and part 1 in the schedule
                                            // slot of UpdateTaskStatus.
                                            string[] sID = objTask.dtResult.Rows[0]["Value"].ToString().Split(new char[] { '-' });
                                            // For example, "12-345" updates criteria 12 on
                                            // schedule 345.
                                            objChartData.UpdateTaskStatus(Convert.ToInt32(sID[1]), 10, Convert.ToInt32(sID[0]), iComplete, iResult, 0);
                                        }
                                    }
                                }
                            }
                        }

                        // The caller reads the saved document's ID from DocumentID after the
                        // dialog closes.
                        DocumentID = iResult;
                        Cursor.Current = Cursors.Default;
                        mblnIsSaving = false;
                        // OK passes through FormClosing unchanged.
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {

                        // Nothing is sent to the server. The lock is released and -900 tells the
                        // caller no save was needed.
                        MessageBox.Show("Document wasn't changed");
                        Cursor.Current = Cursors.WaitCursor;
                        Velreto.Server.EMR emr = new Velreto.Server.EMR();
                        emr.LockClear(DocumentID, GroupFlag, secContext.UserName, secContext.GenerateKey());
                        Cursor.Current = Cursors.Default;
                        DocumentID = -900;
                        mblnIsSaving = false;
                        this.DialogResult = DialogResult.No;
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The form stays open after an exception. The message shows the inner exception
                // and the stack trace.
                MessageBox.Show(ex.Message + Environment.NewLine + Environment.NewLine + ex.InnerException + Environment.NewLine + Environment.NewLine + ex.StackTrace);
            }
            // Reset on every path, including after an exception.
            mblnIsSaving = false;
        }

        /// <summary>
        /// Runs when focus leaves the time box.
        /// </summary>
        private void txtTime_Leave(object sender, EventArgs e)
        {
            // A valid time is normalised on leaving the box. An invalid one is left for save to
            // report.
            if (Format.CheckTime(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = (Format.TextTime(((TextBox)sender).Text));
            }
        }

        /// <summary>
        /// Approval is only queued as an event here. The form then closes with OK and DocumentID
        /// -1.
        /// </summary>
        private void btnApprove_Click(object sender, EventArgs e)
        {
            // Approval queues code 39's sibling event code 41 with the entry time in 12-hour form.
            // The fields must parse, or DateTime.Parse throws.
            string xmlData = Common.BuildEventData("DocumentID=" + DocumentID.ToString() + ",GroupFlag=" + GroupFlag.ToString() + ",DocumentTypeID=" + this.DocumentTypeID.ToString() + ",DocumentType=" + Text + ",EntryDate=" + DateTime.Parse(dtpcEntryDate.Text + " " + txtTime.Text + (cmbAMPM.SelectedIndex == 0 ? "AM" : "PM")).ToString("MM/dd/yyyy hh:mm tt"), objChartData.cc.EpisodeID);
            Common.InsertQueue(41, xmlData);
            // -1 means nothing was saved even though the result is OK.
            DocumentID = -1;
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Runs once, after the form first appears.
        /// </summary>
        private void frmDocView_Shown(object sender, EventArgs e)
        {
            // Adding the page controls can leave the panel scrolled, so it is reset to the top
            // once shown.
            this.panel1.AutoScrollPosition = new Point(0, 0);
        }

        /// <summary>
        /// Handles every close. A direct close asks for confirmation, a No result from the buttons
        /// becomes Cancel, and a close by anything other than the user becomes Abort.
        /// </summary>
        private void frmDocView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Close() called from the buttons also reports UserClosing, so their results arrive
            // here too.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // A Cancel result here means the window was closed directly, so the user is asked
                // unless the form is read-only.
                if (this.DialogResult == DialogResult.Cancel)
                {
                    // Answering No keeps the form open by cancelling the close.
                    if (!bReadOnly && MessageBox.Show("Are you sure you want to cancel your changes?", "Cancel?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else if (this.DialogResult == DialogResult.No)
                    this.DialogResult = DialogResult.Cancel;
            }
            else
                this.DialogResult = DialogResult.Abort;
        }

        /// <summary>
        /// Does nothing on page 1.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (DisplayPage > 1)
            {
                DisplayPage--;
                ShowPage();
            }
        }

        /// <summary>
        /// Does nothing on the last page.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (DisplayPage < PageCount)
            {
                DisplayPage++;
                ShowPage();
            }
        }

        /// <summary>
        /// Opens the parent in a nested read-only view, and only when its row is in the chart.
        /// </summary>
        private void lblParent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.ParentDocumentID > 0)
            {
                DataRow[] rwParentDoc = dsChart.Tables["EMRDocument"].Select("DocumentID=" + this.ParentDocumentID.ToString());
                if (rwParentDoc.GetLength(0) > 0)
                {
                    frmDocView objView = new frmDocView();
                    // The parent opens read-only. Its group ID makes it read-only with the group
                    // banner when it belongs to a group.
                    objView.Initialize((int)rwParentDoc[0]["DocumentTypeID"], this.ParentDocumentID, 0, 0, true, 0, objChartData, (int)rwParentDoc[0]["EMRDocumentGroupID"]);
                    // Modal, so this form waits until the parent view closes.
                    objView.ShowDialog(this);
                }

            }
        }

        /// <summary>
        /// Lets the user choose a parent of ParentDocumentTypeID. The current parent is passed so
        /// the picker can show it.
        /// </summary>
        private void btnParent_Click(object sender, EventArgs e)
        {
            frmDocumentParentSelect objSelect = new frmDocumentParentSelect();
            // Initialize returns false when there is nothing to choose from, and no dialog is
            // shown.
            if (objSelect.Initialize(ParentDocumentTypeID, ParentDocumentID, objChartData))
            {
                objSelect.StartPosition = FormStartPosition.CenterParent;
                objSelect.ShowDialog(this);
                // Only an OK with a positive ID changes the parent. Cancelling keeps the previous
                // one.
                if (objSelect.DialogResult == DialogResult.OK && objSelect.SelectedDocumentID > 0)
                {
                    // The new parent is used at the next save.
                    this.ParentDocumentID = objSelect.SelectedDocumentID;
                    DataRow[] rwParent = dsChart.Tables["EMRDocument"].Select("DocumentID=" + ParentDocumentID.ToString());
                    btnParent.Visible = true;
                    lblParent.Visible = true;
                    if (rwParent.GetLength(0) > 0)
                    {
                        DataRow[] rwParentType = dsChart.Tables["xEMRDocumentType"].Select("xEMRDocumentTypeID=" + rwParent[0]["DocumentTypeID"].ToString());
                        this.lblParent.Text = "Parent: " + ((DateTime)rwParent[0]["ModifyDate"]).ToString("MM/dd/yyyy hh:mm tt") + " " + (rwParentType.GetLength(0) > 0 ? rwParentType[0]["Description"].ToString() : "");
                    }
                }
            }
        }

        /// <summary>
        /// Follows the link set up for a link label. Types 1 and 2 open panels from separate
        /// assemblies, and types 3 and 4 open chart documents.
        /// </summary>
        void ProcessLink(string LinkLabelName, int DocumentTypeID)
        {


            string strAssemblyPath = "";
            string strRootNamespace = "";
            string strMethodName = "";
            string strMethodArgs = "";

            // Falls back to now plus the offset when the entry fields do not parse.
            DateTime dtEntryDate = DateTime.Now + Cache.tsOffset;
            try
            {
                dtEntryDate = DateTime.Parse(dtpcEntryDate.Text + " " + txtTime.Text + (cmbAMPM.SelectedIndex == 0 ? "AM" : "PM"));
            }
            catch
            {
            }


            Velreto.Server.EMR emr = new Velreto.Server.EMR();
            // The link is found by document type and label name. The third argument is passed as
            // 0.
            DataSet dsLinkInfo = emr.EMRDocumentProcessLink(DocumentTypeID, LinkLabelName, 0, secContext.GenerateKey());
            if (dsLinkInfo.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("There is not a link set-up for this Link-Label", "Link-Label not defined", MessageBoxButtons.OK);
                return;
            }
            DataRow rwLinkInfo = dsLinkInfo.Tables[0].Rows[0];
            // Only types 1 to 4 do anything. Any other type falls through the switch silently.
            int iLinkType = (int)rwLinkInfo["LinkTypeID"];
            int iRuleID;
            int iRuleN;
            int iSourceDocType;
            int iStatus;
            int iGroupFlag;

            switch (iLinkType)
            {
                case 1:
                    // The path, namespace, method name and argument strings are handed to
                    // FormEMRDocLinkView together with the link type and the chart's cc.
                    strAssemblyPath = "dlls/Velreto.Client.dll";
                    strRootNamespace = "Velreto.Client.EMROrders.PanelAllergy";
                    strMethodName = "Initialize";
                    strMethodArgs = "1";

                    FormEMRDocLinkView frmDocLink_1 = new FormEMRDocLinkView();
                    frmDocLink_1.Initialize(1, strAssemblyPath, strRootNamespace, strMethodName, strMethodArgs, this.objChartData.cc);
                    // Visible is set false first because ShowDialog cannot be used on a form that
                    // is already visible.
                    frmDocLink_1.Visible = false;
                    frmDocLink_1.ShowDialog(this);
                    break;
                case 2:
                    // Type 2 passes the same kind of setup as type 1, with a different namespace
                    // and link type 2.
                    strAssemblyPath = "dlls/Velreto.Client.dll";
                    strRootNamespace = "Velreto.Client.Census.PanelDiagnosis";
                    strMethodName = "Initialize";
                    strMethodArgs = "1";

                    FormEMRDocLinkView frmDocLink_2 = new FormEMRDocLinkView();
                    frmDocLink_2.Initialize(2, strAssemblyPath, strRootNamespace, strMethodName, strMethodArgs, this.objChartData.cc);
                    frmDocLink_2.Visible = false;
                    frmDocLink_2.ShowDialog(this);
                    break;
                case 3:

                    // The rule columns are unboxed as int, so a type 3 link must fill all of them.
                    iRuleID = (int)rwLinkInfo["RuleID"];
                    iRuleN = (int)rwLinkInfo["RuleN"];
                    iSourceDocType = (int)rwLinkInfo["SourceDocumentTypeID"];
                    iStatus = (int)rwLinkInfo["StatusID"];
                    iGroupFlag = (int)rwLinkInfo["GroupFlag"];

                    // GroupFlag 0 searches single documents in EMRDocument. Otherwise the search
                    // runs over EMRDocumentGroup.
                    if(iGroupFlag == 0)
                    {

                        if (iRuleID == 1)
                        {
                            // RuleID 1 counts from the oldest and RuleID 2 from the newest among
                            // source documents at or above StatusID with ModifyDate before this
                            // entry date.
                            DataView dvSource = new DataView(this.dsChart.Tables["EMRDocument"], "DocumentTypeID=" + iSourceDocType.ToString() + " AND xEMRDocumentStatusID >=" + iStatus.ToString() + " AND ModifyDate < '" + dtEntryDate + "'", " ModifyDate ASC", DataViewRowState.CurrentRows);
                            // RuleN is 1-based. Fewer than RuleN matches means no target. With
                            // RuleID 2 and RuleN 1, the latest earlier document is opened.
                            if (dvSource.Count == 0 || dvSource.Count <= iRuleN - 1)
                            {
                                // Also reached when RuleN points past the number of matches, for
                                // example RuleN 3 with two matches.
                                MessageBox.Show("There are no Documents that Match the link criteria");
                                return;
                            }
                            // For example, RuleN 2 in ascending order picks the second oldest
                            // match.
                            DataRowView rw = dvSource[iRuleN - 1];
                            frmDocView frmDoc = new frmDocView();
                            // The target opens read-only with no parent, no history and no group.
                            frmDoc.Initialize((int)rw["DocumentTypeID"], (int)rw["DocumentID"], 0, 0, true, 0, this.objChartData, 0);
                            frmDoc.Visible = false;
                            frmDoc.ShowDialog(this);
                        }
                        else if (iRuleID == 2)
                        {
                            // Same filter as rule 1, sorted newest first.
                            DataView dvSource = new DataView(this.dsChart.Tables["EMRDocument"], "DocumentTypeID=" + iSourceDocType.ToString() + " AND xEMRDocumentStatusID >=" + iStatus.ToString() + " AND ModifyDate < '" + dtEntryDate + "'", "ModifyDate DESC", DataViewRowState.CurrentRows);
                            if (dvSource.Count == 0 || dvSource.Count <= iRuleN - 1)
                            {
                                MessageBox.Show("There are no Documents that Match the link criteria");
                                return;
                            }
                            DataRowView rw = dvSource[iRuleN - 1];
                            frmDocView frmDoc = new frmDocView();
                            frmDoc.Initialize((int)rw["DocumentTypeID"], (int)rw["DocumentID"], 0, 0, true, 0, this.objChartData, 0);
                            frmDoc.Visible = false;
                            frmDoc.ShowDialog(this);
                        }
                        else
                        {
                            // Any other rule opens a new read-only document of the parent's type,
                            // linked to the parent's own parent.
                            DataRow[] dr = dsChart.Tables["EMRDocument"].Select("DocumentID = " + this.ParentDocumentID);
                            // Nothing opens when the current document has no parent row in the
                            // chart.
                            if (dr.Length != 0)
                            {
                                DataRow row3 = dr[0];
                                frmDocView frmDoc = new frmDocView();
                                // The parent row's ParentDocumentID is unboxed as int, so it must
                                // hold a value.
                                frmDoc.Initialize((int)row3["DocumentTypeID"], 0, 0, 0, true, (int)row3["ParentDocumentID"], this.objChartData, 0);
                                frmDoc.Visible = false;
                                frmDoc.ShowDialog(this);
                            }
                        }

                    }
                    else
                    {
                        // Group links support only rules 1 and 2. Other rule IDs do nothing.
                        if (iRuleID == 1)
                        {
                            // The group filter reads the DocumentGroupTypeID column of
                            // EMRDocumentGroup rows.
                            DataView dvSource = new DataView(this.dsChart.Tables["EMRDocumentGroup"], "DocumentGroupTypeID=" + iSourceDocType.ToString() + " AND xEMRDocumentStatusID >=" + iStatus.ToString() + " AND ModifyDate < '" + dtEntryDate + "'", "ModifyDate ASC", DataViewRowState.CurrentRows);
                            if (dvSource.Count == 0 || dvSource.Count <= iRuleN - 1)
                            {
                                MessageBox.Show("There are no Documents that Match the link criteria");
                                return;
                            }
                            DataRowView rw = dvSource[iRuleN - 1];
                            frmDocView frmDoc = new frmDocView();
                            // Opened with GroupFlag 1 and its group ID, which makes it read-only
                            // with the group banner.
                            frmDoc.Initialize((int)rw["DocumentGroupTypeID"], (int)rw["DocumentGroupID"], 1, 0, true, 0, this.objChartData, (int)rw["EMRDocumentGroupID"]);
                            frmDoc.Visible = false;
                            frmDoc.ShowDialog(this);
                        }
                        if (iRuleID == 2)
                        {
                            DataView dvSource = new DataView(this.dsChart.Tables["EMRDocumentGroup"], "DocumentGroupTypeID=" + iSourceDocType.ToString() + " AND xEMRDocumentStatusID >=" + iStatus.ToString() + " AND ModifyDate < '" + dtEntryDate + "'", "ModifyDate DESC", DataViewRowState.CurrentRows);
                            if (dvSource.Count == 0 || dvSource.Count <= iRuleN - 1)
                            {
                                MessageBox.Show("There are no Documents that Match the link criteria");
                                return;
                            }
                            // For example, RuleN 1 here opens the newest earlier group.
                            DataRowView rw = dvSource[iRuleN - 1];
                            frmDocView frmDoc = new frmDocView();
                            frmDoc.Initialize((int)rw["DocumentGroupTypeID"], (int)rw["DocumentGroupID"], 1, 0, true, 0, this.objChartData, (int)rw["EMRDocumentGroupID"]);
                            frmDoc.Visible = false;
                            frmDoc.ShowDialog(this);
                        }
                    }
                    break;

                // Link type 4 opens a new, editable document or group of the source type.
                case 4:

                    // Type 4 reads only the source type and GroupFlag. The rule columns are
                    // ignored.
                    iSourceDocType = (int)rwLinkInfo["SourceDocumentTypeID"];
                    iGroupFlag = (int)rwLinkInfo["GroupFlag"];
                    frmDocView frmDoc_4 = new frmDocView();
                    // The new document is editable and has no parent or group.
                    frmDoc_4.Initialize(iSourceDocType, 0, iGroupFlag, 0, false, 0, this.objChartData, 0);
                    frmDoc_4.Visible = false;
                    // Anything saved in the nested form is handled by that form, not by this one.
                    frmDoc_4.ShowDialog(this);

                    break;
            }

        }

        /// <summary>
        /// Moves to the page chosen in the combo.
        /// </summary>
        private void cmbPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the index change raised by ShowPage itself.
            if (!mblnIsLoading)
            {
                // Index 0 is page 1.
                DisplayPage = cmbPage.SelectedIndex + 1;
                ShowPage();
            }
        }

        /// <summary>
        /// Makes the label clickable as part of the checkbox.
        /// </summary>
        private void lblComplete_Click(object sender, EventArgs e)
        {
            // The label toggles the box only while it is enabled, so completed or read-only
            // documents cannot be changed through it.
            if (chkComplete.Enabled)
            {
                chkComplete.Checked = !chkComplete.Checked;
            }
        }

        /// <summary>
        /// After unlocking, the whole form is rebuilt as editable. The usual read-only rules then
        /// run again.
        /// </summary>
        private void btnUnlock_Click(object sender, EventArgs e)
        {
            // Unlocks the document on the server, queues event code 39 and rebuilds the form with
            // read-only false.
            Velreto.Server.EMR emr = new Velreto.Server.EMR();
            emr.UnlockDocument(DocumentID, GroupFlag, secContext.UserName, secContext.GenerateKey());

            string xmlData = Common.BuildEventData("DocumentID=" + this.DocumentID + ",DocumentTypeID=" + this.DocumentTypeID + ",GroupFlag=" + this.GroupFlag, objChartData.cc.EpisodeID);
            // The event data lists DocumentID, DocumentTypeID and GroupFlag.
            Common.InsertQueue(39, xmlData);

            // DocumentID and the history ID are unchanged, so the same document reloads.
            // Initialize clears the task criteria, so SetCriteria must be called again if they are
            // needed.
            this.Initialize(DocumentTypeID, DocumentID, GroupFlag, mintEMRDocumentHistoryID, false, ParentDocumentID, objChartData, this.mintEMRDocumentGroupID);
        }

        private void btnScrollUp_Click(object sender, EventArgs e)
        {
            // AutoScrollPosition reads back negative but is set with positive values, hence the
            // negation. Each click moves 200 pixels, and scrolling up stops at the top.
            int newY = -this.panel1.AutoScrollPosition.Y - 200;
            // For example, with the top 150 pixels scrolled away, moving up 200 gives -50, which
            // is clamped to 0.
            if (newY < 0)
                newY = 0;
            // The X position is kept. Only the vertical position changes.
            this.panel1.AutoScrollPosition = new System.Drawing.Point(this.panel1.AutoScrollPosition.X, newY);
        }

        private void btnScrollDown_Click(object sender, EventArgs e)
        {
            // Moves down 200 pixels from the current position.
            int newY1 = -this.panel1.AutoScrollPosition.Y + 200;
            this.panel1.AutoScrollPosition = new System.Drawing.Point(this.panel1.AutoScrollPosition.X, newY1);
        }

        /// <summary>
        /// Decides once, at load, whether the scroll buttons are shown.
        /// </summary>
        private void frmDocView_Load(object sender, EventArgs e)
        {
            // The last control added is the bottom one, so this tells whether content overflows
            // the panel. It needs Initialize to have filled panel1 before the form loads.
            Control c = this.panel1.Controls[this.panel1.Controls.Count - 1];
            // For example, a bottom control ending at 900 in a 600-pixel panel shows both buttons.
            btnScrollUp.Visible = c.Top + c.Height > panel1.Height;
            btnScrollDown.Visible = btnScrollUp.Visible;
        }
    }
}
