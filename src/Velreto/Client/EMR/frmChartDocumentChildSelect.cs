/*
 * A modal dialog that lists documents of a parent document type on the left and, for the selected
 * parent, documents of a child type on the right, all read from the EMRChartData dataset.
 * Initialize must be called after construction: it finds the child type's parent type, sets both
 * labels, checks the user's access to the parent type, then fills the parent list and after it the
 * child list. Choosing a parent re-filters the children. Add and Select open frmDocView modally
 * and, when it returns a positive DocumentID, reload the chart data and redraw the children. On
 * closing, DialogResult and bBack tell the caller what happened.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Velreto.Client;
using Velreto.Client.EMRSecurity;
using Velreto.Client.FileInterface;
using Velreto.Client.Common;
using System.Threading;

namespace Velreto.Client.EMR
{
     public class frmChartDocumentChildSelect : System.Windows.Forms.Form
     {

          /// <summary>
          /// Chart data supplied by Initialize; every list and lookup reads its dsData tables, and
          /// Add and Select refresh it in place through RefreshData.
          /// </summary>
          private EMRChartData objChartData;
          /// <summary>
          /// The child document type shown in the right-hand list and used when creating or opening
          /// child documents.
          /// </summary>
          private int DocumentTypeID;
          /// <summary>
          /// Set once frmDocView reports a saved document (DocumentID &gt; 0) after Add or Select;
          /// FormClosing turns it into DialogResult.OK.
          /// </summary>
          private bool bDataChanged = false;
          /// <summary>
          /// Set only by the Back button just before closing, so the caller can tell Back apart
          /// from Close once the dialog returns, since both close the form.
          /// </summary>
          public bool bBack = false;
          /// <summary>
          /// Taken from the ParentType column of the child type's row; it stays 0 if that row is
          /// not found.
          /// </summary>
          private int ParentTypeID;

          private System.Windows.Forms.Label lblParent;
          private System.ComponentModel.IContainer components;
          private System.Windows.Forms.Label lblType;
          private Velreto.Client.Common.CustomListbox lstParent;
          private Velreto.Client.Common.VelretoButton btnPrintParent;
          private Velreto.Client.Common.VelretoButton btnPrint;
          private Velreto.Client.Common.CustomListbox lstDoc;
          private Velreto.Client.Common.VelretoButton btnViewParent;
          private Velreto.Client.Common.VelretoButton btnSelect;
          private Velreto.Client.Common.VelretoButton btnAdd;
          private Velreto.Client.Common.VelretoButton btnClose;
          private Velreto.Client.Common.VelretoButton btnBack;

          /// <summary>
          /// Builds the controls only; no data is loaded until Initialize is called.
          /// </summary>
          public frmChartDocumentChildSelect()
          {
               InitializeComponent();
               this.CenterToScreen();
          }

          /// <summary>
          /// If no xEMRDocumentType row matches DocumentTypeID, or the parent type has no row, the
          /// labels keep their designer text and neither list is bound.
          /// </summary>
          public void Initialize(int DocumentTypeID, EMRChartData objChartData)
          {
               this.DocumentTypeID = DocumentTypeID;
               this.objChartData = objChartData;
               DataRow[] dr;
               dr = objChartData.dsData.Tables["xEMRDocumentType"].Select("xEMRDocumentTypeID=" + DocumentTypeID.ToString());

               if (dr.GetLength(0) > 0)
               {
                    lblType.Text = dr[0]["Description"].ToString();
                    // The cast needs ParentType to hold a non-null int; a DBNull value would throw
                    // here.
                    ParentTypeID = (int)dr[0]["ParentType"];
                    DataRow[] drParent = objChartData.dsData.Tables["xEMRDocumentType"].Select("xEMRDocumentTypeID=" + ParentTypeID.ToString());
                    if (drParent.GetLength(0) > 0)
                    {
                         lblParent.Text = drParent[0]["Description"].ToString();
                         // Functional security level for the parent type; a level above 2 disables
                         // viewing and printing of parent documents, while Add, Select and child
                         // printing are not affected by this check.
                         int iValue = ((EMRSecurityContext)Cache.GetCacheObject("EMRSecurityContext")).CheckFunctionalSecurity("Document Types", "Document Type", ParentTypeID.ToString(), "", "");
                         if (iValue > 2)
                         {
                              btnPrintParent.Enabled = false;
                              btnViewParent.Enabled = false;
                         }
                         // The parent list is filled first so that RedrawChild can read whatever
                         // the parent list has selected.
                         RedrawParent();
                         RedrawChild();
                    }
               }
          }

          /// <summary>
          /// Rebuilds a throwaway two-column table (ID, Description) and binds lstDoc to it; with
          /// no parent selected the table stays empty, which clears the list.
          /// </summary>
          private void RedrawChild()
          {
               DataTable tabItem = new DataTable("ItemTab");
               tabItem.Columns.Add(new DataColumn("ID", typeof(int)));
               tabItem.Columns.Add(new DataColumn("Description", typeof(string)));

               DataTable SelParent = lstParent.GetSelected();
               if (SelParent.Rows.Count > 0)
               {
                    // GetSelected returns a table whose Value column holds the selected ID; it is
                    // converted through its string form.
                    int parentid = Convert.ToInt32(SelParent.Rows[0]["Value"].ToString());

                    DataRow drFilter = ((DataSet)Cache.GetCacheObject("EMRFilter")).Tables["EMRChartOptions"].Rows[0];

                    string sStartDate = "";
                    // Keeps child-type documents whose ParentDocumentID is the selected parent,
                    // newest ModifyDate first.
                    foreach (DataRowView drv in new DataView(objChartData.dsData.Tables["EMRDocument"],
                         "DocumentTypeID=" + DocumentTypeID.ToString() + "AND ParentDocumentID=" + parentid.ToString() + sStartDate, "ModifyDate DESC", DataViewRowState.CurrentRows))
                    {
                         DataRow tabRow = tabItem.NewRow();
                         tabRow["ID"] = (int)drv["DocumentID"];
                         // The display text is the modify date as month/day/year plus 12-hour time
                         // with the AM/PM suffix attached, and the DocumentID is kept as the list
                         // value.
                         tabRow["Description"] = DateTime.Parse(drv["ModifyDate"].ToString()).ToString("MM/dd/yyyy hh:mmtt");
                         tabItem.Rows.Add(tabRow);
                    }
               }
               // Empty filter and sort keep the newest-first order in which the rows were added.
               DataView dv = new DataView(tabItem, "", "", DataViewRowState.CurrentRows);
               lstDoc.DisplayMember = "Description";
               lstDoc.ValueMember = "ID";
               lstDoc.DataSource = dv;
          }

          /// <summary>
          /// Same build-and-bind as RedrawChild, but lists every document of the parent type with
          /// no filter on a parent ID.
          /// </summary>
          private void RedrawParent()
          {
               DataTable tabItem = new DataTable("ItemTab");
               tabItem.Columns.Add(new DataColumn("ID", typeof(int)));
               tabItem.Columns.Add(new DataColumn("Description", typeof(string)));

               DataRow drFilter = ((DataSet)Cache.GetCacheObject("EMRFilter")).Tables["EMRChartOptions"].Rows[0];

               string sStartDate = "";

               foreach (DataRowView drv in new DataView(objChartData.dsData.Tables["EMRDocument"],
                       "DocumentTypeID=" + ParentTypeID.ToString() + sStartDate, "ModifyDate DESC", DataViewRowState.CurrentRows))
               {
                    DataRow tabRow = tabItem.NewRow();
                    tabRow["ID"] = (int)drv["DocumentID"];
                    tabRow["Description"] = DateTime.Parse(drv["ModifyDate"].ToString()).ToString("MM/dd/yyyy hh:mmtt");
                    tabItem.Rows.Add(tabRow);
               }
               DataView dv = new DataView(tabItem, "", "", DataViewRowState.CurrentRows);
               lstParent.DisplayMember = "Description";
               lstParent.ValueMember = "ID";
               lstParent.DataSource = dv;
          }

          /// <summary>
          /// Opens frmDocView for a new child-type document under the selected parent; without a
          /// parent selected it only shows a message.
          /// </summary>
          private void btnAdd_Click(object sender, System.EventArgs e)
          {
               DataTable SelParent = lstParent.GetSelected();
               if (SelParent.Rows.Count > 0)
               {
                    frmDocView frm = new frmDocView();
                    frm.Initialize(DocumentTypeID, 0, 0, 0, false, Convert.ToInt32(SelParent.Rows[0]["Value"].ToString()), objChartData, 0);
                    frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                    frm.ShowDialog(this);
                    if (frm.DocumentID > 0)
                    {
                         bDataChanged = true;
                         Cursor.Current = Cursors.WaitCursor;
                         // The data is reloaded before redrawing, otherwise the new document would
                         // not be in dsData and would not appear in the list.
                         objChartData.RefreshData(DocumentTypeID, 0);
                         RedrawChild();
                         Cursor.Current = Cursors.Default;
                    }
               }
               else
               {
                    MessageBox.Show("Please select a parent document");
               }

          }

          /// <summary>
          /// Opens the selected parent document read-only in its document group; nothing happens if
          /// no parent is selected or its row is not found.
          /// </summary>
          private void btnViewParent_Click(object sender, System.EventArgs e)
          {
               DataTable SelParent = lstParent.GetSelected();
               if (SelParent.Rows.Count > 0)
               {
                    int iDocID = Convert.ToInt32(SelParent.Rows[0]["Value"].ToString());
                    DataRow[] drDoc = objChartData.dsData.Tables["EMRDocument"].Select("DocumentID=" + iDocID.ToString());
                    if (drDoc.GetLength(0) > 0)
                    {
                         int iGroupID = (int)drDoc[0]["EMRDocumentGroupID"];
                         frmDocView frm = new frmDocView();
                         frm.Initialize(ParentTypeID, iDocID, 0, 0, true, 0, objChartData, iGroupID);
                         frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                         frm.ShowDialog(this);
                    }
               }
          }

          /// <summary>
          /// Asks the server to print the selected parent document, passed as one-element arrays
          /// with group 0, then downloads the returned files.
          /// </summary>
          private void btnPrintParent_Click(object sender, System.EventArgs e)
          {
               DataTable SelParent = lstParent.GetSelected();
               if (SelParent.Rows.Count > 0)
               {

                    Velreto.Server.EMR objWS = new Velreto.Server.EMR();

                    int[] iDocument = new int[1];
                    int[] iGroup = new int[1];
                    iDocument[0] = Convert.ToInt32(SelParent.Rows[0]["Value"].ToString());
                    iGroup[0] = 0;

                    Cursor.Current = Cursors.WaitCursor;

                    // Organisation unit and client ID come from the cached session contexts, and a
                    // key is generated fresh for this call.
                    string[] sFile = objWS.PrintDoc(iDocument, iGroup, ((SecurityContext)Velreto.Client.Cache.GetCacheObject("SecurityContext")).OrgUnitID,
                               ((ClientContext)Cache.GetCacheObject("ClientContext")).ID, 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                    Cursor.Current = Cursors.Default;

                    FormFileDownload Frm = new FormFileDownload(sFile, false);
                    Thread DownloadThread;
                    // The download runs on its own thread while the FormFileDownload dialog is
                    // shown modally; the thread is aborted once that dialog closes.
                    DownloadThread = new Thread(new ThreadStart(Frm.DownloadFile));
                    DownloadThread.Start();
                    Frm.ShowDialog(this);
                    DownloadThread.Abort();

               }
          }

          /// <summary>
          /// Leaves bBack false, so the caller sees a plain close.
          /// </summary>
          private void btnClose_Click(object sender, System.EventArgs e)
          {
               this.Close();
          }

          /// <summary>
          /// Same as Close but records that the user chose Back.
          /// </summary>
          private void btnBack_Click(object sender, System.EventArgs e)
          {
               bBack = true;
               this.Close();
          }

          /// <summary>
          /// DialogResult is set here for every way of closing, so it reports only whether a
          /// document was saved, not which button was pressed.
          /// </summary>
          private void frmChartDocumentChildSelect_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
          {
               if (bDataChanged)
                    DialogResult = DialogResult.OK;
               else
                    DialogResult = DialogResult.Cancel;
          }

          /// <summary>
          /// Fired when the parent selection changes, so the child list always matches the selected
          /// parent.
          /// </summary>
          private void lstParent_OnListSelectItem(object CustomListbox, CustomListSelectArgs ListArgs)
          {
               RedrawChild();
          }

          /// <summary>
          /// Same print-and-download flow as btnPrintParent_Click, but for the selected child
          /// document.
          /// </summary>
          private void btnPrint_Click(object sender, System.EventArgs e)
          {
               DataTable SelParent = lstDoc.GetSelected();
               if (SelParent.Rows.Count > 0)
               {

                    Velreto.Server.EMR objWS = new Velreto.Server.EMR();

                    int[] iDocument = new int[1];
                    int[] iGroup = new int[1];
                    iDocument[0] = Convert.ToInt32(SelParent.Rows[0]["Value"].ToString());
                    iGroup[0] = 0;

                    Cursor.Current = Cursors.WaitCursor;

                    string[] sFile = objWS.PrintDoc(iDocument, iGroup, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).OrgUnitID,
                               ((ClientContext)Cache.GetCacheObject("ClientContext")).ID, 0, ((SecurityContext)Cache.GetCacheObject("SecurityContext")).GenerateKey());

                    Cursor.Current = Cursors.Default;

                    FormFileDownload Frm = new FormFileDownload(sFile, false);
                    Thread DownloadThread;
                    DownloadThread = new Thread(new ThreadStart(Frm.DownloadFile));
                    DownloadThread.Start();
                    Frm.ShowDialog(this);
                    DownloadThread.Abort();

               }
          }

          private void btnSelect_Click(object sender, System.EventArgs e)
          {
               //If the episode isn't the current episode we open as read only.
               DataTable SelParent = lstDoc.GetSelected();
               if (SelParent.Rows.Count > 0)
               {
                    // The document row supplies the group, episode and parent IDs passed on to
                    // frmDocView.
                    int iDocID = Convert.ToInt32(SelParent.Rows[0]["Value"].ToString());
                    DataRow[] drDoc = objChartData.dsData.Tables["EMRDocument"].Select("DocumentID=" + iDocID.ToString());
                    if (drDoc.GetLength(0) > 0)
                    {
                         int iGroupID = (int)drDoc[0]["EMRDocumentGroupID"];
                         frmDocView frm = new frmDocView();
                         int iEpisodeID = (int)drDoc[0]["EpisodeID"];

                         bool bReadOnly;
                         if (((ClientContext)Cache.GetCacheObject("ClientContext")).EpisodeID == iEpisodeID)
                              bReadOnly = false;
                         else
                              bReadOnly = true;

                         // The document's own ParentDocumentID is passed rather than the parent
                         // list's current selection.
                         frm.Initialize(DocumentTypeID, iDocID, 0, 0, bReadOnly, (int)drDoc[0]["ParentDocumentID"], objChartData, iGroupID);
                         frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                         frm.ShowDialog(this);
                         // After a save the data and child list are rebuilt, which loses the
                         // selection, so it is restored to the same document afterwards.
                         if (frm.DocumentID > 0)
                         {
                              bDataChanged = true;
                              Cursor.Current = Cursors.WaitCursor;
                              objChartData.RefreshData(DocumentTypeID, 0);
                              RedrawChild();
                              // SetSelectedValue takes the ID in string form, matching how
                              // GetSelected returns it.
                              lstDoc.SetSelectedValue(iDocID.ToString());
                              Cursor.Current = Cursors.Default;
                         }
                    }
               }

          }
          /// <summary>
          /// Clean up any resources being used.
          /// </summary>
          protected override void Dispose(bool disposing)
          {
               // Releases designer-created components only when disposing is true and the
               // container exists.
               if (disposing && (components != null))
               {
                    components.Dispose();
               }
               base.Dispose(disposing);
          }

          #region Windows Form Designer generated code
          /// <summary>
          /// Required method for Designer support - do not modify
          /// the contents of this method with the code editor.
          /// </summary>
          private void InitializeComponent()
          {
               System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChartDocumentChildSelect));
               this.lblParent = new System.Windows.Forms.Label();
               this.lblType = new System.Windows.Forms.Label();
               this.lstParent = new Velreto.Client.Common.CustomListbox();
               this.lstDoc = new Velreto.Client.Common.CustomListbox();
               this.btnClose = new Velreto.Client.Common.VelretoButton();
               this.btnBack = new Velreto.Client.Common.VelretoButton();
               this.btnAdd = new Velreto.Client.Common.VelretoButton();
               this.btnSelect = new Velreto.Client.Common.VelretoButton();
               this.btnViewParent = new Velreto.Client.Common.VelretoButton();
               this.btnPrint = new Velreto.Client.Common.VelretoButton();
               this.btnPrintParent = new Velreto.Client.Common.VelretoButton();
               this.SuspendLayout();
               // 
               // lblParent
               // 
               this.lblParent.AutoSize = true;
               this.lblParent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
               this.lblParent.Location = new System.Drawing.Point(12, 9);
               this.lblParent.Name = "lblParent";
               this.lblParent.Size = new System.Drawing.Size(125, 16);
               this.lblParent.TabIndex = 1;
               this.lblParent.Text = "Document Types";
               // 
               // lblType
               // 
               this.lblType.AutoSize = true;
               this.lblType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
               this.lblType.Location = new System.Drawing.Point(342, 9);
               this.lblType.Name = "lblType";
               this.lblType.Size = new System.Drawing.Size(125, 16);
               this.lblType.TabIndex = 2;
               this.lblType.Text = "Document Types";
               // 
               // lstParent
               // 
               this.lstParent.BackColor = System.Drawing.SystemColors.Window;
               this.lstParent.ButtonHeight = 0;
               this.lstParent.DisplayMember = "";
               this.lstParent.Location = new System.Drawing.Point(15, 39);
               this.lstParent.MultiSelect = 0;
               this.lstParent.Name = "lstParent";
               this.lstParent.ShowButtonArrows = true;
               this.lstParent.Size = new System.Drawing.Size(239, 393);
               this.lstParent.TabIndex = 3;
               this.lstParent.ValueMember = "";
               this.lstParent.OnListSelectItem += new Velreto.Client.Common.CustomListbox.CustomListSelectHandler(this.lstParent_OnListSelectItem);
               // 
               // lstDoc
               // 
               this.lstDoc.BackColor = System.Drawing.SystemColors.Window;
               this.lstDoc.ButtonHeight = 0;
               this.lstDoc.DisplayMember = "";
               this.lstDoc.Location = new System.Drawing.Point(345, 39);
               this.lstDoc.MultiSelect = 0;
               this.lstDoc.Name = "lstDoc";
               this.lstDoc.ShowButtonArrows = true;
               this.lstDoc.Size = new System.Drawing.Size(239, 393);
               this.lstDoc.TabIndex = 7;
               this.lstDoc.ValueMember = "";
               // 
               // btnClose
               // 
               this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
               this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
               this.btnClose.Icon = "exit_33";
               this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
               this.btnClose.Location = new System.Drawing.Point(590, 374);
               this.btnClose.Name = "btnClose";
               this.btnClose.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
               this.btnClose.ReadOnlyDisabled = false;
               this.btnClose.Size = new System.Drawing.Size(75, 58);
               this.btnClose.TabIndex = 12;
               this.btnClose.Text = "Close";
               this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
               this.btnClose.UseVisualStyleBackColor = false;
               this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
               // 
               // btnBack
               // 
               this.btnBack.BackColor = System.Drawing.SystemColors.ButtonFace;
               this.btnBack.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
               this.btnBack.Icon = "back_33";
               this.btnBack.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
               this.btnBack.Location = new System.Drawing.Point(590, 213);
               this.btnBack.Name = "btnBack";
               this.btnBack.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
               this.btnBack.ReadOnlyDisabled = false;
               this.btnBack.Size = new System.Drawing.Size(75, 58);
               this.btnBack.TabIndex = 11;
               this.btnBack.Text = "Back";
               this.btnBack.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
               this.btnBack.UseVisualStyleBackColor = false;
               this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
               // 
               // btnAdd
               // 
               this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
               this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
               this.btnAdd.Icon = "add_33";
               this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
               this.btnAdd.Location = new System.Drawing.Point(590, 39);
               this.btnAdd.Name = "btnAdd";
               this.btnAdd.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
               this.btnAdd.ReadOnlyDisabled = false;
               this.btnAdd.Size = new System.Drawing.Size(75, 58);
               this.btnAdd.TabIndex = 10;
               this.btnAdd.Text = "Add New";
               this.btnAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
               this.btnAdd.UseVisualStyleBackColor = false;
               this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
               // 
               // btnSelect
               // 
               this.btnSelect.BackColor = System.Drawing.SystemColors.ButtonFace;
               this.btnSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
               this.btnSelect.Icon = "check_33";
               this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
               this.btnSelect.Location = new System.Drawing.Point(590, 99);
               this.btnSelect.Name = "btnSelect";
               this.btnSelect.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
               this.btnSelect.ReadOnlyDisabled = false;
               this.btnSelect.Size = new System.Drawing.Size(75, 58);
               this.btnSelect.TabIndex = 9;
               this.btnSelect.Text = "Select";
               this.btnSelect.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
               this.btnSelect.UseVisualStyleBackColor = false;
               this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
               // 
               // btnViewParent
               // 
               this.btnViewParent.BackColor = System.Drawing.SystemColors.ButtonFace;
               this.btnViewParent.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
               this.btnViewParent.Icon = "view_33";
               this.btnViewParent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
               this.btnViewParent.Location = new System.Drawing.Point(260, 39);
               this.btnViewParent.Name = "btnViewParent";
               this.btnViewParent.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
               this.btnViewParent.ReadOnlyDisabled = false;
               this.btnViewParent.Size = new System.Drawing.Size(75, 58);
               this.btnViewParent.TabIndex = 8;
               this.btnViewParent.Text = "View";
               this.btnViewParent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
               this.btnViewParent.UseVisualStyleBackColor = false;
               this.btnViewParent.Click += new System.EventHandler(this.btnViewParent_Click);
               // 
               // btnPrint
               // 
               this.btnPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
               this.btnPrint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
               this.btnPrint.Icon = "print_24";
               this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
               this.btnPrint.Location = new System.Drawing.Point(590, 159);
               this.btnPrint.Name = "btnPrint";
               this.btnPrint.Padding = new System.Windows.Forms.Padding(0, 2, 0, 3);
               this.btnPrint.ReadOnlyDisabled = false;
               this.btnPrint.Size = new System.Drawing.Size(75, 52);
               this.btnPrint.TabIndex = 6;
               this.btnPrint.Text = "Print";
               this.btnPrint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
               this.btnPrint.UseVisualStyleBackColor = false;
               this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
               // 
               // btnPrintParent
               // 
               this.btnPrintParent.BackColor = System.Drawing.SystemColors.ButtonFace;
               this.btnPrintParent.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
               this.btnPrintParent.Icon = "print_24";
               this.btnPrintParent.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
               this.btnPrintParent.Location = new System.Drawing.Point(260, 99);
               this.btnPrintParent.Name = "btnPrintParent";
               this.btnPrintParent.Padding = new System.Windows.Forms.Padding(0, 2, 0, 3);
               this.btnPrintParent.ReadOnlyDisabled = false;
               this.btnPrintParent.Size = new System.Drawing.Size(75, 52);
               this.btnPrintParent.TabIndex = 5;
               this.btnPrintParent.Text = "Print";
               this.btnPrintParent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
               this.btnPrintParent.UseVisualStyleBackColor = false;
               this.btnPrintParent.Click += new System.EventHandler(this.btnPrintParent_Click);
               // 
               // frmChartDocumentChildSelect
               // 
               this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
               this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
               this.BackColor = System.Drawing.SystemColors.Window;
               this.ClientSize = new System.Drawing.Size(684, 447);
               this.ControlBox = false;
               this.Controls.Add(this.btnClose);
               this.Controls.Add(this.btnBack);
               this.Controls.Add(this.btnAdd);
               this.Controls.Add(this.btnSelect);
               this.Controls.Add(this.btnViewParent);
               this.Controls.Add(this.lstDoc);
               this.Controls.Add(this.btnPrint);
               this.Controls.Add(this.btnPrintParent);
               this.Controls.Add(this.lstParent);
               this.Controls.Add(this.lblType);
               this.Controls.Add(this.lblParent);
               this.DoubleBuffered = true;
               this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
               this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
               this.Name = "frmChartDocumentChildSelect";
               this.ShowIcon = false;
               this.ShowInTaskbar = false;
               this.Text = "Select Document";
               this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmChartDocumentChildSelect_FormClosing);
               this.ResumeLayout(false);
               this.PerformLayout();

          }
          #endregion
     }
}
